/*
 * Carries one settings row as plain auto-properties. #nullable disable lets its strings be null
 * without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class MemShipAcNoSetting
    {
        public string MemShipAcNoSettingID { get; set; }
        public string ITMastId { get; set; }
        public string NomastID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public int SlNo { get; set; }
        public string TNO { get; set; }
        public string UCID { get; set; }
        public string UID { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public DateTime EDT { get; set; }
        public DateTime CDT { get; set; }
        public string mid { get; set; }
        public string Locid { get; set; }
        public string phid { get; set; }
        public string OID { get; set; }
        public string Remark { get; set; }
        public short ActionCode { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// AcmastID, RegAcmastID and RejectAcmastID are three independent string ids, and none has
        /// to match another.
        /// </summary>
        public string AcmastID { get; set; }
        /// <summary>
        /// DD, MM and YY are decimals, so fractions can be stored in them. Nothing here limits them
        /// to calendar ranges.
        /// </summary>
        public decimal DD { get; set; }
        public decimal MM { get; set; }
        public decimal YY { get; set; }
        public decimal RegAmount { get; set; }
        public string RegAcmastID { get; set; }
        /// <summary>
        /// PlanEndDD and PlanEndMM have no matching year field.
        /// </summary>
        public decimal PlanEndDD { get; set; }
        public decimal PlanEndMM { get; set; }
        /// <summary>
        /// The field is spelled sdid in lower case here, unlike SDID or SdId in other classes.
        /// </summary>
        public string sdid { get; set; }
        /// <summary>
        /// PlanPriority, PfixType and ProcessFlow are nullable shorts, so each can hold no value.
        /// </summary>
        public short? PlanPriority { get; set; }
        public short? PfixType { get; set; }
        public short? ProcessFlow { get; set; }
        public string RejectAcmastID { get; set; }
    }
}
