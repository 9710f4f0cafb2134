/*
 * Configures how EF Core maps the FeeMast entity to the FeeMast table, setting its key, SQL column
 * types, maximum lengths and NOT NULL columns; EF Core calls Configure while building the model
 * for any context that applies this configuration.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.DependencyInjection;
using System.Data.Common;

namespace Database.Data.Mapping
{
    public class FeeMastMap : IEntityTypeConfiguration<FeeMast>
    {
        public void Configure(EntityTypeBuilder<FeeMast> builder)
        {
            // HasKey is chained onto the builder returned by ToTable, so FeeMastID becomes the
            // table's primary key.
            builder.ToTable("FeeMast")
            .HasKey(k => k.FeeMastID);

            // The key is a required string of at most 40 characters.
            builder.Property(p => p.FeeMastID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // SQL Server datetime keeps about 3 ms precision, so stored times may be rounded
            // slightly.
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // Columns without IsRequired, such as UID, take their nullability from the entity's
            // CLR property type.
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();

            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);

            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.CDt).HasColumnType("datetime").IsRequired();

            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.CourseMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CoursePrdID).HasColumnType("varchar(40)").HasMaxLength(40);

            // numeric(18,3) holds 15 integer digits and 3 decimals, so 1234.5678 is stored as
            // 1234.568.
            builder.Property(p => p.TotFee).HasColumnType("numeric(18,3)").HasPrecision(18, 3);

            builder.Property(p => p.StartDt).HasColumnType("datetime");
            builder.Property(p => p.LastDt).HasColumnType("datetime");
            // Remark is the only nvarchar column, so it alone keeps Unicode text; the varchar
            // columns are non-Unicode.
            builder.Property(p => p.Remark).HasColumnType("nvarchar(150)").HasMaxLength(150);
            builder.Property(p => p.isOldRecApply).HasColumnType("smallint").IsRequired();

            builder.Property(p => p.SDID).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();

            builder.Property(p => p.FeeCatId).HasColumnType("varchar(40)").HasMaxLength(40);
        }
    }

}
