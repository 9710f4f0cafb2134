/*
 * Holds one place row with PlaceMastId, PlaceName, PlaceNameK, an int type and a Code.
 * PlaceParentId is the string key of another row, so places can form a tree, but it holds no
 * parent object and must be followed by key.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class placemast
    {
        public string PlaceMastId { get; set; }
        public int SlNo { get; set; }
        public string PlaceParentId { get; set; }
        public string PlaceName { get; set; }
        public int type { get; set; }
        public string UId { get; set; }
        public string UCId { get; set; }
        public short T { get; set; }
        public short R { get; set; }
        public string BId { get; set; }
        public string TNo { get; set; }
        public string UN { get; set; }
        public string AP { get; set; }
        public string UC { get; set; }
        public string AId { get; set; }
        public DateTime EDt { get; set; }
        public DateTime CDt { get; set; }
        public string mid { get; set; }
        public string LocId { get; set; }
        public string phid { get; set; }
        public string PlaceNameK { get; set; }
        public string OID { get; set; }
        public string Code { get; set; }
        public string SdId { get; set; }
    }
}
