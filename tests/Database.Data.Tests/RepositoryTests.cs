/*
 * Exercises the generic repository over the tenant context and over the user-admin context, along
 * with PredicateBuilder expressions passed to it. Save adds accounts through a repository in one
 * scope and then calls SaveChanges on that scope's AcsampleDbContext; the reads happen in a fresh
 * scope whose SDID is "S1". All tests share one tenant database, so each uses its own id prefix
 * and filters on it. Rows with SDID "A" are seen by the S1 scope, and rows with SDID "OTHER" are
 * not.
 */
using Database.Core.Domain;
using Database.Core.Main;
using Database.Data.DbTenant;
using Membership.Api.DataAccess;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Database.Data.Tests
{
    /// <summary>The repository on either context, and predicates built for it.</summary>
    public class RepositoryTests
    {
        private static readonly Backend Backend = new(nameof(RepositoryTests));

        private static IRepository<AcMast> Accounts(IServiceScope scope) => scope.ServiceProvider.GetRequiredService<IRepository<AcMast>>();

        private static void Save(params AcMast[] accounts)
        {
            using var scope = Backend.Scope();
            // The first account goes through Add and the rest through AddRange, so both calls are
            // exercised; an empty array would throw on accounts[0].
            Accounts(scope).Add(accounts[0]);
            Accounts(scope).AddRange(accounts.Skip(1));
            scope.ServiceProvider.GetRequiredService<AcsampleDbContext>().SaveChanges();
        }

        /// <summary>
        /// Sorting the ids makes the comparisons independent of the order in which the database
        /// returns rows.
        /// </summary>
        private static string[] Ids(IEnumerable<AcMast> accounts) => accounts.Select(a => a.AcMastId).OrderBy(i => i).ToArray();

        [Fact]
        public void ReadsWhatWasAddedWithinTheTenantFilter()
        {
            Save(Backend.Account("R1", "S1", 0, "Till", 11), Backend.Account("R2", "S1", 0, "Vault", 12),
                Backend.Account("R3", "A", 0, "Vault", 13), Backend.Account("R4", "OTHER", 0, "Vault", 14));
            using var scope = Backend.Scope();
            var accounts = Accounts(scope);

            Assert.Equal("Till", accounts.Get("R1").Account);
            // R4 belongs to SDID "OTHER", so Get finds nothing under the S1 filter and returns
            // null.
            Assert.Null(accounts.Get("R4"));
            // The StartsWith filter keeps out rows that other tests of this class add to the
            // shared database.
            Assert.Equal(new[] { "R1", "R2", "R3" }, Ids(accounts.GetAll().Where(a => a.AcMastId.StartsWith("R"))));
            Assert.Equal(new[] { "R2", "R3" }, Ids(accounts.Find(a => a.Account == "Vault")));
            Assert.Equal(2, accounts.GetAsQuery(a => a.Account == "Vault").Count());
            Assert.Equal("R2", accounts.FirstOrDefault(a => a.SlNo == 12).AcMastId);
            Assert.Equal("R1", accounts.SingleOrDefault(a => a.Account == "Till").AcMastId);
            // Two visible rows, R2 and R3, match "Vault", so SingleOrDefault throws instead of
            // returning null.
            Assert.Throws<InvalidOperationException>(() => accounts.SingleOrDefault(a => a.Account == "Vault"));
            var untracked = accounts.AsNoTracking().Single(a => a.AcMastId == "R2");
            // Results read with AsNoTracking are not attached, so the scope's context reports them
            // as Detached.
            Assert.Equal(EntityState.Detached, scope.ServiceProvider.GetRequiredService<AcsampleDbContext>().Entry(untracked).State);
        }

        [Fact]
        public void FromSqlInterpolatedSendsValuesAsParametersUnderTheTenantFilter()
        {
            Save(Backend.Account("Q1", "S1", 0, "Loan"), Backend.Account("Q2", "OTHER", 0, "Loan"));
            using var scope = Backend.Scope();
            var accounts = Accounts(scope);

            // The interpolated value goes to the server as a parameter, and the tenant filter
            // still applies on top of the raw SQL, so Q2 with SDID "OTHER" is dropped.
            Assert.Equal(new[] { "Q1" }, Ids(accounts.FromSqlInterpolated($"SELECT * FROM [AcMast] WHERE [Account] = {"Loan"}")));
            // The quoted text is compared as one literal value, so it matches no account.
            Assert.Empty(accounts.FromSqlInterpolated($"SELECT * FROM [AcMast] WHERE [Account] = {"x' OR 'a' = 'a"}"));
        }

        [Fact]
        public void UpdatesAreSeenAfterAFreshRead()
        {
            Save(Backend.Account("U1", "S1", 0, "old"), Backend.Account("U2", "S1", 0, "old"), Backend.Account("U3", "S1", 0, "old"));
            using (var scope = Backend.Scope())
            {
                var accounts = Accounts(scope);
                var one = accounts.AsNoTracking().Single(a => a.AcMastId == "U1");
                one.Account = "new";
                // The entities were read untracked, so Update attaches them as modified;
                // SaveChanges below then writes all three.
                accounts.Update(one);
                var two = accounts.AsNoTracking().Where(a => a.AcMastId == "U2" || a.AcMastId == "U3").ToList();
                two.ForEach(a => a.Account = "newer");
                accounts.UpdateRange(two);
                scope.ServiceProvider.GetRequiredService<AcsampleDbContext>().SaveChanges();
            }
            using (var scope = Backend.Scope())
            {
                // A new scope gives a new context, so the values come from the database rather
                // than from tracked instances.
                Assert.Equal(new[] { "new", "newer", "newer" }, Accounts(scope).Find(a => a.AcMastId.StartsWith("U")).OrderBy(a => a.AcMastId).Select(a => a.Account));
            }
        }

        [Fact]
        public void AndOrChainsFilterTheRepositoryQuery()
        {
            Save(Backend.Account("P1", "S1", 0, "Cash", 1), Backend.Account("P2", "S1", 0, "Fund", 2), Backend.Account("P3", "S1", 0, "Fund", 3));
            using var scope = Backend.Scope();
            var accounts = Accounts(scope);

            // True() seeds an And chain: P2 and P3 are "Fund", but P2 has SlNo 2 and fails the
            // second term, leaving P3.
            var both = PredicateBuilder.True<AcMast>().And(a => a.Account == "Fund").And(a => a.SlNo > 2);
            // False() seeds an Or chain, so only the two id terms decide the match.
            var either = PredicateBuilder.False<AcMast>().Or(a => a.AcMastId == "P1").Or(a => a.AcMastId == "P3");
            Assert.Equal(new[] { "P3" }, Ids(accounts.Find(both)));
            Assert.Equal(new[] { "P1", "P3" }, Ids(accounts.Find(either)));
            // A False seed joined with And matches nothing, whatever follows.
            Assert.Empty(accounts.Find(PredicateBuilder.False<AcMast>().And(a => a.Account == "Fund")));
        }

        [Fact]
        public void RepositoryOnTheUserAdminContextSeesOnlyTheSdidsPmaUsers()
        {
            using var scope = Backend.Scope();
            var identity = scope.ServiceProvider.GetRequiredService<ApplicationIdentityDbContext>();
            // These two rows must stay hidden from the admin repository: the first has another
            // app, and the second has another SDID.
            identity.Digiusers.AddRange(new DigiUser { SDID = "S1", DigiAppId = "OTHER" }, new DigiUser { SDID = "S2", DigiAppId = "PMA" });
            identity.SaveChanges();

            var options = new DbContextOptionsBuilder<SelsatraTestDbContext>().UseSqlServer(Backend.IdentityConnection).Options;
            // The admin context uses the identity database with the scope's tenant getter. The
            // single result below shows it filters by SDID "S1" and by app "PMA".
            using var admin = new SelsatraTestDbContext(options, scope.ServiceProvider.GetRequiredService<ITenantGetter>());
            var users = new Repository<DigiUser>(admin);
            users.Add(new DigiUser { SDID = "S1", DigiAppId = "PMA" });
            admin.SaveChanges();

            var seen = Assert.Single(users.GetAll());
            Assert.Equal(("S1", "PMA"), (seen.SDID, seen.DigiAppId));
        }
    }
}
