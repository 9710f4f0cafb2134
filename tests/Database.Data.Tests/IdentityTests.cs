/*
 * Checks the identity context through request scopes of a shared Backend. Users and roles written
 * in one scope are read back in a fresh one through their join row. Digiusers reads are limited to
 * the scope's SDID. Each check uses a new scope, so results come from the database rather than
 * from the change tracker of the scope that saved them.
 */
using Database.Core.Main;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Database.Data.Tests
{
    /// <summary>The identity store.</summary>
    public class IdentityTests
    {
        private static readonly Backend Backend = new(nameof(IdentityTests));

        private static ApplicationIdentityDbContext Identity(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<ApplicationIdentityDbContext>();

        [Fact]
        public void UserAndRoleNavigateThroughTheirUserRoleRow()
        {
            using (var scope = Backend.Scope())
            {
                var identity = Identity(scope);
                identity.Users.Add(new ApplicationUser { Id = "u1", UserName = "clerk" });
                identity.Roles.Add(new ApplicationRole { Id = "r1", Name = "Admin" });
                // Only this join row links the user to the role; the navigations asserted below
                // are read through it.
                identity.UserRoles.Add(new IdentityUserRole<string> { UserId = "u1", RoleId = "r1" });
                identity.SaveChanges();
            }
            using (var scope = Backend.Scope())
            {
                var identity = Identity(scope);
                // Include loads the Roles navigation through AspNetUserRoles; without it the
                // collection is not loaded.
                Assert.Equal("Admin", identity.Users.Include(u => u.Roles).Single(u => u.Id == "u1").Roles.Single().Name);
                Assert.Equal("clerk", identity.Roles.Include(r => r.Users).Single(r => r.Id == "r1").Users.Single().UserName);
            }
        }

        [Fact]
        public void DigiusersShowOnlyTheCurrentSdidsRows()
        {
            using (var scope = Backend.Scope())
            {
                Identity(scope).Digiusers.AddRange(new DigiUser { SDID = "S1", DigiAppId = "PMA" }, new DigiUser { SDID = "S1", DigiAppId = "HR" },
                    new DigiUser { SDID = "S2", DigiAppId = "PMA" });
                Identity(scope).SaveChanges();
            }
            using (var scope = Backend.Scope())
            {
                // The default scope has SDID "S1", so both S1 rows are seen whatever their app,
                // and the S2 row is not.
                Assert.Equal(new[] { "HR", "PMA" }, Identity(scope).Digiusers.Select(u => u.DigiAppId).OrderBy(a => a));
            }
            // Scope("S2") changes only the SDID; the tenant stays T1, so the same tenant database
            // is read under another filter.
            using (var scope = Backend.Scope("S2"))
            {
                Assert.Equal("PMA", Assert.Single(Identity(scope).Digiusers).DigiAppId);
            }
        }
    }
}
