/*
 * Rebuilds the canvas from a saved Project. It shows a loading overlay sized to the visible
 * viewport and redraws every saved speed object on the dispatcher. It then either records the
 * project's lines as reference lines (rollback) or draws them as arrow lines. Finally it restores
 * zoom, canvas size, background colour and a tiled background image, then removes the overlay.
 * ExportBool is true only while the speed objects are being drawn.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        internal async void LoadProjectMaster(Project pProject, bool onlyRollback)
        {
            LoadProject = "Loading Project : Starting";
			// The task from DeleteAll is not awaited, so loading continues while it runs.
			Task tempTask = DeleteAll(); 
            canvasLoadingbool = onlyRollback;
            _cvCurrentProject = pProject;
            maxcount = _cvCurrentProject.SpeedObjSaveDataList.Count;

            // Dividing by the zoom sizes the overlay in canvas units, e.g. a viewport 800 wide at
            // nowZoom 2 gives a width of 400.
            _wpfLoading.Width = scrollViewer.ActualWidth / _cvCurrentProject.nowZoom;
            _wpfLoading.Height = scrollViewer.ActualHeight / _cvCurrentProject.nowZoom;

            if (!mainCanvas.Children.Contains(_wpfLoading)) mainCanvas.Children.Add(_wpfLoading);
            // Uses the ThumbId of the last saved speed object; an empty list throws here because
            // the index becomes -1.
            nowThumbID = _cvCurrentProject.SpeedObjSaveDataList[_cvCurrentProject.SpeedObjSaveDataList.Count - 1].ThumbId;


            Canvas.SetLeft(_wpfLoading, 0);
            Canvas.SetTop(_wpfLoading, 0);
            // A very large z-index keeps the overlay above children with lower indices.
            Panel.SetZIndex(_wpfLoading, 999999);
            nowID = DateTime.Now.Ticks;
            LoadingBool = true;


            //핵심변수셋팅
            _parentProject = _cvCurrentProject.projectInfo;

            ExportBool = true;


            try
            {
                _tempCanvas = _cvCurrentProject.EntitySaveList[_cvCurrentProject.EntitySaveList.Count - 1].ThumbId;
            }
            catch
            {
                // If reading the last entity fails, for example on an empty list, the current tick
                // count is used as the identifier instead.
                _tempCanvas = DateTime.Now.Ticks.ToString();
            }


            Hashtable hashtable = new Hashtable();
            var spinWait_count = 0;
            foreach (var pModelStageDesign in _cvCurrentProject.SpeedObjSaveDataList)
            {
                spinWait_count += 1;

                // Each object is keyed by ThumbId in both tables, so a duplicate id keeps the
                // later object.
                hashtable[pModelStageDesign.ThumbId] = pModelStageDesign;
                _tempThumbSpeedObj[pModelStageDesign.ThumbId] = pModelStageDesign;

                // Invoke blocks until DrawSpeedObj finishes at Render priority; its returned
                // string is discarded.
                Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate
                {
                    string result = DrawSpeedObj(pModelStageDesign, 0);
                }));


            }//foreach

            ExportBool = false;

            foreach (var pLine in _cvCurrentProject.LineList)
            {
                // On rollback, lines are only handed to SaveUserRefLine; otherwise each arrow line
                // is awaited in list order.
                if (onlyRollback)
                {
                    SaveUserRefLine(pLine);
                    continue;
                }

                 await DrawArrowLine(pLine, _cvCurrentProject.SpeedObjSaveDataList);

            }


            SetLoadingFinished();
            try
            {
                SetZoom(_cvCurrentProject.nowZoom);
            }
            catch
            {
                // If applying the saved zoom throws, the zoom falls back to 1.
                SetZoom(1);
            }


            
            mainCanvas.Width = _cvCurrentProject.CanvasSize.Width;
            mainCanvas.Height = _cvCurrentProject.CanvasSize.Height;

            try
            {
                // The stored colour is rebuilt channel by channel; any failure is ignored and the
                // background stays unchanged.
                System.Drawing.Color tempColor = System.Drawing.Color.FromArgb(_cvCurrentProject.CanvasBackgroundColor.A, _cvCurrentProject.CanvasBackgroundColor.R,
                    _cvCurrentProject.CanvasBackgroundColor.G, _cvCurrentProject.CanvasBackgroundColor.B);
                SetBackgroundColor(tempColor);
            }
            catch
            {
            }

            try
            {

                // The image is tiled with FlipXY at its own size in absolute units; if conversion
                // fails, the previous background remains.
                BitmapImage tempimg = YellowLib.bobsConvert.ConvertByteArrayToBitmapImage(_cvCurrentProject.CanvasBackground);
                backbitmap = tempimg;
                ImageBrush ib = new ImageBrush(tempimg);
                ib.Viewport = new Rect(0, 0, tempimg.Width, tempimg.Height);
                ib.TileMode = TileMode.FlipXY;
                ib.ViewportUnits = BrushMappingMode.Absolute;
                mainCanvas.Background = ib;
            }
            catch
            {
            }



            if (onlyRollback)
            {
                // On rollback, the loading flag and indicator are cleared on the UI context after
                // a 100 ms delay, not through HideLoadingImage.
                await Task.Delay(100).ContinueWith(task => InvokeControlsService(delegate
                {
                    LoadingBool = false;
                    mainCanvas.Children.Remove(_wpfLoading);
                }), TaskScheduler.FromCurrentSynchronizationContext());

            }
            else
            {
                HideLoadingImage();
            }


            // The reference line style from GlobalSettings is applied last, after all lines have
            // been handled.
            SetRefLineDesignStyle(GlobalSettings.RefLineDesignStyle);



        }


    }
}
