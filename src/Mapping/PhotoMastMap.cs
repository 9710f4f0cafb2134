/*
 * Maps the PhotoMast entity for EF Core onto the PhotoMast table. It sets the entity's key, gives
 * each scalar property an explicit SQL column type, length and nullability, and links the entity
 * one-to-one with PartyMast. Configure runs while the model is being built, not on each query.
 * Edits here change the schema that migrations generate and the parameter sizes EF sends.
 */
using System;
using Microsoft.EntityFrameworkCore;

namespace Database.Data.Mapping
{
    public class PhotoMastMap : IEntityTypeConfiguration<Database.Core.Domain.PhotoMast>
    {
        public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<Database.Core.Domain.PhotoMast> builder)
        {
            builder.ToTable("PhotoMast");
            // The key is the string PhotoMastID, not a number, and this method sets up no value
            // generation for it, so its value comes from the entity itself.
            builder.HasKey(k => k.PhotoMastID);

            // HasColumnType sets the type used in the DDL, and HasMaxLength sets EF's metadata and
            // parameter sizing, so keep the two lengths equal when you change either one.
            builder.Property<string>(p => p.PhotoMastID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<short>(p => p.R).HasColumnType("smallint").IsRequired();

            builder.Property<short>(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property<int>(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property<string>(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<DateTime>(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property<string>(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // Properties without IsRequired take their nullability from how the CLR property is
            // declared.
            builder.Property<string>(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<string>(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property<DateTime>(p => p.CDt).HasColumnType("datetime").IsRequired();
            builder.Property<string>(p => p.SecID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property<string>(p => p.PartyMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // No column type is given here, so the provider's default mapping for byte[] applies.
            builder.Property<byte[]>(p => p.ImageData);
            builder.Property<string>(p => p.ImageCode).HasColumnType("varchar(1)").HasMaxLength(1).IsRequired();
            builder.Property<string>(p => p.PartyNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property<string>(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired();
            builder.Property<string>(p => p.ExtType).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property<string>(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            // BlobCDt is declared as DateTime?, so it maps to a nullable datetime column, unlike
            // the required EDt and CDt.
            builder.Property<DateTime?>(p => p.BlobCDt).HasColumnType("datetime");


            // This call names no HasForeignKey and no dependent side, so EF Core's conventions
            // must choose both. Renaming PartyMastId or either navigation can leave model building
            // unable to resolve this one-to-one relationship.
            builder.HasOne(a => a.PartyMast).WithOne(a => a.PhotoMast);
        }
    }
}
