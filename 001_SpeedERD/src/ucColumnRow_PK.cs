/*
 * Implements one row of an entity's column grid as a user control that shows a column's name, data
 * type, null setting and identity settings as labels, and swaps each label for an editor while it
 * is being edited. LoadColumn copies an EntityColumn into the editors and labels, the editors
 * change only those controls, and BuildColumn reads them back into _row. Tab moves through the
 * name, data type, null and identity editors in that order, skipping any whose flag from
 * SetEditPermissions is false, and raises EnterCreated when no editor is left. The parent form set
 * by SetEntityForm supplies duplicate-name checks and the shift state used to mark rows as
 * checked, so it must be set before keyboard or mouse input arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using YellowLib;



namespace SpeedERD
{
    public partial class ucColumnRow_PK : DevExpress.XtraEditors.XtraUserControl
    {
		/// <summary>
		/// Signatures for the three public events; KeyPressed and EnterCreated reuse the argument
		/// types of the key handlers that raise them, and EnterCreated is often raised with null
		/// arguments instead of a KeyPressEventArgs.
		/// </summary>
		public delegate void rowSelectedEventHandler(object sender, System.EventArgs e);
        public delegate void KeyPressedEventHandler(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e);
        public delegate void rowColumnNameEnterEventHandler(object sender, System.Windows.Forms.KeyPressEventArgs e);
        /// <summary>
        /// Parent entity form, read for HasDuplicateName and isLShiftKeyDown without a null check,
        /// so SetEntityForm has to run before those handlers fire.
        /// </summary>
        private frmEntityInfo _EntityInfo;
        
        // Events
        public event rowSelectedEventHandler rowSelected;
        /// <summary>
        /// Raised when Up is pressed in the name box, passing the original PreviewKeyDownEventArgs
        /// through.
        /// </summary>
        public event KeyPressedEventHandler KeyPressed;
        /// <summary>
        /// Raised when editing of the row is finished: Enter or Down with a unique name, or Tab
        /// past the last permitted editor.
        /// </summary>
        public event rowColumnNameEnterEventHandler EnterCreated;
        
        /// <summary>
        /// Read only in the constructor, so changing it later does not reload _dataTypes.
        /// </summary>
        public DatabaseType _databaseType = DatabaseType.UltraLiteDB;
        /// <summary>
        /// Searched by name in myDataType; it stays the empty list when _databaseType matches none
        /// of the constructor's cases, and then every lookup returns a new DataType with an empty
        /// name.
        /// </summary>
        public System.Collections.Generic.List<DataType> _dataTypes = new System.Collections.Generic.List<DataType>();
        /// <summary>
        /// Column model shown by this row; replaced by LoadColumn and written back and returned by
        /// BuildColumn.
        /// </summary>
        public EntityColumn _row = new EntityColumn();
     
        private string colName = string.Empty;
        /// <summary>
        /// Data type dialog created once per row and reused for every click on the data type label.
        /// </summary>
        frmDataTypeInput _DataType_pop = new frmDataTypeInput();
         
        /// <summary>
        /// Prefix added by the last ReplaceNamePrefix call, kept so the next call can strip it
        /// before adding a new one.
        /// </summary>
        private string _typeColumnName = string.Empty; 
        /// <summary>
        /// Row mark toggled in pictureBoxCheck_MouseEnter; ApplyUsefulDataType changes values only
        /// while it is true.
        /// </summary>
        private bool _isChecked;
        private bool _isPrimaryKey;
        /// <summary>
        /// Edit permissions from SetEditPermissions; all start false, so until that call the data
        /// type, null and identity labels ignore clicks and Tab from the name box goes straight to
        /// EnterCreated.
        /// </summary>
        private bool _isDataType;
        private bool _isNull;
        private bool _isIdentity;

        /// <summary>
        /// Table keyed by data type name, read in cbDataTypes_SelectedIndexChanged to decide
        /// whether the width and decimal boxes are enabled.
        /// </summary>
        Hashtable My_SpeedDataTypeList = YellowLib.bobsConvert.getDataTypeList();
   
        public ucColumnRow_PK()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // EnableNotifyMessage is what makes the framework call the OnNotifyMessage override
            // below for each message.
            SetStyle(ControlStyles.EnableNotifyMessage, true);
            
            InitializeComponent();

            // Only the four listed database types load a type list; with the field's initial value
            // no case matches and _dataTypes stays empty.
            switch (this._databaseType)
            {
                case DatabaseType.Oracle_8:
                    _dataTypes = DataTypeList.Oracle8DataTypes();
                    break;
                case DatabaseType.Oracle_9i_10g_11g:
                    _dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
                    break;
                case DatabaseType.MS_SQLServer_2000_2005:
                    _dataTypes = DataTypeList.GetMSSQLDataTypes();
                    break;
                case DatabaseType.MySQL4_MariaDB:
                    _dataTypes = DataTypeList.GetMySQLDataTypes();
                    break;

            }
            
            // The name text box is docked to fill the same panel as its label, so hiding one and
            // showing the other swaps label and editor in place; the other cells below are set up
            // the same way.
            txtColumnName.Text = string.Empty;
            
            lblColumnName.Text = string.Empty;
            
            txtColumnName.Visible = false;
            this.txtColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblColumnName.Dock = System.Windows.Forms.DockStyle.Fill;

            this.panelDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataType.Visible = false;

            this.lblDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNull_NotNull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNull_NotNull.Dock = System.Windows.Forms.DockStyle.Fill;
                        
            // The null cell starts as Null and the identity cell as NotDefined; the Hide calls at
            // the end copy these editor values into the labels.
            txtNull_NotNull.Text = YellowLib.Strings.Null;
            lblNull_NotNull.Text = txtNull_NotNull.Text;
            txtNull_NotNull.Visible = false;

            panelIdentProperties.Visible = false;

            txtIdentPropertie.Text = YellowLib.Strings.NotDefined;
            lblIdentProperties.Text = this.txtIdentPropertie.Text;

            panelIdentProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            lblIdentProperties.Dock = System.Windows.Forms.DockStyle.Fill;


            fillDataTypesComboBox();
            // Overrides the designer height of 23 with 21 pixels.
            this.Height = 21;

            // Leaves every cell in label mode, which also writes the current editor values into
            // the labels.
            HideNameEditor();
            HideDataTypeEditor();
            HideNullEditor();
            HideIdentityEditor();
           
        }

        /// <summary>
        /// Forwards every notification except message id 0x14 to the base implementation.
        /// </summary>
        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg != 0x14)
            {
                base.OnNotifyMessage(m);
            }
        }
     

        /// <summary>
        /// Fills the type combo with NotDefined at index 0 followed by every YellowLib.DataTypes
        /// name in Enum.GetNames order, so an enum with n names yields n + 1 items.
        /// </summary>
        void fillDataTypesComboBox()
        {
            this.cbDataTypes.Items.Clear();
            int wasnollos = this.cbDataTypes.Items.Add(YellowLib.Strings.NotDefined);
            foreach (string name in System.Enum.GetNames(typeof(YellowLib.DataTypes)))
            {
                int Index = this.cbDataTypes.Items.Add(name);
            }
            // Changing the index from -1 to 0 fires cbDataTypes_SelectedIndexChanged, which opens
            // panelDataType and raises rowSelected; the next lines put the label back in front.
            this.cbDataTypes.SelectedIndex = 0;

            panelDataType.Visible = false;
            this.lblDataType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataType.Visible = true;
        }
        /// <summary>
        /// Returns the first entry whose Name equals name exactly (case sensitive), or a new
        /// DataType with an empty name when none matches, so callers never receive null.
        /// </summary>
        DataType myDataType(string name)
        {
            foreach (DataType item in _dataTypes)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return new DataType(string.Empty);
        }


        internal void SetEntityForm(frmEntityInfo entInfo)
        {
            _EntityInfo = entInfo;
        }
               
        /// <summary>
        /// Stores type, width and decimals in both model and editors, then refreshes the label;
        /// int.Parse throws on empty or non-numeric width or decimal text, and by then the model's
        /// type name has already been replaced.
        /// </summary>
        internal void SetTypeInfo(string type, string width,string decimalSize) 
        {
            _row.TypeInfo.TypeName = myDataType(type);
            _row.TypeInfo.Size = int.Parse(width);
            _row.TypeInfo.DecimalSize = int.Parse(decimalSize);
            cbDataTypes.Text = type;
            txtWidth.Text = width;
            txtDecimals.Text = decimalSize;
            HideDataTypeEditor();
        }

        /// <summary>
        /// The panels and splitters are docked Left in sequence, so widening one column shifts
        /// every later column by the same amount and panelFill takes whatever width is left.
        /// </summary>
        internal void SetColumnWidths(int width, int height, int offsetX, int offsetY, int nameWidth, int dataTypeWidth, int nullWidth, int identityWidth) 
        {
            this.panelName.Width = nameWidth;
            this.panelDataTypeColumn.Width = dataTypeWidth;
            this.panelNull.Width = nullWidth;
            this.panelIdentity.Width = identityWidth; 
        }

        /// <summary>
        /// Commits the typed name to the label, then closes every editor unless the mouse is over
        /// the row.
        /// </summary>
        internal void ExitNameEditIfCursorOutside()
	    {
            lblColumnName.Text = txtColumnName.Text;

            System.Drawing.Point localPoint = this.PointToClient(System.Windows.Forms.Cursor.Position);
		    // The bounds test is inclusive on both ends, so for a 1167 by 21 row the point (1167,
		    // 21) still counts as inside and keeps the editors open.
		    if ((localPoint.X >= 0) && (localPoint.X <= this.Width) && (localPoint.Y >= 0) && (localPoint.Y <= this.Height))
		    {
                return;
            }

            HideNameEditor();
            HideDataTypeEditor();
            HideNullEditor();
            HideIdentityEditor();
        }
        /// <summary>
        /// The getter syncs the label to the text box before returning, so it reflects uncommitted
        /// typing; the setter writes both controls and leaves _row untouched.
        /// </summary>
        public string ColumnName
        {
		    get
		    {
                lblColumnName.Text = txtColumnName.Text;
                return lblColumnName.Text;
		    }
            set
            {
                txtColumnName.Text = value;
                lblColumnName.Text = value;
            }
        }
     
        /// <summary>
        /// Swaps the name label for the text box and selects all text so the first keystroke
        /// replaces the name.
        /// </summary>
        internal void BeginNameEdit() 
	    {
            txtColumnName.Visible = true;
            lblColumnName.Visible = false;

            bool wtf = txtColumnName.Focus();
            txtColumnName.SelectAll();
        }

        /// <summary>
        /// Takes rowd as the row's model, copies its fields into both editors and labels, then
        /// closes all editors.
        /// </summary>
        internal void LoadColumn(EntityColumn rowd)
        {
            
            _row = rowd;     

            txtColumnName.Text = _row.Name;
            colName = _row.Name;
            lblColumnName.Text = _row.Name;
            
            // The DataType_widthdecimal format receives type name, size and decimals as arguments
            // 0, 1 and 2 in that order.
            lblDataType.Text =  string.Format(YellowLib.Strings.DataType_widthdecimal, _row.TypeInfo.TypeName.ToString(), _row.TypeInfo.Size.ToString(), _row.TypeInfo.DecimalSize.ToString());

            cbDataTypes.Text = _row.TypeInfo.TypeName.ToString();
            txtWidth.Text = _row.TypeInfo.Size.ToString();
            txtDecimals.Text = _row.TypeInfo.DecimalSize.ToString();

            // When identity is off, the seed and increment boxes keep whatever text they had and
            // are only disabled.
            if (rowd.TypeInfo.IdentityProperty)
            {
                this.lblIdentProperties.Text = string.Format(YellowLib.Strings.IdentityProps, _row.TypeInfo.Seed, _row.TypeInfo.Increment);
                this.txtIdentPropertie.Text = YellowLib.Strings.Identity;
                this.txtIdentitySeed.Text = rowd.TypeInfo.Seed.ToString();
                this.txtIdentitySeed.Enabled = true;
                this.txtIdentityIncrement.Text = rowd.TypeInfo.Increment.ToString();
                this.txtIdentityIncrement.Enabled = true;
            }
            else
            {
                this.lblIdentProperties.Text = YellowLib.Strings.NotDefined;
                this.txtIdentPropertie.Text = YellowLib.Strings.NotDefined;
                this.txtIdentitySeed.Enabled = false;
                this.txtIdentityIncrement.Enabled = false;
            }

            // A primary key shows NotNull whatever AllowNull holds; only the text box is set here
            // and HideNullEditor below copies it into the label.
            if (_row.TypeInfo.PrimaryKey)
            {
                pictureBoxPK.Visible = true;
                this.txtNull_NotNull.Text = YellowLib.Strings.NotNull;
            }
            else
            {
                this.pictureBoxPK.Visible = false;
                if (_row.TypeInfo.AllowNull)
                {
                    this.lblNull_NotNull.Text = YellowLib.Strings.Null;
                    this.txtNull_NotNull.Text = YellowLib.Strings.Null;
                }
                else
                {
                    this.lblNull_NotNull.Text = YellowLib.Strings.NotNull;
                    this.txtNull_NotNull.Text = YellowLib.Strings.NotNull;
                }
               
            }

            HideNameEditor();
            HideDataTypeEditor();
            HideNullEditor();
            HideIdentityEditor();
        }

        /// <summary>
        /// Commits the name text to the label and returns every cell to label mode.
        /// </summary>
        internal void RefreshAfterMouseLeave()
        {
            lblColumnName.Text = txtColumnName.Text;

            HideNameEditor();
            HideDataTypeEditor();
            HideNullEditor();
            HideIdentityEditor();
        }

        /// <summary>
        /// Builds the identity label from the editor boxes rather than from _row, so seed 1 and
        /// increment 1 in the boxes give the IdentityProps format filled with 1 and 1; any flag
        /// text other than Identity shows NotDefined.
        /// </summary>
        void HideIdentityEditor()
        {
            if (txtIdentPropertie.Text == YellowLib.Strings.Identity)
            {
                lblIdentProperties.Text = string.Format(YellowLib.Strings.IdentityProps, txtIdentitySeed.Text, txtIdentityIncrement.Text);
            }
            else
            {
                lblIdentProperties.Text = YellowLib.Strings.NotDefined;
            }
            panelIdentProperties.Visible = false;
            lblIdentProperties.Visible = true;
        }

        /// <summary>
        /// The null label always takes the text box's value, and that label is what BuildColumn
        /// later reads.
        /// </summary>
        void HideNullEditor()
        {
            lblNull_NotNull.Text = txtNull_NotNull.Text;
            txtNull_NotNull.Visible = false;
            lblNull_NotNull.Visible = true;
        }

        /// <summary>
        /// The label shows the combo text, width and decimals exactly as typed, even when width or
        /// decimals are disabled for the chosen type.
        /// </summary>
        void HideDataTypeEditor()
        {
            panelDataType.Visible = false;
            lblDataType.Text = string.Format(YellowLib.Strings.DataType_widthdecimal, cbDataTypes.Text, txtWidth.Text, txtDecimals.Text);
            lblDataType.Visible = true;
        }

        void HideNameEditor()
        {
            lblColumnName.Text = txtColumnName.Text;
            txtColumnName.Visible = false;
            lblColumnName.Visible = true;
        }

        /// <summary>
        /// Writes the editor state into _row and returns it; values come from the controls, not
        /// from earlier model fields, so it must run after the editors hold the intended values.
        /// </summary>
        internal EntityColumn BuildColumn()
        {
            _row.Name = txtColumnName.Text;
            // A type name not found in _dataTypes becomes a DataType with an empty name.
            _row.TypeInfo.TypeName = myDataType(cbDataTypes.Text);
            _row.TypeInfo.DefaultSize = YellowLib.bobsConvert.longParse(txtWidth.Text);
            _row.TypeInfo.DecimalSize = YellowLib.bobsConvert.longParse(txtDecimals.Text);

            // Nullability is read from the label, which changes only when the null editor is
            // closed; a toggle made in a still-open null editor is not seen here.
            if (lblNull_NotNull.Text == YellowLib.Strings.Null)
            {
                _row.TypeInfo.AllowNull = true;
            }
            else
            {
                _row.TypeInfo.AllowNull = false;
            }

            // Identity is decided by the flag text box; when it is off, seed and increment are
            // reset to 0 whatever their boxes contain.
            if (txtIdentPropertie.Text == YellowLib.Strings.Identity)
            {
                _row.TypeInfo.IdentityProperty = true;
                _row.TypeInfo.Seed = YellowLib.bobsConvert.intParse(txtIdentitySeed.Text);
                _row.TypeInfo.Increment = YellowLib.bobsConvert.intParse(txtIdentityIncrement.Text);
            }
            else
            {
                _row.TypeInfo.IdentityProperty = false;
                _row.TypeInfo.Seed = 0;
                _row.TypeInfo.Increment = 0;
            }
            return _row;
        }

        /// <summary>
        /// Draws a 2-pixel black horizontal line across the full width at half the height, at y =
        /// 10 for the 21-pixel row.
        /// </summary>
        private void ucColumnRow_PK_Paint(object sender, PaintEventArgs e)
        {
            Graphics gs = e.Graphics;
            Pen myPen = new Pen(Brushes.Black, 2f);
            gs.DrawLine(myPen, new Point(0, this.Height / 2), new Point(this.Width, this.Height / 2));
        }
        
        /// <summary>
        /// Writing U for the Underscore keyword: with old prefix ORDERS and name ORDERS U ID,
        /// calling with ITEMS gives ITEMS U ID, and the label is updated to match.
        /// </summary>
        internal void ReplaceNamePrefix(string tablename)
        {
            // Replace removes every occurrence of old prefix plus keyword, not just a leading one;
            // on the first call the stored prefix is empty, so the search string is the keyword
            // alone and every occurrence of it is stripped.
            string schemaTableName = txtColumnName.Text.Replace(_typeColumnName + YellowLib.Keywords.Underscore, string.Empty);
            
            txtColumnName.Text = tablename + YellowLib.Keywords.Underscore + schemaTableName;
            lblColumnName.Text = txtColumnName.Text;
            _typeColumnName = tablename;
        }

        /// <summary>
        /// Enter is swallowed via Handled and checked against the entity's other names; a unique
        /// name raises EnterCreated with the original event args, a duplicate shows WordisUsed and
        /// reselects the text.
        /// </summary>
        private void txtColumnName_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (Convert.ToInt32(e.KeyChar) == 13) //keycode 13 is Enter
            {
                e.Handled = true;
                if (_EntityInfo.HasDuplicateName(this.txtColumnName.Text) == false)
                {
                    if (this.EnterCreated != null)
                    {
                        this.EnterCreated(this, e);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(YellowLib.Strings.WordisUsed);
                    txtColumnName.Focus();
                    txtColumnName.SelectAll();
                }
            }
        }

        /// <summary>
        /// Read-only; the flag changes only in pictureBoxCheck_MouseEnter.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this._isChecked;
            }
        }

        void pictureBoxCheck_Click(System.Object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// Closes the data type panel and shows the null text box without checking _isNull or
        /// moving focus; Tab reaches KeyDown only when PreviewKeyDown has marked it as an input
        /// key, which txtDecimals_PreviewKeyDown does on every path.
        /// </summary>
        void txtDecimals_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                this.panelDataType.Visible = false;
                lblDataType.Text = string.Format(YellowLib.Strings.DataType_widthdecimal, cbDataTypes.Text, txtWidth.Text, txtDecimals.Text);
                this.lblDataType.Visible = true;
                this.txtNull_NotNull.Visible = true;
                this.lblNull_NotNull.Visible = false;
                this.txtNull_NotNull.SelectAll();
            }
        }

        void lblColumnName_Click(object sender, EventArgs e)
        {
            BeginNameEdit();
        }

        /// <summary>
        /// Opens the shared dialog modally with this row passed in, only when data type editing is
        /// allowed.
        /// </summary>
        void lblDataType_Click(object sender, EventArgs e)
        {
            if (!_isDataType) return;
            _DataType_pop.LoadColumnRow(this);
            _DataType_pop.ShowDialog(this);
        }

        /// <summary>
        /// Clicks on the null and identity labels open their editors only when SetEditPermissions
        /// allowed them.
        /// </summary>
        void lblNull_NotNull_Click(object sender, EventArgs e)
        {
            if (_isNull) ShowNullEditor();
        }

        void lblIdentProperties_Click(object sender, EventArgs e)
        {
            if (_isIdentity) ShowIdentityEditor();
        }

        /// <summary>
        /// Tab with a unique name closes the name editor and opens the first permitted editor among
        /// data type, null and identity, or raises EnterCreated with null arguments when none is
        /// permitted; IsInputKey = true keeps WinForms from using the Tab to move focus itself.
        /// </summary>
        void txtColumnName_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (_EntityInfo.HasDuplicateName(this.txtColumnName.Text) == false)
                {                  
                    HideNameEditor();
                    if (_isDataType)
                    {
                        ShowDataTypeEditor();
                        e.IsInputKey = true;
                        return;
                    }
                    if (_isNull)
                    {
                        ShowNullEditor();
                        e.IsInputKey = true;
                        return;
                    }
                    if (_isIdentity)
                    {
                        ShowIdentityEditor();
                        e.IsInputKey = true;
                        return;
                    }

                    this.EnterCreated?.Invoke(this, null);
                    e.IsInputKey = true;
                    return;
                }
                else
                {
                    // A duplicate keeps the editor open with the text selected; Tab is still
                    // claimed as input so focus does not leave the box.
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(YellowLib.Strings.WordisUsed);

                    txtColumnName.Focus();
                    txtColumnName.SelectAll();

                    e.IsInputKey = true;
                }
            }
            // Up goes to KeyPressed without a duplicate check.
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                this.KeyPressed?.Invoke(this, e);
                return;
                
            }
            // Down runs the same duplicate check as Enter but raises EnterCreated with null
            // arguments.
            if (e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (_EntityInfo.HasDuplicateName(this.txtColumnName.Text) == false)
                {
                    this.EnterCreated?.Invoke(this, null);
                    return;
                }
                else
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(YellowLib.Strings.WordisUsed);

                    txtColumnName.Focus();
                    txtColumnName.SelectAll();
                }
            }
        }

        void ShowDataTypeEditor()
        {
            this.lblDataType.Visible = false;
            this.panelDataType.Visible = true;
            this.cbDataTypes.Focus();
            this.cbDataTypes.SelectAll();
        }

        /// <summary>
        /// Tab moves to width when the selected type enabled it; otherwise the panel closes and the
        /// next permitted editor opens in the same order as from the name box, so a type whose
        /// entry has UseWidth false skips both width and decimals.
        /// </summary>
        void cbDataTypes_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (txtWidth.Enabled == true)
                {
                    txtWidth.Focus();
                    txtWidth.SelectAll();

                    e.IsInputKey = true;
                }
                else
                {
                    this.panelDataType.Visible = false;
                    lblDataType.Text = string.Format(YellowLib.Strings.DataType_widthdecimal, cbDataTypes.Text, txtWidth.Text, txtDecimals.Text);
                    this.lblDataType.Visible = true;
              
                    if (_isNull)
                    {
                        ShowNullEditor();
                        e.IsInputKey = true;
                    }
                    else if (_isIdentity)
                    {
                        ShowIdentityEditor();
                        e.IsInputKey = true;
                    }
                    else
                    {
                        this.EnterCreated?.Invoke(this, null);
                        e.IsInputKey = true;
                    }
                }
            }

        }

        /// <summary>
        /// Focuses the read-only null box so arrow keys and Tab reach
        /// txtNull_NotNull_PreviewKeyDown.
        /// </summary>
        void ShowNullEditor()
        {           
            this.txtNull_NotNull.Visible = true;
            this.lblNull_NotNull.Visible = false;
            this.txtNull_NotNull.Focus();
            this.txtNull_NotNull.SelectAll();
        }

        /// <summary>
        /// Only stores the flags; nothing is opened or closed, so it should run before the user
        /// starts editing.
        /// </summary>
        internal void SetEditPermissions(bool primaryKey, bool dataType, bool nullable, bool identity)
        {
            this._isPrimaryKey = primaryKey;
            this._isDataType = dataType;
            this._isNull = nullable;
            this._isIdentity = identity;
        }

        /// <summary>
        /// Same step one field later: decimals if enabled, otherwise close the panel and move on.
        /// </summary>
        void txtWidth_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                if (txtDecimals.Enabled == true)
                {
                    txtDecimals.Focus();
                    txtDecimals.SelectAll();

                    e.IsInputKey = true;
                }
                else
                {
                    this.panelDataType.Visible = false;
                    lblDataType.Text = string.Format(YellowLib.Strings.DataType_widthdecimal, cbDataTypes.Text, txtWidth.Text, txtDecimals.Text);
                    this.lblDataType.Visible = true;

                    if (_isNull)
                    {
                        ShowNullEditor();
                        e.IsInputKey = true;
                    }
                    else if (_isIdentity)
                    {
                        ShowIdentityEditor();
                        e.IsInputKey = true;
                    }
                    else
                    {
                        this.EnterCreated?.Invoke(this, null);
                        e.IsInputKey = true;
                    }                    
                }
            }
        }

        /// <summary>
        /// Leaves the data type panel for the null step, the identity step or EnterCreated.
        /// </summary>
        void txtDecimals_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                this.panelDataType.Visible = false;
                lblDataType.Text = string.Format(YellowLib.Strings.DataType_widthdecimal, cbDataTypes.Text, txtWidth.Text, txtDecimals.Text);
                this.lblDataType.Visible = true;
                
                if (_isNull)
                {
                    ShowNullEditor();
                    e.IsInputKey = true;
                }
                else if (_isIdentity)
                {
                    ShowIdentityEditor();
                    e.IsInputKey = true;
                }
                else
                {                   
                    this.EnterCreated?.Invoke(this, null);
                    e.IsInputKey = true;
                }
            }
        }

        /// <summary>
        /// The null box is read-only, so each arrow key toggles the value: Null then Down gives
        /// NotNull, and a following Left gives Null again.
        /// </summary>
        void txtNull_NotNull_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left || e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                if (txtNull_NotNull.Text == YellowLib.Strings.Null)
                {
                    txtNull_NotNull.Text = YellowLib.Strings.NotNull;
                }
                else
                {
                    txtNull_NotNull.Text = YellowLib.Strings.Null;
                }
                e.IsInputKey = true;
            }
            // Tab commits the shown value to the label, which BuildColumn reads, then opens
            // identity if allowed or raises EnterCreated.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                lblNull_NotNull.Text = txtNull_NotNull.Text;
                txtNull_NotNull.Visible = false;
                lblNull_NotNull.Visible = true;
                if (_isIdentity)
                {
                    ShowIdentityEditor();
                    e.IsInputKey = true;
                    return;
                }
                this.EnterCreated?.Invoke(this, null);
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Focuses the read-only flag box so arrow keys can toggle it.
        /// </summary>
        void ShowIdentityEditor()
        {
            this.panelIdentProperties.Visible = true;
            this.lblIdentProperties.Visible = false;

            this.txtIdentPropertie.Focus();
            this.txtIdentPropertie.SelectAll();
        }

        /// <summary>
        /// NotDefined to Identity enables seed and increment but keeps their current text; Identity
        /// to NotDefined writes None into both and disables them, so toggling off and on again
        /// leaves None in the boxes.
        /// </summary>
        void txtIdentPropertie_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Left || e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                if (txtIdentPropertie.Text == YellowLib.Strings.NotDefined)
                {
                    txtIdentPropertie.Text = YellowLib.Strings.Identity;
                    this.txtIdentitySeed.Enabled = true;
                    this.txtIdentityIncrement.Enabled = true;
                }
                else
                {
                    txtIdentPropertie.Text = YellowLib.Strings.NotDefined;
                    this.txtIdentitySeed.Text = YellowLib.Strings.None;
                    txtIdentityIncrement.Text = YellowLib.Strings.None;
                    this.txtIdentitySeed.Enabled = false;
                    this.txtIdentityIncrement.Enabled = false;
                }

                e.IsInputKey = true;
            }

            // Tab goes to the seed only while identity is on; otherwise the row is finished and
            // EnterCreated fires with null arguments.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {   if (txtIdentPropertie.Text == YellowLib.Strings.Identity)
                {
                    this.txtIdentitySeed.Focus();
                    this.txtIdentitySeed.SelectAll();
                    e.IsInputKey = true;
                }
                else
                {
                    e.IsInputKey = true;
                    this.EnterCreated?.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// The identity panel stays open through seed and increment until one of the Hide calls
        /// closes it.
        /// </summary>
        void txtIdentitySeed_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                this.txtIdentityIncrement.Focus();
                this.txtIdentityIncrement.SelectAll();
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Last stop in the Tab chain; raises EnterCreated and leaves the identity panel open.
        /// </summary>
        void txtIdentityIncrement_PreviewKeyDown(System.Object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Tab)
            {
                e.IsInputKey = true;
                this.EnterCreated?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Double-click toggles Null and NotNull like the arrow keys and leaves the label alone.
        /// </summary>
        void txtNull_NotNull_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (txtNull_NotNull.Text == YellowLib.Strings.Null)
            {
                txtNull_NotNull.Text = YellowLib.Strings.NotNull;
                return;
            }
            txtNull_NotNull.Text = YellowLib.Strings.Null;
        }

        /// <summary>
        /// Double-click variant of the arrow-key toggle in txtIdentPropertie_PreviewKeyDown.
        /// </summary>
        void txtIdentPropertie_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (txtIdentPropertie.Text == YellowLib.Strings.NotDefined)
            {
                this.txtIdentPropertie.Text = YellowLib.Strings.Identity;
                this.txtIdentitySeed.Enabled = true;
                this.txtIdentityIncrement.Enabled = true;
            }
            else
            {
                this.txtIdentPropertie.Text = YellowLib.Strings.NotDefined;
                this.txtIdentitySeed.Text = YellowLib.Strings.None;
                this.txtIdentityIncrement.Text = YellowLib.Strings.None;
                this.txtIdentitySeed.Enabled = false;
                this.txtIdentityIncrement.Enabled = false;
            }
        }

        /// <summary>
        /// Enables width and decimals from the table entry for the combo text, reopens the data
        /// type panel and raises rowSelected.
        /// </summary>
        void cbDataTypes_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            YellowLib.SpeedDataType mySpeedDataType = new YellowLib.SpeedDataType();
            try
            {
                // Hashtable returns null for a missing key, so a name with no entry falls back to
                // a default SpeedDataType; a failed cast is shown in a message box and the
                // instance created above is used.
                mySpeedDataType = (YellowLib.SpeedDataType)My_SpeedDataTypeList[this.cbDataTypes.Text];
                if (mySpeedDataType == null)
                {
                    mySpeedDataType = new YellowLib.SpeedDataType();

                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            if (mySpeedDataType.UseWidth)
            {
                this.txtWidth.Enabled = true;
            }
            else
            {
                this.txtWidth.Enabled = false;
            }

            if (mySpeedDataType.USeDecimalPoint)
            {
                this.txtDecimals.Enabled = true;
            }
            else
            {
                this.txtDecimals.Enabled = false;
            }                               
            
            // This also runs when fillDataTypesComboBox sets SelectedIndex, so the panel opens
            // then as well.
            this.lblDataType.Visible = false;
            this.panelDataType.Visible = true;

            this.cbDataTypes.Focus();
            this.cbDataTypes.SelectAll();

            rowSelected?.Invoke(this, e);
        }

        /// <summary>
        /// This and the other TextChanged handlers only forward to rowSelected, so it fires on
        /// every keystroke or toggle in any editor.
        /// </summary>
        void txtIdentPropertie_TextChanged(System.Object sender, System.EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        /// <summary>
        /// Enables only the item that changes the current key state, read from _row rather than
        /// from the key icon.
        /// </summary>
        void contextMenuPK_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
             if (_row.TypeInfo.PrimaryKey)
            {
                CreateMenuItem.Enabled = false;
                DeletetMenuItem.Enabled = true;
            }
            else
            {
                CreateMenuItem.Enabled = true;
                DeletetMenuItem.Enabled = false;
            }
        }

        void contextMenuPK_Click(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Marks the column as key and not null, then reloads the row so the null cell shows
        /// NotNull.
        /// </summary>
        void CreateMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            _row.TypeInfo.PrimaryKey = true;
            _row.TypeInfo.AllowNull = false;
            this.pictureBoxPK.Visible = true;
            LoadColumn(_row);
        }

        /// <summary>
        /// Clears the key flag but leaves AllowNull as it is, so a column made key and then unmade
        /// reloads as NotNull.
        /// </summary>
        void DeletetMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            _row.TypeInfo.PrimaryKey = false;
            this.pictureBoxPK.Visible = false;
            LoadColumn(_row);
        }

        /// <summary>
        /// Copies type, width, scale, key, null and identity settings from databaseType only for
        /// checked rows; every row, checked or not, then returns to label mode.
        /// </summary>
        internal void ApplyUsefulDataType(YellowLib.usefulDataType databaseType)
        {
            if (_isChecked)
            {
                cbDataTypes.Text = databaseType.TypeName;
                txtWidth.Text = databaseType.width.ToString();
                txtDecimals.Text = databaseType.scale.ToString();
                // For a key column only the model's AllowNull is set false; otherwise isNull picks
                // the null text, which HideNullEditor copies into the label.
                if (databaseType.isPrimary)
                {
                    _row.TypeInfo.PrimaryKey = true;
                    _row.TypeInfo.AllowNull = false;
                    this.pictureBoxPK.Visible = true;
                }
                else
                {
                    this._row.TypeInfo.PrimaryKey = false;
                    this.pictureBoxPK.Visible = false;
                    
                    if (databaseType.isNull)
                    {
                        this.txtNull_NotNull.Text = YellowLib.Strings.Null;
                    }
                    else
                    {
                        this.txtNull_NotNull.Text = YellowLib.Strings.NotNull;
                    }
                }

                if (databaseType.isIdentity)
                {
                    this.txtIdentPropertie.Text = YellowLib.Strings.Identity;

                    _row.TypeInfo.IdentityProperty = true;
                    _row.TypeInfo.Seed = databaseType.seed;
                    _row.TypeInfo.Increment = databaseType.increment;
                }
                else
                {
                    this.txtIdentPropertie.Text = YellowLib.Strings.NotDefined;
   
                    _row.TypeInfo.IdentityProperty = false;
                    _row.TypeInfo.Seed = 0;
                    _row.TypeInfo.Increment = 0;
                }
            }
            HideNameEditor();
            HideDataTypeEditor();
            HideIdentityEditor();
            HideNullEditor();
        }

        void panelPK_Paint(object sender, PaintEventArgs e)
        {
            
        }

        void txtColumnName_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void txtWidth_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void txtDecimals_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void txtNull_NotNull_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void txtIdentitySeed_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void txtIdentityIncrement_TextChanged(object sender, EventArgs e)
        {
            rowSelected?.Invoke(this, e);
        }

        void pictureBoxCheck_MouseHover(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// While the parent reports left Shift held, each mouse entry flips _isChecked and the
        /// check image, so moving over several rows marks or unmarks each one.
        /// </summary>
        void pictureBoxCheck_MouseEnter(object sender, EventArgs e)
        {
            if (_EntityInfo.isLShiftKeyDown)
            {
                if (_isChecked)
                {
                    _isChecked = false;
                    pictureBoxCheck.Image = null;
                    return;
                }
                _isChecked = true;
                pictureBoxCheck.Image = Lookup.ImageResources.check;
            }
        }

        void pictureBoxCheck_MouseUp(object sender, MouseEventArgs e)
        {
                       
        }

        void pictureBoxCheck_DragOver(object sender, DragEventArgs e)
        {   
            System.Windows.Forms.DialogResult dialogresult = System.Windows.Forms.MessageBox.Show(YellowLib.Strings.over);
        }

        void pictureBoxCheck_DragEnter(object sender, DragEventArgs e)
        {
            System.Windows.Forms.DialogResult dialogresult = System.Windows.Forms.MessageBox.Show(YellowLib.Strings.enter);

        }
    }
}
