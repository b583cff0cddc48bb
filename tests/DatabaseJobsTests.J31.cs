/*
 * Runs a generated script through ucMySQL on the local MariaDB: an empty erdtest_run schema is
 * created, the connection boxes are filled and tested, and a four-statement script whose third
 * statement is invalid is run. The test then lists the schema's tables and checks which statement
 * is highlighted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SpeedERD;
using Xunit;

// J31: ucMySQL runs a generated script on the local MariaDB (needs ucMySQL in the SpeedERD build, which waits for ucProject).
public partial class DatabaseJobsTests
{
    [Fact]
    public void J31_ucMySQL_runs_the_script_in_the_chosen_schema_and_stops_at_the_bad_statement()
    {
        // A freshly created schema means SHOW TABLES lists only what the script made.
        Sql("", "DROP DATABASE IF EXISTS erdtest_run", "CREATE DATABASE erdtest_run");
        using (var editor = new ucMySQL())
        using (var host = new Form())
        {
            // The control is placed in a shown form so its child controls exist when the handlers
            // run.
            host.Controls.Add(editor);
            host.Show();
            ((Control)F(editor, "_txtServerName")).Text = Host;
            ((Control)F(editor, "_txtPortNumber")).Text = Port;
            ((Control)F(editor, "_txtUserID")).Text = User;
            ((Control)F(editor, "_txtPassword")).Text = Pw;
            // A working connection shows exactly one message box.
            Assert.Equal(1, Dismissing(() => Call(editor, "_btnTestConnection_Click", null, EventArgs.Empty)));
            var schemas = (ComboBox)F(editor, "_cboDatabaseName");
            schemas.Text = "erdtest_run";
            var script = new List<string> { "CREATE TABLE a (id INT)", "CREATE TABLE b (id INT)", "CREATE TABLEX c (id INT)", "CREATE TABLE d (id INT)" };
            Call(editor, "SetSqlStatements", script);
            Dismissing(() => Call(editor, "_btnConvert_Click", null, EventArgs.Empty));

            var tables = new List<string>();
            var db = new mysqldbconn(Host, Port, "erdtest_run", User, Pw);
            db.open();
            using (var r = db.ExecuteReader("SHOW TABLES")) while (r.Read()) tables.Add(r.GetString(0));
            db.Close();
            // Tables a and b exist while d does not, so the run stopped at the failing third
            // statement instead of going on past it.
            Assert.Equal(new[] { "a", "b" }, tables);
            var text = (RichTextBox)F(editor, "_txtResultScript");
            // The failing statement is left selected in the result text.
            Assert.Equal(script[2], text.SelectedText);
        }
    }
}
