// Stand-in for SQL Server, for running the data layer where no SQL Server can be had: it answers
// Microsoft.Data.SqlClient in SQL Server's wire protocol (TDS 7.4) on a loopback port and runs the
// SQL on SQLite, one file per database. Not SQL Server; only what the data layer sends.
// Start: dotnet run --project stubs/SqlServerStandIn -- --port N --user U --password P --data DIR
using SqlServerStandIn;

var settings = new Dictionary<string, string>
{
    ["--port"] = "14330",
    ["--user"] = "sa",
    ["--password"] = "StandIn#2026",
    ["--data"] = Path.Combine(Path.GetTempPath(), "sqlserver-standin"),
};
for (var i = 0; i + 1 < args.Length; i += 2)
{
    settings[args[i]] = args[i + 1];
}

using var server = new StandInServer(int.Parse(settings["--port"]), settings["--user"], settings["--password"], settings["--data"]);
server.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{server.Port}, data in {settings["--data"]}");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => stop.TrySetResult();
await stop.Task;
