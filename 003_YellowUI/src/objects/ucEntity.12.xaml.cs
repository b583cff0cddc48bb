/*
 * Handles key presses in a column's description editor inside an entity control. Arrow keys move
 * editing and keyboard focus to the next or previous column, to the column's name or type editors,
 * or to the table name, and the page keys reorder columns. Each move first changes the bound
 * column's editing flags and raises a change notification. It then queues the focus lookup on the
 * dispatcher, where editors are found by a name prefix plus the column name. Most branches end by
 * awaiting _freezer.FreezeAsync with the control's Name stripped of underscores. The state they
 * share is the Entity in DataContext and the order of its ColumnList.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Reflection.Emit;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml 的交互逻辑
    /// </summary>
    public partial class ucEntity : UserControl
    {
        private async void preeditor_KeyDown(object sender, KeyEventArgs e)
        {
            // Only senders whose DataContext is an EntityColumn are handled, so each call acts on
            // one row; any other sender does nothing here.
            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                if(e.Key == Key.Down)
                {
                    // The current row leaves description edit mode before the target row's flag is
                    // set, and "all" is passed as the changed property name.
                    column.IsDescriptionEditing = false;
                    column.OnPropertyChangedInternal("all");

                    if(this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);
                        EntityColumn nextcolumn = null;
                        bool isAdd = false;

                        // Down on the last row appends a blank column and edits it, so repeated
                        // Down keeps growing the list; e.g. with 3 columns and index 2, a fourth
                        // column with empty Name and Description is added and isAdd is set.
                        if (index == entity.ColumnList.Count - 1)
                        {
                            nextcolumn = new EntityColumn() { Name = string.Empty, Description = string.Empty };
                            entity.ColumnList.Add(nextcolumn);
                            isAdd = true;
                        }
                        else
                        {
                            nextcolumn = entity.ColumnList[index + 1];
                        }

                        nextcolumn.IsDescriptionEditing = true;
                        // Queued at DispatcherPriority.Input, which is lower than DataBind and
                        // Render, so the lookup runs after higher-priority work already queued
                        // from the flag change; awaiting waits until the delegate has run.
                        await this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // The editor is found by "descriptionEdit_" plus the column name, so
                            // for a freshly appended column with an empty Name the search key is
                            // just "descriptionEdit_"; the caret is placed after the last
                            // character.
                            FrameworkElement editor = FindChild<TextBox>(this, "descriptionEdit_" + nextcolumn.Name);

                            if (editor is TextBox text)
                            {
                                text.Focus();
                                text.CaretIndex = text.Text.Length;
                            }
                            else
                            {
                                editor = FindChild<TextBlock>(this, "descriptionEdit_" + nextcolumn.Name);

                                if (editor is TextBox text2)
                                {
                                    text2.Focus();
                                    text2.CaretIndex = text2.Text.Length;
                                }
                            }

                            // Only a newly appended row gets its "positioneditor_" text block set
                            // to the triangle marker.
                            if (isAdd)
                            {
                                FindChild<TextBlock>(this, "positioneditor_" + nextcolumn.Name).Text = "△";
                            }
                        }), DispatcherPriority.Input);

                        // Runs after the focus delegate completes; e.g. a control named "ent_User"
                        // passes "entUser".
                        await _freezer.FreezeAsync(this.Name.Replace("_", null));
                    }
                }
                else if(e.Key == Key.Up)
                {
                    // Evaluates to -1 when DataContext is not an Entity, which falls into the
                    // table-name branch together with index 0.
                    int index = (this.DataContext as Entity)?.ColumnList.IndexOf(column) ?? -1;
                    if (index > 0)
                    {
                        // Up on any row after the first repeats the Down sequence for the previous
                        // row but never adds a row.
                        column.IsDescriptionEditing = false;
                        column.OnPropertyChangedInternal("all");
                        var preColumn = (this.DataContext as Entity)?.ColumnList[index - 1];
                        if (preColumn != null)
                        {
                            preColumn.IsDescriptionEditing = true;
                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                FrameworkElement editor = FindChild<TextBox>(this, "descriptionEdit_" + preColumn.Name);

                                if (editor is TextBox text)
                                {
                                    text.Focus();
                                    text.CaretIndex = text.Text.Length;
                                }
                                else
                                {
                                    editor = FindChild<TextBlock>(this, "descriptionEdit_" + preColumn.Name);

                                    if (editor is TextBox text2)
                                    {
                                        text2.Focus();
                                        text2.CaretIndex = text2.Text.Length;
                                    }
                                }
                            }), DispatcherPriority.Input);
                        }
                    }
                    else
                    {
                        //TEntity title编辑
                        _EntityInfo.IsTableNameEditing = true;
                        // On the first row, table-name editing is switched on and the sender
                        // itself is refocused with the caret at the end of its text.
                        await element.Dispatcher.BeginInvoke(new Action(() => {
                            (element as TextBox).Focus();
                            (element as TextBox).CaretIndex = (element as TextBox).Text.Length; 
                        }), DispatcherPriority.Input);
                        // Only this Up branch marks the key as handled.
                        e.Handled = true;
                    }
                    // Called for both outcomes of Up, after any queued focus change.
                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else if(e.Key == Key.Left)
                {
                    // Left leaves the text box only when the caret is at position 0 of the row's
                    // description editor; at any other position the key just moves the caret
                    // within the text.
                    FrameworkElement frameworkElement = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                    if (frameworkElement != null)
                    {
                        TextBox text = FindChild<TextBox>(frameworkElement, "descriptionEdit");
                        if (text != null && text.CaretIndex == 0)
                        {
                            column.IsDescriptionEditing = false;
                            column.OnPropertyChangedInternal("all"); 
                            column.IsNameEditing = true;

                            // Focus goes to the editor named "name_" plus the column name, found
                            // after the editing flags have changed.
                            await this.Dispatcher.BeginInvoke(new Action(() => { FindChild<TextBox>(this, "name_" + column.Name).Focus(); }), DispatcherPriority.Input);
                        }
                    }
                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else if(e.Key == Key.Right)
                {
                    // Mirror of Left: with text "abc" the caret must be at 3 to jump to the
                    // "type_" editor, while at 2 the key moves the caret as usual.
                    FrameworkElement frameworkElement = ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
                    if (frameworkElement != null)
                    {
                        TextBox text = FindChild<TextBox>(frameworkElement, "descriptionEdit");
                        if (text != null && text.CaretIndex == text.Text.Length)
                        {
                            column.IsDescriptionEditing = false;
                            column.OnPropertyChangedInternal("all");
                            column.IsDataTypeEditing = true;

                            await this.Dispatcher.BeginInvoke(new Action(() => { FindChild<TextBox>(this, "type_" + column.Name).Focus(); }), DispatcherPriority.Input);
                        }
                    }
                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else if (e.Key == Key.Escape)
                {
                    // Escape only ends description editing; no focus is moved.
                    column.IsDescriptionEditing = false;
                    column.OnPropertyChangedInternal("all");
                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else if(e.Key == Key.PageUp) //往上移动
                {
                    // PageUp moves the column up one slot by removing it and reinserting it at
                    // index - 1, e.g. from 2 to 1; the first row stays put. The editing flag is
                    // not changed, so the moved row is refocused by name. A column not found in
                    // the list returns before the freezer call.
                    if(this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);
                        if (index == -1) return;

                        if (index > 0)
                        {
                            entity.ColumnList.RemoveAt(index);
                            entity.ColumnList.Insert(index - 1, column);

                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                FrameworkElement editor = FindChild<TextBox>(this, "descriptionEdit_" + column.Name);

                                if (editor is TextBox text)
                                {
                                    text.Focus();
                                    text.CaretIndex = text.Text.Length;
                                }
                                else
                                {
                                    editor = FindChild<TextBlock>(this, "descriptionEdit_" + column.Name);

                                    if (editor is TextBox text2)
                                    {
                                        text2.Focus();
                                        text2.CaretIndex = text2.Text.Length;
                                    }
                                }
                            }), DispatcherPriority.Input);
                        }
                    }
                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else if(e.Key == Key.Next) //往下移动
                {
                    // Key.Next is the same key as PageDown. It mirrors PageUp: e.g. at index 1 of
                    // 4, the column is removed, leaving 3, and reinserted at 2; the last row stays
                    // put.
                    if (this.DataContext is Entity entity)
                    {
                        int index = entity.ColumnList.IndexOf(column);
                        if (index == -1) return;

                        if (index < entity.ColumnList.Count - 1)
                        {
                            entity.ColumnList.RemoveAt(index);
                            entity.ColumnList.Insert(index + 1, column);

                            await this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                FrameworkElement editor = FindChild<TextBox>(this, "descriptionEdit_" + column.Name);

                                if (editor is TextBox text)
                                {
                                    text.Focus();
                                    text.CaretIndex = text.Text.Length;
                                }
                                else
                                {
                                    editor = FindChild<TextBlock>(this, "descriptionEdit_" + column.Name);

                                    if (editor is TextBox text2)
                                    {
                                        text2.Focus();
                                        text2.CaretIndex = text2.Text.Length;
                                    }
                                }
                            }), DispatcherPriority.Input);
                        }
                    }

                    await _freezer.FreezeAsync(this.Name.Replace("_", null));
                }
                else
                {
                    // Any other key is left unhandled so the text box processes normal typing.
                    e.Handled = false;
                }
            }
        }
    }
}
