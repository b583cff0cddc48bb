/*
 * Draws and maintains the curved reference lines that join entity thumbs on mainCanvas. For each
 * key pair of a reference line in RefLineList, a visible Bezier path and a wide, almost invisible
 * copy used as a click target are built and tracked in RefLineListInSideBoundry and
 * RefLineListOutSideBoundry. DrawAllBackLines rebuilds every line, DrawBackLinesForRefLine
 * rebuilds the paths sharing one name, and both finish by resetting highlight thickness. Clicking
 * a path highlights the paths with its name, and a double-click opens an edit dialog for that
 * line. It also works out the next number for a new reference line from the saved names.
 */
using System;
using YellowLib;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Media.Effects;
using System.Net.Http;

namespace YellowUI
{
    /// <summary>
    /// Interaction logic for SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// True when any entry in RefLineList has EntityID as its parent thumb ID and
        /// FatherEntityID as its child thumb ID; the reverse pairing is not checked.
        /// </summary>
        private bool IsThisEntityRfatheBeRelatedBefore(string EntityID, string FatherEntityID)
        {
            if (RefLineList.Where(h => h.ParentEntityThumbID == EntityID && h.childEntityThumbID == FatherEntityID).Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds every path from RefLineList. IsBusyinDrawingRefLines is raised while drawing,
        /// and an exception stops drawing the remaining lines without being reported.
        /// </summary>
        private void DrawAllBackLines()
        {
            try
            {
                IsBusyinDrawingRefLines = true;
                foreach (var line in RefLineListInSideBoundry)
                {
                    mainCanvas.Children.Remove(line);
                }
                RefLineListInSideBoundry.Clear();
                foreach (var hitLine in RefLineListOutSideBoundry)
                {
                    mainCanvas.Children.Remove(hitLine);
                }
                RefLineListOutSideBoundry.Clear();
                // Old paths are removed before the style check, so with any other style the curves
                // are erased and none are drawn.
                if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Curved)
                {
                    return;
                }
                foreach (var refLine in RefLineList)
                {
                    // First throws when no thumb or child object matches, which ends the loop
                    // through the empty catch below.
                    var parentThumb = thumbList.Where(t => t.Name == refLine.ParentEntityThumbID).First();
                    var childThumb = thumbList.Where(t => t.Name == refLine.childEntityThumbID).First();
                    var parentObj = ListChilderen.Where(o => o.Thumb == parentThumb).First();
                    var childObj = ListChilderen.Where(o => o.Thumb == childThumb).First();
                    double startX = 0;
                    double endX = 0;
                    bool isOverlapping = false;
                    // Parent left of child: the path runs from the parent's right edge to the
                    // child's left edge. Example: parent left 100, width 150, child left 300 gives
                    // startX 250, endX 300; a child left of 180 falls inside 100..250, so both
                    // ends move to the left edges and the overlap flag is set.
                    if (Canvas.GetLeft(parentThumb) < Canvas.GetLeft(childThumb))
                    {
                        startX = Canvas.GetLeft(parentThumb) + parentThumb.ActualWidth;
                        endX = Canvas.GetLeft(childThumb);
                        if (endX >= Canvas.GetLeft(parentThumb) && endX <= Canvas.GetLeft(parentThumb) + parentThumb.ActualWidth)
                        {
                            startX = Canvas.GetLeft(parentThumb);
                            endX = Canvas.GetLeft(childThumb);
                            isOverlapping = true;
                        }
                    }
                    else
                    {
                        // Parent at or right of child: the path runs from the parent's left edge
                        // to the child's right edge. Example: child left 100, width 150, parent
                        // left 200; 200 lies in 100..250, so endX becomes 100 and the overlap flag
                        // is set.
                        startX = Canvas.GetLeft(parentThumb);
                        endX = Canvas.GetLeft(childThumb) + childThumb.ActualWidth;
                        if (startX >= Canvas.GetLeft(childThumb) && startX <= Canvas.GetLeft(childThumb) + childThumb.ActualWidth)
                        {
                            endX = Canvas.GetLeft(childThumb);
                            startX = Canvas.GetLeft(parentThumb);
                            isOverlapping = true;
                        }
                    }
                    double startY = 0;
                    double endY = 0;
                    // One pair of paths per key pair. Y is the column's offset inside the entity
                    // plus the thumb's top, e.g. column at 40 on a thumb at top 300 gives 340.
                    foreach (var pair in refLine.KeyPairList)
                    {
                        startY = ((objects.ucEntity)parentObj.InsertedObject).GetColumnYPosition(pair.ParentColumnID);
                        endY = ((objects.ucEntity)childObj.InsertedObject).GetColumnYPosition(pair.childKeyID);
                        startY += Canvas.GetTop(parentThumb);
                        endY += Canvas.GetTop(childThumb);
                        var line = BezierDrawer.DrawBezier(new Point(startX, startY), new Point(endX, endY));
                        // When the boxes overlap horizontally, both ends sit on left edges, so a
                        // curved variant is chosen by whether the start is above the end.
                        if (isOverlapping)
                        {
                            if (startY < endY)
                            {
                                line = BezierDrawer.DrawLeftCurvedBezier(new Point(startX, startY), new Point(endX, endY));
                            }
                            else
                            {
                                line = BezierDrawer.DrawRightCurvedBezier(new Point(startX, startY), new Point(endX, endY));
                            }
                        }
                        line.Name = refLine.Name;
                        line.Cursor = Cursors.Hand;
                        line.PreviewMouseLeftButtonDown += BackLine_MouseLeftButtonDown;
                        // The click copy is taken before the dash pattern is set, so it stays
                        // solid. At thickness 20 with alpha 1 out of 255 it is nearly invisible
                        // but gives a wide target, and it shares the visible path's name and
                        // handler.
                        var hitLine = XamlDeepCopy<Path>(line);
                        hitLine.StrokeThickness = 20;
                        hitLine.Cursor = Cursors.Hand;
                        hitLine.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                        hitLine.PreviewMouseLeftButtonDown += BackLine_MouseLeftButtonDown;
                        switch (refLine.refLineType)
                        {
                            case RefLineType.Dashed:
                                line.StrokeDashArray = new DoubleCollection() { 2, 4 };
                                break;
                            case RefLineType.DashDot:
                                line.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                                break;
                            case RefLineType.Solid:
                                break;
                        }
                        // The click copy is added first so the visible path, added later, renders
                        // above it.
                        RefLineListOutSideBoundry.Add(hitLine);
                        RefLineListInSideBoundry.Add(line);
                        mainCanvas.Children.Add(hitLine);
                        mainCanvas.Children.Add(line);
                    }
                }
                // New paths start unhighlighted and any stored selection is dropped.
                ClearAllRfLineHilight();
            }
            catch
            {
            }
            IsBusyinDrawingRefLines = false;
        }

        /// <summary>
        /// Restores every visible path to the default thickness and forgets the selected path; the
        /// click copies keep their thickness of 20.
        /// </summary>
        private void ClearAllRfLineHilight()
        {
            RefLineListInSideBoundry.ForEach(t => { t.StrokeThickness = _refLineStrokeThinkess; });
            currentSelectedPathLine = null;
        }

        /// <summary>
        /// Rebuilds only the paths named like r. Unlike the full redraw, the style check comes
        /// first, so with a non-curved style r's existing paths are left on the canvas.
        /// </summary>
        private void DrawBackLinesForRefLine(ArrowPolyline r)
        {
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Curved)
            {
                return;
            }
            try
            {
                // ToList takes a snapshot, because removing from the list while enumerating the
                // Where query would throw.
                foreach (var line in RefLineListInSideBoundry.Where(t => t.Name == r.Name).ToList())
                {
                    RefLineListInSideBoundry.Remove(line);
                    mainCanvas.Children.Remove(line);
                }
                foreach (var hitLine in RefLineListOutSideBoundry.Where(t => t.Name == r.Name).ToList())
                {
                    RefLineListOutSideBoundry.Remove(hitLine);
                    mainCanvas.Children.Remove(hitLine);
                }
                // The X rules below repeat those of DrawAllBackLines, so a change to one should be
                // made in both.
                var parentThumb = thumbList.Where(t => t.Name == r.ParentEntityThumbID).First();
                var childThumb = thumbList.Where(t => t.Name == r.childEntityThumbID).First();
                var parentObj = ListChilderen.Where(o => o.Thumb == parentThumb).First();
                var childObj = ListChilderen.Where(o => o.Thumb == childThumb).First();
                double startX = 0;
                double endX = 0;
                bool isOverlapping = false;
                if (Canvas.GetLeft(parentThumb) < Canvas.GetLeft(childThumb))
                {
                    startX = Canvas.GetLeft(parentThumb) + parentThumb.ActualWidth;
                    endX = Canvas.GetLeft(childThumb);
                    if (endX >= Canvas.GetLeft(parentThumb) && endX <= Canvas.GetLeft(parentThumb) + parentThumb.ActualWidth)
                    {
                        startX = Canvas.GetLeft(parentThumb);
                        endX = Canvas.GetLeft(childThumb);
                        isOverlapping = true;
                    }
                }
                else
                {
                    startX = Canvas.GetLeft(parentThumb);
                    endX = Canvas.GetLeft(childThumb) + childThumb.ActualWidth;
                    if (startX >= Canvas.GetLeft(childThumb) && startX <= Canvas.GetLeft(childThumb) + childThumb.ActualWidth)
                    {
                        endX = Canvas.GetLeft(childThumb);
                        startX = Canvas.GetLeft(parentThumb);
                        isOverlapping = true;
                    }
                }
                double startY = 0;
                double endY = 0;
                foreach (var pair in r.KeyPairList)
                {
                    startY = ((objects.ucEntity)parentObj.InsertedObject).GetColumnYPosition(pair.ParentColumnID);
                    endY = ((objects.ucEntity)childObj.InsertedObject).GetColumnYPosition(pair.childKeyID);
                    startY += Canvas.GetTop(parentThumb);
                    endY += Canvas.GetTop(childThumb);
                    var line = BezierDrawer.DrawBezier(new Point(startX, startY), new Point(endX, endY));
                    if (isOverlapping)
                    {
                        if (startY < endY)
                        {
                            line = BezierDrawer.DrawLeftCurvedBezier(new Point(startX, startY), new Point(endX, endY));
                        }
                        else
                        {
                            line = BezierDrawer.DrawRightCurvedBezier(new Point(startX, startY), new Point(endX, endY));
                        }
                    }
                    line.Name = r.Name;
                    line.Cursor = Cursors.Hand;
                    line.PreviewMouseLeftButtonDown += BackLine_MouseLeftButtonDown;
                    var hitLine = XamlDeepCopy<Path>(line);
                    hitLine.StrokeThickness = 20;
                    hitLine.Cursor = Cursors.Hand;
                    hitLine.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                    hitLine.PreviewMouseLeftButtonDown += BackLine_MouseLeftButtonDown;
                    switch (r.refLineType)
                    {
                        case RefLineType.Dashed:
                            line.StrokeDashArray = new DoubleCollection() { 2, 4 };
                            break;
                        case RefLineType.DashDot:
                            line.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                            break;
                        case RefLineType.Solid:
                            break;
                    }
                    RefLineListOutSideBoundry.Add(hitLine);
                    RefLineListInSideBoundry.Add(line);
                    mainCanvas.Children.Add(hitLine);
                    mainCanvas.Children.Add(line);
                }
                // This clears the highlight on all reference lines, not just r.
                ClearAllRfLineHilight();
            }
            catch
            {
                // On any failure the whole rebuild is retried one second later on the UI thread's
                // context, and this keeps repeating for as long as it throws.
                Task.Delay(1000).ContinueWith(t => DrawBackLinesForRefLine(r), TaskScheduler.FromCurrentSynchronizationContext());
            }
        }

