/*
 * A borderless dialog that picks a column data type, either from a built-in list for the current
 * database type or from a preset list loaded from a settings file. A caller sets the database type
 * with SetDatabaseType, which builds the combo list through showDataTypes and the preset list
 * through getUsefulList. The caller then passes the column with SetEditedColumn. Choosing a type
 * in cbDataType shows or hides the size and digit editors, and btnOK_Click writes the name, flags
 * and sizes back into the shared column, then hides the form. The preset page instead hands the
 * chosen preset to the stored entity row.
 */
using DevExpress.XtraEditors;
using GemBox.Spreadsheet;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    public partial class frmDataTypeSelector : DevExpress.XtraEditors.XtraForm
    {
        private XmlDocument MessageXML = new XmlDocument();
        /// <summary>
        /// Becomes true once showDataTypes has built the list for a real database type. After that,
        /// showDataTypes only reselects the column's type and never rebuilds the list, even if
        /// _databaseType changes later.
        /// </summary>
        private Boolean _tfTypeChanged = false;
        private Boolean _bottomPanelVisible = false;

        /// <summary>
        /// Maps each name shown in cbDataType to its DataType, so the selection handler can look up
        /// UseSize and UseDigit from the combo text alone.
        /// </summary>
        Hashtable _tfDataTypes;
        /// <summary>
        /// The column being edited. SetEditedColumn sets it and btnOK_Click writes into it; while
        /// it is null, the reads in showDataTypes throw and are swallowed.
        /// </summary>
        EntityColumn _sourceColumn;

        /// <summary>
        /// Records which SetEntitySource overload ran last: true for ucEntityRowNew, false for
        /// ucRowForWindow.
        /// </summary>
        private Boolean _isItemRow = false;
        // The rows and the entity are WPF controls; held as object so the dialog also loads where WPF is absent.
        private object _itemRow;
        private object _filterItemRow;
        private object _entity;

        [DllImport("user32.dll", EntryPoint = "GetFocus", SetLastError = true)]
        static extern IntPtr GetFocus();
        public DatabaseType _databaseType = DatabaseType.GeneralDB;

        public List<DataType> _dataTypes = new List<DataType>();

        /// <summary>
        /// This XML file supplies the localized captions read by setLanguage.
        /// </summary>
        String fixedDataTypeFileName = Application.StartupPath + "\\ResData\\FixedDataTypes.xml";
        List<usefulDataType> usefulTypes = new List<usefulDataType>();
        /// <summary>
        /// The Oracle8 and Oracle9i paths name the same file, so both database types share one
        /// preset list.
        /// </summary>
        string OraUseFulDBTypeCfg = System.Windows.Forms.Application.StartupPath + "\\Setting\\OraUsefulTypeList.y";
        string Ora9UseFulDBTypeCfg = System.Windows.Forms.Application.StartupPath + "\\Setting\\OraUsefulTypeList.y";
        string MsUseFulDBTypeCfg = System.Windows.Forms.Application.StartupPath + "\\Setting\\MsUsefulTypeList.y";
        string MyUseFulDBTypeCfg = System.Windows.Forms.Application.StartupPath + "\\Setting\\MyUsefulTypeList.y";

        public frmDataTypeSelector()
        {
            
            // The controls must exist before setLanguage and the list builders touch them. While
            // _databaseType is still GeneralDB, the calls inside the try change no lists, and
            // getUsefulList only clears the empty preset combo and sets its text.
            InitializeComponent();
            setLanguage();

            try
            {
                showDataTypes();
                getUsefulList();
            }
            catch { }
        }
                
        private void setLanguage()
        {
            if (File.Exists(fixedDataTypeFileName))
            {
                MessageXML.Load(fixedDataTypeFileName);

                // Expects the frmDataTypeSelector node and the attributes read below to be
                // present. Both OK buttons take their caption from the same btnOK attribute.
                XmlNode mNode = MessageXML.SelectSingleNode("YellowUI/windows/frmDataTypeSelector");
                SpeedERD.LanguageSupporter.changeText(lblTypeName, mNode, "lblTypeName");
                SpeedERD.LanguageSupporter.changeText(lblDsize, mNode, "lblSize");
                SpeedERD.LanguageSupporter.changeText(lblDD, mNode, "lblDecimalSize");
                this.tbpLinked.Caption = mNode.Attributes["tbpLinked"].Value.ToString();
                this.tbpPresetuseFul.Caption = mNode.Attributes["tbpPresetuseFul"].Value.ToString();
                SpeedERD.LanguageSupporter.changeText(lblPresetDType, mNode, "lblPresetDType");
                this.btnOK.Text = mNode.Attributes["btnOK"].Value.ToString();
                this.btnFixedOk.Text = mNode.Attributes["btnOK"].Value.ToString();
                this.btnFixedCancel.Text = mNode.Attributes["btnCancel"].Value.ToString();
            }                
        }

        //useful data types
        public void getUsefulListData()
        {
            String tfUsefulDataTypeFileName = string.Empty;

            // GeneralDB returns early and leaves usefulTypes as it was. An unlisted type leaves
            // the path empty, so File.Exists fails and the method returns.
            if (_databaseType == DatabaseType.GeneralDB)
                return;
            else if (_databaseType == DatabaseType.Oracle8)
                tfUsefulDataTypeFileName = OraUseFulDBTypeCfg;
            else if (_databaseType == DatabaseType.Oracle9i10g11g)
                tfUsefulDataTypeFileName = Ora9UseFulDBTypeCfg;
            else if (_databaseType == DatabaseType.MSSQL)
                tfUsefulDataTypeFileName = MsUseFulDBTypeCfg;
            else if (_databaseType == DatabaseType.MySQL)
                tfUsefulDataTypeFileName = MyUseFulDBTypeCfg;

            if (!File.Exists(tfUsefulDataTypeFileName))
                return;
            try
            {
                // The file is first read as a binary-serialized list. Any failure, including a
                // type rejected by UsefulTypeListBinder, falls through to the catch, which reads
                // the same bytes as encrypted JSON.
                using (FileStream fs = new FileStream(tfUsefulDataTypeFileName, FileMode.Open))
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bf.Binder = new UsefulTypeListBinder();
                    usefulTypes = (List<usefulDataType>)bf.Deserialize(fs);
                    fs.Close();
                }
            }
            catch (Exception)
            {  
                // Decrypts with the key and IV from CGlobal, then parses the result as JSON.
                // Exceptions here are not caught in this method.
                string tfStrIn = CAES.DecryptStringFromBytes(File.ReadAllBytes(tfUsefulDataTypeFileName), System.Text.Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), System.Text.Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
                usefulTypes = JsonConvert.DeserializeObject<List<usefulDataType>>(tfStrIn);
            }
        }

        private void getUsefulList()
        {
            getUsefulListData();

            cbPresetDType.Properties.Items.Clear();

            foreach (usefulDataType tfItem in usefulTypes)
                cbPresetDType.Properties.Items.Add(tfItem.Name + ":" + tfItem.Text);

            cbPresetDType.Text = CGlobal.DefaultDataTypeText;
        }

        private void showDataTypes()
        {
            if (_databaseType == DatabaseType.GeneralDB)
                return;

            // After the first build, this only selects the column's current type name. An empty
            // name selects the first item instead, and a null column is swallowed by the catch.
            if (_tfTypeChanged)
            {
                try
                {
                    if (_sourceColumn.TypeInfo.TypeName.Name != "")
                        cbDataType.Text = _sourceColumn.TypeInfo.TypeName.Name;
                    else
                        cbDataType.SelectedIndex = 0;
                }
                catch
                {
                }
                
                return;
            }

            _tfDataTypes = new Hashtable();

            if (_bottomPanelVisible == false)
            {                
                switch (_databaseType)
                {                    
                    case DatabaseType.Oracle8:
                        _dataTypes = DataTypeList.Oracle8DataTypes();
                         _tfTypeChanged = true;
                        break;
                    case DatabaseType.Oracle9i10g11g:
                        _dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
                         _tfTypeChanged = true;
                        break;
                    case DatabaseType.MSSQL:
                        _dataTypes = DataTypeList.GetMSSQLDataTypes();
                        _tfTypeChanged = true;
                        break;
                    case DatabaseType.MySQL:
                        _dataTypes = DataTypeList.GetMySQLDataTypes();
                        _tfTypeChanged = true;
                        break;
                }

                _bottomPanelVisible = true;
            }

            cbDataType.Properties.Items.Clear();
            foreach (DataType tfType in _dataTypes)
            {
                int i = cbDataType.Properties.Items.Add(tfType.Name);
                // Hashtable.Add throws on a duplicate name, so every type name in the list must be
                // unique.
                _tfDataTypes.Add(tfType.Name, tfType);
            }
            cbDataType.Text = CGlobal.DefaultDataTypeText;

            try
            {
                 // Overrides the default text with the column's own type name when one is set; a
                 // null _sourceColumn throws into the empty catch.
                 if (_sourceColumn.TypeInfo.TypeName.Name != "")
                     cbDataType.Text = _sourceColumn.TypeInfo.TypeName.Name;
            }
            catch { }
        }

       internal void FocusDataTypeCombo()
        {
            bool chk = cbDataType.Focus();
        }

        internal void SetRowForWindow(ucRowForWindow row) => SetEntitySource(row);
        internal void GetAnEntityColumn(ref EntityColumn col) => SetEditedColumn(ref col);
        internal void InitForm() => FocusDataTypeCombo();
                
        private void cbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All four editors are hidden first, so a type that is not found leaves them hidden.
            // In that case the lookup returns null and the property read throws into the catch.
            lblDsize.Visible = false;
            numSize.Visible = false;
            lblDD.Visible = false;
            numDigit.Visible = false;

            DataType tfType = new DataType(string.Empty);
            tfType = (DataType)_tfDataTypes[cbDataType.Text];


            try
            {
                if (tfType.UseSize)
                {
                    lblDsize.Visible = true;
                    numSize.Visible = true;
                    // Showing the size editor resets its value to 10, replacing the size that
                    // SetEditedColumn loaded from the column.
                    numSize.EditValue = 10;
                }
                if (tfType.UseDigit)
                {
                    lblDD.Visible = true;
                    numDigit.Visible = true;
                }
            }
            catch { }
                        
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Boolean isInCBList = false;
            // Only an exact match against a list item is accepted, so typed text that is not in
            // the list is rejected before the column is touched.
            foreach (string item in cbDataType.Properties.Items)
            {
                if (item == cbDataType.Text)
                {
                    isInCBList = true; break;
                }
            }
            if (isInCBList == false)
            {
                DialogResult dr = MessageBox.Show(CGlobal.PleaseReselectDataType);
                cbDataType.Focus();
                return; 
            }

            _sourceColumn.TypeInfo.TypeName.Name = cbDataType.Text;

            // UseSize and UseDigit follow the editors' visibility, which
            // cbDataType_SelectedIndexChanged set from the chosen DataType.
            if (numSize.Visible)
                _sourceColumn.TypeInfo.TypeName.UseSize = true;
            else
                _sourceColumn.TypeInfo.TypeName.UseSize = false;

            if (numDigit.Visible)
                _sourceColumn.TypeInfo.TypeName.UseDigit = true;
            else
                _sourceColumn.TypeInfo.TypeName.UseDigit = false;


            // Size and DefaultSize both take the size editor's value. The values are stored even
            // when the editors are hidden.
            _sourceColumn.TypeInfo.Size = int.Parse(numSize.EditValue.ToString());
            _sourceColumn.TypeInfo.DefaultSize = int.Parse(numSize.EditValue.ToString());
            _sourceColumn.TypeInfo.DecimalSize = int.Parse(numDigit.EditValue.ToString());

            // Hide keeps the instance, and its built lists, alive for the next showing;
            // btnCancel_Click closes the form instead.
            this.Hide();
        }
                
        internal void SetEditedColumn(ref EntityColumn sourceColumn)
        {
            _sourceColumn = sourceColumn;

            // Loads the spin editors from the column before the lists are refreshed for it.
            numSize.EditValue = _sourceColumn.TypeInfo.DefaultSize;
            numDigit.EditValue = _sourceColumn.TypeInfo.DecimalSize;
            showDataTypes();
            getUsefulList();
        }

        internal void SetEntitySource(ucEntityRowNew itemRow)
        {
            _isItemRow = true;
            _itemRow = itemRow;
        }

        internal void SetEntitySource(ucRowForWindow tfItemRow)
        {
            _isItemRow = false;
            _filterItemRow = tfItemRow;
        }

        private void btnFixedOk_Click(object sender, EventArgs e)
        {
            try
            {
                string[] words = cbPresetDType.Text.Split(':');
                // Matches only the text before the first ':'. If nothing matches, or the name
                // itself contains ':', First throws into the catch and nothing is applied.
                usefulDataType tfUseDataType = (from uDT in usefulTypes where uDT.Name == words[0] select uDT).First();

                // _itemRow is set only by the ucEntityRowNew overload of SetEntitySource; otherwise
                // this call throws into the catch.
                ((ucEntityRowNew)_itemRow).UpdateDataTypeByUserDataType(tfUseDataType);
            }
            catch { }
            this.Hide();
        }

        private void btnFixedCancel_Click(object sender, EventArgs e)
        {

        }


        private void cbDataType_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void numSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {                
                btnOK_Click(sender, e);
            }
        }

        private void numDigit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(sender, e);                
            }
        }

        /// <summary>
        /// Wired to cbPresetDType's KeyDown, so any key, not only Enter, applies the preset and
        /// hides the form.
        /// </summary>
        private void btnFixedOk_KeyDown(object sender, KeyEventArgs e)
        {
            btnFixedOk_Click(sender, e);
        }

        /// <summary>
        /// Must come before the form is shown, because the lists stay empty while the type is
        /// GeneralDB.
        /// </summary>
        internal void SetDatabaseType(DatabaseType databaseType)
        {
            _databaseType = databaseType;
            showDataTypes();
            getUsefulList();
        }

        private void frmDataTypeSelector_Shown(object sender, EventArgs e)
        {
            cbDataType.Focus();
        }

        private void cbDataType_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Marks every key that reaches the form's own KeyDown as handled.
        /// </summary>
        private void frmDataTypeSelector_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }


        private void frmDataTypeSelector_Activated(object sender, EventArgs e)
        {
            // Keeps the right edge on screen. For example, Width 576 at Left 1500 on a screen 1920
            // wide gives 2076 > 1920, so Left becomes 1344.
            var screen = Screen.FromControl(this);
            var rect = screen.Bounds;
            if (this.Left + this.Width > rect.Width)
                this.Left = rect.Width - this.Width;
        }

        private void cbDataType_KeyUp(object sender, KeyEventArgs e)
        {
        }

        internal void SetEntitySource(ucEntity mEntity)
        {
            _entity = mEntity;
        }

        private Boolean IsDropDown(ComboBox cb)
        {
            // True only when that ComboBox's handle holds keyboard focus and its list is open.
            return GetFocus() == cb.Handle && cb.DroppedDown;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private sealed class UsefulTypeListBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the type without throwing. Only strings, primitives, enums, the list or
                // array of usefulDataType, and types from usefulDataType's assembly are allowed
                // through.
                Type tfType = Type.GetType(typeName + ", " + assemblyName, false);
                if (tfType != null && (tfType == typeof(string) || tfType.IsPrimitive || tfType.IsEnum
                    || tfType == typeof(List<usefulDataType>) || tfType == typeof(usefulDataType[])
                    || tfType.Assembly == typeof(usefulDataType).Assembly))
                    return tfType;
                // The exception stops the binary read, and getUsefulListData's catch then tries
                // the encrypted JSON format.
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in useful data type list: " + typeName);
            }
        }
    }
}
