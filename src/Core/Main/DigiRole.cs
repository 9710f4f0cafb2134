/*
 * Holds only an int DigiRoleId, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class DigiRole
    {
        public int DigiRoleId { get; set; }
    }
}
