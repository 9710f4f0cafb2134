/*
 * Maps NarrationX onto the Narration table with a caller-assigned varchar(40) key, typed columns
 * and a one-to-one link to BillMast.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    public class NarrationMap : IEntityTypeConfiguration<NarrationX>
    {
        public void Configure(EntityTypeBuilder<NarrationX> builder)
        {
            builder.ToTable("Narration").HasKey(k => k.NarrationId);
            builder.Property(p => p.NarrationId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            // Narration is nvarchar and keeps any Unicode text, while NarrationK below is varchar,
            // so characters outside the database code page are not kept there. Both columns cap at
            // 1000 characters.
            builder.Property(p => p.Narration).HasColumnType("nvarchar(1000)").HasMaxLength(1000).IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();

            builder.Property(p => p.EDT).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.MandiMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.NarrationK).HasColumnType("varchar(1000)").HasMaxLength(1000).IsRequired();
            builder.Property(p => p.Tno).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            // Neither the foreign key nor the dependent side is named here, so EF Core's
            // conventions decide them from the two navigations and matching property names when
            // the model is built.
            builder.HasOne(a => a.BillMast).WithOne(a => a.NarrationX);
        }

    }
}
