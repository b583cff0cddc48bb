/*
 * Handles left mouse presses on the speed canvas: pressing a thumb selects it, raises it in
 * z-order and may begin drawing a parent line, while a click in comment-arrow mode turns the
 * temporary curve line into a permanent arrow. Thumb_MouseLeftButtonDown finds the pressed Thumb's
 * SpeedObj in canvasObjectList, adds the thumb to the shared currentThumbs selection and shows
 * size chrome for the whole selection. While cancleTemp is set, thumb presses go to the canvas
 * handler instead. clearSelectedThumbs hides chrome on the other selected thumbs, refreshes their
 * connection lines and empties the selection.
 */
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using YellowLib;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Runtime.Remoting.Messaging;

namespace YellowUI
{
    /// <summary>
    /// Holds a thumb name string together with a Thumb reference.
    /// </summary>
    public class ThumbtmpOBj
    {
        public string currentThumb;
        public Thumb parentThumb;
    }

    public partial class SpeedCanvas : UserControl
    {
        async Task SpeedCanvas_OnMouseLeftButtonDown(object sender,MouseButtonEventArgs e)
        {
            // Passes null as the event args, so the incoming e is not forwarded.
            SpeedCanvas_MouseLeftButtonDown(this, null);
        }

        async void CommentArrowToClick(object sender, MouseButtonEventArgs e)
        {
            // The click is ignored unless cancleTemp is set.
            if (!cancleTemp) return;
            // The temporary curve is taken off the canvas, but its start coordinates are still
            // read below, so m_curveLine must not be null here.
            mainCanvas.Children.Remove(m_curveLine);

            var arrowLine = new ArrowLine();
            // The tick count gives the arrow a name distinct from arrows created at other ticks.
            arrowLine.Name = "curveLine" + DateTime.Now.Ticks.ToString();
            arrowLine.parentObjectID = parentObj.Name;
            arrowLine.Stroke = new SolidColorBrush(preferences.ArrowLineColior);
            arrowLine.StrokeThickness = 10;
            arrowLine.parentConnectionPoint = getConnectionPoint(parentObj.Name, parentOrientation, true);
            arrowLine.X1 = m_curveLine.X1;
            arrowLine.Y1 = m_curveLine.Y1;
            arrowLine.MouseLeftButtonDown += CmtLine_MouseLeftButtonDown;
            var point = e.GetPosition(mainCanvas);

            arrowLine.X2 = point.X;
            arrowLine.Y2 = point.Y;
            arrowLine.Stroke = new SolidColorBrush(preferences.ArrowLineColior);

            arrowDrawingObjectsList.Add(arrowLine);


            // The arrow is put on the canvas only after resizeCanvas has finished for the parent
            // object.
            await resizeCanvas(parentObj);
            mainCanvas.Children.Add(arrowLine);
            // A z-index of 9999 keeps the arrow above thumbs, whose zIndex rises by one per press,
            // until that counter passes 9999.
            Panel.SetZIndex(arrowLine, 9999);

            mainCanvas.Children.Remove(rubberBandPolyline);
            // Clearing parentBox stops the thumb handler from calling addParentLine.
            parentBox = false;

            SpeedCsl.WriteLine("Dev512 canvas point Level 2 linesCnt" + arrowDrawingObjectsList.Count.ToString());

        }

        async void Thumb_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (cancleTemp)
            {
                SpeedCanvas_MouseLeftButtonDown(sender, e);
                return;
            }
            
            Thumb currentThumb = sender as Thumb;
            this.Focus();
            hideAll();
            isMouseDown = true;
            SpeedCsl.WriteLine("Dev512 :isMouseDown = true");
            isDrag = true;
            tempPoint = e.GetPosition(mainCanvas);
            if (!isWindowLoaded)
                await clearSelectedThumbs(sender);

            var foundObjectsA =
                from SpeedObj in canvasObjectList
                where SpeedObj.ParentThumb == currentThumb
                select SpeedObj;

            // First() throws InvalidOperationException if no SpeedObj has this thumb as its
            // ParentThumb.
            SpeedObj mouseDownSpeedObj = foundObjectsA.First();


            if (addParentMenu == true && mouseDownSpeedObj._insertedObjectType == SpeedObjType.SERIAL_IO)
            {
                sideParent = true;
                // The first press records the parent and switches the cursor; a later press on a
                // different thumb, or with an orientation already set, records the second object
                // and calls setLineInfo.
                if (parentObject == string.Empty)
                {
                    parentObject = (sender as Thumb).Name;
                    this.Cursor = new Cursor(cursorResourcePath + @"\ptr_addLine.png");
                }
                else
                {
                    if ((sender as Thumb).Name != parentObject || orientation != default(RefLineType))
                    {
                        parentObject1 = (sender as Thumb).Name;
                        setLineInfo();
                        this.Cursor = null;
                    }
                }
            }


            try
            {
                // Matching by Name keeps a thumb from being added twice when it is pressed again;
                // any exception here is swallowed.
                if (currentThumbs.Where(x => x.Name == currentThumb.Name).Count() <= 0)
                {
                    currentThumbs.Add(currentThumb);
                }
            }
            catch
            {
            }


            await showSizeChromeThumb(currentThumbs);



            ++zIndex;
            // EXAMPLE objects keep their z-index; any other object moves to the top, for example
            // from zIndex 4 to 5.
            if (mouseDownSpeedObj._insertedObjectType != SpeedObjType.EXAMPLE)
                Panel.SetZIndex(sender as Thumb, zIndex);

            if (parentBox && parentLineStep == 1)
                addParentLine(e);
        }

        async Task clearSelectedThumbs(object sender)
        {
            SpeedCsl.WriteLine("clearSelectedThumbs");
            string selectedName = (sender as Thumb).Name;

            foreach (Thumb thumb in currentThumbs)
            {
                // First() throws if this thumb has no entry in _thumbAndSpeedObj.
                var pair = _thumbAndSpeedObj.Where(x => x.Key == thumb).First();
                if (thumb.Name != selectedName)
                    pair.Value.hideSizeChrome();

                // Connection lines are refreshed for every selected thumb, including the pressed
                // one.
                await updateConnectLines(thumb.Name);
            }

            // The list is cleared only after the loop, because changing it inside the foreach
            // would throw.
            currentThumbs.Clear();
            await Task.CompletedTask;
        }
    }

}
