using App.Images;

namespace SpeedERD
{
	partial class frmEntityInfo
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlEntity = new DevExpress.XtraEditors.PanelControl();
			this.txtDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.pnlBottom = new DevExpress.XtraEditors.PanelControl();
			this.pnlColumnEdit = new DevExpress.XtraEditors.PanelControl();
			this.txtEditColumnName = new System.Windows.Forms.TextBox();
			this.listBox1 = new System.Windows.Forms.ListBox();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.txtDecimalSize = new DevExpress.XtraEditors.TextEdit();
			this.lblDecimalSize = new DevExpress.XtraEditors.LabelControl();
			this.txtNewDescription = new DevExpress.XtraEditors.TextEdit();
			this.lblNewDescription = new DevExpress.XtraEditors.LabelControl();
			this.pnlColumnButtons = new DevExpress.XtraEditors.PanelControl();
			this.label1 = new System.Windows.Forms.Label();
			this.lblDeleteRow = new DevExpress.XtraEditors.LabelControl();
			this.lblSpace2 = new DevExpress.XtraEditors.LabelControl();
			this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
			this.lblSpace1 = new DevExpress.XtraEditors.LabelControl();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.txtIncrement = new DevExpress.XtraEditors.TextEdit();
			this.lblIncrement = new DevExpress.XtraEditors.LabelControl();
			this.txtSeed = new DevExpress.XtraEditors.TextEdit();
			this.lblSeed = new DevExpress.XtraEditors.LabelControl();
			this.chkSeed = new DevExpress.XtraEditors.CheckEdit();
			this.rdoNullableAble = new DevExpress.XtraEditors.RadioGroup();
			this.chkPK = new DevExpress.XtraEditors.CheckEdit();
			this.txtSize = new DevExpress.XtraEditors.TextEdit();
			this.lblSize = new DevExpress.XtraEditors.LabelControl();
			this.cbCType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblType = new DevExpress.XtraEditors.LabelControl();
			this.txtNewColumnName = new DevExpress.XtraEditors.TextEdit();
			this.lblNewColumnName = new DevExpress.XtraEditors.LabelControl();
			this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
			this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
			this.btnCloseWithOutUpdate = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.pnlToolbar = new DevExpress.XtraEditors.PanelControl();
			this.btnOftenDataType = new DevExpress.XtraEditors.SimpleButton();
			this.cbSelectOtherDataType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblOtherDataType = new DevExpress.XtraEditors.LabelControl();
			this.lblCount = new System.Windows.Forms.Label();
			this.txtCopy = new DevExpress.XtraEditors.TextEdit();
			this.lblCopy = new DevExpress.XtraEditors.LabelControl();
			this.searchControl1 = new DevExpress.XtraEditors.SearchControl();
			this.pnlHeaderOptions = new DevExpress.XtraEditors.PanelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.chkUK = new DevExpress.XtraEditors.CheckEdit();
			this.chkFK = new DevExpress.XtraEditors.CheckEdit();
			this.chkHeaderPK = new DevExpress.XtraEditors.CheckEdit();
			this.chkNullAble = new DevExpress.XtraEditors.CheckEdit();
			this.tabPane1 = new DevExpress.XtraBars.Navigation.TabPane();
			this.tabNavigationPage1 = new DevExpress.XtraBars.Navigation.TabNavigationPage();
			this.pPL2_ColumnInfo = new ColumnPanel();
			this.ucColumnRow_type22 = new ucColumnRow_PK();
			this.ucColumnRow_type21 = new ucColumnRow_PK();
			this.pPL3_PK = new ColumnPanel();
			this.ucColumnHeader_type21 = new ucColumnRow_PK();
			((System.ComponentModel.ISupportInitialize)(this.pnlEntity)).BeginInit();
			this.pnlEntity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).BeginInit();
			this.pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnlColumnEdit)).BeginInit();
			this.pnlColumnEdit.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNewDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlColumnButtons)).BeginInit();
			this.pnlColumnButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIncrement.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSeed.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rdoNullableAble.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPK.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNewColumnName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			this.pnlButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlToolbar)).BeginInit();
			this.pnlToolbar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSelectOtherDataType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCopy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHeaderOptions)).BeginInit();
			this.pnlHeaderOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUK.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFK.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHeaderPK.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNullAble.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPane1)).BeginInit();
			this.tabPane1.SuspendLayout();
			this.tabNavigationPage1.SuspendLayout();
			this.pPL2_ColumnInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlEntity
			// 
			this.pnlEntity.Controls.Add(this.txtDescription);
			this.pnlEntity.Controls.Add(this.lblDescription);
			this.pnlEntity.Controls.Add(this.txtName);
			this.pnlEntity.Controls.Add(this.lblName);
			this.pnlEntity.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlEntity.Location = new System.Drawing.Point(0, 0);
			this.pnlEntity.Name = "pnlEntity";
			this.pnlEntity.Padding = new System.Windows.Forms.Padding(10, 12, 10, 12);
			this.pnlEntity.Size = new System.Drawing.Size(1234, 45);
			this.pnlEntity.TabIndex = 0;
			// 
			// txtDescription
			// 
			this.txtDescription.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtDescription.Location = new System.Drawing.Point(458, 14);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(439, 20);
			this.txtDescription.TabIndex = 1;
			// 
			// lblDescription
			// 
			this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDescription.Location = new System.Drawing.Point(363, 14);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.lblDescription.Size = new System.Drawing.Size(95, 17);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "설명";
			// 
			// txtName
			// 
			this.txtName.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtName.Location = new System.Drawing.Point(107, 14);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(256, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblName
			// 
			this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblName.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblName.Location = new System.Drawing.Point(12, 14);
			this.lblName.Name = "lblName";
			this.lblName.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
			this.lblName.Size = new System.Drawing.Size(95, 17);
			this.lblName.TabIndex = 2;
			this.lblName.Text = "엔티티명";
			// 
			// pnlBottom
			// 
			this.pnlBottom.Controls.Add(this.pnlColumnEdit);
			this.pnlBottom.Controls.Add(this.pnlButtons);
			this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlBottom.Location = new System.Drawing.Point(0, 639);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Size = new System.Drawing.Size(1216, 272);
			this.pnlBottom.TabIndex = 1;
			// 
			// pnlColumnEdit
			// 
			this.pnlColumnEdit.Appearance.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlColumnEdit.Appearance.Options.UseBackColor = true;
			this.pnlColumnEdit.Controls.Add(this.txtEditColumnName);
			this.pnlColumnEdit.Controls.Add(this.listBox1);
			this.pnlColumnEdit.Controls.Add(this.statusStrip1);
			this.pnlColumnEdit.Controls.Add(this.txtDecimalSize);
			this.pnlColumnEdit.Controls.Add(this.lblDecimalSize);
			this.pnlColumnEdit.Controls.Add(this.txtNewDescription);
			this.pnlColumnEdit.Controls.Add(this.lblNewDescription);
			this.pnlColumnEdit.Controls.Add(this.pnlColumnButtons);
			this.pnlColumnEdit.Controls.Add(this.txtIncrement);
			this.pnlColumnEdit.Controls.Add(this.lblIncrement);
			this.pnlColumnEdit.Controls.Add(this.txtSeed);
			this.pnlColumnEdit.Controls.Add(this.lblSeed);
			this.pnlColumnEdit.Controls.Add(this.chkSeed);
			this.pnlColumnEdit.Controls.Add(this.rdoNullableAble);
			this.pnlColumnEdit.Controls.Add(this.chkPK);
			this.pnlColumnEdit.Controls.Add(this.txtSize);
			this.pnlColumnEdit.Controls.Add(this.lblSize);
			this.pnlColumnEdit.Controls.Add(this.cbCType);
			this.pnlColumnEdit.Controls.Add(this.lblType);
			this.pnlColumnEdit.Controls.Add(this.txtNewColumnName);
			this.pnlColumnEdit.Controls.Add(this.lblNewColumnName);
			this.pnlColumnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlColumnEdit.Location = new System.Drawing.Point(2, 2);
			this.pnlColumnEdit.Name = "pnlColumnEdit";
			this.pnlColumnEdit.Size = new System.Drawing.Size(1212, 210);
			this.pnlColumnEdit.TabIndex = 1;
			// 
			// txtEditColumnName
			// 
			this.txtEditColumnName.Location = new System.Drawing.Point(98, 152);
			this.txtEditColumnName.Name = "txtEditColumnName";
			this.txtEditColumnName.Size = new System.Drawing.Size(196, 22);
			this.txtEditColumnName.TabIndex = 30;
			this.txtEditColumnName.Text = "textBox1";
			this.txtEditColumnName.Visible = false;
			// 
			// listBox1
			// 
			this.listBox1.FormattingEnabled = true;
			this.listBox1.HorizontalScrollbar = true;
			this.listBox1.ItemHeight = 14;
			this.listBox1.Location = new System.Drawing.Point(921, 47);
			this.listBox1.Name = "listBox1";
			this.listBox1.ScrollAlwaysVisible = true;
			this.listBox1.Size = new System.Drawing.Size(629, 144);
			this.listBox1.TabIndex = 29;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(2, 189);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1583, 22);
			this.statusStrip1.TabIndex = 28;
			this.statusStrip1.Text = "statusStrip1";
			this.statusStrip1.Visible = false;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(121, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// txtDecimalSize
			// 
			this.txtDecimalSize.Location = new System.Drawing.Point(497, 99);
			this.txtDecimalSize.Name = "txtDecimalSize";
			this.txtDecimalSize.Size = new System.Drawing.Size(58, 20);
			this.txtDecimalSize.TabIndex = 26;
			// 
			// lblDecimalSize
			// 
			this.lblDecimalSize.Location = new System.Drawing.Point(423, 103);
			this.lblDecimalSize.Name = "lblDecimalSize";
			this.lblDecimalSize.Size = new System.Drawing.Size(68, 14);
			this.lblDecimalSize.TabIndex = 25;
			this.lblDecimalSize.Text = "소수점 자리";
			// 
			// txtNewDescription
			// 
			this.txtNewDescription.Location = new System.Drawing.Point(360, 59);
			this.txtNewDescription.Name = "txtNewDescription";
			this.txtNewDescription.Size = new System.Drawing.Size(194, 20);
			this.txtNewDescription.TabIndex = 1;
			// 
			// lblNewDescription
			// 
			this.lblNewDescription.Location = new System.Drawing.Point(313, 63);
			this.lblNewDescription.Name = "lblNewDescription";
			this.lblNewDescription.Size = new System.Drawing.Size(41, 14);
			this.lblNewDescription.TabIndex = 23;
			this.lblNewDescription.Text = "설명";
			// 
			// pnlColumnButtons
			// 
			this.pnlColumnButtons.Controls.Add(this.label1);
			this.pnlColumnButtons.Controls.Add(this.lblDeleteRow);
			this.pnlColumnButtons.Controls.Add(this.lblSpace2);
			this.pnlColumnButtons.Controls.Add(this.btnEdit);
			this.pnlColumnButtons.Controls.Add(this.lblSpace1);
			this.pnlColumnButtons.Controls.Add(this.btnAdd);
			this.pnlColumnButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlColumnButtons.Location = new System.Drawing.Point(2, 2);
			this.pnlColumnButtons.Name = "pnlColumnButtons";
			this.pnlColumnButtons.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
			this.pnlColumnButtons.Size = new System.Drawing.Size(1208, 44);
			this.pnlColumnButtons.TabIndex = 22;
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Left;
			this.label1.Location = new System.Drawing.Point(231, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 22);
			this.label1.TabIndex = 5;
			this.label1.Text = "선택된 컬럼";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblDeleteRow
			// 
			this.lblDeleteRow.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDeleteRow.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.lblDeleteRow.Appearance.Options.UseFont = true;
			this.lblDeleteRow.Appearance.Options.UseForeColor = true;
			this.lblDeleteRow.Appearance.Options.UseTextOptions = true;
			this.lblDeleteRow.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblDeleteRow.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblDeleteRow.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblDeleteRow.Location = new System.Drawing.Point(180, 11);
			this.lblDeleteRow.Name = "lblDeleteRow";
			this.lblDeleteRow.Size = new System.Drawing.Size(51, 22);
			this.lblDeleteRow.TabIndex = 4;
			this.lblDeleteRow.Text = "삭제";
			this.lblDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
			// 
			// lblSpace2
			// 
			this.lblSpace2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblSpace2.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSpace2.Location = new System.Drawing.Point(170, 11);
			this.lblSpace2.Name = "lblSpace2";
			this.lblSpace2.Size = new System.Drawing.Size(10, 22);
			this.lblSpace2.TabIndex = 3;
			// 
			// btnEdit
			// 
			this.btnEdit.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnEdit.Location = new System.Drawing.Point(95, 11);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 22);
			this.btnEdit.TabIndex = 2;
			this.btnEdit.Text = "수정";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// lblSpace1
			// 
			this.lblSpace1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblSpace1.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblSpace1.Location = new System.Drawing.Point(85, 11);
			this.lblSpace1.Name = "lblSpace1";
			this.lblSpace1.Size = new System.Drawing.Size(10, 22);
			this.lblSpace1.TabIndex = 1;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAdd.Location = new System.Drawing.Point(10, 11);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 22);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "추가";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// txtIncrement
			// 
			this.txtIncrement.Location = new System.Drawing.Point(785, 156);
			this.txtIncrement.Name = "txtIncrement";
			this.txtIncrement.Size = new System.Drawing.Size(72, 20);
			this.txtIncrement.TabIndex = 21;
			// 
			// lblIncrement
			// 
			this.lblIncrement.Location = new System.Drawing.Point(714, 160);
			this.lblIncrement.Name = "lblIncrement";
			this.lblIncrement.Size = new System.Drawing.Size(65, 14);
			this.lblIncrement.TabIndex = 20;
			this.lblIncrement.Text = "Increment";
			// 
			// txtSeed
			// 
			this.txtSeed.Location = new System.Drawing.Point(629, 156);
			this.txtSeed.Name = "txtSeed";
			this.txtSeed.Size = new System.Drawing.Size(72, 20);
			this.txtSeed.TabIndex = 19;
			// 
			// lblSeed
			// 
			this.lblSeed.Location = new System.Drawing.Point(589, 160);
			this.lblSeed.Name = "lblSeed";
			this.lblSeed.Size = new System.Drawing.Size(36, 14);
			this.lblSeed.TabIndex = 18;
			this.lblSeed.Text = "Seed";
			// 
			// chkSeed
			// 
			this.chkSeed.Location = new System.Drawing.Point(561, 131);
			this.chkSeed.Name = "chkSeed";
			this.chkSeed.Properties.Caption = "Identity";
			this.chkSeed.Size = new System.Drawing.Size(127, 19);
			this.chkSeed.TabIndex = 17;
			this.chkSeed.CheckedChanged += new System.EventHandler(this.chkSeed_CheckedChanged);
			// 
			// rdoNullableAble
			// 
			this.rdoNullableAble.Location = new System.Drawing.Point(692, 96);
			this.rdoNullableAble.Margin = new System.Windows.Forms.Padding(0);
			this.rdoNullableAble.Name = "rdoNullableAble";
			this.rdoNullableAble.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rdoNullableAble.Properties.Appearance.Options.UseBackColor = true;
			this.rdoNullableAble.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rdoNullableAble.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Null"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Not Null")});
			this.rdoNullableAble.Size = new System.Drawing.Size(156, 31);
			this.rdoNullableAble.TabIndex = 5;
			// 
			// chkPK
			// 
			this.chkPK.Location = new System.Drawing.Point(561, 100);
			this.chkPK.Name = "chkPK";
			this.chkPK.Properties.Caption = "Primary Key";
			this.chkPK.Size = new System.Drawing.Size(108, 19);
			this.chkPK.TabIndex = 4;
			this.chkPK.CheckedChanged += new System.EventHandler(this.chkPK_CheckedChanged);
			// 
			// txtSize
			// 
			this.txtSize.Location = new System.Drawing.Point(360, 99);
			this.txtSize.Name = "txtSize";
			this.txtSize.Size = new System.Drawing.Size(57, 20);
			this.txtSize.TabIndex = 3;
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(325, 103);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(28, 14);
			this.lblSize.TabIndex = 13;
			this.lblSize.Text = "크기";
			// 
			// cbCType
			// 
			this.cbCType.Location = new System.Drawing.Point(100, 99);
			this.cbCType.Name = "cbCType";
			this.cbCType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbCType.Size = new System.Drawing.Size(194, 20);
			this.cbCType.TabIndex = 2;
			this.cbCType.SelectedIndexChanged += new System.EventHandler(this.cbCType_SelectedIndexChanged);
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(31, 103);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(62, 14);
			this.lblType.TabIndex = 11;
			this.lblType.Text = "데이터 타입";
			// 
			// txtNewColumnName
			// 
			this.txtNewColumnName.Location = new System.Drawing.Point(100, 59);
			this.txtNewColumnName.Name = "txtNewColumnName";
			this.txtNewColumnName.Size = new System.Drawing.Size(194, 20);
			this.txtNewColumnName.TabIndex = 0;
			// 
			// lblNewColumnName
			// 
			this.lblNewColumnName.Location = new System.Drawing.Point(11, 63);
			this.lblNewColumnName.Name = "lblNewColumnName";
			this.lblNewColumnName.Size = new System.Drawing.Size(83, 14);
			this.lblNewColumnName.TabIndex = 0;
			this.lblNewColumnName.Text = "컬럼명";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Appearance.BackColor = System.Drawing.Color.Gray;
			this.pnlButtons.Appearance.Options.UseBackColor = true;
			this.pnlButtons.Controls.Add(this.checkEdit1);
			this.pnlButtons.Controls.Add(this.btnCloseWithOutUpdate);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(2, 212);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(1212, 58);
			this.pnlButtons.TabIndex = 28;
			// 
			// checkEdit1
			// 
			this.checkEdit1.Location = new System.Drawing.Point(142, 14);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Caption = "checkEdit1";
			this.checkEdit1.Size = new System.Drawing.Size(75, 19);
			this.checkEdit1.TabIndex = 6;
			// 
			// btnCloseWithOutUpdate
			// 
			this.btnCloseWithOutUpdate.Location = new System.Drawing.Point(624, 14);
			this.btnCloseWithOutUpdate.LookAndFeel.SkinName = "DevExpress Style";
			this.btnCloseWithOutUpdate.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnCloseWithOutUpdate.Name = "btnCloseWithOutUpdate";
			this.btnCloseWithOutUpdate.Size = new System.Drawing.Size(155, 36);
			this.btnCloseWithOutUpdate.TabIndex = 5;
			this.btnCloseWithOutUpdate.Text = "취소";
			this.btnCloseWithOutUpdate.Click += new System.EventHandler(this.btnCloseWithOutUpdate_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(455, 14);
			this.btnOK.LookAndFeel.SkinName = "DevExpress Style";
			this.btnOK.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(155, 36);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "확인";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// pnlToolbar
			// 
			this.pnlToolbar.Controls.Add(this.btnOftenDataType);
			this.pnlToolbar.Controls.Add(this.cbSelectOtherDataType);
			this.pnlToolbar.Controls.Add(this.lblOtherDataType);
			this.pnlToolbar.Controls.Add(this.lblCount);
			this.pnlToolbar.Controls.Add(this.txtCopy);
			this.pnlToolbar.Controls.Add(this.lblCopy);
			this.pnlToolbar.Controls.Add(this.searchControl1);
			this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlToolbar.Location = new System.Drawing.Point(0, 0);
			this.pnlToolbar.Name = "pnlToolbar";
			this.pnlToolbar.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
			this.pnlToolbar.Size = new System.Drawing.Size(1216, 44);
			this.pnlToolbar.TabIndex = 0;
			// 
			// btnOftenDataType
			// 
			this.btnOftenDataType.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnOftenDataType.Location = new System.Drawing.Point(831, 11);
			this.btnOftenDataType.LookAndFeel.SkinName = "DevExpress Style";
			this.btnOftenDataType.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnOftenDataType.Name = "btnOftenDataType";
			this.btnOftenDataType.Size = new System.Drawing.Size(142, 22);
			this.btnOftenDataType.TabIndex = 9;
			this.btnOftenDataType.Text = "자주 쓰는 데이터 타입";
			this.btnOftenDataType.Click += new System.EventHandler(this.btnOftenDataType_Click);
			// 
			// cbSelectOtherDataType
			// 
			this.cbSelectOtherDataType.Dock = System.Windows.Forms.DockStyle.Left;
			this.cbSelectOtherDataType.Location = new System.Drawing.Point(590, 11);
			this.cbSelectOtherDataType.Name = "cbSelectOtherDataType";
			this.cbSelectOtherDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbSelectOtherDataType.Size = new System.Drawing.Size(241, 20);
			this.cbSelectOtherDataType.TabIndex = 8;
			this.cbSelectOtherDataType.SelectedIndexChanged += new System.EventHandler(this.cbSelectOtherDataType_SelectedIndexChanged);
			// 
			// lblOtherDataType
			// 
			this.lblOtherDataType.Appearance.Options.UseTextOptions = true;
			this.lblOtherDataType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblOtherDataType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblOtherDataType.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblOtherDataType.Location = new System.Drawing.Point(509, 11);
			this.lblOtherDataType.Name = "lblOtherDataType";
			this.lblOtherDataType.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.lblOtherDataType.Size = new System.Drawing.Size(81, 22);
			this.lblOtherDataType.TabIndex = 7;
			this.lblOtherDataType.Text = "데이터 타입";
			// 
			// lblCount
			// 
			this.lblCount.AutoSize = true;
			this.lblCount.Location = new System.Drawing.Point(1332, 15);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(38, 14);
			this.lblCount.TabIndex = 6;
			this.lblCount.Text = "label1";
			// 
			// txtCopy
			// 
			this.txtCopy.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtCopy.Location = new System.Drawing.Point(351, 11);
			this.txtCopy.Name = "txtCopy";
			this.txtCopy.Size = new System.Drawing.Size(158, 20);
			this.txtCopy.TabIndex = 1;
			this.txtCopy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCopy_KeyPress);
			this.txtCopy.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCopy_KeyUp);
			this.txtCopy.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtCopy_KeyDown);
			// 
			// lblCopy
			// 
			this.lblCopy.Appearance.Options.UseTextOptions = true;
			this.lblCopy.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.lblCopy.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblCopy.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblCopy.Location = new System.Drawing.Point(231, 11);
			this.lblCopy.Name = "lblCopy";
			this.lblCopy.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
			this.lblCopy.Size = new System.Drawing.Size(120, 22);
			this.lblCopy.TabIndex = 4;
			this.lblCopy.Text = "컬럼명 접두어";
			// 
			// searchControl1
			// 
			this.searchControl1.Dock = System.Windows.Forms.DockStyle.Left;
			this.searchControl1.Location = new System.Drawing.Point(10, 11);
			this.searchControl1.Name = "searchControl1";
			this.searchControl1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Repository.ClearButton(),
			new DevExpress.XtraEditors.Repository.SearchButton()});
			this.searchControl1.Size = new System.Drawing.Size(221, 20);
			this.searchControl1.TabIndex = 0;
			// 
			// pnlHeaderOptions
			// 
			this.pnlHeaderOptions.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.pnlHeaderOptions.Appearance.Options.UseBackColor = true;
			this.pnlHeaderOptions.Controls.Add(this.pictureBox1);
			this.pnlHeaderOptions.Controls.Add(this.chkUK);
			this.pnlHeaderOptions.Controls.Add(this.chkFK);
			this.pnlHeaderOptions.Controls.Add(this.chkHeaderPK);
			this.pnlHeaderOptions.Controls.Add(this.chkNullAble);
			this.pnlHeaderOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeaderOptions.Location = new System.Drawing.Point(0, 44);
			this.pnlHeaderOptions.Name = "pnlHeaderOptions";
			this.pnlHeaderOptions.Size = new System.Drawing.Size(1216, 35);
			this.pnlHeaderOptions.TabIndex = 3;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ImageResources.check;
			this.pictureBox1.Location = new System.Drawing.Point(4, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(21, 21);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// chkUK
			// 
			this.chkUK.AutoSizeInLayoutControl = true;
			this.chkUK.EditValue = true;
			this.chkUK.Location = new System.Drawing.Point(782, 7);
			this.chkUK.Name = "chkUK";
			this.chkUK.Properties.Caption = "수정 가능";
			this.chkUK.Size = new System.Drawing.Size(242, 19);
			this.chkUK.TabIndex = 9;
			this.chkUK.CheckedChanged += new System.EventHandler(this.chkUK_CheckedChanged);
			// 
			// chkFK
			// 
			this.chkFK.AutoSizeInLayoutControl = true;
			this.chkFK.EditValue = true;
			this.chkFK.Location = new System.Drawing.Point(545, 7);
			this.chkFK.Name = "chkFK";
			this.chkFK.Properties.Caption = "수정 가능";
			this.chkFK.Size = new System.Drawing.Size(213, 19);
			this.chkFK.TabIndex = 8;
			this.chkFK.CheckedChanged += new System.EventHandler(this.chkFK_CheckedChanged);
			// 
			// chkHeaderPK
			// 
			this.chkHeaderPK.AutoSizeInLayoutControl = true;
			this.chkHeaderPK.EditValue = true;
			this.chkHeaderPK.Location = new System.Drawing.Point(266, 7);
			this.chkHeaderPK.Name = "chkHeaderPK";
			this.chkHeaderPK.Properties.Caption = "수정 가능";
			this.chkHeaderPK.Size = new System.Drawing.Size(243, 19);
			this.chkHeaderPK.TabIndex = 7;
			this.chkHeaderPK.CheckedChanged += new System.EventHandler(this.chkHeaderPK_CheckedChanged);
			// 
			// chkNullAble
			// 
			this.chkNullAble.AutoSizeInLayoutControl = true;
			this.chkNullAble.EditValue = true;
			this.chkNullAble.Location = new System.Drawing.Point(53, 7);
			this.chkNullAble.Name = "chkNullAble";
			this.chkNullAble.Properties.Caption = "수정 가능";
			this.chkNullAble.Size = new System.Drawing.Size(178, 19);
			this.chkNullAble.TabIndex = 6;
			this.chkNullAble.CheckedChanged += new System.EventHandler(this.chkNullAble_CheckedChanged);
			// 
			// tabPane1
			// 
			this.tabPane1.Controls.Add(this.tabNavigationPage1);
			this.tabPane1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabPane1.Location = new System.Drawing.Point(0, 45);
			this.tabPane1.Name = "tabPane1";
			this.tabPane1.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
			this.tabNavigationPage1});
			this.tabPane1.RegularSize = new System.Drawing.Size(1234, 957);
			this.tabPane1.SelectedPage = this.tabNavigationPage1;
			this.tabPane1.Size = new System.Drawing.Size(1234, 957);
			this.tabPane1.TabIndex = 3;
			this.tabPane1.Text = "tabPane1";
			// 
			// tabNavigationPage1
			// 
			this.tabNavigationPage1.Caption = "컬럼";
			this.tabNavigationPage1.Controls.Add(this.pPL2_ColumnInfo);
			this.tabNavigationPage1.Controls.Add(this.pPL3_PK);
			this.tabNavigationPage1.Controls.Add(this.ucColumnHeader_type21);
			this.tabNavigationPage1.Controls.Add(this.pnlBottom);
			this.tabNavigationPage1.Controls.Add(this.pnlHeaderOptions);
			this.tabNavigationPage1.Controls.Add(this.pnlToolbar);
			this.tabNavigationPage1.Name = "tabNavigationPage1";
			this.tabNavigationPage1.Size = new System.Drawing.Size(1216, 911);
			// 
			// pPL2_ColumnInfo
			// 
			this.pPL2_ColumnInfo.AutoScroll = true;
			this.pPL2_ColumnInfo.Controls.Add(this.ucColumnRow_type22);
			this.pPL2_ColumnInfo.Controls.Add(this.ucColumnRow_type21);
			this.pPL2_ColumnInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pPL2_ColumnInfo.Location = new System.Drawing.Point(0, 158);
			this.pPL2_ColumnInfo.Margin = new System.Windows.Forms.Padding(0);
			this.pPL2_ColumnInfo.Name = "pPL2_ColumnInfo";
			this.pPL2_ColumnInfo.Size = new System.Drawing.Size(1216, 481);
			this.pPL2_ColumnInfo.TabIndex = 7;
			// 
			// ucColumnRow_type22
			// 
			this.ucColumnRow_type22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucColumnRow_type22.ColumnName = "";
			this.ucColumnRow_type22.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucColumnRow_type22.Location = new System.Drawing.Point(0, 23);
			this.ucColumnRow_type22.Margin = new System.Windows.Forms.Padding(0);
			this.ucColumnRow_type22.Name = "ucColumnRow_type22";
			this.ucColumnRow_type22.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.ucColumnRow_type22.Size = new System.Drawing.Size(1216, 26);
			this.ucColumnRow_type22.TabIndex = 20;
			// 
			// ucColumnRow_type21
			// 
			this.ucColumnRow_type21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucColumnRow_type21.ColumnName = "";
			this.ucColumnRow_type21.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucColumnRow_type21.Location = new System.Drawing.Point(0, 0);
			this.ucColumnRow_type21.Margin = new System.Windows.Forms.Padding(0);
			this.ucColumnRow_type21.Name = "ucColumnRow_type21";
			this.ucColumnRow_type21.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.ucColumnRow_type21.Size = new System.Drawing.Size(1216, 23);
			this.ucColumnRow_type21.TabIndex = 9;
			// 
			// pPL3_PK
			// 
			this.pPL3_PK.Dock = System.Windows.Forms.DockStyle.Top;
			this.pPL3_PK.Location = new System.Drawing.Point(0, 99);
			this.pPL3_PK.Name = "pPL3_PK";
			this.pPL3_PK.Size = new System.Drawing.Size(1216, 59);
			this.pPL3_PK.TabIndex = 29;
			// 
			// ucColumnHeader_type21
			// 
			this.ucColumnHeader_type21.Dock = System.Windows.Forms.DockStyle.Top;
			this.ucColumnHeader_type21.Location = new System.Drawing.Point(0, 79);
			this.ucColumnHeader_type21.Name = "ucColumnHeader_type21";
			this.ucColumnHeader_type21.Size = new System.Drawing.Size(1216, 20);
			this.ucColumnHeader_type21.TabIndex = 6;
			// 
			// frmEntityInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1234, 1002);
			this.Controls.Add(this.tabPane1);
			this.Controls.Add(this.pnlEntity);
			this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			this.Name = "frmEntityInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "엔티티 정보";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEntityInfo_FormClosing);
			this.Load += new System.EventHandler(this.frmEntityInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.pnlEntity)).EndInit();
			this.pnlEntity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlBottom)).EndInit();
			this.pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnlColumnEdit)).EndInit();
			this.pnlColumnEdit.ResumeLayout(false);
			this.pnlColumnEdit.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDecimalSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNewDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlColumnButtons)).EndInit();
			this.pnlColumnButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtIncrement.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSeed.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rdoNullableAble.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPK.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbCType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtNewColumnName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlToolbar)).EndInit();
			this.pnlToolbar.ResumeLayout(false);
			this.pnlToolbar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbSelectOtherDataType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCopy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchControl1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlHeaderOptions)).EndInit();
			this.pnlHeaderOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUK.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkFK.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHeaderPK.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkNullAble.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabPane1)).EndInit();
			this.tabPane1.ResumeLayout(false);
			this.tabNavigationPage1.ResumeLayout(false);
			this.pPL2_ColumnInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.PanelControl pnlEntity;
		private DevExpress.XtraEditors.PanelControl pnlToolbar;
		private DevExpress.XtraEditors.SearchControl searchControl1;
		private DevExpress.XtraEditors.PanelControl pnlBottom;
		private DevExpress.XtraEditors.LabelControl lblCopy;
		private DevExpress.XtraEditors.TextEdit txtCopy;
		private DevExpress.XtraEditors.LabelControl lblName;
		private DevExpress.XtraEditors.TextEdit txtName;
		private ColumnPanel pPL2_ColumnInfo;
		private ucColumnRow_PK ucColumnRow_type21;
		private DevExpress.XtraEditors.TextEdit txtDescription;
		private DevExpress.XtraEditors.LabelControl lblDescription;
		private ucColumnRow_PK ucColumnRow_type22;
		private System.Windows.Forms.Label lblCount;
		private DevExpress.XtraEditors.PanelControl pnlColumnEdit;
		private System.Windows.Forms.ListBox listBox1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private DevExpress.XtraEditors.TextEdit txtDecimalSize;
		private DevExpress.XtraEditors.LabelControl lblDecimalSize;
		private DevExpress.XtraEditors.TextEdit txtNewDescription;
		private DevExpress.XtraEditors.LabelControl lblNewDescription;
		private DevExpress.XtraEditors.PanelControl pnlColumnButtons;
		private DevExpress.XtraEditors.LabelControl lblDeleteRow;
		private DevExpress.XtraEditors.LabelControl lblSpace2;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private DevExpress.XtraEditors.LabelControl lblSpace1;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.TextEdit txtIncrement;
		private DevExpress.XtraEditors.LabelControl lblIncrement;
		private DevExpress.XtraEditors.TextEdit txtSeed;
		private DevExpress.XtraEditors.LabelControl lblSeed;
		private DevExpress.XtraEditors.CheckEdit chkSeed;
		private DevExpress.XtraEditors.RadioGroup rdoNullableAble;
		private DevExpress.XtraEditors.CheckEdit chkPK;
		private DevExpress.XtraEditors.TextEdit txtSize;
		private DevExpress.XtraEditors.LabelControl lblSize;
		private DevExpress.XtraEditors.ComboBoxEdit cbCType;
		private DevExpress.XtraEditors.LabelControl lblType;
		private DevExpress.XtraEditors.TextEdit txtNewColumnName;
		private DevExpress.XtraEditors.LabelControl lblNewColumnName;
		private DevExpress.XtraEditors.PanelControl pnlButtons;
		private DevExpress.XtraEditors.SimpleButton btnCloseWithOutUpdate;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private ucColumnRow_PK ucColumnHeader_type21;
		private DevExpress.XtraEditors.PanelControl pnlHeaderOptions;
		private System.Windows.Forms.PictureBox pictureBox1;
		private DevExpress.XtraEditors.CheckEdit chkUK;
		private DevExpress.XtraEditors.CheckEdit chkFK;
		private DevExpress.XtraEditors.CheckEdit chkHeaderPK;
		private DevExpress.XtraEditors.CheckEdit chkNullAble;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.LabelControl lblOtherDataType;
		private DevExpress.XtraEditors.SimpleButton btnOftenDataType;
		private DevExpress.XtraEditors.ComboBoxEdit cbSelectOtherDataType;
		private System.Windows.Forms.TextBox txtEditColumnName;
		private ColumnPanel pPL3_PK;
		private DevExpress.XtraBars.Navigation.TabPane tabPane1;
		private DevExpress.XtraBars.Navigation.TabNavigationPage tabNavigationPage1;
		private DevExpress.XtraEditors.CheckEdit checkEdit1;
	}
}
