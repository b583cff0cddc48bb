using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SpeedERD
{
    // Runs a generated script on SQL Server, in the database picked after Test.
    public class ucMSSQL : ucDirectScript
    {
        SqlConnectionWrapper conn;

        public ucMSSQL() : base("1433", "Database") { }

        protected override void Open(string database)
        {
            conn = new SqlConnectionWrapper(txtHost.Text, txtPort.Text, database, txtUser.Text, txtPassword.Text);
            conn.open();
        }

        protected override void Execute(string sql) => conn.ExecuteSQL(sql);
        protected override void Close() => conn?.Close();

        protected override IEnumerable<string> ListDatabases()
        {
            List<string> names = new List<string>();
            using (SqlDataReader dr = conn.ExecuteReader("SELECT name FROM sys.databases ORDER BY name"))
                while (dr.Read()) names.Add(dr.GetString(0));
            return names;
        }

        /// <summary>GO lines end a batch; the server never sees them.</summary>
        protected override IEnumerable<string> Split(string script) => Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    }
}
