/*
 * Rebuilds this entity's foreign key columns from the relation lines drawn to it on the parent
 * canvas, then restyles the entity to match whether it now has parents. Each relation's key pairs
 * either get a new column copied from the parent entity's column or refresh an existing child
 * column from it. Every column written in this pass is stamped with one shared tick string.
 * Afterwards, any column without that stamp is removed and the list is redrawn. A second, separate
 * step picks the Primary or Secondary theme colours, pushes them into the row converter, and asks
 * the canvas to refit the entity's height.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using YellowLib;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucEntity : UserControl
    {
        /// <summary>
        /// Runs as async void, so callers cannot await it or observe its exceptions. Both stages
        /// have their own catch, which shows a message box, so a failure in the column stage still
        /// lets the colour stage and the final flag reset run.
        /// </summary>
        async void UpdateHeightThreadEntity()
        {
            // Holds a progress label that the outer catch appends to its message, pointing to the
            // last step reached before a failure.
            string errorStep = "UpdateHeightThreadEntity()-1";


            try
            {
                // One tick string for the whole pass: every column created or refreshed below gets
                // it, and the filter near the end keeps only columns carrying exactly this value.
                var updateTick22 = DateTime.Now.Ticks.ToString();

                // Gets the polylines the canvas matches to this entity's Name; only their refLine
                // objects are used below.
                var getPolyLineList = this._parentCanvas.FindPolyLineName(Name);

                SpeedCsl.WriteLine("" + Name + "의 PolyLine List = "+ getPolyLineList.Count);



                // Cleared first so relations from an earlier run do not survive; the list is
                // rebuilt only from the polylines found now.
                RefLineList.Clear();
                foreach (var result in getPolyLineList)
                {
                    // Polylines with an empty Name are skipped and add no relation.
                    if (result.Name != "")
                    {

                        SpeedCsl.WriteLine(result.Name);
                        RefLineList.Add(result.refLine);

                    }

                }


                errorStep = "UpdateHeightThreadEntity()-1111";
                // Numeric seed for generated column IDs, taken once and incremented after each
                // copy so IDs made in the same pass stay distinct.
                var ticksCnt3 = DateTime.Now.Ticks;

                // Iterates a snapshot of the relation list, so later changes to RefLineList do not
                // affect this loop.
                foreach (var pl in RefLineList.ToList())
                {
                    errorStep = "Entity Check 0";

                    string ff1 = "";
                    // The subject is the entity at the parent end of the relation; its ColumnList
                    // is the source of the key columns copied or synced into this entity.
                    var subject = await this._parentCanvas.GetEntityByGuid(pl.ParentThumbID);

                    if (subject == null)
                    {
                        MessageBox.Show("subject == null");
                    }
                    ff1 = "Entity Check 1";
                    errorStep = ff1;

                    // Resolves the entity at the slave end; within this method it is used only in
                    // the log line below.
                    var object1 = await this._parentCanvas.GetEntityByGuid(pl.SlaveThumbID);

                    if (object1 == null)
                    {
                        MessageBox.Show("object1 == null");
                    }


                    ff1 = "Entity Check 2";
                    errorStep = ff1;

                    // subject           1:N           Object
                    SpeedCsl.WriteLine(" child = " + pl.ParentThumbID + " / Parent = " + pl.SlaveThumbID);
                    ff1 = "Entity Check 21";
                    errorStep = ff1;
                    SpeedCsl.WriteLine(" child = " + subject.Name + " / Parent = " + object1.Name);


                    ff1 = "Entity Check 3";
                    errorStep = ff1;
                    SpeedCsl.WriteLine("" + pl.KeyPairList.Count);


                    ff1 = "Entity Check 4";
                    errorStep = ff1;

                    ff1 = "Entity Check 41";

                    // Each key pair links a parent column (ParentColumnID) to a child column in
                    // this entity (childKeyID); an empty childKeyID means no child column exists
                    // yet.
                    foreach (var findKeyPair in pl.KeyPairList.ToList())
                    {
                        // Empty child key: create the foreign key column by copying the parent's
                        // column.
                        if (findKeyPair.childKeyID == string.Empty)
                        {
                            ff1 = "Relation child key is empty";

                            SpeedCsl.WriteLine("");
                            // First() throws if the subject has no column with ParentColumnID; the
                            // outer catch then reports it and skips the rest of the column stage.
                            var newColumn = ucEntityForWindow.DeepCopy(subject.ColumnList.Where(s => s.ID == findKeyPair.ParentColumnID).First());


                            // The copy comes from a live column, so any editing state it carried
                            // is switched off before it is shown in this entity.
                            newColumn.IsChecked = false;
                            newColumn.IsParentKeyEditing = false;
                            newColumn.IsNameEditing = false;
                            newColumn.IsDescriptionEditing = false;
                            newColumn.IsDataTypeEditing = false;
                            newColumn.IsDefaultValueEditing = false;
                            newColumn.IsNullEditing = false;
                            newColumn.IsIdentityEditing = false;

                            errorStep = "Copy Column";
                            ff1 = "Copy Column ID";

                            // Example: ParentColumnID "P1" with ticksCnt3 at 1000 gives
                            // "Copy_P1_1000", and the next copy in this pass gets 1001.
                            newColumn.ID =  "Copy" + "_" + findKeyPair.ParentColumnID + "_" + ticksCnt3.ToString();
                            ticksCnt3++;


                            // Writes the new ID back into the key pair, so the next run takes the
                            // "not empty" branch and syncs this column instead of copying again.
                            findKeyPair.childKeyID = newColumn.ID;


                            newColumn.ParentColumnID = findKeyPair.ParentColumnID;
                            newColumn.RefLineName = pl.Id;
                            // The name comes from the key pair, not the parent column, while
                            // default, nullability, size use and identity string are reset below.
                            newColumn.Name = findKeyPair.childKeyName;
                            newColumn.TypeInfo.Default = string.Empty;
                            newColumn.TypeInfo.AllowNull = false;
                            newColumn.TypeInfo.useSize = false;
                            newColumn.IdentityString = string.Empty;


                            // The column joins this entity's list before it gets its stamp; it
                            // survives the final filter only because updateTick is set a few lines
                            // later in the same pass.
                            _EntityInfo.ColumnList.Add(newColumn);

                            ff1 = "Columns.Add";
                            errorStep = "Columns.Add Tick";
                            // Stamping with this pass's tick keeps the column from being removed
                            // by the filter after the loop.
                            newColumn.updateTick = updateTick22;


                            // Identifying relations mark the copied key as an identity foreign
                            // key; any other relation type clears the mark.
                            if (pl.refLineType == RefLineType.Identifying)
                            {
                                newColumn.isIdentityFK = true;
                            }
                            else
                            {
                                newColumn.isIdentityFK = false;
                            }

                        }
                        else
                        {
                            // Child key already set: find that column in this entity and resync
                            // its name, description and type from the parent column.
                            ff1 = "Relation child key is not empty";
                            errorStep = "Index1 : ";

                            try
                            {



                                // Both lookups use First(), so a missing child or parent column
                                // throws and lands in the catch below, which may rebuild the
                                // column.
                                var childKey = _EntityInfo.ColumnList.Where(s => s.ID == findKeyPair.childKeyID).First();
                                var parentKey = subject.ColumnList.Where(s => s.ID == findKeyPair.ParentColumnID).First();

                                ff1 = "Index2 : ";

                                var temp = childKey.ID;

                                // An empty or null child name takes the parent's name, and the key
                                // pair is updated too, so the assignment from childKeyName further
                                // down keeps that name instead of blanking it.
                                if (childKey.Name == ""|| childKey.Name == null)
                                {
                                    findKeyPair.childKeyName = parentKey.Name;

                                    childKey.Name = parentKey.Name;
                                }
                                // The description is inherited only when the child has none; a
                                // description already on the child is kept.
                                if(childKey.Description == "" || childKey.Description == null)
                                {
                                    childKey.Description = parentKey.Description;
                                }

                                ff1 = "Index3 : ";

                                // The type name fields are always copied from the parent, so a
                                // change to the parent column's type reaches this key on every
                                // run.
                                childKey.TypeInfo.TypeName.Name = parentKey.TypeInfo.TypeName.Name;
                                childKey.TypeInfo.TypeName.UseSize = parentKey.TypeInfo.TypeName.UseSize;
                                childKey.TypeInfo.TypeName.UseDigit = parentKey.TypeInfo.TypeName.UseDigit;
                                childKey.TypeInfo.TypeName.UseEnum = parentKey.TypeInfo.TypeName.UseEnum;

                                ff1 = "Index4 : ";

                                errorStep = "Index5 : ";
                                // The key pair's name wins over any name the child column had.
                                childKey.Name = findKeyPair.childKeyName;
                                errorStep = "Index51 : ";
                                // DataTypeString is rebuilt from the parent's TypeInfo text, not
                                // from the child's own TypeInfo.
                                childKey.DataTypeString = parentKey.TypeInfo.ToString();

                                errorStep = "Index52 : ";

                                if (pl.refLineType == RefLineType.Identifying)
                                {
                                    errorStep = "Index53 : ";
                                    childKey.isIdentityFK = true;
                                }
                                else
                                {
                                    errorStep = "Index54 : ";
                                    childKey.isIdentityFK = false;
                                }
                                errorStep = "Index6 : ";
                                // Marks the synced column as current for this pass so the final
                                // filter keeps it.
                                childKey.updateTick = updateTick22;

                                SpeedCsl.WriteLine("조건이 맞지 않아 바뀌지 않은 updateTick = " + updateTick22);
                                errorStep = "Index61 : ";
                            }
                            catch (Exception ex)
                            {
                                // Appends "=>" to the finer step label; the outer message box
                                // shows errorStep only if a later step fails again.
                                errorStep = ff1 + " => ";
                                SpeedCsl.WriteLine(" => " + ex.Message);
                                // Counts columns in the subject's list whose ID equals the stored
                                // childKeyID; a new copy is built only when that count is above
                                // zero.
                                var checkCopyId = (from s in subject.ColumnList where s.ID == findKeyPair.childKeyID select s).Count();

                                if (checkCopyId > 0)
                                {
                                    // Rebuilds the child column the same way as the empty-key
                                    // branch, with a fresh generated ID written back into the key
                                    // pair; the editing flags are not reset on this path.
                                    var newColumn = ucEntityForWindow.DeepCopy(subject.ColumnList.Where(s => s.ID == findKeyPair.ParentColumnID).First());
                                    newColumn.ID = "Copy" + "_" + findKeyPair.ParentColumnID + "_" + ticksCnt3.ToString();
                                    ticksCnt3++;
                                    findKeyPair.childKeyID = newColumn.ID;


                                    newColumn.ParentColumnID = findKeyPair.ParentColumnID;
                                    newColumn.RefLineName = pl.Id;


                                    if (pl.refLineType == RefLineType.Identifying)
                                    {
                                        newColumn.isIdentityFK = true;
                                    }
                                    else
                                    {
                                        newColumn.isIdentityFK = false;
                                    }

                                    errorStep = ff1 + "Index62 : ";
                                    newColumn.Name = findKeyPair.childKeyName;
                                    SpeedCsl.WriteLine("Name = " + findKeyPair.childKeyName);

                                    errorStep = ff1 + "Index7 : ";


                                    newColumn.TypeInfo.Default = string.Empty;

                                    errorStep = ff1 + "Index8 : ";
                                    newColumn.TypeInfo.AllowNull = false;
                                    errorStep = ff1 + "Index9 : ";
                                    newColumn.TypeInfo.useSize = false;

                                    errorStep = ff1 + "Index10 : ";
                                    newColumn.IdentityString = string.Empty;

                                    errorStep = ff1 + "Index11 : ";
                                    _EntityInfo.ColumnList.Add(newColumn);
                                    errorStep = ff1 + "Index12 : ";

                                    newColumn.updateTick = updateTick22;

                                    errorStep = ff1 + "Index13 : ";
                                    // Clears IsKeyColumnLoading, which happens only on this
                                    // rebuild path.
                                    IsKeyColumnLoading = false;

                                    errorStep = ff1 + "Index14 : ";
                                    SpeedCsl.WriteLine("조건이 맞아 바뀐 updateTick");

                                }

                            }

                        }


                    }
                    subject = null;

                }


                errorStep = "UpdateHeight()-2";
                SpeedCsl.WriteLine("=======================================================");
                SpeedCsl.WriteLine("출력1");
                int i = 0;

                // Writes every column with its index, key flags, parent column and tick to the
                // log, so the stamps can be checked before filtering.
                foreach (var a in _EntityInfo.ColumnList)
                {
                    SpeedCsl.WriteLine(String.Format("{0} : {1} / {2} ({3}) (IsFk : {4}) ({5})  {6}", i,
         a.ID, a.Name, (a.isParentKey), (a.isIdentityFK), a.ParentColumnID, a.updateTick));
                    i++;
                }

                errorStep = "UpdateHeightThreadEntity()-3";
                SpeedCsl.WriteLine("필터 시작");
                SpeedCsl.WriteLine("updateTick22 = " + updateTick22);
                // Deferred query: every column whose updateTick differs from this pass's tick,
                // whatever its origin, is a removal candidate. It is evaluated again for Count and
                // for ToList.
                var results = from s in _EntityInfo.ColumnList where s.updateTick != updateTick22 select s;
                SpeedCsl.WriteLine("updateTick22 = results " + results.Count().ToString());
                // ToList materialises the matches first, because removing from ColumnList while
                // enumerating a query over it would invalidate the enumeration.
                foreach (var query1 in results.ToList())
                {
                    SpeedCsl.WriteLine("query1 Id = " + query1.ID + " / Name = " + query1.Name);

                    var remove = _EntityInfo.ColumnList.Remove(query1);
                }
                SpeedCsl.WriteLine("=======================================================");
                // Redraws the column list once removals are done; it is not reached if anything
                // earlier in this block threw.
                RefreshColumnList();
            }
            catch (Exception ex)
            {
                // Reports the exception with the last progress label; the remaining column steps
                // are skipped, but the colour stage still runs.
                var ex3 = MessageBox.Show("UpdateHeightThreadEntity() error = " + ex.Message + "\n" + errorStep);
            }

            try
            {
                // Set when the entity's only parent is itself, so a self-referencing relation does
                // not count as having a parent for colouring.
                bool isSelfReferenceType = false;

                var attribConverter = (RowBackgroundMultiConverter)Resources["StaticLineColorAttribPropertyConverterKey"];

                if (attribConverter == null)
                {
                    var ex1 = MessageBox.Show(" attribConverter is null");
                }

                // Self-reference needs exactly one parent entry whose ObjectName equals this
                // entity's; with two or more parents the entity is never treated as
                // self-referencing.
                if (_EntityInfo.ParentEntityList.Count == 1)
                {
                    if(_EntityInfo.ParentEntityList[0].ObjectName == _EntityInfo.ObjectName)
                    {
                        isSelfReferenceType = true;
                    }
                }

                // Entities with at least one parent other than themselves get the Secondary
                // palette, rounded corners and the brand brush; all others get the Primary
                // palette, square corners and white.
                if (_EntityInfo.ParentEntityList.Count > 0&& !isSelfReferenceType)
                {
                    attribConverter.PKBackground = new SolidColorBrush(_CurrentTheme.Secondary.PrimaryBackground);
                    attribConverter.PKForeground = new SolidColorBrush(_CurrentTheme.Secondary.PrimaryForeground);


                    attribConverter.FKBackground = new SolidColorBrush(_CurrentTheme.Secondary.ForeignBackground);
                    attribConverter.FKForeground = new SolidColorBrush(_CurrentTheme.Secondary.ForeignForeground);


                    attribConverter.DefaultBackground = new SolidColorBrush(_CurrentTheme.Secondary.Background);
                    attribConverter.DefaultForeground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);



                    // The outer border gets all four corners rounded, while the title border
                    // rounds only its top-left corner and tableheader9 only its top-right, so
                    // together they form one rounded header.
                    brd.CornerRadius = new CornerRadius(5.0, 5.0, 5.0, 5.0);
                    brdTitle.CornerRadius = new CornerRadius(5.0d, 0d, 0d, 0d);




                    brd.Background = brandBrush;
                    brdTitle.Background = brandBrush;

                    lblHeaderName.Background = brandBrush;
                    lblHeaderLogicalName.Background = brandBrush;
                    lblHeaderMemo.Background = brandBrush;
                    lblHeaderDataType.Background = brandBrush;

                    lblHeaderName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                    lblHeaderLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                    lblHeaderMemo.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);
                    lblHeaderDataType.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.Foreground);

                    txtTableName.Background = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxBackground);
                    txtTableName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxForeground);

                    txtLogicalName.Background = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxBackground);
                    txtLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Secondary.EditTextBoxForeground);

                    tbNameAndLogical.Background = new SolidColorBrush(_CurrentTheme.Secondary.PanelBackground);

                    tableheader9.CornerRadius = new CornerRadius(0d, 5.0d, 0d, 0d);
                    tableheader9.Background = brandBrush;

                    // Records which palette was applied so other code on this control can read it.
                    IsSecondColors = true;
                }
                else
                {
                    // No real parent (none, or only itself): row colours come from the Primary
                    // palette.
                    attribConverter.PKBackground = new SolidColorBrush(_CurrentTheme.Primary.PrimaryBackground);
                    attribConverter.PKForeground = new SolidColorBrush(_CurrentTheme.Primary.PrimaryForeground);

                    attribConverter.FKBackground = new SolidColorBrush(_CurrentTheme.Primary.ForeignBackground);
                    attribConverter.FKForeground = new SolidColorBrush(_CurrentTheme.Primary.ForeignForeground);

                    attribConverter.DefaultBackground = new SolidColorBrush(_CurrentTheme.Primary.Background);
                    attribConverter.DefaultForeground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                    SpeedCsl.WriteLine("전 golder로 변경");

                    brd.CornerRadius = new CornerRadius(0.0, 0.0, 0.0, 0.0);
                    brdTitle.CornerRadius = new CornerRadius(0d, 0d, 0d, 0d);

                    brd.Background = whiteBrush;
                    brdTitle.Background = whiteBrush;

                    lblHeaderName.Background = whiteBrush;
                    lblHeaderLogicalName.Background = whiteBrush;
                    lblHeaderMemo.Background = whiteBrush;
                    lblHeaderDataType.Background = whiteBrush;

                    // These foregrounds are overwritten a few lines down by blackBrush,
                    // which is what ends up showing.
                    lblHeaderName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                    lblHeaderLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                    lblHeaderMemo.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);
                    lblHeaderDataType.Foreground = new SolidColorBrush(_CurrentTheme.Primary.Foreground);

                    lblHeaderName.Foreground = blackBrush;
                    lblHeaderLogicalName.Foreground = blackBrush;
                    lblHeaderMemo.Foreground = blackBrush;
                    lblHeaderDataType.Foreground = blackBrush;

                    tableheader9.CornerRadius = new CornerRadius(0.0, 0.0, 0.0, 0.0);
                    tableheader9.Background = whiteBrush;

                    txtTableName.Background = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxBackground);
                    txtTableName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxForeground);

                    txtLogicalName.Background = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxBackground);
                    txtLogicalName.Foreground = new SolidColorBrush(_CurrentTheme.Primary.EditTextBoxForeground);

                    tbNameAndLogical.Background = new SolidColorBrush(_CurrentTheme.Primary.PanelBackground);

                    IsSecondColors = false;
                }

                // Pushes the brushes just set on the converter into each of the six named
                // attribute slots; slots not listed here are not refreshed.
                attribConverter.ApplyPropertiesToAttribSlots("PK");
                attribConverter.ApplyPropertiesToAttribSlots("FK");
                attribConverter.ApplyPropertiesToAttribSlots("NK");
                attribConverter.ApplyPropertiesToAttribSlots("AK");
                attribConverter.ApplyPropertiesToAttribSlots("UK");
                attribConverter.ApplyPropertiesToAttribSlots("NN");

                // Asks the canvas to refit this entity's height, using its Name with every "C"
                // character removed; for example "C12" becomes "12".
                _parentCanvas.FitHeightEntity(this.Name.Replace("C", ""));
            }
            catch (Exception ex)
            {
                // Any failure while styling is reported here, and the method still goes on to
                // reset the loading flag.
                var ex2 = MessageBox.Show("UpdateHeightThreadEntity() error = "+ex.Message);
            }

            // Reached on every path, because both stages catch their own exceptions, so
            // IsLineXMLLoading is always cleared when the method ends.
            IsLineXMLLoading = false;
        }

    }
}
