/*
 * Maps the BillAdd entity onto the BillAdd table for Entity Framework Core, setting the primary
 * key, each column's SQL type, size, precision and nullability, and a one-to-one link to BillMast.
 * Configure only records metadata into the model builder. EF Core later uses that model to
 * generate schema, size command parameters and materialize rows. Text columns are varchar with
 * fixed maximum lengths. Money totals are numeric with two decimals, quantities and weights have
 * three, and values such as credit days, packages and distance have none.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Database.Core.Domain;

namespace Database.Data.Mapping
{
    /// <summary>
    /// Implementing IEntityTypeConfiguration lets this class be applied to a ModelBuilder, which
    /// then calls Configure with a builder typed to BillAdd.
    /// </summary>
    public class BillAddMap : IEntityTypeConfiguration<BillAdd>
    {
        /// <summary>
        /// Each call adds or overrides metadata for one property, and any BillAdd property not
        /// named here is left to EF Core's conventions.
        /// </summary>
        public void Configure(EntityTypeBuilder<BillAdd> builder)
        {
            builder.ToTable("BillAdd");
            // The key is the string BillAddId rather than a database identity, so each new row
            // needs its id set before it is added. Two tracked BillAdd objects with the same id in
            // one context are rejected as duplicates.
            builder.HasKey(k => k.BillAddId);
            // varchar(40) together with HasMaxLength(40) caps the id at forty characters, and the
            // max length also sizes the command parameter.
            builder.Property<string>(p => p.BillAddId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<int>(p => p.SlNo).HasColumnType("int").IsRequired(true);
            // Columns without IsRequired, like this one, allow NULL. Those marked IsRequired(true)
            // are created NOT NULL, so saving a null there is refused by the database.
            builder.Property<string>(p => p.BillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.AcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.AcheadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.AcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.PartyBillNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            // ValueGeneratedOnAdd on these nullable dates means that when the property is still
            // null at insert, EF Core leaves the column out of the INSERT and reads back the value
            // the database produced. A non-null date is sent as given. smalldatetime keeps whole
            // minutes within the years 1900 to 2079, so seconds are lost and earlier years do not
            // fit.
            builder.Property<DateTime?>(p => p.PartyDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property<string>(p => p.Name).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.Add1).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.Add2).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.Add3).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.post).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.PinCode).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.PhoneCode).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property<string>(p => p.PhoneNo).HasColumnType("varchar(30)").HasMaxLength(30);
            builder.Property<string>(p => p.CarrierId).HasColumnType("varchar(40)").HasMaxLength(40);
            // numeric(18,2) allows sixteen digits before the point and two after, so 1234.5 is
            // stored as 1234.50.
            builder.Property<decimal>(p => p.Totamt).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.TotTax).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.Totterm).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.Roundoff).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.Totadj).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.Totnetamt).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.Totsmanamt).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            builder.Property<decimal>(p => p.TotDiscount).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            // smallint matches short exactly, from -32768 to 32767, and the column carries a
            // default of zero.
            builder.Property<short>(p => p.R).HasColumnType("smallint").HasDefaultValue(0).IsRequired(true);
            builder.Property<short>(p => p.T).HasColumnType("smallint").HasDefaultValue(0).IsRequired(true);
            builder.Property<string>(p => p.BID).HasColumnType("varchar(40)").HasMaxLength(40);
            // GrossTot keeps three decimals while the money totals keep two, so 10.125 is held
            // whole here but would need a third decimal in Totamt.
            builder.Property<decimal>(p => p.GrossTot).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired(true);
            builder.Property<string>(p => p.PricelistId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.Term).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.VehicleNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.LRNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<DateTime?>(p => p.LRDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property<string>(p => p.OrderNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<DateTime?>(p => p.OrderDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property<string>(p => p.DlnoteNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<DateTime?>(p => p.DlnoteDt).HasColumnType("smalldatetime").ValueGeneratedOnAdd();
            builder.Property<decimal>(p => p.TotItem).HasColumnType("numeric(18,2)").HasPrecision(18,2).IsRequired(true);
            // The three quantity totals share scale 3, so a quantity such as 2.375 keeps all its
            // fractional digits.
            builder.Property<decimal>(p => p.TotQty).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired(true);
            builder.Property<decimal>(p => p.TotTQty).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired(true);
            builder.Property<decimal>(p => p.TotMQty).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired(true);
            // EDT is neither nullable nor generated, so it must be set before saving. An unset
            // DateTime is year 1, below the 1753 lower bound of the datetime type, and such an
            // insert fails.
            builder.Property<DateTime>(p => p.EDT).HasColumnType("datetime").IsRequired(true);
            builder.Property<string>(p => p.Remark).HasColumnType("varchar(2000)").HasMaxLength(2000).IsRequired(true);
            builder.Property<string>(p => p.MandiMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            // Scale zero holds only whole numbers: the decimal property can carry a fraction, but
            // the column cannot.
            builder.Property<decimal>(p => p.CrDay).HasColumnType("numeric(18,0)").HasPrecision(18,0).IsRequired(true);
            builder.Property<string>(p => p.TinNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property<string>(p => p.deliName).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            // Delivery address lines allow 40 characters, ten fewer than the billing lines Add1 to
            // Add3. A billing line copied here may therefore not fit.
            builder.Property<string>(p => p.deliAdd1).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.deliAdd2).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.deliAdd3).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<int>(p => p.StockAge).HasColumnType("int").IsRequired(true);
            builder.Property<decimal>(p => p.Pkgs).HasColumnType("numeric(18,0)").HasPrecision(18,0).IsRequired(true);
            builder.Property<decimal>(p => p.ActualWT).HasColumnType("numeric(18,3)").HasPrecision(18,3).IsRequired(true);
            builder.Property<string>(p => p.Tno).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property<string>(p => p.CSTNo).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            builder.Property<string>(p => p.VatClassHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            // IsStockBook is a smallint flag defaulting to zero, yet StockBookId below is still
            // required. A row must carry a non-null StockBookId whatever the flag says.
            builder.Property<short>(p => p.IsStockBook).HasColumnType("smallint").HasDefaultValue(0).IsRequired(true);
            builder.Property<string>(p => p.StockBookId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property<string>(p => p.ToSecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.TrBillMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.GSTNo).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property<decimal>(p => p.distance).HasColumnType("numeric(18,0)").HasPrecision(18,0).IsRequired(true);
            // IRN, AckNo, QRCode and EWBNo are NOT NULL, so rows without these values still need a
            // non-null string in each.
            builder.Property<string>(p => p.IRN).HasColumnType("varchar(150)").HasMaxLength(150).IsRequired(true);
            builder.Property<string>(p => p.AckNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            // AckDT, unlike the other nullable dates, is plain datetime with no generation: a null
            // stays NULL and seconds are kept.
            builder.Property<DateTime?>(p => p.AckDT).HasColumnType("datetime");
            builder.Property<string>(p => p.QRCode).HasColumnType("varchar(1200)").HasMaxLength(1200).IsRequired(true);
            builder.Property<string>(p => p.EWBNo).HasColumnType("varchar(50)").HasMaxLength(50).IsRequired(true);
            builder.Property<string>(p => p.DeliPartyMastID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.DispPartyMastID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.OrgMastID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.OrgBrMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.OrgAcNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property<string>(p => p.IFSCCode).HasColumnType("varchar(20)").HasMaxLength(20);
            // Pairs the BillMast navigation with BillMast's BillAdd navigation, so each side sees
            // at most one related entity. Which side holds the foreign key is left to EF Core's
            // conventions, since none is named here.
            builder.HasOne(a => a.BillMast).WithOne(a => a.BillAdd);
        }
    }
}
