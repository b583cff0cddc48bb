/*
 * Runs license activation for the borderless dialog laid out in the designer part. The owner must
 * call SetMainForm and SetDataParsed before the activate button is clicked. A click checks that
 * the main form can reach its remote server and that the activation URL answers. It then asks the
 * check service about this machine's MAC address and decrypts the stored license fields from the
 * parsed data. Both results go into the activation request, and the server's reply decides which
 * message is shown and whether the dialog closes with OK. The mouse handlers share isDragging and
 * dragStart so the form can be dragged by its body or title area.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using App.Images;
using YellowUI.objects;
using YellowLib;
using System.Json;
using System.Text.RegularExpressions;
using System.Web;

namespace SpeedERD
{
    public partial class ActivationForm2 : XtraForm
    {
        /// <summary>
        /// Path under the application's startup folder; LoadLanguage reads it only if the file
        /// exists.
        /// </summary>
        string languageFilePath = Application.StartupPath + StringTable.GetString(31080);

        private XmlDocument languageDocument = new XmlDocument();
        private frmRelatiQMain mainForm;
        private DataParsed dataParsed;

        string statusText = String.Empty;
        /// <summary>
        /// Set on mouse down and cleared on mouse up, so mouse moves only reposition the form
        /// between those two events.
        /// </summary>
        bool isDragging;
        Point dragStart;
        /// <summary>
        /// These four messages start from built-in text, and LoadLanguage overwrites them when a
        /// language file is present.
        /// </summary>
        string serverErrorMessage = StringTable.GetString(30007);
        string languageMessage = StringTable.GetString(30155);
        string connectionErrorMessage = StringTable.GetString(30218);
        string successMessage = StringTable.GetString(31135);

        /// <summary>
        /// activateUrl is used twice: CheckSite probes it as a plain URL, and it also serves as the
        /// format template for the activation request. checkUrl takes the MAC address as {0}.
        /// </summary>
        string activateUrl = CGlobal.HTTP + StringTable.GetString(31190);
        string checkUrl = CGlobal.HTTP + StringTable.GetString(8184);

        string ipAddress = string.Empty; // User IP Address
        string macAddress = string.Empty; // User Mac Address

        public ActivationForm2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads the XML, selects a single node, and reads the button text and four messages from
        /// that node's attributes. If the file is missing, the built-in defaults stay in place.
        /// </summary>
        private void LoadLanguage()
        {
            if (File.Exists(languageFilePath))
            {
                languageDocument.Load(languageFilePath);
                XmlNode languageNode = languageDocument.SelectSingleNode(StringTable.GetString(420));

                LanguageSupporter.changeText(panel_btn_activate, languageNode, StringTable.GetString(17661));
                successMessage = languageNode.Attributes[StringTable.GetString(30473)].Value.ToString();

                serverErrorMessage = languageNode.Attributes[StringTable.GetString(29087)].Value.ToString();
                languageMessage = languageNode.Attributes[StringTable.GetString(29118)].Value.ToString();
                connectionErrorMessage = languageNode.Attributes[StringTable.GetString(29141)].Value.ToString();
            }
        }

        /// <summary>
        /// ping test : check site is well
        /// </summary>
        /// <param name="site">sample => google.com</param>
        /// <returns></returns>
        private bool CheckSite(string site)
        {
            // Waits at most 1000 ms. Any exception, including a WebException for an error status,
            // returns false, so only a reply with status 200 counts as reachable.
            try
            {
                HttpWebRequest request = WebRequest.Create(site) as HttpWebRequest;
                request.Timeout = 1000;
                request.Method = StringTable.GetString(24934);
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                response.Close();
                return response.StatusCode == HttpStatusCode.OK;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// activate 버튼 누를 시 시작
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            // The server notification is checked before the URL probe, so a failure there shows
            // the server message and makes no HTTP request.
            if (!mainForm.NotifyRemoteServer())
            {
                MessageBox.Show(serverErrorMessage);
                return;
            }

            if (!CheckSite(activateUrl))
            {
                DialogResult connectionResult = MessageBox.Show(connectionErrorMessage);
                return;
            }

            YellowWebClient webClient = new YellowWebClient();

            // A failed lookup is ignored and leaves the field as it was, which is empty on the
            // first click; the check URL is then built with that value.
            try
            {
                ipAddress = CSEND.GetRealIpAddress().ToString();
            }
            catch { }

            try
            {
                macAddress = CSEND.GetMacAddress(ipAddress).ToString();
            }
            catch { }

            // A network or reply error after the guards shows the connection message instead of escaping.
            try
            {
                // checkResult is dynamic, so indexing it later is resolved at run time, and a
                // missing key throws into the catch below.
                dynamic checkResult = JsonValue.Parse(webClient.DownloadString(string.Format(checkUrl, macAddress)));

                // DATA must split into at least eight parts. With fewer, parts[n] throws and the
                // user sees the connection message.
                var parts = Regex.Split(dataParsed.DATA, PANEL.div);

                byte[] isOkBytes = PANEL.StringToByteArray(parts[0]);
                byte[] macAddressBytes = PANEL.StringToByteArray(parts[1]);
                byte[] emailBytes = PANEL.StringToByteArray(parts[2]);
                byte[] trialStartBytes = PANEL.StringToByteArray(parts[3]);
                byte[] trialEndBytes = PANEL.StringToByteArray(parts[4]);
                byte[] activateCodeBytes = PANEL.StringToByteArray(parts[5]);
                byte[] activateVersionBytes = PANEL.StringToByteArray(parts[6]);
                byte[] messageBytes = PANEL.StringToByteArray(parts[7]);

                // Each field is decrypted with its own key and IV pair, with the key and IV
                // strings turned into bytes as UTF-8.
                string isOk = CAES.DecryptStringFromBytes(isOkBytes, Encoding.UTF8.GetBytes(PANEL.ISOK_KEY), Encoding.UTF8.GetBytes(PANEL.ISOK_IV));
                string registeredMacAddress = CAES.DecryptStringFromBytes(macAddressBytes, Encoding.UTF8.GetBytes(PANEL.MACAddress_KEY), Encoding.UTF8.GetBytes(PANEL.MACAddress_IV));
                string email = CAES.DecryptStringFromBytes(emailBytes, Encoding.UTF8.GetBytes(PANEL.EMail_KEY), Encoding.UTF8.GetBytes(PANEL.EMail_IV));
                string trialStart = CAES.DecryptStringFromBytes(trialStartBytes, Encoding.UTF8.GetBytes(PANEL.TrialStart_KEY), Encoding.UTF8.GetBytes(PANEL.TrialStart_IV));
                string trialEnd = CAES.DecryptStringFromBytes(trialEndBytes, Encoding.UTF8.GetBytes(PANEL.TrialEnd_KEY), Encoding.UTF8.GetBytes(PANEL.TrialEnd_IV));
                string activateCode = CAES.DecryptStringFromBytes(activateCodeBytes, Encoding.UTF8.GetBytes(PANEL.ActivateCode_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateCode_IV));
                string activateVersion = CAES.DecryptStringFromBytes(activateVersionBytes, Encoding.UTF8.GetBytes(PANEL.ActivateVersion_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateVersion_IV));
                string message = CAES.DecryptStringFromBytes(messageBytes, Encoding.UTF8.GetBytes(PANEL.Message_KEY), Encoding.UTF8.GetBytes(PANEL.Message_IV));

                // Placeholders are {0} the URL-encoded activation code, {1} the decrypted
                // registered MAC (not encoded), and {2} a URL-encoded value from the check reply.
                string requestUrl = string.Format(
                    activateUrl,
                    HttpUtility.UrlEncode(activateCode),
                    registeredMacAddress,
                    HttpUtility.UrlEncode(checkResult[StringTable.GetString(8303)]));

                JsonValue activateResult = JsonValue.Parse(webClient.DownloadString(requestUrl));

                // On success, registry keys are cleared before the message, and the dialog returns
                // DialogResult.OK to its caller.
                if ((bool)activateResult[StringTable.GetString(8427)])
                {
                    mainForm.ClearRegistryKeys();
                    DialogResult successResult = MessageBox.Show(successMessage);

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }

                // Known result codes pick a fixed message, and the third code shows the text the
                // server sent. Any other code, including a missing one, falls through to the
                // generic failure message, and the dialog stays open.
                string resultCode = (string)activateResult[StringTable.GetString(8436)];
                if (resultCode == StringTable.GetString(30492))
                {
                    DialogResult alreadyUsedResult = MessageBox.Show(StringTable.GetString(30547));
                }
                else if (resultCode == StringTable.GetString(30519))
                {
                    DialogResult expiredResult = MessageBox.Show(StringTable.GetString(30598));
                }
                else if (resultCode == StringTable.GetString(30540))
                {
                    DialogResult serverMessageResult = MessageBox.Show((string)activateResult[StringTable.GetString(8497)]);
                }
                else
                {
                    DialogResult failedResult = MessageBox.Show(StringTable.GetString(30744));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(connectionErrorMessage);
            }

        }

        /// <summary>
        /// Must be called before the activate button is clicked, because the click calls this
        /// form's methods outside the try block.
        /// </summary>
        internal void SetMainForm(frmRelatiQMain form)
        {
            mainForm = form;
        }

        /// <summary>
        /// Supplies the encrypted DATA string that the click splits and decrypts.
        /// </summary>
        internal void SetDataParsed(DataParsed data)
        {
            dataParsed = data;
        }

        private void Form_Load(object sender, EventArgs e)
        {

        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            BeginDrag(sender, e);
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            DragMove(sender, e);
        }

        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            EndDrag();
        }

        /// <summary>
        /// Stores the press point in the sender's own coordinates, which DragMove uses as the
        /// anchor.
        /// </summary>
        private void BeginDrag(object sender, MouseEventArgs e)
        {
            isDragging = true;
            dragStart = e.Location;
        }

        /// <summary>
        /// Moves the form by the mouse's offset from the press point. For example, with the form at
        /// (100,100), a press at (10,10) and a move to (15,12), the form goes to (105,102).
        /// </summary>
        private void DragMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Puts a maximized window back to normal first, so the new Location takes effect.
                this.WindowState = FormWindowState.Normal;
                this.Location = new Point(this.Location.X - dragStart.X + e.X, this.Location.Y - dragStart.Y + e.Y);
                this.Update();
            }
        }

        private void EndDrag()
        {
            isDragging = false;
        }
    }
}
