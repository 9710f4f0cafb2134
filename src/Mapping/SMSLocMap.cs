/*
 * Maps the SMSLoc entity onto the SMSLoc table for Entity Framework Core, with SMSLocID as the
 * primary key and an explicit SQL Server column type for each property. Every property configured
 * here is marked required, so all of these columns are created NOT NULL.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;
using System.Linq.Expressions;


namespace Database.Data.Mapping{
 public class SMSLocMap :IEntityTypeConfiguration<SMSLoc>
	{
		public void Configure(EntityTypeBuilder<SMSLoc> builder)
			{
				 
				// SMSLocID is a varchar(40) string key and no value generation is set for it, so
				// callers must supply a unique value for each row.
				builder.ToTable("SMSLoc").HasKey(k => k.SMSLocID);
				builder.Property(p => p.SMSLocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
				builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
				builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
				builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
				builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
				builder.Property(p => p.SMSMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				// SDID is limited to 10 characters, while the other id columns allow 40.
				builder.Property(p => p.SDID).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
				builder.Property(p => p.SDLocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
				builder.Property(p => p.RankType).HasColumnType("smallint").IsRequired();
				 
				 
			}
	}
 
}
