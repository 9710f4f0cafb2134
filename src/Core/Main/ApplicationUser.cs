/*
 * Extends the ASP.NET Core Identity user with a collection of ApplicationRole objects.
 */
#nullable disable
using Microsoft.AspNetCore.Identity;

namespace Database.Core.Main
{
    public class ApplicationUser : IdentityUser
    {
        public ICollection<ApplicationRole> Roles { get; set; }
    }
}
