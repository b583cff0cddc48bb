/*
 * Shows a borderless startup window whose buttons open a license activation dialog, an activation
 * dialog or a download target. If a child dialog returns OK, this form closes with OK too. The
 * constructor records the machine's IP and MAC addresses through CSEND. The logo, the title-bar
 * panels and the form itself all feed their mouse events into one drag routine that moves the
 * window. Callers must call SetParentForm before either activation button is used, and may call
 * CheckForUpdate to show blinking update labels.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml;
using App.Images;
using YellowLib;
using DevExpress.XtraEditors;

namespace SpeedERD
{
	public class StartupForm : XtraForm
	{
		public StartupForm()
		{
			this.InitializeComponent();
			// Each lookup has its own try, so a failure keeps that field's initial value, and the
			// MAC lookup still runs after an IP failure.
			try
			{
				this.ipAddress = CSEND.GetRealIpAddress().ToString();
			}
			catch
			{
			}
			try
			{
				this.macAddress = CSEND.GetMacAddress(this.ipAddress).ToString();
			}
			catch
			{
			}
		}

		private void ApplyLanguage()
		{
			// If the language file is missing, the designer texts stay as they are; otherwise each
			// control is looked up by its key under the root node "m".
			if (System.IO.File.Exists(this.languageFilePath))
			{
				this.languageDocument.Load(this.languageFilePath);
				XmlNode xmlNode = this.languageDocument.SelectSingleNode("/m");
				LanguageSupporter.changeText(this.lbSysTitle, xmlNode, "lb1");
				LanguageSupporter.changeText(this.lbSysVer, xmlNode, "lb2");
				LanguageSupporter.changeText(this.btnTerm, xmlNode, "btn1");
				LanguageSupporter.changeText(this.btnIni, xmlNode, "btn2");
				LanguageSupporter.changeText(this.btnDownload, xmlNode, "btn3");
			}
		}

		public bool RemoteFileExists(string url)
		{
			bool result;
			try
			{
				// A HEAD request fetches only the headers, with a 5-second timeout. Timeouts and
				// error statuses thrown as WebException are caught and give false.
				HttpWebRequest httpWebRequest = WebRequest.Create(url) as HttpWebRequest;
				httpWebRequest.Timeout = 5000;
				httpWebRequest.Method = "HEAD";
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				httpWebResponse.Close();
				// Only a 200 counts; for example, a 204 reply returns false even though it
				// succeeded.
				result = (httpWebResponse.StatusCode == HttpStatusCode.OK);
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private void btnTerm_Click(object e, EventArgs h)
		{
			LicenseActivationForm licenseActivationForm = new LicenseActivationForm();
			licenseActivationForm.SetMainForm(this.mainForm);
			// On OK the main form reloads its data before this form reports OK to its caller.
			if (licenseActivationForm.ShowDialog() == DialogResult.OK)
			{
				bool b = this.mainForm.TryLoadData();
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		private void btnIni_Click(object e, EventArgs h)
		{
			ActivationForm activationForm = new ActivationForm();
			activationForm.SetParentForm(this.mainForm);
			if (activationForm.ShowDialog() == DialogResult.OK)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		internal void SetParentForm(frmRelatiQMain mainForm)
		{
			this.mainForm = mainForm;
		}

		private void btnDownload_Click(object e, EventArgs h)
		{
			// The URL or path from the string table opens with the shell's default handler.
			Process process = Process.Start(StringTable.Get(28400));
		}

		private void StartupForm_FormClosing(object e, FormClosingEventArgs h)
		{
		}

		private void StartupForm_Load(object e, EventArgs h)
		{
		}

		private void btnClose_Click(object e, EventArgs h)
		{
			base.Close();
		}

		private void Form_MouseDown(object e, MouseEventArgs h)
		{
			this.BeginDrag(e, h);
		}

		private void Form_MouseMove(object e, MouseEventArgs h)
		{
			this.DragMove(e, h);
		}

		private void Form_MouseUp(object e, MouseEventArgs h)
		{
			this.EndDrag();
		}

		private void BeginDrag(object e, MouseEventArgs h)
		{
			this.isDragging = true;
			// The offset is the cursor position inside whichever control got the press.
			this.dragOffset = h.Location;
		}

		private void DragMove(object e, MouseEventArgs h)
		{
			if (this.isDragging)
			{
				// Restoring Normal first lets a maximized window be dragged.
				base.WindowState = FormWindowState.Normal;
				// The window shifts by the cursor's movement from the press point. With offset
				// (10,5) and the cursor at (14,8), it moves right 4 and down 3.
				base.Location = new Point(base.Location.X - this.dragOffset.X + h.X, base.Location.Y - this.dragOffset.Y + h.Y);
				base.Update();
			}
		}

		private void EndDrag()
		{
			this.isDragging = false;
		}

		internal void CheckForUpdate()
		{
			// Nothing in this form sets btnIni back to enabled, so it stays disabled whatever the
			// probe returns.
			this.btnIni.Enabled = false;
			string url = CGlobal.HTTP + StringTable.Get(8355);
			if (this.RemoteFileExists(url))
			{
				this.lbUpdate.Visible = true;
				this.lbUpdateInfo.Visible = true;
				// The timer ticks every 500 ms and flips lbUpdate each tick, so it blinks once per
				// second until a label is clicked.
				this.updateBlinkTimer.Start();
				return;
			}
			this.lbUpdate.Visible = false;
			this.lbUpdateInfo.Visible = false;
		}

		private void lbUpdate_Click(object e, EventArgs h)
		{
			// Stopping the timer and forcing visibility keeps the label from staying hidden if the
			// click lands mid-blink.
			this.updateBlinkTimer.Stop();
			this.lbUpdate.Visible = true;
			Form form = new frm_evaluation();
			DialogResult dialogResult = form.ShowDialog();
			if (form.DialogResult == DialogResult.OK)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		private void updateBlinkTimer_Tick(object e, EventArgs h)
		{
			if (this.lbUpdate.Visible)
			{
				this.lbUpdate.Visible = false;
				return;
			}
			this.lbUpdate.Visible = true;
		}

		private void lbUpdateInfo_Click(object e, EventArgs h)
		{
			this.updateBlinkTimer.Stop();
			this.lbUpdate.Visible = true;
			Form form = new frm_evaluation();
			DialogResult dialogResult = form.ShowDialog();
			if (form.DialogResult == DialogResult.OK)
			{
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the blink timer, so disposing it stops and releases the timer.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnTerm = new SimpleButton();
			this.btnIni = new SimpleButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel6 = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel10 = new System.Windows.Forms.Panel();
			this.btnMin = new SimpleButton();
			this.btnDev = new SimpleButton();
			this.btnClose = new SimpleButton();
			this.panel11 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnDownload = new SimpleButton();
			this.lbSysTitle = new System.Windows.Forms.Label();
			this.lbSysVer = new System.Windows.Forms.Label();
			this.lbUpdate = new LabelControl();
			this.updateBlinkTimer = new System.Windows.Forms.Timer(this.components);
			this.lbUpdateInfo = new LabelControl();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel10.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			base.SuspendLayout();
			this.btnTerm.AllowFocus = false;
			this.btnTerm.Appearance.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTerm.Appearance.Options.UseFont = true;
			this.btnTerm.Location = new Point(42, 145);
			this.btnTerm.Name = "btn_term";
			this.btnTerm.Size = new Size(310, 75);
			this.btnTerm.TabIndex = 2;
			this.btnTerm.Text = "RelatiQ 설치법 보러가기";
			this.btnTerm.Click += this.btnTerm_Click;
			this.btnIni.AllowFocus = false;
			this.btnIni.Appearance.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnIni.Appearance.Options.UseFont = true;
			this.btnIni.Location = new Point(391, 145);
			this.btnIni.Name = "btn_ini";
			this.btnIni.Size = new Size(297, 75);
			this.btnIni.TabIndex = 3;
			this.btnIni.Text = "RelatiQ() 설치 진행하기";
			this.btnIni.Click += this.btnIni_Click;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Cursor = Cursors.Default;
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(749, 6);
			this.panel1.TabIndex = 4;
			this.panel2.Cursor = Cursors.Default;
			this.panel2.Dock = DockStyle.Right;
			this.panel2.Location = new Point(744, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(5, 6);
			this.panel2.TabIndex = 1;
			this.panel3.Cursor = Cursors.Default;
			this.panel3.Dock = DockStyle.Left;
			this.panel3.Location = new Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(5, 6);
			this.panel3.TabIndex = 0;
			this.panel4.BackColor = Color.FromArgb(40, 48, 55);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.panel6);
			this.panel4.Cursor = Cursors.Default;
			this.panel4.Dock = DockStyle.Bottom;
			this.panel4.Location = new Point(0, 296);
			this.panel4.Name = "panel4";
			this.panel4.Size = new Size(749, 6);
			this.panel4.TabIndex = 5;
			this.panel5.BackColor = Color.FromArgb(43, 51, 60);
			this.panel5.Cursor = Cursors.Default;
			this.panel5.Dock = DockStyle.Right;
			this.panel5.Location = new Point(744, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new Size(5, 6);
			this.panel5.TabIndex = 1;
			this.panel6.Cursor = Cursors.Default;
			this.panel6.Dock = DockStyle.Left;
			this.panel6.Location = new Point(0, 0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new Size(5, 6);
			this.panel6.TabIndex = 0;
			this.panel7.Cursor = Cursors.Default;
			this.panel7.Dock = DockStyle.Left;
			this.panel7.Location = new Point(0, 6);
			this.panel7.Name = "panel7";
			this.panel7.Size = new Size(5, 290);
			this.panel7.TabIndex = 6;
			this.panel8.Cursor = Cursors.Default;
			this.panel8.Dock = DockStyle.Right;
			this.panel8.Location = new Point(744, 6);
			this.panel8.Name = "panel8";
			this.panel8.Size = new Size(5, 290);
			this.panel8.TabIndex = 7;
			this.panel9.Controls.Add(this.panel10);
			this.panel9.Controls.Add(this.panel11);
			this.panel9.Controls.Add(this.pictureBox1);
			this.panel9.Dock = DockStyle.Top;
			this.panel9.Location = new Point(5, 6);
			this.panel9.Name = "panel9";
			this.panel9.Size = new Size(739, 31);
			this.panel9.TabIndex = 8;
			this.panel9.MouseDown += this.Form_MouseDown;
			this.panel9.MouseMove += this.Form_MouseMove;
			this.panel9.MouseUp += this.Form_MouseUp;
			this.panel10.Controls.Add(this.btnMin);
			this.panel10.Controls.Add(this.btnDev);
			this.panel10.Controls.Add(this.btnClose);
			this.panel10.Dock = DockStyle.Right;
			this.panel10.Location = new Point(526, 0);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(213, 31);
			this.panel10.TabIndex = 6;
			this.panel10.MouseDown += this.Form_MouseDown;
			this.panel10.MouseMove += this.Form_MouseMove;
			this.panel10.MouseUp += this.Form_MouseUp;
			this.btnMin.AllowFocus = false;
			this.btnMin.Appearance.Options.UseImage = true;
			this.btnMin.AppearanceHovered.Options.UseImage = true;
			this.btnMin.AppearancePressed.Options.UseImage = true;
			this.btnMin.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.btnMin.Dock = DockStyle.Right;
			this.btnMin.Location = new Point(129, 0);
			this.btnMin.Name = "btn_min";
			this.btnMin.Size = new Size(28, 31);
			this.btnMin.TabIndex = 2;
			this.btnDev.AllowFocus = false;
			this.btnDev.Appearance.Options.UseImage = true;
			this.btnDev.AppearanceHovered.Options.UseImage = true;
			this.btnDev.AppearancePressed.Options.UseImage = true;
			this.btnDev.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.btnDev.Dock = DockStyle.Right;
			this.btnDev.Location = new Point(157, 0);
			this.btnDev.Name = "btn_dev";
			this.btnDev.Size = new Size(28, 31);
			this.btnDev.TabIndex = 1;
			this.btnClose.AllowFocus = false;
			this.btnClose.Appearance.Image = ImageResources.top_main_close_btn_icon_normal;
			this.btnClose.Appearance.Options.UseImage = true;
			this.btnClose.AppearanceHovered.Image = ImageResources.top_main_close_btn_icon_over;
			this.btnClose.AppearanceHovered.Options.UseImage = true;
			this.btnClose.AppearancePressed.Image = ImageResources.top_main_close_btn_icon_select;
			this.btnClose.AppearancePressed.Options.UseImage = true;
			this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.btnClose.Dock = DockStyle.Right;
			this.btnClose.Location = new Point(185, 0);
			this.btnClose.Name = "btn_close";
			this.btnClose.Size = new Size(28, 31);
			this.btnClose.TabIndex = 0;
			this.btnClose.Click += this.btnClose_Click;
			this.panel11.Dock = DockStyle.Left;
			this.panel11.Location = new Point(119, 0);
			this.panel11.Name = "panel11";
			this.panel11.Size = new Size(41, 31);
			this.panel11.TabIndex = 1;
			this.panel11.MouseDown += this.Form_MouseDown;
			this.panel11.MouseMove += this.Form_MouseMove;
			this.panel11.MouseUp += this.Form_MouseUp;
			this.pictureBox1.Dock = DockStyle.Left;
			this.pictureBox1.Image = ImageResources.yellowERDLogo_height20px;
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(119, 31);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += this.Form_MouseDown;
			this.pictureBox1.MouseMove += this.Form_MouseMove;
			this.pictureBox1.MouseUp += this.Form_MouseUp;
			this.btnDownload.AllowFocus = false;
			this.btnDownload.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.btnDownload.Appearance.ForeColor = Color.Blue;
			this.btnDownload.Appearance.Options.UseFont = true;
			this.btnDownload.Appearance.Options.UseForeColor = true;
			this.btnDownload.Location = new Point(531, 227);
			this.btnDownload.LookAndFeel.SkinName = "Office 2013 Light Gray";
			this.btnDownload.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnDownload.Name = "idg";
			this.btnDownload.Size = new Size(157, 29);
			this.btnDownload.TabIndex = 9;
			this.btnDownload.Text = "RelatiQ() 다운로드";
			this.btnDownload.Click += this.btnDownload_Click;
			this.lbSysTitle.AutoSize = true;
			this.lbSysTitle.Font = new Font("맑은 고딕", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbSysTitle.Location = new Point(21, 56);
			this.lbSysTitle.Name = "lbSysTitle";
			this.lbSysTitle.Size = new Size(147, 25);
			this.lbSysTitle.TabIndex = 13;
			this.lbSysTitle.Text = "RelatiQ()";
			this.lbSysVer.AutoSize = true;
			this.lbSysVer.Location = new Point(39, 94);
			this.lbSysVer.Name = "lbSysVer";
			this.lbSysVer.Size = new Size(202, 15);
			this.lbSysVer.TabIndex = 14;
			this.lbSysVer.Text = "relatiq_downloader v 1.3.03_patched_x86";
			this.lbUpdate.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.lbUpdate.Appearance.ForeColor = Color.FromArgb(252, 186, 34);
			this.lbUpdate.Appearance.Options.UseFont = true;
			this.lbUpdate.Appearance.Options.UseForeColor = true;
			this.lbUpdate.Location = new Point(505, 124);
			this.lbUpdate.Name = "lb_update";
			this.lbUpdate.Size = new Size(44, 15);
			this.lbUpdate.TabIndex = 15;
			this.lbUpdate.Text = "업데이트";
			this.lbUpdate.Visible = false;
			this.lbUpdate.Click += this.lbUpdate_Click;
			this.updateBlinkTimer.Interval = 500;
			this.updateBlinkTimer.Tick += this.updateBlinkTimer_Tick;
			this.lbUpdateInfo.Appearance.Font = new Font("맑은 고딕", 12f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			this.lbUpdateInfo.Appearance.ForeColor = Color.FromArgb(252, 186, 34);
			this.lbUpdateInfo.Appearance.Options.UseFont = true;
			this.lbUpdateInfo.Appearance.Options.UseForeColor = true;
			this.lbUpdateInfo.Location = new Point(555, 124);
			this.lbUpdateInfo.Name = "lb_updateinfo";
			this.lbUpdateInfo.Size = new Size(133, 15);
			this.lbUpdateInfo.TabIndex = 16;
			this.lbUpdateInfo.Text = "최신버전 다운로드 가능";
			this.lbUpdateInfo.Visible = false;
			this.lbUpdateInfo.Click += this.lbUpdateInfo_Click;
			base.Appearance.BackColor = Color.FromArgb(43, 51, 60);
			base.Appearance.ForeColor = Color.FromArgb(224, 224, 224);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.Appearance.Options.UseForeColor = true;
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(749, 302);
			base.Controls.Add(this.lbUpdateInfo);
			base.Controls.Add(this.lbUpdate);
			base.Controls.Add(this.lbSysVer);
			base.Controls.Add(this.lbSysTitle);
			base.Controls.Add(this.btnDownload);
			base.Controls.Add(this.panel9);
			base.Controls.Add(this.panel8);
			base.Controls.Add(this.panel7);
			base.Controls.Add(this.panel4);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.btnIni);
			base.Controls.Add(this.btnTerm);
			this.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "frmStartup";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "RelatiQ()";
			this.FormClosing += this.StartupForm_FormClosing;
			this.Load += this.StartupForm_Load;
			this.MouseDown += this.Form_MouseDown;
			this.MouseMove += this.Form_MouseMove;
			this.MouseUp += this.Form_MouseUp;
			this.panel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			((ISupportInitialize)this.pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private frmRelatiQMain mainForm;

		/// <summary>
		/// The same document is reused, and each Load replaces its earlier contents.
		/// </summary>
		private XmlDocument languageDocument = new XmlDocument();

		/// <summary>
		/// The path is the executable's folder joined with a string-table entry.
		/// </summary>
		private string languageFilePath = Application.StartupPath + StringTable.Get(29009);

		private bool isDragging;

		private Point dragOffset;

		private string reservedText = "";

		/// <summary>
		/// Filled by the constructor; stays empty if the lookup throws.
		/// </summary>
		private string ipAddress = "";

		private string macAddress = "";

		private IContainer components;

		private SimpleButton btnTerm;

		private SimpleButton btnIni;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Panel panel2;

		private System.Windows.Forms.Panel panel3;

		private System.Windows.Forms.Panel panel4;

		private System.Windows.Forms.Panel panel5;

		private System.Windows.Forms.Panel panel6;

		private System.Windows.Forms.Panel panel7;

		private System.Windows.Forms.Panel panel8;

		private System.Windows.Forms.Panel panel9;

		private System.Windows.Forms.Panel panel10;

		private SimpleButton btnMin;

		private SimpleButton btnDev;

		private SimpleButton btnClose;

		private System.Windows.Forms.Panel panel11;

		private System.Windows.Forms.PictureBox pictureBox1;

		private SimpleButton btnDownload;

		private System.Windows.Forms.Label lbSysTitle;

		private System.Windows.Forms.Label lbSysVer;

		private LabelControl lbUpdate;

		private System.Windows.Forms.Timer updateBlinkTimer;

		private LabelControl lbUpdateInfo;
	}
}
