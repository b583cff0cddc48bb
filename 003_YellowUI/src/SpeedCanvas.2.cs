/*
 * Tears down the canvas, keeps the comment arrow lines, applies themes and records undo history as
 * full snapshots of the canvas. Cards live in several shared collections: thumbList, speedObjList
 * and _thumbAndSpeedObj pair each Thumb with its SpeedObj wrapper, and the wrapper holds the inner
 * control. Lines live in refLineList, AllWFPLine, the ref-line shape lists and _cmtArrowLines.
 * Every public or internal history trigger goes through AddHistory. AddHistory keeps _projects,
 * currentMainProjectLine and _currentHistoryPos in step and pushes the list to the history window.
 * DisposeAllChild unhooks event handlers and empties these collections, and
 * selectUsedProjectComboBox restarts the history from a single fresh snapshot.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using YellowLib;
using YellowUI.objects;
using Color = System.Windows.Media.Color;

namespace YellowUI
{
    /// <summary>
    /// Interaction logic for SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas
    {
        public void DisposeAllChild()
        {
            // Visual children are removed first; the lists below still hold the objects, so their
            // handlers can be detached afterwards.
            mainCanvas.Children.Clear();
            // Each cleanup stage has its own try, so a failure in one stage does not stop the
            // stages after it.
            try
            {
                for (int i = 0; i < speedObjList.Count; i++)
                {
                    SpeedObj obj = speedObjList[i];
                    if (obj._insertedObjectType == SpeedObjType.엔티티)
                    {
                        ucEntity entity = (ucEntity)obj.InsertedObject;
                        entity.RemoveEmptyColumns();
                    }
                }
            }
            catch
            {
                //무시
            }

            // Unhooks every handler this canvas attached to each thumb and to its SpeedObj, so
            // those objects no longer hold delegates that point back to this canvas.
            try
            {
                for (int i = 0; i < thumbList.Count; i++)
                {
                    Thumb thumb = thumbList[i];
                    thumb.DragStarted -= Thumb_DragStarted;
                    thumb.DragDelta -= Thumb_DragDelta;
                    thumb.MouseEnter -= Thumb_MouseEnter;
                    thumb.MouseLeave -= Thumb_MouseLeave;
                    thumb.MouseRightButtonDown -= Thumb_MouseRightButtonDown;
                    thumb.PreviewMouseLeftButtonDown -= Thumb_PreviewMouseLeftButtonDown;
                    thumb.PreviewMouseUp -= Thumb_PreviewMouseUp;
                    // First() throws when a thumb has no matching SpeedObj; the shared catch then
                    // ends the loop, and thumbList and speedObjList are not cleared.
                    SpeedObj obj = speedObjList.Where(s => s.tThumb == thumb).First();
                    obj.MouseLeftButtonDown -= Sobj_MouseLeftButtonDown;

                    // 이벤트 핸들러 해제 (Loaded)
                    obj.Loaded -= SpeedObjectLoaded2;

                    // 이벤트 핸들러 해제 (onElementClicked)
                    obj.onElementClicked -= Obj_onElementClicked;

                    // 이벤트 핸들러 해제 (doubleClick)
                    obj.doubleClick -= Obj_doubleClick;

                    // 이벤트 핸들러 해제 (columnShowHideChanged)
                    obj.columnShowHideChanged -= Obj_columnShowHideChanged;

                    // 이벤트 핸들러 해제 (EntityDataUpdated)
                    obj.EntityDataUpdated -= Obj_EntityDataUpdated;

                    // 이벤트 핸들러 해제 (progressUpdated)
                    obj.progressUpdated -= Obj_progressUpdated;
                    // No case does type-specific cleanup; every branch, including the entity
                    // branch, falls through to break.
                    switch (obj._insertedObjectType)
                    {
                        case SpeedObjType.폼:
                            break;
                        case SpeedObjType.엔티티:
                            ucEntity ue = (ucEntity)(obj.InsertedObject);
                            
                            break;
                        case SpeedObjType.사진:
                            break;
                        case SpeedObjType.깊이:
                            break;
                        case SpeedObjType.설명카드:
                            break;
                        case SpeedObjType.그룹박스:
                            break;
                    }
                    // Drops the wrapper's reference to its inner control before the lists are
                    // cleared.
                    obj.InsertedObject = null;
                    obj = null;
                }
                thumbList.Clear();
                speedObjList.Clear();
            }
            catch
            {
                //무시
            }

            try
            {
                for(int i=0;i< refLineList.Count; i++)
                {
                    refLineList[i] = null;
                }
            }
            catch
            {

            }
            refLineList.Clear();

            try
            {
                for (int i = 0; i < AllWFPLine.Count; i++)
                {
                    AllWFPLine[i] = null;
                }
            }
            catch
            {

            }
            AllWFPLine.Clear();
            _refLineSlaveShapes.Clear();
            _cmtArrowLines.Clear();
            try
            {
                // Each snapshot's inner lists are emptied before its slot is nulled and the
                // history list is cleared.
                for (int i=0;i< _projects.Count;i++)
                {
                    _projects[i].SpeedObjSaveDataList.Clear();
                    _projects[i].LineList.Clear();
                    _projects[i].EntitySaveList.Clear();
                    _projects[i].CmtArrowList.Clear();

                    _projects[i] = null;
                }
                _projects.Clear();
                
            }
            catch
            {

            }
            _historyCanvases.Clear();
            // After this the scroll viewer no longer sends scroll, size, mouse or key events to
            // this canvas's handlers.
            scrollViewer.ScrollChanged -= cvScrollParent_ScrollChanged;
            scrollViewer.SizeChanged -= cvScrollParent_SizeChanged;
            scrollViewer.MouseLeftButtonUp -= cvScrollParent_MouseLeftButtonUp;
            scrollViewer.PreviewMouseLeftButtonUp -= cvScrollParent_PreviewMouseLeftButtonUp;
            scrollViewer.PreviewMouseLeftButtonDown -= cvScrollParent_PreviewMouseLeftButtonDown;
            scrollViewer.PreviewKeyDown -= cvScrollParent_PreviewKeyDown;
            scrollViewer.PreviewMouseMove -= cvScrollParent_PreviewMouseMove;
            scrollViewer.PreviewKeyUp -= cvScrollParent_PreviewKeyUp;
        }
        void RemoveArrowThroughCommentName(string e)
        {
            YellowLib.SpeedCsl.WriteLine("removeArrowThroughCommentName called" + e);
            // Only the first arrow whose Name equals e is removed; when nothing matches, nothing
            // changes.
            if(_cmtArrowLines.Where(m => m.Name == e).Count() > 0)
            {
                ArrowLine al = _cmtArrowLines.Where(m => m.Name == e).First();
                _cmtArrowLines.Remove(al);
                mainCanvas.Children.Remove(al);
            }
        }
        void AddContentLine(CommentArrow cmtarrow)
        {
            // The line's Name is set to the comment arrow's ID, which is how
            // RemoveArrowThroughCommentName finds it again.
            ArrowLine line = new ArrowLine();
            line.Name = cmtarrow.ID;
            line.parentConnectionPoint = cmtarrow.parentConnectionPoint;
            line.parentObjectID = cmtarrow.parentObjectID;
            line.X2 = cmtarrow.TargetX;
            line.Y2 = cmtarrow.TargetY;
            line.StrokeThickness = 10;
            line.MouseLeftButtonDown += CmtLine_MouseLeftButtonDown;
            // The alpha, red, green and blue channels are each copied into a new WPF Color, so
            // transparency is kept as well.
            Color co = new Color();
            co.A = cmtarrow.userColor.A;
            co.R = cmtarrow.userColor.R;
            co.G = cmtarrow.userColor.G;
            co.B = cmtarrow.userColor.B;
            line.Stroke = new SolidColorBrush(co);

            _cmtArrowLines.Add(line);
            int idx = mainCanvas.Children.Add(line);
            // A ZIndex of 9999 draws the arrow above canvas children that have a lower ZIndex.
            Panel.SetZIndex(line, 9999);

            // The parent card's thumb must already be in thumbList under parentObjectID; otherwise
            // First() throws and the polyline is not drawn.
            Thumb mTh = thumbList.Where(m => m.Name == cmtarrow.parentObjectID).First();
            Task task = DrawSelectedPolyline(mTh);
        }

        internal void selectUsedProjectComboBox()
        {
            // With both positions at -1, AddHistory skips the duplicate check and the trimming.
            // The first snapshot is then stored at index 0, and both positions become 0.
            _projects = new List<Project>();
            currentMainProjectLine = -1;
            _currentHistoryPos = -1;
            AddHistory();
        }
        public void OpenGPT()
        {
            // The form is created again when it was never made or has been disposed; setConnection
            // runs on every call, not only on creation.
            if (frmGPT2 == null || frmGPT2.IsDisposed)
            {
                frmGPT2 = new frmGPT2();
                
            }
            frmGPT2.setConnection(this);
            frmGPT2.Show();
        }
        private void newMapStart()
        {
            YellowLib.SpeedCsl.WriteLine("NewMapStart");
            // Clearing the flag lets AddHistory record snapshots again.
            _isNotAddHisTory = false;            
        }
        public void EditModeCloseAll()
        {
            // Sends SendCommandSetMode to every entity control that GetucEntityList returns.
            foreach (ucEntity ucEntity in GetucEntityList())
            {
                ucEntity.SendCommandSetMode();
            }
        }
        public void OpenAutoPlaceEntitiesControl()
        {
            // Unlike OpenGPT, setConnection runs only when a new form is created.
            if (_frmAutoPlaceEntities == null || _frmAutoPlaceEntities.IsDisposed)
            {
                _frmAutoPlaceEntities= new frmAutoPlaceEntities();
                _frmAutoPlaceEntities.setConnection(this);
            }
            _frmAutoPlaceEntities.Show();
        }
        internal void redohistory()
        {
            AddHistory();
        }

        /// <summary>
        /// Both the scroll viewer and the canvas get the background so that areas outside the
        /// canvas match it; the theme is stored before the objects are recoloured because
        /// applyThemeToAllObjects reads _cvTheme.
        /// </summary>
        public void SetTheme(YellowLib.Theme theme)
        {
            scrollViewer.Background = new SolidColorBrush(theme.CanvasBackground);
            mainCanvas.Background = new SolidColorBrush(theme.CanvasBackground);
            _cvTheme = theme;
            applyThemeToAllObjects();
            // Marks the canvas as changed after the theme swap.
            _edited = true;
        }
        private void applyThemeToAllObjects()
        {
            // Every wrapper is given the theme. Entity, description, photo and groupbox controls
            // are also recoloured, while form and other types keep only the wrapper's theme.
            foreach (KeyValuePair<Thumb, SpeedObj> th in _thumbAndSpeedObj)
            {
                th.Value.SetTheme(_cvTheme);
                switch (th.Value._insertedObjectType)
                {
                    case SpeedObjType.폼:
                        break;
                    case SpeedObjType.엔티티:
                        ucEntity uc = (ucEntity)th.Value.InsertedObject;
                        uc.SetTheme(_cvTheme);
                        break;
                    case SpeedObjType.설명카드:
                        ucDescription desc = (ucDescription)th.Value.InsertedObject;
                        desc.SetTheme(_cvTheme);
                        break;
                    case SpeedObjType.사진:
                        ucPhoto uap=(ucPhoto)th.Value.InsertedObject;
                        uap.SetTheme(_cvTheme);
                        break;
                    case SpeedObjType.그룹박스:
                        ucGroupbox ucGroupbox= (ucGroupbox)th.Value.InsertedObject;
                        ucGroupbox.SetTheme(_cvTheme);
                        break;
                    default:
                        break;
                }
            }
            // Each structural line gets a new brush in the theme's line colour, but comment arrows
            // use ArrowLineColior instead.
            foreach (ArrowPolyline ap in refLineList)
            {
                ap.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
            }
            //부착선
            foreach(RefLineParentShape rl in _refLineParentShapes)
            {
                rl.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
            }
            //부착대상객체선
            foreach (RefLineSlaveShape rs in _refLineSlaveShapes)
            {
                rs.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
            }
            foreach (YellowPolyline yp in AllWFPLine)
            {
                yp.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
            }
            foreach (ArrowLine al in _cmtArrowLines)
            {
                al.Stroke = new SolidColorBrush(_cvTheme.ArrowLineColior);
            }
        }

        /// <summary>
        /// The project argument is not used; the call only records a snapshot.
        /// </summary>
        internal void IncomingProjectForGraphicHistory(string project)
        {
            redohistory();
        }
        public void NewHistoryAddByucProject()
        {
            AddHistory();
        }
        internal void AddHistoryOnChange()
        {
            AddHistory();
        }
        internal void AddHistoryOnEdit()
        {
            AddHistory();
        }
        /// <summary>
        /// Builds a full snapshot of the canvas state and appends it to _projects, the list the
        /// history window shows.
        /// </summary>
        private void AddHistory()
        {
            YellowLib.SpeedCsl.WriteLine("" + GetHistoryLogText());
            // While _isNotAddHisTory is set, nothing is recorded and the history positions stay as
            // they are.
            if (_isNotAddHisTory)
            {
                YellowLib.SpeedCsl.WriteLine("");
                return;
            }
            YellowLib.SpeedCsl.WriteLine("" + _isNotAddHisTory.ToString());
            Project project = new Project();
            project.CanvasSize = GetCanvasSize();
            project.CanvasBackgroundColor = GetBackgroundColor();
            project.CanvasBackground = getBackgroundImage();
            project.LineList = GetRefLineSaveList();
            project.projectInfo = GetPRojectInfo();
            project.SpeedObjSaveDataList = GetObjSaveDataList();
            project.CmtArrowList = GetCmtArrowList();
            project.lastViewStyle = _entityViewStyle;
            project.nowZoom = CanvasZoom;
            // The copy, not project, is what gets stored; project itself is only used for the
            // duplicate comparison.
            Project copiedProject = DeepCopy<Project>(project);
            // The new snapshot is compared with the last stored entry as indented JSON. When both
            // texts match, the method returns without adding an entry.
            if (currentMainProjectLine >= 0)
            {
                JObject lastObject = JObject.FromObject(_projects[_projects.Count - 1]);
                JObject newObject = JObject.FromObject(project);
                lastObject.Remove("");
                newObject.Remove("");
                string lastJson = lastObject.ToString(Formatting.Indented);
                string newJson = newObject.ToString(Formatting.Indented);
                if (lastJson == newJson)
                    return;
            }
            // The two positions differ when the current position is behind the newest entry. For
            // example, with 5 entries, currentMainProjectLine 4 and _currentHistoryPos 2,
            // RemoveRange(2, 3) drops entries 2 to 4. The new snapshot then lands at index 2.
            if (_currentHistoryPos != currentMainProjectLine)
            {
                _projects.RemoveRange(_currentHistoryPos, _projects.Count - _currentHistoryPos);
            }
            _projects.Add(copiedProject);
            // Both positions now point at the new last entry, so the next call will not trim.
            currentMainProjectLine = _projects.Count - 1;
            _currentHistoryPos = currentMainProjectLine;
            // The history window gets this canvas and the whole list again after each recorded
            // snapshot.
            _frmHistory.setConnection(this);
            _frmHistory.InitHistory(_projects);
            YellowLib.SpeedCsl.WriteLine("" + currentMainProjectLine);
        }
        private void AddMiniObject(int e)
        {
        }
        private void ClearMiniObject()
        {
        }
        internal List<YellowLib.HistoryObject> GetAllHistoryObj()
        {
            return _historyCanvases;
        }
        private bool IsSameHistory(YellowLib.HistoryObject e)
        {
            bool same = false;
            YellowLib.HistoryObject last = _historyCanvases[_historyCanvases.Count - 1];
            return same;
        }
        private void reloadProject5()
        {
        }
        private void Show_miniViewForm()
        {
        }
        private void graphicUndo(YellowLib.HistoryObject e)
        {
        }
        internal void AddHistoryOnUpdate()
        {
            AddHistory();
        }
        public void CloseMiniView()
        {
            // Updates are stopped before the form closes. The field is then nulled so it no longer
            // refers to the closed form.
            _frmMiniView.StopUpdate();
            _frmMiniView.Close();
            _frmMiniView = null;
        }
        public void SetFocus()
        {
            mainCanvas.Focus();
        }
        internal void ShowObjectInView(string id)
        {
            // A thumb named id must exist in thumbList, or First() throws.
            Thumb thumb = thumbList.Where(t => t.Name == id).First();
            double thumbLeft = Canvas.GetLeft(thumb);
            double thumbTop = Canvas.GetTop(thumb);
            double thumbWidth = thumb.ActualWidth;
            double thumbHeight = thumb.ActualHeight;
            double horizontalOffset = scrollViewer.HorizontalOffset;
            double verticalOffset = scrollViewer.VerticalOffset;
            double viewWidth = scrollViewer.ActualWidth;
            double viewHeight = scrollViewer.ActualHeight;
            // restWidth and restHeight are only logged; the visibility test below does not use
            // them.
            double restWidth = viewWidth - horizontalOffset;
            double restHeight = viewHeight - verticalOffset;
            YellowLib.SpeedCsl.WriteLine("" + horizontalOffset.ToString());
            YellowLib.SpeedCsl.WriteLine("" + verticalOffset.ToString());
            YellowLib.SpeedCsl.WriteLine("" + restWidth.ToString());
            YellowLib.SpeedCsl.WriteLine("" + restHeight.ToString());
            bool outOfView = false;
            // A card that is even partly outside the viewport counts as out of view, on either
            // axis.
            if (thumbLeft < horizontalOffset || thumbLeft + thumbWidth > horizontalOffset + viewWidth)
                outOfView = true;
            if (thumbTop < verticalOffset || thumbTop + thumbHeight > verticalOffset + viewHeight)
                outOfView = true;
            if (outOfView)
            {
                // The card's centre is placed at the viewport's centre. For example, with left
                // 1500, width 200 and viewWidth 1000, the centre is 1600 and targetX is 1600 - 500
                // = 1100.
                double centerX = thumbLeft + thumbWidth / 2;
                double centerY = thumbTop + thumbHeight / 2;
                double targetX = centerX - viewWidth / 2;
                double targetY = centerY - viewHeight / 2;
                ScrollCanvasTo(targetX, targetY);
                refreshOnSetView();
            }
        }
        public void Add코멘트라인()
        {
            YellowLib.SpeedCsl.WriteLine("");
            // Puts the canvas into comment-line mode, waiting for a target, with the point count
            // reset to zero.
            commentLineMode = true;
            commentTargetWaiting = true;
            commentPointCount = 0;
        }
        internal Entity GetEntityInfo(string id)
        {
            // The first SpeedObj with this Name must exist and must wrap a ucEntity; otherwise
            // First() or the cast throws.
            return ((ucEntity)speedObjList.Where(s => s.Name == id).First().InsertedObject).GetEntityInfo();
        }
        /// <summary>
        /// Stops entity threads and removes every card from the canvas, then releases the canvas
        /// itself. The canvas is set to null, so any later use of mainCanvas on this instance
        /// fails.
        /// </summary>
        public void ThreadAllStop()
        {
            foreach (KeyValuePair<Thumb, SpeedObj> t in _thumbAndSpeedObj)
            {
                SpeedObjType tp = t.Value._insertedObjectType;
                if (tp == SpeedObjType.엔티티)
                {
                    ucEntity _entity = (ucEntity)t.Value.InsertedObject;

                    // A failure while stopping one entity's thread is ignored, so the other cards
                    // are still removed.
                    try
                    {
                        _entity.ThreadStop();
                    }
                    catch
                    {

                    }
                }
                // Removal from mainCanvas is safe inside this loop because the loop runs over
                // _thumbAndSpeedObj, not over the canvas children.
                mainCanvas.Children.Remove(t.Key);
            }
            _frmHistory.Dispose();
            this._cvFrmEntityEdit = null;
            this._cvFrmIdentityConfig = null;
            this._cvFrmSelector = null;
            // Clears any children that were not thumbs before the canvas reference is released.
            mainCanvas.Children.Clear();
            mainCanvas = null;
        }
    }
}
