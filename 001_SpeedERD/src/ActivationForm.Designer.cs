namespace SpeedERD
{
    partial class ActivationForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_WebToken = new System.Windows.Forms.Label();
            this.txtToken = new DevExpress.XtraEditors.TextEdit();
            this.btnCheckToken = new DevExpress.XtraEditors.SimpleButton();
            this.txtUrlToken = new System.Windows.Forms.TextBox();
            this.label_RelatiQID = new System.Windows.Forms.Label();
            this.txtRelatiQID = new DevExpress.XtraEditors.TextEdit();
            this.btnCheckRelatiQID = new DevExpress.XtraEditors.SimpleButton();
            this.panel_UPLine = new System.Windows.Forms.Panel();
            this.panel_UP_RIGHT_line = new System.Windows.Forms.Panel();
            this.panel_UP_LEFT_Line = new System.Windows.Forms.Panel();
            this.panel_Under_Line = new System.Windows.Forms.Panel();
            this.panel_UP_Right_Line = new System.Windows.Forms.Panel();
            this.panel_Up_Left_Line = new System.Windows.Forms.Panel();
            this.panel_left_line = new System.Windows.Forms.Panel();
            this.panel_right_line = new System.Windows.Forms.Panel();
            this.panel_LogoData = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnInfoSetting = new DevExpress.XtraEditors.SimpleButton();
            this.btnMin = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panel_Move = new System.Windows.Forms.Panel();
            this.pictureBox_YellowERDLogo = new System.Windows.Forms.PictureBox();
            this.label_Title = new System.Windows.Forms.Label();
            this.progressPanelWait = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRelatiQID.Properties)).BeginInit();
            this.panel_UPLine.SuspendLayout();
            this.panel_Under_Line.SuspendLayout();
            this.panel_LogoData.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YellowERDLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // label_WebToken
            // 
            this.label_WebToken.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_WebToken.Location = new System.Drawing.Point(21, 131);
            this.label_WebToken.Name = "label_WebToken";
            this.label_WebToken.Size = new System.Drawing.Size(88, 16);
            this.label_WebToken.TabIndex = 0;
            this.label_WebToken.Text = "Token";
            this.label_WebToken.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtToken
            // 
            this.txtToken.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtToken.Location = new System.Drawing.Point(114, 127);
            this.txtToken.Name = "txtToken";
            this.txtToken.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(70)))), ((int)(((byte)(82)))));
            this.txtToken.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtToken.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtToken.Properties.Appearance.Options.UseBackColor = true;
            this.txtToken.Properties.Appearance.Options.UseFont = true;
            this.txtToken.Properties.Appearance.Options.UseForeColor = true;
            this.txtToken.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtToken.Properties.Mask.EditMask = "[a-zA-Z0-9]*";
            this.txtToken.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtToken.Size = new System.Drawing.Size(246, 20);
            this.txtToken.TabIndex = 1;
            // 
            // btnCheckToken
            // 
            this.btnCheckToken.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCheckToken.Appearance.Options.UseFont = true;
            this.btnCheckToken.Location = new System.Drawing.Point(366, 127);
            this.btnCheckToken.Name = "btnCheckToken";
            this.btnCheckToken.Size = new System.Drawing.Size(150, 22);
            this.btnCheckToken.TabIndex = 2;
            this.btnCheckToken.Text = "Check Token";
            this.btnCheckToken.Click += new System.EventHandler(this.btnCheckToken_Click);
            // 
            // txtUrlToken
            // 
            this.txtUrlToken.Location = new System.Drawing.Point(58, 410);
            this.txtUrlToken.Multiline = true;
            this.txtUrlToken.Name = "txtUrlToken";
            this.txtUrlToken.Size = new System.Drawing.Size(472, 95);
            this.txtUrlToken.TabIndex = 3;
            // 
            // label_RelatiQID
            // 
            this.label_RelatiQID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label_RelatiQID.Location = new System.Drawing.Point(27, 188);
            this.label_RelatiQID.Name = "label_RelatiQID";
            this.label_RelatiQID.Size = new System.Drawing.Size(82, 18);
            this.label_RelatiQID.TabIndex = 4;
            this.label_RelatiQID.Text = "RelatiQ ID";
            this.label_RelatiQID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_RelatiQID.Visible = false;
            // 
            // txtRelatiQID
            // 
            this.txtRelatiQID.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.txtRelatiQID.Location = new System.Drawing.Point(114, 186);
            this.txtRelatiQID.Name = "txtRelatiQID";
            this.txtRelatiQID.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(70)))), ((int)(((byte)(82)))));
            this.txtRelatiQID.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.txtRelatiQID.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtRelatiQID.Properties.Appearance.Options.UseBackColor = true;
            this.txtRelatiQID.Properties.Appearance.Options.UseFont = true;
            this.txtRelatiQID.Properties.Appearance.Options.UseForeColor = true;
            this.txtRelatiQID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtRelatiQID.Size = new System.Drawing.Size(246, 20);
            this.txtRelatiQID.TabIndex = 5;
            this.txtRelatiQID.Visible = false;
            // 
            // btnCheckRelatiQID
            // 
            this.btnCheckRelatiQID.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCheckRelatiQID.Appearance.Options.UseFont = true;
            this.btnCheckRelatiQID.Location = new System.Drawing.Point(366, 186);
            this.btnCheckRelatiQID.Name = "btnCheckRelatiQID";
            this.btnCheckRelatiQID.Size = new System.Drawing.Size(150, 22);
            this.btnCheckRelatiQID.TabIndex = 6;
            this.btnCheckRelatiQID.Text = "Create RelatiQ ID";
            this.btnCheckRelatiQID.Visible = false;
            this.btnCheckRelatiQID.Click += new System.EventHandler(this.btnCreateRelatiQID_Click);
            // 
            // panel_UPLine
            // 
            this.panel_UPLine.Controls.Add(this.panel_UP_RIGHT_line);
            this.panel_UPLine.Controls.Add(this.panel_UP_LEFT_Line);
            this.panel_UPLine.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_UPLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_UPLine.Location = new System.Drawing.Point(0, 0);
            this.panel_UPLine.Name = "panel_UPLine";
            this.panel_UPLine.Size = new System.Drawing.Size(596, 6);
            this.panel_UPLine.TabIndex = 7;
            // 
            // panel_UP_RIGHT_line
            // 
            this.panel_UP_RIGHT_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_UP_RIGHT_line.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_UP_RIGHT_line.Location = new System.Drawing.Point(591, 0);
            this.panel_UP_RIGHT_line.Name = "panel_UP_RIGHT_line";
            this.panel_UP_RIGHT_line.Size = new System.Drawing.Size(5, 6);
            this.panel_UP_RIGHT_line.TabIndex = 1;
            // 
            // panel_UP_LEFT_Line
            // 
            this.panel_UP_LEFT_Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_UP_LEFT_Line.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_UP_LEFT_Line.Location = new System.Drawing.Point(0, 0);
            this.panel_UP_LEFT_Line.Name = "panel_UP_LEFT_Line";
            this.panel_UP_LEFT_Line.Size = new System.Drawing.Size(5, 6);
            this.panel_UP_LEFT_Line.TabIndex = 0;
            // 
            // panel_Under_Line
            // 
            this.panel_Under_Line.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.panel_Under_Line.Controls.Add(this.panel_UP_Right_Line);
            this.panel_Under_Line.Controls.Add(this.panel_Up_Left_Line);
            this.panel_Under_Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_Under_Line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Under_Line.Location = new System.Drawing.Point(0, 288);
            this.panel_Under_Line.Name = "panel_Under_Line";
            this.panel_Under_Line.Size = new System.Drawing.Size(596, 6);
            this.panel_Under_Line.TabIndex = 8;
            // 
            // panel_UP_Right_Line
            // 
            this.panel_UP_Right_Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_UP_Right_Line.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_UP_Right_Line.Location = new System.Drawing.Point(591, 0);
            this.panel_UP_Right_Line.Name = "panel_UP_Right_Line";
            this.panel_UP_Right_Line.Size = new System.Drawing.Size(5, 6);
            this.panel_UP_Right_Line.TabIndex = 1;
            // 
            // panel_Up_Left_Line
            // 
            this.panel_Up_Left_Line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_Up_Left_Line.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Up_Left_Line.Location = new System.Drawing.Point(0, 0);
            this.panel_Up_Left_Line.Name = "panel_Up_Left_Line";
            this.panel_Up_Left_Line.Size = new System.Drawing.Size(5, 6);
            this.panel_Up_Left_Line.TabIndex = 0;
            // 
            // panel_left_line
            // 
            this.panel_left_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_left_line.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left_line.Location = new System.Drawing.Point(0, 6);
            this.panel_left_line.Name = "panel_left_line";
            this.panel_left_line.Size = new System.Drawing.Size(5, 282);
            this.panel_left_line.TabIndex = 9;
            // 
            // panel_right_line
            // 
            this.panel_right_line.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_right_line.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right_line.Location = new System.Drawing.Point(591, 6);
            this.panel_right_line.Name = "panel_right_line";
            this.panel_right_line.Size = new System.Drawing.Size(5, 282);
            this.panel_right_line.TabIndex = 10;
            // 
            // panel_LogoData
            // 
            this.panel_LogoData.Controls.Add(this.panel1);
            this.panel_LogoData.Controls.Add(this.panel_Move);
            this.panel_LogoData.Controls.Add(this.pictureBox_YellowERDLogo);
            this.panel_LogoData.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_LogoData.Location = new System.Drawing.Point(5, 6);
            this.panel_LogoData.Name = "panel_LogoData";
            this.panel_LogoData.Size = new System.Drawing.Size(586, 31);
            this.panel_LogoData.TabIndex = 11;
            this.panel_LogoData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.panel_LogoData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.panel_LogoData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnInfoSetting);
            this.panel1.Controls.Add(this.btnMin);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(373, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(213, 31);
            this.panel1.TabIndex = 6;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // btnInfoSetting
            // 
            this.btnInfoSetting.AllowFocus = false;
            this.btnInfoSetting.Appearance.Options.UseImage = true;
            this.btnInfoSetting.AppearanceHovered.Options.UseImage = true;
            this.btnInfoSetting.AppearancePressed.Options.UseImage = true;
            this.btnInfoSetting.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnInfoSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnInfoSetting.Location = new System.Drawing.Point(129, 0);
            this.btnInfoSetting.Name = "btnInfoSetting";
            this.btnInfoSetting.Size = new System.Drawing.Size(28, 31);
            this.btnInfoSetting.TabIndex = 2;
            // 
            // btnMin
            // 
            this.btnMin.AllowFocus = false;
            this.btnMin.Appearance.Options.UseImage = true;
            this.btnMin.AppearanceHovered.Options.UseImage = true;
            this.btnMin.AppearancePressed.Options.UseImage = true;
            this.btnMin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMin.Location = new System.Drawing.Point(157, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(28, 31);
            this.btnMin.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Appearance.Image = global::App.Images.ImageResources.top_main_close_btn_icon_normal;
            this.btnClose.Appearance.Options.UseImage = true;
            this.btnClose.AppearanceHovered.Image = global::App.Images.ImageResources.top_main_close_btn_icon_over;
            this.btnClose.AppearanceHovered.Options.UseImage = true;
            this.btnClose.AppearancePressed.Image = global::App.Images.ImageResources.top_main_close_btn_icon_select;
            this.btnClose.AppearancePressed.Options.UseImage = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(185, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 31);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnLoginClose_Click);
            // 
            // panel_Move
            // 
            this.panel_Move.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Move.Location = new System.Drawing.Point(119, 0);
            this.panel_Move.Name = "panel_Move";
            this.panel_Move.Size = new System.Drawing.Size(41, 31);
            this.panel_Move.TabIndex = 1;
            this.panel_Move.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.panel_Move.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.panel_Move.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // pictureBox_YellowERDLogo
            // 
            this.pictureBox_YellowERDLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_YellowERDLogo.Image = global::App.Images.ImageResources.yellowERDLogo_height20px;
            this.pictureBox_YellowERDLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_YellowERDLogo.Name = "pictureBox_YellowERDLogo";
            this.pictureBox_YellowERDLogo.Size = new System.Drawing.Size(119, 31);
            this.pictureBox_YellowERDLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_YellowERDLogo.TabIndex = 0;
            this.pictureBox_YellowERDLogo.TabStop = false;
            this.pictureBox_YellowERDLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.pictureBox_YellowERDLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.pictureBox_YellowERDLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label_Title.ForeColor = System.Drawing.Color.White;
            this.label_Title.Location = new System.Drawing.Point(28, 61);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(228, 25);
            this.label_Title.TabIndex = 13;
            this.label_Title.Text = "Login to start RelatiQ";
            // 
            // progressPanelWait
            // 
            this.progressPanelWait.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanelWait.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.progressPanelWait.Appearance.ForeColor = System.Drawing.Color.White;
            this.progressPanelWait.Appearance.Options.UseBackColor = true;
            this.progressPanelWait.Appearance.Options.UseFont = true;
            this.progressPanelWait.Appearance.Options.UseForeColor = true;
            this.progressPanelWait.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this.progressPanelWait.AppearanceCaption.Options.UseForeColor = true;
            this.progressPanelWait.AppearanceDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.progressPanelWait.AppearanceDescription.Options.UseForeColor = true;
            this.progressPanelWait.BarAnimationElementThickness = 2;
            this.progressPanelWait.Location = new System.Drawing.Point(430, 157);
            this.progressPanelWait.LookAndFeel.SkinName = "Office 2013 Dark Gray";
            this.progressPanelWait.LookAndFeel.UseDefaultLookAndFeel = false;
            this.progressPanelWait.Name = "progressPanelWait";
            this.progressPanelWait.Size = new System.Drawing.Size(218, 51);
            this.progressPanelWait.TabIndex = 14;
            this.progressPanelWait.Text = "progressPanelWait";
            this.progressPanelWait.Visible = false;
            // 
            // ActivationForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(51)))), ((int)(((byte)(60)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(596, 294);
            this.Controls.Add(this.progressPanelWait);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.panel_LogoData);
            this.Controls.Add(this.panel_right_line);
            this.Controls.Add(this.panel_left_line);
            this.Controls.Add(this.panel_Under_Line);
            this.Controls.Add(this.panel_UPLine);
            this.Controls.Add(this.btnCheckRelatiQID);
            this.Controls.Add(this.txtRelatiQID);
            this.Controls.Add(this.label_RelatiQID);
            this.Controls.Add(this.txtUrlToken);
            this.Controls.Add(this.btnCheckToken);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.label_WebToken);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.Name = "ActivationForm";
            this.ShowIcon = false;
            this.Text = "ActivationForm";
            this.Load += new System.EventHandler(this.ActivationForm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Window_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Window_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Window_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.txtToken.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRelatiQID.Properties)).EndInit();
            this.panel_UPLine.ResumeLayout(false);
            this.panel_Under_Line.ResumeLayout(false);
            this.panel_LogoData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_YellowERDLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_WebToken;
        private DevExpress.XtraEditors.TextEdit txtToken;
        private DevExpress.XtraEditors.SimpleButton btnCheckToken;
        private System.Windows.Forms.TextBox txtUrlToken;
        private System.Windows.Forms.Label label_RelatiQID;
        private DevExpress.XtraEditors.TextEdit txtRelatiQID;
        private DevExpress.XtraEditors.SimpleButton btnCheckRelatiQID;
        private System.Windows.Forms.Panel panel_UPLine;
        private System.Windows.Forms.Panel panel_UP_LEFT_Line;
        private System.Windows.Forms.Panel panel_Under_Line;
        private System.Windows.Forms.Panel panel_right_line;
        private System.Windows.Forms.Panel panel_left_line;
        private System.Windows.Forms.Panel panel_UP_Right_Line;
        private System.Windows.Forms.Panel panel_Up_Left_Line;
        private System.Windows.Forms.Panel panel_UP_RIGHT_line;
        private System.Windows.Forms.Panel panel_LogoData;
        private DevExpress.XtraEditors.SimpleButton btnInfoSetting;
        private DevExpress.XtraEditors.SimpleButton btnMin;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Panel panel_Move;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox_YellowERDLogo;
        private System.Windows.Forms.Label label_Title;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanelWait;
    }
}
