/*
 * Holds an int DigiUserId plus SDID and DigiAppId strings.
 */
#nullable disable
namespace Database.Core.Main
{
    public class DigiUser
    {
        public int DigiUserId { get; set; }
        public string SDID { get; set; }
        public string DigiAppId { get; set; }
    }
}
