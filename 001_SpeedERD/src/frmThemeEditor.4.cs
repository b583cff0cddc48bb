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
            // Awaiting keeps the form responsive; the rest runs back on the UI thread.
            await Task.Delay(2000);
            this.ce3781b0c67b38bb86496c6f5df31ea55();
            this.loadingProgressBar.Visible = false;
        }
    }
}
