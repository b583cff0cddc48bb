/*
 * Finds the arrows attached to a set of thumbs and moves tree-line styles as the mouse moves.
 * ReUpdateArrowXAML fills ArrowsInUIPath from refLineList. SpeedCanvas_MouseMove then acts only on
 * the entries in that list when it fires. While the left button is held and the selection box is
 * unfinished, mouse moves also grow that box.
 */
using System;
using YellowLib;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Collects every arrow whose start or end is one of the given thumbList. The list is rebuilt
        /// from scratch on each call.
        /// </summary>
        private async Task ReUpdateArrowXAML(List<Thumb> thumbList)
        {
            // Clearing first means arrows from an earlier call never remain, even when the early
            // return below is taken.
            ArrowsInUIPath.Clear();

            if (ArrowsInUI.Count < 1) return;

            foreach (var thumb in thumbList)
            {
                foreach (var arrowPolyline in refLineList.Where(a => a.StartThumb == thumb))
                {
                    // Duplicates are detected by Name, so an arrow joining two dragged thumbList is
                    // added only once.
                    if (ArrowsInUIPath.Where(e => e.Name == arrowPolyline.Name).Count() <= 0)
                    {
                        ArrowsInUIPath.Add(arrowPolyline);
                    }
                }

                // An arrow already added as a start match is skipped here by the Name check.
                foreach (var arrowPolyline in refLineList.Where(a => a.EndThumb == thumb))
                {
                    if (ArrowsInUIPath.Where(e => e.Name == arrowPolyline.Name).Count() <= 0)
                    {
                        ArrowsInUIPath.Add(arrowPolyline);
                    }
                }
            }

            // Nothing is awaited, so the method runs synchronously and returns a completed task.
            await Task.CompletedTask;
        }

        #region -- Mouse Drag ---

        private async void SpeedCanvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isSelectionBoxCompleted && e.LeftButton == MouseButtonState.Pressed)
                GrowSelectionBox(e.GetPosition(mainCanvas));
            for (int i = 0; i < ArrowsInUIPath.Count; i++)
            {
                var thumbSource = ArrowsInUIPath[i].Source;

                if (thumbSource is TreeLine)
                {
                    var model = (StyleModel)((TreeLine)thumbSource).Resources["treeLineStyle"];

                    // The offset is half the style width, or the cursor X itself when X minus half
                    // the width is not positive. For example, Width=40 with X=100 gives 20, and
                    // with X=10 gives 10.
                    double offsetX = e.GetPosition(this).X - model.Width / 2 > 0 ? model.Width / 2 : e.GetPosition(this).X;
                    double offsetY = e.GetPosition(this).Y - model.Height / 2 > 0 ? model.Height / 2 : e.GetPosition(this).Y;
                    // This keeps the style inside FinalWidth. With X=100, offset 20,
                    // FinalWidth=130 and Width=40, the result 120 exceeds 90, so xPosition becomes
                    // 90.
                    double xPosition = e.GetPosition(this).X + offsetX > this.FinalWidth - model.Width ? this.FinalWidth - model.Width : e.GetPosition(this).X + offsetX;
                    double yPosition = e.GetPosition(this).Y + offsetY > this.FinalHeight - model.Height ? this.FinalHeight - model.Height : e.GetPosition(this).Y + offsetY;

                    model.X = xPosition;
                    model.Y = yPosition;

                    // This records the cursor position, but only when a TreeLine entry was moved.
                    this.mouseX = e.GetPosition(this).X;
                    this.mouseY = e.GetPosition(this).Y;
                }
            }
        }

        #endregion

    }
}
