/*
 * Arranges the Parent-type objects on the canvas once they are linked by arrows. It collects the
 * Parent thumbs, builds an undirected graph from the arrow endpoints and splits it into connected
 * groups with a depth-first search. The group centres are spread on a circle around the canvas
 * centre. Within each group every thumb gets a layer equal to its longest chain of parent arrows,
 * and each layer is placed on a ring around the group centre. The method yields to the dispatcher
 * after each move so positions render progressively, and redraws the arrows at the end through
 * UpdateArrowPolyline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using YellowLib;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Shapes;
using DevExpress.XtraBars;
using System.Windows.Threading;
using WF = System.Windows.Forms;

namespace YellowUI
{
    public partial class SpeedCanvas : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The explicit values pin the numeric form of each history direction.
        /// </summary>
        public enum HistoryAction
        {
            Back = 0,
            Forward = 1
        }

        /// <summary>
        /// The explicit values pin the numeric form of each member, with None as the last value.
        /// </summary>
        public enum selectedDragRectangle
        {
            Parent = 0,
            Middle = 1,
            Middle2 = 2,
            Slave = 3,
            None = 4
        }

        /// <summary>
        /// The zoom and progress handlers pass plain values instead of a sender and EventArgs.
        /// </summary>
        public delegate void objectAddedEventHandler(object sender, EventArgs e);
        public delegate void elementDoubleClickEventHandler(object sender, EventArgs e);
        public delegate void ZoomChangedEventHandler(double zoom);
        public delegate void ProgressUpdatedEventHandler(int max, int value);

        #region Coordinate drawing

        /// <summary>
        /// 連線後，調整每一個物件的位置
        /// </summary>
        public async Task AdjustObjLocationOrderDispatcher()
        {
            // 取得所有屬於主管轄的物件集合
            List<System.Windows.Controls.Primitives.Thumb> thumbList = new List<System.Windows.Controls.Primitives.Thumb>();
            // Only objects whose _insertedObjectType is Parent take part in the layout; this
            // method never moves any other thumb.
            foreach (var item in _thumbAndSpeedObj)
            {
                if (item.Value._insertedObjectType == SpeedObjType.Parent)
                {
                    thumbList.Add(item.Key);
                }
            }

            // 建立圖的關係，使用字典來表示無向圖
            Dictionary<System.Windows.Controls.Primitives.Thumb, List<System.Windows.Controls.Primitives.Thumb>> graph = new Dictionary<System.Windows.Controls.Primitives.Thumb, List<System.Windows.Controls.Primitives.Thumb>>();

            // Each Parent thumb gets an empty list first, so a thumb with no arrows still forms
            // its own one-node group and graph[current] below never misses a key.
            foreach (var thumb in thumbList)
            {
                graph[thumb] = new List<System.Windows.Controls.Primitives.Thumb>();
            }

            foreach (var arrow in this._arrowPolylineList)
            {
                // Arrow ends are matched to thumbs by Name; with duplicate names the first match
                // wins, and an end that is not a Parent thumb gives null.
                System.Windows.Controls.Primitives.Thumb parentThumb = thumbList.FirstOrDefault(e => e.Name == arrow.ParentThumbID);
                System.Windows.Controls.Primitives.Thumb slaveThumb = thumbList.FirstOrDefault(e => e.Name == arrow.SlaveThumbID);

                if (parentThumb != null && slaveThumb != null)
                {
                    // Edges are stored both ways so the search below finds connected groups
                    // whatever the arrow direction. refLineList with an end that is not a Parent-type
                    // object are ignored.
                    graph[parentThumb].Add(slaveThumb);
                    graph[slaveThumb].Add(parentThumb);
                }
            }

            // 使用深度優先搜索 (DFS) 來找到所有的連通子圖
            var visited = new HashSet<System.Windows.Controls.Primitives.Thumb>();
            List<List<System.Windows.Controls.Primitives.Thumb>> subgraphs = new List<List<System.Windows.Controls.Primitives.Thumb>>();

            // Iterative depth-first search with an explicit stack; a thumb can be pushed more than
            // once, so the visited check after Pop skips repeats. Example: arrows A-B and B-C plus
            // a lone D give the groups {A,B,C} and {D}, in thumbList order.
            foreach (var thumb in thumbList)
            {
                if (!visited.Contains(thumb))
                {
                    var subgraph = new List<System.Windows.Controls.Primitives.Thumb>();
                    var stack = new Stack<System.Windows.Controls.Primitives.Thumb>();
                    stack.Push(thumb);

                    while (stack.Count > 0)
                    {
                        var current = stack.Pop();
                        if (!visited.Contains(current))
                        {
                            visited.Add(current);
                            subgraph.Add(current);

                            foreach (var neighbor in graph[current])
                            {
                                if (!visited.Contains(neighbor))
                                {
                                    stack.Push(neighbor);
                                }
                            }
                        }
                    }

                    subgraphs.Add(subgraph);
                }
            }

            // 在工作區中心周圍放置子圖
            System.Windows.Point workspaceCenter = new System.Windows.Point(mainCanvas.ActualWidth / 2, mainCanvas.ActualHeight / 2);
            int subgraphCount = subgraphs.Count;

            // 設定一個固定半徑來放置所有子圖
            double radius = 200; // 固定半徑

            // 計算每個子圖的放置中心點
            List<System.Windows.Point> centers = new List<System.Windows.Point>();
            // One group sits at the canvas centre; n groups are spaced 2π/n apart on the 200
            // radius. Example: 4 groups around (500,300) land at (700,300), (500,500), (300,300)
            // and (500,100), since the canvas y axis points down. With no Parent thumbs no centre
            // is made and nothing is placed.
            if (subgraphCount == 1)
            {
                centers.Add(workspaceCenter);
            }
            else
            {
                for (int j = 0; j < subgraphCount; j++)
                {
                    double theta = 2 * Math.PI * j / subgraphCount;
                    double x = workspaceCenter.X + radius * Math.Cos(theta);
                    double y = workspaceCenter.Y + radius * Math.Sin(theta);
                    centers.Add(new System.Windows.Point(x, y));
                }
            }

            // 對每個子圖進行布局
            for (int i = 0; i < subgraphCount; i++)
            {
                var subgraph = subgraphs[i];

                // Directed edges for this group only: each slave maps to the list of its parents,
                // and an arrow counts only when both ends lie in this group.
                var subParentEdges = new Dictionary<System.Windows.Controls.Primitives.Thumb, List<System.Windows.Controls.Primitives.Thumb>>();

                foreach (var arrow in this._arrowPolylineList)
                {
                    System.Windows.Controls.Primitives.Thumb parentThumb = subgraph.FirstOrDefault(e => e.Name == arrow.ParentThumbID);
                    System.Windows.Controls.Primitives.Thumb slaveThumb = subgraph.FirstOrDefault(e => e.Name == arrow.SlaveThumbID);

                    if (parentThumb != null && slaveThumb != null)
                    {
                        if (!subParentEdges.ContainsKey(slaveThumb))
                        {
                            subParentEdges[slaveThumb] = new List<System.Windows.Controls.Primitives.Thumb>();
                        }
                        subParentEdges[slaveThumb].Add(parentThumb);
                    }
                }

                // 計算 Longest Path
                Dictionary<System.Windows.Controls.Primitives.Thumb, int> longestPath = new Dictionary<System.Windows.Controls.Primitives.Thumb, int>();
                // Thumbs with no incoming arrow are roots at level 0.
                foreach (var thumb in subgraph)
                {
                    if (!subParentEdges.ContainsKey(thumb))
                    {
                        longestPath[thumb] = 0;
                    }
                }

                var updated = true;
                // Relaxation repeats until no level changes; a thumb is given a level only once
                // all its parents have one, as one more than their highest. Example: arrows A→B,
                // B→C and A→C give A=0, B=1, C=2. A thumb on a cycle, or fed by one, never gets a
                // level, is left out of the layers below and keeps its position.
                while (updated)
                {
                    updated = false;
                    foreach (var thumb in subgraph)
                    {
                        if (subParentEdges.ContainsKey(thumb))
                        {
                            if (subParentEdges[thumb].Any(e => !longestPath.ContainsKey(e)))
                            {
                                continue;
                            }
                            var maxParentLevel = subParentEdges[thumb].Max(e => longestPath[e]) + 1;
                            if (!longestPath.ContainsKey(thumb) || maxParentLevel > longestPath[thumb])
                            {
                                longestPath[thumb] = maxParentLevel;
                                updated = true;
                            }
                        }
                    }
                }

                // Thumbs are grouped by level into lists keyed by level; the keys are sorted again
                // below before the layers are walked.
                var sortedSubgraph = longestPath.GroupBy(kvp => kvp.Value).OrderBy(g => g.Key).ToDictionary(g => g.Key, g => g.Select(kvp => kvp.Key).ToList());

                // 在每個根節點周邊放置子節點
                System.Windows.Point parentPoint = centers[i];
                System.Windows.Point currentPoint = parentPoint;
                // Every root is placed on the group centre, because currentPoint is not moved
                // inside this loop, so several roots overlap there.
                if (sortedSubgraph.ContainsKey(0))
                {
                    List<System.Windows.Controls.Primitives.Thumb> rootThumbList = sortedSubgraph[0];

                    foreach (var thumb in rootThumbList)
                    {
                        // Width is at least 400 and height falls back to 50 before first render,
                        // so centring still works on unmeasured thumbList.
                        double width = Math.Max(thumb.ActualWidth, 400);
                        double height = thumb.ActualHeight > 0 ? thumb.ActualHeight : 50;

                        // 設置父節點的位置在當前中心點
                        Canvas.SetLeft(thumb, currentPoint.X - width / 2);
                        Canvas.SetTop(thumb, currentPoint.Y - height / 2);

                        // Yielding at Render priority lets the UI draw each move before the next,
                        // and the method resumes on the dispatcher thread.
                        await Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Render);
                    }
                }

                double layerOffset = 150;
                foreach (var key in sortedSubgraph.Keys.OrderBy(k => k).Where(k => k != 0))
                {
                    var layerThumbs = sortedSubgraph[key];
                    var numChildren = layerThumbs.Count;

                    // Layer k lies on a ring of radius 150·k around the group centre, with its
                    // thumbs evenly spaced and the angle negated. Example: layer 1 with three
                    // thumbs uses angles 0, -2π/3 and -4π/3, which gives offsets (150,0),
                    // (-75,-129.9) and (-75,129.9).
                    double parentRadius = layerOffset * key;
                    double angleStep = 2 * Math.PI / numChildren;
                    double startAngle = 0;

                    for (int ii = 0; ii < numChildren; ii++)
                    {
                        Double angle = startAngle + ii * angleStep;
                        angle = -angle;
                        currentPoint.X = parentPoint.X + parentRadius * Math.Cos(angle);
                        currentPoint.Y = parentPoint.Y + parentRadius * Math.Sin(angle);

                        var thumb2 = layerThumbs[ii];
                        double width = Math.Max(thumb2.ActualWidth, 400);
                        double height = thumb2.ActualHeight > 0 ? thumb2.ActualHeight : 50;

                        if (subParentEdges.ContainsKey(thumb2))
                        {
                            // Only parents that have a level count here; all of them sit on lower
                            // layers and are already placed in this pass.
                            var parentThumbs = subParentEdges[thumb2].Where(e => longestPath.ContainsKey(e)).ToList();

                            // A thumb with two or more placed parents is centred on the mean of
                            // their centres, using the same 400 and 50 size fallback, instead of
                            // its ring position. Example: parent centres (100,0) and (300,200)
                            // give (200,100). With one parent the ring position stays.
                            if (parentThumbs.Count >= 2)
                            {
                                // 計算父節點的中心點平均位置
                                double sumX = 0;
                                double sumY = 0;

                                foreach (var parentThumb in parentThumbs)
                                {
                                    double parentWidth = Math.Max(parentThumb.ActualWidth, 400);
                                    double parentHeight = parentThumb.ActualHeight > 0 ? parentThumb.ActualHeight : 50;
                                    double parentCenterX = Canvas.GetLeft(parentThumb) + parentWidth / 2;
                                    double parentCenterY = Canvas.GetTop(parentThumb) + parentHeight / 2;

                                    sumX += parentCenterX;
                                    sumY += parentCenterY;
                                }

                                currentPoint.X = sumX / parentThumbs.Count;
                                currentPoint.Y = sumY / parentThumbs.Count;
                            }
                        }

                        // 設置子節點的位置
                        Canvas.SetLeft(thumb2, currentPoint.X - width / 2);
                        Canvas.SetTop(thumb2, currentPoint.Y - height / 2);

                        await Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Render);
                    }
                }
            }

            // refLineList are redrawn only once all positions are set, at Loaded priority, so they run
            // after the pending layout and render work.
            await Dispatcher.BeginInvoke(new Action(UpdateArrowPolyline), System.Windows.Threading.DispatcherPriority.Loaded);
        }
        #endregion
    }
}
