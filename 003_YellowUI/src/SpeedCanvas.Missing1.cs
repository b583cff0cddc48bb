using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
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
        public List<RefLine> GetRefLineSaveList()
        {
            foreach (ArrowPolyline line in refLineList)
                line.refLine.Points = line.Points.ToList();
            return refLineList.Select(l => l.refLine).ToList();
        }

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
            DrawSpeedObj(_cvCurrentProject.SpeedObjSaveDataList[e.ProgressPercentage], 0);
            progressBar.Value = e.ProgressPercentage + 1;
            _onFinishedHandler?.Invoke(_cvCurrentProject.SpeedObjSaveDataList.Count, e.ProgressPercentage + 1);
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            foreach (RefLine line in _cvCurrentProject.LineList)
                loadRefLine(line);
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
}
