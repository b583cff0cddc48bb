namespace YellowUI
{
    partial class frmIdentityConfig
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.CheckEdit ckIdentity;
        private DevExpress.XtraEditors.LabelControl lblSeed;
        private DevExpress.XtraEditors.TextEdit txtSeed;
        private DevExpress.XtraEditors.TextEdit txtIncrement;
        private DevExpress.XtraEditors.LabelControl lblIncrement;
        private DevExpress.XtraEditors.SimpleButton cmdOK;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIdentityConfig));
            this.ckIdentity = new DevExpress.XtraEditors.CheckEdit();
            this.lblSeed = new DevExpress.XtraEditors.LabelControl();
            this.txtSeed = new DevExpress.XtraEditors.TextEdit();
            this.txtIncrement = new DevExpress.XtraEditors.TextEdit();
            this.lblIncrement = new DevExpress.XtraEditors.LabelControl();
            this.cmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckIdentity
            // 
            this.ckIdentity.Location = new System.Drawing.Point(13, 40);
            this.ckIdentity.Name = "ckIdentity";
            this.ckIdentity.Properties.Caption = "Identity (Otomatik Artım)";
            this.ckIdentity.Size = new System.Drawing.Size(170, 19);
            this.ckIdentity.TabIndex = 0;
            this.ckIdentity.CheckedChanged += new System.EventHandler(this.ckIdentity_CheckedChanged);
            this.ckIdentity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ckIdentity_KeyDown);
            // 
            // lblSeed
            // 
            this.lblSeed.Appearance.Options.UseTextOptions = true;
            this.lblSeed.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblSeed.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSeed.Location = new System.Drawing.Point(179, 41);
            this.lblSeed.Name = "lblSeed";
            this.lblSeed.Size = new System.Drawing.Size(65, 18);
            this.lblSeed.TabIndex = 1;
            this.lblSeed.Text = "Değer (Seed)";
            // 
            // txtSeed
            // 
            this.txtSeed.EditValue = "1";
            this.txtSeed.Enabled = false;
            this.txtSeed.Location = new System.Drawing.Point(250, 39);
            this.txtSeed.Name = "txtSeed";
            this.txtSeed.Size = new System.Drawing.Size(73, 20);
            this.txtSeed.TabIndex = 2;
            this.txtSeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeed_KeyDown);
            // 
            // txtIncrement
            // 
            this.txtIncrement.EditValue = "1";
            this.txtIncrement.Enabled = false;
            this.txtIncrement.Location = new System.Drawing.Point(407, 39);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new System.Drawing.Size(73, 20);
            this.txtIncrement.TabIndex = 4;
            this.txtIncrement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIncrement_KeyDown);
            // 
            // lblIncrement
            // 
            this.lblIncrement.Appearance.Options.UseTextOptions = true;
            this.lblIncrement.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblIncrement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIncrement.Location = new System.Drawing.Point(327, 41);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(74, 18);
            this.lblIncrement.TabIndex = 3;
            this.lblIncrement.Text = "Artım (Increment)";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(179, 75);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(126, 25);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "Tamam";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(8, 9);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(503, 19);
            this.labelControl6.TabIndex = 47;
            this.labelControl6.Text = "Tablo Adı : Identity (Otomatik Artım) özelliğini düzenleyebilirsiniz !";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEdit1.EditValue = ((object)(resources.GetObject("pictureEdit1.EditValue")));
            this.pictureEdit1.Location = new System.Drawing.Point(514, 2);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(32, 30);
            this.pictureEdit1.TabIndex = 50;
            this.pictureEdit1.Click += new System.EventHandler(this.pictureEdit1_Click);
            // 
            // frmIdentityConfig
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 117);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtIncrement);
            this.Controls.Add(this.lblIncrement);
            this.Controls.Add(this.txtSeed);
            this.Controls.Add(this.lblSeed);
            this.Controls.Add(this.ckIdentity);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "frmIdentityConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Identity";
            this.Activated += new System.EventHandler(this.frmIdentityConfig_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.ckIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
