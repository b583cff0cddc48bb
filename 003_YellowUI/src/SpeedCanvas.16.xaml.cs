/*
 * Creates a reference line between two thumbs on Canvas_Main and registers everything that draws
 * and records it. The two endpoints come from the fields _operateParentThubShapeID and
 * _beConnectedThubShapeID, which must be set before the call; both are cleared near the end. Each
 * thumb is resolved to its SpeedObj and ucEntity, and the line is named from the two entity names.
 * Its KeyPairList is filled from the parent entity's key list. It is routed as a four-point
 * polyline with a wide back line for clicking, and gets two end icons. It then saves the layout,
 * refreshes the slave thumb, marks the canvas edited and reloads every reference line.
 */
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using YellowLib;
using YellowUI.objects;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml的逻辑
    /// </summary>
    public partial class SpeedCanvas : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// 创建参考线对象
        /// </summary>
        /// <param name="drop">拖动元素</param>
        /// <param name="refLineType">参照线类型：主、从、异</param>
        private async void _CreateRefLine(System.Windows.Controls.Primitives.Thumb drop, RefLineType refLineType)
        {
            SpeedCsl.WriteLine("_CreateRefLine开始");
            SpeedCsl.WriteLine("创建参照线对象");
            // One tick value shared by the line, back line and both icons, so their names can be
            // matched to each other later.
            string uid = DateTime.Now.Ticks.ToString();
            ArrowPolyline linePath = new ArrowPolyline();
            ArrowPolyline linePathBack = new ArrowPolyline();
            // The line type is copied from the _refLineType field; only the two sub-table types
            // get a dash pattern, and every other type stays solid.
            linePath.refLineType = _refLineType;
            switch (_refLineType)
            {
                case RefLineType.IntoSubTable:
                    linePath.StrokeDashArray = new System.Windows.Media.DoubleCollection() { 2, 4 };
                    break;
                case RefLineType.IntoSubTableEntity:
                    linePath.StrokeDashArray = new System.Windows.Media.DoubleCollection() { 4, 2, 1, 2 };
                    break;
            }
            linePath.Stroke = new SolidColorBrush(_userSetDef.LineStroke);
            // An alpha of 1 keeps the back line almost invisible, while its 15-pixel thickness
            // gives a wide area for mouse clicks.
            linePathBack.Stroke = new SolidColorBrush(Color.FromArgb(0x01, 0xFF, 0xFF, 0xFF));
            linePathBack.StrokeThickness = 15.0;
            _refLineCounter = _GetRefLineCount();
            linePath.Name = LineName + uid;
            linePathBack.Name = "RefLineBack___" + uid;
            // Provisional name from the line counter; it is replaced below by the name built from
            // the two entities.
            linePath.RefLineName = "图" + _refLineCounter.ToString();
            linePath.refLine.RefLineName = linePath.RefLineName;
            SpeedCsl.WriteLine($"主函数中{linePath.refLine.RefLineName}");
            linePathBack.Cursor = Cursors.Hand;
            //注意这两行，控制参照线头及尾部的样式 
            linePath.Cursor = Cursors.Hand;
            linePath.ArrowEnds = ArrowEnds.Both;
            //加入至Canvas中
            int linepathid = this.Canvas_Main.Children.Add(linePath);
            int linepathbackid = this.Canvas_Main.Children.Add(linePathBack);
            // The back line sits below the visible line, and both sit behind children left at the
            // default z-index of 0.
            Panel.SetZIndex(linePath, -9999);
            Panel.SetZIndex(linePathBack, -99999);
            linePath.ParentThumbID = _operateParentThubShapeID;
            linePath.SlaveThumbID = _beConnectedThubShapeID;
            linePath.MouseLeftButtonDown += new MouseButtonEventHandler(RefLine_PreviewMouseLeftButtonDown);
            linePathBack.MouseLeftButtonDown += new MouseButtonEventHandler(RefBackline_MouseLeftButtonDown);

            // 确认对象为目标
            var panelChildNameList = new List<String>();
            foreach (var thumbItem in _thumbList)
            {
                panelChildNameList.Add(thumbItem.Name);
            }

            // First() throws if no thumb carries the stored id, so both ids must name thumbs
            // already in _thumbList.
            System.Windows.Controls.Primitives.Thumb parentThumb = _thumbList.Where(e => e.Name == linePath.ParentThumbID).First();
            System.Windows.Controls.Primitives.Thumb slaveThumb = _thumbList.Where(e => e.Name == linePath.SlaveThumbID).First();
            // A thumb name maps to its SpeedObj by dropping "_Thumb", e.g. "Order_Thumb" becomes
            // "Order".
            SpeedObj parentObj = _speedObjList.Where(e => e.Name == parentThumb.Name.Replace("_Thumb", "")).First();
            SpeedObj slaveObj = _speedObjList.Where(e => e.Name == slaveThumb.Name.Replace("_Thumb", "")).First();
            var parentEntity = parentObj.InsertedObject as YellowUI.objects.ucEntity;
            var slaveEntity = slaveObj.InsertedObject as YellowUI.objects.ucEntity;
            // Both inserted objects are expected to be ucEntity; dots are removed from the names,
            // e.g. "dbo.Order" and "dbo.Item" give "dboOrder@dboItem".
            var refLineNameTmp = $"{parentEntity.GetEntityInfo().Name.Replace(".", "")}@{slaveEntity.GetEntityInfo().Name.Replace(".", "")}";
            var i = _countOfLine(refLineNameTmp);
            i++;
            linePath.RefLineName = $"{refLineNameTmp}.{i}";
            SpeedCsl.WriteLine("_CreateRefLine中dapper");
            _operateRefLine = linePath;
            linePath.KeyPairList = new List<KeyPair>();
            #region Dapper方式生成对照数据
            // The parent entity's key list for this line type supplies the rows of the line's
            // mapping data.
            var splitPk = ((YellowUI.objects.ucEntity)parentObj.InsertedObject)._EntityInfo.getPKList(linePath.refLineType);
            var splitPkCount = splitPk.Count();
            SpeedCsl.WriteLine($"获取当前Entity中，用于生成参照线对照数据的主键合集,当前参照线类型是---与linepath之间对比--{linePath.Name}");

            foreach (var item in splitPk)
            {
                // Each key maps to a field of the same name, with an empty string in the third
                // argument.
                KeyPair kp = new KeyPair(item.ID, item.Name, String.Empty, item.Name);
                // A failure shows a message box and moves on to the next key, so the list can end
                // up shorter than splitPk.
                try
                {
                    item.RefLineName = linePath.refLine.Id;
                    linePath.KeyPairList.Add(kp);
                }
                catch (Exception ex)
                {
                    MessageBoxResult r = MessageBox.Show("_CreateRefLine:新增参照线时出错，" + ex.Message);
                }
            }
            SpeedCsl.WriteLine($"bool ckStatus = Dapper的方式CreateRefLine中的KeyPairList生成_SetRefLineKeyPairList(linePath, parentObj, slaveObj, _refLineType);---{linePath.KeyPairList.Count.ToString()}"); // 写入信息
            #endregion
            #region 计算起始点和终点的位置关系
            // 两个点的位置重叠的话会出现参照线他起点和终点相等时UI异常的情况，故此处做人为校正
            if (Canvas.GetLeft(parentThumb) == Canvas.GetLeft(slaveThumb))
            {
                // Shifting the parent 0.1 to the right keeps the two centres from sharing an X
                // value.
                Canvas.SetLeft(parentThumb, Canvas.GetLeft(parentThumb) + 0.1);
            }
            //计算出父对象的坐标
            Point parentPoint = new Point(Canvas.GetLeft(parentThumb) + parentThumb.Width / 2, Canvas.GetTop(parentThumb) + parentThumb.Height / 2);
            //计算出子对象的坐标
            Point slavePoint = new Point(Canvas.GetLeft(slaveThumb) + slaveThumb.Width / 2, Canvas.GetTop(slaveThumb) + slaveThumb.Height / 2);
            double middleX = 0;


            // Both branches give the same midpoint: parent X 100 and slave X 300 give 200 either
            // way.
            if (parentPoint.X < slavePoint.X)
            {
                middleX = (parentPoint.X) + (slavePoint.X - parentPoint.X) / 2;
            }
            else
            {
                middleX = (slavePoint.X) + (parentPoint.X - slavePoint.X) / 2;
            }
            #endregion
            // These points are relative to each thumb, e.g. an 80x40 thumb gives (40, 20).
            linePath.ParentPoint = new System.Windows.Point(parentThumb.Width / 2, parentThumb.Height / 2);
            //计算并设置主从形状关联连线的起点
            linePath.SlavePoint = new System.Windows.Point(slaveThumb.Width / 2, slaveThumb.Height / 2);
            // A line from a thumb to itself gets four copies of the centre point, plus two extra
            // polylines kept in _selfLineItem.
            if (parentThumb.Name == slaveThumb.Name) // 对自己的参照线
            {
                linePath.Points.Add(parentPoint);
                linePath.Points.Add(parentPoint);
                linePath.Points.Add(parentPoint);
                linePath.Points.Add(parentPoint);
                linePathBack.Points.Add(linePath.Points[0]);
                linePathBack.Points.Add(linePath.Points[1]);
                linePathBack.Points.Add(linePath.Points[2]);
                linePathBack.Points.Add(linePath.Points[3]);
                Polyline selfBackLineItem = new Polyline();
                selfBackLineItem.ParentThumbName = parentThumb.Name;
                // The name is derived by swapping the LineName prefix, so it keeps the same tick
                // as the main line.
                selfBackLineItem.Name = linePath.Name.Replace(LineName, LineBackName);
                selfBackLineItem.Stroke = new SolidColorBrush(_userSetDef.LineStroke);
                selfBackLineItem.StrokeThickness = _refLineStrokeThinkess;
                selfBackLineItem.StrokeDashArray = new System.Windows.Media.DoubleCollection() { 2, 4 };
                selfBackLineItem.Cursor = Cursors.Hand;
                selfBackLineItem.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(SelfShapeBack_PreviewMouseLeftButtonDown);
                _selfLineItem.Add(selfBackLineItem);
                int selfBackLineItemId = this.Canvas_Main.Children.Add(selfBackLineItem);
                // A second self-line polyline with the same near-transparent wide stroke as the
                // back line, giving a click area.
                Polyline selfDashLineItem = new Polyline();
                selfDashLineItem.ParentThumbName = parentThumb.Name;
                selfDashLineItem.Name = linePath.Name.Replace(LineName, DashLineName);
                selfDashLineItem.Stroke = new SolidColorBrush(Color.FromArgb(0x01, 0xFF, 0xFF, 0xFF));
                selfDashLineItem.StrokeThickness = 15;
                selfDashLineItem.Cursor = Cursors.Hand;
                selfDashLineItem.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(SelfShapeBack_PreviewMouseLeftButtonDown);
                _selfLineItem.Add(selfDashLineItem);
                int selfDashLineItemId = this.Canvas_Main.Children.Add(selfDashLineItem);
                Panel.SetZIndex(selfDashLineItem, -9999);
            }
            else
            {
                // Orthogonal route: parent centre (100,50), then (200,50), then (200,200), ending
                // at slave centre (300,200).
                linePath.Points.Add(parentPoint);
                linePath.Points.Add(new System.Windows.Point(middleX, parentPoint.Y));
                linePath.Points.Add(new System.Windows.Point(middleX, slavePoint.Y));
                linePath.Points.Add(slavePoint);
                //线
                linePathBack.Points.Add(linePath.Points[0]);
                linePathBack.Points.Add(linePath.Points[1]);
                linePathBack.Points.Add(linePath.Points[2]);
                linePathBack.Points.Add(linePath.Points[3]);
            }
            linePath.Stroke = new SolidColorBrush(_userSetDef.LineStroke);
            linePath.StrokeThickness = _refLineStrokeThinkess;
            // The line and its back line are added at matching positions in _refLine and
            // _refBackLine.
            _refLine.Add(linePath);
            _refBackLine.Add(linePathBack);
            RefLineParentShape refLineParentIcon = new RefLineParentShape();
            refLineParentIcon.Name = RefParentName + uid;
            // The parent icon is 50x50 and the slave icon 20x12; both take the line's stroke
            // colour and thickness.
            refLineParentIcon.Width = 50;
            refLineParentIcon.Height = 50;
            refLineParentIcon.Stroke = new SolidColorBrush(_userSetDef.LineStroke);
            refLineParentIcon.StrokeThickness = _refLineStrokeThinkess;
            _refLineParentIconShapes.Add(refLineParentIcon);
            int refLineParentIconId = this.Canvas_Main.Children.Add(refLineParentIcon);
            Panel.SetZIndex(refLineParentIcon, -9999);

            RefLineSlaveShape refLineSlaveIcon = new RefLineSlaveShape();
            refLineSlaveIcon.Name = RefSlaveName + uid;
            refLineSlaveIcon.Width = 20;
            refLineSlaveIcon.Height = 12;
            refLineSlaveIcon.Stroke = new SolidColorBrush(_userSetDef.LineStroke);
            refLineSlaveIcon.StrokeThickness = _refLineStrokeThinkess;
            _refLineSlaveIconShapes.Add(refLineSlaveIcon);
            int refLineSlaveIconId = this.Canvas_Main.Children.Add(refLineSlaveIcon);
            Panel.SetZIndex(refLineSlaveIcon, -9999);
            // Only the Path design style shows these shapes; under any other style they stay on
            // the canvas but are collapsed.
            if (GlobalSettings.RefLineDesignStyle != RefLineDesignStyle.Path)
            {
                linePath.Visibility = Visibility.Collapsed;
                linePathBack.Visibility = Visibility.Collapsed;
                refLineParentIcon.Visibility = Visibility.Collapsed;
                refLineSlaveIcon.Visibility = Visibility.Collapsed;
            }
            if (!IsTest)
            {
                // Dispatcher.Invoke runs doSomeWork synchronously at Render priority before the
                // method continues; test mode skips this step.
                var v = linePath.Dispatcher.Invoke(DispatcherPriority.Render, doSomeWork); // 主动加载参照线
            }

            _EnsureFreeze(linePath);

            // Clears the flag so the next line operation does not count as started from the
            // right-click menu.
            _rightMenuOperateRefLine = false;
            SpeedCsl.WriteLine("参照线对照数据数量：" + linePath.KeyPairList.Count.ToString());
            // The layout is saved first, and the slave thumb is then refreshed using the new
            // line's slave id.
            await _SaveRefLineLayoutAsync();
            await _RefreshSlaveThumbAsync(linePath.SlaveThumbID);
            SpeedCsl.WriteLine("参照线对照数据数量：" + linePath.KeyPairList.Count.ToString());
            // Clearing both ids means the next connection must set a new parent and slave before
            // this method runs again.
            _operateParentThubShapeID = string.Empty;
            _beConnectedThubShapeID = string.Empty;
            if (!IsTest)
            {
                RefLine refLineTmp = _getRefLineInfo(linePath);
                SpeedObjSaveData parentThumbInfo = _getSpeedObjSaveData(parentThumb);
                SpeedObjSaveData slaveThumbInfo = _getSpeedObjSaveData(slaveThumb);
                List<SpeedObjSaveData> refLocationDataList = new List<SpeedObjSaveData>();
                refLocationDataList.Add(parentThumbInfo);
                refLocationDataList.Add(slaveThumbInfo);
                List<RefLine> refLineInfoList = new List<RefLine>();
                refLineInfoList.Add(refLineTmp);
            }
            // Marks the canvas as changed.
            _edited = true;
            #region 新增参照线：加载所有参照线
            // Reloads every reference line so the new one is drawn together with the existing
            // ones.
            _LoadRefLineAsync();
            this._ExchangeActionLine();
            #endregion
        }
    }
}
