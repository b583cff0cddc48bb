/*
 * Draws a reference line between two thumbs on mainCanvas and links the slave shape to its parent
 * entities. DrawRefLine finds both thumbs by name and builds a visible arrow polyline with a
 * matching, nearly transparent wide back line for clicking. It adds marker shapes, registers
 * everything in the canvas's line and shape lists, then refreshes and rearranges the lines. It
 * also stores the thumb IDs in _parentThumbID and _slaveThumbID, and AnchoringShape later reads
 * _slaveThumbID, so it depends on DrawRefLine having run first.
 */
namespace YellowUI {
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Resources;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using static YellowLib.SpeedCsl;
    using Microsoft.Win32;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl {

        /// <summary>
        /// The second '_'-separated segment of the Id becomes the suffix of the marker shape names,
        /// so an Id without '_' throws IndexOutOfRangeException here.
        /// </summary>
        private async void DrawRefLine(RefLine refLine) {
            string lineNo = refLine.Id.Split('_')[1];
            ArrowPolyline line = new ArrowPolyline();
            ArrowPolyline backLine = new ArrowPolyline();
            line.refLineType = refLine.refLineType;
            // Dot and DashDot get dash patterns measured in stroke thicknesses; Solid and any
            // other value keep the default continuous stroke.
            switch (refLine.refLineType) {
                case RefLineType.Dot:
                    line.StrokeDashArray = new DoubleCollection() { 2, 4 };
                    break;
                case RefLineType.DashDot:
                    line.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                    break;
                case RefLineType.Solid:
                    break;
            }
            line.Stroke = new SolidColorBrush(canvasStyle.LineStroke);
            // Alpha 1 of 255 makes the 15-px back line practically invisible while its non-null
            // brush still receives mouse hits, so a thin line gets a wide click target.
            backLine.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            backLine.StrokeThickness = 15;
            line.Name = refLine.Id;
            line.RefLineName = refLine.RefLineName;
            line.refLine.RefLineName = refLine.RefLineName;
            backLine.Name = refLine.Id.Replace(SlSl, BackSl);
            backLine.Cursor = Cursors.Hand;
            line.Cursor = Cursors.Hand;
            line.ArrowEnds = ArrowEnds.Both;
            mainCanvas.Children.Add(line);
            mainCanvas.Children.Add(backLine);
            // The back line sits below the visible line (-99999 vs -9999), so clicks on the line
            // itself reach the line's handler first.
            Panel.SetZIndex(line, -9999);
            Panel.SetZIndex(backLine, -99999);
            line.ParentThumbID = refLine.ParentThumbID;
            line.SlaveThumbID = refLine.SlaveThumbID;
            // These shared fields keep the IDs of the most recently drawn line, which
            // AnchoringShape reads afterwards.
            _parentThumbID = refLine.ParentThumbID;
            _slaveThumbID = refLine.SlaveThumbID;
            line.MouseLeftButtonDown += RefLine_PreviewMouseLeftButtonDown;
            backLine.MouseLeftButtonDown += RefBackline_MouseLeftButtonDown;

            // First() throws InvalidOperationException when no thumb has the given name.
            Thumb parentThumb = thumbs.Where(x => x.Name == _parentThumbID).First();
            Thumb slaveThumb = thumbs.Where(x => x.Name == _slaveThumbID).First();
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.DrawRefLine() parent thumb : " + parentThumb.Name);
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.DrawRefLine() slave thumb : " + slaveThumb.Name);

            List<string> shapeNames = new List<string>();
            foreach (SpeedObj shape in slaveShapes) {
                shapeNames.Add(shape.Name);
            }
            YellowLib.SpeedCsl.WriteLine(string.Join(Environment.NewLine, shapeNames));

            _currentRefLine = line;
            line.KeyPairList = refLine.KeyPairList;
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.DrawRefLine() key pairs : " + line.KeyPairList.Count.ToString());

            // Centers are in canvas coordinates; Canvas.GetLeft/GetTop return NaN for a thumb
            // whose position was never set.
            Point parentCenter = new Point(Canvas.GetLeft(parentThumb) + parentThumb.Width / 2, Canvas.GetTop(parentThumb) + parentThumb.Height / 2);
            Point slaveCenter = new Point(Canvas.GetLeft(slaveThumb) + slaveThumb.Width / 2, Canvas.GetTop(slaveThumb) + slaveThumb.Height / 2);
            // Both branches give the average of the two X values, for example 100 and 300 give
            // 200, where the vertical segment of the route sits.
            double midX = 0;
            if (parentCenter.X < slaveCenter.X) {
                midX = parentCenter.X + (slaveCenter.X - parentCenter.X) / 2;
            } else {
                midX = slaveCenter.X + (parentCenter.X - slaveCenter.X) / 2;
            }
            // These points are offsets inside each thumb (half its size), not canvas positions.
            line.ParentPoint = new Point(parentThumb.Width / 2, parentThumb.Height / 2);
            line.SlavePoint = new Point(slaveThumb.Width / 2, slaveThumb.Height / 2);

            // A thumb that references itself gets four copies of its center, so the polyline
            // collapses to a point and the SelfLine pair below draws the visible loop instead.
            if (parentThumb.Name == slaveThumb.Name) {
                line.Points.Add(parentCenter);
                line.Points.Add(parentCenter);
                line.Points.Add(parentCenter);
                line.Points.Add(parentCenter);
                // The back line copies the same points so its hit area follows the visible route.
                backLine.Points.Add(line.Points[0]);
                backLine.Points.Add(line.Points[1]);
                backLine.Points.Add(line.Points[2]);
                backLine.Points.Add(line.Points[3]);

                SelfLine selfLine = new SelfLine();
                selfLine.ParentThumbName = parentThumb.Name;
                selfLine.Name = line.Name.Replace(LineSl, SelfSl);
                selfLine.Stroke = new SolidColorBrush(canvasStyle.LineStroke);
                selfLine.StrokeThickness = _refLineStrokeThinkess;
                selfLine.StrokeDashArray = new DoubleCollection() { 2, 4 };
                selfLine.Cursor = Cursors.Hand;
                selfLine.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                selfLines.Add(selfLine);
                mainCanvas.Children.Add(selfLine);

                SelfLine backSelfLine = new SelfLine();
                backSelfLine.ParentThumbName = parentThumb.Name;
                backSelfLine.Name = line.Name.Replace(LineSl, BackSelfSl);
                backSelfLine.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                backSelfLine.StrokeThickness = 15;
                backSelfLine.Cursor = Cursors.Hand;
                backSelfLine.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                selfLines.Add(backSelfLine);
                mainCanvas.Children.Add(backSelfLine);
                // Only the back self line is pushed behind other elements; the dotted self line
                // keeps the default z-order.
                Panel.SetZIndex(backSelfLine, -9999);
            } else {
                // A four-point elbow route: horizontal from the parent center to midX, vertical to
                // the slave's Y, then horizontal to the slave center.
                line.Points.Add(parentCenter);
                line.Points.Add(new Point(midX, parentCenter.Y));
                line.Points.Add(new Point(midX, slaveCenter.Y));
                line.Points.Add(slaveCenter);
                backLine.Points.Add(line.Points[0]);
                backLine.Points.Add(line.Points[1]);
                backLine.Points.Add(line.Points[2]);
                backLine.Points.Add(line.Points[3]);
            }
            line.Stroke = new SolidColorBrush(canvasStyle.LineStroke);
            line.StrokeThickness = _refLineStrokeThinkess;
            refLines.Add(line);
            refBackLines.Add(backLine);
            // With any non-default design style the polylines stay collapsed, but the parent and
            // slave marker shapes are still created and shown.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Default) {
                line.Visibility = Visibility.Collapsed;
                backLine.Visibility = Visibility.Collapsed;
            }

            // Marker names share the lineNo suffix, which ties them to this line.
            RefLineParentShape parentShape = new RefLineParentShape();
            parentShape.Name = ParentShapeSl + lineNo;
            parentShape.Width = 50;
            parentShape.Height = 50;
            parentShape.Stroke = new SolidColorBrush(canvasStyle.LineStroke);
            parentShape.StrokeThickness = _refLineStrokeThinkess;
            refLineParentShapes.Add(parentShape);
            mainCanvas.Children.Add(parentShape);
            Panel.SetZIndex(parentShape, -9999);

            RefLineSlaveShape slaveShape = new RefLineSlaveShape();
            slaveShape.Name = SlaveShapeSl + lineNo;
            slaveShape.Width = 20;
            slaveShape.Height = 12;
            slaveShape.Stroke = new SolidColorBrush(canvasStyle.LineStroke);
            slaveShape.StrokeThickness = _refLineStrokeThinkess;
            refLineSlaveShapes.Add(slaveShape);
            mainCanvas.Children.Add(slaveShape);
            Panel.SetZIndex(slaveShape, -9999);

            // Invoking an empty delegate at Render priority blocks until queued work at that
            // priority or higher has run, so layout is current before RefreshRefLine.
            if (!_suppressRender) {
                line.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
            }
            RefreshRefLine(line);
            _isDrawing = false;
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.DrawRefLine() key pairs after : " + line.KeyPairList.Count.ToString());
            // Send is the highest priority, so RefreshCanvas runs synchronously before the method
            // continues.
            Dispatcher.Invoke(DispatcherPriority.Send, new Action(RefreshCanvas));
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.DrawRefLine() key pairs after : " + line.KeyPairList.Count.ToString());
            _edited = true;
            // The 100 ms pause returns control to the dispatcher so the canvas can render before
            // the lines are arranged and the marker shapes are updated.
            await Task.Delay(100);
            ArrangeRefLines();
            UpdateRefLineShapes();
        }

        /// <summary>
        /// Builds the slave shape's name from _slaveThumbID by replacing parentinstancename with
        /// parentshapename, then passes that shape's parent entities to its inserted ucEntity.
        /// </summary>
        private async Task AnchoringShape() {
            YellowLib.SpeedCsl.WriteLine("SpeedCanvas.AnchoringShape() [rectangle Shape.AddHandle()]step 1");
            try {
                ObservableCollection<Entity> parentEntityList = this.getParentEntityList(_slaveThumbID.Replace(parentinstancename, parentshapename));
                // First() throws if no slave shape has that name, and the cast throws if
                // InsertedObject is not a ucEntity; both land in the catch below.
                var ss = (YellowUI.objects.ucEntity)slaveShapes.Where<SpeedObj>((item) => item.Name == _slaveThumbID.Replace(parentinstancename, parentshapename))
                    .First<SpeedObj>().InsertedObject;
                // Any exception from the lookup, the cast or AddParentEntities is caught and
                // ignored, so the method completes quietly without anchoring.
                await ss.AddParentEntities(parentEntityList);
            } catch {

            }
        } //  AnchoringShape()
    } // SpeedCanvas class
} //namespace
