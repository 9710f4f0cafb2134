/*
 * Holds a string key plus references to one PartyExtra, one PhotoMast and one address, each null
 * until assigned.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class PartyMast
    {
        public string PartyMastId { get; set; }
        public string SDID { get; set; }
        public short T { get; set; }
        public PartyExtra PartyExtra { get; set; }
        public PhotoMast PhotoMast { get; set; }
        public address address { get; set; }
    }
}
