/*
 * Describes to EF Core how the AllMast entity is stored in the AllMast table: its key, each
 * column's SQL type, its length limit and whether it may be null. All of this is declared in
 * Configure, which runs once the configuration is applied to the model builder and affects both
 * generated schema and how parameters are sized.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class AllMastMap : IEntityTypeConfiguration<AllMast>
{
    public void Configure(EntityTypeBuilder<AllMast> builder)
    {
        // The single string AllMastId is the primary key, so every row needs a distinct, non-null
        // value; EF Core tracks entities by this value.
        builder.ToTable("AllMast").HasKey(k => k.AllMastId);
        
        // Using varchar stores the column as non-Unicode text, and the matching max length of 40
        // lets EF Core size parameters to the column.
        builder.Property(p => p.AllMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
        builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
        builder.Property(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
        builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
        builder.Property(p => p.type).HasColumnType("int").IsRequired();
        // Columns with no IsRequired call get their nullability from EF Core conventions for the
        // property's CLR type rather than from this mapping.
        builder.Property(p => p.AllParentId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.AllActId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.AllSuperId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.EntityId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
        // Values written to a smallint column must fit its range of -32768 to 32767.
        builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
        builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
        builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.tosecid).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.tonomastid).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
        builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
        builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
        builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
        builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
        // Unlike CDt below, this column uses datetime, which keeps fractions of a second.
        builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
        builder.Property(p => p.QuickAdd).HasColumnType("int").IsRequired();
        builder.Property(p => p.EntityType).HasColumnType("int").IsRequired();
        // Because the value is generated on add, EF Core leaves the column out of an insert when
        // the property holds its CLR default, so SQL Server fills it with getutcdate(). It then
        // reads the stored value back; smalldatetime keeps it only to the minute.
        builder.Property(p => p.CDt).HasColumnType("smalldatetime").HasDefaultValueSql("(getutcdate())").ValueGeneratedOnAdd().IsRequired();
        builder.Property(p => p.SoftwareIdList).HasColumnType("varchar(50)").HasMaxLength(50);
        builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
        builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
        builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
        builder.Property(p => p.NameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
        builder.Property(p => p.AllGrpCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired();
        builder.Property(p => p.Remarks).HasColumnType("varchar(250)").HasMaxLength(250);
        builder.Property(p => p.inheritID).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.AllLinkID).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.Pname).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
        // With precision 18 and scale 3 there are three digits after the point and at most fifteen
        // before it, so 123.456 is stored exactly.
        builder.Property(p => p.PrintOrder).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired();
        builder.Property(p => p.RefAllmastId).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
        builder.Property(p => p.SDID).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
        // RefNo is required, so inserts with a null RefNo are rejected.
        builder.Property(p => p.RefNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
    }
}
