namespace YellowUI
{
    using App.Images;
    using YellowLib;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class frmOftenUsedDataTypes
    {
        private void ResetForm()
        {
            // After a reset only New is enabled; Edit, Delete and the default checkbox stay
            // disabled until re-enabled elsewhere.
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

        private string BuildColumnDescription(usefulDataType dataType)
        {
            var parts = new List<string>();

            // Any exception while building, such as a null dataType, yields an empty string
            // instead of propagating.
            try
            {
                parts.Add(dataType.finalText);
                if (dataType.isPrimary) 
                
                parts.Add(StringTable.Get(1035));
                
                if (dataType.isIdentity) 
                
                parts.Add(string.Format(StringTable.Get(1050), dataType.seed, dataType.increment));

                // Parts keep a fixed order (final text, primary-key note, identity seed and step)
                // joined by table entry 1027.
                return string.Join(StringTable.Get(1027), parts);

            }catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Every field change rebuilds the whole list, so each keystroke triggers a refresh.
        /// </summary>
        private void RefreshOnTextChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        private void RefreshOnCheckedChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        private void RefreshOnSelectionChanged(object sender, EventArgs e)
        {
            this.RefreshDataTypeList();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from a finalizer; base
            // disposal always runs last.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
