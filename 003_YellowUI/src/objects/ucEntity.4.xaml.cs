/*
 * Turns an entity shown on the diagram canvas into text and handles its editing keys and clicks.
 * GetDictionaryLayout gathers this entity and the parent entities that _parentCanvas reports, then
 * lists their own columns, the relationship lines and the primary key. GetEntityCoding writes a
 * class, struct or record for the entity in the chosen language, mapping each column type through
 * DataTypeForCoding. The handlers read and set flags on _EntityInfo, on the Entity in a sender's
 * DataContext, or on its columns, such as IsChecked, IsTableNameEditing, IsNameEditing and
 * IsDescriptionEditing.
 */
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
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
        internal string GetDictionaryLayout()
        {
            // strList holds the main column block; strList_cs collects the relationship and
            // primary-key lines, which are appended after that block.
            var strList = new List<string>();
            var strList_cs = new List<string>();

            // This entity goes first, so its columns lead the column list and the parents' columns
            // follow in the order the canvas returns them.
            List<Entity> entities = new List<Entity>();
            entities.Add(this._EntityInfo);

            var parentEntities = new List<ucEntity>();
            var parentRelations = new List<string>();
            // The canvas fills the two lists in parallel, so parentRelations[i] describes
            // parentEntities[i]; the relations list must be at least as long as the entity list.
            _parentCanvas.getParentEntitySpeedObjList(this, ref parentEntities, ref parentRelations);


            // The index starts at -1 and is incremented before use, so the first parent reads
            // parentRelations[0].
            int parentIndex = -1;
            foreach (var item in parentEntities)
            {
                parentIndex++;
                strList_cs.Add($@"{item._EntityInfo.Name} Relationship:  {parentRelations[parentIndex]}");
                entities.Add(item._EntityInfo);
            }


            // Only this entity's own primary-key columns are listed, each as Entity.Column;
            // parents' keys are not. With no key columns the line is just "Primary Key: " with
            // nothing after it.
            var primaryKeys = new List<string>();
            foreach (var item in _EntityInfo.ColumnList)
            {
                if (item.TypeInfo.PrimaryKey)
                {
                    primaryKeys.Add($"{_EntityInfo.Name}.{item.Name}");
                }
            }
            strList_cs.Add($"Primary Key: {string.Join(",", primaryKeys)}");


            var columnNames = new List<string>();
            foreach (var enty in entities)
            {
                foreach (var col in enty.ColumnList)
                {
                    // Only columns whose ParentColumnID is exactly the empty string are listed; a
                    // null or any other value leaves the column out.
                    if (col.ParentColumnID == "")
                    {
                        columnNames.Add($"{enty.Name}.{col.Name}");
                    }
                }
            }

            // Example: Order with Id and Customer with Id and Name gives "Entity :", then
            // "Order.Id, ", "Customer.Id, " and "Customer.Name" on separate lines, then " Comment
            // : Order".
            strList.Add($"Entity : {Environment.NewLine}{string.Join($", {Environment.NewLine}", columnNames)}{Environment.NewLine} Comment : {_EntityInfo.Name}");


            strList.AddRange(strList_cs);


            // The result is the column block, then one relationship line per parent, then the
            // primary-key line.
            return string.Join(Environment.NewLine, strList);
        }
        /// <summary>
        /// 获取数据表的编码片段，比如生成C# 的对象
        /// </summary>
        /// <param name="strType"></param>
        /// <returns></returns>
        internal string GetEntityCoding(string strType)
        {
            var strList = new List<string>();
            var strList_col = new List<string>();

            // The type name is lower-cased first, so "C#" and "c#" match the same case. A name
            // that matches no case leaves strList empty, and an empty string is returned.
            switch (strType.ToLower())
            {
                case "java":
                    strList.Add($@"/** {_EntityInfo.Description}*/");
                    // In these verbatim interpolated strings, "{{" and "}}" emit literal braces
                    // and a doubled quote emits one quote character.
                    strList.Add($@"public static class {_EntityInfo.Name} {{{Environment.NewLine}table = ""{_EntityInfo.Name}"";");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        // Each column's stored type name is mapped to a Java type by
                        // DataTypeForCoding; the field's value is the column name as a string.
                        strList_col.Add($@"public static {YellowLib.DataTypeForCoding.GetJavaDataType(item.TypeInfo.TypeName.Name)} {item.Name} = ""{item.Name}""; //{item.Description};");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                case "c#":
                    strList.Add($@"/// <summary>{_EntityInfo.Description}</summary>");
                    // The generated C# class derives from BaseEntity and overrides TableName to
                    // return the entity name.
                    strList.Add($@"[Serializable]{Environment.NewLine}public class {_EntityInfo.Name} : BaseEntity {{{Environment.NewLine}#region Entity region{Environment.NewLine}public override string TableName {{ get {{ return ""{_EntityInfo.Name}"";}} }}");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        // Each column gives a backing field _Name created with new, a summary
                        // comment and a property that reads and writes that field. The string
                        // spans source lines, so their leading spaces become part of the output.
                        strList_col.Add($@"private {YellowLib.DataTypeForCoding.GetCSharpDataType(item.TypeInfo.TypeName.Name)} _{item.Name} = new {YellowLib.DataTypeForCoding.GetCSharpDataType(item.TypeInfo.TypeName.Name)}();
                                           ///<summary>{item.Description}</summary> 
                                           public {YellowLib.DataTypeForCoding.GetCSharpDataType(item.TypeInfo.TypeName.Name)} {item.Name} {{ get {{ return this._{item.Name};}} set {{ this._{item.Name} = value; }} }}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    // Closes the region and the class on a single line.
                    strList.Add($@"#endregion}}");
                    break;
                case "objc":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"@interface {_EntityInfo.Name} {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        // Each Objective-C member is a description comment line followed by the
                        // column name, with no type.
                        strList_col.Add($@"  //{item.Description}
  {item.Name};");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                case "typescript":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"{_EntityInfo.Name} {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"{item.Name}: {YellowLib.DataTypeForCoding.GetTypeScriptDataType(item.TypeInfo.TypeName.Name)};  //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                case "vb.net":
                    strList.Add($@"'{_EntityInfo.Description}");
                    strList.Add($@"Imports System.Data.SqlClient{Environment.NewLine}Public Class {_EntityInfo.Name}");
                    // Visual Basic members are written without types: a private _Name field and a
                    // Public Property whose Get and Set use it.
                    strList.Add($@"#Region ""Entity Instance Members""");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"Private _{item.Name}

'{item.Description}
Public Property {item.Name}
    Get
        Return Me._{item.Name}
    End Get
    Set(ByVal value)
        Me._{item.Name} = Value
    End Set
End Property");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    break;
                case "c++":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"class {_EntityInfo.Name} {{");
                    strList.Add($@"public:");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"    {YellowLib.DataTypeForCoding.GetCppDataType(item.TypeInfo.TypeName.Name)} {item.Name};  //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}};");
                    break;
                case "go":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"type {_EntityInfo.Name} struct {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"    {item.Name} {YellowLib.DataTypeForCoding.GetGoDataType(item.TypeInfo.TypeName.Name)}  //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                case "kotlin":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"data class {_EntityInfo.Name}(");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"    val {item.Name}: {YellowLib.DataTypeForCoding.GetKotlinDataType(item.TypeInfo.TypeName.Name)},  //{item.Description}");
                    }
                    // Kotlin entries become constructor parameters, so they are joined with a
                    // comma and a line break rather than a plain line break.
                    strList.Add(string.Join($", {Environment.NewLine}", strList_col));
                    strList.Add($@")");
                    break;
                case "swift":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"class {_EntityInfo.Name} {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"    var {item.Name}: {YellowLib.DataTypeForCoding.GetSwiftDataType(item.TypeInfo.TypeName.Name)}  //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                case "dart":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"class {_EntityInfo.Name} {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"{YellowLib.DataTypeForCoding.GetDartDataType(item.TypeInfo.TypeName.Name)} {item.Name}; //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                // This label matches only the exact lower-cased text "fsharp f#".
                case "fsharp f#":
                    strList.Add($@"//{_EntityInfo.Description}");
                    strList.Add($@"type {_EntityInfo.Name} = {{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        strList_col.Add($@"    {item.Name}: {YellowLib.DataTypeForCoding.GetFSharpDataType(item.TypeInfo.TypeName.Name)} //{item.Description}");
                    }
                    strList.Add(string.Join(Environment.NewLine, strList_col));
                    strList.Add($@"}}");
                    break;
                // React Native output is only a brace block of assignments, with no description or
                // type header.
                case "reactnative":
                    strList.Add($@"{{");
                    foreach (var item in _EntityInfo.ColumnList)
                    {
                        // Each column is copied from a data argument, or set to undefined when
                        // data is falsy.
                        strList_col.Add($@"            this.{item.Name} = data ? data.{item.Name} : undefined");
                    }
                    strList.Add(string.Join($", {Environment.NewLine}", strList_col));
                    strList.Add($@"}}");
                    break;
            }
            return string.Join(Environment.NewLine, strList);
        }

        /// <summary>
        /// 选择所有列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkbox_Click(object sender, RoutedEventArgs e)
        {
            // Copies the header check state to every column. IsChecked.Value needs a non-null
            // value, so a header in the indeterminate state would throw.
            foreach (var item in _EntityInfo.ColumnList)
            {
                item.IsChecked = chkHeader.IsChecked.Value;
            }
        }

        private void tbTableName_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void txtTableName_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape are handled alike: both leave edit mode and keep the text as
            // typed.
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                // The Entity comes from the sender's DataContext, not from _EntityInfo.
                if (sender is FrameworkElement fe && fe.DataContext is Entity entity)
                {
                    entity.IsTableNameEditing = false;
                    // Called right after the editing flag is cleared, as in every branch here that
                    // ends table-name editing.
                    entity.UpdateTableDisplayText();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (sender is FrameworkElement fe1 && fe1.DataContext is Entity entity1)
                {
                    entity1.IsTableNameEditing = false;
                    entity1.UpdateTableDisplayText();
                }
                // The control's own DataContext supplies the entity whose first column gets focus
                // for editing.
                if (this.DataContext is Entity entity2)
                {
                    // Both the count check and the null check must pass; a list whose first
                    // element is null is skipped.
                    if (entity2.ColumnList.Count > 0)
                    {
                        var firstCol = entity2.ColumnList.FirstOrDefault();
                        if (firstCol != null)
                        {
                            // Down from the table name moves editing to the first column's name.
                            firstCol.IsNameEditing = true;
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                            }), DispatcherPriority.Input);
                        }
                    }
                }
            }
            else if (e.Key == Key.Right)
            {
                if (sender is TextBox txtLogical && txtLogical.DataContext is Entity entityDisp)
                {
                    // Right acts only when the caret is already at the end of the text, so
                    // ordinary caret movement inside the name is left alone.
                    if (txtLogical.CaretIndex == txtLogical.Text.Length) // 光标在末尾
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                        }), DispatcherPriority.Input);
                        // Marking the key handled stops the Right key from routing on to parent
                        // elements.
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Both the table-name and logical-name boxes route their LostFocus to the same
        /// single-argument overload.
        /// </summary>
        private void txtTableName_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTableName_LostFocus(sender);
        }

        private void txtLogicalName_LostFocus(object sender, RoutedEventArgs e)
        {
            txtTableName_LostFocus(sender);
        }
        private void txtTableName_LostFocus(object sender)
        {
        }
        private void txtLogicalName_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape clear the same IsTableNameEditing flag that the table-name box
            // uses, so one flag covers both text boxes.
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                if (sender is FrameworkElement fe && fe.DataContext is Entity entity)
                {
                    entity.IsTableNameEditing = false;
                    entity.UpdateTableDisplayText();
                }
            }
            else if (e.Key == Key.Down)
            {
                if (sender is FrameworkElement fe1 && fe1.DataContext is Entity entity1)
                {
                    entity1.IsTableNameEditing = false;
                    entity1.UpdateTableDisplayText();
                }
                if (this.DataContext is Entity entity2)
                {
                    if (entity2.ColumnList.Count > 0)
                    {
                        var firstCol = entity2.ColumnList.FirstOrDefault();
                        if (firstCol != null)
                        {
                            // Down from the logical name moves editing to the first column's
                            // description, while the table-name box moves it to the column's name.
                            firstCol.IsDescriptionEditing = true;
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                            }), DispatcherPriority.Input);
                        }
                    }
                }
            }
            else if (e.Key == Key.Left)
            {
                if (sender is TextBox txtTableName && txtTableName.DataContext is Entity entityDisp)
                {
                    // Left is taken only when the caret sits at position 0, mirroring the
                    // Right-at-end rule of the table-name box.
                    if (txtTableName.CaretIndex == 0) // 光标在开头
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                        }), DispatcherPriority.Input);
                        // Marking the key handled stops the Left key from routing on to parent
                        // elements.
                        e.Handled = true;
                    }
                }
            }

        }

        private void BtnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The close button ends table-name editing on _EntityInfo directly, not through a
            // sender's DataContext.
            this._EntityInfo.IsTableNameEditing = false;
            this._EntityInfo.UpdateTableDisplayText();
        }

        /// <summary>
        /// 点击外键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void TxtIsParentKey_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
