/*
 * Carries one row's fields as plain auto-properties, with no behaviour of its own. #nullable
 * disable lets its many string fields be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class AllMast
    {
        public string AllMastId { get; set; }
        public int SlNo { get; set; }
        public string Name { get; set; }
        public string Pfix { get; set; }
        public int type { get; set; }
        /// <summary>
        /// AllParentId, AllActId and AllSuperId hold other ids as plain strings. The class neither
        /// links them to objects nor checks that they exist.
        /// </summary>
        public string AllParentId { get; set; }
        public string AllActId { get; set; }
        public string AllSuperId { get; set; }
        public string EntityId { get; set; }
        public string UID { get; set; }
        public string UCID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public string NoMastId { get; set; }
        public string tosecid { get; set; }
        public string tonomastid { get; set; }
        public string TNO { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        /// <summary>
        /// EDt and CDt are spelled this way here, while other classes in this folder use EDT and
        /// CDT. C# names are case-sensitive, so code that reaches them by name, as reflection does,
        /// must use each class's own spelling.
        /// </summary>
        public DateTime EDt { get; set; }
        public int QuickAdd { get; set; }
        public int EntityType { get; set; }
        public DateTime CDt { get; set; }
        public string SoftwareIdList { get; set; }
        public string mid { get; set; }
        public string LocId { get; set; }
        public string SecId { get; set; }
        public string phid { get; set; }
        public string NameK { get; set; }
        public string AllGrpCode { get; set; }
        public string Remarks { get; set; }
        public string inheritID { get; set; }
        public string AllLinkID { get; set; }
        public string Pname { get; set; }
        /// <summary>
        /// PrintOrder is a decimal, so fractional positions are stored exactly. Nothing here orders
        /// anything by it.
        /// </summary>
        public decimal PrintOrder { get; set; }
        public string RefAllmastId { get; set; }
        public string OID { get; set; }
        /// <summary>
        /// SDID is one more string with no checks, so any value, null included, can be assigned.
        /// </summary>
        public string SDID { get; set; }
        public string RefNo { get; set; }
    }
}
