/*
 * Holds one PinCode with its Post and PostK text and string CountryID and DistrictID keys, as
 * plain properties with no navigation references and no logic.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class PinMast
    {
        public string PinMastID { get; set; }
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
        public string SecID { get; set; }
        public string TNo { get; set; }
        /// <summary>
        /// PinCode is a string, so leading zeros and any length are kept exactly as given; nothing
        /// here checks its format.
        /// </summary>
        public string PinCode { get; set; }
        public string Post { get; set; }
        public string PostK { get; set; }
        public string CountryID { get; set; }
        public string DistrictID { get; set; }
        public string OID { get; set; }
        public string SdId { get; set; }
    }
}
