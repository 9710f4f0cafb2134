/*
 * Maps the Village entity to the Village table for EF Core, fixing each column's SQL type, length
 * and nullability. The table is configured without a key, so EF Core can read rows but will not
 * track them or save inserts, updates or deletes. Id columns are varchar(40), and most name
 * columns are varchar(50).
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Database.Data.Mapping
{
    public class VillageMap : IEntityTypeConfiguration<Village>
    {
        public void Configure(EntityTypeBuilder<Village> builder)
        {
            builder.ToTable("Village")
             .HasNoKey();
            // HasColumnType and HasMaxLength both carry the size, so keep them equal when one
            // changes. The length also feeds validation and migrations.
            builder.Property(p => p.villageId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.PlaceName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.type).HasColumnType("int").IsRequired(true);
            // UId and BId are not marked required, so they may be null where the property type
            // allows it. Every other column here is NOT NULL.
            builder.Property(p => p.UId).HasColumnType("varchar(40)").HasMaxLength(40);
            // T and R are smallint, so their values must fit in the range -32768 to 32767.
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.talukid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.Talukname).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.DistrictId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.DistrictName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.StateId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.StateName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.countryid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.CountryName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            // The K-suffixed name columns mirror the plain name columns with the same 50-character
            // limit. Being varchar rather than nvarchar, they store only characters the column's
            // code page holds.
            builder.Property(p => p.PlaceNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.TaluknameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.DistrictNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.StateNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.CountryNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.Code).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired(true);
        }
    }
}
