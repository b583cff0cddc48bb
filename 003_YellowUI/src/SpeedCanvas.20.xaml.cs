/*
 * Applies one drag-delta step from a resize grip on the layout canvas. When no object type is set
 * and the canvas is not bound to data, it first shifts the dragged thumb and the other grips
 * together. It then resizes the dragged thumb, and the other grips with it, along their rotated
 * axes according to the drag alignments. For a text-to-speech object it redraws the red link line,
 * and after that it resizes the canvas and awaits a refresh of the grip parameters. The work runs
 * on shared instance fields, and each call cancels the token of the call before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using YellowLib;

namespace YellowUI
{
    /// <summary>
    /// Interaction logic for SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Runs once per drag-delta event. Every distance it applies is built from e's horizontal
        /// and vertical changes, the dragged thumb's rotation in lineAngleRadian, and the
        /// RenderTransformOrigin or xCentorCalaculator factors. Other grips in gripUIElement are
        /// moved and sized to match, each using its own RotateTransform angle. Nothing is returned;
        /// all effects land on canvas elements and on instance fields.
        /// </summary>
        private async Task resizeThumb_DragDeltaTask(DragDeltaEventArgs e)
        {
            // Cancelling the previous source and making a new one lets the IsCancellationRequested
            // checks below stop this call once a newer call has replaced the source. This happens
            // before the skip check, so even a skipped event cancels the call before it.
            cancelSim.Cancel();
            cancelSim = new CancellationTokenSource();
            var cancelToken = cancelSim.Token;

            // These scratch fields are shared by every call, so they are cleared first and no
            // values from an earlier delta leak into this one.
            this.currentHeightChange = 0;
            this.currentWidthChange = 0;
            this._edited = true;
            this.shouldChangeThumbXPosition = false;
            this.shouldChangeThumbYPosition = false;

            this.thumbMoveWithRotateGroup = false;

            this.thumbXInCanvas = 0;
            this.thumbYInCanvas = 0;
            this.logicalXChange = 0;
            this.logicalYChange = 0;
            this.adjustmentDueToGroupVerticalXMove = 0;
            this.adjustmentDueToGroupVerticalYMove = 0;

            // 9999 acts as a "no neighbour found yet" start value for the minimum searches below.
            // It stays 9999 when the dragged thumb is the only grip.
            this.atLeftThumbNeighborXPosition = 9999;
            this.atTopThumbNeighborYPosition = 9999;

            this.thumbNeighXPosInCanvas = 0;
            this.thumbNeighYPosInCanvas = 0;

            this.thumbXInCanvasCurrent = 0;
            this.thumbYInCanvasCurrent = 0;

            // The flag flips on every call, so only every other event does any work. With the flag
            // false, a call sets it true and goes on; the next call sees true, sets it back to
            // false and returns.
            if (skipNextDragDelta)
            {
                skipNextDragDelta = false;
                return;
            }
            skipNextDragDelta = true;
            // The flag has already been set for the next event, so a suspended call still counts
            // in the alternation.
            if (suspendThumbResize)
            {
                return;
            }
            SpeedCsl.WriteLine("" + thumbObjType + "" + canvasDataBounded.ToString());

            // The group move runs only for an untyped object on an unbound canvas. Any exception
            // inside it is swallowed, which leaves whatever positions were already written, and
            // the resize phase still runs afterwards.
            if (thumbObjType == "" && !canvasDataBounded)
            {
                try
                {
                    shouldChangeThumbXPosition = false;
                    shouldChangeThumbYPosition = false;
                    thumbXInCanvas = (double)Canvas.GetLeft(draggedThumb);
                    thumbYInCanvas = (double)Canvas.GetTop(draggedThumb);

                    atLeftThumbNeighborXPosition = 9999;
                    atTopThumbNeighborYPosition = 9999;

                    // Finds the smallest left and the smallest top among all grips except the one
                    // being dragged, matching them by Name.
                    var madeThumbNeighborsFilter = gripUIElement.Where(tobj => tobj.Name != draggedThumb.Name);
                    foreach (var singleThumbNeigh in madeThumbNeighborsFilter.ToList())
                    {
                        thumbNeighXPosInCanvas = (double)Canvas.GetLeft(singleThumbNeigh);
                        thumbNeighYPosInCanvas = (double)Canvas.GetTop(singleThumbNeigh);
                        if (atLeftThumbNeighborXPosition > thumbNeighXPosInCanvas)
                        {
                            atLeftThumbNeighborXPosition = thumbNeighXPosInCanvas;
                        }
                        if (atTopThumbNeighborYPosition > thumbNeighYPosInCanvas)
                        {
                            atTopThumbNeighborYPosition = thumbNeighYPosInCanvas;
                        }
                    }

                    thumbMoveWithRotateGroup = false;
                    // Slow mode starts when the thumb is within 10 units of the left or top edge
                    // and the drag moves further left or up. The delta is then divided by 70; for
                    // example, a HorizontalChange of -35 becomes -0.5.
                    if (thumbXInCanvas <= 10 || thumbYInCanvas <= 10)
                    {
                        if ((e.HorizontalChange < 0) || (e.VerticalChange < 0))
                        {
                            thumbMoveWithRotateGroup = true;
                        }
                    }
                    horizontalVerticalChangeCorrected = new Point(0, 0);
                    dragDataWithAngle = new Point(0, 0);
                    // dragDataWithAngle keeps the scaled delta before transformation.
                    // horizontalVerticalChangeCorrected is transformed next.
                    if (thumbMoveWithRotateGroup)
                    {
                        horizontalVerticalChangeCorrected = new Point(e.HorizontalChange / 70, e.VerticalChange / 70);
                        dragDataWithAngle = new Point(e.HorizontalChange / 70, e.VerticalChange / 70);
                    }
                    else
                    {
                        horizontalVerticalChangeCorrected = new Point(e.HorizontalChange, e.VerticalChange);
                        dragDataWithAngle = new Point(e.HorizontalChange, e.VerticalChange);
                    }

                    // The delta is mapped through DynamicCoordinatesTransform before it is added
                    // to the canvas position. The thumb therefore moves by the transformed amount,
                    // not the raw mouse delta.
                    horizontalVerticalChangeCorrected = DynamicCoordinatesTransform.Transform(horizontalVerticalChangeCorrected);

                    logicalXChange = thumbXInCanvas + horizontalVerticalChangeCorrected.X;
                    logicalYChange = thumbYInCanvas + horizontalVerticalChangeCorrected.Y;
                    // Both flags were set false at the start of this branch, so these checks
                    // change nothing and both SetLeft and SetTop below are applied.
                    if (shouldChangeThumbXPosition)
                    {
                        if (horizontalVerticalChangeCorrected.X > 0)
                        {
                            shouldChangeThumbXPosition = false;
                        }
                    }
                    if (shouldChangeThumbYPosition)
                    {
                        if (horizontalVerticalChangeCorrected.Y > 0)
                        {
                            shouldChangeThumbYPosition = false;
                        }
                    }
                    if (!shouldChangeThumbXPosition)
                    {
                        Canvas.SetLeft(draggedThumb, logicalXChange);
                    }
                    if (!shouldChangeThumbYPosition)
                    {
                        Canvas.SetTop(draggedThumb, logicalYChange);
                    }
                    // Because both positions were written, each adjustment equals the transformed
                    // delta. Every other grip is shifted by that same amount.
                    adjustmentDueToGroupVerticalYMove = logicalYChange - thumbYInCanvas;
                    adjustmentDueToGroupVerticalXMove = logicalXChange - thumbXInCanvas;

                    foreach (Thumb item in gripUIElement)
                    {
                        if (item.Name != draggedThumb.Name)
                        {
                            thumbXInCanvasCurrent = (double)Canvas.GetLeft(item) + adjustmentDueToGroupVerticalXMove;
                            thumbYInCanvasCurrent = (double)Canvas.GetTop(item) + adjustmentDueToGroupVerticalYMove;
                            // Other grips are held at least 10 units from the top-left edge. For
                            // example, a left of 12 with an adjustment of -5 gives 7, which is
                            // raised to 10.
                            if (thumbXInCanvasCurrent < 10)
                            {
                                thumbXInCanvasCurrent = 10;
                            }
                            if (thumbYInCanvasCurrent < 10)
                            {
                                thumbYInCanvasCurrent = 10;
                            }
                            Canvas.SetLeft(item, thumbXInCanvasCurrent);
                            Canvas.SetTop(item, thumbYInCanvasCurrent);
                        }
                    }
                    // Arrows move only when there is more than one grip and slow mode is off. They
                    // use the raw e deltas, not the transformed ones. Each arrow needs at least
                    // four points; if one has fewer, the exception ends the group move through the
                    // catch below.
                    if (gripUIElement.Count > 1)
                    {
                        foreach (ArrowPolyline arrow in multiThumbPolyLine)
                        {
                            if (!(thumbMoveWithRotateGroup))
                            {
                                arrow.Points[0] = new Point(arrow.Points[0].X + e.HorizontalChange, arrow.Points[0].Y + e.VerticalChange);
                                arrow.Points[1] = new Point(arrow.Points[1].X + e.HorizontalChange, arrow.Points[1].Y + e.VerticalChange);
                                arrow.Points[2] = new Point(arrow.Points[2].X + e.HorizontalChange, arrow.Points[2].Y + e.VerticalChange);
                                arrow.Points[3] = new Point(arrow.Points[3].X + e.HorizontalChange, arrow.Points[3].Y + e.VerticalChange);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // do nothing
                }
            }
            // Stops here if a newer call has cancelled this call's token, before any resizing
            // starts.
            if (cancelToken.IsCancellationRequested) return;
            switch (dragAlignVertical)
            {
                case VerticalAlignment.Top:
                    // Top edge: the change is capped at ActualHeight minus MinHeight. The top
                    // moves by change·cos plus origin.Y·change·(1−cos), and the left by
                    // change·sin·(1−origin.Y). At angle 0 with VerticalChange 5, top goes down 5
                    // and height shrinks 5, so the bottom edge stays put.
                    currentHeightChange = Math.Min(e.VerticalChange, draggedThumb.ActualHeight - draggedThumb.MinHeight);

                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) + (currentHeightChange * Math.Cos(-lineAngleRadian)));
                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) + (draggedThumb.RenderTransformOrigin.Y * currentHeightChange * (1 - Math.Cos(-lineAngleRadian))));

                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) + (currentHeightChange * Math.Sin(-lineAngleRadian)));
                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) - (draggedThumb.RenderTransformOrigin.Y * currentHeightChange * Math.Sin(-lineAngleRadian)));

                    try
                    {
                        // Line objects are held at lineHeightMinimum and all other types at
                        // thumbHeightMinimum. If looking up the thumb object throws, the height
                        // falls back to 10.
                        if (getThumbObject((Thumb)draggedThumb).objType == SpeedObjType.Line)
                        {
                            if ((draggedThumb.Height - currentHeightChange) < lineHeightMinimum)
                            {
                                draggedThumb.Height = lineHeightMinimum;
                            }
                            else
                            {
                                draggedThumb.Height -= currentHeightChange;
                            }
                        }
                        else if ((draggedThumb.Height - currentHeightChange) < thumbHeightMinimum)
                        {
                            draggedThumb.Height = thumbHeightMinimum;
                        }
                        else
                        {
                            draggedThumb.Height -= currentHeightChange;
                        }
                    }
                    catch
                    {
                        draggedThumb.Height = 10;
                    }

                    // Each other grip gets the same top-edge step using its own rotation angle.
                    // Its height is reduced with no minimum applied.
                    foreach (Thumb item in gripUIElement)
                    {
                        if (item.Name != draggedThumb.Name)
                        {
                            double itemAngleRadian;
                            currentRotationItem = item.RenderTransform as RotateTransform;
                            if (currentRotationItem != null)
                            {
                                itemAngleRadian = currentRotationItem.Angle * Math.PI / 180.0;
                            }
                            else
                            {
                                itemAngleRadian = 0.0;
                            }
                            currentHeightChange = Math.Min(e.VerticalChange, item.ActualHeight - item.MinHeight);
                            Canvas.SetTop(item, Canvas.GetTop(item) + (currentHeightChange * Math.Cos(-itemAngleRadian)));
                            Canvas.SetTop(item, Canvas.GetTop(item) + (item.RenderTransformOrigin.Y * currentHeightChange * (1 - Math.Cos(-itemAngleRadian))));

                            Canvas.SetLeft(item, Canvas.GetLeft(item) + (currentHeightChange * Math.Sin(-itemAngleRadian)));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) - (item.RenderTransformOrigin.Y * currentHeightChange * Math.Sin(-itemAngleRadian)));
                            item.Height -= currentHeightChange;
                        }
                    }
                    break;
                case VerticalAlignment.Bottom:
                    // The Min result is overwritten on the next line. The Bottom case treats
                    // -VerticalChange as a running total and applies only the difference from the
                    // last one stored in deltaY. For example, with deltaY 3 and VerticalChange -8,
                    // the change is 8−3=5, the height drops by 5, and deltaY becomes 8.
                    currentHeightChange = Math.Min(-e.VerticalChange, draggedThumb.ActualHeight - draggedThumb.MinHeight);
                    currentHeightChange = -e.VerticalChange - deltaY;
                    deltaY = -e.VerticalChange;

                    // Only the origin-weighted correction moves the thumb here. At angle 0 it is
                    // zero, so the top stays fixed while the height changes.
                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) + (draggedThumb.RenderTransformOrigin.Y * currentHeightChange * (1 - Math.Cos(-lineAngleRadian))));

                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) + (currentHeightChange * draggedThumb.RenderTransformOrigin.Y * -Math.Sin(-lineAngleRadian)));

                    try
                    {
                        if (getThumbObject((Thumb)draggedThumb).objType == SpeedObjType.Line)
                        {
                            if ((draggedThumb.Height - currentHeightChange) < lineHeightMinimum)
                            {
                                draggedThumb.Height = lineHeightMinimum;
                            }
                            else
                            {
                                draggedThumb.Height -= currentHeightChange;
                            }
                        }
                        else if ((draggedThumb.Height - currentHeightChange) < thumbHeightMinimum)
                        {
                            draggedThumb.Height = thumbHeightMinimum;
                        }
                        else
                        {
                            draggedThumb.Height -= currentHeightChange;
                        }
                    }
                    catch
                    {
                        draggedThumb.Height = 10;
                    }

                    foreach (Thumb item in gripUIElement)
                    {
                        if (item.Name != draggedThumb.Name)
                        {
                            double itemAngleRadian;
                            currentRotationItem = item.RenderTransform as RotateTransform;
                            if (currentRotationItem != null)
                            {
                                itemAngleRadian = currentRotationItem.Angle * Math.PI / 180.0;
                            }
                            else
                            {
                                itemAngleRadian = 0.0;
                            }
                            currentHeightChange = Math.Min(-e.VerticalChange, item.ActualHeight - item.MinHeight);
                            // The per-grip cache must already hold an entry under every other
                            // grip's Name. Each entry stores the last -VerticalChange seen for
                            // that grip, and Remove followed by Add replaces it with this event's
                            // value.
                            currentHeightChange = -e.VerticalChange - (double)cacheChangeAvailableYValue[item.Name];
                            cacheChangeAvailableYValue.Remove(item.Name);
                            cacheChangeAvailableYValue.Add(item.Name, -e.VerticalChange);
                            Canvas.SetTop(item, Canvas.GetTop(item) + (item.RenderTransformOrigin.Y * currentHeightChange * (1 - Math.Cos(-itemAngleRadian))));

                            Canvas.SetLeft(item, Canvas.GetLeft(item) - (currentHeightChange * item.RenderTransformOrigin.Y * Math.Sin(-itemAngleRadian)));
                            try
                            {
                                item.Height -= currentHeightChange;
                            }
                            catch 
                            {
                                item.Height = 10;
                            }
                        }
                    }
                    break;
            }
            if (cancelToken.IsCancellationRequested) return;
            switch (dragAlignHorizontal)
            {
                case HorizontalAlignment.Right:
                    // Right edge: this works like Bottom, with deltaX holding the last
                    // -HorizontalChange. At angle 0, neither Top nor Left moves, so the left edge
                    // stays fixed and only the width changes.
                    currentWidthChange = Math.Min(-e.HorizontalChange, draggedThumb.ActualWidth - draggedThumb.MinWidth);
                    currentWidthChange = -e.HorizontalChange - deltaX;
                    deltaX = -e.HorizontalChange;
                    // The rotation correction on this side is weighted by xCentorCalaculator.X
                    // instead of the thumb's RenderTransformOrigin.X.
                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) - (xCentorCalaculator.X * currentWidthChange * Math.Sin(lineAngleRadian)));
                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) + (currentWidthChange * xCentorCalaculator.X * (1 - Math.Cos(lineAngleRadian))));

                    try
                    {
                        if ((draggedThumb.Width - currentWidthChange) < thumbWidthMinimum)
                        {
                            draggedThumb.Width = thumbWidthMinimum;
                        }
                        else
                        {
                            draggedThumb.Width -= currentWidthChange;
                        }
                    }
                    catch (Exception)
                    {
                        draggedThumb.Width = 20;
                    }

                    foreach (Thumb item in gripUIElement)
                    {
                        // The X cache is read and rewritten for every grip, including the dragged
                        // thumb. Only the other grips are then moved and resized.
                        currentWidthChange = Math.Min(-e.HorizontalChange, item.ActualWidth - item.MinWidth);
                        currentWidthChange = -e.HorizontalChange - (double)cacheChangeAvailableXValue[item.Name];
                        cacheChangeAvailableXValue.Remove(item.Name);
                        cacheChangeAvailableXValue.Add(item.Name, -e.HorizontalChange);

                        if (item.Name != draggedThumb.Name)
                        {
                            double itemAngleRadian;
                            currentRotationItem = item.RenderTransform as RotateTransform;
                            if (currentRotationItem != null)
                            {
                                itemAngleRadian = currentRotationItem.Angle * Math.PI / 180.0;
                            }
                            else
                            {
                                itemAngleRadian = 0.0;
                            }
                            Canvas.SetTop(item, Canvas.GetTop(item) - (xCentorCalaculator.X * currentWidthChange * Math.Sin(itemAngleRadian)));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) + (currentWidthChange * xCentorCalaculator.X * (1 - Math.Cos(itemAngleRadian))));
                            try
                            {
                                // Other grips are held at thumbWidthMinimum here. If setting the
                                // width throws, it falls back to 10, while the dragged thumb's
                                // fallback above is 20.
                                if ((item.Width - currentWidthChange) < thumbWidthMinimum)
                                {
                                    item.Width = thumbWidthMinimum;
                                }
                                else
                                {
                                    item.Width -= currentWidthChange;
                                }
                            }
                            catch
                            {
                                item.Width = 10;
                            }
                        }
                    }
                    break;
                case HorizontalAlignment.Left:
                    // Left edge: the change is capped at ActualWidth minus MinWidth. At angle 0
                    // with HorizontalChange 4, left grows by 4 and width drops by 4, so the right
                    // edge stays fixed. When rotated, Top also shifts by change·sin·(1−origin.X).
                    currentWidthChange = Math.Min(e.HorizontalChange, draggedThumb.ActualWidth - draggedThumb.MinWidth);

                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) + (currentWidthChange * Math.Sin(lineAngleRadian)));
                    Canvas.SetTop(draggedThumb, Canvas.GetTop(draggedThumb) - (draggedThumb.RenderTransformOrigin.X * currentWidthChange * Math.Sin(lineAngleRadian)));

                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) + (currentWidthChange * Math.Cos(lineAngleRadian)));
                    Canvas.SetLeft(draggedThumb, Canvas.GetLeft(draggedThumb) + (draggedThumb.RenderTransformOrigin.X * currentWidthChange * (1 - Math.Cos(lineAngleRadian))));
                    try
                    {
                        if ((draggedThumb.Width - currentWidthChange) < thumbWidthMinimum)
                        {
                            draggedThumb.Width = thumbWidthMinimum;
                        }
                        else
                        {
                            draggedThumb.Width -= currentWidthChange;
                        }
                    }
                    catch (Exception)
                    {
                        draggedThumb.Width = 20;
                    }

                    // Other grips follow the same left-edge step using their own angle. Unlike the
                    // Right case, their width has no minimum or fallback here.
                    foreach (Thumb item in gripUIElement)
                    {
                        if (item.Name != draggedThumb.Name)
                        {
                            currentWidthChange = Math.Min(e.HorizontalChange, item.ActualWidth - item.MinWidth);
                            double itemAngleRadian;
                            currentRotationItem = item.RenderTransform as RotateTransform;
                            if (currentRotationItem != null)
                            {
                                itemAngleRadian = currentRotationItem.Angle * Math.PI / 180.0;
                            }
                            else
                            {
                                itemAngleRadian = 0;
                            }

                            Canvas.SetTop(item, Canvas.GetTop(item) + (currentWidthChange * Math.Sin(itemAngleRadian)));
                            Canvas.SetTop(item, Canvas.GetTop(item) - (item.RenderTransformOrigin.X * currentWidthChange * Math.Sin(itemAngleRadian)));

                            Canvas.SetLeft(item, Canvas.GetLeft(item) + (currentWidthChange * Math.Cos(itemAngleRadian)));
                            Canvas.SetLeft(item, Canvas.GetLeft(item) + (item.RenderTransformOrigin.X * currentWidthChange * (1 - Math.Cos(itemAngleRadian))));
                            item.Width -= currentWidthChange;
                        }
                    }
                    break;
            }
            if (cancelToken.IsCancellationRequested) return;
            // For a text-to-speech object, the TTS line is drawn in red from the dragged thumb's
            // centre to the current mouse position on LayOutCanvas. The centre is taken from Width
            // and Height, not ActualWidth and ActualHeight.
            if (thumbObjType == "TextToSpeech")
            {
                TTS.Stroke = System.Windows.Media.Brushes.Red;
                TTS.StrokeThickness = 1;
                TTS.X1 = Canvas.GetLeft(draggedThumb) + draggedThumb.Width / 2;
                TTS.Y1 = Canvas.GetTop(draggedThumb) + draggedThumb.Height / 2;
                TTS.X2 = Mouse.GetPosition(LayOutCanvas).X;
                TTS.Y2 = Mouse.GetPosition(LayOutCanvas).Y;
            }
            if (cancelToken.IsCancellationRequested) return;
            // Marking the event handled means no further handlers act on this delta.
            e.Handled = true;
            if (cancelToken.IsCancellationRequested) return;
            // The canvas is resized to fit the new thumb positions before the dragged thumb's grip
            // parameters are recomputed asynchronously.
            resizeCanvasByThumbPosition();
            if (cancelToken.IsCancellationRequested) return;
            await getGripParams((Thumb)draggedThumb);
            // The check after the await skips turning guide lines back on when a newer delta
            // arrived during getGripParams.
            if (cancelToken.IsCancellationRequested) return;
            // remove/set ALIGN GUIDES 
            showGuideLines = true;            
        }
	}
}
