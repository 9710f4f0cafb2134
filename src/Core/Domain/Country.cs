/*
 * Carries one place row as plain auto-properties. District declares the same fields under a
 * different id name, and countryid is spelled in lower case here.
 */
#nullable disable
namespace Database.Core.Domain
{
    /// <summary>
    /// Carries one place row as plain auto-properties. Country declares the same fields under a
    /// different id name.
    /// </summary>
    public class Country
    {
        public string countryid { get; set; }
        public string PlaceName { get; set; }
        public string PlaceParentId { get; set; }
        public int type { get; set; }
        public string UId { get; set; }
        public string UCId { get; set; }
        public short T { get; set; }
        public short R { get; set; }
        public string BId { get; set; }
        public string TNo { get; set; }
        public int SlNo { get; set; }
        public string PlaceNameK { get; set; }
    }
}
