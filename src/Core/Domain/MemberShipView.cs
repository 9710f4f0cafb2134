/*
 * Holds only a string id and an SDID; #nullable disable lets both be null.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class MemberShipView
    {
        public string MemberShipViewId { get; set; }
        public string SDID { get; set; }
    }
}
