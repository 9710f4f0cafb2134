/*
 * Carries one row's fields as plain auto-properties with no logic. #nullable disable lets its
 * strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class CourseMast
    {
        public string CourseMastID { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// ParentID and StreamID are plain string ids. Nothing here checks them or turns them into
        /// objects.
        /// </summary>
        public string ParentID { get; set; }
        public string StreamID { get; set; }
        /// <summary>
        /// Period is an int and YearSem is free text; the class does not relate one to the other.
        /// </summary>
        public int Period { get; set; }
        public string YearSem { get; set; }
        public short R { get; set; }
        public short T { get; set; }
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
        public string SDID { get; set; }
        /// <summary>
        /// POrder is an int, while several other classes here keep a PrintOrder as a decimal.
        /// </summary>
        public int POrder { get; set; }
    }
}
