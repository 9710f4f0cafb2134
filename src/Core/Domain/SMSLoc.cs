/*
 * Holds one row that ties an SMSMast, by the string key SMSMastId, to SDID and SDLocId values with
 * a short RankType. It has no navigation reference, so the matching SMSMast must be looked up by
 * key.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class SMSLoc
    {
        public string SMSLocID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string SMSMastId { get; set; }
        public string SDID { get; set; }
        public string SDLocId { get; set; }
        public short RankType { get; set; }
    }
}
