/*
 * Carries one row's fields as plain auto-properties that do no validation. #nullable disable lets
 * every string here be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class AcPromote
    {
        public string AcPromoteID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string AcMastId { get; set; }
        public string MandiMastID { get; set; }
        public string CourseMastID { get; set; }
        public string CoursePrdID { get; set; }
        public string FeeMastId { get; set; }
        public string DivId { get; set; }
        /// <summary>
        /// RollNo is a short, so it can hold at most 32767.
        /// </summary>
        public short RollNo { get; set; }
        public string RollSfix { get; set; }
        public string VctypeID { get; set; }
        public string AdmitNo { get; set; }
        /// <summary>
        /// AdmitDt is the one nullable DateTime here, so it can hold no value at all. EDt instead
        /// falls back to DateTime.MinValue when it is never set.
        /// </summary>
        public DateTime? AdmitDt { get; set; }
        public string ReFno { get; set; }
        public string FeeCatId { get; set; }
        public string TcIssueId { get; set; }
    }
}
