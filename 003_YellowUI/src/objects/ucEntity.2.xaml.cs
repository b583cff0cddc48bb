/*
 * Validates one entity shown on the design canvas and makes the first problem visible by
 * thickening its border, showing a message box for some cases and bringing the entity to the top.
 * It also colours the control with either the secondary or the primary theme, depending on the
 * entity's parents, and refreshes bound columns when the parent-key field is clicked or loses
 * focus. All of this reads the shared _EntityInfo, and the blink methods share _isBlinking and
 * _blinktimer. SetCanvas must run before a failed check, a blink start or SetAllChecked, because
 * those reach _parentCanvas. Two FindChild helpers search the WPF visual tree depth-first.
 */
namespace YellowUI.objects
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using YellowLib;
    using System.Runtime.CompilerServices;
    using System.Windows.Threading;
    using StringTable = global::Resources.StringTable;

    /// <summary>
    /// Interaction logic for ucEntity.xaml
    /// </summary>
    public partial class ucEntity : UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Checks run in a fixed order: the entity name, then for each column its empty name, a
        /// duplicate name, a missing type, the identity increment, identity decimals and the
        /// primary-key type for the current Dbtype. The first failure adds one message to errors
        /// and returns false, so errors never holds more than one entry after a run. True comes
        /// back only when every check passes.
        /// </summary>
        public bool ERRORCHECK_Entity()
        {
          

            // Any earlier error blink is stopped and errors is cleared first, so a check that now
            // passes leaves the normal border and an empty error list.
            ERRORCHECK_blinkStop();

            errors.Clear();
            bool retVal = true;
            // get base entity
            var tbl = GetEntityInfo();

           
            // Check for any empty metadata
            if (_EntityInfo.Name.Replace("&nbsp;", "") == "")
            {
                // The name test strips every "&nbsp;" first, so a name made only of those, such as
                // "&nbsp;&nbsp;", counts as missing. This branch shows a message box and calls the
                // title's click handler directly with a null sender and null args.
                errors.Add("Error>>Mandatory Entity name missing");
                var result = System.Windows.MessageBox.Show(msgEntityNameMissing);
                tbTableName_MouseLeftButtonDown(null, null);
                ERRORCHECK_blinkStart();
                return false;
            }

            // A column name goes into rowsChecked only after that column passes every check. A
            // duplicate is therefore caught at its second occurrence. List.Contains compares
            // strings exactly, so "Id" and "id" both pass.
            List<String> rowsChecked = new List<string>();
            // check rows for errors
            foreach (EntityColumn col in _EntityInfo.ColumnList)
            {
                int GoTissueBlock = 0;


                // The same "&nbsp;" stripping as for the entity name applies here, so such a
                // column name is treated as empty.
                if (col.Name.Replace("&nbsp;", "") == "")                // If Column name empty
                {
                    errors.Add(string.Format("Error>>Mandatory field Column name found missing for entity '{0}' ", _EntityInfo.Name));
                    ERRORCHECK_blinkStart();
                    GoTissueBlock++;
                    return false;
                }

                // RowBorderBlink gets the duplicate name and the error list before the border
                // blink starts.
                if (rowsChecked.Contains(col.Name))                      // Cannot allow duplicate column names IN Entity
                {
                    errors.Add(string.Format("Error>>Duplicate column {0} detected for entity {1}. Aborted", col.Name, _EntityInfo.Name));
                    RowBorderBlink(col.Name, errors);
                    GoTissueBlock++;
                    ERRORCHECK_blinkStart();
                    return false;
                }

                // An empty type name means no mapped type has been chosen for the column.
                if (col.TypeInfo.TypeName.Name == "")                  // If Property type not select
                {
                    errors.Add(string.Format("Error>>Mandatory mapped type for column '{0}' missing in entity '{1}' ", col.Name, _EntityInfo.Name));
                    GoTissueBlock++;
                    ERRORCHECK_blinkStart();
                    return false;
                }


                // Identity columns need a positive increment, so an increment of 0 or -1 is
                // rejected with msgIdentityIncrement formatted with the column and entity names.
                if (col.TypeInfo.IdentityProperty) // if identity Tick
                {
                    if (col.TypeInfo.Increment <= 0)
                    {
                        errors.Add(string.Format(msgIdentityIncrement, col.Name, _EntityInfo.Name));
                        ERRORCHECK_blinkStart();
                        _blinktimer.Start();
                        GoTissueBlock++;
                        return false;

                    }

                }

                // The decimal-size rule covers only identity columns whose lowercased type is
                // "int", "int32" or "int64". For example, "Int32" with DecimalSize 2 fails, while
                // other identity types are not checked here.
                if (col.TypeInfo.IdentityProperty)                      //  Ensure No Decimals.
                {
                    if (col.TypeInfo.TypeName.Name.ToLower() == "int" || col.TypeInfo.TypeName.Name.ToLower() == "int32"
                        || col.TypeInfo.TypeName.Name.ToLower() == "int64")
                    {
                        if (col.TypeInfo.DecimalSize > 0)
                        {
                            errors.Add("Error>> Identity columns cannot have a Decimal Size specified ");
                            ERRORCHECK_blinkStart();
                            _blinktimer.Start();
                            GoTissueBlock++;
                            return false;
                        }
                    }
                }


                // The type name is lowercased once so that the primary-key lists below match
                // regardless of case; "Double" becomes "double".
                string lcase = col.TypeInfo.TypeName.Name.ToLower();
                if (col.TypeInfo.PrimaryKey)
                {
                    // Dbtype picks which types are banned for a primary key. A database type with
                    // no case here runs no primary-key type check.
                    switch (Dbtype)
                    {
                        // SQLServer TypeChecks
                        case DatabaseType.SQLServer:
                            {
                                // The single | evaluates every comparison, but the boolean result
                                // is the same as with ||. SQL Server rejects float, double, single
                                // and intptr keys.
                                if (lcase == "float" | lcase == "double" | lcase == "single" | lcase == "intptr")
                                {
                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    _blinktimer.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(msgPrimaryKeyType);


                                    return false;
                                }
                                break;
                            }
                        // SQLite TypeChecks
                        case DatabaseType.SQLite:
                            {
                                // SQLite rejects the SQL Server set plus bool, datetime and
                                // decimal keys.
                                if (lcase == "bool" | lcase == "datetime" | lcase == "decimal" | lcase == "float" |
                                    lcase == "double" | lcase == "single" | lcase == "intptr")
                                {

                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    _blinktimer.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(msgPrimaryKeyType);
                                    return false;
                                }
                                break;
                            }
                        // PostgreSQL Typechecks
                        case DatabaseType.PostgreSQL:
                            {
                                // The PostgreSQL set combines "single" and "datetime" with further
                                // names fetched from StringTable by number.
                                if (lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25157) | lcase == "single" |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25174) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25195) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25212) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25229) | lcase == "datetime" |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25250))
                                {
                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    _blinktimer.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(msgPrimaryKeyType);
                                    return false;
                                }
                                break;
                            }
                    }


                }

                // Recorded only here, after every check for this column has passed, for the
                // duplicate test on later columns.
                rowsChecked.Add(col.Name);
            }

           
            // This is reached only when the name and every column passed. An entity with a name
            // but no columns also returns true.
            return retVal;
        }


        ~ucEntity()
        {
          
        }


        internal void ResetLayout()
        {

        }

        private void RowBorderBlink(String col, List<String> loggerList)
        {
           
        }


        /// <summary>
        /// The flag set here lets ERRORCHECK_blinkStop return early when no blink is running.
        /// _parentCanvas must already be set through SetCanvas, or bringing the entity to the top
        /// fails.
        /// </summary>
        public void ERRORCHECK_blinkStart()
        {
            SpeedCsl.WriteLine("Border Blink Start");
            // A thickness of 5 on every side marks the error, and ERRORCHECK_blinkStop restores it
            // to 1.
            brd.BorderThickness = new Thickness(5, 5, 5, 5);
            _isBlinking = true;
            _blinktimer.Start();
            SpeedCsl.WriteLine("Border Blink Start Highlight");
            // The canvas looks the entity up by this control's Name, which SetCanvas also copies
            // into ObjectName.
            _parentCanvas.BringSelectedEntityToTop(this.Name);
        }


        public void ERRORCHECK_blinkStop()
        {
            // The guard makes extra calls harmless: a second call while no blink runs returns
            // before touching the timer or the border.
            if (!_isBlinking) { return; }

            _blinktimer.Stop();

            // These are the resting border values: an orange brush parsed from "#FFFF9B00" and a
            // thickness of 1.
            brd.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF9B00"));
            brd.BorderThickness = new Thickness(1);
            _isBlinking = false;

        }


        /// <summary>
        /// Hands out the same _EntityInfo reference that validation, theming and SetAllChecked work
        /// on.
        /// </summary>
        public Entity GetEntityInfo()
        {
            return _EntityInfo;
        }


        private void DataGridRow_SizeChanged()
        {

        }

        // NEW ENTITY ROW SELECTED
        private void Row_EntityDataUpdated(object sender, MouseButtonEventArgs e)
        {

        }


        /// <summary>
        /// The secondary colours apply when the entity has at least one parent and is not its own
        /// sole parent. Otherwise the primary colours apply. The result is stored in
        /// IsSecondColors.
        /// </summary>
        private void SetTheme()

        {
            bool isChild = false;
            // The row converter comes from the control's resources under "rbback". When it is
            // missing, a message box reports it.
            RowBackgroundMultiConverter RB = (RowBackgroundMultiConverter)this.Resources["rbback"];
            if (RB == null)
            {
                var result = System.Windows.MessageBox.Show("Missing converter rbback");

            }

            // A self-reference counts as no parent. For example, a ParentEntityList holding only
            // "ucEntity3", on an entity whose ObjectName is also "ucEntity3", sets isChild and
            // falls through to the primary colours.
            if (_EntityInfo.ParentEntityList.Count == 1)
            {
                if (_EntityInfo.ParentEntityList[0].ObjectName == _EntityInfo.ObjectName)
                {
                    isChild = true;
                }
            }

            // Detect if we are a child or a parent and adjust color based on theme
            if ((_EntityInfo.ParentEntityList.Count > 0) && (isChild == false))
            {
                // The secondary look uses rounded corners of 5 and brandBrush behind the title,
                // labels and header.
                RB.PKBackground = new SolidColorBrush(_CurrentTheme.Secondary.PrimaryBackground);
                RB.PKForeground = new SolidColorBrush(_CurrentTheme.Secondary.PrimaryForeground);
                RB.FKBackground = new SolidColorBrush(_CurrentTheme.Secondary.ForeignBackground);
                RB.FKForeground = new SolidColorBrush(_CurrentTheme.Secondary.ForeignForeground);
                RB.DefaultBackground = new SolidColorBrush(_CurrentTheme.Secondary.Background);
                RB.DefaultForeground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                brd.CornerRadius = new CornerRadius(5, 5, 5, 5);
                brdTitle.CornerRadius = new CornerRadius(5, 0, 0, 0);
                brd.Background = (Brush)brandBrush;
                brdTitle.Background = (Brush)brandBrush;

                tbTableName.Background = (Brush)brandBrush;
                lblEntityGroupName.Background = (Brush)brandBrush;
                lblMode.Background = (Brush)brandBrush;
                lblCountLabel.Background = (Brush)brandBrush;

                tbTableName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                lblEntityGroupName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                lblMode.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                lblCountLabel.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);

                txtTableName.Background = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxBackground);
                txtTableName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxForeground);
                txtLogicalName.Background = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxBackground);
                txtLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxForeground);

                ColumnsItemsControl.Background = new SolidColorBrush(_CurrentTheme.Secondary.PanelBackground);
                tableheader9.CornerRadius = new CornerRadius(0, 5, 0, 0);
                tableheader9.Background = (Brush)brandBrush;
                IsSecondColors = true;
            }
            else{
                // The primary look uses square corners and whiteBrush behind the title, labels and
                // header.
                RB.PKBackground = new SolidColorBrush(_CurrentTheme.Primary.PrimaryBackground);
                RB.PKForeground = new SolidColorBrush(_CurrentTheme.Primary.PrimaryForeground);
                RB.FKBackground = new SolidColorBrush(_CurrentTheme.Primary.ForeignBackground);
                RB.FKForeground = new SolidColorBrush(_CurrentTheme.Primary.ForeignForeground);
                RB.DefaultBackground = new SolidColorBrush(_CurrentTheme.Primary.Background);
                RB.DefaultForeground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);

                SpeedCsl.WriteLine("<<<<Back to Standard Frame");
                brd.CornerRadius = new CornerRadius(0, 0, 0, 0);
                brdTitle.CornerRadius = new CornerRadius(0, 0, 0, 0);

                brd.Background = (Brush)whiteBrush;
                brdTitle.Background = (Brush)whiteBrush;

                tbTableName.Background = (Brush)whiteBrush;
                lblEntityGroupName.Background = (Brush)whiteBrush;
                lblMode.Background = (Brush)whiteBrush;
                lblCountLabel.Background = (Brush)whiteBrush;

                tbTableName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                lblEntityGroupName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                lblMode.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                lblCountLabel.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);

                // blackBrush overwrites the Primary.Foreground brushes set just above, so in the
                // primary look these four labels always end up black.
                tbTableName.Foreground = (Brush)blackBrush;
                lblEntityGroupName.Foreground = (Brush)blackBrush;
                lblMode.Foreground = (Brush)blackBrush;
                lblCountLabel.Foreground = (Brush)blackBrush;



                tableheader9.CornerRadius = new CornerRadius(0, 0, 0, 0);
                tableheader9.Background = (Brush)whiteBrush;

                txtTableName.Background = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxBackground);
                txtTableName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxForeground);
                txtLogicalName.Background = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxBackground);
                txtLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxForeground);

                ColumnsItemsControl.Background = new SolidColorBrush(_CurrentTheme.Primary.PanelBackground);
                IsSecondColors = false;

            }

            // After the converter's brushes are replaced, each named row element is told to
            // refresh so that existing rows repaint with the new colours.
            RB.UpdateRowItemBackground("sqlReadWrite");
            RB.UpdateRowItemBackground("propertyNull");
            RB.UpdateRowItemBackground("propertyType");
            RB.UpdateRowItemBackground("decimalSize");
            RB.UpdateRowItemBackground("checkUnique");
            RB.UpdateRowItemBackground("checkIgnore");

        }

        /// <summary>
        /// Must run before any error blink or SetAllChecked, since both use _parentCanvas.
        /// </summary>
        internal void SetCanvas(SpeedCanvas sp)
        {
            // Besides the field, the canvas is stored in the shared MainProcess.Canvas, so the
            // entity that called SetCanvas most recently decides that value.
            _parentCanvas = sp;
            YellowUI.module.MainProcess.Canvas = sp;
            // ObjectName is synced to the control's Name. SetTheme compares parent ObjectNames
            // against it when deciding whether the entity is its own parent.
            _EntityInfo.ObjectName = this.Name;

        }

        internal void SetAllChecked(Nullable<bool> getValue)
        {
            foreach (var row in _EntityInfo.ColumnList)
            {
                // getValue must have a value. Reading .Value on a null Nullable<bool>, such as
                // from an indeterminate check box, throws InvalidOperationException before any row
                // changes.
                row.IsChecked = getValue.Value;
            }

            // The show panel is synced once, after every row is set, rather than once per row.
            _parentCanvas.SyncShowPanel();
        }
        // Child ancestor lookup.
        private static T FindChild<T>(DependencyObject parent, string childName)
            where T : FrameworkElement
        {
            // The search is depth-first in child order and returns the first element of type T
            // with a matching Name. It returns null when nothing matches or when parent is null.
            if (parent == null) return null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                T childType = child as T;
                if (childType != null && childType.Name == childName)
                {
                    return childType;
                }

                T foundChild = FindChild<T>(child, childName);
                if (foundChild != null)
                    return foundChild;
            }

            return null;
        }


        /// <summary>
        /// This overload matches on type alone and returns the first T found depth-first. A direct
        /// child is tested before its own descendants.
        /// </summary>
        private static T FindChild<T>(DependencyObject parent)
          where T : DependencyObject
        {
            if (parent == null) return null;

            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    return (T)child;
                }

                T childOfChild = FindChild<T>(child);
                if (childOfChild != null)
                    return childOfChild;
            }

            return null;
        }

        private void tbIsParentKey_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // This item is clickable
            var businessLookupGrid = sender as FrameworkElement;
            // A sender that is not a FrameworkElement, or whose DataContext is not an
            // EntityColumn, is ignored.
            if (businessLookupGrid != null)
            {
                // Get the business
                var business = businessLookupGrid.DataContext as EntityColumn;
                if (business != null)
                {
                    // Raising the change for "TypeInfo.IsParentKey" makes bindings on that path
                    // re-read the column's parent-key value.
                    business.OnPropertyChangedInternal("TypeInfo.IsParentKey");
                }
            }
        }

        private void txtIsParentKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses in the parent-key box go through the same TextBox_PreviewKeyDown
            // handling as the other text boxes.
            TextBox_PreviewKeyDown(sender, e);
        }


        private void txtIsParentKey_LostFocus(object sender, RoutedEventArgs e)
        {
            // This item is clickable
            var businessLookupGrid = sender as FrameworkElement;
            if (businessLookupGrid != null)
            {
                // Get the business

                if (businessLookupGrid.DataContext is EntityColumn business)
                {
                    // The editing flag is cleared before the notification, so bindings that
                    // refresh on "TypeInfo.IsParentKey" already see IsParentKeyEditing as false.
                    business.IsParentKeyEditing = false;
                    business.OnPropertyChangedInternal("TypeInfo.IsParentKey");
                }
            }
        }
    }
}
