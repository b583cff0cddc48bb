/*
 * Fetches a licence record from a remote service, decrypts and checks it, and keeps it on disk and
 * in the current user's registry, or reloads it from the registry instead. Each record is a string
 * that splits on PANEL.div into eight parts, and each part is decrypted with its own key and IV.
 * The parts come in a fixed order, and the fetch and the reload use the same order. A record
 * counts as valid only if its trial start forms a real date and time, and for a downloaded record
 * its status field must be positive. The cur strings record the last step reached, and that marker
 * goes into the error text.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using YellowLib;
using YellowUI.objects;
using System.Json;
using Microsoft.Win32;
using System.Web;

namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>The licence file: the activation writes the accepted server answer here and CheckLicense reads it.</summary>
        internal static readonly string LicenseFilePath = Path.Combine(Application.StartupPath, "Ccy680415567384103192138.kyj");

        /// <summary>
        /// Every failure ends in the outer catch: a network or JSON error, fewer than eight parts,
        /// a failed decryption, a short or bad timestamp, or a non-numeric status. In that case
        /// parseOK is false and ERRS holds the exception message with the cur marker.
        /// </summary>
        DataParsed FetchAndParseLicense()
        {
            DataParsed dt = new DataParsed();
            string cur = "655";
            try
            {
                // Two downloads are needed. The first returns JSON whose ENC74 entry is
                // URL-decoded and becomes a suffix. The licence request then goes to PrimaryText +
                // ClientId + that suffix.
                dynamic cfg = JsonValue.Parse(WebClient.DownloadString(string.Format(ApiUrlFormat, ClientId)));
                string url = string.Concat(PrimaryText, ClientId, HttpUtility.UrlDecode(cfg["ENC74"]));
                string v = WebClient.DownloadString(url);
                SpeedCsl.WriteLine(url);
                // BYTES holds the raw response before any parsing, so a rejected answer carries it
                // too. FetchAndStoreLicense writes it to the registry only when parseOK is set.
                dt.BYTES = Encoding.UTF8.GetBytes(v);
                cur = "673";
                // Parts past the eighth are ignored. With fewer than eight parts, the indexing
                // below throws IndexOutOfRangeException.
                string[] ss = Regex.Split(v, PANEL.div);
                byte[] b0 = StringToByteArray(ss[0]);
                byte[] b1 = StringToByteArray(ss[1]);
                byte[] b2 = StringToByteArray(ss[2]);
                byte[] b3 = StringToByteArray(ss[3]);
                byte[] b4 = StringToByteArray(ss[4]);
                byte[] b5 = StringToByteArray(ss[5]);
                byte[] b6 = StringToByteArray(ss[6]);
                byte[] b7 = StringToByteArray(ss[7]);

                cur = "689";

                // Field order: status, MAC address, e-mail, trial start, trial end, activation
                // code, version, message.
                string ISOK = CAES.DecryptStringFromBytes(b0, Encoding.UTF8.GetBytes(PANEL.ISOK_KEY), Encoding.UTF8.GetBytes(PANEL.ISOK_IV));
                string MACAddress = CAES.DecryptStringFromBytes(b1, Encoding.UTF8.GetBytes(PANEL.MACAddress_KEY), Encoding.UTF8.GetBytes(PANEL.MACAddress_IV));
                string EMail = CAES.DecryptStringFromBytes(b2, Encoding.UTF8.GetBytes(PANEL.EMail_KEY), Encoding.UTF8.GetBytes(PANEL.EMail_IV));
                string TrialStart = CAES.DecryptStringFromBytes(b3, Encoding.UTF8.GetBytes(PANEL.TrialStart_KEY), Encoding.UTF8.GetBytes(PANEL.TrialStart_IV));
                string TrialEnd = CAES.DecryptStringFromBytes(b4, Encoding.UTF8.GetBytes(PANEL.TrialEnd_KEY), Encoding.UTF8.GetBytes(PANEL.TrialEnd_IV));
                string ActivateCode = CAES.DecryptStringFromBytes(b5, Encoding.UTF8.GetBytes(PANEL.ActivateCode_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateCode_IV));
                string ActivateVersion = CAES.DecryptStringFromBytes(b6, Encoding.UTF8.GetBytes(PANEL.ActivateVersion_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateVersion_IV));
                string Message = CAES.DecryptStringFromBytes(b7, Encoding.UTF8.GetBytes(PANEL.Message_KEY), Encoding.UTF8.GetBytes(PANEL.Message_IV));

                cur = "741";

                // This list only feeds the console log, and the activation code is masked in it.
                List<string> clearValue = new List<string>();
                clearValue.Add(ISOK);
                clearValue.Add(MACAddress);
                clearValue.Add(EMail);
                clearValue.Add(TrialStart);
                clearValue.Add(TrialEnd);
                clearValue.Add("******");
                clearValue.Add(ActivateVersion);
                clearValue.Add(Message);

                cur = "895";
                SpeedCsl.WriteLine("下载解密结果");
                SpeedCsl.WriteLine(string.Join(Environment.NewLine, clearValue));
                cur = "901";
                SpeedCsl.WriteLine(string.Join(Environment.NewLine, clearValue));

                // TrialStart is read at fixed offsets: year 0–3, month 4–5, day 6–7, hour 8–9,
                // minute at MinuteOffset, second 12–13. A shorter string throws
                // ArgumentOutOfRangeException.
                string ss0 = TrialStart.Substring(0, 4);
                string ss1 = TrialStart.Substring(4, 2);
                string ss2 = TrialStart.Substring(6, 2);
                string ss3 = TrialStart.Substring(8, 2);
                string ss4 = TrialStart.Substring(MinuteOffset, 2);
                string ss5 = TrialStart.Substring(12, 2);

                // Building the DateTime checks the fields, because an out-of-range month, hour and
                // so on throws and fails the whole record.
                DateTime xxxx = new DateTime(int.Parse(ss0), int.Parse(ss1), int.Parse(ss2), int.Parse(ss3), int.Parse(ss4), int.Parse(ss5));
                cur = "919";
                // A status of 1 or more means the record was accepted. A status of 0 or less
                // returns the decrypted Message as the error instead.
                if (int.Parse(ISOK) > 0)
                {
                    dt.parseOK = true;
                    dt.DATA = v;
                    try
                    {
                        // A failed file write is swallowed, so the result stays parseOK.
                        File.WriteAllText(LicenseFilePath, v);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    dt.parseOK = false;
                    dt.ERRS = Message;
                }
            }
            catch (Exception ex)
            {
                dt.parseOK = false;
                // The error text is the exception message followed by the cur marker, with fixed
                // separators.
                dt.ERRS = ex.Message + "|\x7b2c|" + cur + "|\x884c|";
            }

            return dt;
        }

        internal DataParsed FetchAndStoreLicense()
        {
            DataParsed dt = FetchAndParseLicense();
            // When the parse failed, the empty array means nothing is written.
            foreach (string k in dt.parseOK ? PANEL.KEYS : new string[0])
            {
                // Each PANEL.KEYS entry is "subkey path|value name". CreateSubKey opens the
                // subkey, or creates it under HKEY_CURRENT_USER.
                Registry.CurrentUser.CreateSubKey(k.Split('|')[0]).SetValue(k.Split('|')[1], dt.BYTES);
            }
            return dt;
        }

        /// <summary>
        /// Tries each registry location in PANEL.KEYS order and returns the first record that fully
        /// decodes and has a valid trial start. The status field is decrypted here but not tested,
        /// unlike in the download path.
        /// </summary>
        private DataParsed LoadStoredLicense()
        {
            DataParsed dt = new DataParsed();
            List<string> clearValue = new List<string>();
            string pattern = PANEL.div;
            string cur = "89";
            bool tag = false;
            foreach (string k in PANEL.KEYS)
            {
                if (tag == true)
                    break;
                try
                {
                    RegistryKey rkey = Registry.CurrentUser.CreateSubKey(k.Split('|')[0]);
                    cur = "95";
                    // If the value is missing, GetValue returns null and GetString throws
                    // ArgumentNullException. A value of another type throws InvalidCastException.
                    // Either way the next location is tried.
                    byte[] b0 = (byte[])rkey.GetValue(k.Split('|')[1]);
                    cur = "101";
                    cur = "895";
                    string base64 = Encoding.UTF8.GetString(b0);
                    cur = "612";
                    // The stored record has the layout of the downloaded one. b1 to b8 here match
                    // b0 to b7 in FetchAndParseLicense, while b0 is the raw stored value.
                    string[] ss = Regex.Split(base64, pattern);
                    cur = "616";
                    byte[] b1 = StringToByteArray(ss[0]);
                    cur = "620";
                    byte[] b2 = StringToByteArray(ss[1]);
                    cur = "624";
                    byte[] b3 = StringToByteArray(ss[2]);
                    cur = "628";
                    byte[] b4 = StringToByteArray(ss[3]);
                    cur = "632";
                    byte[] b5 = StringToByteArray(ss[4]);
                    cur = "639";
                    byte[] b6 = StringToByteArray(ss[5]);
                    cur = "646";
                    byte[] b7 = StringToByteArray(ss[6]);
                    cur = "653";
                    byte[] b8 = StringToByteArray(ss[7]);
                    cur = "658";
                    string ISOK = CAES.DecryptStringFromBytes(b1, Encoding.UTF8.GetBytes(PANEL.ISOK_KEY), Encoding.UTF8.GetBytes(PANEL.ISOK_IV));
                    string MACAddress = CAES.DecryptStringFromBytes(b2, Encoding.UTF8.GetBytes(PANEL.MACAddress_KEY), Encoding.UTF8.GetBytes(PANEL.MACAddress_IV));
                    string EMail = CAES.DecryptStringFromBytes(b3, Encoding.UTF8.GetBytes(PANEL.EMail_KEY), Encoding.UTF8.GetBytes(PANEL.EMail_IV));
                    string TrialStart = CAES.DecryptStringFromBytes(b4, Encoding.UTF8.GetBytes(PANEL.TrialStart_KEY), Encoding.UTF8.GetBytes(PANEL.TrialStart_IV));
                    string TrialEnd = CAES.DecryptStringFromBytes(b5, Encoding.UTF8.GetBytes(PANEL.TrialEnd_KEY), Encoding.UTF8.GetBytes(PANEL.TrialEnd_IV));
                    string ActivateCode = CAES.DecryptStringFromBytes(b6, Encoding.UTF8.GetBytes(PANEL.ActivateCode_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateCode_IV));
                    string ActivateVersion = CAES.DecryptStringFromBytes(b7, Encoding.UTF8.GetBytes(PANEL.ActivateVersion_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateVersion_IV));
                    string Message = CAES.DecryptStringFromBytes(b8, Encoding.UTF8.GetBytes(PANEL.Message_KEY), Encoding.UTF8.GetBytes(PANEL.Message_IV));
                    cur = "685";
                    clearValue = new List<string>();
                    clearValue.Add(ISOK);
                    clearValue.Add(MACAddress);
                    clearValue.Add(EMail);
                    clearValue.Add(TrialStart);
                    clearValue.Add(TrialEnd);
                    clearValue.Add("******");
                    clearValue.Add(ActivateVersion);
                    clearValue.Add(Message);
                    cur = "690";
                    SpeedCsl.WriteLine("本地解密结果");
                    SpeedCsl.WriteLine(string.Join(Environment.NewLine, clearValue));

                    string ss0 = TrialStart.Substring(0, 4);
                    string ss1 = TrialStart.Substring(4, 2);
                    string ss2 = TrialStart.Substring(6, 2);
                    string ss3 = TrialStart.Substring(8, 2);
                    string ss4 = TrialStart.Substring(MinuteOffset, 2);
                    string ss5 = TrialStart.Substring(12, 2);
                    cur = "718";
                    // This is the same timestamp check as in the download path, so a record that
                    // fails it moves the loop to the next location.
                    DateTime ffff = new DateTime(int.Parse(ss0), int.Parse(ss1), int.Parse(ss2), int.Parse(ss3), int.Parse(ss4), int.Parse(ss5));

                    tag = true;
                    dt.parseOK = true;
                    dt.BYTES = b0;
                    dt.DATA = base64;
                    cur = "725";
                    // The first readable record is rewritten to every location, so the other
                    // locations hold a copy again after a successful load.
                    StoreLicenseBytes(b0);
                    cur = "730";
                    return dt;
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The file is overwritten on each failure, so it keeps only the message
                        // from the last failed location.
                        File.WriteAllText(Application.StartupPath + "\\Data\x3039\x3031.txt", ex.Message);
                    }
                    catch { }
                    continue;
                }
            }

            // Reached when every location fails or PANEL.KEYS is empty. cur holds the marker from
            // the last attempt.
            dt.parseOK = false;
            dt.ERRS = "\x672a\x627e\x5230\x89e3\x5bc6\x7801\x6587\x4ef6\x3002|\x7b2c|\x7b2c" + cur;
            return dt;
        }

        /// <summary>
        /// Writes the same bytes under every PANEL.KEYS location, using the same "subkey|value"
        /// split as FetchAndStoreLicense.
        /// </summary>
        private void StoreLicenseBytes(byte[] licenseBytes)
        {
            foreach (string k in PANEL.KEYS)
            {
                Registry.CurrentUser.CreateSubKey(k.Split('|')[0]).SetValue(k.Split('|')[1], licenseBytes);
            }
        }

        /// <summary>
        /// Uses the same config download as FetchAndParseLicense, but the target is SecondaryText +
        /// the decoded ENC74 suffix, without ClientId. The response is ignored. The method returns
        /// true only if both requests succeed, and any exception gives false.
        /// </summary>
        internal bool NotifyRemoteServer()
        {
            try
            {
                dynamic cfg = JsonValue.Parse(WebClient.DownloadString(string.Format(ApiUrlFormat, ClientId)));
                string url = string.Concat(SecondaryText, HttpUtility.UrlDecode(cfg["ENC74"]));
                WebClient.DownloadString(url);
                return true;
            }
            catch (Exception ex) { return false; }
        }
    }
}
