/*
 * Edits whether a column auto-increments, and its seed and increment, in a borderless dialog. The
 * caller passes the parent row through a SetParentRow overload and the EntityColumn through
 * SetColumn, which fills the check box and both text boxes. OK, or Enter in any editor, writes the
 * values back to that column's TypeInfo, rebuilds its IdentityString and hides the form so it can
 * be reused. columnAsCol is the only link between SetColumn and cmdOK_Click, so SetColumn must run
 * before OK. Captions may be replaced at construction from UI_Language.xml.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Xml;
using SpeedERD;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    public partial class frmIdentityConfig : DevExpress.XtraEditors.XtraForm
    {
        // The rows are WPF controls; held as object so the dialog also loads where WPF is absent.
        private object rowForWindow = null;
        /// <summary>
        /// isEntityRow records which SetParentRow overload ran last, and so which of the two row
        /// fields was set.
        /// </summary>
        private object entityRow = null;
        private bool isEntityRow;
        private EntityColumn columnAsCol = null;
        /// <summary>
        /// xpath names UI_Language.xml in the application's startup folder; xdoc is loaded from it
        /// only when that file exists.
        /// </summary>
        XmlDocument xdoc = new XmlDocument(); string xpath = Application.StartupPath + @"\UI_Language.xml";
        public frmIdentityConfig()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls exist before their captions are
            // replaced.
            LoginText();
            this.KeyDown += new KeyEventHandler(frmIdentityConfig_KeyDown);
        }
        private void LoginText()
        {
            if (File.Exists(xpath))
            {
                // Reads the CONFIG_IDENTITY element; the OK caption comes from its XCAP_OK
                // attribute.
                xdoc.Load(xpath); XmlNode node = xdoc.SelectSingleNode("CONFIG_IDENTITY"); LanguageSupporter.changeText(ckIdentity, node); LanguageSupporter.changeText(lblSeed, node); LanguageSupporter.changeText(lblIncrement, node); cmdOK.Text = node.Attributes["XCAP_OK"].Value.ToString();
            }
        }
        private void frmIdentityConfig_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }
        internal void SetParentRow(ucEntityRowNew row)
        {
            entityRow = row; isEntityRow = true;
        }
        internal void SetParentRow(ucRowForWindow row)
        {
            rowForWindow = row; isEntityRow = false;
        }
        internal void SetColumn(ref EntityColumn col)
        {
            // When identity is off, the editors show 1 and 1 whatever values are stored.
            columnAsCol = col; if (columnAsCol.TypeInfo.IdentityProperty)
            {
                ckIdentity.Checked = true; txtSeed.EditValue = columnAsCol.TypeInfo.Seed; txtIncrement.EditValue = columnAsCol.TypeInfo.Increment; if (columnAsCol.TypeInfo.Increment == 0)
                {
                    // A stored increment of 0 is shown as 1, so seed 100 with increment 0 appears
                    // as 100 and 1.
                    this.txtIncrement.EditValue = 1;
                }
            }
            else
            {
                ckIdentity.Checked = false; txtSeed.EditValue = 1; txtIncrement.EditValue = 1;
            }
        }
        internal void FocusIdentity()
        {
            bool b = ckIdentity.Focus();
        }
        /// <summary>
        /// These members forward to SetParentRow, SetColumn, FocusIdentity or clear columnAsCol;
        /// after clearing, SetColumn must run again before OK.
        /// </summary>
        internal void SetRowForWindow(ucRowForWindow row) => SetParentRow(row);
        internal void GetAnEntityColumn(ref EntityColumn col) => SetColumn(ref col);
        internal void ApplyFromColumn(ref EntityColumn col) => SetColumn(ref col);
        internal void InitForm() => FocusIdentity();
        internal void ClearColumn() => columnAsCol = null;
        internal void FrmIdentityConfig_FormClosing() => ClearColumn();
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Updates the same EntityColumn object given to SetColumn, and parses both text boxes
            // with int.Parse even when identity is unchecked.
            columnAsCol.TypeInfo.IdentityProperty = ckIdentity.Checked; columnAsCol.TypeInfo.Seed = int.Parse(this.txtSeed.Text); columnAsCol.TypeInfo.Increment = int.Parse(this.txtIncrement.Text); if (columnAsCol.TypeInfo.IdentityProperty)
            {
                // An identity column is made non-nullable; seed 1 and increment 1 give "
                // identity(1,1)", with a leading space.
                columnAsCol.TypeInfo.AllowNull = false; columnAsCol.IsNull = false; columnAsCol.IdentityString = string.Format(" identity({0},{1})", columnAsCol.TypeInfo.Seed, columnAsCol.TypeInfo.Increment);
            }
            else
            {
                columnAsCol.IdentityString = string.Empty;
            }
            // Hide keeps this instance and its state; only pictureEdit1 closes the form.
            this.Hide();
        }
        private void ckIdentity_CheckedChanged(object sender, EventArgs e)
        {
            if (ckIdentity.Checked == true)
            {
                // Toggling the check box resets both values to 1 either way, discarding typed
                // values.
                this.txtSeed.Enabled = true; txtIncrement.Enabled = true; this.txtSeed.EditValue = 1; txtIncrement.EditValue = 1;
            }
            else
            {
                this.txtSeed.Enabled = false; this.txtIncrement.Enabled = false; this.txtSeed.EditValue = 1; txtIncrement.EditValue = 1;
            }
        }
        private void txtSeed_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                cmdOK_Click(sender, e);
            }
        }
        private void txtIncrement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                cmdOK_Click(sender, e);
            }
        }
        private void ckIdentity_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                cmdOK_Click(sender, e);
            }
        }
        private void frmIdentityConfig_Activated(object sender, EventArgs e)
        {
            // Keeps the right edge inside the screen width: with width 1920, form width 549 and
            // Left 1500, Left becomes 1371.
            Rectangle screen = System.Windows.Forms.Screen.FromControl(this).Bounds; if (this.Left + this.Width > screen.Width)
            {
                this.Left = screen.Width - this.Width;
            }
        }
        private void pictureEdit1_Click(object sender, EventArgs e)
        {
            // Closing here leaves the column unchanged, since only cmdOK_Click writes to it.
            this.Close();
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
    }
}
