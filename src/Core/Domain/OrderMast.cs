/*
 * Carries one order row as plain auto-properties, with no behaviour. #nullable disable lets its
 * strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class OrderMast
    {
        public string OrderMastId { get; set; }
        public int SlNo { get; set; }
        public string TNO { get; set; }
        /// <summary>
        /// Dt is a non-nullable DateTime here, while BillMast's Dt is nullable, so an order always
        /// carries some date.
        /// </summary>
        public DateTime Dt { get; set; }
        public string VcTypeId { get; set; }
        public string VcTypeSubId { get; set; }
        public string PartyBillNo { get; set; }
        public string NoMastId { get; set; }
        public string BillNo { get; set; }
        public string Pfix { get; set; }
        public int Vcno { get; set; }
        public string Sfix { get; set; }
        public string AcmastId { get; set; }
        public string PartymastId { get; set; }
        public string AcHeadId { get; set; }
        public string AcSubId { get; set; }
        /// <summary>
        /// TotAmount always has a value, while PayFee may hold none. The class does not relate the
        /// two.
        /// </summary>
        public decimal TotAmount { get; set; }
        public decimal? PayFee { get; set; }
        public string LocId { get; set; }
        public string SecId { get; set; }
        public string UID { get; set; }
        public string UCId { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        /// <summary>
        /// OrderStatus, DeliStatus and PaymentStatus are nullable shorts, so each can hold no
        /// value. No set of allowed numbers is enforced.
        /// </summary>
        public short? OrderStatus { get; set; }
        public short? DeliStatus { get; set; }
        public short? PaymentStatus { get; set; }
        public string BId { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AId { get; set; }
        public DateTime EDt { get; set; }
        public DateTime CDt { get; set; }
        public string mid { get; set; }
        public string remark { get; set; }
        public short NoEntryType { get; set; }
        public string phid { get; set; }
        public string OID { get; set; }
        public string Extcode { get; set; }
        public string OrderSourceId { get; set; }
        public string ShipAcid { get; set; }
        public string ShipSubId { get; set; }
        public string DeliAddMastid { get; set; }
        public string RefAcMastId { get; set; }
        public string RefAcSubId { get; set; }
        /// <summary>
        /// RowVer is a byte array and stays null until something assigns it.
        /// </summary>
        public byte[] RowVer { get; set; }
        /// <summary>
        /// The field is spelled SdId here; code that finds it by name must use this casing.
        /// </summary>
        public string SdId { get; set; }
        public string QuotationNo { get; set; }
        public string SerAcMastId { get; set; }
        public string SerAcSubId { get; set; }
        public string PaySign { get; set; }
        public string PaymentId { get; set; }
    }
}
