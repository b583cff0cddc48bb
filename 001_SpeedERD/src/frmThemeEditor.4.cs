/*
 * Play-button handler resumes layout, pauses two seconds, then applies the theme and hides the
 * loading bar.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SpeedERD
{

    public partial class frmThemeEditor : DevExpress.XtraEditors.XtraForm
    {
        private async void btnPlay_Click(object sender, EventArgs e)
        {
            this.ResumeLayout();
            // Awaiting keeps the form responsive during the pause.
            await Task.Delay(2000);
            UpdateTheme();
            this.loadingProgressBar.Visible = false;
        }
    }
}
