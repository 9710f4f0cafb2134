/*
 * Holds one address and contact record for a PartyMastId: a door number, Add1 to Add3, post and
 * PinCode, phone and mobile numbers with their codes, and a Lat/Lon position, plus a reference to
 * a PartyMast.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class address
    {
        public string AddressId { get; set; }
        public int SlNo { get; set; }
        public string AddcategoryId { get; set; }
        public string PartyMastId { get; set; }
        public string Name { get; set; }
        public string Pname { get; set; }
        public string DoorNo { get; set; }
        public string Add1 { get; set; }
        public string Add2 { get; set; }
        public string Add3 { get; set; }
        public string post { get; set; }
        public string PinCode { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public string BID { get; set; }
        public string LocId { get; set; }
        public DateTime EDT { get; set; }
        public string Prelation { get; set; }
        public string salute { get; set; }
        public string phid { get; set; }
        public string ComPhonecode { get; set; }
        public string ComPhoneNo { get; set; }
        public string MobileNo { get; set; }
        public string OrgSaluteId { get; set; }
        public string Tno { get; set; }
        /// <summary>
        /// PinMastId is a bare string key, and PinCode is also stored here, so nothing ties the two
        /// to the same PinMast row.
        /// </summary>
        public string PinMastId { get; set; }
        public string MobileCode { get; set; }
        public string ComAddMastID { get; set; }
        /// <summary>
        /// Lat and Lon are non-nullable decimals, so a record with no position reads as 0, 0 rather
        /// than as missing.
        /// </summary>
        public decimal Lat { get; set; }
        public decimal Lon { get; set; }
        public string CommonFactID { get; set; }
        public PartyMast PartyMast { get; set; }
    }
}
