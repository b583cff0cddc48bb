/*
 * Adds one reference line between two thumbs on the canvas. It builds a styled visible polyline
 * and a wide, almost transparent backing polyline that catches clicks, plus end shapes at the
 * parent and slave ends, and two extra self shapes when a thumb refers to itself. Every shape is
 * stored in its own canvas list and added to mainCanvas. If the line has no name, one is generated
 * and written back to the caller's refLine. It then awaits the referenced-shape update and RefIf
 * for the slave, clears the temporary parent/slave ids, waits 100 ms and refreshes line layout and
 * view style.
 */
using System;
using YellowLib;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {

        /// <summary>
        /// Both ThumbList and shapelist must already hold items whose names or ids match the line's
        /// ParentThumbID and SlaveThumbID.
        /// </summary>
        public async Task AddRefLine(RefLine refLine)
        {

            string pointer = (++systemLineConter).ToString();
            ArrowPolyline refPolyLineInvsible = new ArrowPolyline();
            ArrowPolyline refPolyLineBack = new ArrowPolyline();

            // The dash pattern follows the line type: normal gives a 2-on/4-off dash and
            // horizition a dash-dot (4,2,1,2). Vertical sets no dash array, so it is drawn solid.
            switch (refLine.refLineType)
            {
                case RefLineType.normal:
                    refPolyLineInvsible.StrokeDashArray = new DoubleCollection() { 2, 4 };
                    break;
                case RefLineType.horizition:
                    refPolyLineInvsible.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                    break;
                case RefLineType.vertical:

                    break;
            }
            refPolyLineInvsible.refLineType = refLine.refLineType;
            refPolyLineInvsible.refLine.refLineType = refLine.refLineType;
            // An alpha of 1 with a 15-pixel thickness keeps the backing line nearly invisible.
            // Because its brush is not null, it still takes mouse hits over a wide band around the
            // thin line.
            refPolyLineBack.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            refPolyLineBack.StrokeThickness = 15;
            refPolyLineInvsible.KeyPairList = refLine.KeyPairList;
            refPolyLineInvsible.ParentThumbID = refLine.ParentThumbID;
            refPolyLineInvsible.SlaveThumbID = refLine.SlaveThumbID;

            // First() throws InvalidOperationException when no thumb has the given name.
            Thumb parentThumb = this.ThumbList.Where(e => e.Name == refPolyLineInvsible.ParentThumbID).First();
            var SlaveThumb = this.ThumbList.Where(e => e.Name == refPolyLineInvsible.SlaveThumbID).First();
            // The two thumbList' Canvas.Left values are compared exactly; when they are equal, the
            // parent is shifted right by 0.1 so the two left positions always differ.
            if ((double)parentThumb.GetValue(Canvas.LeftProperty) == (double)SlaveThumb.GetValue(Canvas.LeftProperty))
            {
                parentThumb.SetValue(Canvas.LeftProperty, (double)parentThumb.GetValue(Canvas.LeftProperty) + 0.1);
            }

            // An unnamed line gets a name built from its two entities with "对象" removed. For
            // entities "A对象" and "B对象", refName is "A->B". If referenceLineMaxCount returns 2, the
            // name becomes "A->B对象3".
            if (refLine.RefLineName == "" || refLine.RefLineName == null)
            {
                this.refLineIndex = this.refLineIndex + 1;
                refPolyLineInvsible.RefLineName = "引线" + this.refLineIndex.ToString();
                
                SpeedObj parentObj = this.shapelist.Where(e => e.Id == refLine.ParentThumbID).First();
                SpeedObj slaveObj = this.shapelist.Where(e => e.Id == refLine.SlaveThumbID).First();
                YellowUI.objects.ucEntity parentEntity = parentObj.InsertedObject as YellowUI.objects.ucEntity;
                YellowUI.objects.ucEntity slaveEntity = slaveObj.InsertedObject as YellowUI.objects.ucEntity;
                string refName = parentEntity.GetEntityInfo().Name.Replace("对象", "") + "->" + slaveEntity.GetEntityInfo().Name.Replace("对象", "");
                int MaxCount = this.referenceLineMaxCount(refName);
                MaxCount++;
                refPolyLineInvsible.RefLineName = refName + "对象" + MaxCount;
                refPolyLineInvsible.refLine.RefLineName = refPolyLineInvsible.RefLineName;
                // Writing the name back into the caller's refLine lets the caller see the
                // generated name.
                refLine.RefLineName = refPolyLineInvsible.RefLineName;
            }
            else
            {
                refPolyLineInvsible.RefLineName = refLine.RefLineName;
                refPolyLineInvsible.refLine.RefLineName = refLine.RefLineName;
            }

            refPolyLineInvsible.Name = refLine.Id;
            // The Id minus "MotionObject" becomes the shared suffix for the backing line and both
            // end shapes. For example, "MotionObject5" gives "RefBack5", "RefParentShape5" and
            // "RefSlaveShape5".
            pointer = refLine.Id.Replace("MotionObject", "");
            refPolyLineBack.Name = "RefBack" + pointer;
            refPolyLineBack.Cursor = Cursors.Hand;
            refPolyLineInvsible.Cursor = Cursors.Hand;
            this.RefLinePolylines.Add(refPolyLineInvsible);
            this.RefLineBackLinePolylines.Add(refPolyLineBack);
            // Under any design style other than 正常, both polylines start hidden. UpdateRefLineView
            // at the end of the method applies the current style.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.正常)
            {
                refPolyLineInvsible.Visibility = System.Windows.Visibility.Hidden;
                refPolyLineBack.Visibility = System.Windows.Visibility.Hidden;
            }

            int lineIndex = this.mainCanvas.Children.Add(refPolyLineInvsible);
            int backLineIndex = this.mainCanvas.Children.Add(refPolyLineBack);

            refPolyLineInvsible.ArrowEnds = ArrowEnds.Both;

            // These fields hold the ids while the awaited updates below run. They are reset to
            // empty strings after RefIf completes.
            _refParentSpeedObjID = refLine.ParentThumbID;
            _refSlaveSpeedObjID = refLine.SlaveThumbID;
            refPolyLineInvsible.ParentThumbID = _refParentSpeedObjID;
            refPolyLineInvsible.SlaveThumbID = _refSlaveSpeedObjID;

            refPolyLineInvsible.MouseLeftButtonDown += this.RefLine_PreviewMouseLeftButtonDown;
            refPolyLineBack.MouseLeftButtonDown += this.RefBackline_MouseLeftButtonDown;

            refPolyLineInvsible.ParentPoint = refLine.ParentPoint;
            refPolyLineInvsible.SlavePoint = refLine.SlavePoint;

            //刷新Polyline
            refPolyLineInvsible.Points.Add(refLine.Points[0]);
            refPolyLineInvsible.Points.Add(refLine.Points[1]);
            refPolyLineInvsible.Points.Add(refLine.Points[2]);
            refPolyLineInvsible.Points.Add(refLine.Points[3]);

            refPolyLineBack.Points.Add(refLine.Points[0]);
            refPolyLineBack.Points.Add(refLine.Points[1]);
            refPolyLineBack.Points.Add(refLine.Points[2]);
            refPolyLineBack.Points.Add(refLine.Points[3]);


            // When a thumb refers to itself, two SelfShapeBack shapes are added. One is a dashed
            // shape with the theme stroke; the other is a wide, nearly transparent click target.
            // "MotionObject5" names them "SelfShape5" and "SelfShapeBack5".
            if (refLine.ParentThumbID == refLine.SlaveThumbID)
            {
                SelfShapeBack backShape = new SelfShapeBack();
                backShape.ParentThumbName = refLine.ParentThumbID;
                backShape.Name = refPolyLineInvsible.Name.Replace("MotionObject", "SelfShape");
                backShape.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
                backShape.StrokeThickness = this._refLineStrokeThinkess;
                backShape.StrokeDashArray = new DoubleCollection() { 2, 4 };
                backShape.Cursor = Cursors.Hand;
                backShape.PreviewMouseLeftButtonDown += this.SelfShapeBack_PreviewMouseLeftButtonDown;
                this.SelfShapeBacks.Add(backShape);
                this.mainCanvas.Children.Add(backShape);

                SelfShapeBack backShape1 = new SelfShapeBack();
                backShape1.ParentThumbName = refLine.ParentThumbID;
                backShape1.Name = refPolyLineInvsible.Name.Replace("MotionObject", "SelfShapeBack");
                backShape1.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                backShape1.StrokeThickness = 15;
                backShape1.Cursor = Cursors.Hand;
                backShape1.PreviewMouseLeftButtonDown += this.SelfShapeBack_PreviewMouseLeftButtonDown;
                this.SelfShapeBacks.Add(backShape1);
                int index = this.mainCanvas.Children.Add(backShape1);
                // Only the wide self shape is pushed down to -9999; the dashed one keeps its
                // default z-index.
                Panel.SetZIndex(backShape1, -9999);
            }
            refPolyLineInvsible.Stroke = new SolidColorBrush(_cvTheme.LineStroke);
            refPolyLineInvsible.StrokeThickness = this._refLineStrokeThinkess;
            // The backing line at -99999 sits beneath the visible line at -9999. Both stay below
            // children left at the default z-index of 0.
            Panel.SetZIndex(refPolyLineInvsible, -9999);
            Panel.SetZIndex(refPolyLineBack, -99999);
            // The parent end shape is 50×50 and the slave end shape is 20×12. Both use the theme
            // stroke and the reference-line thickness.
            RefLineParentShape parentShape = new RefLineParentShape();
            parentShape.Name = "RefParentShape" + pointer;
            parentShape.Width = 50;
            parentShape.Height = 50;
            parentShape.Stroke = new SolidColorBrush(_cvTheme.LineStroke);

            parentShape.StrokeThickness = this._refLineStrokeThinkess;
            this.RefLineParentShapes.Add(parentShape);
            this.mainCanvas.Children.Add(parentShape);
            Panel.SetZIndex(parentShape, -9999);
            RefLineSlaveShape slaveShape = new RefLineSlaveShape();
            slaveShape.Name = "RefSlaveShape" + pointer;
            slaveShape.Width = 20;
            slaveShape.Height = 12;
            slaveShape.Stroke = new SolidColorBrush(_cvTheme.LineStroke);

            slaveShape.StrokeThickness = this._refLineStrokeThinkess;
            this.RefLineSlaveShapes.Add(slaveShape);
            this.mainCanvas.Children.Add(slaveShape);
            Panel.SetZIndex(slaveShape, -9999);
            // loadingFromSaveFile is cleared here, after all shapes are on the canvas and before
            // the awaited updates.
            this.loadingFromSaveFile = false;

            // UpdateReferencedShapesAsync runs before RefIf for the slave. Only after both finish
            // are the shared parent and slave ids cleared.
            await UpdateReferencedShapesAsync();
            await this.RefIf(refPolyLineInvsible.SlaveThumbID);
            this._refParentSpeedObjID = string.Empty;
            this._refSlaveSpeedObjID = string.Empty;
            // The 100 ms delay comes before UpdateRefLines, so the line layout is refreshed only
            // after this pause.
            await Task.Delay(100);
            this.UpdateRefLines();

            UpdateRefLineView(GlobalSettings.RefLineDesignStyle);
        }
    }
}
