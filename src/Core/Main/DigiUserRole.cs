/*
 * Holds only an int DigiUserRoleId, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class DigiUserRole
    {
        public int DigiUserRoleId { get; set; }
    }
}
