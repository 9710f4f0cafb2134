/*
 * Carries one row's fields plus a reference to its BillMast. #nullable disable lets its strings be
 * null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class BillPayMode
    {
        public string BillPayModeID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string BillMastId { get; set; }
        public string AcMastId { get; set; }
        public string AcSubId { get; set; }
        public string AcHeadId { get; set; }
        public string PayCode { get; set; }
        public string ServTrmastID { get; set; }
        public decimal Amount { get; set; }
        public string ExtOrderId { get; set; }
        public string ExtPayId { get; set; }
        /// <summary>
        /// Both BillMastId and this reference point at the bill, and BillMast holds a single
        /// BillPayMode in return. Setting one side does not set the other.
        /// </summary>
        public BillMast BillMast { get; set; }
    }
}