        /// <summary>
        /// Handles clicks on both the visible paths and their click copies; the sender's Name is
        /// the reference line's name, and First throws if none matches.
        /// </summary>
        private void BackLine_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var ss = sender as Path;
            var selectedRefLine = RefLineList.Where(g => g.Name == ss.Name).First();
            if (e.ClickCount == 2)
            {
                // A double-click opens the edit dialog modally for the matched line, with this
                // canvas as its parent; the dialog result is not used.
                var frm = new SpeedUI.frm_RefLineEdit();
                frm.ParentSpeedCanvas = this;
                frm.RefLineObj = selectedRefLine;
                var tst = frm.ShowDialog();
            }
            else
            {
                // A single click clears all highlights, then thickens every visible path with this
                // name to 2; currentSelectedPathLine ends up as the last of them.
                ClearAllRfLineHilight();
                RefLineListInSideBoundry.Where(t => t.Name == ss.Name).ToList().ForEach(y =>
                {
                    y.StrokeThickness = 2;
                    currentSelectedPathLine = y;
                });
            }
            // Marking the event handled keeps later handlers on the route from also acting on the
            // click.
            e.Handled = true;
        }

        /// <summary>
        /// Returns one more than the highest number found in saved names containing
        /// "Slider_RefLine", reading the segment between the first and second underscore. If the
        /// numbers read are 3 and 7 it returns 8; with no names or nothing parsable it returns 1.
        /// </summary>
        private int GetHighestRefLineNumberPossible()
        {
            var eaeae = 0;
            var list = GetRefLineSaveList();
            foreach (var a in list.Where(g => g.RefLineName.IndexOf("Slider_RefLine") >= 0))
            {
                try
                {
                    // A name with no second segment or a non-numeric one throws here and is
                    // skipped by the empty catch.
                    var dd = int.Parse(a.RefLineName.Split('_')[1]);
                    if (dd > eaeae)
                    {
                        eaeae = dd;
                    }
                }
                catch (Exception) { }
            }
            eaeae += 1;
            return eaeae;
        }
    }
}
