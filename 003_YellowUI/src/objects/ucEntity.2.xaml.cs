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
        /// Checks stop at the first failure and return false, so errors holds at most one entry
        /// afterwards. An entity with no columns passes once its name is set.
        /// </summary>
        public bool ERRORCHECK_Entity()
        {
          

            // Clears any blink left by the previous run before errors are rebuilt. It does nothing
            // unless a blink is active.
            ERRORCHECK_blinkStop();

            errors.Clear();
            bool retVal = true;
            // get base entity
            var tbl = GetEntityInfo();

           
            // Check for any empty metadata
            if (_EntityInfo.Name.Replace("&nbsp;", "") == "")
            {
                errors.Add("Error>>Mandatory Entity name missing");
                var result = System.Windows.MessageBox.Show(c1b45585b9ea544b9ac54c40fc9d3fae8);
                // The handler is called with null sender and args, so it must not depend on
                // either.
                lblTableName_PreviewMouseLeftButtonDown(null, null);
                ERRORCHECK_blinkStart();
                return false;
            }

            List<String> rowsChecked = new List<string>();
            // check rows for errors
            foreach (EntityColumn col in _EntityInfo.ColumnList)
            {
                int GoTissueBlock = 0;


                // This runs before the duplicate check, so a second blank name is reported as
                // missing rather than as a duplicate.
                if (col.Name.Replace("&nbsp;", "") == "")                // If Column name empty
                {
                    errors.Add(string.Format("Error>>Mandatory field Column name found missing for entity '{0}' ", _EntityInfo.Name));
                    ERRORCHECK_blinkStart();
                    GoTissueBlock++;
                    return false;
                }

                // Duplicate names get a row-level blink as well as the border blink.
                if (rowsChecked.Contains(col.Name))                      // Cannot allow duplicate column names IN Entity
                {
                    errors.Add(string.Format("Error>>Duplicate column {0} detected for entity {1}. Aborted", col.Name, _EntityInfo.Name));
                    RowBorderBlink(col.Name, errors);
                    GoTissueBlock++;
                    ERRORCHECK_blinkStart();
                    return false;
                }

                if (col.TypeInfo.TypeName.Name == "")                  // If Property type not select
                {
                    errors.Add(string.Format("Error>>Mandatory mapped type for column '{0}' missing in entity '{1}' ", col.Name, _EntityInfo.Name));
                    GoTissueBlock++;
                    ERRORCHECK_blinkStart();
                    return false;
                }


                if (col.TypeInfo.IdentityProperty) // if identity Tick
                {
                    // The identity increment must be at least 1. Zero and negative steps are
                    // rejected.
                    if (col.TypeInfo.Increment <= 0)
                    {
                        errors.Add(string.Format(c401c608513e1ecdbd9e1cc85f997013a, col.Name, _EntityInfo.Name));
                        ERRORCHECK_blinkStart();
                        c8cd7e476202baf78967dfe4d62da3db0.Start();
                        GoTissueBlock++;
                        return false;

                    }

                }

                // Only int, int32 and int64 (any case) are checked for a decimal size. Other
                // identity types pass this step.
                if (col.TypeInfo.IdentityProperty)                      //  Ensure No Decimals.
                {
                    if (col.TypeInfo.TypeName.Name.ToLower() == "int" || col.TypeInfo.TypeName.Name.ToLower() == "int32"
                        || col.TypeInfo.TypeName.Name.ToLower() == "int64")
                    {
                        if (col.TypeInfo.DecimalSize > 0)
                        {
                            errors.Add("Error>> Identity columns cannot have a Decimal Size specified ");
                            ERRORCHECK_blinkStart();
                            c8cd7e476202baf78967dfe4d62da3db0.Start();
                            GoTissueBlock++;
                            return false;
                        }
                    }
                }


                // lcase is lower-cased, so the comparisons below match types in any letter case.
                // The non-short-circuit | still yields the same result as ||, with every
                // comparison evaluated.
                string lcase = col.TypeInfo.TypeName.Name.ToLower();
                if (col.TypeInfo.PrimaryKey)
                {
                    // Database types without a case here get no primary key type check.
                    switch (c371923bb3a2f9e1f962f1016e12a9b2d)
                    {
                        // SQLServer TypeChecks
                        case DatabaseType.SQLServer:
                            {
                                if (lcase == "float" | lcase == "double" | lcase == "single" | lcase == "intptr")
                                {
                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    c8cd7e476202baf78967dfe4d62da3db0.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(ce4a5c06f8377e7fb91214c216feba897);


                                    return false;
                                }
                                break;
                            }
                        // SQLite TypeChecks
                        case DatabaseType.SQLite:
                            {
                                if (lcase == "bool" | lcase == "datetime" | lcase == "decimal" | lcase == "float" |
                                    lcase == "double" | lcase == "single" | lcase == "intptr")
                                {

                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    c8cd7e476202baf78967dfe4d62da3db0.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(ce4a5c06f8377e7fb91214c216feba897);
                                    return false;
                                }
                                break;
                            }
                        // PostgreSQL Typechecks
                        case DatabaseType.PostgreSQL:
                            {
                                // The SQLite list adds bool, datetime and decimal to the SQL
                                // Server list of float, double, single and intptr.
                                if (lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25157) | lcase == "single" |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25174) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25195) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25212) |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25229) | lcase == "datetime" |
                                    lcase == StringTable.cc57b2cecc8aefb403c90d4a5377d4699(25250))
                                {
                                    errors.Add("Error>> Primary Key in Entity cannot have this type");
                                    ERRORCHECK_blinkStart();
                                    c8cd7e476202baf78967dfe4d62da3db0.Start();
                                    GoTissueBlock++;
                                    var msgres = System.Windows.MessageBox.Show(ce4a5c06f8377e7fb91214c216feba897);
                                    return false;
                                }
                                break;
                            }
                    }


                }

                // A name is recorded only after every check on its column passes. Contains uses
                // exact, case-sensitive matching, so "Id" and "id" are not duplicates.
                rowsChecked.Add(col.Name);
            }

           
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
        /// EntityCanvas must already be set through SetCanvas, or bringing the entity to the top
        /// fails.
        /// </summary>
        public void ERRORCHECK_blinkStart()
        {
            SpeedCsl.WriteLine("Border Blink Start");
            OuterBorder.BorderThickness = new Thickness(5, 5, 5, 5);
            c8b77d10a336244dab47bc0a995724af7 = true;
            c8cd7e476202baf78967dfe4d62da3db0.Start();
            SpeedCsl.WriteLine("Border Blink Start Highlight");
            EntityCanvas.BringSelectedEntityToTop(this.Name);
        }


        /// <summary>
        /// Does nothing unless ERRORCHECK_blinkStart set the flag, so calling it at the start of
        /// every check costs nothing.
        /// </summary>
        public void ERRORCHECK_blinkStop()
        {
            if (!c8b77d10a336244dab47bc0a995724af7) { return; }

            c8cd7e476202baf78967dfe4d62da3db0.Stop();

            OuterBorder.BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFFF9B00"));
            c8b77d10a336244dab47bc0a995724af7 = false;

        }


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


        private void SetTheme()

        {
            bool isChild = false;
            RowBackgroundMultiConverter RB = (RowBackgroundMultiConverter)this.Resources["rbback"];
            if (RB == null)
            {
                var result = System.Windows.MessageBox.Show("Missing converter rbback");

            }

            // A single parent whose ObjectName equals this entity's own is a self-reference. That
            // entity keeps the Primary colours like one with no parents. ObjectName is assigned
            // from the control name in SetCanvas.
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
                RB.PKBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.PrimaryBackground);
                RB.PKForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.PrimaryForeground);
                RB.FKBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.ForeignBackground);
                RB.FKForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.ForeignForeground);
                RB.DefaultBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Background);
                RB.DefaultForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Foreground);
                OuterBorder.CornerRadius = new CornerRadius(5, 5, 5, 5);
                HeaderBorder.CornerRadius = new CornerRadius(5, 0, 0, 0);
                OuterBorder.Background = (Brush)cf823c56bf83b7567877a77731363df56;
                HeaderBorder.Background = (Brush)cf823c56bf83b7567877a77731363df56;

                TitleLabel.Background = (Brush)cf823c56bf83b7567877a77731363df56;
                SubtitleLabel.Background = (Brush)cf823c56bf83b7567877a77731363df56;
                TypeLabel.Background = (Brush)cf823c56bf83b7567877a77731363df56;
                KeyLabel.Background = (Brush)cf823c56bf83b7567877a77731363df56;

                TitleLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Foreground);
                SubtitleLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Foreground);
                TypeLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Foreground);
                KeyLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.Foreground);

                NameTextBox.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.EditTextBoxBackground);
                NameTextBox.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.EditTextBoxForeground);
                ValueTextBox.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.EditTextBoxBackground);
                ValueTextBox.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.EditTextBoxForeground);

                ColumnItems.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Secondary.PanelBackground);
                FooterBorder.CornerRadius = new CornerRadius(0, 5, 0, 0);
                FooterBorder.Background = (Brush)cf823c56bf83b7567877a77731363df56;
                c0b6c72675f6a1a1b09a3616c2a3ea164 = true;
            }
            else{
                RB.PKBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.PrimaryBackground);
                RB.PKForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.PrimaryForeground);
                RB.FKBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.ForeignBackground);
                RB.FKForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.ForeignForeground);
                RB.DefaultBackground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Background);
                RB.DefaultForeground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Foreground);

                SpeedCsl.WriteLine("<<<<Back to Standard Frame");
                OuterBorder.CornerRadius = new CornerRadius(0, 0, 0, 0);
                HeaderBorder.CornerRadius = new CornerRadius(0, 0, 0, 0);

                OuterBorder.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;
                HeaderBorder.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;

                TitleLabel.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;
                SubtitleLabel.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;
                TypeLabel.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;
                KeyLabel.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;

                TitleLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Foreground);
                SubtitleLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Foreground);
                TypeLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Foreground);
                KeyLabel.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.Foreground);

                TitleLabel.Foreground = (Brush)c7a4e2ee1cb772bd415958761640719dc;
                SubtitleLabel.Foreground = (Brush)c7a4e2ee1cb772bd415958761640719dc;
                TypeLabel.Foreground = (Brush)c7a4e2ee1cb772bd415958761640719dc;
                KeyLabel.Foreground = (Brush)c7a4e2ee1cb772bd415958761640719dc;



                FooterBorder.CornerRadius = new CornerRadius(0, 0, 0, 0);
                FooterBorder.Background = (Brush)c0bafa3d75ecc77fba1a6d4b3f06b0927;

                NameTextBox.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.EditTextBoxBackground);
                NameTextBox.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.EditTextBoxForeground);
                ValueTextBox.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.EditTextBoxBackground);
                ValueTextBox.Foreground = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.EditTextBoxForeground);

                ColumnItems.Background = new SolidColorBrush(cbea995df068094ed125b15c0ef95acd9.Primary.PanelBackground);
                c0b6c72675f6a1a1b09a3616c2a3ea164 = false;

            }

            // Runs after the brushes above are assigned, so the listed row items pick up the new
            // colours.
            RB.UpdateRowItemBackground("sqlReadWrite");
            RB.UpdateRowItemBackground("propertyNull");
            RB.UpdateRowItemBackground("propertyType");
            RB.UpdateRowItemBackground("decimalSize");
            RB.UpdateRowItemBackground("checkUnique");
            RB.UpdateRowItemBackground("checkIgnore");

        }

        /// <summary>
        /// Must run before any error blink or SetAllChecked, since both use EntityCanvas.
        /// </summary>
        internal void SetCanvas(SpeedCanvas sp)
        {
            EntityCanvas = sp;
            _EntityInfo.ObjectName = this.Name;

        }

        /// <summary>
        /// getValue must be non-null, because Value throws InvalidOperationException on null. The
        /// canvas is synced once, after all rows are updated.
        /// </summary>
        internal void SetAllChecked(Nullable<bool> getValue)
        {
            foreach (var row in _EntityInfo.ColumnList)
            {
                row.IsChecked = getValue.Value;
            }

            EntityCanvas.SyncShowPanel();
        }
        // Child ancestor lookup.
        private static T FindChild<T>(DependencyObject parent, string childName)
            where T : FrameworkElement
        {
            // Depth-first, pre-order search. A child with the right name but the wrong type is not
            // returned, but its own children are still searched. The parent itself is never
            // matched.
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
        /// Returns the first descendant of type T in depth-first order. The parent itself is not
        /// tested. Returns null for a null parent or when nothing matches.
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

        /// <summary>
        /// Only an EntityColumn DataContext gets the change notice. Other senders or contexts are
        /// ignored.
        /// </summary>
        private void tbIsParentKey_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            // This item is clickable
            var businessLookupGrid = sender as FrameworkElement;
            if (businessLookupGrid != null)
            {
                // Get the business
                var business = businessLookupGrid.DataContext as EntityColumn;
                if (business != null)
                {
                    business.OnPropertyChangedInternal("TypeInfo.IsParentKey");
                }
            }
        }

        private void txtIsParentKey_KeyDown(object sender, KeyEventArgs e)
        {
            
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
                    // The editing flag is cleared before the notice is raised, so listeners see
                    // editing as finished.
                    business.IsParentKeyEditing = false;
                    business.OnPropertyChangedInternal("TypeInfo.IsParentKey");
                }
            }
        }
    }
}
