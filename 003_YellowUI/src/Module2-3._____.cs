/*
 * Arranges the thumbs on the canvas as a top-down tree. The first overload collects the thumb-type
 * entries and builds parent-to-children lists from the arrow polylines. It takes thumbs with no
 * incoming arrow as roots and spreads them 550 apart, centred on the border's width. The recursive
 * overload then centres each parent's children one level lower. It yields to the dispatcher at
 * Render priority after each placement, and the canvas is resized once every root's subtree is
 * placed.
 */
using System;
using System.Windows.Controls;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        async Task updataThumbPointAndLocate()
        {
            updateLayoutState();
            layoutStatusText = "";
            prepareLayout();

            List<Thumb> thumbs = new List<Thumb>();
            foreach (var kvp in _thumbAndSpeedObj)
            {
                if (kvp.Value._insertedObjectType == SpeedObjType.Thumb)
                {
                    thumbs.Add(kvp.Key);
                }
            }

            Dictionary<Thumb, List<Thumb>> thumbTree = new Dictionary<Thumb, List<Thumb>>();
            HashSet<Thumb> childThumbs = new HashSet<Thumb>();
            foreach (ArrowPolyline arrowPolyline in arrowPolylines)
            {
                // Ends are matched by Name with FirstOrDefault, so the first thumb with a
                // duplicate name wins, and an arrow with an unmatched end adds no edge.
                Thumb parentThumb = thumbs.FirstOrDefault(t => t.Name == arrowPolyline.ParentThumbID);
                Thumb sonThumb = thumbs.FirstOrDefault(t => t.Name == arrowPolyline.SlaveThumbID);
                if (parentThumb != null && sonThumb != null)
                {
                    if (!thumbTree.ContainsKey(parentThumb))
                    {
                        thumbTree[parentThumb] = new List<Thumb>();
                    }
                    thumbTree[parentThumb].Add(sonThumb);
                    childThumbs.Add(sonThumb);
                }
            }

            // 取得所有沒有入度的 Thumb（這些是可能的根節點）
            var roots = thumbs
                .Where(t => !childThumbs.Contains(t))
                .ToList();

            // When every thumb has a parent, as in a cycle, the first thumb becomes the only root;
            // with no thumbs nothing is placed.
            if (roots.Count == 0)
            {
                if (thumbs.Count > 0)
                {
                    roots.Add(thumbs[0]);
                }
            }

            double totalRootWidth = canvasAllianceBorder.ActualWidth;
            double thumbWidths = 550;
            double horizontalGaps = 50;
            // With 3 roots and a width of 1000, the span is 1100 and startLeft is 500 - 550 = -50,
            // giving centres at -50, 500 and 1050.
            double totalRootsWidth = (roots.Count - 1) * thumbWidths;

            double startLeft = totalRootWidth / 2 - totalRootsWidth / 2;

            for (int i = 0; i < roots.Count; i++)
            {
                Thumb root = roots[i];
                double thumbWidth = Math.Max(root.ActualWidth, 550);
                double thumbHeight = root.ActualHeight > 0 ? root.ActualHeight : 150;
                double newRootLeft = startLeft + i * thumbWidths;
                double newRootTop = horizontalGaps;
                // The centre is turned into a left edge by subtracting half of max(ActualWidth,
                // 550); i * 0.1 shifts each later root slightly.
                Canvas.SetLeft(root, newRootLeft - thumbWidth / 2 + i * 0.1);
                Canvas.SetTop(root, horizontalGaps);

                await Dispatcher.Yield(DispatcherPriority.Render);
                // Height falls back to 150 when the thumb is not yet measured.
                double newThumbBottom = newRootTop + thumbHeight + 20;

                // 遞迴處理每個子 Thumb
                await updataThumbPointAndLocate(root, newRootLeft, newThumbBottom, thumbTree, new HashSet<Thumb>());
            }

            // Queued at Loaded priority, below Render, so pending render work runs before the
            // resize.
            await Dispatcher.BeginInvoke(new Action(() => resizeCanvasByThumbPosition()), DispatcherPriority.Loaded);
            updateLayoutState();
        }

        async Task updataThumbPointAndLocate(Thumb parentThumb, double currentThumbLeft, double newThumbBottom, Dictionary<Thumb, List<Thumb>> thumbTree, HashSet<Thumb> visitedThumbs)
        {
            // The set holds only the current path, because each exit removes the thumb again; it
            // stops cycles but not repeat placement through a second parent.
            if (visitedThumbs.Contains(parentThumb))
            {
                return; // 避免重複處理同一個 Thumb（防止無限迴圈）
            }

            visitedThumbs.Add(parentThumb);

            double parentThumbWidth = Math.Max(parentThumb.ActualWidth, 550);
            double parentThumbHeight = parentThumb.ActualHeight > 0 ? parentThumb.ActualHeight : 150;
            await Dispatcher.Yield(DispatcherPriority.Render);

            if (!thumbTree.ContainsKey(parentThumb))
            {
                visitedThumbs.Remove(parentThumb);
                return;
            }

            List<Thumb> sonThumbs = thumbTree[parentThumb];

            int numSonThumbs = sonThumbs.Count;

            if (numSonThumbs == 0)
            {
                visitedThumbs.Remove(parentThumb);
                return;
            }

            double horizontalGap = 50;
            double spacingBetweenParentAndSons = 550;

            // Children are centred under the parent's centre: 2 sons under 500 give centres 225
            // and 775.
            double subThumbsTotalWidth = (numSonThumbs - 1) * spacingBetweenParentAndSons;

            double subThumbStartX = currentThumbLeft - subThumbsTotalWidth / 2.0;

            for (int i = 0; i < numSonThumbs; i++)
            {
                Thumb sonThumb = sonThumbs[i];

                // A son already on the path is skipped but keeps its slot, leaving a gap in the
                // row.
                if (visitedThumbs.Contains(sonThumb))
                {
                    continue;
                }

                double sonThumbWidth = Math.Max(sonThumb.ActualWidth, 550);
                double sonThumbHeight = sonThumb.ActualHeight > 0 ? sonThumb.ActualHeight : 150;

                double subThumbLeft = subThumbStartX + i * spacingBetweenParentAndSons;
                // The gap under a parent is 50, but under a root it is 70, because the root call
                // already added 20.
                double subThumbTop = newThumbBottom + horizontalGap;

                Canvas.SetLeft(sonThumb, subThumbLeft - sonThumbWidth / 2.0);
                Canvas.SetTop(sonThumb, subThumbTop);

                await Dispatcher.Yield(DispatcherPriority.Render);

                double nextThumbBottom = subThumbTop + sonThumbHeight;

                await updataThumbPointAndLocate(sonThumb, subThumbLeft, nextThumbBottom, thumbTree, visitedThumbs);
            }

            // Popping the thumb lets sibling branches visit it again.
            visitedThumbs.Remove(parentThumb);
        }
    }
}
