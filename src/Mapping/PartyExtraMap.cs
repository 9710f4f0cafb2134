/*
 * Maps the PartyExtra entity onto the "PartyExtra" table for Entity Framework Core. It sets the
 * primary key, each column's store type, length and NOT NULL rule, and a one-to-one link to
 * PartyMast. EF Core calls Configure while it builds the model, after the context registers this
 * configuration. Nullable reference types are disabled here, so string properties are optional by
 * convention and only IsRequired makes their columns NOT NULL.
 */
#nullable disable
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    /// <summary>
    /// Holds no state, so one instance can configure the entity any number of times with the same
    /// result.
    /// </summary>
    public class PartyExtraMap : IEntityTypeConfiguration<PartyExtra>
    {
        /// <summary>
        /// Does nothing beyond what a default constructor would, so the class can still be created
        /// by reflection, for example by ApplyConfigurationsFromAssembly.
        /// </summary>
        public PartyExtraMap() { }

        /// <summary>
        /// Names the table first and makes PartyExtraID its primary key. Because that key is a
        /// string, EF Core does not generate its value by convention, so each new row must be given
        /// an ID before it is saved.
        /// </summary>
        public void Configure(EntityTypeBuilder<PartyExtra> builder)
        {
            // Table
            builder.ToTable("PartyExtra")
                  .HasKey(k => k.PartyExtraID);

            // Each string column sets both HasColumnType and HasMaxLength to the same size. The
            // column type drives migration DDL and the max length sizes parameters, so change both
            // together: a varchar(40) key with a max length of 50 would let a 45-character value
            // through EF and fail at the database.
            builder.Property(p => p.PartyExtraID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40)
                  .IsRequired();
            // Every smallint column, including the Is* flags, holds -32768 to 32767, so a property
            // value of 40000 could not be stored.
            builder.Property(p => p.R)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.T)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.SlNo)
                  .HasColumnType("int")
                  .IsRequired();
            builder.Property(p => p.LocID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40)
                  .IsRequired();
            // A value-type DateTime is required whatever its mapping, so IsRequired here matches
            // the CLR type rather than changing it.
            builder.Property(p => p.EDt)
                  .HasColumnType("datetime")
                  .IsRequired();
            builder.Property(p => p.phid)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40)
                  .IsRequired();
            builder.Property(p => p.TNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.PartyMastId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40)
                  .IsRequired();
            builder.Property(p => p.IsRcvForm15)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.RationCrdNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.VoterIdNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.TotFMembers)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.TotDepdents)
                  .HasColumnType("smallint")
                  .IsRequired();
            // No IsRequired call, and nullable is disabled, so this column accepts NULL. The same
            // holds for every optional varchar below, such as TaxSectionID and ShgPromoterID.
            builder.Property(p => p.TDSPartyClassID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.TaxSectionID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.ShgPromoterID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            // The two IdNtMark columns are the widest in the table at 200 characters, and both
            // must be non-null.
            builder.Property(p => p.IdNtMark1)
                  .HasColumnType("varchar(200)")
                  .HasMaxLength(200)
                  .IsRequired();
            builder.Property(p => p.IdNtMark2)
                  .HasColumnType("varchar(200)")
                  .HasMaxLength(200)
                  .IsRequired();
            builder.Property(p => p.ShgDistrictId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.ShgTalukId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.ShgCircleID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.IsMemGrp)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.OrgMastId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.OrgBrMastId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.OrgAcNo)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40)
                  .IsRequired();
            builder.Property(p => p.Minor)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.GnPartyMastId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            // AddProofType, like the other smallint codes, is stored as a plain number with no
            // lookup constraint configured here.
            builder.Property(p => p.AddProofType)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.PassportNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.DLNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.EduId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.BloodGroup)
                  .HasColumnType("varchar(10)")
                  .HasMaxLength(10)
                  .IsRequired();
            builder.Property(p => p.IsSms)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.IsEmail)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.AgeOnOpDt)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.DOBProofType)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.AadharIdNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.IsPausePost)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.IsBorrower)
                  .HasColumnType("smallint")
                  .IsRequired();
            // Unlike EDt, BorrowDt has no IsRequired call, so whether its column allows NULL
            // depends only on whether the property is declared as a nullable DateTime.
            builder.Property(p => p.BorrowDt)
                  .HasColumnType("datetime");
            builder.Property(p => p.PFNo)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.OID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            // RationCrdType is a required smallint code stored next to the varchar RationCrdNo
            // configured earlier.
            builder.Property(p => p.RationCrdType)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.IsHandiCap)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.RupayCardNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.IsIVR)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.GstNo)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.IFSCcode)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.FMNO)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.IsFMHead)
                  .HasColumnType("smallint")
                  .IsRequired();
            builder.Property(p => p.FMPartyID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.RDNo)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.MaritalStatus)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            builder.Property(p => p.EKYCNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            // The collegeId, courseID and subjectID columns are optional 40-character columns.
            // StudyYear, which follows them, is required.
            builder.Property(p => p.collegeId)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.courseID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.subjectID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            builder.Property(p => p.StudyYear)
                  .HasColumnType("varchar(20)")
                  .HasMaxLength(20)
                  .IsRequired();
            // The columns from MTongueId to CasteCategoryID use several widths. MMobileNo is
            // capped at 12 characters, while FMobileNo allows 50 and both Aadhar columns allow 30.
            // Keep the entity's validation in step with these sizes.
            builder.Property(p => p.MTongueId)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50);
            builder.Property(p => p.MName)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50)
                  .IsRequired();
            builder.Property(p => p.MOccupationId)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50);
            builder.Property(p => p.MMobileNo)
                  .HasColumnType("varchar(12)")
                  .HasMaxLength(12)
                  .IsRequired();
            builder.Property(p => p.FOccupationId)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50);
            builder.Property(p => p.FMobileNo)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50)
                  .IsRequired();
            builder.Property(p => p.FarmerIdNo)
                  .HasColumnType("varchar(50)")
                  .HasMaxLength(50)
                  .IsRequired();
            builder.Property(p => p.FAadharIdNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.MAadharIdNo)
                  .HasColumnType("varchar(30)")
                  .HasMaxLength(30)
                  .IsRequired();
            builder.Property(p => p.CasteCategoryID)
                  .HasColumnType("varchar(40)")
                  .HasMaxLength(40);
            // ResType is the last scalar column. It is a required smallint, like the other numeric
            // codes.
            builder.Property(p => p.ResType)
                  .HasColumnType("smallint")
                  .IsRequired();

            // Declares a one-to-one relationship between PartyExtra and PartyMast without naming
            // the dependent side or the foreign key. EF Core must infer both by convention, and a
            // property named PartyMastId on this entity matches that naming pattern. If EF Core
            // cannot choose a dependent side, model building throws. Adding HasForeignKey would
            // make the choice explicit.
            builder.HasOne(a => a.PartyMast).WithOne(a => a.PartyExtra);
        }
    }
}
