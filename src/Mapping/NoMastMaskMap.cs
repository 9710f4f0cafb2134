/*
 * Maps the NoMastMask entity onto the NoMastMask table, giving its varchar(40) key and the SQL
 * type, length and nullability of each column; EF applies it once when the model is built.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Security.Cryptography.X509Certificates;


namespace Database.Data.Mapping
{
    public class NoMastMaskMap : IEntityTypeConfiguration<NoMastMask>
    {
        public void Configure(EntityTypeBuilder<NoMastMask> builder)
        {
            builder.ToTable("NoMastMask")
                .HasKey(k => k.NoMastMaskID);
            builder.Property(p => p.NoMastMaskID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired(true);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            // NoMastId has the same varchar(40) shape as NoMast's key column, so key values fit
            // here unchanged; this mapping declares it only as an optional column.
            builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.NoMaskID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.NoMastType).HasColumnType("varchar(40)").HasMaxLength(40);
        }
    }
}
