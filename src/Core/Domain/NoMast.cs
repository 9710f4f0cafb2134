/*
 * Carries one row's fields as plain auto-properties with no logic. #nullable disable lets its
 * strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class NoMast
    {
        public string NoMastId { get; set; }
        public int SlNo { get; set; }
        public string Name { get; set; }
        public string Abrv { get; set; }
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
        public DateTime EDT { get; set; }
        public DateTime CDT { get; set; }
        public string LocId { get; set; }
        public string mid { get; set; }
        /// <summary>
        /// BrPrefixType, NoMastType, LocWiseNo and HasOwnNoMask are shorts rather than bools or
        /// enums, so any short value can be stored in them.
        /// </summary>
        public short BrPrefixType { get; set; }
        public short NoMastType { get; set; }
        public short LocWiseNo { get; set; }
        public string phid { get; set; }
        /// <summary>
        /// NoGenCode is free text, and it is also declared on NoMask.
        /// </summary>
        public string NoGenCode { get; set; }
        public short HasOwnNoMask { get; set; }
        public string OID { get; set; }
    }
}
