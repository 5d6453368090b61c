// Stand-in for SQL Server for this site's tests and local runs: listens on 127.0.0.1, speaks TDS
// and hands the SQL to SQLite. Usage: SqlServer --port 14330 --data wykq.db --schema schema.sql
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

static class Program
{
    static void Main(string[] args)
    {
        int port = 14330;
        string data = "wykq.db", schema = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
            }
        // Busy timeout of 5 s: concurrent writers wait for each other instead of failing at once.
        string cs = new SqliteConnectionStringBuilder { DataSource = data, DefaultTimeout = 5 }.ToString();
        if (!File.Exists(data))
        {
            try
            {
                using var db = new SqliteConnection(cs);
                db.Open();
                using var cmd = db.CreateCommand();
                cmd.CommandText = schema == null ? "" : File.ReadAllText(schema);
                cmd.ExecuteNonQuery();
            }
            catch
            {
                SqliteConnection.ClearAllPools();
                File.Delete(data); // no half-made data file left for the next start
                throw;
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SqlServer stub listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(new TdsSession(client, cs).Run) { IsBackground = true }.Start();
        }
    }
}
