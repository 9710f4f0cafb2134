/*
 * Extends the ASP.NET Core Identity role with a collection of ApplicationUser objects.
 */
#nullable disable
using Microsoft.AspNetCore.Identity;

namespace Database.Core.Main
{
    public class ApplicationRole : IdentityRole
    {
        public ICollection<ApplicationUser> Users { get; set; }
    }
}
