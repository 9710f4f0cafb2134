/*
 * Carries one row's fields as plain auto-properties with no behaviour. #nullable disable lets its
 * strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class FeeMast
    {
        public string FeeMastID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string mid { get; set; }
        public string UID { get; set; }
        public string UN { get; set; }
        public string UCID { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public string AP { get; set; }
        public DateTime CDt { get; set; }
        public string TNo { get; set; }
        public string Name { get; set; }
        public string CourseMastId { get; set; }
        public string CoursePrdID { get; set; }
        /// <summary>
        /// TotFee, StartDt and LastDt are nullable, so each can hold no value. Nothing checks that
        /// StartDt comes before LastDt.
        /// </summary>
        public decimal? TotFee { get; set; }
        public DateTime? StartDt { get; set; }
        public DateTime? LastDt { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// isOldRecApply is a short rather than a bool, so any small number can be stored in it.
        /// </summary>
        public short isOldRecApply { get; set; }
        public string SDID { get; set; }
        public string FeeCatId { get; set; }
    }
}
