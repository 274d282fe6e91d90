// Stand-in for SMO and the SQL Server behind it: a server's databases are SQLite files
// <server name>/<database>.db under the working directory.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Urn
    {
        public string Value;
        public Urn(string value) { Value = value; }
    }

    public class SqlSmoObject { }

    public class Table : SqlSmoObject
    {
        public long RowCount;
    }

    public class Server
    {
        string name;
        public Server(string name) { this.name = name; }

        public SqlSmoObject GetSmoObject(Urn urn)
        {
            Match m = Regex.Match(urn.Value, @"Database\[@Name='([^']*)'\]/Table\[@Name='([^']*)'\]$");
            // Only table URNs resolve here; any other URN gives an empty SqlSmoObject in this
            // stub, unlike SMO, which returns the object the URN names.
            if (!m.Success) return new SqlSmoObject();
            using var connection = new SqliteConnection($"Data Source={name}/{m.Groups[1].Value}.db;Mode=ReadOnly");
            connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = $"SELECT COUNT(*) FROM \"{m.Groups[2].Value}\"";
            return new Table { RowCount = (long)command.ExecuteScalar() };
        }
    }
}
