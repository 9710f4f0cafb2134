/*
 * Carries one row's fields as plain auto-properties, with no logic or checks. #nullable disable
 * lets its strings be null without compiler warnings.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class AcNoSec
    {
        public string AcNoSecId { get; set; }
        public string Acmastid { get; set; }
        public string SecId { get; set; }
        public string LocId { get; set; }
        public string NomastId { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string Bid { get; set; }
        public int slno { get; set; }
        /// <summary>
        /// EDT is a non-nullable DateTime, so on a new instance it holds DateTime.MinValue until it
        /// is set.
        /// </summary>
        public DateTime EDT { get; set; }
        public string phid { get; set; }
        public string Tno { get; set; }
        public string NoLocID { get; set; }
    }
}
