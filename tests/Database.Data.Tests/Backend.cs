using Database.Core.Domain;
using Database.Core.Main;
using Database.Data.DbTenant;
using Example;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using SqlServerStandIn;

namespace Database.Data.Tests
{
    /// <summary>
    /// The library joined as the example joins it (DataLayer.AddDataLayer), over an identity and a
    /// tenant database of its own on the SQL Server stand-in, which this process starts on a free port.
    /// Like a host, it starts TenantConnection, which loads the "PMA" rows into the cache.
    /// Identity rows: tenant T1 ("PMA", the stand-in's password), T2 (another app), T3 ("PMA", a wrong password).
    /// </summary>
    public sealed class Backend : IDisposable
    {
        public const string User = "sa", Password = "Test#2026";
        private static readonly StandInServer Server = StartServer();

        public Backend(string name)
        {
            IdentityConnection = $"Server={ServerAddress};Database={name}Identity;User Id={User};Password={Password};Encrypt=False";
            TenantDatabase = name + "Tenant";
            Services = new ServiceCollection().AddLogging().AddDataLayer(IdentityConnection).BuildServiceProvider();
            // The identity database is built from a scope with no tenant set, as the example and a host's loader do.
            using (var scope = Services.CreateScope())
            {
                var identity = scope.ServiceProvider.GetRequiredService<ApplicationIdentityDbContext>();
                identity.GetService<IRelationalDatabaseCreator>().CreateTables();
                identity.SDConn.AddRange(Row("T1", "PMA", Password), Row("T2", "OTHER", Password), Row("T3", "PMA", "wrong"));
                identity.SaveChanges();
            }
            Loader.StartAsync(CancellationToken.None).GetAwaiter().GetResult();
            using (var scope = Scope())
            {
                scope.ServiceProvider.GetRequiredService<AcsampleDbContext>().GetService<IRelationalDatabaseCreator>().CreateTables();
            }
        }

        public static string ServerAddress => $"127.0.0.1,{Server.Port}";
        public string IdentityConnection { get; }
        public string TenantDatabase { get; }
        public ServiceProvider Services { get; }
        public TenantConnection Loader => Services.GetServices<IHostedService>().OfType<TenantConnection>().Single();

        private static StandInServer StartServer()
        {
            var data = Path.Combine(Path.GetTempPath(), "standin-tests-" + Guid.NewGuid().ToString("N"));
            var server = new StandInServer(0, User, Password, data);
            server.Start();
            AppDomain.CurrentDomain.ProcessExit += (_, _) =>
            {
                server.Dispose();
                Directory.Delete(data, true);
            };
            return server;
        }

        public SDConn Row(string tenantid, string digiappid, string password) => new()
        {
            tenantid = tenantid, digiappid = digiappid, iscloud = 1, server = ServerAddress, dbname = TenantDatabase,
            userid = User, password = password, othersettings = "Encrypt=False",
        };

        /// <summary>A request scope whose tenant is set, as a back end sets it per request.</summary>
        public IServiceScope Scope(string sdid = "S1", string tenantid = "T1")
        {
            var scope = Services.CreateScope();
            scope.ServiceProvider.GetRequiredService<ITenantSetter>().SetTenant(sdid, "O1", tenantid, "", "", "", "", "");
            return scope;
        }

        /// <summary>Fills every text property left null, so the maps' NOT NULL columns get a value.</summary>
        public static T Filled<T>(T entity)
        {
            foreach (var property in typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(entity) == null))
            {
                property.SetValue(entity, "");
            }
            return entity;
        }

        public static BillMast Bill(string id, string sdid, short t) =>
            Filled(new BillMast { BillMastId = id, SdId = sdid, T = t, EDT = new DateTime(2026, 1, 1) });

        public static AcMast Account(string id, string sdid, short t, string name, int slNo = 0) =>
            Filled(new AcMast { AcMastId = id, SDID = sdid, T = t, Account = name, SlNo = slNo, EDT = new DateTime(2026, 1, 1) });

        public void Dispose()
        {
            Loader.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
            Services.Dispose();
        }
    }
}
