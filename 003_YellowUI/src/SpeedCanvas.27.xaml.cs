/*
 * Arranges the SpeedThumb nodes on the canvas as trees built from the arrow polylines that link
 * them. CreateFuctionChain matches each arrow's parent and slave IDs to thumb names to build a
 * parent-to-children map, and treats thumbs that no arrow points at as roots. It then asks
 * sortedThumbsAsync for each root's relative positions and extent, and packs the resulting trees
 * into rows of two. Canvas size is recomputed both before and after this layout pass.
 * layoutChildThumbsAsync is a separate recursive placer that centres each node's children in the
 * row below it.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Windows.Controls.Primitives;

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml 的互動邏輯
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Each placement awaits Dispatcher.Yield at Render priority, so the canvas can repaint
        /// between moves instead of only once at the end.
        /// </summary>
        public async Task CreateFuctionChain()
        {
            resizeCanvasByThumbPosition();
            _ReadEA = A.x.GetValue(39082);

            await readMachineSignalLogAsync(); 

            // 收集所有 SpeedThumb 類型的控件
            List<Thumb> firstThumbs = new List<Thumb>();
            foreach (KeyValuePair<Thumb, SpeedObj> kvp in _thumbAndSpeedObj)
            {
                if (kvp.Value._insertedObjectType == SpeedObjType.SpeedThumb)
                {
                    firstThumbs.Add(kvp.Key);
                }
            }

            ///<summary>
            ///建立一個 Dictionary, 結構    (Thumb, List (Thumb)))
            ///</summary>
            var sortedArrows_Dict = new Dictionary<Thumb, List<Thumb>>();
            // A thumb that is the slave of any arrow is not a root. HashSet.Add ignores repeats,
            // so a thumb targeted by several arrows is recorded once here, while its parent's
            // child list still gains one entry per arrow.
            var notSourcesThumbs_HashSet = new HashSet<Thumb>();

            foreach (ArrowPolyline arrow in ArrowPolylines)
            {
                // Names are matched with FirstOrDefault, so when two thumbs share a name only the
                // first in enumeration order is used. Arrows whose ends are not SpeedThumb
                // controls find null and are skipped.
                Thumb? parentThumb = firstThumbs.FirstOrDefault(e => e.Name == arrow.ParentThumbID);
                Thumb? slaveThumb = firstThumbs.FirstOrDefault(e => e.Name == arrow.SlaveThumbID);

                if (parentThumb != null && slaveThumb != null)
                {
                    //slaveThumb 設置為非起始節點
                    //檢查字典中是否已經存在該鍵
                    if (!sortedArrows_Dict.ContainsKey(parentThumb))
                    {
                        // 如果鍵不存在，則添加一個新的鍵值對，其中列表初始化為空列表
                        sortedArrows_Dict[parentThumb] = new List<Thumb>();
                    }
                    // 將數據添加到字典的列表中
                    sortedArrows_Dict[parentThumb].Add(slaveThumb);
                    // 添加除非起始節點(Source)以外的Thumb
                    bool isAdd = notSourcesThumbs_HashSet.Add(slaveThumb);
                }
            }

            // 只要不是起始的Thumb(Thumb被不同Thumb指向的就不是起始的)
            var sourceThumbs = firstThumbs.Where(e => !notSourcesThumbs_HashSet.Contains(e)).ToList();

            // 每個 Thumb 都被其他 Thumb 指向時沒有起始節點，改以第一個 Thumb 作為起始
            if (sourceThumbs.Count == 0)
            {
                // The fallback applies only when every thumb is some arrow's target, as in a pure
                // cycle. The first thumb in _thumbAndSpeedObj enumeration order becomes the single
                // root. With no thumbs at all, sourceThumbs stays empty and the placement loop
                // does nothing.
                if (firstThumbs.Count > 0)
                {
                    sourceThumbs.Add(firstThumbs[0]);
                }
            }

            // 全部物件的位置 與 Height 大小
            // (List<(Thumb, double, double)>, double, double)
            var sortedThumbs_List = new List<(List<(Thumb, double, double)>, double, double)>();
            foreach (Thumb item in sourceThumbs)
            {
                // (List<(Thumb, double, double)>, double, double)
                var ans = await sortedThumbsAsync(item, sortedArrows_Dict);
                // Below, Item1 is read as the thumbs with offsets relative to their tree, Item2 as
                // the horizontal extent that advances X, and Item3 as the vertical extent that
                // sets the row height.
                sortedThumbs_List.Add(ans);
            }

            // 每一列放置的樹數量
            int lineCount = 2;
            // 每個資料夾直行距離 (寬)
            double dividers_distanceColumns = 50.0;
            // 每個資料夾橫列距離 (高)
            double dividers_distanceRows = 50.0;

            double position_nx = 0.0;
            // The row top starts at one row gap, so the first row of trees sits 50 below the
            // canvas origin rather than at 0.
            double position_n2x = dividers_distanceRows;
            // This holds the tallest tree height seen in the current row, so the next row starts
            // below it.
            double diffN2X = 0.0;

            int divIdx = 0;
            foreach (var item1_outer_List_Thumb_Double_Double_height in sortedThumbs_List)
            {
                foreach (var item2_List_Thumb_Double_Double_source in item1_outer_List_Thumb_Double_Double_height.Item1)
                {
                    // Relative offsets from sortedThumbsAsync are shifted by the origin of this
                    // tree's slot.
                    Canvas.SetLeft(item2_List_Thumb_Double_Double_source.Item1, item2_List_Thumb_Double_Double_source.Item2 + position_nx);
                    Canvas.SetTop(item2_List_Thumb_Double_Double_source.Item1, item2_List_Thumb_Double_Double_source.Item3 + position_n2x);

                    await Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Render);
                }

                position_nx += item1_outer_List_Thumb_Double_Double_height.Item2 +  dividers_distanceColumns;
                if(item1_outer_List_Thumb_Double_Double_height.Item3 > diffN2X)
                    diffN2X = item1_outer_List_Thumb_Double_Double_height.Item3;

                // Wraps after lineCount trees. For example, trees of width 300 and 200 with
                // heights 400 and 250 land at X offsets 0 and 350, both at Y 50. After the second
                // tree, X resets to 0 and Y becomes 50 + 400 + 50 = 500 for the third tree.
                if(++divIdx >= lineCount)
                {
                    divIdx = 0;
                    position_nx = 0.0;
                    position_n2x += diffN2X + dividers_distanceRows;
                    diffN2X = 0.0;
                }
            }

            // 更新 UI
            await this.Dispatcher.BeginInvoke(new Action(()=> 
            { 
                // Queued at Loaded priority, which is lower than Render, so the yielded placements
                // are processed before the canvas is re-measured.
                OperatorCanvas.InvalidateArrange(); 
                OperatorCanvas.InvalidateMeasure(); 
            }), 
            System.Windows.Threading.DispatcherPriority.Loaded);

            // Sizes the canvas again because the thumbs have moved since the first call.
            resizeCanvasByThumbPosition();
        }

        /// <summary>
        /// 以 (positionX, positionY) 放置 source，並將其下的子節點平均排列於下一層
        /// </summary>
        private async Task layoutChildThumbsAsync(
            Thumb source,
            double positionX,
            double positionY,
            Dictionary<Thumb, List<Thumb>> sortedArrows_Dict)
        {
            // Unmeasured thumbs report an ActualWidth of 0, so a 100 by 50 size is assumed to keep
            // the centring and row spacing usable.
            double width = source.ActualWidth > 0 ? source.ActualWidth : 100;
            double height = source.ActualHeight > 0 ? source.ActualHeight : 50;

            // 佈局起始座標
            Canvas.SetLeft(source, positionX - width / 2);
            // positionX is the node's centre, so its Left is shifted by half the width.
            Canvas.SetTop(source, positionY);
            await Dispatcher.Yield(System.Windows.Threading.DispatcherPriority.Render);

            // 沒有連線代表沒有下一層的節點
            if (!sortedArrows_Dict.ContainsKey(source))
                return;

            List<Thumb> childThumbs = sortedArrows_Dict[source];
            int childCount = childThumbs.Count;

            // 上下層之間的距離
            double rowGap = 20;
            // The child row's top is this node's top plus its own height plus a 20 gap.
            double childY = positionY + height + rowGap;
            // thumb 間隔
            double divider = 150;
            // 這一排的總寬度
            double totalWidth = (childCount - 1) * divider;
            // 第一個位置起始
            double startX = positionX - totalWidth / 2;

            // Children are spaced 150 apart and centred under the parent. With three children and
            // X = 400, totalWidth is 300 and startX is 250, so the children centre at 250, 400 and
            // 550. A single child gets a totalWidth of 0 and sits directly below. The spacing is
            // fixed and ignores how wide each child's own subtree is.
            for (int i = 0; i < childCount; i++)
            {
                // 本次的 X 起點
                double childX = startX + i * divider;
                // Depth-first: each child's whole subtree is placed before its next sibling.
                await layoutChildThumbsAsync(childThumbs[i], childX, childY, sortedArrows_Dict);
            }
        }
    }
}
