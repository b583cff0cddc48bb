/*
 * Oracle reverse-engineering wizard: a connection page, a source item list in step2, and step3,
 * which builds a diagram project that Finish hands back as ORACLE. The third box holds the service
 * name, which is sent in the DATABASE field.
 */
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    // Oracle to diagram wizard: connection (service name as database), tables, generated diagram.
    public class frm_reverseORACLE : frm_reverseWizard
    {
        internal ReverseLicence m_ERDMgr => licence;
        /// <summary>
        /// The port box starts at 1521, the Oracle listener's default port.
        /// </summary>
        readonly TextEdit tbHost = new TextEdit(), tbPort = new TextEdit { Text = "1521" }, tbService = new TextEdit(), tbUser = new TextEdit(), tbPw = new TextEdit();
        readonly ucReverseORACLE_STEP2 step2 = new ucReverseORACLE_STEP2();
        readonly ucReverseORACLE_STEP3 step3 = new ucReverseORACLE_STEP3();

        public frm_reverseORACLE()
        {
            Text = "Oracle";
            step2.SetParentForm(this);
            SetSteps(ConnectionPage(tbHost, tbPort, tbService, tbUser, tbPw), step2, step3);
        }

        internal ORACLEConnectionInfo GetConnectionInfo() =>
            new ORACLEConnectionInfo { URL = tbHost.Text, PORT = tbPort.Text, DATABASE = tbService.Text, ID = tbUser.Text, PW = tbPw.Text };
        internal void ActivateBUTTON() => btnNext.Enabled = true;
        internal void DeactivateBUTTON() => btnNext.Enabled = false;

        protected override bool Entered(int i)
        {
            if (i == 0) return true;
            if (i == 1)
            {
                step2.LoadSourceItems();
                // On the list page, Next starts enabled only if step2 has items after loading.
                return step2.GetItems().Count > 0;
            }
            step3.SetConnectionInfo(GetConnectionInfo());
            // Step 3 is rebuilt on every entry, so edits made after going back reach the diagram.
            step3.BuildProjectFromTables(step2.GetItems());
            return true;
        }

        protected override void Finish() => HandBack(step3.GetProject(), DatabaseType.ORACLE);
    }
}
