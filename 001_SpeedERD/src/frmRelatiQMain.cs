/*
 * This partial form is the main window. It shows each open project as a ucProject inside
 * contentPanel, and each one has a matching bottomProjectInfo entry in the strip bottomPanel2. It
 * tracks which view is active, and switching or closing a project keeps the two lists and the
 * strip in step. The constructor applies localized button text, starts SendReport on its own
 * thread, hooks global mouse-up and loads the encrypted recent-file list. CheckLicense reads a
 * doubly encrypted license file, matches it against this machine's network addresses and sets the
 * title, status text and licenseState.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using YellowLib;
using System.Net.NetworkInformation;
using System.Xml;
using System.Xml.Schema;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Runtime.InteropServices;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json;
using System.ComponentModel.Design;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        #region "constant"
        KeyboardHook keyboardHook = new KeyboardHook();

        #endregion "constant"
        #region "member"

        /// <summary>
        /// The view currently shown. When no project is open it falls back to projectView, the home
        /// view. SwitchProject compares against it to skip reselecting, and HandleKeyboardHookKey
        /// forwards every key to it, so it must be set before keys arrive.
        /// </summary>
        private ucProject activeProject2;
        /// <summary>
        /// Written by OnMousePositionChanged with the X coordinate of the last mouse event it
        /// received.
        /// </summary>
        int mouseDownX = 0;
        
        internal bool isLicensed = false;
        /// <summary>
        /// Cleared by HandleKeyboardHookKey whenever the hook reports either control key.
        /// </summary>
        private bool isCtrlDown = false;
        private Thread backgroundThread = null;
        /// <summary>
        /// Parallel to projectViews: entry i of this list belongs to view i of that list.
        /// CloseProject relies on this when it indexes this list with projectViews.Count - 1.
        /// </summary>
        private List<bottomProjectInfo> bottomProjects = new List<bottomProjectInfo>();        
        private List<ucProject> projectViews = new List<ucProject>();
        private Project activeProject;
        private Point lastMouseLocation;
        private bool isNavigating;
        private bool isSplashShown;
        private bool isMenuOpen;
        private bool isSearchVisible;
        private bool isSyncing;
        private bool isDirty;
        private bool isRecentLoaded;
        private bool isUpdateAvailable;
        private int panelWidth;
        private int panelHeight;
        private int splitterPosition;
        private int selectedIndex;
        private int tabIndex;
        private bool isResizing;
        private Point formLocation;
        private Size formSize;
        private bool isFormInitialized = false;
        private frmSplash splashForm;
        /// <summary>
        /// Reset to 0 by CloseProject when the last project view is closed.
        /// </summary>
        public int NoNameCount = 0;
        const int MaxRecentItems = 15;
        const int PollIntervalMs = 1000;
        const string FieldSeparator = "§";
        const string TimestampFormat = "yyyy-MM-dd HH:mm:ss.fff";
        const string DateStampFormat = "yyyyMMdd";
        private const int MinuteOffset = 10;
        DateTime CurrentDate;
        bool IsSilentMode;
        bool ExitRequested;
        frmLinks linksForm = null;

        private IContainer components;
        private Panel mainPanel;
        private Panel topPanel;
        private Panel leftMenuPanel;
        private Panel projectPanel;
        private Panel bottomPanel;
        private Panel contentPanel2;
        private Panel headerPanel;
        private Panel footerPanel;
        private Panel sidePanel;
        private PictureBox logoBox;
        private Panel toolPanel;
        private Panel statusPanel;
        private SimpleButton newProjectButton;
        private SimpleButton openProjectButton;
        private SimpleButton saveProjectButton;
        private SimpleButton HomeButton;
        private SimpleButton ProjectButton;
        private SimpleButton AboutButton;
        private SimpleButton ReportButton;
        private Panel bottomPanel2;
        private Panel dockPanel;
        private SplitterControl mainSplitter;
        private DefaultLookAndFeel lookAndFeel;
        private ucProject projectView;
        private Panel contentPanel;
        private SimpleButton helpButton;
        private SimpleButton aboutButton;
        private Label versionLabel;

        /// <summary>
        /// Win32 call that blocks or allows redrawing of one window; passing IntPtr.Zero releases
        /// the lock.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        private string pendingOpenFile = string.Empty;
        private XmlDocument settingsXml = new XmlDocument();
        /// <summary>
        /// Optional localization file under the startup folder. ApplyLanguageFromSettings reads the
        /// /Settings/frmRelatiQMain node from it.
        /// </summary>
        private string settingsFilePath = Application.StartupPath + @"\Lang\Cur\settings.xml";
        private string lastOpenedPath = string.Empty;
        private List<RecentlyFile> recentFiles = new List<RecentlyFile>();
        /// <summary>
        /// Recent-file list, stored as AES-encrypted JSON and read by LoadRecentFiles.
        /// </summary>
        private string recentFilesPath = Application.StartupPath + "\\xml\\REcFile.speEncrypt";
        /// <summary>
        /// The license file has two layers: the outer password and salt decrypt the file text, and
        /// the inner pair decrypts that result into JSON.
        /// </summary>
        internal string licenseOuterPassword = "<LICENSE_OUTER_PASSWORD>";
        internal string licenseOuterSalt = "<LICENSE_OUTER_SALT>";
        internal string licenseInnerPassword = "<LICENSE_INNER_PASSWORD>";
        internal string licenseInnerSalt = "<LICENSE_INNER_SALT>";
        private string licenseFilePath = LicenseFilePath;
        /// <summary>
        /// Replaced by the deserialized license in CheckLicense; it keeps its empty default if the
        /// file is absent or decryption fails.
        /// </summary>
        internal KeyInfo licenseInfo = new KeyInfo();
        private string pendingProjectName = string.Empty;
        private string pendingProjectPath = string.Empty;
        private DatabaseType databaseType = DatabaseType.None;
        private bool isAutoOpenEnabled = true;
        private string defaultStatusText = "";
        private string configFilePath = Application.StartupPath + "\\Preferences\\Configs.secureyellow";

        #endregion "member"
        /// <summary>
        /// Lets other code trigger EditDataClick with null sender and arguments, so that handler
        /// must not depend on them.
        /// </summary>
        internal void RaiseAboutClick()
        {
            EditDataClick(null, null);
        }

        /// <summary>
        /// Same pattern for ImportButtonClick: invoked with null sender and arguments.
        /// </summary>
        internal void RaiseHomeClick()
        {
            ImportButtonClick(null, null);
        }

        public frmRelatiQMain(string filepath = "")
        {
            InitializeComponent();
            ApplyLanguageFromSettings();

            versionLabel.Text = "버 전 " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, Assembly.GetExecutingAssembly().GetName().Version.ToString().Length - 2);

            // SendReport runs concurrently with the rest of construction, so it cannot assume the
            // form is fully set up.
            Thread reportThread = new Thread(SendReport);            
            reportThread.Start();
            // GlobalMouseHandler raises a static event; registering an instance as a message
            // filter makes application-wide mouse-up messages reach OnSaveButtonClick.
            GlobalMouseHandler.MouseUpEvent += new EventHandler<MouseEventArgs>(OnSaveButtonClick);
            Application.AddMessageFilter(new GlobalMouseHandler());
            // Only stored here; an empty string means no file was passed on start.
            pendingOpenFile = filepath;
            
            LoadRecentFiles();

        }

        private void ApplyLanguageFromSettings()
        {
            // If the settings file is missing, the buttons keep their designer text.
            if (File.Exists(settingsFilePath))
            {
                settingsXml.Load(settingsFilePath);
                XmlNode node = settingsXml.SelectSingleNode("/Settings/frmRelatiQMain");
                LanguageSupporter.changeText(HomeButton, node, "HomeButton");
                LanguageSupporter.changeText(ProjectButton, node, "ProjectButton");
                LanguageSupporter.changeText(ReportButton, node, "ReportButton");
                LanguageSupporter.changeText(AboutButton, node, "AboutButton");
                LanguageSupporter.changeText(helpButton, node, "helpButton");
                LanguageSupporter.changeText(aboutButton, node, "aboutButton");
            }
        }

        internal void ShowMainForm()
        {
            // splashForm must already be assigned before this is called, or Hide throws a
            // NullReferenceException.
            splashForm.Hide();
            this.Show();
        }

        private void LoadRecentFiles()
        {
            // With no file, recentFiles stays the empty list from its initializer.
            if (!File.Exists(recentFilesPath))
                return;
            // Key and IV are the UTF-8 bytes of the two CGlobal strings; the decrypted text is the
            // JSON array of RecentlyFile items.
            var s = CAES.DecryptStringFromBytes(File.ReadAllBytes(recentFilesPath), Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
            recentFiles = JsonConvert.DeserializeObject<List<RecentlyFile>>(s);
            s = null;
        }
        /// <summary>
        /// 좌표정보를 저장합니다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="h"></param>
        private void OnMousePositionChanged(object sender, MouseEventArgs h)
        {
            mouseDownX = h.X; // 마우스를 누른 지점을 X 상에 저장하는 명령
        }
        internal void SetNewProjectInfo(ProjectInfo pr)
        {
            // Stored in the public field below for later use by other code; CloseProject resets
            // its type to DatabaseType.None when the last project closes.
            _newProjectInfo = pr;
        }
        public ProjectInfo _newProjectInfo = new ProjectInfo();

        /// <summary>
        /// Closes one project pair. It offers a save if the view is modified, detaches the view,
        /// rebuilds the bottom strip from the remaining entries, activates the last remaining view
        /// or the home view, then disposes both controls and forces a collection.
        /// </summary>
        internal void CloseProject(bottomProjectInfo b, ucProject uc)
        {

            if (uc.isModified())
            {
                // The prompt asks, in Korean, whether to save the named project; Yes saves to the
                // view's current FileName.
                if (MessageBox.Show(b.getProjectName() + " 프로젝트를 저장하시겠습니까?", Properties.Resources.Msg_ImmediateSave, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    uc.SaveProject(uc.FileName);
                }
            }
            SpeedCsl.WriteLine("닫기 ㄱㄱㄱ");
            uc.ClearCanvas();
            uc.clearControlPosition();
            uc.HideMiniView();
            // The strip is emptied and re-added to the form here; it is refilled below only if
            // projects remain.
            bottomPanel2.Controls.Clear();
            this.Controls.Add(bottomPanel2);
            contentPanel.Controls.Remove(uc);
            bool v = bottomProjects.Remove(b);
            bool v2 = projectViews.Remove(uc);
            foreach (bottomProjectInfo i in bottomProjects)
            {
                i.unSelectBucket();
            }

            // No project left: the home view becomes active, the Home button gets its selected
            // image and highlight color, and the untitled counter restarts.
            if (projectViews.Count == 0)
            {
                SpeedCsl.WriteLine("선택된 프로젝트 없음");
                _newProjectInfo.type = DatabaseType.None;

                activeProject2 = projectView;
                projectView.Visible = true;
                ResetButtonStyles();
                HomeButton.Appearance.Image = Lookup.ImageResources.top_main_btn_25x72_bg_line_select;
                HomeButton.ForeColor = highlightColor;
                activeProject2.setMenu("menu_Filenoclick");
                NoNameCount = 0;
            }
            else
            {
                // The most recently opened remaining view, the last in projectViews, becomes the
                // only visible one.
                ShowOnlyProjectView(projectViews[projectViews.Count - 1]);
                // Controls docked Left are laid out from the last-added control to the first.
                // Adding the list in reverse therefore shows the entries left to right in list
                // order, for example A, B, C for the list [A, B, C].
                bottomProjects.Reverse();
                for (int i = 0; i < bottomProjects.Count; i++)
                {
                    SpeedCsl.WriteLine("더해지는 순서:" + bottomProjects[i].getProjectName());
                    bottomPanel2.Controls.Add(bottomProjects[i]);
                    bottomProjects[i].Dock = DockStyle.Left;
                    bottomProjects[i].Width = 150;
                    bottomProjects[i].unSelectBucket();
                }
                // Reversing again restores the original order, so indices match projectViews once
                // more.
                bottomProjects.Reverse();
                // With three projects open and one closed, Count is 2, so entry 1 is selected; it
                // pairs with the view shown above.
                bottomProjects[projectViews.Count - 1].selectBucket();
                bottomProjects[projectViews.Count - 1]._parent.clearSelected();
                // _parent of a bottom entry is its ucProject, which becomes the active view.
                activeProject2 = bottomProjects[projectViews.Count - 1]._parent;
                // The strip is passed by ref so the active view can place it in its own container.
                projectViews[projectViews.Count - 1].AddPanelToContainer(ref bottomPanel2);
            }
            // Canvas and resources are released before Dispose, while the view is still a valid
            // object.
            uc.ResetCanvas();
            uc.ReleaseResources();
            b.Dispose();
            uc.ReleaseCanvas();
            uc.Dispose();
            uc = null;
            b = null;
            // The second Collect reclaims objects whose finalizers ran during
            // WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

        }
        /// <summary>
        /// 데이터 베이스 스키마 버튼을 눌렀을 때 활성화
        /// </summary>
        /// <param name="uc"></param>
        private void ShowOnlyProjectView(ucProject uc)
        {
            // The foreach casts every child to ucProject, so contentPanel must contain only
            // ucProject controls or an InvalidCastException is thrown.
            foreach (ucProject con in contentPanel.Controls)
            {
                if (con == uc)
                    con.Visible = true;
                else
                    con.Visible = false;
            }
        }

        internal void RefreshBottomProject(ucProject uc)
        {
            // A bottom entry is tied to its view by ProjectID matching the view's Name. Every
            // matching entry is refreshed.
            foreach (bottomProjectInfo i in bottomProjects)
            {
                if (i.ProjectID == uc.Name)
                {
                    i.refreshBucket();
                }
            }
        }

        private List<string> GetMacAddresses()
        {
            List<string> macAddresses = new List<string>();

            // Every interface is included, loopback and inactive ones too.
            // PhysicalAddress.ToString yields uppercase hex with no separators, for example
            // "001122AABBCC".
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                macAddresses.Add(nic.GetPhysicalAddress().ToString());
            }

            return macAddresses;
        }
        /// <summary>
        /// Stays EXPIRED until CheckLicense sets it.
        /// </summary>
        internal LicenseState licenseState = LicenseState.EXPIRED;
        /// <summary>
        /// 라이센스 정보
        /// </summary>
        internal void CheckLicense()
        {
            if (!File.Exists(licenseFilePath))
            {
                Text = Properties.Resources.FrmTITLE_TRAIL;
                isLicensed = false;
                StatusText = "-";
                licenseState = LicenseState.TRIAL;
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                Text = Text + String.Format(" (ver {0})", ver);
            }
            else
            {
                try
                {
                    var sr = File.ReadAllText(licenseFilePath);
                    // The outer layer is decrypted first and its output is fed to the inner layer;
                    // the final text is the KeyInfo JSON.
                    var cont2 = CAES2.decryptFromBase64ToString(licenseOuterPassword, licenseOuterSalt, sr, null);
                    cont2 = CAES2.decryptFromBase64ToString(licenseInnerPassword, licenseInnerSalt, cont2, null);
                    licenseInfo = JsonConvert.DeserializeObject<KeyInfo>(cont2);
                    var _MACADDR = this.GetMacAddresses();
                    var v = Assembly.GetExecutingAssembly().GetName().Version;
                    foreach (var _MACITEM in _MACADDR)
                    {
                        // Colons are removed and both sides lowercased, so a licensed
                        // "00:11:22:AA:BB:CC" matches the interface value "001122AABBCC".
                        if (_MACITEM.ToLower() == licenseInfo.MACADDR.Replace(":", "").ToLower())
                        {
                            isLicensed = true;
                            Text = Properties.Resources.FrmTITLE;
                            Text = Text + String.Format(" (ver {0})", v);
                            StatusText = "-";
                            licenseState = LicenseState.ACTIVATED;
                            // One day is added to the limit, so a limit at midnight stays valid
                            // through the whole of that day and expires only after the next
                            // midnight.
                            if (DateTime.Now > licenseInfo.제한날짜.AddDays(1))
                            {
                                isLicensed = false;
                                Text = Properties.Resources.FrmTITLE + " - 라이센스 기간이 만료 되었습니다.(" + licenseInfo.제한날짜.ToString("yyyy-MM-dd") + ")";
                                Text = Text + String.Format(" (ver {0})", v);
                                StatusText = "라이센스 기간이 만료 되었습니다.";
                                licenseState = LicenseState.EXPIRED;

                            }
                            // The method returns on the first matching address, whether or not the
                            // license has expired.
                            return;
                        }
                    }

                    // No interface matched the licensed address: the trial title is shown but the
                    // state is EXPIRED.
                    isLicensed = false;
                    Text = Properties.Resources.FrmTITLE_TRAIL;
                    Text = Text + String.Format(" (ver {0})", v);
                    StatusText = "라이센스 기간이 만료 되었습니다.";
                    licenseState = LicenseState.EXPIRED;
                }
                catch (Exception)
                {
                    Text = "라이센스 파일 손상 트라이얼버전";
                    Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                    Text = Text + String.Format(" (ver {0})", ver);
                    isLicensed = false;
                    StatusText = "라이센스 기간이 만료 되었습니다.";
                    licenseState = LicenseState.EXPIRED;
                }
            }
        }

        /// <summary>
        /// Activates another open project. It highlights its bottom entry, makes only its view
        /// visible, clears the previous view's control positions and selection state, and hands it
        /// the bottom strip.
        /// </summary>
        internal void SwitchProject(bottomProjectInfo bi, ucProject uc)
        {
            uc.clearSelected();

            // Clicking the already active project only clears its selection.
            if (activeProject2 == uc)
            {
                return;
            }
            foreach (bottomProjectInfo i in bottomProjects)
            {
                i.unSelectBucket();
            }
            bi.selectBucket();
            ShowOnlyProjectView(uc);
            uc.Dock = DockStyle.Fill;
            // This must run before activeProject2 is reassigned, because it acts on the view being
            // left.
            activeProject2.clearControlPosition();
            activeProject2 = uc;
            activeProject2.clearSelected();
            activeProject2.ClearSelectionBox();
            uc.AddPanelToContainer(ref bottomPanel2);
        }
        private List<screenArea> screenAreas = new List<screenArea>();
        /// <summary>
        /// Intended for unselected tabs; highlightColor is the yellow that CloseProject applies to
        /// the Home button.
        /// </summary>
        private Color normalTabColor = Color.FromArgb(224, 224, 224);
        private Color highlightColor = Color.FromArgb(255, 205, 0);
        /// <summary>
        /// Created together with the main form and kept for reuse.
        /// </summary>
        private frmProjectStart projectStartForm = new frmProjectStart();
        private string pendingKeyText = string.Empty;
        string ClientId = string.Empty;
        YellowWebClient WebClient = new YellowWebClient();

        string ApiUrlFormat = CGlobal.HTTP + "www.erdtool.example/api/MenuStatusController";
        string SecondaryText = CGlobal.HTTP + "aservice.erdtool.example/api/GuestInfoController";
        string PrimaryText = CGlobal.HTTP + "aservice.erdtool.example/R2D2API/GuestInfoController";
        string supportUrl = CGlobal.HTTP + "www.erdtool.example/api/DDAY";

        bool IsTrialLicense=true;
        List<string> Messages = new List<string>();
        /// <summary>
        /// Set by CheckLicense to "-" or to a Korean expiry message.
        /// </summary>
        private string StatusText = string.Empty;
        /// <summary>
        /// Handles a key reported by the keyboard hook. Either control key clears isCtrlDown, and
        /// every key, control keys included, is passed on to the active view.
        /// </summary>
        private void HandleKeyboardHookKey(YellowLib.KeyboardHook.VKeys vKeys)
        {
            if (vKeys == KeyboardHook.VKeys.VK_LCONTROL || vKeys == KeyboardHook.VKeys.VK_RCONTROL)
                isCtrlDown = false;

            activeProject2.setKey(vKeys);
        }
    }
}
