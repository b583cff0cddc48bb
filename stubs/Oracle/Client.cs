// Stand-in for Oracle.ManagedDataAccess.Client: no Oracle server can be had here, so a connection never opens.
using System;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleException : DbException
    {
        internal OracleException(string message) : base(message) { }
    }

    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public string UserID { get => Get("User Id"); set => this["User Id"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }

        string Get(string key) => TryGetValue(key, out object v) ? (string)v : string.Empty;
    }

    /// <summary>Open fails as against a server that does not answer.</summary>
    public sealed class OracleConnection
    {
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            string dataSource = new OracleConnectionStringBuilder { ConnectionString = ConnectionString }.DataSource;
            throw new OracleException("ORA-12541: TNS:no listener (" + dataSource + ")");
        }

        public void Close() { }
    }

    /// <summary>Needs an open connection, which cannot be had.</summary>
    public sealed class OracleCommand
    {
        public OracleCommand(string cmdText, OracleConnection conn) { CommandText = cmdText; Connection = conn; }

        public string CommandText { get; set; }
        public OracleConnection Connection { get; set; }

        public OracleDataReader ExecuteReader() => throw NotOpen();
        public int ExecuteNonQuery() => throw NotOpen();

        internal static InvalidOperationException NotOpen() => new InvalidOperationException("Connection must be open for this operation");
    }

    /// <summary>Rows of a query; never made, since no command runs.</summary>
    public sealed class OracleDataReader
    {
        OracleDataReader() { }

        public object this[string name] => throw OracleCommand.NotOpen();
        public bool Read() => throw OracleCommand.NotOpen();
        public void Close() { }
    }
}
