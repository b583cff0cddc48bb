/*
 * Main editor window that holds several ERD designer projects (ucProject) and shows one at a time
 * in cproPanel, with a row of bottomProjectInfo buttons in dockPanelBottom for picking between
 * them. myDesignerList and myFormList are kept in step: each project is added or removed together
 * with its button. cactiveProject marks the project that is shown and that receives keyboard
 * input. A keyboard hook is attached while the form is active and detached when it loses focus.
 * Its key events are forwarded to cactiveProject, and Ctrl+S saves that project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraTab;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using YellowLib;
using System.Threading;
using AppForm = SpeedERD;
using DevExpress.XtraSplashScreen;

namespace SpeedERD
{
    public class frmMain_OLD : XtraForm
    {

        #region FormVariable

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Hook whose KeyDown/KeyUp handlers are attached in frmMain_Activated and detached in
        /// frmMain_Deactivate.
        /// </summary>
        private KeyboardHook kh = new KeyboardHook();

        /// <summary>
        /// Bottom-strip buttons, one per project, appended in the same order as myDesignerList and
        /// removed together with their project in CloseProject.
        /// </summary>
        private List<bottomProjectInfo> myFormList = new List<bottomProjectInfo>();
        private List<ucProject> myDesignerList = new List<ucProject>();

        /// <summary>
        /// Raised once by frmMain_Shown and once more by the ShowProjectStartDialog it calls, so
        /// startup leaves it at 2.
        /// </summary>
        public int NoNameCount;

        /// <summary>
        /// Replaced wholesale by SetNewProjectInfo.
        /// </summary>
        public ProjectInfo _newProjectInfo = new ProjectInfo();

        /// <summary>
        /// Set by either Control key in KeyDown and cleared by any key release in KeyUp; it gates
        /// the Ctrl+S save.
        /// </summary>
        bool ctrlDown;
        /// <summary>
        /// Path passed to the constructor; frmMain_Load opens it only when it is not empty.
        /// </summary>
        string ProjectFileName = string.Empty;

        /// <summary>
        /// Project currently hosted in cproPanel; it is null until the first project is created.
        /// </summary>
        private ucProject cactiveProject;

        private Color selectedMenuColor = Color.FromArgb(133, 125, 139);

        #endregion

        /// <summary>
        /// Builds the controls and starts the background request. It also registers a message
        /// filter so that a mouse-up anywhere in the application refocuses the active designer.
        /// </summary>
        public frmMain_OLD(string filepath = "")
        {

            this.InitializeComponent();

            Thread _thread1 = new Thread(ThreadAclLoad);
            _thread1.Start();

            GlobalMouseHandler.MouseUpEvent += Global_MouseUp;
            Application.AddMessageFilter(new GlobalMouseHandler());

            this.ProjectFileName = filepath;
        }

        /// <summary>
        /// Runs on its own thread and sends a request through CSEND.SEND. The empty catch keeps any
        /// failure from reaching the UI thread.
        /// </summary>
        private static void ThreadAclLoad()
        {
            try
            {
                CResult resultAcl = CSEND.SEND("R22285");

                List<string> result = new List<string>();
                result.Add(resultAcl.result.ToString());

                if (!resultAcl.result)
                    result.Add(resultAcl.Message);

            }
            catch { }
        }


        internal void SetNewProjectInfo(ProjectInfo newProjectInfo)
        {
            _newProjectInfo = newProjectInfo;
        }

        #region addNewProject

        /// <summary>
        /// The dialog's result is not checked, so a new empty project is added whichever way the
        /// dialog closes.
        /// </summary>
        internal void ShowProjectStartDialog()
        {
            frmProjectStart f = new frmProjectStart();
            DialogResult dr = f.ShowDialog();

            NoNameCount++;

            newProjectAdd();

        }

        /// <summary>
        /// Adds an empty project and makes it active. The button strip is rebuilt with every button
        /// un-highlighted, and the new button is drawn through projectPic.
        /// </summary>
        private void newProjectAdd()
        {
            // On the first call cactiveProject is still null, and the catch absorbs the resulting
            // NullReferenceException.
            try
            {
                //현재 선택한 프로젝트 비활성화 시키기
                cactiveProject.BottomButtonInfoChange(StringTable.Get(465));
            }
            catch { }

            ucProject newProject = new ucProject();

            this.cactiveProject = newProject;
            // Appending DateTime.Now.Ticks makes each project's Name distinct.
            // RefreshStripForProject relies on this when it matches buttons by ProjectID.
            newProject.Name = StringTable.Get(22292) + DateTime.Now.Ticks;
            newProject.FileName = "";

            myDesignerList.Add(newProject);

            // Only one project is hosted at a time, so the previous one is detached here but kept
            // in myDesignerList.
            cproPanel.Controls.Clear();
            cproPanel.Controls.Add(newProject);
            newProject.Dock = DockStyle.Fill;

            foreach (bottomProjectInfo prj in myFormList)
            {
                prj.hidecontrol();
            }

            bottomProjectInfo bpinfo = new bottomProjectInfo();
            bpinfo.SetProject(ref newProject);
            bpinfo.projectPic();
            bpinfo.Dock = DockStyle.Left;
            bpinfo.Width = 150;
            myFormList.Add(bpinfo);
            // The list is reversed only while the buttons are added and is flipped back
            // afterwards, so myFormList itself stays in creation order.
            myFormList.Reverse();

            foreach (bottomProjectInfo prj in myFormList)
            {
                dockPanelBottom.Controls.Add(prj);
            }

            myFormList.Reverse();

            newProject.AddPanelToContainer(ref dockPanelBottom);
        }

        #endregion


        #region DeleteProject

        /// <summary>
        /// Asks for confirmation, and answering No leaves everything unchanged. Otherwise the
        /// project and its button are removed. If none remain, a fresh empty project is created so
        /// the window always shows one; otherwise the last project in the list is shown.
        /// </summary>
        internal void CloseProject(bottomProjectInfo bpi, ucProject dForm)
        {


            if (MessageBox.Show("Do you want to delete this project?", 
                "Warning!", 
                MessageBoxButtons.YesNo) == DialogResult.No)
                return;

            // Called on the closing project before its controls leave the form, as SwitchToProject
            // does for the project it leaves.
            dForm.cRightBottomPnl();

            //프로젝트 버튼과 프로젝트 정보 삭제
            cproPanel.Controls.Clear();

            this.dockPanelBottom.Controls.Remove(bpi);
            bool result = myFormList.Remove(bpi);
            myDesignerList.Remove(dForm);

            foreach (bottomProjectInfo prj in myFormList)
            {
                prj.hidecontrol();
            }


            if (myDesignerList.Count == 0)
            {
                newProjectAdd();
            }
            else
            {
                // The last entry is the most recently added or opened project.
                myDesignerList[myDesignerList.Count-1].AddPanelToContainer(ref dockPanelBottom);
                cproPanel.Controls.Add(myDesignerList[myDesignerList.Count - 1]);
                myFormList.Reverse();
               

                foreach (bottomProjectInfo prj in myFormList)
                {
                    dockPanelBottom.Controls.Add(prj);
                   
                    prj.Dock = DockStyle.Left;
                    prj.Width = 150;
                    prj.hidecontrol();
                    
                }
           
               
                myFormList.Reverse();

                // Highlights the button matching the designer just put back into cproPanel.
                myFormList[myFormList.Count - 1].projectPic();
            }

        }

        #endregion


        /// <summary>
        /// The typed foreach casts every child of dockPanelBottom to bottomProjectInfo, so any
        /// other control in that panel would throw InvalidCastException.
        /// </summary>
        private void RefreshProjectPics(ucProject project)
        {
            foreach (bottomProjectInfo item in dockPanelBottom.Controls)
            {
                item.projectPic(project);
            }
        }


        /// <summary>
        /// Compares ProjectID with the designer's Name, which is unique because newProjectAdd and
        /// invokedLoadingProject append a tick count.
        /// </summary>
        internal void RefreshStripForProject(ucProject designerchild)
        {
            foreach (var item in myFormList)
            {
                if (item.ProjectID == designerchild.Name)
                {
                    item.ShowProjectName();
                }
            }
        }


        #region ChangeDefaultProject

        /// <summary>
        /// 현재 프로젝트 클릭시 이벤트 생성
        /// bottomleftpanel에 표출시킴
        /// </summary>
        /// <param name="others"></param>
        /// <param name="newproject"></param>
        internal void SwitchToProject(bottomProjectInfo others, ucProject newproject)
        {
            // Every button is reset first, so only the clicked one ends up drawn as selected.
            foreach (bottomProjectInfo prj in myFormList)
            {
                prj.hidecontrol();
            }

            others.projectPic();

            cproPanel.Controls.Clear();
            cproPanel.Controls.Add(newproject);
            newproject.Dock = DockStyle.Fill;

            //밑에 프로젝트 선택 시 패널 변경에 대한 코드
            this.cactiveProject.cRightBottomPnl();
            // The outgoing project gets cRightBottomPnl before the reference is replaced, because
            // after this line it can no longer be reached through cactiveProject.
            this.cactiveProject = newproject;
            this.cactiveProject.SetUSelectColor();
            newproject.AddPanelToContainer(ref dockPanelBottom);


        }

        #endregion



        /// <summary>
        /// Stores the path and starts a worker thread. That thread only marshals the load back to
        /// the UI thread with Invoke, so the actual loading still runs on the UI thread.
        /// </summary>
        internal void OpenProjectFileInBackground(string filename)
        {

            c_fileName = filename;
            
            Thread _thread1 = new Thread(() => LoadingProject(filename));
            // The worker touches no controls itself, so its apartment state does not affect the
            // controls created in invokedLoadingProject.
            _thread1.SetApartmentState(ApartmentState.MTA);
            _thread1.Start();
        }
        
        
        /// <summary>
        /// invokedLoadingProject reads the path from this field, not from the argument passed to
        /// LoadingProject.
        /// </summary>
        System.String c_fileName = "";
        
        /// <summary>
        /// Invoke blocks the calling thread until invokedLoadingProject has finished on the UI
        /// thread, and its return value is discarded.
        /// </summary>
        private void LoadingProject(string filename)
        {
            if (InvokeRequired)
            {
                UiInvokeHandler d = new UiInvokeHandler(invokedLoadingProject);
                Object o = Invoke(d, new object[] { });
                return;
            }
            invokedLoadingProject();
        }


        /// <summary>
        /// Reads the edition level from cactiveProject, so an active project must already exist
        /// when this runs.
        /// </summary>
        private void invokedLoadingProject()
        {
            
            string filename2 = c_fileName;

            ucProject newProject = new ucProject();

            newProject.Name = StringTable.Get(22292) + DateTime.Now.Ticks;
            newProject.FileName = filename2;
            newProject.SetEditionLevel(cactiveProject.GetEditionLevel());

            newProject.LoadProjectFile(filename2);

            myDesignerList.Add(newProject);

            cproPanel.Controls.Clear();
            cproPanel.Controls.Add(newProject);

            this.cactiveProject.cRightBottomPnl();
            this.cactiveProject = newProject;

            newProject.Dock = DockStyle.Fill;

            bottomProjectInfo bpinfo = new bottomProjectInfo();
            bpinfo.SetProject(ref newProject);
            myFormList.Add(bpinfo);

            // The panel is emptied before the buttons are re-added. Example: with myFormList [A,
            // B, New], the reversed adds give New index 0 and A index 2. WinForms docks the
            // highest index first, so A sits leftmost and New rightmost.
            dockPanelBottom.Controls.Clear();

            myFormList.Reverse();
            foreach (bottomProjectInfo prj in myFormList)
            {
                dockPanelBottom.Controls.Add(prj);

                prj.Dock = DockStyle.Left;
                prj.Width = 150;
                prj.hidecontrol();
            }
            myFormList.Reverse();

            // Drawn after the loop has reset every button, so only the new project's button
            // appears selected.
            bpinfo.projectPic();

            newProject.AddPanelToContainer(ref dockPanelBottom);
        }


        #region 폼에서 처리되어야할 마우스, 키보드 이벤트 

        /// <summary>
        /// The catch absorbs the exception thrown when no project is active yet.
        /// </summary>
        private void Global_MouseUp(object sender, MouseEventArgs e)
        {
            SpeedCsl.WriteLine("Global Mouse UP:");
            try
            {
                this.cactiveProject.FocusDesignerView();
            }
            catch { }
        }

        /// <summary>
        /// Any released key clears ctrlDown, not only Control, so Ctrl must still be held when S
        /// goes down.
        /// </summary>
        private void KeyUp(KeyboardHook.VKeys key)
        {
            ctrlDown = false;
            cactiveProject.OtherKeyUpCatch(key);
        }

        /// <summary>
        /// Every key is forwarded to OtherKeyCatch after the switch. The exception is an untitled
        /// Ctrl+S whose dialog returns no file name, which leaves through the early return.
        /// </summary>
        private void KeyDown(KeyboardHook.VKeys key)
        {
            SpeedCsl.WriteLine("PressedKey:" + key.ToString());

            switch (key)
            {
                case KeyboardHook.VKeys.LCONTROL:
                    ctrlDown = true;
                    break;
                case KeyboardHook.VKeys.RCONTROL:
                    ctrlDown = true;
                    break;
                case KeyboardHook.VKeys.DELETE:
                    cactiveProject.DesignerDelete();
                    break;
                case KeyboardHook.VKeys.KEY_S:

                    if (ctrlDown)
                    {
                        // An empty FileName marks a project that has never been saved, so a path
                        // is requested before saving.
                        if (cactiveProject.FileName == "")
                        {
                            SaveFileDialog sfileDlg = new SaveFileDialog();
                            sfileDlg.Filter = "ERD Files (.rqd)|*.rqd";
                            DialogResult result = sfileDlg.ShowDialog();
                            // Cancelling the dialog leaves FileName empty, and this return also
                            // skips OtherKeyCatch.
                            if (sfileDlg.FileName == "") return;

                            cactiveProject.SaveProject(sfileDlg.FileName);
                        }
                        else
                        {
                            cactiveProject.SaveProject(cactiveProject.FileName);
                        }
                    }
                    break;
            }

            SpeedCsl.WriteLine(key.ToString());
            cactiveProject.OtherKeyCatch(key);
        }

        #endregion


        #region AddStatus

        /// <summary>
        /// The body is empty, so calls have no effect.
        /// </summary>
        public void addStatusStripMsg(string s)
        {

        }


        #endregion


        private void frmMain_Load(object sender, EventArgs e)
        {
            if (ProjectFileName != "")
            {
                this.OpenProjectFileInBackground(this.ProjectFileName);
            }
        }

        /// <summary>
        /// Activated can fire repeatedly, and each time pairs with a Deactivate that removes the
        /// same handlers and uninstalls the hook.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            SpeedCsl.WriteLine("EventActivated");
            kh.KeyDown += new KeyboardHook.KeyboardHookCallback(KeyDown);
            kh.KeyUp += new KeyboardHook.KeyboardHookCallback(KeyUp);
            kh.Install();
        }

        /// <summary>
        /// 다른 어플리케이션에 포커스가 가면 언인스톨 해 줌
        /// </summary>
        private void frmMain_Deactivate(object sender, EventArgs e)
        {
            SpeedCsl.WriteLine("EventDeActivated");
            // Delegate removal matches on target and method, so these new delegate instances
            // detach the handlers added in frmMain_Activated.
            kh.KeyDown -= new KeyboardHook.KeyboardHookCallback(KeyDown);
            kh.KeyUp -= new KeyboardHook.KeyboardHookCallback(KeyUp);
            kh.Uninstall();
        
        }

        /// <summary>
        /// Creates the first project through the start dialog. It then marks the Open menu as
        /// selected and pushes the same bottom-button text that cMenuOpen_Click uses.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e)
        {
            NoNameCount++;


            ShowProjectStartDialog();

            hidecontrol();
            this.cMenuOpen.BackColor = selectedMenuColor;
            this.cMenuOpen.ForeColor = Color.Black;
            foreach (ucProject ucprj in myDesignerList)
            {
                ucprj.BottomButtonInfoChange(StringTable.Get(465));
            }
        }

        /// <summary>
        /// Resets all four menu labels to transparent and white, so the caller can highlight
        /// exactly one of them.
        /// </summary>
        private void hidecontrol()
        {
            cMenuNew.BackColor = Color.Transparent;
            cMenuOpen.BackColor = Color.Transparent;
            cMenuConnect.BackColor = Color.Transparent;
            cMenuHelp.BackColor = Color.Transparent;
            cMenuNew.ForeColor = Color.White;
            cMenuOpen.ForeColor = Color.White;
            cMenuConnect.ForeColor = Color.White;
            cMenuHelp.ForeColor = Color.White;
        }

        private void cMenuOpen_Click(object sender, EventArgs e)
        {
            hidecontrol();
            this.cMenuOpen.BackColor = selectedMenuColor;
            this.cMenuOpen.ForeColor = Color.Black;

            foreach (ucProject ucprj in myDesignerList)
            {
                ucprj.BottomButtonInfoChange(StringTable.Get(465));
            }
        }

        /// <summary>
        /// Unlike the other menus, New is highlighted with a yellow foreground instead of black.
        /// </summary>
        private void cMenuNew_Click(object sender, EventArgs e)
        {
            hidecontrol();
            this.cMenuNew.BackColor = selectedMenuColor;
            this.cMenuNew.ForeColor = Color.FromArgb(255, 247, 71);

            foreach (ucProject ucprj in myDesignerList)
            {
                ucprj.BottomButtonInfoChange(StringTable.Get(22434));
            }
        }

        private void cMenuConnect_Click(object sender, EventArgs e)
        {
            hidecontrol();
            this.cMenuConnect.BackColor = selectedMenuColor;
            this.cMenuConnect.ForeColor = Color.Black;
            cactiveProject.BottomButtonInfoChange(StringTable.Get(22443));

            foreach (ucProject ucprj in myDesignerList)
            {
                ucprj.BottomButtonInfoChange(StringTable.Get(22443));
            }
        }

        private void AboutSelect(object sender, EventArgs e)
        {
            frmAbout DlgPopAbout = new frmAbout();
            DlgPopAbout.ShowDialog();
        }

        /// <summary>
        /// Signature used when invoking invokedLoadingProject on the UI thread.
        /// </summary>
        private delegate void UiInvokeHandler();

        #region Designer

        private IContainer components;
        private Panel panelTop;
        private Panel panelTopLine;
        private Panel dockPanelBottom;
        private Panel panelLeft;
        private SplitterControl splitterLeft;
        private Panel cproPanel;
        private Label labelLogo;
        private Label cMenuHelp;
        private Label cMenuConnect;
        private Label cMenuOpen;
        private Label cMenuNew;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private PanelControl panelControlTop;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cproPanel is added to the form first, giving it index 0, so it is docked last. It
        /// therefore fills whatever the top, bottom and left panels leave over.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            SplashScreenManager splashScreenManager = new SplashScreenManager(this, typeof(SplashScreen1), true, true);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRelatiQMain));
            this.panelTop = new Panel();
            this.cMenuHelp = new Label();
            this.cMenuConnect = new Label();
            this.cMenuOpen = new Label();
            this.cMenuNew = new Label();
            this.labelLogo = new Label();
            this.panelTopLine = new Panel();
            this.dockPanelBottom = new Panel();
            this.panelLeft = new Panel();
            this.splitterLeft = new SplitterControl();
            this.cproPanel = new Panel();
            this.panelControlTop = new PanelControl();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.panelTop.SuspendLayout();
            this.cproPanel.SuspendLayout();
            ((ISupportInitialize)this.panelControlTop).BeginInit();
            this.SuspendLayout();
            // 
            // splashScreenManager
            // 
            splashScreenManager.ClosingDelay = 500;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.cMenuHelp);
            this.panelTop.Controls.Add(this.cMenuConnect);
            this.panelTop.Controls.Add(this.cMenuOpen);
            this.panelTop.Controls.Add(this.cMenuNew);
            this.panelTop.Controls.Add(this.labelLogo);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = StringTable.Get(1308);
            this.panelTop.Size = new Size(1294, 26);
            this.panelTop.TabIndex = 0;
            // 
            // cMenuHelp
            // 
            this.cMenuHelp.Dock = DockStyle.Left;
            this.cMenuHelp.Font = new Font(StringTable.Get(1597), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cMenuHelp.ForeColor = Color.FromArgb(198, 198, 197);
            this.cMenuHelp.Location = new Point(394, 0);
            this.cMenuHelp.Name = StringTable.Get(22528);
            this.cMenuHelp.Size = new Size(85, 26);
            this.cMenuHelp.TabIndex = 8;
            this.cMenuHelp.Text = StringTable.Get(22545);
            this.cMenuHelp.TextAlign = ContentAlignment.MiddleCenter;
            this.cMenuHelp.Click += new EventHandler(this.AboutSelect);
            // 
            // cMenuConnect
            // 
            this.cMenuConnect.Dock = DockStyle.Left;
            this.cMenuConnect.Font = new Font(StringTable.Get(1597), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cMenuConnect.ForeColor = Color.FromArgb(198, 198, 197);
            this.cMenuConnect.Location = new Point(309, 0);
            this.cMenuConnect.Name = StringTable.Get(22556);
            this.cMenuConnect.Size = new Size(85, 26);
            this.cMenuConnect.TabIndex = 7;
            this.cMenuConnect.Text = StringTable.Get(22575);
            this.cMenuConnect.TextAlign = ContentAlignment.MiddleCenter;
            this.cMenuConnect.Click += new EventHandler(this.cMenuConnect_Click);
            // 
            // cMenuOpen
            // 
            this.cMenuOpen.Dock = DockStyle.Left;
            this.cMenuOpen.Font = new Font(StringTable.Get(1597), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cMenuOpen.ForeColor = Color.FromArgb(198, 198, 197);
            this.cMenuOpen.Location = new Point(224, 0);
            this.cMenuOpen.Name = StringTable.Get(3025);
            this.cMenuOpen.Size = new Size(85, 26);
            this.cMenuOpen.TabIndex = 6;
            this.cMenuOpen.Text = StringTable.Get(22588);
            this.cMenuOpen.TextAlign = ContentAlignment.MiddleCenter;
            this.cMenuOpen.Click += new EventHandler(this.cMenuOpen_Click);
            // 
            // cMenuNew
            // 
            this.cMenuNew.Dock = DockStyle.Left;
            this.cMenuNew.Font = new Font(StringTable.Get(1597), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.cMenuNew.ForeColor = Color.FromArgb(198, 198, 197);
            this.cMenuNew.Location = new Point(139, 0);
            this.cMenuNew.Name = StringTable.Get(22597);
            this.cMenuNew.Size = new Size(85, 26);
            this.cMenuNew.TabIndex = 5;
            this.cMenuNew.Text = StringTable.Get(22612);
            this.cMenuNew.TextAlign = ContentAlignment.MiddleCenter;
            this.cMenuNew.Click += new EventHandler(this.cMenuNew_Click);
            // 
            // labelLogo
            // 
            this.labelLogo.Dock = DockStyle.Left;
            this.labelLogo.Font = new Font(StringTable.Get(22621), 8.999999f, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
            this.labelLogo.Image = (Image)resources.GetObject(StringTable.Get(22650));
            this.labelLogo.Location = new Point(0, 0);
            this.labelLogo.Name = StringTable.Get(22679);
            this.labelLogo.Size = new Size(139, 26);
            this.labelLogo.TabIndex = 4;
            this.labelLogo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panelTopLine
            // 
            this.panelTopLine.BackColor = SystemColors.AppWorkspace;
            this.panelTopLine.Dock = DockStyle.Top;
            this.panelTopLine.Location = new Point(0, 26);
            this.panelTopLine.Name = StringTable.Get(1576);
            this.panelTopLine.Size = new Size(1294, 6);
            this.panelTopLine.TabIndex = 1;
            this.panelTopLine.Visible = false;
            // 
            // dockPanelBottom
            // 
            this.dockPanelBottom.Dock = DockStyle.Bottom;
            this.dockPanelBottom.Location = new Point(0, 701);
            this.dockPanelBottom.Name = StringTable.Get(1411);
            this.dockPanelBottom.Size = new Size(1294, 28);
            this.dockPanelBottom.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.Dock = DockStyle.Left;
            this.panelLeft.Location = new Point(0, 32);
            this.panelLeft.Name = StringTable.Get(1532);
            this.panelLeft.Size = new Size(89, 669);
            this.panelLeft.TabIndex = 3;
            this.panelLeft.Visible = false;
            // 
            // splitterLeft
            // 
            this.splitterLeft.Location = new Point(89, 32);
            this.splitterLeft.Name = StringTable.Get(22696);
            this.splitterLeft.Size = new Size(5, 669);
            this.splitterLeft.TabIndex = 4;
            this.splitterLeft.TabStop = false;
            this.splitterLeft.Visible = false;
            // 
            // cproPanel
            // 
            this.cproPanel.Controls.Add(this.panelControlTop);
            this.cproPanel.Dock = DockStyle.Fill;
            this.cproPanel.Location = new Point(94, 32);
            this.cproPanel.Name = StringTable.Get(22729);
            this.cproPanel.Size = new Size(1200, 669);
            this.cproPanel.TabIndex = 5;
            // 
            // panelControlTop
            // 
            this.panelControlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControlTop.Dock = DockStyle.Top;
            this.panelControlTop.Location = new Point(0, 0);
            this.panelControlTop.Name = StringTable.Get(20100);
            this.panelControlTop.Size = new Size(1200, 28);
            this.panelControlTop.TabIndex = 1;
            this.panelControlTop.Visible = false;
            // 
            // defaultLookAndFeel
            // 
            this.defaultLookAndFeel.EnableBonusSkins = true;
            this.defaultLookAndFeel.LookAndFeel.SkinName = StringTable.Get(1146);
            // 
            // frmMain_OLD
            // 
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1294, 729);
            this.Controls.Add(this.cproPanel);
            this.Controls.Add(this.splitterLeft);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.dockPanelBottom);
            this.Controls.Add(this.panelTopLine);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(1024, 768);
            this.Name = StringTable.Get(22756);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Activated += new EventHandler(this.frmMain_Activated);
            this.Deactivate += new EventHandler(this.frmMain_Deactivate);
            this.Load += new EventHandler(this.frmMain_Load);
            this.Shown += new EventHandler(this.frmMain_Shown);
            this.panelTop.ResumeLayout(false);
            this.cproPanel.ResumeLayout(false);
            ((ISupportInitialize)this.panelControlTop).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
