/*
 * Maps ConfigSub to the ConfigSub table. Each row carries a code, a name and a required ValueType
 * under a required ConfigMastId. Alongside these are four nullable value columns (any-text,
 * numeric, character and date), smallint flags, a numeric print order and an optional long query
 * string.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace Database.Data.Mapping
{
    public class ConfigSubMap : IEntityTypeConfiguration<ConfigSub>
    {
        public void Configure(EntityTypeBuilder<ConfigSub> builder)
        {
            // The string key has no value generation, so ConfigSubID must be set before insert.
            builder.ToTable("ConfigSub").HasKey(k => k.ConfigSubID);

            builder.Property(p => p.ConfigSubID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();

            // ConfigMastId is only a required column here; this map configures no relationship to
            // another entity.
            builder.Property(p => p.ConfigMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.ConfigCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.ConfigName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property(p => p.ValueType).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // All four value columns allow NULL, and nothing in this mapping ties which of them
            // holds data to ValueType.
            builder.Property(p => p.AnyValue).HasColumnType("varchar(150)").HasMaxLength(150);
            // numeric(18,3) allows 15 digits before the decimal point and 3 after, for example
            // 123.456.
            builder.Property(p => p.NumValue).HasColumnType("numeric(18,3)").HasPrecision(18, 3);
            builder.Property(p => p.CharValue).HasColumnType("varchar(150)").HasMaxLength(150);
            builder.Property(p => p.DtValue).HasColumnType("datetime");
            builder.Property(p => p.Remark).HasColumnType("varchar(100)").HasMaxLength(100).IsRequired();


            builder.Property(p => p.IsPwdChar).HasColumnType("smallint").IsRequired();
            // With scale 0, PrintOrder holds whole numbers of up to 18 digits and cannot store
            // fractions.
            builder.Property(p => p.PrintOrder).HasColumnType("numeric(18,0)").HasPrecision(18, 0).IsRequired();
            builder.Property(p => p.IsQueryString).HasColumnType("smallint").IsRequired();
            // varchar(1000) is non-Unicode, so characters outside the column's code page may not
            // survive storage.
            builder.Property(p => p.QueryString).HasColumnType("varchar(1000)").HasMaxLength(1000);

        }
    }
}
