/*
 * Handles mouse movement over the canvas in stages that run in a fixed order. In rotation mode, a
 * ray from the centre of `myCanvasBorder` towards the cursor (and, for a selected graph object,
 * from that object's centre) is cut with the rectangle's border, and a marker dot is put on the
 * hit point. In coupling-line mode, the same projection moves `CouplePointMovePointCircle` around
 * `CouplePointRectangle`, or a cursor circle follows the mouse. After that, dragging one of the
 * four handles of the selected line reshapes a four-point right-angled polyline and stores the
 * parent and slave anchor offsets relative to their thumbs. Last, a rubber-band selection
 * rectangle is resized. `lastMouseDownClickPosition` is overwritten with the current cursor
 * position and read by every later stage, and several stages return early and skip the ones after
 * them.
 */
#nullable disable
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using YellowLib;
using Point = System.Windows.Point;
using UserControl = System.Windows.Controls.UserControl;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Because the handler is async void, WPF does not wait for it. If the
        /// `ChangeVariableValue` call near the end yields, further MouseMove events can run this
        /// handler again before that call finishes.
        /// </summary>
        public async void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // The rotation and coupling-line stages use this point. The later stages read the
            // cursor again through `Mouse.GetPosition`.
            Point currentPoint = e.GetPosition(canvas);

            // Rotation-mode stage: it runs only while the `RotationModus` flag is set and
            // `RotationOn` equals exactly 1.
            if (RotationModus && RotationOn == 1)
            {
                try
                {
                    // The guide line ends 2 px up and left of the cursor instead of on it.
                    rotateLine.X2 = currentPoint.X - 2;
                    rotateLine.Y2 = currentPoint.Y - 2;

                    Point endPoint = currentPoint;

                    double rectangleWidth = myCanvasBorder.ActualWidth;
                    double rectangleHeight = myCanvasBorder.ActualHeight;

                    // `Atan2(width, height)` gives the angle whose tangent is width/height, so
                    // `startAngle` works out to `atan(height/width)` in degrees. That is the angle
                    // between the horizontal and the rectangle's diagonal. Example: for 200×100,
                    // `Atan2` gives 63.43°, so `startAngle` = 26.57°. For a zero-size border,
                    // `Atan2(0,0)` is 0 and `startAngle` becomes 90, so only the right and left
                    // ranges can match.
                    double diagonalAngle = Math.Atan2(rectangleWidth, rectangleHeight);
                    double startAngle = 90 - diagonalAngle * 180 / Math.PI;

                    double angle = Math.Atan((endPoint.Y - this.Height / 2) / (endPoint.X - this.Width / 2));

                    // The ray starts at the centre of the border rectangle, in canvas coordinates.
                    double brushStartX = Canvas.GetLeft(myCanvasBorder) + myCanvasBorder.ActualWidth / 2;
                    double brushStartY = Canvas.GetTop(myCanvasBorder) + myCanvasBorder.ActualHeight / 2;

                    // The four range tests below treat this as degrees from 0 to 360. Angles near
                    // 0/360 select the right edge, around 90 the bottom edge, around 180 the left
                    // edge and around 270 the top edge. So the code expects angles to grow towards
                    // positive Y, which is downward on screen.
                    double rotationAngle = CalculateAngle(brushStartX, brushStartY, endPoint.X, endPoint.Y);

                    double angleInRadians = rotationAngle * Math.PI / 180;

                    // This is the vertical offset from the centre where the ray meets the right or
                    // left edge. Example: width 200 and an angle of 10° give 100·tan 10° ≈ 17.6.
                    // At 26.57° it reaches 100·0.5 = 50, which is exactly half of a height of 100,
                    // so it lands on the corner.
                    double yIntersept = rectangleWidth / 2 * Math.Tan(angleInRadians);

                    double brushPositionX = 0;
                    double brushPositionY = 0;

                    // The dot's size and fill are set again on every move. `brushPointHalf` (5) is
                    // subtracted from each position so that the dot's centre, not its top-left,
                    // sits on the border.
                    brushPoint.Width = 10;
                    brushPoint.Height = 10;
                    brushPoint.Fill = new SolidColorBrush(Colors.Yellow);
                    double brushPointHalf = brushPoint.Width / 2;

                    // Right edge. Both this test and the bottom test are true when `rotationAngle`
                    // equals `startAngle`. The bottom branch runs later and wins, but both give
                    // the same bottom-right corner.
                    if (rotationAngle >= 360 - startAngle || rotationAngle <= startAngle)
                    {
                        // Recht
                        brushPositionX = Canvas.GetLeft(myCanvasBorder) + rectangleWidth - brushPointHalf;
                        brushPositionY = Canvas.GetTop(myCanvasBorder) + myCanvasBorder.ActualHeight / 2 + yIntersept - brushPointHalf;

                        try
                        {
                            // WPF throws when an element that is already a child is added again.
                            // The empty catch lets the first move add the single dot and later
                            // moves just reposition it.
                            canvas.Children.Add(brushPoint);
                        }
                        catch
                        {
                        }

                        Canvas.SetLeft(brushPoint, brushPositionX);
                        Canvas.SetTop(brushPoint, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);
                    }

                    // Bottom edge. Shifting by 90° turns the angle into a deviation from straight
                    // down, and h/2·tan of it is the horizontal offset along the bottom edge.
                    // Example: 100° with height 100 gives 50·tan 10° ≈ 8.8, so the dot sits 8.8 px
                    // left of centre.
                    if (rotationAngle >= startAngle && rotationAngle < 180 - startAngle)
                    {
                        // Unten
                        angleInRadians = (rotationAngle - 90) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = rectangleHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = Canvas.GetLeft(myCanvasBorder) + rectangleWidth / 2 - yIntersept - brushPointHalf;
                        // The Y value is the bottom edge minus the literal 5, which matches
                        // `brushPointHalf` only while the dot is 10 px wide.
                        brushPositionY = Canvas.GetTop(myCanvasBorder) + rectangleHeight / 2 + rectangleHeight / 2 - 5;

                        try
                        {
                            canvas.Children.Add(brushPoint);
                        }
                        catch
                        {
                        }

                        Canvas.SetLeft(brushPoint, brushPositionX);
                        Canvas.SetTop(brushPoint, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);
                    }

                    // Left edge. It reuses the `yIntersept` computed from the unshifted angle: tan
                    // repeats every 180°, so 190° gives the same value as 10°. Subtracting it
                    // moves the dot upward as the angle grows towards 270.
                    if (rotationAngle >= 180 - startAngle && rotationAngle < 180 + startAngle)
                    {
                        // Links
                        brushPositionX = Canvas.GetLeft(myCanvasBorder) - brushPointHalf;
                        brushPositionY = Canvas.GetTop(myCanvasBorder) + rectangleHeight / 2 - yIntersept - brushPointHalf;

                        try
                        {
                            canvas.Children.Add(brushPoint);
                        }
                        catch
                        {
                        }

                        Canvas.SetLeft(brushPoint, brushPositionX);
                        Canvas.SetTop(brushPoint, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);
                    }

                    // Top edge. Shifting by 270° measures the deviation from straight up, and the
                    // offset is added, so angles past 270 move the dot right of centre.
                    if (rotationAngle >= 180 + startAngle && rotationAngle < 360 - startAngle)
                    { 
                        // Oben
                        angleInRadians = (rotationAngle - 270) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = rectangleHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = Canvas.GetLeft(myCanvasBorder) + rectangleWidth / 2 + yIntersept - brushPointHalf;
                        brushPositionY = Canvas.GetTop(myCanvasBorder) - brushPointHalf;

                        try
                        {
                            canvas.Children.Add(brushPoint);
                        }
                        catch
                        {
                        }

                        Canvas.SetLeft(brushPoint, brushPositionX);
                        Canvas.SetTop(brushPoint, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);

                    }

                    // The centre of the dot becomes the start of the guide line, whose end follows
                    // the cursor.
                    positionOfBrush = new Point(brushPositionX + brushPointHalf, brushPositionY + brushPointHalf);
                    rotateLine.X1 = positionOfBrush.X;
                    rotateLine.Y1 = positionOfBrush.Y;

                    // This is the value when no graph object is selected. The selected-object
                    // block below overwrites it with the red dot's centre.
                    lastSelectedIntersection = positionOfBrush;
                }

                catch (Exception ex)
                {
                    // Failures in the yellow-dot projection are only logged. The selected-object
                    // block below still runs.
                    LogMessage(ex.Message);
                }

                // The same edge projection is repeated for the selected graph object, with a red
                // dot. This block is outside the try above.
                if (this.SelectedGraphObject != null)
                {
                    double selectedObjectWidth = this.SelectedGraphObject.ActualWidth;
                    double selectedObjectHeight = this.SelectedGraphObject.ActualHeight;

                    double diagonalAngle = Math.Atan2(selectedObjectWidth, selectedObjectHeight);
                    double startAngle = 90 - diagonalAngle * 180 / Math.PI;

                    double angle = Math.Atan((selectedDragRectangeObjectCoursorPosition.Y - this.Height / 2) / (selectedDragRectangeObjectCoursorPosition.X - this.Width / 2));

                    double selectedObjectCenterX = Canvas.GetLeft(this.SelectedGraphObject) + this.SelectedGraphObject.ActualWidth / 2;
                    double selectedObjectCenterY = Canvas.GetTop(this.SelectedGraphObject) + this.SelectedGraphObject.ActualHeight / 2;

                    // The ray target is the stored cursor position shifted by half of
                    // `myCanvasBorder`'s `Width` and `Height` (not `ActualWidth`/`ActualHeight`).
                    // It is not the current mouse position.
                    double rotationAngle = CalculateAngle(selectedObjectCenterX, selectedObjectCenterY, selectedDragRectangeObjectCoursorPosition.X + myCanvasBorder.Width / 2, selectedDragRectangeObjectCoursorPosition.Y + myCanvasBorder.Height / 2);

                    double angleInRadians = rotationAngle * Math.PI / 180;

                    double yIntersept = selectedObjectWidth / 2 * Math.Tan(angleInRadians);

                    double brushPositionX = 0;
                    double brushPositionY = 0;

                    selectedObjectBrushPoint.Width = 10;
                    selectedObjectBrushPoint.Height = 10;
                    selectedObjectBrushPoint.Fill = new SolidColorBrush(Colors.Red);
                    double brushPointHalf = selectedObjectBrushPoint.Width / 2;

                    // Unlike the yellow dot, these branches only compute the position. The dot is
                    // added and placed once after all four tests.
                    if (rotationAngle >= 360 - startAngle || rotationAngle <= startAngle)
                    {
                        // Recht
                        brushPositionX = Canvas.GetLeft(this.SelectedGraphObject) + selectedObjectWidth - brushPointHalf;
                        brushPositionY = Canvas.GetTop(this.SelectedGraphObject) + this.SelectedGraphObject.ActualHeight / 2 + yIntersept - brushPointHalf;
                    }

                    if (rotationAngle >= startAngle && rotationAngle < 180 - startAngle)
                    {
                        // Unten
                        angleInRadians = (rotationAngle - 90) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = selectedObjectHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = Canvas.GetLeft(this.SelectedGraphObject) + selectedObjectWidth / 2 - yIntersept - brushPointHalf;
                        brushPositionY = Canvas.GetTop(this.SelectedGraphObject) + selectedObjectHeight / 2 + selectedObjectHeight / 2 - 5;
                    }

                    if (rotationAngle >= 180 - startAngle && rotationAngle < 180 + startAngle)
                    {
                        // Links
                        brushPositionX = this.Width / 2 - selectedObjectWidth / 2 - 5;
                        brushPositionY = this.Height / 2 - yIntersept - 5;

                        brushPositionX = Canvas.GetLeft(this.SelectedGraphObject) - brushPointHalf;
                        brushPositionY = Canvas.GetTop(this.SelectedGraphObject) + selectedObjectHeight / 2 - yIntersept - 5;
                    }

                    if (rotationAngle >= 180 + startAngle && rotationAngle < 360 - startAngle)
                    {
                        // Oben
                        angleInRadians = (rotationAngle - 270) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = selectedObjectHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = this.Width / 2 + yIntersept - 5;
                        brushPositionY = this.Height / 2 - selectedObjectHeight / 2 - 5;

                        brushPositionX = Canvas.GetLeft(this.SelectedGraphObject) + selectedObjectWidth / 2 + yIntersept - brushPointHalf;
                        brushPositionY = Canvas.GetTop(this.SelectedGraphObject) - brushPointHalf;
                    }

                    // An already-present red dot makes `Add` throw, and that exception is ignored
                    // here.
                    try
                    {
                        canvas.Children.Add(selectedObjectBrushPoint);
                    }
                    catch
                    {
                    }

                    // When an object is selected, the red dot's centre replaces the intersection
                    // stored by the yellow-dot block.
                    lastSelectedIntersection = new Point(brushPositionX + brushPointHalf, brushPositionY + brushPointHalf);
                    Canvas.SetLeft(selectedObjectBrushPoint, brushPositionX);
                    Canvas.SetTop(selectedObjectBrushPoint, brushPositionY);
                }
                // The flag is set on every pass through the rotation stage, whether or not an
                // object is selected.
                dragRectangelOfDocumentName = true;
            }

            // Coupling-line stage. When "Middle" is selected, the move-point circle slides around
            // `CouplePointRectangle` using the same four-range projection. Otherwise a cursor
            // circle follows the mouse.
            if (RotationModusSelectedGraphObjectLine)
            {
                Point usedPoint = currentPoint;

                // This is an exact, case-sensitive string comparison.
                if (selectedObjectLIneRectangleSelectedPosition == "Middle")
                {
                    double rectangleWidth = CouplePointRectangle.ActualWidth;
                    double rectangleHeight = CouplePointRectangle.ActualHeight;

                    double diagonalAngle = Math.Atan2(rectangleWidth, rectangleHeight);
                    double startAngle = 90 - diagonalAngle * 180 / Math.PI;

                    double angle = Math.Atan((usedPoint.Y - this.Height / 2) / (usedPoint.X - this.Width / 2));

                    double brushStartX = Canvas.GetLeft(CouplePointRectangle) + CouplePointRectangle.ActualWidth / 2;
                    double brushStartY = Canvas.GetTop(CouplePointRectangle) + CouplePointRectangle.ActualHeight / 2;

                    double rotationAngle = CalculateAngle(brushStartX, brushStartY, usedPoint.X, usedPoint.Y);

                    double angleInRadians = rotationAngle * Math.PI / 180;

                    double yIntersept = rectangleWidth / 2 * Math.Tan(angleInRadians);

                    try
                    {
                        // The guide line starts at the rectangle centre rounded to whole pixels
                        // and ends at the cursor.
                        rotateLine.X1 = Math.Round(brushStartX, 0);
                        rotateLine.Y1 = Math.Round(brushStartY, 0);
                        rotateLine.X2 = usedPoint.X;
                        rotateLine.Y2 = usedPoint.Y;
                    }
                    catch (Exception ex)
                    {
                        // When setting the line fails, only the centre coordinates are written out
                        // through `SpeedCsl`, and the stage continues.
                        SpeedCsl.WriteLine("middle X " + brushStartX);
                        SpeedCsl.WriteLine("middle Y " + brushStartY);
                    }

                    double brushPositionX = 0;
                    double brushPositionY = 0;

                    // The half size comes from the circle's `Width` property, so the circle's
                    // `Width` must be set explicitly for the centring to hold.
                    double brushPointHalf = CouplePointMovePointCircle.Width / 2;

                    // The ranges, offsets and the overlap at exactly `startAngle` are the same as
                    // in the rotation stage. Each branch moves the circle itself.
                    if (rotationAngle >= 360 - startAngle || rotationAngle <= startAngle)
                    {
                        // Recht
                        brushPositionX = Canvas.GetLeft(CouplePointRectangle) + rectangleWidth - brushPointHalf;
                        brushPositionY = Canvas.GetTop(CouplePointRectangle) + CouplePointRectangle.ActualHeight / 2 + yIntersept - brushPointHalf;

                        Canvas.SetLeft(CouplePointMovePointCircle, brushPositionX);
                        Canvas.SetTop(CouplePointMovePointCircle, brushPositionY);

                        LogMessage("Angle right: " + rotationAngle);
                    }

                    if (rotationAngle >= startAngle && rotationAngle < 180 - startAngle)
                    {
                        // Unten
                        angleInRadians = (rotationAngle - 90) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = rectangleHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = Canvas.GetLeft(CouplePointRectangle) + rectangleWidth / 2 - yIntersept - brushPointHalf;
                        brushPositionY = Canvas.GetTop(CouplePointRectangle) + rectangleHeight / 2 + rectangleHeight / 2 - brushPointHalf;

                        Canvas.SetLeft(CouplePointMovePointCircle, brushPositionX);
                        Canvas.SetTop(CouplePointMovePointCircle, brushPositionY);

                        LogMessage("Angle bottom: " + rotationAngle);
                    }

                    if (rotationAngle >= 180 - startAngle && rotationAngle < 180 + startAngle)
                    {
                        // Links
                        brushPositionX = this.Width / 2 - rectangleWidth / 2 - 5;
                        brushPositionY = this.Height / 2 - yIntersept - 5;

                        brushPositionX = Canvas.GetLeft(CouplePointRectangle) - brushPointHalf;
                        brushPositionY = Canvas.GetTop(CouplePointRectangle) + rectangleHeight / 2 - yIntersept - brushPointHalf;

                        Canvas.SetLeft(CouplePointMovePointCircle, brushPositionX);
                        Canvas.SetTop(CouplePointMovePointCircle, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);
                    }

                    if (rotationAngle >= 180 + startAngle && rotationAngle < 360 - startAngle)
                    {
                        // Oben
                        angleInRadians = (rotationAngle - 270) * Math.PI / 180; // Umrechnung in den Bereich von -90 bis 90 Grad
                        yIntersept = rectangleHeight / 2 * Math.Tan(angleInRadians);

                        brushPositionX = this.Width / 2 + yIntersept - 5;
                        brushPositionY = this.Height / 2 - rectangleHeight / 2 - 5;

                        brushPositionX = Canvas.GetLeft(CouplePointRectangle) + rectangleWidth / 2 + yIntersept - brushPointHalf;
                        brushPositionY = Canvas.GetTop(CouplePointRectangle) - brushPointHalf;

                        Canvas.SetLeft(CouplePointMovePointCircle, brushPositionX);
                        Canvas.SetTop(CouplePointMovePointCircle, brushPositionY);

                        LogMessage("Left:" + brushPositionX + "Top: " + brushPositionY);
                    }
                    // The coupling line's start follows the centre of the move-point circle,
                    // whichever edge it ended on.
                    CouplePointLine.X1 = Canvas.GetLeft(CouplePointMovePointCircle) + brushPointHalf;
                    CouplePointLine.Y1 = Canvas.GetTop(CouplePointMovePointCircle) + brushPointHalf;
                }
                else
                {
                    // The cursor circle is centred on the cursor, and the coupling line's far end
                    // follows it.
                    Canvas.SetLeft(CouplePointCursorCircle, usedPoint.X - CouplePointCursorCircle.ActualWidth / 2);
                    Canvas.SetTop(CouplePointCursorCircle, usedPoint.Y - CouplePointCursorCircle.ActualHeight / 2);
                    CouplePointLine.X2 = usedPoint.X;
                    CouplePointLine.Y2 = usedPoint.Y;
                    // This return ends the handler here. The lock check, the handle dragging and
                    // the selection rectangle do not run while coupling-line mode is active and
                    // the position is not "Middle".
                    return;
                }
                dragRectangelOfDocumentName = true;
            }

            // A set lock stops every stage below, but the two rotation stages above have already
            // run.
            if (mouseMoveLocked)
                return;

            lastMouseMoveTime = DateTime.Now;
            // Despite its name, this is overwritten with the current cursor position on every
            // unlocked move. All handle-drag and selection code below reads this value.
            lastMouseDownClickPosition = System.Windows.Input.Mouse.GetPosition(canvas);

            if (selectedGraphObjectLine != null)
            {
                // Handle dragging is skipped unless at least one thumb satisfies
                // `IsSelectedLineThumb`.
                if (graphObjectThumbs.Where(IsSelectedLineThumb).Count() <= 0)
                    return;

                double moveDistance = 20;
                // `First()` throws `InvalidOperationException` when nothing matches, so
                // `graphObjectThumbs` must hold a thumb matching `IsParentThumb` and one matching
                // `IsSlaveThumb` whenever a line is selected.
                Thumb parentThumb = graphObjectThumbs.Where(IsParentThumb).First();
                Thumb slaveThumb = graphObjectThumbs.Where(IsSlaveThumb).First();

                // The four drag rectangles mark `Points[0]` to `Points[3]` of the line, so the
                // line needs at least four points. Equal Left values mean a segment is vertical
                // and equal Top values mean it is horizontal. Each case moves the neighbouring
                // handle along one axis only, so every segment keeps its direction.
                switch (currentDragRectangle)
                {
                    case selectedDragRectangle.Parent:
                        {
                            // `CanMove` with `moveDistance` 20 is checked before anything moves. A
                            // false result ends the handler, and the labels and
                            // `ChangeVariableValue` below are then skipped too.
                            if (!CanMove(parentThumb, lastMouseDownClickPosition, moveDistance))
                                return;

                            // When parent and middle handles lie on the same spot, only the
                            // parent's Left follows the cursor.
                            if (Canvas.GetLeft(RectangleParent) == Canvas.GetLeft(RectangleMiddle) && Canvas.GetTop(RectangleParent) == Canvas.GetTop(RectangleMiddle))
                            {
                                // enlarge or rotate
                                Canvas.SetLeft(RectangleParent, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                // In this case the Y uses the full `dragRectangleSize`, while the
                                // other branches use half of it.
                                selectedGraphObjectLine.Points[0] = new Point(Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2, Canvas.GetTop(RectangleParent) + dragRectangleSize);
                                SelectedGraphObjectLabelText.Content = "up Left:" + DateTime.Now.Ticks;
                            }
                            else
                            {
                                // For a vertical first segment, the parent moves to the cursor and
                                // the middle handle follows only in X. `Points[1]` keeps its Y.
                                if (Canvas.GetLeft(RectangleParent) == Canvas.GetLeft(RectangleMiddle))
                                {
                                    SelectedGraphObjectLabelText.Content = "left Left:" + DateTime.Now.Ticks;

                                    Canvas.SetTop(RectangleParent, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    Canvas.SetLeft(RectangleParent, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    Canvas.SetLeft(RectangleMiddle, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[0] = new Point(Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2, Canvas.GetTop(RectangleParent) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[1] = new Point(Canvas.GetLeft(RectangleMiddle) + dragRectangleSize / 2, selectedGraphObjectLine.Points[1].Y);
                                }

                                // For a horizontal first segment, the middle handle follows only
                                // in Y and `Points[1]` keeps its X.
                                if (Canvas.GetTop(RectangleParent) == Canvas.GetTop(RectangleMiddle))
                                {
                                    SelectedGraphObjectLabelText.Content = "top Left:" + DateTime.Now.Ticks;

                                    Canvas.SetTop(RectangleParent, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    Canvas.SetLeft(RectangleParent, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    Canvas.SetTop(RectangleMiddle, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[0] = new Point(Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2, Canvas.GetTop(RectangleParent) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[1] = new Point(selectedGraphObjectLine.Points[1].X, Canvas.GetTop(RectangleMiddle) + dragRectangleSize / 2);
                                }
                            }

                            // `ParentPoint` is the cursor relative to the parent thumb's top-left.
                            // Example: cursor (150, 80) with the thumb at (100, 50) gives (50,
                            // 30).
                            double parentX = lastMouseDownClickPosition.X - Canvas.GetLeft(parentThumb);
                            double parentY = lastMouseDownClickPosition.Y - Canvas.GetTop(parentThumb);

                            selectedGraphObjectLine.ParentPoint = new Point(parentX, parentY);
                            break;
                        }
                    case selectedDragRectangle.Middle:
                        {
                            // Middle handle in the vertical-then-horizontal layout: the middle
                            // goes to the cursor, the parent follows in X and `Middle2` follows in
                            // Y, keeping both elbows square.
                            if (Canvas.GetLeft(RectangleParent) == Canvas.GetLeft(RectangleMiddle))
                            {
                                if (Canvas.GetTop(RectangleMiddle2) == Canvas.GetTop(RectangleMiddle))
                                {
                                    // enlarge or rotate
                                    double middleX = lastMouseDownClickPosition.X - dragRectangleSize / 2;
                                    double middleY = Canvas.GetTop(RectangleParent) + dragRectangleSize / 2;

                                    // Here `CanMove` checks a derived point (cursor X with the
                                    // parent's centre Y) rather than the cursor itself.
                                    if (!CanMove(parentThumb, new Point(middleX, middleY), moveDistance))
                                        return;

                                    Canvas.SetLeft(RectangleMiddle, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    Canvas.SetTop(RectangleMiddle, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    Canvas.SetLeft(RectangleParent, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    Canvas.SetTop(RectangleMiddle2, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[0] = new Point(Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2, Canvas.GetTop(RectangleParent) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[1] = new Point(Canvas.GetLeft(RectangleMiddle) + dragRectangleSize / 2, Canvas.GetTop(RectangleMiddle) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[2] = new Point(Canvas.GetLeft(RectangleMiddle2) + dragRectangleSize / 2, Canvas.GetTop(RectangleMiddle2) + dragRectangleSize / 2);
                                }
                            }

                            // This is the mirrored horizontal-then-vertical layout. Both layout
                            // tests are evaluated, so both can run on the same move.
                            if (Canvas.GetTop(RectangleParent) == Canvas.GetTop(RectangleMiddle))
                            {
                                if (Canvas.GetLeft(RectangleMiddle2) == Canvas.GetLeft(RectangleMiddle))
                                {
                                    double enlargeX = Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2;
                                    double enlargeY = lastMouseDownClickPosition.Y - dragRectangleSize / 2;

                                    if (!CanMove(parentThumb, new Point(enlargeX, enlargeY), moveDistance))
                                        return;

                                    Canvas.SetLeft(RectangleMiddle, lastMouseDownClickPosition.X - dragRectangleSize / 2);
                                    Canvas.SetTop(RectangleMiddle, lastMouseDownClickPosition.Y - dragRectangleSize / 2);
                                    Canvas.SetTop(RectangleParent, Canvas.GetTop(RectangleMiddle));
                                    Canvas.SetLeft(RectangleMiddle2, Canvas.GetLeft(RectangleMiddle));
                                    selectedGraphObjectLine.Points[0] = new Point(Canvas.GetLeft(RectangleParent) + dragRectangleSize / 2, Canvas.GetTop(RectangleParent) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[1] = new Point(Canvas.GetLeft(RectangleMiddle) + dragRectangleSize / 2, Canvas.GetTop(RectangleMiddle) + dragRectangleSize / 2);
                                    selectedGraphObjectLine.Points[2] = new Point(Canvas.GetLeft(RectangleMiddle2) + dragRectangleSize / 2, Canvas.GetTop(RectangleMiddle2) + dragRectangleSize / 2);
                                }
                            }

                            // Here `ParentPoint` comes from the updated `Points[0]`, not from the
                            // cursor, relative to the parent thumb.
                            double parentX = selectedGraphObjectLine.Points[0].X - Canvas.GetLeft(parentThumb);
                            double parentY = selectedGraphObjectLine.Points[0].Y - Canvas.GetTop(parentThumb);
                            selectedGraphObjectLine.ParentPoint = new Point(parentX, parentY);
                            break;
                        }
                    case selectedDragRectangle.Middle2:
                        {
                            // The `Middle2` handle mirrors the middle case on the slave side and
                            // checks against the slave thumb. This side uses each rectangle's
                            // `ActualWidth`/`ActualHeight` instead of `dragRectangleSize`.
                            if (Canvas.GetLeft(RectangleMiddle) == Canvas.GetLeft(RectangleMiddle2))
                            {
                                if (Canvas.GetTop(RectangleMiddle2) == Canvas.GetTop(RectangleSlave))
                                {
                                    // enlarge or rotate
                                    double middleStartSlaveX = Canvas.GetLeft(RectangleSlave) + RectangleSlave.ActualWidth / 2;
                                    double middleStartSlaveY = lastMouseDownClickPosition.Y - RectangleSlave.ActualHeight / 2;

                                    if (!CanMove(slaveThumb, new Point(middleStartSlaveX, middleStartSlaveY), moveDistance))
                                        return;

                                    Canvas.SetLeft(RectangleMiddle2, lastMouseDownClickPosition.X - RectangleMiddle2.ActualWidth / 2);
                                    Canvas.SetTop(RectangleMiddle2, lastMouseDownClickPosition.Y - RectangleMiddle2.ActualHeight / 2);
                                    Canvas.SetLeft(RectangleMiddle, lastMouseDownClickPosition.X - RectangleMiddle.ActualWidth / 2);
                                    Canvas.SetTop(RectangleSlave, lastMouseDownClickPosition.Y - RectangleSlave.ActualHeight / 2);
                                    // The Y of `Points[1]` uses `RectangleParent`'s half height,
                                    // which equals the middle's only when the rectangles have the
                                    // same size.
                                    selectedGraphObjectLine.Points[1] = new Point(Canvas.GetLeft(RectangleMiddle) + RectangleMiddle.ActualWidth / 2, Canvas.GetTop(RectangleMiddle) + RectangleParent.ActualHeight / 2);
                                    selectedGraphObjectLine.Points[2] = new Point(Canvas.GetLeft(RectangleMiddle2) + RectangleMiddle2.ActualWidth / 2, Canvas.GetTop(RectangleMiddle2) + RectangleMiddle2.ActualHeight / 2);
                                    selectedGraphObjectLine.Points[3] = new Point(Canvas.GetLeft(RectangleSlave) + RectangleSlave.ActualWidth / 2, Canvas.GetTop(RectangleSlave) + RectangleSlave.ActualHeight / 2);
                                }
                            }

                            if (Canvas.GetTop(RectangleMiddle) == Canvas.GetTop(RectangleMiddle2))
                            {
                                if (Canvas.GetLeft(RectangleSlave) == Canvas.GetLeft(RectangleMiddle))
                                {
                                    double enlargeX = lastMouseDownClickPosition.X - RectangleSlave.ActualWidth / 2;
                                    double enlargeY = Canvas.GetTop(RectangleSlave) + RectangleSlave.ActualHeight / 2;

                                    if (!CanMove(slaveThumb, new Point(enlargeX, enlargeY), moveDistance))
                                        return;

                                    Canvas.SetLeft(RectangleMiddle2, lastMouseDownClickPosition.X - RectangleMiddle2.ActualWidth / 2);
                                    Canvas.SetTop(RectangleMiddle2, lastMouseDownClickPosition.Y - RectangleMiddle2.ActualHeight / 2);
                                    Canvas.SetTop(RectangleMiddle, Canvas.GetTop(RectangleMiddle2));
                                    Canvas.SetLeft(RectangleSlave, Canvas.GetLeft(RectangleMiddle2));
                                    selectedGraphObjectLine.Points[1] = new Point(Canvas.GetLeft(RectangleMiddle) + RectangleMiddle.ActualWidth / 2, Canvas.GetTop(RectangleMiddle) + RectangleMiddle.ActualHeight / 2);
                                    selectedGraphObjectLine.Points[2] = new Point(Canvas.GetLeft(RectangleMiddle2) + RectangleMiddle2.ActualWidth / 2, Canvas.GetTop(RectangleMiddle2) + RectangleMiddle2.ActualHeight / 2);
                                    selectedGraphObjectLine.Points[3] = new Point(Canvas.GetLeft(RectangleSlave) + RectangleSlave.ActualWidth / 2, Canvas.GetTop(RectangleSlave) + RectangleSlave.ActualHeight / 2);
                                }
                            }

                            // `SlavePoint` is `Points[3]` relative to the slave thumb's top-left.
                            double rotateX = selectedGraphObjectLine.Points[3].X - Canvas.GetLeft(slaveThumb);
                            double rotateY = selectedGraphObjectLine.Points[3].Y - Canvas.GetTop(slaveThumb);
                            selectedGraphObjectLine.SlavePoint = new Point(rotateX, rotateY);
                            break;
                        }
                    case selectedDragRectangle.Slave:
                        {
                            // A false result from the slave-thumb check ends the handler without
                            // updating labels or calling `ChangeVariableValue`.
                            if (!CanMove(slaveThumb, lastMouseDownClickPosition, moveDistance))
                                return;

                            // When `Middle2` and slave coincide, only the slave's Left follows the
                            // cursor, and `Points[2]` is left unchanged.
                            if (Canvas.GetLeft(RectangleMiddle2) == Canvas.GetLeft(RectangleSlave) && Canvas.GetTop(RectangleMiddle2) == Canvas.GetTop(RectangleSlave))
                            {
                                Canvas.SetLeft(RectangleSlave, lastMouseDownClickPosition.X - RectangleSlave.ActualWidth / 2);
                                selectedGraphObjectLine.Points[3] = new Point(Canvas.GetLeft(RectangleSlave) + RectangleSlave.ActualWidth / 2, Canvas.GetTop(RectangleSlave) + RectangleSlave.ActualHeight / 2);
                            }
                            else
                            {
                                // For a vertical last segment, `Middle2` follows in X and the
                                // slave goes fully to the cursor. For a horizontal one (next
                                // test), `Middle2` follows in Y.
                                if (Canvas.GetLeft(RectangleMiddle2) == Canvas.GetLeft(RectangleSlave))
                                {
                                    Canvas.SetLeft(RectangleMiddle2, lastMouseDownClickPosition.X - RectangleMiddle2.ActualWidth / 2);
                                    Canvas.SetLeft(RectangleSlave, lastMouseDownClickPosition.X - RectangleSlave.ActualWidth / 2);
                                    Canvas.SetTop(RectangleSlave, lastMouseDownClickPosition.Y - RectangleSlave.ActualHeight / 2);
                                }

                                if (Canvas.GetTop(RectangleMiddle2) == Canvas.GetTop(RectangleSlave))
                                {
                                    Canvas.SetTop(RectangleMiddle2, lastMouseDownClickPosition.Y - RectangleMiddle2.ActualHeight / 2);
                                    Canvas.SetLeft(RectangleSlave, lastMouseDownClickPosition.X - RectangleSlave.ActualWidth / 2);
                                    Canvas.SetTop(RectangleSlave, lastMouseDownClickPosition.Y - RectangleSlave.ActualHeight / 2);
                                }

                                // Both end-segment points are rebuilt from the handle centres
                                // after either adjustment.
                                selectedGraphObjectLine.Points[2] = new Point(Canvas.GetLeft(RectangleMiddle2) + RectangleMiddle2.ActualWidth / 2, Canvas.GetTop(RectangleMiddle2) + RectangleMiddle2.ActualHeight / 2);
                                selectedGraphObjectLine.Points[3] = new Point(Canvas.GetLeft(RectangleSlave) + RectangleSlave.ActualWidth / 2, Canvas.GetTop(RectangleSlave) + RectangleSlave.ActualHeight / 2);
                            }

                            // `SlavePoint` is the cursor relative to the slave thumb, with the
                            // same arithmetic as the parent example above.
                            double rotateX = lastMouseDownClickPosition.X - Canvas.GetLeft(slaveThumb);
                            double rotateY = lastMouseDownClickPosition.Y - Canvas.GetTop(slaveThumb);
                            selectedGraphObjectLine.SlavePoint = new Point(rotateX, rotateY);
                            break;
                        }
                }

                //---------- Correct placemnt of labeltext
                Canvas.SetLeft(SelectedGraphObjectLabelParentText, Canvas.GetLeft(RectangleParent));
                // Each label is kept 30 px above the top-left of its handle after any case that
                // reaches this point.
                Canvas.SetTop(SelectedGraphObjectLabelParentText, Canvas.GetTop(RectangleParent) - 30);

                Canvas.SetLeft(SelectedGraphObjectLabelMiddleText, Canvas.GetLeft(RectangleMiddle));
                Canvas.SetTop(SelectedGraphObjectLabelMiddleText, Canvas.GetTop(RectangleMiddle) - 30);

                Canvas.SetLeft(SelectedGraphObjectLabelMiddle2Text, Canvas.GetLeft(RectangleMiddle2));
                Canvas.SetTop(SelectedGraphObjectLabelMiddle2Text, Canvas.GetTop(RectangleMiddle2) - 30);

                Canvas.SetLeft(SelectedGraphObjectLabelSlaveText, Canvas.GetLeft(RectangleSlave));
                Canvas.SetTop(SelectedGraphObjectLabelSlaveText, Canvas.GetTop(RectangleSlave) - 30);

                // `ChangeVariableValue` is awaited after the line geometry and labels are updated,
                // so it sees the new points and anchor offsets.
                await ChangeVariableValue(selectedGraphObjectLine);
            }

            try
            {
                // The rubber band is resized only while a selection is in progress with no active
                // drags, no selected objects and no graph object being dragged. Any exception in
                // this stage is ignored.
                if (!isSelecting)
                    return;

                if (activeDragCount > 0)
                    return;

                if (selectedGraphObjects.Count > 0)
                    return;

                if (isDraggingGraphObject)
                    return;

                // Width and height are absolute distances from the start point. Example: start
                // (100, 100) and cursor (60, 130) give 40 × 30.
                double selectionWidth = lastMouseDownClickPosition.X - selectionStartPoint.X;
                double selectionHeight = lastMouseDownClickPosition.Y - selectionStartPoint.Y;

                if (selectionWidth < 0)
                    selectionWidth *= -1;

                if (selectionHeight < 0)
                    selectionHeight *= -1;

                selectionRectangle.Width = selectionWidth;
                selectionRectangle.Height = selectionHeight;

                // Left and Top move to the cursor only when the cursor is left of or above the
                // start. In the example above, Left becomes 60 and Top is not changed here.
                if (lastMouseDownClickPosition.X < selectionStartPoint.X)
                    Canvas.SetLeft(selectionRectangle, lastMouseDownClickPosition.X);

                if (lastMouseDownClickPosition.Y < selectionStartPoint.Y)
                    Canvas.SetTop(selectionRectangle, lastMouseDownClickPosition.Y);
            }
            catch (Exception)
            {
            }
        }
    }
}
