/*
 * Handles the mouse and keyboard interaction for the DefaultValue, IsNull and Identity cells of an
 * entity table's column rows, and sizes the table's name and description columns. A click on a
 * cell ends any other editing on the parent canvas, sets that cell's editing flag on the bound
 * EntityColumn and moves keyboard focus to it. From there, the IsNull and Identity key handlers
 * move the editing flag between rows and cells, append a row when moving down past the last one,
 * reorder rows, or act on the current value. Focus changes are queued on the dispatcher so they
 * run after the current handler and the list or flag change. CorrectTableSizeByString measures the
 * rows' text and turns the widest name and description into star widths through NormalizeWidths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.TextFormatting;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using YellowLib;
using Color = System.Windows.Media.Color;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml 的交互逻辑
    /// </summary>
    public partial class ucEntity : UserControl
    {
        #region [ DefaultValue列 ]

        /// <summary>
        /// DefaultValue列点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDefault_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The table-name edit is closed and its display text refreshed first, so the clicked
            // cell is the only thing being edited once EndAllEditing has run.
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();
            _parentCanvas.EndAllEditing();
            SpeedCsl.WriteLine("DefaultValue列被点击");
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn item)
                {
                    // The row's DataContext is the EntityColumn, so setting its flag switches this
                    // row's DefaultValue cell into edit mode.
                    item.IsDefaultValueEditing = true;
                    // Focus is queued at Input priority so it runs only after this mouse handler
                    // has returned; the returned operation is not used.
                    var opeation = element.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Keyboard.Focus(element);
                    }), System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            // The click is marked handled even when the sender or its DataContext is not the
            // expected type.
            e.Handled = true;
        }

        #endregion

        #region [ IsNull标志列 ]

        /// <summary>
        /// 点击空值标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbIsNull_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Unlike the DefaultValue and Identity clicks, this click does not close the
            // table-name edit; it only ends editing on the parent canvas before entering IsNull
            // edit mode.
            _parentCanvas.EndAllEditing();
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn item)
                {
                    item.IsNullEditing = true;
                    var opeation = element.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Keyboard.Focus(element);
                    }), System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// 键盘输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIsNull_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key goes through here: Return toggles the value, Escape cancels, Up and Down
            // move between rows, Left and Right move to the DefaultValue and Identity cells, and
            // PageUp and PageDown move the row itself.
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn column)
                {
                    if (DataContext is Entity entity)
                    {
                        // 获取当前项的索引
                        int currentIndex = entity.ColumnList.IndexOf(column);
                        // Stays null for the keys that act on the current row; Up and Down set it
                        // to the row that takes over the IsNull edit.
                        EntityColumn nextOrPrevItem = null;
                        // Return toggles IsNull immediately and leaves the cell in edit mode, so
                        // pressing Return twice brings the value back.
                        if (e.Key == Key.Return)
                        {
                            // A column with a ParentColumnID is a linked column; its type cannot
                            // change here, so the key is consumed and nothing is toggled.
                            if (!string.IsNullOrEmpty(column.ParentColumnID))
                            {
                                e.Handled = true;
                                System.Windows.MessageBox.Show("关联列无法修改类型。");
                                return;
                            }
                            // 按下回车键，说明确认修改，更新IsNull属性
                            column.IsNull = !column.IsNull;
                            // The column's TypeInfo.AllowNull is kept equal to IsNull so both
                            // places agree after the toggle.
                            column.TypeInfo.AllowNull = column.IsNull;
                            // 强制刷新
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                if (container != null)
                                {
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.Escape)
                        {
                            // 按下Esc键，取消编辑
                            column.IsNullEditing = false;
                            // Escape only leaves edit mode; the IsNull value already set by Return
                            // is kept.
                            column.OnPropertyChangedInternal("");
                        }
                        else if (e.Key == Key.Up)
                        {
                            // On the first row (index 0) Up does nothing, but the key is still
                            // marked handled at the end.
                            if (currentIndex > 0)
                            {
                                column.IsNullEditing = false;
                                column.OnPropertyChangedInternal("");
                                // The previous row gets the IsNull edit flag, and its container is
                                // focused once the dispatcher reaches the queued call.
                                nextOrPrevItem = entity.ColumnList[currentIndex - 1];
                                nextOrPrevItem.IsNullEditing = true;
                                // 强制刷新
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(nextOrPrevItem) as ContentPresenter;
                                    if (container != null)
                                    {
                                        FocusManager.SetFocusedElement(container, container);
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                        else if (e.Key == Key.Down)
                        {
                            column.IsNullEditing = false;
                            column.OnPropertyChangedInternal("");
                            bool isFromKeyBoardInput = false;
                            // Pressing Down on the last row appends an empty column. For example,
                            // with 3 columns and currentIndex 2, a fourth EntityColumn with empty
                            // Name and Description is added and becomes the edited row.
                            if (currentIndex == entity.ColumnList.Count - 1)
                            {
                                nextOrPrevItem = new EntityColumn() { Name = string.Empty, Description = string.Empty };
                                entity.ColumnList.Add(nextOrPrevItem);
                                // The flag records that the row was just created by this key
                                // press; it is passed on to txtName.BeginEdit.
                                isFromKeyBoardInput = true;
                            }
                            else
                            {
                                nextOrPrevItem = entity.ColumnList[currentIndex + 1];
                            }
                            // The IsNull edit moves to the next or new row; the new row's
                            // container exists only after the ItemsControl has generated it, which
                            // is why the lookup below is queued.
                            nextOrPrevItem.IsNullEditing = true;
                            // 强制刷新
                            var opeation = Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // If no container has been generated for the item yet, neither the
                                // focus change nor the BeginEdit call happens.
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(nextOrPrevItem) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                    // BeginEdit is queued again so it runs after the focus change
                                    // above has been processed.
                                    Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        txtName.BeginEdit(this, EditKeyBoard.INS, isFromKeyBoardInput);
                                    }), System.Windows.Threading.DispatcherPriority.Input, null);
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.Left)
                        {
                            // Left leaves IsNull and puts the same row's DefaultValue cell into
                            // edit mode.
                            column.IsNullEditing = false;
                            column.OnPropertyChangedInternal("");
                            column.IsDefaultValueEditing = true;
                            // 强制刷新
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.Right)
                        {
                            // Right leaves IsNull and puts the same row's Identity cell into edit
                            // mode.
                            column.IsNullEditing = false;
                            column.OnPropertyChangedInternal("");
                            column.IsIdentityEditing = true;
                            // 强制刷新
                            var opeation = Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.PageUp)
                        {
                            // If the column is not in ColumnList, the handler returns before
                            // e.Handled is set, so the key keeps routing.
                            if (currentIndex == -1)
                            {
                                return;
                            }
                            // 向上移动
                            if (currentIndex > 0)
                            {
                                // The row is moved up by removing it and inserting it one index
                                // higher. For example, from index 3 it is removed and reinserted
                                // at index 2, and the row that was at 2 moves to 3.
                                entity.ColumnList.RemoveAt(currentIndex);
                                entity.ColumnList.Insert(currentIndex - 1, column);
                                // The moved row gets a new container position, so it is looked up
                                // again and focused after the list change has been applied.
                                var opeation = Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                    if (container != null)
                                    {
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                        else if (e.Key == Key.PageDown)
                        {
                            // Same early return as PageUp when the column is not in the list.
                            if (currentIndex == -1)
                            {
                                return;
                            }
                            // 向下移动
                            if (currentIndex < entity.ColumnList.Count - 1)
                            {
                                // The row is removed and reinserted one index lower, swapping it
                                // with the row below.
                                entity.ColumnList.RemoveAt(currentIndex);
                                entity.ColumnList.Insert(currentIndex + 1, column);
                                // 强制刷新
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                    if (container != null)
                                    {
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                    }
                }
            }
            // Any key reaching this point is consumed, including keys that none of the branches
            // handle.
            e.Handled = true;
        }

        /// <summary>
        /// 编辑模块失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIsNull_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn column)
                {
                    // Leaving the IsNull editor only clears the flag; the value set by Return
                    // stays.
                    column.IsNullEditing = false;
                }
            }
        }

        #endregion

        #region [ Identity标志列 ]

        /// <summary>
        /// 点击自增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbIdentity_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same preparation as the DefaultValue click: close the table-name edit, refresh its
            // text, then end all other editing.
            _EntityInfo.IsTableNameEditing = false;
            _EntityInfo.UpdateTableDisplayText();
            _parentCanvas.EndAllEditing();
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn item)
                {
                    // Switches this row's Identity cell into edit mode; the focus call below is
                    // queued for the same reason as in the DefaultValue click.
                    item.IsIdentityEditing = true;
                    var opeation = element.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        Keyboard.Focus(element);
                    }), System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// 键盘输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdentity_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors txtIsNull_KeyDown, except that Return opens the identity configuration
            // dialog, Left goes back to the IsNull cell, and Right only leaves Identity edit mode.
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn column)
                {
                    if (DataContext is Entity entity)
                    {
                        // 获取当前项的索引
                        int currentIndex = entity.ColumnList.IndexOf(column);
                        EntityColumn nextOrPrevItem = null;
                        // Return opens the dialog only when the row's container has been generated
                        // and the column's type passes the check below.
                        if (e.Key == Key.Return)
                        {
                            // Linked columns are refused with a message and the key is consumed,
                            // as in the IsNull handler.
                            if (!string.IsNullOrEmpty(column.ParentColumnID))
                            {
                                e.Handled = true;
                                MessageBoxResult result = System.Windows.MessageBox.Show("关联列无法修改类型。");
                                return;
                            }
                            // 第1步：判断是否有当前列的编辑器（UserControl）
                            FrameworkElement container = this.ColumnsItemsControl.ItemContainerGenerator
                            .ContainerFromItem(column) as FrameworkElement; // 获取当前项的容器
                            if (container != null)
                            {
                                // Type names for which the dialog is offered. The match below is
                                // an exact, case-sensitive string comparison, so "varchar" would
                                // not match "VARCHAR" while "text" matches only in lower case.
                                var textType = new List<string>()
                                {
                                    "VARCHAR",
                                    "CHAR",
                                    "NVARCHAR",
                                    "NCHAR",
                                    "VARCHAR",
                                    "longtext",
                                    "text",
                                    "mediumtext"
                                };
                                // Counts how many entries equal the column's type name; only
                                // whether the count is zero matters.
                                var atOnceAddTo = textType.Where(t => t == column.TypeInfo.TypeName.Name);
                                // 第4步：判断当前类型是否在FID配置中存在
                                int haveAtOnceFType = atOnceAddTo.Count();
                                // An empty type name passes the check; any other name must appear
                                // in the list, or a message is shown and the key is consumed.
                                if (column.TypeInfo.TypeName.Name != "" && haveAtOnceFType <= 0)
                                {
                                    var result = MessageBox.Show("FID中未找到此数据类型的修改页面。");
                                    e.Handled = true;
                                    return;
                                }
                                SpeedCsl.WriteLine("tbIdentity_KeyDown2");
                                // The dialog is placed at the screen position of the row's TxtIdentity
                                // box, so it opens at the edited cell. PointToScreen returns
                                // device pixels, which matches a Windows Forms Location.
                                Point clickPoint = FindChild<TextBox>(container, "TxtIdentity").PointToScreen(new Point(0, 0));
                                // One dialog instance is created on first use and kept on the
                                // parent canvas, so later Return presses reuse it.
                                if (_parentCanvas._cvFrmIdentityConfig == null)
                                {
                                    _parentCanvas._cvFrmIdentityConfig = new frmIdentityConfig();
                                }
                                // The screen coordinates are truncated to integers for the
                                // System.Drawing.Point used by the form.
                                _parentCanvas._cvFrmIdentityConfig.Location = new System.Drawing.Point((int)clickPoint.X, (int)clickPoint.Y + 0);
                                // The column is handed to the dialog before it opens; ClearColumn
                                // releases it after the dialog closes.
                                _parentCanvas._cvFrmIdentityConfig.SetColumn(ref column);
                                SpeedCsl.WriteLine("tbIdentity_KeyDown3");
                                // ShowDialog is modal, so this handler waits here until the dialog
                                // is closed; its result is not used.
                                var showDialogResult = _parentCanvas._cvFrmIdentityConfig.ShowDialog();
                                SpeedCsl.WriteLine("tbIdentity_KeyDown4");
                                _parentCanvas._cvFrmIdentityConfig.TopMost = true;
                                // Runs only after the modal dialog has returned, so the next
                                // Return press starts again with a fresh SetColumn.
                                _parentCanvas._cvFrmIdentityConfig.ClearColumn();
                                SpeedCsl.WriteLine("tbIdentity_KeyDown5");
                            }
                        }
                        else if (e.Key == Key.Escape)
                        {
                            // 按下Esc键，取消编辑
                            column.IsIdentityEditing = false;
                            // Escape only clears Identity edit mode on this row.
                            column.OnPropertyChangedInternal("");
                        }
                        else if (e.Key == Key.Up)
                        {
                            // On the first row, Up does nothing apart from consuming the key.
                            if (currentIndex > 0)
                            {
                                column.IsIdentityEditing = false;
                                column.OnPropertyChangedInternal("");
                                nextOrPrevItem = entity.ColumnList[currentIndex - 1];
                                nextOrPrevItem.IsIdentityEditing = true;
                                // 强制刷新
                                var opeation = Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(nextOrPrevItem) as ContentPresenter;
                                    if (container != null)
                                    {
                                        FocusManager.SetFocusedElement(container, container);
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                        else if (e.Key == Key.Down)
                        {
                            // Same Down behavior as in the IsNull handler: the edit moves to the
                            // next row, or to a newly appended empty row when on the last one.
                            column.IsIdentityEditing = false;
                            column.OnPropertyChangedInternal("");
                            bool isFromKeyBoardInput = false;
                            if (currentIndex == entity.ColumnList.Count - 1)
                            {
                                nextOrPrevItem = new EntityColumn() { Name = string.Empty, Description = string.Empty };
                                entity.ColumnList.Add(nextOrPrevItem);
                                isFromKeyBoardInput = true;
                            }
                            else
                            {
                                nextOrPrevItem = entity.ColumnList[currentIndex + 1];
                            }
                            // The next row, or the newly appended one, takes over the Identity
                            // edit before its container is looked up on the dispatcher.
                            nextOrPrevItem.IsIdentityEditing = true;
                            // 强制刷新
                            var opeation = Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(nextOrPrevItem) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                    Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        // Runs after the queued focus change; isFromKeyBoardInput
                                        // is true only for a row appended by this key press.
                                        txtName.BeginEdit(this, EditKeyBoard.INS, isFromKeyBoardInput);
                                    }), System.Windows.Threading.DispatcherPriority.Input, null);
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.Left)
                        {
                            // Left moves the edit from Identity back to the IsNull cell of the
                            // same row.
                            column.IsIdentityEditing = false;
                            column.OnPropertyChangedInternal("");
                            column.IsNullEditing = true;
                            // 强制刷新
                            var opeation = Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.Right)
                        {
                            // Right only ends Identity editing and refocuses the row container; no
                            // other cell is put into edit mode.
                            column.IsIdentityEditing = false;
                            column.OnPropertyChangedInternal("");
                            // 强制刷新
                            var opeation = Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var container = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                if (container != null)
                                {
                                    FocusManager.SetFocusedElement(container, container);
                                    container.Focus();
                                }
                            }), System.Windows.Threading.DispatcherPriority.Input, null);
                        }
                        else if (e.Key == Key.PageUp)
                        {
                            // A column missing from the list makes the handler return before
                            // e.Handled is set.
                            if (currentIndex == -1)
                            {
                                return;
                            }
                            // 向上移动
                            if (currentIndex > 0)
                            {
                                // Moves the row up one position by removing it and reinserting it
                                // at currentIndex - 1, then refocuses its container.
                                entity.ColumnList.RemoveAt(currentIndex);
                                entity.ColumnList.Insert(currentIndex - 1, column);
                                // 强制刷新
                                var opeation = Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                    if (container != null)
                                    {
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                        else if (e.Key == Key.PageDown)
                        {
                            // Same early return as PageUp when the column is not in the list.
                            if (currentIndex == -1)
                            {
                                return;
                            }
                            // 向下移动
                            if (currentIndex < entity.ColumnList.Count - 1)
                            {
                                // Only rows above the last one move down; the row is reinserted at
                                // currentIndex + 1.
                                entity.ColumnList.RemoveAt(currentIndex);
                                entity.ColumnList.Insert(currentIndex + 1, column);
                                // 强制刷新
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    var container = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as ContentPresenter;
                                    if (container != null)
                                    {
                                        container.Focus();
                                    }
                                }), System.Windows.Threading.DispatcherPriority.Input, null);
                            }
                        }
                    }
                }
            }
            // All keys reaching this point are consumed, as in the IsNull handler.
            e.Handled = true;
        }

        /// <summary>
        /// 编辑模块失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIdentity_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn column)
                {
                    // Focus loss only clears the Identity flag; any change made through the dialog
                    // has already been applied.
                    column.IsIdentityEditing = false;
                }
            }
        }

        #endregion

        #region [ 表 ]

        #region [ 响应 ]

        /// <summary>
        /// 根据字串设好表的列宽。
        /// </summary>
        private void CorrectTableSizeByString()
        {
            // Text is measured with the header label's font, so widths are in the same units the
            // header renders with.
            var typeface = new System.Windows.Media.Typeface(this.lblHeaderName.FontFamily, this.lblHeaderName.FontStyle, this.lblHeaderName.FontWeight, this.lblHeaderName.FontStretch);
            double maxNameWidth = 0, maxDescWidth = 0;
            // With an empty ColumnList both maxima stay 0, and NormalizeWidths then gives an even
            // 5 to 5 split.
            foreach (var item in _EntityInfo.ColumnList)
            {
                // Each Name and Description is measured at the control's current DPI scale; only
                // the widest of each kind is kept.
                var name = new System.Windows.Media.FormattedText(item.Name, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, typeface, this.lblHeaderName.FontSize, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
                var description = new System.Windows.Media.FormattedText(item.Description, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, typeface, this.lblHeaderName.FontSize, Brushes.Black, VisualTreeHelper.GetDpi(this).PixelsPerDip);
                if (maxNameWidth < name.Width) { maxNameWidth = name.Width; }
                if (maxDescWidth < description.Width) { maxDescWidth = description.Width; }
            }
            // 进行规格化后，字段名与逻辑名总长是10个单位
            var (NameWidth, DescWidth) = NormalizeWidths(maxNameWidth, maxDescWidth);
            // Star widths set only the ratio between the two grid columns. For example, a widest
            // name of 60 and a widest description of 140 give 3* and 7*.
            table_head_col2.Width = new GridLength(NameWidth, GridUnitType.Star); // Name column
            table_head_col3.Width = new GridLength(DescWidth, GridUnitType.Star); // Description column
            // The raw measured maxima, not the normalized ratios, are stored on the entity.
            _EntityInfo.MaxNameWidth = maxNameWidth;
            _EntityInfo.MaxLogicalWidth = maxDescWidth;
            // The size-change handler is called directly with null event args so the layout is
            // recomputed with the new column ratios.
            UserControl_SizeChanged(this, null); // 强制触发一次。
        }

        /// <summary>
        /// 返回带比率的两个宽度。
        /// </summary>
        /// <param name="NameWidth"></param>
        /// <param name="DescWidth"></param>
        /// <returns></returns>
        private (double NameWidth, double DescWidth) NormalizeWidths(double NameWidth, double DescWidth)
        {
            // Scaled shares of the total: A for the name column and B for the description column;
            // together they add up to 10.
            double A = 0;
            double B = 0;
            // Zero widths are checked first so the division below never divides by zero. Both zero
            // gives 5 and 5; only one zero gives the fixed 2 to 8 or 8 to 2 split.
            if ((NameWidth == 0 && DescWidth == 0))
            {
                return (5, 5);
            }
            else if ((NameWidth == 0))
            {
                return (2, 8);
            }
            else if ((DescWidth == 0))
            {
                return (8, 2);
            }
            // Example: NameWidth 45 and DescWidth 105 give a sum of 150, so A = 45/150*10 = 3 and
            // B = 105/150*10 = 7.
            var sum = NameWidth + DescWidth;
            A = (NameWidth / sum) * 10;
            B = (DescWidth / sum) * 10;
            return (A, B);
        }

        /// <summary>
        /// Deletes the clicked row's column from the entity after closing any edit in progress.
        /// Linked columns and an entity's only column are refused with a message.
        /// </summary>
        private void lblDelete_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _parentCanvas.EndAllEditing();
            if (sender is FrameworkElement element)
            {
                if (element.DataContext is EntityColumn column)
                {
                    // A column with a ParentColumnID is linked and cannot be deleted here; the
                    // click is consumed and a message is shown.
                    if (!string.IsNullOrEmpty(column.ParentColumnID))
                    {
                        e.Handled = true;
                        MessageBoxResult result = System.Windows.MessageBox.Show("关联列无法修改，如需要修改请删除关联关系。");
                        return;
                    }
                    if (this.DataContext is Entity entity)
                    {
                        // An entity must keep at least one column, so deleting the last one is
                        // refused with a warning.
                        if (entity.ColumnList.Count == 1)
                        {
                            MessageBoxResult result = System.Windows.MessageBox.Show("表的字段最少保留一个，无法删除当前字段。", "警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                            return;
                        }
                        // The result of Remove is not checked, and on this path the click is not
                        // marked handled.
                        var result1 = entity.ColumnList.Remove(column);
                    }
                }
            }
        }

        #endregion

        #endregion

    }
}
