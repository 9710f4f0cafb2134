/*
 * Runs the data layer end to end on SQL Server. It builds the host, creates the identity tables on
 * a fresh database and stores one connection row taken from the "Tenant" configuration section,
 * then starts the host. Next it sets the tenant in a new scope, creates that tenant database's
 * tables, adds five AcMast rows through IRepository<AcMast>, and prints what GetAll and Get
 * return. The identity row is saved before StartAsync, and SetTenant runs before the tenant
 * context and repository are resolved.
 */
using Database.Core.Domain;
using Database.Core.Main;
using Database.Data;
using Database.Data.DbTenant;
using Example;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
// The ! only silences the compiler; if there is no "Identity" entry, null is still passed on.
builder.Services.AddDataLayer(builder.Configuration.GetConnectionString("Identity")!);
using var host = builder.Build();
var tenant = builder.Configuration.GetSection("Tenant");

// The identity database, where it is new: its tables and the tenant's connection row.
using (var scope = host.Services.CreateScope())
{
    var identity = scope.ServiceProvider.GetRequiredService<ApplicationIdentityDbContext>();
    // The row is added only when the tables were just created. On later runs CreateTables returns
    // false, so edits to the Tenant section never reach a row that is already stored.
    if (CreateTables(identity))
    {
        identity.SDConn.Add(new SDConn
        {
            tenantid = tenant["TenantId"], digiappid = "PMA", iscloud = 1, server = tenant["Server"], dbname = tenant["Database"],
            userid = tenant["UserId"], password = tenant["Password"], othersettings = tenant["OtherSettings"],
        });
        identity.SaveChanges();
    }
}

// TenantConnection loads the "PMA" rows into the cache as the host starts.
await host.StartAsync();
using (var scope = host.Services.CreateScope())
{
    var sdid = tenant["SdId"]!;
    // TenantService is scoped and is registered as both ITenantSetter and ITenantGetter, so the
    // getter in this scope returns the values set here. Each new scope starts with a fresh holder.
    scope.ServiceProvider.GetRequiredService<ITenantSetter>().SetTenant(sdid, tenant["DigiOrgId"]!, tenant["TenantId"]!, "", "", "", "", "");
    var db = scope.ServiceProvider.GetRequiredService<AcsampleDbContext>();
    // The result is ignored: on a rerun the tables exist, CreateTables returns false and the demo
    // goes on.
    CreateTables(db);

    var accounts = scope.ServiceProvider.GetRequiredService<IRepository<AcMast>>();
    // A 15-character stamp down to the millisecond. Every id carries it as a prefix, so this run's
    // keys stay apart from rows left by earlier runs.
    var run = DateTime.UtcNow.ToString("yyMMddHHmmssfff");
    // The rows cover each case the printed heading names: two with the tenant's own SDID, one with
    // "A", one with another SDID, and one of the tenant's own with T = 1.
    accounts.AddRange(new[]
    {
        Account($"{run}-1", sdid, 0, "Cash"),
        Account($"{run}-2", sdid, 0, "Bank"),
        Account($"{run}-3", "A", 0, "Shared capital"),
        Account($"{run}-4", "OTHER", 0, "Another tenant's account"),
        Account($"{run}-5", sdid, 1, "Hidden (T = 1)"),
    });
    db.SaveChanges();

    Console.WriteLine($"Accounts seen by tenant {sdid} (its own and \"A\"'s, T = 0):");
    // The stamp is all digits and has a fixed width, so ordering by id lists earlier runs first
    // and this run's rows from -1 to -5.
    foreach (var a in accounts.GetAll().OrderBy(a => a.AcMastId))
    {
        Console.WriteLine($"  {a.AcMastId}  {a.SDID,-5}  {a.Account}");
    }
    var one = accounts.Get($"{run}-2");
    // Account sets EDT but never CDT, so the time shown is whatever CDT holds on the returned row.
    Console.WriteLine($"Get(\"{run}-2\"): {one.Account}, created {one.CDT:u}");
}
await host.StopAsync();

// Creates the context's tables from its model; false where they are there from an earlier run.
static bool CreateTables(DbContext db)
{
    try
    {
        // Issues CREATE TABLE for each entity in the context's model. Where a table already
        // exists, SQL Server rejects the statement and the error arrives as SqlException.
        db.GetService<IRelationalDatabaseCreator>().CreateTables();
        return true;
    }
    catch (SqlException)
    {
        return false;
    }
}

static AcMast Account(string id, string sdid, short t, string name)
{
    var account = new AcMast { AcMastId = id, SDID = sdid, T = t, Account = name, EDT = DateTime.UtcNow };
    // Every column the map makes NOT NULL needs a value; the rest of the text stays empty.
    foreach (var property in typeof(AcMast).GetProperties().Where(p => p.PropertyType == typeof(string) && p.GetValue(account) == null))
    {
        // Only string properties that are still null get filled, so the id, SDID and name set
        // above keep their values.
        property.SetValue(account, "");
    }
    return account;
}
