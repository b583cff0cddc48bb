/*
 * Dialog that edits a project's name, author and customer. SetProjectInfo must run before the
 * dialog is shown: it fills the three boxes and keeps the ProjectInfo that OK writes back into.
 * Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    // Edits a project's name, author and customer; OK writes them into the given ProjectInfo.
    public class frmProjectInfo : XtraForm
    {
        private ProjectInfo projectInfo;
        private TextEdit nameEdit = new TextEdit();
        private TextEdit createdByEdit = new TextEdit();
        private TextEdit customerEdit = new TextEdit();
        private SimpleButton okButton = new SimpleButton();
        private SimpleButton cancelButton = new SimpleButton();

        public frmProjectInfo()
        {
            Text = "Project";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 150);
            MaximizeBox = MinimizeBox = false;
            AddRow("Project name", nameEdit, 12);
            AddRow("Created by", createdByEdit, 42);
            AddRow("Customer", customerEdit, 72);
            okButton.SetBounds(192, 112, 75, 25);
            okButton.Text = "OK";
            okButton.Click += OnOkClick;
            cancelButton.SetBounds(273, 112, 75, 25);
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            // Enter fires okButton's Click handler, so it saves the fields as well; Esc acts as
            // Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[] { okButton, cancelButton });
        }

        /// <summary>
        /// Places one caption and one box at the given top. The label sits 3 pixels lower so its
        /// text lines up with the box.
        /// </summary>
        private void AddRow(string caption, TextEdit edit, int top)
        {
            LabelControl label = new LabelControl();
            label.Text = caption;
            label.SetBounds(12, top + 3, 100, 20);
            edit.SetBounds(118, top, 230, 22);
            Controls.Add(label);
            Controls.Add(edit);
        }

        internal void SetProjectInfo(ref ProjectInfo info)
        {
            projectInfo = info;
            nameEdit.Text = info.ProjectName;
            createdByEdit.Text = info.CreatedBy;
            customerEdit.Text = info.CustomerName;
        }

        /// <summary>
        /// Each box's text is written as it stands, so an empty box clears its field. The dialog
        /// closes only after these writes, because okButton carries no DialogResult of its own.
        /// </summary>
        private void OnOkClick(object sender, EventArgs e)
        {
            projectInfo.ProjectName = nameEdit.Text;
            projectInfo.CreatedBy = createdByEdit.Text;
            projectInfo.CustomerName = customerEdit.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
