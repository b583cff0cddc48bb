/*
 * Part of the SpeedCanvas control that handles selection and editing on the canvas. For a
 * reference polyline, it shows four square drag handles on its first four points, and it hides
 * them again and restores the line's stroke. When a rubber-band selection box is released, every
 * thumb whose four rotated corners lie inside the box is selected, and thumbs linked to it by
 * reference lines are pulled into the same list. Key-up, left-button-up and selection reset the
 * flags kept in shared fields such as _selectedLine, lineSetMode, zIndexCode, _selectedThumbs and
 * _selectMode. Geometry helpers work out a line's direction angle and which edge of a thumb a
 * point lies on. Other helpers deep-copy objects and open the image viewer window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Threading;
using YellowLib;
using System.Windows;
using System.Windows.Media.Media3D;
using System.Threading.Tasks;
using System.ComponentModel.Design;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using System.Windows.Media.Animation;
using Color = System.Windows.Media.Color;
using Size = System.Windows.Size;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        private void MakeRefPointerVisible(ArrowPolyline e)

        {
            // Handles are shown only in the default design style; in any other style the line is
            // neither selected nor changed.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Default) return;

            // The mouse-up handler decrements this, so after one release it reads 1 rather than 2.
            lineSetMode = 2;

            _selectedLine = e;
            
            _selectedLine.StrokeThickness = 1.5;
            
            _parent_Line.Visibility = Visibility.Visible;
            _middle_Line.Visibility = Visibility.Visible;
            _middle2_Line.Visibility = Visibility.Visible;
            _slave_Line.Visibility = Visibility.Visible;

            // One brush, parsed from a fixed hex color string, is shared by all four handles.
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#19aeae"));

            _parent_Line.Width = _dragHandleSize;
            _parent_Line.Height = _dragHandleSize;
            _parent_Line.Fill = brush;
            _parent_Line.Stroke = Brushes.Black;
            _parent_Line.StrokeThickness = 1;

            _middle_Line.Width = _dragHandleSize;
            _middle_Line.Height = _dragHandleSize;
            _middle_Line.Fill = brush;
            _middle_Line.Stroke = Brushes.Black;
            _middle_Line.StrokeThickness = 1;

            _middle2_Line.Width = _dragHandleSize;
            _middle2_Line.Height = _dragHandleSize;
            _middle2_Line.Fill = brush;
            _middle2_Line.Stroke = Brushes.Black;
            _middle2_Line.StrokeThickness = 1;

            _slave_Line.Width = _dragHandleSize;
            _slave_Line.Height = _dragHandleSize;
            _slave_Line.Fill = brush;
            _slave_Line.Stroke = Brushes.Black;
            _slave_Line.StrokeThickness = 1;

            _parent_Label.Content = string.Empty;
            _middle_Label.Content = string.Empty;
            _middle2_Label.Content = string.Empty;
            _slave_Label.Content = string.Empty;

            // Each handle is centered on its point by subtracting half the handle size. With a
            // handle size of 8 and point (100, 50), the handle's left is 96 and its top is 46. The
            // line must have at least four points.
            Canvas.SetLeft(_parent_Line, e.Points[0].X - _dragHandleSize / 2);
            Canvas.SetTop(_parent_Line, e.Points[0].Y - _dragHandleSize / 2);

            Canvas.SetLeft(_middle_Line, e.Points[1].X - _dragHandleSize / 2);
            Canvas.SetTop(_middle_Line, e.Points[1].Y - _dragHandleSize / 2);

            Canvas.SetLeft(_middle2_Line, e.Points[2].X - _dragHandleSize / 2);
            Canvas.SetTop(_middle2_Line, e.Points[2].Y - _dragHandleSize / 2);

            Canvas.SetLeft(_slave_Line, e.Points[3].X - _dragHandleSize / 2);
            Canvas.SetTop(_slave_Line, e.Points[3].Y - _dragHandleSize / 2);

            // zIndexCode is a shared, ever-increasing counter. Giving the handles a fresh value
            // puts them above every element raised with an earlier value.
            ++zIndexCode;

            Panel.SetZIndex(_parent_Line, zIndexCode);
            Panel.SetZIndex(_middle_Line, zIndexCode);
            Panel.SetZIndex(_middle2_Line, zIndexCode);
            Panel.SetZIndex(_slave_Line, zIndexCode);
        }

        private void MakeRefPointerInvisible()
        {
            // Hidden rather than Collapsed, so the handles keep their place in layout and
            // MakeRefPointerVisible can reuse them.
            _parent_Line.Visibility = Visibility.Hidden;
            _middle_Line.Visibility = Visibility.Hidden;
            _middle2_Line.Visibility = Visibility.Hidden;
            _slave_Line.Visibility = Visibility.Hidden;

            _cvSelectedDragRectangle = selectedDragRectangle.None;

            if(_selectedLine != null)
            {
                // The stored thickness and dash pattern are restored only when a positive
                // thickness has been recorded; otherwise the line keeps the 1.5 highlight
                // thickness.
                if(_refLineStrokeThinkess > 0) 
                {
                    _selectedLine.StrokeThickness = _refLineStrokeThinkess;

                    // WPF dash arrays are in multiples of the stroke thickness. Intermittent means
                    // 2 on and 4 off; Dot repeats 4 on, 2 off, 1 on, 2 off. Normal leaves
                    // StrokeDashArray as it is.
                    switch (_selectedLine.refLineType)
                    {
                        case RefLineType.Normal:
                            break;
                        case RefLineType.Intermittent:
                            _selectedLine.StrokeDashArray = new DoubleCollection() { 2, 4 };
                            break;
                        case RefLineType.Dot:
                            _selectedLine.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                            break;
                    }
                }
            }

            // Cleared in every case, so a later call with nothing selected only hides the handles.
            _selectedLine = null;
        }

        private void SpeedCanvas_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Both Ctrl keys clear the same single flag.
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                _ctrl = false;
            }
            // Releasing Z or Y clears its held-state flag, so a new press counts as a fresh undo
            // or redo.
            if (e.Key == Key.Z) _undoKeyDown = false;
            if (e.Key == Key.Y) _redoKeyDown = false;
        }

        // WPF keys go to the key logic of the VKeys overload (virtual-key codes are the VKeys values).
        private void SpeedCanvas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            SpeedCanvas_PreviewKeyDown((YellowLib.KeyboardHook.VKeys)KeyInterop.VirtualKeyFromKey(e.Key));
        }

        private void DoEvents()
        {
            // Pushes a nested dispatcher loop that runs pending work until the Background-priority
            // ExitFrames callback runs and ends the frame. Operations queued at higher priority
            // are processed before this returns.
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame);
            Dispatcher.PushFrame(frame);
        }

        private object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }

        /// <summary>
        /// For every reference line whose ParentTextBlockText equals the thumb's name, the matching
        /// thumb from thumbList is added to the list if it is absent. First throws when no thumb
        /// has that name.
        /// </summary>
        private void AddRefPointersOfElement(ref List<Thumb> e, Thumb thumb)
        {
            foreach (ArrowPolyline sv in refLineList.Where(v => v.ParentTextBlockText == thumb.Name))
            {
                Thumb thumbForSv = thumbList.Where(t => t.Name == sv.ParentTextBlockText).First();

                if (!e.Contains(thumbForSv))
                    e.Add(thumbForSv);
            }
        }

        /// <summary>
        /// Ends any drag and resets the move, handle-drag and thumb-drag state. It then forces a
        /// full garbage collection and waits for finalizers on every left-button release.
        /// </summary>
        private void SpeedCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EndMouseDrag();

            _mouseMoving = false;

            _cvSelectedDragRectangle = selectedDragRectangle.None;

            lineSetMode--;


            _isDraggingThumb = false;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void HideDragSelectiveBox()
        {
            // Runs at most once per selection box; _isSelectionBoxCompleted stops repeat calls.
            if (_isSelectionBoxCompleted) return;

            // The box's position and size are read before the rectangle is reset to zero size at
            // (0, 0), because the hit test below needs them.
            Point boundaryBoxLocation = new Point(Canvas.GetLeft(_selectionRectangle), Canvas.GetTop(_selectionRectangle));
            Size boundaryBoxSize = new Size(_selectionRectangle.Width, _selectionRectangle.Height);

            mainCanvas.Children.Remove(_selectionRectangle);

            _isSelectionBoxCompleted = true;

            _selectionRectangle.Width = 0;
            _selectionRectangle.Height = 0;

            Canvas.SetLeft(_selectionRectangle, 0);
            Canvas.SetTop(_selectionRectangle, 0);

            _selectCount = 0;

            // While a thumb is being dragged, the box is cleared but nothing is selected.
            if (_isDraggingThumb) return;

            // Selection is skipped only when both sides are under 100. A 50 by 200 box still
            // selects.
            if (boundaryBoxSize.Width < 100)
                if (boundaryBoxSize.Height < 100)
                    return;

            // _selectedThumbs is not cleared here, so matches are added to whatever selection
            // already exists.
            foreach (var item in _thumbAndSpeedObj)
            {
                Thumb c = item.Key;

                Point P1, P2, P3, P4;
                CoorXDragSelecting(_selectOffsetX, _selectOffsetY, c, out P1, out P2, out P3, out P4);

                if (IsObjectInside(P1, P2, P3, P4, boundaryBoxLocation, boundaryBoxSize))
                {
                    item.Value.showSizeChrome();

                    _selectedThumbs.Add(c);

                    // Called again for each match on the same growing list and not awaited; each
                    // call only adds thumbList that the list lacks.
                    _ = AddRefPointersOfCollectionElementsAsync(_selectedThumbs);

                    _selectCount++;
                }
            }

            // _selectMode follows only this pass's matches, even if _selectedThumbs already held
            // thumbs.
            if (_selectCount > 0)
            {
                _selectMode = true;
                return;
            }

            _selectMode = false;
        }

        /// <summary>
        /// Gives the four corners of a thumb's rectangle, pulled inward by the two offsets and
        /// rotated about its center. thumb.RenderTransform must be a RotateTransform. Example: left
        /// 100, top 50, width 40, height 20, offsets 0 and angle 0 give center (120, 60), and p1 =
        /// (-20, -10) + center = (100, 50).
        /// </summary>
        private void CoorXDragSelecting(double refPointToFreePointDistanceCoorX, double refPointToFreePointDistanceCoorY, Thumb thumb, out Point p1, out Point p2, out Point p3, out Point p4)
        {
            // Despite its name, this holds the thumb's center, the pivot for the rotation and the
            // origin the corners are added back to.
            Point topLeftPoint = new Point(Canvas.GetLeft(thumb) + thumb.ActualWidth / 2,
             Canvas.GetTop(thumb) + thumb.ActualHeight / 2);

            p1 = new Point(0 - thumb.ActualWidth / 2 + refPointToFreePointDistanceCoorX,
                0 - thumb.ActualHeight / 2 + refPointToFreePointDistanceCoorY);

            p2 = new Point(thumb.ActualWidth / 2 - refPointToFreePointDistanceCoorX,
                0 - thumb.ActualHeight / 2 + refPointToFreePointDistanceCoorY);

            p3 = new Point(0 - thumb.ActualWidth / 2 + refPointToFreePointDistanceCoorX,
                thumb.ActualHeight / 2 - refPointToFreePointDistanceCoorY);

            p4 = new Point(thumb.ActualWidth / 2 - refPointToFreePointDistanceCoorX,
                thumb.ActualHeight / 2 - refPointToFreePointDistanceCoorY);


            RotateTransform rt = thumb.RenderTransform as RotateTransform;

            // The angle is passed through to360Angle and RotatePoint. Corners are rotated while
            // still relative to the center, and only then moved into canvas coordinates.
            double angle = to360Angle(rt.Angle);
            p1 = RotatePoint(angle, p1);
            p2 = RotatePoint(angle, p2);
            p3 = RotatePoint(angle, p3);
            p4 = RotatePoint(angle, p4);

            p1 = new Point(topLeftPoint.X + p1.X,
                topLeftPoint.Y + p1.Y);
            p2 = new System.Windows.Point(topLeftPoint.X + p2.X,
                topLeftPoint.Y + p2.Y);
            p3 = new System.Windows.Point(topLeftPoint.X + p3.X,
                topLeftPoint.Y + p3.Y);
            p4 = new System.Windows.Point(topLeftPoint.X + p4.X,
                topLeftPoint.Y + p4.Y);
        }

        /// <summary>
        /// True only when all four corners lie inside the box. It returns false at the first corner
        /// outside, so a thumb partly inside is not selected.
        /// </summary>
        private bool IsObjectInside(Point p1, Point p2, Point p3, Point p4,
             Point boundaryBoxLocation, Size boundaryBoxSize)
        {
            int inside = 0;

            if (IsPointInside(boundaryBoxLocation, boundaryBoxSize, p1))
            {
                inside++;
            }
            else
            {
                return false;
            }

            if (IsPointInside(boundaryBoxLocation, boundaryBoxSize, p2))
            {
                inside++;
            }
            else
            {
                return false;
            }

            if (IsPointInside(boundaryBoxLocation, boundaryBoxSize, p3))
            {
                inside++;
            }
            else
            {
                return false;
            }

            if (IsPointInside(boundaryBoxLocation, boundaryBoxSize, p4))
            {
                inside++;
            }
            else
            {
                return false;
            }

            if (inside == 4)
                return true;
            return false;
        }

        /// <summary>
        /// Copies by a BinaryFormatter round trip through memory. The type must be serializable,
        /// and the stream is rewound to 0 before reading back.
        /// </summary>
        public static T DeepCopy<T>(T other)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(ms, other);
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }

        /// <summary>
        /// Copies by a Json.NET round trip, so only members the serializer writes survive.
        /// </summary>
        public static T JsonDeepCopy<T>(T other)
        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(
                Newtonsoft.Json.JsonConvert.SerializeObject(other));
        }

        /// <summary>
        /// A null source gives default(T). Otherwise the object is written to a XAML string and
        /// loaded again as a new object tree.
        /// </summary>
        public static T XamlDeepCopy<T>(T source)
        {
            if (source == null)
                return default(T);

            using (var ms = new StringReader(XamlWriter.Save(source)))
            using (var reader = System.Xml.XmlReader.Create(ms))
                return (T)XamlReader.Load(reader);
        }

        /// <summary>
        /// There is no await inside, so the whole body runs on the caller's thread before the
        /// returned task completes.
        /// </summary>
        private async Task AddRefPointersOfCollectionElementsAsync(List<Thumb> e)
        {
            HashSet<ArrowPolyline> headReferenceLines = new HashSet<ArrowPolyline>();

            foreach (var t in e)
            {
                // Collects, without duplicates, every reference line whose ParentTextBlockText
                // names a thumb already in the list.
                headReferenceLines.UnionWith(refLineList.Where(v => v.ParentTextBlockText == t.Name).ToHashSet());
            }

            // Only lines with no head object, or whose head object is not named by any thumb in
            // the list, are kept.
            foreach (ArrowPolyline sv in headReferenceLines.Where(v => v.HeadAttachedSpeedObjName == null || !e.Select(s => s.Name).Contains(v.HeadAttachedSpeedObjName)))
            {
                Thumb thumbForSv = thumbList.Where(t => t.Name == sv.ParentTextBlockText).First();

                {
                    if (!e.Contains(thumbForSv))
                        e.Add(thumbForSv);
                }

               
            }
        }

        /// <summary>
        /// The body is empty, so calls to this have no effect.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
        }

        /// <summary>
        /// Gives the direction from (x1, y1) to (x2, y2) in degrees, in [0, 360), with y growing
        /// downward. A vertical pair gives 90 when y2 &gt; y1 and 270 otherwise, which includes
        /// identical points.
        /// </summary>
        private double CoorXAngle(double x1, double y1, double x2, double y2)
        {
            double angle;

            if (x2 - x1 == 0)
            {
                if (y2 > y1) angle = 90; else angle = 270;
            }
            else
            {
                // The constant turns Math.Atan's radians into degrees. Traced quadrants: (1, 1)
                // gives 45; (-1, 1) gives -45 + 180 = 135; (-1, -1) gives 45 + 180 = 225; (1, -1)
                // gives -45 + 180 - 180 = -45, and then 315.
                angle = Math.Atan((double)(y2 - y1) /
                   (double)(x2 - x1)) * 57.29577951308232;

                if (x2 - x1 < 0 || y2 - y1 < 0)
                {
                    angle = angle + 180;
                }
                if ((x2 - x1 > 0) && (y2 - y1 < 0))
                {
                    angle = angle - 180;
                }
                if (angle < 0) angle = angle + 360;
            }

            return angle;
        }

        /// <summary>
        /// Finds which edge of the named thumb the point lies on and its offset along that edge. It
        /// also picks the angle and label location for the head end (isHead) or the tail end. First
        /// throws when no thumb has the name.
        /// </summary>
        private TrueLineConnectionPoint HeadReferenceLineAngleAndConnectionPointForSpeedObj(string speedObjName, Point collidingPointLocation, bool isHead)
        {
            TrueLineConnectionPoint m = new TrueLineConnectionPoint();

            Thumb P1 = thumbList.Where(v => v.Name == speedObjName).First();

            SpeedCsl.WriteLine($"调用方法 RefLineAngleAndConnectionPointForSpeedObj, speedObjThumb.Name = {P1.Name}");

            bool tv = false;

            List<string> P3 = new List<string>();

            var left = Canvas.GetLeft(P1);
            var top = Canvas.GetTop(P1);

            SpeedCsl.WriteLine($"******************************************");

            SpeedCsl.WriteLine($"left = {left}, top = {top}");

            SpeedCsl.WriteLine($"P1.ActualWidth {P1.ActualWidth}, P1.ActualHeight = {P1.ActualHeight}");

            SpeedCsl.WriteLine($"collidingPointLocation.X = {collidingPointLocation.X }, collidingPointLocation.Y = {collidingPointLocation.Y}");


            SpeedCsl.WriteLine($"******************************************");

            // Edges are tested with exact double equality. A point off an edge by any fraction
            // matches none, and then quater and point keep the defaults of the new object.
            if (left == collidingPointLocation.X)
            {
                m.quater = Quater.Q1;

                m.point = collidingPointLocation.Y - top;

                tv = true;

                P3.Add("left == m.X");
            }

            if (top == collidingPointLocation.Y)
            {
                m.quater = Quater.Q2;

                m.point = collidingPointLocation.X - left;

                tv = true;

                P3.Add("top == m.Y");
            }

            // Checks run in order and later matches overwrite earlier ones, so a corner that
            // touches two edges takes the later edge's values. Example: left 100, top 50, width
            // 80, point (180, 70) gives the right edge, Q0, with point 20.
            if (left + P1.ActualWidth == collidingPointLocation.X)
            {
                m.quater = Quater.Q0;

                m.point = collidingPointLocation.Y - top;

                tv = true;

                P3.Add("left + speedObjThumb.ActualWidth == m.X");
            }

            if (top + P1.ActualHeight == collidingPointLocation.Y)
            {
                m.quater = Quater.Q3;

                m.point = collidingPointLocation.X - left;

                tv = true;

                P3.Add("top + speedObjThumb.ActualHeight == m.Y");
            }

            // tv and P3 feed only the log line below. The returned value holds the angle and
            // location chosen here, each location 10 units right of and below its start point.
            if (isHead)
            {
                m.angle = _refLineAngle;

                m.locationForCause = new Point(_startP1.X + 10, _startP1.Y + 10);

                tv = true;

                P3.Add("截取refLine.P1点和SpeedObj的距离");
            }
            else
            {
                m.angle = _angleOfStartToTarget;

                m.locationForCause = new Point(_startP2.X + 10, _startP2.Y + 10);

                tv = true;

                P3.Add("截取refLine.P2点和SpeedObj的距离");
            }

            SpeedCsl.WriteLine($"方法 RefLineAngleAndConnectionPointForSpeedObj, speedObjThumb.Name = {P1.Name}, 结果 = {tv}, 原因： {String.Join("、", P3)}");

            return m;
        }

        /// <summary>
        /// Inclusive test on the thumb's unrotated rectangle shrunk by p on every side. With left
        /// 10, width 100 and p = 5, X must lie in [15, 105].
        /// </summary>
        private bool IsPointInside(Thumb e, Point m, double p)
        {
            var left = Canvas.GetLeft(e);
            var top = Canvas.GetTop(e);
            var right = left + e.ActualWidth;
            var bottom = top + e.ActualHeight;

            if (m.X >= left + p)
                if (m.X <= right - p)
                    if (m.Y >= top + p)
                        if (m.Y <= bottom - p)
                            return true;

            return false;
        }

        /// <summary>
        /// The viewer window is created once and reused. Each call shows it and keeps it above
        /// other windows.
        /// </summary>
        internal void LoadWindlows()
        {
            if (_frmImageView == null)
            {
                _frmImageView = new frmImageView();

            }

            _frmImageView.Show();

            _frmImageView.Topmost = true;
        }
    }
}
