/*
 * Maps the CourseMast entity to the CourseMast table, with CourseMastID as the primary key. For
 * each property it sets the SQL Server column type, the maximum length and whether the column is
 * mandatory. Every text column is a varchar with a matching HasMaxLength, so EF's length metadata
 * agrees with the column definition. CDT is the only column given a database default, which fills
 * it with the current UTC time on insert.
 */
using Database.Core.Domain;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping;

public class CourseMastMap : IEntityTypeConfiguration<CourseMast>
{
    public void Configure(EntityTypeBuilder<CourseMast> builder)
    {
        // The key is a single string. Every CourseMast row needs a distinct, non-null
        // CourseMastID, and two tracked instances with the same value clash in the change tracker.
        builder.ToTable("CourseMast")
        .HasKey(k => k.CourseMastID);

        builder.Property(p => p.CourseMastID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40)
              .IsRequired();

        builder.Property(p => p.Name)
              .HasColumnType("varchar(60)")
              .HasMaxLength(60)
              .IsRequired();

        builder.Property(p => p.Code)
              .HasColumnType("varchar(20)")
              .HasMaxLength(20);

        builder.Property(p => p.Type)
              .HasColumnType("int")
              .IsRequired();

        builder.Property(p => p.ParentID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40)
              .IsRequired();

        builder.Property(p => p.StreamID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40);

        builder.Property(p => p.Period)
              .HasColumnType("int")
              .IsRequired();

        builder.Property(p => p.YearSem)
              .HasColumnType("varchar(10)")
              .HasMaxLength(10);

        builder.Property(p => p.R)
              .HasColumnType("smallint")
              .IsRequired();

        builder.Property(p => p.T)
              .HasColumnType("smallint")
              .IsRequired();

        builder.Property(p => p.SlNo)
              .HasColumnType("int")
              .IsRequired();

        builder.Property(p => p.TNO)
              .HasColumnType("varchar(30)")
              .HasMaxLength(30)
              .IsRequired();

        builder.Property(p => p.UCID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40);

        builder.Property(p => p.UID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40);

        builder.Property(p => p.UN)
              .HasColumnType("varchar(20)")
              .HasMaxLength(20)
              .IsRequired();

        builder.Property(p => p.AP)
              .HasColumnType("varchar(20)")
              .HasMaxLength(20)
              .IsRequired();

        builder.Property(p => p.UC)
              .HasColumnType("varchar(20)")
              .HasMaxLength(20)
              .IsRequired();

        builder.Property(p => p.AID)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40);

        // A datetime column stores time in steps of about 3.33 ms, so a value read back can differ
        // slightly from the one written.
        builder.Property(p => p.EDT)
              .HasColumnType("datetime")
              .IsRequired();

        // On insert, EF leaves CDT out of the INSERT while it still holds the CLR default value,
        // so the database stamps getutcdate() and EF reads the result back. For example, a new
        // CourseMast with CDT left unset comes back with the server's UTC time, cut to minute
        // precision by smalldatetime. A non-default value set in code is sent as it is.
        builder.Property(p => p.CDT)
              .ValueGeneratedOnAdd()
              .HasColumnType("smalldatetime")
              .HasDefaultValueSql("(getutcdate())")
              .IsRequired();

        builder.Property(p => p.mid)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40)
              .IsRequired();

        builder.Property(p => p.Locid)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40)
              .IsRequired();

        builder.Property(p => p.phid)
              .HasColumnType("varchar(40)")
              .HasMaxLength(40)
              .IsRequired();

        builder.Property(p => p.SDID)
              .HasColumnType("varchar(10)")
              .HasMaxLength(10)
              .IsRequired();

        builder.Property(p => p.POrder)
              .HasColumnType("int")
              .IsRequired();

    }
}
