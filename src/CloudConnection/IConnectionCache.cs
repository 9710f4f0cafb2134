/*
 * Exposes the tenant connection cache: a keyed lookup, a full reload from the database, and
 * building a connection string for a tenant id.
 */
using Database.Core.Main;
using Microsoft.Extensions.Caching.Memory;

namespace Database.Data.CloudConnection
{
    public interface IConnectionCache
    {
        public bool TryGetValue(object key, out SDConn value);

        public void ReBuildConnection();

        string GetConnectionString(string tenantId);
    }
}
