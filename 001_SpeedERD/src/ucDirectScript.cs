/*
 * Base control for running generated DDL directly against a server. SetScripts splits each script
 * with the subclass's Split and keeps the trimmed, non-empty pieces. Test opens a connection,
 * fills the database list and enables Create. Create sends the statements in order and highlights
 * the one that fails. Subclasses supply open, execute, close, list and split, and both Test and
 * Create close the connection in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // Frame of ucMSSQL and ucORACLE_8: connection fields, Test, the script and Create, which runs it statement by statement and stops at the first error, marking it.
    public abstract class ucDirectScript : UserControl
    {
        protected readonly TextEdit txtHost = new TextEdit(), txtPort = new TextEdit(), txtUser = new TextEdit(), txtPassword = new TextEdit { UseSystemPasswordChar = true };
        protected readonly ComboBoxEdit cboDatabase = new ComboBoxEdit();
        readonly SimpleButton btnTest = new SimpleButton { Text = "Test", Location = new Point(125, 170), Size = new Size(151, 24) };
        readonly SimpleButton btnCreate = new SimpleButton { Text = "Create", Location = new Point(310, 10), Size = new Size(151, 30), Enabled = false };
        readonly RichTextBox txtScript = new RichTextBox { Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9.75f) };
        List<string> _sqls = new List<string>();

        /// <summary>
        /// port is the initial text of the port box, and databaseLabel is the caption of the third
        /// field, so each subclass can name that field.
        /// </summary>
        protected ucDirectScript(string port, string databaseLabel)
        {
            txtPort.Text = port;
            Panel conn = new Panel { Dock = DockStyle.Left, Width = 294 };
            string[] names = { "Host", "Port", databaseLabel, "User", "Password" };
            Control[] boxes = { txtHost, txtPort, cboDatabase, txtUser, txtPassword };
            for (int i = 0; i < names.Length; i++)
            {
                conn.Controls.Add(new LabelControl { Text = names[i], Location = new Point(19, 24 + i * 28), Size = new Size(100, 18) });
                boxes[i].Location = new Point(125, 22 + i * 28);
                boxes[i].Size = new Size(151, 22);
                conn.Controls.Add(boxes[i]);
            }
            conn.Controls.Add(btnTest);
            Controls.Add(txtScript);
            Controls.Add(new Panel { Dock = DockStyle.Top, Height = 50, Controls = { btnCreate } });
            Controls.Add(conn);
            Size = new Size(1009, 373);
            btnTest.Click += (s, e) => TestConnection();
            btnCreate.Click += (s, e) => RunScript();
        }

        /// <summary>Opens the connection; database may be empty, then the server's default is used.</summary>
        protected abstract void Open(string database);
        protected abstract void Execute(string sql);
        protected abstract void Close();
        /// <summary>Databases the open connection offers to pick from; none where the connection names them itself.</summary>
        protected abstract IEnumerable<string> ListDatabases();
        /// <summary>Splits one generated script into the statements sent one by one.</summary>
        protected abstract IEnumerable<string> Split(string script);

        ucProject _parent;
        internal void SetProject(ucProject project) => _parent = project;

        internal void SetScripts(List<string> scripts)
        {
            // A new list is built, so a second call replaces the statements instead of appending.
            // For example, pieces "  A  ", " " and "B" give "A" and "B".
            _sqls = new List<string>();
            foreach (string script in scripts)
                foreach (string s in Split(script))
                    if (s.Trim().Length > 0) _sqls.Add(s.Trim());
            txtScript.Text = string.Join(Environment.NewLine + Environment.NewLine, _sqls);
        }

        void TestConnection()
        {
            // Create stays disabled unless this test lists databases without an exception.
            btnCreate.Enabled = false;
            try
            {
                Open(cboDatabase.Text);
                List<string> dbs = new List<string>(ListDatabases());
                // The old entries are cleared only when new names come back, so a connection that
                // lists none keeps the earlier entries.
                if (dbs.Count > 0) cboDatabase.Properties.Items.Clear();
                foreach (string db in dbs) cboDatabase.Properties.Items.Add(db);
                btnCreate.Enabled = true;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally { Close(); }
        }

        void RunScript()
        {
            // Rewriting the text drops the yellow marking left by an earlier failed run.
            txtScript.Text = string.Join(Environment.NewLine + Environment.NewLine, _sqls);
            // line is -1 when Open throws or after every statement succeeds, which tells the catch
            // block not to mark any statement.
            int line = -1;
            try
            {
                Open(cboDatabase.Text);
                for (line = 0; line < _sqls.Count; line++) Execute(_sqls[line]);
                line = -1;
                // After a full run Create is turned off, so the script cannot be sent again until
                // another Test succeeds.
                btnCreate.Enabled = false;
            }
            catch (Exception ex)
            {
                // The failed statement is found by its first occurrence in the box and that span
                // is colored. For example, if _sqls[2] throws, the first match of its text is
                // marked.
                if (line >= 0)
                {
                    txtScript.Select(txtScript.Text.IndexOf(_sqls[line], StringComparison.Ordinal), _sqls[line].Length);
                    txtScript.SelectionBackColor = Color.Yellow;
                }
                MessageBox.Show(ex.Message);
            }
            finally { Close(); }
        }
    }
}
