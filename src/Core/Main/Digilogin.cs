/*
 * Holds only an int DigiloginId, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class Digilogin
    {
        public int DigiloginId { get; set; }
    }
}
