using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    // State and helpers that the later canvas pieces (10-29, P2P, Module2, ucCanvas) use and nothing else defines.
    public partial class SpeedCanvas
    {
        // Project loading (LoadProjectMaster): progress text, flags and the objects drawn so far.
        private string LoadProject;
        private bool LoadingBool;
        private bool canvasLoadingbool;
        private bool ExportBool;
        private int maxcount;
        private string nowThumbID;
        private long nowID;
        private string _tempCanvas;
        private BitmapImage backbitmap;
        private readonly Dictionary<string, SpeedObjSaveData> _tempThumbSpeedObj = new Dictionary<string, SpeedObjSaveData>();

        // Draws one saved object as a thumb on the canvas; returns the thumb's name.
        private string DrawSpeedObj(SpeedObjSaveData data, int depth) => CreateThumbFromSaved(data.objType, data);

        // Draws one saved relation line between objects already on the canvas.
        private Task DrawArrowLine(RefLine line, List<SpeedObjSaveData> objects)
        {
            loadRefLine(line);
            return Task.CompletedTask;
        }

        // On a rollback a line is registered again from its saved data.
        private void SaveUserRefLine(RefLine line) => loadRefLine(line);

        // Removes every object and line from the canvas before a project is drawn again.
        private Task DeleteAll()
        {
            DeleteAllThumb();
            return Task.CompletedTask;
        }

        private void SetLoadingFinished()
        {
            LoadingBool = false;
            canvasLoadingbool = false;
            LoadProject = "Loading Project : Finished " + maxcount;
        }

        private void HideLoadingImage()
        {
            mainCanvas.Children.Remove(_wpfLoading);
            LoadingBool = false;
        }

        private void InvokeControlsService(Action action) => Dispatcher.Invoke(action);

        private void SetRefLineDesignStyle(RefLineDesignStyle style) => OnRefLineDesignStylehanged(style);
    
        // Status line of the automatic layouts.
        private string StatusText;
        private string homeStatusBarMessage;

        // Loads one saved object onto the canvas.
        private Task LoadSpeedObjectAsync(SpeedObjSaveData data)
        {
            DrawSpeedObj(data, 0);
            return Task.CompletedTask;
        }

        // Relation lines on the canvas, one per parent/child pair.
        private IEnumerable<ArrowPolyline> CanvasLines => mainCanvas.Children.OfType<ArrowPolyline>().GroupBy(l => l.ParentThumbID + "\n" + l.SlaveThumbID).Select(g => g.First());

        // Grows the canvas to hold every object (plus a margin) and never below the visible area.
        private void ResetThumbPositions()
        {
            double right = scrollViewer.ActualWidth / Math.Max(0.1, CanvasZoom), bottom = scrollViewer.ActualHeight / Math.Max(0.1, CanvasZoom);
            foreach (Thumb thumb in mainCanvas.Children.OfType<Thumb>())
            {
                double left = Canvas.GetLeft(thumb), top = Canvas.GetTop(thumb);
                if (!double.IsNaN(left)) right = Math.Max(right, left + thumb.ActualWidth + 100);
                if (!double.IsNaN(top)) bottom = Math.Max(bottom, top + thumb.ActualHeight + 100);
            }
            mainCanvas.Width = right;
            mainCanvas.Height = bottom;
        }

        // Lets WPF finish measuring so the thumbs' sizes are known before a layout.
        private async Task PrepareLayoutAsync()
        {
            mainCanvas.UpdateLayout();
            await Dispatcher.Yield(DispatcherPriority.Render);
        }

        // Places the children of a node in a row under it, centred on centerX, then their subtrees; visited stops loops.
        private async Task ArrangeSubtree(Thumb parent, double centerX, double top, Dictionary<Thumb, List<Thumb>> children, HashSet<Thumb> visited)
        {
            if (!visited.Add(parent) || !children.TryGetValue(parent, out List<Thumb> kids)) return;
            const double gap = 40;
            double width = kids.Sum(k => Math.Max(k.ActualWidth, 150)) + gap * (kids.Count - 1);
            double x = centerX - width / 2;
            foreach (Thumb kid in kids.Where(k => !visited.Contains(k)))
            {
                double kidWidth = Math.Max(kid.ActualWidth, 150);
                Canvas.SetLeft(kid, x);
                Canvas.SetTop(kid, top);
                await ArrangeSubtree(kid, x + kidWidth / 2, top + Math.Max(kid.ActualHeight, 150) + gap, children, visited);
                x += kidWidth + gap;
            }
        }

        // Redraws the lines after objects were moved.
        private void RequestThumbMove() => UpdateAllConnectionLines();
            // Comment arrows (SpeedCanvas.15) use the arrow StartCommentArrow (Missing1) put on the canvas.
        private bool cancleTemp => parentBox && !commentTargetWaiting;
        private ArrowLine m_curveLine => _selectedCommentLine;
        private ArrowLine rubberBandPolyline => _selectedCommentLine;
        private Thumb parentObj => FindThumb(_selectedCommentLine?.parentObjectID);
        private Quater parentOrientation => _selectedCommentLine.parentConnectionPoint.quater;
        private Theme preferences => _cvTheme;
        private List<ArrowLine> arrowDrawingObjectsList => _cmtArrowLines;

        // Thumb clicks (SpeedCanvas.15): the press point, and the two-click line mode of SERIAL_IO boxes.
        private bool isMouseDown, isDrag, addParentMenu, sideParent;
        private Point tempPoint;
        private string parentObject = string.Empty, parentObject1 = string.Empty;
        private RefLineType orientation;
        private string cursorResourcePath => _pathStr;
        private List<SpeedObj> canvasObjectList => speedObjList;
        // Ctrl held: the clicked box joins the selection instead of replacing it.
        private bool isWindowLoaded => (Keyboard.Modifiers & ModifierKeys.Control) != 0;

        // Where a line leaves a box: the middle of the given side, or the press point moved onto that side.
        private TrueLineConnectionPoint getConnectionPoint(string thumbName, Quater side, bool middle)
        {
            Rect r = ThumbRect(FindThumb(thumbName));
            bool vertical = side == Quater.Left || side == Quater.Right;
            return SidePoint(r, side, middle ? (vertical ? r.Height : r.Width) / 2 : Math.Max(0, Math.Min(vertical ? r.Height : r.Width, vertical ? tempPoint.Y - r.Top : tempPoint.X - r.Left)));
        }

        // First click of a comment arrow on a box: the arrow starts at the box under the click.
        private void addParentLine(MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(mainCanvas);
            Thumb box = thumbList.Where(t => ThumbRect(t).Contains(p)).OrderBy(Panel.GetZIndex).LastOrDefault();
            if (box != null) StartCommentArrow(box, p);
        }

        private Task resizeCanvas(Thumb grownBy)
        {
            ResetThumbPositions();
            return Task.CompletedTask;
        }

        private void hideAll()
        {
            HideSizeHandles();
            HideEnvelopeAndUnionButtons();
        }

        private Task showSizeChromeThumb(List<Thumb> thumbs)
        {
            foreach (Thumb thumb in thumbs)
                if (_thumbAndSpeedObj.TryGetValue(thumb, out SpeedObj obj)) obj.showSizeChrome();
            return Task.CompletedTask;
        }

        private Task updateConnectLines(string thumbName) => UpdateConnectedLinesAsync(thumbName);

        // Second click of the SERIAL_IO line mode: a relation line from the first box to this one.
        private void setLineInfo()
        {
            _ = CreateRefLine(parentObject, parentObject1, orientation);
            parentObject = string.Empty;
        }
            // Relation lines built by CreateRefLine (SpeedCanvas.17): names of the canvas's lists and theme there.
        private Theme CurrentTheme => _cvTheme;
        private List<SpeedObj> CslObjList => speedObjList;
        private List<ucEntity> entities => GetucEntityList();
        private List<ArrowPolyline> refLineBackList => RefLineBackLinePolylines;
        private List<RefLineParentShape> RefLineParentShapeList => _refLineParentShapes;
        private List<RefLineSlaveShape> RefLineSlaveShapeList => _refLineSlaveShapes;
        private readonly List<SelfShapeBack> _refLineShapeSelfShapeBackList = new List<SelfShapeBack>();
        private RefLineDesignStyle RefLineDesignStyle => GlobalSettings.RefLineDesignStyle;
        private ArrowPolyline _currentRefLine;
        private long RefIdKey;
        private bool FrameworkDesignLoaded, _frameworkDesignLoading;
        private string _lastUpdateRefLineThumbName = string.Empty, _lastUpdateRefLineSequence = string.Empty;
        private Action RefLine_SizeChanged_progress => UpdateAllConnectionLines;

        private long NewRefIdKey() => RefIdKey + 1;

        // Lines whose name is the given parent/child name plus "_n".
        private int CountRefLineToSameParent(string lineName) => refLineList.Count(l => l.RefLineName != null && l.RefLineName.StartsWith(lineName + "_"));

        private Task UpdateRefLineAutoSline() => UpdateReferencedShapesAsync();

        // The child entity keeps the records of the lines that end at it.
        private void RefreshEntityRefLineInfo(string slaveThumbID)
        {
            Thumb slave = FindThumb(slaveThumbID);
            if (slave == null || !_thumbAndSpeedObj.TryGetValue(slave, out SpeedObj obj) || !(obj.InsertedObject is ucEntity entity)) return;
            entity.RefLineList = refLineList.Where(l => l.SlaveThumbID == slaveThumbID).Select(l => RefLine_Ext(l)).ToList();
        }

        // The line's saved record, with its id, name and current points.
        private RefLine RefLine_Ext(ArrowPolyline line)
        {
            if (string.IsNullOrEmpty(line.refLine.Id)) line.refLine.Id = line.Name;
            line.refLine.Points = line.Points.ToList();
            return line.refLine;
        }

        private SpeedObjSaveData CslObj2SpeedObjSaveData(Thumb thumb) => getSpeedObjSaveObj(thumb);
            // Tree layout (Module2-3): the status line, a measure pass before and the lines redrawn after.
        private string layoutStatusText { get => StatusText; set => StatusText = value; }
        private List<ArrowPolyline> arrowPolylines => CanvasLines.ToList();
        private void prepareLayout() => mainCanvas.UpdateLayout();
        private void updateLayoutState()
        {
            RequestThumbMove();
            _edited = true;
        }
    }

    // Members the boxes (ucEntity, ucDescription, ucPhoto, ucGroupbox, ucEntityForWindow) call; a box is found by its thumb's name (the box's Name).
    public partial class SpeedCanvas
    {
        internal ucEntity EntityBox(string key) => string.IsNullOrEmpty(key) ? null : GetucEntityList().FirstOrDefault(u => u.Name == key || u._EntityInfo.ObjectName == key)
            ?? GetucEntityList().FirstOrDefault(u => u._EntityInfo.Name == key);
        private Thumb ThumbOf(UIElement box) => speedObjList.FirstOrDefault(s => s.InsertedObject == box)?.ParentThumb;

        internal void EndAllEditing() => EditModeCloseAll();
        internal void ClearSelection() => deselectAll();
        internal void ToastLabelClear() => restoreDefaultTips();
        internal void updateMe() => NotifyCanvasChanged();
        internal void refreshValue() => NotifyCanvasChanged();
        internal void refreshSelectedPanel() => NotifyCanvasChanged();
        internal void RedrawLine(ArrowPolyline line) => RouteRefLine(line);

        // The relation lines that end at the box (it is their child).
        internal List<ArrowPolyline> FindPolyLineName(string thumbName) => refLineList.Where(l => l.SlaveThumbID == thumbName).ToList();
        internal List<ArrowPolyline> GetArrowListByEntityName(string thumbName) => FindPolyLineName(thumbName);
        internal Task<Entity> GetEntityByGuid(string thumbName) => Task.FromResult(EntityBox(thumbName)?.GetEntityInfo());
        internal Task<Entity> GetEntityByThumbIdAsync(string thumbName) => GetEntityByGuid(thumbName);

        // Scrolls the box whose cell took the focus into view.
        internal void NavigateTabIndex(ucEntity box)
        {
            Thumb thumb = ThumbOf(box);
            if (thumb != null) ShowObjectInView(thumb.Name);
        }

        internal void BringSelectedEntityToTop(string thumbName)
        {
            Thumb thumb = ThumbOf(EntityBox(thumbName));
            if (thumb != null) Canvas.SetZIndex(thumb, ++zIndexCode);
        }

        // The data type panel shows while any entity has checked rows (its pick goes to them through UpdateCheckedRowDataType).
        internal void SyncShowPanel() => _ucDataType.Visibility = GetucEntityList().Any(u => u.isRowChecked()) ? Visibility.Visible : Visibility.Collapsed;

        // The box's height follows its rows (a 54 high header, 27 per row, the borders), and its lines follow the box.
        internal void FitHeightEntity(string thumbName)
        {
            ucEntity box = EntityBox(thumbName);
            Thumb thumb = ThumbOf(box);
            if (thumb == null) return;
            thumb.Height = 54 + 27 * Math.Max(1, box._EntityInfo.ColumnList.Count) + 6;
            thumb.UpdateLayout();
            _ = UpdateConnectedLinesAsync(thumb.Name);
        }

        internal Task FitHeightEntityAsync(string thumbName)
        {
            FitHeightEntity(thumbName);
            return Task.CompletedTask;
        }

        // The edited box's data is stored as its saved object and the change joins the undo history.
        internal Task SaveEntityToJson(string thumbName)
        {
            Thumb thumb = ThumbOf(EntityBox(thumbName));
            if (thumb != null) savedObjects[thumb.Name] = getSpeedObjSaveObj(thumb);
            NotifyCanvasChanged();
            return Task.CompletedTask;
        }

        internal Task UpdateEntity(string thumbName) => SaveEntityToJson(thumbName);

        // A parent's key columns changed: its lines carry the new key set and each child rebuilds its foreign keys.
        internal Task RefreshParentKeys(string thumbName)
        {
            ucEntity parent = EntityBox(thumbName);
            if (parent == null) return Task.CompletedTask;
            string parentId = ThumbOf(parent)?.Name ?? thumbName;
            foreach (ArrowPolyline line in refLineList.Where(l => l.ParentThumbID == parentId).ToList())
            {
                List<EntityColumn> keys = parent._EntityInfo.getPKList(line.refLineType);
                line.KeyPairList.RemoveAll(k => !keys.Any(c => c.ID == k.ParentColumnID));
                foreach (EntityColumn key in keys.Where(c => !line.KeyPairList.Any(k => k.ParentColumnID == c.ID)))
                    line.KeyPairList.Add(new KeyPair(key.ID, key.Name, string.Empty, key.Name));
                EntityBox(line.SlaveThumbID)?.RefreshForeignKeys();
                RouteRefLine(line);
            }
            return SaveEntityToJson(parentId);
        }
    }
}
