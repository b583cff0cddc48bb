using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    // Members the host (001 ucProject, frmThemeEditor, ucMenu_Edit) and the first canvas pieces call that no piece defined.
    public partial class SpeedCanvas
    {
        public event elementDoubleClickEventHandler elementDoubleClick { add => _elementDoubleClick += value; remove => _elementDoubleClick -= value; }
        public event objectAddedEventHandler objectAdded { add => _objectAdded += value; remove => _objectAdded -= value; }
        public event ProgressUpdatedEventHandler progressUpdated { add => _onFinishedHandler += value; remove => _onFinishedHandler -= value; }

        public double CanvasZoom => zoom;

        public CanvasColor GetBackgroundColor() => new CanvasColor { A = _backgroundColor.A, R = _backgroundColor.R, G = _backgroundColor.G, B = _backgroundColor.B };

        // Each line's saved record, with the points it is drawn through now.
        public List<RefLine> GetRefLineSaveList() => refLineList.Select(RefLine_Ext).ToList();

        public List<ucEntity> GetucEntityList() => speedObjList.Select(s => s.InsertedObject).OfType<ucEntity>().ToList();

        public List<Entity> GetEntityList() => GetucEntityList().Select(u => u.GetEntityInfo()).ToList();

        public int GetEntityCount() => GetucEntityList().Count;

        // Draws a saved project: the boxes one by one through the load worker, then lines, arrows and the canvas settings.
        public void LoadProject2(Project project, bool isNew)
        {
            if (isNew) _projects = new List<Project>();
            _isNotAddHisTory = true;
            ClearAllObjects();
            LoadProjectWidthBackground(project);
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < _cvCurrentProject.SpeedObjSaveDataList.Count; i++)
                _worker.ReportProgress(i);
        }

        private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            SpeedObjSaveData data = _cvCurrentProject.SpeedObjSaveDataList[e.ProgressPercentage];
            savedObjects[data.ThumbId] = data;
            DrawSpeedObj(data, 0);
            progressBar.Value = e.ProgressPercentage + 1;
            _onFinishedHandler?.Invoke(_cvCurrentProject.SpeedObjSaveDataList.Count, e.ProgressPercentage + 1);
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (RefLine line in _cvCurrentProject.LineList)
                loadRefLine(line);
            UpdateAllConnectionLines();
            // comment arrows hang on boxes, which join the registry when loaded: drawn after that, those whose box is there
            List<CommentArrow> arrows = _cvCurrentProject.CmtArrowList;
            Dispatcher.BeginInvoke(new Action(() => arrows.Where(a => FindThumb(a.parentObjectID) != null).ToList().ForEach(AddContentLine)), DispatcherPriority.ContextIdle);
            _entityViewStyle = _cvCurrentProject.lastViewStyle;
            readyDone();
            mainCanvas.Children.Remove(_wpfLoading);
            _undoOrRedo = false;
            _isNotAddHisTory = false;
            if (_projects.Count == 0) selectUsedProjectComboBox();
            _edited = false;
        }

        // Undo/redo: the canvas is rebuilt from the history snapshot at the index.
        private void LoadProjectData(int index)
        {
            _undoOrRedo = true;
            _isNotAddHisTory = true;
            LoadProjectWidthBackground(DeepCopy<Project>(_projects[index]));
        }

        public void ClearAllObjects() => DeleteAllThumb();

        private void DeleteAllThumb()
        {
            foreach (UIElement element in mainCanvas.Children.OfType<UIElement>().Where(c => c is Thumb || c is ArrowPolyline || c is ArrowLine || c is RefLineShape).ToList())
                mainCanvas.Children.Remove(element);
            _thumbAndSpeedObj.Clear();
            _thumbs.Clear();
            _thumbTable.Clear();
            _selectedThumbs.Clear();
            refLineList.Clear();
            _cmtArrowLines.Clear();
            _refLineParentShapes?.Clear();
            _refLineSlaveShapes?.Clear();
        }

        public void CloseAllWindows()
        {
            _frmMiniView?.Close();
            _frmImageView?.Close();
            _frmHistory?.Hide();
            frmGPT2?.Hide();
            _frmAutoPlaceEntities?.Hide();
        }

        public void HideMiniView() => _frmMiniView?.Hide();

        // Key up from the host's keyboard hook: clears the flags the WPF key-up clears.
        public void SetKeyUpFromOther(KeyboardHook.VKeys key)
        {
            if (key == KeyboardHook.VKeys.LControlKey || key == KeyboardHook.VKeys.RControlKey) _ctrl = false;
            if (key == KeyboardHook.VKeys.Z) _undoKeyDown = false;
            if (key == KeyboardHook.VKeys.Y) _redoKeyDown = false;
        }

        // The project tab lost focus: floating windows of this canvas go out of sight.
        public void Deactivated()
        {
            HideMiniView();
            EditModeCloseAll();
        }

        // Arms insert mode: the next canvas click places a box of this type at the top left of the view.
        public void addObject(SpeedObjType type)
        {
            _insertObjectType = type;
            _insertPosition = new Point(scrollViewer.HorizontalOffset / zoom + 40, scrollViewer.VerticalOffset / zoom + 40);
            _isInsertMode = true;
            Cursor = Cursors.Cross;
        }

        // The template's box is loaded: it gets its inner control (and saved data) and joins the registry.
        private void SpeedObjectLoaded(object sender, RoutedEventArgs e)
        {
            SpeedObj obj = (SpeedObj)sender;
            Thumb thumb = obj.ParentThumb;
            if (thumb == null || _thumbAndSpeedObj.ContainsKey(thumb)) return;
            savedObjects.TryGetValue(thumb.Name, out SpeedObjSaveData saved);
            obj.InsertObject(saved != null ? saved.objType : _currentObjectType, this);
            if (saved != null) obj.ApplySaveData(saved);
            obj.SetTheme(_cvTheme);
            obj.doubleClick += Obj_doubleClick;
            obj.columnShowHideChanged += Obj_columnShowHideChanged;
            obj.EntityDataUpdated += Obj_EntityDataUpdated;
            _thumbAndSpeedObj[thumb] = obj;
            UpdateCounters();
            if (saved == null) _objectAdded?.Invoke(obj, EventArgs.Empty);
        }

        // A click on a box selects its thumb.
        private void Sobj_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Thumb thumb = ((SpeedObj)sender).ParentThumb;
            if (thumb != null && !_selectedThumbs.Contains(thumb)) _selectedThumbs.Add(thumb);
            ((SpeedObj)sender).showSizeChrome();
        }

        private void Thumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            Thumb thumb = (Thumb)sender;
            Canvas.SetLeft(thumb, Canvas.GetLeft(thumb) + e.HorizontalChange);
            Canvas.SetTop(thumb, Canvas.GetTop(thumb) + e.VerticalChange);
            _ = Thumb_DragDelta(thumb);
            _ = UpdateConnectedLinesAsync(thumb.Name);
            foreach (Thumb other in _selectedThumbs.Where(t => t != thumb))
                _ = UpdateConnectedLinesAsync(other.Name);
            _edited = true;
        }

        // Fits the whole diagram's height into the view.
        public void FitHeightAll()
        {
            if (_thumbAndSpeedObj.Count == 0) return;
            double bottom = _thumbAndSpeedObj.Keys.Max(t => Canvas.GetTop(t) + t.ActualHeight);
            if (bottom > 0) SetZoom(scrollViewer.ViewportHeight / bottom);
        }

        public void SetEntityStyle(EntityViewStyle style)
        {
            _entityViewStyle = style;
            foreach (ucEntity entity in GetucEntityList())
                _ = entity.SetEntityStyle(style);
        }

        public void saveImage(string fileName) => captureCanvasImage(fileName);

        private static readonly Action EmptyDelegate = delegate { };

        private bool IsPointInside(Point location, Size size, Point p) => new Rect(location, size).Contains(p);
    }

    // Lines, selection, deletion, paste and view helpers the first canvas pieces call.
    public partial class SpeedCanvas
    {
        public event EventHandler OnAfterSizeChange;

        // other names of the selection, the line lists and the loading flags
        private List<Thumb> thmLst => _selectedThumbs;
        private List<Thumb> ThumbList => thumbList;
        private List<SpeedObj> ListChilderen => speedObjList;
        private List<SpeedObj> shapelist => speedObjList;
        private List<SpeedObj> insertedObjLst => speedObjList;
        private List<ArrowPolyline> ArrowsInUI => refLineList;
        private List<ArrowPolyline> _arrowPolylineList => refLineList;
        private List<ArrowPolyline> RefLinePolylines => refLineList;
        private List<RefLineParentShape> RefLineParentShapes => _refLineParentShapes;
        private List<RefLineSlaveShape> RefLineSlaveShapes => _refLineSlaveShapes;
        private bool isBulkLoading => _isBatchLoading;
        private BackgroundWorker worker1 => _worker;
        private Thumb selectedThumb { get => _currentThumb; set => _currentThumb = value; }
        private double FinalWidth => mainCanvas.ActualWidth;
        private double FinalHeight => mainCanvas.ActualHeight;
        private readonly List<ArrowPolyline> ArrowsInUIPath = new List<ArrowPolyline>();
        private readonly List<ArrowPolyline> RefLineBackLinePolylines = new List<ArrowPolyline>();
        private readonly List<SelfShapeBack> SelfShapeBacks = new List<SelfShapeBack>();
        private readonly List<System.Windows.Shapes.Path> RefLineListInSideBoundry = new List<System.Windows.Shapes.Path>();
        private readonly List<System.Windows.Shapes.Path> RefLineListOutSideBoundry = new List<System.Windows.Shapes.Path>();
        private readonly List<System.Windows.Shapes.Path> ArrowheadShapeList = new List<System.Windows.Shapes.Path>();
        private readonly List<YellowPolyline> AllWFPLine = new List<YellowPolyline>();
        private System.Windows.Shapes.Path currentSelectedPathLine;
        private List<string> tableAlias = new List<string>();
        private RefLineRightButtonClickMode _RightButtonClickMode = RefLineRightButtonClickMode.Matching;
        private bool IsBusyinDrawingRefLines, loadingFromSaveFile, suppressFlagOneRemove, isMouseOnCanvas, isFocus, isResizing;
        private double mouseX, mouseY, originalHO, originalVO;
        private Point start;
        private int refLineIndex;
        private TextBlock _유령모드txt;
        private ContextMenu ce5698c6869744c84d550d69d28c4e1a5;

        // comment arrow (Add코멘트라인): a press on a box starts a preview arrow, the next canvas click ends it there
        private bool commentLineMode, commentTargetWaiting;
        private int commentPointCount;
        private bool parentBox { get => commentLineMode; set => commentLineMode = value; }
        private int parentLineStep => commentTargetWaiting ? 1 : 2;

        private static Rect ThumbRect(Thumb t)
        {
            double left = Canvas.GetLeft(t), top = Canvas.GetTop(t);
            return new Rect(double.IsNaN(left) ? 0 : left, double.IsNaN(top) ? 0 : top, t.ActualWidth > 0 ? t.ActualWidth : t.Width, t.ActualHeight > 0 ? t.ActualHeight : t.Height);
        }

        // The connection point `along` the given side of the box (angle 0 right, 90 bottom, 180 left, 270 top).
        private static TrueLineConnectionPoint SidePoint(Rect r, Quater side, double along) => new TrueLineConnectionPoint
        {
            quater = side,
            point = along,
            locationForCause = side == Quater.Left ? new Point(r.Left, r.Top + along) : side == Quater.Right ? new Point(r.Right, r.Top + along) : side == Quater.Top ? new Point(r.Left + along, r.Top) : new Point(r.Left + along, r.Bottom),
            angle = side == Quater.Right ? 0 : side == Quater.Bottom ? 90 : side == Quater.Left ? 180 : 270,
        };

        private Thumb FindThumb(string name) => _thumbAndSpeedObj.Keys.FirstOrDefault(t => t.Name == name);

        // Routes every relation line between its boxes and starts every comment arrow at its box.
        internal void UpdateAllConnectionLines()
        {
            foreach (ArrowPolyline line in refLineList.ToList())
                RouteRefLine(line);
            foreach (ArrowLine arrow in _cmtArrowLines)
                RouteCommentArrow(arrow);
        }

        // Lines of one box only (after it moved or was resized).
        private Task UpdateConnectedLinesAsync(string thumbName)
        {
            foreach (ArrowPolyline line in refLineList.Where(l => l.ParentThumbID == thumbName || l.SlaveThumbID == thumbName).ToList())
                RouteRefLine(line);
            foreach (ArrowLine arrow in _cmtArrowLines.Where(a => a.parentObjectID == thumbName))
                RouteCommentArrow(arrow);
            return Task.CompletedTask;
        }

        // Parent edge to child edge facing it, with an elbow half way; a self relation loops out of the right edge.
        private void RouteRefLine(ArrowPolyline line)
        {
            Thumb parent = FindThumb(line.ParentThumbID), child = FindThumb(line.SlaveThumbID);
            if (parent == null || child == null) return;
            line.StartThumb = parent;
            line.EndThumb = child;
            if (_thumbAndSpeedObj.TryGetValue(child, out SpeedObj childObj) && childObj.InsertedObject is ucEntity childEntity)
                line.fillTo = childEntity.GetEntityInfo().Name;
            Rect p = ThumbRect(parent), c = ThumbRect(child);
            var points = new PointCollection();
            if (parent == child)
            {
                double x = p.Right + 30, y1 = p.Top + p.Height / 3, y2 = p.Top + p.Height * 2 / 3;
                points.Add(new Point(p.Right, y1)); points.Add(new Point(x, y1)); points.Add(new Point(x, y2)); points.Add(new Point(p.Right, y2));
            }
            else
            {
                bool childRight = c.Left + c.Width / 2 >= p.Left + p.Width / 2;
                Point s = new Point(childRight ? p.Right : p.Left, p.Top + p.Height / 2);
                Point e = new Point(childRight ? c.Left : c.Right, c.Top + c.Height / 2);
                double mx = (s.X + e.X) / 2;
                points.Add(s); points.Add(new Point(mx, s.Y)); points.Add(new Point(mx, e.Y)); points.Add(e);
            }
            line.Points = points;
            line.ParentPoint = points[0];
            line.SlavePoint = points[points.Count - 1];
            line.refLine.Points = points.ToList();
            line.UpdateBindings();
        }

        private void RouteCommentArrow(ArrowLine arrow)
        {
            Thumb box = FindThumb(arrow.parentObjectID);
            if (box == null) return;
            Rect r = ThumbRect(box);
            TrueLineConnectionPoint cp = arrow.parentConnectionPoint;
            Point start = cp == null ? new Point(r.Left + r.Width / 2, r.Top + r.Height / 2) : SidePoint(r, cp.quater, cp.point).locationForCause;
            arrow.X1 = start.X;
            arrow.Y1 = start.Y;
            arrow.UpdateBindings();
        }

        // The side of the box nearest to the point, and the offset along that side.
        private TrueLineConnectionPoint GetTrueLineConnectionPoint(string objectID, Point position, bool isParent)
        {
            Thumb box = FindThumb(objectID);
            Rect r = box == null ? new Rect(position, new Size(0, 0)) : ThumbRect(box);
            var distances = new Dictionary<Quater, double>
            {
                [Quater.Right] = Math.Abs(position.X - r.Right), [Quater.Left] = Math.Abs(position.X - r.Left),
                [Quater.Top] = Math.Abs(position.Y - r.Top), [Quater.Bottom] = Math.Abs(position.Y - r.Bottom),
            };
            Quater side = distances.OrderBy(d => d.Value).First().Key;
            bool vertical = side == Quater.Right || side == Quater.Left;
            return SidePoint(r, side, vertical ? Math.Min(Math.Max(position.Y - r.Top, 0), r.Height) : Math.Min(Math.Max(position.X - r.Left, 0), r.Width));
        }

        private void R_ParentCoordinateChanged(object sender, EventArgs e) => ((ArrowPolyline)sender).UpdateBindings();
        private void R_SlaveCoordinateChanged(object sender, EventArgs e) => ((ArrowPolyline)sender).UpdateBindings();

        // A click on a relation line selects it (thick) and no box.
        private void refLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            deselectThumbs();
            bulkSelection(sender as ArrowPolyline);
            e.Handled = true;
        }

        private void deselectThumbs()
        {
            foreach (Thumb thumb in _selectedThumbs)
                if (_thumbAndSpeedObj.TryGetValue(thumb, out SpeedObj obj)) obj.hideSizeChrome();
            _selectedThumbs.Clear();
        }

        private void deselectAll()
        {
            deselectThumbs();
            ClearArrowSelection();
            _selectedLine = null;
        }

        // Adds a line to the selection and draws it thick.
        private void bulkSelection(ArrowPolyline line)
        {
            if (line == null) return;
            if (!_selectedArrows.Contains(line)) _selectedArrows.Add(line);
            _selectedLine = line;
            line.StrokeThickness = _refLineStrokeThinkess * 3;
        }

        private void ClearArrowSelection()
        {
            foreach (ArrowPolyline line in _selectedArrows)
                line.StrokeThickness = _refLineStrokeThinkess;
            _selectedArrows.Clear();
        }

        private Task RedrawArrowAsync(ArrowPolyline arrow)
        {
            arrow.UpdateBindings();
            return Task.CompletedTask;
        }

        // Removes the selected relation lines (with their hit lines) from the canvas and the registry.
        private void DeleteSelectedLines()
        {
            var lines = _selectedArrows.ToList();
            if (_selectedLine != null && !lines.Contains(_selectedLine)) lines.Add(_selectedLine);
            foreach (ArrowPolyline line in lines)
                RemoveRefLine(line);
            _selectedArrows.Clear();
            _selectedLine = null;
        }

        private void RemoveRefLine(ArrowPolyline line)
        {
            refLineList.Remove(line);
            mainCanvas.Children.Remove(line);
            foreach (UIElement hit in RefLineBackLinePolylines.Where(b => b.Name == "RefBack" + line.Name.Replace("MotionObject", "")).ToList())
                mainCanvas.Children.Remove(hit);
        }

        // Removes the selected boxes, every line touching them and their comment arrows.
        private void DeleteSelectedThumbs()
        {
            foreach (Thumb thumb in _selectedThumbs.ToList())
            {
                foreach (ArrowPolyline line in refLineList.Where(l => l.ParentThumbID == thumb.Name || l.SlaveThumbID == thumb.Name).ToList())
                    RemoveRefLine(line);
                foreach (ArrowLine arrow in _cmtArrowLines.Where(a => a.parentObjectID == thumb.Name).ToList())
                {
                    _cmtArrowLines.Remove(arrow);
                    mainCanvas.Children.Remove(arrow);
                }
                mainCanvas.Children.Remove(thumb);
                _thumbAndSpeedObj.Remove(thumb);
                _thumbs.Remove(thumb);
                _thumbTable.Remove(thumb.Name);
                savedObjects.Remove(thumb.Name);
            }
            _selectedThumbs.Clear();
        }

        private void UpdateAfterDelete()
        {
            ClearSelectionMarkers();
            NotifyCanvasChanged();
        }

        // After a paste: the lines of the new boxes are routed and the change goes into the history.
        private void AlignLine() => UpdateAllConnectionLines();

        private void RefreshAfterPaste()
        {
            redrawAndRebuildArrowsAfterPaste();
            NotifyCanvasChanged();
        }

        // Pasted entities are named Copy<n>; n continues after the highest Copy number on the canvas.
        private int getGapBetweenCopiedObjectAndPasteObject()
        {
            int max = 0;
            foreach (Entity entity in GetEntityList())
                if (entity.Name != null && entity.Name.StartsWith("Copy") && int.TryParse(entity.Name.Substring(4), out int n))
                    max = Math.Max(max, n);
            return max + 1;
        }

        private void SelectSingleThumb(Thumb thumb)
        {
            _currentThumb = thumb;
            if (_thumbAndSpeedObj.TryGetValue(thumb, out SpeedObj obj)) obj.showSizeChrome();
            Panel.SetZIndex(thumb, ++zIndexCode);
        }

        private void ClearSelectionState()
        {
            ClearArrowSelection();
            _selectedLine = null;
            _currentThumb = null;
            _isMultiSelecting = false;
        }

        // A press on a box selects it (Ctrl adds it to the selection); a press while a relation line is being drawn picks its ends.
        private void Thumb_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Thumb thumb = (Thumb)sender;
            if (_addRefLineMode)
            {
                PickRefLineEnd(thumb);
                e.Handled = true;
                return;
            }
            if (parentBox && parentLineStep == 1)
            {
                addParentLine(e);
                e.Handled = true;
                return;
            }
            if (!_ctrl && !_selectedThumbs.Contains(thumb)) deselectThumbs();
            if (!_selectedThumbs.Contains(thumb)) _selectedThumbs.Add(thumb);
            SelectSingleThumb(thumb);
        }

        // First box = parent, second box = child: the line is created with the parent's key columns as key pairs.
        private async void PickRefLineEnd(Thumb thumb)
        {
            _refLineClickCount++;
            if (_refLineClickCount == 1)
            {
                _refLineStartThumbName = thumb.Name;
                return;
            }
            _refLineEndThumbName = thumb.Name;
            _addRefLineMode = false;
            _refLineClickCount = 0;
            Cursor = null;
            await CreateRefLine(_refLineStartThumbName, _refLineEndThumbName, _refLineType);
            UpdateAllConnectionLines();
            _edited = true;
            AddHistoryOnChange();
        }

        // The preview starts at the side of the box nearest the press and follows the mouse.
        private void StartCommentArrow(Thumb box, Point position)
        {
            commentTargetWaiting = false;
            commentPointCount = 1;
            TrueLineConnectionPoint cp = GetTrueLineConnectionPoint(box.Name, position, true);
            _selectedCommentLine = new ArrowLine { Name = "curveLine" + DateTime.Now.Ticks, parentObjectID = box.Name, parentConnectionPoint = cp, Stroke = new SolidColorBrush(_cvTheme.ArrowLineColior), StrokeThickness = 2, IsHitTestVisible = false };
            _selectedCommentLine.X1 = _selectedCommentLine.X2 = cp.locationForCause.X;
            _selectedCommentLine.Y1 = _selectedCommentLine.Y2 = cp.locationForCause.Y;
            mainCanvas.Children.Add(_selectedCommentLine);
            Panel.SetZIndex(_selectedCommentLine, 9999);
            mainCanvas.MouseMove -= CommentPreview_MouseMove;
            mainCanvas.MouseMove += CommentPreview_MouseMove;
        }

        private void CommentPreview_MouseMove(object sender, MouseEventArgs e)
        {
            if (_selectedCommentLine == null || !parentBox) return;
            Point p = e.GetPosition(mainCanvas);
            _selectedCommentLine.X2 = p.X;
            _selectedCommentLine.Y2 = p.Y;
            _selectedCommentLine.UpdateBindings();
        }

        // A canvas click while the mode is on: with a preview the arrow ends here (CommentArrowToClick), before a box was pressed the mode ends.
        private void EndCommentArrow(object sender, MouseButtonEventArgs e)
        {
            if (commentPointCount == 1 && _selectedCommentLine != null)
            {
                CommentArrowToClick(sender, e);
                _edited = true;
            }
            else
                commentLineMode = false;
            commentTargetWaiting = false;
            commentPointCount = 0;
            mainCanvas.MouseMove -= CommentPreview_MouseMove;
        }

        private void RunCanvasClickAction(MouseButtonEventArgs e)
        {
            _lastMousePoint = e.GetPosition(mainCanvas);
            _canvasClicked = true;
        }

        private void NotifyCanvasChanged()
        {
            _edited = true;
            UpdateCounters();
            AddHistoryOnChange();
        }

        private void mouseClicked(string thumbName)
        {
            _edited = true;
            if (thumbName.Length > 0) _ = UpdateConnectedLinesAsync(thumbName);
            AddHistoryOnChange();
        }

        private SpeedObjSaveData createStaveObjData(Thumb thumb) => getSpeedObjSaveObj(thumb);
        private SpeedObjSaveData getJsonObjectSaver(Thumb thumb) => getSpeedObjSaveObj(thumb);

        // Corners of a (rotated) box on the canvas; the get*Point helpers give the group bounds setAlign uses.
        private void getUISize(double pointerX, double pointerY, Thumb thumb, out Point tl, out Point tr, out Point bl, out Point br) => CoorXDragSelecting(0, 0, thumb, out tl, out tr, out bl, out br);
        private double getTopPoint(Point tl, Point tr, Point bl, Point br) => new[] { tl.X, tr.X, bl.X, br.X }.Min();
        private double getBottomPoint(Point tl, Point tr, Point bl, Point br) => new[] { tl.X, tr.X, bl.X, br.X }.Max();
        private double getRightPoint(Point tl, Point tr, Point bl, Point br) => new[] { tl.Y, tr.Y, bl.Y, br.Y }.Min();
        private double getLeftPoint(Point tl, Point tr, Point bl, Point br) => new[] { tl.Y, tr.Y, bl.Y, br.Y }.Max();

        private static double to360Angle(double angle) => (angle % 360 + 360) % 360;

        // Rotates a point about the origin by the angle in degrees.
        private static Point RotatePoint(double angle, Point p)
        {
            double r = angle * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
            return new Point(p.X * cos - p.Y * sin, p.X * sin + p.Y * cos);
        }

        private void EndMouseDrag()
        {
            if (_isDraggingThumb || _isDragging)
                foreach (Thumb thumb in _selectedThumbs)
                    _ = UpdateConnectedLinesAsync(thumb.Name);
            _isDragging = false;
            if (_selectionRectangle != null && !_isSelectionBoxCompleted)
                HideDragSelectiveBox();
        }

        // The rubber band spans from the press point to the mouse.
        private void GrowSelectionBox(Point mouse)
        {
            Canvas.SetLeft(_selectionRectangle, Math.Min(mouse.X, _selectionStartPoint.X));
            Canvas.SetTop(_selectionRectangle, Math.Min(mouse.Y, _selectionStartPoint.Y));
            _selectionRectangle.Width = Math.Abs(mouse.X - _selectionStartPoint.X);
            _selectionRectangle.Height = Math.Abs(mouse.Y - _selectionStartPoint.Y);
        }

        // View: scroll, viewport centre and the mouse on the content.
        private void ScrollCanvasTo(double x, double y)
        {
            scrollViewer.ScrollToHorizontalOffset(Math.Max(0, x * zoom));
            scrollViewer.ScrollToVerticalOffset(Math.Max(0, y * zoom));
        }

        private void refreshOnSetView() => updateMiniView();
        private Point getContentMousePosition() => GetMousePosElement();
        private Point getCenterOfViewport() => GetCenterPointElement();

        private void ShowContentInfo() => HomeStatusBarText.Text = $"{Math.Round(zoom * 100)}%  {_thumbAndSpeedObj.Count}";

        // The mini view shows a snapshot of the canvas and the visible part of it.
        private void captureWorker() => updateMiniView();
        private void CaptureWorker(int step) => Dispatcher.Invoke(updateMiniView);

        private void cvScrollParent_ScrollChanged(object sender, ScrollChangedEventArgs e) => refreshOnSetView();
        private void cvScrollParent_SizeChanged(object sender, SizeChangedEventArgs e) => refreshOnSetView();
        private void cvScrollParent_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) => EndMouseDrag();
        private void cvScrollParent_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!isResizing) return;
            isResizing = false;
            scrollViewer.ReleaseMouseCapture();
        }

        private void initScaling()
        {
            zoom = 1D;
            canvasScaleTransform.ScaleX = 1D;
            canvasScaleTransform.ScaleY = 1D;
        }

        // Lines are drawn again from the boxes' places; with a layout pass first when asked.
        private void genArrows() => UpdateAllConnectionLines();

        private void redrawCanvas(bool withLayout)
        {
            if (withLayout) mainCanvas.UpdateLayout();
            foreach (ArrowPolyline line in refLineList) line.UpdateBindings();
            foreach (ArrowLine arrow in _cmtArrowLines) arrow.UpdateBindings();
        }

        private async Task refreshCanvas() => await Dispatcher.InvokeAsync(UpdateAllConnectionLines, DispatcherPriority.Render);

        private async Task reloadCanvasAsync()
        {
            await Task.Yield();
            await Dispatcher.InvokeAsync(() => mainCanvas.UpdateLayout(), DispatcherPriority.Loaded);
            UpdateAllConnectionLines();
        }

        private void onRefreshCompleted()
        {
            UpdateCounters();
            updateMiniView();
        }

        private void showTipsMsg(string message) => HomeStatusBarText.Text = message;

        // Every box on the canvas gets the drag, click and context handlers once.
        private void allThumbEventRegister()
        {
            foreach (Thumb thumb in _thumbAndSpeedObj.Keys)
            {
                thumb.DragStarted -= Thumb_DragStarted; thumb.DragStarted += Thumb_DragStarted;
                thumb.DragDelta -= Thumb_DragDelta; thumb.DragDelta += Thumb_DragDelta;
                thumb.PreviewMouseLeftButtonDown -= Thumb_PreviewMouseLeftButtonDown; thumb.PreviewMouseLeftButtonDown += Thumb_PreviewMouseLeftButtonDown;
                thumb.PreviewMouseUp -= Thumb_PreviewMouseUp; thumb.PreviewMouseUp += Thumb_PreviewMouseUp;
                thumb.MouseRightButtonDown -= Thumb_MouseRightButtonDown; thumb.MouseRightButtonDown += Thumb_MouseRightButtonDown;
            }
        }

        private void PreventMouseDown(bool prevent) => mainCanvas.IsHitTestVisible = !prevent;

        private Task DrawSelectedPolyline(Thumb thumb) => UpdateConnectedLinesAsync(thumb.Name);

        private string GetHistoryLogText() => $"history {_currentHistoryPos + 1}/{_projects?.Count ?? 0}";

        // After a move or a style change the canvas counts as edited and a history step is taken (an unchanged state adds none).
        private void refreshSaveButtonState(string reason)
        {
            _edited = true;
            AddHistoryOnChange();
        }
    
        private List<Resources.LineItem> _lineItems;
        // A change of the background is recorded in the history half a second after the last one.
        private DispatcherTimer _thumbChangeTimer;
        private DispatcherTimer ThumbChangeTimer
        {
            get
            {
                if (_thumbChangeTimer != null) return _thumbChangeTimer;
                _thumbChangeTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
                _thumbChangeTimer.Tick += (s, e) => { _thumbChangeTimer.Stop(); AddHistoryOnChange(); };
                return _thumbChangeTimer;
            }
        }

        // Escape ends the comment-arrow mode too.
        private bool c86a77184aeb39ec35b76b2bd4043340e { get => commentLineMode; set => commentLineMode = value; }
        private string hint_Text => "Space + drag: move the view, Ctrl + wheel: zoom";

        // Layout spacing of the automatic layouts (9.xaml.cs).
        private const double ThumbMargin = 20, PaddingWhenTop = 40, _postErrorPadding = 10, _overlapXPadding = 50;

        // Light grid lines every 25 units behind every object.
        private Rectangle _gridRect;
        private void Draw_5x5_grid()
        {
            if (_gridRect == null)
            {
                var tile = new GeometryDrawing(null, new Pen(new SolidColorBrush(Color.FromArgb(40, 128, 128, 128)), 0.5), new RectangleGeometry(new Rect(0, 0, 25, 25)));
                _gridRect = new Rectangle { Fill = new DrawingBrush(tile) { TileMode = TileMode.Tile, Viewport = new Rect(0, 0, 25, 25), ViewportUnits = BrushMappingMode.Absolute }, IsHitTestVisible = false };
                mainCanvas.Children.Add(_gridRect);
                Panel.SetZIndex(_gridRect, -999998);
            }
            _gridRect.Width = Math.Max(mainCanvas.ActualWidth, mainCanvas.Width > 0 ? mainCanvas.Width : 0);
            _gridRect.Height = Math.Max(mainCanvas.ActualHeight, mainCanvas.Height > 0 ? mainCanvas.Height : 0);
        }

        private void UpdateLayoutAfterLoad()
        {
            resizeCanvasByThumbPosition();
            UpdateAllConnectionLines();
        }

        private void UpdateArrowPolyline() => UpdateAllConnectionLines();

        // A line found by a search is put on the canvas between its boxes.
        private Task AddNewSearchObj_Click(RefLine line, EventArgs e)
        {
            loadRefLine(line);
            return UpdateConnectedLinesAsync(line.SlaveThumbID);
        }

        private void AddSaveDataObject(SpeedObjSaveData data, int depth) => DrawSpeedObj(data, depth);

        private string BuildSaveDataText(SpeedObjSaveData data, int indent) => Newtonsoft.Json.JsonConvert.SerializeObject(data, indent > 0 ? Newtonsoft.Json.Formatting.Indented : Newtonsoft.Json.Formatting.None);

        // Relation line names "<parent>-><child>对象<n>": the highest n in use for the name.
        private int referenceLineMaxCount(string refName)
        {
            int max = 0;
            foreach (ArrowPolyline line in refLineList.Where(l => l.RefLineName != null && l.RefLineName.StartsWith(refName)))
                if (int.TryParse(line.RefLineName.Substring(refName.Length).Replace("对象", ""), out int n))
                    max = Math.Max(max, n);
            return max;
        }

        // End shapes of the lines follow the lines' end points.
        private Task UpdateReferencedShapesAsync()
        {
            UpdateAllConnectionLines();
            return Task.CompletedTask;
        }

        private Task RefIf(string slaveThumbID) => UpdateConnectedLinesAsync(slaveThumbID);

        private void UpdateRefLines() => UpdateAllConnectionLines();

        private void UpdateRefLineView(RefLineDesignStyle style) => OnRefLineDesignStylehanged(style);

        // The status bar shows how many entities and columns the canvas holds.
        private void SetCanvasEntityName() => UpdateCounters();

        // The floating side panel and the envelope/union buttons of a selection close on a canvas mouse up.
        private void PanelCollapse() => HideSizeHandles();

        private void HideEnvelopeAndUnionButtons()
        {
            _lineStartHandle.Visibility = Visibility.Hidden;
            _lineEndHandle.Visibility = Visibility.Hidden;
        }

        // Scrolls to the entity with the name and selects it.
        private void showEntityByAlias(string entityName)
        {
            SpeedObj obj = speedObjList.FirstOrDefault(o => o.InsertedObject is ucEntity u && u.GetEntityInfo().Name == entityName);
            if (obj?.ParentThumb == null) return;
            Rect r = ThumbRect(obj.ParentThumb);
            ScrollCanvasTo(r.Left - 40, r.Top - 40);
            deselectThumbs();
            _selectedThumbs.Add(obj.ParentThumb);
            SelectSingleThumb(obj.ParentThumb);
        }

        private MenuItem FindMenuItem(ItemsControl menu, string name) => GetMenuItem(menu, name);

        // The AI item of the context menu is shown only while GPT use is on.
        private void OnUseGPTValueChanged(bool useGpt)
        {
            MenuItem item = GetMenuItem((ContextMenu)FindResource("NewContextMenu"), "MenuItems3");
            if (item != null) item.Visibility = useGpt ? Visibility.Visible : Visibility.Collapsed;
        }

        // A click on a box's inner control selects its thumb.
        private void Obj_onElementClicked(object sender, EventArgs e)
        {
            Thumb thumb = ((SpeedObj)sender).ParentThumb;
            if (thumb != null) SelectSingleThumb(thumb);
        }

        private void Obj_progressUpdated(int max, int value)
        {
            progressBar.Maximum = max;
            progressBar.Value = value;
            _onFinishedHandler?.Invoke(max, value);
        }
    
        // Tree layouts (9.xaml.cs): the boxes as trees along the relation lines, parent to child.
        private List<Thumb> ChildrenOf(Thumb parent) => refLineList.Where(l => l.ParentThumbID == parent.Name && l.SlaveThumbID != parent.Name).Select(l => FindThumb(l.SlaveThumbID)).Where(t => t != null).Distinct().ToList();

        private Relations _db => new Relations(this);

        // Parent/child view of the boxes; the roots are the boxes no relation line ends at.
        private class Relations
        {
            readonly SpeedCanvas _canvas;
            public Relations(SpeedCanvas canvas) => _canvas = canvas;
            public List<Thumb> _최상위들 { get; private set; } = new List<Thumb>();

            public Relations 자식들()
            {
                var children = new HashSet<string>(_canvas.refLineList.Where(l => l.ParentThumbID != l.SlaveThumbID).Select(l => l.SlaveThumbID));
                _최상위들 = _canvas._thumbAndSpeedObj.Keys.Where(b => !children.Contains(b.Name)).ToList();
                return this;
            }
        }

        // Sizes are measured before a layout reads them.
        private void CanvasInit() => mainCanvas.UpdateLayout();

        private static double pixelAlign(double value) => Math.Round(value);

        // tree[box] = the box itself, then its children not yet in a tree; returns the depth and the widest level's width.
        private (double level, double width) mitosis(Thumb root, Dictionary<Thumb, List<Thumb>> tree)
        {
            var level = new List<Thumb> { root };
            tree[root] = new List<Thumb> { root };
            double depth = 0, width = Math.Max(root.ActualWidth, 0);
            while (level.Count > 0)
            {
                var next = new List<Thumb>();
                foreach (Thumb node in level)
                    foreach (Thumb child in ChildrenOf(node).Where(c => !tree.ContainsKey(c)))
                    {
                        tree[node].Add(child);
                        tree[child] = new List<Thumb> { child };
                        next.Add(child);
                    }
                if (next.Count > 0) depth++;
                width = Math.Max(width, next.Sum(t => t.ActualWidth + ThumbMargin));
                level = next;
            }
            return (depth, width);
        }

        private int GetMaxDepth(Thumb node, Dictionary<Thumb, List<Thumb>> tree)
        {
            if (!tree.TryGetValue(node, out List<Thumb> list)) return 0;
            return list.Where(c => c != node).Select(c => GetMaxDepth(c, tree) + 1).DefaultIfEmpty(0).Max();
        }

        // Places a box's descendants in a column under it, indented by ThumbMargin per level; returns their places, the column's height and width.
        private Task<(List<(Thumb thumb, double newLeft, double newTop)>, double, double)> cc2cdf3b128323ebe6d1f5f7269d52911(Thumb node, Dictionary<Thumb, List<Thumb>> trees)
        {
            var places = new List<(Thumb thumb, double newLeft, double newTop)>();
            Rect r = ThumbRect(node);
            double top = r.Top + r.Height + ThumbMargin, width = r.Width;
            void Place(Thumb parent, double left)
            {
                if (!trees.TryGetValue(parent, out List<Thumb> kids)) return;
                foreach (Thumb kid in kids.Where(k => k != parent))
                {
                    places.Add((kid, left, top));
                    width = Math.Max(width, left - r.Left + kid.ActualWidth);
                    top += kid.ActualHeight + ThumbMargin;
                    Place(kid, left + ThumbMargin);
                }
            }
            Place(node, r.Left + ThumbMargin);
            return Task.FromResult((places, top - r.Top, width));
        }

        // Level of every box on a relation path: roots 0, children one more than their parent (first point's X).
        private Dictionary<Thumb, List<Point>> cb57b72f147e1f9169f91b2fb75f2f058()
        {
            var levels = new Dictionary<Thumb, List<Point>>();
            var queue = new Queue<Thumb>(_db.자식들()._최상위들.Where(t => refLineList.Any(l => l.ParentThumbID == t.Name)));
            foreach (Thumb root in queue) levels[root] = new List<Point> { new Point(0, 1) };
            while (queue.Count > 0)
            {
                Thumb node = queue.Dequeue();
                foreach (Thumb child in ChildrenOf(node).Where(c => !levels.ContainsKey(c)))
                {
                    levels[child] = new List<Point> { new Point(levels[node][0].X + 1, 1) };
                    queue.Enqueue(child);
                }
            }
            return levels;
        }
    
        // A box of the type at the place and size, with its inner control created at once (RestoreObjectsAsync fills it).
        private SpeedObj ThumbControl(double width, double height, double left, double top, SpeedObjType type, string id)
        {
            var data = new SpeedObjSaveData { objType = type, ThumbId = id, Location = new Point(left, top), Size = new Size(width, height) };
            savedObjects[id] = data;
            Thumb thumb = FindThumb(DrawSpeedObj(data, 0)) ?? _thumbTable[id];
            thumb.ApplyTemplate();
            SpeedObj obj = (SpeedObj)VisualTreeHelper.GetChild(thumb, 0);
            obj.InsertObject(type, this);
            return obj;
        }

        // The id of the object worked on: the current box.
        private string _objId => _currentThumb?.Name ?? string.Empty;

        // The table data changed elsewhere: the canvas is drawn again from the newest history snapshot.
        private void ReloadDataFromOODB()
        {
            if (_projects == null || _projects.Count == 0) return;
            DeleteAllThumb();
            LoadProjectData(Math.Max(0, _currentHistoryPos));
        }

        // Loads a diagram saved as plain JSON (a Project) onto the canvas, replacing it when isNew.
        private Task ImportChartFile(bool isNew)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Chart (*.json)|*.json|All files (*.*)|*.*" };
            if (dialog.ShowDialog() != true) return Task.CompletedTask;
            Project project = Newtonsoft.Json.JsonConvert.DeserializeObject<Project>(System.IO.File.ReadAllText(dialog.FileName));
            if (!isNew) project.SpeedObjSaveDataList.InsertRange(0, GetObjSaveDataList());
            LoadProject2(project, isNew);
            return Task.CompletedTask;
        }
    }
}
