/*
 * Decides at startup whether the program may run by decoding an eight-field license string and
 * acting on its status field. CheckLicense takes an already parsed license and, if that parse
 * failed, falls back to reading key.config beside the executable through ReadLicenseFile. Both
 * methods split the text on PANEL.div, turn each hex field into bytes with StringToByteArray and
 * decrypt each field with its own key and IV pair from PANEL. Depending on the status field,
 * CheckLicense compares the licensed machine address with this PC's network adapters, checks the
 * trial end against CurrentDate, and then either sets licenseState and StatusText or ends the UI
 * thread.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using YellowLib;
using YellowUI.objects;

namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        #region -------------- LICENSE CHECK PARTS -------------------

        /// <summary>
        /// Reads the status, machine address and trial dates from parsed.DATA. Status 2 means a
        /// full activation and 1 means a trial; both need a local adapter address equal to the
        /// licensed one. Status 0 shows an invalid-license message and exits. Any other number
        /// matches no case, so the method returns without changing licenseState.
        /// </summary>
        private void CheckLicense(DataParsed parsed)
        {
            // When the caller's parse failed, the license file replaces parsed, but only if the
            // file exists. The "input error" entry is added to Messages in either case.
            if (!parsed.parseOK)
            {
                //입력오류

                if (System.IO.File.Exists(Application.StartupPath + @"\key.config"))
                {
                    parsed = ReadLicenseFile(Application.StartupPath + @"\key.config");
                }
                Messages.Add("입력오류");
            }

            // The field order is fixed by position: 0 status, 1 machine address, 2 e-mail, 3 trial
            // start, 4 trial end, 5 activation code, 6 version, 7 message. A string with fewer
            // than eight parts throws IndexOutOfRangeException on the first missing index.
            string[] split1 = System.Text.RegularExpressions.Regex.Split(parsed.DATA, PANEL.div);

            byte[] ISOKBytes = StringToByteArray(split1[0]);
            byte[] MacAddrBytes = StringToByteArray(split1[1]);
            byte[] MyEMailBytes = StringToByteArray(split1[2]);
            byte[] MyTrialStartBytes = StringToByteArray(split1[3]);
            byte[] MyTrialEndBytes = StringToByteArray(split1[4]);
            byte[] ActivateCodeBytes = StringToByteArray(split1[5]);
            byte[] ActivateVersionBytes = StringToByteArray(split1[6]);
            byte[] ActivateMSGBytes = StringToByteArray(split1[7]);

            // Each field uses its own key and IV, so a field cannot be decrypted with another
            // field's pair. Of these values, only the status, address and two dates are read later
            // in this method.
            string ISOK = CAES.DecryptStringFromBytes(ISOKBytes, Encoding.UTF8.GetBytes(PANEL.ISOK_KEY), Encoding.UTF8.GetBytes(PANEL.ISOK_IV));
            string MacAddr = CAES.DecryptStringFromBytes(MacAddrBytes, Encoding.UTF8.GetBytes(PANEL.MACAddress_KEY), Encoding.UTF8.GetBytes(PANEL.MACAddress_IV));
            string MyEMail = CAES.DecryptStringFromBytes(MyEMailBytes, Encoding.UTF8.GetBytes(PANEL.EMail_KEY), Encoding.UTF8.GetBytes(PANEL.EMail_IV));
            string MyTrialStart = CAES.DecryptStringFromBytes(MyTrialStartBytes, Encoding.UTF8.GetBytes(PANEL.TrialStart_KEY), Encoding.UTF8.GetBytes(PANEL.TrialStart_IV));
            string MyTrialEnd = CAES.DecryptStringFromBytes(MyTrialEndBytes, Encoding.UTF8.GetBytes(PANEL.TrialEnd_KEY), Encoding.UTF8.GetBytes(PANEL.TrialEnd_IV));
            string ActivateCode = CAES.DecryptStringFromBytes(ActivateCodeBytes, Encoding.UTF8.GetBytes(PANEL.ActivateCode_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateCode_IV));
            string ActivateVersion = CAES.DecryptStringFromBytes(ActivateVersionBytes, Encoding.UTF8.GetBytes(PANEL.ActivateVersion_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateVersion_IV));
            string ActivateMSG = CAES.DecryptStringFromBytes(ActivateMSGBytes, Encoding.UTF8.GetBytes(PANEL.Message_KEY), Encoding.UTF8.GetBytes(PANEL.Message_IV));

            // Trial dates are 14-digit stamps laid out year(4) month(2) day(2) hour(2) minute(2)
            // second(2), with the minute read at MinuteOffset. A shorter string makes Substring
            // throw, and non-digits make int.Parse throw.
            var trials = MyTrialStart.Substring(0, 4);
            var trialm = MyTrialStart.Substring(4, 2);
            var trialday = MyTrialStart.Substring(6, 2);
            var trialhour = MyTrialStart.Substring(8, 2);
            var trialm2 = MyTrialStart.Substring(MinuteOffset, 2);
            var triales = MyTrialStart.Substring(12, 2);

            var TrialStart = new DateTime(int.Parse(trials), int.Parse(trialm), int.Parse(trialday), int.Parse(trialhour), int.Parse(trialm2), int.Parse(triales));

            trials = MyTrialEnd.Substring(0, 4);
            trialm = MyTrialEnd.Substring(4, 2);
            trialday = MyTrialEnd.Substring(6, 2);
            trialhour = MyTrialEnd.Substring(8, 2);
            trialm2 = MyTrialEnd.Substring(MinuteOffset, 2);
            triales = MyTrialEnd.Substring(12, 2);

            var TrialEnd = new DateTime(int.Parse(trials), int.Parse(trialm), int.Parse(trialday), int.Parse(trialhour), int.Parse(trialm2), int.Parse(triales));

            // Adapters that report an empty physical address, such as some virtual or loopback
            // interfaces, are skipped. Only real addresses are compared with the license.
            List<string> MacAddrString = new List<string> { };
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (!nic.GetPhysicalAddress().ToString().Equals(""))
                {
                    MacAddrString.Add(nic.GetPhysicalAddress().ToString());
                }
            }
            int MacCount = 0;
            // int.Parse throws FormatException if the decrypted status is not a whole number.
            switch (int.Parse(ISOK))
            {
                case 2:
                    // Both ClientId branches run the same address comparison. They differ only in
                    // whether the dialog result is kept.
                    if (ClientId != "")
                    {
                        MacCount = 0;
                        foreach (string current in MacAddrString)
                        {
                            // CRLF is removed from the licensed address before each comparison, so
                            // a line break stored with it does not block a match. Comparison is
                            // exact and case-sensitive against PhysicalAddress.ToString(), which
                            // has no separators.
                            if (current == MacAddr.Replace("\r\n", string.Empty))
                            {
                                MacCount += 1;
                            }

                        }
                        if (MacCount == 0)
                        {
                            DialogResult pop = MessageBox.Show("라이센스에 문제가 발생했습니다.\r\n해당 PC의 네트웍 어뎁터를 포함한 모든 어뎁터와 정보가 변경되면 .. 프로그램을 사용할수 없습니다.(コードを生成したPCと、プログラムを使用するPCのMACアドレスを含めた全てのネットワーク情報が相違する..プログラムを利用できなくなります。)");
                            Messages.Add("라이센스에 문제가 발생했습니다.\r\n해당 PC의 네트웍 어뎁터를 포함한 모든 어뎁터와 정보가 변경되면 .. 프로그램을 사용할수 없습니다.(コードを生成したPCと、プログラムを使用するPCのMACアドレスを含めた全てのネットワーク情報が相違する..プログラムを利用できなくなります。)");
                            // ExitThread ends the message loop, and the return stops the method
                            // before licenseState is set.
                            Application.ExitThread();
                            return;

                        }
                    }
                    else
                    {
                        MacCount = 0;
                        foreach (string current in MacAddrString)
                        {
                            if (current == MacAddr.Replace("\r\n", string.Empty))
                            {
                                MacCount += 1;
                            }

                        }
                        if (MacCount == 0)
                        {
                            MessageBox.Show("라이센스에 문제가 발생했습니다.\r\n해당 PC의 네트웍 어뎁터를 포함한 모든 어뎁터와 정보가 변경되면 .. 프로그램을 사용할수 없습니다.(コードを生成したPCと、プログラムを使用するPCのMACアドレスを含めた全てのネットワーク情報が相違する..プログラムを利用できなくなります。)");
                            Messages.Add("라이센스에 문제가 발생했습니다.\r\n해당 PC의 네트웍 어뎁터를 포함한 모든 어뎁터와 정보가 변경되면 .. 프로그램을 사용할수 없습니다.(コードを生成したPCと、プログラムを使用するPCのMACアドレスを含めた全てのネットワーク情報が相違する..プログラムを利用できなくなります。)");
                            Application.ExitThread();
                            return;
                        }
                    }
                    StatusText = "1년 동안 정품 인증되었습니다.\r\n";
                    // Only this path marks the license as activated and clears IsTrialLicense. In
                    // silent mode it also sets ExitRequested, so the caller can stop once
                    // activation is confirmed.
                    licenseState = frmRelatiQMain.LicenseState.ACTIVATED;
                    IsTrialLicense = false;
                    if (IsSilentMode)
                    {
                        ExitRequested = true;
                    }
                    break;

                case 1:
                    if (ClientId != "")
                    {
                        MacCount = 0;
                        foreach (string current in MacAddrString)
                        {
                            if (current == MacAddr.Replace("\r\n", string.Empty))
                            {
                                MacCount += 1;
                            }

                        }
                        if (MacCount == 0)
                        {
                            // The error text includes ClientId and the licensed address. A zero
                            // match count for a trial license is reported with the expired-trial
                            // wording.
                            DialogResult pop = MessageBox.Show("체험판이 만료되었습니다..(二人キーの期間が満了しました.。)\r\n※이메일(LICENSE HOLDER): " + ClientId + "\r\n※MachineID: " + MacAddr);
                            Messages.Add("체험판이 만료되었습니다..(二人キーの期間が満了しました.。)\r\n※이메일(LICENSE HOLDER): " + ClientId + "\r\n※MachineID: " + MacAddr);

                            StartupForm pfrm = new StartupForm();
                            pfrm.SetParentForm(this);
                            pfrm.CheckForUpdate();
                            // Whether StartupForm returns OK or not, this path ends in ExitThread.
                            // OK only adds a notice asking the user to install a full or trial
                            // code before exiting.
                            DialogResult popresult = pfrm.ShowDialog();
                            if (popresult != DialogResult.OK)
                            {
                                Application.ExitThread();
                                return;

                            }

                            DialogResult notice = MessageBox.Show("다음 부텅정상인증 또는 체험판 라이센스 코드를 설치해 주십시오..(二人キーの期間が満了しました。お知らせ下さい)");
                            Application.ExitThread();
                            return;

                        }
                    }
                    else
                    {
                        MacCount = 0;
                        foreach (string current in MacAddrString)
                        {
                            if (current == MacAddr.Replace("\r\n", string.Empty))
                            {
                                MacCount += 1;
                            }

                        }
                        if (MacCount == 0)
                        {
                            DialogResult pop = MessageBox.Show("체험판이 만료되었습니다..(二人キーの期間が満了しました.。)\r\n※이메일(LICENSE HOLDER): ");
                            Messages.Add("체험판이 만료되었습니다.(二人キーの期間が満了しました。)");

                            StartupForm pfrm = new StartupForm();
                            pfrm.SetParentForm(this);
                            pfrm.CheckForUpdate();
                            DialogResult popresult = pfrm.ShowDialog();
                            if (popresult != DialogResult.OK)
                            {
                                Application.ExitThread();
                                return;

                            }

                            DialogResult notice = MessageBox.Show("다음 부텅정상인증 또는 체험판 라이센스 코드를 설치해 주십시오..(二人キーの期間が満了しました。お知らせ下さい)");
                            Application.ExitThread();
                            return;

                        }
                    }
                    // The trial check runs only after the machine address has matched. The trial
                    // start date is parsed but not used in this comparison.
                    if (CurrentDate > TrialEnd)
                    {
                        MessageBox.Show("체험판이 만료되었습니다.(二人キーの期間が満了しました。)\r\n체험판 종료일: " + TrialEnd.ToString("yyyy년MM월dd일 HH시mm분ss초"));
                        Messages.Add(("체험판이 만료되었습니다.(二人キーの期間が満了しました。)\r\n체험판 종료일: " + TrialEnd.ToString("yyyy년MM월dd일 HH시mm분ss초")));
                        StartupForm pfrm = new StartupForm();
                        pfrm.SetParentForm(this);
                        pfrm.CheckForUpdate();
                        DialogResult popresult = pfrm.ShowDialog();
                        if (popresult != DialogResult.OK)
                        {
                            Application.ExitThread();
                            return;

                        }
                        MessageBox.Show("다음 부텅정상인증 또는 체험판 라이센스 코드를 설치해 주십시오..(二人キーの期間が満了しました。お知らせ下さい)");
                        Application.ExitThread();
                        return;
                    }
                    else
                    {

                        // TotalDays is fractional, so 36 hours left is shown as 1.5 days. The
                        // number follows the current culture's decimal format.
                        var dt = TrialEnd - CurrentDate;
                        StatusText = "남은 체험판 기간: " + dt.TotalDays.ToString() + "일.\r\n";
                        licenseState = frmRelatiQMain.LicenseState.TRIAL;
                    }
                    break;

                case 0:
                    // Status 0 shows the message and ends the thread; the break leaves
                    // licenseState as it was.
                    DialogResult popup = MessageBox.Show("라이센스 코드가 만료되었거나 유효하지 않습니다.(二人キーが失効またはなさ。)");
                    Application.ExitThread();
                    break;
            }
        }

        /// <summary>
        /// Reads two hex digits at each even index. For example, "0AFF" gives indices 0 and 2 and
        /// the bytes 0x0A and 0xFF. An odd length makes the last Substring(x, 2) run past the end
        /// and throw. A non-hex pair makes Convert.ToByte throw FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => (x % 2) == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        /// <summary>
        /// Builds a DataParsed from the license file text. BYTES holds the file's raw UTF-8 bytes.
        /// parseOK and DATA are set only when the decrypted status is positive. Otherwise ERRS
        /// carries the decrypted message field so the caller can show why the license was refused.
        /// </summary>
        private DataParsed ReadLicenseFile(string path)
        {
            DataParsed result = new DataParsed();
            string original = System.IO.File.ReadAllText(path);
            result.BYTES = Encoding.UTF8.GetBytes(original);

            // Uses the same split and field positions as CheckLicense, so the file must have the
            // same eight-part layout that CheckLicense expects in DATA.
            string[] split1 = System.Text.RegularExpressions.Regex.Split(original, PANEL.div);

            byte[] ISOKBytes = StringToByteArray(split1[0]);
            byte[] MacAddrBytes = StringToByteArray(split1[1]);
            byte[] MyEMailBytes = StringToByteArray(split1[2]);
            byte[] MyTrialStartBytes = StringToByteArray(split1[3]);
            byte[] MyTrialEndBytes = StringToByteArray(split1[4]);
            byte[] ActivateCodeBytes = StringToByteArray(split1[5]);
            byte[] ActivateVersionBytes = StringToByteArray(split1[6]);
            byte[] ActivateMSGBytes = StringToByteArray(split1[7]);

            string ISOK = CAES.DecryptStringFromBytes(ISOKBytes, Encoding.UTF8.GetBytes(PANEL.ISOK_KEY), Encoding.UTF8.GetBytes(PANEL.ISOK_IV));
            string MacAddr = CAES.DecryptStringFromBytes(MacAddrBytes, Encoding.UTF8.GetBytes(PANEL.MACAddress_KEY), Encoding.UTF8.GetBytes(PANEL.MACAddress_IV));
            string MyEMail = CAES.DecryptStringFromBytes(MyEMailBytes, Encoding.UTF8.GetBytes(PANEL.EMail_KEY), Encoding.UTF8.GetBytes(PANEL.EMail_IV));
            string MyTrialStart = CAES.DecryptStringFromBytes(MyTrialStartBytes, Encoding.UTF8.GetBytes(PANEL.TrialStart_KEY), Encoding.UTF8.GetBytes(PANEL.TrialStart_IV));
            string MyTrialEnd = CAES.DecryptStringFromBytes(MyTrialEndBytes, Encoding.UTF8.GetBytes(PANEL.TrialEnd_KEY), Encoding.UTF8.GetBytes(PANEL.TrialEnd_IV));
            string ActivateCode = CAES.DecryptStringFromBytes(ActivateCodeBytes, Encoding.UTF8.GetBytes(PANEL.ActivateCode_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateCode_IV));
            string ActivateVersion = CAES.DecryptStringFromBytes(ActivateVersionBytes, Encoding.UTF8.GetBytes(PANEL.ActivateVersion_KEY), Encoding.UTF8.GetBytes(PANEL.ActivateVersion_IV));
            string ActivateMSG = CAES.DecryptStringFromBytes(ActivateMSGBytes, Encoding.UTF8.GetBytes(PANEL.Message_KEY), Encoding.UTF8.GetBytes(PANEL.Message_IV));


            List<string> list = new List<string> { ISOK, MacAddr, MyEMail, MyTrialStart, MyTrialEnd, ActivateCode, ActivateVersion, ActivateMSG };

            // Writes all eight decrypted values to SpeedCsl, one per line.
            SpeedCsl.WriteLine("decrypted: ===============");
            SpeedCsl.WriteLine(string.Join(Environment.NewLine, list));
            SpeedCsl.WriteLine(string.Join(Environment.NewLine, list));

            // The trial start is parsed only for its side effect: a malformed start stamp throws
            // here before a result is returned.
            var trials = MyTrialStart.Substring(0, 4);
            var trialm = MyTrialStart.Substring(4, 2);
            var trialday = MyTrialStart.Substring(6, 2);
            var trialhour = MyTrialStart.Substring(8, 2);
            var trialminute = MyTrialStart.Substring(MinuteOffset, 2);
            var trialsec = MyTrialStart.Substring(12, 2);

            var TrialStart = new DateTime(int.Parse(trials), int.Parse(trialm), int.Parse(trialday), int.Parse(trialhour), int.Parse(trialminute), int.Parse(trialsec));

            // Status 1 (trial) and 2 (activated) both count as a good parse. Whether the trial has
            // expired is judged later, in CheckLicense.
            if (int.Parse(ISOK) > 0)
            {
                result.parseOK = true;
                // DATA receives the full file text unchanged, still encrypted. CheckLicense can
                // then split and decrypt it again.
                result.DATA = string.Join("", original);
            }
            else
            {
                result.parseOK = false;
                result.ERRS = ActivateMSG;
            }

            return result;
        }
        #endregion
    }
}
