/*
 * Holds only an int DigiOrgAppId, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class DigiOrgApp
    {
        public int DigiOrgAppId { get; set; }
    }
}
