namespace YellowUI
{
    public partial class frmOftenUsedDataTypes : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOftenUsedDataTypes));
            this.captionLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.secondGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.firstGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.thirdGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.leftBorderPanel = new System.Windows.Forms.Panel();
            this.rightBorderPanel = new System.Windows.Forms.Panel();
            this.topBorderPanel = new System.Windows.Forms.Panel();
            this.bottomBorderPanel = new System.Windows.Forms.Panel();
            this.topLeftCornerPanel = new System.Windows.Forms.Panel();
            this.topRightCornerPanel = new System.Windows.Forms.Panel();
            this.bottomLeftCornerPanel = new System.Windows.Forms.Panel();
            this.detailLabel = new DevExpress.XtraEditors.LabelControl();
            this.bottomRightCornerPanel = new System.Windows.Forms.Panel();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.maximizeButton = new DevExpress.XtraEditors.SimpleButton();
            this.minimizeButton = new DevExpress.XtraEditors.SimpleButton();
            this.titleBarPanel = new System.Windows.Forms.Panel();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.statusBarPanel = new System.Windows.Forms.Panel();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.remarkTextBox = new DevExpress.XtraEditors.TextEdit();
            this.numberEdit = new DevExpress.XtraEditors.TextEdit();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.orderTextBox = new DevExpress.XtraEditors.TextEdit();
            this.visibleLabel = new DevExpress.XtraEditors.LabelControl();
            this.chkIsDefault = new DevExpress.XtraEditors.CheckEdit();
            this.iconPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.sampleLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameLabel = new DevExpress.XtraEditors.LabelControl();
            this.activeCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.codeLabel = new DevExpress.XtraEditors.LabelControl();
            this.nameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.chkIdentity = new DevExpress.XtraEditors.CheckEdit();
            this.typeLabel = new DevExpress.XtraEditors.LabelControl();
            this.typeRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.lengthTextBox = new DevExpress.XtraEditors.TextEdit();
            this.scaleTextBox = new DevExpress.XtraEditors.TextEdit();
            this.nullableLabel = new DevExpress.XtraEditors.LabelControl();
            this.defaultValueTextBox = new DevExpress.XtraEditors.TextEdit();
            this.commentLabel = new DevExpress.XtraEditors.LabelControl();
            this.aliasTextBox = new DevExpress.XtraEditors.TextEdit();
            this.categoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.categoryComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupLabel = new DevExpress.XtraEditors.LabelControl();
            this.shadowPanel = new System.Windows.Forms.Panel();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.sidebarPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.headerPanel.SuspendLayout();
            this.rightBorderPanel.SuspendLayout();
            this.bottomLeftCornerPanel.SuspendLayout();
            this.bottomRightCornerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.statusBarPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.separatorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remarkTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aliasTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).BeginInit();
            this.shadowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            this.captionLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.captionLabel.Appearance.ForeColor = System.Drawing.Color.Gainsboro;
            this.captionLabel.Appearance.Options.UseFont = true;
            this.captionLabel.Appearance.Options.UseForeColor = true;
            this.captionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.captionLabel.Name = "lbTitle";
            this.captionLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.captionLabel.Size = new System.Drawing.Size(1042, 63);
            this.captionLabel.TabIndex = 1;
            this.captionLabel.Text = resources.GetString("lbTitle.Text");
            this.captionLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginWindowDrag);
            this.captionLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinishWindowDrag);
            this.captionLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ResetDragState);
            // 
            // dataGrid
            // 
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.LookAndFeel.SkinMaskColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(57)))), ((int)(((byte)(66)))));
            this.dataGrid.LookAndFeel.SkinName = "The Asphalt World";
            this.dataGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dataGrid.MainView = this.gridView;
            this.dataGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dataGrid.Name = "gValueList";
            this.dataGrid.Size = new System.Drawing.Size(490, 606);
            this.dataGrid.TabIndex = 3;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.dataGrid.Click += new System.EventHandler(this.OnGridClick);
            this.dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.secondGridColumn,
            this.firstGridColumn,
            this.thirdGridColumn});
            this.gridView.GridControl = this.dataGrid;
            this.gridView.Name = "gDatas";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.OnGridCustomUnboundColumnData);
            // 
            // secondGridColumn
            // 
            this.secondGridColumn.AppearanceCell.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.secondGridColumn.AppearanceCell.Options.UseFont = true;
            this.secondGridColumn.AppearanceHeader.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.secondGridColumn.AppearanceHeader.Options.UseFont = true;
            this.secondGridColumn.Caption = "DataType";
            this.secondGridColumn.FieldName = "DataType";
            this.secondGridColumn.Name = "gCol_DATA_TYPE";
            this.secondGridColumn.Visible = true;
            this.secondGridColumn.VisibleIndex = 0;
            this.secondGridColumn.Width = 164;
            // 
            // firstGridColumn
            // 
            this.firstGridColumn.AppearanceCell.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.firstGridColumn.AppearanceCell.Options.UseFont = true;
            this.firstGridColumn.AppearanceHeader.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.firstGridColumn.AppearanceHeader.Options.UseFont = true;
            this.firstGridColumn.Caption = "Value";
            this.firstGridColumn.FieldName = "Value";
            this.firstGridColumn.Name = "gCol_VALUE";
            this.firstGridColumn.Visible = true;
            this.firstGridColumn.VisibleIndex = 1;
            this.firstGridColumn.Width = 786;
            // 
            // thirdGridColumn
            // 
            this.thirdGridColumn.AppearanceCell.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.thirdGridColumn.AppearanceCell.Options.UseFont = true;
            this.thirdGridColumn.AppearanceHeader.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.thirdGridColumn.AppearanceHeader.Options.UseFont = true;
            this.thirdGridColumn.Caption = "Description";
            this.thirdGridColumn.FieldName = "Description";
            this.thirdGridColumn.Name = "gCol_DESCR";
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.footerPanel);
            this.headerPanel.Controls.Add(this.leftBorderPanel);
            this.headerPanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.headerPanel.Name = "panTop";
            this.headerPanel.Size = new System.Drawing.Size(1054, 5);
            this.headerPanel.TabIndex = 6;
            this.headerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginTopResize);
            this.headerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeTop);
            this.headerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndTopResize);
            // 
            // footerPanel
            // 
            this.footerPanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.footerPanel.Location = new System.Drawing.Point(1048, 0);
            this.footerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.footerPanel.Name = "panTopResizeR";
            this.footerPanel.Size = new System.Drawing.Size(6, 5);
            this.footerPanel.TabIndex = 1;
            this.footerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginTopRightResize);
            this.footerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeTopRight);
            this.footerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndTopRightResize);
            // 
            // leftBorderPanel
            // 
            this.leftBorderPanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.leftBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.leftBorderPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.leftBorderPanel.Name = "panTopResizeL";
            this.leftBorderPanel.Size = new System.Drawing.Size(6, 5);
            this.leftBorderPanel.TabIndex = 0;
            this.leftBorderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginTopLeftResize);
            this.leftBorderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeTopLeft);
            this.leftBorderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndTopLeftResize);
            // 
            // rightBorderPanel
            // 
            this.rightBorderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.rightBorderPanel.Controls.Add(this.topBorderPanel);
            this.rightBorderPanel.Controls.Add(this.bottomBorderPanel);
            this.rightBorderPanel.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.rightBorderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBorderPanel.Location = new System.Drawing.Point(0, 801);
            this.rightBorderPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rightBorderPanel.Name = "panBottom";
            this.rightBorderPanel.Size = new System.Drawing.Size(1054, 5);
            this.rightBorderPanel.TabIndex = 7;
            this.rightBorderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginBottomResize);
            this.rightBorderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeBottom);
            this.rightBorderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndBottomResize);
            // 
            // topBorderPanel
            // 
            this.topBorderPanel.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.topBorderPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topBorderPanel.Location = new System.Drawing.Point(1048, 0);
            this.topBorderPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.topBorderPanel.Name = "panBottomResizeR";
            this.topBorderPanel.Size = new System.Drawing.Size(6, 5);
            this.topBorderPanel.TabIndex = 1;
            this.topBorderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginBottomRightResize);
            this.topBorderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeBottomRight);
            this.topBorderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndBottomRightResize);
            // 
            // bottomBorderPanel
            // 
            this.bottomBorderPanel.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.bottomBorderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.bottomBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomBorderPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bottomBorderPanel.Name = "panBottomResizeL";
            this.bottomBorderPanel.Size = new System.Drawing.Size(6, 5);
            this.bottomBorderPanel.TabIndex = 0;
            this.bottomBorderPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginBottomLeftResize);
            this.bottomBorderPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeBottomLeft);
            this.bottomBorderPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndBottomLeftResize);
            // 
            // topLeftCornerPanel
            // 
            this.topLeftCornerPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.topLeftCornerPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.topLeftCornerPanel.Location = new System.Drawing.Point(0, 5);
            this.topLeftCornerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.topLeftCornerPanel.Name = "panLeft";
            this.topLeftCornerPanel.Size = new System.Drawing.Size(6, 796);
            this.topLeftCornerPanel.TabIndex = 8;
            this.topLeftCornerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginLeftResize);
            this.topLeftCornerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeLeft);
            this.topLeftCornerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndLeftResize);
            // 
            // topRightCornerPanel
            // 
            this.topRightCornerPanel.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.topRightCornerPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.topRightCornerPanel.Location = new System.Drawing.Point(1048, 5);
            this.topRightCornerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.topRightCornerPanel.Name = "panRight";
            this.topRightCornerPanel.Size = new System.Drawing.Size(6, 796);
            this.topRightCornerPanel.TabIndex = 9;
            this.topRightCornerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginRightEdgeResize);
            this.topRightCornerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResizeRightEdge);
            this.topRightCornerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EndRightEdgeResize);
            // 
            // bottomLeftCornerPanel
            // 
            this.bottomLeftCornerPanel.Controls.Add(this.detailLabel);
            this.bottomLeftCornerPanel.Controls.Add(this.bottomRightCornerPanel);
            this.bottomLeftCornerPanel.Controls.Add(this.titleBarPanel);
            this.bottomLeftCornerPanel.Controls.Add(this.logoPictureBox);
            this.bottomLeftCornerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bottomLeftCornerPanel.Location = new System.Drawing.Point(6, 5);
            this.bottomLeftCornerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bottomLeftCornerPanel.Name = "panTopTitle";
            this.bottomLeftCornerPanel.Size = new System.Drawing.Size(1042, 40);
            this.bottomLeftCornerPanel.TabIndex = 10;
            this.bottomLeftCornerPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnRefreshClick);
            this.bottomLeftCornerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BeginWindowDrag);
            this.bottomLeftCornerPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FinishWindowDrag);
            this.bottomLeftCornerPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ResetDragState);
            // 
            // detailLabel
            // 
            this.detailLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Bold", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.detailLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.detailLabel.Appearance.Options.UseFont = true;
            this.detailLabel.Appearance.Options.UseForeColor = true;
            this.detailLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.detailLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.detailLabel.Location = new System.Drawing.Point(149, 0);
            this.detailLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.detailLabel.Name = "lbTitleBase";
            this.detailLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.detailLabel.Size = new System.Drawing.Size(336, 40);
            this.detailLabel.TabIndex = 7;
            this.detailLabel.Text = "자주쓰는 DataType 값";
            // 
            // bottomRightCornerPanel
            // 
            this.bottomRightCornerPanel.Controls.Add(this.closeButton);
            this.bottomRightCornerPanel.Controls.Add(this.maximizeButton);
            this.bottomRightCornerPanel.Controls.Add(this.minimizeButton);
            this.bottomRightCornerPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bottomRightCornerPanel.Location = new System.Drawing.Point(829, 0);
            this.bottomRightCornerPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.bottomRightCornerPanel.Name = "panBounds";
            this.bottomRightCornerPanel.Size = new System.Drawing.Size(213, 40);
            this.bottomRightCornerPanel.TabIndex = 6;
            this.bottomRightCornerPanel.Visible = false;
            // 
            // closeButton
            // 
            this.closeButton.AllowFocus = false;
            this.closeButton.Appearance.Image = global::App.Images.ImageResources.top_main_reduction_btn_icon_normal;
            this.closeButton.Appearance.Options.UseImage = true;
            this.closeButton.AppearanceHovered.Image = global::App.Images.ImageResources.top_main_reduction_btn_icon_over;
            this.closeButton.AppearanceHovered.Options.UseImage = true;
            this.closeButton.AppearancePressed.Image = global::App.Images.ImageResources.top_main_reduction_btn_icon_select;
            this.closeButton.AppearancePressed.Options.UseImage = true;
            this.closeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.closeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.closeButton.Location = new System.Drawing.Point(129, 0);
            this.closeButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.closeButton.Name = "btnMaximum";
            this.closeButton.Size = new System.Drawing.Size(28, 40);
            this.closeButton.TabIndex = 2;
            this.closeButton.Visible = false;
            this.closeButton.Click += new System.EventHandler(this.CloseForm);
            // 
            // maximizeButton
            // 
            this.maximizeButton.AllowFocus = false;
            this.maximizeButton.Appearance.Image = global::App.Images.ImageResources.top_main_window_btn_icon_normal;
            this.maximizeButton.Appearance.Options.UseImage = true;
            this.maximizeButton.AppearanceHovered.Image = global::App.Images.ImageResources.top_main_window_btn_icon_over;
            this.maximizeButton.AppearanceHovered.Options.UseImage = true;
            this.maximizeButton.AppearancePressed.Image = global::App.Images.ImageResources.top_main_window_btn_icon_select;
            this.maximizeButton.AppearancePressed.Options.UseImage = true;
            this.maximizeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.maximizeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.maximizeButton.Location = new System.Drawing.Point(157, 0);
            this.maximizeButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.maximizeButton.Name = "btnMinimize";
            this.maximizeButton.Size = new System.Drawing.Size(28, 40);
            this.maximizeButton.TabIndex = 1;
            this.maximizeButton.Visible = false;
            this.maximizeButton.Click += new System.EventHandler(this.MaximizeWindow);
            // 
            // minimizeButton
            // 
            this.minimizeButton.AllowFocus = false;
            this.minimizeButton.Appearance.Image = global::App.Images.ImageResources.top_main_close_btn_icon_normal;
            this.minimizeButton.Appearance.Options.UseImage = true;
            this.minimizeButton.AppearanceHovered.Image = global::App.Images.ImageResources.top_main_close_btn_icon_over;
            this.minimizeButton.AppearanceHovered.Options.UseImage = true;
            this.minimizeButton.AppearancePressed.Image = global::App.Images.ImageResources.top_main_close_btn_icon_select;
            this.minimizeButton.AppearancePressed.Options.UseImage = true;
            this.minimizeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.minimizeButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.minimizeButton.Location = new System.Drawing.Point(185, 0);
            this.minimizeButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.minimizeButton.Name = "btnClose";
            this.minimizeButton.Size = new System.Drawing.Size(28, 40);
            this.minimizeButton.TabIndex = 0;
            this.minimizeButton.Click += new System.EventHandler(this.MinimizeWindow);
            // 
            // titleBarPanel
            // 
            this.titleBarPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.titleBarPanel.Location = new System.Drawing.Point(119, 0);
            this.titleBarPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.titleBarPanel.Name = "panLogoIcon";
            this.titleBarPanel.Size = new System.Drawing.Size(30, 40);
            this.titleBarPanel.TabIndex = 1;
            this.titleBarPanel.Visible = false;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.logoPictureBox.Image = global::App.Images.ImageResources.logo가로2;
            this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
            this.logoPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.logoPictureBox.Name = "picLogoIcon";
            this.logoPictureBox.Size = new System.Drawing.Size(119, 40);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.statusBarPanel);
            this.contentPanel.Controls.Add(this.toolbarPanel);
            this.contentPanel.Controls.Add(this.sidebarPanel);
            this.contentPanel.Controls.Add(this.captionLabel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(6, 45);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.contentPanel.Name = "panSrcContents";
            this.contentPanel.Size = new System.Drawing.Size(1042, 756);
            this.contentPanel.TabIndex = 11;
            // 
            // statusBarPanel
            // 
            this.statusBarPanel.Controls.Add(this.gridPanel);
            this.statusBarPanel.Controls.Add(this.separatorPanel);
            this.statusBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusBarPanel.Location = new System.Drawing.Point(0, 78);
            this.statusBarPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.statusBarPanel.Name = "panSrcContents_Contents";
            this.statusBarPanel.Size = new System.Drawing.Size(1042, 606);
            this.statusBarPanel.TabIndex = 4;
            // 
            // gridPanel
            // 
            this.gridPanel.Controls.Add(this.dataGrid);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Location = new System.Drawing.Point(0, 0);
            this.gridPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridPanel.Name = "panSrcList";
            this.gridPanel.Size = new System.Drawing.Size(490, 606);
            this.gridPanel.TabIndex = 5;
            // 
            // separatorPanel
            // 
            this.separatorPanel.Controls.Add(this.remarkTextBox);
            this.separatorPanel.Controls.Add(this.numberEdit);
            this.separatorPanel.Controls.Add(this.detailPanel);
            this.separatorPanel.Controls.Add(this.orderTextBox);
            this.separatorPanel.Controls.Add(this.visibleLabel);
            this.separatorPanel.Controls.Add(this.chkIsDefault);
            this.separatorPanel.Controls.Add(this.iconPictureEdit);
            this.separatorPanel.Controls.Add(this.sampleLabel);
            this.separatorPanel.Controls.Add(this.nameLabel);
            this.separatorPanel.Controls.Add(this.activeCheckBox);
            this.separatorPanel.Controls.Add(this.descriptionLabel);
            this.separatorPanel.Controls.Add(this.codeLabel);
            this.separatorPanel.Controls.Add(this.nameTextBox);
            this.separatorPanel.Controls.Add(this.chkIdentity);
            this.separatorPanel.Controls.Add(this.typeLabel);
            this.separatorPanel.Controls.Add(this.typeRadioGroup);
            this.separatorPanel.Controls.Add(this.lengthTextBox);
            this.separatorPanel.Controls.Add(this.scaleTextBox);
            this.separatorPanel.Controls.Add(this.nullableLabel);
            this.separatorPanel.Controls.Add(this.defaultValueTextBox);
            this.separatorPanel.Controls.Add(this.commentLabel);
            this.separatorPanel.Controls.Add(this.aliasTextBox);
            this.separatorPanel.Controls.Add(this.categoryLabel);
            this.separatorPanel.Controls.Add(this.categoryComboBox);
            this.separatorPanel.Controls.Add(this.groupLabel);
            this.separatorPanel.Controls.Add(this.shadowPanel);
            this.separatorPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.separatorPanel.Location = new System.Drawing.Point(490, 0);
            this.separatorPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.separatorPanel.Name = "panSrcList_List";
            this.separatorPanel.Size = new System.Drawing.Size(552, 606);
            this.separatorPanel.TabIndex = 4;
            // 
            // remarkTextBox
            // 
            this.remarkTextBox.Location = new System.Drawing.Point(214, 392);
            this.remarkTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.remarkTextBox.Name = "txtSrch";
            this.remarkTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.remarkTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.remarkTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.remarkTextBox.Properties.Appearance.Options.UseFont = true;
            this.remarkTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.remarkTextBox.Size = new System.Drawing.Size(316, 20);
            this.remarkTextBox.TabIndex = 93;
            this.remarkTextBox.Visible = false;
            // 
            // numberEdit
            // 
            this.numberEdit.Location = new System.Drawing.Point(460, 357);
            this.numberEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numberEdit.Name = global::App.Images.StringTable.Get(1869);
            this.numberEdit.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.numberEdit.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.numberEdit.Properties.Appearance.Options.UseBackColor = true;
            this.numberEdit.Properties.Appearance.Options.UseFont = true;
            this.numberEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.numberEdit.Size = new System.Drawing.Size(70, 20);
            this.numberEdit.TabIndex = 94;
            this.numberEdit.Visible = false;
            // 
            // detailPanel
            // 
            this.detailPanel.BackColor = System.Drawing.Color.Gray;
            this.detailPanel.Location = new System.Drawing.Point(30, 197);
            this.detailPanel.Name = global::App.Images.StringTable.Get(1880);
            this.detailPanel.Size = new System.Drawing.Size(529, 1);
            this.detailPanel.TabIndex = 100;
            // 
            // orderTextBox
            // 
            this.orderTextBox.Location = new System.Drawing.Point(108, 154);
            this.orderTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.orderTextBox.Name = global::App.Images.StringTable.Get(1893);
            this.orderTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.orderTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.orderTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.orderTextBox.Properties.Appearance.Options.UseFont = true;
            this.orderTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.orderTextBox.Properties.ReadOnly = true;
            this.orderTextBox.Size = new System.Drawing.Size(316, 20);
            this.orderTextBox.TabIndex = 99;
            // 
            // visibleLabel
            // 
            this.visibleLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.visibleLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.visibleLabel.Appearance.Options.UseFont = true;
            this.visibleLabel.Appearance.Options.UseForeColor = true;
            this.visibleLabel.Location = new System.Drawing.Point(37, 157);
            this.visibleLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.visibleLabel.Name = global::App.Images.StringTable.Get(1910);
            this.visibleLabel.Size = new System.Drawing.Size(66, 15);
            this.visibleLabel.TabIndex = 98;
            this.visibleLabel.Text = global::App.Images.StringTable.Get(1937);
            // 
            // chkIsDefault
            // 
            this.chkIsDefault.Enabled = false;
            this.chkIsDefault.Location = new System.Drawing.Point(108, 125);
            this.chkIsDefault.Name = global::App.Images.StringTable.Get(1952);
            this.chkIsDefault.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsDefault.Properties.Appearance.Options.UseFont = true;
            this.chkIsDefault.Properties.Caption = global::App.Images.StringTable.Get(1965);
            this.chkIsDefault.Size = new System.Drawing.Size(108, 19);
            this.chkIsDefault.TabIndex = 97;
            this.chkIsDefault.CheckedChanged += new System.EventHandler(this.RefreshOnSelectionChanged);
            // 
            // iconPictureEdit
            // 
            this.iconPictureEdit.EditValue = ((object)(resources.GetObject("pcSrchIcon.EditValue")));
            this.iconPictureEdit.Location = new System.Drawing.Point(93, 279);
            this.iconPictureEdit.Name = "pcSrchIcon";
            this.iconPictureEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.iconPictureEdit.Properties.Appearance.Options.UseBackColor = true;
            this.iconPictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.iconPictureEdit.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.iconPictureEdit.Size = new System.Drawing.Size(23, 30);
            this.iconPictureEdit.TabIndex = 96;
            // 
            // sampleLabel
            // 
            this.sampleLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.sampleLabel.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.sampleLabel.Appearance.Options.UseFont = true;
            this.sampleLabel.Appearance.Options.UseForeColor = true;
            this.sampleLabel.Location = new System.Drawing.Point(120, 285);
            this.sampleLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sampleLabel.Name = "lbExceptTitle";
            this.sampleLabel.Size = new System.Drawing.Size(410, 30);
            this.sampleLabel.TabIndex = 95;
            this.sampleLabel.Text = "기본값 설정 시 동일한 값으로 설정해주세요.";
            // 
            // nameLabel
            // 
            this.nameLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nameLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.nameLabel.Appearance.Options.UseFont = true;
            this.nameLabel.Appearance.Options.UseForeColor = true;
            this.nameLabel.Location = new System.Drawing.Point(53, 251);
            this.nameLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nameLabel.Name = "lbSrchTitle";
            this.nameLabel.Size = new System.Drawing.Size(50, 15);
            this.nameLabel.TabIndex = 92;
            this.nameLabel.Text = "제외 옵션";
            // 
            // activeCheckBox
            // 
            this.activeCheckBox.Enabled = false;
            this.activeCheckBox.Location = new System.Drawing.Point(108, 250);
            this.activeCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.activeCheckBox.Name = "ckExcept";
            this.activeCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.activeCheckBox.Properties.Appearance.Options.UseFont = true;
            this.activeCheckBox.Properties.Caption = "";
            this.activeCheckBox.Size = new System.Drawing.Size(108, 19);
            this.activeCheckBox.TabIndex = 6;
            this.activeCheckBox.CheckedChanged += new System.EventHandler(this.OnActiveCheckedChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.descriptionLabel.Appearance.Options.UseFont = true;
            this.descriptionLabel.Location = new System.Drawing.Point(255, 251);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.descriptionLabel.Name = "lbExceptData";
            this.descriptionLabel.Size = new System.Drawing.Size(31, 15);
            this.descriptionLabel.TabIndex = 81;
            this.descriptionLabel.Text = "제외";
            // 
            // codeLabel
            // 
            this.codeLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.codeLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.codeLabel.Appearance.Options.UseFont = true;
            this.codeLabel.Appearance.Options.UseForeColor = true;
            this.codeLabel.Location = new System.Drawing.Point(30, 205);
            this.codeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.codeLabel.Name = "lbSelectTitle";
            this.codeLabel.Size = new System.Drawing.Size(73, 15);
            this.codeLabel.TabIndex = 91;
            this.codeLabel.Text = "선택 옵션";
            // 
            // nameTextBox
            // 
            this.nameTextBox.EditValue = ((short)(0));
            this.nameTextBox.Location = new System.Drawing.Point(295, 250);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nameTextBox.Name = "cboDataType";
            this.nameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.nameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.nameTextBox.Properties.Appearance.Options.UseFont = true;
            this.nameTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.nameTextBox.Size = new System.Drawing.Size(71, 20);
            this.nameTextBox.TabIndex = 7;
            // 
            // chkIdentity
            // 
            this.chkIdentity.Location = new System.Drawing.Point(108, 204);
            this.chkIdentity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.chkIdentity.Name = "ckCaption_BLANK";
            this.chkIdentity.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.chkIdentity.Properties.Appearance.Options.UseFont = true;
            this.chkIdentity.Properties.Caption = "공란 표기";
            this.chkIdentity.Size = new System.Drawing.Size(108, 19);
            this.chkIdentity.TabIndex = 4;
            this.chkIdentity.CheckedChanged += new System.EventHandler(this.OnIdentityCheckedChanged);
            // 
            // typeLabel
            // 
            this.typeLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.typeLabel.Appearance.Options.UseFont = true;
            this.typeLabel.Location = new System.Drawing.Point(380, 251);
            this.typeLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.typeLabel.Name = global::App.Images.StringTable.Get(2436);
            this.typeLabel.Size = new System.Drawing.Size(60, 15);
            this.typeLabel.TabIndex = 82;
            this.typeLabel.Text = global::App.Images.StringTable.Get(2461);
            // 
            // typeRadioGroup
            // 
            this.typeRadioGroup.Location = new System.Drawing.Point(240, 197);
            this.typeRadioGroup.Margin = new System.Windows.Forms.Padding(0);
            this.typeRadioGroup.Name = global::App.Images.StringTable.Get(2484);
            this.typeRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.typeRadioGroup.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.typeRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.typeRadioGroup.Properties.Appearance.Options.UseFont = true;
            this.typeRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.typeRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, global::App.Images.StringTable.Get(2513)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, global::App.Images.StringTable.Get(2522))});
            this.typeRadioGroup.Size = new System.Drawing.Size(155, 32);
            this.typeRadioGroup.TabIndex = 5;
            // 
            // lengthTextBox
            // 
            this.lengthTextBox.EditValue = ((short)(0));
            this.lengthTextBox.Location = new System.Drawing.Point(451, 250);
            this.lengthTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lengthTextBox.Name = global::App.Images.StringTable.Get(2539);
            this.lengthTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.lengthTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lengthTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.lengthTextBox.Properties.Appearance.Options.UseFont = true;
            this.lengthTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lengthTextBox.Size = new System.Drawing.Size(71, 20);
            this.lengthTextBox.TabIndex = 8;
            // 
            // scaleTextBox
            // 
            this.scaleTextBox.Location = new System.Drawing.Point(108, 72);
            this.scaleTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.scaleTextBox.Name = global::App.Images.StringTable.Get(2564);
            this.scaleTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.scaleTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.scaleTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.scaleTextBox.Properties.Appearance.Options.UseFont = true;
            this.scaleTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.scaleTextBox.Size = new System.Drawing.Size(316, 20);
            this.scaleTextBox.TabIndex = 0;
            // 
            // nullableLabel
            // 
            this.nullableLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nullableLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.nullableLabel.Appearance.Options.UseFont = true;
            this.nullableLabel.Appearance.Options.UseForeColor = true;
            this.nullableLabel.Location = new System.Drawing.Point(8, 74);
            this.nullableLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.nullableLabel.Name = global::App.Images.StringTable.Get(2581);
            this.nullableLabel.Size = new System.Drawing.Size(95, 15);
            this.nullableLabel.TabIndex = 90;
            this.nullableLabel.Text = global::App.Images.StringTable.Get(2598);
            // 
            // defaultValueTextBox
            // 
            this.defaultValueTextBox.EditValue = ((short)(0));
            this.defaultValueTextBox.Location = new System.Drawing.Point(487, 100);
            this.defaultValueTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.defaultValueTextBox.Name = global::App.Images.StringTable.Get(2629);
            this.defaultValueTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.defaultValueTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.defaultValueTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.defaultValueTextBox.Properties.Appearance.Options.UseFont = true;
            this.defaultValueTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.defaultValueTextBox.Size = new System.Drawing.Size(57, 20);
            this.defaultValueTextBox.TabIndex = 3;
            this.defaultValueTextBox.EditValueChanged += new System.EventHandler(this.RefreshOnCheckedChanged);
            // 
            // commentLabel
            // 
            this.commentLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.commentLabel.Appearance.Options.UseFont = true;
            this.commentLabel.Appearance.Options.UseTextOptions = true;
            this.commentLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.commentLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.commentLabel.Location = new System.Drawing.Point(432, 101);
            this.commentLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.commentLabel.Name = global::App.Images.StringTable.Get(2646);
            this.commentLabel.Size = new System.Drawing.Size(50, 18);
            this.commentLabel.TabIndex = 89;
            this.commentLabel.Text = global::App.Images.StringTable.Get(2663);
            // 
            // aliasTextBox
            // 
            this.aliasTextBox.EditValue = ((short)(0));
            this.aliasTextBox.Location = new System.Drawing.Point(369, 100);
            this.aliasTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.aliasTextBox.Name = global::App.Images.StringTable.Get(2678);
            this.aliasTextBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.aliasTextBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.aliasTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.aliasTextBox.Properties.Appearance.Options.UseFont = true;
            this.aliasTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.aliasTextBox.Size = new System.Drawing.Size(57, 20);
            this.aliasTextBox.TabIndex = 2;
            this.aliasTextBox.EditValueChanged += new System.EventHandler(this.RefreshOnTextChanged);
            // 
            // categoryLabel
            // 
            this.categoryLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.categoryLabel.Appearance.Options.UseFont = true;
            this.categoryLabel.Appearance.Options.UseTextOptions = true;
            this.categoryLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.categoryLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.categoryLabel.Location = new System.Drawing.Point(309, 101);
            this.categoryLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.categoryLabel.Name = global::App.Images.StringTable.Get(2695);
            this.categoryLabel.Size = new System.Drawing.Size(57, 18);
            this.categoryLabel.TabIndex = 88;
            this.categoryLabel.Text = global::App.Images.StringTable.Get(2712);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.categoryComboBox.Location = new System.Drawing.Point(108, 100);
            this.categoryComboBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.categoryComboBox.Name = global::App.Images.StringTable.Get(2735);
            this.categoryComboBox.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(101)))), ((int)(((byte)(118)))));
            this.categoryComboBox.Properties.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.categoryComboBox.Properties.Appearance.Options.UseBackColor = true;
            this.categoryComboBox.Properties.Appearance.Options.UseFont = true;
            this.categoryComboBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.categoryComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.categoryComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.categoryComboBox.Size = new System.Drawing.Size(195, 20);
            this.categoryComboBox.TabIndex = 1;
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCategorySelectedIndexChanged);
            // 
            // groupLabel
            // 
            this.groupLabel.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.groupLabel.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.groupLabel.Appearance.Options.UseFont = true;
            this.groupLabel.Appearance.Options.UseForeColor = true;
            this.groupLabel.Location = new System.Drawing.Point(44, 103);
            this.groupLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupLabel.Name = global::App.Images.StringTable.Get(2756);
            this.groupLabel.Size = new System.Drawing.Size(59, 15);
            this.groupLabel.TabIndex = 87;
            this.groupLabel.Text = global::App.Images.StringTable.Get(2779);
            // 
            // shadowPanel
            // 
            this.shadowPanel.Controls.Add(this.btnDelete);
            this.shadowPanel.Controls.Add(this.btnEdit);
            this.shadowPanel.Controls.Add(this.btnNew);
            this.shadowPanel.Controls.Add(this.saveButton);
            this.shadowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.shadowPanel.Location = new System.Drawing.Point(0, 0);
            this.shadowPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.shadowPanel.Name = "panPageBar";
            this.shadowPanel.Size = new System.Drawing.Size(552, 41);
            this.shadowPanel.TabIndex = 75;
            // 
            // btnDelete
            // 
            this.btnDelete.AllowFocus = false;
            this.btnDelete.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnDelete.Appearance.Options.UseFont = true;
            this.btnDelete.Enabled = false;
            this.btnDelete.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnApply.ImageOptions.Image")));
            this.btnDelete.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnDelete.Location = new System.Drawing.Point(454, 6);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnDelete.Name = "btnApply";
            this.btnDelete.Size = new System.Drawing.Size(90, 25);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "적용";
            this.btnDelete.ToolTip = "DataType 정보를 적용 합니다.";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AllowFocus = false;
            this.btnEdit.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnEdit.Appearance.Options.UseFont = true;
            this.btnEdit.Enabled = false;
            this.btnEdit.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.ImageOptions.Image")));
            this.btnEdit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnEdit.Location = new System.Drawing.Point(357, 6);
            this.btnEdit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnEdit.Name = "btnCancel";
            this.btnEdit.Size = new System.Drawing.Size(90, 25);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "취소";
            this.btnEdit.ToolTip = "입력하신 정보를 적용하지 않고  초기 화면으로 이동 합니다.";
            this.btnEdit.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.AllowFocus = false;
            this.btnNew.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btnNew.Appearance.Options.UseFont = true;
            this.btnNew.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.ImageOptions.Image")));
            this.btnNew.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.btnNew.Location = new System.Drawing.Point(260, 6);
            this.btnNew.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnNew.Name = "btnOk";
            this.btnNew.Size = new System.Drawing.Size(90, 25);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "완료";
            this.btnNew.ToolTip = "DataType 정보를 적용하고 초기 화면으로 이동 합니다.";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // saveButton
            // 
            this.saveButton.AllowFocus = false;
            this.saveButton.Appearance.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.saveButton.Appearance.Options.UseFont = true;
            this.saveButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnReset.ImageOptions.Image")));
            this.saveButton.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.saveButton.Location = new System.Drawing.Point(20, 6);
            this.saveButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.saveButton.Name = "btnReset";
            this.saveButton.Size = new System.Drawing.Size(90, 25);
            this.saveButton.TabIndex = 0;
            this.saveButton.Text = "초기화";
            this.saveButton.ToolTip = "입력정보를 초기화 합니다.";
            this.saveButton.Click += new System.EventHandler(this.OnResetClick);
            // 
            // toolbarPanel
            // 
            this.toolbarPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolbarPanel.Location = new System.Drawing.Point(0, 684);
            this.toolbarPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolbarPanel.Name = "panMessage";
            this.toolbarPanel.Size = new System.Drawing.Size(1042, 72);
            this.toolbarPanel.TabIndex = 3;
            this.toolbarPanel.Visible = false;
            // 
            // sidebarPanel
            // 
            this.sidebarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidebarPanel.Location = new System.Drawing.Point(0, 63);
            this.sidebarPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.sidebarPanel.Name = "panResize";
            this.sidebarPanel.Padding = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.sidebarPanel.Size = new System.Drawing.Size(1042, 15);
            this.sidebarPanel.TabIndex = 2;
            // 
            // frmOftenUsedDataTypes
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 806);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.bottomLeftCornerPanel);
            this.Controls.Add(this.topRightCornerPanel);
            this.Controls.Add(this.topLeftCornerPanel);
            this.Controls.Add(this.rightBorderPanel);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Noto Sans CJK KR Regular", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximumSize = new System.Drawing.Size(1070, 845);
            this.MinimumSize = new System.Drawing.Size(1070, 845);
            this.Name = "frmOftenUsedDataTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "자주쓰는 DataType 값";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOftenUsedDataTypes_FormClosing);
            this.Load += new System.EventHandler(this.frmOftenUsedDataTypes_Load);
            this.Shown += new System.EventHandler(this.OnResetClick);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.rightBorderPanel.ResumeLayout(false);
            this.bottomLeftCornerPanel.ResumeLayout(false);
            this.bottomRightCornerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.statusBarPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            this.separatorPanel.ResumeLayout(false);
            this.separatorPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.remarkTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activeCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typeRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lengthTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scaleTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defaultValueTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aliasTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryComboBox.Properties)).EndInit();
            this.shadowPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
