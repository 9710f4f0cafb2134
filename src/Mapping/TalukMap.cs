/*
 * Maps the Taluk entity onto the Taluk table for EF Core as a keyless type, using the same column
 * layout as State minus Code, with talukid in place of StateId.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class TalukMap : IEntityTypeConfiguration<Taluk>
    {
        public void Configure(EntityTypeBuilder<Taluk> builder)
        {
            
            // Because the type is keyless, Taluk rows are read only through EF Core; changes to
            // them must be made outside SaveChanges.
            builder.ToTable("Taluk").HasNoKey();
            // talukid is required but not a key, so duplicate values are not prevented by this
            // mapping.
            builder.Property(p => p.talukid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.PlaceName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.PlaceParentId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.type).HasColumnType("int").IsRequired();
            builder.Property(p => p.UId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.PlaceNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
        }
    }
}
