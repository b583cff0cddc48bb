using System.Collections.Generic;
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

        List<string> errors = new List<string>();
        bool _isBlinking;
        bool IsSecondColors;
        string msgEntityNameMissing = "Entity name is missing.";
        string msgIdentityIncrement = "Error>> Identity increment of column '{0}' in entity '{1}' must be at least 1";
        string msgPrimaryKeyType = "A primary key cannot have this data type.";

        private void UserControl_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => ERRORCHECK_blinkStop();
        private void UserControl_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void UserControl_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) => _EntityInfo.IsTableNameEditing = true;
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e) => columCanvas.Width = ActualWidth;
        private void UserControl_Drop(object sender, DragEventArgs e) { }
        private void UserControl_MouseWheel(object sender, MouseWheelEventArgs e) { }
        private void lblCountLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => CorrectTableSizeByString();
        private void lblMode_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => _EntityInfo.isEntityEditingModeNow = !_EntityInfo.isEntityEditingModeNow;
        private void btnEdit_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) { ShowEntityEditWindow(); e.Handled = true; }
        private void scrollviewer1_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) { }
        private void scrollviewer1_ScrollChanged(object sender, ScrollChangedEventArgs e) { }
        private void PART_Track_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => e.Handled = true;

        // Cell clicks open the cell's editor, like tbDefault_MouseLeftButtonDown.
        private void tbName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsNameEditing = true);
        private void tbMemo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsDescriptionEditing = true);
        private void tbDataType_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => BeginCellEdit(sender, e, c => c.IsDataTypeEditing = true);
        private void txtMemo_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDescriptionEditing = false);
        private void txtDataType_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDataTypeEditing = false);
        private void txtDefault_LostFocus(object sender, RoutedEventArgs e) => EndCellEdit(sender, c => c.IsDefaultValueEditing = false);
        private void txtDataType_KeyDown(object sender, KeyEventArgs e) { if (e.Key == Key.Enter || e.Key == Key.Escape) EndCellEdit(sender, c => c.IsDataTypeEditing = false); }
        private void txtDefault_KeyDown(object sender, KeyEventArgs e) { if (e.Key == Key.Enter || e.Key == Key.Escape) EndCellEdit(sender, c => c.IsDefaultValueEditing = false); }

        private void BeginCellEdit(object sender, MouseButtonEventArgs e, System.Action<EntityColumn> edit)
        {
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                edit(column);
                element.Dispatcher.BeginInvoke(new System.Action(() => Keyboard.Focus(element)), System.Windows.Threading.DispatcherPriority.Input);
            }
            e.Handled = true;
        }

        private static void EndCellEdit(object sender, System.Action<EntityColumn> end)
        {
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column) end(column);
        }

        // Edits this entity in FrmEntityEdit and takes the edited entity back.
        internal void ShowEntityEditWindow()
        {
            var frm = new FrmEntityEdit();
            frm.SetDatabaseType(Dbtype);
            frm.SetCanvas(_parentCanvas);
            frm.LoadEntity(ref _EntityInfo);
            frm.ShowDialog();
            if (!frm.SaveChanged) return;
            _EntityInfo = frm.BuildEntity();
            DataContext = null;
            DataContext = _EntityInfo;
        }

        // Code of the entity in the language the canvas menu names (its keys differ from GetEntityCoding's).
        internal string GetJoinCode(string language)
        {
            switch (language)
            {
                case "cs": return GetEntityCoding("c#");
                case "cpp": return GetEntityCoding("c++");
                case "fSharp": return GetEntityCoding("fsharp f#");
                default: return GetEntityCoding(language);
            }
        }
    }
}
