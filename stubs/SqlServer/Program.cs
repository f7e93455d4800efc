// Stand-in for SQL Server (not the real thing), used by the example and the tests.
// Usage: dotnet run --project stubs/SqlServer -- [port]   (default 14330); runs until Ctrl+C or SIGTERM.
using System.Runtime.InteropServices;
using SqlServerStandIn;

// SQL Server's default port is 1433; this uses 14330.
int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
using var server = StandInServer.Start(port);
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
using var stop = new ManualResetEventSlim();
using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Set(); });
stop.Wait();
