/*
 * Handles keyboard and mouse editing on the canvas: right-click menus on entity thumbs, wheel
 * scrolling, space-bar panning, Delete, Escape, Ctrl+Z/Y, Ctrl+C and Ctrl+V. Hooked keys arrive
 * through SetKeyDownFromOther, which forwards them to one switch that calls the other methods
 * here. Copy only records selected thumb names in _copiedThumbNames. Paste turns those names into
 * SpeedObjSaveData records, renames them, moves them to the mouse, draws them and then replaces
 * _copiedThumbNames with the new ids. Undo and Redo move _currentHistoryPos through _projects and
 * rebuild the canvas from that snapshot, while delete, copy and paste first consult
 * CheckThumbCanDelete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using YellowLib;
using YellowUI.objects;


namespace YellowUI
{

    public partial class SpeedCanvas : UserControl
    {
        private void Thumb_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stores the clicked thumb and its matching speed object in _currentThumb and
            // runtimeObj. First() throws if no speed object owns the thumb.
            _currentThumb = sender as Thumb;
            runtimeObj = speedObjList.Where(f => f.ParentThumb == _currentThumb).First();
            // Only entity thumbs get a menu; right-clicking any other object type just updates the
            // two fields above.
            if (runtimeObj._insertedObjectType == SpeedObjType.ucEntity)
            {
                // Loads the ContextMenuLeftDown resource and places it on the clicked thumb before
                // opening it, so the menu appears next to that thumb.
                this.ce5698c6869744c84d550d69d28c4e1a5 = this.FindResource("ContextMenuLeftDown") as ContextMenu;
                this.ce5698c6869744c84d550d69d28c4e1a5.PlacementTarget = _currentThumb;
                this.ce5698c6869744c84d550d69d28c4e1a5.IsOpen = true;
            }
        }

        /// <summary>
        /// thuimb name으로 entity name가져오기
        /// </summary>
        /// <param name="ThumbID"></param>
        /// <returns></returns>
        public string getEntityNameByThumbId(string ThumbID)
        {
            // Matches on the thumb's Name, not its reference. First() throws when no thumb has
            // that name, and the cast throws InvalidCastException when the match is not a
            // ucEntity.
            return ((ucEntity)speedObjList.Where(x => x.ParentThumb.Name.Equals(ThumbID)).First().InsertedObject).GetEntityInfo().Name;
        }

        public Entity GetEntityByThumbId(string ThumbID)
        {
            // Same lookup as getEntityNameByThumbId, but returns the whole Entity from
            // GetEntityInfo instead of just its Name.
            return ((ucEntity)speedObjList.Where(x => x.ParentThumb.Name.Equals(ThumbID)).First().InsertedObject).GetEntityInfo();
        }

        /// <summary>
        /// OnPreviewMouseWheel 마우스 휠 이벤트 정의
        /// </summary>
        /// <param name="e">마우스 휠 이벤트</param>
        internal void SpeedCanvas_OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            // Delta is negated so the wheel scrolls the right way: a forward notch with Delta 120
            // lowers the vertical offset by 120, which scrolls the view up.
            scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + (e.Delta * -1));
        }

        /// <summary>
        /// space 키 상태 보여주기
        /// </summary>
        public bool IsSpaceKeyDown
        {
            get
            {
                // True from a space press until SetSpaceUp runs, whether that is called directly
                // or through Escape.
                return _isPan;
            }
        }

        /// <summary>
        /// 스페이스 키 다운
        /// </summary>
        public void SetSpaceDown()
        {
            _isPan = true;
            this.Cursor = Cursors.ScrollAll;

            // _panCaptured keeps key auto-repeat from resetting the pan anchor. Only the first
            // press records the mouse point and scroll offsets that later panning is measured
            // from.
            if (_panCaptured == false)
            {
                _panStartPoint = Mouse.GetPosition(scrollViewer);
                _panStartOffsetX = scrollViewer.HorizontalOffset;
                _panStartOffsetY = scrollViewer.VerticalOffset;
                // Captures the mouse on the scroll viewer so it keeps getting mouse events while
                // dragging, even outside its bounds. The bool result is not checked.
                bool c = scrollViewer.CaptureMouse();
                _panCaptured = true;
            }
        }

        /// <summary>
        /// 스페이스 키 업
        /// </summary>
        public void SetSpaceUp()
        {
            // Clears both pan flags, so the next space press takes a fresh anchor, then restores
            // the default cursor and releases the capture.
            _panCaptured = false;
            _isPan = false;
            this.Cursor = null;
            scrollViewer.ReleaseMouseCapture();
        }

        /// <summary>
        /// 키 다운
        /// </summary>
        public void SetKeyDownFromOther(YellowLib.KeyboardHook.VKeys key)
        {
            // Entry point for keys from the keyboard hook. The hook's virtual-key codes go
            // straight to the key switch.
            SpeedCanvas_PreviewKeyDown(key);
        }

        /// <summary>
        /// 키 다운 이벤트
        /// </summary>
        /// <param name="e">키 이벤트</param>
        private void SpeedCanvas_PreviewKeyDown(YellowLib.KeyboardHook.VKeys e)
        {
            switch (e)
            {
                case YellowLib.KeyboardHook.VKeys.Delete:
                    // Delete is ignored if any selected thumb is blocked by CheckThumbCanDelete.
                    this.DeleteSelectedObject();
                    break;
                case YellowLib.KeyboardHook.VKeys.Escape:
                    {
                        // Escape leaves reference-line mode: it clears the click count and the
                        // stored start and end thumb names, so the next line starts from scratch.
                        // It also ends panning.
                        this.c86a77184aeb39ec35b76b2bd4043340e = false;
                        this._addRefLineMode = false;
                        this._refLineClickCount = 0;
                        this._refLineStartThumbName = string.Empty;
                        this._refLineEndThumbName = string.Empty;
                        this.Cursor = null;
                        this.SetSpaceUp();
                    }
                    break;
                case YellowLib.KeyboardHook.VKeys.LControlKey:
                    // _ctrl is only set here; nothing in this method clears it.
                    _ctrl = true;
                    break;
                case YellowLib.KeyboardHook.VKeys.RControlKey:
                    _ctrl = true;
                    break;
                case YellowLib.KeyboardHook.VKeys.Z:
                    // _undoKeyDown lets one Z press trigger a single Undo. Further Z presses are
                    // ignored while the flag stays true. The Y case uses _redoKeyDown the same
                    // way.
                    if (_ctrl && _undoKeyDown == false)
                    {
                        Undo();
                        _undoKeyDown = true;
                    }
                    break;

                case YellowLib.KeyboardHook.VKeys.Y:
                    if (_ctrl && _redoKeyDown == false)
                    {
                        Redo();
                        _redoKeyDown = true;
                    }
                    break;

                case YellowLib.KeyboardHook.VKeys.C:
                    if (_ctrl)
                    {
                        // Copying is cancelled entirely if any one selected thumb is blocked, so a
                        // partial selection is never copied.
                        foreach (var thumb in _selectedThumbs)
                        {
                            if (CheckThumbCanDelete(thumb))
                                return;
                        }
                        SpeedCsl.WriteLine("복사");
                        CopyClick();
                    }
                    break;

                case YellowLib.KeyboardHook.VKeys.Space:
                    {
                        // Same steps as SetSpaceDown, done inline for a space key that comes
                        // through the hook.
                        _isPan = true;
                        this.Cursor = Cursors.ScrollAll;

                        if (_panCaptured == false)
                        {
                            _panStartPoint = Mouse.GetPosition(scrollViewer);
                            _panStartOffsetX = scrollViewer.HorizontalOffset;
                            _panStartOffsetY = scrollViewer.VerticalOffset;
                            bool c = scrollViewer.CaptureMouse();
                            _panCaptured = true;
                        }
                    }
                    break;
                case YellowLib.KeyboardHook.VKeys.V:
                    {
                        if (_ctrl)
                        {
                            SpeedCsl.WriteLine("붙여넣기");
                            foreach (var thumb in _selectedThumbs)
                            {
                                if (CheckThumbCanDelete(thumb))
                                    return;
                            }

                            // Pasting only goes ahead when the mouse is over empty canvas: either
                            // mainCanvas itself, invisibleBlackRect, or no element at all. Any
                            // other object under the pointer cancels the paste.
                            UIElement topElement = UIHelper.GetTopElementUnderMouse(mainCanvas);
                            if (topElement != null)
                            {
                                if (topElement != mainCanvas && topElement != invisibleBlackRect)
                                {
                                    SpeedCsl.WriteLine("마우스 아래 객체 : " + topElement.GetType().ToString());
                                    SpeedCsl.WriteLine("붙여넣기 취소");
                                    return;
                                }
                                SpeedCsl.WriteLine("붙여넣기 대상 : " + topElement.GetType().ToString());
                            }
                            else
                            {
                                SpeedCsl.WriteLine("마우스 아래 객체 없음");
                            }

                            SpeedCsl.WriteLine("붙여넣기 2");
                            PasteClick();
                            // RefreshAfterPaste runs one second later on the UI thread, after
                            // PasteClick's own 500 ms AlignLine callback.
                            Task task = Task.Delay(1000).ContinueWith(x =>
                            {
                                RefreshAfterPaste();
                            }, TaskScheduler.FromCurrentSynchronizationContext());
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        private void Undo()
        {
            // _undoOrRedo makes Undo a no-op while it is set.
            if (_undoOrRedo)
                return;
            _currentHistoryPos--;
            // At the oldest snapshot the position goes from 0 to -1 and is clamped back to 0, so
            // nothing is reloaded.
            if (_currentHistoryPos < 0)
            {
                _currentHistoryPos = 0;
                MessageBoxResult result = MessageBox.Show("Undo 할 수 없습니다");
            }
            else
            {
                // Every thumb is removed before the snapshot at the new position is loaded, so the
                // canvas holds only that snapshot's objects.
                DeleteAllThumb();
                LoadProjectData(_currentHistoryPos);
            }
        }

        /// <summary>
        /// Redo
        /// </summary>
        private void Redo()
        {
            if(_undoOrRedo)
                return;
            _currentHistoryPos++;
            // With 3 snapshots and the position at 2, it goes to 3, which is above Count - 1, so
            // it is clamped back to 2 and nothing is reloaded.
            if (_currentHistoryPos > _projects.Count - 1)
            {
                _currentHistoryPos = _projects.Count - 1;
                MessageBoxResult result = MessageBox.Show("Undo 할 수 없습니다");
            }
            else
            {
                DeleteAllThumb();
                LoadProjectData(_currentHistoryPos);
            }
        }

        /// <summary>
        /// Ctrl+V 붙여넣기 기능
        /// </summary>
        private void PasteClick()
        {
            // A null list and an empty list both show the same message and stop the paste.
            if (_copiedThumbNames == null)
            {
                MessageBoxResult result = MessageBox.Show("복사된 객체가 없습니다");
                return;
            }

            if (_copiedThumbNames.Count <= 0)
            {
                MessageBoxResult result = MessageBox.Show("복사된 객체가 없습니다");
                return;
            }

            // Starts a new _cvCurrentProject that collects only the objects created by this paste.
            _cvCurrentProject = new Project();
            _cvCurrentProject.SpeedObjSaveDataList = new List<SpeedObjSaveData>();

            List<SpeedObjSaveData> dataList = new List<SpeedObjSaveData>();

            foreach (var thumbName in _copiedThumbNames)
            {
                // Looks up each copied name in _thumbAndSpeedObj. Names whose thumb has since been
                // removed match nothing and are skipped.
                var speedObj = _thumbAndSpeedObj.Where(t => t.Key.Name.Equals(thumbName));
                foreach (var item in speedObj)
                {
                    SpeedObjSaveData data = new SpeedObjSaveData();

                    // Each case records type, position and size from the thumb, plus the content
                    // that type needs: memo text and color, an entity copy, photo bytes, or a
                    // groupbox color. Arrow lines keep only position and size.
                    switch (item.Value._insertedObjectType)
                    {
                        case SpeedObjType.ucTextBox:
                            data.objType = SpeedObjType.ucTextBox;
                            data.ThumbId = item.Key.Name;
                            data.Location = new Point(Canvas.GetLeft(item.Key), Canvas.GetTop(item.Key));
                            data.Size = new Size(item.Key.ActualWidth, item.Key.ActualHeight);
                            data.memo = ((ucDescription)item.Value.InsertedObject).GetMemoText();
                            data.MemoBoxBackgroungColor = DeepCopy<CanvasColor>(((ucDescription)item.Value.InsertedObject).getBackgroundColor());
                            dataList.Add(data);
                            break;
                        case SpeedObjType.ucEntity:
                            data.objType = SpeedObjType.ucEntity;
                            data.ThumbId = item.Key.Name;
                            data.Location = new Point(Canvas.GetLeft(item.Key), Canvas.GetTop(item.Key));
                            data.Size = new Size(item.Key.ActualWidth, item.Key.ActualHeight);
                            ucEntity uce = ((ucEntity)item.Value.InsertedObject);
                            // The entity is deep-copied so that renaming the copy below leaves the
                            // original entity unchanged. Clearing ParentEntityList means the
                            // pasted entity carries none of the source's parent links.
                            data.Entity = DeepCopy<Entity>(uce.GetEntityInfo());
                            data.Entity.ParentEntityList.Clear();
                            dataList.Add(data);
                            break;
                        case SpeedObjType.ucPhoto:
                            data.objType = SpeedObjType.ucPhoto;
                            data.ThumbId = item.Key.Name;
                            data.Location = new Point(Canvas.GetLeft(item.Key), Canvas.GetTop(item.Key));
                            data.Size = new Size(item.Key.ActualWidth, item.Key.ActualHeight);
                            ucPhoto uct = ((ucPhoto)item.Value.InsertedObject);
                            data.Bytes = uct.PhotoImageBytes();
                            dataList.Add(data);
                            break;
                        case SpeedObjType.ucArrowLine:
                            data.objType = SpeedObjType.ucArrowLine;
                            data.ThumbId = item.Key.Name;
                            data.Location = new Point(Canvas.GetLeft(item.Key), Canvas.GetTop(item.Key));
                            data.Size = new Size(item.Key.ActualWidth, item.Key.ActualHeight);
                            dataList.Add(data);
                            break;
                        case SpeedObjType.ucGroupbox:
                            data.objType = SpeedObjType.ucGroupbox;
                            data.ThumbId = item.Key.Name;
                            data.Location = new Point(Canvas.GetLeft(item.Key), Canvas.GetTop(item.Key));
                            data.Size = new Size(item.Key.ActualWidth, item.Key.ActualHeight);
                            ucGroupbox utc = ((ucGroupbox)item.Value.InsertedObject);
                            data.groupBoxBackgroundColor = utc.getBackgroundColor();
                            dataList.Add(data);
                            break;
                    }
                    data.ThumbId = "speedObj" + (DateTime.Now.Ticks / 10L).ToString();
                }
            }

            // The source names are cleared here and refilled below with the new ids, so the next
            // Ctrl+V copies the objects that were just pasted.
            _copiedThumbNames.Clear();

            int gap = getGapBetweenCopiedObjectAndPasteObject();

            SpeedCsl.WriteLine("getGapBetweenCopiedObjectAndPasteObject : " + gap.ToString());

            Point p = Mouse.GetPosition(mainCanvas); //붙여넣을 마우스 포인터의 위치

            // dataList[0] requires at least one copied thumb to have been found. The offset is
            // measured from the first record. Example: first at (100,50) with the mouse at
            // (300,200) gives an offset of (200,150), so a second object at (120,90) lands at
            // (320,240).
            Point copyLocation = new Point(p.X - dataList[0].Location.X, p.Y - dataList[0].Location.Y);// 가장 첫번째 ThumbId의 X , Y 좌표


            foreach (var speedObj in dataList)
            {
                // This loop reads speedObj.Entity for every record, whatever its type.
                SpeedCsl.WriteLine("data.Entity.Name" + speedObj.Entity.Name);
                // Each new id comes from the current tick count divided by 10.
                speedObj.ThumbId = "speedObj" + (DateTime.Now.Ticks / 10L).ToString();
                // Copies are named "Copy" plus a counter that starts at the value from
                // getGapBetweenCopiedObjectAndPasteObject and goes up by one per object. A gap of
                // 3 gives Copy3, Copy4 and so on.
                speedObj.Entity.Name = "Copy" + gap.ToString();
                speedObj.Entity.UpdateTableDisplayText();

                SpeedCsl.WriteLine("data.Entity.Name" + speedObj.Entity.Name);

                gap++;

                // Registers the record under its new id in savedObjects before it is drawn.
                savedObjects[speedObj.ThumbId] = speedObj;
                _copiedThumbNames.Add(speedObj.ThumbId);
                _cvCurrentProject.SpeedObjSaveDataList.Add(speedObj);
                
                // The offset is added only after the record is stored. The stored objects still
                // hold the shifted location because they are the same instances.
                speedObj.Location = new Point(speedObj.Location.X + copyLocation.X, speedObj.Location.Y + copyLocation.Y);

                // Invoke is synchronous, so each object is drawn on the UI thread, at Render
                // priority, before the loop moves on.
                object p1 = this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(delegate ()
                {
                    DrawSpeedObj(speedObj, 0);
                }));
            }

            // Lines are aligned after a delay on the UI thread so that the pasted thumbList have been
            // laid out first.
            Task task = Task.Delay(500).ContinueWith(x =>
            {
                AlignLine();
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        /// <summary>
        /// Ctrl+C 복사 기능
        /// </summary>
        private void CopyClick()
        {
            // Copy takes no data, only the names of the selected thumbs. Paste reads their current
            // state at paste time, so edits made between copy and paste are included.
            _copiedThumbNames.Clear();

            foreach (var thumb in _selectedThumbs)
            {
                _copiedThumbNames.Add(thumb.Name);
            }

            // Resets _pasteCount whenever a new selection is copied.
            _pasteCount = 0;
        }

        /// <summary>
        /// 선택한 객체 삭제
        /// </summary>
        public void DeleteSelectedObject()
        {
            foreach (var thumb in _selectedThumbs)
            {
                // One blocked thumb cancels the whole delete, so no selected object is removed.
                if (CheckThumbCanDelete(thumb))
                    return;
            }

            // Lines go first, before the thumbList they are attached to.
            DeleteSelectedLines();
            DeleteSelectedThumbs();
            // Runs after both lines and thumbs have been removed.
            UpdateAfterDelete();
        }

        /// <summary>
        /// 선택한 객체가 자식인지 부모인지 알아내기
        /// </summary>
        /// <param name="e">객체 이름</param>
        /// <param name="m">Entity 정보</param>
        internal void CheckStartThumbIsParentOrChildToChangeThumbName(string e, EntityColumn m)
        {
            // An empty thumb name returns at once; a null name does not.
            if (e == "")
                return;

            // test records how far the loop got, and the catch block shows it next to the
            // exception message.
            string test = "Null";

            try
            {
                // Selects the reference lines whose start or end thumb is e.
                var list = refLineList.Where(r => r.CheckStartThumbOrEndThumb(e));

                test = "Find";


                foreach (var arrow in list)
                {
                    test = "For1";

                    foreach (var key in arrow.KeyPairList)
                    {
                        test = "For2";
                        SpeedCsl.WriteLine("key.parentColumnID : " + key.ParentColumnID + "\t" + "key.childKeyID : " + key.childKeyID);
                    }

                    SpeedCsl.WriteLine("target : " + m.ID);
                    test = "IfWhere";

                    // When the column ID matches a parent key, only the first matching pair's
                    // ParentColumnName is renamed. The child side is checked only when no parent
                    // pair matches.
                    if (arrow.KeyPairList.Where(x => x.parentColumnID == m.ID).Count() > 0)
                    {
                        test = "If";

                        KeyPair key = arrow.KeyPairList.Where(s => s.parentColumnID == m.ID).First();

                        test = "If2";

                        string temps = key.ParentColumnName;

                        test = "If3";

                        key.ParentColumnName = m.Name;
                    }
                    else
                    {
                        test = "Else";

                        if (arrow.KeyPairList.Where(x => x.childKeyID == m.ID).Count() > 0)
                        {
                            // Renames only the first key pair whose child key ID matches.
                            KeyPair key = arrow.KeyPairList.Where(s => s.childKeyID == m.ID).First();

                            test = "Else2";

                            string temps = key.childKeyName;

                            test = "Else3";

                            key.childKeyName = m.Name;
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                // Any exception is shown in a message box with the last step reached, and is not
                // rethrown.
                MessageBoxResult result = MessageBox.Show("오류 : " + e2.Message + "\n" + test);
                
            }


        }

        /// <summary>
        /// 선택한 객체를 삭제 할 수 있는지 확인
        /// </summary>
        /// <param name="e">선택한 Thumb</param>
        /// <returns></returns>
        private bool CheckThumbCanDelete(Thumb e)
        {
            // First() throws if the thumb has no speed object. Callers stop their operation when
            // this method returns true.
            var speedObj = speedObjList.Where(f => f.ParentThumb == e).First();

            //entity
            if(speedObj._insertedObjectType == SpeedObjType.ucEntity)
            {
                // An entity blocks the operation while GetIsKeyUpDown returns true.
                if (((ucEntity)speedObj.InsertedObject).GetIsKeyUpDown())
                    return true;
            }
            //memo box
            if(speedObj._insertedObjectType == SpeedObjType.ucTextBox)
            {
                // A memo box blocks the operation while it is in edit mode.
                if (((ucDescription)speedObj.InsertedObject).IsEditNow)
                    return true;
            }


            // Every other object type, and entities or memo boxes not in those states, never
            // block.
            return false;
        }
    }
}
