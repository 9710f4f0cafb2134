/*
 * Maps UserConfigSub to the UserConfigSub table for EF Core, with the string key UserConfigSubID.
 * Unlike UserConfigMap, it sets no database defaults. Every required column, including R, T and
 * RankType, is therefore written from the entity's own value.
 */
using System;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;
using System.Reflection.Metadata;

namespace Database.Data.Mapping
{
    public class UserConfigSubMap : IEntityTypeConfiguration<UserConfigSub>
    {
        public void Configure(EntityTypeBuilder<UserConfigSub> builder)
        {
            builder.ToTable("UserConfigSub");
            builder.HasKey(k => k.UserConfigSubID);

            builder.Property(p => p.UserConfigSubID).HasMaxLength(40).IsRequired().HasColumnType("varchar(40)");
            builder.Property(p => p.R).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.T).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.SlNo).IsRequired().HasColumnType("int");
            builder.Property(p => p.LocID).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.EDt).IsRequired().HasColumnType("datetime");
            builder.Property(p => p.phid).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.TNo).IsRequired().HasMaxLength(30).HasColumnType("varchar(30)");
            // ConfigMastId is required here but optional in UserConfigMap. Configure declares no
            // relationships, so UserConfigId and ConfigSubId are optional plain columns.
            builder.Property(p => p.ConfigMastId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigCode).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigName).IsRequired().HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.ValueType).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // AnyValue and CharValue allow 150 characters here, against 100 and 50 for the same
            // names in UserConfigMap.
            builder.Property(p => p.AnyValue).HasMaxLength(150).HasColumnType("varchar(150)");
            // NumValue uses the same numeric(18,3) as in UserConfigMap: 15 integer digits and 3
            // decimals.
            builder.Property(p => p.NumValue).HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.CharValue).HasMaxLength(150).HasColumnType("varchar(150)");
            builder.Property(p => p.DtValue).HasColumnType("datetime");
            builder.Property(p => p.Remark).IsRequired().HasMaxLength(100).HasColumnType("varchar(100)");
            builder.Property(p => p.IsPwdChar).IsRequired().HasColumnType("smallint");
            // numeric(18,0) stores whole numbers of up to 18 digits with no fractional part.
            builder.Property(p => p.PrintOrder).IsRequired().HasPrecision(18, 0).HasColumnType("numeric(18,0)");
            builder.Property(p => p.IsQueryString).IsRequired().HasColumnType("smallint");
            // QueryString may hold up to 1000 characters. Nothing in this mapping ties it to the
            // IsQueryString flag above.
            builder.Property(p => p.QueryString).HasMaxLength(1000).HasColumnType("varchar(1000)");
            builder.Property(p => p.UserConfigId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.SDID).HasMaxLength(10).HasColumnType("varchar(10)");
            builder.Property(p => p.ConfigSubId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.RankType).IsRequired().HasColumnType("smallint");
        }
    }
}
