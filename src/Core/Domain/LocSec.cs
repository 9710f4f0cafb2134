/*
 * Holds only a single string id; #nullable disable allows it to be null.
 */
#nullable disable
namespace Database.Core.Domain
{
    public class LocSec
    {
        public string LocSecId { get; set; }
    }
}
