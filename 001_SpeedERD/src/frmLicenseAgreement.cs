using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // The licence agreement window of the links window; the agreement text is not in the tree.
    public class frmLicenseAgreement : XtraForm
    {
        public frmLicenseAgreement()
        {
            MemoEdit txtAgreement = new MemoEdit();
            txtAgreement.Dock = DockStyle.Fill;
            txtAgreement.Properties.ReadOnly = true;
            SimpleButton btnOK = new SimpleButton();
            btnOK.Text = "OK";
            btnOK.Dock = DockStyle.Bottom;
            btnOK.DialogResult = DialogResult.OK;
            Controls.Add(txtAgreement);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new Size(500, 400);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
