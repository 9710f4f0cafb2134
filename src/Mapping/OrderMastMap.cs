/*
 * Maps the OrderMast entity onto the OrderMast table for Entity Framework Core. It sets a
 * varchar(40) key, the SQL type and length of each column, and money fields as fixed-point
 * decimals. It also sets two store-generated timestamps and a row-version token for optimistic
 * concurrency. EF runs Configure once while building the model, and these settings then shape the
 * INSERT and UPDATE statements it emits for orders. Columns such as NoMastId share the varchar(40)
 * shape of keys mapped elsewhere, but only the column shapes are declared here.
 */
using Database.Core.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Security.Cryptography.X509Certificates;


namespace Database.Data.Mapping
{
    public class OrderMastMap : IEntityTypeConfiguration<OrderMast>
    {
        public void Configure(EntityTypeBuilder<OrderMast> builder)
        {
            // As with the other string keys, EF produces no value for OrderMastId, so it must be
            // set before the order is added.
            builder.ToTable("OrderMast")
                .HasKey(k => k.OrderMastId);
            builder.Property(p => p.OrderMastId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.SlNo).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.TNO).HasColumnType("varchar(30)").HasMaxLength(30).IsRequired(true);
            // Dt is marked as generated on add with no default SQL in this mapping. While the
            // property holds its CLR default on insert, EF omits it and reads back what the
            // database stored; otherwise the given value is sent. smalldatetime rounds to the
            // minute.
            builder.Property(p => p.Dt).HasColumnType("smalldatetime").IsRequired(true).ValueGeneratedOnAdd();
            builder.Property(p => p.VcTypeId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.VcTypeSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PartyBillNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.NoMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.BillNo).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.Pfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.Vcno).HasColumnType("int").IsRequired(true);
            builder.Property(p => p.Sfix).HasColumnType("varchar(15)").HasMaxLength(15).IsRequired(true);
            builder.Property(p => p.AcmastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PartymastId).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.AcHeadId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.AcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            // numeric(18,2) keeps two decimal places and sixteen integer digits, so the largest
            // storable total is 9999999999999999.99; HasPrecision makes EF size its parameters to
            // match.
            builder.Property(p => p.TotAmount).HasColumnType("numeric(18,2)").HasPrecision(18, 2).IsRequired(true);
            builder.Property(p => p.PayFee).HasColumnType("numeric(18,2)").HasPrecision(18, 2);
            builder.Property(p => p.LocId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.SecId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UCId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.R).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.T).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.OrderStatus).HasColumnType("smallint");
            builder.Property(p => p.DeliStatus).HasColumnType("smallint");
            builder.Property(p => p.PaymentStatus).HasColumnType("smallint");
            builder.Property(p => p.BId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.UN).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.AP).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.UC).HasColumnType("varchar(20)").HasMaxLength(20).IsRequired(true);
            builder.Property(p => p.AId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.EDt).HasColumnType("datetime").IsRequired(true);
            // CDt takes the server's UTC time from the column default whenever EF leaves it out of
            // the INSERT, which EF does while the property is still unset.
            builder.Property(p => p.CDt).HasColumnType("smalldatetime").HasDefaultValueSql("(getutcdate())").ValueGeneratedOnAdd().IsRequired(true);
            builder.Property(p => p.mid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            // remark is required, so an empty string is accepted but null is not; text longer than
            // 1000 characters does not fit the column.
            builder.Property(p => p.remark).HasColumnType("varchar(1000)").HasMaxLength(1000).IsRequired(true);
            builder.Property(p => p.NoEntryType).HasColumnType("smallint").IsRequired(true);
            builder.Property(p => p.phid).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.OID).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.Extcode).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.OrderSourceId).HasColumnType("varchar(5)").HasMaxLength(5);
            builder.Property(p => p.ShipAcid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.ShipSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.DeliAddMastid).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.RefAcMastId).HasColumnType("varchar(50)").HasMaxLength(50);
            builder.Property(p => p.RefAcSubId).HasColumnType("varchar(50)").HasMaxLength(50);
            // RowVer is a concurrency token that the store changes on every write. EF adds its
            // loaded value to the WHERE clause of each UPDATE and DELETE. If another writer
            // changed the row first, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(p => p.RowVer).IsRowVersion();
            builder.Property(p => p.SdId).HasColumnType("varchar(40)").HasMaxLength(40).IsRequired(true);
            builder.Property(p => p.QuotationNo).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SerAcMastId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.SerAcSubId).HasColumnType("varchar(40)").HasMaxLength(40);
            builder.Property(p => p.PaySign).HasColumnType("varchar(80)").HasMaxLength(80);
            builder.Property(p => p.PaymentId).HasColumnType("varchar(40)").HasMaxLength(40);
        }
    }
}
