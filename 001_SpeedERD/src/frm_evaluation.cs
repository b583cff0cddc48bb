using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // The evaluation window of the update notice (StartupForm) and the links window; its content is not in the tree.
    public class frm_evaluation : XtraForm
    {
        public frm_evaluation()
        {
            SimpleButton btnClose = new SimpleButton();
            btnClose.Text = "Close";
            btnClose.Dock = DockStyle.Bottom;
            btnClose.DialogResult = DialogResult.Cancel;
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new Size(400, 300);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
