/*
 * Redraws each connector between two thumbs as a right-angled path, then clears the status and
 * runs ArrangeThumbs and ProcLines.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using YellowLib;
using static System.Windows.Controls.Grid;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        public async void ArrowLoadedAsync(bool IsAuto = true)
        {
            // Refreshes layout so the Canvas positions read below are current.
            canvas.UpdateLayout();
            foreach (ArrowPolyline r in arrowLines)
            {
                // First throws if no thumb has the referenced name; results go into the shared
                // thumb and sideThumb fields.
                thumb = thumbs.Where(s => s.Name == r.ParentThumbID).First();
                sideThumb = thumbs.Where(s => s.Name == r.SlaveThumbID).First();

                Point X = new Point(Canvas.GetLeft(thumb) + thumb.Width / 2, Canvas.GetTop(thumb) + thumb.Height / 2);
                Point Y = new Point(Canvas.GetLeft(sideThumb) + sideThumb.Width / 2, Canvas.GetTop(sideThumb) + sideThumb.Height / 2);

                // The nudge comes after the centers are taken, so it changes only later passes,
                // not this route.
                if (Canvas.GetLeft(thumb) == Canvas.GetLeft(sideThumb))
                    Canvas.SetLeft(thumb, Canvas.GetLeft(thumb) + 0.1);

                double midX = 0;
                // Either branch gives the midpoint; for centers at 10 and 50, midX is 30.
                if (X.X < Y.X)
                    midX = X.X + (Y.X - X.X) / 2;
                else
                    midX = Y.X + (X.X - Y.X) / 2;

                // Horizontal to midX, vertical to the slave's height, then horizontal to the
                // slave's center.
                r.Points[0] = X;
                r.Points[1] = new Point(midX, X.Y);
                r.Points[2] = new Point(midX, Y.Y);
                r.Points[3] = Y;

                // The paired arrow's name is the line's name with the slave ID replaced by the
                // parent ID.
                ArrowPolyline aa = arrows.Where(s => s.Name == r.Name.Replace(r.SlaveThumbID, r.ParentThumbID)).First();
                aa.Points[0] = X;
                aa.Points[1] = new Point(midX, X.Y);
                aa.Points[2] = new Point(midX, Y.Y);
                aa.Points[3] = Y;
            }

            SetStatus(string.Empty);
            ArrangeThumbs(IsAuto);
            ProcLines();
        }
    }
}
