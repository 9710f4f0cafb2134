/*
 * Holds one configuration row with no logic. ITMastId and PipeProductID sit beside AcmastId,
 * AcheadId, AcSubId, VcTypeId, VcTypeSubId and ItvatGrpId. Apart from the shorts R and T, the int
 * SlNo and the DateTime EDT, every field is a string.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class TradeItConfig
    {
        public string TradeItConfigID { get; set; }
        public string ItvatGrpId { get; set; }
        public string VcTypeId { get; set; }
        public string VcTypeSubId { get; set; }
        public string AcmastId { get; set; }
        public string AcheadId { get; set; }
        public string AcSubId { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public int SlNo { get; set; }
        public string LocId { get; set; }
        public DateTime EDT { get; set; }
        public string phid { get; set; }
        public string Tno { get; set; }
        public string ITMastId { get; set; }
        public string PipeProductID { get; set; }
    }
}
