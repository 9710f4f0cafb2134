/*
 * Maps NoMaskDet onto the NoMaskDet table, giving each row a caller-assigned varchar(40) key, an
 * optional NoMaskID column, and integer and short-string settings such as ordinals, widths, prefix
 * and separator text. No relationship is configured here, so NoMaskID is stored as a plain column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    public class NoMaskDetMap : IEntityTypeConfiguration<NoMaskDet>
    {
        public void Configure(EntityTypeBuilder<NoMaskDet> builder)
        {
            builder.ToTable("NoMaskDet").HasKey(k => k.NoMaskDetID);

            builder.Property(p => p.NoMaskDetID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.NoMaskID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();

            // EDT is a required datetime, whose range starts at 1753-01-01, so an entity saved
            // with default(DateTime) fails on insert.
            builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.NoElementType).HasColumnType("int").IsRequired();
            builder.Property(p => p.NoElementOrd).HasColumnType("int").IsRequired();
            builder.Property(p => p.ElementWidth).HasColumnType("int").IsRequired();
            // PrefixChar and Saparator are NOT NULL varchar(10) columns, so every row must supply
            // a non-null value of at most 10 characters for each of them.
            builder.Property(p => p.PrefixChar).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.Tno).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.Saparator).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.SqFillType).HasColumnType("int").IsRequired();
            builder.Property(p => p.SaparatorPosition).HasColumnType("int").IsRequired();

        }

    }
}
