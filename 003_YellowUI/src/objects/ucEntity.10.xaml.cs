/*
 * Provides keyboard-driven editing of an entity card's column rows, where each row has a
 * parent-key box, a name box and a description box, each shown while its editing flag on the
 * EntityColumn is set. Arrow keys clear one flag and set another, then queue a dispatcher call
 * that finds the named TextBox in the row's container with FindVisualChild and focuses it. Page
 * keys reorder Entity.ColumnList and redraw the canvas arrows tied to the moved column. Edits are
 * saved through _parentCanvas.SaveEntityToJson, keyed by this control's Name with a prefix
 * removed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using YellowLib;
using System.Windows.Ink;
using UserControl = System.Windows.Controls.UserControl;
using Color = System.Windows.Media.Color;
using System.Windows.Media.Effects;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml 的交互逻辑
    /// </summary>
    public partial class ucEntity : UserControl
    {
        private async void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Each key press in a parent-key box is logged before anything else happens.
            YellowLib.SpeedCsl.WriteLine("InputKeyDown:" + e.Key.ToString());
            // Every row's parent-key box shares this handler, so the row is found from the
            // sender's DataContext; senders bound to anything else skip all branches.
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                if (e.Key == Key.Escape)
                {
                    // The change notification is raised explicitly here; the return that follows
                    // skips the final e.Handled line, so Escape is left unhandled.
                    column.IsParentKeyEditing = false;
                    column.OnPropertyChangedInternal("IsParentKeyEditing");
                    return;
                }
                else if (e.Key == Key.Return)
                {
                    // Return toggles the parent-key mark only when the column has no
                    // ParentColumnID; otherwise the key is handled, a message is shown and
                    // isParentKey stays as it was.
                    if (!string.IsNullOrEmpty(column.ParentColumnID))
                    {
                        e.Handled = true;

                        MessageBoxResult YNC = System.Windows.MessageBox.Show("嘿嘿嘿，只有不存在父代字段，才能执行创建关联线操作;删除父代字段名称即可");
                        return;
                    }
                    else
                    {
                        // The toggle is saved straight away, keyed by the control Name with
                        // "BindDynamicItem_" removed.
                        column.isParentKey = !column.isParentKey;

                        // 保存到JSON
                        await _parentCanvas.SaveEntityToJson(this.Name.Replace("BindDynamicItem_", string.Empty));
                    }
                }
                else if (e.Key == Key.Down)
                {
                    if (this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);

                        EntityColumn nextItem = null;

                        bool isNewItem = false;

                        // At the last row the cursor gets a new blank column to move into. For
                        // example, with 3 columns and index 2, a fourth column is appended and
                        // becomes the target.
                        if (index == entity.ColumnList.Count - 1)
                        {
                            nextItem = new EntityColumn { Name = string.Empty, Description = string.Empty };

                            entity.ColumnList.Add(nextItem);
                            isNewItem = true;
                        }
                        else
                            nextItem = entity.ColumnList[index + 1];

                        // The flag is set before focus is queued, so the target row's editing
                        // state has already changed when the box is looked up.
                        nextItem.IsParentKeyEditing = true;

                        // The lookup is queued at Input priority, so it runs after this handler
                        // yields. If the row has no generated container, or no box named
                        // txtIsParentKey, focus is simply not moved.
                        await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(nextItem) as FrameworkElement;

                                if (item != null)
                                {
                                    var itemTextBox = FindVisualChild<TextBox>(item, "txtIsParentKey");
                                    if (itemTextBox != null) { itemTextBox.Focus(); itemTextBox.SelectAll(); }
                                }

                                // The card height is refitted only after a row has been appended;
                                // this call strips "Entity_" from the Name rather than
                                // "BindDynamicItem_".
                                if (isNewItem)
                                {
                                    this._parentCanvas.FitHeightEntity(this.Name.Replace("Entity_", string.Empty));
                                }
                            }), DispatcherPriority.Input);
                    }
                }
                else if (e.Key == Key.Up)
                {
                    if (this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);

                        // Up stops at the first row: index 0 does nothing, and the cursor does not
                        // wrap to the bottom.
                        if (index > 0)
                        {
                            var prevItem = entity.ColumnList[index - 1];
                            prevItem.IsParentKeyEditing = true;

                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(prevItem) as FrameworkElement;
                                if (item != null)
                                {
                                    var itemTextBox = FindVisualChild<TextBox>(item, "txtIsParentKey");
                                    if (itemTextBox != null) { itemTextBox.Focus(); itemTextBox.SelectAll(); }
                                }
                            }), DispatcherPriority.Input);
                        }
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Right stays on the same row and moves editing from the parent-key box to the
                    // name box.
                    column.IsParentKeyEditing = false;
                    column.IsNameEditing = true;
                    await this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                        if (item != null)
                        {
                            var itemTextBox = FindVisualChild<TextBox>(item, "txtName");
                            if (itemTextBox != null) { itemTextBox.Focus(); itemTextBox.SelectAll(); }
                        }
                    }), DispatcherPriority.Input);
                }
                else if (e.Key == Key.Left)
                {
                    // Left leaves the row only when its container exists; focus then goes to
                    // CessBox, outside the column list.
                    if (this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) is FrameworkElement current)
                    {
                        column.IsParentKeyEditing = false;
                        column.OnPropertyChangedInternal("IsParentKeyEditing");

                        await this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            if (this.CessBox != null)
                            {
                                this.CessBox.Focus();

                                this.CessBox.SelectAll();
                            }
                        }), DispatcherPriority.Input);
                    }
                }
                else if (e.Key == Key.Prior)
                {
                    // Page Up (Key.Prior) moves the column up one place by removing and
                    // reinserting it. For example, at index 3 it does RemoveAt(3) then Insert(2),
                    // so the former row 2 shifts to 3.
                    if (this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);

                        // An index of -1 means the column is not in this entity's list, and
                        // nothing is reordered.
                        if (index == -1) return;

                        if (index > 0)
                        {
                            entity.ColumnList.RemoveAt(index);
                            entity.ColumnList.Insert(index - 1, column);

                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // Only arrows whose refLine.Id equals the moved column's
                                // RefLineName are redrawn, so their connectors follow the row to
                                // its new position.
                                foreach (var arrowPolyline in _parentCanvas.mainCanvas.Children.OfType<ArrowPolyline>().Where(line => line.refLine.Id == column.RefLineName))
                                    arrowPolyline.DrawLine();
                            }), DispatcherPriority.Input);
                        }
                    }
                }
                else if (e.Key == Key.Next)
                {
                    if (this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);

                        if (index == -1) return;

                        // Page Down mirrors Page Up; the last row stays where it is.
                        if (index < entity.ColumnList.Count - 1)
                        {
                            entity.ColumnList.RemoveAt(index);
                            entity.ColumnList.Insert(index + 1, column);

                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {

                                foreach (var arrowPolyline in _parentCanvas.mainCanvas.Children.OfType<ArrowPolyline>().Where(line => line.refLine.Id == column.RefLineName))
                                    arrowPolyline.DrawLine();
                            }), DispatcherPriority.Input);
                        }
                    }
                }
            }

            // Every key that reaches this line is marked handled, including keys with no branch
            // above.
            e.Handled = true;
        }

        private void CheckBoxColumn_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void CheckBoxColumn_Unchecked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Searches depth-first, testing each child before its descendants, and returns the first
        /// element of type T whose Name matches exactly. Returns null when nothing matches or the
        /// parent has no visual children.
        /// </summary>
        public T FindVisualChild<T>(DependencyObject parent, string name) where T : FrameworkElement
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);

                if (child is T frameWorkElement && frameWorkElement.Name == name)
                    return frameWorkElement;

                // The recursion covers the whole subtree under each child, so a match deep inside
                // one child is found before its later siblings are checked.
                var childItem = FindVisualChild<T>(child, name);
                if (childItem != null) return childItem;
            }

            return null;
        }

        /// <summary>
        /// Escape ends name editing and saves. Left and Right move editing to the parent-key box or
        /// the description box of the same row, queued at the dispatcher's default priority.
        /// </summary>
        private async void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                if (e.Key == Key.Escape)
                {
                    // Leaving name editing with Escape also saves, keyed by the Name with
                    // "Entity_" removed.
                    column.IsNameEditing = false;
                    column.OnPropertyChangedInternal("IsNameEditing");

                    // 保存到JSON
                    await _parentCanvas.SaveEntityToJson(this.Name.Replace("Entity_", string.Empty));
                }
                else if (e.Key == Key.Left)
                {
                    column.IsNameEditing = false;
                    // The two flags are swapped before focus is queued, matching the order used in
                    // the parent-key handler.
                    column.IsParentKeyEditing = true;

                    await this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        FrameworkElement current = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                        if (current != null)
                        {
                            var nextTextBox = FindVisualChild<TextBox>(current, "txtIsParentKey");
                            if (nextTextBox != null) { nextTextBox.Focus(); nextTextBox.SelectAll(); }
                        }
                    }));
                }
                else if (e.Key == Key.Right)
                {
                    column.IsNameEditing = false;
                    // The description box is focused first; the save is awaited only after the
                    // focus delegate has run.
                    column.IsDescriptionEditing = true;

                    await this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                        if (item != null)
                        {
                            var itemTextBox = FindVisualChild<TextBox>(item, "txtMemo");
                            if (itemTextBox != null) { itemTextBox.Focus(); itemTextBox.SelectAll(); }
                        }
                    }));

                    // 保存到JSON
                    await _parentCanvas.SaveEntityToJson(this.Name.Replace("Entity_", string.Empty));
                }

                // Only the keys acted on are marked handled, so typed text still reaches the name box.
                e.Handled = e.Key == Key.Escape || e.Key == Key.Left || e.Key == Key.Right;
            }
        }

        /// <summary>
        /// Whenever focus leaves the name box, name editing ends and the entity is saved with
        /// "BindDynamicItem_" removed. RefreshEntity runs only after the save has completed.
        /// </summary>
        private async void txtName_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                column.IsNameEditing = false;
                column.OnPropertyChangedInternal("IsNameEditing");

                // 保存到JSON
                await _parentCanvas.SaveEntityToJson(this.Name.Replace("BindDynamicItem_", string.Empty));

                RefreshEntity();
            }
        }

        /// <summary>
        /// The description box has no Right branch because it is the last box in a row; only Escape
        /// and Left act here.
        /// </summary>
        private async void txtMemo_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                if (e.Key == Key.Escape)
                {
                    column.IsDescriptionEditing = false;
                    column.OnPropertyChangedInternal("IsDescriptionEditing");

                    // 保存到JSON
                    await _parentCanvas.SaveEntityToJson(this.Name.Replace("Entity_", string.Empty));
                }
                else if (e.Key == Key.Left)
                {
                    // Left returns editing to the name box of the same row and then saves.
                    column.IsDescriptionEditing = false;
                    column.IsNameEditing = true;

                    await this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        FrameworkElement current = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                        if (current != null)
                        {
                            var nextTextBox = FindVisualChild<TextBox>(current, "txtName");
                            if (nextTextBox != null) { nextTextBox.Focus(); nextTextBox.SelectAll(); }
                        }
                    }));

                    // 保存到JSON
                    await _parentCanvas.SaveEntityToJson(this.Name.Replace("Entity_", string.Empty));
                }

                // Only Escape and Left are marked handled, so other keys still reach the
                // description box.
                e.Handled = e.Key == Key.Escape || e.Key == Key.Left;
            }
        }

        /// <summary>
        /// Handles keys in CessBox, the box that Left reaches from a parent-key box.
        /// </summary>
        private async void CessBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement element)
            {
                // The sender's visual parent is captured so that Escape can search its subtree for
                // a TextBox named after the sender plus "_TXT". For example, a sender named
                // CessBox leads to CessBox_TXT.
                DependencyObject parent = VisualTreeHelper.GetParent(element);

                if (e.Key == Key.Escape)
                {
                    await Dispatcher.BeginInvoke(new Action(() =>
                    {
                        TextBox FocusTextBox = this.FindVisualChild<TextBox>(parent, element.Name + "_TXT");

                        if (FocusTextBox != null)
                        {
                            FocusTextBox.Focus(); // 获取焦点
                        }
                    }));
                }
                else if (e.Key == Key.Enter)
                {
                    // The queued delegate is an async lambda used as an Action, so the outer await
                    // completes once the lambda reaches its own await, before the save finishes.
                    await Dispatcher.BeginInvoke(new Action(async () =>
                    {
                        string strInputs = this.CessBox.Text;

                        // The text is selected again after Enter, and then the entity is saved
                        // with "Entity_" removed.
                        this.CessBox.SelectAll();

                        await _parentCanvas.SaveEntityToJson(this.Name.Replace("Entity_", string.Empty));
                    }));
                }

                // Any key pressed in this box is marked handled, whether or not one of the
                // branches acted on it.
                e.Handled = true; // 标记事件已处理
            }
        }
    }
}
