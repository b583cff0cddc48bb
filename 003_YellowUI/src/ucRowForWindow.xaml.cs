/*
 * Shows and edits one database column as a single grid row: a checkbox, a key marker, the name,
 * the logical name, the data type, the default, nullability and identity seed/increment. The row
 * holds an EntityColumn that it both draws and changes in place; labels show spaces as
 * underscores, while the model keeps the raw text. One shared textbox moves between grid cells, so
 * only one cell is open at a time: _foucusColumnType records which cell is open, and clearEditMode
 * commits it before any other cell opens. The data type and identity cells open dialogs owned by
 * the parent entity control, which receive this row and its column by ref. SetParentControl,
 * SetDBType and a column (createColumnRoot or SetDataNamesByEntity) must be in place before cells
 * are entered, because the handlers use them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using YellowLib;

namespace YellowUI {
    public partial class ucRowForWindow : UserControl {
        /// <summary>
        /// The handler receives the row, the separator that was pressed, and the ActualWidth of the
        /// grid column that separator resizes, read at the moment of the press.
        /// </summary>
        public delegate void RowMousedownEventHandler(ucRowForWindow sender, SeperatorType type, double columnWidth);
        /// <summary>
        /// Width of the column to the right of the last pressed separator, read from ActualWidth at
        /// press time; it is the starting width reported through RowMouseDown.
        /// </summary>
        double columnWidth;
        /// <summary>
        /// Backing field of isParentKey. Writing it directly skips the colour and checkbox changes
        /// that the property setter makes.
        /// </summary>
        public bool _isParentKey = false;
        /// <summary>
        /// When this is set together with isParentKey, SetDataNamesByEntity marks a primary-key
        /// cell "IFK" instead of "FK" and copies the flag onto the column.
        /// </summary>
        public bool isIdentityFK = false;
        /// <summary>
        /// Type catalogue for the current database, filled by SetDataTypes. GetDataTypeByName
        /// searches it, so every lookup misses until SetDBType is called with a known database.
        /// </summary>
        public List<DataType> _dataTypes = new List<DataType>();
        /// <summary>
        /// Separator that was pressed last; disableRowMousedown sets it back to None.
        /// </summary>
        SeperatorType nSepMode = SeperatorType.None;
        /// <summary>
        /// Position of the last separator press, relative to this row.
        /// </summary>
        Point beforePoint = new Point(0, 0);
        bool eventOnOff;
        bool _hasDigitSizeDataType;
        /// <summary>
        /// Prefix that SetName applied last. It is stripped from the name before a new prefix is
        /// added, so repeated calls swap prefixes instead of stacking them.
        /// </summary>
        string curPrefix = string.Empty;
        /// <summary>
        /// Cell currently open in the shared textbox; none means no cell is open. clearEditMode
        /// reads it to decide where the text is committed, and the key handlers read it to pick the
        /// next cell.
        /// </summary>
        FocusedColumnType _foucusColumnType = FocusedColumnType.none;

        public delegate void EntityDataUpdatedEventHandler(object sender, MouseButtonEventArgs e);
        /// <summary>
        /// Raised when a cell opens. When a cell is opened by keyboard navigation or through
        /// selectDataTypeColumn / selectAutoIncrementColumn, the event args are null.
        /// </summary>
        public event EntityDataUpdatedEventHandler EntityDataUpdated;

        /// <summary>
        /// Parent-key rows use ControlDark as background and Bold as text colour. Primary-key rows
        /// use ControlLight with RowRowDark, and switching a primary key off uses RowBackground
        /// with ControlLightRow.
        /// </summary>
        SolidColorBrush Bold = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#003c30"));
        SolidColorBrush ControlDark = new SolidColorBrush(System.Windows.Media.Colors.Black);
        SolidColorBrush RowRowDark = new SolidColorBrush(System.Windows.Media.Colors.Black);
        SolidColorBrush ControlLight = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#003c30"));
        SolidColorBrush ControlLightRow = new SolidColorBrush(System.Windows.Media.Colors.Black);
        SolidColorBrush RowBackground = new SolidColorBrush(System.Windows.Media.Colors.White);

        /// <summary>
        /// Column model shown by this row. SetDataNamesByEntity adopts the caller's object rather
        /// than a copy, edits write straight into it, and both dialogs receive it by ref, so
        /// changes are seen by everyone holding that reference.
        /// </summary>
        EntityColumn anEntityColumn;
        /// <summary>
        /// Owning entity control. Every cell-entry handler calls its clearAllUC first, and it owns
        /// the single data-type dialog and the single identity dialog that this row replaces when
        /// opening them.
        /// </summary>
        ucEntityForWindow ParentControl;

        /// <summary>
        /// Selects the type catalogue, the default identity type in onIdentityFKSetting, and the
        /// 30-character name limit that applies to Oracle 9i only.
        /// </summary>
        DatabaseType dbtype = DatabaseType.none;

        /// <summary>
        /// Swaps in the catalogue that matches dbtype. For none, or for any value not listed, the
        /// current list is kept unchanged.
        /// </summary>
        private void SetDataTypes() {
            if (dbtype == DatabaseType.oracle8) {
                _dataTypes = DataTypeList.Oracle8DataTypes();
            } else if (dbtype == DatabaseType.oracle9i) {
                _dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
            } else if (dbtype == DatabaseType.mssql) {
                _dataTypes = DataTypeList.GetMSSQLDataTypes();
            } else if (dbtype == DatabaseType.mysql) {
                _dataTypes = DataTypeList.GetMySQLDataTypes();
            }
        }

        public ucRowForWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Most cell handlers read this and refuse to open cells on parent-key rows. The name and
        /// logical cells are the exceptions: they have no such check.
        /// </summary>
        internal bool isParentKey {
            get {
                return _isParentKey;
            }
            // True gives a dark background and Bold text on every label, and hides the checkbox.
            // False restores the label text colour and shows the checkbox, but leaves the row
            // Background as it was.
            set {
                _isParentKey = value;
                if (value) {
                    this.Background = ControlDark;
                    lbl_pri.Foreground = Bold;
                    lbl_name.Foreground = Bold;
                    lbl_logical.Foreground = Bold;
                    lbl_datatype.Foreground = Bold;
                    lbl_default.Foreground = Bold;
                    lbl_null.Foreground = Bold;
                    lbl_autoincrement.Foreground = Bold;
                    chk.Visibility = Visibility.Hidden;
                } else {
                    lbl_pri.Foreground = ControlLightRow;
                    lbl_name.Foreground = ControlLightRow;
                    lbl_logical.Foreground = ControlLightRow;
                    lbl_datatype.Foreground = ControlLightRow;
                    lbl_default.Foreground = ControlLightRow;
                    lbl_null.Foreground = ControlLightRow;
                    lbl_autoincrement.Foreground = ControlLightRow;
                    chk.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Turning identity on also makes the column a non-null primary key. Turning it off zeroes
        /// the seed and the increment and clears PrimaryKey too, but leaves AllowNull as it is.
        /// Example: seed 1 and increment 1 on an MSSQL column with an empty type give type INT, and
        /// both the textbox and the label show "1, 1".
        /// </summary>
        internal void onIdentityFKSetting(bool e, int seed, int increment) {
            if (e) {
                anEntityColumn.TypeInfo.IdentityProperty = e;
                anEntityColumn.TypeInfo.Seed = seed;
                anEntityColumn.TypeInfo.Increment = increment;
                anEntityColumn.TypeInfo.PrimaryKey = true;
                anEntityColumn.TypeInfo.AllowNull = false;
                // A default type is filled in only when none is set. Oracle 9i gets NUMBER with
                // size 10 and scale 0, shown as "NUMBER(10, 0)". MySQL gets INT with size 10,
                // shown as "INT(10)". MSSQL gets plain INT. Oracle 8 and none keep the empty name.
                if (anEntityColumn.TypeInfo.TypeName.Name == string.Empty) {
                    switch (dbtype) {
                        case DatabaseType.mssql:
                            anEntityColumn.TypeInfo.TypeName.Name = "INT";
                            anEntityColumn.TypeInfo.TypeName.UseDigit = false;
                            anEntityColumn.TypeInfo.TypeName.UseSize = false;
                            break;
                        case DatabaseType.oracle9i:
                            anEntityColumn.TypeInfo.TypeName.Name = "NUMBER";
                            anEntityColumn.TypeInfo.TypeName.UseDigit = true;
                            anEntityColumn.TypeInfo.TypeName.UseSize = true;
                            anEntityColumn.TypeInfo.DecimalSize = 0;
                            anEntityColumn.TypeInfo.DefaultSize = 10;
                            break;
                        case DatabaseType.mysql:
                            anEntityColumn.TypeInfo.TypeName.Name = "INT";
                            anEntityColumn.TypeInfo.TypeName.UseDigit = false;
                            anEntityColumn.TypeInfo.TypeName.UseSize = true;
                            anEntityColumn.TypeInfo.DefaultSize = 10;
                            break;
                        default:
                            break;
                    }
                }
                // Redraws the labels first. SetDataNamesByEntity writes the identity label only
                // for rows that are not parent keys, so the next lines set the identity text for
                // every row.
                SetDataNamesByEntity(anEntityColumn);
                textbox.Text = string.Format("{0}, {1}", seed, increment);
                lbl_autoincrement.Content = string.Format("{0}, {1}", seed, increment);
            } else {
                anEntityColumn.TypeInfo.IdentityProperty = false;
                anEntityColumn.TypeInfo.Seed = 0;
                anEntityColumn.TypeInfo.Increment = 0;
                anEntityColumn.TypeInfo.PrimaryKey = false;
                textbox.Text = string.Empty;
                lbl_autoincrement.Content = string.Empty;
                SetDataNamesByEntity(anEntityColumn);
            }
            // Puts focus back on the textbox so that keyboard navigation carries on from this row.
            textbox.Focus();
        }

        /// <summary>
        /// Commits the open cell to its label and, for the text cells, to the model; then hides the
        /// textbox. Every cell-entry handler calls this before setting a new focus type, because
        /// this method reads _foucusColumnType to know what to commit. The early return makes a
        /// second call do nothing.
        /// </summary>
        public void clearEditMode() {
            if (textbox.Visibility == Visibility.Hidden) return;
            switch (_foucusColumnType) {
                case FocusedColumnType.name:
                    // The label gets underscores and the model gets the raw text. For Oracle 9i, a
                    // name over 30 characters shows a warning and the label is cut to its first 30
                    // characters: a 35-character name displays as 30.
                    lbl_name.Content = textbox.Text.Replace(" ", "_");
                    if (dbtype == DatabaseType.oracle9i) {
                        if (lbl_name.Content.ToString().Length > 30) {
                            MessageBoxResult result = System.Windows.MessageBox.Show("Oracle 9i only 30 chars acceptabled for Oracle 9i");
                            lbl_name.Content = lbl_name.Content.ToString().Substring(0, 30);
                        }
                    }
                    lbl_name.Visibility = Visibility.Visible;
                    anEntityColumn.Name = textbox.Text; break;
                case FocusedColumnType.logical:
                    lbl_logical.Content = textbox.Text.Replace(" ", "_");
                    lbl_logical.Visibility = Visibility.Visible;
                    anEntityColumn.Description = textbox.Text; break;
                case FocusedColumnType.datatype:
                    lbl_datatype.Content = textbox.Text;
                    lbl_datatype.Visibility = Visibility.Visible;
                    // The textbox is read-only for this cell, so this writes back the text that
                    // was loaded when the cell opened.
                    anEntityColumn.TypeInfo.finalString = textbox.Text; break;
                case FocusedColumnType.Default:
                    lbl_default.Content = textbox.Text.Replace(" ", "_");
                    lbl_default.Visibility = Visibility.Visible;
                    anEntityColumn.TypeInfo.Default = textbox.Text; break;
                // Nullability and identity copy only the display text back to the label. Their
                // model values are changed by the NULL toggle in the key and mouse handlers, and
                // by the identity dialog.
                case FocusedColumnType.IsNullable:
                    lbl_null.Content = textbox.Text;
                    lbl_null.Visibility = Visibility.Visible;
                    break;
                case FocusedColumnType.AutoIncrement:
                    lbl_autoincrement.Content = textbox.Text;
                    lbl_autoincrement.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }
            // Clearing the focus type and hiding the textbox here make the next call return at
            // once.
            textbox.Text = string.Empty;
            textbox.Visibility = Visibility.Hidden;
            _foucusColumnType = FocusedColumnType.none;
        }

        /// <summary>
        /// Call this before any type lookup, since it rebuilds the catalogue used by
        /// GetDataTypeByName.
        /// </summary>
        internal void SetDBType(DatabaseType type) {
            dbtype = type;
            SetDataTypes();
        }

        internal void SetChecked(bool? isCheck) {
            chk.IsChecked = isCheck;
        }

        /// <summary>
        /// The Chk separator sits left of the oc_name column, so its width is the starting width
        /// recorded for a resize.
        /// </summary>
        void sep_chk_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Chk;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_name.ActualWidth;
        }


        /// <summary>
        /// Raised by the separator handlers with the separator type and the current width of the
        /// column it resizes, so the owner can start a column resize from that width.
        /// </summary>
        public event RowMousedownEventHandler RowMouseDown;

        /// <summary>
        /// Resets the separator mode; the recorded press position and width are left as they were.
        /// </summary>
        internal void disableRowMousedown() {
            nSepMode = SeperatorType.None;
        }

        /// <summary>
        /// Each separator reports the ActualWidth of the column that ChangeColumnWidth sets for the
        /// same type. For Pri that column is oc_logical, so the reported width and the width
        /// applied later refer to one column.
        /// </summary>
        void sep_pri_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Pri;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_logical.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        /// <summary>
        /// Swaps the name prefix. Example: curPrefix "T", name "T id", new prefix "U": "T " is
        /// removed, giving "id", then the name becomes "U id" and the label shows "U_id". An empty
        /// prefix only strips the old one.
        /// </summary>
        internal void SetName(string prefix) {
            if (prefix != string.Empty) anEntityColumn.Name = prefix + " " + anEntityColumn.Name.Replace(curPrefix + " ", string.Empty);
            else
                anEntityColumn.Name = anEntityColumn.Name.Replace(curPrefix + " ", string.Empty);

            // If the name cell is open, the new name goes into the textbox so that clearEditMode
            // commits it; otherwise the label is updated directly.
            if (_foucusColumnType == FocusedColumnType.name) textbox.Text = anEntityColumn.Name;
            else
                lbl_name.Content = anEntityColumn.Name.Replace(" ", "_");

            curPrefix = prefix;
        }

        /// <summary>
        /// Applies a chosen type to checked rows only. An indeterminate checkbox (null) is not
        /// equal to false, so those rows are changed too.
        /// </summary>
        public void UpdateDataTypeByUserDataType(usefulDataType selectedType) {
            if (chk.IsChecked == false) {
                return;
            }
            // The type is looked up by name in the current catalogue. A name that is not found
            // gives a DataType with an empty name.
            anEntityColumn.TypeInfo.TypeName = GetDataTypeByName(selectedType.TypeName);
            anEntityColumn.TypeInfo.PrimaryKey = selectedType.isPrimary;
            anEntityColumn.TypeInfo.Increment = selectedType.increment;
            anEntityColumn.TypeInfo.Seed = selectedType.seed;
            anEntityColumn.TypeInfo.IdentityProperty = selectedType.isIdentity;
            anEntityColumn.TypeInfo.DefaultSize = selectedType.width;
            anEntityColumn.TypeInfo.DecimalSize = selectedType.scale;

            if (selectedType.isPrimary) lbl_pri.Content = "PK"; else lbl_pri.Content = string.Empty;

            if (selectedType.isIdentity) lbl_autoincrement.Content = string.Format("{0}, {1}", selectedType.seed, selectedType.increment);
            else
                lbl_autoincrement.Content = string.Empty;

            if (selectedType.isNull) lbl_null.Content = "NULL"; else lbl_null.Content = string.Empty;

            // Data type text. Size and digit give "NUMBER(10, 2)"; size alone gives "VARCHAR(50)";
            // neither gives "INT". Digit without size matches no branch and leaves the text empty.
            string DataTypeFinalString = string.Empty;

            if (anEntityColumn.TypeInfo.TypeName.UseSize && anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1}, {2})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize, anEntityColumn.TypeInfo.DecimalSize);
            if (anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize);
            if (!anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}", anEntityColumn.TypeInfo.TypeName.Name);

            lbl_datatype.Content = DataTypeFinalString;
            SpeedCsl.WriteLine("change :" + DataTypeFinalString);
        }

        /// <summary>
        /// Needs at least eight widths, in the order checkbox, key, name, logical, data type,
        /// default, null, identity; a shorter array throws IndexOutOfRangeException. Each value
        /// passes through ChangeColumnWidth, so any value of 25 or less leaves that column
        /// unchanged.
        /// </summary>
        internal void SetColumnWidthLike(double[] currentWidths) {
            ChangeColumnWidth(SeperatorType.Chk, currentWidths[0]);
            ChangeColumnWidth(SeperatorType.Pri, currentWidths[1]);
            ChangeColumnWidth(SeperatorType.Name, currentWidths[2]);
            ChangeColumnWidth(SeperatorType.Logical, currentWidths[3]);
            ChangeColumnWidth(SeperatorType.DataType, currentWidths[4]);
            ChangeColumnWidth(SeperatorType.Default, currentWidths[5]);
            ChangeColumnWidth(SeperatorType.Null, currentWidths[6]);
            ChangeColumnWidth(SeperatorType.Auto, currentWidths[7]);
        }

        /// <summary>
        /// The row index is the part of the control Name after the first underscore: "row_3" gives
        /// 3. A Name with no underscore throws IndexOutOfRangeException, and a non-numeric part
        /// throws FormatException.
        /// </summary>
        internal EntityColumn GetColumnData() {
            anEntityColumn.rowIndex = int.Parse(this.Name.Split('_')[1]);
            return anEntityColumn;
        }

        /// <summary>
        /// Widths of 25 or less are ignored: a drag to 20 changes nothing, while 26 is applied. The
        /// type names the separator, and the column set is the one to the right of it.
        /// </summary>
        public void ChangeColumnWidth(SeperatorType type, double width) {
            if (width <= 25) return;

            switch (type) {
                case SeperatorType.Chk:
                    oc_name.Width = new GridLength(width); break;
                case SeperatorType.Pri:
                    oc_logical.Width = new GridLength(width); break;
                case SeperatorType.Name:
                    oc_type.Width = new GridLength(width); break;
                case SeperatorType.Logical:
                    oc_default.Width = new GridLength(width); break;
                case SeperatorType.DataType:
                    oc_null.Width = new GridLength(width); break;
                case SeperatorType.Default:
                    oc_parent.Width = new GridLength(width); break;
                case SeperatorType.Null:
                    oc_last.Width = new GridLength(width); break;
                case SeperatorType.Auto:
                    oc_Space.Width = new GridLength(width); break;
                default:
                    break;
            }
        }

        internal void setParentKey(YellowLib.KeyboardHook.VKeys key) {
        }

        void sep_name_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Name;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_type.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        void sep_logical_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Logical;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_default.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        void sep_datatype_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.DataType;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_null.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        // Names ucEntityForWindow uses for members of this row.
        internal void SetEntityUserControl(ucEntityForWindow control) => SetParentControl(control);
        /// <summary>
        /// Each of these forwards to the member named after the arrow and adds no behaviour of its
        /// own.
        /// </summary>
        internal void ApplyColumnGeometry(double[] widths) => SetColumnWidthLike(widths);
        /// <summary>
        /// Gives the row a blank column model without redrawing any labels.
        /// </summary>
        internal void createColumnRoot() => anEntityColumn = new EntityColumn();
        internal void SetEntityColumnData(EntityColumn column) => SetDataNamesByEntity(column);
        internal void setFocusChanged(FocusedColumnType type) => SetFocusedColumn(type);
        internal void changeTypeListBy(bool? isChecked) => SetChecked(isChecked);
        internal void changeNameBy(string prefix) => SetName(prefix);
        internal EntityColumn getTableNormalizedColumn() => GetColumnData();
        internal void clearArrow(YellowLib.KeyboardHook.VKeys key) => setParentKey(key);
        internal bool? isCheckedPrimaryKey() => onGetChkIsChecked();

        /// <summary>
        /// Must be set before any cell is entered. Most entry handlers catch the null-reference
        /// error and show it in a message box.
        /// </summary>
        internal void SetParentControl(ucEntityForWindow control) {
            ParentControl = control;
        }

        /// <summary>
        /// Adopts the column and redraws every label from it. isParentKey must already be set,
        /// since it decides between PK and FK marks and is written back onto the column here. For a
        /// column that is not a primary key, the key label is cleared but the row colours are not
        /// touched.
        /// </summary>
        internal void SetDataNamesByEntity(EntityColumn column) {
            YellowLib.SpeedCsl.WriteLine("setDataNamesByEntity");

            anEntityColumn = column;


            if (column.TypeInfo.PrimaryKey) {
                YellowLib.SpeedCsl.WriteLine("isPrimary on");
                // Parent-key marks apply only to primary-key columns. A parent-key row whose
                // column is not a primary key shows an empty key cell, and its column flags are
                // not written.
                if (isParentKey) {
                    YellowLib.SpeedCsl.WriteLine("parentKey on");
                    lbl_pri.Content = "FK";
                    column.isParentKey = true;
                    this.Background = ControlDark;
                    this.Foreground = Bold;

                    if (isIdentityFK) {
                        column.isIdentityFK = true;
                        lbl_pri.Content = "IFK";
                    } else {
                        column.isIdentityFK = false;
                    }
                } else {
                    YellowLib.SpeedCsl.WriteLine("parentKey off");
                    lbl_pri.Content = "PK";
                    this.Background = ControlLight;
                    this.Foreground = RowRowDark;
                }
            } else {
                YellowLib.SpeedCsl.WriteLine("isPrimary off");
                lbl_pri.Content = string.Empty;
            }
            YellowLib.SpeedCsl.WriteLine("Name");
            // Name and Description are used without null checks, so both must be non-null strings.
            lbl_name.Content = column.Name.Replace(" ", "_");
            lbl_logical.Content = column.Description.Replace(" ", "_");

            // Same rule as elsewhere: for example VARCHAR with size on and DefaultSize 50 gives
            // "VARCHAR(50)", and digit without size gives an empty string.
            string DataTypeFinalString = string.Empty;
            YellowLib.SpeedCsl.WriteLine("DataTypeFinalString");
            if (anEntityColumn.TypeInfo.TypeName.UseSize && anEntityColumn.TypeInfo.TypeName.UseDigit) {
                YellowLib.SpeedCsl.WriteLine("size on, digit on");
                DataTypeFinalString = string.Format("{0}({1}, {2})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize, anEntityColumn.TypeInfo.DecimalSize);
            }
            if (anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit) {
                YellowLib.SpeedCsl.WriteLine("size on, digit, off");
                DataTypeFinalString = string.Format("{0}({1})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize);
            }
            if (!anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit) {
                YellowLib.SpeedCsl.WriteLine("size off, digit off");
                DataTypeFinalString = string.Format("{0}", anEntityColumn.TypeInfo.TypeName.Name);
            }
            YellowLib.SpeedCsl.WriteLine("DataTypeFinalString set");
            lbl_datatype.Content = DataTypeFinalString;

            if (column.TypeInfo.AllowNull) {
                YellowLib.SpeedCsl.WriteLine("allow null");
                lbl_null.Content = "NULL";
            } else {
                YellowLib.SpeedCsl.WriteLine("not allow null");
                lbl_null.Content = "";
            }
            YellowLib.SpeedCsl.WriteLine("Default");
            // If Default is null, ToString throws; the catch swallows it and the label keeps its
            // previous text.
            try {
                lbl_default.Content = anEntityColumn.TypeInfo.Default.ToString();
            } catch {
            }
            YellowLib.SpeedCsl.WriteLine("setDataNamesByEntity finish");
            YellowLib.SpeedCsl.WriteLine("identity:" + column.TypeInfo.IdentityProperty.ToString());
            YellowLib.SpeedCsl.WriteLine("start identity");
            // Identity text is written only when identity is on and the row is not a parent key;
            // otherwise the label keeps whatever it showed before.
            try {
                if (column.TypeInfo.IdentityProperty) {
                    YellowLib.SpeedCsl.WriteLine("identity on");
                    if (!isParentKey) {
                        lbl_autoincrement.Content = string.Format("{0}, {1}", anEntityColumn.TypeInfo.Seed, anEntityColumn.TypeInfo.Increment);
                    }
                }
            } catch {
            }
            YellowLib.SpeedCsl.WriteLine("identity end");
        }

        /// <summary>
        /// Returns null when the checkbox is indeterminate.
        /// </summary>
        internal bool? onGetChkIsChecked() {
            return chk.IsChecked;
        }

        internal void onTypeSelectorClose() {
        }

        void sep_default_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Default;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_parent.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        void sep_null_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Null;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_last.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        protected override void OnPreviewKeyDown(System.Windows.Input.KeyEventArgs e) {
        }

        void sep_auto_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            nSepMode = SeperatorType.Auto;
            beforePoint = e.GetPosition(this);
            columnWidth = oc_Space.ActualWidth;
            if (RowMouseDown != null)
                RowMouseDown(this, nSepMode, columnWidth);
        }

        /// <summary>
        /// Opens the name cell: closes edits through the parent and this row, moves the shared
        /// textbox into the name column, hides the label, and loads its text with underscores
        /// turned back into spaces. Keyboard navigation calls it with null arguments. Any exception
        /// is shown in a message box instead of propagating.
        /// </summary>
        private void lbl_name_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                ParentControl.clearAllUC();

                clearEditMode();
                _foucusColumnType = FocusedColumnType.name;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = false;
                Grid.SetColumn(textbox, Grid.GetColumn(lbl_name));
                lbl_name.Visibility = Visibility.Hidden;
                textbox.Text = lbl_name.Content.ToString().Replace("_", " ");
                textbox.Focus();
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, e);
            } catch (Exception ax) {
                MessageBoxResult result = System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        private void textbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
        }

        private void textbox_KeyDown(object sender, KeyEventArgs e) {
        }

        /// <summary>
        /// Opens a cell from code. Data type and identity open as read-only inline views here, not
        /// as dialogs.
        /// </summary>
        internal void SetFocusedColumn(FocusedColumnType type) {
            switch (type) {
                case FocusedColumnType.name:
                    lbl_name_MouseLeftButtonDown(null, null);
                    break;
                case FocusedColumnType.logical:
                    lbl_logical_MouseLeftButtonDown(null, null);
                    break;
                case FocusedColumnType.datatype:
                    selectDataTypeColumn();
                    break;
                case FocusedColumnType.Default:
                    lbl_default_MouseLeftButtonDown(null, null);
                    break;
                case FocusedColumnType.IsNullable:
                    lbl_null_MouseLeftButtonDown(null, null);
                    break;
                case FocusedColumnType.AutoIncrement:
                    selectAutoIncrementColumn();
                    break;
                default:
                    break;
            }
        }

        public FocusedColumnType GetFocusedColumnType() {
            return _foucusColumnType;
        }

        public delegate void previewKeyDownEventHandler(object sender, KeyEventArgs e);
        /// <summary>
        /// Passes keys up to the owner: Return in the name, logical and default cells, Down, Up
        /// except on row 0, and PageUp/PageDown (Prior/Next).
        /// </summary>
        public event previewKeyDownEventHandler previewKeyDown;

        /// <summary>
        /// Moves between cells of this row and passes row-changing keys to the owner. Text cells
        /// move sideways only when the caret is at the edge of the text; read-only cells move at
        /// once.
        /// </summary>
        private void textbox_PreviewKeyDown(object sender, KeyEventArgs e) {

            switch (e.Key) {
                case Key.Return:
                    switch (_foucusColumnType) {
                        case FocusedColumnType.name:
                            if (previewKeyDown != null)
                                previewKeyDown(this, e);
                            break;
                        case FocusedColumnType.logical:
                            if (previewKeyDown != null)
                                previewKeyDown(this, e);
                            break;
                        case FocusedColumnType.Default:
                            if (previewKeyDown != null)
                                previewKeyDown(this, e);
                            break;
                        // Return toggles nullability. When AllowNull is on it goes off and the
                        // text becomes empty. When it is off it goes on, identity is switched off
                        // and its label cleared, and the text becomes "NULL", so a nullable column
                        // never keeps identity here.
                        case FocusedColumnType.IsNullable:
                            if (anEntityColumn.TypeInfo.AllowNull) {
                                anEntityColumn.TypeInfo.AllowNull = false;
                                textbox.Text = "";
                            } else {
                                anEntityColumn.TypeInfo.AllowNull = true;
                                anEntityColumn.TypeInfo.IdentityProperty = false;
                                lbl_autoincrement.Content = "";
                                textbox.Text = "NULL";
                            }
                            break;
                        // Return on the data type or identity cell opens that cell's dialog.
                        case FocusedColumnType.datatype:
                            lbl_datatype_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.AutoIncrement:
                            lbl_autoincrement_MouseLeftButtonDown(null, null);
                            break;
                        default:
                            break;
                    }
                    break;
                case Key.Down:
                    if (previewKeyDown != null)
                        previewKeyDown(this, e);
                    break;
                case Key.Up:
                    // On the first row, Up is swallowed instead of being passed to the owner.
                    int rowIndex = int.Parse(this.Name.Split('_')[1]);
                    if (rowIndex <= 0) break;
                    if (previewKeyDown != null)
                        previewKeyDown(this, e);
                    break;
                case Key.Prior:
                    if (previewKeyDown != null)
                        previewKeyDown(this, e);
                    break;
                case Key.Next:
                    if (previewKeyDown != null)
                        previewKeyDown(this, e);
                    break;
                // Left order: identity to null, null to default, default to data type, data type
                // to logical, logical to name. The name cell is first and does nothing.
                case Key.Left:
                    switch (_foucusColumnType) {
                        case FocusedColumnType.AutoIncrement:
                            lbl_null_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.IsNullable:
                            lbl_default_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.Default:
                            // In a text cell, Left moves to the previous cell only when the caret
                            // is at position 0; otherwise it moves the caret normally.
                            if (textbox.SelectionStart == 0) {
                                selectDataTypeColumn();
                            }
                            break;
                        case FocusedColumnType.datatype:
                            if (textbox.SelectionStart == 0) {
                                lbl_logical_MouseLeftButtonDown(null, null);
                            }
                            break;
                        case FocusedColumnType.logical:
                            if (textbox.SelectionStart == 0) {
                                lbl_name_MouseLeftButtonDown(null, null);
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                // Right order: name, logical, data type (inline view), default, null, identity.
                // The identity cell is last and stays put.
                case Key.Right:
                    switch (_foucusColumnType) {
                        case FocusedColumnType.name:
                            // In a text cell, Right moves to the next cell only when the caret is
                            // past the last character.
                            if (textbox.SelectionStart == textbox.Text.Length) {
                                lbl_logical_MouseLeftButtonDown(null, null);
                            }
                            break;
                        case FocusedColumnType.logical:
                            if (textbox.SelectionStart == textbox.Text.Length) {
                                selectDataTypeColumn();
                            }
                            break;
                        case FocusedColumnType.datatype:
                            lbl_default_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.Default:
                            if (textbox.SelectionStart == textbox.Text.Length) {
                                lbl_null_MouseLeftButtonDown(null, null);
                            }
                            break;
                        case FocusedColumnType.IsNullable:
                            selectAutoIncrementColumn();
                            break;
                        case FocusedColumnType.AutoIncrement:
                            break;
                        default:
                            break;
                    }
                    break;
                case Key.Tab:
                    // Marking Tab handled keeps focus inside this row. Clearing the selection
                    // stops the old selection from being carried along.
                    e.Handled = true;
                    textbox.Select(0, 0);
                    // Tab moves to the next cell. Unlike Right, Tab from the logical cell opens
                    // the type selector dialog, and Tab from the null cell opens the identity
                    // dialog.
                    switch (_foucusColumnType) {
                        case FocusedColumnType.name:
                            lbl_logical_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.logical:
                            lbl_datatype_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.datatype:
                            lbl_default_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.Default:
                            lbl_null_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.IsNullable:
                            lbl_autoincrement_MouseLeftButtonDown(null, null);
                            break;
                        case FocusedColumnType.AutoIncrement:
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the logical-name cell the same way as the name cell, with underscores turned back
        /// into spaces. Focus is set before the text is loaded.
        /// </summary>
        private void lbl_logical_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                ParentControl.clearAllUC();

                clearEditMode();
                _foucusColumnType = FocusedColumnType.logical;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = false;
                Grid.SetColumn(textbox, Grid.GetColumn(lbl_logical));
                lbl_logical.Visibility = Visibility.Hidden;
                textbox.Focus();
                textbox.Text = lbl_logical.Content.ToString().Replace("_", " ");
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, e);
            } catch (Exception ax) {
                MessageBoxResult result = System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Shows the data type as a read-only inline cell without opening the selector. Parent-key
        /// rows are skipped.
        /// </summary>
        private void selectDataTypeColumn() {
            if (isParentKey) return;
            try {
                ParentControl.clearAllUC();

                clearEditMode();
                _foucusColumnType = FocusedColumnType.datatype;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = true;
                Grid.SetColumn(textbox, Grid.GetColumn(lbl_datatype));
                lbl_datatype.Visibility = Visibility.Hidden;
                textbox.Focus();
                textbox.Text = lbl_datatype.Content.ToString().Replace("_", " ");
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, null);
            } catch (Exception ax) {
                System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Shows the identity text as a read-only inline cell without opening the dialog.
        /// Parent-key rows are skipped.
        /// </summary>
        private void selectAutoIncrementColumn() {
            if (isParentKey) return;
            try {
                ParentControl.clearAllUC();

                clearEditMode();
                _foucusColumnType = FocusedColumnType.AutoIncrement;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = true;
                Grid.SetColumn(textbox, Grid.GetColumn(lbl_autoincrement));
                lbl_autoincrement.Visibility = Visibility.Hidden;
                bool CheckFocus = textbox.Focus();
                textbox.Text = lbl_autoincrement.Content.ToString().Replace("_", " ");
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, null);
            } catch (Exception ax) {
                System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Closes any open edit, marks data type as the open cell, and opens the selector at the
        /// label's top-left corner in screen coordinates. The label stays visible and the textbox
        /// is not shown here.
        /// </summary>
        private void lbl_datatype_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                ParentControl.clearAllUC();
                clearEditMode();
                _foucusColumnType = FocusedColumnType.datatype;

                Point positionOfThis = lbl_datatype.PointToScreen(new Point(0, 0));
                showDataTypeSelectorWindow(positionOfThis);
            } catch (Exception ax) {
                MessageBoxResult result = System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Closes the parent's current selector and replaces it, so only one selector is open at a
        /// time; the parent's dataTypeFrm must already be non-null. Screen coordinates are cast to
        /// int, so 120.7 becomes 120. The row and the column are handed over before Show, and
        /// InitForm runs after Show.
        /// </summary>
        private void showDataTypeSelectorWindow(Point selectionPosition) {
            ParentControl.dataTypeFrm.Close();
            ParentControl.dataTypeFrm = new frmDataTypeSelector();
            ParentControl.dataTypeFrm.SetDatabaseType(dbtype);
            ParentControl.dataTypeFrm.Location = new System.Drawing.Point((int)selectionPosition.X, (int)selectionPosition.Y);
            ParentControl.dataTypeFrm.SetRowForWindow(this);
            ParentControl.dataTypeFrm.GetAnEntityColumn(ref anEntityColumn);
            ParentControl.dataTypeFrm.Show();
            ParentControl.dataTypeFrm.InitForm();
        }

        /// <summary>
        /// Redraws the data type cell from the column after its type has changed. The textbox is
        /// left visible, read-only and focused over the data type column, with the same text as the
        /// label.
        /// </summary>
        public void updateByColumnData() {
            clearEditMode();
            _foucusColumnType = FocusedColumnType.datatype;
            string DataTypeFinalString = string.Empty;
            if (anEntityColumn.TypeInfo.TypeName.UseSize && anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1}, {2})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize, anEntityColumn.TypeInfo.DecimalSize);
            if (anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize);
            if (!anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}", anEntityColumn.TypeInfo.TypeName.Name);

            textbox.Text = DataTypeFinalString;
            lbl_datatype.Content = DataTypeFinalString;

            lbl_datatype.Visibility = Visibility.Visible;
            textbox.Visibility = Visibility.Visible;
            Grid.SetColumn(textbox, Grid.GetColumn(lbl_datatype));
            textbox.IsReadOnly = true;
            textbox.Focus();

            SpeedCsl.WriteLine(DataTypeFinalString);

            // Decides whether identity is kept. "DECIMAL" lowercases to "decimal", found at index
            // 0, so the type is accepted and the identity label is cleared unless identity is on.
            // "INT" matches no test, so identity is forced off and the label reads "NOT ALLOWED".
            if (anEntityColumn.TypeInfo.TypeName.Name.ToLower().IndexOf("decimal") >= 0 ||
                anEntityColumn.TypeInfo.TypeName.Name.ToLower().IndexOf("number") > 0 ||
                anEntityColumn.TypeInfo.TypeName.Name.ToLower().IndexOf("float") >= 0) {
                _hasDigitSizeDataType = true;
                if (!anEntityColumn.TypeInfo.IdentityProperty) {
                    lbl_autoincrement.Content = string.Empty;
                }
            } else {
                _hasDigitSizeDataType = false;
                anEntityColumn.TypeInfo.IdentityProperty = false;
                lbl_autoincrement.Content = "NOT ALLOWED";
            }
        }

        private void afterChangeViewNotify() {
        }

        /// <summary>
        /// Opens the default cell. Its text is loaded as shown, without turning underscores back
        /// into spaces as the name and logical cells do. Parent-key rows are skipped.
        /// </summary>
        private void lbl_default_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (isParentKey) return;
            try {
                ParentControl.clearAllUC();
                clearEditMode();
                _foucusColumnType = FocusedColumnType.Default;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = false;
                Grid.SetColumn(textbox, Grid.GetColumn(lbl_default));
                lbl_default.Visibility = Visibility.Hidden;
                textbox.Text = lbl_default.Content.ToString();
                bool CheckFocus = textbox.Focus();
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, e);
            } catch (Exception ax) {
                MessageBoxResult result = System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Opens the null cell as read-only. Its text comes from AllowNull in the model, not from
        /// the label: "NULL" or empty. Parent-key rows are skipped.
        /// </summary>
        private void lbl_null_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (isParentKey) return;
            try {
                ParentControl.clearAllUC();

                clearEditMode();
                _foucusColumnType = FocusedColumnType.IsNullable;

                textbox.Visibility = Visibility.Visible;
                textbox.IsReadOnly = true;

                Grid.SetColumn(textbox, Grid.GetColumn(lbl_null));
                lbl_null.Visibility = Visibility.Hidden;

                if (anEntityColumn.TypeInfo.AllowNull) {
                    textbox.Text = "NULL";
                } else {
                    textbox.Text = "";
                }

                textbox.Focus();
                textbox.SelectAll();

                if (EntityDataUpdated != null)
                    EntityDataUpdated(this, e);
            } catch (Exception ax) {
                MessageBoxResult result = System.Windows.MessageBox.Show(ax.Message);
            }
            eventOnOff = true;
        }

        /// <summary>
        /// Hides the identity label, shows the read-only textbox over its cell, and opens the
        /// identity dialog at the label's screen position. Parent-key rows are skipped.
        /// </summary>
        private void lbl_autoincrement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (isParentKey) return;

            ParentControl.clearAllUC();
            clearEditMode();
            _foucusColumnType = FocusedColumnType.AutoIncrement;
            SpeedCsl.WriteLine(_foucusColumnType.ToString());

            textbox.IsReadOnly = true;
            lbl_autoincrement.Visibility = Visibility.Hidden;

            textbox.Visibility = Visibility.Visible;
            textbox.IsReadOnly = true;

            Grid.SetColumn(textbox, Grid.GetColumn(lbl_autoincrement));

            Point positionOfThis = lbl_autoincrement.PointToScreen(new Point(0, 0));
            showIdentitySettingWindow(positionOfThis);
        }

        /// <summary>
        /// Same pattern as the type selector: the parent's previous identity dialog is closed and
        /// replaced, and the row and column are handed over by ref before Show and InitForm.
        /// </summary>
        private void showIdentitySettingWindow(Point selectionPosition) {
            ParentControl.identityFrm.Close();
            ParentControl.identityFrm = new frmIdentityConfig();

            ParentControl.identityFrm.Location = new System.Drawing.Point((int)selectionPosition.X, (int)selectionPosition.Y);
            ParentControl.identityFrm.SetRowForWindow(this);
            ParentControl.identityFrm.GetAnEntityColumn(ref anEntityColumn);
            ParentControl.identityFrm.Show();
            ParentControl.identityFrm.InitForm();
            afterChangeViewNotify();
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
        }

        /// <summary>
        /// Clicking the key cell toggles the primary key. Turning it on also forces NOT NULL and
        /// clears the null label. Turning it off restores the plain row colours but leaves
        /// AllowNull as it is. Parent-key rows are skipped.
        /// </summary>
        private void lbl_pri_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if (isParentKey) return;
            if (anEntityColumn.TypeInfo.PrimaryKey) {
                anEntityColumn.TypeInfo.PrimaryKey = false;
                lbl_pri.Content = string.Empty;
                this.Background = RowBackground;
                this.Foreground = ControlLightRow;
            } else {
                anEntityColumn.TypeInfo.PrimaryKey = true;
                anEntityColumn.TypeInfo.AllowNull = false;
                lbl_pri.Content = "PK";
                lbl_null.Content = "";
                this.Background = ControlLight;
                this.Foreground = RowRowDark;
            }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name, logging each name it checks. A miss returns
        /// a DataType with an empty name instead of null.
        /// </summary>
        DataType GetDataTypeByName(string name) {
            foreach (DataType type in _dataTypes) {
                YellowLib.SpeedCsl.WriteLine(type.Name);
                if (type.Name == name) return type;
            }
            return new DataType(string.Empty);
        }

        /// <summary>
        /// Applies a type chosen in a dialog to this row. It has the same steps as
        /// UpdateDataTypeByUserDataType, but it is gated on the row not being a parent key instead
        /// of on the checkbox.
        /// </summary>
        internal void SetKeyFromWindow(usefulDataType usefulDataType) {
            if (isParentKey) return;
            anEntityColumn.TypeInfo.TypeName = GetDataTypeByName(usefulDataType.TypeName);
            anEntityColumn.TypeInfo.PrimaryKey = usefulDataType.isPrimary;
            anEntityColumn.TypeInfo.Increment = usefulDataType.increment;
            anEntityColumn.TypeInfo.Seed = usefulDataType.seed;
            anEntityColumn.TypeInfo.IdentityProperty = usefulDataType.isIdentity;
            anEntityColumn.TypeInfo.DefaultSize = usefulDataType.width;
            anEntityColumn.TypeInfo.DecimalSize = usefulDataType.scale;

            if (usefulDataType.isPrimary) lbl_pri.Content = "PK"; else lbl_pri.Content = string.Empty;

            if (usefulDataType.isIdentity) {
                if (!_isParentKey)
                    lbl_autoincrement.Content = string.Format("{0}, {1}", usefulDataType.seed, usefulDataType.increment);
            } else {
                lbl_autoincrement.Content = string.Empty;
            }

            if (usefulDataType.isNull) lbl_null.Content = "NULL"; else lbl_null.Content = string.Empty;

            string DataTypeFinalString = string.Empty;

            if (anEntityColumn.TypeInfo.TypeName.UseSize && anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1}, {2})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize, anEntityColumn.TypeInfo.DecimalSize);
            if (anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}({1})", anEntityColumn.TypeInfo.TypeName.Name, anEntityColumn.TypeInfo.DefaultSize);
            if (!anEntityColumn.TypeInfo.TypeName.UseSize && !anEntityColumn.TypeInfo.TypeName.UseDigit)
                DataTypeFinalString = string.Format("{0}", anEntityColumn.TypeInfo.TypeName.Name);

            lbl_datatype.Content = DataTypeFinalString;
            SpeedCsl.WriteLine(DataTypeFinalString);
        }

        /// <summary>
        /// Tells the parent about every checkbox click, with no state kept here.
        /// </summary>
        private void chk_Click(object sender, RoutedEventArgs e) {
            ParentControl.OnCheckBoxChanged();
        }

        /// <summary>
        /// Clicking the open textbox repeats the cell's action. It reopens the type selector or the
        /// identity dialog, and toggles NULL the same way as Return does. The default cell keeps
        /// normal text clicks.
        /// </summary>
        private void textbox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            switch (_foucusColumnType) {
                case FocusedColumnType.datatype:
                    lbl_datatype_MouseLeftButtonDown(null, null);
                    break;
                case FocusedColumnType.Default:
                    break;
                case FocusedColumnType.IsNullable:
                    if (anEntityColumn.TypeInfo.AllowNull) {
                        anEntityColumn.TypeInfo.AllowNull = false;
                        textbox.Text = "";
                    } else {
                        anEntityColumn.TypeInfo.AllowNull = true;
                        anEntityColumn.TypeInfo.IdentityProperty = false;
                        lbl_autoincrement.Content = "";
                        textbox.Text = "NULL";
                    }
                    break;
                case FocusedColumnType.AutoIncrement:
                    lbl_autoincrement_MouseLeftButtonDown(null, null);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Commits any open edit first, then deletes the row through the parent. Parent-key rows
        /// are never deleted here. A confirmation is asked only when the name or description is
        /// non-empty, and answering No cancels.
        /// </summary>
        private void lbl_empty_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            clearEditMode();
            if (isParentKey) return;

            if (anEntityColumn.Name != string.Empty || anEntityColumn.Description != string.Empty) {
                if (MessageBox.Show("WARN! Are you sure to delete column ? : " + anEntityColumn.Name,
                    "Warn!",
                    MessageBoxButton.YesNo) == MessageBoxResult.No) return;
            }

            ParentControl.deleteCurrentRow(this, true);
        }

    }
}
