/*
 * Runs a borderless dialog that checks a user-entered token against a server and then registers an
 * ID tied to the machine's MAC address. The constructor builds the controls and applies text from
 * a language XML file, and SetParentForm must be called before either button is used, because it
 * supplies the main form and wires the background worker. Check Token runs a background worker
 * whose work is marshalled back onto the UI thread; on success it reveals the ID controls. The ID
 * button registers the ID, and only a registered-or-success reply that the main form can load
 * closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Json;
using System.Web;
using YellowLib;

namespace SpeedERD
{
    public partial class ActivationForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lets RunCheckNetwork re-invoke itself on the UI thread.
        /// </summary>
        private delegate void VerifyDelegate();

        frmRelatiQMain m_frmMain;
        /// <summary>
        /// Drag state shared by the three Window_Mouse handlers: whether a button is held and where
        /// it was pressed.
        /// </summary>
        bool m_bMousepress = false;
        Point m_ptMouse;

        public ActivationForm()
        {
            InitializeComponent();
            Initialize();
        }

        XmlDocument m_xDoc = new XmlDocument();
        /// <summary>
        /// Built once when the form is created; the default English messages below stay in use when
        /// this file is absent.
        /// </summary>
        string m_strLanguagePath = Application.StartupPath + CPath.FolderConfig + CDefine.XmlFilename_Language;
        string m_strXmlFile = string.Empty;
        string m_strConnectionFail = "Unable to connect to the server.";
        string m_strWebTokenReadFailed = "Failed to read the web token.";
        string m_strNumberIsNotCorrect = "The number is not correct.";
        string m_strResult = string.Empty;
        string m_strTokenIsEmpty = "Please enter the token.";
        /// <summary>
        /// Format strings: the web-token URL takes the MAC address as {0}; the check URL takes MAC,
        /// token and encoded uuid as {0}, {1} and {2}.
        /// </summary>
        string m_strUrlWebToken = CGlobal.HTTP + CNetwork.m_strUrlWebtoken;
        string m_strUrlCheckToken = CGlobal.HTTP + CNetwork.m_strRegisterRelatiQID;
        string m_strUserIP = string.Empty;
        string m_strMacAddress = string.Empty;
        BackgroundWorker m_BackgroudCheckNetwork = new BackgroundWorker();

        private void Initialize()
        {
            if (true == System.IO.File.Exists(m_strLanguagePath))
            {
                m_xDoc.Load(m_strLanguagePath);

                // The four message fields are read from attributes of this one node; the
                // connection-failure text comes from the "MacReadFailed" attribute.
                XmlNode xParent = m_xDoc.SelectSingleNode("LngXml/Main/NetworkCheckForm");
                LanguageSupporter.changeText(label_Title, xParent, "Login to start RelatiQ");
                LanguageSupporter.changeText(label_WebToken, xParent, "label_WebToken");
                LanguageSupporter.changeText(label_RelatiQID, xParent, "label_RelatiQID");
                LanguageSupporter.changeText(btnCheckToken, xParent, "btnCheckToken");
                LanguageSupporter.changeText(btnCheckRelatiQID, xParent, "btnCheckRelatiQID");


                m_strConnectionFail = xParent.Attributes["MacReadFailed"].Value.ToString();
                m_strWebTokenReadFailed = xParent.Attributes["WebTokenReadFailed"].Value.ToString();
                m_strNumberIsNotCorrect = xParent.Attributes["NumberIsNotCorrect"].Value.ToString();
                m_strTokenIsEmpty = xParent.Attributes["TokenIsEmpty"].Value.ToString();


                // With a language file present, the RegEx mask from the designer is removed, so
                // token input is unrestricted.
                txtToken.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
                txtToken.ImeMode = ImeMode.Alpha;

            }


        }
        /// <summary>
        /// Call this once before showing the form; each call adds another pair of handlers, so the
        /// worker would then run its work and completion steps more than once.
        /// </summary>
        internal void SetParentForm(frmRelatiQMain main)
        {
            m_frmMain = main;

            m_BackgroudCheckNetwork.DoWork += new DoWorkEventHandler(BackgroudCheckNetwork_DoWork);
            m_BackgroudCheckNetwork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroudCheckNetwork_RunWorkerCompleted);
        }
        private void BackgroudCheckNetwork_DoWork(object sender, DoWorkEventArgs e)
        {
            RunCheckNetwork();

        }
        /// <summary>
        /// Runs after RunCheckNetwork returns or throws; an exception ends up in e.Error and is not
        /// shown, but the panel is still hidden.
        /// </summary>
        private void BackgroudCheckNetwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelWait.Visible= false;

        }

        private void btnCheckToken_Click(object sender, EventArgs e)
        {
            // The server must be reachable before the token is checked.
            if(false == m_frmMain.NotifyRemoteServer() )
            {
                DialogResult result = MessageBox.Show(m_strConnectionFail);
                return;
            }


            if (txtToken.Text == "")
            {
                DialogResult result = MessageBox.Show(m_strTokenIsEmpty);
                txtToken.Focus();
                return;
            }

            // The ID controls are hidden again so a new check starts from the token-only state.
            progressPanelWait.Visible= true;
            label_RelatiQID.Visible = false;
            btnCheckToken.Enabled = false;
            txtRelatiQID.Visible = false;
            btnCheckRelatiQID.Visible = false;
            m_BackgroudCheckNetwork.RunWorkerAsync();
        }
        private void RunCheckNetwork()
        {


            // On the worker thread InvokeRequired is true, so the whole check re-runs on the UI
            // thread and the worker waits for it; only the else branch does the work, where
            // touching controls is allowed.
            if (this.InvokeRequired)
            {
                var d = new VerifyDelegate(this.RunCheckNetwork);
                this.Invoke(d);

            }
            else
            {


                WebClient client = new WebClient();

                // Failures leave the previous field values in place; the first failure leaves the
                // MAC empty.
                try { m_strUserIP = CSEND.GetRealIpAddress().ToString(); } catch { }
                try { m_strMacAddress = CSEND.GetMacAddress(m_strUserIP).ToString(); } catch { }




                // Separators are stripped first, so a MAC made only of separators also counts as
                // unread.
                if (m_strMacAddress.Replace(CDefine.CURLInterval, "") == "")
                {
                    DialogResult result = MessageBox.Show("Failed to read the MAC address.");
                    return;
                }

                // The first reply must be JSON with a "uuid" member, which is URL-encoded before
                // going into the check URL.
                dynamic results = JsonValue.Parse(client.DownloadString(string.Format(m_strUrlWebToken, m_strMacAddress)));

                string urlToken = string.Format(m_strUrlCheckToken, m_strMacAddress, txtToken.Text, HttpUtility.UrlEncode(results["uuid"]));

                string tokenResult = client.DownloadString(urlToken);

                // Only an exact string match on the reply picks a branch; any other reply is shown
                // to the user as is.
                if (tokenResult == CNetwork.RelatiQ_AuthenticationSuccess)
                {
                    MessageBox.Show("Token verified. Create a RelatiQ ID to continue.");
                    label_RelatiQID.Visible = true;
                    txtRelatiQID.Visible = true;
                    btnCheckRelatiQID.Visible = true;
                }
                else if (tokenResult == CNetwork.RelatiQ_GenenrateNewID)
                {
                    MessageBox.Show("A new RelatiQ ID will be generated.");
                }
                else
                {
                    MessageBox.Show("Token verification failed.");
                    DialogResult result = MessageBox.Show(tokenResult);
                }

            }
        }
        private void btnCreateRelatiQID_Click(object sender, EventArgs e)
        {
            if (false == m_frmMain.NotifyRemoteServer())
            {
                DialogResult result = MessageBox.Show(m_strConnectionFail);
                return;
            }


            // An ID that is empty or only separators is ignored with no message.
            if (txtRelatiQID.Text.Replace(CDefine.CURLInterval, "") == "")
            {
                return;
            }

            // Re-read here because this handler can run independently of the token check.
            try { m_strUserIP = CSEND.GetRealIpAddress().ToString(); } catch { }
            try { m_strMacAddress = CSEND.GetMacAddress(m_strUserIP).ToString(); } catch { }


            WebClient client = new WebClient();

            string urlRegister = string.Format(CGlobal.HTTP + CNetwork.m_urlRegister_ID, txtRelatiQID.Text, m_strMacAddress);

            // The full registration URL is put into the text box where it can be seen.
            txtUrlToken.Text = urlRegister;

            try
            {
                string registerResult = client.DownloadString(urlRegister);

                // The raw server reply is always shown before it is acted on.
                DialogResult result = MessageBox.Show(registerResult);

                switch (registerResult)
                {
                    case CNetwork.RelatiQ_AlreadyRegistered:
                        {
                            // If the main form cannot load its data, the dialog stays open and the
                            // user can retry.
                            if (false == m_frmMain.TryLoadData())
                                break;

                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                        break;
                    case CNetwork.RelatiQ_RegisterSuccess:
                        {
                            if (false == m_frmMain.TryLoadData())
                                break;

                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            this.Close();
                        }
                        break;
                    // This reply and any unmatched reply leave the dialog open after the message.
                    case CNetwork.RelatiQ_NumbersOnly:
                        {
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// e.Location is relative to the control that was pressed; because that control moves with
        /// the form, the offset stays valid during the drag.
        /// </summary>
        private void Window_MouseDown(object sender, MouseEventArgs e)
        {
            m_bMousepress = true;
            m_ptMouse = e.Location;

        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_bMousepress == true)
            {
                this.WindowState = FormWindowState.Normal;
                // Moves the form by the cursor's shift from the press point: pressed at (10, 5)
                // and now at (15, 8), the form moves 5 right and 3 down.
                this.Location = new Point(this.Location.X - m_ptMouse.X + e.X, this.Location.Y - m_ptMouse.Y + e.Y);
                this.Update();
            }
        }

        private void Window_MouseUp(object sender, MouseEventArgs e)
        {
            m_bMousepress = false;
        }
        /// <summary>
        /// Closing without setting DialogResult gives a modal caller Cancel rather than OK.
        /// </summary>
        private void btnLoginClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ActivationForm_Load(object sender, EventArgs e)
        {

        }
    }
}
