/*
 * Maps the placemast entity for EF Core onto the placemast table, keyed by the string PlaceMastId.
 * It sets explicit column types, lengths and nullability for each property. CDt is the only
 * property with a database-side default. PlaceParentId is configured only as a column, with no
 * relationship.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Database.Data.Mapping
{
    public class placemastMap : IEntityTypeConfiguration<Database.Core.Domain.placemast>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Database.Core.Domain.placemast> builder)
        {
            builder.ToTable("placemast");
            builder.HasKey(k => k.PlaceMastId);

            builder.Property<string>(p => p.PlaceMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<int>(p => p.SlNo).HasColumnType("int").IsRequired();
            // PlaceParentId has no IsRequired call, so its nullability comes from the CLR
            // property. No relationship is configured for it in this method.
            builder.Property<string>(p => p.PlaceParentId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.PlaceName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property<int>(p => p.type).HasColumnType("int").IsRequired();
            builder.Property<string>(p => p.UId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UCId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<short>(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property<short>(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property<string>(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property<string>(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<DateTime>(p => p.EDt).HasColumnType("datetime").IsRequired();
            // On insert, EF leaves CDt out of the INSERT when it holds the CLR default, so the
            // database fills it with getutcdate() and EF reads the value back. smalldatetime keeps
            // only minutes, so for example 10:15:45 is stored as 10:16, while EDt keeps datetime
            // precision.
            builder.Property<DateTime>(p => p.CDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())").IsRequired();
            builder.Property<string>(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.PlaceNameK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property<string>(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            // Code allows at most five characters.
            builder.Property<string>(p => p.Code).HasColumnType("varchar(5)").HasMaxLength(5).IsRequired();
            builder.Property<string>(p => p.SdId).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
        }
    }
}
