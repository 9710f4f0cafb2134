/*
 * Holds only a string Id, with no other fields.
 */
#nullable disable
namespace Database.Core.Main
{
    public class AspNetUsers
    {
        public string Id { get; set; }
    }
}
