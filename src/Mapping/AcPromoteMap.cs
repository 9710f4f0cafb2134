/*
 * Maps the AcPromote entity onto the AcPromote table for Entity Framework Core, making AcPromoteID
 * the primary key and fixing each column's SQL type, width and nullability. EF Core runs Configure
 * while it builds the model, so changes here take effect through migrations and generated SQL. The
 * columns are mostly varchar(40), with narrower widths for DivId and RollSfix and a wider one for
 * AdmitNo.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class AcPromoteMap : IEntityTypeConfiguration<AcPromote>
{
    public void Configure(EntityTypeBuilder<AcPromote> builder)
    {
        // The table name is set explicitly, so renaming the entity class leaves the mapped table
        // unchanged.
        builder.ToTable("AcPromote").HasKey(k => k.AcPromoteID);

        builder.Property(p => p.AcPromoteID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        builder.Property(p => p.R)
               .HasColumnType("smallint")
               .IsRequired();

        builder.Property(p => p.T)
               .HasColumnType("smallint")
               .IsRequired();

        // SlNo is a 32-bit int column, unlike the smallint R, T and RollNo columns.
        builder.Property(p => p.SlNo)
               .HasColumnType("int")
               .IsRequired(); 

        builder.Property(p => p.LocID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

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

        // AcMastId and MandiMastID are NOT NULL, while the CourseMastID, CoursePrdID and FeeMastId
        // columns that follow stay optional.
        builder.Property(p => p.AcMastId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        builder.Property(p => p.MandiMastID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        builder.Property(p => p.CourseMastID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        builder.Property(p => p.CoursePrdID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        builder.Property(p => p.FeeMastId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        // DivId holds at most 10 characters, a quarter of the usual 40-character width.
        builder.Property(p => p.DivId)
               .HasColumnType("varchar(10)")
               .HasMaxLength(10);

        // As a smallint, RollNo can hold only -32768 to 32767.
        builder.Property(p => p.RollNo)
               .HasColumnType("smallint")
               .IsRequired();

        // RollSfix is limited to 5 characters; a longer string exceeds the varchar(5) column.
        builder.Property(p => p.RollSfix)
               .HasColumnType("varchar(5)")
               .HasMaxLength(5);

        builder.Property(p => p.VctypeID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        // AdmitNo is the widest text column at 50 characters and must not be null.
        builder.Property(p => p.AdmitNo)
               .HasColumnType("varchar(50)")
               .HasMaxLength(50)
               .IsRequired();

        // AdmitDt has no IsRequired, so its nullability follows the property's CLR type; a
        // nullable DateTime allows NULL here.
        builder.Property(p => p.AdmitDt)
               .HasColumnType("datetime");

        // ReFno is required, so a row cannot be saved with a null ReFno.
        builder.Property(p => p.ReFno)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        builder.Property(p => p.FeeCatId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        // TcIssueId is the last optional 40-character column.
        builder.Property(p => p.TcIssueId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);
    }
}
