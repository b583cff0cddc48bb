/*
 * Lets the user keep a reusable list of column type definitions. The list is read from an
 * encrypted JSON file into dataTypes and shown in dataGrid, newest first. New and Save read the
 * editor controls into a usefulDataType, check the name and type, then add the entry or replace
 * the one matching numberEdit. After that they write the list back with SaveCommonInventory and
 * rebind the grid. Only the ucProject overload of SetProject loads the file; the other setters
 * change only _dbType.
 */
#pragma warning disable 1591

using App.Images;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using SpeedERD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using YellowLib;

namespace YellowUI
{
    public partial class frmOftenUsedDataTypes : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Int64.Parse throws if currentTitle is not an integer, so callers need numeric text
        /// there.
        /// </summary>
        bool MatchesSearchNumber(usefulDataType e) { return (e.No == Int64.Parse(currentTitle)); }
        bool MatchesNumberEditLong(usefulDataType e) { return (e.No == Int64.Parse(numberEdit.Text)); }
        /// <summary>
        /// Int32.Parse throws OverflowException for values above int.MaxValue, and No values come
        /// from DateTime.Now.Ticks, which are far larger.
        /// </summary>
        bool MatchesNumberEditInt(usefulDataType e) { return (e.No == Int32.Parse(numberEdit.Text)); }

        /// <summary>
        /// The project's database type is stored before loading, so _dbType is already set when the
        /// grid is filled.
        /// </summary>
        public async void SetProject(ucProject project)
        {
            currentProject = project;
            _dbType = currentProject._databaseType;
            await LoadCommonInventory();
        }

        /// <summary>
        /// The inventory is not loaded here, so dataTypes and the grid keep whatever they held
        /// before.
        /// </summary>
        public async void SetProject(FrmEntityEdit entityEdit)
        {
            entityEditForm = entityEdit;
            _dbType = entityEditForm._databaseType;
        }

        public async void SetDbType(DatabaseType dbType)
        {
            _dbType = dbType;
        }

