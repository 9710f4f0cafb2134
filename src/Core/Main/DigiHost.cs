/*
 * Holds only an int DigiHostId, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class DigiHost
    {
        public int DigiHostId { get; set; }
    }
}
