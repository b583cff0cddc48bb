using App.Images;

namespace SpeedERD
{
    partial class ActivationForm2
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
            this.panel_btn_activate = new DevExpress.XtraEditors.SimpleButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopRight = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelBottomRight = new System.Windows.Forms.Panel();
            this.panelBottomLeft = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelTitleButtons = new System.Windows.Forms.Panel();
            this.btnMinimize = new DevExpress.XtraEditors.SimpleButton();
            this.btnMaximize = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelTitleSpacer = new System.Windows.Forms.Panel();
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelTitleButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_btn_activate
            // 
            this.panel_btn_activate.Appearance.Font = new System.Drawing.Font(StringTable.GetString(1085), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_btn_activate.Appearance.Options.UseFont = true;
            this.panel_btn_activate.Location = new System.Drawing.Point(156, 108);
            this.panel_btn_activate.Name = StringTable.GetString(30904);
            this.panel_btn_activate.Size = new System.Drawing.Size(257, 54);
            this.panel_btn_activate.TabIndex = 0;
            this.panel_btn_activate.Text = StringTable.GetString(30929);
            this.panel_btn_activate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelTopRight);
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = StringTable.GetString(1308);
            this.panelTop.Size = new System.Drawing.Size(566, 6);
            this.panelTop.TabIndex = 5;
            // 
            // panelTopRight
            // 
            this.panelTopRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTopRight.Location = new System.Drawing.Point(561, 0);
            this.panelTopRight.Name = StringTable.GetString(1327);
            this.panelTopRight.Size = new System.Drawing.Size(5, 6);
            this.panelTopRight.TabIndex = 1;
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = StringTable.GetString(1370);
            this.panelTopLeft.Size = new System.Drawing.Size(5, 6);
            this.panelTopLeft.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panelBottom.Controls.Add(this.panelBottomRight);
            this.panelBottom.Controls.Add(this.panelBottomLeft);
            this.panelBottom.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 239);
            this.panelBottom.Name = StringTable.GetString(1411);
            this.panelBottom.Size = new System.Drawing.Size(566, 6);
            this.panelBottom.TabIndex = 6;
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelBottomRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelBottomRight.Location = new System.Drawing.Point(561, 0);
            this.panelBottomRight.Name = StringTable.GetString(1436);
            this.panelBottomRight.Size = new System.Drawing.Size(5, 6);
            this.panelBottomRight.TabIndex = 1;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelBottomLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelBottomLeft.Location = new System.Drawing.Point(0, 0);
            this.panelBottomLeft.Name = StringTable.GetString(1485);
            this.panelBottomLeft.Size = new System.Drawing.Size(5, 6);
            this.panelBottomLeft.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 6);
            this.panelLeft.Name = StringTable.GetString(1532);
            this.panelLeft.Size = new System.Drawing.Size(5, 233);
            this.panelLeft.TabIndex = 7;
            // 
            // panelRight
            // 
            this.panelRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(561, 6);
            this.panelRight.Name = StringTable.GetString(1553);
            this.panelRight.Size = new System.Drawing.Size(5, 233);
            this.panelRight.TabIndex = 8;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.panelTitleButtons);
            this.panelTitle.Controls.Add(this.panelTitleSpacer);
            this.panelTitle.Controls.Add(this.pictureLogo);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(5, 6);
            this.panelTitle.Name = StringTable.GetString(1576);
            this.panelTitle.Size = new System.Drawing.Size(556, 31);
            this.panelTitle.TabIndex = 9;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // panelTitleButtons
            // 
            this.panelTitleButtons.Controls.Add(this.btnMinimize);
            this.panelTitleButtons.Controls.Add(this.btnMaximize);
            this.panelTitleButtons.Controls.Add(this.btnClose);
            this.panelTitleButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTitleButtons.Location = new System.Drawing.Point(343, 0);
            this.panelTitleButtons.Name = StringTable.GetString(1664);
            this.panelTitleButtons.Size = new System.Drawing.Size(213, 31);
            this.panelTitleButtons.TabIndex = 6;
            this.panelTitleButtons.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelTitleButtons.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelTitleButtons.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // btnMinimize
            // 
            this.btnMinimize.AllowFocus = false;
            this.btnMinimize.Appearance.Options.UseImage = true;
            this.btnMinimize.AppearanceHovered.Options.UseImage = true;
            this.btnMinimize.AppearancePressed.Options.UseImage = true;
            this.btnMinimize.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMinimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMinimize.Location = new System.Drawing.Point(129, 0);
            this.btnMinimize.Name = StringTable.GetString(1703);
            this.btnMinimize.Size = new System.Drawing.Size(28, 31);
            this.btnMinimize.TabIndex = 2;
            // 
            // btnMaximize
            // 
            this.btnMaximize.AllowFocus = false;
            this.btnMaximize.Appearance.Options.UseImage = true;
            this.btnMaximize.AppearanceHovered.Options.UseImage = true;
            this.btnMaximize.AppearancePressed.Options.UseImage = true;
            this.btnMaximize.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMaximize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMaximize.Location = new System.Drawing.Point(157, 0);
            this.btnMaximize.Name = StringTable.GetString(1716);
            this.btnMaximize.Size = new System.Drawing.Size(28, 31);
            this.btnMaximize.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Appearance.Image = ImageResources.top_main_close_btn_icon_normal;
            this.btnClose.Appearance.Options.UseImage = true;
            this.btnClose.AppearanceHovered.Image = ImageResources.top_main_close_btn_icon_over;
            this.btnClose.AppearanceHovered.Options.UseImage = true;
            this.btnClose.AppearancePressed.Image = ImageResources.top_main_close_btn_icon_select;
            this.btnClose.AppearancePressed.Options.UseImage = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(185, 0);
            this.btnClose.Name = StringTable.GetString(1729);
            this.btnClose.Size = new System.Drawing.Size(28, 31);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelTitleSpacer
            // 
            this.panelTitleSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTitleSpacer.Location = new System.Drawing.Point(119, 0);
            this.panelTitleSpacer.Name = StringTable.GetString(1746);
            this.panelTitleSpacer.Size = new System.Drawing.Size(41, 31);
            this.panelTitleSpacer.TabIndex = 1;
            this.panelTitleSpacer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.panelTitleSpacer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.panelTitleSpacer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // pictureLogo
            // 
            this.pictureLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureLogo.Image = ImageResources.yellowERDLogo_height20px;
            this.pictureLogo.Location = new System.Drawing.Point(0, 0);
            this.pictureLogo.Name = StringTable.GetString(1777);
            this.pictureLogo.Size = new System.Drawing.Size(119, 31);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureLogo.TabIndex = 0;
            this.pictureLogo.TabStop = false;
            this.pictureLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.pictureLogo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.pictureLogo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            // 
            // memoEdit
            // 
            this.memoEdit.Location = new System.Drawing.Point(89, 280);
            this.memoEdit.Name = StringTable.GetString(9444);
            this.memoEdit.Size = new System.Drawing.Size(372, 120);
            this.memoEdit.TabIndex = 10;
            // 
            // ActivationForm2
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(43, 51, 60);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 245);
            this.Controls.Add(this.memoEdit);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panel_btn_activate);
            this.Font = new System.Drawing.Font(StringTable.GetString(1085), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = StringTable.GetString(30982);
            this.ShowIcon = false;
            this.Text = StringTable.GetString(31035);
            this.Load += new System.EventHandler(this.Form_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_MouseUp);
            this.panelTop.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitleButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton panel_btn_activate;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelTopRight;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelBottomRight;
        private System.Windows.Forms.Panel panelBottomLeft;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelTitleButtons;
        private DevExpress.XtraEditors.SimpleButton btnMinimize;
        private DevExpress.XtraEditors.SimpleButton btnMaximize;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Panel panelTitleSpacer;
        private System.Windows.Forms.PictureBox pictureLogo;
        private DevExpress.XtraEditors.MemoEdit memoEdit;
    }
}
