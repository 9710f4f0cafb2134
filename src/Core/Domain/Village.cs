/*
 * Holds one place row with the taluk, district, state and country above it flattened in, keeping
 * for each a key, a name and a K-suffixed name. These are separate strings on this row, so nothing
 * here keeps them equal to the names stored in the State, Taluk or placemast rows they refer to.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class Village
    {
        public string villageId { get; set; }
        public string PlaceName { get; set; }
        public int type { get; set; }
        public string UId { get; set; }
        public short T { get; set; }
        public short R { get; set; }
        public string BId { get; set; }
        public string TNo { get; set; }
        public int SlNo { get; set; }
        public string talukid { get; set; }
        public string Talukname { get; set; }
        public string DistrictId { get; set; }
        public string DistrictName { get; set; }
        public string StateId { get; set; }
        public string StateName { get; set; }
        public string countryid { get; set; }
        public string CountryName { get; set; }
        public string LocId { get; set; }
        public string PlaceNameK { get; set; }
        public string TaluknameK { get; set; }
        public string DistrictNameK { get; set; }
        public string StateNameK { get; set; }
        public string CountryNameK { get; set; }
        public string phid { get; set; }
        public string Code { get; set; }
    }
}
