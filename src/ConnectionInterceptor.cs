/*
 * Intercepts each new database connection and probes it by opening and closing it once. If the
 * probe throws, the connection cache is rebuilt. The password from the current tenant's rebuilt
 * connection string then replaces the one in the new connection before EF Core continues with it.
 */
using Database.Data.CloudConnection;
using Database.Data.DbTenant;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Data.Common;

namespace Database.Data
{
    public class ConnectionInterceptor : DbConnectionInterceptor
    {
        private IConnectionCache _connectionCache;
        private ITenantGetter _tenantGetter;

        public ConnectionInterceptor(IConnectionCache connectionCache, ITenantGetter tenantGetter)
        {
            _connectionCache = connectionCache;
            _tenantGetter = tenantGetter;
        }

        public override DbConnection ConnectionCreated(
            ConnectionCreatedEventData eventData,
            DbConnection result)
        {
            try
            {
                result.Open();
                result.Close();
            }
            catch (Exception e)
            {
                _connectionCache.ReBuildConnection();
                // Only the password is copied; server, database and the other keys of the original
                // string stay as they were.
                var stringBuilder = new SqlConnectionStringBuilder(_connectionCache.GetConnectionString(_tenantGetter.tenantid));
                var connectionBuilder = new DbConnectionStringBuilder();
                connectionBuilder.ConnectionString=result.ConnectionString;
                connectionBuilder["password"] = stringBuilder.Password;
                result.ConnectionString = connectionBuilder.ConnectionString;
            }
            
            return base.ConnectionCreated(eventData, result);
        }


    }
}
