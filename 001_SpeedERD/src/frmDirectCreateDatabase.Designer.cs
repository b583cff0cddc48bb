namespace SpeedERD
{
    partial class frmDirectCreateDatabase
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
            this.labelTitle = new DevExpress.XtraEditors.LabelControl();
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.ucOracle8Editor = new ucORACLE_8();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Appearance.Font = new System.Drawing.Font(App.Images.StringTable.GetString(1597), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Appearance.Options.UseFont = true;
            this.labelTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = App.Images.StringTable.GetString(2042);
            this.labelTitle.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(990, 67);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = App.Images.StringTable.GetString(20051);
            // 
            // panelBottom
            // 
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 409);
            this.panelBottom.Name = App.Images.StringTable.GetString(20100);
            this.panelBottom.Size = new System.Drawing.Size(990, 70);
            this.panelBottom.TabIndex = 1;
            // 
            // ucOracle8Editor
            // 
            this.ucOracle8Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOracle8Editor.Location = new System.Drawing.Point(0, 67);
            this.ucOracle8Editor.Name = App.Images.StringTable.GetString(20127);
            this.ucOracle8Editor.Size = new System.Drawing.Size(990, 342);
            this.ucOracle8Editor.TabIndex = 2;
            // 
            // frmDirectCreateDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(990, 479);
            this.Controls.Add(this.ucOracle8Editor);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.labelTitle);
            this.Name = App.Images.StringTable.GetString(20150);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = App.Images.StringTable.GetString(20197);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelTitle;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private ucORACLE_8 ucOracle8Editor;
    }
}
