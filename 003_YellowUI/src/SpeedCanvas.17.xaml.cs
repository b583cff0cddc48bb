/*
 * Creates relation lines between two entity thumbs on shapeCanvas, either from thumb names chosen
 * in the UI (CreateRefLine) or from a RefLine record supplied by the framework
 * (CreateRefLineViaFW, which looks objects up by name). Both paths build a thin visible
 * ArrowPolyline and a 15-wide, almost transparent back polyline as the click target. They name the
 * line parent "_->" slave plus a per-parent counter and fill KeyPairList from the parent entity's
 * key columns. They then lay out a four-point orthogonal route through the midpoint X of the two
 * thumb centres and add the lines and the parent/slave end shapes to the control's shared lists.
 * After that they run RefLine_SizeChanged_progress, UpdateRefLineAutoSline and
 * RefreshEntityRefLineInfo. When both ends are the same thumb, the route collapses to one point
 * and two SelfShapeBack elements are added instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using YellowLib;
using RefLineShapeSelfShapeBackUIElement = YellowUI.SelfShapeBack;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Creates a relation line from the thumb named parentThumbID to the thumb named
        /// slaveThumbID. Both names must be in ThumbList, each thumb must have a SpeedObj in
        /// CslObjList, and each InsertedObject must be a ucEntity; otherwise First() or the entity
        /// access throws, and nothing here catches it. Nothing in the body is awaited, so the whole
        /// method runs synchronously on the calling thread before the returned task completes.
        /// </summary>
        public async Task CreateRefLine(string parentThumbID, string slaveThumbID, RefLineType refLineType)
        {
            #region 檢查代碼
            SpeedCsl.WriteLine("UI檢查要建立一條關係線");
            SpeedCsl.WriteLine("要求的類型 ");
            #endregion 檢查代碼
            // One tick string is used as the suffix for the line, its back line and both end
            // shapes, so all four carry the same suffix.
            string dt = DateTime.Now.Ticks.ToString();

            ArrowPolyline line = new ArrowPolyline();

            ArrowPolyline backline = new ArrowPolyline();

            line.refLineType = refLineType;

            // Only Dash and TransDash get a dash pattern; any other type keeps a solid stroke. WPF
            // dash values are multiples of the stroke thickness, so {2, 4} gives dashes two
            // thicknesses long with gaps four thicknesses long.
            switch (refLineType)
            {
                case RefLineType.Dash:
                    {
                        line.StrokeDashArray = new DoubleCollection() { 2, 4 };
                    }
                    break;
                case RefLineType.TransDash:
                    {
                        line.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                    }
                    break;
            }

            line.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
            // An alpha of 1 out of 255 makes the back line practically invisible, yet WPF still
            // hit-tests a non-null brush. The 15-unit thickness widens the clickable band around
            // the thin visible line.
            backline.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
            backline.StrokeThickness = 15;

            // RefIdKey is a control-level field. line.refLine.RefLineName keeps this
            // "RefLine<key>" value even after line.RefLineName is replaced by the entity-based
            // name further down.
            RefIdKey = NewRefIdKey();

            line.Name = "line" + dt;

            backline.Name = "backline" + dt;

            line.RefLineName = "RefLine" + RefIdKey.ToString();

            line.refLine.RefLineName = line.RefLineName;

            SpeedCsl.WriteLine("設定關連ID為 " + line.refLine.RefLineName );

            backline.Cursor = Cursors.Hand;
            line.Cursor = Cursors.Hand;

            line.ArrowEnds = ArrowEnds.Both;

            // The line is added before the back line, and their z-indexes (-9999 and -99999) keep
            // the back line underneath the visible line and both below elements at the default
            // z-index of 0.
            int xAxisID = shapeCanvas.Children.Add(line);

            shapeCanvas.Children.Add(backline);

            Panel.SetZIndex(line, -9999);
            Panel.SetZIndex(backline, -99999);

            line.ParentThumbID = parentThumbID;

            line.SlaveThumbID = slaveThumbID;

            // The visible line and the back line get different click handlers, so a click on the
            // wide band and a click on the stroke itself reach separate code.
            line.MouseLeftButtonDown += RefLine_PreviewMouseLeftButtonDown;
            backline.MouseLeftButtonDown += RefBackline_MouseLeftButtonDown;

            List<string> thumbNames = new List<string>();   //所有的Thumb名称

            foreach (Thumb thumb in ThumbList)  //建立关联的时候，要挂接当前thumb列表中的所有SpeedObj
            {
                thumbNames.Add(thumb.Name);
            }

            // First() throws InvalidOperationException if a name is absent. Passing the same ID
            // twice returns the same thumb for both, which later selects the self-relation branch.
            Thumb t1 = ThumbList.Where(thumb => thumb.Name == parentThumbID).First();    //选中的两个thumb
            Thumb t2 = ThumbList.Where(thumb => thumb.Name == slaveThumbID).First();    //选中的两个thumb

            SpeedObj obj1 = CslObjList.Where(X => X.ParentThumb == t1).First();
            SpeedObj obj2 = CslObjList.Where(X => X.ParentThumb == t2).First();


            // The as-cast yields null for any InsertedObject that is not a ucEntity, and the next
            // statement dereferences both results.
            YellowUI.objects.ucEntity t1Entity = obj1.InsertedObject as YellowUI.objects.ucEntity;
            YellowUI.objects.ucEntity t2Entity = obj2.InsertedObject as YellowUI.objects.ucEntity;

            // Underscores are stripped from both entity names, so the only underscores in the
            // final name are the "_->" separator and the count suffix. For example, entities
            // "Order_Head" and "Ship" give "OrderHead_->Ship".
            string lineName = t1Entity.GetEntityInfo().Name.Replace("_", "") + "_->" + t2Entity.GetEntityInfo().Name.Replace("_", "");

            // The count returned for this base name is incremented and appended. If
            // CountRefLineToSameParent returns 1 for "OrderHead_->Ship", the new line becomes
            // "OrderHead_->Ship_2".
            int sameParentLineNRecount = CountRefLineToSameParent(lineName);

            sameParentLineNRecount++;

            line.RefLineName = lineName + "_" + sameParentLineNRecount;

            SpeedCsl.WriteLine("准备建立关连Key对"); 
            //這個是非常重要的角色 
            //一條線連橋了 兩個 實體對象
            /*比方說 A:Ent1 B:Ent2
                 A:Ent1.PK1  ->   B:Ent2.PK2     //來自A實體的PK 是等於 B實體的非PK 那多半是1對1 或 1對N
                 A:Ent1.FK3  ->   B:Ent2.PK4     //來自A實體的FK(非PK) 是等於 B實體的非PK 那多半是1對N
             */
            _currentRefLine = line;

            // KeyPairList starts empty on every call and receives exactly one entry per parent key
            // column that is processed without error.
            line.KeyPairList = new List<KeyPair>();

            // Here a direct cast is used rather than as, so a non-ucEntity would throw
            // InvalidCastException. getPKList receives the line type, so which columns come back
            // depends on it.
            IEnumerable<EntityColumn> colList = ((YellowUI.objects.ucEntity)obj1.InsertedObject)._EntityInfo.getPKList(line.refLineType);

            int count = colList.Count();

            SpeedCsl.WriteLine("根据关连线类型为" + line.Name);

            //主要是主要取出父實體的關鍵欄位 候選建

            foreach (EntityColumn col in colList)
            {
                // The KeyPair carries the column's ID and Name (Name twice) with an empty third
                // argument.
                KeyPair kp = new KeyPair(col.ID, col.Name, string.Empty,col.Name); //目前實體和視圖一樣 因為下面的col 都已經特指 實體 屬性了

                try
                {
                    col.RefLineName = line.refLine.Id;  //line.refLine.Id 正規的ID 在UIRefLine.cs 這個是指 關聯線自己的編號

                    //EntityColumn 自己持有對"自己連線"的指標
                    line.KeyPairList.Add(kp);
                }
                catch (Exception ex)
                {
                    // If the assignment throws, the user sees a message box and that column's
                    // KeyPair is not added, because the Add comes after the assignment inside the
                    // same try; the loop then continues with the next column.
                    MessageBoxResult mb = MessageBox.Show("尝试赋值线关联到EntityColumn时失败:" + ex.Message);
                }
            }
            SpeedCsl.WriteLine("当前关连线关键栏位数量"+line.KeyPairList.Count.ToString());

            //重设线框架子端的两个点
            //调整子端点到AABB矩形下缘
            if (Canvas.GetLeft(t1)== Canvas.GetLeft(t2))
            {
                double leftOffset = Canvas.GetLeft(t1) + 0.1;
                Canvas.SetLeft( t1, leftOffset );
            }

            // These are thumb centres in canvas coordinates. An unset Canvas.Left/Top or an unset
            // Width/Height is NaN in WPF and makes the centre NaN.
            Point parentP = new Point(Canvas.GetLeft(t1) + t1.Width / 2, Canvas.GetTop(t1) + t1.Height / 2);
            Point slaveP = new Point(Canvas.GetLeft(t2) + t2.Width / 2, Canvas.GetTop(t2) + t2.Height / 2);

            // Both branches give the plain midpoint whatever the order. For example, parent X 100
            // and slave X 300 give 200, and swapping them still gives 200; realParentY works the
            // same way for Y.
            double realParentX = 0;
            double realParentY = 0;
            if (parentP.X < slaveP.X)
            {
                realParentX = parentP.X + (slaveP.X - parentP.X) / 2;
            }
            else
            {
                realParentX = slaveP.X + (parentP.X - slaveP.X) / 2;
            }
            if (parentP.Y < slaveP.Y)
            {
                realParentY = parentP.Y + (slaveP.Y - parentP.Y) / 2;
            }
            else
            {
                realParentY = slaveP.Y + (parentP.Y - slaveP.Y) / 2;
            }


            // ParentPoint and SlavePoint are offsets inside each thumb, not canvas positions. A
            // 120×80 thumb gives (60, 40).
            line.ParentPoint = new Point(t1.Width / 2, t1.Height / 2);
            line.SlavePoint = new Point(t2.Width / 2, t2.Height / 2);

            // For a self-relation all four points equal the thumb centre, so the polyline has zero
            // length. The two SelfShapeBack elements carry the stroke and the click target
            // instead.
            if (t1.Name == t2.Name)   //使用了自然延伸线
            {
                line.Points.Add(parentP);
                line.Points.Add(parentP);
                line.Points.Add(parentP);
                line.Points.Add(parentP);
                backline.Points.Add(line.Points[0]);
                backline.Points.Add(line.Points[1]);
                backline.Points.Add(line.Points[2]);
                backline.Points.Add(line.Points[3]);
                //自然延伸线，左右两段都要接受点击事件
                RefLineShapeSelfShapeBackUIElement backLineSelUi1 = new RefLineShapeSelfShapeBackUIElement();

                // The element's Name comes from replacing "line" in line.Name. "line638…" becomes
                // "refshapeselfshapeback1_638…", and the second element uses "…back2_", so both
                // share the line's tick suffix.
                backLineSelUi1.ParentThumbName = t1.Name;
                backLineSelUi1.Name = line.Name.Replace("line", "refshapeselfshapeback1_");
                // The first element is styled like the visible line (theme stroke, {2, 4} dash).
                // The second is styled like the back line (alpha 1, thickness 15).
                backLineSelUi1.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                backLineSelUi1.StrokeThickness = this._refLineStrokeThinkess;
                backLineSelUi1.StrokeDashArray = new DoubleCollection() { 2, 4 };
                backLineSelUi1.Cursor = Cursors.Hand;
                backLineSelUi1.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                _refLineShapeSelfShapeBackList.Add(backLineSelUi1);
                int backlineIndex1 = shapeCanvas.Children.Add(backLineSelUi1);

                RefLineShapeSelfShapeBackUIElement backLineSelUi2 = new RefLineShapeSelfShapeBackUIElement();
                backLineSelUi2.ParentThumbName = t1.Name;
                backLineSelUi2.Name = line.Name.Replace("line", "refshapeselfshapeback2_");
                backLineSelUi2.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                backLineSelUi2.StrokeThickness = 15;
                backLineSelUi2.Cursor = Cursors.Hand;
                backLineSelUi2.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                _refLineShapeSelfShapeBackList.Add(backLineSelUi2);
                shapeCanvas.Children.Add(backLineSelUi2);
                // Only the second element is sent to z-index -9999; the first keeps the default
                // z-index of 0.
                Panel.SetZIndex(backLineSelUi2, -9999);
            }
            else
            {
                // The ends are spread only when both centres share the midpoint X, that is, when
                // they are vertically aligned. With all three X values at 200, the parent moves to
                // 250 and the slave to 150, while the vertical middle segment stays at 200.
                if (parentP.X == realParentX)
                {
                    if (realParentX == slaveP.X)
                    {
                        parentP.X = parentP.X + 50;
                        slaveP.X -= 50;
                    }

                }
                // The route runs horizontally from the parent centre to the midpoint X, then
                // vertically, then horizontally into the slave. Parent (100, 50) and slave (300,
                // 250) give (100,50) (200,50) (200,250) (300,250). Point is a struct, so the back
                // line receives copies of the same four values.
                line.Points.Add(parentP);
                line.Points.Add(new Point(realParentX, parentP.Y));
                line.Points.Add(new Point(realParentX, slaveP.Y));
                line.Points.Add(slaveP);
                backline.Points.Add(line.Points[0]);
                backline.Points.Add(line.Points[1]);
                backline.Points.Add(line.Points[2]);
                backline.Points.Add(line.Points[3]);
            }

            line.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
            line.StrokeThickness = this._refLineStrokeThinkess;
            // The line and its back line are appended to RefLineList and refLineBackList in the
            // same step, so each call grows both lists by one.
            RefLineList.Add(line);
            refLineBackList.Add(backline);

            // Unless the global style is ShowAlways, both lines are Collapsed: they take no layout
            // space and receive no clicks until made visible again.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.ShowAlways)
            {
                line.Visibility = Visibility.Collapsed;
                backline.Visibility = Visibility.Collapsed;
            }

            // The end shapes are added with a size, stroke and z-index but no Canvas position in
            // this method.
            RefLineParentShape refLineParentShape = new RefLineParentShape();
            refLineParentShape.Name = "refLineParentShape" + dt;
            refLineParentShape.Width = 50;
            refLineParentShape.Height = 50;
            refLineParentShape.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
            refLineParentShape.StrokeThickness = this._refLineStrokeThinkess;
            RefLineParentShapeList.Add(refLineParentShape);

            int parentShapeIndex = shapeCanvas.Children.Add(refLineParentShape);
            Panel.SetZIndex(refLineParentShape, -9999);

            RefLineSlaveShape refLineSlaveShape = new RefLineSlaveShape();
            refLineSlaveShape.Name = "refLineSlaveShape" + dt;
            refLineSlaveShape.Width = 20;
            refLineSlaveShape.Height = 12;
            refLineSlaveShape.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
            refLineSlaveShape.StrokeThickness = this._refLineStrokeThinkess;
            RefLineSlaveShapeList.Add(refLineSlaveShape);
            int slaveShapeIndex = shapeCanvas.Children.Add(refLineSlaveShape);
            Panel.SetZIndex(refLineSlaveShape, -9999);


            // Dispatcher.Invoke waits for RefLine_SizeChanged_progress to finish before
            // continuing. The call is skipped while FrameworkDesignLoaded is true.
            if (FrameworkDesignLoaded == false)       //载入框架的时候，不触发位置调整
            {
                line.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, this.RefLine_SizeChanged_progress);
            }

            // _frameworkDesignLoading is cleared at the end of each creation, whichever branch
            // above was taken.
            _frameworkDesignLoading = false;

            SpeedCsl.WriteLine( "建立完成画布线后，当前父级关键栏位数量"+line.KeyPairList.Count.ToString());

            // The task from UpdateRefLineAutoSline is stored but not awaited, so the statements
            // below may run while it is still pending.
            Task updateCanvasTask = UpdateRefLineAutoSline();


            RefreshEntityRefLineInfo(line.SlaveThumbID);    //更新实体自身的保存资料

            SpeedCsl.WriteLine("建立完成画布线后，当前父级关键栏位数量" + line.KeyPairList.Count.ToString());

            _lastUpdateRefLineThumbName = string.Empty;
            _lastUpdateRefLineSequence = string.Empty;

            // Only outside framework loading, the line's RefLine form and the save data of both
            // thumbs are built and gathered into local lists.
            if (FrameworkDesignLoaded == false)       //载入框架的时候，不触发事件 2023-06-24 15:45:04 这是临时修改代码，因此时联机状态会被判断为 同步修改，会同步其他人员的资料，会创建新的线条，当线条数量符合就不会创建
            {
                RefLine refLine = RefLine_Ext(line);

                SpeedObjSaveData parentTable = CslObj2SpeedObjSaveData(t1);
                SpeedObjSaveData slaveTable = CslObj2SpeedObjSaveData(t2);
                List<SpeedObjSaveData> speedObjSaveDataList = new List<SpeedObjSaveData>();
                speedObjSaveDataList.Add(parentTable);
                speedObjSaveDataList.Add(slaveTable);

                List<RefLine> refLineList = new List<RefLine>();
                refLineList.Add(refLine);
            }

            // _edited is set only after every earlier step has completed; an exception before this
            // point leaves it unchanged.
            _edited = true;
        }

        /// <summary>
        /// Creates the UI line for a RefLine record coming from the framework, finding parent and
        /// slave by SpeedObj.Name. As an async void method it cannot be awaited. Every exception
        /// inside the body is caught, logged to SpeedCsl and ends the method, leaving in place any
        /// elements already added to the canvas or lists.
        /// </summary>
        private async void CreateRefLineViaFW(RefLine refLine)
        {
            try
            {
                SpeedCsl.WriteLine("框架要求创建一个新线条【" + refLine.RefLineName + "】");
                SpeedCsl.WriteLine("关连线类型 : " + refLine.RefLineType.ToString() + "  父实体<" + refLine.RefEntityName + ">  子实体<" + refLine.RefObjName + ">  当前视图关联线数量</" + this.RefLineList.Count + ">");

                // A missing name makes First() throw before anything has been added to the canvas.
                SpeedObj parentObj = CslObjList.Where(x => x.Name == refLine.RefEntityName).First();   //这个就是框架进来的订单实体配送单实体，SpeedObjSaveData
                SpeedObj slaveObj = CslObjList.Where(x => x.Name == refLine.RefObjName).First();


                //查找这个父级实体是哪个实体
                YellowUI.objects.ucEntity t1Entity = parentObj.InsertedObject as YellowUI.objects.ucEntity;
                YellowUI.objects.ucEntity t2Entity = slaveObj.InsertedObject as YellowUI.objects.ucEntity;


                #region 20230331 如果发现在父级关键栏位中没有看到实际上已经创建好的连线，有可能是UI刷新延迟导致，这段是修正
                // If the parent entity reports no columns, this.entities is scanned for an entity
                // with the same Name. Because the loop keeps overwriting t1Entity, the last match
                // wins; with no match the original entity is kept.
                if (t1Entity.GetEntityInfo().EntityColumns.Count <= 0)
                {
                    Console.WriteLine("尝试访问父级实体 " + t1Entity.DtName + " 的属性，发现其EntityColumns为零，这很不应该");
                    foreach (YellowUI.objects.ucEntity entity in this.entities)
                    {
                        if (entity.GetEntityInfo().Name == t1Entity.GetEntityInfo().Name)
                        {
                            t1Entity = entity;
                        }
                    }
                }

                #endregion 20230331 如果发现在父级关键栏位中没有看到实际上已经创建好的连线，有可能是UI刷新延迟导致，这段是修正


                // Unlike CreateRefLine, the base name uses DtName with underscores left in place.
                string lineName = t1Entity.DtName + "_->" + t2Entity.DtName;

                int sameParentLineNRecount = CountRefLineToSameParent(lineName);
                sameParentLineNRecount++;

                ArrowPolyline line = new ArrowPolyline();

                ArrowPolyline backline = new ArrowPolyline();

                // Here the line always gets the Dash type and its {2, 4} pattern, whatever
                // refLine.RefLineType holds.
                line.refLineType = RefLineType.Dash;

                switch (RefLineType.Dash)
                {
                    case RefLineType.Dash:
                        {
                            line.StrokeDashArray = new DoubleCollection() { 2, 4 };
                        }
                        break;
                    case RefLineType.TransDash:
                        {
                            line.StrokeDashArray = new DoubleCollection() { 4, 2, 1, 2 };
                        }
                        break;
                }

                line.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                backline.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                backline.StrokeThickness = 15;

                // The key is advanced by one instead of being fetched from NewRefIdKey.
                RefIdKey++;

                line.Name = "line" + DateTime.Now.Ticks.ToString();

                backline.Name = "backline" + DateTime.Now.Ticks.ToString();

                // line.RefLineName gets the counted name, while line.Name is replaced just below
                // by the record's RefLineName; the back line keeps its tick-based name.
                line.RefLineName = lineName + "_" + sameParentLineNRecount;

                SpeedCsl.WriteLine("创建线条名称 "+ line.RefLineName);

                line.refLine = refLine;

                line.Name = refLine.RefLineName;    //保证UI线条显示使用的Name和数据层一致，方便进行反向控制

                backline.Cursor = Cursors.Hand;
                line.Cursor = Cursors.Hand;

                line.ArrowEnds = ArrowEnds.Both;

                int xAxisID = shapeCanvas.Children.Add(line);

                shapeCanvas.Children.Add(backline);

                Panel.SetZIndex(line, -9999);
                Panel.SetZIndex(backline, -99999);

                line.ParentThumbID = parentObj.ParentThumb.Name;

                line.SlaveThumbID = slaveObj.ParentThumb.Name;
                // The thumbs come from each SpeedObj's ParentThumb rather than from ThumbList.
                Thumb Thumb1 = parentObj.ParentThumb, Thumb2 = slaveObj.ParentThumb;

                line.MouseLeftButtonDown += RefLine_PreviewMouseLeftButtonDown;
                backline.MouseLeftButtonDown += RefBackline_MouseLeftButtonDown;


                line.KeyPairList = new List<KeyPair>();

                IEnumerable < EntityColumn > colList = ((YellowUI.objects.ucEntity)parentObj.InsertedObject)._EntityInfo.getPKList(line.refLineType);

                int count = colList.Count();

                SpeedCsl.WriteLine("CreateRefLineViaFW 根据关连线类型为" + line.Name + "取出父实体的关键栏位数量" + count);

                int counter = 1;
                foreach (EntityColumn col in colList)
                {
                    // Unlike CreateRefLine, nothing guards the column assignment. A failure jumps
                    // to the outer catch after the line and back line are already on the canvas.
                    KeyPair kp = new KeyPair(col.ID, col.Name, string.Empty, col.Name);

                    // The column points back to this line's Id.
                    col.RefLineName = line.refLine.Id;  //line.refLine.Id 正规的ID


                    line.KeyPairList.Add(kp);

                    SpeedCsl.WriteLine("");

                    SpeedCsl.WriteLine("创建关系线條的关键栏位明细" + counter + ": " + kp.OID + " " +kp.Value + "  可以进一步转译的显示名称 " + kp.RealValue);
                }

                // With no Pins, only the display mode is set to Auto. With up to four pins, the
                // mode is set to Auto and the pins are rebuilt. With more than four, the pins are
                // rebuilt and the existing PinDisplayMode is kept. For example, a 4-pin record
                // becomes Auto, while a 6-pin record keeps its mode.
                if (refLine.Pins == null)
                {
                    refLine.PinDisplayMode = "Auto";    //线的默认Pin船型要交给自动判断
                }
                else if (refLine.Pins.Length <= 4)
                {
                    refLine.PinDisplayMode = "Auto";    //线的默认Pin船型要交给自动判断
                    refLine.ConstructLinePins();
                }
                else
                {
                    refLine.ConstructLinePins();
                }

                SpeedCsl.WriteLine("设定到refLine.RefLineName是 " + line.refLine.RefLineName );
 
                refLine.CsvShape();

              

                //重设线框架子端的两个点
                //调整子端点到AABB矩形下缘
                if (Canvas.GetLeft(Thumb1) == Canvas.GetLeft(Thumb2))
                {
                    double leftOffset = Canvas.GetLeft(Thumb1) + 0.1;
                    Canvas.SetLeft(Thumb1, leftOffset);
                }
                else if (Canvas.GetTop(Thumb1) == Canvas.GetTop(Thumb2))
                {
                    double topOffset = Canvas.GetTop(Thumb1) + 0.1;
                    Canvas.SetTop(Thumb1, topOffset);
                }

                Point parentP = new Point(Canvas.GetLeft(Thumb1) + Thumb1.Width / 2, Canvas.GetTop(Thumb1) + Thumb1.Height / 2);
                Point slaveP = new Point(Canvas.GetLeft(Thumb2) + Thumb2.Width / 2, Canvas.GetTop(Thumb2) + Thumb2.Height / 2);

                double realParentX = 0;
                double realParentY = 0;
                if (parentP.X < slaveP.X)
                {
                    realParentX = parentP.X + (slaveP.X - parentP.X) / 2;
                }
                else
                {
                    realParentX = slaveP.X + (parentP.X - slaveP.X) / 2;
                }
                if (parentP.Y < slaveP.Y)
                {
                    realParentY = parentP.Y + (slaveP.Y - parentP.Y) / 2;
                }
                else
                {
                    realParentY = slaveP.Y + (parentP.Y - slaveP.Y) / 2;
                }


                line.ParentPoint = new Point(Thumb1.Width / 2, Thumb1.Height / 2);
                line.SlavePoint = new Point(Thumb2.Width / 2, Thumb2.Height / 2);

                if (Thumb1.Name == Thumb2.Name)   //使用了自然延伸线
                {
                    line.Points.Add(parentP);
                    line.Points.Add(parentP);
                    line.Points.Add(parentP);
                    line.Points.Add(parentP);
                    backline.Points.Add(line.Points[0]);
                    backline.Points.Add(line.Points[1]);
                    backline.Points.Add(line.Points[2]);
                    backline.Points.Add(line.Points[3]);


                    //自然延伸线，左右两段都要接受点击事件
                    RefLineShapeSelfShapeBackUIElement backLineSelUi1 = new RefLineShapeSelfShapeBackUIElement();

                    backLineSelUi1.ParentThumbName = Thumb1.Name;
                    backLineSelUi1.Name = line.Name.Replace("line", "refshapeselfshapeback1_");
                    backLineSelUi1.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                    backLineSelUi1.StrokeThickness = this._refLineStrokeThinkess;
                    backLineSelUi1.StrokeDashArray = new DoubleCollection() { 2, 4 };
                    backLineSelUi1.Cursor = Cursors.Hand;
                    backLineSelUi1.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                    _refLineShapeSelfShapeBackList.Add(backLineSelUi1);
                    int backlineIndex1 = shapeCanvas.Children.Add(backLineSelUi1);

                    RefLineShapeSelfShapeBackUIElement backLineSelUi2 = new RefLineShapeSelfShapeBackUIElement();
                    backLineSelUi2.ParentThumbName = Thumb1.Name;
                    backLineSelUi2.Name = line.Name.Replace("line", "refshapeselfshapeback2_");
                    backLineSelUi2.Stroke = new SolidColorBrush(Color.FromArgb(1, 255, 255, 255));
                    backLineSelUi2.StrokeThickness = 15;
                    backLineSelUi2.Cursor = Cursors.Hand;
                    backLineSelUi2.PreviewMouseLeftButtonDown += SelfShapeBack_PreviewMouseLeftButtonDown;
                    _refLineShapeSelfShapeBackList.Add(backLineSelUi2);
                    int backlineIndex2 = shapeCanvas.Children.Add(backLineSelUi2);
                    Panel.SetZIndex(backLineSelUi2, -9999);
                }
                else
                {
                    // Stored points, when present, are copied into the visible line only, and the
                    // back line gets no points in this branch. Points[1] to Points[3] are read, so
                    // at least four stored points are needed.
                    if (refLine.Points.Count > 0)
                    {
                        line.Points.Add(new Point(refLine.Points[0].X, refLine.Points[0].Y));
                        line.Points.Add(new Point(refLine.Points[1].X, refLine.Points[1].Y));
                        line.Points.Add(new Point(refLine.Points[2].X, refLine.Points[2].Y));
                        line.Points.Add(new Point(refLine.Points[3].X, refLine.Points[3].Y));

                    }
                    else
                    {
                        // The 50-unit spread is applied only when parentP.X equals realParentX and
                        // realParentY equals slaveP.X.
                        if (parentP.X == realParentX)
                        {
                            if (realParentY == slaveP.X)
                            {
                                parentP.X = parentP.X + 50;
                                slaveP.X -= 50;
                            }

                        }
                        line.Points.Add(parentP);
                        line.Points.Add(new Point(realParentX, parentP.Y));
                        line.Points.Add(new Point(realParentX, slaveP.Y));
                        line.Points.Add(slaveP);
                        backline.Points.Add(line.Points[0]);
                        backline.Points.Add(line.Points[1]);
                        backline.Points.Add(line.Points[2]);
                        backline.Points.Add(line.Points[3]);

                    }
                }
                 

                line.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                line.StrokeThickness = this._refLineStrokeThinkess;
                RefLineList.Add(line);
                refLineBackList.Add(backline);

              

                // This branch reads the control's own RefLineDesignStyle and uses Hidden, so the
                // lines keep their layout space.
                if (RefLineDesignStyle != RefLineDesignStyle.ShowAlways)
                {
                    line.Visibility = Visibility.Hidden;
                    backline.Visibility = Visibility.Hidden;
                }

                RefLineParentShape refLineParentShape = new RefLineParentShape();
                refLineParentShape.Name = "refLineParentShape" + DateTime.Now.Ticks.ToString();
                refLineParentShape.Width = 50;
                refLineParentShape.Height = 50;
                refLineParentShape.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                refLineParentShape.StrokeThickness = this._refLineStrokeThinkess;
                RefLineParentShapeList.Add(refLineParentShape);

                int parentShapeIndex = shapeCanvas.Children.Add(refLineParentShape);
                Panel.SetZIndex(refLineParentShape, -9999);

                RefLineSlaveShape refLineSlaveShape = new RefLineSlaveShape();
                refLineSlaveShape.Name = "refLineSlaveShape" + DateTime.Now.Ticks.ToString(); ;
                refLineSlaveShape.Width = 20;
                refLineSlaveShape.Height = 12;
                refLineSlaveShape.Stroke = new SolidColorBrush(CurrentTheme.LineStroke);
                refLineSlaveShape.StrokeThickness = this._refLineStrokeThinkess;
                RefLineSlaveShapeList.Add(refLineSlaveShape);
                int slaveShapeIndex = shapeCanvas.Children.Add(refLineSlaveShape);
                Panel.SetZIndex(refLineSlaveShape, -9999);

                try
                {
                    // After a 200 ms pause, the line's points are replaced by every point stored
                    // in the record, overriding the route computed above; an empty record leaves
                    // the line with no points. Started on the WPF UI thread, the code after the
                    // await resumes on that thread.
                    await Task.Delay(200);

                    line.Points.Clear();
                    for (int i = 0; i < refLine.Points.Count; i++)
                    {
                        line.Points.Add(new Point(refLine.Points[i].X, refLine.Points[i].Y));
                    }
                }
                catch (Exception ex)
                {
                    // Errors while copying the points show a message box, and creation then
                    // carries on.
                    MessageBoxResult mb = MessageBox.Show("更新繫結線的路徑時，發生例外：" + ex.Message);
                }

                // Unlike CreateRefLine, this runs regardless of FrameworkDesignLoaded.
                line.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, this.RefLine_SizeChanged_progress);

                // Here the auto-routing update is awaited, so RefreshEntityRefLineInfo runs only
                // after it completes.
                await UpdateRefLineAutoSline();

                RefreshEntityRefLineInfo(line.SlaveThumbID);
                SpeedCsl.WriteLine("CreateRefLineViaFW当自动元器节点不足2个时，发生异常，异常原因");


                // Both last-update markers are cleared after each framework creation, as in
                // CreateRefLine.
                _lastUpdateRefLineThumbName = string.Empty;
                _lastUpdateRefLineSequence = string.Empty;


            }
            catch (Exception ex)
            {
                // The exception is logged and the method returns; elements added to shapeCanvas
                // and to the line lists before the failure are not removed.
                SpeedCsl.WriteLine("当自动元器节点不足2个时，发生异常，异常原因");
                SpeedCsl.WriteLine(ex);
                return;
            }
        }
    }
}
