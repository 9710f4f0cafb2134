/*
 * Checks the EF Core models by generating each context's SQL Server create script and matching the
 * table bodies in it. It also checks the bill's one-to-many and one-to-one links by saving a bill
 * and reading it back. The script tests build contexts by hand with a TenantService whose tenant
 * is "t1". The tenant context gets its connection through a ConnectionCache primed with a row for
 * "t1", so no server is needed to produce a script. Only the last test uses the shared Backend and
 * its real tenant database.
 */
using System.Text.RegularExpressions;
using Database.Core.Domain;
using Database.Core.Main;
using Database.Data.CloudConnection;
using Database.Data.DbTenant;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Database.Data.Tests
{
    /// <summary>What the maps decide, read from each context's create script, and the links read back.</summary>
    public class MappingTests
    {
        private static readonly Backend Backend = new(nameof(MappingTests));

        static string Table(string script, string name) =>
            Regex.Match(script, @"CREATE TABLE \[" + name + @"\] \((.*?)\n\);", RegexOptions.Singleline).Groups[1].Value;

        static TenantService Tenant()
        {
            var tenant = new TenantService();
            tenant.SetTenant("S1", "O1", "t1", "", "", "", "", "");
            return tenant;
        }

        static ApplicationIdentityDbContext Identity(TenantService tenant) =>
            new(new DbContextOptionsBuilder<ApplicationIdentityDbContext>().UseSqlServer("Server=127.0.0.1,1;Database=x").Options, tenant);

        [Fact]
        public void TenantModelScriptFollowsTheMaps()
        {
            var tenant = Tenant();
            var cache = new ConnectionCache(new MemoryCache(new MemoryCacheOptions()), Identity(tenant));
            // The row's tenantid matches the "t1" set by Tenant(); without a cached row, the
            // tenant context finds no connection for its tenant.
            cache.SetConnection(new SDConn { tenantid = "t1", iscloud = 1, server = "127.0.0.1,1", dbname = "d", userid = "u", password = "p" });
            var script = new AcsampleDbContext(tenant, cache).Database.GenerateCreateScript();

            var acMast = Table(script, "AcMast");
            Assert.Contains("[AcMastId] varchar(40) NOT NULL", acMast);
            Assert.Contains("[AcOpenDt] datetime NULL", acMast);
            Assert.Contains("[AddToParty] smallint NULL", acMast);
            Assert.Contains("[PrintOrder] numeric(18,3) NOT NULL", acMast);
            // CDT gets its value from the database default, which is why the trigger test can
            // expect it to be filled after an insert.
            Assert.Contains("[CDT] smalldatetime NOT NULL DEFAULT ((getutcdate()))", acMast);
            Assert.Contains("[RowVer] rowversion NULL", acMast);
            Assert.Contains("CONSTRAINT [PK_AcMast] PRIMARY KEY ([AcMastId])", acMast);
            Assert.Contains("[ActionCode] varchar(10) NOT NULL", Table(script, "MemShipAcNoSetting"));
            // AcView is mapped without a key, so its table has no primary key.
            Assert.DoesNotContain("PRIMARY KEY", Table(script, "AcView"));
            // The unique filtered index allows at most one BillPayMode row per non-null
            // BillMastId, the one-to-one link read back below; voucher's plain index allows many
            // rows per bill.
            Assert.Contains("CREATE UNIQUE INDEX [IX_BillPayMode_BillMastId] ON [BillPayMode] ([BillMastId]) WHERE [BillMastId] IS NOT NULL", script);
            Assert.Contains("CREATE INDEX [IX_voucher_BillMastId] ON [voucher] ([BillMastId])", script);
            // Deleting a partyMast row deletes its PartyExtra rows.
            Assert.Contains("FOREIGN KEY ([PartyMastId]) REFERENCES [partyMast] ([PartyMastId]) ON DELETE CASCADE", Table(script, "PartyExtra"));
        }

        [Fact]
        public void IdentityModelSharesAspNetUsersAndJoinsRoles()
        {
            var script = Identity(Tenant()).Database.GenerateCreateScript();

            // Exactly one CREATE TABLE for AspNetUsers is expected, so the user entities share one
            // table rather than each getting its own.
            Assert.Single(Regex.Matches(script, @"CREATE TABLE \[AspNetUsers\]"));
            Assert.Contains("PRIMARY KEY ([UserId], [RoleId])", Table(script, "AspNetUserRoles"));
            Assert.Contains("[DigiAppId] nvarchar(max) NULL", Table(script, "Digiusers"));
            Assert.Contains("[iscloud] int NOT NULL", Table(script, "SDConn"));
        }

        [Fact]
        public void UserAdminModelHoldsDigiUsersAndTheMappedTables()
        {
            // SelsatraTestDbContext takes its options directly, unlike AcsampleDbContext, which
            // gets its connection through the cache.
            var options = new DbContextOptionsBuilder<SelsatraTestDbContext>().UseSqlServer("Server=127.0.0.1,1;Database=x").Options;
            var script = new SelsatraTestDbContext(options, Tenant()).Database.GenerateCreateScript();

            Assert.Contains("CONSTRAINT [PK_Digiusers] PRIMARY KEY ([DigiUserId])", Table(script, "Digiusers"));
            Assert.Contains("[AcMastId] varchar(40) NOT NULL", Table(script, "AcMast"));
        }

        [Fact]
        public void BillMastLinksReadBackThroughNavigations()
        {
            using (var scope = Backend.Scope())
            {
                var bill = Backend.Bill("L1", "S1", 0);
                // The vouchers and the pay mode are attached through the bill's navigations, so
                // SaveChanges inserts them along with the bill and fills their BillMastId.
                bill.voucher = new List<voucher> { Voucher("V1"), Voucher("V2") };
                bill.BillPayMode = Backend.Filled(new BillPayMode { BillPayModeID = "M1", EDt = new DateTime(2026, 1, 1) });
                var db = scope.ServiceProvider.GetRequiredService<AcsampleDbContext>();
                db.BillMast.Add(bill);
                db.SaveChanges();
            }
            using (var scope = Backend.Scope())
            {
                var bill = scope.ServiceProvider.GetRequiredService<AcsampleDbContext>().BillMast
                    .Include(b => b.voucher).Include(b => b.BillPayMode).Single(b => b.BillMastId == "L1");
                Assert.Equal(new[] { "V1", "V2" }, bill.voucher.Select(v => v.VoucherId).OrderBy(i => i));
                Assert.Equal("L1", bill.BillPayMode.BillMastId);
                // Assert.Same shows that the back navigation points at the very bill instance the
                // context materialized, not a copy.
                Assert.Same(bill, bill.BillPayMode.BillMast);
            }
        }

        private static voucher Voucher(string id) => Backend.Filled(new voucher { VoucherId = id, Dt = new DateTime(2026, 1, 1), EDt = new DateTime(2026, 1, 1) });
    }
}
