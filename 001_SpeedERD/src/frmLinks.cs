/*
 * Borderless DevExpress dialog that shows reference links and data type images in three scrolling
 * tabs, and opens a link when its label is clicked. The three panel mouse handlers share
 * isDragging and dragStartPoint, so a drag needs MouseDown before MouseMove, and MouseUp ends it.
 * On a close, frmLinks_FormClosing (subscribed in InitializeComponent) runs before
 * OnFormClosingDispose (subscribed in the constructor). mainForm is set only through SetMainForm,
 * and both teamLabel_Click and BuildLicenseRequest read it.
 */
using App.Images;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using YellowLib;


namespace SpeedERD
{
    public class frmLinks : DevExpress.XtraEditors.XtraForm
    {
        private XmlDocument languageDocument = new XmlDocument();
        private string languageFilePath = Application.StartupPath + "/config/language/";
        private string bylineText = string.Empty;
        private frmRelatiQMain mainForm;
        private List<FlakeDlg> flakeDialogs = new List<FlakeDlg>();
        private string languageXmlPath = Application.StartupPath + "/config/language/" + ".xml";
        /// <summary>
        /// Drag state: true only between MouseDown and MouseUp on either panel; dragStartPoint
        /// holds the press position in the sender's own coordinates.
        /// </summary>
        private bool isDragging;
        private Point dragStartPoint;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl mainPanel;
        private DevExpress.XtraEditors.LabelControl contactLabel;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.LabelControl bylineLabel;
        private DevExpress.XtraEditors.LabelControl betaVersionLabel;
        private DevExpress.XtraEditors.LabelControl documentLabel;
        private DevExpress.XtraEditors.LabelControl teamLabel;
        private Panel contentPanel;
        private DevExpress.XtraEditors.SimpleButton developersButton;
        private DevExpress.XtraTab.XtraTabControl tabControl;
        private DevExpress.XtraTab.XtraTabPage openSourceTabPage;
        private DevExpress.XtraTab.XtraTabPage mySqlTabPage;
        private DevExpress.XtraTab.XtraTabPage oracleTabPage;
        private DevExpress.XtraEditors.LabelControl devExpressLinkLabel;
        private DevExpress.XtraEditors.LabelControl devExpressTitleLabel;
        private DevExpress.XtraEditors.LabelControl mySqlDataLinkLabel;
        private DevExpress.XtraEditors.LabelControl mySqlDataTitleLabel;
        private DevExpress.XtraEditors.LabelControl oracleManagedTitleLabel;
        private DevExpress.XtraEditors.LabelControl oracleManagedLinkLabel;
        private DevExpress.XtraEditors.LabelControl xProtocolLinkLabel;
        private DevExpress.XtraEditors.LabelControl xProtocolTitleLabel;
        private DevExpress.XtraEditors.LabelControl connectorApiLinkLabel;
        private DevExpress.XtraEditors.LabelControl connectorApiTitleLabel;
        private DevExpress.XtraEditors.LabelControl mySqlDataVersionLabel;
        private DevExpress.XtraEditors.LabelControl nugetLinkLabel;
        private DevExpress.XtraEditors.LabelControl typeMappingTitleLabel;
        private DevExpress.XtraEditors.LabelControl mySqlDataTypesLinkLabel;
        private DevExpress.XtraEditors.LabelControl odbcLinkLabel;
        private DevExpress.XtraEditors.LabelControl odbcTitleLabel;
        private DevExpress.XtraEditors.LabelControl mySqlConnectionStringLinkLabel;
        private DevExpress.XtraEditors.LabelControl mySqlConnectionStringTitleLabel;
        private PictureBox msSqlTypesPictureBox;
        private DevExpress.XtraEditors.LabelControl msSqlTitleLabel;
        private DevExpress.XtraEditors.LabelControl mySqlConnectorTitleLabel;
        private PictureBox mySqlTypesPictureBox;
        private DevExpress.XtraEditors.LabelControl oracleClientTitleLabel;
        private PictureBox oracleTypesPictureBox;
        private DevExpress.XtraEditors.LabelControl oracleTechnetTitleLabel;
        private DevExpress.XtraEditors.LabelControl oracleLinkLabel;
        private DevExpress.XtraEditors.LabelControl oracleDownloadLinkLabel;
        private DevExpress.XtraEditors.LabelControl oracleTechnologyTitleLabel;
        private DevExpress.XtraEditors.LabelControl oracleDatabaseDocLabel;
        private DevExpress.XtraEditors.LabelControl oracleOdbcDriverTitleLabel;
        private DevExpress.XtraEditors.LabelControl oracleDocsLinkLabel;
        private DevExpress.XtraEditors.LabelControl oracleOdbcTitleLabel;
        private System.Windows.Forms.Panel openSourceSpacerPanel;
        private System.Windows.Forms.Panel mySqlSpacerPanel;
        private System.Windows.Forms.Panel oracleSpacerPanel;

        public frmLinks()
        {
            InitializeComponent();
            // Added after InitializeComponent, so on each close it runs after
            // frmLinks_FormClosing.
            FormClosing += new FormClosingEventHandler(OnFormClosingDispose);
        }

        private void ApplyLanguage()
        {
            // Text is changed only when the file exists; otherwise the designer strings stay.
            if (System.IO.File.Exists(languageFilePath))
            {
                languageDocument.Load(languageFilePath);
                // Every text, the stored byline included, comes from attributes of the single
                // "document_link" node.
                XmlNode node = languageDocument.SelectSingleNode("document_link");
                LanguageSupporter.changeText(documentLabel, node, "document");
                bylineText = node.Attributes["text_byline"].Value.ToString();
                LanguageSupporter.changeText(bylineLabel, node, "text_byline");
                LanguageSupporter.changeText(teamLabel, node, "text_3d_team");
            }
        }


        private void OnFormClosingDispose(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes itself first, so later closes no longer reach this handler.
            FormClosing -= new FormClosingEventHandler(OnFormClosingDispose);
            mainForm = null;
            Dispose();
        }

