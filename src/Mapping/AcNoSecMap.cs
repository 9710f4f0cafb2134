/*
 * Maps the AcNoSec entity onto the AcNoSec table for Entity Framework Core, making AcNoSecId the
 * primary key and fixing each column's SQL type, length and nullability. EF Core runs Configure
 * while it builds the model, so these settings shape migrations and the SQL it generates.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class AcNoSecMap : IEntityTypeConfiguration<AcNoSec>
{
    public void Configure(EntityTypeBuilder<AcNoSec> builder)
    {
        // EF Core always treats key properties as required, so IsRequired on AcNoSecId below only
        // restates that.
        builder.ToTable("AcNoSec").HasKey(k => k.AcNoSecId);
        
        builder.Property(p => p.AcNoSecId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        // Columns with no IsRequired take their nullability from the property's CLR type under EF
        // Core conventions.
        builder.Property(p => p.Acmastid)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        builder.Property(p => p.SecId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        builder.Property(p => p.LocId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        builder.Property(p => p.NomastId)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        // A smallint column holds only -32768 to 32767, so values outside that range cannot be
        // stored in R or T.
        builder.Property(p => p.R)
               .HasColumnType("smallint")
               .IsRequired();

        builder.Property(p => p.T)
               .HasColumnType("smallint")
               .IsRequired();

        builder.Property(p => p.Bid)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40);

        builder.Property(p => p.slno)
               .HasColumnType("int")
               .IsRequired(); 

        // The explicit datetime type replaces the provider's default date type for EDT.
        builder.Property(p => p.EDT)
               .HasColumnType("datetime")
               .IsRequired();

        builder.Property(p => p.phid)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();

        // Tno is capped at 30 characters rather than the 40 used by the other text columns;
        // HasMaxLength repeats each varchar width so the model metadata agrees with the column
        // type.
        builder.Property(p => p.Tno)
               .HasColumnType("varchar(30)")
               .HasMaxLength(30)
               .IsRequired(); 

        builder.Property(p => p.NoLocID)
               .HasColumnType("varchar(40)")
               .HasMaxLength(40)
               .IsRequired();
    }
}
