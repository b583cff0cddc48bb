/*
 * Builds a small dialog with one key text box and OK and Cancel buttons. InitializeComponent lays
 * them out, and Dispose releases the components container when one exists.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
	public class frmRegist : XtraForm
	{
		private IContainer components;
		private TextEdit txtKey;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		public frmRegist()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.txtKey = new TextEdit();
			this.btnOK = new SimpleButton();
			this.btnCancel = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)this.txtKey.Properties).BeginInit();
			base.SuspendLayout();
			this.txtKey.Location = new Point(86, 64);
			this.txtKey.Name = "txtKey";
			this.txtKey.Size = new Size(189, 20);
			this.txtKey.TabIndex = 0;
			this.btnOK.Location = new Point(281, 61);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnCancel.Location = new Point(86, 103);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(270, 29);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "CANCEL";
			base.AutoScaleDimensions = new SizeF(7f, 14f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(450, 220);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.txtKey);
			base.Name = "RegistForm";
			this.Text = "RegistForm";
			((System.ComponentModel.ISupportInitialize)this.txtKey.Properties).EndInit();
			base.ResumeLayout(false);
		}
	}
}