        private void mainPanel_Click(object sender, EventArgs e)
        {
        }

        internal void SetMainForm(frmRelatiQMain form)
        {
            mainForm = form;
        }

        /// <summary>
        /// SetMainForm must have been called before this label is clicked, or mainForm is null
        /// here.
        /// </summary>
        private void teamLabel_Click(object sender, EventArgs e)
        {
            mainForm.RaiseAboutClick();
        }

        private void panel_MouseDown(object sender, MouseEventArgs e)
        {
            BeginDrag(sender, e);
        }

        private void panel_MouseMove(object sender, MouseEventArgs e)
        {
            DragForm(sender, e);
        }

        private void panel_MouseUp(object sender, MouseEventArgs e)
        {
            EndDrag();
        }

        private void BeginDrag(object sender, MouseEventArgs e)
        {
            isDragging = true;
            dragStartPoint = e.Location;
        }

        /// <summary>
        /// Moves the form by the mouse's travel since the press. For example, a form at (100,100)
        /// pressed at (10,10) with the mouse now at (15,12) moves to (105,102). The sender moves
        /// with the form, so the sender-relative offset works on either panel.
        /// </summary>
        private void DragForm(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // Restores a maximized window before moving it, because a maximized form cannot be
                // repositioned.
                WindowState = FormWindowState.Normal;
                Location = new Point(Location.X - dragStartPoint.X + e.X, Location.Y - dragStartPoint.Y + e.Y);
                Update();
            }
        }

        private void EndDrag()
        {
            isDragging = false;
        }

        private void frmLinks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels this close and hides the window instead.
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Only when the modal dialog returns OK does this form set its own result, show the notice
        /// and close.
        /// </summary>
        private void developersButton_Click(object sender, EventArgs e)
        {
            Form form = new frm_evaluation();
            DialogResult dialogResult = form.ShowDialog();
            if (form.DialogResult == DialogResult.OK)
            {
                DialogResult = DialogResult.OK;
                DialogResult dialogResult2 = MessageBox.Show("정보 수정을 위해 DB관리자와 다이어그램 관리자를 DB에서 로그아웃 합니다.");
                Close();
            }
        }

        private void ShowLicenseAgreement(object sender, EventArgs e)
        {
            frmLicenseAgreement frmLicenseAgreement = new frmLicenseAgreement();
            frmLicenseAgreement.ShowDialog();
        }

        private void frmLinks_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a three-line request: the encrypted payload between two "pw_section = " lines.
        /// </summary>
        private string BuildLicenseRequest()
        {
            // First adapter that is up and is not loopback gives its physical address as a hex
            // string. If no adapter qualifies the value is null, and string.Join then writes an
            // empty line.
            string value = NetworkInterface.GetAllNetworkInterfaces()
                .Where((NetworkInterface adapter) => adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select((NetworkInterface adapter) => adapter.GetPhysicalAddress().ToString())
                .FirstOrDefault();
            List<string> list = new List<string>();
            // One tick count fills seven of the eight lines; the adapter address sits at index 3.
            string item = DateTime.Now.Ticks.ToString();
            list.Add(item);
            list.Add(item);
            list.Add(item);
            list.Add(value);
            list.Add(item);
            list.Add(item);
            list.Add(item);
            list.Add(item);
            List<string> list2 = new List<string>();
            list2.Add("pw_section = ");
            // Joins the eight lines with newlines and encrypts them with the password and salt
            // held by mainForm, so SetMainForm must come first.
            string text = CAES2.encryptFromStringToBse64(mainForm.licenseInnerPassword, mainForm.licenseInnerSalt, string.Join(Environment.NewLine, list), null);
            list2.Add(text);
            list2.Add("pw_section = ");
            return string.Join(Environment.NewLine, list2);
        }

        /// <summary>
        /// The clicked label's own Text is handed to Process.Start, so each link label must hold
        /// the exact target it opens.
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process process = System.Diagnostics.Process.Start((sender as DevExpress.XtraEditors.LabelControl).Text);
        }

