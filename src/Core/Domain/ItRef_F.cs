/*
 * Carries one item line of a bill as plain auto-properties, plus a reference to its BillMast.
 * Quantities, rates, taxes and amounts are all stored values; none is derived from another.
 * #nullable disable lets its strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class ItRef_F
    {
        public string ItRef_FID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string GoodsMastId { get; set; }
        public string TradeCode { get; set; }
        public string ITMastId { get; set; }
        /// <summary>
        /// EntryQty, EntryTQty and EntryMQty are strings, while BasicQty, BasicMQty and BasicTQty
        /// are decimals. This class performs no conversion between the two.
        /// </summary>
        public string EntryQty { get; set; }
        public string UnitId { get; set; }
        /// <summary>
        /// Rate, Amount, Discount and Tax are separate decimals. Amount is not calculated from Rate
        /// and a quantity here.
        /// </summary>
        public decimal Rate { get; set; }
        public string RatePer { get; set; }
        public decimal Amount { get; set; }
        public string StockBookId { get; set; }
        public string Remark { get; set; }
        public DateTime? Dt { get; set; }
        public string ItRefMastId { get; set; }
        public string TunitId { get; set; }
        public string RackId { get; set; }
        public decimal DisRate { get; set; }
        public decimal Discount { get; set; }
        public decimal TaxRate { get; set; }
        public decimal Tax { get; set; }
        public string BillMastId { get; set; }
        public string EntryRefId { get; set; }
        public decimal EntryAmount { get; set; }
        public string EntryTQty { get; set; }
        public string EntryMQty { get; set; }
        public decimal BasicQty { get; set; }
        public decimal BasicMQty { get; set; }
        public decimal BasicTQty { get; set; }
        public string ItAcmastId { get; set; }
        public string ItAcSubId { get; set; }
        public string VatClassId { get; set; }
        public decimal SRate { get; set; }
        public decimal SAmount { get; set; }
        public string NewRackId { get; set; }
        public decimal SDRate { get; set; }
        public decimal SDAmount { get; set; }
        public decimal EDRate { get; set; }
        public decimal EDAmount { get; set; }
        public decimal CESSRate { get; set; }
        public decimal CESSAmt { get; set; }
        public decimal OtherAmt { get; set; }
        public decimal StdRate { get; set; }
        /// <summary>
        /// CGST and SGST are stored apart from CGSTAMT and SGSTAMT, and no property computes one
        /// from another.
        /// </summary>
        public decimal CGST { get; set; }
        public decimal SGST { get; set; }
        public decimal SGSTAMT { get; set; }
        public decimal CGSTAMT { get; set; }
        public decimal DRC { get; set; }
        /// <summary>
        /// extOrderItemId is the one nullable int here, so it can hold no value at all.
        /// </summary>
        public int? extOrderItemId { get; set; }
        public DateTime? AmcStartDt { get; set; }
        public DateTime? AmcEndDt { get; set; }
        public string NomastID { get; set; }
        /// <summary>
        /// BillMastId and this reference both point at the bill, and BillMast keeps a single
        /// ItRef_F in return.
        /// </summary>
        public BillMast BillMast { get; set; }
    }
}
