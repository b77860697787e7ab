// Stand-in for SQL Server: a TDS server on 127.0.0.1 (port from the first argument, 1433 by default)
// for Mono's System.Data.SqlClient; it hands every statement on to MariaDB (connection string in
// CRM_MARIADB) through MySqlConnector, one MariaDB connection per client connection.
using System.Net;
using System.Net.Sockets;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string maria = Environment.GetEnvironmentVariable("CRM_MARIADB") ?? "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User=root";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(() => new Session(client, maria).Run()) { IsBackground = true }.Start();
}
