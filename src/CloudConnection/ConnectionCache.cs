/*
 * Keeps tenant connection rows (SDConn) in an in-memory cache under the key "T_" plus the tenant
 * id, and builds connection strings from them. ReBuildConnection loads every SDConn row whose
 * digiappid is "PMA" and caches each one, and SetConnection caches a single row the same way.
 * TryGetValue and GetConnectionString only read the cache, so they find a tenant only after one of
 * those writers has stored it. GotConnection is a separate holder for connection details with a
 * validity flag and error text.
 */
using Database.Core.Main;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Database.Data.CloudConnection
{
    public class ConnectionCache : IConnectionCache
    {      
        private readonly IMemoryCache _memoryCache;
        private readonly ApplicationIdentityDbContext _appDbContext;

        public ConnectionCache(IMemoryCache memoryCache, ApplicationIdentityDbContext appDbContext)
        {            
            _memoryCache = memoryCache;
            _appDbContext = appDbContext;
        }


        public void SetConnection(SDConn item)
        {
            if (item.iscloud == 1)
            {                
                // Set replaces any entry already held for this tenant and sets no expiration, so
                // the row stays until it is removed or replaced.
                _memoryCache.Set("T_" + item.tenantid, item);
            }
            else
            {
                // Localhost
                _memoryCache.Set("T_" + item.tenantid, item);
            }
        }

        public ICacheEntry CreateEntry(object key)
        {
            return _memoryCache.CreateEntry(key);
        }

        public void Dispose()
        {
            // Disposes the underlying cache itself, so later reads or writes through this instance
            // fail.
            _memoryCache.Dispose();
        }

        public void Remove(object key)
        {
            _memoryCache.Remove(key);
        }

        public bool TryGetValue(object key, out SDConn value)
        {
            return _memoryCache.TryGetValue(key, out value);
        }

        public void ReBuildConnection()
        {
           // Rows are only added or overwritten here, so a tenant whose row no longer matches
           // keeps its old entry.
           var connectionList = _appDbContext.SDConn.Where(w=>w.digiappid == "PMA").Select(item => item).ToList();
            foreach (var item in connectionList)
            {
                if(item.iscloud ==1)
                {
                    _memoryCache.Set("T_" + item.tenantid, item);
                }
                else
                {
                    // Localhost
                    _memoryCache.Set("T_" + item.tenantid, item);
                }
            }
        }

        public string GetConnectionString(string tenantId)
        {
            var key = "T_" + tenantId;
            // Built from the cached row as TenantDbContextBase builds it; null when no row is cached.
            if (!_memoryCache.TryGetValue(key, out SDConn? stAdConn))
            {
                return null;
            }
            // Example: server "db1", dbname "t1", userid "u", password "p" and othersettings
            // "Encrypt=True" give "Server=db1;Database=t1;User Id=u;Password=p;Encrypt=True". A
            // null othersettings leaves a trailing semicolon.
            return $"Server={stAdConn!.server};Database={stAdConn.dbname};User Id={stAdConn.userid};Password={stAdConn.password};{stAdConn.othersettings}";
        }
    }


    public class GotConnection
    {
        public string? StoreAdminConn { get; set; }
        public string? Server { get; set; }
        public string? User { get; set; }
        public string? Pwd { get; set; }
        public bool IsValid { get; set; }
        public string? Error { get; set; }
        public string? DbProvider { get; set; }
    }
}
