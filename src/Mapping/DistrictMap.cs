/*
 * Maps the District entity onto a keyless District table with the same column layout as the
 * Country mapping, except that the identifier column is DistrictId. Configure sets each property's
 * SQL Server type, length and nullability.
 */
using Database.Core.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class DistrictMap : IEntityTypeConfiguration<District>
{
    public void Configure(EntityTypeBuilder<District> builder)
    {
        // Without a key, District rows can only be queried in EF Core: they are not change-tracked
        // and SaveChanges cannot write them. This model also does not treat DistrictId as unique.
        builder.ToTable("District")
       .HasNoKey();

        builder
        .Property(p => p.DistrictId).HasColumnType("varchar(40)")
        .HasMaxLength(40).IsRequired();

        builder
        .Property(p => p.PlaceName).HasColumnType("varchar(50)")
        .HasMaxLength(50).IsRequired();

        // There is no IsRequired here, so whether this column may be null follows EF conventions
        // for the property's declared type.
        builder
           .Property(p => p.PlaceParentId).HasColumnType("varchar(40)")
           .HasMaxLength(40);

        builder
           .Property(p => p.type).HasColumnType("int")
           .IsRequired();

        builder
           .Property(p => p.UId).HasColumnType("varchar(40)")
           .HasMaxLength(40);

        builder
           .Property(p => p.UCId).HasColumnType("varchar(40)")
           .HasMaxLength(40);

        builder
           .Property(p => p.T).HasColumnType("smallint")
           .IsRequired();

        builder
           .Property(p => p.R).HasColumnType("smallint")
           .IsRequired();

        builder
          .Property(p => p.BId).HasColumnType("varchar(40)")
          .HasMaxLength(40);

        builder
           .Property(p => p.TNo).HasColumnType("varchar(30)")
           .HasMaxLength(30).IsRequired();

        builder
          .Property(p => p.SlNo).HasColumnType("int")
          .IsRequired();

        builder
           .Property(p => p.PlaceNameK).HasColumnType("varchar(50)")
           .HasMaxLength(50).IsRequired();
    }
}
