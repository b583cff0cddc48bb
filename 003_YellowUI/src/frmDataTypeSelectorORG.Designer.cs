namespace YellowUI
{
    partial class frmDataTypeSelector
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataTypeSelector));
            this.tpMain = new DevExpress.XtraBars.Navigation.TabPane();
            this.tbpLinked = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.numDigit = new DevExpress.XtraEditors.SpinEdit();
            this.numSize = new DevExpress.XtraEditors.SpinEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lblDD = new DevExpress.XtraEditors.LabelControl();
            this.lblDsize = new DevExpress.XtraEditors.LabelControl();
            this.lblTypeName = new DevExpress.XtraEditors.LabelControl();
            this.tbpPresetuseFul = new DevExpress.XtraBars.Navigation.TabNavigationPage();
            this.btnFixedCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnFixedOk = new DevExpress.XtraEditors.SimpleButton();
            this.cbPresetDType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPresetDType = new DevExpress.XtraEditors.LabelControl();
            this.cbDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tpMain)).BeginInit();
            this.tpMain.SuspendLayout();
            this.tbpLinked.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDigit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSize.Properties)).BeginInit();
            this.tbpPresetuseFul.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPresetDType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDataType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tpMain
            // 
            this.tpMain.Controls.Add(this.tbpLinked);
            this.tpMain.Controls.Add(this.tbpPresetuseFul);
            this.tpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMain.Location = new System.Drawing.Point(0, 0);
            this.tpMain.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.tpMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tpMain.Name = "tpMain";
            this.tpMain.PageProperties.ShowMode = DevExpress.XtraBars.Navigation.ItemShowMode.Text;
            this.tpMain.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.tbpLinked,
            this.tbpPresetuseFul});
            this.tpMain.RegularSize = new System.Drawing.Size(576, 203);
            this.tpMain.SelectedPage = this.tbpLinked;
            this.tpMain.Size = new System.Drawing.Size(576, 203);
            this.tpMain.TabIndex = 0;
            this.tpMain.Text = "tpMain";
            // 
            // tbpLinked
            // 
            this.tbpLinked.Caption = "Linked DataType";
            this.tbpLinked.Controls.Add(this.btnCancel);
            this.tbpLinked.Controls.Add(this.cbDataType);
            this.tbpLinked.Controls.Add(this.labelControl3);
            this.tbpLinked.Controls.Add(this.numDigit);
            this.tbpLinked.Controls.Add(this.numSize);
            this.tbpLinked.Controls.Add(this.btnOK);
            this.tbpLinked.Controls.Add(this.lblDD);
            this.tbpLinked.Controls.Add(this.lblDsize);
            this.tbpLinked.Controls.Add(this.lblTypeName);
            this.tbpLinked.Name = "tbpLinked";
            this.tbpLinked.Size = new System.Drawing.Size(554, 153);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(12, 48);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(522, 19);
            this.labelControl3.TabIndex = 46;
            this.labelControl3.Text = "Data Type";
            // 
            // numDigit
            // 
            this.numDigit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numDigit.Location = new System.Drawing.Point(453, 77);
            this.numDigit.Name = "numDigit";
            this.numDigit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.numDigit.Properties.Appearance.Options.UseFont = true;
            this.numDigit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numDigit.Size = new System.Drawing.Size(54, 22);
            this.numDigit.TabIndex = 2;
            this.numDigit.Visible = false;
            this.numDigit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numDigit_KeyDown);
            // 
            // numSize
            // 
            this.numSize.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numSize.Location = new System.Drawing.Point(330, 77);
            this.numSize.Name = "numSize";
            this.numSize.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.numSize.Properties.Appearance.Options.UseFont = true;
            this.numSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numSize.Size = new System.Drawing.Size(54, 22);
            this.numSize.TabIndex = 1;
            this.numSize.Visible = false;
            this.numSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numSize_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Appearance.Options.UseFont = true;
            this.btnOK.Location = new System.Drawing.Point(225, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDD
            // 
            this.lblDD.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDD.Appearance.Options.UseFont = true;
            this.lblDD.Appearance.Options.UseTextOptions = true;
            this.lblDD.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDD.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDD.Location = new System.Drawing.Point(385, 79);
            this.lblDD.Name = "lblDsize";
            this.lblDD.Size = new System.Drawing.Size(64, 19);
            this.lblDD.TabIndex = 44;
            this.lblDD.Text = "Digit";
            this.lblDD.Visible = false;
            // 
            // lblDsize
            // 
            this.lblDsize.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDsize.Appearance.Options.UseFont = true;
            this.lblDsize.Appearance.Options.UseTextOptions = true;
            this.lblDsize.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDsize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblDsize.Location = new System.Drawing.Point(277, 79);
            this.lblDsize.Name = "lblDsize";
            this.lblDsize.Size = new System.Drawing.Size(52, 18);
            this.lblDsize.TabIndex = 43;
            this.lblDsize.Text = "Size";
            this.lblDsize.Visible = false;
            // 
            // lblTypeName
            // 
            this.lblTypeName.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeName.Appearance.Options.UseFont = true;
            this.lblTypeName.Appearance.Options.UseTextOptions = true;
            this.lblTypeName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTypeName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTypeName.Location = new System.Drawing.Point(12, 79);
            this.lblTypeName.Name = "lblTypeName";
            this.lblTypeName.Size = new System.Drawing.Size(63, 17);
            this.lblTypeName.TabIndex = 42;
            this.lblTypeName.Text = "Type Name";
            // 
            // tbpPresetuseFul
            // 
            this.tbpPresetuseFul.Caption = "Preset user DataType";
            this.tbpPresetuseFul.Controls.Add(this.btnFixedCancel);
            this.tbpPresetuseFul.Controls.Add(this.btnFixedOk);
            this.tbpPresetuseFul.Controls.Add(this.cbPresetDType);
            this.tbpPresetuseFul.Controls.Add(this.lblPresetDType);
            this.tbpPresetuseFul.Name = "tbpPresetuseFul";
            this.tbpPresetuseFul.PageVisible = false;
            this.tbpPresetuseFul.Size = new System.Drawing.Size(554, 153);
            // 
            // btnFixedCancel
            // 
            this.btnFixedCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFixedCancel.Appearance.Options.UseFont = true;
            this.btnFixedCancel.Location = new System.Drawing.Point(422, 27);
            this.btnFixedCancel.Name = "btnFixedCancel";
            this.btnFixedCancel.Size = new System.Drawing.Size(75, 25);
            this.btnFixedCancel.TabIndex = 48;
            this.btnFixedCancel.Text = "btnCancel";
            this.btnFixedCancel.Click += new System.EventHandler(this.btnFixedCancel_Click);
            // 
            // btnFixedOk
            // 
            this.btnFixedOk.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFixedOk.Appearance.Options.UseFont = true;
            this.btnFixedOk.Location = new System.Drawing.Point(231, 78);
            this.btnFixedOk.Name = "btnFixedOk";
            this.btnFixedOk.Size = new System.Drawing.Size(75, 25);
            this.btnFixedOk.TabIndex = 1;
            this.btnFixedOk.Text = "btnOK";
            this.btnFixedOk.Click += new System.EventHandler(this.btnFixedOk_Click);
            // 
            // cbPresetDType
            // 
            this.cbPresetDType.Location = new System.Drawing.Point(128, 28);
            this.cbPresetDType.Name = "cbPresetDType";
            this.cbPresetDType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPresetDType.Properties.Appearance.Options.UseFont = true;
            this.cbPresetDType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPresetDType.Size = new System.Drawing.Size(288, 22);
            this.cbPresetDType.TabIndex = 0;
            this.cbPresetDType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnFixedOk_KeyDown);
            // 
            // lblPresetDType
            // 
            this.lblPresetDType.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPresetDType.Appearance.Options.UseFont = true;
            this.lblPresetDType.Location = new System.Drawing.Point(11, 31);
            this.lblPresetDType.Name = "lblPresetDType";
            this.lblPresetDType.Size = new System.Drawing.Size(106, 15);
            this.lblPresetDType.TabIndex = 44;
            this.lblPresetDType.Text = "Preset Data Types";
            // 
            // cbDataType
            // 
            this.cbDataType.Location = new System.Drawing.Point(81, 78);
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDataType.Size = new System.Drawing.Size(205, 20);
            this.cbDataType.TabIndex = 47;
            this.cbDataType.SelectedIndexChanged += new System.EventHandler(this.cbDataType_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EditValue = ((object)(resources.GetObject("btnCancel.EditValue")));
            this.btnCancel.Location = new System.Drawing.Point(519, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Properties.Appearance.Options.UseBackColor = true;
            this.btnCancel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnCancel.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.btnCancel.Size = new System.Drawing.Size(32, 30);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmDataTypeSelector
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 203);
            this.Controls.Add(this.tpMain);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "frmDataTypeSelector";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Data Type Selector";
            this.Activated += new System.EventHandler(this.frmDataTypeSelector_Activated);
            this.Shown += new System.EventHandler(this.frmDataTypeSelector_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDataTypeSelector_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tpMain)).EndInit();
            this.tpMain.ResumeLayout(false);
            this.tbpLinked.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDigit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSize.Properties)).EndInit();
            this.tbpPresetuseFul.ResumeLayout(false);
            this.tbpPresetuseFul.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbPresetDType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDataType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.TabPane tpMain;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tbpLinked;
        private DevExpress.XtraBars.Navigation.TabNavigationPage tbpPresetuseFul;
        private DevExpress.XtraEditors.LabelControl lblDD;
        private DevExpress.XtraEditors.LabelControl lblDsize;
        private DevExpress.XtraEditors.LabelControl lblTypeName;
        private DevExpress.XtraEditors.ComboBoxEdit cbPresetDType;
        private DevExpress.XtraEditors.LabelControl lblPresetDType;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SpinEdit numSize;
        private DevExpress.XtraEditors.SpinEdit numDigit;
        private DevExpress.XtraEditors.SimpleButton btnFixedOk;
        private DevExpress.XtraEditors.SimpleButton btnFixedCancel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbDataType;
        private DevExpress.XtraEditors.PictureEdit btnCancel;
    }
}
