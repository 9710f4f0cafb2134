/*
 * Configures how Entity Framework Core stores MemShipAcNoSetting entities in the
 * MemShipAcNoSetting table, fixing each property's SQL type, length, precision and nullability. EF
 * Core calls Configure once while it builds the model, not on each query. The key is a
 * caller-supplied string. CDT and the three nullable short settings are the only columns that get
 * database-side defaults.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    public class MemShipAcNoSettingMap : IEntityTypeConfiguration<MemShipAcNoSetting>
    {
        public void Configure(EntityTypeBuilder<MemShipAcNoSetting> builder)
        {
            // EF Core does not generate values for string keys by convention, so each new row
            // needs its ID set before saving. A second tracked entity with the same ID is rejected
            // as a duplicate key.
            builder.ToTable("MemShipAcNoSetting").HasKey(k => k.MemShipAcNoSettingID);

            builder.Property<string>(p => p.MemShipAcNoSettingID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.ITMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.NomastID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<short>(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property<short>(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property<string>(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<int>(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property<string>(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property<string>(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            // SQL Server datetime starts at 1753-01-01, so leaving EDT at default(DateTime), which
            // is 0001-01-01, makes the insert fail.
            builder.Property<DateTime>(p => p.EDT).HasColumnType("datetime").IsRequired();
            // While CDT still holds default(DateTime), EF Core leaves it out of the INSERT and the
            // server stores getutcdate(). smalldatetime keeps only minutes, so an explicit
            // 10:15:40 is read back as 10:16.
            builder.Property<DateTime>(p => p.CDT).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())").IsRequired();
            builder.Property<string>(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.Locid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.Remark).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<short>(p => p.ActionCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            // Amount keeps two decimal places, while RegAmount below is numeric(18,0) and holds
            // whole numbers only.
            builder.Property<decimal>(p => p.Amount).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired();
            builder.Property<string>(p => p.AcmastID).HasColumnType("varchar(40)").HasMaxLength(40);
            // DD, MM, YY and the two PlanEnd columns are numeric(10,0): whole values of up to ten
            // digits that cannot keep a fractional part.
            builder.Property<decimal>(p => p.DD).HasColumnType("numeric(10,0)").HasPrecision(10, 0).IsRequired();
            builder.Property<decimal>(p => p.MM).HasColumnType("numeric(10,0)").HasPrecision(10, 0).IsRequired();
            builder.Property<decimal>(p => p.YY).HasColumnType("numeric(10,0)").HasPrecision(10, 0).IsRequired();
            builder.Property<decimal>(p => p.RegAmount).HasColumnType("numeric(18,0)").HasPrecision(18, 0).IsRequired();
            builder.Property<string>(p => p.RegAcmastID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<decimal>(p => p.PlanEndDD).HasColumnType("numeric(10,0)").HasPrecision(10, 0).IsRequired();
            builder.Property<decimal>(p => p.PlanEndMM).HasColumnType("numeric(10,0)").HasPrecision(10, 0).IsRequired();
            builder.Property<string>(p => p.sdid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // For these nullable shorts the CLR default is null, so EF Core omits a null from the
            // INSERT and the column gets 0. A row added this way starts at 0 rather than NULL,
            // though a later update can still write NULL.
            builder.Property<short?>(p => p.PlanPriority).HasColumnType("smallint").HasDefaultValue((short)0);
            builder.Property<short?>(p => p.PfixType).HasColumnType("smallint").HasDefaultValue((short)0);
            builder.Property<short?>(p => p.ProcessFlow).HasColumnType("smallint").HasDefaultValue((short)0);
            builder.Property<string>(p => p.RejectAcmastID).HasColumnType("varchar(40)").HasMaxLength(40);           
        }
    }
}
