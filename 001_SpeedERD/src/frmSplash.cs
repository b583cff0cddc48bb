/*
 * Shows a borderless, topmost splash screen. On load it writes the version and picks one of five
 * background images at random. On Shown it starts a timer and closes itself after maxStep ticks.
 * Gold is the transparency key, so gold pixels in the images are see-through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Reflection;
using App.Images;

namespace SpeedERD
{
    public class frmSplash : Form
    {
        frmRelatiQMain parentForm;
        /// <summary>
        /// curStep counts timer ticks. The Interval is never set here, so the WinForms default of
        /// 100 ms applies and ten ticks last about one second.
        /// </summary>
        int curStep    = 0;
        const int maxStep    = 10;

        private IContainer components;
        private MarqueeProgressBarControl marqueeProgressBarControl1;
        private Label lblVerN;
        private Label label1;
        private Timer tmrStep;
        private Label label2;

        BackgroundWorker bw = new BackgroundWorker();
        Random rnd = new Random();

        public frmSplash(frmRelatiQMain p)
        {
            InitializeComponent();
            parentForm = p;
        }

        private void showImage()
        {
           // The leading "" + only concatenates with "SplashImage". The five names become index 0
           // to 4 for rnd.Next(5).
           var ImageToShow = new[] {"" +
                    "SplashImage",
                    "SplashImage1",
                    "SplashImage2",
                    "SplashImage3",
                    "SplashImage4"};

            var item = ImageToShow[rnd.Next(ImageToShow.Length)];

            BackgroundImage = (Image)ImageResources.ResourceManager.GetObject(item);
            BackgroundImageLayout = ImageLayout.Stretch;
        }


        private void frmSplash_Load(object sender, EventArgs e)
        {            
            lblVerN.Text = "Ver " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, Assembly.GetExecutingAssembly().GetName().Version.ToString().Length - 2);
            showImage();
        }


        private void frmSplash_Paint(object sender, PaintEventArgs e)
        {
        }

        private void frmSplash_Click(object sender, EventArgs e)
        {

        }

        private void frmSplash_Shown(object sender, EventArgs e)
        {
            // The countdown starts only once the form is visible, so the splash gets its full
            // number of ticks on screen.
            tmrStep.Start();
        }

        private void tmrStep_Tick(object sender, EventArgs e)
        {
            curStep++;
            // The check uses >=, so the form closes on the tenth tick.
            if ( curStep >= maxStep)
            {
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.marqueeProgressBarControl1 = new MarqueeProgressBarControl();
            this.lblVerN = new Label();
            this.label1 = new Label();
            this.tmrStep = new Timer(this.components);
            this.label2 = new Label();
            ((ISupportInitialize)this.marqueeProgressBarControl1.Properties).BeginInit();
            this.SuspendLayout();
            this.marqueeProgressBarControl1.BackgroundImageLayout = ImageLayout.Stretch;
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new Point(2, 418);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Properties.Appearance.BackColor = Color.Transparent;
            this.marqueeProgressBarControl1.Size = new Size(1018, 14);
            this.marqueeProgressBarControl1.TabIndex = 10;
            this.lblVerN.AutoSize = true;
            this.lblVerN.BackColor = Color.Transparent;
            this.lblVerN.Font = new Font("Tahoma", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblVerN.Location = new Point(12, 501);
            this.lblVerN.Name = "lblVerN";
            this.lblVerN.Size = new Size(127, 25);
            this.lblVerN.TabIndex = 11;
            this.lblVerN.Text = "Ver";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Tahoma", 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.label1.Location = new Point(10, 537);
            this.label1.Name = "label1";
            this.label1.Size = new Size(398, 20);
            this.label1.TabIndex = 12;
            this.label1.Text = "label1";
            this.tmrStep.Tick += new EventHandler(this.tmrStep_Tick);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Tahoma", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(825, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(197, 16);
            this.label2.TabIndex = 13;
            this.label2.Text = "label2";
            this.AutoScaleDimensions = new SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Gold;
            this.BackgroundImage = ImageResources.SplashImage1024;
            this.ClientSize = new Size(1022, 584);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblVerN);
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            this.TopMost = true;
            this.TransparencyKey = Color.Gold;
            this.Load += new EventHandler(this.frmSplash_Load);
            this.Shown += new EventHandler(this.frmSplash_Shown);
            this.Click += new EventHandler(this.frmSplash_Click);
            this.Paint += new PaintEventHandler(this.frmSplash_Paint);
            ((ISupportInitialize)this.marqueeProgressBarControl1.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
