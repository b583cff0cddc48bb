using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using SpeedUI;
using YellowLib;
using YellowLib.classes;
using YellowUI;
using YellowUI.classes;
using YellowUI.objects;
using YellowUI.spreadsheet;
using YellowUI.UICommon;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Returns the largest number after the first underscore among names containing e, or 0
        /// when none match. For names "Ref_3" and "Ref_12" it returns 12; names without a numeric
        /// second part are skipped.
        /// </summary>
        private int getRefLineMaxNumber(string e)
        {
            int num = 0;
            foreach (RefLine s in GetRefLineSaveList().Where(c => c.RefLineName.Contains(e)))
            {
                try
                {
                    int ad = int.Parse(s.RefLineName.Split('_')[1]);
                    if (ad > num)
                    {
                        num = ad;
                    }
                }
                catch (Exception)
                {

                }
            }
            return num;
        }


        /// <summary>
        /// Rebuilds one saved RefLine as an ArrowPolyline on the canvas. Does nothing when either
        /// the parent or the slave thumb is not found among the canvas's Thumb children.
        /// </summary>
        async private void loadRefLine(RefLine e)
        {
            bool ParentThumbFound = false;
            bool SlaveThumbFound = false;

            try
            {
                foreach (Thumb spd in mainCanvas.Children.OfType<Thumb>())
                {
                    if (spd.Name == e.ParentThumbID)
                    {
                        ParentThumbFound = true;
                    }
                    if (spd.Name == e.SlaveThumbID)
                    {
                        SlaveThumbFound = true;
                    }
                }
            }
            catch (Exception e2)
            {

            }

            // A line needs both ends; a line whose parent or slave thumb is gone is dropped
            // without being added.
            if (!ParentThumbFound || !SlaveThumbFound)
            {
                return;
            }

            ArrowPolyline r = new ArrowPolyline();
            r.refLineType = e.refLineType;
            r.Name = e.Id;
            r.ParentThumbID = e.ParentThumbID;
            r.SlaveThumbID = e.SlaveThumbID;
            r.Points = e.Points;
            r.ParentPoint = e.ParentPoint;
            r.SlavePoint = e.SlavePoint;
            r.PreviewMouseLeftButtonDown += refLine_MouseLeftButtonDown;
            r.MouseLeftButtonDown += refLine_MouseLeftButtonDown;

            r.ParentCoordinateChanged += R_ParentCoordinateChanged;
            r.SlaveCoordinateChanged += R_SlaveCoordinateChanged;

            r.UpdateBindings();

            r.PreviewMouseRightButtonDown += RefLine_PreviewMouseLeftButtonDown;

            // Blocks the UI thread until both end thumbs are children of the canvas; the method
            // never yields, so the loop cannot end unless they are already present. The scan above
            // has already returned when either is missing, so in practice the first pass breaks.
            while (true)
            {
                if (mainCanvas.Children.OfType<Thumb>().Where(c => c.Name == r.ParentThumbID).Count() > 0
                    && mainCanvas.Children.OfType<Thumb>().Where(c => c.Name == r.SlaveThumbID).Count() > 0)
                {
                    break;
                }
                Thread.Sleep(10);
            }


            // The canvas-wide right-click mode overrides the saved line type: RearrangeOnly forces
            // Rearrange, every other mode forces Matching.
            r.RightClcikMode = _RightButtonClickMode;
            if (r.RightClcikMode == RefLineRightButtonClickMode.RearrangeOnly)
            {
                r.refLineType = RefLineType.Rearrange;
                r.ArrowEnabled = false;
                r.Stroke = (Brush)new BrushConverter().ConvertFrom(cd7b12a95d4244e72a0a345479b51e750.RearrangeLineColor);
                r.StrokeThickness = cd7b12a95d4244e72a0a345479b51e750.RearrangeLineSize;
                r.StrokeDashArray = cd7b12a95d4244e72a0a345479b51e750.RearrangeDashArray;
                r.ArrowLength = 0;
            }
            else
            {
                r.refLineType = RefLineType.Matching;
                r.ArrowEnabled = true;
                r.Stroke = (Brush)new BrushConverter().ConvertFrom(cd7b12a95d4244e72a0a345479b51e750.MatchingLineColor);
                r.StrokeThickness = cd7b12a95d4244e72a0a345479b51e750.MatchingLineSize;
                r.StrokeDashArray = cd7b12a95d4244e72a0a345479b51e750.MatchingDashArray;
                r.ArrowLength = 2;
            }
            // In MatchingAndRearrangeAutomatic, refLineType was just set to Matching by the branch
            // above, so this block always takes the Matching path.
            if (r.RightClcikMode == RefLineRightButtonClickMode.MatchingAndRearrangeAutomatic)
            {
                if (r.refLineType == RefLineType.Rearrange)
                {
                    r.ArrowEnabled = false;
                    r.Stroke = (Brush)new BrushConverter().ConvertFrom(cd7b12a95d4244e72a0a345479b51e750.RearrangeLineColor);
                    r.StrokeThickness = cd7b12a95d4244e72a0a345479b51e750.RearrangeLineSize;
                    r.StrokeDashArray = cd7b12a95d4244e72a0a345479b51e750.RearrangeDashArray;
                    r.ArrowLength = 0;
                }
                else
                {
                    r.ArrowEnabled = true;
                    r.Stroke = (Brush)new BrushConverter().ConvertFrom(cd7b12a95d4244e72a0a345479b51e750.MatchingLineColor);
                    r.StrokeThickness = cd7b12a95d4244e72a0a345479b51e750.MatchingLineSize;
                    r.StrokeDashArray = cd7b12a95d4244e72a0a345479b51e750.MatchingDashArray;
                    r.ArrowLength = 2;
                }
            }
            // The line is added to both the tracking list and the canvas; lookups by Name
            // elsewhere use the list, and rendering uses the canvas.
            cc86cf776e72f09fbc1b57a84212c44f7.Add(r);
            mainCanvas.Children.Add(r);

        }
        /// <summary>
        /// Selects the line whose Name matches the sender and deletes it at once. First() throws
        /// when no tracked line has that name.
        /// </summary>
        private void SelfShapeBack_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            deselectThumbs();
            c8e4559dafc57da439b5083f7e2aad300 = true;

            FrameworkElement h = sender as FrameworkElement;
            // The flag is set before the lookup so that DeleteSelectedObject sees it.
            ArrowPolyline rfln = cc86cf776e72f09fbc1b57a84212c44f7.Where(c => c.Name == h.Name).First();
            cecf64173565f43c14974dcc5bbf6366b = rfln;
            DeleteSelectedObject();
        }
        private RefLine convertToRefLine(ArrowPolyline e)
        {
            return new RefLine()
            {
                refLineType = e.refLineType,
                Id = e.Name,
                ParentThumbID = e.ParentThumbID,
                SlaveThumbID = e.SlaveThumbID,
                Points = e.Points.ToArray(),
                ParentPoint = e.ParentPoint,
                SlavePoint = e.SlavePoint
            };
        }
        private void RefBackline_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            {
                deselectAll();
                c68d71d0affa187f3a7905252e7a7c1e1 += 1;


                ArrowPolyline h = sender as ArrowPolyline;
                ArrowPolyline rfln = cc86cf776e72f09fbc1b57a84212c44f7.Where(c => c.Name == h.Name).First();
                bulkSelection(rfln);

                e.Handled = true;

            }
        }
        private void RefBackline_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            {

                ArrowPolyline h = sender as ArrowPolyline;
                ArrowPolyline rfln = cc86cf776e72f09fbc1b57a84212c44f7.Where(c => c.Name == h.Name).First();

                // A double click opens the modal line editor before the line is reselected.
                if (e.ClickCount == 2)
                {
                    frm_RefLineEdit frm_RefLineEdit = new frm_RefLineEdit();
                    frm_RefLineEdit.setSpeedCanvas(this);
                    frm_RefLineEdit.setReferenceLine(rfln);
                    System.Windows.Forms.DialogResult ra = frm_RefLineEdit.ShowDialog();
                }
                deselectThumbs();
                c68d71d0affa187f3a7905252e7a7c1e1 += 1;

                bulkSelection(rfln);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Disposes every tracked line whose Name is not in the save list, then rebuilds the list
        /// from the save list. The save list is read twice, so both reads must return the same set.
        /// </summary>
        async internal Task ReBindBackLine()
        {
            List<string> bindedObjs = new List<string>();
            using (List<RefLine>.Enumerator enumerator = this.GetRefLineSaveList().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RefLine current = enumerator.Current;
                    bindedObjs.Add(current.Id);
                }
            }
            HashSet<string> binded = new HashSet<string>((IEnumerable<string>)bindedObjs);
            this.cc86cf776e72f09fbc1b57a84212c44f7.ForEach((Action<ArrowPolyline>)(e =>
            {
                if (binded.Contains(e.Name))
                    return;
                e.Dispose();
            }));

            // The list is replaced before reloading so that loadRefLine appends into an empty
            // list.
            cc86cf776e72f09fbc1b57a84212c44f7 = new List<ArrowPolyline>();

            using (List<RefLine>.Enumerator enumerator = this.GetRefLineSaveList().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RefLine current = enumerator.Current;
                    // Not awaited; each call runs synchronously to its end because loadRefLine
                    // contains no await.
                    loadRefLine(current);
                }
            }
        }
        /// <summary>
        /// Wired to right-button down on each line, despite its name; a double right-click opens
        /// the editor.
        /// </summary>
        private void RefLine_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            if (e.ClickCount == 2)
            {
                frm_RefLineEdit frm_RefLineEdit = new frm_RefLineEdit();
                frm_RefLineEdit.setSpeedCanvas(this);
                frm_RefLineEdit.setReferenceLine(sender as ArrowPolyline);
                System.Windows.Forms.DialogResult ra = frm_RefLineEdit.ShowDialog();
            }
            deselectThumbs();
            // Bumped on every line click, just as the left-button handlers do.
            c68d71d0affa187f3a7905252e7a7c1e1 += 1;
            bulkSelection(sender as ArrowPolyline);
            e.Handled = true;

        }
        /// <summary>
        /// Arms line-drawing mode: it stores the type, resets the click count and both end names,
        /// and switches to the line cursor. It must be called before the first click of
        /// startConnectingLine.
        /// </summary>
        public void addRefLineMode(RefLineType type)
        {

            c97497ff0c014f78f70fb789c01fe6816 = type; //arrow 라인 타입.

            cb808103ff8235c97974f2d770e509e45 = true; //참조.

            c2e979d22c2bfc608ed32b9c0791a34df = 0;
            c86fc4499384aa34d93397c1386fbaac5 = string.Empty;
            c9af59c95fc4c171e546e62c20f539ab6 = string.Empty;
            this.Cursor = new Cursor(ca9b2d1739ae29e470b052212c5764943 + CoreVar.Dir + "refline.cur");
        }
        /// <summary>
        /// Records the dragged control, its rotation in radians (0 when it has no RotateTransform)
        /// and a zero offset for every thumb in the group. A duplicate thumb name throws on Add and
        /// is skipped, keeping the first entry.
        /// </summary>
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            cfd24c2cdfe0a3fb1e0c357552adcd18f = e.Source as Control;
            c4555a0bfced6a76bbe11f2f531953ebb = cfd24c2cdfe0a3fb1e0c357552adcd18f.RenderTransformOrigin;
            c935176d4a2a80f1bb649b4f2800933e1 = (cfd24c2cdfe0a3fb1e0c357552adcd18f.RenderTransform as RotateTransform);
            c8790b3e2424258f5de89a29e78308f2b = 0d;
            c2b158a0d598ab1aae47dc979faffcb3f.Clear();
            c6af401f4d55a480ee138a0c7818770fb.Clear();
            c45570be31acd7f599968e702b3face83 = 0;
            if (c935176d4a2a80f1bb649b4f2800933e1 != null)
                c53909bf0f79efb3043cb61b65f6f155c = c935176d4a2a80f1bb649b4f2800933e1.Angle * Math.PI / 180.0;
            else
                c53909bf0f79efb3043cb61b65f6f155c = 0d;

            foreach (Thumb thm in c59ec4be7ee7caa04f6ebc4d6830c6c23)
            {
                try
                {
                    c2b158a0d598ab1aae47dc979faffcb3f.Add(thm.Name, 0d);
                    c6af401f4d55a480ee138a0c7818770fb.Add(thm.Name, 0d);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Moves every other grouped thumb to the dragged thumb's position plus its stored offset.
        /// Each thumb's name must have an entry from drag start, or the dictionary lookup throws.
        /// </summary>
        async private Task Thumb_DragDelta(Thumb e)
        {
            {
                foreach (Thumb thamThumb in c59ec4be7ee7caa04f6ebc4d6830c6c23)
                {
                    if (thamThumb.Name == e.Name)
                    {
                        continue;
                    }

                    Canvas.SetLeft(thamThumb, Canvas.GetLeft(e) + (double)c2b158a0d598ab1aae47dc979faffcb3f[thamThumb.Name]);
                    Canvas.SetTop(thamThumb, Canvas.GetTop(e) + (double)c6af401f4d55a480ee138a0c7818770fb[thamThumb.Name]);
                }
            }
        }
        private void Thumb_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }
        /// <summary>
        /// Clears the drag flags and builds save records for every grouped thumb and the lines
        /// touching it. The lists are local, so they are only built here, not kept.
        /// </summary>
        private void Thumb_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            cc012a7e9b708c772c0bc7b4337b6f6ff = false;
            c4bbbb6abe00c73f3fce18d99e709211b = false;
            c7f177f6b20f10191c8ea62ebb3eb0cbc = false;
            var lst = new List<SpeedObjSaveData>();
            var lstRefLine = new List<RefLine>();

            refreshSaveButtonState("");

            foreach (Thumb th in c59ec4be7ee7caa04f6ebc4d6830c6c23)
            {
                SpeedObjSaveData spd = getSpeedObjSaveObj(th);
                foreach (ArrowPolyline pl in cc86cf776e72f09fbc1b57a84212c44f7.Where(c => c.ParentThumbID == th.Name || c.SlaveThumbID == th.Name))
                {
                    RefLine rl = new RefLine();
                    rl.refLineType = pl.refLineType;
                    rl.Id = pl.Name;
                    rl.ParentThumbID = pl.ParentThumbID;
                    rl.SlaveThumbID = pl.SlaveThumbID;
                    rl.Points = pl.Points.ToArray();
                    rl.ParentPoint = pl.ParentPoint;
                    rl.SlavePoint = pl.SlavePoint;
                    lstRefLine.Add(rl);
                }
                lst.Add(spd);
            }

            // A one-shot flag: when it is set, it is cleared here and the lookup and collection
            // below are skipped.
            if (c20eba66f02a0eecbfefb1b4418aa2410)
            { c20eba66f02a0eecbfefb1b4418aa2410 = false; return; }

            Thumb thumb = sender as Thumb;

            // First() throws when no SpeedObj owns this thumb.
            SpeedObj obj = cc76e6c8bd5bcd579137f3a05d2e1c679.Where(c => c._Thumb.Name == thumb.Name).First();
            var objType = obj._insertedObjectType;

            {
                //마지막 스피드숏을 강제응 gc collect 한다. 위치 이동전으 이미지 값이 사라지지 않고 남아 있어 이미지 재설정에 문제가 되었음. gc 정리후 재설정하도록 수정함
                GC.Collect();
                // Waiting for finalizers makes sure the old image data is released before the
                // image is set again.
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Collects id, position, actual size and type-specific content for one thumb. Any failure,
        /// including no owning object, returns a record holding only ThumbId.
        /// </summary>
        private SpeedObjSaveData getSpeedObjSaveObj(Thumb e)
        {
            var thumb = e;
            SpeedObjSaveData s = new SpeedObjSaveData();

            try
            {
                s.ThumbId = thumb.Name;

                var obj = cc76e6c8bd5bcd579137f3a05d2e1c679.Where(ee => ee._Thumb.Name == thumb.Name).First();
                var objType = obj._insertedObjectType;

                switch (objType)
                {
                    case SpeedObjType.Description:
                        {
                            s.objType = SpeedObjType.Description;
                            s.ThumbId = thumb.Name;
                            s.Location = new Point(Canvas.GetLeft(thumb), Canvas.GetTop(thumb));
                            s.Size = new Size(thumb.ActualWidth, thumb.ActualHeight);

                            ucDescription ud = obj.InsertedObject as ucDescription;
                            s.memo = ud.GetDescription();
                        }
                        break;
                    case SpeedObjType.Entity:
                        {
                            s.objType = SpeedObjType.Entity;
                            s.ThumbId = thumb.Name;
                            s.Location = new Point(Canvas.GetLeft(thumb), Canvas.GetTop(thumb));
                            s.Size = new Size(thumb.ActualWidth, thumb.ActualHeight);
                            ucEntity ue = obj.InsertedObject as ucEntity;
                            s.Entity = ue.GetEntityInfo();
                        }
                        break;
                    case SpeedObjType.Photo:
                        {
                            s.objType = SpeedObjType.Photo;
                            s.ThumbId = thumb.Name;
                            s.Location = new Point(Canvas.GetLeft(thumb), Canvas.GetTop(thumb));
                            s.Size = new Size(thumb.ActualWidth, thumb.ActualHeight);
                            ucPhoto uph = obj.InsertedObject as ucPhoto;
                            s.Bytes = uph.GetImageData();
                        }
                        break;
                    // Symbols carry no content beyond position and size.
                    case SpeedObjType.Symbol:
                        s.objType = SpeedObjType.Symbol;
                        s.ThumbId = thumb.Name;
                        s.Location = new Point(Canvas.GetLeft(thumb), Canvas.GetTop(thumb));
                        s.Size = new Size(thumb.ActualWidth, thumb.ActualHeight);
                        break;
                }
            }
            catch
            {

            }
            return s;
        }

        private void Thumb_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }
        /// <summary>
        /// Returns one more than the largest number after the first underscore in entity names, so
        /// with no numbered entities it returns 1. For "Entity_4" and "Entity_9" it returns 10.
        /// </summary>
        private int getEntityMaxNumber()
        {
            int num1 = 0;
            foreach (EntitySave entitySave1 in this.GetEntitySaveList().Where(g => g.Entity.Name.Contains("_")))
            {
                try
                {
                    int num2 = int.Parse(entitySave1.Entity.Name.Split('_')[1]);
                    if (num2 > num1)
                        num1 = num2;
                }
                catch
                {
                }
            }
            num1++;
            return num1;
        }

        private void SpeedObjectLoaded2(object sender, RoutedEventArgs e)
        {
            {
                var dh = (sender as DocumentHost);
                YellowUI.objects.ucDescription uss = dh.GetSpeedObject() as YellowUI.objects.ucDescription;
                uss._drawShadowBorder = true;
                uss.ForcedChangeEvent();
            }
        }

        private void Obj_EntityDataUpdated(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// Shrinking and restoring the width by one pixel, with a render-priority dispatch in
        /// between, forces the thumb to remeasure after columns are shown or hidden.
        /// </summary>
        private void Obj_columnShowHideChanged(object sender, EventArgs e)
        {
            {
                var sndr = sender as DocumentHost;
                Thumb th = c81f0c0b789cd5e4264033810ae3bbcfb.Where(c => cc76e6c8bd5bcd579137f3a05d2e1c679.Any(s => s._Thumb == c && s._DocumentHost == sndr)).First();
                th.Width = th.ActualWidth - 1;
                if (c1adc1133d9740c1012e4115aecae36fb == false)
                {
                    object oi = th.Dispatcher.Invoke(DispatcherPriority.Render, ca26054f23dd2724d8bb1a0f4814bb389);
                }
                th.Width = th.ActualWidth + 1;
            }
        }
        private void Obj_doubleClick(object sender, EventArgs e)
        {
            // The delegate is copied to a local so a handler removed between the check and the
            // call cannot cause a null invocation.
            YellowUI.SpeedCanvas.elementDoubleClickEventHandler elementDoubleClickEventHandler = this.ce1356842fe5ee50f57dd79b89104051d;
            if (elementDoubleClickEventHandler == null)
                return;
            elementDoubleClickEventHandler(sender, e);
        }

        /// <summary>
        /// Counts clicks while connecting mode is on; the first click stores the source thumb and
        /// starts a preview arrow from its centre. The tick-based name keeps preview names unique.
        /// </summary>
        private void startConnectingLine(string sourceName, string thumbName)
        {
            Thumb tmb = c81f0c0b789cd5e4264033810ae3bbcfb.Where(c => c.Name == thumbName).First();
            c7f139cabb8dfb99f342cb4ad96c32b8b = tmb;
            YellowLib.SpeedCsl.WriteLine("connecting line: thumb found");
            if (cd9fb64adb6007579cbf6ad87edc960bc)
            {
                YellowLib.SpeedCsl.WriteLine("connecting line: mode on");
                double mouseDownPosX = Canvas.GetLeft(tmb);
                double mouseDownPosY = Canvas.GetTop(tmb);
                c2dbee5d784fc5a9fce319d3b02ffb736++;
                if (c2dbee5d784fc5a9fce319d3b02ffb736 == 1)
                {
                    YellowLib.SpeedCsl.WriteLine("connecting line: first click");
                    try
                    {
                        c854c3cbf22e828df3e8ea9aa54bc6601 = thumbName;
                        c2cdcba7fcbfadf4173b6c63398434d73 = new Point(mouseDownPosX, mouseDownPosY);
                        ca418be347ac37409bf33ef3a01cc8ca3 = new ArrowLine();
                        ca418be347ac37409bf33ef3a01cc8ca3.Name = "connectingLine" + System.DateTime.Now.Ticks.ToString();
                        ca418be347ac37409bf33ef3a01cc8ca3.Stroke = new SolidColorBrush(cd7b12a95d4244e72a0a345479b51e750.ArrowLineColior);
                        ca418be347ac37409bf33ef3a01cc8ca3.StrokeThickness = 10;
                        ca418be347ac37409bf33ef3a01cc8ca3.X1 = mouseDownPosX + tmb.ActualWidth / 2;
                        ca418be347ac37409bf33ef3a01cc8ca3.Y1 = mouseDownPosY + tmb.ActualHeight / 2;
                        // Z-index 9999 keeps the preview line and its companion element above the
                        // canvas objects while drawing.
                        Panel.SetZIndex(ca418be347ac37409bf33ef3a01cc8ca3, 9999);
                        Panel.SetZIndex(c8b7e746ed4e6fa026b203dfc9a3222d6, 9999);
                        mainCanvas.Children.Add(ca418be347ac37409bf33ef3a01cc8ca3);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
