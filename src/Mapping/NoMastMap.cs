/*
 * Maps the NoMast entity onto the NoMast SQL Server table for Entity Framework Core. It sets the
 * key and, for each property, the column type, length and whether it may be null. EF calls
 * Configure once while building the model, after the class is registered with a model builder. The
 * result then governs the generated schema, query SQL and insert parameters, and nothing here runs
 * per row.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Security.Cryptography.X509Certificates;

namespace Database.Data.Mapping
{
    public class NoMastMap : IEntityTypeConfiguration<NoMast>
    {
        public void Configure(EntityTypeBuilder<NoMast> builder)
        {
            // EF generates no value for a string key by convention, so a caller must assign
            // NoMastId before the entity is added.
            builder.ToTable("NoMast")
                .HasKey(k => k.NoMastId);
            builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.Abrv).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired(true);
            // UID, UCID, BID, AID and OID carry no IsRequired call, so their nullability comes
            // from the property types rather than from this mapping.
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired(true);
            // The column default fills CDT with the server's current UTC time. Because it is
            // marked as generated on add, EF leaves CDT out of an INSERT while the property still
            // holds its default, then reads the stored value back. smalldatetime keeps whole
            // minutes, so 10:15:40 is stored as 10:16.
            builder.Property(p => p.CDT).HasColumnType("smalldatetime").HasDefaultValueSql("(getutcdate())").ValueGeneratedOnAdd().IsRequired(true);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.BrPrefixType).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.NoMastType).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.LocWiseNo).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.NoGenCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired(true);
            builder.Property(p => p.HasOwnNoMask).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
        }
    }
}
