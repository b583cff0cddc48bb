namespace SpeedERD
{
    partial class ucReverseMySQL_STEP1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReverseMySQL_STEP1));
            this.lb_revDBinfo = new System.Windows.Forms.Label();
            this.lb_host = new DevExpress.XtraEditors.LabelControl();
            this.cb_dbname = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tb_URL = new DevExpress.XtraEditors.TextEdit();
            this.lb_dbname = new DevExpress.XtraEditors.LabelControl();
            this.lb_Port = new DevExpress.XtraEditors.LabelControl();
            this.tb_Port = new DevExpress.XtraEditors.TextEdit();
            this.lb_ID = new DevExpress.XtraEditors.LabelControl();
            this.btn_ConnTest = new DevExpress.XtraEditors.SimpleButton();
            this.tb_ID = new DevExpress.XtraEditors.TextEdit();
            this.tb_Pw = new DevExpress.XtraEditors.TextEdit();
            this.lb_Pw = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cb_dbname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Port.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Pw.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_revDBinfo
            // 
            this.lb_revDBinfo.AutoSize = true;
            this.lb_revDBinfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_revDBinfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_revDBinfo.Location = new System.Drawing.Point(21, 21);
            this.lb_revDBinfo.Name = "lb_revDBinfo";
            this.lb_revDBinfo.Size = new System.Drawing.Size(139, 15);
            this.lb_revDBinfo.TabIndex = 68;
            this.lb_revDBinfo.Text = "Database connection";
            // 
            // lb_host
            // 
            this.lb_host.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_host.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_host.Appearance.Options.UseFont = true;
            this.lb_host.Appearance.Options.UseForeColor = true;
            this.lb_host.Appearance.Options.UseTextOptions = true;
            this.lb_host.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_host.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_host.Location = new System.Drawing.Point(40, 55);
            this.lb_host.Name = "lb_host";
            this.lb_host.Size = new System.Drawing.Size(100, 15);
            this.lb_host.TabIndex = 57;
            this.lb_host.Text = "Host";
            // 
            // cb_dbname
            // 
            this.cb_dbname.Location = new System.Drawing.Point(146, 169);
            this.cb_dbname.Name = "cb_dbname";
            this.cb_dbname.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_dbname.Properties.Appearance.Options.UseFont = true;
            this.cb_dbname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cb_dbname.Size = new System.Drawing.Size(150, 22);
            this.cb_dbname.TabIndex = 5;
            // 
            // tb_URL
            // 
            this.tb_URL.Location = new System.Drawing.Point(146, 54);
            this.tb_URL.Name = "tb_URL";
            this.tb_URL.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_URL.Properties.Appearance.Options.UseFont = true;
            this.tb_URL.Size = new System.Drawing.Size(151, 22);
            this.tb_URL.TabIndex = 0;
            // 
            // lb_dbname
            // 
            this.lb_dbname.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_dbname.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_dbname.Appearance.Options.UseFont = true;
            this.lb_dbname.Appearance.Options.UseForeColor = true;
            this.lb_dbname.Appearance.Options.UseTextOptions = true;
            this.lb_dbname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_dbname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_dbname.Location = new System.Drawing.Point(39, 170);
            this.lb_dbname.Name = "lb_dbname";
            this.lb_dbname.Size = new System.Drawing.Size(100, 15);
            this.lb_dbname.TabIndex = 66;
            this.lb_dbname.Text = "Database";
            // 
            // lb_Port
            // 
            this.lb_Port.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Port.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_Port.Appearance.Options.UseFont = true;
            this.lb_Port.Appearance.Options.UseForeColor = true;
            this.lb_Port.Appearance.Options.UseTextOptions = true;
            this.lb_Port.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_Port.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_Port.Location = new System.Drawing.Point(40, 77);
            this.lb_Port.Name = "lb_Port";
            this.lb_Port.Size = new System.Drawing.Size(100, 15);
            this.lb_Port.TabIndex = 59;
            this.lb_Port.Text = "Port";
            // 
            // tb_Port
            // 
            this.tb_Port.Location = new System.Drawing.Point(146, 76);
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Port.Properties.Appearance.Options.UseFont = true;
            this.tb_Port.Size = new System.Drawing.Size(151, 22);
            this.tb_Port.TabIndex = 1;
            // 
            // lb_ID
            // 
            this.lb_ID.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_ID.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_ID.Appearance.Options.UseFont = true;
            this.lb_ID.Appearance.Options.UseForeColor = true;
            this.lb_ID.Appearance.Options.UseTextOptions = true;
            this.lb_ID.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_ID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_ID.Location = new System.Drawing.Point(40, 99);
            this.lb_ID.Name = "lb_ID";
            this.lb_ID.Size = new System.Drawing.Size(100, 15);
            this.lb_ID.TabIndex = 61;
            this.lb_ID.Text = "User ID";
            // 
            // btn_ConnTest
            // 
            this.btn_ConnTest.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ConnTest.Appearance.Options.UseFont = true;
            this.btn_ConnTest.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btn_ConnTest.ImageOptions.Image")));
            this.btn_ConnTest.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_ConnTest.Location = new System.Drawing.Point(146, 143);
            this.btn_ConnTest.Name = "btn_ConnTest";
            this.btn_ConnTest.Size = new System.Drawing.Size(151, 20);
            this.btn_ConnTest.TabIndex = 4;
            this.btn_ConnTest.Text = "Test connection";
            this.btn_ConnTest.Click += new System.EventHandler(this.btn_ConnTest_Click);
            // 
            // tb_ID
            // 
            this.tb_ID.Location = new System.Drawing.Point(146, 98);
            this.tb_ID.Name = "tb_ID";
            this.tb_ID.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ID.Properties.Appearance.Options.UseFont = true;
            this.tb_ID.Size = new System.Drawing.Size(151, 22);
            this.tb_ID.TabIndex = 2;
            // 
            // tb_Pw
            // 
            this.tb_Pw.EditValue = "";
            this.tb_Pw.Location = new System.Drawing.Point(146, 121);
            this.tb_Pw.Name = "tb_Pw";
            this.tb_Pw.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Pw.Properties.Appearance.Options.UseFont = true;
            this.tb_Pw.Properties.PasswordChar = '*';
            this.tb_Pw.Size = new System.Drawing.Size(151, 22);
            this.tb_Pw.TabIndex = 3;
            this.tb_Pw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Pw_KeyDown);
            // 
            // lb_Pw
            // 
            this.lb_Pw.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Pw.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lb_Pw.Appearance.Options.UseFont = true;
            this.lb_Pw.Appearance.Options.UseForeColor = true;
            this.lb_Pw.Appearance.Options.UseTextOptions = true;
            this.lb_Pw.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lb_Pw.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lb_Pw.Location = new System.Drawing.Point(40, 122);
            this.lb_Pw.Name = "lb_Pw";
            this.lb_Pw.Size = new System.Drawing.Size(100, 15);
            this.lb_Pw.TabIndex = 63;
            this.lb_Pw.Text = "Password";
            // 
            // ucReverseMySQL_STEP1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lb_revDBinfo);
            this.Controls.Add(this.lb_host);
            this.Controls.Add(this.cb_dbname);
            this.Controls.Add(this.tb_URL);
            this.Controls.Add(this.lb_dbname);
            this.Controls.Add(this.lb_Port);
            this.Controls.Add(this.tb_Port);
            this.Controls.Add(this.lb_ID);
            this.Controls.Add(this.btn_ConnTest);
            this.Controls.Add(this.tb_ID);
            this.Controls.Add(this.tb_Pw);
            this.Controls.Add(this.lb_Pw);
            this.Name = "ucReverseMySQL_STEP1";
            this.Size = new System.Drawing.Size(384, 223);
            ((System.ComponentModel.ISupportInitialize)(this.cb_dbname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Port.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Pw.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_revDBinfo;
        private DevExpress.XtraEditors.LabelControl lb_host;
        private DevExpress.XtraEditors.ComboBoxEdit cb_dbname;
        private DevExpress.XtraEditors.TextEdit tb_URL;
        private DevExpress.XtraEditors.LabelControl lb_dbname;
        private DevExpress.XtraEditors.LabelControl lb_Port;
        private DevExpress.XtraEditors.TextEdit tb_Port;
        private DevExpress.XtraEditors.LabelControl lb_ID;
        private DevExpress.XtraEditors.SimpleButton btn_ConnTest;
        private DevExpress.XtraEditors.TextEdit tb_ID;
        private DevExpress.XtraEditors.TextEdit tb_Pw;
        private DevExpress.XtraEditors.LabelControl lb_Pw;
    }
}
