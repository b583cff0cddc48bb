/*
 * Shows a small borderless window, shaped to an embedded bitmap, that falls down the primary
 * screen's working area on a timer. Each tick moves it 5 pixels down and 1 pixel sideways. It
 * drifts the same way until the direction is picked again. When it passes the bottom it restarts
 * at the top with a random x and speed. StopAnimation stops the timer and closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SpeedERD
{
	public class FlakeDlg : System.Windows.Forms.Form
	{
		int interval;
		int posX;
		int posY;
		int screenHeight;
		int screenWidth;
		int stepCount;
		Bitmap flakeBitmap = new Bitmap(typeof(FlakeDlg), "bitmap11");
		int direction = 1;
		System.ComponentModel.IContainer components;
		System.Windows.Forms.Timer timer;
		public FlakeDlg(int nTimer, int nPosX)
		{
			// The first tick delay is the caller's value plus 10 milliseconds.
			interval = nTimer + 10;
			posX = nPosX;
			InitializeComponent();
			BitmapRegion.CreateControlRegion(this, flakeBitmap);
		}
		void FlakeDlg_Load(object sender, System.EventArgs e)
		{
			System.Drawing.Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
			screenWidth = workingArea.Width;
			screenHeight = workingArea.Height;
			timer.Interval = interval;
			Left = posX;
			timer.Start();
		}
		public void StopAnimation()
		{
			timer.Stop();
			Close();
		}
		void timer_Tick(object sender, System.EventArgs e)
		{
			// The timer is paused so the interval can change before it restarts at the end of the
			// tick.
			timer.Stop();
			posY = posY + 5;
			stepCount++;
			System.Random random = new System.Random();
			// Every 15 ticks the sideways direction is picked again.
			if (stepCount == 15)
			{
				// Next(10) gives 0 to 9, so only 6 to 9 pass, and the flake turns right 4 times in
				// 10.
				if (random.Next(10) - 5 > 0)
				{
					direction = 1;
				}
				else
				{
					direction = -1;
				}
				stepCount = 0;
			}
			posX = posX + direction;
			if (posY > screenHeight)
			{
				posY = 0;
				posX = random.Next(screenWidth);
				// The new delay is 10 to 59 milliseconds.
				interval = random.Next(50) + 10;
			}
			this.Left = posX;
			this.Top = posY;
			timer.Interval = interval;
			timer.Start();
		}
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
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(17, 17);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximumSize = new System.Drawing.Size(17, 17);
			this.Name = "FlakeDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.FlakeDlg_Load);
			this.ResumeLayout(false);
		}
	}
}
