/*
 * Tests the tenant context end to end against the Backend's tenant database. Saves land in the
 * database named by the cached row, and a tenant with no cached row cannot connect. Reads keep the
 * scope's SDID and the shared "A" rows, but AcMast also drops an own-SDID row whose T is 1, which
 * BillMast keeps. A stale cached password is replaced from the identity database, while a password
 * that is wrong there too fails the login. Every mapped table declares a trigger, and inserts
 * still read back the values the database generates.
 */
using Database.Core.Domain;
using Database.Data.CloudConnection;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Database.Data.Tests
{
    /// <summary>The tenant database, its row filters, password refresh and trigger-safe saves.</summary>
    public class TenantTests
    {
        private static readonly Backend Backend = new(nameof(TenantTests));

        private static AcsampleDbContext Db(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<AcsampleDbContext>();

        [Fact]
        public void ContextOfACachedTenantReachesThatTenantsDatabase()
        {
            using (var scope = Backend.Scope())
            {
                Db(scope).AcMast.Add(Backend.Account("D1", "S1", 0, "Reached"));
                Db(scope).SaveChanges();
            }
            // Reading over a plain connection shows the row landed in the database named by the
            // cached row, not merely in the context.
            using var connection = new SqlConnection($"Server={Backend.ServerAddress};Database={Backend.TenantDatabase};User Id=sa;Password={Backend.Password};Encrypt=False");
            connection.Open();
            using var command = new SqlCommand("SELECT [Account] FROM [AcMast] WHERE [AcMastId] = 'D1'", connection);
            Assert.Equal("Reached", command.ExecuteScalar());
        }

        [Fact]
        public void TenantWithoutACachedRowGetsNoConnection()
        {
            // T2's row is not a "PMA" row, so the loader left it out of the cache.
            using var scope = Backend.Scope("S1", "T2");
            // T2 is never cached, so the first query throws a plain Exception carrying this
            // message.
            var e = Assert.Throws<Exception>(() => Db(scope).AcMast.ToList());
            Assert.Equal("Tenant Connection not found!", e.Message);
        }

        [Fact]
        public void FiltersKeepTheTenantsAndSharedRows()
        {
            using (var scope = Backend.Scope())
            {
                var db = Db(scope);
                db.AcMast.AddRange(Backend.Account("F1", "S1", 0, "a"), Backend.Account("F2", "S1", 0, "b"), Backend.Account("F3", "A", 0, "c"),
                    Backend.Account("F4", "OTHER", 0, "d"), Backend.Account("F5", "S1", 1, "e"));
                db.BillMast.AddRange(Backend.Bill("B1", "S1", 1), Backend.Bill("B2", "A", 0), Backend.Bill("B3", "OTHER", 0));
                db.SaveChanges();
            }
            using (var scope = Backend.Scope())
            {
                var db = Db(scope);
                // F4 (SDID "OTHER") and F5 (S1 but T 1) are filtered out, while F3 with SDID "A"
                // is kept.
                Assert.Equal(new[] { "F1", "F2", "F3" }, db.AcMast.Where(a => a.AcMastId.StartsWith("F")).Select(a => a.AcMastId).OrderBy(i => i));
                // BillMast keeps B1 although its T is 1, so the two maps treat T differently; B3
                // belongs to "OTHER" and is dropped.
                Assert.Equal(new[] { "B1", "B2" }, db.BillMast.Select(b => b.BillMastId).OrderBy(i => i));
            }
            // The model is built once, but each context filters by its own tenant's sdid.
            using (var scope = Backend.Scope("S2"))
            {
                // Under S2, only the shared "A" row F3 remains.
                Assert.Equal(new[] { "F3" }, Db(scope).AcMast.Where(a => a.AcMastId.StartsWith("F")).Select(a => a.AcMastId));
            }
        }

        [Fact]
        public void StalePasswordIsRefreshedFromTheIdentityDatabase()
        {
            using var scope = Backend.Scope();
            var cache = (ConnectionCache)scope.ServiceProvider.GetRequiredService<IConnectionCache>();
            // The cached row now holds a password that fails the login; the assert below expects
            // the cache to end up with the one stored in the identity database.
            cache.SetConnection(Backend.Row("T1", "PMA", "old-password"));

            // The result is unused; the query runs only to make the context connect with the stale
            // row.
            Db(scope).AcMast.Where(a => a.AcMastId == "none").ToList();

            Assert.True(cache.TryGetValue("T_T1", out var row));
            Assert.Equal(Backend.Password, row.password);
        }

        [Fact]
        public void PasswordThatIsWrongAfterTheRefreshFailsTheLogin()
        {
            // T3's row holds a wrong password in the identity database as well.
            using var scope = Backend.Scope("S1", "T3");
            var e = Assert.Throws<SqlException>(() => Db(scope).AcMast.ToList());
            // 18456 is SQL Server's login-failed error, raised because T3's identity row also
            // holds the wrong password.
            Assert.Equal(18456, e.Number);
        }

        [Fact]
        public void EveryTableHasATriggerAndInsertsReadBackDatabaseValues()
        {
            using var scope = Backend.Scope();
            var db = Db(scope);
            // Entity types without a table name are skipped; every mapped table must declare at
            // least one trigger.
            Assert.All(db.Model.GetEntityTypes().Where(e => e.GetTableName() != null), e => Assert.NotEmpty(e.GetDeclaredTriggers()));

            var account = Backend.Account("G1", "S1", 0, "Trigger");
            db.AcMast.Add(account);
            db.SaveChanges();

            // EF Core reads generated values back differently when triggers are declared. These
            // asserts show that CDT and the eight-byte RowVer still arrive after the insert.
            Assert.NotEqual(default, account.CDT);
            Assert.Equal(8, account.RowVer.Length);
        }
    }
}
