/*
 * Holds one stored image as a byte array, together with string keys, dates and a reference to a
 * PartyMast, with no logic of its own.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class PhotoMast
    {
        public string PhotoMastID { get; set; }
        public short R { get; set; }
        public short T { get; set; }
        public int SlNo { get; set; }
        public string LocID { get; set; }
        public DateTime EDt { get; set; }
        public string phid { get; set; }
        public string mid { get; set; }
        public string OID { get; set; }
        public string UN { get; set; }
        public string UCID { get; set; }
        public string UC { get; set; }
        public string AID { get; set; }
        public string AP { get; set; }
        public DateTime CDt { get; set; }
        public string SecID { get; set; }
        public string TNo { get; set; }
        public string PartyMastId { get; set; }
        /// <summary>
        /// The assigned array is kept by reference, so later writes to that array's contents show
        /// through ImageData.
        /// </summary>
        public byte[] ImageData { get; set; }
        public string ImageCode { get; set; }
        public string PartyNo { get; set; }
        public string Name { get; set; }
        public string ExtType { get; set; }
        public string UID { get; set; }
        /// <summary>
        /// BlobCDt is nullable while CDt is not, so only BlobCDt can show that no time was set.
        /// </summary>
        public DateTime? BlobCDt { get; set; }
        public PartyMast PartyMast { get; set; }
    }
}
