/*
 * Attaches each loaded SpeedObj to the canvas and clears polyline state before a reload.
 * parseOneObj tags the object's parent Thumb, copies canvas settings into the object, subscribes
 * its events and registers it in AllItemSource and _thumbAndSpeedObj. It then loads the object's
 * content by its saved type, rebuilds its comment arrows as ArrowLines and advances the loading
 * progress. CLR_info chooses a polyline list by mode and thumb count, removes each polyline from
 * the canvas, re-centres the four reference markers on the selected polyline and resets zoom. Both
 * methods share myCmtHelper, Thumbs, myEventThumbs and the polyline lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.IO.Compression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Interop;
using System.Linq;

using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Windows.Markup;

using DevExpress.Utils;

using YellowLib;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Runtime.Remoting.Messaging;

namespace YellowUI
{
    public partial class SpeedCanvas : System.Windows.Controls.UserControl, IComponentConnector
    {
        /// <summary>
        /// Expects o to be a SpeedObj and ObjLoadDataDict to hold an entry under the object's
        /// Txt-form name.
        /// </summary>
        public async void parseOneObj(object o, RoutedEventArgs e)
        {
            SpeedObj obj = o as SpeedObj;
            // The Thumb gets the object as its Tag so that handlers working from the thumb can
            // reach the object.
            Thumb p = VisualTreeHelper.GetParent(obj) as Thumb;
            if (p != null)
            {
                p.Tag = obj;
            }
            obj.setCanvas(this);
            obj.SetIsZoomMode(this.zoomL);
            obj.setGridClickEvent(this.canvasSetting);
            obj.setObjClickEvent(this.canvasSetting.type);
            // The Thm part of the name is swapped for Txt before comparing. If this object is the
            // current selection, focus moves back to mainCanvas.
            if (this.lblCurrentSelectedObjTxt == obj.Name.Replace(ThumbSettingFormat.Thm, ThumbSettingFormat.Txt))
            {
                this.mainCanvas.Focus();
            }
            obj.setIsFromLoad(this.isFromLoad);
            if (!this.ckLoadMode)
            {
                obj.showSizeChrome();
            }
            obj.onElementClicked += this.Draging_clickElement;
            obj.doubleClick += this.Obj_doubleClick;
            obj.columnShowHideChanged += this.Obj_columnShowHideChanged;
            obj.EntityDataUpdated += this.Obj_EntityDataUpdated;
            obj.progressUpdated += this.Obj_progressUpdated;
            this.AllItemSource.Add(obj);
            // In load mode, myCmtHelper is passed by ref, so parentPreparation may replace the
            // shared helper that later steps read.
            if (this.ckLoadMode)
            {
                obj.parentPreparation(ref this.myCmtHelper);
            }

            YellowLib.SpeedCsl.WriteLine("create obj " + obj.Name.Replace(ThumbSettingFormat.Thm, ThumbSettingFormat.Txt));
            SpeedObjSaveData savedata = (SpeedObjSaveData)this.ObjLoadDataDict[obj.Name.Replace(ThumbSettingFormat.Thm, ThumbSettingFormat.Txt)];
            YellowLib.SpeedCsl.WriteLine("obj " + obj.Name + "'s type is" + savedata.objType.ToString());
            YellowLib.SpeedCsl.WriteLine("canvas mode is " + this.nowCanvasMode.ToString());
            // The name is mapped back to its Thm form to find the thumb. First throws
            // InvalidOperationException if no thumb matches.
            var v = (from Thumb e2 in this.Thumbs
                     where e2.Name == obj.Name.Replace(ThumbSettingFormat.Txt, ThumbSettingFormat.Thm)
                     select e2).First();
            this._thumbAndSpeedObj.Add(v, obj);
            this.myEventThumbs.Add(v);
            // The thumb is added to myEventThumbs before the arrow slaves are chosen, so this
            // object is included in the choice.
            await this.ChoseArrowSlaveToDisplay(this.myEventThumbs);
            await obj.LoadRightContentByObjType(savedata.objType, this.myCmtHelper);

            // Arrows are matched on obj.Name as it stands, not on the Txt form. Each ArrowLine
            // takes the arrow's ID as its name, so the thumb with that name can be found below.
            foreach (CommentArrow cmtArrow in this.myCmtHelper.CmtArrowList.Where(arrow => arrow.parentObjectID == obj.Name))
            {
                var cmtLine = new ArrowLine();
                cmtLine.Name = cmtArrow.ID;
                cmtLine.parentConnectionPoint = cmtArrow.parentConnectionPoint;
                cmtLine.parentObjectID = cmtArrow.parentObjectID;
                cmtLine.X2 = cmtArrow.TargetX;
                cmtLine.Y2 = cmtArrow.TargetY;
                cmtLine.StrokeThickness = 10d;
                cmtLine.MouseLeftButtonDown += this.CmtLine_MouseLeftButtonDown;
                // Copies the stored colour into a WPF Color one channel at a time: alpha, red,
                // green and blue.
                var lineColor = new System.Windows.Media.Color
                {
                    A = cmtArrow.userColor.A,
                    R = cmtArrow.userColor.R,
                    G = cmtArrow.userColor.G,
                    B = cmtArrow.userColor.B
                };
                cmtLine.Stroke = new SolidColorBrush(lineColor);
                this.CmtLines.Add(cmtLine);
                this.mainCanvas.Children.Add(cmtLine);
                // A z-index of 9999 keeps comment lines drawn above canvas children that have a
                // lower z-index.
                System.Windows.Controls.Panel.SetZIndex(cmtLine, 9999);
                var slave = (from Thumb tmp in this.Thumbs
                             where tmp.Name == cmtLine.Name
                             select tmp).First();
                await this.MoveCmtLineToThumb(slave);
            }

            // Outside load mode, the canvas switches to runtime-generated shapes and then raises
            // WorkingAreaReadyDo with the original sender and args.
            if (!this.ckLoadMode)
            {
                this.nowCanvasMode = SpeedObjType.shapesRuntimeGenerate;
            }

            if (!this.ckLoadMode)
            {
                this.WorkingAreaReadyDo?.Invoke(o, e);
            }

            // Goes up by one for each object. For example, the third object reports 3 of
            // totalLoadingJob with the label "3.Arrows".
            this.loadingRate = this.loadingRate + 1;
            await this.UIRef.SetProgress(this.totalLoadingJob, this.loadingRate, this.loadingRate.ToString() + ".Arrows");

            this.UIRef.UpdateLayout();
        }

        /// <summary>
        /// Lets synchronous callers start the mini progress update without awaiting it.
        /// </summary>
        private async void UpdateProgressMini(double current, double total, string message)
        {
            await this.UIRef.SetProgressMini(current, total, message);
        }

        public async void CLR_info(string mode)
        {
            this.AllPolyLineSource = new List<ArrowPolyline>();
            // If any event thumbs exist, _AllPolyLineSource is used. Otherwise _tmpPolyLineSource
            // is used.
            if (this.myEventThumbs.Count > 0)
            {
                this.AllPolyLineSource = this._AllPolyLineSource;
            }
            else
            {
                this.AllPolyLineSource = this._tmpPolyLineSource;
            }

            // The "delay" mode always uses the temporary list, whatever the thumb count. It keeps
            // polyline refs and stops comment-arrow ref creation.
            if (mode == "delay")
            {
                this.AllPolyLineSource = this._tmpPolyLineSource;
            }

            // Each removal is awaited before the next polyline starts.
            foreach (ArrowPolyline polyline in this.AllPolyLineSource)
            {
                await this.removeFromSpdToCvs(polyline);
                if (mode != "delay")
                {
                    this.removePolyLineRef(polyline);
                }
            }

            if (mode == "delay")
            {
                this.CmtArrowRefCreateStop();
            }

            // Centres each marker on one of the first four points by subtracting half of
            // refPointSize. For example, a point at X 100 with size 10 gives a left of 95. The
            // polyline must have at least four points.
            if (this.selectedPolyLine != null)
            {
                Canvas.SetLeft(this.RefLineParent, this.selectedPolyLine.Points[0].X - this.refPointSize / 2d);
                Canvas.SetTop(this.RefLineParent, this.selectedPolyLine.Points[0].Y - this.refPointSize / 2d);
                Canvas.SetLeft(this.RefLineSlave, this.selectedPolyLine.Points[1].X - this.refPointSize / 2d);
                Canvas.SetTop(this.RefLineSlave, this.selectedPolyLine.Points[1].Y - this.refPointSize / 2d);
                Canvas.SetLeft(this.RefLine2Pr, this.selectedPolyLine.Points[2].X - this.refPointSize / 2d);
                Canvas.SetTop(this.RefLine2Pr, this.selectedPolyLine.Points[2].Y - this.refPointSize / 2d);
                Canvas.SetLeft(this.RefLine2Pr2Sl, this.selectedPolyLine.Points[3].X - this.refPointSize / 2d);
                Canvas.SetTop(this.RefLine2Pr2Sl, this.selectedPolyLine.Points[3].Y - this.refPointSize / 2d);
            }
            // After the removals, a full garbage collection is forced and the zoom factor and
            // offset are reset to zero.
            GC.Collect();
            this.zoomFactor = 0d;
            this.zoomOffset = 0d;
        }
    }
}
