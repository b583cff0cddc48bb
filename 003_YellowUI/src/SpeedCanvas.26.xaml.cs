/*
 * Arranges the canvas's block objects into rows, using the arrows between them as parent-child
 * links. LayoutByLevels collects the block thumbs and builds a parent list from the arrows. It
 * gives each thumb a level one below its deepest parent and stacks the levels from the top. Within
 * each row it places objects near their parents and centres the row on the canvas, then refreshes
 * the thumbs and arrows on the dispatcher. AutoLayoutTree picks a root, passes it with a child map
 * to c7d672a0281107883ca255a8b08c0be61, and then queues c0269f50eb1c9aa58cb8bc2376ce61b11 and
 * LayoutByLevels, so the level layout has the last word on positions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Newtonsoft.Json;
using Newtonsoft;
using System.Runtime;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using System.Net.Http;
using GemBox.Spreadsheet;
using DevExpress.Utils;
using System.Data.OleDb;

namespace YellowUI
{
    ///	<summary> SpeedCanvas	</summary>
    public partial class SpeedCanvas : UserControl
    {
        private async Task LayoutByLevels()
        {
            await c4f8e0a270efd304052b6345605056c4e();
            // c96bc262dcff1594d91910cb9e25d5a25 runs here and again after the try/catch, so it
            // also runs when an exception was caught and shown.
            c96bc262dcff1594d91910cb9e25d5a25();
            c52e4dcdb5df67f4f7ab2dc0156c19ead = "";

            try
            {
                // 获取所有的插入对象
                List<Thumb> blockThumbs = new List<Thumb>();
                // Only entries typed blckElmt take part; any other inserted object is never moved
                // by this method.
                foreach (KeyValuePair<Thumb, SpeedObj> pair in _thumbAndSpeedObj)
                {
                    if (pair.Value._insertedObjectType == SpeedObjType.blckElmt)
                    {
                        blockThumbs.Add(pair.Key);
                    }
                }

                // 建立父子关系字典
                Dictionary<Thumb, List<Thumb>> parentsOf = new Dictionary<Thumb, List<Thumb>>();
                foreach (ArrowPolyline arrow in cc86cf776e72f09fbc1b57a84212c44f7)
                {
                    // Endpoints are matched by Thumb.Name with the first match winning, and an
                    // arrow with an endpoint outside the block thumbs is skipped. A repeated arrow
                    // adds the same parent twice, which doubles that parent's weight in the
                    // averaging further down.
                    Thumb parentThumb = blockThumbs.FirstOrDefault(e => e.Name == arrow.ParentThumbID);
                    Thumb childThumb = blockThumbs.FirstOrDefault(e => e.Name == arrow.SlaveThumbID);

                    if (parentThumb != null && childThumb != null)
                    {
                        if (!parentsOf.ContainsKey(childThumb))
                        {
                            parentsOf[childThumb] = new List<Thumb>();
                        }
                        parentsOf[childThumb].Add(parentThumb);
                    }
                }

                // 分层
                // 分配每个对象的层级
                Dictionary<Thumb, int> levels = new Dictionary<Thumb, int>();

                foreach (var thumb in blockThumbs)
                {
                    // Thumbs with no incoming arrow are the seeds at level 0; every other level is
                    // derived from these.
                    if (!parentsOf.ContainsKey(thumb))
                        levels[thumb] = 0; // 最顶层
                }

                bool changed = true;
                while (changed)
                {
                    changed = false;
                    foreach (var thumb in blockThumbs)
                    {
                        // A thumb gets a level only once all of its parents have one. The
                        // All(levels.ContainsKey) test holds it back until then.
                        if (parentsOf.ContainsKey(thumb) && parentsOf[thumb].All(levels.ContainsKey))
                        {
                            // The level is one more than the deepest parent, so it follows the
                            // longest path. For A→B, B→C and A→C, the result is A=0, B=1, C=2, not
                            // C=1.
                            int level = parentsOf[thumb].Max(parent => levels[parent]) + 1;
                            // A level is only ever raised, and the loop repeats full passes until
                            // one pass changes nothing.
                            if (!levels.ContainsKey(thumb) || level > levels[thumb])
                            {
                                levels[thumb] = level;
                                changed = true;
                            }
                        }
                    }
                }

                // 按层级分组
                Dictionary<int, List<Thumb>> levelGroups = levels.GroupBy(e => e.Value).OrderBy(e => e.Key).ToDictionary(e => e.Key, e => e.Select(x => x.Key).ToList());

                // 层级布局
                double verticalGap = 20; // 同层对象间隔
                Dictionary<int, double> levelTops = new Dictionary<int, double>();
                levelTops[0] = 50; // 顶层Y坐标
                // Levels are contiguous from 0 because each level is a parent's level plus one, so
                // levelGroups[levelIndex - 1] always exists. With no block objects, Keys.Max()
                // throws, and the catch shows its message.
                for (int levelIndex = 1; levelIndex <= levelGroups.Keys.Max(); levelIndex++)
                {
                    double previousTop = levelTops[levelIndex - 1];
                    double previousHeight = levelGroups[levelIndex - 1].Max(e => e.ActualHeight);
                    // Each row starts below the tallest object of the row above plus the gap. With
                    // level 0 at 50 and its tallest object 80 high, level 1 starts at 150.
                    levelTops[levelIndex] = previousTop + previousHeight + verticalGap;
                }

                // 横向布局，父节点在子节点正上方
                double canvasWidth = Canvas.ActualWidth;
                double horizontalGap = 20; // 节点间的横向间隔

                // 初始化X坐标缓存
                Dictionary<Thumb, double> centerX = new Dictionary<Thumb, double>();

                // 遍历所有层级，从上到下
                foreach (int levelKey in levelGroups.Keys.OrderBy(e => e))
                {
                    // Rows are processed top-down, so every parent's x is already cached in
                    // centerX when its children are placed.
                    List<Thumb> levelThumbs = levelGroups[levelKey];

                    // 提前收集当前层节点的坐标和宽度
                    List<(Thumb thumb, double desiredX, double width)> nodes = new List<(Thumb, double, double)>();
                    foreach (Thumb levelThumb in levelThumbs)
                    {
                        // An object not yet measured has an ActualWidth of 0, so a width of 100 is
                        // assumed for it.
                        double width = levelThumb.ActualWidth > 0 ? levelThumb.ActualWidth : 100;

                        double desiredX = canvasWidth / 2; // 默认居中对齐

                        if (parentsOf.ContainsKey(levelThumb))
                        {
                            List<Thumb> parents = parentsOf[levelThumb];

                            double sum = 0;
                            int count = 0;

                            foreach (Thumb parent in parents)
                            {
                                if (centerX.ContainsKey(parent))
                                {
                                    double parentWidth = parent.ActualWidth > 0 ? parent.ActualWidth : 100;
                                    // The target is the average of each placed parent's cached
                                    // value plus half that parent's width. For parents cached at
                                    // 300 and 500, each 100 wide, it is (350+550)/2 = 450.
                                    sum += centerX[parent] + parentWidth / 2.0;
                                    count++;
                                }
                            }

                            if (count > 0)
                            {
                                desiredX = sum / count;
                            }
                        }

                        nodes.Add((levelThumb, desiredX, width));
                    }

                    // 按父节点的期望X坐标排序
                    nodes.Sort((a, b) => a.desiredX.CompareTo(b.desiredX));

                    // 正确计算组的总宽度（包括所有节点宽度和间距）
                    double[] centers = new double[nodes.Count];

                    // The first node sits at its desired x. Each later node goes at its desired x
                    // or just right of its left neighbour plus the gap, whichever is larger, so
                    // nodes never overlap.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (i == 0)
                        {
                            centers[i] = nodes[0].desiredX;
                        }
                        else
                        {
                            // 当前节点中心位置 = 前一个节点中心位置 + 前一个节点宽度/2 + 间距 + 当前节点宽度/2
                            double previousCenter = centers[i - 1];
                            double leftSpan = nodes[i - 1].width / 2 + horizontalGap;
                            double rightSpan = nodes[i].width / 2;
                            // For example, node 0 at 200 with width 100 and node 1 wanting 210
                            // with width 80 gives 200+50+20+40 = 310, which beats 210.
                            double packedCenter = previousCenter + (leftSpan + rightSpan);

                            // 取较大值，确保按照期望位置布局，如果空间不够则向右延伸
                            centers[i] = Math.Max(nodes[i].desiredX, packedCenter);
                        }
                    }

                    // 计算组的左右边界
                    double left = centers[0] - nodes[0].width / 2;
                    double right = centers[nodes.Count - 1] + nodes[nodes.Count - 1].width / 2;

                    double groupWidth = right - left;

                    // 整体偏移确保组居中
                    double offset = (canvasWidth - groupWidth) / 2 - left;

                    // 应用最终位置并缓存
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        double finalX = centers[i] + offset;
                        centerX[nodes[i].thumb] = finalX;
                    }
                }

                // 实际摆放对象。
                int index = 0;
                foreach (Thumb target in blockThumbs)
                {
                    // x is a centre, so half the width is subtracted when setting Left.
                    double x = centerX.ContainsKey(target) ? centerX[target] : Canvas.ActualWidth / 2;

                    double y = levelTops.ContainsKey(levels[target]) ? levelTops[levels[target]] : 50;

                    double targetWidth = target.ActualWidth > 0 ? target.ActualWidth : 100;
                    // Each successive object in blockThumbs order is pushed right by another 0.1
                    // units.
                    Canvas.SetLeft(target, x - targetWidth / 2 + 0.1 * index);
                    Canvas.SetTop(target, y);
                    index++;
                }

                // 刷新，更新点和箭头
                await Dispatcher.BeginInvoke(new Action(() =>
                {
                    UpdateThumb(null, false);
                    PolylineArrowUpdate();
                }), DispatcherPriority.Loaded);
            }
            catch (Exception ex)
            {
                // Any exception in the layout is only shown in a message box and is not rethrown.
                MessageBox.Show(ex.Message);
            }

            c96bc262dcff1594d91910cb9e25d5a25();
        }

        /// <summary>
        /// 对自选树进行自动布局
        /// </summary>
        /// <returns></returns>
        private async Task AutoLayoutTree()
        {
            c52e4dcdb5df67f4f7ab2dc0156c19ead = "";
            // The returned task is discarded, so this method goes on without waiting for it to
            // finish.
            _ = c4f8e0a270efd304052b6345605056c4e();

            // 收集所有的插入对象Thumb
            List<Thumb> blockThumbs = new List<Thumb>();
            foreach (KeyValuePair<Thumb, SpeedObj> pair in _thumbAndSpeedObj)
            {
                if (pair.Value._insertedObjectType == SpeedObjType.blckElmt)
                {
                    blockThumbs.Add(pair.Key);
                }
            }

            // 建立父子关系字典
            Dictionary<Thumb, List<Thumb>> childrenOf = new Dictionary<Thumb, List<Thumb>>();
            HashSet<Thumb> childThumbs = new HashSet<Thumb>();
            foreach (ArrowPolyline arrow in cc86cf776e72f09fbc1b57a84212c44f7)
            {
                Thumb parentThumb = blockThumbs.FirstOrDefault(e => e.Name == arrow.ParentThumbID);
                Thumb childThumb = blockThumbs.FirstOrDefault(e => e.Name == arrow.SlaveThumbID);
                if (parentThumb != null && childThumb != null)
                {
                    if (!childrenOf.ContainsKey(parentThumb))
                    {
                        childrenOf[parentThumb] = new List<Thumb>();
                    }
                    childrenOf[parentThumb].Add(childThumb);
                    // childThumbs records every thumb that is the target of some arrow, and it is
                    // used below to find a root.
                    childThumbs.Add(childThumb);
                }
            }

            // 提取根节点
            Thumb root = blockThumbs.FirstOrDefault(e => !childThumbs.Contains(e));
            // The root is the first block thumb that no arrow points to. If every thumb is a
            // target, the first one is used. With no block thumbs, root stays null.
            if (root == null && blockThumbs.Count > 0)
            {
                root = blockThumbs[0];
            }

            // 提取布局参数
            double rootX = 1000 / 2.0;
            double rootY = 50;
            await c7d672a0281107883ca255a8b08c0be61(root, rootX, rootY, childrenOf);

            // 刷新，更新点和箭头。
            await Dispatcher.BeginInvoke(new Action(() =>
            {
                // 摆放对象（原链路线置顶，代表父子间的关系）
                c0269f50eb1c9aa58cb8bc2376ce61b11(false);
                // 更新自选树空间位置
                LayoutByLevels();
            }), DispatcherPriority.Loaded);
        }
    }
}
