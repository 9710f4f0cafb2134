/*
 * Maps the Country entity onto a keyless Country table for EF Core. Configure names the table,
 * declares that there is no primary key, and sets each property's SQL Server column type, length
 * and nullability. These settings take effect only when this configuration is applied to the
 * model.
 */
using Database.Core.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class CountryMap : IEntityTypeConfiguration<Country>
{
    public void Configure(EntityTypeBuilder<Country> builder)
    {
        // HasNoKey makes Country a keyless entity type. EF Core can read its rows but does not
        // track them, so SaveChanges cannot insert, update or delete them through this mapping.
        builder
           .ToTable("Country").HasNoKey();

        builder
          .Property(p => p.countryid).HasColumnType("varchar(40)")
          .HasMaxLength(40).IsRequired();

        builder
           .Property(p => p.PlaceName).HasColumnType("varchar(50)")
           .HasMaxLength(50).IsRequired();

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
