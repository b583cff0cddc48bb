#pragma warning disable

using App.Images;

using DevExpress.Utils;
using DevExpress.XtraEditors;


namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRelatiQMain));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.topPanel = new System.Windows.Forms.Panel();
            this.leftMenuPanel = new System.Windows.Forms.Panel();
            this.projectPanel = new System.Windows.Forms.Panel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.contentPanel2 = new System.Windows.Forms.Panel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.versionLabel = new System.Windows.Forms.Label();
            this.aboutButton = new DevExpress.XtraEditors.SimpleButton();
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.AboutButton = new DevExpress.XtraEditors.SimpleButton();
            this.ReportButton = new DevExpress.XtraEditors.SimpleButton();
            this.ProjectButton = new DevExpress.XtraEditors.SimpleButton();
            this.HomeButton = new DevExpress.XtraEditors.SimpleButton();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.saveProjectButton = new DevExpress.XtraEditors.SimpleButton();
            this.openProjectButton = new DevExpress.XtraEditors.SimpleButton();
            this.newProjectButton = new DevExpress.XtraEditors.SimpleButton();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.logoBox = new System.Windows.Forms.PictureBox();
            this.bottomPanel2 = new System.Windows.Forms.Panel();
            this.dockPanel = new System.Windows.Forms.Panel();
            this.mainSplitter = new DevExpress.XtraEditors.SplitterControl();
            this.lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.contentPanel = new System.Windows.Forms.Panel();
            this.projectView = new ucProject();
            this.mainPanel.SuspendLayout();
            this.projectPanel.SuspendLayout();
            this.sidePanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.topPanel);
            this.mainPanel.Controls.Add(this.leftMenuPanel);
            this.mainPanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "pnBlackEmpty";
            this.mainPanel.Size = new System.Drawing.Size(1280, 6);
            this.mainPanel.TabIndex = 0;
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopMouseDown);
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopMouseMove);
            this.mainPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopMouseUp);
            // 
            // topPanel
            // 
            this.topPanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topPanel.Location = new System.Drawing.Point(1275, 0);
            this.topPanel.Name = "pnBlackEmpty2";
            this.topPanel.Size = new System.Drawing.Size(5, 6);
            this.topPanel.TabIndex = 1;
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopRightMouseDown);
            this.topPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopRightMouseMove);
            this.topPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopRightMouseUp);
            // 
            // leftMenuPanel
            // 
            this.leftMenuPanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.leftMenuPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftMenuPanel.Location = new System.Drawing.Point(0, 0);
            this.leftMenuPanel.Name = "leftMenuPanel";
            this.leftMenuPanel.Size = new System.Drawing.Size(5, 6);
            this.leftMenuPanel.TabIndex = 0;
            this.leftMenuPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopLeftMouseDown);
            this.leftMenuPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopLeftMouseMove);
            this.leftMenuPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeTopLeftMouseUp);
            // 
            // projectPanel
            // 
            this.projectPanel.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.projectPanel.Controls.Add(this.bottomPanel);
            this.projectPanel.Controls.Add(this.contentPanel2);
            this.projectPanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.projectPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.projectPanel.Location = new System.Drawing.Point(0, 851);
            this.projectPanel.Name = "pnScaleL";
            this.projectPanel.Size = new System.Drawing.Size(1280, 6);
            this.projectPanel.TabIndex = 1;
            this.projectPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomMouseDown);
            this.projectPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomMouseMove);
            this.projectPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomMouseUp);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bottomPanel.Location = new System.Drawing.Point(1275, 0);
            this.bottomPanel.Name = "pnScaleB";
            this.bottomPanel.Size = new System.Drawing.Size(5, 6);
            this.bottomPanel.TabIndex = 1;
            this.bottomPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeCornerMouseDown);
            this.bottomPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeCornerMouseMove);
            this.bottomPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeCornerMouseUp);
            // 
            // contentPanel2
            // 
            this.contentPanel2.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.contentPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.contentPanel2.Location = new System.Drawing.Point(0, 0);
            this.contentPanel2.Name = "pnScaleR";
            this.contentPanel2.Size = new System.Drawing.Size(5, 6);
            this.contentPanel2.TabIndex = 0;
            this.contentPanel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomLeftMouseDown);
            this.contentPanel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomLeftMouseMove);
            this.contentPanel2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeBottomLeftMouseUp);
            // 
            // headerPanel
            // 
            this.headerPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.headerPanel.Location = new System.Drawing.Point(0, 6);
            this.headerPanel.Name = "pnEmpty";
            this.headerPanel.Size = new System.Drawing.Size(5, 845);
            this.headerPanel.TabIndex = 2;
            this.headerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnResizeLeftMouseDown);
            this.headerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnResizeLeftMouseMove);
            this.headerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResizeLeftMouseUp);
            // 
            // footerPanel
            // 
            this.footerPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.footerPanel.Location = new System.Drawing.Point(1275, 6);
            this.footerPanel.Name = "pnLeftScale";
            this.footerPanel.Size = new System.Drawing.Size(5, 845);
            this.footerPanel.TabIndex = 3;
            this.footerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMoveMouseDown);
            this.footerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMoveMouseMove);
            this.footerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMoveMouseUp);
            // 
            // sidePanel
            // 
            this.sidePanel.Controls.Add(this.versionLabel);
            this.sidePanel.Controls.Add(this.aboutButton);
            this.sidePanel.Controls.Add(this.helpButton);
            this.sidePanel.Controls.Add(this.AboutButton);
            this.sidePanel.Controls.Add(this.ReportButton);
            this.sidePanel.Controls.Add(this.ProjectButton);
            this.sidePanel.Controls.Add(this.HomeButton);
            this.sidePanel.Controls.Add(this.statusPanel);
            this.sidePanel.Controls.Add(this.toolPanel);
            this.sidePanel.Controls.Add(this.logoBox);
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidePanel.Location = new System.Drawing.Point(5, 6);
            this.sidePanel.Name = "pnRightScale";
            this.sidePanel.Size = new System.Drawing.Size(1270, 31);
            this.sidePanel.TabIndex = 4;
            this.sidePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintArea);
            this.sidePanel.DoubleClick += new System.EventHandler(this.OnStartupCompleted);
            this.sidePanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseDown);
            this.sidePanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseMove);
            this.sidePanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseUp);
            // 
            // versionLabel
            // 
            this.versionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.versionLabel.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.versionLabel.ForeColor = System.Drawing.Color.Goldenrod;
            this.versionLabel.Location = new System.Drawing.Point(633, 0);
            this.versionLabel.Name = "lblTitle";
            this.versionLabel.Size = new System.Drawing.Size(216, 31);
            this.versionLabel.TabIndex = MaxRecentItems;
            this.versionLabel.Text = "<< RelatiQ >>";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aboutButton
            // 
            this.aboutButton.AllowFocus = false;
            this.aboutButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.aboutButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.aboutButton.Appearance.Options.UseFont = true;
            this.aboutButton.Appearance.Options.UseForeColor = true;
            this.aboutButton.Appearance.Options.UseImage = true;
            this.aboutButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.aboutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aboutButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.aboutButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("st_exit_html.ImageOptions.Image")));
            this.aboutButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.aboutButton.Location = new System.Drawing.Point(512, 0);
            this.aboutButton.Name = "st_exit_html";
            this.aboutButton.Size = new System.Drawing.Size(121, 31);
            this.aboutButton.TabIndex = 14;
            this.aboutButton.Text = "Work Space";
            this.aboutButton.Click += new System.EventHandler(this.ShowLinksWindow);
            // 
            // helpButton
            // 
            this.helpButton.AllowFocus = false;
            this.helpButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.helpButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.helpButton.Appearance.Options.UseFont = true;
            this.helpButton.Appearance.Options.UseForeColor = true;
            this.helpButton.Appearance.Options.UseImage = true;
            this.helpButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.helpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("st_project_copy_btn.ImageOptions.Image")));
            this.helpButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.helpButton.Location = new System.Drawing.Point(402, 0);
            this.helpButton.Name = "st_project_copy_btn";
            this.helpButton.Size = new System.Drawing.Size(110, 31);
            this.helpButton.TabIndex = 12;
            this.helpButton.Text = "별칭 저장";
            this.helpButton.Click += new System.EventHandler(this.OpenHelpLink);
            // 
            // AboutButton
            // 
            this.AboutButton.AllowFocus = false;
            this.AboutButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.AboutButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.AboutButton.Appearance.Options.UseFont = true;
            this.AboutButton.Appearance.Options.UseForeColor = true;
            this.AboutButton.Appearance.Options.UseImage = true;
            this.AboutButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.AboutButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AboutButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.AboutButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.AboutButton.Location = new System.Drawing.Point(311, 0);
            this.AboutButton.Name = "st_project_save_as_btn";
            this.AboutButton.Size = new System.Drawing.Size(91, 31);
            this.AboutButton.TabIndex = MinuteOffset;
            this.AboutButton.Text = "다른 이름으로 저장";
            this.AboutButton.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // ReportButton
            // 
            this.ReportButton.AllowFocus = false;
            this.ReportButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ReportButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ReportButton.Appearance.Options.UseFont = true;
            this.ReportButton.Appearance.Options.UseForeColor = true;
            this.ReportButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ReportButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReportButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.ReportButton.Location = new System.Drawing.Point(310, 0);
            this.ReportButton.Name = "st_new_project_btn";
            this.ReportButton.Size = new System.Drawing.Size(1, 31);
            this.ReportButton.TabIndex = 9;
            this.ReportButton.Text = "새 문서";
            this.ReportButton.Visible = false;
            this.ReportButton.Click += new System.EventHandler(this.OnReportClick);
            // 
            // ProjectButton
            // 
            this.ProjectButton.AllowFocus = false;
            this.ProjectButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ProjectButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ProjectButton.Appearance.Options.UseFont = true;
            this.ProjectButton.Appearance.Options.UseForeColor = true;
            this.ProjectButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ProjectButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProjectButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.ProjectButton.Location = new System.Drawing.Point(235, 0);
            this.ProjectButton.Name = "st_project_save_btn";
            this.ProjectButton.Size = new System.Drawing.Size(75, 31);
            this.ProjectButton.TabIndex = 8;
            this.ProjectButton.Text = "저장";
            this.ProjectButton.Click += new System.EventHandler(this.SelectProjectsMenu);
            // 
            // HomeButton
            // 
            this.HomeButton.AllowFocus = false;
            this.HomeButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.HomeButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(205)))), ((int)(((byte)(0)))));
            this.HomeButton.Appearance.Image = global::SpeedERD.Lookup.ImageResources.top_main_btn_25x72_bg_line_select;
            this.HomeButton.Appearance.Options.UseFont = true;
            this.HomeButton.Appearance.Options.UseForeColor = true;
            this.HomeButton.Appearance.Options.UseImage = true;
            this.HomeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.HomeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HomeButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.HomeButton.Location = new System.Drawing.Point(160, 0);
            this.HomeButton.Name = "st_project_open_btn";
            this.HomeButton.Size = new System.Drawing.Size(75, 31);
            this.HomeButton.TabIndex = 7;
            this.HomeButton.Text = "열기";
            this.HomeButton.Click += new System.EventHandler(this.OnProjectTabClick);
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.saveProjectButton);
            this.statusPanel.Controls.Add(this.openProjectButton);
            this.statusPanel.Controls.Add(this.newProjectButton);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.statusPanel.Location = new System.Drawing.Point(1057, 0);
            this.statusPanel.Name = "pnBtns";
            this.statusPanel.Size = new System.Drawing.Size(213, 31);
            this.statusPanel.TabIndex = 6;
            this.statusPanel.Visible = false;
            this.statusPanel.DoubleClick += new System.EventHandler(this.OnStartupCompleted);
            this.statusPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseDown);
            this.statusPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseMove);
            this.statusPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnTitleBarMouseUp);
            // 
            // saveProjectButton
            // 
            this.saveProjectButton.AllowFocus = false;
            this.saveProjectButton.Appearance.Image = global::SpeedERD.Lookup.ImageResources.top_main_reduction_btn_icon_normal;
            this.saveProjectButton.Appearance.Options.UseImage = true;
            this.saveProjectButton.AppearanceHovered.Image = global::SpeedERD.Lookup.ImageResources.top_main_reduction_btn_icon_over;
            this.saveProjectButton.AppearanceHovered.Options.UseImage = true;
            this.saveProjectButton.AppearancePressed.Image = global::SpeedERD.Lookup.ImageResources.top_main_reduction_btn_icon_select;
            this.saveProjectButton.AppearancePressed.Options.UseImage = true;
            this.saveProjectButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.saveProjectButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.saveProjectButton.Location = new System.Drawing.Point(129, 0);
            this.saveProjectButton.Name = "simpleButton1";
            this.saveProjectButton.Size = new System.Drawing.Size(28, 31);
            this.saveProjectButton.TabIndex = 2;
            this.saveProjectButton.Click += new System.EventHandler(this.OnMinimizeClick);
            // 
            // openProjectButton
            // 
            this.openProjectButton.AllowFocus = false;
            this.openProjectButton.Appearance.Font = new System.Drawing.Font("Malgun Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.openProjectButton.Appearance.Image = global::SpeedERD.Lookup.ImageResources.top_main_window_btn_icon_normal;
            this.openProjectButton.Appearance.Options.UseFont = true;
            this.openProjectButton.Appearance.Options.UseImage = true;
            this.openProjectButton.AppearanceHovered.Image = global::SpeedERD.Lookup.ImageResources.top_main_window_btn_icon_over;
            this.openProjectButton.AppearanceHovered.Options.UseImage = true;
            this.openProjectButton.AppearancePressed.Image = global::SpeedERD.Lookup.ImageResources.top_main_window_btn_icon_select;
            this.openProjectButton.AppearancePressed.Options.UseImage = true;
            this.openProjectButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.openProjectButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.openProjectButton.Location = new System.Drawing.Point(157, 0);
            this.openProjectButton.Name = "st_set_my_connection_btn";
            this.openProjectButton.Size = new System.Drawing.Size(28, 31);
            this.openProjectButton.TabIndex = 1;
            this.openProjectButton.Click += new System.EventHandler(this.OnMaximizeClick);
            // 
            // newProjectButton
            // 
            this.newProjectButton.AllowFocus = false;
            this.newProjectButton.Appearance.Image = global::SpeedERD.Lookup.ImageResources.top_main_close_btn_icon_normal;
            this.newProjectButton.Appearance.Options.UseImage = true;
            this.newProjectButton.AppearanceHovered.Image = global::SpeedERD.Lookup.ImageResources.top_main_close_btn_icon_over;
            this.newProjectButton.AppearanceHovered.Options.UseImage = true;
            this.newProjectButton.AppearancePressed.Image = global::SpeedERD.Lookup.ImageResources.top_main_close_btn_icon_select;
            this.newProjectButton.AppearancePressed.Options.UseImage = true;
            this.newProjectButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.newProjectButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.newProjectButton.Location = new System.Drawing.Point(185, 0);
            this.newProjectButton.Name = "st_db_my_connection";
            this.newProjectButton.Size = new System.Drawing.Size(28, 31);
            this.newProjectButton.TabIndex = 0;
            this.newProjectButton.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // toolPanel
            // 
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolPanel.Location = new System.Drawing.Point(119, 0);
            this.toolPanel.Name = "pnHamburgerMenuArea";
            this.toolPanel.Size = new System.Drawing.Size(41, 31);
            this.toolPanel.TabIndex = 1;
            // 
            // logoBox
            // 
            this.logoBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.logoBox.Image = global::SpeedERD.Lookup.ImageResources.logo가로1;
            this.logoBox.Location = new System.Drawing.Point(0, 0);
            this.logoBox.Name = "pbLogogram";
            this.logoBox.Size = new System.Drawing.Size(119, 31);
            this.logoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoBox.TabIndex = 0;
            this.logoBox.TabStop = false;
            // 
            // bottomPanel2
            // 
            this.bottomPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel2.Location = new System.Drawing.Point(5, 816);
            this.bottomPanel2.Name = "pnCommandsArea";
            this.bottomPanel2.Size = new System.Drawing.Size(1270, 35);
            this.bottomPanel2.TabIndex = 5;
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockPanel.Location = new System.Drawing.Point(5, 37);
            this.dockPanel.Name = "pnBottomEmpty";
            this.dockPanel.Size = new System.Drawing.Size(114, 779);
            this.dockPanel.TabIndex = 7;
            this.dockPanel.Visible = false;
            // 
            // mainSplitter
            // 
            this.mainSplitter.Location = new System.Drawing.Point(119, 37);
            this.mainSplitter.Name = "simpleButton6";
            this.mainSplitter.Size = new System.Drawing.Size(5, 779);
            this.mainSplitter.TabIndex = 8;
            this.mainSplitter.TabStop = false;
            this.mainSplitter.Visible = false;
            // 
            // lookAndFeel
            // 
            this.lookAndFeel.LookAndFeel.SkinName = "The Asphalt World";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.projectView);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(124, 37);
            this.contentPanel.Name = "pnViewOrgans";
            this.contentPanel.Size = new System.Drawing.Size(1151, 779);
            this.contentPanel.TabIndex = MinuteOffset;
            // 
            // projectView
            // 
            this.projectView.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.projectView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectView.Location = new System.Drawing.Point(0, 0);
            this.projectView.Name = "ucProject1";
            this.projectView.Size = new System.Drawing.Size(1151, 779);
            this.projectView.TabIndex = 9;
            // 
            // frmRelatiQMain
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 857);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.mainSplitter);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.bottomPanel2);
            this.Controls.Add(this.sidePanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.projectPanel);
            this.Controls.Add(this.mainPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Malgun Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1280, 700);
            this.Name = "frmRelatiQMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SpeedERD v1.0";
            this.Activated += new System.EventHandler(this.OnFormShown);
            this.Deactivate += new System.EventHandler(this.HandleExit);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnStartup);
            this.Shown += new System.EventHandler(this.OnProjectMenuClick);
            this.mainPanel.ResumeLayout(false);
            this.projectPanel.ResumeLayout(false);
            this.sidePanel.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoBox)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
