/*
 * Runs the main form's licence start-up and a few menu actions. CheckStoredLicense takes the
 * network time and lets CheckTrialDate adjust it. If the licence is not already ACTIVATED, it
 * checks the stored licence, or shows StartupForm when that fails after expiry. The import and
 * edit handlers open activation dialogs and, on OK, pass fetched or stored licence data to
 * CheckLicense or CheckLicense2. IsLicenseActivated reads the shared licenseState field, and
 * rSkinType picks the skin from it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Net;
using YellowUI;
using YellowUI.objects;
using YellowLib;
using App.Images;
using System.Diagnostics;
using System.IO;

namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Sends a HEAD request, so only headers come back, and reports true only for status 200.
        /// HttpWebRequest throws on error statuses, and any exception, including a timeout after
        /// PollIntervalMs milliseconds, gives false.
        /// </summary>
        public bool RemoteFileExists(string url)
        {
            try
            {
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Timeout = PollIntervalMs;
                req.Method = "HEAD";

                HttpWebResponse response = req.GetResponse() as HttpWebResponse;
                bool ok = (response.StatusCode == HttpStatusCode.OK);
                // Closing the response frees the connection before the result is returned.
                response.Close();
                return ok;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Start-up after the licence file: today's date from the network, kept from going back by the
        /// stored trial date, then the server licence kept in HKCU. An ended licence opens StartupForm.
        /// </summary>
        internal void CheckStoredLicense()
        {
            CurrentDate = CNTP.GetNetTime();
            try
            {
                // CurrentDate is passed by ref so CheckTrialDate can replace it. A failure there
                // is only logged, so start-up goes on with whatever CurrentDate then holds.
                CheckTrialDate(ref CurrentDate);
            }
            catch (Exception ex)
            {
                SpeedCsl.WriteLine(ex.Message);
            }
            // An activated state needs no stored-licence check.
            if (licenseState == LicenseState.ACTIVATED)
                return;

            DataParsed stored = LoadStoredLicense();
            // A parse failure shows StartupForm only when the state is EXPIRED; in any other state
            // nothing more happens here.
            if (stored.parseOK)
            {
                CheckLicense(stored);
            }
            else if (licenseState == LicenseState.EXPIRED)
            {
                StartupForm pfrm = new StartupForm();
                pfrm.SetParentForm(this);
                pfrm.CheckForUpdate();
                pfrm.ShowDialog();
            }
        }

        /// <summary>The one licence state behind every trial cap (canvas objects, entities, reverse-engineered tables).</summary>
        internal bool IsLicenseActivated
        {
            get { return licenseState == LicenseState.ACTIVATED; }
        }

        internal SkinType rSkinType
        {
            // For example, any state other than ACTIVATED, including EXPIRED, gives LITE_VERSION.
            get { return IsLicenseActivated ? SkinType.FULL_VERSION : SkinType.LITE_VERSION; }
        }

        #region events
        internal bool TryLoadData()
        {
            DataParsed DATA = FetchAndStoreLicense();

            // On a failed parse the errors are shown and CheckLicense is skipped, so this method
            // leaves licenseState unchanged.
            if (!DATA.parseOK)
            {
                DialogResult dr = MessageBox.Show(DATA.ERRS);

                return false;
            }
            CheckLicense(DATA);

            return true;
        }
        void ImportButtonClick(object sender, EventArgs e)
        {
            LicenseActivationForm F = new LicenseActivationForm();
            F.SetMainForm(this);
            if (F.ShowDialog() == DialogResult.OK)
            {
                DialogResult dr = MessageBox.Show("Determining Schema Details Next");

                bool OK = TryLoadData();
            }
        }
        #endregion

        void EditDataClick(object sender, EventArgs e)
        {
            ActivationForm2 frm = new ActivationForm2();
            frm.SetMainForm(this);
            // The dialog starts from the stored licence data, and on OK the licence is rechecked
            // through CheckLicense2 rather than CheckLicense.
            DataParsed datA = LoadStoredLicense();
            frm.SetDataParsed(datA);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                CheckLicense2();
            }
        }

        /// <summary>
        /// function for drawing on the main form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaintArea(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        void OpenHelpLink(object sender, EventArgs e)
        {
            Process p = Process.Start("https://help.example/");
        }

        /// <summary>
        /// Button to open the link frame.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowLinksWindow(object sender, EventArgs e)
        {
            // One links window is reused. A new one is built only when none exists yet or the
            // previous one was closed and disposed.
            if (linksForm == null || linksForm.IsDisposed)
            {
                this.linksForm = new frmLinks();
            }
            // Setting Owner keeps the window above the main form and minimises it with that form,
            // while Show keeps it modeless.
            this.linksForm.Owner = this;
            this.linksForm.SetMainForm(this);
            this.linksForm.Show();
            this.linksForm.Focus();
        }

        #region DISPOSE OF RESOURCES
        /// <summary>
        /// this is how we dispose of the controls and the like.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit Dispose, not on the
            // finaliser path.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
