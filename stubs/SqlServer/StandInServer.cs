// Stand-in for SQL Server (not the real thing), used by the example and the tests.
// Listens on 127.0.0.1, speaks enough TDS 7.4 for System.Data.SqlClient and runs the
// stored procedures of the *.sql files next to this assembly on an in-memory SQLite database.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

public sealed class StandInServer : IDisposable
{
    readonly Database db;
    readonly TcpListener listener;
    readonly ConcurrentDictionary<TcpClient, byte> clients = new();

    StandInServer(int port)
    {
        db = new Database(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location));
        // Loopback only, unlike SQL Server, which also accepts connections from other hosts.
        listener = new TcpListener(IPAddress.Loopback, port);
        try { listener.Start(); }
        catch { db.Dispose(); throw; }
        new Thread(Accept) { IsBackground = true, Name = "SqlServerStandIn accept" }.Start();
    }

    /// <summary>Loads the *.sql files and listens on 127.0.0.1:port; returns once listening.</summary>
    public static StandInServer Start(int port) => new StandInServer(port);

    void Accept()
    {
        try
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                clients[client] = 0;
                new Thread(() =>
                {
                    try { new TdsSession(client.GetStream(), db).Run(); }
                    finally { clients.TryRemove(client, out _); client.Dispose(); }
                }) { IsBackground = true, Name = "SqlServerStandIn session" }.Start();
            }
        }
        catch (SocketException) { }
        catch (ObjectDisposedException) { }
    }

    public void Dispose()
    {
        listener.Stop();
        foreach (var client in clients.Keys) client.Dispose();
        db.Dispose();
    }
}
