/*
 * SQL Server reverse-engineering wizard with three steps: a connection page built from five text
 * boxes, a table list in step2, and step3, which builds a diagram project from the chosen tables.
 * Finish hands that project back as MSSQL.
 */
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    // SQL Server to diagram wizard: connection, tables, generated diagram.
    public class frm_reverseMSSQL : frm_reverseWizard
    {
        internal ReverseLicence ver => licence;
        /// <summary>
        /// The port box starts at 1433, SQL Server's default port.
        /// </summary>
        readonly TextEdit tbHost = new TextEdit(), tbPort = new TextEdit { Text = "1433" }, tbDatabase = new TextEdit(), tbUser = new TextEdit(), tbPw = new TextEdit();
        readonly ucReverseMSSQL_STEP2 step2 = new ucReverseMSSQL_STEP2();
        readonly ucReverseMSSQL_STEP3 step3 = new ucReverseMSSQL_STEP3();

        public frm_reverseMSSQL()
        {
            Text = "SQL Server";
            step2.SetParentForm(this);
            SetSteps(ConnectionPage(tbHost, tbPort, tbDatabase, tbUser, tbPw), step2, step3);
        }

        internal MSSQLConnectionInfo getConnectionInfo() =>
            new MSSQLConnectionInfo { URL = tbHost.Text, PORT = tbPort.Text, DATABASE = tbDatabase.Text, ID = tbUser.Text, PW = tbPw.Text };
        internal void SetMode_BeforeSelect() => btnNext.Enabled = true;
        internal void SetMode_Init() => btnNext.Enabled = false;

        protected override bool Entered(int i)
        {
            if (i == 0) return true;
            if (i == 1)
            {
                step2.LoadDatabases();
                // On the table page, Next starts enabled only if step2 reports a selection after
                // loading.
                return step2.GetSelectedItems().Count > 0;
            }
            // Step 3 is rebuilt from the current boxes and selection each time it is entered, so
            // changes made after going back take effect.
            step3.SetConnectionInfo(getConnectionInfo());
            step3.BuildProjectFromTables(step2.GetSelectedItems());
            return true;
        }

        protected override void Finish() => HandBack(step3.GetProject(), DatabaseType.MSSQL);
    }
}
