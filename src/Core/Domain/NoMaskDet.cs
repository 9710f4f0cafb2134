/*
 * Carries one detail row as plain auto-properties. #nullable disable lets its strings be null
 * without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class NoMaskDet
    {
        public string NoMaskDetID { get; set; }
        /// <summary>
        /// NoMaskID is a string that names a NoMask row. It is not an object reference, so nothing
        /// loads or checks it.
        /// </summary>
        public string NoMaskID { get; set; }
        public int SlNo { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public string LocId { get; set; }
        public DateTime EDT { get; set; }
        public string phid { get; set; }
        public int NoElementType { get; set; }
        /// <summary>
        /// NoElementOrd and ElementWidth are ints with no range check.
        /// </summary>
        public int NoElementOrd { get; set; }
        public int ElementWidth { get; set; }
        public string PrefixChar { get; set; }
        public string Tno { get; set; }
        /// <summary>
        /// Saparator and SaparatorPosition are spelled this way, so code that uses them must use
        /// the same spelling.
        /// </summary>
        public string Saparator { get; set; }
        public int SqFillType { get; set; }
        public int SaparatorPosition { get; set; }
    }
}
