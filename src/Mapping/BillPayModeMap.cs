/*
 * Maps BillPayMode to the BillPayMode table, with a string key, NOT NULL on the required columns
 * and an 18,2 amount. It also declares a one-to-one link back to BillMast that repeats the one
 * configured in BillMastMap.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class BillPayModeMap : IEntityTypeConfiguration<BillPayMode>
    {
        public void Configure(EntityTypeBuilder<BillPayMode> builder)
        {
            // The key has no value generation, so BillPayModeID must be assigned before the row is
            // added.
            builder.ToTable("BillPayMode").HasKey(k => k.BillPayModeID);

            builder.Property(p => p.BillPayModeID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired();
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired();
            builder.Property(p => p.LocID).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired();
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired();
            builder.Property(p => p.TNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired();
            builder.Property(p => p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);

            // varchar(1) holds exactly one non-Unicode character, so PayCode can only ever store a
            // single character.
            builder.Property(p => p.PayCode).HasColumnType("varchar(1)").HasMaxLength(1).IsRequired();
            builder.Property(p => p.ServTrmastID).HasColumnType("varchar(40)").HasMaxLength(40);
            // numeric(18,2) keeps two decimal places, the same precision as TotDr and TotCr on
            // BillMast.
            builder.Property(p => p.Amount).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired();
            builder.Property(p => p.ExtOrderId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ExtPayId).HasColumnType("varchar(40)").HasMaxLength(40);

            // BillMastMap declares the same one-to-one pair, and EF Core merges the two
            // declarations into one relationship. The navigation names must therefore match in
            // both maps.
            builder.HasOne(a => a.BillMast).WithOne(a => a.BillPayMode);


        }
    }
}
