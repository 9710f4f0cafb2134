/*
 * Maps UserConfig to the UserConfig table for EF Core, keyed by the string UserConfigId. Besides
 * column types, lengths and required flags, it sets database defaults: 0 for the smallint columns
 * R, T, RankType, AcRankType and RURankType, and the current UTC time for CDt. Those columns can
 * therefore be left unset when a row is added.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using Database.Core.Domain;
using System.Reflection.Metadata;

namespace Database.Data.Mapping
{
    public class UserConfigMap : IEntityTypeConfiguration<UserConfig>
    {
        public void Configure(EntityTypeBuilder<UserConfig> builder)
        {
            builder.ToTable("UserConfig");
            builder.HasKey(k => k.UserConfigId);

            // The key is a required varchar(40), with its length stated twice as in every other
            // string column.
            builder.Property(p => p.UserConfigId).HasMaxLength(40).IsRequired().HasColumnType("varchar(40)");
            builder.Property(p => p.RuleSetId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AppUserId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigMastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.SlNo).IsRequired().HasColumnType("int");
            // On insert, if the property still holds its CLR default of 0, EF Core leaves it out
            // of the INSERT and the database default, also 0, is written. A non-zero value is sent
            // as given.
            builder.Property(p => p.R).IsRequired().HasDefaultValue(0).HasColumnType("smallint");
            builder.Property(p => p.T).IsRequired().HasDefaultValue(0).HasColumnType("smallint");
            builder.Property(p => p.BId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.UId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.UCId).HasMaxLength(40).HasColumnType("varchar(40)");
            // TranNo and TNO are separate required varchar(30) columns, each set on its own.
            builder.Property(p => p.TranNo).HasMaxLength(30).IsRequired().HasColumnType("varchar(30)");
            // UN, AP and UC are required varchar(20) columns, so the database rejects a longer
            // string on save.
            builder.Property(p => p.UN).HasMaxLength(20).IsRequired().HasColumnType("varchar(20)");
            builder.Property(p => p.AP).HasMaxLength(20).IsRequired().HasColumnType("varchar(20)");
            builder.Property(p => p.UC).HasMaxLength(20).IsRequired().HasColumnType("varchar(20)");
            builder.Property(p => p.AId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.EDt).IsRequired().HasColumnType("datetime");
            builder.Property(p => p.ErrorMessage).IsRequired().HasMaxLength(100).HasColumnType("varchar(100)");
            builder.Property(p => p.ResponseType).IsRequired().HasColumnType("int");
            // SQL Server fills CDt with getutcdate() when the row is added. ValueGeneratedOnAdd
            // makes EF Core read the stored value back into the entity afterwards. smalldatetime
            // keeps only whole minutes, so 10:15:40 is stored as 10:16.
            builder.Property(p => p.CDt).HasDefaultValueSql("(getutcdate())").ValueGeneratedOnAdd().IsRequired().HasColumnType("smalldatetime");
            builder.Property(p => p.mid).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.LocId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.TNO).IsRequired().HasMaxLength(30).HasColumnType("varchar(30)");
            builder.Property(p => p.phid).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ParentID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.Type).IsRequired().HasColumnType("int");
            builder.Property(p => p.ValueType).HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.AnyValue).HasMaxLength(100).HasColumnType("varchar(100)");
            // numeric(18,3) holds at most 15 digits before the point and 3 after. So 1234.5 fits,
            // but a value of 10^15 or more does not.
            builder.Property(p => p.NumValue).HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.CharValue).HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.DtValue).HasColumnType("datetime");
            builder.Property(p => p.AcMastID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AcActID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.AcSuperID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigKindFieldName).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigKindFieldValue).HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.CharSubValue).HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.ConfigLocID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigSecID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.RoleOrUser).HasMaxLength(10).HasColumnType("varchar(10)");
            builder.Property(p => p.OID).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ConfigDt).HasColumnType("datetime");
            builder.Property(p => p.AnyText).HasMaxLength(50).HasColumnType("varchar(50)");
            builder.Property(p => p.SoftwareID).HasMaxLength(50).HasColumnType("varchar(50)");
            // SDID is required and only 10 characters long, unlike the 40-character ID columns
            // around it.
            builder.Property(p => p.SDID).IsRequired().HasMaxLength(10).HasColumnType("varchar(10)");
            // RankType, AcRankType and RURankType follow the same default-0 rule as R and T.
            builder.Property(p => p.RankType).IsRequired().HasDefaultValue(0).HasColumnType("smallint");
            builder.Property(p => p.AcRankType).IsRequired().HasDefaultValue(0).HasColumnType("smallint");
            builder.Property(p => p.RURankType).IsRequired().HasDefaultValue(0).HasColumnType("smallint");
        }
    }
}
