/*
 * Exercises the connection cache and the hosted loader, each class against one static Backend of
 * its own, so its identity and tenant databases are built once and shared by all its tests. Cache
 * entries are keyed "T_" plus the tenant id. The tests read and remove those entries through the
 * cache or through the memory cache beneath it, then reload them from the identity rows T1, T2 and
 * T3. Only T1 and T3 are "PMA" rows.
 */
using Database.Core.Main;
using Database.Data.CloudConnection;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Database.Data.Tests
{
    /// <summary>The connection cache.</summary>
    public class ConnectionCacheTests
    {
        private static readonly Backend Backend = new(nameof(ConnectionCacheTests));

        /// <summary>
        /// The cast lets the tests call ConnectionCache directly; it throws InvalidCastException if
        /// another implementation is registered for IConnectionCache.
        /// </summary>
        private static ConnectionCache Cache(IServiceScope scope) => (ConnectionCache)scope.ServiceProvider.GetRequiredService<IConnectionCache>();

        [Fact]
        public void KeepsRowsUnderTheTenantKeyAndBuildsTheirConnectionString()
        {
            using var scope = Backend.Scope();
            var cache = Cache(scope);
            var row = Backend.Row("T9", "PMA", "secret");
            // T9 exists only in this cached row. The expected string below is put together from
            // the row's server, dbname, userid and password, with othersettings "Encrypt=False" at
            // the end.
            cache.SetConnection(row);

            Assert.True(cache.TryGetValue("T_T9", out var cached));
            Assert.Same(row, cached);
            Assert.Equal($"Server={Backend.ServerAddress};Database={Backend.TenantDatabase};User Id=sa;Password=secret;Encrypt=False", cache.GetConnectionString("T9"));
            // T8 has no cached row, so the lookup gives null rather than throwing.
            Assert.Null(cache.GetConnectionString("T8"));
            cache.Remove("T_T9");
            Assert.False(cache.TryGetValue("T_T9", out _));
        }

        [Fact]
        public void ReBuildConnectionLoadsOnlyThePmaRowsOfTheIdentityDatabase()
        {
            using var scope = Backend.Scope();
            var cache = Cache(scope);
            // Removing T1 and T3 first means the asserts below can pass only if ReBuildConnection
            // reads both back from the identity database.
            cache.Remove("T_T1");
            cache.Remove("T_T3");

            cache.ReBuildConnection();

            Assert.True(cache.TryGetValue("T_T1", out var row));
            Assert.Equal(Backend.Password, row.password);
            Assert.True(cache.TryGetValue("T_T3", out _));
            // T2's digiappid is "OTHER", so the rebuild leaves it out.
            Assert.False(cache.TryGetValue("T_T2", out _));
        }
    }

    /// <summary>The tenant-connection loader.</summary>
    public class TenantConnectionTests
    {
        private static readonly Backend Backend = new(nameof(TenantConnectionTests));

        [Fact]
        public async Task StartAsyncLoadsThePmaRowsAndClearConnectionsEmptiesTheCache()
        {
            var loader = Backend.Loader;
            var memory = Backend.Services.GetRequiredService<IMemoryCache>();
            // Clearing before StartAsync shows that the load below fills the cache, not the one
            // Backend ran when it was built.
            loader.ClearConnections();
            Assert.False(memory.TryGetValue("T_T1", out _));

            await loader.StartAsync(CancellationToken.None);

            Assert.Equal(Backend.Password, memory.Get<SDConn>("T_T1")!.password);
            Assert.True(memory.TryGetValue("T_T3", out _));
            Assert.False(memory.TryGetValue("T_T2", out _));
            loader.ClearConnections();
            Assert.False(memory.TryGetValue("T_T1", out _));
            await loader.StopAsync(CancellationToken.None);
        }
    }
}
