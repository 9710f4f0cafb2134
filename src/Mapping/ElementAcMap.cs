/*
 * Maps the ElementAc entity to the ElementAc table, keyed by ElementAcID, and sets each property's
 * SQL Server column type, maximum length and whether a value is mandatory. ElementID, AcActID,
 * AcSuperID, AcMastID, VoAcmastID and OID have no IsRequired, while LocID, phid and mid are
 * required. No relationships or indexes are declared, so EF gets no link between these varchar(40)
 * id columns and other tables from this mapping.
 */
using Database.Core.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class ElementAcMap : IEntityTypeConfiguration<ElementAc>
{
    public void Configure(EntityTypeBuilder<ElementAc> builder)
    {
        // ElementAcID is the primary key. Each row needs a distinct, non-null value, and EF uses
        // this value to identify tracked instances.
        builder.ToTable("ElementAc")
        .HasKey(k => k.ElementAcID);

        builder.Property(p => p.ElementAcID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40)
            .IsRequired();

        builder.Property(p => p.ElementID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.AcActID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.AcSuperID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.AcMastID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.VoAcmastID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.R)
            .HasColumnType("smallint")
            .IsRequired();

        builder.Property(p => p.T)
            .HasColumnType("smallint")
            .IsRequired();

        builder.Property(p => p.BID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.SlNo)
            .HasColumnType("int")
            .IsRequired();

        builder.Property(p => p.LocID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40)
            .IsRequired();

        // Edt is a required datetime with no database default, unlike CDT in the CourseMast
        // mapping. The value set in code is the one stored, rounded to datetime's steps of about
        // 3.33 ms.
        builder.Property(p => p.Edt)
            .HasColumnType("datetime")
            .IsRequired();

        builder.Property(p => p.phid)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40)
            .IsRequired();

        builder.Property(p => p.Tno)
            .HasColumnType("varchar(30)")
            .HasMaxLength(30)
            .IsRequired();

        builder.Property(p => p.UN)
            .HasColumnType("varchar(20)")
            .HasMaxLength(20)
            .IsRequired();

        builder.Property(p => p.UC)
            .HasColumnType("varchar(20)")
            .HasMaxLength(20)
            .IsRequired();

        builder.Property(p => p.AP)
            .HasColumnType("varchar(20)")
            .HasMaxLength(20)
            .IsRequired();

        builder.Property(p => p.mid)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40)
            .IsRequired();

        builder.Property(p => p.ucid)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.UID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);

        builder.Property(p => p.Pt)
            .HasColumnType("int")
            .IsRequired();

        builder.Property(p => p.OID)
            .HasColumnType("varchar(40)")
            .HasMaxLength(40);
    }
}
