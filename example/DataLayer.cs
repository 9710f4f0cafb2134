using Database.Data;
using Database.Data.CloudConnection;
using Database.Data.DbTenant;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace Example
{
    public static class DataLayer
    {
        /// <summary>
        /// Registers the library's classes the way a back end's host does: one tenant holder per
        /// scope, the tenant context and repositories over it, and the cache loader as a hosted service.
        /// </summary>
        public static IServiceCollection AddDataLayer(this IServiceCollection services, string identityConnection)
        {
            services.AddMemoryCache();
            services.AddDbContext<ApplicationIdentityDbContext>(o => o.UseSqlServer(identityConnection));
            services.AddScoped<TenantService>();
            services.AddScoped<ITenantGetter>(s => s.GetRequiredService<TenantService>());
            services.AddScoped<ITenantSetter>(s => s.GetRequiredService<TenantService>());
            services.AddScoped<IConnectionCache, ConnectionCache>();
            services.AddScoped<AcsampleDbContext>();
            services.AddScoped(typeof(IRepository<>), typeof(Repository<>));
            services.AddHostedService<TenantConnection>();
            return services;
        }
    }
}
