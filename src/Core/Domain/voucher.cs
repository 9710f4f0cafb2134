/*
 * Holds one voucher line as plain properties: a date Dt, string keys such as VcTypeId, AcMastId
 * and BillMastId, the decimals Dr, Cr and amt, nullable GST fields, and a BillMast reference.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class voucher
    {
        public string VoucherId { get; set; }
        public int SLNo { get; set; }
        public string BillMastId { get; set; }
        public DateTime Dt { get; set; }
        public string VcTypeSubId { get; set; }
        public string VoTrTypeId { get; set; }
        public string PrefixId { get; set; }
        public string AcMastId { get; set; }
        public string AcHeadId { get; set; }
        public string AcSubId { get; set; }
        /// <summary>
        /// Dr, Cr and amt are three independent decimals; nothing here derives one from the others
        /// or checks that they agree.
        /// </summary>
        public decimal Dr { get; set; }
        public decimal Cr { get; set; }
        public decimal amt { get; set; }
        public int Pt { get; set; }
        public int PtAccount { get; set; }
        public int PtDrCr { get; set; }
        public int PtPreFix { get; set; }
        public int PtSubAc { get; set; }
        public string DescAcMastId { get; set; }
        public string descAcSubId { get; set; }
        public string LocId { get; set; }
        public string SecId { get; set; }
        public string VatClassId { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BId { get; set; }
        public DateTime? Tm { get; set; }
        public int HasChild { get; set; }
        public string VcTypeId { get; set; }
        public DateTime EDt { get; set; }
        public string remark { get; set; }
        public short flag { get; set; }
        public string MandiMastId { get; set; }
        public string phid { get; set; }
        public string CqLeafNo { get; set; }
        public string VoMastId { get; set; }
        public string CCTrId { get; set; }
        public string CCMastID { get; set; }
        public string Tno { get; set; }
        public int SplitFlag { get; set; }
        /// <summary>
        /// The GST fields are nullable, so a line without them keeps null rather than 0; nothing
        /// here computes CGSTAMT or SGSTAMT from CGST or SGST.
        /// </summary>
        public decimal? CGST { get; set; }
        public decimal? SGST { get; set; }
        public decimal? CGSTAMT { get; set; }
        public decimal? SGSTAMT { get; set; }
        public string FilterList { get; set; }
        /// <summary>
        /// This BillMast reference sits beside the BillMastId string, and setting one does not
        /// update the other.
        /// </summary>
        public BillMast BillMast { get; set; }
    }
}
