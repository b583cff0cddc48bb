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
            // Handles are shown only in the default line style; in any other the line is left as
            // it is.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Default) return;

            c15d9f11c4914ec2eb6fb5ec5ac378efe = 2;

            cecf64173565f43c14974dcc5bbf6366b = e;
            
            // Makes the chosen line thicker while it is selected. MakeRefPointerInvisible puts
            // back the stored thickness and dash pattern.
            cecf64173565f43c14974dcc5bbf6366b.StrokeThickness = 1.5;
            
            c6215e70e0a6438c797335dedb0e5cf51.Visibility = Visibility.Visible;
            c53c10424ce3c150b5fb0d12b7df18bd6.Visibility = Visibility.Visible;
            c2e3bfb78cd65168178813bd8caab9477.Visibility = Visibility.Visible;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.Visibility = Visibility.Visible;

            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#19aeae"));

            c6215e70e0a6438c797335dedb0e5cf51.Width = cedcbcd25ad476cfdef9e6640e090ab03;
            c6215e70e0a6438c797335dedb0e5cf51.Height = cedcbcd25ad476cfdef9e6640e090ab03;
            c6215e70e0a6438c797335dedb0e5cf51.Fill = brush;
            c6215e70e0a6438c797335dedb0e5cf51.Stroke = Brushes.Black;
            c6215e70e0a6438c797335dedb0e5cf51.StrokeThickness = 1;

            c53c10424ce3c150b5fb0d12b7df18bd6.Width = cedcbcd25ad476cfdef9e6640e090ab03;
            c53c10424ce3c150b5fb0d12b7df18bd6.Height = cedcbcd25ad476cfdef9e6640e090ab03;
            c53c10424ce3c150b5fb0d12b7df18bd6.Fill = brush;
            c53c10424ce3c150b5fb0d12b7df18bd6.Stroke = Brushes.Black;
            c53c10424ce3c150b5fb0d12b7df18bd6.StrokeThickness = 1;

            c2e3bfb78cd65168178813bd8caab9477.Width = cedcbcd25ad476cfdef9e6640e090ab03;
            c2e3bfb78cd65168178813bd8caab9477.Height = cedcbcd25ad476cfdef9e6640e090ab03;
            c2e3bfb78cd65168178813bd8caab9477.Fill = brush;
            c2e3bfb78cd65168178813bd8caab9477.Stroke = Brushes.Black;
            c2e3bfb78cd65168178813bd8caab9477.StrokeThickness = 1;

            cbbd349157a5b8ffa41bdb9d5e5996b5d.Width = cedcbcd25ad476cfdef9e6640e090ab03;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.Height = cedcbcd25ad476cfdef9e6640e090ab03;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.Fill = brush;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.Stroke = Brushes.Black;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.StrokeThickness = 1;

            c0542ae6af67f512dd2238d76a3a5f0ee.Content = string.Empty;
            c91b0e3e02fc5025e07070215225ffbd9.Content = string.Empty;
            cec7260535e4ac0432963853894e28070.Content = string.Empty;
            c497be54839da247c35e8468b80083287.Content = string.Empty;

            // Each handle is centred on its point by moving it back half its size. The line needs
            // at least four points, or the indexer throws.
            Canvas.SetLeft(c6215e70e0a6438c797335dedb0e5cf51, e.Points[0].X - cedcbcd25ad476cfdef9e6640e090ab03 / 2);
            Canvas.SetTop(c6215e70e0a6438c797335dedb0e5cf51, e.Points[0].Y - cedcbcd25ad476cfdef9e6640e090ab03 / 2);

            Canvas.SetLeft(c53c10424ce3c150b5fb0d12b7df18bd6, e.Points[1].X - cedcbcd25ad476cfdef9e6640e090ab03 / 2);
            Canvas.SetTop(c53c10424ce3c150b5fb0d12b7df18bd6, e.Points[1].Y - cedcbcd25ad476cfdef9e6640e090ab03 / 2);

            Canvas.SetLeft(c2e3bfb78cd65168178813bd8caab9477, e.Points[2].X - cedcbcd25ad476cfdef9e6640e090ab03 / 2);
            Canvas.SetTop(c2e3bfb78cd65168178813bd8caab9477, e.Points[2].Y - cedcbcd25ad476cfdef9e6640e090ab03 / 2);

            Canvas.SetLeft(cbbd349157a5b8ffa41bdb9d5e5996b5d, e.Points[3].X - cedcbcd25ad476cfdef9e6640e090ab03 / 2);
            Canvas.SetTop(cbbd349157a5b8ffa41bdb9d5e5996b5d, e.Points[3].Y - cedcbcd25ad476cfdef9e6640e090ab03 / 2);

            // Moves the handles above anything drawn before by using a counter that only ever
            // grows.
            ++c7fa4c0e2e12df72cfae86c4fba1cf1f1;

            Panel.SetZIndex(c6215e70e0a6438c797335dedb0e5cf51, c7fa4c0e2e12df72cfae86c4fba1cf1f1);
            Panel.SetZIndex(c53c10424ce3c150b5fb0d12b7df18bd6, c7fa4c0e2e12df72cfae86c4fba1cf1f1);
            Panel.SetZIndex(c2e3bfb78cd65168178813bd8caab9477, c7fa4c0e2e12df72cfae86c4fba1cf1f1);
            Panel.SetZIndex(cbbd349157a5b8ffa41bdb9d5e5996b5d, c7fa4c0e2e12df72cfae86c4fba1cf1f1);
        }

        /// <summary>
        /// Hides the handles and restores the selected line's look, then drops the reference so a
        /// later hide leaves no line changed.
        /// </summary>
        private void MakeRefPointerInvisible()
        {
            c6215e70e0a6438c797335dedb0e5cf51.Visibility = Visibility.Hidden;
            c53c10424ce3c150b5fb0d12b7df18bd6.Visibility = Visibility.Hidden;
            c2e3bfb78cd65168178813bd8caab9477.Visibility = Visibility.Hidden;
            cbbd349157a5b8ffa41bdb9d5e5996b5d.Visibility = Visibility.Hidden;

            c8ab92374d824d3626da11b4f9f192643 = selectedDragRectangle.None;

            if(cecf64173565f43c14974dcc5bbf6366b != null)
            {
                // The thickness is restored only when a value greater than zero is stored;
                // otherwise the selected thickness stays.
                if(_refLineStrokeThinkess > 0) 
                {
                    cecf64173565f43c14974dcc5bbf6366b.StrokeThickness = _refLineStrokeThinkess;

                    switch (cecf64173565f43c14974dcc5bbf6366b.refLineType)
                    {
                        case RefLineType.Normal:
                            break;
                        case RefLineType.Intermittent:
                            cecf64173565f43c14974dcc5bbf6366b.StrokeDashArray = new DoubleCollection() { 2, 4 };
                            break;
                        case RefLineType.Dot:
                            cecf64173565f43c14974dcc5bbf6366b.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                            break;
                    }
                }
            }

            cecf64173565f43c14974dcc5bbf6366b = null;
        }

        private void SpeedCanvas_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                c9c9ba259dc5cf7f946dd046fc589385d = false;
            }
        }

        private void SpeedCanvas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // Runs a nested message loop until pending work of a higher priority than Background
            // has run, then leaves through ExitFrames.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(ExitFrames), frame);
            Dispatcher.PushFrame(frame);
        }

        private object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }

        private void AddRefPointersOfElement(ref List<Thumb> e, Thumb thumb)
        {
            foreach (ArrowPolyline sv in cc86cf776e72f09fbc1b57a84212c44f7.Where(v => v.ParentTextBlockText == thumb.Name))
            {
                // The same lookup; it throws when no thumb has that name.
                Thumb thumbForSv = c81f0c0b789cd5e4264033810ae3bbcfb.Where(t => t.Name == sv.ParentTextBlockText).First();

                if (!e.Contains(thumbForSv))
                    e.Add(thumbForSv);
            }
        }

        private void SpeedCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            EndMouseDrag();

            cc012a7e9b708c772c0bc7b4337b6f6ff = false;

            c8ab92374d824d3626da11b4f9f192643 = selectedDragRectangle.None;

            // Counts down the same field that MakeRefPointerVisible sets to 2.
            c15d9f11c4914ec2eb6fb5ec5ac378efe--;


            c4bbbb6abe00c73f3fce18d99e709211b = false;

            // Forces a full collection and waits for finalizers on every left button release,
            // which blocks the UI thread while it runs.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void HideDragSelectiveBox()
        {
            // The box is removed only once; later calls return before reading its position, so a
            // second hide cannot select again.
            if (c18439530b2d0c7a449cb0bbc3526892a) return;

            // Position and size are read before the box is reset to zero below, because the
            // selection test uses them.
            Point boundaryBoxLocation = new Point(Canvas.GetLeft(cfa8a398dd202b4f0d94a229e7a6fa534), Canvas.GetTop(cfa8a398dd202b4f0d94a229e7a6fa534));
            Size boundaryBoxSize = new Size(cfa8a398dd202b4f0d94a229e7a6fa534.Width, cfa8a398dd202b4f0d94a229e7a6fa534.Height);

            mainCanvas.Children.Remove(cfa8a398dd202b4f0d94a229e7a6fa534);

            c18439530b2d0c7a449cb0bbc3526892a = true;

            cfa8a398dd202b4f0d94a229e7a6fa534.Width = 0;
            cfa8a398dd202b4f0d94a229e7a6fa534.Height = 0;

            Canvas.SetLeft(cfa8a398dd202b4f0d94a229e7a6fa534, 0);
            Canvas.SetTop(cfa8a398dd202b4f0d94a229e7a6fa534, 0);

            cac836076f4217ee2b81e8befefd705cf = 0;

            // A flag set here returns after the box is reset but before any object is tested.
            if (c4bbbb6abe00c73f3fce18d99e709211b) return;

            // Both sides must be under 100 to skip, so a box that is wide but flat still selects.
            if (boundaryBoxSize.Width < 100)
                if (boundaryBoxSize.Height < 100)
                    return;

            foreach (var item in _thumbAndSpeedObj)
            {
                Thumb c = item.Key;

                Point P1, P2, P3, P4;
                CoorXDragSelecting(c1de5d375eeb76349a0078a862188cfa8, cba873e9027b09f57aba851c05b75d1df, c, out P1, out P2, out P3, out P4);

                if (IsObjectInside(P1, P2, P3, P4, boundaryBoxLocation, boundaryBoxSize))
                {
                    item.Value.showSizeChrome();

                    c59ec4be7ee7caa04f6ebc4d6830c6c23.Add(c);

                    // Called again for each match on the same growing list and not awaited; each
                    // call only adds thumbs that the list lacks.
                    _ = AddRefPointersOfCollectionElementsAsync(c59ec4be7ee7caa04f6ebc4d6830c6c23);

                    cac836076f4217ee2b81e8befefd705cf++;
                }
            }

            // Shows whether this pass selected anything; the counter was reset to 0 above, so
            // older selections do not count.
            if (cac836076f4217ee2b81e8befefd705cf > 0)
            {
                cb265d4713d9a64053fa5eeca6072bdcb = true;
                return;
            }

            cb265d4713d9a64053fa5eeca6072bdcb = false;
        }

        private void CoorXDragSelecting(double refPointToFreePointDistanceCoorX, double refPointToFreePointDistanceCoorY, Thumb thumb, out Point p1, out Point p2, out Point p3, out Point p4)
        {
            // Despite its name this is the centre of the thumb, the point the corners are rotated
            // about.
            Point topLeftPoint = new Point(Canvas.GetLeft(thumb) + thumb.ActualWidth / 2,
             Canvas.GetTop(thumb) + thumb.ActualHeight / 2);

            // Corners are built relative to the centre and pulled inward by the two offsets, so an
            // object counts as inside even when its outer margin is outside the box.
            p1 = new Point(0 - thumb.ActualWidth / 2 + refPointToFreePointDistanceCoorX,
                0 - thumb.ActualHeight / 2 + refPointToFreePointDistanceCoorY);

            p2 = new Point(thumb.ActualWidth / 2 - refPointToFreePointDistanceCoorX,
                0 - thumb.ActualHeight / 2 + refPointToFreePointDistanceCoorY);

            p3 = new Point(0 - thumb.ActualWidth / 2 + refPointToFreePointDistanceCoorX,
                thumb.ActualHeight / 2 - refPointToFreePointDistanceCoorY);

            p4 = new Point(thumb.ActualWidth / 2 - refPointToFreePointDistanceCoorX,
                thumb.ActualHeight / 2 - refPointToFreePointDistanceCoorY);


            // The render transform has to be a RotateTransform; any other type, or none, leaves rt
            // null and throws on the next line.
            RotateTransform rt = thumb.RenderTransform as RotateTransform;

            double angle = to360Angle(rt.Angle);
            p1 = RotatePoint(angle, p1);
            p2 = RotatePoint(angle, p2);
            p3 = RotatePoint(angle, p3);
            p4 = RotatePoint(angle, p4);

            // Moves the rotated corners back from centre-relative to canvas coordinates.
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
        /// True only if all four corners lie in the box; returns false at the first corner outside.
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
        /// Every object in the graph must be marked serializable or Serialize throws.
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
        /// Copies only what Json.NET serializes by default; non-public state is lost.
        /// </summary>
        public static T JsonDeepCopy<T>(T other)
        {

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(
                Newtonsoft.Json.JsonConvert.SerializeObject(other));
        }

        public static T XamlDeepCopy<T>(T source)
        {
            // XamlWriter cannot save null, so null returns the default value.
            if (source == null)
                return default(T);

            using (var ms = new StringReader(XamlWriter.Save(source)))
            using (var reader = System.Xml.XmlReader.Create(ms))
                return (T)XamlReader.Load(reader);
        }

        private async Task AddRefPointersOfCollectionElementsAsync(List<Thumb> e)
        {
            HashSet<ArrowPolyline> headReferenceLines = new HashSet<ArrowPolyline>();

            foreach (var t in e)
            {
                headReferenceLines.UnionWith(cc86cf776e72f09fbc1b57a84212c44f7.Where(v => v.ParentTextBlockText == t.Name).ToHashSet());
            }

            // Takes lines whose head is attached to nothing, or to an object outside the list, and
            // adds each line's parent thumb to the list if it is not there yet.
            foreach (ArrowPolyline sv in headReferenceLines.Where(v => v.HeadAttachedSpeedObjName == null || !e.Select(s => s.Name).Contains(v.HeadAttachedSpeedObjName)))
            {
                // First() throws if no thumb carries the line's parent name.
                Thumb thumbForSv = c81f0c0b789cd5e4264033810ae3bbcfb.Where(t => t.Name == sv.ParentTextBlockText).First();

                {
                    if (!e.Contains(thumbForSv))
                        e.Add(thumbForSv);
                }

               
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
        }

        private double CoorXAngle(double x1, double y1, double x2, double y2)
        {
            double angle;

            // A vertical line has no slope, so it is set directly: 90 when y grows downward on
            // screen, else 270, including when both points are equal.
            if (x2 - x1 == 0)
            {
                if (y2 > y1) angle = 90; else angle = 270;
            }
            else
            {
                // Converts the slope to degrees (57.2957... is 180/π); Atan only returns -90..90,
                // so the quadrant is repaired below.
                angle = Math.Atan((double)(y2 - y1) /
                   (double)(x2 - x1)) * 57.29577951308232;

                // Any leftward or upward step adds 180; the next test takes 180 back off for the
                // right-and-up case, so that case ends negative and is wrapped by +360. Example:
                // dx=1, dy=-1 gives -45, then 135, then -45, then 315.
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

        private TrueLineConnectionPoint HeadReferenceLineAngleAndConnectionPointForSpeedObj(string speedObjName, Point collidingPointLocation, bool isHead)
        {
            TrueLineConnectionPoint m = new TrueLineConnectionPoint();

            Thumb P1 = c81f0c0b789cd5e4264033810ae3bbcfb.Where(v => v.Name == speedObjName).First();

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

            // These four tests are exact double comparisons against the object's edges. More than
            // one can match, at a corner, and the last match decides the quarter and offset; if
            // none match, those keep their defaults.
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

            // The angle and location come from fields, not from the geometry above; the location
            // is shifted by 10 on both axes.
            if (isHead)
            {
                m.angle = c8ee5a51aa5ff26d858c3bf14260efa69;

                m.locationForCause = cdb297da6ee9e98f26817250b32f27e6b;

                m.locationForCause.X += 10;
                m.locationForCause.Y += 10;

                tv = true;

                P3.Add("截取refLine.P1点和SpeedObj的距离");
            }
            else
            {
                m.angle = ca0790738bef3ddd6c8fc4912226993f7;

                m.locationForCause = c7719dbb5834d2009bf8d05c380df625d;

                m.locationForCause.X += 10;
                m.locationForCause.Y += 10;

                tv = true;

                P3.Add("截取refLine.P2点和SpeedObj的距离");
            }

            SpeedCsl.WriteLine($"方法 RefLineAngleAndConnectionPointForSpeedObj, speedObjThumb.Name = {P1.Name}, 结果 = {tv}, 原因： {String.Join("、", P3)}");

            return m;
        }

        /// <summary>
        /// Inside means at least p in from every edge of the thumb; a negative p widens the area
        /// instead.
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

        internal void LoadWindlows()
        {
            // One viewer window is created and reused on later calls.
            if (cb31883d058ae3c9973de3ba99ea02710 == null)
            {
                cb31883d058ae3c9973de3ba99ea02710 = new frmImageView();

            }

            cb31883d058ae3c9973de3ba99ea02710.Show();

            // Topmost is set after Show so the viewer stays above other windows.
            cb31883d058ae3c9973de3ba99ea02710.Topmost = true;
        }
    }
}
