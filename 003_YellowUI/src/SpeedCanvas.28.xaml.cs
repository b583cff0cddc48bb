/*
 * Computes tree-shaped positions for Thumb controls on the canvas. GetFlowchartLayout walks a
 * parent-to-children map breadth first from one root, centering each row of children under its
 * parent, and returns coordinates shifted so the bounding box starts at zero.
 * resizeCanvasByThumbPosition builds such a map from CanvasLines for thumbs whose object type is
 * 文件, places the parentless thumbs in one centered row at the top, then hands each root to
 * ArrangeSubtree. Both methods yield to the dispatcher at Render priority after each placement so
 * the UI keeps drawing during long layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml 的交互逻辑
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// The returned list is in breadth-first order, where each x is a node's center and each y
        /// is its top.
        /// </summary>
        public async Task<(List<(Thumb thumb, double x, double y)> layoutNodes, double minX, double minY)> GetFlowchartLayout(Thumb root, Dictionary<Thumb, List<Thumb>> fatherMap)
        {
            // These start at the extremes so that the root's edges, which are always processed
            // first, replace them.
            var minX = double.MaxValue;
            var minY = double.MaxValue;
            var maxX = double.MinValue;
            var maxY = double.MinValue;

            var margin = 50;            // 结点间的垂直间距
            var horizontalMargin = 550; // 同级结点间的水平间距
            var queue = new Queue<(Thumb thumb, double x, double y)>();
            queue.Enqueue((root, 0, 0)); // 起始坐标

            var layoutNodes = new List<(Thumb thumb, double x, double y)>();

            while (queue.Count > 0)
            {
                var (node, currentX, currentY) = queue.Dequeue();

                // 图层布局计算
                layoutNodes.Add((node, currentX, currentY));
                // A narrow or unmeasured thumb counts as 550 wide, and an unmeasured one counts as
                // 150 tall, so every node takes at least one column slot in the bounding box.
                var nodeWidth = Math.Max(node.ActualWidth, (float)horizontalMargin);
                var nodeHeight = node.ActualHeight > 0 ? node.ActualHeight : 150;

                var left = currentX - nodeWidth / 2;
                var right = currentX + nodeWidth / 2;
                var top = currentY;
                var bottom = currentY + nodeHeight;

                if (left < minX)
                {
                    minX = left;
                }
                if (top < minY)
                {
                    minY = top;
                }

                if (right > maxX)
                {
                    maxX = right;
                }
                if (bottom > maxY)
                {
                    maxY = bottom;
                }

                // 检查子结点，并将其入队
                if (fatherMap.ContainsKey(node))
                {
                    var children = fatherMap[node];
                    var childCount = children.Count;
                    if (childCount > 0)
                    {
                        // 计算子结点偏移范围                        
                        var startX = currentX - (childCount - 1) * horizontalMargin / 2;
                        // Each child row starts 50 below the parent's bottom edge.
                        var childY = currentY + nodeHeight + margin;

                        // Children are spaced 550 apart and centered on the parent. With three
                        // children under x=0, startX is -(2*550)/2 = -550, which gives -550, 0 and
                        // 550. The integer division is exact because 550 is even.
                        for (var i = 0; i < childCount; i++)
                        {
                            var childX = startX + i * horizontalMargin;
                            queue.Enqueue((children[i], childX, childY));
                        }
                    }
                }

                await Dispatcher.Yield(DispatcherPriority.Render);
            }

            // 计算画布元素的宽度和高度
            var width = maxX - minX;
            var height = maxY - minY;

            // Subtracting minX and minY moves the leftmost edge and the top to zero. The two
            // numbers returned alongside are the extents maxX-minX and maxY-minY.
            return (layoutNodes.Select(e => (e.thumb, e.x - minX, e.y - minY)).ToList(), width, height);
        }

        public async Task resizeCanvasByThumbPosition()
        {
            // 0 只管canvas内的thumb，每次重排都把thumb涵盖进来
            ResetThumbPositions();
            StatusText = "";
            await PrepareLayoutAsync();

            // Only thumbs mapped to 文件 objects take part, so lines touching any other thumb are
            // ignored below.
            var leafThumb = _thumbAndSpeedObj.Where(e => e.Value._insertedObjectType == SpeedObjType.文件).Select(e => e.Key).ToList();
            Dictionary<Thumb, List<Thumb>> TempFather2Shuyuan = new Dictionary<Thumb, List<Thumb>>();
            HashSet<Thumb> shuyuanHash = new HashSet<Thumb>();
            foreach (var p in CanvasLines)
            {
                // Lines refer to thumbs by Name, and if names repeat, FirstOrDefault takes the
                // first match.
                var parentThumb = leafThumb.FirstOrDefault(e => e.Name == p.ParentThumbID);
                var currentThumb = leafThumb.FirstOrDefault(e => e.Name == p.SlaveThumbID);
                if (parentThumb is not null && currentThumb is not null)
                {
                    if (!TempFather2Shuyuan.ContainsKey(parentThumb))
                    {
                        TempFather2Shuyuan[parentThumb] = new List<Thumb>();
                    }
                    TempFather2Shuyuan[parentThumb].Add(currentThumb);
                    // A thumb recorded here has a parent, so it is left out of the roots.
                    var nn = shuyuanHash.Add(currentThumb);
                }
            }

            var roots = leafThumb.Where(e => !shuyuanHash.Contains(e)).ToList();

            // When every 文件 thumb is some line's child, the first one serves as the single root.
            if (roots.Count == 0 && leafThumb.Count > 0)
            {
                roots.Add(leafThumb[0]); // 如果没有找到根结点，选择第一个结点作为根
            }

            // 4 布局计算，先要确定宽度，这个好做
            double canvasWidth = mainCanvas.ActualWidth;
            var topMargin = 50;
            var horizontalMargin = 550;

            // This centers the root row on the canvas. Three roots on a 1200-wide canvas give
            // totalWidth 1100 and startX 50, so the centers land at 50, 600 and 1150.
            var totalWidth = (roots.Count - 1) * horizontalMargin;
            var startX = canvasWidth / 2 - totalWidth / 2;


            for (int i = 0; i < roots.Count; i++)
            {
                var thumb = roots[i];

                // The left edge is the slot center minus half of a width that is at least 550, so
                // a root narrower than 550 sits left of its slot center.
                var nodeWidth = Math.Max(thumb.ActualWidth, (float)horizontalMargin);
                var nodeHeight = thumb.ActualHeight > 0 ? thumb.ActualHeight : 150;

                // 计算当前结点的偏移坐标
                var currentX = startX + i * horizontalMargin;

                // 设置结点的位置
                Canvas.SetLeft(thumb, currentX - nodeWidth / 2 + 0.2 * i);
                Canvas.SetTop(thumb, topMargin);
                await Dispatcher.Yield(DispatcherPriority.Render);

                // 2 每排列一个根 , 就向下递归一个子树
                var currentTop = topMargin + nodeHeight + 20;
                // The subtree starts 20 below the root's bottom edge, and each root passes its own
                // empty set to ArrangeSubtree.
                var shuyuanID = new HashSet<Thumb>();

                await ArrangeSubtree(thumb, currentX, currentTop, TempFather2Shuyuan, shuyuanID);
            }

            // This is queued at Loaded priority, which is below Render, so RequestThumbMove runs
            // after the placements above are rendered. Awaiting it keeps the final
            // ResetThumbPositions after that call.
            await Dispatcher.BeginInvoke(new Action(() =>
            {
                RequestThumbMove();
            }), System.Windows.Threading.DispatcherPriority.Loaded);

            ResetThumbPositions();
        }
    }
}
