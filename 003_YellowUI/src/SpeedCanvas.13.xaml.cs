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
        private async void LoadProjectMaster(Project pProject, bool onlyRollback)
        {
            LoadProject = "Loading Project : Starting";
			Task tempTask = DeleteAll(); 
            canvasLoadingbool = onlyRollback;
            nowProject = pProject;
            maxcount = nowProject.SpeedObjSaveDataList.Count;

            // The view size is divided by the saved zoom, so an 800-wide view at zoom 2 gives a
            // 400-wide image.
            ImgLoading.Width = viewCanvas.Width / nowProject.nowZoom;
            ImgLoading.Height = viewCanvas.Height / nowProject.nowZoom;

            var Aa = setCanvas.Children.Add(ImgLoading);
            nowThumbID = nowProject.SpeedObjSaveDataList[nowProject.SpeedObjSaveDataList.Count - 1].ThumbId;


            Canvas.SetLeft(ImgLoading, 0);
            Canvas.SetTop(ImgLoading, 0);
            // The high ZIndex keeps the loading image above every object drawn during the load.
            Panel.SetZIndex(ImgLoading, 999999);
            nowID = DateTime.Now.Ticks;
            LoadingBool = true;


            //핵심변수셋팅
            PProjectInfo = nowProject.projectInfo;

            // ExportBool stays true only while the saved objects are being drawn.
            ExportBool = true;


            try
            {
                // An empty EntitySaveList makes this index throw, so the catch falls back to a
                // tick-based id.
                _tempCanvas = nowProject.EntitySaveList[nowProject.EntitySaveList.Count - 1].ThumbId;
            }
            catch
            {
                _tempCanvas = DateTime.Now.Ticks.ToString();
            }


            Hashtable hashtable = new Hashtable();
            var spinWait_count = 0;
            foreach (var pModelStageDesign in nowProject.SpeedObjSaveDataList)
            {
                spinWait_count += 1;

                // Keyed by ThumbId, so a duplicate id overwrites the earlier entry and the last
                // one wins.
                hashtable[pModelStageDesign.ThumbId] = pModelStageDesign;
                _tempThumbSpeedObj[pModelStageDesign.ThumbId] = pModelStageDesign;

                // Each object is drawn synchronously at Render priority before the next one
                // starts, so the line drawing below finds every object already on the canvas.
                Dispatcher.Invoke(DispatcherPriority.Render, new Action(delegate
                {
                    string result = DrawSpeedObj(pModelStageDesign, 0);
                }));


            }//foreach

            ExportBool = false;

            foreach (var pLine in nowProject.LineList)
            {
                // A rollback only re-registers each line's references and does not draw it.
                if (onlyRollback)
                {
                    SaveUserRefLine(pLine);
                    continue;
                }

                 await DrawArrowLine(pLine, nowProject.SpeedObjSaveDataList);

            }


            SetLoadingFinished();
            try
            {
                SetZoom(nowProject.nowZoom);
            }
            catch
            {
                // An invalid saved zoom falls back to 1.
                SetZoom(1);
            }


            
            setCanvas.Width = nowProject.CanvasSize.Width;
            setCanvas.Height = nowProject.CanvasSize.Height;

            // setCanvas3 is kept the same size as setCanvas.
            setCanvas3.Width = setCanvas.Width;
            setCanvas3.Height = setCanvas.Height;

            try
            {
                System.Drawing.Color tempColor = System.Drawing.Color.FromArgb(nowProject.CanvasBackgroundColor.A, nowProject.CanvasBackgroundColor.R,
                    nowProject.CanvasBackgroundColor.G, nowProject.CanvasBackgroundColor.B);
                SetBackgroundColor(tempColor);
            }
            catch
            {
            }

            try
            {

                BitmapImage tempimg = YellowLib.bobsConvert.ConvertByteArrayToBitmapImage(nowProject.CanvasBackground);
                backbitmap = tempimg;
                ImageBrush ib = new ImageBrush(tempimg);
                // The tile is sized in absolute units to the image itself, so a 64×48 image
                // repeats every 64 units across and 48 down. FlipXY mirrors neighbouring tiles.
                ib.Viewport = new Rect(0, 0, tempimg.Width, tempimg.Height);
                ib.TileMode = TileMode.FlipXY;
                ib.ViewportUnits = BrushMappingMode.Absolute;
                TheRubberBand.Background = ib;
                setCanvas.Background = ib;
            }
            catch
            {
            }



            if (onlyRollback)
            {
                // On rollback, the loading flag and setCanvas2 are cleared on the UI context after
                // a 100 ms delay, not through HideLoadingImage.
                await Task.Delay(100).ContinueWith(task => InvokeControlsService(delegate
                {
                    LoadingBool = false;
                    setCanvas2.Children.Clear();
                }), TaskScheduler.FromCurrentSynchronizationContext());

            }
            else
            {
                HideLoadingImage();
            }


            SetRefLineDesignStyle(GlobalSettings.RefLineDesignStyle);



        }


    }
}
