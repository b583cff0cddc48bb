/*
 * Builds and manages the reference lines (ArrowPolyline) that join two thumbs on mainCanvas, and
 * handles the thumb-drag and mouse events around them. Saved RefLine records from
 * GetRefLineSaveList are turned into live lines by loadRefLine, and ReBindBackLine rebuilds the
 * whole refLineList from those records. Clicks on a line clear the thumb selection, add the line
 * to the bulk selection, and on a double click open the frm_RefLineEdit dialog. Group dragging
 * relies on call order: Thumb_DragStarted must fill _groupOffsetX/_groupOffsetY for every selected
 * thumb before Thumb_DragDelta reads them. addRefLineMode resets the click counter that
 * startConnectingLine then counts up.
 */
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
using YellowUI;
using YellowUI.objects;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Returns the largest number found after the first '_' in any saved line name that
        /// contains e, or 0 if none is found. Names with no '_' or a non-numeric part are skipped
        /// by the empty catch. Example: with e = "Line" and the names "Line_3", "Line_12" and
        /// "Line_x", the result is 12. For "Line_3_a", Split gives ["Line","3","a"], so 3 is used.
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
        /// Rebuilds one live line from a saved record. It adds nothing when either end thumb is not
        /// on the canvas, and callers do not await it.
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

            // Both ends must exist, because the line's bindings and coordinate handlers need both
            // thumbs.
            if (!ParentThumbFound || !SlaveThumbFound)
            {
                return;
            }

            ArrowPolyline r = new ArrowPolyline();
            // the line keeps its saved record (id, name, key pairs); the right-click mode below only styles it
            r.refLine = e;
            // The record's type is kept so it can be written back after the styling below
            // overwrites r.refLineType.
            RefLineType savedType = e.refLineType;
            r.refLineType = e.refLineType;
            r.Name = e.Id;
            r.ParentThumbID = e.ParentThumbID;
            r.SlaveThumbID = e.SlaveThumbID;
            r.Points = new PointCollection(e.Points);
            r.ParentPoint = e.ParentPoint;
            r.SlavePoint = e.SlavePoint;
            r.PreviewMouseLeftButtonDown += refLine_MouseLeftButtonDown;
            r.MouseLeftButtonDown += refLine_MouseLeftButtonDown;

            r.ParentCoordinateChanged += R_ParentCoordinateChanged;
            r.SlaveCoordinateChanged += R_SlaveCoordinateChanged;

            r.UpdateBindings();

            // This handler is attached to the right-button preview event, so a right double-click
            // opens the editor.
            r.PreviewMouseRightButtonDown += RefLine_PreviewMouseLeftButtonDown;

            // Blocks the UI thread until both end thumbList are children of the canvas; the method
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


            // Stroke, dash and arrow styling depend on the canvas-wide right-click mode and on the
            // type the branches set. Rearrange lines get no arrow (ArrowLength 0), and matching
            // lines get an arrow (ArrowLength 2).
            r.RightClcikMode = _RightButtonClickMode;
            if (r.RightClcikMode == RefLineRightButtonClickMode.RearrangeOnly)
            {
                r.refLineType = RefLineType.Rearrange;
                r.ArrowEnabled = false;
                r.Stroke = (Brush)new BrushConverter().ConvertFrom(_cvTheme.RearrangeLineColor);
                r.StrokeThickness = _cvTheme.RearrangeLineSize;
                r.StrokeDashArray = _cvTheme.RearrangeDashArray;
                r.ArrowLength = 0;
            }
            else
            {
                r.refLineType = RefLineType.Matching;
                r.ArrowEnabled = true;
                r.Stroke = (Brush)new BrushConverter().ConvertFrom(_cvTheme.MatchingLineColor);
                r.StrokeThickness = _cvTheme.MatchingLineSize;
                r.StrokeDashArray = _cvTheme.MatchingDashArray;
                r.ArrowLength = 2;
            }
            if (r.RightClcikMode == RefLineRightButtonClickMode.MatchingAndRearrangeAutomatic)
            {
                if (r.refLineType == RefLineType.Rearrange)
                {
                    r.ArrowEnabled = false;
                    r.Stroke = (Brush)new BrushConverter().ConvertFrom(_cvTheme.RearrangeLineColor);
                    r.StrokeThickness = _cvTheme.RearrangeLineSize;
                    r.StrokeDashArray = _cvTheme.RearrangeDashArray;
                    r.ArrowLength = 0;
                }
                else
                {
                    r.ArrowEnabled = true;
                    r.Stroke = (Brush)new BrushConverter().ConvertFrom(_cvTheme.MatchingLineColor);
                    r.StrokeThickness = _cvTheme.MatchingLineSize;
                    r.StrokeDashArray = _cvTheme.MatchingDashArray;
                    r.ArrowLength = 2;
                }
            }
            // Restores the saved type, so styling for the current mode never changes what the line
            // reports or saves.
            r.refLineType = savedType;
            refLineList.Add(r);
            mainCanvas.Children.Add(r);

        }
        /// <summary>
        /// Selects the line whose Name matches the clicked element and deletes it at once through
        /// DeleteSelectedObject. First() throws if no line in refLineList has that name.
        /// </summary>
        private void SelfShapeBack_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            deselectThumbs();
            _selfLineClicked = true;

            FrameworkElement h = sender as FrameworkElement;
            ArrowPolyline rfln = refLineList.Where(c => c.Name == h.Name).First();
            _selectedLine = rfln;
            DeleteSelectedObject();
        }
        /// <summary>
        /// Snapshots a live line into a save record. Points.ToArray copies the points, so later
        /// edits to the polyline do not alter the record.
        /// </summary>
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
        /// <summary>
        /// On the preview pass, all selection is cleared and the line is selected. Setting Handled
        /// stops WPF from raising the bubbling MouseLeftButtonDown for this press.
        /// </summary>
        private void RefBackline_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            {
                deselectAll();
                _bulkSelectCount += 1;


                ArrowPolyline h = sender as ArrowPolyline;
                ArrowPolyline rfln = refLineList.Where(c => c.Name == h.Name).First();
                bulkSelection(rfln);

                e.Handled = true;

            }
        }
        /// <summary>
        /// A double click opens the editor as a modal WinForms dialog, which blocks until it
        /// closes. After that, and on any single click, thumbs are deselected and the line is added
        /// to the bulk selection. Unlike the preview handler, other selected lines stay selected.
        /// </summary>
        private void RefBackline_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            {

                ArrowPolyline h = sender as ArrowPolyline;
                ArrowPolyline rfln = refLineList.Where(c => c.Name == h.Name).First();

                if (e.ClickCount == 2)
                {
                    frm_RefLineEdit frm_RefLineEdit = new frm_RefLineEdit();
                    frm_RefLineEdit.setSpeedCanvas(this);
                    frm_RefLineEdit.setReferenceLine(rfln);
                    System.Windows.Forms.DialogResult ra = frm_RefLineEdit.ShowDialog();
                }
                deselectThumbs();
                _bulkSelectCount += 1;

                bulkSelection(rfln);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Disposes every live line whose Name is not the Id of a saved record. It then replaces
        /// refLineList with an empty list and calls loadRefLine for each saved record, which adds
        /// fresh lines to the new list.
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
            // A HashSet gives constant-time lookup while each live line is checked.
            HashSet<string> binded = new HashSet<string>((IEnumerable<string>)bindedObjs);
            this.refLineList.ForEach((Action<ArrowPolyline>)(e =>
            {
                if (binded.Contains(e.Name))
                    return;
                e.Dispose();
            }));

            // Lines that were kept are not disposed but are dropped from the list here;
            // loadRefLine supplies their replacements.
            refLineList = new List<ArrowPolyline>();

            using (List<RefLine>.Enumerator enumerator = this.GetRefLineSaveList().GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    RefLine current = enumerator.Current;
                    loadRefLine(current);
                }
            }
        }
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
            _bulkSelectCount += 1;
            bulkSelection(sender as ArrowPolyline);
            e.Handled = true;

        }
        /// <summary>
        /// Enters add-reference-line mode. Resetting the counter and both end names makes the next
        /// startConnectingLine call count as the first click. The cursor is loaded from a .cur file
        /// under _pathStr.
        /// </summary>
        public void addRefLineMode(RefLineType type)
        {

            _refLineType = type; //arrow 라인 타입.

            _addRefLineMode = true; //참조.

            _refLineClickCount = 0;
            _refLineStartThumbName = string.Empty;
            _refLineEndThumbName = string.Empty;
            this.Cursor = new Cursor(_pathStr + "/" + "refline.cur");
        }
        /// <summary>
        /// Records the drag start state: the dragged control, its rotation origin and transform,
        /// and its angle in radians. Example: 90° gives 90·π/180 ≈ 1.5708, and no RotateTransform
        /// gives 0.
        /// </summary>
        private void Thumb_DragStarted(object sender, DragStartedEventArgs e)
        {
            _cvControl = e.Source as Control;
            _rotateOrigin = _cvControl.RenderTransformOrigin;
            _refRotateTransForm = (_cvControl.RenderTransform as RotateTransform);
            _startAngle = 0d;
            _groupOffsetX.Clear();
            _groupOffsetY.Clear();
            _dragDeltaCount = 0;
            if (_refRotateTransForm != null)
                _dragAngleRadian = _refRotateTransForm.Angle * Math.PI / 180.0;
            else
                _dragAngleRadian = 0d;

            // Stores each selected thumb's offset from the dragged control. Example: a thumb at
            // Left 300 while the dragged control is at Left 100 gets an X offset of 200. A failed
            // Add, such as a duplicate name, is skipped.
            foreach (Thumb thm in _selectedThumbs)
            {
                try
                {
                    _groupOffsetX.Add(thm.Name, Canvas.GetLeft(thm) - Canvas.GetLeft(_cvControl));
                    _groupOffsetY.Add(thm.Name, Canvas.GetTop(thm) - Canvas.GetTop(_cvControl));
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Moves every other selected thumb to the dragged thumb's position plus its stored offset,
        /// so the group keeps its layout. A selected thumb with no offset from Thumb_DragStarted
        /// makes the dictionary lookup throw.
        /// </summary>
        async private Task Thumb_DragDelta(Thumb e)
        {
            {
                foreach (Thumb thamThumb in _selectedThumbs)
                {
                    if (thamThumb.Name == e.Name)
                    {
                        continue;
                    }

                    Canvas.SetLeft(thamThumb, Canvas.GetLeft(e) + (double)_groupOffsetX[thamThumb.Name]);
                    Canvas.SetTop(thamThumb, Canvas.GetTop(e) + (double)_groupOffsetY[thamThumb.Name]);
                }
            }
        }
        private void Thumb_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }
        /// <summary>
        /// Ends any drag. Drag flags are cleared and the save-button state is refreshed before the
        /// skip check, so this happens even on a skipped mouse-up.
        /// </summary>
        private void Thumb_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            _mouseMoving = false;
            _isDraggingThumb = false;
            _isDragging = false;
            var lst = new List<SpeedObjSaveData>();
            var lstRefLine = new List<RefLine>();

            refreshSaveButtonState("");

            // Builds save data for each selected thumb and for every line that has that thumb as
            // parent or slave. A line joining two selected thumbs is added once for each of them.
            foreach (Thumb th in _selectedThumbs)
            {
                SpeedObjSaveData spd = getSpeedObjSaveObj(th);
                foreach (ArrowPolyline pl in refLineList.Where(c => c.ParentThumbID == th.Name || c.SlaveThumbID == th.Name))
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

            // This is a one-shot flag: it suppresses this mouse-up and clears itself, so the next
            // one runs fully.
            if (_skipNextPreviewMouseUp)
            { _skipNextPreviewMouseUp = false; return; }

            Thumb thumb = sender as Thumb;

            // First() throws if the sender's thumb has no SpeedObj in speedObjList.
            SpeedObj obj = speedObjList.Where(c => c._Thumb.Name == thumb.Name).First();
            var objType = obj._insertedObjectType;

            {
                //마지막 스피드숏을 강제응 gc collect 한다. 위치 이동전으 이미지 값이 사라지지 않고 남아 있어 이미지 재설정에 문제가 되었음. gc 정리후 재설정하도록 수정함
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
        /// <summary>
        /// Fills a save record from the thumb's canvas position and actual size, plus a payload for
        /// the type: memo text, entity info or image bytes. Symbol has no payload. When an
        /// exception occurs, the record comes back partly filled, with at least ThumbId set.
        /// </summary>
        private SpeedObjSaveData getSpeedObjSaveObj(Thumb e)
        {
            var thumb = e;
            SpeedObjSaveData s = new SpeedObjSaveData();

            try
            {
                s.ThumbId = thumb.Name;

                var obj = speedObjList.Where(ee => ee._Thumb.Name == thumb.Name).First();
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
        /// Returns one more than the largest number after the first '_' in entity names that
        /// contain '_'. Example: "E_2" and "E_5" give 6, and no numbered names give 1.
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

        /// <summary>
        /// Expects the sender to be a DocumentHost holding a ucDescription. It turns on the shadow
        /// border and forces a change event so the new flag takes effect.
        /// </summary>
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
        /// Forces a re-layout of the thumb that hosts the sending DocumentHost. The width shrinks
        /// by 1, a Render-priority no-op is dispatched so layout runs, and the width is then set
        /// back. Example: ActualWidth 200 → Width 199 → render → Width 200. During batch loading
        /// the dispatch is skipped.
        /// </summary>
        private void Obj_columnShowHideChanged(object sender, EventArgs e)
        {
            {
                var sndr = sender as DocumentHost;
                Thumb th = thumbList.Where(c => speedObjList.Any(s => s._Thumb == c && s._DocumentHost == sndr)).First();
                th.Width = th.ActualWidth - 1;
                if (_isBatchLoading == false)
                {
                    object oi = th.Dispatcher.Invoke(DispatcherPriority.Render, EmptyDelegate);
                }
                th.Width = th.ActualWidth + 1;
            }
        }
        /// <summary>
        /// Copies the handler into a local before the null check, so it cannot become null between
        /// the check and the call. The sender and arguments are forwarded unchanged.
        /// </summary>
        private void Obj_doubleClick(object sender, EventArgs e)
        {
            YellowUI.SpeedCanvas.elementDoubleClickEventHandler elementDoubleClickEventHandler = this._elementDoubleClick;
            if (elementDoubleClickEventHandler == null)
                return;
            elementDoubleClickEventHandler(sender, e);
        }

        /// <summary>
        /// Stores the thumb as _leftPinToBeConnected in every mode, but counts clicks only in
        /// add-reference-line mode. Only the first click does work here: it records the start thumb
        /// and begins a preview ArrowLine. First() throws if no thumb has thumbName.
        /// </summary>
        private void startConnectingLine(string sourceName, string thumbName)
        {
            Thumb tmb = thumbList.Where(c => c.Name == thumbName).First();
            _leftPinToBeConnected = tmb;
            YellowLib.SpeedCsl.WriteLine("connecting line: thumb found");
            if (_addRefLineMode)
            {
                YellowLib.SpeedCsl.WriteLine("connecting line: mode on");
                double mouseDownPosX = Canvas.GetLeft(tmb);
                double mouseDownPosY = Canvas.GetTop(tmb);
                _refLineClickCount++;
                if (_refLineClickCount == 1)
                {
                    YellowLib.SpeedCsl.WriteLine("connecting line: first click");
                    try
                    {
                        _refLineStartThumbName = thumbName;
                        _currentRightPinConnectStart = new Point(mouseDownPosX, mouseDownPosY);
                        _currentArrowIsDrawing = new ArrowLine();
                        // Adding the tick count gives each preview line a distinct name.
                        _currentArrowIsDrawing.Name = "connectingLine" + System.DateTime.Now.Ticks.ToString();
                        _currentArrowIsDrawing.Stroke = new SolidColorBrush(_cvTheme.ArrowLineColior);
                        _currentArrowIsDrawing.StrokeThickness = 10;
                        // The line starts at the thumb's center. Example: Left 100 and ActualWidth
                        // 80 give X1 = 140.
                        _currentArrowIsDrawing.X1 = mouseDownPosX + tmb.ActualWidth / 2;
                        _currentArrowIsDrawing.Y1 = mouseDownPosY + tmb.ActualHeight / 2;
                        // Z-index 9999 draws the preview line and arrowhead above the thumbs.
                        Panel.SetZIndex(_currentArrowIsDrawing, 9999);
                        Panel.SetZIndex(_currentArrowHead, 9999);
                        mainCanvas.Children.Add(_currentArrowIsDrawing);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
