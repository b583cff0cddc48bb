using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;

namespace SpeedERD
{
    public partial class frmThemeEditor : XtraForm
    {
        private void InitializeComponent()
        {
            sidebarPanel = new System.Windows.Forms.Panel();
            toolbarPanel = new System.Windows.Forms.Panel();
            leftResizePanel = new System.Windows.Forms.Panel();
            rightResizePanel = new System.Windows.Forms.Panel();
            topResizePanel = new System.Windows.Forms.Panel();
            bottomResizePanel = new System.Windows.Forms.Panel();
            previewPanel = new System.Windows.Forms.Panel();
            colorPanel = new System.Windows.Forms.Panel();
            buttonPanel = new System.Windows.Forms.Panel();
            titlePanel = new System.Windows.Forms.Panel();
            applyButton = new DevExpress.XtraEditors.SimpleButton();
            cancelButton = new DevExpress.XtraEditors.SimpleButton();
            resetButton = new DevExpress.XtraEditors.SimpleButton();
            logoPanel = new System.Windows.Forms.Panel();
            logoPictureBox = new System.Windows.Forms.PictureBox();
            sampleHostPanel = new System.Windows.Forms.Panel();
            themeButton = new System.Windows.Forms.Button();
            helpButton = new DevExpress.XtraEditors.SimpleButton();
            closeButton = new DevExpress.XtraEditors.SimpleButton();
            browseButton = new DevExpress.XtraEditors.SimpleButton();
            openButton = new DevExpress.XtraEditors.SimpleButton();
            importButton = new DevExpress.XtraEditors.SimpleButton();
            titleLabel = new DevExpress.XtraEditors.LabelControl();
            canvasBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            canvasBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            lineStrokeColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            lineStrokeLabel = new DevExpress.XtraEditors.LabelControl();
            chromeStrokeColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            chromeStrokeLabel = new DevExpress.XtraEditors.LabelControl();
            chromeSquareColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            chromeSquareLabel = new DevExpress.XtraEditors.LabelControl();
            memoBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            memoForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryEditBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            groupboxBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryPanelBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            arrowLineLabel = new DevExpress.XtraEditors.LabelControl();
            primaryForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryEditForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryPanelBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryAccentForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryEditBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            primaryAccentBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryEditForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryForeignForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryAccentBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryForeignBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryAccentForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryAccentForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            primaryBorderLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryAccentBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryEditForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryEditBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryPanelBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryPanelBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryEditBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryEditForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryAccentBackgroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryAccentForegroundLabel = new DevExpress.XtraEditors.LabelControl();
            secondarySectionPanel = new System.Windows.Forms.Panel();
            accentLabel = new DevExpress.XtraEditors.LabelControl();
            arrowLineColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            chromeLabel = new DevExpress.XtraEditors.LabelControl();
            memoForegroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            lineLabel = new DevExpress.XtraEditors.LabelControl();
            groupboxBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            canvasLabel = new DevExpress.XtraEditors.LabelControl();
            memoBackgroundColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            pathLabel = new DevExpress.XtraEditors.LabelControl();
            secondaryBorderColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            footerLabel = new DevExpress.XtraEditors.LabelControl();
            primaryBorderColorEdit = new DevExpress.XtraEditors.ColorPickEdit();
            secondaryBorderLabel = new DevExpress.XtraEditors.LabelControl();
            primarySectionPanel = new System.Windows.Forms.Panel();
            colorSectionPanel = new System.Windows.Forms.Panel();
            loadingProgressBar = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            canvasHost = new System.Windows.Forms.Integration.ElementHost();
            speedCanvas = new YellowUI.SpeedCanvas();
            sidebarPanel.SuspendLayout();
            rightResizePanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
            sampleHostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)canvasBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lineStrokeColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chromeStrokeColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chromeSquareColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryEditBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryPanelBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryEditForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryAccentForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryAccentBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForeignForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForeignBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryAccentForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryAccentBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryEditForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryEditBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryPanelBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryBackgroundColorEdit.Properties).BeginInit();
            secondarySectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)arrowLineColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoForegroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupboxBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoBackgroundColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)secondaryBorderColorEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)primaryBorderColorEdit.Properties).BeginInit();
            colorSectionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)loadingProgressBar.Properties).BeginInit();
            SuspendLayout();
            // 
            // sidebarPanel
            // 
            sidebarPanel.Controls.Add(toolbarPanel);
            sidebarPanel.Controls.Add(leftResizePanel);
            sidebarPanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            sidebarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            sidebarPanel.Location = new System.Drawing.Point(0, 0);
            sidebarPanel.Name = "ㄴ";
            sidebarPanel.Size = new System.Drawing.Size(1550, 6);
            sidebarPanel.TabIndex = 1;
            sidebarPanel.MouseDown += ResizeTop_MouseDown;
            sidebarPanel.MouseMove += ResizeTop_MouseMove;
            sidebarPanel.MouseUp += ResizeTop_MouseUp;
            // 
            // toolbarPanel
            // 
            toolbarPanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            toolbarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            toolbarPanel.Location = new System.Drawing.Point(1545, 0);
            toolbarPanel.Name = "ㄴㄴㄴㄴ";
            toolbarPanel.Size = new System.Drawing.Size(5, 6);
            toolbarPanel.TabIndex = 1;
            toolbarPanel.MouseDown += ResizeSplitter_MouseDown;
            toolbarPanel.MouseMove += ResizeTopRight;
            toolbarPanel.MouseUp += EndTopRightResize;
            // 
            // leftResizePanel
            // 
            leftResizePanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            leftResizePanel.Dock = System.Windows.Forms.DockStyle.Left;
            leftResizePanel.Location = new System.Drawing.Point(0, 0);
            leftResizePanel.Name = "ㄴㄴㄴㄹ";
            leftResizePanel.Size = new System.Drawing.Size(5, 6);
            leftResizePanel.TabIndex = 0;
            leftResizePanel.MouseDown += BeginTopLeftResize;
            leftResizePanel.MouseMove += ResizeTopLeft;
            leftResizePanel.MouseUp += EndTopLeftResize;
            // 
            // rightResizePanel
            // 
            rightResizePanel.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            rightResizePanel.Controls.Add(topResizePanel);
            rightResizePanel.Controls.Add(bottomResizePanel);
            rightResizePanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            rightResizePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            rightResizePanel.Location = new System.Drawing.Point(0, 967);
            rightResizePanel.Name = "ㄴㄴㄹㄱ";
            rightResizePanel.Size = new System.Drawing.Size(1550, 6);
            rightResizePanel.TabIndex = 2;
            rightResizePanel.MouseDown += ResizeHeight_MouseDown;
            rightResizePanel.MouseMove += ResizeHeight_MouseMove;
            rightResizePanel.MouseUp += ResizeHeight_MouseUp;
            // 
            // topResizePanel
            // 
            topResizePanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            topResizePanel.Dock = System.Windows.Forms.DockStyle.Right;
            topResizePanel.Location = new System.Drawing.Point(1545, 0);
            topResizePanel.Name = "ㄴㄴㄹㄹ";
            topResizePanel.Size = new System.Drawing.Size(5, 6);
            topResizePanel.TabIndex = 1;
            topResizePanel.MouseDown += ResizeCorner_MouseDown;
            topResizePanel.MouseMove += ResizeCorner_MouseMove;
            topResizePanel.MouseUp += ResizeCorner_MouseUp;
            // 
            // bottomResizePanel
            // 
            bottomResizePanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            bottomResizePanel.Dock = System.Windows.Forms.DockStyle.Left;
            bottomResizePanel.Location = new System.Drawing.Point(0, 0);
            bottomResizePanel.Name = "ㄴㄹㄱㄱ";
            bottomResizePanel.Size = new System.Drawing.Size(5, 6);
            bottomResizePanel.TabIndex = 0;
            bottomResizePanel.MouseDown += BeginBottomLeftResize;
            bottomResizePanel.MouseMove += ResizeBottomLeft;
            bottomResizePanel.MouseUp += EndBottomLeftResize;
            // 
            // previewPanel
            // 
            previewPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            previewPanel.Dock = System.Windows.Forms.DockStyle.Left;
            previewPanel.Location = new System.Drawing.Point(0, 6);
            previewPanel.Name = "ㄴㄹㄱㄹ";
            previewPanel.Size = new System.Drawing.Size(5, 961);
            previewPanel.TabIndex = 3;
            previewPanel.MouseDown += BeginLeftResize;
            previewPanel.MouseMove += ResizeLeft;
            previewPanel.MouseUp += EndLeftResize;
            // 
            // colorPanel
            // 
            colorPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            colorPanel.Dock = System.Windows.Forms.DockStyle.Right;
            colorPanel.Location = new System.Drawing.Point(1545, 6);
            colorPanel.Name = "ㄴㄹㄹㄱ";
            colorPanel.Size = new System.Drawing.Size(5, 961);
            colorPanel.TabIndex = 4;
            colorPanel.MouseDown += ResizeWidth_MouseDown;
            colorPanel.MouseMove += ResizeWidth_MouseMove;
            colorPanel.MouseUp += ResizeWidth_MouseUp;
            // 
            // buttonPanel
            // 
            buttonPanel.Controls.Add(titlePanel);
            buttonPanel.Controls.Add(logoPanel);
            buttonPanel.Controls.Add(logoPictureBox);
            buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
            buttonPanel.Location = new System.Drawing.Point(5, 6);
            buttonPanel.Name = "ㄴㄹㄹㄹ";
            buttonPanel.Size = new System.Drawing.Size(1540, 29);
            buttonPanel.TabIndex = 5;
            buttonPanel.MouseDoubleClick += ToggleMaximizeOnScreen;
            buttonPanel.MouseDown += OnTitleBarMouseDown;
            buttonPanel.MouseMove += OnTitleBarMouseMove;
            buttonPanel.MouseUp += OnTitleBarMouseUp;
            // 
            // titlePanel
            // 
            titlePanel.Controls.Add(applyButton);
            titlePanel.Controls.Add(cancelButton);
            titlePanel.Controls.Add(resetButton);
            titlePanel.Dock = System.Windows.Forms.DockStyle.Right;
            titlePanel.Location = new System.Drawing.Point(1327, 0);
            titlePanel.Name = "ㄴㄹㄹㄹㅏ";
            titlePanel.Size = new System.Drawing.Size(213, 29);
            titlePanel.TabIndex = 6;
            // 
            // applyButton
            // 
            applyButton.AllowFocus = false;
            applyButton.Appearance.Image = App.Images.ImageResources.top_main_reduction_btn_icon_normal;
            applyButton.Appearance.Options.UseImage = true;
            applyButton.AppearanceHovered.Image = App.Images.ImageResources.top_main_reduction_btn_icon_over;
            applyButton.AppearanceHovered.Options.UseImage = true;
            applyButton.AppearancePressed.Image = App.Images.ImageResources.top_main_reduction_btn_icon_select;
            applyButton.AppearancePressed.Options.UseImage = true;
            applyButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            applyButton.Dock = System.Windows.Forms.DockStyle.Right;
            applyButton.Location = new System.Drawing.Point(129, 0);
            applyButton.Name = "빈캔버스";
            applyButton.Size = new System.Drawing.Size(28, 29);
            applyButton.TabIndex = 2;
            applyButton.Click += MinimizeWindow;
            // 
            // cancelButton
            // 
            cancelButton.AllowFocus = false;
            cancelButton.Appearance.Image = App.Images.ImageResources.top_main_window_btn_icon_normal;
            cancelButton.Appearance.Options.UseImage = true;
            cancelButton.AppearanceHovered.Image = App.Images.ImageResources.top_main_window_btn_icon_over;
            cancelButton.AppearanceHovered.Options.UseImage = true;
            cancelButton.AppearancePressed.Image = App.Images.ImageResources.top_main_window_btn_icon_select;
            cancelButton.AppearancePressed.Options.UseImage = true;
            cancelButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            cancelButton.Dock = System.Windows.Forms.DockStyle.Right;
            cancelButton.Location = new System.Drawing.Point(157, 0);
            cancelButton.Name = "축소";
            cancelButton.Size = new System.Drawing.Size(28, 29);
            cancelButton.TabIndex = 1;
            cancelButton.Click += ToggleMaximizeOnScreen;
            // 
            // resetButton
            // 
            resetButton.AllowFocus = false;
            resetButton.Appearance.Image = App.Images.ImageResources.top_main_close_btn_icon_normal;
            resetButton.Appearance.Options.UseImage = true;
            resetButton.AppearanceHovered.Image = App.Images.ImageResources.top_main_close_btn_icon_over;
            resetButton.AppearanceHovered.Options.UseImage = true;
            resetButton.AppearancePressed.Image = App.Images.ImageResources.top_main_close_btn_icon_select;
            resetButton.AppearancePressed.Options.UseImage = true;
            resetButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resetButton.Dock = System.Windows.Forms.DockStyle.Right;
            resetButton.Location = new System.Drawing.Point(185, 0);
            resetButton.Name = "닫기";
            resetButton.Size = new System.Drawing.Size(28, 29);
            resetButton.TabIndex = 0;
            resetButton.Click += HideWindow;
            // 
            // logoPanel
            // 
            logoPanel.Dock = System.Windows.Forms.DockStyle.Left;
            logoPanel.Location = new System.Drawing.Point(119, 0);
            logoPanel.Name = "ㅂ";
            logoPanel.Size = new System.Drawing.Size(41, 29);
            logoPanel.TabIndex = 1;
            // 
            // logoPictureBox
            // 
            logoPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            logoPictureBox.Image = App.Images.ImageResources.logo가로2;
            logoPictureBox.Location = new System.Drawing.Point(0, 0);
            logoPictureBox.Name = "ㅂㄱ";
            logoPictureBox.Size = new System.Drawing.Size(119, 29);
            logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            logoPictureBox.TabIndex = 0;
            logoPictureBox.TabStop = false;
            // 
            // sampleHostPanel
            // 
            sampleHostPanel.Controls.Add(themeButton);
            sampleHostPanel.Controls.Add(helpButton);
            sampleHostPanel.Controls.Add(closeButton);
            sampleHostPanel.Controls.Add(browseButton);
            sampleHostPanel.Controls.Add(openButton);
            sampleHostPanel.Controls.Add(importButton);
            sampleHostPanel.Controls.Add(titleLabel);
            sampleHostPanel.Dock = System.Windows.Forms.DockStyle.Top;
            sampleHostPanel.Location = new System.Drawing.Point(5, 35);
            sampleHostPanel.Name = "ㅂㄷ";
            sampleHostPanel.Padding = new System.Windows.Forms.Padding(20, 12, 20, 12);
            sampleHostPanel.Size = new System.Drawing.Size(1540, 57);
            sampleHostPanel.TabIndex = 10;
            sampleHostPanel.Text = "ㅂㄷ";
            sampleHostPanel.MouseDown += OnTitleBarMouseDown;
            sampleHostPanel.MouseMove += OnTitleBarMouseMove;
            sampleHostPanel.MouseUp += OnTitleBarMouseUp;
            // 
            // themeButton
            // 
            themeButton.Location = new System.Drawing.Point(230, 16);
            themeButton.Name = "텍스트_캡처_버튼";
            themeButton.Size = new System.Drawing.Size(75, 23);
            themeButton.TabIndex = 70;
            themeButton.Text = "button1";
            themeButton.UseVisualStyleBackColor = true;
            themeButton.Visible = false;
            themeButton.Click += RefreshTheme;
            // 
            // helpButton
            // 
            helpButton.AllowFocus = false;
            helpButton.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            helpButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            helpButton.Appearance.Options.UseFont = true;
            helpButton.Appearance.Options.UseForeColor = true;
            helpButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            helpButton.ImageOptions.Image = App.Images.ImageResources.sub_all_change_select;
            helpButton.Location = new System.Drawing.Point(772, 15);
            helpButton.Name = "새기본템플릿만들기";
            helpButton.Size = new System.Drawing.Size(145, 27);
            helpButton.TabIndex = 69;
            helpButton.Text = "Default theme";
            helpButton.Visible = false;
            helpButton.Click += CopyThemeToAppFolder;
            // 
            // closeButton
            // 
            closeButton.AllowFocus = false;
            closeButton.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            closeButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            closeButton.Appearance.Options.UseFont = true;
            closeButton.Appearance.Options.UseForeColor = true;
            closeButton.Appearance.Options.UseTextOptions = true;
            closeButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            closeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            closeButton.ImageOptions.Image = App.Images.ImageResources.sub_file_save_as_btn_icon_select1;
            closeButton.Location = new System.Drawing.Point(664, 15);
            closeButton.Name = "다른이름으로저장하기";
            closeButton.Size = new System.Drawing.Size(143, 27);
            closeButton.TabIndex = 68;
            closeButton.Text = "Save as";
            closeButton.Click += SaveAsClick;
            // 
            // browseButton
            // 
            browseButton.AllowFocus = false;
            browseButton.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            browseButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            browseButton.Appearance.Options.UseFont = true;
            browseButton.Appearance.Options.UseForeColor = true;
            browseButton.Appearance.Options.UseTextOptions = true;
            browseButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            browseButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            browseButton.ImageOptions.Image = App.Images.ImageResources.sub_file_new_btn_icon_select1;
            browseButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            browseButton.Location = new System.Drawing.Point(364, 15);
            browseButton.Name = "새로열기";
            browseButton.Size = new System.Drawing.Size(90, 27);
            browseButton.TabIndex = 67;
            browseButton.Text = "New";
            browseButton.Click += ResetTheme;
            // 
            // openButton
            // 
            openButton.AllowFocus = false;
            openButton.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            openButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            openButton.Appearance.Options.UseFont = true;
            openButton.Appearance.Options.UseForeColor = true;
            openButton.Appearance.Options.UseTextOptions = true;
            openButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            openButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            openButton.ImageOptions.Image = App.Images.ImageResources.sub_file_open_btn_icon_select1;
            openButton.Location = new System.Drawing.Point(460, 15);
            openButton.Name = "단일열기";
            openButton.Size = new System.Drawing.Size(93, 27);
            openButton.TabIndex = 63;
            openButton.Text = "Open";
            openButton.Click += OnOpenThemeClick;
            // 
            // importButton
            // 
            importButton.AllowFocus = false;
            importButton.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            importButton.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            importButton.Appearance.Options.UseFont = true;
            importButton.Appearance.Options.UseForeColor = true;
            importButton.Appearance.Options.UseTextOptions = true;
            importButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            importButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            importButton.ImageOptions.Image = App.Images.ImageResources.sub_file_save_btn_icon_select1;
            importButton.Location = new System.Drawing.Point(559, 15);
            importButton.Name = "저장";
            importButton.Size = new System.Drawing.Size(96, 27);
            importButton.TabIndex = 66;
            importButton.Text = "Save";
            importButton.Click += SaveClick;
            // 
            // titleLabel
            // 
            titleLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            titleLabel.Appearance.ForeColor = System.Drawing.Color.White;
            titleLabel.Appearance.Options.UseFont = true;
            titleLabel.Appearance.Options.UseForeColor = true;
            titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            titleLabel.Dock = System.Windows.Forms.DockStyle.Left;
            titleLabel.Location = new System.Drawing.Point(20, 12);
            titleLabel.Name = "ㅎ";
            titleLabel.Size = new System.Drawing.Size(348, 33);
            titleLabel.TabIndex = 65;
            titleLabel.Text = "Control Panel";
            // 
            // canvasBackgroundLabel
            // 
            canvasBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            canvasBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            canvasBackgroundLabel.Appearance.Options.UseFont = true;
            canvasBackgroundLabel.Appearance.Options.UseForeColor = true;
            canvasBackgroundLabel.Appearance.Options.UseTextOptions = true;
            canvasBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            canvasBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            canvasBackgroundLabel.Location = new System.Drawing.Point(20, 66);
            canvasBackgroundLabel.Name = "ㄱ";
            canvasBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            canvasBackgroundLabel.TabIndex = 11;
            canvasBackgroundLabel.Text = "Options";
            // 
            // canvasBackgroundColorEdit
            // 
            canvasBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            canvasBackgroundColorEdit.Location = new System.Drawing.Point(196, 68);
            canvasBackgroundColorEdit.Name = "colorEdit2";
            canvasBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            canvasBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            canvasBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            canvasBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            canvasBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            canvasBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            canvasBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            canvasBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            canvasBackgroundColorEdit.TabIndex = 13;
            canvasBackgroundColorEdit.EditValueChanged += OnCanvasBackgroundChanged;
            // 
            // lineStrokeColorEdit
            // 
            lineStrokeColorEdit.EditValue = System.Drawing.Color.Empty;
            lineStrokeColorEdit.Location = new System.Drawing.Point(196, 94);
            lineStrokeColorEdit.Name = "colorEdit1";
            lineStrokeColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            lineStrokeColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lineStrokeColorEdit.Properties.Appearance.Options.UseBackColor = true;
            lineStrokeColorEdit.Properties.Appearance.Options.UseForeColor = true;
            lineStrokeColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            lineStrokeColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            lineStrokeColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            lineStrokeColorEdit.Size = new System.Drawing.Size(143, 18);
            lineStrokeColorEdit.TabIndex = 15;
            lineStrokeColorEdit.EditValueChanged += OnLineStrokeChanged;
            // 
            // lineStrokeLabel
            // 
            lineStrokeLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lineStrokeLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lineStrokeLabel.Appearance.Options.UseFont = true;
            lineStrokeLabel.Appearance.Options.UseForeColor = true;
            lineStrokeLabel.Appearance.Options.UseTextOptions = true;
            lineStrokeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lineStrokeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lineStrokeLabel.Location = new System.Drawing.Point(20, 92);
            lineStrokeLabel.Name = "항목제목3";
            lineStrokeLabel.Size = new System.Drawing.Size(170, 22);
            lineStrokeLabel.TabIndex = 14;
            lineStrokeLabel.Text = "Column background color (FROM)";
            // 
            // chromeStrokeColorEdit
            // 
            chromeStrokeColorEdit.EditValue = System.Drawing.Color.Empty;
            chromeStrokeColorEdit.Location = new System.Drawing.Point(196, 121);
            chromeStrokeColorEdit.Name = "colorEdit4";
            chromeStrokeColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            chromeStrokeColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            chromeStrokeColorEdit.Properties.Appearance.Options.UseBackColor = true;
            chromeStrokeColorEdit.Properties.Appearance.Options.UseForeColor = true;
            chromeStrokeColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            chromeStrokeColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            chromeStrokeColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            chromeStrokeColorEdit.Size = new System.Drawing.Size(143, 18);
            chromeStrokeColorEdit.TabIndex = 18;
            chromeStrokeColorEdit.EditValueChanged += OnChromeStrokeChanged;
            // 
            // chromeStrokeLabel
            // 
            chromeStrokeLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chromeStrokeLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            chromeStrokeLabel.Appearance.Options.UseFont = true;
            chromeStrokeLabel.Appearance.Options.UseForeColor = true;
            chromeStrokeLabel.Appearance.Options.UseTextOptions = true;
            chromeStrokeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            chromeStrokeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            chromeStrokeLabel.Location = new System.Drawing.Point(20, 119);
            chromeStrokeLabel.Name = "항목제목20";
            chromeStrokeLabel.Size = new System.Drawing.Size(170, 22);
            chromeStrokeLabel.TabIndex = 17;
            chromeStrokeLabel.Text = "Included line color";
            // 
            // chromeSquareColorEdit
            // 
            chromeSquareColorEdit.EditValue = System.Drawing.Color.Empty;
            chromeSquareColorEdit.Location = new System.Drawing.Point(196, 148);
            chromeSquareColorEdit.Name = "colorEdit3";
            chromeSquareColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            chromeSquareColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            chromeSquareColorEdit.Properties.Appearance.Options.UseBackColor = true;
            chromeSquareColorEdit.Properties.Appearance.Options.UseForeColor = true;
            chromeSquareColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            chromeSquareColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            chromeSquareColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            chromeSquareColorEdit.Size = new System.Drawing.Size(143, 18);
            chromeSquareColorEdit.TabIndex = 20;
            chromeSquareColorEdit.EditValueChanged += OnChromeSquareChanged;
            // 
            // chromeSquareLabel
            // 
            chromeSquareLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chromeSquareLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            chromeSquareLabel.Appearance.Options.UseFont = true;
            chromeSquareLabel.Appearance.Options.UseForeColor = true;
            chromeSquareLabel.Appearance.Options.UseTextOptions = true;
            chromeSquareLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            chromeSquareLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            chromeSquareLabel.Location = new System.Drawing.Point(20, 144);
            chromeSquareLabel.Name = "항목제목11";
            chromeSquareLabel.Size = new System.Drawing.Size(170, 22);
            chromeSquareLabel.TabIndex = 19;
            chromeSquareLabel.Text = "Column selection color";
            // 
            // memoBackgroundLabel
            // 
            memoBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            memoBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            memoBackgroundLabel.Appearance.Options.UseFont = true;
            memoBackgroundLabel.Appearance.Options.UseForeColor = true;
            memoBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            memoBackgroundLabel.Location = new System.Drawing.Point(20, 37);
            memoBackgroundLabel.Name = "항목제목12";
            memoBackgroundLabel.Size = new System.Drawing.Size(319, 22);
            memoBackgroundLabel.TabIndex = 21;
            memoBackgroundLabel.Text = "Main Box (Diagram Column)";
            // 
            // memoForegroundLabel
            // 
            memoForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            memoForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            memoForegroundLabel.Appearance.Options.UseFont = true;
            memoForegroundLabel.Appearance.Options.UseForeColor = true;
            memoForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            memoForegroundLabel.Location = new System.Drawing.Point(20, 271);
            memoForegroundLabel.Name = "항목제목13";
            memoForegroundLabel.Size = new System.Drawing.Size(319, 22);
            memoForegroundLabel.TabIndex = 22;
            memoForegroundLabel.Text = "Connect the line between boxes";
            // 
            // primaryEditBackgroundColorEdit
            // 
            primaryEditBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryEditBackgroundColorEdit.Location = new System.Drawing.Point(196, 384);
            primaryEditBackgroundColorEdit.Name = "colorEdit6";
            primaryEditBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryEditBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryEditBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryEditBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryEditBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryEditBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryEditBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryEditBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryEditBackgroundColorEdit.TabIndex = 30;
            primaryEditBackgroundColorEdit.EditValueChanged += OnPrimaryEditTextBoxBackgroundChanged;
            // 
            // groupboxBackgroundLabel
            // 
            groupboxBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            groupboxBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            groupboxBackgroundLabel.Appearance.Options.UseFont = true;
            groupboxBackgroundLabel.Appearance.Options.UseForeColor = true;
            groupboxBackgroundLabel.Appearance.Options.UseTextOptions = true;
            groupboxBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            groupboxBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            groupboxBackgroundLabel.Location = new System.Drawing.Point(20, 382);
            groupboxBackgroundLabel.Name = "항목제목17";
            groupboxBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            groupboxBackgroundLabel.TabIndex = 29;
            groupboxBackgroundLabel.Text = "Right line color";
            // 
            // primaryPanelBackgroundColorEdit
            // 
            primaryPanelBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryPanelBackgroundColorEdit.Location = new System.Drawing.Point(196, 356);
            primaryPanelBackgroundColorEdit.Name = "colorEdit5";
            primaryPanelBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryPanelBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryPanelBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryPanelBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryPanelBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryPanelBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryPanelBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryPanelBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryPanelBackgroundColorEdit.TabIndex = 28;
            primaryPanelBackgroundColorEdit.EditValueChanged += OnPrimaryPanelBackgroundChanged;
            // 
            // arrowLineLabel
            // 
            arrowLineLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            arrowLineLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            arrowLineLabel.Appearance.Options.UseFont = true;
            arrowLineLabel.Appearance.Options.UseForeColor = true;
            arrowLineLabel.Appearance.Options.UseTextOptions = true;
            arrowLineLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            arrowLineLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            arrowLineLabel.Location = new System.Drawing.Point(20, 354);
            arrowLineLabel.Name = "항목제목18";
            arrowLineLabel.Size = new System.Drawing.Size(170, 22);
            arrowLineLabel.TabIndex = 27;
            arrowLineLabel.Text = "Block border color";
            // 
            // primaryForegroundColorEdit
            // 
            primaryForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryForegroundColorEdit.Location = new System.Drawing.Point(196, 328);
            primaryForegroundColorEdit.Name = "colorEdit15";
            primaryForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryForegroundColorEdit.TabIndex = 26;
            primaryForegroundColorEdit.EditValueChanged += OnPrimaryForegroundChanged;
            // 
            // primaryBackgroundLabel
            // 
            primaryBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryBackgroundLabel.Appearance.Options.UseFont = true;
            primaryBackgroundLabel.Appearance.Options.UseForeColor = true;
            primaryBackgroundLabel.Appearance.Options.UseTextOptions = true;
            primaryBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryBackgroundLabel.Location = new System.Drawing.Point(20, 326);
            primaryBackgroundLabel.Name = "항목제목19";
            primaryBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryBackgroundLabel.TabIndex = 25;
            primaryBackgroundLabel.Text = "Connection Line Background 4";
            // 
            // primaryBackgroundColorEdit
            // 
            primaryBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryBackgroundColorEdit.Location = new System.Drawing.Point(196, 300);
            primaryBackgroundColorEdit.Name = "colorEdit18";
            primaryBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryBackgroundColorEdit.TabIndex = 24;
            primaryBackgroundColorEdit.EditValueChanged += OnPrimaryBackgroundChanged;
            // 
            // primaryForegroundLabel
            // 
            primaryForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryForegroundLabel.Appearance.Options.UseFont = true;
            primaryForegroundLabel.Appearance.Options.UseForeColor = true;
            primaryForegroundLabel.Appearance.Options.UseTextOptions = true;
            primaryForegroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryForegroundLabel.Location = new System.Drawing.Point(20, 298);
            primaryForegroundLabel.Name = "항목제목4";
            primaryForegroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryForegroundLabel.TabIndex = 23;
            primaryForegroundLabel.Text = "Connection Line Background 3";
            // 
            // primaryEditForegroundColorEdit
            // 
            primaryEditForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryEditForegroundColorEdit.Location = new System.Drawing.Point(196, 412);
            primaryEditForegroundColorEdit.Name = "colorEdit9";
            primaryEditForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryEditForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryEditForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryEditForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryEditForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryEditForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryEditForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryEditForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryEditForegroundColorEdit.TabIndex = 32;
            primaryEditForegroundColorEdit.EditValueChanged += OnPrimaryEditTextBoxForegroundChanged;
            // 
            // primaryPanelBackgroundLabel
            // 
            primaryPanelBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryPanelBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryPanelBackgroundLabel.Appearance.Options.UseFont = true;
            primaryPanelBackgroundLabel.Appearance.Options.UseForeColor = true;
            primaryPanelBackgroundLabel.Appearance.Options.UseTextOptions = true;
            primaryPanelBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryPanelBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryPanelBackgroundLabel.Location = new System.Drawing.Point(20, 410);
            primaryPanelBackgroundLabel.Name = "항목제목9";
            primaryPanelBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryPanelBackgroundLabel.TabIndex = 31;
            primaryPanelBackgroundLabel.Text = "Comment-Column Background (FROM)";
            // 
            // primaryAccentForegroundColorEdit
            // 
            primaryAccentForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryAccentForegroundColorEdit.Location = new System.Drawing.Point(196, 468);
            primaryAccentForegroundColorEdit.Name = "colorEdit7";
            primaryAccentForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryAccentForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryAccentForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryAccentForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryAccentForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryAccentForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryAccentForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryAccentForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryAccentForegroundColorEdit.TabIndex = 36;
            primaryAccentForegroundColorEdit.EditValueChanged += OnPrimaryPrimaryForegroundChanged;
            // 
            // primaryEditBackgroundLabel
            // 
            primaryEditBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryEditBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryEditBackgroundLabel.Appearance.Options.UseFont = true;
            primaryEditBackgroundLabel.Appearance.Options.UseForeColor = true;
            primaryEditBackgroundLabel.Appearance.Options.UseTextOptions = true;
            primaryEditBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryEditBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryEditBackgroundLabel.Location = new System.Drawing.Point(20, 466);
            primaryEditBackgroundLabel.Name = "항목제목7";
            primaryEditBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryEditBackgroundLabel.TabIndex = 35;
            primaryEditBackgroundLabel.Text = "Comment-Column Background 3";
            // 
            // primaryAccentBackgroundColorEdit
            // 
            primaryAccentBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryAccentBackgroundColorEdit.Location = new System.Drawing.Point(196, 440);
            primaryAccentBackgroundColorEdit.Name = "colorEdit8";
            primaryAccentBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryAccentBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryAccentBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryAccentBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryAccentBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryAccentBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryAccentBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryAccentBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryAccentBackgroundColorEdit.TabIndex = 34;
            primaryAccentBackgroundColorEdit.EditValueChanged += OnPrimaryPrimaryBackgroundChanged;
            // 
            // primaryEditForegroundLabel
            // 
            primaryEditForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryEditForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryEditForegroundLabel.Appearance.Options.UseFont = true;
            primaryEditForegroundLabel.Appearance.Options.UseForeColor = true;
            primaryEditForegroundLabel.Appearance.Options.UseTextOptions = true;
            primaryEditForegroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryEditForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryEditForegroundLabel.Location = new System.Drawing.Point(20, 438);
            primaryEditForegroundLabel.Name = "항목제목8";
            primaryEditForegroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryEditForegroundLabel.TabIndex = 33;
            primaryEditForegroundLabel.Text = "Comment-Column Background 2";
            // 
            // secondaryForeignForegroundColorEdit
            // 
            secondaryForeignForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryForeignForegroundColorEdit.Location = new System.Drawing.Point(196, 801);
            secondaryForeignForegroundColorEdit.Name = "colorEdit13";
            secondaryForeignForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryForeignForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryForeignForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryForeignForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryForeignForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryForeignForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryForeignForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryForeignForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryForeignForegroundColorEdit.TabIndex = 59;
            secondaryForeignForegroundColorEdit.EditValueChanged += OnSecondaryForeignForegroundChanged;
            // 
            // primaryAccentBackgroundLabel
            // 
            primaryAccentBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryAccentBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryAccentBackgroundLabel.Appearance.Options.UseFont = true;
            primaryAccentBackgroundLabel.Appearance.Options.UseForeColor = true;
            primaryAccentBackgroundLabel.Appearance.Options.UseTextOptions = true;
            primaryAccentBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryAccentBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryAccentBackgroundLabel.Location = new System.Drawing.Point(20, 800);
            primaryAccentBackgroundLabel.Name = "항목제목10";
            primaryAccentBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryAccentBackgroundLabel.TabIndex = 58;
            primaryAccentBackgroundLabel.Text = "Button Background 4";
            // 
            // secondaryForeignBackgroundColorEdit
            // 
            secondaryForeignBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryForeignBackgroundColorEdit.Location = new System.Drawing.Point(196, 772);
            secondaryForeignBackgroundColorEdit.Name = "테두리_1";
            secondaryForeignBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryForeignBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryForeignBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryForeignBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryForeignBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryForeignBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryForeignBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryForeignBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryForeignBackgroundColorEdit.TabIndex = 57;
            secondaryForeignBackgroundColorEdit.EditValueChanged += OnSecondaryForeignBackgroundChanged;
            // 
            // primaryAccentForegroundLabel
            // 
            primaryAccentForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryAccentForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryAccentForegroundLabel.Appearance.Options.UseFont = true;
            primaryAccentForegroundLabel.Appearance.Options.UseForeColor = true;
            primaryAccentForegroundLabel.Appearance.Options.UseTextOptions = true;
            primaryAccentForegroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryAccentForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryAccentForegroundLabel.Location = new System.Drawing.Point(20, 771);
            primaryAccentForegroundLabel.Name = "테두리_2";
            primaryAccentForegroundLabel.Size = new System.Drawing.Size(170, 22);
            primaryAccentForegroundLabel.TabIndex = 56;
            primaryAccentForegroundLabel.Text = "Button Border 1";
            // 
            // secondaryAccentForegroundColorEdit
            // 
            secondaryAccentForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryAccentForegroundColorEdit.Location = new System.Drawing.Point(196, 744);
            secondaryAccentForegroundColorEdit.Name = "테두리_3";
            secondaryAccentForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryAccentForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryAccentForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryAccentForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryAccentForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryAccentForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryAccentForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryAccentForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryAccentForegroundColorEdit.TabIndex = 55;
            secondaryAccentForegroundColorEdit.EditValueChanged += OnSecondaryPrimaryForegroundChanged;
            // 
            // primaryBorderLabel
            // 
            primaryBorderLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            primaryBorderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryBorderLabel.Appearance.Options.UseFont = true;
            primaryBorderLabel.Appearance.Options.UseForeColor = true;
            primaryBorderLabel.Appearance.Options.UseTextOptions = true;
            primaryBorderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            primaryBorderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            primaryBorderLabel.Location = new System.Drawing.Point(20, 743);
            primaryBorderLabel.Name = "테두리_4";
            primaryBorderLabel.Size = new System.Drawing.Size(170, 22);
            primaryBorderLabel.TabIndex = 54;
            primaryBorderLabel.Text = "Comment-Column Background 3";
            // 
            // secondaryAccentBackgroundColorEdit
            // 
            secondaryAccentBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryAccentBackgroundColorEdit.Location = new System.Drawing.Point(196, 716);
            secondaryAccentBackgroundColorEdit.Name = "colorEdit29";
            secondaryAccentBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryAccentBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryAccentBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryAccentBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryAccentBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryAccentBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryAccentBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryAccentBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryAccentBackgroundColorEdit.TabIndex = 53;
            secondaryAccentBackgroundColorEdit.EditValueChanged += OnSecondaryPrimaryBackgroundChanged;
            // 
            // secondaryBackgroundLabel
            // 
            secondaryBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryBackgroundLabel.Appearance.Options.UseFont = true;
            secondaryBackgroundLabel.Appearance.Options.UseForeColor = true;
            secondaryBackgroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryBackgroundLabel.Location = new System.Drawing.Point(20, 715);
            secondaryBackgroundLabel.Name = "항목제목34";
            secondaryBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryBackgroundLabel.TabIndex = 52;
            secondaryBackgroundLabel.Text = "Comment-Column Background 2";
            // 
            // secondaryEditForegroundColorEdit
            // 
            secondaryEditForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryEditForegroundColorEdit.Location = new System.Drawing.Point(196, 688);
            secondaryEditForegroundColorEdit.Name = "colorEdit30";
            secondaryEditForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryEditForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryEditForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryEditForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryEditForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryEditForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryEditForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryEditForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryEditForegroundColorEdit.TabIndex = 51;
            secondaryEditForegroundColorEdit.EditValueChanged += OnSecondaryEditTextBoxForegroundChanged;
            // 
            // secondaryForegroundLabel
            // 
            secondaryForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryForegroundLabel.Appearance.Options.UseFont = true;
            secondaryForegroundLabel.Appearance.Options.UseForeColor = true;
            secondaryForegroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryForegroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryForegroundLabel.Location = new System.Drawing.Point(20, 687);
            secondaryForegroundLabel.Name = "항목제목33";
            secondaryForegroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryForegroundLabel.TabIndex = 50;
            secondaryForegroundLabel.Text = "Comment-Column Background (FROM)";
            // 
            // secondaryEditBackgroundColorEdit
            // 
            secondaryEditBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryEditBackgroundColorEdit.Location = new System.Drawing.Point(196, 660);
            secondaryEditBackgroundColorEdit.Name = "colorEdit31";
            secondaryEditBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryEditBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryEditBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryEditBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryEditBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryEditBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryEditBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryEditBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryEditBackgroundColorEdit.TabIndex = 49;
            secondaryEditBackgroundColorEdit.EditValueChanged += OnSecondaryEditTextBoxBackgroundChanged;
            // 
            // secondaryPanelBackgroundLabel
            // 
            secondaryPanelBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryPanelBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryPanelBackgroundLabel.Appearance.Options.UseFont = true;
            secondaryPanelBackgroundLabel.Appearance.Options.UseForeColor = true;
            secondaryPanelBackgroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryPanelBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryPanelBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryPanelBackgroundLabel.Location = new System.Drawing.Point(20, 659);
            secondaryPanelBackgroundLabel.Name = "항목제목29";
            secondaryPanelBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryPanelBackgroundLabel.TabIndex = 48;
            secondaryPanelBackgroundLabel.Text = "Right line color";
            // 
            // secondaryPanelBackgroundColorEdit
            // 
            secondaryPanelBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryPanelBackgroundColorEdit.Location = new System.Drawing.Point(196, 632);
            secondaryPanelBackgroundColorEdit.Name = "colorEdit32";
            secondaryPanelBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryPanelBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryPanelBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryPanelBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryPanelBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryPanelBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryPanelBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryPanelBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryPanelBackgroundColorEdit.TabIndex = 47;
            secondaryPanelBackgroundColorEdit.EditValueChanged += OnSecondaryPanelBackgroundChanged;
            // 
            // secondaryEditBackgroundLabel
            // 
            secondaryEditBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryEditBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryEditBackgroundLabel.Appearance.Options.UseFont = true;
            secondaryEditBackgroundLabel.Appearance.Options.UseForeColor = true;
            secondaryEditBackgroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryEditBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryEditBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryEditBackgroundLabel.Location = new System.Drawing.Point(20, 631);
            secondaryEditBackgroundLabel.Name = "항목제목30";
            secondaryEditBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryEditBackgroundLabel.TabIndex = 46;
            secondaryEditBackgroundLabel.Text = "Block border color";
            // 
            // secondaryForegroundColorEdit
            // 
            secondaryForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryForegroundColorEdit.Location = new System.Drawing.Point(196, 604);
            secondaryForegroundColorEdit.Name = "colorEdit33";
            secondaryForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryForegroundColorEdit.TabIndex = 45;
            secondaryForegroundColorEdit.EditValueChanged += OnSecondaryForegroundChanged;
            // 
            // secondaryEditForegroundLabel
            // 
            secondaryEditForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryEditForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryEditForegroundLabel.Appearance.Options.UseFont = true;
            secondaryEditForegroundLabel.Appearance.Options.UseForeColor = true;
            secondaryEditForegroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryEditForegroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryEditForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryEditForegroundLabel.Location = new System.Drawing.Point(20, 603);
            secondaryEditForegroundLabel.Name = "항목제목31";
            secondaryEditForegroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryEditForegroundLabel.TabIndex = 44;
            secondaryEditForegroundLabel.Text = "Connection Line Background 4";
            // 
            // secondaryBackgroundColorEdit
            // 
            secondaryBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryBackgroundColorEdit.Location = new System.Drawing.Point(196, 576);
            secondaryBackgroundColorEdit.Name = "colorEdit34";
            secondaryBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryBackgroundColorEdit.TabIndex = 43;
            secondaryBackgroundColorEdit.EditValueChanged += OnSecondaryBackgroundChanged;
            // 
            // secondaryAccentBackgroundLabel
            // 
            secondaryAccentBackgroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryAccentBackgroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryAccentBackgroundLabel.Appearance.Options.UseFont = true;
            secondaryAccentBackgroundLabel.Appearance.Options.UseForeColor = true;
            secondaryAccentBackgroundLabel.Appearance.Options.UseTextOptions = true;
            secondaryAccentBackgroundLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryAccentBackgroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryAccentBackgroundLabel.Location = new System.Drawing.Point(20, 575);
            secondaryAccentBackgroundLabel.Name = "항목제목35";
            secondaryAccentBackgroundLabel.Size = new System.Drawing.Size(170, 22);
            secondaryAccentBackgroundLabel.TabIndex = 42;
            secondaryAccentBackgroundLabel.Text = "Connection Line Background 3";
            // 
            // secondaryAccentForegroundLabel
            // 
            secondaryAccentForegroundLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryAccentForegroundLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryAccentForegroundLabel.Appearance.Options.UseFont = true;
            secondaryAccentForegroundLabel.Appearance.Options.UseForeColor = true;
            secondaryAccentForegroundLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryAccentForegroundLabel.Location = new System.Drawing.Point(20, 542);
            secondaryAccentForegroundLabel.Name = "항목제목36";
            secondaryAccentForegroundLabel.Size = new System.Drawing.Size(319, 22);
            secondaryAccentForegroundLabel.TabIndex = 41;
            secondaryAccentForegroundLabel.Text = "Talvaren";
            // 
            // secondarySectionPanel
            // 
            secondarySectionPanel.Controls.Add(accentLabel);
            secondarySectionPanel.Controls.Add(arrowLineColorEdit);
            secondarySectionPanel.Controls.Add(chromeLabel);
            secondarySectionPanel.Controls.Add(memoForegroundColorEdit);
            secondarySectionPanel.Controls.Add(lineLabel);
            secondarySectionPanel.Controls.Add(groupboxBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(canvasLabel);
            secondarySectionPanel.Controls.Add(memoBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(pathLabel);
            secondarySectionPanel.Controls.Add(secondaryBorderColorEdit);
            secondarySectionPanel.Controls.Add(footerLabel);
            secondarySectionPanel.Controls.Add(primaryBorderColorEdit);
            secondarySectionPanel.Controls.Add(secondaryBorderLabel);
            secondarySectionPanel.Controls.Add(memoBackgroundLabel);
            secondarySectionPanel.Controls.Add(secondaryForeignForegroundColorEdit);
            secondarySectionPanel.Controls.Add(canvasBackgroundLabel);
            secondarySectionPanel.Controls.Add(primaryAccentBackgroundLabel);
            secondarySectionPanel.Controls.Add(canvasBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(secondaryForeignBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(lineStrokeLabel);
            secondarySectionPanel.Controls.Add(primaryAccentForegroundLabel);
            secondarySectionPanel.Controls.Add(lineStrokeColorEdit);
            secondarySectionPanel.Controls.Add(secondaryAccentForegroundColorEdit);
            secondarySectionPanel.Controls.Add(chromeStrokeLabel);
            secondarySectionPanel.Controls.Add(primaryBorderLabel);
            secondarySectionPanel.Controls.Add(chromeStrokeColorEdit);
            secondarySectionPanel.Controls.Add(secondaryAccentBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(chromeSquareLabel);
            secondarySectionPanel.Controls.Add(secondaryBackgroundLabel);
            secondarySectionPanel.Controls.Add(chromeSquareColorEdit);
            secondarySectionPanel.Controls.Add(secondaryEditForegroundColorEdit);
            secondarySectionPanel.Controls.Add(memoForegroundLabel);
            secondarySectionPanel.Controls.Add(secondaryForegroundLabel);
            secondarySectionPanel.Controls.Add(primaryForegroundLabel);
            secondarySectionPanel.Controls.Add(secondaryEditBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(secondaryPanelBackgroundLabel);
            secondarySectionPanel.Controls.Add(primaryBackgroundLabel);
            secondarySectionPanel.Controls.Add(secondaryPanelBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryForegroundColorEdit);
            secondarySectionPanel.Controls.Add(secondaryEditBackgroundLabel);
            secondarySectionPanel.Controls.Add(arrowLineLabel);
            secondarySectionPanel.Controls.Add(secondaryForegroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryPanelBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(secondaryEditForegroundLabel);
            secondarySectionPanel.Controls.Add(groupboxBackgroundLabel);
            secondarySectionPanel.Controls.Add(secondaryBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryEditBackgroundColorEdit);
            secondarySectionPanel.Controls.Add(secondaryAccentBackgroundLabel);
            secondarySectionPanel.Controls.Add(primaryPanelBackgroundLabel);
            secondarySectionPanel.Controls.Add(secondaryAccentForegroundLabel);
            secondarySectionPanel.Controls.Add(primaryEditForegroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryAccentForegroundColorEdit);
            secondarySectionPanel.Controls.Add(primaryEditForegroundLabel);
            secondarySectionPanel.Controls.Add(primaryEditBackgroundLabel);
            secondarySectionPanel.Controls.Add(primaryAccentBackgroundColorEdit);
            secondarySectionPanel.Dock = System.Windows.Forms.DockStyle.Left;
            secondarySectionPanel.Location = new System.Drawing.Point(5, 92);
            secondarySectionPanel.Name = "panel3";
            secondarySectionPanel.Size = new System.Drawing.Size(374, 875);
            secondarySectionPanel.TabIndex = 60;
            // 
            // accentLabel
            // 
            accentLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            accentLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            accentLabel.Appearance.Options.UseFont = true;
            accentLabel.Appearance.Options.UseForeColor = true;
            accentLabel.Appearance.Options.UseTextOptions = true;
            accentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            accentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            accentLabel.Location = new System.Drawing.Point(20, 248);
            accentLabel.Name = "항목제목25";
            accentLabel.Size = new System.Drawing.Size(170, 22);
            accentLabel.TabIndex = 71;
            accentLabel.Text = "FOREIGN KEY Color";
            // 
            // arrowLineColorEdit
            // 
            arrowLineColorEdit.EditValue = System.Drawing.Color.Empty;
            arrowLineColorEdit.Location = new System.Drawing.Point(196, 250);
            arrowLineColorEdit.Name = "포인트색상설정";
            arrowLineColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            arrowLineColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            arrowLineColorEdit.Properties.Appearance.Options.UseBackColor = true;
            arrowLineColorEdit.Properties.Appearance.Options.UseForeColor = true;
            arrowLineColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            arrowLineColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            arrowLineColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            arrowLineColorEdit.Size = new System.Drawing.Size(143, 18);
            arrowLineColorEdit.TabIndex = 72;
            arrowLineColorEdit.EditValueChanged += ArrowLineColorChanged;
            // 
            // chromeLabel
            // 
            chromeLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chromeLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            chromeLabel.Appearance.Options.UseFont = true;
            chromeLabel.Appearance.Options.UseForeColor = true;
            chromeLabel.Appearance.Options.UseTextOptions = true;
            chromeLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            chromeLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            chromeLabel.Location = new System.Drawing.Point(20, 199);
            chromeLabel.Name = "항목제목26";
            chromeLabel.Size = new System.Drawing.Size(170, 22);
            chromeLabel.TabIndex = 69;
            chromeLabel.Text = "Palette Background";
            // 
            // memoForegroundColorEdit
            // 
            memoForegroundColorEdit.EditValue = System.Drawing.Color.Empty;
            memoForegroundColorEdit.Location = new System.Drawing.Point(196, 201);
            memoForegroundColorEdit.Name = "colorEdit12";
            memoForegroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            memoForegroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            memoForegroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            memoForegroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            memoForegroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            memoForegroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            memoForegroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            memoForegroundColorEdit.Size = new System.Drawing.Size(143, 18);
            memoForegroundColorEdit.TabIndex = 70;
            memoForegroundColorEdit.EditValueChanged += MemoForegroundChanged;
            // 
            // lineLabel
            // 
            lineLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lineLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lineLabel.Appearance.Options.UseFont = true;
            lineLabel.Appearance.Options.UseForeColor = true;
            lineLabel.Appearance.Options.UseTextOptions = true;
            lineLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lineLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            lineLabel.Location = new System.Drawing.Point(21, 224);
            lineLabel.Name = "항목제목23";
            lineLabel.Size = new System.Drawing.Size(170, 22);
            lineLabel.TabIndex = 67;
            lineLabel.Text = "Group box background";
            // 
            // groupboxBackgroundColorEdit
            // 
            groupboxBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            groupboxBackgroundColorEdit.Location = new System.Drawing.Point(197, 226);
            groupboxBackgroundColorEdit.Name = "colorEdit14";
            groupboxBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            groupboxBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            groupboxBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            groupboxBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            groupboxBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            groupboxBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            groupboxBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            groupboxBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            groupboxBackgroundColorEdit.TabIndex = 68;
            groupboxBackgroundColorEdit.EditValueChanged += GroupboxBackgroundChanged;
            // 
            // canvasLabel
            // 
            canvasLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            canvasLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            canvasLabel.Appearance.Options.UseFont = true;
            canvasLabel.Appearance.Options.UseForeColor = true;
            canvasLabel.Appearance.Options.UseTextOptions = true;
            canvasLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            canvasLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            canvasLabel.Location = new System.Drawing.Point(20, 173);
            canvasLabel.Name = "항목제목16";
            canvasLabel.Size = new System.Drawing.Size(170, 22);
            canvasLabel.TabIndex = 65;
            canvasLabel.Text = "Field name font color";
            // 
            // memoBackgroundColorEdit
            // 
            memoBackgroundColorEdit.EditValue = System.Drawing.Color.Empty;
            memoBackgroundColorEdit.Location = new System.Drawing.Point(196, 175);
            memoBackgroundColorEdit.Name = "colorEdit16";
            memoBackgroundColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            memoBackgroundColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            memoBackgroundColorEdit.Properties.Appearance.Options.UseBackColor = true;
            memoBackgroundColorEdit.Properties.Appearance.Options.UseForeColor = true;
            memoBackgroundColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            memoBackgroundColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            memoBackgroundColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            memoBackgroundColorEdit.Size = new System.Drawing.Size(143, 18);
            memoBackgroundColorEdit.TabIndex = 66;
            memoBackgroundColorEdit.EditValueChanged += MemoBackgroundChanged;
            // 
            // pathLabel
            // 
            pathLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pathLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(246, 205, 70);
            pathLabel.Appearance.Options.UseFont = true;
            pathLabel.Appearance.Options.UseForeColor = true;
            pathLabel.Location = new System.Drawing.Point(20, 7);
            pathLabel.Name = "항목제목14";
            pathLabel.Size = new System.Drawing.Size(124, 21);
            pathLabel.TabIndex = 64;
            pathLabel.Text = "Basic Colors";
            // 
            // secondaryBorderColorEdit
            // 
            secondaryBorderColorEdit.EditValue = System.Drawing.Color.Empty;
            secondaryBorderColorEdit.Location = new System.Drawing.Point(196, 829);
            secondaryBorderColorEdit.Name = "colorEdit11";
            secondaryBorderColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            secondaryBorderColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryBorderColorEdit.Properties.Appearance.Options.UseBackColor = true;
            secondaryBorderColorEdit.Properties.Appearance.Options.UseForeColor = true;
            secondaryBorderColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            secondaryBorderColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            secondaryBorderColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            secondaryBorderColorEdit.Size = new System.Drawing.Size(143, 18);
            secondaryBorderColorEdit.TabIndex = 63;
            secondaryBorderColorEdit.EditValueChanged += OnSecondaryBorderLineChanged;
            // 
            // footerLabel
            // 
            footerLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            footerLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            footerLabel.Appearance.Options.UseFont = true;
            footerLabel.Appearance.Options.UseForeColor = true;
            footerLabel.Appearance.Options.UseTextOptions = true;
            footerLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            footerLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            footerLabel.Location = new System.Drawing.Point(20, 828);
            footerLabel.Name = "항목제목15";
            footerLabel.Size = new System.Drawing.Size(170, 22);
            footerLabel.TabIndex = 62;
            footerLabel.Text = "Font color";
            // 
            // primaryBorderColorEdit
            // 
            primaryBorderColorEdit.EditValue = System.Drawing.Color.Empty;
            primaryBorderColorEdit.Location = new System.Drawing.Point(196, 496);
            primaryBorderColorEdit.Name = "colorEdit10";
            primaryBorderColorEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            primaryBorderColorEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            primaryBorderColorEdit.Properties.Appearance.Options.UseBackColor = true;
            primaryBorderColorEdit.Properties.Appearance.Options.UseForeColor = true;
            primaryBorderColorEdit.Properties.AutomaticColor = System.Drawing.Color.Black;
            primaryBorderColorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            primaryBorderColorEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            primaryBorderColorEdit.Size = new System.Drawing.Size(143, 18);
            primaryBorderColorEdit.TabIndex = 61;
            primaryBorderColorEdit.EditValueChanged += OnPrimaryBorderLineChanged;
            // 
            // secondaryBorderLabel
            // 
            secondaryBorderLabel.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            secondaryBorderLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            secondaryBorderLabel.Appearance.Options.UseFont = true;
            secondaryBorderLabel.Appearance.Options.UseForeColor = true;
            secondaryBorderLabel.Appearance.Options.UseTextOptions = true;
            secondaryBorderLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            secondaryBorderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            secondaryBorderLabel.Location = new System.Drawing.Point(20, 494);
            secondaryBorderLabel.Name = "항목제목22";
            secondaryBorderLabel.Size = new System.Drawing.Size(170, 22);
            secondaryBorderLabel.TabIndex = 60;
            secondaryBorderLabel.Text = "Font color";
            // 
            // primarySectionPanel
            // 
            primarySectionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            primarySectionPanel.Location = new System.Drawing.Point(379, 901);
            primarySectionPanel.Name = "panel4";
            primarySectionPanel.Padding = new System.Windows.Forms.Padding(20, 23, 20, 23);
            primarySectionPanel.Size = new System.Drawing.Size(1166, 66);
            primarySectionPanel.TabIndex = 61;
            // 
            // colorSectionPanel
            // 
            colorSectionPanel.Controls.Add(loadingProgressBar);
            colorSectionPanel.Controls.Add(canvasHost);
            colorSectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            colorSectionPanel.Location = new System.Drawing.Point(379, 92);
            colorSectionPanel.Name = "panel2";
            colorSectionPanel.Padding = new System.Windows.Forms.Padding(20, 23, 20, 23);
            colorSectionPanel.Size = new System.Drawing.Size(1166, 809);
            colorSectionPanel.TabIndex = 62;
            // 
            // loadingProgressBar
            // 
            loadingProgressBar.EditValue = 0;
            loadingProgressBar.Location = new System.Drawing.Point(410, 386);
            loadingProgressBar.Name = "progressBarControl1";
            loadingProgressBar.Size = new System.Drawing.Size(365, 18);
            loadingProgressBar.TabIndex = 8;
            // 
            // canvasHost
            // 
            canvasHost.Dock = System.Windows.Forms.DockStyle.Fill;
            canvasHost.Location = new System.Drawing.Point(20, 23);
            canvasHost.Name = "elementHost1";
            canvasHost.Size = new System.Drawing.Size(1126, 763);
            canvasHost.TabIndex = 7;
            canvasHost.Text = "elementHost1";
            canvasHost.Child = speedCanvas;
            // 
            // frmThemeEditor
            // 
            Appearance.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1550, 973);
            Controls.Add(colorSectionPanel);
            Controls.Add(primarySectionPanel);
            Controls.Add(secondarySectionPanel);
            Controls.Add(sampleHostPanel);
            Controls.Add(buttonPanel);
            Controls.Add(colorPanel);
            Controls.Add(previewPanel);
            Controls.Add(rightResizePanel);
            Controls.Add(sidebarPanel);
            DoubleBuffered = true;
            FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "frmThemeEditor";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Relatq";
            FormClosing += HideOnClose;
            Shown += btnPlay_Click;
            sidebarPanel.ResumeLayout(false);
            rightResizePanel.ResumeLayout(false);
            buttonPanel.ResumeLayout(false);
            titlePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
            sampleHostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)canvasBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lineStrokeColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chromeStrokeColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)chromeSquareColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryEditBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryPanelBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryEditForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryAccentForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryAccentBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForeignForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForeignBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryAccentForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryAccentBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryEditForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryEditBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryPanelBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryBackgroundColorEdit.Properties).EndInit();
            secondarySectionPanel.ResumeLayout(false);
            secondarySectionPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)arrowLineColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoForegroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupboxBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoBackgroundColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)secondaryBorderColorEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)primaryBorderColorEdit.Properties).EndInit();
            colorSectionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)loadingProgressBar.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