        /// <summary>
        /// Releases designer components only when disposing explicitly, then lets the base form
        /// release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: mainPanel fills the form and holds contentPanel, whose tab control
        /// fills it. Each tab page uses AutoScroll, so images taller than the 587-pixel page can be
        /// scrolled. Both panels are wired to the drag handlers.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(frmLinks));
            this.mainPanel = new global::DevExpress.XtraEditors.PanelControl();
            this.contentPanel = new global::System.Windows.Forms.Panel();
            this.tabControl = new global::DevExpress.XtraTab.XtraTabControl();
            this.openSourceTabPage = new global::DevExpress.XtraTab.XtraTabPage();
            this.openSourceSpacerPanel = new global::System.Windows.Forms.Panel();
            this.msSqlTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.msSqlTypesPictureBox = new global::System.Windows.Forms.PictureBox();
            this.odbcLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.odbcTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleManagedLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleManagedTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlDataLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlDataTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.devExpressTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.devExpressLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlTabPage = new global::DevExpress.XtraTab.XtraTabPage();
            this.mySqlSpacerPanel = new global::System.Windows.Forms.Panel();
            this.mySqlConnectorTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlTypesPictureBox = new global::System.Windows.Forms.PictureBox();
            this.mySqlConnectionStringLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlConnectionStringTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlDataTypesLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.typeMappingTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.xProtocolLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.xProtocolTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.connectorApiLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.connectorApiTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.mySqlDataVersionLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.nugetLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleTabPage = new global::DevExpress.XtraTab.XtraTabPage();
            this.oracleSpacerPanel = new global::System.Windows.Forms.Panel();
            this.oracleDocsLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleOdbcTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleDatabaseDocLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleOdbcDriverTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleDownloadLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleTechnologyTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleLinkLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleTechnetTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleClientTitleLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.oracleTypesPictureBox = new global::System.Windows.Forms.PictureBox();
            this.developersButton = new global::DevExpress.XtraEditors.SimpleButton();
            this.closeButton = new global::DevExpress.XtraEditors.SimpleButton();
            this.teamLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.betaVersionLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.documentLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.bylineLabel = new global::DevExpress.XtraEditors.LabelControl();
            this.contactLabel = new global::DevExpress.XtraEditors.LabelControl();
            ((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.openSourceTabPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.msSqlTypesPictureBox)).BeginInit();
            this.mySqlTabPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mySqlTypesPictureBox)).BeginInit();
            this.oracleTabPage.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.oracleTypesPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(51)))), ((int)(((byte)(60)))));
            this.mainPanel.Appearance.Options.UseBackColor = true;
            this.mainPanel.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mainPanel.Controls.Add(this.contentPanel);
            this.mainPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new global::System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mainPanel.Name = "ce9d20f5e50b9ea6c4a39f3fd0c007a34";
            this.mainPanel.Padding = new global::System.Windows.Forms.Padding(6, 5, 6, 5);
            this.mainPanel.Size = new global::System.Drawing.Size(891, 626);
            this.mainPanel.TabIndex = 6;
            this.mainPanel.Click += new global::System.EventHandler(mainPanel_Click);
            this.mainPanel.MouseDown += new global::System.Windows.Forms.MouseEventHandler(panel_MouseDown);
            this.mainPanel.MouseMove += new global::System.Windows.Forms.MouseEventHandler(panel_MouseMove);
            this.mainPanel.MouseUp += new global::System.Windows.Forms.MouseEventHandler(panel_MouseUp);
            // 
            // contentPanel
            // 
            this.contentPanel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.contentPanel.Controls.Add(this.tabControl);
            this.contentPanel.Controls.Add(this.developersButton);
            this.contentPanel.Controls.Add(this.closeButton);
            this.contentPanel.Controls.Add(this.teamLabel);
            this.contentPanel.Controls.Add(this.betaVersionLabel);
            this.contentPanel.Controls.Add(this.documentLabel);
            this.contentPanel.Controls.Add(this.bylineLabel);
            this.contentPanel.Controls.Add(this.contactLabel);
            this.contentPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new global::System.Drawing.Point(6, 5);
            this.contentPanel.Name = "components";
            this.contentPanel.Size = new global::System.Drawing.Size(879, 616);
            this.contentPanel.TabIndex = 11;
            this.contentPanel.MouseDown += new global::System.Windows.Forms.MouseEventHandler(panel_MouseDown);
            this.contentPanel.MouseMove += new global::System.Windows.Forms.MouseEventHandler(panel_MouseMove);
            this.contentPanel.MouseUp += new global::System.Windows.Forms.MouseEventHandler(panel_MouseUp);
            // 
            // tabControl
            // 
            this.tabControl.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.tabControl.Appearance.Options.UseFont = true;
            this.tabControl.AppearancePage.Header.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.tabControl.AppearancePage.Header.Options.UseFont = true;
            this.tabControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new global::System.Drawing.Point(0, 0);
            this.tabControl.Name = "cb9f6e0c981a27ad69c509bb125a4469d";
            this.tabControl.SelectedTabPage = this.openSourceTabPage;
            this.tabControl.Size = new global::System.Drawing.Size(879, 616);
            this.tabControl.TabIndex = 13;
            this.tabControl.TabPages.AddRange(new global::DevExpress.XtraTab.XtraTabPage[] {
            this.openSourceTabPage,
            this.mySqlTabPage,
            this.oracleTabPage});
            // 
            // openSourceTabPage
            // 
            this.openSourceTabPage.Appearance.PageClient.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.openSourceTabPage.Appearance.PageClient.Options.UseFont = true;
            this.openSourceTabPage.AutoScroll = true;
            this.openSourceTabPage.Controls.Add(this.openSourceSpacerPanel);
            this.openSourceTabPage.Controls.Add(this.msSqlTitleLabel);
            this.openSourceTabPage.Controls.Add(this.msSqlTypesPictureBox);
            this.openSourceTabPage.Controls.Add(this.odbcLinkLabel);
            this.openSourceTabPage.Controls.Add(this.odbcTitleLabel);
            this.openSourceTabPage.Controls.Add(this.oracleManagedLinkLabel);
            this.openSourceTabPage.Controls.Add(this.oracleManagedTitleLabel);
            this.openSourceTabPage.Controls.Add(this.mySqlDataLinkLabel);
            this.openSourceTabPage.Controls.Add(this.mySqlDataTitleLabel);
            this.openSourceTabPage.Controls.Add(this.devExpressTitleLabel);
            this.openSourceTabPage.Controls.Add(this.devExpressLinkLabel);
            this.openSourceTabPage.Name = "xtraTabPage1";
            this.openSourceTabPage.Size = new global::System.Drawing.Size(873, 587);
            this.openSourceTabPage.Text = "오픈소스 사용 명세서";
            // 
            // openSourceSpacerPanel
            // 
            this.openSourceSpacerPanel.Location = new global::System.Drawing.Point(0, 332);
            this.openSourceSpacerPanel.Name = "c21564cf7b345aa888161f6e3b78eb623";
            this.openSourceSpacerPanel.Size = new global::System.Drawing.Size(18, 1130);
            this.openSourceSpacerPanel.TabIndex = 10;
            // 
            // msSqlTitleLabel
            // 
            this.msSqlTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 15F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.msSqlTitleLabel.Appearance.Options.UseFont = true;
            this.msSqlTitleLabel.Location = new global::System.Drawing.Point(24, 301);
            this.msSqlTitleLabel.Name = "cc5c6eed28c82e8e4c58feb7fb3e5cb0c";
            this.msSqlTitleLabel.Size = new global::System.Drawing.Size(177, 20);
            this.msSqlTitleLabel.TabIndex = 9;
            this.msSqlTitleLabel.Text = "Microsoft SQL Server";
            // 
            // msSqlTypesPictureBox
            // 
            this.msSqlTypesPictureBox.Image = global::App.Images.ImageResources.mssql자료형_conv_11;
            this.msSqlTypesPictureBox.Location = new global::System.Drawing.Point(24, 332);
            this.msSqlTypesPictureBox.Name = "pictureBox1";
            this.msSqlTypesPictureBox.Size = new global::System.Drawing.Size(788, 1050);
            this.msSqlTypesPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.msSqlTypesPictureBox.TabIndex = 8;
            this.msSqlTypesPictureBox.TabStop = false;
            // 
            // odbcLinkLabel
            // 
            this.odbcLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.odbcLinkLabel.Appearance.Options.UseFont = true;
            this.odbcLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.odbcLinkLabel.Location = new global::System.Drawing.Point(24, 234);
            this.odbcLinkLabel.Name = "cd0ad17a73960c6c4b2fd9d6f49ce45c8";
            this.odbcLinkLabel.Size = new global::System.Drawing.Size(364, 15);
            this.odbcLinkLabel.TabIndex = 7;
            this.odbcLinkLabel.Text = "https://docs.microsoft.com/en-us/sql/odbc/reference/create-a-connection-string?v" +
    "iew=sql-server-ver15";
            this.odbcLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // odbcTitleLabel
            // 
            this.odbcTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.odbcTitleLabel.Appearance.Options.UseFont = true;
            this.odbcTitleLabel.Location = new global::System.Drawing.Point(24, 211);
            this.odbcTitleLabel.Name = "cc41506414ad6061b6dd19446b77cbeb3";
            this.odbcTitleLabel.Size = new global::System.Drawing.Size(203, 19);
            this.odbcTitleLabel.TabIndex = 6;
            this.odbcTitleLabel.Text = "ODBC Connection Strings";
            // 
            // oracleManagedLinkLabel
            // 
            this.oracleManagedLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleManagedLinkLabel.Appearance.Options.UseFont = true;
            this.oracleManagedLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.oracleManagedLinkLabel.Location = new global::System.Drawing.Point(24, 168);
            this.oracleManagedLinkLabel.Name = "cc126f8bf46ff337c8c96a0ab3eb663bc";
            this.oracleManagedLinkLabel.Size = new global::System.Drawing.Size(356, 15);
            this.oracleManagedLinkLabel.TabIndex = 5;
            this.oracleManagedLinkLabel.Text = "https://docs.oracle.com/cd/E11882_01/win.112/e17732/ch2_conn_str.htm";
            this.oracleManagedLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleManagedTitleLabel
            // 
            this.oracleManagedTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleManagedTitleLabel.Appearance.Options.UseFont = true;
            this.oracleManagedTitleLabel.Location = new global::System.Drawing.Point(24, 145);
            this.oracleManagedTitleLabel.Name = "c114c538cde3c3b7c11641b41cc99625";
            this.oracleManagedTitleLabel.Size = new global::System.Drawing.Size(149, 19);
            this.oracleManagedTitleLabel.TabIndex = 4;
            this.oracleManagedTitleLabel.Text = "Oracle.ManagedDataAccess ";
            // 
            // mySqlDataLinkLabel
            // 
            this.mySqlDataLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlDataLinkLabel.Appearance.Options.UseFont = true;
            this.mySqlDataLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.mySqlDataLinkLabel.Location = new global::System.Drawing.Point(24, 107);
            this.mySqlDataLinkLabel.Name = "cd2d1ebd2a2a54d452581fbac9d3a261e";
            this.mySqlDataLinkLabel.Size = new global::System.Drawing.Size(656, 15);
            this.mySqlDataLinkLabel.TabIndex = 3;
            this.mySqlDataLinkLabel.Text = "https://dev.mysql.com/doc/connector-net/en/connector-net-8-0-connection-options.h" +
    "tml";
            this.mySqlDataLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // mySqlDataTitleLabel
            // 
            this.mySqlDataTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlDataTitleLabel.Appearance.Options.UseFont = true;
            this.mySqlDataTitleLabel.Location = new global::System.Drawing.Point(24, 84);
            this.mySqlDataTitleLabel.Name = "cc9b2727943e1815c314ef83bd4d5dac2";
            this.mySqlDataTitleLabel.Size = new global::System.Drawing.Size(121, 19);
            this.mySqlDataTitleLabel.TabIndex = 2;
            this.mySqlDataTitleLabel.Text = "MySql.Data v8.0.25";
            // 
            // devExpressTitleLabel
            // 
            this.devExpressTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.devExpressTitleLabel.Appearance.Options.UseFont = true;
            this.devExpressTitleLabel.Location = new global::System.Drawing.Point(24, 24);
            this.devExpressTitleLabel.Name = "cf7a43e5d0a8d0fa9ee5bc10a015b0a18";
            this.devExpressTitleLabel.Size = new global::System.Drawing.Size(135, 19);
            this.devExpressTitleLabel.TabIndex = 1;
            this.devExpressTitleLabel.Text = "DevExpress Utils";
            // 
            // devExpressLinkLabel
            // 
            this.devExpressLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.devExpressLinkLabel.Appearance.Options.UseFont = true;
            this.devExpressLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.devExpressLinkLabel.Location = new global::System.Drawing.Point(24, 47);
            this.devExpressLinkLabel.Name = "cc35cd98ff243ccae5785d634fcc2f9fe";
            this.devExpressLinkLabel.Size = new global::System.Drawing.Size(242, 15);
            this.devExpressLinkLabel.TabIndex = 0;
            this.devExpressLinkLabel.Text = "https://docs.devexpress.com/WindowsForms/14261";
            this.devExpressLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // mySqlTabPage
            // 
            this.mySqlTabPage.AutoScroll = true;
            this.mySqlTabPage.Controls.Add(this.mySqlSpacerPanel);
            this.mySqlTabPage.Controls.Add(this.mySqlConnectorTitleLabel);
            this.mySqlTabPage.Controls.Add(this.mySqlTypesPictureBox);
            this.mySqlTabPage.Controls.Add(this.mySqlConnectionStringLinkLabel);
            this.mySqlTabPage.Controls.Add(this.mySqlConnectionStringTitleLabel);
            this.mySqlTabPage.Controls.Add(this.mySqlDataTypesLinkLabel);
            this.mySqlTabPage.Controls.Add(this.typeMappingTitleLabel);
            this.mySqlTabPage.Controls.Add(this.xProtocolLinkLabel);
            this.mySqlTabPage.Controls.Add(this.xProtocolTitleLabel);
            this.mySqlTabPage.Controls.Add(this.connectorApiLinkLabel);
            this.mySqlTabPage.Controls.Add(this.connectorApiTitleLabel);
            this.mySqlTabPage.Controls.Add(this.mySqlDataVersionLabel);
            this.mySqlTabPage.Controls.Add(this.nugetLinkLabel);
            this.mySqlTabPage.Name = "xtraTabPage2";
            this.mySqlTabPage.Size = new global::System.Drawing.Size(873, 587);
            this.mySqlTabPage.Text = "소스코드 생성을 위한 License에 명시된 방법을 준수합니다.";
            // 
            // mySqlSpacerPanel
            // 
            this.mySqlSpacerPanel.Location = new global::System.Drawing.Point(5, 372);
            this.mySqlSpacerPanel.Name = "ca45a82319c029adff8ee933d7304fbd8";
            this.mySqlSpacerPanel.Size = new global::System.Drawing.Size(16, 1000);
            this.mySqlSpacerPanel.TabIndex = 18;
            // 
            // mySqlConnectorTitleLabel
            // 
            this.mySqlConnectorTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 15F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlConnectorTitleLabel.Appearance.Options.UseFont = true;
            this.mySqlConnectorTitleLabel.Location = new global::System.Drawing.Point(23, 343);
            this.mySqlConnectorTitleLabel.Name = "c41506414ad6061b6dd19446b77cbeb39";
            this.mySqlConnectorTitleLabel.Size = new global::System.Drawing.Size(177, 20);
            this.mySqlConnectorTitleLabel.TabIndex = 17;
            this.mySqlConnectorTitleLabel.Text = "MySQL Connector/NET";
            // 
            // mySqlTypesPictureBox
            // 
            this.mySqlTypesPictureBox.Image = global::App.Images.ImageResources.MySQL자료형;
            this.mySqlTypesPictureBox.Location = new global::System.Drawing.Point(23, 370);
            this.mySqlTypesPictureBox.Name = "defaultValueCombo";
            this.mySqlTypesPictureBox.Size = new global::System.Drawing.Size(785, 920);
            this.mySqlTypesPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mySqlTypesPictureBox.TabIndex = 16;
            this.mySqlTypesPictureBox.TabStop = false;
            // 
            // mySqlConnectionStringLinkLabel
            // 
            this.mySqlConnectionStringLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlConnectionStringLinkLabel.Appearance.Options.UseFont = true;
            this.mySqlConnectionStringLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.mySqlConnectionStringLinkLabel.Location = new global::System.Drawing.Point(23, 229);
            this.mySqlConnectionStringLinkLabel.Name = "c30768b119e1a58da2f2f5464c923865d";
            this.mySqlConnectionStringLinkLabel.Size = new global::System.Drawing.Size(226, 15);
            this.mySqlConnectionStringLinkLabel.TabIndex = 15;
            this.mySqlConnectionStringLinkLabel.Text = "https://dev.mysql.com/doc/connectors/en/";
            this.mySqlConnectionStringLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // mySqlConnectionStringTitleLabel
            // 
            this.mySqlConnectionStringTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlConnectionStringTitleLabel.Appearance.Options.UseFont = true;
            this.mySqlConnectionStringTitleLabel.Location = new global::System.Drawing.Point(23, 208);
            this.mySqlConnectionStringTitleLabel.Name = "c9bd5fe6a8a8e8bc25fd017228b3a21de";
            this.mySqlConnectionStringTitleLabel.Size = new global::System.Drawing.Size(269, 15);
            this.mySqlConnectionStringTitleLabel.TabIndex = 14;
            this.mySqlConnectionStringTitleLabel.Text = "Connection string format for MySQL";
            // 
            // mySqlDataTypesLinkLabel
            // 
            this.mySqlDataTypesLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlDataTypesLinkLabel.Appearance.Options.UseFont = true;
            this.mySqlDataTypesLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.mySqlDataTypesLinkLabel.Location = new global::System.Drawing.Point(23, 285);
            this.mySqlDataTypesLinkLabel.Name = "c6015b2fa775e10f0a3dd2fff93659e71";
            this.mySqlDataTypesLinkLabel.Size = new global::System.Drawing.Size(280, 15);
            this.mySqlDataTypesLinkLabel.TabIndex = 13;
            this.mySqlDataTypesLinkLabel.Text = "https://dev.mysql.com/doc/refman/en/data-types.html";
            this.mySqlDataTypesLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // typeMappingTitleLabel
            // 
            this.typeMappingTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.typeMappingTitleLabel.Appearance.Options.UseFont = true;
            this.typeMappingTitleLabel.Location = new global::System.Drawing.Point(23, 264);
            this.typeMappingTitleLabel.Name = "c718d5ebf8edbf27f97eaa3153df70022";
            this.typeMappingTitleLabel.Size = new global::System.Drawing.Size(344, 15);
            this.typeMappingTitleLabel.TabIndex = 12;
            this.typeMappingTitleLabel.Text = "C# Supported Types Mapping to Database Data Types";
            // 
            // xProtocolLinkLabel
            // 
            this.xProtocolLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.xProtocolLinkLabel.Appearance.Options.UseFont = true;
            this.xProtocolLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.xProtocolLinkLabel.Location = new global::System.Drawing.Point(23, 177);
            this.xProtocolLinkLabel.Name = "ccbe7cfdb1915179deb0f2a8fb5f41f2a";
            this.xProtocolLinkLabel.Size = new global::System.Drawing.Size(197, 15);
            this.xProtocolLinkLabel.TabIndex = 11;
            this.xProtocolLinkLabel.Text = "https://dev.mysql.com/doc/dev/mysqlx/";
            this.xProtocolLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // xProtocolTitleLabel
            // 
            this.xProtocolTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.xProtocolTitleLabel.Appearance.Options.UseFont = true;
            this.xProtocolTitleLabel.Location = new global::System.Drawing.Point(23, 156);
            this.xProtocolTitleLabel.Name = "c4116c69dfefeeb0bd576c789f34bb234";
            this.xProtocolTitleLabel.Size = new global::System.Drawing.Size(126, 15);
            this.xProtocolTitleLabel.TabIndex = 10;
            this.xProtocolTitleLabel.Text = "X ProtocolRelations";
            // 
            // connectorApiLinkLabel
            // 
            this.connectorApiLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.connectorApiLinkLabel.Appearance.Options.UseFont = true;
            this.connectorApiLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.connectorApiLinkLabel.Location = new global::System.Drawing.Point(23, 120);
            this.connectorApiLinkLabel.Name = "c390678e5c5333a644d0a70754936028d";
            this.connectorApiLinkLabel.Size = new global::System.Drawing.Size(316, 15);
            this.connectorApiLinkLabel.TabIndex = 9;
            this.connectorApiLinkLabel.Text = "https://dev.mysql.com/doc/dev/connector-net/latest/";
            this.connectorApiLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // connectorApiTitleLabel
            // 
            this.connectorApiTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.connectorApiTitleLabel.Appearance.Options.UseFont = true;
            this.connectorApiTitleLabel.Location = new global::System.Drawing.Point(23, 88);
            this.connectorApiTitleLabel.Name = "cc0f5e20d136234885c9fdc02acbfad47";
            this.connectorApiTitleLabel.Size = new global::System.Drawing.Size(102, 15);
            this.connectorApiTitleLabel.TabIndex = 8;
            this.connectorApiTitleLabel.Text = "Connector Api";
            // 
            // mySqlDataVersionLabel
            // 
            this.mySqlDataVersionLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.mySqlDataVersionLabel.Appearance.Options.UseFont = true;
            this.mySqlDataVersionLabel.Location = new global::System.Drawing.Point(23, 28);
            this.mySqlDataVersionLabel.Name = "c50e802058ad1c63c543e4501b164474b";
            this.mySqlDataVersionLabel.Size = new global::System.Drawing.Size(114, 15);
            this.mySqlDataVersionLabel.TabIndex = 7;
            this.mySqlDataVersionLabel.Text = "MySql.Data v8.0.26";
            // 
            // nugetLinkLabel
            // 
            this.nugetLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.nugetLinkLabel.Appearance.Options.UseFont = true;
            this.nugetLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.nugetLinkLabel.Location = new global::System.Drawing.Point(23, 49);
            this.nugetLinkLabel.Name = "c121f9cb711ce7c15b237f41aaee5d39b";
            this.nugetLinkLabel.Size = new global::System.Drawing.Size(134, 15);
            this.nugetLinkLabel.TabIndex = 6;
            this.nugetLinkLabel.Text = "https://www.nuget.org/";
            this.nugetLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleTabPage
            // 
            this.oracleTabPage.AutoScroll = true;
            this.oracleTabPage.Controls.Add(this.oracleSpacerPanel);
            this.oracleTabPage.Controls.Add(this.oracleDocsLinkLabel);
            this.oracleTabPage.Controls.Add(this.oracleOdbcTitleLabel);
            this.oracleTabPage.Controls.Add(this.oracleDatabaseDocLabel);
            this.oracleTabPage.Controls.Add(this.oracleOdbcDriverTitleLabel);
            this.oracleTabPage.Controls.Add(this.oracleDownloadLinkLabel);
            this.oracleTabPage.Controls.Add(this.oracleTechnologyTitleLabel);
            this.oracleTabPage.Controls.Add(this.oracleLinkLabel);
            this.oracleTabPage.Controls.Add(this.oracleTechnetTitleLabel);
            this.oracleTabPage.Controls.Add(this.oracleClientTitleLabel);
            this.oracleTabPage.Controls.Add(this.oracleTypesPictureBox);
            this.oracleTabPage.Name = "xtraTabPage11";
            this.oracleTabPage.Size = new global::System.Drawing.Size(873, 587);
            this.oracleTabPage.Text = "오라클 데이터베이스의 데이터 형 지원 및 데이터베이스 보안을 위하여 OJDBC를 지원합니다.";
            // 
            // oracleSpacerPanel
            // 
            this.oracleSpacerPanel.Location = new global::System.Drawing.Point(3, 307);
            this.oracleSpacerPanel.Name = "c5f60ebf42fc7a777ad6167d69880b9e1";
            this.oracleSpacerPanel.Size = new global::System.Drawing.Size(20, 1070);
            this.oracleSpacerPanel.TabIndex = 28;
            // 
            // oracleDocsLinkLabel
            // 
            this.oracleDocsLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleDocsLinkLabel.Appearance.Options.UseFont = true;
            this.oracleDocsLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.oracleDocsLinkLabel.Location = new global::System.Drawing.Point(25, 227);
            this.oracleDocsLinkLabel.Name = "c4ca2a647d9c70a1a23af99defc53b9c2";
            this.oracleDocsLinkLabel.Size = new global::System.Drawing.Size(377, 15);
            this.oracleDocsLinkLabel.TabIndex = 27;
            this.oracleDocsLinkLabel.Text = "https://docs.oracle.com/en/database/oracle/oracle-database/index.html";
            this.oracleDocsLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleOdbcTitleLabel
            // 
            this.oracleOdbcTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleOdbcTitleLabel.Appearance.Options.UseFont = true;
            this.oracleOdbcTitleLabel.Location = new global::System.Drawing.Point(25, 206);
            this.oracleOdbcTitleLabel.Name = "c3c2eec9179f8633c3b2d1536438c0613";
            this.oracleOdbcTitleLabel.Size = new global::System.Drawing.Size(172, 15);
            this.oracleOdbcTitleLabel.TabIndex = 26;
            this.oracleOdbcTitleLabel.Text = "ODBC Connection Strings";
            // 
            // oracleDatabaseDocLabel
            // 
            this.oracleDatabaseDocLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleDatabaseDocLabel.Appearance.Options.UseFont = true;
            this.oracleDatabaseDocLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.oracleDatabaseDocLabel.Location = new global::System.Drawing.Point(25, 159);
            this.oracleDatabaseDocLabel.Name = "cf0d950bbb300519d3105ffbc9602b822";
            this.oracleDatabaseDocLabel.Size = new global::System.Drawing.Size(197, 15);
            this.oracleDatabaseDocLabel.TabIndex = 25;
            this.oracleDatabaseDocLabel.Text = "Oracle Database 21c Document";
            this.oracleDatabaseDocLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleOdbcDriverTitleLabel
            // 
            this.oracleOdbcDriverTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleOdbcDriverTitleLabel.Appearance.Options.UseFont = true;
            this.oracleOdbcDriverTitleLabel.Location = new global::System.Drawing.Point(25, 138);
            this.oracleOdbcDriverTitleLabel.Name = "c77bcb3ce952e5d82c78748c4502813b2";
            this.oracleOdbcDriverTitleLabel.Size = new global::System.Drawing.Size(131, 15);
            this.oracleOdbcDriverTitleLabel.TabIndex = 24;
            this.oracleOdbcDriverTitleLabel.Text = "Oracle ODBC Driver";
            // 
            // oracleDownloadLinkLabel
            // 
            this.oracleDownloadLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleDownloadLinkLabel.Appearance.Options.UseFont = true;
            this.oracleDownloadLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.oracleDownloadLinkLabel.Location = new global::System.Drawing.Point(25, 98);
            this.oracleDownloadLinkLabel.Name = "c46fd267005c270e5c56e2c1ef01f0f34";
            this.oracleDownloadLinkLabel.Size = new global::System.Drawing.Size(724, 15);
            this.oracleDownloadLinkLabel.TabIndex = 23;
            this.oracleDownloadLinkLabel.Text = "https://www.oracle.com/downloads/fusion-middleware/downloads-middleware-083663.ht" +
    "ml";
            this.oracleDownloadLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleTechnologyTitleLabel
            // 
            this.oracleTechnologyTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleTechnologyTitleLabel.Appearance.Options.UseFont = true;
            this.oracleTechnologyTitleLabel.Location = new global::System.Drawing.Point(25, 77);
            this.oracleTechnologyTitleLabel.Name = "c50f26b8f5aac2bebbd827e0a98ab8f7a";
            this.oracleTechnologyTitleLabel.Size = new global::System.Drawing.Size(107, 15);
            this.oracleTechnologyTitleLabel.TabIndex = 22;
            this.oracleTechnologyTitleLabel.Text = "Oracle Technology";
            // 
            // oracleLinkLabel
            // 
            this.oracleLinkLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleLinkLabel.Appearance.Options.UseFont = true;
            this.oracleLinkLabel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.oracleLinkLabel.Location = new global::System.Drawing.Point(25, 38);
            this.oracleLinkLabel.Name = "c5d7608c87a17bf134e815931302f8469";
            this.oracleLinkLabel.Size = new global::System.Drawing.Size(134, 15);
            this.oracleLinkLabel.TabIndex = 21;
            this.oracleLinkLabel.Text = "https://www.oracle.com";
            this.oracleLinkLabel.Click += new global::System.EventHandler(linkLabel_Click);
            // 
            // oracleTechnetTitleLabel
            // 
            this.oracleTechnetTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleTechnetTitleLabel.Appearance.Options.UseFont = true;
            this.oracleTechnetTitleLabel.Location = new global::System.Drawing.Point(25, 17);
            this.oracleTechnetTitleLabel.Name = "c8d62852d1bd72c2e395860f49f2e7359";
            this.oracleTechnetTitleLabel.Size = new global::System.Drawing.Size(119, 15);
            this.oracleTechnetTitleLabel.TabIndex = 20;
            this.oracleTechnetTitleLabel.Text = "Oracle TECHNET";
            // 
            // oracleClientTitleLabel
            // 
            this.oracleClientTitleLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 15F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel);
            this.oracleClientTitleLabel.Appearance.Options.UseFont = true;
            this.oracleClientTitleLabel.Location = new global::System.Drawing.Point(25, 275);
            this.oracleClientTitleLabel.Name = "c25df598e594d0c43ebfa87cf4bdc48c6";
            this.oracleClientTitleLabel.Size = new global::System.Drawing.Size(185, 20);
            this.oracleClientTitleLabel.TabIndex = 19;
            this.oracleClientTitleLabel.Text = "Oracle Client Software";
            // 
            // oracleTypesPictureBox
            // 
            this.oracleTypesPictureBox.Image = global::App.Images.ImageResources.ORACLE자료형;
            this.oracleTypesPictureBox.Location = new global::System.Drawing.Point(25, 302);
            this.oracleTypesPictureBox.Name = "c7a7897f0a0c9acf177786a9fda07a2c7";
            this.oracleTypesPictureBox.Size = new global::System.Drawing.Size(785, 990);
            this.oracleTypesPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.oracleTypesPictureBox.TabIndex = 18;
            this.oracleTypesPictureBox.TabStop = false;
            // 
            // developersButton
            // 
            this.developersButton.Location = new global::System.Drawing.Point(358, 730);
            this.developersButton.LookAndFeel.SkinName = "Office 2013";
            this.developersButton.Name = "cc826cd26c0298c8f3492b5752b98c678";
            this.developersButton.Size = new global::System.Drawing.Size(159, 23);
            this.developersButton.TabIndex = 12;
            this.developersButton.Text = "개발한 사람들";
            this.developersButton.ToolTip = "v1.3.4";
            this.developersButton.Visible = false;
            this.developersButton.Click += new global::System.EventHandler(developersButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.AllowFocus = false;
            this.closeButton.Appearance.Image = global::App.Images.ImageResources.top_main_close_btn_icon_normal;
            this.closeButton.Appearance.Options.UseImage = true;
            this.closeButton.AppearanceHovered.Image = global::App.Images.ImageResources.top_main_close_btn_icon_over;
            this.closeButton.AppearanceHovered.Options.UseImage = true;
            this.closeButton.AppearancePressed.Image = global::App.Images.ImageResources.top_main_close_btn_icon_select;
            this.closeButton.AppearancePressed.Options.UseImage = true;
            this.closeButton.ButtonStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.closeButton.Location = new global::System.Drawing.Point(850, 2);
            this.closeButton.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.closeButton.Name = "button1";
            this.closeButton.Size = new global::System.Drawing.Size(28, 28);
            this.closeButton.TabIndex = 6;
            this.closeButton.Visible = false;
            this.closeButton.Click += new global::System.EventHandler(closeButton_Click);
            // 
            // teamLabel
            // 
            this.teamLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.teamLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.teamLabel.Appearance.Options.UseFont = true;
            this.teamLabel.Appearance.Options.UseForeColor = true;
            this.teamLabel.Location = new global::System.Drawing.Point(234, 759);
            this.teamLabel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.teamLabel.Name = "c76f4ac9a748f67ab1039f74ee8210366";
            this.teamLabel.Size = new global::System.Drawing.Size(217, 15);
            this.teamLabel.TabIndex = 10;
            this.teamLabel.Text = "SQL Power Architect (SELDELIX)";
            this.teamLabel.Visible = false;
            this.teamLabel.Click += new global::System.EventHandler(teamLabel_Click);
            // 
            // betaVersionLabel
            // 
            this.betaVersionLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.betaVersionLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.betaVersionLabel.Appearance.Options.UseFont = true;
            this.betaVersionLabel.Appearance.Options.UseForeColor = true;
            this.betaVersionLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.betaVersionLabel.Location = new global::System.Drawing.Point(234, 735);
            this.betaVersionLabel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.betaVersionLabel.Name = "c706c829ae95ceac574801bdfbf4eff4d";
            this.betaVersionLabel.Size = new global::System.Drawing.Size(305, 18);
            this.betaVersionLabel.TabIndex = 9;
            this.betaVersionLabel.Text = "RelatiQ BETA 버전 (velnoria, SELDELIX)";
            this.betaVersionLabel.Visible = false;
            // 
            // documentLabel
            // 
            this.documentLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 14F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.documentLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.documentLabel.Appearance.Options.UseFont = true;
            this.documentLabel.Appearance.Options.UseForeColor = true;
            this.documentLabel.Appearance.Options.UseTextOptions = true;
            this.documentLabel.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Far;
            this.documentLabel.AutoSizeMode = global::DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.documentLabel.Location = new global::System.Drawing.Point(11, 735);
            this.documentLabel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.documentLabel.Name = "c63fde40b1293f05dde773d36a73b44c4";
            this.documentLabel.Size = new global::System.Drawing.Size(217, 18);
            this.documentLabel.TabIndex = 8;
            this.documentLabel.Text = "다이어그램 관리 프로그램 1.3.4";
            this.documentLabel.Visible = false;
            // 
            // bylineLabel
            // 
            this.bylineLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bylineLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.bylineLabel.Appearance.Options.UseFont = true;
            this.bylineLabel.Appearance.Options.UseForeColor = true;
            this.bylineLabel.Location = new global::System.Drawing.Point(234, 759);
            this.bylineLabel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bylineLabel.Name = "c7710236diouloiy876t7698798n012";
            this.bylineLabel.Size = new global::System.Drawing.Size(192, 15);
            this.bylineLabel.TabIndex = 7;
            this.bylineLabel.Text = "개발 1팀, SQL Power Architect";
            this.bylineLabel.Visible = false;
            // 
            // contactLabel
            // 
            this.contactLabel.Appearance.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.contactLabel.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.contactLabel.Appearance.Options.UseFont = true;
            this.contactLabel.Appearance.Options.UseForeColor = true;
            this.contactLabel.Location = new global::System.Drawing.Point(234, 834);
            this.contactLabel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.contactLabel.Name = "c5986fdf6b43d903d8ea76e73be4b4532";
            this.contactLabel.Size = new global::System.Drawing.Size(222, 15);
            this.contactLabel.TabIndex = 5;
            this.contactLabel.Text = "교원 연구지원팀 ( 02-555-0123 )";
            this.contactLabel.Visible = false;
            // 
            // frmLinks
            // 
            this.Appearance.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(891, 626);
            this.Controls.Add(this.mainPanel);
            this.Font = new global::System.Drawing.Font("맑은 고딕", 12F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderEffect = global::DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.Icon = ((global::System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmLinks";
            this.ShowIcon = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "License";
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(frmLinks_FormClosing);
            this.Load += new global::System.EventHandler(frmLinks_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.openSourceTabPage.ResumeLayout(false);
            this.openSourceTabPage.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.msSqlTypesPictureBox)).EndInit();
            this.mySqlTabPage.ResumeLayout(false);
            this.mySqlTabPage.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.mySqlTypesPictureBox)).EndInit();
            this.oracleTabPage.ResumeLayout(false);
            this.oracleTabPage.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.oracleTypesPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Goes through the same FormClosing handlers as any other close.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
