/*
 * Maps the State entity onto the State table for EF Core as a keyless type, fixing a column type,
 * length and nullability for each configured property.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class StateMap : IEntityTypeConfiguration<State>
    {
        public void Configure(EntityTypeBuilder<State> builder)
        {
            
            // HasNoKey makes State a keyless type: EF Core can query it, but it does not track the
            // results and cannot insert, update or delete these rows through SaveChanges.
            builder.ToTable("State").HasNoKey();
            // StateId is required but is not a key, so nothing in this mapping stops two rows from
            // sharing a value.
            builder.Property(p => p.StateId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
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
            // Code allows five characters, and since EF does not check the length on save, a
            // longer value fails in the database.
            builder.Property(p => p.Code).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired();
        }
    }
}
