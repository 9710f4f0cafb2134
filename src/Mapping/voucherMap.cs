/*
 * Maps voucher entities to the voucher table keyed by VoucherId, with each column's SQL type,
 * precision and nullability. It also links each voucher to one BillMast, which holds a collection
 * of vouchers. Money columns use numeric(18,2), while the CGST and SGST rate columns use
 * numeric(18,3). The foreign key property for the BillMast link is not named here, so EF Core
 * conventions choose it.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Database.Data.Mapping
{
    public class voucherMap : IEntityTypeConfiguration<voucher>
    {

        public void Configure(EntityTypeBuilder<voucher> builder)
        {
            // With VoucherId as the primary key, EF Core tracks vouchers and can insert and update
            // them, unlike the keyless Village mapping.
            builder.ToTable("voucher")
              .HasKey(k => k.VoucherId);


            builder.Property(p => p.VoucherId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.SLNo).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            // ValueGeneratedOnAdd tells EF Core the database may supply Dt on insert. A Dt left at
            // its CLR default is not sent, while a set value is. smalldatetime keeps only minutes,
            // so 10:15:31 is stored as 10:16.
            builder.Property(p => p.Dt).HasColumnType("smalldatetime").ValueGeneratedOnAdd().IsRequired(true);
            builder.Property(p => p.VcTypeSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VoTrTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PrefixId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.AcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            // Dr, Cr and amt allow 16 digits before the point and 2 after. A value such as 12.345
            // cannot keep its third decimal.
            builder.Property(p => p.Dr).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired(true);
            builder.Property(p => p.Cr).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired(true);
            builder.Property(p => p.amt).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired(true);
            builder.Property(p => p.Pt).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.PtAccount).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.PtDrCr).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.PtPreFix).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.PtSubAc).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.DescAcMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.descAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VatClassId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
            // Tm is optional, while EDt is required. Both are datetime, which is coarser than .NET
            // DateTime, so fractions of a second may change on save.
            builder.Property(p => p.Tm).HasColumnType("datetime");
            builder.Property(p => p.HasChild).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.VcTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired(true);
            // remark is the only nvarchar column here, so it alone keeps any Unicode text. It is
            // required, so a voucher without a remark needs an empty string rather than null.
            builder.Property(p => p.remark).HasColumnType("nvarchar(1000)").HasMaxLength(1000).IsRequired(true);
            builder.Property(p => p.flag).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.MandiMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.CqLeafNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.VoMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CCTrId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.CCMastID).HasColumnType("varchar(40)").HasMaxLength(40);
            // Tno allows 30 characters, the same size as the TNo column in VillageMap.
            builder.Property(p => p.Tno).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property(p => p.SplitFlag).HasColumnType("int").IsRequired(true);
            // CGST and SGST keep three decimals for rates, while CGSTAMT and SGSTAMT keep two for
            // amounts. All four are nullable.
            builder.Property(p => p.CGST).HasColumnType("numeric(18,3)").HasPrecision(18, 3);
            builder.Property(p => p.SGST).HasColumnType("numeric(18,3)").HasPrecision(18, 3);
            builder.Property(p => p.CGSTAMT).HasColumnType("numeric(18,2)").HasPrecision(18, 2);
            builder.Property(p => p.SGSTAMT).HasColumnType("numeric(18,2)").HasPrecision(18, 2);
            builder.Property(p => p.FilterList).HasColumnType("varchar(50)").HasMaxLength(50);

            // Naming BillMast.voucher as the inverse makes the two navigations one relationship
            // instead of two separate ones.
            builder.HasOne(a => a.BillMast).WithMany(a => a.voucher);
        }
    }
}
