namespace SpeedERD
{
    partial class frmDataTypeInput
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
            this.txtDecimalSize = new DevExpress.XtraEditors.TextEdit();
            this.labelDecimalSize = new DevExpress.XtraEditors.LabelControl();
            this.txtSize = new DevExpress.XtraEditors.TextEdit();
            this.labelSize = new DevExpress.XtraEditors.LabelControl();
            this.comboDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelDataType = new DevExpress.XtraEditors.LabelControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDecimalSize
            // 
            this.txtDecimalSize.Location = new System.Drawing.Point(392, 7);
            this.txtDecimalSize.Name = App.Images.StringTable.GetString(19929);
            this.txtDecimalSize.Size = new System.Drawing.Size(58, 20);
            this.txtDecimalSize.TabIndex = 30;
            // 
            // labelDecimalSize
            // 
            this.labelDecimalSize.Location = new System.Drawing.Point(318, 10);
            this.labelDecimalSize.Name = App.Images.StringTable.GetString(5640);
            this.labelDecimalSize.Size = new System.Drawing.Size(68, 14);
            this.labelDecimalSize.TabIndex = 29;
            this.labelDecimalSize.Text = App.Images.StringTable.GetString(19960);
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(255, 7);
            this.txtSize.Name = App.Images.StringTable.GetString(19977);
            this.txtSize.Size = new System.Drawing.Size(57, 20);
            this.txtSize.TabIndex = 28;
            // 
            // labelSize
            // 
            this.labelSize.Location = new System.Drawing.Point(220, 10);
            this.labelSize.Name = App.Images.StringTable.GetString(6054);
            this.labelSize.Size = new System.Drawing.Size(28, 14);
            this.labelSize.TabIndex = 27;
            this.labelSize.Text = App.Images.StringTable.GetString(19992);
            // 
            // comboDataType
            // 
            this.comboDataType.Location = new System.Drawing.Point(78, 7);
            this.comboDataType.Name = App.Images.StringTable.GetString(2735);
            this.comboDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboDataType.Size = new System.Drawing.Size(123, 20);
            this.comboDataType.TabIndex = 32;
            // 
            // labelDataType
            // 
            this.labelDataType.Location = new System.Drawing.Point(10, 10);
            this.labelDataType.Name = App.Images.StringTable.GetString(6104);
            this.labelDataType.Size = new System.Drawing.Size(62, 14);
            this.labelDataType.TabIndex = 31;
            this.labelDataType.Text = App.Images.StringTable.GetString(20001);
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 39);
            this.panelBottom.Name = App.Images.StringTable.GetString(1818);
            this.panelBottom.Size = new System.Drawing.Size(461, 27);
            this.panelBottom.TabIndex = 33;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(191, 0);
            this.btnOK.Name = App.Images.StringTable.GetString(11059);
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = App.Images.StringTable.GetString(11400);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmDataTypeInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 66);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.comboDataType);
            this.Controls.Add(this.labelDataType);
            this.Controls.Add(this.txtDecimalSize);
            this.Controls.Add(this.labelDecimalSize);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.labelSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = App.Images.StringTable.GetString(20018);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDataTypeInput_FormClosing);
            this.Load += new System.EventHandler(this.frmDataTypeInput_Load);
            this.Shown += new System.EventHandler(this.frmDataTypeInput_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.txtDecimalSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDataType.Properties)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtDecimalSize;
        private DevExpress.XtraEditors.LabelControl labelDecimalSize;
        private DevExpress.XtraEditors.TextEdit txtSize;
        private DevExpress.XtraEditors.LabelControl labelSize;
        private DevExpress.XtraEditors.ComboBoxEdit comboDataType;
        private DevExpress.XtraEditors.LabelControl labelDataType;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button btnOK;
    }
}
