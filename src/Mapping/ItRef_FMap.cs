/*
 * Tells Entity Framework Core how the ItRef_F entity maps to its table, giving each property a
 * column type, length, precision and nullability, and setting one relationship to BillMast.
 * Configure only records metadata on the builder and does no database work. Every string property
 * becomes a fixed-width varchar column, money and rate values become numeric columns with two or
 * three decimal places, and date properties become datetime columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    /// <summary>
    /// EF Core calls Configure once, while it builds the model, when this class is registered with
    /// the ModelBuilder.
    /// </summary>
    public class ItRef_FMap : IEntityTypeConfiguration<ItRef_F>
    {
        /// <summary>
        /// Each call adds to the builder passed in, so changing a line here changes the model only
        /// after migrations or the schema are brought in line.
        /// </summary>
        public void Configure(EntityTypeBuilder<ItRef_F> builder)

        {

            // ItRef_FID is the single key column, so each row must carry a distinct value in it.
            builder.ToTable("ItRef_F").HasKey(k => k.ItRef_FID);
            // With both HasMaxLength and HasColumnType, the explicit varchar(40) sets the column
            // itself, and the length of 40 stays in the model metadata.
            builder.Property(p => p.ItRef_FID).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");

            // IsRequired makes the column NOT NULL, and properties without it take their
            // nullability from their CLR type.
            builder.Property(p => p.R).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.T).IsRequired().HasColumnType("smallint");
            builder.Property(p => p.SlNo).IsRequired().HasColumnType("int");

            // LocID, EDt and phid are required, so a row whose string property is null fails when
            // it is saved.
            builder.Property(p => p.LocID).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // The datetime column type is fixed here, so the column keeps this type whatever the
            // DateTime property's default mapping would be.
            builder.Property(p => p.EDt).IsRequired().HasColumnType("datetime");
            builder.Property(p => p.phid).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");

            // TNo allows 30 characters, unlike the 40 used by most identifier columns.
            builder.Property(p => p.TNo).IsRequired().HasMaxLength(30).HasColumnType("varchar(30)");
            builder.Property(p => p.GoodsMastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.TradeCode).IsRequired().HasMaxLength(10).HasColumnType("varchar(10)");
            builder.Property(p => p.ITMastId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // EntryQty is stored as text of up to 40 characters, while BasicQty, BasicMQty and
            // BasicTQty below are numeric(18,3).
            builder.Property(p => p.EntryQty).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.UnitId).HasMaxLength(40).HasColumnType("varchar(40)");
            // numeric(18,3) keeps 18 digits in all with 3 after the point, so at most 15 before
            // it. For example, 123.4567 cannot keep its fourth decimal, and 1234567890123456 has
            // too many integer digits to fit.
            builder.Property(p => p.Rate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.RatePer).IsRequired().HasMaxLength(1).HasColumnType("varchar(1)");
            // Amount columns use two decimal places, while rate columns use three.
            builder.Property(p => p.Amount).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.StockBookId).HasMaxLength(40).HasColumnType("varchar(40)");
            // Remark is required, so an empty string must be stored where there is no text rather
            // than null.
            builder.Property(p => p.Remark).IsRequired().HasMaxLength(500).HasColumnType("varchar(500)");
            builder.Property(p => p.Dt).HasColumnType("datetime");
         

            builder.Property(p => p.ItRefMastId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.TunitId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.RackId).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // The discount and tax rate and amount pairs here all use numeric(18,3).
            builder.Property(p => p.DisRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.Discount).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.TaxRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.Tax).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.BillMastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.EntryRefId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.EntryAmount).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.EntryTQty).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.EntryMQty).IsRequired().HasMaxLength(40).HasColumnType("varchar(40)");
            // BasicQty, BasicMQty and BasicTQty are required numerics with three decimal places.
            builder.Property(p => p.BasicQty).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.BasicMQty).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.BasicTQty).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.ItAcmastId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.ItAcSubId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.VatClassId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.SRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.SAmount).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.NewRackId).HasMaxLength(40).HasColumnType("varchar(40)");
            builder.Property(p => p.SDRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.SDAmount).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.EDRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.EDAmount).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.CESSRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.CESSAmt).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.OtherAmt).IsRequired().HasPrecision(18, 2).HasColumnType("numeric(18,2)");
            builder.Property(p => p.StdRate).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.CGST).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.SGST).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.SGSTAMT).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.CGSTAMT).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            builder.Property(p => p.DRC).IsRequired().HasPrecision(18, 3).HasColumnType("numeric(18,3)");
            // extOrderItemId has no IsRequired, so it is nullable only if its CLR type is
            // nullable.
            builder.Property(p => p.extOrderItemId).HasColumnType("int");
            builder.Property(p => p.AmcStartDt).HasColumnType("datetime");
            builder.Property(p => p.AmcEndDt).HasColumnType("datetime");
            builder.Property(p => p.NomastID).HasMaxLength(40).HasColumnType("varchar(40)");

            // A one-to-one link between BillMast and ItRef_F with no foreign key named. EF Core
            // then picks the key and the dependent side by convention, and the optional BillMastId
            // property fits its navigation-name-plus-Id pattern.
            builder.HasOne<BillMast>(a => a.BillMast).WithOne(a => a.ItRef_F);

        }
    }
}
