/*
 * Repositions one four-point connector between two thumbs on the canvas using the thumbs' current
 * canvas positions, and turns and places the two marker shapes at its start and end thumbs. The
 * start and end thumbs are found by names built from the connector's first and last point pairs.
 * The markers are found by the device token in the shape name and the drawn polyline by the full
 * name. The stored LineShape points are rewritten in place and then copied into the polyline, and
 * the class fields used as scratch state keep this call's values after it returns. When both ends
 * resolve to the same thumb, the connector collapses onto that thumb's center.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using YellowLib;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Steps run in a fixed order. The parent marker is placed from the points as they arrive,
        /// then both ends are snapped to thumb position plus anchor offset and LineOffset is added,
        /// the polyline is updated, and only then is the child marker placed. Reordering changes
        /// which coordinates each marker sees.
        /// </summary>
        private async void MovingP2P_Shape02(LineShape srrArgHomeTypeShape)
        {
            // Only connectors with at most four points are handled; every index below reads
            // Points[0] to Points[3].
            if (srrArgHomeTypeShape.Points.Count > 4)
            {
                return;
            }


            // Thumb names embed the two points of an end segment through Point.ToString, as
            // thumb_{P0}_{P1}. First throws InvalidOperationException when no thumb matches, and
            // since the method is async void that exception is raised on the caller's
            // synchronization context rather than returned.
            vThumbStart = (from vThumb in ArrThumb
                           where vThumb.Name == $"thumb_{srrArgHomeTypeShape.Points[0]}_{srrArgHomeTypeShape.Points[1]}"
                           select vThumb).First();
            vThumbEnd = (from vThumb in ArrThumb
                         where vThumb.Name == $"thumb_{srrArgHomeTypeShape.Points[2]}_{srrArgHomeTypeShape.Points[3]}"
                         select vThumb).First();

            // Thumb positions are read once here, so the self-loop collapse further down uses the
            // positions as of this call.
            l_AutoSaveStartX = Canvas.GetLeft(vThumbStart);
            l_AutoSaveStartY = Canvas.GetTop(vThumbStart);
            l_AutoSaveEndX = Canvas.GetLeft(vThumbEnd);
            l_AutoSaveEndY = Canvas.GetTop(vThumbEnd);

            // The device name is the second underscore-separated token of the shape name; a name
            // with no underscore makes the [1] index throw IndexOutOfRangeException.
            v_DeviceName = srrArgHomeTypeShape.Name.Split('_')[1];
            vRefLineParentShape = (from layers in ArrRefLineParentShape
                                   where layers.Name == v_DeviceName
                                   select layers).First();

            // Parent and child markers share the same device name, and each list must hold a match
            // or First throws.
            vRefLineChildShape = (from layers in ArrRefLineChildShape
                                  where layers.Name == v_DeviceName
                                  select layers).First();

            // The start anchor is the start thumb's top-left corner plus ParentPoint, the
            // connector's attachment offset inside that thumb.
            vSumX = l_AutoSaveStartX + srrArgHomeTypeShape.ParentPoint.X;
            vSumY = l_AutoSaveStartY + srrArgHomeTypeShape.ParentPoint.Y;

            // Outside screen-saver mode ParentPoint is clamped so the anchor stays at least 20
            // units inside the thumb's right and bottom edges. The clamp is written back into the
            // shape, so it persists. Example: a thumb 100 wide at left 40 with ParentPoint.X 95
            // ends with ParentPoint.X 80 and vSumX 120. Only the upper bound is checked.
            if (m_bScreenSaver == false)
            {
                if (srrArgHomeTypeShape.ParentPoint.X > vThumbStart.Width - 20)
                {
                    srrArgHomeTypeShape.ParentPoint.X = vThumbStart.Width - 20;
                    vSumX = (l_AutoSaveStartX + srrArgHomeTypeShape.ParentPoint.X);
                }

                if (srrArgHomeTypeShape.ParentPoint.Y > vThumbStart.Height - 20)
                {
                    srrArgHomeTypeShape.ParentPoint.Y = vThumbStart.Height - 20;
                    vSumY = (l_AutoSaveStartY + srrArgHomeTypeShape.ParentPoint.Y);
                }
            }

            // A connector whose two ends resolve to the same thumb is a self-loop. Its parent
            // marker goes to the thumb's center, taken from the end thumb's saved position, which
            // here is the same thumb.
            if (vThumbStart.Name == vThumbEnd.Name)
            {
                Canvas.SetLeft(vRefLineParentShape, l_AutoSaveEndX + (vThumbStart.ActualWidth / 2));
                Canvas.SetTop(vRefLineParentShape, l_AutoSaveEndY + (vThumbStart.ActualHeight / 2));
            }
            else if (!IsPointInThumb(vThumbStart, srrArgHomeTypeShape.Points[1])) // Equal (Height)
            {
                // The marker follows the first segment that leaves the start thumb, tested in
                // order: 0-1 here, then 1-2, then 2-3. WPF angles run clockwise, so a segment
                // running right gives -90 and one running left gives +90, while a downward segment
                // gives 0 and an upward one 180.
                if (srrArgHomeTypeShape.Points[0].Y == srrArgHomeTypeShape.Points[1].Y)
                {
                    if (srrArgHomeTypeShape.Points[0].X <= srrArgHomeTypeShape.Points[1].X)
                    {
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineParentShape, (Canvas.GetLeft(vThumbStart)) + vThumbStart.Width);
                        Canvas.SetTop(vRefLineParentShape, (vSumY) + (vRefLineParentShape.Height / 4));
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineParentShape, (Canvas.GetLeft(vThumbStart)));
                        Canvas.SetTop(vRefLineParentShape, (vSumY) - (vRefLineParentShape.Height / 4));
                    }
                }
                else if (srrArgHomeTypeShape.Points[0].Y <= srrArgHomeTypeShape.Points[1].Y)
                {
                    // Segments that are not horizontal are treated as vertical; Points[0].Y at or
                    // above Points[1].Y on screen means the segment runs down.
                    TransformParent = new RotateTransform(0); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;
                    Canvas.SetLeft(vRefLineParentShape, (Canvas.GetLeft(vThumbStart)));
                    Canvas.SetTop(vRefLineParentShape, (vSumY) + vThumbStart.Height + (vRefLineParentShape.Height));
                }
                else
                {
                    // Only the rotation changes in this case; the marker keeps the left and top it
                    // had before.
                    TransformParent = new RotateTransform(180); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;
                }
            }
            else if (!IsPointInThumb(vThumbStart, srrArgHomeTypeShape.Points[2])) // Equal (Width)
            {
                // Points[1] lies inside the start thumb, so segment 1-2 decides the direction.
                if (srrArgHomeTypeShape.Points[1].Y == srrArgHomeTypeShape.Points[2].Y)
                {
                    if (srrArgHomeTypeShape.Points[1].X <= srrArgHomeTypeShape.Points[2].X)
                    {
                        // For a horizontal 1-2 segment only the rotation is set, and the marker's
                        // position is left unchanged.
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                    }
                }
                else if (srrArgHomeTypeShape.Points[1].Y <= srrArgHomeTypeShape.Points[2].Y)
                {
                    TransformParent = new RotateTransform(0); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;

                    // The marker is shifted a quarter of its width from the segment's X, and set
                    // just below the thumb's bottom edge, or at its top edge when rotated 180.
                    Canvas.SetLeft(vRefLineParentShape, (srrArgHomeTypeShape.Points[1].X - vRefLineParentShape.Width / 4));
                    Canvas.SetTop(vRefLineParentShape, (Canvas.GetTop(vThumbStart)) + vThumbStart.Height);
                }
                else
                {
                    TransformParent = new RotateTransform(180); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineParentShape, (srrArgHomeTypeShape.Points[1].X + vRefLineParentShape.Width / 4));
                    Canvas.SetTop(vRefLineParentShape, (Canvas.GetTop(vThumbStart)));
                }
            }
            else
            {
                // Points[1] and Points[2] both lie inside the start thumb, so the last segment 2-3
                // decides.
                if (srrArgHomeTypeShape.Points[2].Y == srrArgHomeTypeShape.Points[3].Y)
                {
                    if (srrArgHomeTypeShape.Points[2].X <= srrArgHomeTypeShape.Points[3].X)
                    {
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                        // Horizontal markers here sit 10 units past the thumb's right edge, or 10
                        // units left of its left edge for +90.
                        Canvas.SetLeft(vRefLineParentShape, (Canvas.GetLeft(vThumbStart)) + vThumbStart.Width + 10);
                        Canvas.SetTop(vRefLineParentShape, srrArgHomeTypeShape.Points[3].Y + (vRefLineParentShape.Height / 4));
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineParentShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineParentShape, (Canvas.GetLeft(vThumbStart)) - 10);
                        Canvas.SetTop(vRefLineParentShape, srrArgHomeTypeShape.Points[3].Y - (vRefLineParentShape.Height) / 4);
                    }
                }
                else if (srrArgHomeTypeShape.Points[2].Y <= srrArgHomeTypeShape.Points[3].Y)
                {
                    TransformParent = new RotateTransform(0); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineParentShape, srrArgHomeTypeShape.Points[2].X - (vRefLineParentShape.Width / 4));
                    Canvas.SetTop(vRefLineParentShape, (Canvas.GetTop(vThumbStart)) + vThumbStart.Height);
                }
                else
                {
                    TransformParent = new RotateTransform(180); //rotate us by ? turns

                    vRefLineParentShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineParentShape, srrArgHomeTypeShape.Points[2].X + (vRefLineParentShape.Width / 4));
                    Canvas.SetTop(vRefLineParentShape, (Canvas.GetTop(vThumbStart)));
                }
            }

            // If Points[0] and Points[1] coincide, only Points[0].X moves to the anchor and its Y
            // is kept.
            if (srrArgHomeTypeShape.Points[0].X == srrArgHomeTypeShape.Points[1].X && srrArgHomeTypeShape.Points[0].Y == srrArgHomeTypeShape.Points[1].Y)
            {
                srrArgHomeTypeShape.Points[0] = new Point(vSumX, srrArgHomeTypeShape.Points[0].Y);
            }
            else
            {
                // A vertical first segment moves Points[0] to the anchor and Points[1] to the
                // anchor's X, so the segment stays vertical. Example: (10,50),(10,200) with anchor
                // (60,70) become (60,70),(60,200).
                if (srrArgHomeTypeShape.Points[0].X == srrArgHomeTypeShape.Points[1].X)
                {
                    srrArgHomeTypeShape.Points[0] = new Point(vSumX, vSumY);
                    srrArgHomeTypeShape.Points[1] = new Point(vSumX, srrArgHomeTypeShape.Points[1].Y);
                }

                // This test sees Points[0] already moved by the block above. A horizontal segment
                // keeps its Y alignment by moving Points[1] to the anchor's Y, and a segment that
                // is neither vertical nor horizontal is left untouched.
                if (srrArgHomeTypeShape.Points[0].Y == srrArgHomeTypeShape.Points[1].Y)
                {
                    srrArgHomeTypeShape.Points[0] = new Point(vSumX, vSumY);
                    srrArgHomeTypeShape.Points[1] = new Point(srrArgHomeTypeShape.Points[1].X, vSumY);
                }
            }

            // The end is snapped the same way: the anchor is the end thumb's top-left plus
            // SlavePoint. It gets the same 20-unit clamp outside screen-saver mode, and Points[3]
            // and Points[2] take the roles of Points[0] and Points[1].
            vSumX = Canvas.GetLeft(vThumbEnd) + srrArgHomeTypeShape.SlavePoint.X;
            vSumY = Canvas.GetTop(vThumbEnd) + srrArgHomeTypeShape.SlavePoint.Y;


            if (m_bScreenSaver == false)
            {
                if (srrArgHomeTypeShape.SlavePoint.X > vThumbEnd.Width - 20)
                {
                    srrArgHomeTypeShape.SlavePoint.X = vThumbEnd.Width - 20;
                    vSumX = Canvas.GetLeft(vThumbEnd) + srrArgHomeTypeShape.SlavePoint.X;
                }

                if (srrArgHomeTypeShape.SlavePoint.Y > vThumbEnd.Height - 20)
                {
                    srrArgHomeTypeShape.SlavePoint.Y = vThumbEnd.Height - 20;
                    vSumY = Canvas.GetTop(vThumbEnd) + srrArgHomeTypeShape.SlavePoint.Y;
                }
            }
            // A zero-length last segment only has Points[3].X moved to the anchor.
            if (srrArgHomeTypeShape.Points[2].X == srrArgHomeTypeShape.Points[3].X && srrArgHomeTypeShape.Points[2].Y == srrArgHomeTypeShape.Points[3].Y)
            {
                srrArgHomeTypeShape.Points[3] = new Point(vSumX, srrArgHomeTypeShape.Points[3].Y);  // NewSlave +
            }
            else
            {
                if (srrArgHomeTypeShape.Points[2].X == srrArgHomeTypeShape.Points[3].X)
                {
                    srrArgHomeTypeShape.Points[3] = new Point(vSumX, vSumY);
                    srrArgHomeTypeShape.Points[2] = new Point(vSumX, srrArgHomeTypeShape.Points[2].Y);
                }

                if (srrArgHomeTypeShape.Points[2].Y == srrArgHomeTypeShape.Points[3].Y)
                {
                    srrArgHomeTypeShape.Points[3] = new Point(vSumX, vSumY);
                    srrArgHomeTypeShape.Points[2] = new Point(srrArgHomeTypeShape.Points[2].X, vSumY);
                }
            }

            // The canvas-wide LineOffset is added to all four stored points after snapping, so the
            // polyline and the child-marker tests below work in offset coordinates. The thumb
            // lookup on a later call builds its names from these stored values.
            srrArgHomeTypeShape.Points[0] = new Point(srrArgHomeTypeShape.Points[0].X + LineOffsetX, srrArgHomeTypeShape.Points[0].Y + LineOffsetY);
            srrArgHomeTypeShape.Points[1] = new Point(srrArgHomeTypeShape.Points[1].X + LineOffsetX, srrArgHomeTypeShape.Points[1].Y + LineOffsetY);
            srrArgHomeTypeShape.Points[2] = new Point(srrArgHomeTypeShape.Points[2].X + LineOffsetX, srrArgHomeTypeShape.Points[2].Y + LineOffsetY);
            srrArgHomeTypeShape.Points[3] = new Point(srrArgHomeTypeShape.Points[3].X + LineOffsetX, srrArgHomeTypeShape.Points[3].Y + LineOffsetY);

            // The drawn polyline carries the shape's name. Its PointCollection entries are
            // overwritten in place, so it must already hold at least four points.
            v_Poly = (from layers in PolylineArrow
                      where layers.Name == $"{srrArgHomeTypeShape.Name}"
                      select layers).First();

            v_Poly.Points[0] = srrArgHomeTypeShape.Points[0];
            v_Poly.Points[1] = srrArgHomeTypeShape.Points[1];
            v_Poly.Points[2] = srrArgHomeTypeShape.Points[2];
            v_Poly.Points[3] = srrArgHomeTypeShape.Points[3];


            // For a self-loop every point, in both the shape and the polyline, collapses onto the
            // start thumb's center. ActualWidth and ActualHeight are zero before the thumb's first
            // layout pass, so the center is then its top-left corner.
            if (vThumbStart.Name == vThumbEnd.Name)
            {
                srrArgHomeTypeShape.Points[0] = new Point(l_AutoSaveStartX + (vThumbStart.ActualWidth / 2), l_AutoSaveStartY + (vThumbStart.ActualHeight / 2));
                srrArgHomeTypeShape.Points[1] = srrArgHomeTypeShape.Points[0];
                srrArgHomeTypeShape.Points[2] = srrArgHomeTypeShape.Points[0];
                srrArgHomeTypeShape.Points[3] = srrArgHomeTypeShape.Points[0];

                v_Poly.Points[0] = srrArgHomeTypeShape.Points[0];
                v_Poly.Points[1] = v_Poly.Points[0];
                v_Poly.Points[2] = v_Poly.Points[0];
                v_Poly.Points[3] = v_Poly.Points[0];
                // The rotate_ and rotateDevice_ elements for this thumb are both placed 25 units
                // in from its right edge and 25 down from its top. A thumb at (100, 50) with
                // ActualWidth 120 puts them at (195, 75).
                v_RingTitle = (from vName in ArrRotateMentShape
                               where vName.Name == $"rotate_{vThumbStart.Name}"
                               select vName).First();
                Canvas.SetLeft(v_RingTitle, +l_AutoSaveStartX + vThumbStart.ActualWidth - 25);
                Canvas.SetTop(v_RingTitle, +l_AutoSaveStartY + 25);

                v_RingTitle = (from vName in ArrRotateMentShape
                               where vName.Name == $"rotateDevice_{vThumbStart.Name}"
                               select vName).First();

                Canvas.SetLeft(v_RingTitle, +l_AutoSaveStartX + vThumbStart.ActualWidth - 25);
                Canvas.SetTop(v_RingTitle, +l_AutoSaveStartY + 25);
            }

            // Child marker placement mirrors the parent one from the end thumb, scanning segments
            // backwards: 2-3 first, then 1-2, then 0-1. It uses the marker's ActualWidth and
            // ActualHeight, with the height as horizontal clearance and half the width as vertical
            // shift for rotated markers.
            if (vThumbStart.Name == vThumbEnd.Name)
            {
                Canvas.SetLeft(vRefLineChildShape, l_AutoSaveStartX + vThumbStart.ActualWidth / 2);
                Canvas.SetTop(vRefLineChildShape, l_AutoSaveStartY + vThumbStart.ActualHeight / 2);
            }
            else if (!IsPointInThumb(vThumbEnd, srrArgHomeTypeShape.Points[2])) // Equal (Height)
            {
                // Only a horizontal last segment is handled here; when segment 2-3 is vertical the
                // marker keeps its previous rotation and position.
                if (srrArgHomeTypeShape.Points[2].Y == srrArgHomeTypeShape.Points[3].Y)
                {
                    if (srrArgHomeTypeShape.Points[2].X <= srrArgHomeTypeShape.Points[3].X)
                    {
                        SpeedCsl.WriteLine("ssssssss");
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        // For a rightward segment the marker sits one marker-height left of the
                        // end thumb; for a leftward one, one marker-height past its right edge.
                        Canvas.SetLeft(vRefLineChildShape, Canvas.GetLeft(vThumbEnd) - vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, (srrArgHomeTypeShape.Points[3].Y) + (vRefLineChildShape.ActualWidth / 2));
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineChildShape, (Canvas.GetLeft(vThumbEnd)) + vThumbEnd.Width + vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, (srrArgHomeTypeShape.Points[3].Y) - (vRefLineChildShape.ActualWidth / 2));
                    }
                }
            }
            else if (!IsPointInThumb(vThumbEnd, srrArgHomeTypeShape.Points[1])) // Equal (Width)
            {
                // Points[2] lies inside the end thumb, so segment 1-2 decides.
                if (srrArgHomeTypeShape.Points[1].Y == srrArgHomeTypeShape.Points[2].Y)
                {
                    if (srrArgHomeTypeShape.Points[1].X <= srrArgHomeTypeShape.Points[2].X)
                    {
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineChildShape, Canvas.GetLeft(vThumbEnd) - vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, srrArgHomeTypeShape.Points[2].Y + (vRefLineChildShape.ActualWidth / 2));
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineChildShape, Canvas.GetLeft(vThumbEnd) + vThumbEnd.Width + vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, srrArgHomeTypeShape.Points[2].Y - (vRefLineChildShape.ActualWidth / 2));
                    }
                }
                else if (srrArgHomeTypeShape.Points[1].Y <= srrArgHomeTypeShape.Points[2].Y)
                {
                    TransformParent = new RotateTransform(0); //rotate us by ? turns

                    vRefLineChildShape.RenderTransform = TransformParent;

                    // For a downward segment the marker sits above the end thumb, shifted half its
                    // width left of Points[2].X. For an upward one it is rotated 180 and sits
                    // below the thumb's bottom edge, shifted half its width right.
                    Canvas.SetLeft(vRefLineChildShape, srrArgHomeTypeShape.Points[2].X - (vRefLineChildShape.ActualWidth / 2));
                    Canvas.SetTop(vRefLineChildShape, Canvas.GetTop(vThumbEnd) - vRefLineChildShape.ActualHeight);

                }
                else
                {
                    TransformParent = new RotateTransform(180); //rotate us by ? turns

                    vRefLineChildShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineChildShape, srrArgHomeTypeShape.Points[2].X + (vRefLineChildShape.ActualWidth / 2));
                    Canvas.SetTop(vRefLineChildShape, Canvas.GetTop(vThumbEnd) + vThumbEnd.Height + vRefLineChildShape.ActualHeight);
                }
            }
            else
            {
                // Points[1] and Points[2] both lie inside the end thumb, so the first segment 0-1
                // decides and the marker is aligned with Points[1].
                if (srrArgHomeTypeShape.Points[0].Y == srrArgHomeTypeShape.Points[1].Y)
                {
                    if (srrArgHomeTypeShape.Points[0].X <= srrArgHomeTypeShape.Points[1].X)
                    {
                        TransformParent = new RotateTransform(-90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineChildShape, Canvas.GetLeft(vThumbEnd) - vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, srrArgHomeTypeShape.Points[1].Y + (vRefLineChildShape.ActualWidth / 2));
                    }
                    else
                    {
                        TransformParent = new RotateTransform(+90); //rotate us by ? turns

                        vRefLineChildShape.RenderTransform = TransformParent;
                        Canvas.SetLeft(vRefLineChildShape, Canvas.GetLeft(vThumbEnd) + vThumbEnd.Width + vRefLineChildShape.ActualHeight);
                        Canvas.SetTop(vRefLineChildShape, srrArgHomeTypeShape.Points[1].Y - (vRefLineChildShape.ActualWidth / 2));
                    }
                }
                else if (srrArgHomeTypeShape.Points[0].Y <= srrArgHomeTypeShape.Points[1].Y)
                {
                    TransformParent = new RotateTransform(0); //rotate us by ? turns

                    vRefLineChildShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineChildShape, srrArgHomeTypeShape.Points[1].X - (vRefLineChildShape.ActualWidth / 2));
                    Canvas.SetTop(vRefLineChildShape, Canvas.GetTop(vThumbEnd) - vRefLineChildShape.ActualHeight);

                }
                else
                {
                    TransformParent = new RotateTransform(180); //rotate us by ? turns

                    vRefLineChildShape.RenderTransform = TransformParent;

                    Canvas.SetLeft(vRefLineChildShape, srrArgHomeTypeShape.Points[1].X + (vRefLineChildShape.ActualWidth / 2));
                    Canvas.SetTop(vRefLineChildShape, Canvas.GetTop(vThumbEnd) + vThumbEnd.Height + vRefLineChildShape.ActualHeight);
                }
            }

            // Awaiting an already completed task finishes at once, so the whole method runs
            // synchronously on the calling thread before returning.
            await Task.CompletedTask;
        }
    }
}
