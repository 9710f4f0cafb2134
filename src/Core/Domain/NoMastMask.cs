/*
 * Carries one row linking a NoMastId and a NoMaskID, both as plain strings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class NoMastMask
    {
        public string NoMastMaskID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string TNo { get; set; }
        public string NoMastId { get; set; }
        public string NoMaskID { get; set; }
        /// <summary>
        /// NoMastType is a string here, while NoMast declares a short with the same name.
        /// </summary>
        public string NoMastType { get; set; }
    }
}
