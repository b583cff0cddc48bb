/*
 * Lets the user edit the data type, size and decimal size of one ucColumnRow_PK. LoadColumnRow
 * copies the row's built column type into the three editors, and OK hands the texts back through
 * SetTypeInfo. Closing only hides the form, so one instance can be loaded and shown again for
 * other rows.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    public partial class frmDataTypeInput : XtraForm
    {
        private ucColumnRow_PK _parentColumnRow_type2;
        public frmDataTypeInput()
        {
            InitializeComponent();
            InitControl();
        }

        void InitControl()
        {
            foreach (string s in Enum.GetNames(typeof(YellowLib.DataTypes)))
            {
                this.comboDataType.Properties.Items.Add(s);
            }
            // Starts with no item selected; LoadColumnRow later sets the text from the row.
            this.comboDataType.SelectedIndex = -1;
        }
        internal void LoadColumnRow(ucColumnRow_PK parent)
        {
            this._parentColumnRow_type2 = parent;

            this.comboDataType.Text = _parentColumnRow_type2.BuildColumn().TypeInfo.TypeName.ToString();
            this.txtSize.Text = _parentColumnRow_type2.BuildColumn().TypeInfo.Size.ToString();
            this.txtDecimalSize.Text = _parentColumnRow_type2.BuildColumn().TypeInfo.DecimalSize.ToString();
        }

        private void frmDataTypeInput_Load(object sender, EventArgs e)
        {
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // LoadColumnRow must have been called first. The three texts are passed to SetTypeInfo
            // as raw strings, unparsed.
            this._parentColumnRow_type2.SetTypeInfo(this.comboDataType.Text, txtSize.Text, txtDecimalSize.Text);
            this.Hide();
        }

        private void frmDataTypeInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form from being disposed, so the same instance can be
            // reused.
            e.Cancel = true;
            this.Hide();
        }

        private void frmDataTypeInput_Shown(object sender, EventArgs e)
        {
            // Opens the form where the mouse pointer is.
            this.Location = Cursor.Position;
        }
    }
}
