/*
 * Event handlers and helpers for a dialog that edits a list of usefulDataType presets through a
 * set of input fields. The list is saved as an encrypted JSON file chosen by the current database
 * kind. InitDataTypeList fills the category combo from a per-database type catalog, and the chosen
 * category decides which size, digit and MAX inputs are enabled. Every field change handler
 * funnels into RefreshDataTypeList, which rebuilds the column text shown in orderTextBox. Clicking
 * a grid row, or pressing Enter on it, copies that entry into the fields and unlocks Edit and
 * Delete, while ResetForm returns the dialog to the new-entry state.
 */
namespace YellowUI
{
    using App.Images;
    using YellowLib;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmOftenUsedDataTypes
    {
        /// <summary>
        /// Puts the dialog into the new-entry state: only New is enabled, so Edit and Delete wait
        /// until OnGridClick loads a row. The MAX box is disabled and unchecked, and the category
        /// goes back to the placeholder at index 0.
        /// </summary>
        private void ResetForm()
        {
            this.btnNew.Enabled = true;
            this.btnEdit.Enabled = false;
            this.btnDelete.Enabled = false;
            this.numberEdit.Text = string.Empty;
            this.scaleTextBox.Text = string.Empty;
            this.lengthTextBox.EditValue = 0;
            this.defaultValueTextBox.EditValue = 0;
            this.nameTextBox.EditValue = 0;
            this.aliasTextBox.EditValue = 0;
            this.categoryComboBox.SelectedIndex = 0;
            this.chkIdentity.Checked = false;
            this.activeCheckBox.Checked = false;
            this.chkIsDefault.Enabled = false;
            this.chkIsDefault.Checked = false;
        }

        /// <summary>
        /// Joins the entry's finalText with separator text 1027. It adds text 1035 for a key
        /// column, and for an identity it adds text 1050 formatted with seed as {0} and increment
        /// as {1}. Any exception yields an empty string rather than a partial result.
        /// </summary>
        private string BuildColumnDescription(usefulDataType dataType)
        {
            var parts = new List<string>();

            try
            {
                parts.Add(dataType.finalText);
                if (dataType.isPrimary) 
                
                parts.Add(StringTable.Get(1035));
                
                if (dataType.isIdentity) 
                
                parts.Add(string.Format(StringTable.Get(1050), dataType.seed, dataType.increment));

                return string.Join(StringTable.Get(1027), parts);

            }catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Every field change rewrites the entry's column text, so each keystroke triggers a refresh.
        /// </summary>
        private void RefreshOnTextChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        /// <summary>
        /// Same refresh for check box events, whose state decides whether (MAX) is appended.
        /// </summary>
        private void RefreshOnCheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        /// <summary>
        /// Same refresh for selection events, since the chosen type decides the column text.
        /// </summary>
        private void RefreshOnSelectionChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        /// <summary>The presets as saved; the caller (ucMenu_Edit) reads them after the dialog closes.</summary>
        public List<usefulDataType> usefulList => dataTypes;

        /// <summary>
        /// Type catalog for the current database kind. It starts empty, so the name lookup in
        /// OnCategorySelectedIndexChanged finds nothing until InitDataTypeList runs.
        /// </summary>
        private List<DataType> typeList = new List<DataType>();

        private string InventoryPath()
        {
            // Each database kind has its own file; other kinds have none.
            switch (_dbType)
            {
                case DatabaseType.NONE: return dataFilePath;
                case DatabaseType.MSSQL: return logFilePath;
                case DatabaseType.ORACLE: return templateFilePath;
                case DatabaseType.MYSQL: return backupFilePath;
            }
            // Any kind without a case, such as Oracle8, gets an empty path, which
            // SaveCommonInventory treats as nothing to save.
            return string.Empty;
        }

        /// <summary>
        /// Serializes the whole dataTypes list to JSON and encrypts it with CAES, using the UTF-8
        /// bytes of CGlobal's key and IV. It then overwrites the file for the current database
        /// kind. File and encryption errors are not caught here and reach the caller.
        /// </summary>
        private void SaveCommonInventory()
        {
            string path = InventoryPath();
            if (path == string.Empty) return;
            byte[] data = CAES.EncryptStringToBytes(Newtonsoft.Json.JsonConvert.SerializeObject(dataTypes), Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
            System.IO.File.WriteAllBytes(path, data);
        }

        /// <summary>
        /// Picks the catalog by database kind. Any kind not listed, NONE included, falls back to
        /// the MySQL list.
        /// </summary>
        private void InitDataTypeList()
        {
            switch (_dbType)
            {
                case DatabaseType.MSSQL: typeList = DataTypeList.GetMSSQLDataTypes(); break;
                case DatabaseType.Oracle8: typeList = DataTypeList.Oracle8DataTypes(); break;
                case DatabaseType.ORACLE: typeList = DataTypeList.Oracle9i10g11gDataTypes(); break;
                default: typeList = DataTypeList.GetMySQLDataTypes(); break;
            }
            // Index 0 is the "not selected" entry that btnNew_Click and btnSave_Click refuse.
            categoryComboBox.Properties.Items.Clear();
            categoryComboBox.Properties.Items.Add(StringTable.GetString(847));
            foreach (DataType type in typeList) categoryComboBox.Properties.Items.Add(type.Name);
        }

        /// <summary>Writes the column text of the entry being edited: type, then (size[,digits]) or (MAX).</summary>
        private void RefreshDataTypeList()
        {
            // Index 0 is the placeholder, so no type gives empty text and no suffix. MAX wins over
            // the size fields. Example: with decimal selected, MAX unchecked, both size fields
            // enabled and intParse giving 18 and 2, the text is decimal(18,2). With only the size
            // field enabled it is decimal(18).
            string text = categoryComboBox.SelectedIndex > 0 ? categoryComboBox.Text : string.Empty;
            if (text != string.Empty && chkIsDefault.Checked) text += "(MAX)";
            else if (text != string.Empty && aliasTextBox.Enabled && defaultValueTextBox.Enabled) text += "(" + bobsConvert.intParse(aliasTextBox.Text) + "," + bobsConvert.intParse(defaultValueTextBox.Text) + ")";
            else if (text != string.Empty && aliasTextBox.Enabled) text += "(" + bobsConvert.intParse(aliasTextBox.Text) + ")";
            orderTextBox.Text = text;
        }

        private void OnCategorySelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches by display name, so the placeholder matches no type and all size inputs are
            // disabled for it.
            DataType type = typeList.FirstOrDefault(t => t.Name == categoryComboBox.Text);
            aliasTextBox.Enabled = type != null && type.UseSize;
            defaultValueTextBox.Enabled = type != null && type.UseDigit;
            chkIsDefault.Enabled = aliasTextBox.Enabled;
            // Clearing MAX here keeps RefreshDataTypeList from appending (MAX) to a type that
            // takes no size.
            if (!chkIsDefault.Enabled) chkIsDefault.Checked = false;
            RefreshDataTypeList();
        }

        private void OnIdentityCheckedChanged(object sender, EventArgs e)
        {
            // A key column is never nullable; only a key column can be an identity.
            typeRadioGroup.Enabled = !chkIdentity.Checked;
            activeCheckBox.Enabled = chkIdentity.Checked;
            if (!chkIdentity.Checked) activeCheckBox.Checked = false;
        }

        private void OnActiveCheckedChanged(object sender, EventArgs e)
        {
            // The seed and increment fields, which OnGridClick fills from seed and increment, are
            // editable only while the identity box is checked.
            nameTextBox.Enabled = activeCheckBox.Checked;
            lengthTextBox.Enabled = activeCheckBox.Checked;
        }

        private void OnGridClick(object sender, EventArgs e)
        {
            // Loads the picked entry into the fields; Edit and Delete then act on its No.
            if (!(gridView.GetFocusedRow() is usefulDataType item)) return;
            numberEdit.Text = item.No.ToString();
            scaleTextBox.Text = item.Name;
            categoryComboBox.Text = item.TypeName;
            aliasTextBox.EditValue = item.width;
            defaultValueTextBox.EditValue = item.scale;
            chkIsDefault.Checked = item.isMAX;
            chkIdentity.Checked = item.isPrimary;
            // Radio index 0 stands for a nullable column and 1 for not null.
            typeRadioGroup.SelectedIndex = item.isNull ? 0 : 1;
            activeCheckBox.Checked = item.isIdentity;
            nameTextBox.EditValue = item.seed;
            lengthTextBox.EditValue = item.increment;
            // Edit and Delete stay disabled until a row has been loaded this way, and
            // OnGridKeyDown relies on that.
            btnEdit.Enabled = true;
            btnDelete.Enabled = true;
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            // Delete acts only once a row is loaded, because only OnGridClick enables btnDelete.
            // Enter loads the focused row just as a click does.
            if (e.KeyCode == Keys.Delete && btnDelete.Enabled) btnDelete_Click(sender, e);
            else if (e.KeyCode == Keys.Enter) OnGridClick(sender, e);
        }

        private void OnGridCustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Answers only get requests, and only when the grid is bound to a usefulDataType list
            // and the row index is below its count. Otherwise the cell value is left unset.
            if (!e.IsGetData || !(dataGrid.DataSource is IList<usefulDataType> rows) || e.ListSourceRowIndex >= rows.Count) return;
            usefulDataType item = rows[e.ListSourceRowIndex];
            if (e.Column == secondGridColumn) e.Value = item.Name;
            else if (e.Column == firstGridColumn) e.Value = item.Title;
            else if (e.Column == thirdGridColumn) e.Value = item.finalText;
        }

        private void OnResetClick(object sender, EventArgs e)
        {
            ResetForm();
        }

        private void MaximizeWindow(object sender, EventArgs e)
        {
            // Toggles between the saved bounds and the working area of the screen that holds the
            // form. The button icons switch between the maximize and restore sets.
            if (isMaximizedState)
            {
                Location = savedLocation;
                Size = restoredSize;
                maximizeButton.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
                maximizeButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
                maximizeButton.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;
            }
            else
            {
                // Location and size are saved before the form fills the screen, so the next toggle
                // can restore them.
                savedLocation = Location;
                restoredSize = Size;
                Bounds = Screen.FromControl(this).WorkingArea;
                maximizeButton.Appearance.Image = ImageResources.top_main_window_btn_min_icon_normal;
                maximizeButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_min_icon_over;
                maximizeButton.AppearancePressed.Image = ImageResources.top_main_window_btn_min_icon_select;
            }
            isMaximizedState = !isMaximizedState;
        }

        private void frmOftenUsedDataTypes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The caller keeps one instance and shows it again, so a user close only hides it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            // Cancelling keeps the form and its field values alive for the next Show. Other close
            // reasons, such as Windows shutdown, close the form normally.
            e.Cancel = true;
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form disposes itself.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
