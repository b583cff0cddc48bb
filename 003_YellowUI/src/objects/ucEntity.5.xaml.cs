/*
 * Event handlers for a user control that shows one entity (table) and its columns, one row per
 * EntityColumn in ColumnsItemsControl. Most handlers resolve the clicked or focused row from the
 * sender's DataContext and the entity from the control's own DataContext. Columns with a set
 * ParentColumnID (reference columns) are blocked from editing by marking the event handled. The
 * handlers share _EntityInfo for table-name edit state and _parentCanvas for toasts, reference
 * lines and a cached identity dialog, while _ProgressLoadCount counts loaded rows. Keyboard
 * handlers move between rows, add a blank column past the last row and reorder columns with PageUp
 * and PageDown.
 */
using DevExpress.Xpf.Editors;
using Newtonsoft.Json;
using YellowLib;
using YellowUI.objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Interop;
using System.Security.Cryptography;

using System.Drawing.Printing;
using WPFToolTip = System.Windows.Controls.ToolTip;
using System.ComponentModel;
using System.Reflection;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucEntity : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Opens the data type selector for the clicked column, but only when the sender is a
        /// TextEdit bound to an EntityColumn and the control itself is bound to an Entity.
        /// </summary>
        private async void TxtDataType_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DevExpress.Xpf.Editors.TextEdit _TextEdit = sender as DevExpress.Xpf.Editors.TextEdit;

            if (_TextEdit != null)
            {
                EntityColumn _EntityColumn = _TextEdit.DataContext as EntityColumn;
                if (_EntityColumn != null)
                {
                    // Reference columns take their type from the parent key, so the click is
                    // marked handled and the editor never reacts to it.
                    if (!string.IsNullOrEmpty(_EntityColumn.ParentColumnID))
                    {
                        e.Handled = true;
                        return;
                    }
                    Entity _rootEntiy = this.DataContext as Entity;

                    if (_rootEntiy != null)
                    {
                        ShowDataTypeSelector(_EntityColumn);
                    }
                }
            }
        }

        private void TxtDefault_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Toggles the nullability of a non-reference column on click; it first leaves table-name
        /// edit mode so a rename in progress is closed and its display text refreshed.
        /// </summary>
        private void TxtIsNull_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();

            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is EntityColumn _EntityColumn)
                {
                    // Reference columns keep their IsNull value; marking the event handled stops
                    // the click from reaching the editor.
                    if (!string.IsNullOrEmpty(_EntityColumn.ParentColumnID))
                    {
                        e.Handled = true;
                        return;
                    }

                    if (this.DataContext is Entity _rootEntiy)
                    {
                        int columnIndex = _rootEntiy.ColumnList.IndexOf(_EntityColumn);
                        FrameworkElement container = null;

                        // A plain flip, so true becomes false and false becomes true on each
                        // click.
                        _EntityColumn.IsNull = !_EntityColumn.IsNull;

                        var op = this.Dispatcher.BeginInvoke((Action)(() =>
                        {
                        }), System.Windows.Threading.DispatcherPriority.Input);

                    }
                }
            }
        }

        /// <summary>
        /// Opens the identity (auto increment) dialog for a numeric, non-reference column, placed
        /// at the screen position of the row's TxtIdentity box.
        /// </summary>
        private void TxtIdentity_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            FrameworkElement _element = sender as FrameworkElement;
            EntityColumn _EntityColumn;

            if (_element != null)
            {
                if ((_EntityColumn = _element.DataContext as EntityColumn) != null)
                {
                    if (!string.IsNullOrEmpty(_EntityColumn.ParentColumnID))
                    {
                        e.Handled = true;
                        return;
                    }
                    Entity _rootEntiy = this.DataContext as Entity;

                    if (_rootEntiy != null)
                    {
                        int columnIndex = _rootEntiy.ColumnList.IndexOf(_EntityColumn);

                        // The row container is needed to find the TxtIdentity box; without a
                        // generated container nothing happens.
                        FrameworkElement columnElement = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(_EntityColumn) as FrameworkElement;

                        if (columnElement != null)
                        {
                            // Exact, case-sensitive match of the column's type name against
                            // numeric SQL and C# type names; only whether any match exists
                            // matters.
                            var foundItems = new List<string> { "decimal", "long", "bigint", "int", "long", "smallint", "byte", "double", "float", "real" }
                                .Where(item => item == _EntityColumn.TypeInfo.TypeName.Name)
                                .ToList();
                            int itemsCount = foundItems.Count();
                            // An empty type name is let through, so a column without a type can
                            // still open the dialog. Example: "int" gives a count of 1 and passes,
                            // "varchar" gives 0 and shows the message. A null name is not equal to
                            // "" and matches nothing, so it is rejected too.
                            if ((_EntityColumn.TypeInfo.TypeName.Name != "") && (itemsCount <= 0))
                            {
                                MessageBox.Show("Auto Increment cannot be set.");
                                e.Handled = true;
                                return;
                            }

                            SpeedCsl.WriteLine("Identity is clicked2");
                            // PointToScreen on the found box gives the screen corner used as the
                            // dialog's Location.
                            var border = FindChild<System.Windows.Controls.TextBox>(columnElement, "TxtIdentity");
                            var lt = border.PointToScreen(new System.Windows.Point(0, 0));
                            // The dialog is created once and kept on the parent canvas, so later
                            // clicks from any row reuse the same instance.
                            if (_parentCanvas._cvFrmIdentityConfig == null)
                            {
                                _parentCanvas._cvFrmIdentityConfig = new frmIdentityConfig();
                            }
                            _parentCanvas._cvFrmIdentityConfig.Location = new System.Drawing.Point((int)lt.X, (int)lt.Y);
                            // The column is handed to the dialog before it is shown, so the dialog
                            // opens with this row's data.
                            _parentCanvas._cvFrmIdentityConfig.ApplyFromColumn(ref _EntityColumn);
                            SpeedCsl.WriteLine("Identity is clicked3");
                            // ShowDialog blocks until the dialog closes; the lines after it run
                            // only after the user has closed it.
                            var aa = _parentCanvas._cvFrmIdentityConfig.ShowDialog();
                            SpeedCsl.WriteLine("Identity is clicked4");
                            _parentCanvas._cvFrmIdentityConfig.TopMost = true;
                            // Called after the modal loop has returned, so the closing logic runs
                            // once per click, after the dialog is gone.
                            _parentCanvas._cvFrmIdentityConfig.FrmIdentityConfig_FormClosing();
                            SpeedCsl.WriteLine("Identity is clicked5");
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Keyboard handling for the primary-key checkbox of a row: Escape and Right clear the row
        /// highlight, Return toggles the check, Up and Down move between rows, and PageUp and
        /// PageDown swap the column with its neighbour.
        /// </summary>
        private void TbCheckbox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is EntityColumn _EntityColumn)
                {
                    // Only a column whose ParentColumnID is exactly the empty string gets past
                    // this check; any non-empty value and also null end the handler here.
                    if (_EntityColumn.ParentColumnID != "" || _EntityColumn.ParentColumnID == null)
                    {
                        e.Handled = true;
                        return; 
                    }

                    FrameworkElement columnElement = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(_EntityColumn) as FrameworkElement;
                    // The border may not be found, for example when the row has no generated
                    // container, so each use below is guarded by a null check.
                    var border = FindChild<Border>(columnElement, "BorderPrimaryKey");

                    switch (e.Key)
                    {
                        case Key.Escape:
                            if (border != null)
                            {
                                border.Background = Brushes.Transparent;
                            }
                            break;
                        case Key.Return:
                            _EntityColumn.IsChecked = !_EntityColumn.IsChecked;
                            break;
                        case Key.Right:
                            if (border != null)
                            {
                                border.Background = Brushes.Transparent;
                            }
                            // Right arrow clears the highlight and puts this column into
                            // parent-key editing.
                            _EntityColumn.IsParentKeyEditing = true;

                            var op = this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                            }), System.Windows.Threading.DispatcherPriority.Input);
                            break;
                        case Key.Up:
                            if (this.DataContext is Entity _Entity1)
                            {
                                int columnIndex = _Entity1.ColumnList.IndexOf(_EntityColumn);
                                // Index 0 has no previous row, so Up on the first column does
                                // nothing.
                                if (columnIndex > 0)
                                {
                                    EntityColumn _PreviousColumn = _Entity1.ColumnList[columnIndex - 1];

                                    var jpop = this.Dispatcher.BeginInvoke((Action)(() =>
                                    {
                                    }), System.Windows.Threading.DispatcherPriority.Input);
                                }
                            }
                            break;
                        case Key.Down:
                            if (this.DataContext is Entity _Entity2)
                            {
                                int columnIndex = _Entity2.ColumnList.IndexOf(_EntityColumn);
                                EntityColumn _NextColumn = null;

                                // Down on the last row appends a new blank column. Example: with 3
                                // columns, index 2 equals Count - 1, so a fourth column is added
                                // at index 3.
                                if (columnIndex == _Entity2.ColumnList.Count - 1)
                                {
                                    _NextColumn = new EntityColumn { Name = string.Empty, Description = string.Empty };
                                    _Entity2.ColumnList.Add(_NextColumn);
                                }
                                else
                                {
                                    _NextColumn = _Entity2.ColumnList[columnIndex + 1];
                                }
                                var pop = this.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                }), System.Windows.Threading.DispatcherPriority.Input);
                            }
                            break;
                        case Key.Prior:
                            if (this.DataContext is Entity _Entity3)
                            {
                                int index0 = _Entity3.ColumnList.IndexOf(_EntityColumn);
                                // Swaps the column with the one above it through a temporary
                                // variable; on the first row (index 0) nothing moves. Example:
                                // index 2 trades places with index 1.
                                if (index0 > 0)
                                {
                                    // 위 항목과 교환
                                    var temp = _Entity3.ColumnList[index0];
                                    _Entity3.ColumnList[index0] = _Entity3.ColumnList[index0 - 1];
                                    _Entity3.ColumnList[index0 - 1] = temp;

                                    var pop = this.Dispatcher.BeginInvoke((Action)(() =>
                                    {
                                    }), System.Windows.Threading.DispatcherPriority.Input);
                                }
                            }
                            break;
                        case Key.Next:
                            if (this.DataContext is Entity _Entity4)
                            {
                                int index1 = _Entity4.ColumnList.IndexOf(_EntityColumn);
                                // Swaps the column with the one below it; on the last row nothing
                                // moves. Example: with 5 columns, index 3 trades places with index
                                // 4.
                                if (index1 < _Entity4.ColumnList.Count - 1)
                                {
                                    // 아래 항목과 교환
                                    var temp = _Entity4.ColumnList[index1];
                                    _Entity4.ColumnList[index1] = _Entity4.ColumnList[index1 + 1];
                                    _Entity4.ColumnList[index1 + 1] = temp;
                                    var pop = this.Dispatcher.BeginInvoke((Action)(() =>
                                    {
                                    }), System.Windows.Threading.DispatcherPriority.Input);
                                }
                            }
                            break;
                    }
                }
            }
        }
       

        private void TbCheckbox_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        

        /// <summary>
        /// Keyboard handling for the delete label of a row: Left moves into identity editing,
        /// Return deletes after confirmation, and the arrow and page keys pick another column.
        /// </summary>
        private void lblDelete_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is EntityColumn _EntityColumn)
                {
                    if (null == this.DataContext as Entity) return;
                    Entity _Entity = this.DataContext as Entity;

                    FrameworkElement columnElement = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(_EntityColumn) as FrameworkElement;
                    // The index is taken once, before the switch, and every case below uses this
                    // value.
                    int columnIndex = _Entity.ColumnList.IndexOf(_EntityColumn);
                    switch (e.Key)
                    {
                        case Key.Left:
                            _EntityColumn.IsIdentityEditing = true;
                            var leftOperation = this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                            }), System.Windows.Threading.DispatcherPriority.Input);
                            break;
                        case Key.Return:
                            // Reference columns cannot be deleted here; the user is told and the
                            // key is marked handled.
                            if (!string.IsNullOrEmpty(_EntityColumn.ParentColumnID))
                            {
                                e.Handled = true;
                                MessageBoxResult result0 = MessageBox.Show("Reference Column cannot be deleted.");
                                return;
                            }
                            if (MessageBox.Show("Delete Column?", "Delete", MessageBoxButton.YesNo) != MessageBoxResult.Yes) return;
                            // Deletion is done through the mouse handler, with no mouse event and
                            // true as the extra argument, once the user has confirmed with Yes.
                            lblDelete_PreviewMouseDown(sender, null, true);
                            break;
                        case Key.Up:
                            if (columnIndex > 0)
                            {
                                EntityColumn _PreviousColumn = _Entity.ColumnList[columnIndex - 1];

                                var op = this.Dispatcher.BeginInvoke((Action)(() =>
                                {
                                }), System.Windows.Threading.DispatcherPriority.Input);
                            }
                            break;
                        case Key.Down:
                            _EntityColumn = null;

                            // As in the checkbox handler, Down on the last row appends a blank
                            // column instead of stopping.
                            if (columnIndex == _Entity.ColumnList.Count - 1)
                            {
                                _EntityColumn = new EntityColumn { Name = string.Empty, Description = string.Empty };
                                _Entity.ColumnList.Add(_EntityColumn);
                            }
                            else
                            {
                                _EntityColumn = _Entity.ColumnList[columnIndex + 1];
                            }

                            var pop = this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                            }), System.Windows.Threading.DispatcherPriority.Input);
                            break;
                        case Key.Prior:
                            // Jumps five rows up, clamped to the first row. Example: index 8 goes
                            // to 3, and index 3 goes to 0.
                            int prevColumnIndex = Math.Max(0, columnIndex - 5); // 5개 위로 이동
                            _EntityColumn = _Entity.ColumnList[prevColumnIndex];

                            var prevOperation = this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                            }), System.Windows.Threading.DispatcherPriority.Input);
                            break;
                        case Key.Next:
                            // Jumps five rows down, clamped to the last row. Example: with 10
                            // columns, index 7 goes to 9 rather than 12.
                            int nextColumnIndex = Math.Min(_Entity.ColumnList.Count - 1, columnIndex + 5); // 5개 아래로 이동
                            _EntityColumn = _Entity.ColumnList[nextColumnIndex];

                            var nextOperation = this.Dispatcher.BeginInvoke((Action)(() =>
                            {
                            }), System.Windows.Threading.DispatcherPriority.Input);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a primary-key checkbox becomes checked: it ends table-name editing, clears the
        /// toast, and undoes the check for reference columns.
        /// </summary>
        private void TbCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();

            _parentCanvas.ToastLabelClear();
            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is EntityColumn _EntityColumn)
                {
                    // Same test as the key handler: a null or non-empty ParentColumnID makes the
                    // check revert by setting IsChecked back to false.
                    if (_EntityColumn.ParentColumnID != "" || _EntityColumn.ParentColumnID == null)
                    {
                        _EntityColumn.IsChecked = false;
                        e.Handled = true;
                        return;
                    }
                }
            }
        }




        private void ColumnsItemsControl_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Clicking this border inserts a new field through PlusButtonInsertField.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            PlusButtonInsertField();
        }



        /// <summary>
        /// Called once per row as it loads. It wires the row's cell editors and reports progress as
        /// total columns, 1-based row number and a message. Example: the first row of 12 columns
        /// reports (12, 1, "Loading column: 1").
        /// </summary>
        private void ItemRowLoaded(object sender, RoutedEventArgs e)
        {
            WireCellEditors(sender);
            if (ProgressUpdated != null)
                ProgressUpdated(_EntityInfo.ColumnList.Count, _ProgressLoadCount + 1, string.Format("Loading column: {0}", _ProgressLoadCount + 1));

            // The counter goes up even with no progress subscriber, so the row numbers stay
            // correct if one subscribes later.
            _ProgressLoadCount++;
        }



        /// <summary>
        /// A double-click on the table name puts the entity and every one of its columns into
        /// editing mode, then switches the bound entity into table-name editing.
        /// </summary>
        private void TbTableName_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            _EntityInfo.isEntityEditingModeNow = true;
            foreach (var item in _EntityInfo.ColumnList)
            {
                item.isEntityEditingModeNow = true;
            }
            _parentCanvas.ToastLabelClear();
            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is Entity _entity)
                {
                    _entity.IsTableNameEditing = true;
                    _element.Dispatcher.BeginInvoke((Action)(() =>
                    {
                    }), System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            // Stops the double-click from reaching parent elements.
            e.Handled = true; // 이벤트가 상위로 전파되지 않도록 차단
        }

        

        /// <summary>
        /// After each key release in a column name box, the new name is copied into the key pairs
        /// of the reference line whose child column is this column.
        /// </summary>
        private void TxtName_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement _element)
            {
                if (_element.DataContext is EntityColumn _elementColumn)
                {
                    // The key is left unhandled so normal text input and other handlers still see
                    // it.
                    e.Handled = false;


                    // Only reference lines whose childColumn is this exact object count; when
                    // several match, only the first one's KeyPairList is updated below.
                    if (_parentCanvas.RefLineList.Where(a => a.childColumn == _elementColumn).Count() > 0)
                    {
                        SpeedCsl.WriteLine("Child Column Name Changed " + _elementColumn.RefLineName + " :::::");

                        foreach (var item in _parentCanvas.RefLineList.Where(a => a.childColumn == _elementColumn).First().KeyPairList)
                        {
                            // A pair can point to this column as parent, as child key, or as both;
                            // each matching side gets the new name.
                            if (item.ParentColumnID == _elementColumn.ID)
                            {
                                item.ParentColumnName = _elementColumn.Name;
                            }
                            if (item.childKeyID == _elementColumn.ID)
                            {
                                item.childKeyName = _elementColumn.Name;
                            }
                            SpeedCsl.WriteLine("#####################");
                            SpeedCsl.WriteLine(item.ParentColumnID);
                            SpeedCsl.WriteLine(item.ParentColumnName);
                            SpeedCsl.WriteLine(item.childKeyID);
                            SpeedCsl.WriteLine(item.childKeyName);
                            SpeedCsl.WriteLine("#####################");
                            SpeedCsl.WriteLine("Changed column ID is " + _elementColumn.ID);
                        }
                    }
                    else
                    {
                        SpeedCsl.WriteLine("Child Column Name Changed " + _elementColumn.RefLineName + " *****NO****");
                    }

                }
            }
        }

    }
}
