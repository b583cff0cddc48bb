/*
 * Code-behind of the entity box: fields for its named XAML elements, the mouse and key handlers
 * that switch column cells between display and edit, and the members the canvas and other pieces
 * call. Editing is driven by flags on the bound EntityColumn and Entity, such as IsNameEditing.
 * The handlers set or clear a flag, and an editor that becomes visible takes focus through
 * CellEditor_IsVisibleChanged. The rest turns _EntityInfo into text: class code through
 * GetJoinCode, SQL statements through GetClassSQL, and a joined SELECT over the parent tables
 * through GetJoinSQL, whose join conditions come from the canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using YellowLib;

namespace YellowUI.objects
{
    // Elements of ucEntity.xaml (connected by the glue in ucEntity.6.xaml.cs) and the handlers it wires.
    public partial class ucEntity
    {
        private bool _contentLoaded;
        internal Border brd, brdTitle, tbNameAndLogical, tableheader1, tableheader2, tableheader3, tableheader4, tableheader5, tableheader6, tableheader7, tableheader8, tableheader9;
        internal RowDefinition row1def1, row1def2, row2def, row3def;
        internal ColumnDefinition col1def, col2def, col3def, col_1def, col_2def;
        internal ColumnDefinition table_head_col1, table_head_col2, table_head_col3, table_head_col4, table_head_col5, table_head_col6, table_head_col7, table_head_col8, table_head_col9;
        internal Label tbTableName, lblCountLabel, lblEntityGroupName, lblMode;
        internal Label lblHeaderName, lblHeaderLogicalName, lblHeaderMemo, lblHeaderDataType, lblHeaderDefault, lblHeaderNull, lblHeaderIdentity, lblHeaderDelete;
        internal Grid viewTableName, tableAndColHeaderGrid;
        internal TextBox txtTableName, txtLogicalName;
        internal Image btnClose, btnEdit;
        internal CheckBox chkHeader;
        internal ScrollViewer scrollviewer1;
        internal ItemsControl ColumnsItemsControl;
        internal Canvas columCanvas;

        /// <summary>
        /// Error messages of this box; the canvas reads them through err_messages.
        /// </summary>
        List<string> errors = new List<string>();
        bool _isBlinking;
        bool IsSecondColors;
        string msgEntityNameMissing = "Entity name is missing.";
        /// <summary>
        /// Format string: {0} is the column name and {1} the entity name.
        /// </summary>
        string msgIdentityIncrement = "Error>> Identity increment of column '{0}' in entity '{1}' must be at least 1";
        string msgPrimaryKeyType = "A primary key cannot have this data type.";

        /// <summary>
        /// As a preview handler it runs before any inner element sees the press, so any left press
        /// on the box stops the error blinking.
        /// </summary>
        private void UserControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => ERRORCHECK_blinkStop();
        // Up, Drop (AllowDrop is off), wheel and the scroll viewer's events need nothing: the canvas drags the box, the viewer scrolls itself.
        private void UserControl_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        /// <summary>
        /// Only a double click inside the first grid row (row1def1) opens the table name editor;
        /// e.g. with that row 30 high, a click at Y 12 edits the name and one at Y 40 does nothing
        /// here.
        /// </summary>
        private void UserControl_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) { if (e.GetPosition(this).Y < row1def1.ActualHeight) _EntityInfo.IsTableNameEditing = true; }
        /// <summary>
        /// The mark overlay follows the box's width, so marks drawn on it can span the whole box.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e) => columCanvas.Width = ActualWidth;
        private void UserControl_Drop(object sender, DragEventArgs e) { }
        private void UserControl_MouseWheel(object sender, MouseWheelEventArgs e) { }
        private void lblCountLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => CorrectTableSizeByString();
        /// <summary>
        /// Each press flips the editing-mode flag of the entity.
        /// </summary>
        private void lblMode_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => _EntityInfo.isEntityEditingModeNow = !_EntityInfo.isEntityEditingModeNow;
        /// <summary>
        /// Marking the preview event handled also marks the matching bubbling press handled, so the
        /// hosting SpeedObj does not raise onElementClicked for this click.
        /// </summary>
        private void btnEdit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { ShowEntityEditWindow(); e.Handled = true; }
        private void scrollviewer1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void scrollviewer1_ScrollChanged(object sender, ScrollChangedEventArgs e) { }
        /// <summary>
        /// The press on the scroll bar track is marked handled, so it travels no further up the
        /// tree.
        /// </summary>
        private void PART_Track_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => e.Handled = true;

        // Cell clicks open the cell's editor, like tbDefault_MouseLeftButtonDown.
        private void tbName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsNameEditing = true);
        private void tbMemo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsDescriptionEditing = true);
        private void tbDataType_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsDataTypeEditing = true);
        /// <summary>
        /// Leaving an editor closes it; EndCellEdit finds the column through the editor's
        /// DataContext.
        /// </summary>
        private void txtMemo_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDescriptionEditing = false);
        private void txtDataType_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDataTypeEditing = false);
        private void txtDefault_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDefaultValueEditing = false);
        private void txtDataType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the type selector only for a column whose ParentColumnID is empty; for
            // any other column, Enter just closes the editor.
            if (e.Key == Key.Enter && sender is FrameworkElement f && f.DataContext is EntityColumn c && string.IsNullOrEmpty(c.ParentColumnID)) ShowDataTypeSelector(c);
            // The selector is modal, so this runs only after it has closed, and the editor closes
            // once the dialog has returned.
            if (e.Key == Key.Enter || e.Key == Key.Escape) EndCellEdit(sender, x => x.IsDataTypeEditing = false);
        }

        // Type, size and decimals of the column from frmDataTypeSelector; the cell shows the result.
        void ShowDataTypeSelector(EntityColumn column)
        {
            // enumFrm is one shared form; before each modal showing it is set up for this database
            // type, this box and the edited column.
            enumFrm.SetDatabaseType(Dbtype);
            enumFrm.SetEntitySource(this);
            enumFrm.SetEditedColumn(ref column);
            enumFrm.ShowDialog();
            // After the dialog returns, the cell text is rebuilt from TypeInfo and a TypeInfo
            // change notice refreshes the bindings to it.
            column.DataTypeString = column.TypeInfo.ToString();
            column.IsDataTypeEditing = false;
            column.OnPropertyChangedInternal(nameof(EntityColumn.TypeInfo));
        }

        // A cell editor takes the keyboard when its flag shows it (a click or a key moved the edit there).
        void WireCellEditors(object row)
        {
            // Only TextBoxes that are direct children of the panel inside the row Border are
            // wired; a row built any other way wires nothing.
            foreach (var box in ((row as Border)?.Child as Panel)?.Children.OfType<TextBox>() ?? Enumerable.Empty<TextBox>())
            {
                // Removing before adding keeps one subscription when the same row is wired more
                // than once.
                box.IsVisibleChanged -= CellEditor_IsVisibleChanged;
                box.IsVisibleChanged += CellEditor_IsVisibleChanged;
            }
        }
        void CellEditor_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the hidden-to-visible change acts; focus and select-all are queued at Input
            // priority so they run after the visibility change has been processed.
            if ((bool)e.NewValue && sender is TextBox box)
                box.Dispatcher.BeginInvoke(new System.Action(() => { box.Focus(); box.SelectAll(); }), System.Windows.Threading.DispatcherPriority.Input);
        }
        private void txtDefault_KeyDown(object sender, KeyEventArgs e) { if (e.Key == Key.Enter || e.Key == Key.Escape) EndCellEdit(sender, c => c.IsDefaultValueEditing = false); }

        private void BeginCellEdit(object sender, MouseButtonEventArgs e, System.Action<EntityColumn> edit)
        {
            // Starting a cell edit first closes the table name editor and refreshes its display
            // text.
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                edit(column);
                // Keyboard focus moves to the clicked element later, at Input priority, after the
                // flag change has taken effect.
                element.Dispatcher.BeginInvoke(new System.Action(() => Keyboard.Focus(element)), System.Windows.Threading.DispatcherPriority.Input);
            }
            // The press is marked handled even when the sender has no EntityColumn, so it does not
            // bubble on to the hosting box.
            e.Handled = true;
        }

        private static void EndCellEdit(object sender, System.Action<EntityColumn> end)
        {
            // Static, because it needs no box state; a sender whose DataContext is not an
            // EntityColumn is ignored.
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column) end(column);
        }

        // Edits this entity in FrmEntityEdit and takes the edited entity back.
        internal void ShowEntityEditWindow()
        {
            var frm = new FrmEntityEdit();
            frm.SetDatabaseType(Dbtype);
            frm.SetCanvas(_parentCanvas);
            // _EntityInfo is passed by ref, so the form may replace the reference this box holds.
            frm.LoadEntity(ref _EntityInfo);
            frm.ShowDialog();
            // If SaveChanged is false, the entity stays as it was.
            if (!frm.SaveChanged) return;
            _EntityInfo = frm.BuildEntity();
            // Setting null first makes every binding re-evaluate, even when the built entity turns
            // out to be the same instance; RefreshEntity does the same.
            DataContext = null;
            DataContext = _EntityInfo;
        }

        // Members the other pieces call under these names.
        TextBox activeTextBox;  // the cell editor that had keyboard focus last
        /// <summary>
        /// Recorded in the preview phase, so any TextBox in the box is noted as it is about to take
        /// focus, before its own handlers run.
        /// </summary>
        protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) { base.OnPreviewGotKeyboardFocus(e); if (e.NewFocus is TextBox box) activeTextBox = box; }
        TextBox CessBox => activeTextBox;
        // The open editor of the focused row (only the edited cell's TextBox is visible), else the last one.
        TextBox txtName => FindOpenEditor(Keyboard.FocusedElement as DependencyObject) ?? activeTextBox;
        /// <summary>
        /// Depth-first search of the visual tree: returns the first visible TextBox below parent
        /// (parent itself is not tested), or null.
        /// </summary>
        static TextBox FindOpenEditor(DependencyObject parent)
        {
            // The parent null test covers the case where keyboard focus is outside WPF or on an
            // element that is not a DependencyObject.
            for (int i = 0; parent != null && i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(parent, i);
                if (child is TextBox box && box.IsVisible) return box;
                var found = FindOpenEditor(child);
                if (found != null) return found;
            }
            return null;
        }
        void FocusBindNextDescription() => FocusActiveTextBox();
        internal void setStructureSelectedItem(bool? isChecked) => SetAllChecked(isChecked);
        public event System.Action<int, int, string> ProgressUpdated;  // column count, rows loaded, text
        int _ProgressLoadCount;
        bool IsKeyColumnLoading, IsLineXMLLoading, isInitialized;
        // The box's height follows its rows after a key moved or added one.
        ucEntity _freezer => this;
        System.Threading.Tasks.Task FreezeAsync(string entityName) => _parentCanvas.FitHeightEntityAsync(entityName);
        void lblDelete_PreviewMouseDown(object sender, MouseButtonEventArgs e, bool fromKeyboard) => lblDelete_MouseLeftButtonDown(sender, e);
        /// <summary>
        /// A new column opens with its name editor on, so its name can be typed at once.
        /// </summary>
        void PlusButtonInsertField() => _EntityInfo.ColumnList.Add(new EntityColumn { Name = string.Empty, Description = string.Empty, IsNameEditing = true });
        // An entity always shows at least one (empty) row.
        void addSampleRow() { if (_EntityInfo.ColumnList.Count == 0) PlusButtonInsertField(); }
        /// <summary>
        /// A type name that is not in DataTypeList gives a new DataType with that name instead of
        /// null.
        /// </summary>
        DataType GetGlobalTypeFromTypeName(string name) => DataTypeList.FirstOrDefault(t => t.Name == name) ?? new DataType(name);
        void RefreshColumnList() => ColumnsItemsControl.Items.Refresh();
        void RefreshEntity() { DataContext = null; DataContext = _EntityInfo; }
        /// <summary>
        /// A named box overrides the entity's ObjectName with its own Name, so lookups by thumb
        /// name still find the replaced entity; an unnamed box keeps the entity's own value.
        /// </summary>
        System.Threading.Tasks.Task setEntityInfo(Entity entity) { _EntityInfo = entity; if (!string.IsNullOrEmpty(Name)) entity.ObjectName = Name; RefreshEntity(); return System.Threading.Tasks.Task.CompletedTask; }
        System.Threading.Tasks.Task LoadEntityAsync() { RefreshEntity(); return System.Threading.Tasks.Task.CompletedTask; }

        // Members the canvas calls under these names.
        internal void SetTheme(Theme t) => ChangeTheme(t);
        /// <summary>
        /// An unknown columnId passes a null name to GettopOfTargetPK.
        /// </summary>
        internal double GetColumnYPosition(string columnId) => GettopOfTargetPK(_EntityInfo.ColumnList.FirstOrDefault(c => c.ID == columnId)?.Name);
        /// <summary>
        /// A menu key such as "csToClipBoard" loses the "ToClipBoard" suffix and becomes "cs"
        /// before GetJoinCode maps it.
        /// </summary>
        internal string cce96b25c0549cf658f643170e2ebd955(string language) => GetJoinCode(language.Replace("ToClipBoard", string.Empty));
        internal string DtName => _EntityInfo.Name;
        internal List<string> err_messages => errors;
        internal bool isRowChecked() => _EntityInfo.ColumnList.Any(c => c.IsChecked);
        internal void SetUsefulDataType(usefulDataType type) => SaveEntityColumnChanged(type);
        internal void ClearHighlight() => ERRORCHECK_blinkStop();
        internal void ThreadStop() => _blinktimer.Stop();
        /// <summary>
        /// The stored A, R, G and B bytes become a WPF colour for the border background.
        /// </summary>
        internal void SetFills(CanvasColor cc) => brd.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(cc.A, cc.R, cc.G, cc.B));
        // Columns left without a name are dropped (the box keeps at least one row).
        internal void RemoveEmptyColumns()
        {
            // The matches are copied first, because removing from a list while enumerating it
            // throws. The count is checked before each removal: three unnamed columns and no named
            // ones go 3 to 2 to 1, and the last one is kept.
            foreach (var column in _EntityInfo.ColumnList.Where(c => string.IsNullOrEmpty(c.Name)).ToList())
                if (_EntityInfo.ColumnList.Count > 1) _EntityInfo.ColumnList.Remove(column);
        }

        // Code of the entity in the language the canvas menu names (its keys differ from GetEntityCoding's).
        internal string GetJoinCode(string language)
        {
            switch (language)
            {
                // Only cs, cpp and fSharp are renamed to GetEntityCoding's keys; any other key not
                // handled below goes to it unchanged.
                case "cs": return GetEntityCoding("c#");
                case "cpp": return GetEntityCoding("c++");
                case "fSharp": return GetEntityCoding("fsharp f#");
                // The menu also offers PHP, Python and JSON, which GetEntityCoding has no branch for.
                case "php": return CodeLines("/** " + _EntityInfo.Description + " */", "class " + _EntityInfo.Name + " {", "}",
                    c => "    public " + YellowLib.DataTypeForCoding.GetPhpDataType(c.TypeInfo.TypeName.Name) + " $" + c.Name + ";  // " + c.Description);
                // The decorator and the class line share one head string joined by a newline; a
                // null tail adds no closing line.
                case "python": return CodeLines("# " + _EntityInfo.Description, "@dataclass" + Environment.NewLine + "class " + _EntityInfo.Name + ":", null,
                    c => "    " + c.Name + ": " + YellowLib.DataTypeForCoding.GetPythonDataType(c.TypeInfo.TypeName.Name) + "  # " + c.Description);
                // One sample value per column, joined by a comma and newline, so the last entry
                // has no trailing comma; e.g. columns id and name give two lines inside the
                // braces.
                case "json": return "{" + Environment.NewLine + string.Join("," + Environment.NewLine, _EntityInfo.ColumnList.Select(c =>
                    "    \"" + c.Name + "\": " + YellowLib.DataTypeForCoding.GetJsonSampleValue(c.TypeInfo.TypeName.Name))) + Environment.NewLine + "}";
                default: return GetEntityCoding(language);
            }
        }

        /// <summary>
        /// Lines in order: comment, head, one line per column, then the tail unless it is null.
        /// </summary>
        string CodeLines(string comment, string head, string tail, Func<EntityColumn, string> line)
            => string.Join(Environment.NewLine, new[] { comment, head }.Concat(_EntityInfo.ColumnList.Select(line)).Concat(tail == null ? new string[0] : new[] { tail }));

        // Members the canvas calls on an entity box.
        internal bool GetIsKeyUpDown() => _isEditingRowNow || _EntityInfo.IsTableNameEditing || _EntityInfo.ColumnList.Any(c => c.IsNameEditing || c.IsDescriptionEditing
            || c.IsDataTypeEditing || c.IsDefaultValueEditing || c.IsNullEditing || c.IsIdentityEditing || c.IsParentKeyEditing);

        // Ends every editor of the box.
        internal void SendCommandSetMode()
        {
            // Every column edit flag is cleared, including Null, Identity and ParentKey, along
            // with the table name editor.
            _EntityInfo.IsTableNameEditing = false;
            foreach (var c in _EntityInfo.ColumnList)
                c.IsNameEditing = c.IsDescriptionEditing = c.IsDataTypeEditing = c.IsDefaultValueEditing = c.IsNullEditing = c.IsIdentityEditing = c.IsParentKeyEditing = false;
            // Refreshed after the flags are cleared, so the title shows the final name.
            _EntityInfo.UpdateTableDisplayText();
        }

        // NameTypeOnly shows name and type only; every other style shows all cells.
        internal System.Threading.Tasks.Task SetEntityStyle(EntityViewStyle style)
        {
            // NameTypeOnly sets header columns 4, 6, 7 and 8 to zero width; any other style gives
            // column 4 a star width back and 6, 7 and 8 fixed widths of 60, 40 and 60.
            _entityViewStyle = style;
            bool brief = style == EntityViewStyle.NameTypeOnly;
            table_head_col4.Width = brief ? new GridLength(0) : new GridLength(1, GridUnitType.Star);
            table_head_col6.Width = new GridLength(brief ? 0 : 60);
            table_head_col7.Width = new GridLength(brief ? 0 : 40);
            table_head_col8.Width = new GridLength(brief ? 0 : 60);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        // The parents' key columns are the keys this entity can take; the colours follow (a child is drawn in the secondary colours).
        internal System.Threading.Tasks.Task LoadParentEntities(System.Collections.ObjectModel.ObservableCollection<Entity> parents)
        {
            // Key columns are taken only from Identifying relations, over every parent in the
            // list; an empty list leaves parentPKList empty.
            _EntityInfo.ParentEntityList = parents;
            parentPKList = parents.SelectMany(p => p.getPKList(RefLineType.Identifying)).ToList();
            SetTheme();
            return System.Threading.Tasks.Task.CompletedTask;
        }
        /// <summary>
        /// The returned task is dropped; LoadParentEntities does its work synchronously and returns
        /// a completed task.
        /// </summary>
        internal void SearchReferencingTables() => LoadParentEntities(_parentCanvas.getParentEntityList(_EntityInfo.Name));
        internal void RefreshForeignKeys() => UpdateHeightThreadEntity();
        /// <summary>
        /// Null data or an empty base name keeps the current name; the box re-binds either way.
        /// </summary>
        internal void ConvertToControl(SpeedObjDataSaveList data) { if (!string.IsNullOrEmpty(data?.BaseEntityName)) _EntityInfo.Name = data.BaseEntityName; RefreshEntity(); }
        string _connString, _dbProvider;  // the database the restored table came from
        internal void SetConnectionInformation(string connString, string dbProvider) { _connString = connString; _dbProvider = dbProvider; }
        // marks drawn over the rows
        internal void clearlabelStartTerms() => columCanvas.Children.Clear();
        internal string c3d85f42af78837fa5bc04a91103cff3b() => GetDictionaryLayout();
        /// <summary>
        /// The CREATE TABLE statement of this entity.
        /// </summary>
        internal string c21ca2c7c8b0ddb9be5248623ec151ae6() => GetClassSQL(DDLDMLType.CREATE);

        // SQL of the table from its columns; values are parameters (@name, :name on Oracle), rows are found by the primary key.
        internal string GetClassSQL(DDLDMLType type)
        {
            // Parameters are prefixed with ":" for the two Oracle types and "@" for every other
            // database.
            string t = _EntityInfo.Name, nl = Environment.NewLine, p = Dbtype == DatabaseType.Oracle8 || Dbtype == DatabaseType.Oracle9i10g11g ? ":" : "@";
            // Columns without a name are left out of every statement.
            var cols = _EntityInfo.ColumnList.Where(c => !string.IsNullOrEmpty(c.Name)).ToList();
            var keys = cols.Where(c => c.TypeInfo.PrimaryKey).ToList();
            // With no primary key, the first named column serves as the key for WHERE; e.g.
            // columns id and name without keys give "WHERE id = @id". With no named columns the
            // WHERE list is empty.
            if (keys.Count == 0) keys = cols.Take(1).ToList();
            string where = string.Join(" AND ", keys.Select(c => $"{c.Name} = {p}{c.Name}"));
            switch (type)
            {
                case DDLDMLType.CREATE:
                    // NOT NULL is added unless the column allows null and is not a primary key, so
                    // a nullable key column still gets NOT NULL; DEFAULT is added only when a
                    // default text is set.
                    var lines = cols.Select(c => $"    {c.Name} {c.TypeInfo}{IdentitySQL(c)}{(c.TypeInfo.AllowNull && !c.TypeInfo.PrimaryKey ? "" : " NOT NULL")}{(string.IsNullOrEmpty(c.TypeInfo.Default) ? "" : " DEFAULT " + c.TypeInfo.Default)}").ToList();
                    // The constraint lists only columns marked as primary key, never the
                    // first-column fallback used for WHERE, and is named "PK_" plus the table
                    // name.
                    if (cols.Any(c => c.TypeInfo.PrimaryKey)) lines.Add($"    CONSTRAINT PK_{t} PRIMARY KEY ({string.Join(", ", cols.Where(c => c.TypeInfo.PrimaryKey).Select(c => c.Name))})");
                    return $"CREATE TABLE {t} ({nl}{string.Join("," + nl, lines)}{nl});";
                case DDLDMLType.SELECT:
                    return $"SELECT {string.Join(", ", cols.Select(c => c.Name))}{nl}FROM {t};";
                case DDLDMLType.INSERT:
                    // Identity columns are left out of both lists because the database fills them.
                    var values = cols.Where(c => !c.TypeInfo.IdentityProperty).ToList();
                    return $"INSERT INTO {t} ({string.Join(", ", values.Select(c => c.Name))}){nl}VALUES ({string.Join(", ", values.Select(c => p + c.Name))});";
                case DDLDMLType.UPDATE:
                    // Every non-key column goes into SET, and the key columns go into WHERE.
                    return $"UPDATE {t}{nl}SET {string.Join(", ", cols.Except(keys).Select(c => $"{c.Name} = {p}{c.Name}"))}{nl}WHERE {where};";
                default:
                    // Any other statement type, DELETE included, produces a DELETE by key.
                    return $"DELETE FROM {t}{nl}WHERE {where};";
            }
        }

        string IdentitySQL(EntityColumn c)
        {
            if (!c.TypeInfo.IdentityProperty) return string.Empty;
            switch (Dbtype)
            {
                // e.g. Seed 1 and Increment 1 give " IDENTITY(1,1)" on SQL Server; MySQL gets only
                // AUTO_INCREMENT, SQLite gets nothing, and any other database gets the GENERATED
                // clause with both numbers.
                case DatabaseType.MSSQL: return $" IDENTITY({c.TypeInfo.Seed},{c.TypeInfo.Increment})";
                case DatabaseType.MySQL: return " AUTO_INCREMENT";
                case DatabaseType.SQLite: return string.Empty;
                default: return $" GENERATED BY DEFAULT AS IDENTITY (START WITH {c.TypeInfo.Seed} INCREMENT BY {c.TypeInfo.Increment})";
            }
        }

        // SELECT of the table joined with its parents (and theirs) on the key pairs of the relation lines.
        internal string GetJoinSQL()
        {
            // The canvas fills both lists through ref; conditions[i] is used as the ON clause of
            // parents[i], so the two lists must line up by index.
            var parents = new List<ucEntity>();
            var conditions = new List<string>();
            _parentCanvas.getParentEntitySpeedObjList(this, ref parents, ref conditions);
            var tables = new[] { this }.Concat(parents).ToList();
            string nl = Environment.NewLine;
            // Every named column of this entity is listed; from a parent, columns with a
            // ParentColumnID are left out. Each column is qualified with its table name.
            string columns = string.Join("," + nl + "       ", tables.SelectMany(u => u._EntityInfo.ColumnList.Where(c => !string.IsNullOrEmpty(c.Name) && (u == this || string.IsNullOrEmpty(c.ParentColumnID))).Select(c => $"{u._EntityInfo.Name}.{c.Name}")));
            // One INNER JOIN per parent, in list order; with no parents the result is a plain
            // SELECT from this table.
            string joins = string.Concat(parents.Select((u, i) => $"{nl}INNER JOIN {u._EntityInfo.Name} ON {conditions[i]}"));
            return $"SELECT {columns}{nl}FROM {_EntityInfo.Name}{joins};";
        }
    }
}
