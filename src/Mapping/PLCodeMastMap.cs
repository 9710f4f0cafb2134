/*
 * Maps the PLCodeMast entity onto the PLCodeMast table for Entity Framework Core: it sets the
 * primary key and gives each property an explicit SQL Server column type, length and nullability.
 * EF Core runs Configure once while building its model, after this configuration has been applied
 * to the model builder. The result decides the columns that migrations create and the types used
 * when parameters are sent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;
using System;
using System.Linq.Expressions;


namespace Database.Data.Mapping{
 public class PLCodeMastMap :IEntityTypeConfiguration<PLCodeMast>
	{
		public void Configure(EntityTypeBuilder<PLCodeMast> builder)
			{
				 
				// The key is a caller-supplied varchar(40) string, and no value generation is set
				// for it, so each new row must carry its own unique PLCodeMastId before it is
				// saved.
				builder.ToTable("PLCodeMast").HasKey(k => k.PLCodeMastId);
				builder.Property(p => p.PLCodeMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.PLCodeName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
				// Strings without IsRequired, such as PLParentId, map to nullable columns, so null
				// is a valid stored value for them; strings marked IsRequired become NOT NULL.
				builder.Property(p => p.PLParentId).HasColumnType("varchar(40)").HasMaxLength(40);
				// The lower-case property names type, remark, mid and phid are used exactly as
				// declared, and the column names follow them.
				builder.Property(p => p.type).HasColumnType("int").IsRequired();
				builder.Property(p => p.IntCode).HasColumnType("int").IsRequired();
				builder.Property(p => p.StrCode).HasColumnType("varchar(10)").HasMaxLength(10);
				builder.Property(p => p.PLEntityId).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.remark).HasColumnType("varchar(1000)").HasMaxLength(1000);
				builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
				builder.Property(p => p.UId).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.UCId).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.Slno).HasColumnType("int").IsRequired();
				builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
				builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
				builder.Property(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.PLCode).HasColumnType("varchar(5)").HasMaxLength(5);
				builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
				builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
				builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
				builder.Property(p => p.AId).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
				// CDt is filled by the database: with ValueGeneratedOnAdd, EF leaves it out of the
				// INSERT while it holds its default value, and getutcdate() supplies the time.
				// Because smalldatetime keeps only minutes, the stored value is rounded to the
				// minute.
				builder.Property(p => p.CDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())").IsRequired();
				builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.isAllow).HasColumnType("smallint").IsRequired();
				builder.Property(p => p.ValueType).HasColumnType("varchar(50)").HasMaxLength(50);
				builder.Property(p => p.NameK).HasColumnType("varchar(50)").HasMaxLength(50);
				builder.Property(p => p.PLGrpCode).HasColumnType("varchar(10)").HasMaxLength(10);
				// decimal(18,3) allows 15 digits before the point and 3 after, so 12.34567 is
				// stored as 12.346.
				builder.Property(p => p.DecValue).HasColumnType("decimal(18,3)").HasPrecision(18, 3).IsRequired();
				builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
				builder.Property(p => p.BindField).HasColumnType("varchar(40)").HasMaxLength(40);
				 
				 
			}
	}
 
}
