/*
 * Runs the main window's lifecycle and its top-menu, project-tab and licensing helpers. On
 * startup, stored settings are loaded into GlobalSettings, the splash is shown modally and the
 * license is checked before any file is opened. New projects go into projectViews, contentPanel
 * and the bottom tab bar, and activeProject2 tracks the current one. The keyboard hook is hooked
 * up when the form is shown and released on exit. Trial dates are kept encrypted in several
 * registry values listed in PANEL.DKEYS and are only ever moved forward.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using YellowLib;
using App.Images;

namespace SpeedERD
{
    public partial class frmRelatiQMain : XtraForm
    {
        /// <summary>
        /// 폼을 벗어날 때 키보드 후킹을 해제함
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleExit(object sender, EventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine("frmGEQmain_activated 함수 실행");
            // Handlers come off before Uninstall so no key event reaches this form once it has
            // lost focus; removing a handler that was never added does nothing.
            keyboardHook.KeyDown -= OnKeyPressed;
            keyboardHook.KeyUp -= HandleKeyboardHookKey;
            keyboardHook.Uninstall();

            activeProject2.NotifyCanvasDeactivated();
        }

        /// <summary>
        /// new폼으로 이용할 starting 이미지 보여주는 용도
        /// </summary>
        private void ShowSplash()
        {
            // 폼 프리징 방지
            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread, and the return stops the worker thread
                // from creating a form.
                Invoke(new Action(ShowSplash));
                return;
            }

            splashForm = new frmSplash(this);
            splashForm.Show();
            splashForm.TopMost = true;
        }

        /// <summary>
        /// 시작 시 설정을 불러오고 스플래시 화면을 표시함
        /// </summary>
        private void OnStartup(object sender, EventArgs e)
        {
            LoadConfig();

            projectView.HideProject();
            Hide();
            splashForm = new frmSplash(this);
            // The splash blocks here until it closes, so the license check and project setup below
            // run only after it is dismissed.
            DialogResult result = splashForm.ShowDialog();
            splashForm.TopMost = true;

            CheckLicense2();

            // projectView must become the active project before OpenFile, which works on the
            // project set up here.
            activeProject2 = projectView;
            projectView.InitializeFromMain(this);
            projectView.HideProject();

            // A file handed over before startup is opened straight away instead of showing the
            // project start dialog.
            if (pendingOpenFile != "")
            {
                OpenFile(pendingOpenFile);
            }
        }

        /// <summary>
        /// 암호화된 사용자 설정 파일을 읽어 전역 설정에 반영함
        /// </summary>
        private void LoadConfig()
        {
            // With no config file, GlobalSettings keep whatever values they already had.
            if (File.Exists(configFilePath))
            {
                // The file holds Base64 ciphertext that is decrypted with a key taken from the
                // string resources and then deserialized as JSON; a corrupt file or wrong key
                // throws out of startup.
                Config config = JsonConvert.DeserializeObject<Config>(CAES.decryptFromBase64ToString(File.ReadAllText(configFilePath), Lookup.StringResources.Get(23945)));

                GlobalSettings.DefaultZoom = config.DefaultZoom;
                GlobalSettings.IsAllTimeEditMode = config.AllTimeEditModeWhenStart;
                GlobalSettings.RefLineDesignStyle = config.RefLineDesignStyle;
                GlobalSettings.UseGPT = config.UseGPT;
                GlobalSettings.GPTApiKey = config.GPTApiKey;
            }
        }

        /// <summary>
        /// new 폼으로 이용할 컨트롤 세팅
        /// </summary>
        private void CreateNewProject()
        {
            // A failure while resetting the old project's status is ignored so creating the new
            // project can go on.
            try
            {
                activeProject2.SetStatus("");
            }
            catch { }
            activeProject2.HideProject();

            ucProject newPro = new ucProject();
            activeProject2 = newPro;
            // A LIST-type project is hidden and gets no bottom tab (see the check further down),
            // but it still joins projectViews and contentPanel.
            if (_newProjectInfo.type == DatabaseType.LIST)
            {
                activeProject2.HideProject();
            }

            // The tick count gives each control a distinct Name even when several are created in
            // the same session.
            newPro.Name = "ucProject_" + DateTime.Now.Ticks.ToString();
            newPro.FileName = string.Empty;
            newPro.InitializeFromMain(this);

            projectViews.Add(newPro);
            contentPanel.Controls.Add(newPro);
            ShowOnlyProjectView(newPro);
            newPro.Dock = DockStyle.Fill;

            foreach (var item in bottomProjects)
            {
                item.SetDefaultProjectButtonStyle();
            }

            bottomProjectInfo version = new bottomProjectInfo();
            version.SetProject(ref newPro);
            version.SetMainForm(this);
            version.SetVersionLabel();
            version.Dock = DockStyle.Left;
            version.Width = 150;

            if (_newProjectInfo.type != DatabaseType.LIST)
            {
                bottomProjects.Add(version);
            }
            // The list is reversed only while its tabs are added to bottomPanel2, then reversed
            // back, so bottomProjects keeps its original order while the docked tabs are added in
            // reverse.
            bottomProjects.Reverse();
            foreach (bottomProjectInfo item in bottomProjects)
            {
                bottomPanel2.Controls.Add(item);
            }
            bottomProjects.Reverse();

            //프로젝트에 하단 패널 할당
            newPro.AddPanelToContainer(ref bottomPanel2);

            ReloadProjectMenu();
            // A freshly created project starts unsaved.
            activeProject2.IsSaved = false;
        }

        /// <summary>
        /// project start 폼으로 표시
        /// blank 컨트롤로 만들 것인지, default structure 컨트롤로 만들 것인지 선택 할 수 있음
        /// 확인 시 CreateNewProject()로 컨트롤 생성됨
        /// </summary>
        internal bool ShowProjectStart(bool isCleaned = false)
        {
            // The start form is created once and reused on later calls.
            if (projectStartForm == null)
            {
                projectStartForm = new frmProjectStart();
            }
            projectStartForm.SetMainForm(this);
            projectStartForm.Owner = this;
            DialogResult result = projectStartForm.ShowDialog();
            if (result == DialogResult.OK)
            {
                // NoNameCount goes up before CreateNewProject so the new project can use the
                // updated count.
                NoNameCount++;
                CreateNewProject();
                // A project waiting in activeProject is shown after the new one is built and then
                // cleared, so it is shown once only.
                if (activeProject != null)
                {
                    ShowProject(activeProject, true);
                    activeProject = null;
                }

                return true;
            }
            else if (result == DialogResult.Abort)
            {
                // Abort is the only result that returns false; OK and every other result return
                // true.
                activeProject2.SetStatus("Cancelled");


                return false;
            }
            return true;
        }

        /// <summary>
        /// [project] 버튼 클릭
        /// </summary>
        private void OnProjectMenuClick(object sender, EventArgs e)
        {
            // When a file is pending, the start dialog is skipped and only the button highlight
            // changes.
            if (pendingOpenFile == "")
            {
                // A false result (Abort) leaves the button styles as they were.
                if (!ShowProjectStart(false))
                {
                    return;
                }
            }
            ResetButtonStyles();
            ProjectButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
            ProjectButton.ForeColor = highlightColor;
        }

        /// <summary>
        /// [project] 메뉴 선택
        /// </summary>
        private void SelectProjectsMenu(object sender, EventArgs e)
        {
            ResetButtonStyles();
            ProjectButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
            ProjectButton.ForeColor = highlightColor;

            // Every open project, not only the active one, has its status cleared so they all show
            // the same mode.
            foreach (ucProject item in projectViews)
            {
                item.SetStatus("");
            }

            // defaultStatusText records the selected mode; OnAboutClick reads it to decide which
            // button to re-highlight.
            defaultStatusText = "";
            activeProject2.SetStatus("");
            activeProject2.ReSizeActive();
        }

        internal void ReloadProjectMenu()
        {
            // Null sender and args are fine because SelectProjectsMenu ignores both.
            SelectProjectsMenu(null, null);
        }

        /// <summary>
        /// [report] 버튼 클릭
        /// </summary>
        private void OnReportClick(object sender, EventArgs e)
        {
            ResetButtonStyles();
            ReportButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
            ReportButton.ForeColor = highlightColor;

            foreach (ucProject item in projectViews)
            {
                // Same pattern as SelectProjectsMenu, with "Report" as the mode for every project
                // and as defaultStatusText.
                item.SetStatus("Report");
            }

            defaultStatusText = "Report";
            activeProject2.SetStatus("Report");
            activeProject2.ReSizeActive();
        }

        /// <summary>
        /// [about] 버튼 클릭
        /// </summary>
        private void OnAboutClick(object sender, EventArgs e)
        {
            ResetButtonStyles();
            AboutButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
            AboutButton.ForeColor = highlightColor;
            frmAbout frmAbout = new frmAbout();
            frmAbout.SetMainForm(this);
            frmAbout.Owner = this;
            frmAbout.SetFileName(StatusText);
            frmAbout.ApplyLicenseState(licenseState);
            DialogResult result = frmAbout.ShowDialog();
            // After the modal About form closes, all highlights are cleared and then restored from
            // defaultStatusText.
            ResetButtonStyles();

            // A top button is re-highlighted only when the lowercased defaultStatusText equals one
            // of these three values; any other value leaves all buttons in their reset style.
            switch (defaultStatusText.ToLower())
            {
                case "_newitembtn":
                    HomeButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
                    HomeButton.ForeColor = highlightColor;
                    break;
                case "_openitembtn":
                    ProjectButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
                    ProjectButton.ForeColor = highlightColor;
                    break;
                case "_saveitembtn":
                    ReportButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
                    ReportButton.ForeColor = highlightColor;
                    break;
            }
            activeProject2.ReSizeActive();
        }

        /// <summary>
        /// 뒤로가기, 앞으로가기 번튼을 위한 키보드 이벤트 시작
        /// </summary>
        private void OnFormShown(object sender, EventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine("frmRelatiQMain : BackBtnDown 함수 실행");
            // This pairs with HandleExit, which removes the same two handlers and uninstalls the
            // hook.
            keyboardHook.KeyDown += OnKeyPressed;
            keyboardHook.KeyUp += HandleKeyboardHookKey;
            keyboardHook.Install();
            activeProject2?.BringSmallViewToFront();
        }

        private void OnStartupCompleted(object sender, EventArgs e)
        {
            // Reuses the maximize button handler so the window opens maximized once startup
            // finishes.
            OnMaximizeClick(null, null);
        }

        /// <summary>
        /// 폼을 종료할 때 열린 프로젝트를 모두 닫음
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // A copy is looped over so that any change CloseProject makes to bottomProjects cannot
            // break the enumeration.
            foreach (bottomProjectInfo item in new List<bottomProjectInfo>(bottomProjects))
            {
                CloseProject(item, item._parent);
            }
        }

        internal void PrepareLayout()
        {
        }

        private byte[] EncryptToBytes(string encryptedString)
        {
            List<byte> returnValue = new List<byte>();

            try
            {
                // The CAES Base64 output is UTF-8 encoded and Base64 encoded again, so the bytes
                // returned are the UTF-8 form of a double-Base64 string.
                string b64String = CAES.encryptFromStringToBse64(encryptedString);
                string b64Strig2 = Convert.ToBase64String(Encoding.UTF8.GetBytes(b64String));                 // 2중으로 b64 변환하여 Char 배열 추가
                byte[] tempByte = Encoding.UTF8.GetBytes(b64Strig2);
                returnValue.AddRange(tempByte);
            }
            catch (Exception e)
            {
                // On failure, the empty array collected so far is returned.
                LogMessage("Failed to encrypt license info " + e.Message);
            }
            return returnValue.ToArray();
        }
        private string DecryptFromBytes(byte[] encryptedBytes)
        {
            string returnValue = string.Empty;

            try
            {
                // This reverses EncryptToBytes: decode the outer Base64 to get the inner Base64
                // text, then CAES decrypts that; any failure is logged and an empty string is
                // returned.
                byte[] tempByte = Convert.FromBase64String(Encoding.UTF8.GetString(encryptedBytes));
                returnValue = CAES.decryptFromBase64ToString(Encoding.UTF8.GetString(tempByte));
            }
            catch (Exception e)
            {
                LogMessage("Failed to decrypt license info " + e.Message);
            }

            return returnValue;
        }

        // 디버그 정보 출력시 UI 쓰레드 관리
        private void LogMessage(string msg)
        {
            // 폼 프리징 방지
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has written the message.
                Invoke(new Action<string>(LogMessage), msg);
                return;
            }
            YellowLib.SpeedCsl.WriteLine(msg);
        }

        private void CheckLicense2()
        {
            // The live license check runs before the stored license is checked.
            CheckLicense();
            CheckStoredLicense();
        }

        private void CheckTrialDate(ref DateTime date)
        {
            bool isFirstTry = false;
            // Each DKEYS entry is "subkey path|value name"; the first entry that reads and parses
            // sets isFirstTry, and the check at the top of the next pass stops the loop.
            foreach (string skey in YellowUI.objects.PANEL.DKEYS)
            {
                if (isFirstTry)
                {
                    break;
                }

                try
                {
                    // CreateSubKey opens the subkey, or creates it if it is missing; a missing
                    // value, a failed decrypt or a short string throws and moves the loop on to
                    // the next entry.
                    string keyValue = CAES.DecryptStringFromBytes((byte[])Microsoft.Win32.Registry.CurrentUser.CreateSubKey(skey.Split('|')[0]).GetValue(skey.Split('|')[1]), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSKEY), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSIV));
                    // The decrypted text is read in the fixed 14-digit yyyyMMddHHmmss layout: four
                    // digits of year, then two each for month, day, hour, minute and second.
                    string year = keyValue.Substring(0, 4);
                    string month = keyValue.Substring(4, 2);
                    string day = keyValue.Substring(6, 2);
                    string hour = keyValue.Substring(8, 2);
                    string min = keyValue.Substring(10, 2);
                    string sec = keyValue.Substring(12, 2);

                    DateTime lastValidDate = new DateTime(int.Parse(year), int.Parse(month), int.Parse(day), int.Parse(hour), int.Parse(min), int.Parse(sec));
                    isFirstTry = true;

                    // A later date overwrites every stored copy; an earlier or equal one is
                    // replaced through the ref parameter by the stored date, so the date the
                    // caller gets back never goes earlier than one already recorded.
                    if (date > lastValidDate)
                    {
                        byte[] encryptBytes = CAES.EncryptStringToBytes(date.ToString("yyyyMMddHHmmss"), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSKEY), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSIV));
                        SaveTrialDate(encryptBytes);
                    }
                    else
                    {
                        date = lastValidDate;
                    }
                }
                catch (Exception)
                {

                }
            }

            // When no stored copy could be read, the passed date is written as the first record.
            if (isFirstTry == false)
            {
                byte[] encryptBytes = CAES.EncryptStringToBytes(date.ToString("yyyyMMddHHmmss"), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSKEY), Encoding.UTF8.GetBytes(YellowUI.objects.PANEL.DSIV));
                SaveTrialDate(encryptBytes);
            }
        }
        private void SaveTrialDate(byte[] bytes)
        {
            foreach (string skey in YellowUI.objects.PANEL.DKEYS)
            {
                // The same encrypted bytes go to every DKEYS location, so each copy holds the same
                // date.
                Microsoft.Win32.Registry.CurrentUser.CreateSubKey(skey.Split('|')[0]).SetValue(skey.Split('|')[1], bytes);
            }
        }
        internal void ClearRegistryKeys()
        {
            foreach (string skey in YellowUI.objects.PANEL.KEYS)
            {
                // OpenSubKey with writable set to true returns null when the subkey does not
                // exist, and that entry is skipped.
                Microsoft.Win32.RegistryKey mainKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(skey.Split('|')[0], true);

                if (mainKey != null)
                {
                    try
                    {
                        // DeleteValue throws when the value is absent; the catch lets the loop go
                        // on to the remaining entries.
                        mainKey.DeleteValue(skey.Split('|')[1]);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            // The trial date values under DKEYS are removed the same way as the KEYS values above.
            foreach (string skey in YellowUI.objects.PANEL.DKEYS)
            {
                Microsoft.Win32.RegistryKey mainKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(skey.Split('|')[0], true);

                if (mainKey != null)
                {
                    try
                    {
                        mainKey.DeleteValue(skey.Split('|')[1]);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
    }
}
