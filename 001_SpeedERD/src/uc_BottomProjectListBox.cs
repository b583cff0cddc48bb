/*
 * A WinForms user control that only sets its own appearance in InitializeComponent: a dark
 * background, double buffering and a 745 by 41 size, with no child controls added.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SpeedERD
{
    public class uc_BottomProjectListBox : UserControl
    {
        #region Declarations

        private IContainer components;

        #endregion

        #region Initialization

        public uc_BottomProjectListBox()
        {
            InitializeComponent();
        }

        #endregion 

        #region Methods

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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uc_BottomProjectListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(48)))), ((int)(((byte)(55)))));
            this.DoubleBuffered = true;
            this.Name = "uc_BottomProjectListBox";
            this.Size = new System.Drawing.Size(745, 41);
            this.ResumeLayout(false);

        }
        #endregion

        
    }
}
