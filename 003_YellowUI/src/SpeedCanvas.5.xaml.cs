/*
 * Part of a WPF canvas control that draws entities as thumbs linked by reference lines. It sets a
 * tiled background under a translucent dimming layer, exports the area around all thumbs as a PNG,
 * and moves line endpoints through draggable ellipses. It also applies Ctrl+wheel zoom between 0.1
 * and 2 and walks reference lines to gather parent entities and join conditions. The methods share
 * thumbList, refLineList, speedObjList, zoom and the selected line. A wheel event restarts
 * _wheelTimer, whose tick starts _captureWorker, and the worker runs captureWorker back on the UI
 * thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using YellowLib;
using YellowUI.objects;
using System.Windows.Media.Effects;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Threading;
using System.IO;
using System.Diagnostics;

namespace YellowUI {
    public partial class SpeedCanvas : UserControl {

        /// <summary>
        /// new Uri(fileName) accepts only an absolute path or URI; a relative name throws before
        /// anything is changed. The brush repeats the image at its own width and height in absolute
        /// units, and FlipXY mirrors neighbouring tiles so their edges meet. The same brush is then
        /// given to both the scroll viewer and the canvas.
        /// </summary>
        public void SetBackground(string fileName) {
            BitmapImage background = new BitmapImage(new Uri(fileName));
            this.background = background;
            ImageBrush bgBrush = new ImageBrush(background);
            bgBrush.Viewport = new Rect(0, 0, background.Width, background.Height);
            bgBrush.TileMode = TileMode.FlipXY;
            bgBrush.ViewportUnits = BrushMappingMode.Absolute;

            invisibleBlackRect.Name = "InvisibleBackGround";
            invisibleBlackRect.Focusable = false;
            invisibleBlackRect.HorizontalAlignment = HorizontalAlignment.Stretch;
            invisibleBlackRect.VerticalAlignment = VerticalAlignment.Stretch;
            invisibleBlackRect.Fill = new SolidColorBrush(Colors.Black);
            invisibleBlackRect.Opacity = 0.5;
            // The dimming rectangle takes the canvas's current rendered size; on a canvas not yet
            // laid out, ActualWidth and ActualHeight are 0.
            invisibleBlackRect.Width = mainCanvas.ActualWidth;
            invisibleBlackRect.Height = mainCanvas.ActualHeight;
            // invisibleBlackRect is one reused field, so on a second call it already has a parent
            // and Add throws; the empty catch lets repeated calls keep a single copy and carry on.
            try {
                mainCanvas.Children.Add(invisibleBlackRect);
            } catch { }
            // The very low Z index keeps the dimming layer under every other child of the canvas.
            Panel.SetZIndex(invisibleBlackRect, -999999);
            Canvas.SetLeft(invisibleBlackRect, 0);
            Canvas.SetTop(invisibleBlackRect, 0);

            scrollViewer.Background = bgBrush;
            mainCanvas.Background = bgBrush;
            SetCanvasEntityName();
        }

        /// <summary>
        /// Returns the list instance itself, so callers that change it change the canvas's own line
        /// list.
        /// </summary>
        internal List<ArrowPolyline> RefLineList { get { return refLineList; } }

        internal void ModifyChildInKeyPairList(EntityColumn column) {
            // First() throws InvalidOperationException when no line holds
            // selectedConnectionRectangle or the line has no pair equal (==) to selectedKeyPair;
            // only the child key name of the matched pair is rewritten.
            var line = refLineList.Where(ln => ln.keyPairConnectionRectangleList.Contains(selectedConnectionRectangle)).First();
            var pair = line.KeyPairList.Where(p => p == selectedKeyPair).First();
            var childColumnName = pair.childKeyName;
            pair.childKeyName = column.Name;

        }

        private void setCaptureWorker() {
            // Once _captureWorkerCompleted is set, later requests start no capture through this
            // path.
            if (_captureWorkerCompleted) return;

            captureWorkerStart();
        }
        #region _captureWorker_Event
        private void _captureWorker_DoWork(object sender, DoWorkEventArgs e) {
            SpeedCsl.WriteLine("captureWorker_DoWork");

            // CancelAsync only raises the worker's cancellation flag; the rest of this method
            // still runs.
            _captureWorker.CancelAsync();

            // Dispatcher.Invoke blocks the worker until captureWorker finishes on the UI thread,
            // so IsBusy stays true the whole time and captureWorkerStart skips overlapping runs.
            object dispInvoke = Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() => captureWorker()));
        }
        #endregion

        private void captureWorkerStart() {
            // RunWorkerAsync throws while the worker is running, so a busy worker makes this call
            // do nothing.
            if (_captureWorker.IsBusy) return;

            _captureWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Each of these four helpers gives one extreme of X or Y over a thumb's four corners,
        /// which is its axis-aligned bounding box even when the thumb is rotated.
        /// </summary>
        private double getMaxY(Point p1, Point p2, Point p3, Point p4) {
            return Math.Max(Math.Max(Math.Max(p1.Y, p2.Y), p3.Y), p4.Y);
        }
        private double getMinY(Point p1, Point p2, Point p3, Point p4) {
            return Math.Min(Math.Min(Math.Min(p1.Y, p2.Y), p3.Y), p4.Y);
        }
        private double getMinX(Point p1, Point p2, Point p3, Point p4) {
            return Math.Min(Math.Min(Math.Min(p1.X, p2.X), p3.X), p4.X);
        }
        private double getMaxX(Point p1, Point p2, Point p3, Point p4) {
            return Math.Max(Math.Max(Math.Max(p1.X, p2.X), p3.X), p4.X);
        }

        private void captureCanvasImage(string fileName = "") {
            try {
                // Start values are sentinels: any thumb inside 0..99999 replaces them. With no
                // thumbList the width becomes about -100000 and the crop throws, which the catch
                // below swallows.
                double minX = 99999;
                double maxX = -1;
                double minY = 99999;
                double maxY = -1;

                // Corners come from CoorXDragSelecting with the current select offsets, and the
                // loop merges them into one box around every thumb in canvas units.
                foreach (var thumb in thumbList) {
                    Point topLeft, topRight, bottomLeft, bottomRight;
                    CoorXDragSelecting(_selectOffsetX, _selectOffsetY, thumb, out topLeft, out topRight, out bottomLeft, out bottomRight);
                    double thumbMinX = getMinX(topLeft, topRight, bottomLeft, bottomRight);
                    double thumbMaxX = getMaxX(topLeft, topRight, bottomLeft, bottomRight);
                    double thumbMinY = getMinY(topLeft, topRight, bottomLeft, bottomRight);
                    double thumbMaxY = getMaxY(topLeft, topRight, bottomLeft, bottomRight);
                    minX = Math.Min(minX, thumbMinX);
                    maxX = Math.Max(maxX, thumbMaxX);
                    minY = Math.Min(minY, thumbMinY);
                    maxY = Math.Max(maxY, thumbMaxY);
                }

                int marginX = 0;
                int marginY = 0;
                // Canvas units are scaled by zoom into pixel units for the crop; for example minX
                // 50, maxX 250 and zoom 1.5 give left 75 and width 300.
                int left = (int)(Math.Abs(minX - marginX) * zoom);
                int top = (int)(Math.Abs(minY - marginY) * zoom);
                int width = (int)(Math.Abs(maxX - minX + marginX * 2) * zoom);
                int height = (int)(Math.Abs(maxY - minY + marginY * 2) * zoom);

                // CroppedBitmap throws if the crop rectangle reaches past the rendered bitmap, so
                // the canvas is first widened or heightened to hold it.
                if ((int)mainCanvas.ActualWidth < width + left) {
                    mainCanvas.Width = width + left;
                }
                if ((int)mainCanvas.ActualHeight < height + top) {
                    mainCanvas.Height = height + top;
                }
                // Measure and Arrange force layout at the new size so that Render draws the canvas
                // at that size straight away.
                mainCanvas.Measure(new Size((int)mainCanvas.Width, (int)mainCanvas.Height));
                mainCanvas.Arrange(new Rect(0, 0, mainCanvas.Width, mainCanvas.Height));

                // Rendering at 96 DPI makes one device-independent unit one pixel, which matches
                // the pixel crop computed above.
                RenderTargetBitmap renderBitmap = new RenderTargetBitmap((int)mainCanvas.Width, (int)mainCanvas.Height, 96, 96, PixelFormats.Default);
                renderBitmap.Render(mainCanvas);

                // FileMode.Create overwrites an existing file. With the default empty fileName the
                // FileStream constructor throws and the catch swallows it, so nothing is saved or
                // opened.
                using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) {
                    CroppedBitmap cropped = new CroppedBitmap(renderBitmap, new Int32Rect(left, top, width, height));
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(cropped));
                    encoder.Save(stream);
                }
                // The saved PNG is opened by the shell's default program for that file type.
                Process.Start(fileName);
            } catch (Exception) { }
        }

        #region event_Child
        private void _ellipseForLineMoveForChild_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {

            // Only flags are set here; stageOffMouseDownState reads them when the button is
            // released.
            connectionPointMouseDown = true;
            connectionPointParentOrChild = "child";
            e.Handled = true;

        }
        private void _ellipseForLineMoveForParent_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {

            connectionPointMouseDown = true;
            // Marks the parent end as the one being dragged, so the release handler recomputes
            // that end.
            connectionPointParentOrChild = "parent";
            // First() throws if no thumb carries the parent object ID of the selected line; thumbList
            // whose DataContext is not a SpeedObj never match.
            parentThumbOfLine = thumbList.Where(t => (t.DataContext as SpeedObj)?.ID == selectedConnectionPointOfLine.parentObjectID).First();
            e.Handled = true;

        }
        private void _ellipseForLineMoveForChild_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {

            // Both ellipses are shown again whichever end was dragged; the parent release handler
            // below does the same.
            _ellipseForLineMoveForChild.Visibility = Visibility.Visible;
            _ellipseForLineMoveForParent.Visibility = Visibility.Visible;

            stageOffMouseDownState();
            e.Handled = true;
        }
        private void _ellipseForLineMoveForParent_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {

            _ellipseForLineMoveForChild.Visibility = Visibility.Visible;
            _ellipseForLineMoveForParent.Visibility = Visibility.Visible;

            stageOffMouseDownState();
            e.Handled = true;
        }
        private void stageOffMouseDownState() {
            // The move adorner is hidden on every release, even when no ellipse press was
            // recorded.
            connectionPointMoveAdorner.Visibility = Visibility.Hidden;
            if (connectionPointMouseDown) {
                connectionPointMouseDown = false;
                SpeedCsl.WriteLine($"stage initial state. previous state - {selectedConnectionPointOfLine.parentConnectionPoint.infoString}");
                if (connectionPointParentOrChild == "parent") {
                    // The new point is the centre of _ellipseForLineMoveForChild, its left or top
                    // plus half its size; an ellipse at left 100 with width 10 gives x 105.
                    var posInConnectionRctForLine = new Point(Canvas.GetLeft(_ellipseForLineMoveForChild) + (_ellipseForLineMoveForChild.Width / 2), Canvas.GetTop(_ellipseForLineMoveForChild) + (_ellipseForLineMoveForChild.Height / 2));
                    // The raw point is resolved into a connection point on the parent object, and
                    // that result replaces the line's parentConnectionPoint; a child-end release
                    // changes nothing here beyond logging.
                    var linePos = GetTrueLineConnectionPoint(selectedConnectionPointOfLine.parentObjectID, posInConnectionRctForLine, true);
                    selectedConnectionPointOfLine.parentConnectionPoint = linePos;
                    SpeedCsl.WriteLine($"parent position is replaced. present state - {linePos.infoString}");
                }
                SpeedCsl.WriteLine($"stage initial state. present state - {selectedConnectionPointOfLine.parentConnectionPoint.infoString}");
                // Clearing the marker means the next release only acts on an end that a new press
                // has chosen.
                connectionPointParentOrChild = string.Empty;
            }
        }
        #endregion

        #region contents_Viewport_Sync


        private void _wheelTimer_Tick(object sender, EventArgs e) {
            (sender as System.Windows.Threading.DispatcherTimer).Stop();
            captureWorkerStart();
        }

        void DispatcherTimer_Tick(object sender, EventArgs e) {
            if (!isZoomChanged) {
                var nowSeconds = Math.Abs((DateTime.Now - mouseWheelLastActionTime).TotalSeconds);
            }
            // Ctrl is polled on each tick, and _ctrl is cleared once both Ctrl keys are up, which
            // ends wheel zooming even if the key-up was handled elsewhere.
            var control = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);

            if (control == false) {
                if (_ctrl) _ctrl = false;
            }            

            ShowContentInfo();
        }

        /// <summary>
        /// Both positions stay null until OnZoomChanged first stores them.
        /// </summary>
        private System.Nullable<Point> LastCenterOfViewport {
            get; set;
        }
        private System.Nullable<Point> LastContentMousePosition {
            get; set;
        }

        #endregion

        #region Zoom

        //================= event ==================
        private void SpeedCanvas_PreviewMouseWheel(object sender, MouseWheelEventArgs e) {

            // The wheel zooms only while _ctrl is set, and each event moves zoom by 0.1 whatever
            // the size of e.Delta.
            if (_ctrl) {           
                zoomChangedByWheel = true;
                
                if (e.Delta < 0) {
                    zoom -= 0.1;
                } else {
                    zoom += 0.1;
                }
                // A step past either limit is clamped and the event is handled before
                // OnZoomChanged or the timer restart, so the scroll viewer does not scroll; for
                // example 0.1 stepped down to 0.0 is reset to 0.1.
                if (zoom < 0.1) {
                    zoom = 0.1;
                    e.Handled = true;
                    return;
                }
                if (zoom > 2) {
                    zoom = 2;
                    e.Handled = true;
                    return;
                }
                OnZoomChanged();
            }

            // In-range steps leave the event unhandled, so it goes on to the controls underneath.
            // Every wheel event, with or without Ctrl, records its time and restarts _wheelTimer,
            // since Stop followed by Start resets the interval.
            mouseWheelLastActionTime = DateTime.Now;
            
            _wheelTimer.Stop();
            _wheelTimer.Start();
        }

        //================= implementation ==================
        public void SetZoom(double zoom) {
            // The equality test runs before clamping, so SetZoom(5) while zoom is 2 passes it, is
            // clamped back to 2, and still raises ZoomChanged and sets _edited.
            if (this.zoom == zoom) return;

            if (zoom > 2) zoom = 2;
            if (zoom <= 0.1) zoom = .1;
            this.zoom = zoom;
            OnZoomChanged();
            _edited = true;
        }

        //================= user event ==================
        public event ZoomChangedEventHandler ZoomChanged;

        //================= event handler ==================
        void OnZoomChanged() {
            // Subscribers receive the new zoom before the scale transform applies it.
            ZoomChanged?.Invoke(zoom);

            canvasScaleTransform.ScaleX = zoom;
            canvasScaleTransform.ScaleY = zoom;


            var width = mainCanvas.ActualWidth;
            var height = mainCanvas.ActualHeight;

            // Mouse and viewport centre positions are stored before the canvas is resized to fit
            // the thumbList.
            LastContentMousePosition = getContentMousePosition();
            LastCenterOfViewport = getCenterOfViewport();   // 현재 viewport의 가운데 포지션
            
            // The canvas is resized around the thumbs only after both positions above have been
            // captured.
            resizeCanvasByThumbPosition();
        }

        #endregion

        #region write iconText
        public void UpdateCheckedRowDataType(YellowLib.usefulDataType selectedType) {
            List<SpeedObjSaveData> savedDataList = new List<SpeedObjSaveData>();

            // For every Entity object whose ucEntity has a checked row, the data type is applied
            // and save data is built from the thumb whose DataContext is that same object. The
            // cast throws if InsertedObject is not a ucEntity, and First() throws if no thumb
            // holds the object.
            foreach (var item in speedObjList) {
                if (item._insertedObjectType == SpeedObjType.Entity) {
                    if (((ucEntity)item.InsertedObject).isRowChecked() == true) {
                        ((ucEntity)item.InsertedObject).SetUsefulDataType(selectedType);
                        var editedThumb = thumbList.Where(t => ReferenceEquals(t.DataContext, item)).First();
                        var savedData = getJsonObjectSaver(editedThumb);
                        savedDataList.Add(savedData);
                    }
                }
            }
        }
        #endregion

        #region AlgorithmCanvasObjectSaver


        public ObservableCollection<Entity> getParentEntityList(string ucEntityName) {
            ObservableCollection<Entity> newEntityList = new ObservableCollection<Entity>();
            // Each line ending at ucEntityName yields the entity at its source. If no object has
            // srcID, First() throws, and a non-ucEntity gives null; the catch skips that line
            // either way.
            foreach (var selectedLine in refLineList.Where(r => r.fillTo == ucEntityName)) {
                try {
                    var ucEntity = speedObjList.Where(i => i.ID == selectedLine.srcID).First().InsertedObject as ucEntity;
                    var entityinfo = ucEntity.GetEntityInfoWithNoCalculate();
                    newEntityList.Add(ucEntity._EntityInfo);
                } catch (Exception) { }
            }
            return newEntityList;
        }
        internal void CleanTableNameIsEditing() {
            // The flag is cleared on every entity that GetEntityList returns.
            foreach (var ent in GetEntityList()) {
                ent.IsTableNameEditing = false;
            }
        }
        /// <summary>
        /// get
        /// table
        /// </summary>
        /// <param name="ucEntity"></param>
        /// <param name="entityList"></param>
        /// <param name="connection"></param>
        public void getParentEntitySpeedObjList(ucEntity ucEntity, ref List<ucEntity> entityList, ref List<string> connection) {
            // The walk climbs from ucEntity through each incoming line to its source entity and
            // recurses from there, so entityList gets every ancestor and a parent reached by two
            // lines is added twice. For each line, the key pairs become one condition, such as
            // "Orders.ID = Items.OrderID", joined with " and ", and it is added to connection
            // before the parent's own ancestors.
            foreach (var selectedLine in refLineList.Where(r => r.fillTo == ucEntity._EntityInfo.Name)) {
                try {
                    var newParentEntity = speedObjList.Where(i => i.ID == selectedLine.srcID).First().InsertedObject as ucEntity;
                    entityList.Add(newParentEntity);
                    List<string> lineStringList = new List<string>();
                    foreach (var pair in selectedLine.refLine.KeyPairList) {

                        lineStringList.Add($"{newParentEntity._EntityInfo.Name}.{pair.ParentColumnName} = {ucEntity._EntityInfo.Name}.{pair.childKeyName}");
                    }
                    connection.Add(string.Join(" and ", lineStringList));
                    getParentEntitySpeedObjList(ucEntity: newParentEntity, entityList: ref entityList, connection: ref connection);
                    var entityinfo = newParentEntity.GetEntityInfoWithNoCalculate();
                } catch (Exception ex) {
                    // A failing line is reported in a message box and the loop moves on to the
                    // next line.
                    var r = MessageBox.Show($"there is an Exception is occured. : {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same search as getParentEntityList, but it calls GetEntityInfo instead of
        /// GetEntityInfoWithNoCalculate before adding each source entity.
        /// </summary>
        public List<Entity> getSlaveEntityList(string ucEntityName) {
            List<Entity> newEntityList = new List<Entity>();
            foreach (var selectedLine in refLineList.Where(r => r.fillTo == ucEntityName)) {
                try {
                    var ucEntity = speedObjList.Where(i => i.ID == selectedLine.srcID).First().InsertedObject as ucEntity;
                    var entityinfo = ucEntity.GetEntityInfo();
                    newEntityList.Add(ucEntity._EntityInfo);
                } catch (Exception) { }
            }
            return newEntityList;
        }

        #endregion

        #region RefLine
        /// <summary>
        /// Each of the four rectangle handlers counts the press in spaceBarCallCount and sets
        /// lineSetMode to 2. It records which drag rectangle was hit and the click point in
        /// mainCanvas coordinates, then marks the event handled so the press goes no further.
        /// </summary>
        private void _slave_RctForLine_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            spaceBarCallCount++;
            lineSetMode = 2;
            _cvSelectedDragRectangle = SpeedCanvas.selectedDragRectangle.Slave;
            clickedPointInObjects = e.GetPosition(mainCanvas);


            e.Handled = true;
        }

        /// <summary>
        /// The middle rectangle records the Middle value.
        /// </summary>
        private void _middle_RctForLine_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            spaceBarCallCount++;

            lineSetMode = 2;
            _cvSelectedDragRectangle = SpeedCanvas.selectedDragRectangle.Middle;
            clickedPointInObjects = e.GetPosition(mainCanvas);
            e.Handled = true;
        }
        /// <summary>
        /// The second middle rectangle records the Middle2 value.
        /// </summary>
        private void _middle2_RctForLine_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            spaceBarCallCount++;

            lineSetMode = 2;
            _cvSelectedDragRectangle = SpeedCanvas.selectedDragRectangle.Middle2;
            clickedPointInObjects = e.GetPosition(mainCanvas);
            e.Handled = true;
        }


        /// <summary>
        /// The parent rectangle records the Parent value.
        /// </summary>
        private void _parent_RctForLine_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            spaceBarCallCount++;

            lineSetMode = 2;    
            _cvSelectedDragRectangle = SpeedCanvas.selectedDragRectangle.Parent;
            clickedPointInObjects = e.GetPosition(mainCanvas);
            e.Handled = true;
        }

        #endregion
    }
}
