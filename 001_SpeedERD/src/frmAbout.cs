/*
 * About dialog that sets the assembly version when it is built and takes the licence state and a
 * status line from the main window through its setters. OK closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // About box: version, licence state and the licence status text of the main window.
    public class frmAbout : XtraForm
    {
        private LabelControl versionLabel = new LabelControl();
        private LabelControl licenseLabel = new LabelControl();
        private LabelControl statusLabel = new LabelControl();
        private SimpleButton okButton = new SimpleButton();

        public frmAbout()
        {
            Text = "About";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 130);
            MaximizeBox = MinimizeBox = false;
            versionLabel.SetBounds(12, 12, 296, 20);
            licenseLabel.SetBounds(12, 38, 296, 20);
            statusLabel.SetBounds(12, 64, 296, 20);
            okButton.SetBounds(233, 95, 75, 25);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
            Controls.AddRange(new Control[] { versionLabel, licenseLabel, statusLabel, okButton });
            // The text is "Ver " followed by the four-part version from the executing assembly's
            // name.
            versionLabel.Text = "Ver " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private frmRelatiQMain mainForm;
        internal void SetMainForm(frmRelatiQMain form) => mainForm = form;

        /// <summary>
        /// Whatever text is passed goes into the third label, below the licence line.
        /// </summary>
        internal void SetFileName(string text) => statusLabel.Text = text;

        /// <summary>
        /// The label shows the enum member's name as ToString gives it.
        /// </summary>
        internal void ApplyLicenseState(frmRelatiQMain.LicenseState state) => licenseLabel.Text = state.ToString();
    }
}
