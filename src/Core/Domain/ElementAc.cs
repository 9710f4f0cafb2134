/*
 * Carries one row's fields as plain auto-properties. #nullable disable lets its strings be null
 * without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class ElementAc
    {
        public string ElementAcID { get; set; }
        public string ElementID { get; set; }
        public string AcActID { get; set; }
        public string AcSuperID { get; set; }
        /// <summary>
        /// AcMastID and VoAcmastID are two separate string ids; the class does not require them to
        /// match.
        /// </summary>
        public string AcMastID { get; set; }
        public string VoAcmastID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        /// <summary>
        /// Edt and ucid use casings found nowhere else among these classes, so code that looks them
        /// up by name must match these exact spellings.
        /// </summary>
        public DateTime Edt { get; set; }
        public string phid { get; set; }
        public string Tno { get; set; }
        public string UN { get; set; }
        public string UC { get; set; }
        public string AP { get; set; }
        public string mid { get; set; }
        public string ucid { get; set; }
        public string UID { get; set; }
        public int Pt { get; set; }
        public string OID { get; set; }
    }
}
