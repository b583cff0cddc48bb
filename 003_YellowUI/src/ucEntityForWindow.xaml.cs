/*
 * Shows one entity's columns as a vertical stack of editable row controls under a header row,
 * keeps that stack in step with the entity's column list, and moves keyboard focus between rows.
 * Every redraw goes through RenewColumnListDataAsync. Unless a row key is being handled, it first
 * pulls foreign-key columns from parent entities along the canvas reference lines. It then either
 * rebuilds rows from the column list or re-adds the existing rows in their current order. Rows are
 * found by registered names of the form Row_N, so each redraw renames and re-registers them by
 * position, and FinishRenewColumnListData then focuses a row by that index, appending a blank row
 * when no row has it. Width changes reach every row, while bulk edits from the window reach only
 * rows that are not foreign keys.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using YellowLib;

namespace YellowUI
{
    /// <summary>
    /// ucEntityForWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucEntityForWindow : UserControl
    {
        public delegate void HeaderMousedownEventHandler(YellowLib.SeperatorType type, double columnWidth);
        public event HeaderMousedownEventHandler HeaderMouseDown;

        /// <summary>
        /// Re-raises the header row's mouse-down to this control's subscribers, dropping the header
        /// argument; nothing happens when no one has subscribed.
        /// </summary>
        void mouseDown(ucRowHeaderForWindow e, YellowLib.SeperatorType type, double columnWidth)
        {
            if(HeaderMouseDown != null)
            {
                HeaderMouseDown(type, columnWidth);
            }
        }

        internal void SetShowParentKey()
        {
            headerRow.SetShowParentKey();
        }

        /// <summary>
        /// Clones an object by serializing it with BinaryFormatter into memory and reading it back,
        /// so the copy shares no references with the source; the runtime type must be marked
        /// serializable or Serialize throws. Used to turn a parent entity's column into an
        /// independent foreign-key column.
        /// </summary>
        public static T DeepCopy<T>(T other)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(ms, other);
                // Rewinds the stream so Deserialize starts from the first byte written.
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Applies one width change to the header and to each row in the panel so the cells stay
        /// aligned; the foreach cast assumes the panel holds only row controls.
        /// </summary>
        internal void ChangeColumnWidthByHeader(YellowLib.SeperatorType type, double value)
        {
            headerRow.ChangeColumnWidth(type, value);
            foreach(ucRowForWindow row in columnStackPanel.Children)
            {
                row.ChangeColumnWidth(type, value);
            }

        }

        /// <summary>
        /// The entity being shown; assigned by ReloadEntity and read and modified by the redraw and
        /// the row key handler, so those need it set first.
        /// </summary>
        private Entity _entity;
        /// <summary>
        /// The lists are created before InitializeComponent; the header subscriptions come after it
        /// because headerRow is only assigned inside InitializeComponent.
        /// </summary>
        public ucEntityForWindow()
        {
            rowList = new List<ucRowForWindow>();
            parentPKList = new List<EntityColumn>();
            parentPKList2 = new List<EntityColumn>();
            RefLineList = new List<RefLine>();


            InitializeComponent();

            headerRow.ColumnSizeChanged += HeaderRow_ColumnSizeChanged;
            headerRow.HeaderMouseDown += mouseDown;
        }

        // parent Key List
        public List<EntityColumn> parentPKList;
        public List<EntityColumn> parentPKList2;
        // caching joinLine List to Reference to renew ColumnList
        public List<RefLine> RefLineList;

        /// <summary>
        /// Row controls in display order; PageUp and PageDown reorder this list, and the reuse path
        /// of the redraw re-adds rows to the panel in exactly this order.
        /// </summary>
        List<ucRowForWindow> rowList;
        /// <summary>
        /// Fixed height, in device-independent units, given to every row created here.
        /// </summary>
        double rowHeight = 27;

        /// <summary>
        /// When true, the next redraw re-adds the rows in rowList instead of building new ones from
        /// the column list. The foreign-key pass always clears it, so only redraws started during a
        /// row key press take the reuse path.
        /// </summary>
        bool isRowListSynced = false;
        bool hasParentEntity = false;
        /// <summary>
        /// True while Row_previewKeyDown runs; makes the redraw skip the foreign-key pass, so a
        /// reorder or delete keeps the rows in rowList order.
        /// </summary>
        bool isRowKeyProcessing = false;

        /// <summary>
        /// Database type handed to each new row; SetDBType only stores it, so it affects rows
        /// created afterwards.
        /// </summary>
        DatabaseType dbType = DatabaseType.NONE;

        /// <summary>
        /// The cell the user was in when the last row key was pressed; it is reapplied to the row
        /// that gets focus, so the same cell stays active across rows.
        /// </summary>
        FocusedColumnType focusedColumnType;

        bool isRowRemoving = false;

        /// <summary>
        /// Shared dialog instances, exposed to rows through dataTypeFrm and identityFrm.
        /// </summary>
        internal frmDataTypeSelector datatypeSelectorWindow = new frmDataTypeSelector();
        internal frmIdentityConfig identityColumnConfigWindow = new frmIdentityConfig();

        /// <summary>
        /// No-op delegate invoked at Render priority to flush pending dispatcher work before focus
        /// moves.
        /// </summary>
        private Action EmptyDelegate = delegate () { };

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {



        }

        /// <summary>
        /// Gives the header a back-reference to this control once it is loaded.
        /// </summary>
        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            headerRow.SetEntityUserControl(this);
        }

        /// <summary>
        /// Moves focus to the row registered as Row_idx after a redraw. A negative idx does
        /// nothing, which is how moving up from the first row, or deleting it, ends. When no row
        /// has that name, as after Down or Enter on the last row, a blank row is appended with the
        /// header's widths and focused. Exceptions are shown in a message box rather than rethrown.
        /// </summary>
        void FinishRenewColumnListData(int idx)
        {
            isRowRemoving = true;
            YellowLib.SpeedCsl.WriteLine("finishRenewColumn" + idx.ToString());
            YellowLib.SpeedCsl.WriteLine("finishRenewColumn" + idx.ToString());
            if (idx < 0)
                return;
            try
            {
                // Looks the row up by registered name; the redraw keeps these names equal to panel
                // positions.
                ucRowForWindow row = (ucRowForWindow)FindName("Row_" + idx.ToString());

                if (row == null)
                {
                    System.Console.Write("IS NULL");
                    // The header's widths are copied so the new row's cells line up with the
                    // header.
                    double[] arr = headerRow.GetColumnGeometry();
                    
                    ucRowForWindow newRow = new ucRowForWindow();

                    // ApplyColumnGeometry로 ColumnRoot를 별도로 관리하고 있음
                    newRow.ApplyColumnGeometry(arr);
                    newRow.SetDBType(dbType);
                    newRow.SetEntityUserControl(this);
                    // 행렬 관리를 위한 이름 부여
                    newRow.Name = "Row_" + idx.ToString();
                    // 기존 등록된 행 이름 제거
                    try
                    {
                        // UnregisterName throws when the name is not registered, and the empty
                        // catch absorbs that; freeing the name first matters because RegisterName
                        // below throws on a name already taken.
                        this.UnregisterName(newRow.Name);
                    }
                    catch
                    {

                    }
                    // 행렬 등록
                    this.RegisterName(newRow.Name, newRow);

                    // 행렬 초기화
                    newRow.createColumnRoot();
                    // Blank column that allows null and has no identity. Example: with rows Row_0
                    // to Row_2, Down on Row_2 gives idx 3, FindName returns null, and this branch
                    // adds Row_3.
                    EntityColumn tempColumn = new EntityColumn();

                    tempColumn.TypeInfo.AllowNull = true;
                    tempColumn.TypeInfo.IdentityProperty = false;
                    
                    // row에 대한 column 등록
                    newRow.SetEntityColumnData(tempColumn);

                    // Subscribed so key presses in the new row go through the same handler and the
                    // same index parsing.
                    newRow.previewKeyDown += Row_previewKeyDown;
                    // 행렬 사이즈 설정
                    newRow.Height = rowHeight;
                    // 행렬 자식 추가
                    int redId = columnStackPanel.Children.Add(newRow);
                    newRow.EntityDataUpdated += Row_EntityDataUpdated;

                    // dispatch for renewing data
                    newRow.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);

                    // The Invoke above blocks until queued work at Render priority or higher has
                    // run, so the row is laid out before edit mode is cleared on every row and
                    // focus is set on the new one.
                    clearEditMode();
                    newRow.setFocusChanged(this.focusedColumnType);

                    // Keeps rowList in step with the panel, so a later reuse redraw includes the
                    // blank row.
                    rowList.Add(newRow);
                }
                else
                {
                    System.Console.Write("IS NOT NULL");
                    // Existing row: every row leaves edit mode first, then only the target takes
                    // focus on the remembered cell.
                    clearEditMode();
                    row.setFocusChanged(this.focusedColumnType);
                }
                YellowLib.SpeedCsl.WriteLine("rowList count" + rowList.Count.ToString());

            }
            catch(Exception e)
            {
                // Any failure, such as a cast or registration error, is only reported to the user.
                MessageBoxResult result = MessageBox.Show(e.Message);
            }
        }



        #region 로우 키 에벤트 처리기
        /// <summary>
        /// Handles navigation and editing keys from any row. The row index comes from its name, so
        /// Row_4 gives 4, and a name not of the form Row_N throws. PageUp and PageDown swap the row
        /// with its neighbour in rowList and redraw, Delete removes the column and the row, and Up,
        /// Down and Enter only change the index. Every path ends in FinishRenewColumnListData with
        /// the index to focus.
        /// </summary>
        void Row_previewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            isRowKeyProcessing = true;

            // 키 다운 이벤트가 발생하는 Row의 인덱스를 알아냄.
            int idx = Int32.Parse(((ucRowForWindow)sender).Name.Split('_')[1]);
            // Captured before edit mode is cleared, so the same cell can be focused in the target
            // row.
            focusedColumnType = ((ucRowForWindow)sender).GetFocusedColumnType();
            YellowLib.SpeedCsl.WriteLine("FocusedCol:" + focusedColumnType.ToString());
            ((ucRowForWindow)sender).clearEditMode();
            YellowLib.SpeedCsl.WriteLine("focused index : " + idx.ToString());
            switch(e.Key)
            {
                // PageUp 버튼
                case System.Windows.Input.Key.PageUp:
                    // 인덱스가 0일 적에 바꾸지 않고 리턴
                    if( idx == 0)
                    {
                        // First row: nothing moves, and focus returns to Row_0.
                        FinishRenewColumnListData(0);
                        isRowKeyProcessing = false;
                        return;
                    }

                    // Example: PageUp on Row_2 removes that row from rowList and reinserts it at
                    // index 1; the redraw renames it Row_1, and the call after the switch focuses
                    // it there. Only rowList changes order here, not the entity's column list.
                    YellowLib.SpeedCsl.WriteLine("Row_" + idx.ToString() + " moves up");
                    // 일단 Row List에서 제거 -> 이후 다시 끼우기
                    ucRowForWindow rowRemoval = rowList.Where(row => row.Name == "Row_" + idx.ToString()).First();
                    var removeResult = rowList.Remove(rowRemoval);
                    YellowLib.SpeedCsl.WriteLine("rowList count" + rowList.Count.ToString());

                    // 행렬 인덱스 수정
                    idx--;

                    // 다시 끼워넣기
                    rowList.Insert(idx, rowRemoval);
                    YellowLib.SpeedCsl.WriteLine("rowList count" + rowList.Count.ToString());
                    // 컬럼 리스트 다시 갱신
                    ReDrawColumnListData();
                    break;
                case System.Windows.Input.Key.PageDown:
                    // Last row: nothing moves, and focus stays on it.
                    if (idx + 1 == rowList.Count)
                    {
                        FinishRenewColumnListData(idx);
                        isRowKeyProcessing = false;
                        return;
                    }

                    // Removes the row by position and reinserts the sender one place later; the
                    // empty catch absorbs a failed insert or redraw.
                    rowList.RemoveAt(idx);
                    idx++;
                    
                    try
                    {
                        rowList.Insert(idx, (ucRowForWindow)sender);

                        ReDrawColumnListData();
                    }
                    catch
                    {
                     
                    }

                    break;
                case System.Windows.Input.Key.Enter:
                    // Enter and Down both step to the next row; past the last row,
                    // FinishRenewColumnListData appends a blank one.
                    idx++;
                    break;
                case System.Windows.Input.Key.Delete:
                    YellowLib.SpeedCsl.WriteLine("delete row : " + idx.ToString());
                    
                    // Frees the Row_N name for every column index so the redraw can register
                    // positions afresh.
                    for (int i = 0; i < _entity.ColumnList.Count; i++)
                    {
                        try
                        {
                            this.UnregisterName("Row_" + i.ToString());
                        }
                        catch
                        {

                        }

                    }

                    // The column at the row's position is removed from the entity; the row itself
                    // leaves rowList below, and the redraw re-adds the remaining rows.
                    _entity.ColumnList.RemoveAt(idx);

                    try
                    {
                        this.UnregisterName(((ucRowForWindow)sender).Name);
                    }
                    catch
                    {

                    }
                    rowList.Remove((ucRowForWindow)sender);
                    sender = null;
                    ReDrawColumnListData();

                    // Focus goes to the row above; deleting Row_0 yields -1, so no row is focused.
                    idx--;

                    break;
                case System.Windows.Input.Key.Up:
                    // Up from Row_0 gives -1, which FinishRenewColumnListData ignores.
                    idx--;
                    break;
                case System.Windows.Input.Key.Down:
                    idx++;
                    break;
            }
            // With the foreign-key pass skipped, the redraw reaches no await and has already
            // finished; this flush lets the renamed rows lay out before focus moves.
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, EmptyDelegate);
            FinishRenewColumnListData(idx);

            isRowKeyProcessing = false;
        }

        #endregion // 로우 키 에벤트 처리기

        /// <summary>
        /// Starts a redraw without waiting for it. The async method runs synchronously up to its
        /// first await, so the rows are only certain to be rebuilt on return when the foreign-key
        /// pass was skipped.
        /// </summary>
        private void ReDrawColumnListData()
        {
            RenewColumnListDataAsync();
        }

        /// <summary>
        /// Empties the panel and fills it again. Outside a row key press it first syncs foreign-key
        /// columns: each named arrow the canvas returns for this entity gives a reference line
        /// whose key pairs each add or update one column copied from the parent. Any column with a
        /// parent column ID that this pass did not touch is then removed. That pass clears
        /// isRowListSynced, so rows are rebuilt from the column list; otherwise the existing rows
        /// are reused. An empty column list gets one placeholder row.
        /// </summary>
        private async void RenewColumnListDataAsync()
        {
            // Seed for IDs of columns that have none; it is incremented before each use, so a
            // start tick of 1000 gives COL_1001, then COL_1002.
            long idTick = DateTime.Now.Ticks;
            YellowLib.SpeedCsl.WriteLine("renew column list");
            // Both branches below re-add every row, so the panel is cleared first.
            columnStackPanel.Children.Clear();
            YellowLib.SpeedCsl.WriteLine("column panel cleared");

            if (isRowKeyProcessing == false)
            {
                List<ArrowPolyline> arrowList = speedCanvas.GetArrowListByEntityName(_entity.ObjectName);
                RefLineList.Clear();
                YellowLib.SpeedCsl.WriteLine("arrow count : " + arrowList.Count.ToString());
                YellowLib.SpeedCsl.WriteLine("refLine count : " + RefLineList.Count.ToString());
                foreach (ArrowPolyline arrow in arrowList)
                {
                    // Only arrows with a non-empty name contribute their reference line.
                    if (arrow.Name != "")
                    {
                        YellowLib.SpeedCsl.WriteLine(arrow.Name);
                        RefLineList.Add(arrow.refLine);
                    }
                }
                YellowLib.SpeedCsl.WriteLine("refLine count : " + RefLineList.Count.ToString());
                YellowLib.SpeedCsl.WriteLine("refLine collected");

                // One stamp for this pass: each foreign-key column touched below gets it, and
                // columns still carrying an older stamp are treated as stale.
                string updateTick = DateTime.Now.Ticks.ToString();
                // Counter for new foreign-key IDs, incremented after each use, so two new keys in
                // one pass get consecutive suffixes, such as FK_P1_500 and FK_P2_501.
                long keyTick = DateTime.Now.Ticks;

                foreach (RefLine refLine in RefLineList)
                {
                    // The parent entity is fetched by thumb ID; if this await does not complete at
                    // once, the rest of the method runs after the caller has returned.
                    Entity parentEntity = await speedCanvas.GetEntityByThumbIdAsync(refLine.ParentThumbID);
                    YellowLib.SpeedCsl.WriteLine("refLine : " + refLine.Id);
                    YellowLib.SpeedCsl.WriteLine("keyPair count : " + refLine.KeyPairList.Count.ToString());

                    foreach (KeyPair keyPair in refLine.KeyPairList)
                    {
                        YellowLib.SpeedCsl.WriteLine(string.Format("{0} / {1} -> {2} / {3}", keyPair.ParentColumnID, keyPair.ParentColumnName, keyPair.childKeyID, keyPair.childKeyName));
                        // An empty child key ID means the pair has never produced a column: the
                        // parent column is copied and the new ID is recorded on the pair, so the
                        // next pass takes the update branch.
                        if (keyPair.childKeyID == string.Empty)
                        {
                            YellowLib.SpeedCsl.WriteLine("add foreign key column");
                            // First throws if the parent has no column with this ID.
                            EntityColumn newColumn = DeepCopy(parentEntity.ColumnList.Where(column => column.ID == keyPair.ParentColumnID).First());
                            newColumn.ID = "FK_" + keyPair.ParentColumnID + "_" + keyTick.ToString();
                            keyTick++;
                            keyPair.childKeyID = newColumn.ID;
                            newColumn.ParentColumnID = keyPair.ParentColumnID;
                            newColumn.RefLineName = refLine.Id;
                            newColumn.Name = keyPair.childKeyName;
                            _entity.ColumnList.Add(newColumn);
                            newColumn.updateTick = updateTick;
                            // Identifying reference lines mark the copy as an identifying foreign
                            // key.
                            newColumn.isIdentityFK = refLine.refLineType == RefLineType.Identifying;
                            isRowListSynced = false;
                            YellowLib.SpeedCsl.WriteLine("added");
                        }
                        else
                        {
                            YellowLib.SpeedCsl.WriteLine("update foreign key column " + keyPair.ParentColumnID + " / " + refLine.Id);
                            YellowLib.SpeedCsl.WriteLine("column count : " + _entity.ColumnList.Count.ToString());
                            foreach (EntityColumn column in _entity.ColumnList)
                            {
                                YellowLib.SpeedCsl.WriteLine(string.Format("{0} / {1} / {2} / {3}", column.ParentColumnID, column.ID, column.Name, column.RefLineName));
                            }

                            try
                            {
                                YellowLib.SpeedCsl.WriteLine(string.Format("find {0} / {1}", keyPair.ParentColumnID, refLine.Id));
                                // The child column is matched by parent column ID plus reference
                                // line ID, not by the stored child key ID; First throws when
                                // nothing matches, and the catch recreates the column.
                                EntityColumn childColumn = _entity.ColumnList.Where(column => column.ParentColumnID == keyPair.ParentColumnID && column.RefLineName == refLine.Id).First();
                                childColumn.Name = keyPair.childKeyName;
                                childColumn.isIdentityFK = refLine.refLineType == RefLineType.Identifying;
                                childColumn.updateTick = updateTick;
                            }
                            catch
                            {
                                YellowLib.SpeedCsl.WriteLine("not found");
                                // Recreation mirrors the add branch and replaces the pair's child
                                // key ID with the new one.
                                EntityColumn newColumn = DeepCopy(parentEntity.ColumnList.Where(column => column.ID == keyPair.ParentColumnID).First());
                                newColumn.ID = "FK_" + keyPair.ParentColumnID + "_" + keyTick.ToString();
                                keyTick++;
                                keyPair.childKeyID = newColumn.ID;
                                newColumn.ParentColumnID = keyPair.ParentColumnID;
                                newColumn.RefLineName = refLine.Id;
                                newColumn.isIdentityFK = refLine.refLineType == RefLineType.Identifying;
                                newColumn.Name = keyPair.childKeyName;
                                _entity.ColumnList.Add(newColumn);
                                newColumn.updateTick = updateTick;
                                isRowListSynced = false;
                                YellowLib.SpeedCsl.WriteLine("re-added");
                            }
                            isRowListSynced = false;
                        }
                    }
                }

                YellowLib.SpeedCsl.WriteLine("check stale foreign key columns");
                foreach (EntityColumn column in _entity.ColumnList)
                {
                    YellowLib.SpeedCsl.WriteLine("tick : " + column.updateTick + " parent : " + column.ParentColumnID);
                }

                // Stale means a parent column ID is set but the stamp is not this pass's, so its
                // reference line or key pair no longer exists. Columns with an empty parent column
                // ID are never removed here.
                IEnumerable<EntityColumn> staleColumns = _entity.ColumnList.Where(column => column.updateTick != updateTick && column.ParentColumnID != "");
                YellowLib.SpeedCsl.WriteLine("stale column count : " + staleColumns.Count().ToString());
                YellowLib.SpeedCsl.WriteLine("column count : " + _entity.ColumnList.Count.ToString());
                // ToList takes a snapshot, so the removals do not change the sequence being
                // enumerated.
                foreach (EntityColumn staleColumn in staleColumns.ToList())
                {
                    _entity.ColumnList.Remove(staleColumn);
                }
                YellowLib.SpeedCsl.WriteLine("column count : " + _entity.ColumnList.Count.ToString());
                // Set unconditionally, so any redraw outside key handling rebuilds rows from the
                // column list.
                isRowListSynced = false;
            }

            YellowLib.SpeedCsl.WriteLine("check parent entity");
            bool isSelfParent = false;
            // Exactly one parent that is this entity itself counts as no parent: parents [self]
            // gives hasParentEntity false, while parents [self, other] gives true.
            if (_entity.ParentEntityList.Count == 1)
            {
                if (_entity.ParentEntityList[0].ObjectName == _entity.ObjectName)
                {
                    isSelfParent = true;
                }
            }
            YellowLib.SpeedCsl.WriteLine("parent entity count : " + _entity.ParentEntityList.Count.ToString() + " self parent : " + isSelfParent.ToString());
            // Logging only; indexing an empty parent list throws, and the empty catch swallows it.
            try
            {
                YellowLib.SpeedCsl.WriteLine(string.Format("{0} / {1}", _entity.ParentEntityList[0].ObjectName, _entity.ObjectName));
            }
            catch
            {
            }
            try
            {
                YellowLib.SpeedCsl.WriteLine(string.Format("{0} / {1}", _entity.ParentEntityList[0].Name, _entity.Name));
            }
            catch
            {
            }

            if (_entity.ParentEntityList.Count > 0 && isSelfParent == false)
            {
                hasParentEntity = true;
            }
            else
            {
                YellowLib.SpeedCsl.WriteLine("no parent entity");
                hasParentEntity = false;
            }
            YellowLib.SpeedCsl.WriteLine("parent key count : " + parentPKList.Count.ToString());

            // In both branches row names follow panel position, from Row_0 upward.
            int rowIdx = 0;
            if (isRowListSynced == false)
            {
                YellowLib.SpeedCsl.WriteLine("rebuild rows");
                // Rebuild: one new row per column, in column-list order.
                rowList.Clear();
                YellowLib.SpeedCsl.WriteLine("column count : " + _entity.ColumnList.Count.ToString());
                foreach (EntityColumn column in _entity.ColumnList)
                {
                    // Columns with an empty ID are given one here, on the entity's column object
                    // itself.
                    if (column.ID == "")
                    {
                        idTick++;
                        column.ID = "COL_" + idTick.ToString();
                    }
                    YellowLib.SpeedCsl.WriteLine("create row : " + rowIdx.ToString());

                    ucRowForWindow newRow = new ucRowForWindow();
                    newRow.SetDBType(dbType);
                    newRow.SetEntityUserControl(this);
                    newRow.Name = "Row_" + rowIdx.ToString();
                    try
                    {
                        this.UnregisterName(newRow.Name);
                    }
                    catch
                    {
                    }
                    this.RegisterName(newRow.Name, newRow);
                    rowIdx++;

                    // A row whose column has a parent column ID is a foreign-key row; the bulk
                    // edit methods below skip such rows.
                    if (column.ParentColumnID == "")
                    {
                        newRow.isParentKey = false;
                    }
                    else
                    {
                        newRow.isParentKey = true;
                        newRow.isIdentityFK = column.isIdentityFK;
                    }
                    newRow.previewKeyDown += Row_previewKeyDown;
                    newRow.SetEntityColumnData(column);
                    newRow.Height = rowHeight;
                    columnStackPanel.Children.Add(newRow);
                    rowList.Add(newRow);
                }
                YellowLib.SpeedCsl.WriteLine("rowList count" + rowList.Count.ToString());
            }
            else
            {
                // Reuse: existing rows are renamed by their current rowList position, which is how
                // a PageUp or PageDown order reaches the panel.
                YellowLib.SpeedCsl.WriteLine("reuse rows");
                rowIdx = 0;
                foreach (ucRowForWindow row in rowList)
                {
                    row.Name = "Row_" + rowIdx.ToString();
                    try
                    {
                        // Frees the name in case another row still holds it, since RegisterName
                        // throws on a name already taken.
                        this.UnregisterName(row.Name);
                    }
                    catch (Exception)
                    {
                    }
                    this.RegisterName(row.Name, row);
                    columnStackPanel.Children.Add(row);
                    rowIdx++;
                }
                YellowLib.SpeedCsl.WriteLine("rowList count" + rowList.Count.ToString());
            }

            // With no columns, a placeholder Row_0 is shown so there is a row to type into; its
            // column gets a tick-based ID and is only handed to the row, not added to the column
            // list by this method.
            if (_entity.ColumnList.Count <= 0)
            {
                ucRowForWindow emptyRow = new ucRowForWindow();
                emptyRow.SetDBType(dbType);
                emptyRow.SetEntityUserControl(this);
                emptyRow.Name = "Row_0";
                try
                {
                    this.UnregisterName(emptyRow.Name);
                }
                catch
                {
                }
                this.RegisterName(emptyRow.Name, emptyRow);
                emptyRow.previewKeyDown += Row_previewKeyDown;

                EntityColumn emptyColumn = new EntityColumn();
                emptyColumn.ID = "COL_" + DateTime.Now.Ticks.ToString();
                emptyColumn.TypeInfo.AllowNull = true;
                emptyColumn.TypeInfo.IdentityProperty = false;
                emptyRow.SetEntityColumnData(emptyColumn);
                emptyRow.Height = rowHeight;
                columnStackPanel.Children.Add(emptyRow);
                emptyRow.EntityDataUpdated += Row_EntityDataUpdated;
                rowList.Add(emptyRow);
            }

            // Marks the rows as matching the column list, so a redraw during key handling reuses
            // them.
            isRowListSynced = true;
        }

        #region 행렬에 대한 마우스 다운 이벤트 처리기
        public delegate void RowMousedownEventHandler(YellowLib.SeperatorType type, double columnWidth);
        public event RowMousedownEventHandler RowMouseDown;

        /// <summary>
        /// Re-raises a row's mouse-down to subscribers of RowMouseDown, without the row argument.
        /// </summary>
        void mouseDown2(ucRowForWindow e, YellowLib.SeperatorType type, double columnWidth)
        {
            if (RowMouseDown != null)
            {
                RowMouseDown(type, columnWidth);
            }
        }
        #endregion // 행렬에 대한 마우스 다운 이벤트 처리기

        // make for rendering column name or datatype
        internal void ReloadEntity(ref Entity entity)
        {
            // Points the control at the given entity and redraws; this is not during a key press,
            // so rows are rebuilt from the entity's column list.
            _entity = entity;
            YellowLib.SpeedCsl.WriteLine("Reload Entity");
            ReDrawColumnListData();
        }

        internal void Refresh()
        {
        }

        /// <summary>
        /// Redraws outside key handling read arrows and parent entities from this canvas, so it has
        /// to be set before ReloadEntity.
        /// </summary>
        internal void setSpeedCanvas(SpeedCanvas speedCanvas)
        {
            this.speedCanvas = speedCanvas;
        }

        SpeedCanvas speedCanvas;

        /// <summary>
        /// The bulk type change applies only to rows that are not foreign keys.
        /// </summary>
        internal void changeTypeListBy(bool? isChecked)
        {
            foreach (ucRowForWindow row in columnStackPanel.Children)
            {
                if (row.isParentKey == false)
                    row.changeTypeListBy(isChecked);
            }
        }

        /// <summary>
        /// Uses the same filter as changeTypeListBy: the name goes to every row that is not a
        /// foreign key.
        /// </summary>
        internal void ChangeColumnNameBy(string newName)
        {
            foreach(ucRowForWindow row in columnStackPanel.Children)
            {
                if (row.isParentKey == false)
                    row.changeNameBy(newName);
            }
        }

        /// <summary>
        /// Collects one column per row in panel order, including a blank or placeholder row.
        /// </summary>
        internal ObservableCollection<EntityColumn> getTableNormalizedColumns()
        {
            ObservableCollection<EntityColumn> results = new ObservableCollection<EntityColumn>();

            foreach (ucRowForWindow row in columnStackPanel.Children)
            {
                results.Add(row.getTableNormalizedColumn());
            }

            return results;
        }

        internal void SetDBType(DatabaseType dbType)
        {
            this.dbType = dbType;
        }

        /// <summary>
        /// Indexed loop with explicit casts; foreign-key rows are skipped.
        /// </summary>
        internal void clearArrow(YellowLib.KeyboardHook.VKeys key)
        {
            for (int i = 0; i < columnStackPanel.Children.Count; i++)
            {
                ucRowForWindow target = (ucRowForWindow)columnStackPanel.Children[i];
                if (target.isParentKey == false)
                {
                    target.clearArrow(key);
                }
            }
        }

        internal void UpdateDataTypeByUserDataType(YellowLib.usefulDataType type)
        {
            foreach(ucRowForWindow row in columnStackPanel.Children)
            {
                if (row.isParentKey == false)
                    row.UpdateDataTypeByUserDataType(type);
            }
        }

        void Row_EntityDataUpdated(object sender, MouseButtonEventArgs e)
        {
            
        }

        /// <summary>
        /// A child that fails the cast or throws is skipped, so one failure does not stop the
        /// remaining rows.
        /// </summary>
        internal void clearEditMode()
        {
            foreach (System.Windows.UIElement row in columnStackPanel.Children)
            {
                try
                {
                    ((ucRowForWindow)row).clearEditMode();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The count never exceeds one: the loop stops at the first non-foreign-key row whose
        /// primary-key check is true, and false or null does not count. The header shows the
        /// parent-key column only when such a row exists.
        /// </summary>
        internal void CheckEntityIdentity()
        {
            int count = 0;
            foreach(ucRowForWindow row in columnStackPanel.Children)
            {
                if (row.isParentKey == false)
                {
                    bool? result = row.isCheckedPrimaryKey();

                    if (result == true)
                    {
                        count++;
                        break;
                    }
                }
            }

            if(count > 0)
            {
                headerRow.SetShowParentKey(true);
            }
            else
            {
                headerRow.SetShowParentKey(false);
            }
        }

        /// <summary>
        /// The header's own size change is applied to the header only, and errors are ignored;
        /// ChangeColumnWidthByHeader is the path that also updates the rows.
        /// </summary>
        private void HeaderRow_ColumnSizeChanged(ucRowHeaderForWindow e, YellowLib.SeperatorType type, double columnWidth)
        {
            try
            {
                headerRow.ChangeColumnWidth(type, columnWidth);
            }
            catch(Exception)
            {
            }
        }

        private void columnStackPanel_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        private void columnStackPanel_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        // Names the rows and the header use for members above.
        internal void clearAllUC() => clearEditMode();
        /// <summary>
        /// A row checkbox change re-runs the primary-key check that drives the header.
        /// </summary>
        internal void OnCheckBoxChanged() => CheckEntityIdentity();
        internal void Set_IsApply(bool? isChecked) => changeTypeListBy(isChecked);
        internal frmDataTypeSelector dataTypeFrm { get => datatypeSelectorWindow; set => datatypeSelectorWindow = value; }
        internal frmIdentityConfig identityFrm { get => identityColumnConfigWindow; set => identityColumnConfigWindow = value; }
        // The row's column leaves the entity too, else the redraw rebuilds it from ColumnList.
        internal void deleteCurrentRow(ucRowForWindow row, bool refresh) { _entity.ColumnList.Remove(row.getTableNormalizedColumn()); RemoveRow(row, refresh); }

        /// <summary>
        /// Takes a row out of rowList and frees the Row_N names for every panel position. When
        /// refresh is true it redraws and focuses the row above, clamped to 0, so removing Row_0
        /// focuses the new Row_0. When refresh is false the row stays in the panel until the next
        /// redraw.
        /// </summary>
        internal void RemoveRow(ucRowForWindow selectedRow, bool refresh = true)
        {
            int index = Int32.Parse(selectedRow.Name.Split('_')[1]);


            for (int i = 0; i < columnStackPanel.Children.Count; i++)
            {
                try
                {
                    this.UnregisterName("Row_" + i.ToString());
                }
                catch
                {

                }

            }

            try
            {
                this.UnregisterName(selectedRow.Name);
            }
            catch
            {

            }

            bool result = rowList.Remove(selectedRow);
            selectedRow = null;


            if (refresh == true)
            {
                // This call is not made during a key press, so the redraw rebuilds rows from the
                // entity's column list rather than from rowList.
                ReDrawColumnListData();
                index -= 1;
                if (index < 0)
                {
                    index = 0;
                }
                FinishRenewColumnListData(index);
            }
        }
    }
}
