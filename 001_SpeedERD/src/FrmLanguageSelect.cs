/*
 * Lists the language folders under the program's Lang directory in a combo box and, on OK, copies
 * the chosen folder's settings file into Cur. Init must run before the dialog is shown, because
 * the constructor leaves the list empty.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // Picks a language folder under Lang; its settings.xml becomes Lang\Cur\settings.xml, which the windows read at start.
    public class FrmLanguageSelect : XtraForm
    {
        private readonly string langPath = Application.StartupPath + @"\Lang";
        private ComboBoxEdit languageCombo = new ComboBoxEdit();
        private SimpleButton okButton = new SimpleButton();

        public FrmLanguageSelect()
        {
            Text = "Language";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 80);
            MaximizeBox = MinimizeBox = false;
            languageCombo.SetBounds(12, 12, 236, 22);
            okButton.SetBounds(173, 45, 75, 25);
            okButton.Text = "OK";
            okButton.Click += OnOkClick;
            Controls.AddRange(new Control[] { languageCombo, okButton });
        }

        internal void Init(ucMenu_Edit menu)
        {
            // With no Lang directory the list stays empty, and OK then only closes the dialog.
            if (!Directory.Exists(langPath)) return;
            foreach (string dir in Directory.GetDirectories(langPath))
                if (File.Exists(Path.Combine(dir, "settings.xml")) && Path.GetFileName(dir) != "Cur")
                    languageCombo.Properties.Items.Add(Path.GetFileName(dir));
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            // With nothing chosen nothing is copied, yet the dialog still closes with OK.
            if (languageCombo.Text != "")
            {
                Directory.CreateDirectory(Path.Combine(langPath, "Cur"));
                // Overwrite is on, so a later choice replaces the earlier copy.
                File.Copy(Path.Combine(langPath, languageCombo.Text, "settings.xml"), Path.Combine(langPath, "Cur", "settings.xml"), true);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
