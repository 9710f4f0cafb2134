/*
 * Maps the TradeItConfig entity to the TradeItConfig table for EF Core. Configure names the table,
 * sets the string key TradeItConfigID, and gives each listed property an explicit SQL Server
 * column type, length and required flag.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using Database.Core.Domain;
using System.Reflection.Metadata;

namespace Database.Data.Mapping
{
    public class TradeItConfigMap : IEntityTypeConfiguration<TradeItConfig>
    {
        public void Configure(EntityTypeBuilder<TradeItConfig> builder)
        {
            builder.ToTable("TradeItConfig");
            builder.HasKey(k => k.TradeItConfigID);
            // The key is a required varchar(40). The length appears in both HasMaxLength and the
            // column type string, so a change to one must be repeated in the other.
            builder.Property(p => p.TradeItConfigID).HasMaxLength(40).IsRequired().HasColumnType("varchar(40)");
            builder.Property(p => p.ItvatGrpId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.VcTypeId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.VcTypeSubId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AcmastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AcheadId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AcSubId).HasMaxLength(40).HasColumnType("varchar(40)");
            // R and T are required smallint columns, so values outside -32768 to 32767 can't be
            // stored.
            builder.Property(p => p.R).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.T).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.BID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.SlNo).IsRequired().HasColumnType("int");
            builder.Property(p => p.LocId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // A datetime column keeps times to about 1/300 of a second, so finer times are rounded
            // on save.
            builder.Property(p => p.EDT).IsRequired().HasColumnType("datetime");
            builder.Property(p => p.phid).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.Tno).IsRequired().HasMaxLength(30).HasColumnType("varchar(30)");
            builder.Property(p => p.ITMastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.PipeProductID).HasMaxLength(40).HasColumnType("varchar(40)");
        }
    }
}
