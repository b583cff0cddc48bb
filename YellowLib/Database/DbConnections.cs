// Connections to MySQL, SQL Server and Oracle: made with the settings typed in, opened by open(); Close() is safe before open().
using System.Data.SqlClient;
using MySql.Data.MySqlClient;
using Oracle.ManagedDataAccess.Client;

namespace SpeedERD
{
    public class mysqldbconn
    {
        /// <summary>
        /// Held exactly as passed and not checked until open() builds the connection string from
        /// them.
        /// </summary>
        readonly string url, port, database, id, pw;
        MySqlConnection conn;

        public mysqldbconn(string url, string port, string database, string id, string pw)
        {
            this.url = url; this.port = port; this.database = database; this.id = id; this.pw = pw;
        }

        public void open()
        {
            // The port must parse as an unsigned integer: "3306" gives 3306, while an empty, null
            // or non-numeric port throws before any connection is tried. Each call makes a new
            // MySqlConnection and stores it in conn.
            var csb = new MySqlConnectionStringBuilder { Server = url, Port = uint.Parse(port), Database = database, UserID = id, Password = pw };
            conn = new MySqlConnection(csb.ConnectionString);
            conn.Open();
        }

        public void Close() => conn?.Close();

        /// <summary>
        /// Needs open() first, because conn is null until then. The caller owns the returned reader
        /// and must read it before Close().
        /// </summary>
        public MySqlDataReader ExecuteReader(string sql) => new MySqlCommand(sql, conn).ExecuteReader();

        public void ExecuteSQL(string sql)
        {
            // The affected-row count from ExecuteNonQuery is dropped.
            using (var cmd = new MySqlCommand(sql, conn)) cmd.ExecuteNonQuery();
        }
    }

    public class SqlConnectionWrapper
    {
        readonly string url, port, database, id, pw;
        SqlConnection conn;

        public SqlConnectionWrapper(string url, string port, string database, string id, string pw)
        {
            this.url = url; this.port = port; this.database = database; this.id = id; this.pw = pw;
        }

        public void open()
        {
            // Host and port are joined with a comma: url "db1" with port "1444" gives "db1,1444".
            // A null or empty port leaves just "db1".
            var csb = new SqlConnectionStringBuilder { DataSource = string.IsNullOrEmpty(port) ? url : url + "," + port, InitialCatalog = database, UserID = id, Password = pw };
            conn = new SqlConnection(csb.ConnectionString);
            conn.Open();
        }

        public void Close() => conn?.Close();

        /// <summary>
        /// As in the MySQL class, open() must run first and the caller disposes the reader.
        /// </summary>
        public SqlDataReader ExecuteReader(string sql) => new SqlCommand(sql, conn).ExecuteReader();

        public void ExecuteSQL(string sql)
        {
            using (var cmd = new SqlCommand(sql, conn)) cmd.ExecuteNonQuery();
        }
    }

    public class oradbconn
    {
        readonly string url, port, database, id, pw;
        OracleConnection conn;

        public oradbconn(string url, string port, string database, string id, string pw)
        {
            this.url = url; this.port = port; this.database = database; this.id = id; this.pw = pw;
        }

        /// <summary>The data source is written host:port/service.</summary>
        public void open()
        {
            // With url "db1", port "1521" and database "SVC", the data source is "db1:1521/SVC".
            // Unlike the MySQL class, the port is not parsed here.
            var csb = new OracleConnectionStringBuilder { DataSource = url + ":" + port + "/" + database, UserID = id, Password = pw };
            conn = new OracleConnection(csb.ConnectionString);
            conn.Open();
        }

        public void Close() => conn?.Close();

        public OracleDataReader ExecuteReader(string sql) => new OracleCommand(sql, conn).ExecuteReader();

        /// <summary>
        /// As in the other two classes, the statement runs only for its effect and nothing is
        /// returned.
        /// </summary>
        public void ExecuteSQL(string sql) => new OracleCommand(sql, conn).ExecuteNonQuery();
    }
}
