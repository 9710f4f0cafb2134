/*
 * Tells Entity Framework Core how the PartyAll entity sits over the PartyAll table. It is read
 * without a primary key, and each listed property gets an explicit SQL column type, a maximum
 * length for text columns and, for some, a requirement that a value be present. The class is found
 * through the IEntityTypeConfiguration interface, so it takes effect only when the model builder
 * applies it while the DbContext model is built. No data moves through this code: it only shapes
 * model metadata, which queries, parameter typing and any generated migrations later read.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;
using System;

namespace Database.Data.Mapping
{

    /// <summary>
    /// The class holds no state. Each call to Configure writes to the builder it is given, so
    /// applying it twice to the same model sets the same values again rather than adding anything.
    /// </summary>
    public class PartyAllMap : IEntityTypeConfiguration<PartyAll>
    {
     /// <summary>
     /// Every lambda must name a real member of PartyAll, so renaming a member breaks compilation
     /// here. No HasColumnName is used, so each column name follows its property name exactly,
     /// including casing such as sex, uid, TAlukid and Staeid. Renaming a property therefore
     /// changes the column EF Core expects to read.
     /// </summary>
     public void Configure(EntityTypeBuilder<PartyAll> builder)
        {
            // HasNoKey makes PartyAll a keyless entity type. EF Core can query it but does not
            // track its instances, so SaveChanges will not insert, update or delete rows through
            // it, and no other entity can reach it by navigation. With no key there is no identity
            // resolution, so two rows with the same PartyMastId come back as two separate objects.
            builder.ToTable("PartyAll").HasNoKey();

            // Each string column states its size twice, once inside varchar(n) and once in
            // HasMaxLength(n). Keep the two equal when changing either: the column type sets the
            // real database column, while the max length is what the EF Core model reports to any
            // code that reads it. IsRequired(true) makes the property non-optional, which a
            // generated migration renders as NOT NULL.
            builder.Property(p => p.PartyMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.Pzero).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            // int columns take no length. Every int column in this mapping is required: Vcno,
            // SlNo, isFromCenter, IspmtAsPrst and MemNoVcno.
            builder.Property(p => p.Vcno).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.Sfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.PartyNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Prelation).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            builder.Property(p => p.Pname).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.DoorNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Add1).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Add2).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Add3).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.POST).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.PinCode).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            // Without IsRequired, optionality follows the CLR type of the property. If that type
            // allows null, the column stays nullable, so CasteId, CategoryId and other unmarked
            // columns may read back as null and callers must check before using them.
            builder.Property(p => p.CasteId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CategoryId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.sex).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            // BirthDt is a datetime with no IsRequired, so it is optional only if its CLR type
            // allows null. The column type is fixed here rather than left to the provider's
            // default for the CLR date type.
            builder.Property(p => p.BirthDt).HasColumnType("datetime");
            builder.Property(p => p.MobileNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Email).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.ResPhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.ResPhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.OfficePhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.OfficePhoneNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            // Every column whose name ends in Id, ID or id, from PartyMastId to CasteCategoryID,
            // is varchar(40), so a value that fits one of these id columns fits all of them.
            builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VillageName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.VillageId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AreaName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.AreaId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ComAddressId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.OccupationId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.OccupationName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.DesignationId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DesignationName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.uid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Ucid).HasColumnType("varchar(40)").HasMaxLength(40);
            // R and T are stored as smallint, a 16-bit type covering -32768 to 32767. If a CLR
            // property mapped to smallint is wider, such as int, code can hold a value like 40000
            // in memory that the column cannot store.
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.Bid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Tno).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.salute).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            builder.Property(p => p.TAlukid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Talukname).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.DistrictId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DistrictName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.CountryID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CountryName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.Staeid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.StateName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.OrgTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.MemberNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.NoLocid).HasColumnType("varchar(40)").HasMaxLength(40);
            // Dt and BirthDt are the only two datetime columns in the mapping, and neither is
            // marked required.
            builder.Property(p => p.Dt).HasColumnType("datetime");
            builder.Property(p => p.Grade).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            builder.Property(p => p.NoEntryType).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.KindId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.isFromCenter).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.GroupSupId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PanNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property(p => p.FaxNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property(p => p.IspmtAsPrst).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.IntroPartyId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.IntroName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.DesignationNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.OccupationNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.AreaNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.PlaceNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.TaluknameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.DistrictNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.StateNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.CountryNameK).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.MemId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.MemHdPfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.MemNoPfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.MemNoVcno).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.MemNoSfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.MemNoPzero).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            // ShortPartyNo allows 55 characters, five more than PartyNo at 50. A PartyNo copied
            // into it always fits, but a 55-character ShortPartyNo would not fit back into
            // PartyNo.
            builder.Property(p => p.ShortPartyNo).HasColumnType("varchar(55)").HasMaxLength(55);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.OrgSaluteId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.IsExpired).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.PinMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.GroupSexId).HasColumnType("varchar(40)").HasMaxLength(40);
            // IsRcvForm15 is a smallint with no IsRequired, unlike IsExpired above, so its
            // nullability depends on the CLR property. The other smallint columns below that lack
            // IsRequired, from TotFMembers to IsFMHead, follow the same rule, while Type and
            // AskMem are required.
            builder.Property(p => p.IsRcvForm15).HasColumnType("smallint");
            builder.Property(p => p.RationCrdNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.VoterIdNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.TotFMembers).HasColumnType("smallint");
            builder.Property(p => p.TotDepdents).HasColumnType("smallint");
            builder.Property(p => p.CasteName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.Type).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.ParentId).HasColumnType("varchar(40)").HasMaxLength(40);
            // IdNtMark1 and IdNtMark2 are the widest columns in the mapping at 200 characters.
            // Every other varchar here is 55 characters or fewer.
            builder.Property(p => p.IdNtMark1).HasColumnType("varchar(200)").HasMaxLength(200);
            builder.Property(p => p.IdNtMark2).HasColumnType("varchar(200)").HasMaxLength(200);
            builder.Property(p => p.AskMem).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.ShgCircleID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ShgTalukId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ShgDistrictId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Minor).HasColumnType("smallint");
            builder.Property(p => p.MobileCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            builder.Property(p => p.EduId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.BloodGroup).HasColumnType("varchar(10)").HasMaxLength(10);
            builder.Property(p => p.PassportNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.IsSms).HasColumnType("smallint");
            builder.Property(p => p.IsEmail).HasColumnType("smallint");
            builder.Property(p => p.OrgName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.BRName).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.OrgAcNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AgeOnOpDt).HasColumnType("smallint");
            builder.Property(p => p.IsHandiCap).HasColumnType("smallint");
            builder.Property(p => p.AadharIdNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.DLNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.PFNo).HasColumnType("varchar(20)").HasMaxLength(20);
            builder.Property(p => p.RationCrdType).HasColumnType("smallint");
            builder.Property(p => p.ShgPromoterID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.IsPausePost).HasColumnType("smallint");
            builder.Property(p => p.AddProofType).HasColumnType("smallint");
            builder.Property(p => p.OrgMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.OrgBrMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.RupayCardNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.IsIVR).HasColumnType("smallint");
            builder.Property(p => p.PriPartyMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            // RefNo is required, although most of the 40-character columns around it are optional.
            // Because stored values can hold at most 40 characters, a 41-character search value
            // can never equal one.
            builder.Property(p => p.RefNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.GstNo).HasColumnType("varchar(20)").HasMaxLength(20);
            builder.Property(p => p.MemShortAc).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.IFSCcode).HasColumnType("varchar(20)").HasMaxLength(20);
            builder.Property(p => p.FMNO).HasColumnType("varchar(20)").HasMaxLength(20);
            builder.Property(p => p.IsFMHead).HasColumnType("smallint");
            builder.Property(p => p.FMPartyID).HasColumnType("varchar(40)").HasMaxLength(40);
            // MobileNo1 has the same type, length and requirement as MobileNo: varchar(50) and
            // required.
            builder.Property(p => p.MobileNo1).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.GroupName).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ShgFedarationName).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ShgFedarationID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AnimatorAcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AnimatorAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SuperWiserAcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SuperWiserAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CasteCategoryID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.FAadharIdNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property(p => p.MAadharIdNo).HasColumnType("varchar(30)").HasMaxLength(30);
            // MMobileNo is capped at 12 characters, while MobileNo, MobileNo1 and FMobileNo allow
            // 50. A number copied from any of those must be 12 characters or fewer to fit here, so
            // a 13-character value would not fit.
            builder.Property(p => p.MMobileNo).HasColumnType("varchar(12)").HasMaxLength(12);
            builder.Property(p => p.FMobileNo).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.MName).HasColumnType("varchar(50)").HasMaxLength(50);
            // FirstName and LastName are required at 40 characters each, while Name is required at
            // 50. The mapping sets no rule tying Name to the two parts.
            builder.Property(p => p.FirstName).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.LastName).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            // AreaCode is the last configured column. A public read-write member of PartyAll that
            // is not named in Configure is still mapped by EF Core convention, with the provider's
            // default type and no length limit. A new property therefore needs its own line here
            // to get an explicit type and length.
            builder.Property(p => p.AreaCode).HasColumnType("varchar(40)").HasMaxLength(40);
        }
    }
}
