/*
 * Maps NoMask onto the NoMask table, setting each column's type, length and nullability around a
 * caller-assigned varchar(40) key. CDt is the only column filled by the database. EF Core sends
 * the current values of all other columns, so each required one must be set before saving.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    public class NoMaskMap : IEntityTypeConfiguration<NoMask>
    {
        public void Configure(EntityTypeBuilder<NoMask> builder)
        {
            builder.ToTable("NoMask").HasKey(k => k.NoMaskId);

            builder.Property(p => p.NoMaskId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.NoMaskType).HasColumnType("int").IsRequired();
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired();
            builder.Property(p => p.AID).HasColumnType("varchar(40)").HasMaxLength(40);
            // EDt is datetime, so default(DateTime), which is 0001-01-01, lies before the type's
            // 1753 lower bound and the insert fails.
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();

            // While CDt still equals default(DateTime), it is left out of the INSERT and the
            // server's UTC time is stored at minute precision. An explicit value of 08:00:20 is
            // kept as 08:00.
            builder.Property(p => p.CDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd().HasDefaultValueSql("(getutcdate())").IsRequired();

            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.Name).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            // NoWidth, being smallint, is limited to -32768..32767. NoGenCode is required and
            // limited to 10 characters, a quarter of the 40 allowed for Name.
            builder.Property(p => p.NoWidth).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.NoGenCode).HasColumnType("varchar(10)").HasMaxLength(10).IsRequired();
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);



        }

    }
}
