/*
 * Carries one row's fields as plain auto-properties. #nullable disable lets its strings be null
 * without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class NoMask
    {
        public string NoMaskId { get; set; }
        public int SlNo { get; set; }
        /// <summary>
        /// NoMaskType is an int; the class does not limit which values it accepts.
        /// </summary>
        public int NoMaskType { get; set; }
        public string UID { get; set; }
        public string UCID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public string TNO { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public DateTime EDt { get; set; }
        public DateTime CDt { get; set; }
        public string mid { get; set; }
        public string LocId { get; set; }
        public string SecId { get; set; }
        public string phid { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// NoWidth is a short, and nothing here keeps it positive.
        /// </summary>
        public short NoWidth { get; set; }
        public string NoGenCode { get; set; }
        public string OID { get; set; }
    }
}
