// A small replacement for SQL Server for this project: it speaks enough TDS for Mono's System.Data.SqlClient
// and runs the project's T-SQL on an in-memory SQLite database. It is a stand-in, not the real server.
// Usage: dotnet SqlServer.dll <port> [file.sql ...]   (files are split at lines holding only GO)
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServer;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: SqlServer <port> [file.sql ...]");
            return 2;
        }
        var db = new Db();
        foreach (var file in args.Skip(1))
        {
            try { db.RunFile(file); }
            catch (Exception e) when (e is SqliteException or IOException or NotSupportedException)
            {
                Console.Error.WriteLine($"{file}: {e.Message}");
                return 1;
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Tds(client, db).Run()) { IsBackground = true }.Start();
        }
    }
}
