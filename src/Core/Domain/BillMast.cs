/*
 * Carries one row's fields together with its related objects. Single references point to BillAdd,
 * BillPayMode, ItRef_F and NarrationX, and voucher is a collection. BillPayMode, ItRef_F and
 * NarrationX each hold a BillMastId and a BillMast reference back to this class, so both ends of
 * each link can be set. #nullable disable lets strings and references be null without warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class BillMast
    {
        public string BillMastId { get; set; }
        public int SlNo { get; set; }
        public string TNO { get; set; }
        /// <summary>
        /// Dt, Tm, DayBookDt and UCDT are nullable and may hold no value. EDT and CDT are not
        /// nullable and default to DateTime.MinValue.
        /// </summary>
        public DateTime? Dt { get; set; }
        public DateTime? Tm { get; set; }
        /// <summary>
        /// BillNo is stored next to Pfix, Vcno and Sfix. The class does not build any one of these
        /// from the others.
        /// </summary>
        public string BillNo { get; set; }
        public string Pfix { get; set; }
        public int Vcno { get; set; }
        public string Sfix { get; set; }
        public string RefNo { get; set; }
        public string NoMastId { get; set; }
        public string LocId { get; set; }
        public string SecId { get; set; }
        public string AcmastId { get; set; }
        public string VcTypeId { get; set; }
        public string VcTypeSubId { get; set; }
        public string VoTrTypeId { get; set; }
        /// <summary>
        /// TotDr and TotCr are independent values. Nothing in this class keeps them equal or totals
        /// them from voucher.
        /// </summary>
        public decimal TotDr { get; set; }
        public decimal TotCr { get; set; }
        public string AcSubId { get; set; }
        public string AcHeadId { get; set; }
        public string DescAcMastId { get; set; }
        public string DescAcSubId { get; set; }
        public int Hide { get; set; }
        public string FactTableId { get; set; }
        public string UID { get; set; }
        public string UCID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public DateTime EDT { get; set; }
        public int ShrinkType { get; set; }
        public DateTime CDT { get; set; }
        public string mid { get; set; }
        public short NoEntryType { get; set; }
        public string MandiMastId { get; set; }
        public string phid { get; set; }
        public short VoFormType { get; set; }
        public short IsTranSkip { get; set; }
        public short Shift { get; set; }
        public string CID { get; set; }
        public string OID { get; set; }
        public DateTime? DayBookDt { get; set; }
        public DateTime? UCDT { get; set; }
        public string SdId { get; set; }
        /// <summary>
        /// RowVer is a byte array and stays null until something assigns it.
        /// </summary>
        public byte[] RowVer { get; set; }
        public BillAdd BillAdd { get; set; }
        /// <summary>
        /// voucher is the only collection here; on a new instance it is null until it is assigned.
        /// </summary>
        public ICollection<voucher> voucher { get; set; }
        public BillPayMode BillPayMode { get; set; }
        public ItRef_F ItRef_F { get; set; }
        public NarrationX NarrationX { get; set; }
    }
}
