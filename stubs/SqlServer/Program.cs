// Stand-in for Microsoft SQL Server for this project's tests/runs. Listens on 127.0.0.1, speaks TDS to
// System.Data.SqlClient and runs the T-SQL it receives on a SQLite file (Microsoft.Data.Sqlite).
// Usage: dotnet SqlServer.dll [port=1433] [database file=MES.sqlite] [T-SQL files loaded into a new database...]
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            { Console.Error.WriteLine("usage: dotnet SqlServer.dll [port=1433] [database file=MES.sqlite] [schema/seed .sql files, run when the file is new]"); return 2; }
            string file = args.Length > 1 ? args[1] : "MES.sqlite";
            try { new Engine(file, args.Skip(2)); }
            catch (Exception e) { Console.Error.WriteLine("cannot open " + file + ": " + e.Message); return 1; }
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", database " + file);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Tds(client.GetStream(), new Engine(file)).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
