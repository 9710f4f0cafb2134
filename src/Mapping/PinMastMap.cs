/*
 * Maps the PinMast entity for EF Core onto the PinMast table, keyed by the string PinMastID. Each
 * property gets an explicit SQL type and length, and IsRequired marks it NOT NULL. Properties
 * without IsRequired take their nullability from their CLR declaration. No relationships are
 * configured, so every property here becomes a plain column.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Database.Data.Mapping
{
    public class PinMastMap : IEntityTypeConfiguration<Database.Core.Domain.PinMast>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Database.Core.Domain.PinMast> builder)
        {
            builder.ToTable("PinMast");
            builder.HasKey(k => k.PinMastID);

            // HasColumnType sets the type used in the DDL, and HasMaxLength sets EF's metadata and
            // parameter sizing, so keep the two lengths equal when changing either.
            builder.Property<string>(p => p.PinMastID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<short>(p => p.R).HasColumnType("smallint").IsRequired();

            builder.Property<short>(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property<int>(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property<string>(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<DateTime>(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property<string>(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<DateTime>(p => p.CDt).HasColumnType("datetime").IsRequired();
            builder.Property<string>(p => p.SecID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            // PinCode is stored as varchar(20) text rather than a number, so leading zeros are
            // kept, and any value longer than 20 characters exceeds the column.
            builder.Property<string>(p => p.PinCode).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.Post).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.PostK).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            // CountryID and DistrictID are mapped here only as optional varchar(40) columns. No
            // navigation or foreign key is configured for them in this method.
            builder.Property<string>(p => p.CountryID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.DistrictID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            // SdId is a required varchar(10) column, the same shape it has in placemastMap.
            builder.Property<string>(p => p.SdId).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
        }
    }
}
