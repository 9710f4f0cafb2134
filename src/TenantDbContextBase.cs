/*
 * Base EF Core context that chooses its SQL Server database from a cached tenant connection row.
 * OnConfiguring reads the current tenant id from the tenant getter and looks up the entry stored
 * under "T_" plus that id. It then builds a connection string from the row's fields and attaches a
 * connection interceptor. ConfigureConventions adds the trigger convention to the model.
 */
using Database.Core.Main;
using Microsoft.EntityFrameworkCore;

namespace Database.Data
{
    public class TenantDbContextBase : DbContext
    {
        private readonly CloudConnection.IConnectionCache _connectionCache;
        private readonly DbTenant.ITenantGetter _tenantGetter;

        public TenantDbContextBase(DbTenant.ITenantGetter tenantGetter, CloudConnection.IConnectionCache connectionCache)
        {
            _connectionCache = connectionCache;
            _tenantGetter = tenantGetter;
        }

        /// <summary>
        /// Default model builder
        /// Create tanent based connection in OnConfiguring
        /// OnConfiguring will call everytime when context initialized
        /// </summary>
        /// <param name="modelBuilder">Model builder</param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);
        }

        /// <summary>
        /// Marks every table as having a trigger, so saves run without an OUTPUT clause.
        /// </summary>
        protected override void ConfigureConventions(ModelConfigurationBuilder configurationBuilder)
        {
            configurationBuilder.Conventions.Add(_ => new BlankTriggerAddingConvention());
        }

        /// <summary>
        /// Create new tenant connection entity framework context
        /// </summary>
        /// <param name="optionsBuilder"></param>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            base.OnConfiguring(optionsBuilder);

            // The key must follow the same "T_" plus tenant id format used when the rows are
            // cached. A tenant with no entry, for example before the first load, makes
            // configuration throw, so the context cannot be used.
            if (_connectionCache.TryGetValue("T_" + _tenantGetter.tenantid, out SDConn tConn))
            {
                if (tConn.iscloud == 1)
                {
                    // othersettings is appended as-is after the last semicolon, so it can carry
                    // any further connection-string keywords.
                    var connStr = $"Server={tConn.server};Database={tConn.dbname};User Id={tConn.userid};Password={tConn.password};{tConn.othersettings}";

                    // Retry on failure covers transient SQL Server errors. Each context gets a new
                    // interceptor built from the same cache and tenant getter.
                    optionsBuilder.UseSqlServer(connStr, c => { c.EnableRetryOnFailure(); })
                        .AddInterceptors(new ConnectionInterceptor(_connectionCache, _tenantGetter));
                }
                else
                {
                    var connStr = $"Server={tConn.server};Database={tConn.dbname};User Id={tConn.userid};Password={tConn.password};{tConn.othersettings}";
                    optionsBuilder.UseSqlServer(connStr, c => { c.EnableRetryOnFailure(); })
                        .AddInterceptors(new ConnectionInterceptor(_connectionCache, _tenantGetter));
                }
            }
            else
            {
                throw new System.Exception("Tenant Connection not found!");
            }
        }
    }
}
