using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SpeedERD
{
    // Runs a generated script on Oracle 8i, in the schema of the user who connects to the service.
    public class ucORACLE_8 : ucDirectScript
    {
        oradbconn conn;

        public ucORACLE_8() : base("1521", "Service") { cboDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown; }

        protected override void Open(string database)
        {
            conn = new oradbconn(txtHost.Text, txtPort.Text, database, txtUser.Text, txtPassword.Text);
            conn.open();
        }

        protected override void Execute(string sql) => conn.ExecuteSQL(sql);
        protected override void Close() => conn?.Close();
        protected override IEnumerable<string> ListDatabases() => new string[0];

        /// <summary>Oracle takes one statement per call, without its closing semicolon.</summary>
        protected override IEnumerable<string> Split(string script) => Regex.Split(script, @";\s*$", RegexOptions.Multiline);
    }
}