        /// <summary>
        /// If the file does not exist, nothing changes: dataTypes and the grid stay as they were.
        /// </summary>
        async Task LoadCommonInventory()
        {
            string jsonTxt = InventoryPath();
            if (System.IO.File.Exists(jsonTxt))
            {
                // The key and IV are the UTF-8 bytes of the CGlobal values, so the file can only
                // be read with the same values that SaveCommonInventory uses.
                string json = CAES.DecryptStringFromBytes(System.IO.File.ReadAllBytes(jsonTxt), Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
                dataTypes = Newtonsoft.Json.JsonConvert.DeserializeObject<List<usefulDataType>>(json);
                await BindUsefulListGrid();
            }
        }

        async Task BindUsefulListGrid()
        {
            // No holds creation ticks, so sorting by No descending puts the newest entries first.
            // ToList makes a new list, so adding or removing rows in the grid does not change
            // dataTypes.
            dataGrid.DataSource = new BindingList<usefulDataType>(dataTypes.OrderByDescending(e => e.No).ToList());
            dataGrid.RefreshDataSource();
            await Task.CompletedTask;
        }

        private async void btnNew_Click(object sender, EventArgs e)
        {
            // The checks run in order: name, then type text, then type membership. The first
            // failure shows its message, focuses the field and stops without saving.
            if (scaleTextBox.Text.Replace(StringTable.GetString(8181), "") == "")
            {
                MessageBox.Show(headerText);
                scaleTextBox.Focus();
                return;
            }
            // Text equal to StringTable entry 847 counts as no type chosen, the same as empty
            // text.
            if (categoryComboBox.Text.Replace(StringTable.GetString(8181), "") == "" || categoryComboBox.Text == StringTable.GetString(847))
            {
                MessageBox.Show(footerText);
                categoryComboBox.Focus();
                return;
            }

            bool typeFound = false;
            // The typed text must equal one of the combo items exactly; string == is
            // case-sensitive.
            foreach (string typeName in categoryComboBox.Properties.Items)
            {
                if (typeName == categoryComboBox.Text)
                {
                    typeFound = true;
                    break;
                }
            }
            if (!typeFound)
            {
                MessageBox.Show(versionText);
                categoryComboBox.Focus();
                return;
            }

            usefulDataType newType = new usefulDataType();
            newType.finalText = orderTextBox.Text;
            newType.Name = scaleTextBox.Text;
            newType.TypeName = categoryComboBox.Text;
            // The UseSize and UseDigit flags come from whether the boxes are enabled, not from
            // their contents.
            newType.UseSize = aliasTextBox.Enabled;
            newType.UseDigit = defaultValueTextBox.Enabled;
            newType.width = bobsConvert.intParse(aliasTextBox.Text);
            newType.scale = bobsConvert.intParse(defaultValueTextBox.Text);
            newType.isPrimary = chkIdentity.Checked;
            // When chkIdentity is checked, isNull is forced to false whatever typeRadioGroup
            // shows; otherwise only index 0 gives true.
            newType.isNull = !chkIdentity.Checked && typeRadioGroup.SelectedIndex == 0;
            if (activeCheckBox.Checked)
            {
                newType.isIdentity = true;
                // Seed and increment are kept only when activeCheckBox is checked; otherwise both
                // are stored as 0.
                newType.seed = bobsConvert.intParse(nameTextBox.Text);
                newType.increment = bobsConvert.intParse(lengthTextBox.Text);
            }
            else
            {
                newType.isIdentity = false;
                newType.seed = 0;
                newType.increment = 0;
            }
            // The tick count becomes the entry's key, which Save later finds by the number typed
            // into numberEdit.
            newType.No = DateTime.Now.Ticks;
            newType.isMAX = chkIsDefault.Checked;
            // Title is built last, so BuildColumnDescription sees every other field already filled
            // in.
            newType.Title = BuildColumnDescription(newType);

            dataTypes.Add(newType);
            SaveCommonInventory();
            await BindUsefulListGrid();
            ResetForm();
        }

        private async void btnSave_Click(object sender, EventArgs item)
        {
            if (scaleTextBox.Text.Replace(StringTable.GetString(8181), "") == "")
            {
                MessageBox.Show(headerText);
                scaleTextBox.Focus();
                return;
            }
            if (categoryComboBox.Text.Replace(StringTable.GetString(8181), "") == "" || categoryComboBox.Text == StringTable.GetString(847))
            {
                MessageBox.Show(footerText);
                categoryComboBox.Focus();
                return;
            }

            bool typeFound = false;
            foreach (string typeName in categoryComboBox.Properties.Items)
            {
                if (typeName == categoryComboBox.Text)
                {
                    typeFound = true;
                    break;
                }
            }
            if (!typeFound)
            {
                MessageBox.Show(versionText);
                categoryComboBox.Focus();
                return;
            }

            usefulDataType editedType = new usefulDataType();
            editedType.finalText = orderTextBox.Text;
            editedType.isMAX = chkIsDefault.Checked;
            editedType.Name = scaleTextBox.Text;
            editedType.TypeName = categoryComboBox.Text;
            if (editedType.TypeName == "")
                return;
            editedType.UseSize = aliasTextBox.Enabled;
            editedType.UseDigit = defaultValueTextBox.Enabled;
            editedType.width = bobsConvert.intParse(aliasTextBox.Text);
            editedType.scale = bobsConvert.intParse(defaultValueTextBox.Text);
            editedType.isPrimary = chkIdentity.Checked;
            editedType.isNull = !chkIdentity.Checked && typeRadioGroup.SelectedIndex == 0;
            if (activeCheckBox.Checked)
            {
                editedType.isIdentity = true;
                editedType.seed = bobsConvert.intParse(nameTextBox.Text);
                editedType.increment = bobsConvert.intParse(lengthTextBox.Text);
            }
            else
            {
                editedType.isIdentity = false;
                editedType.seed = 0;
                editedType.increment = 0;
            }
            editedType.Title = BuildColumnDescription(editedType);

            // First throws InvalidOperationException when no entry has that No. The replacement
            // goes to the end of dataTypes, but the grid order still comes from the sort in
            // BindUsefulListGrid.
            usefulDataType previousType = dataTypes.Where(MatchesNumberEditLong).First();
            dataTypes.Remove(previousType);
            dataTypes.Add(editedType);
            // The message appears before the list is written and the grid is rebound.
            MessageBox.Show(languageCode);
            SaveCommonInventory();
            await BindUsefulListGrid();
        }
    }
}
