/*
 * Carries one narration row plus a reference to its BillMast. #nullable disable lets its strings
 * be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class NarrationX
    {
        /// <summary>
        /// The id property is named NarrationId, not after the class name NarrationX.
        /// </summary>
        public string NarrationId { get; set; }
        public int SlNo { get; set; }
        public string BillMastId { get; set; }
        public string Narration { get; set; }
        public short T { get; set; }
        public short R { get; set; }
        public string BID { get; set; }
        public string LocId { get; set; }
        public DateTime EDT { get; set; }
        public string MandiMastId { get; set; }
        public string phid { get; set; }
        public string NarrationK { get; set; }
        public string Tno { get; set; }
        /// <summary>
        /// BillMastId and this reference both point at the bill, and BillMast keeps a single
        /// NarrationX in return.
        /// </summary>
        public BillMast BillMast { get; set; }
    }
}
