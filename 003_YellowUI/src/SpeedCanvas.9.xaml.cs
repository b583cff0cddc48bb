using System;
using YellowLib;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        internal async void FinishAutoDraw(bool delay = true)
        {
            if (delay)
            {
                await Task.Delay(2000);
            }
            UpdateAllConnectionLines();
        }

        /// <summary>
        /// 가장 위의 노드 하나를 찾고, 그 아래 autodraw
        /// </summary>
        /// <returns></returns>
        public async Task AutoDraw_TreeLayout_LevelBased()
        {
            await ArrangeByLevel();
        }


        internal async Task ArrangeByLevel()
        {
            CanvasInit();
            //  5. 레벨 배치
            var thumbWithLevel = cb57b72f147e1f9169f91b2fb75f2f058();

            // 3. 수동 배치 불가한 capableThumb(흰색 배경) 필터링 => 그 외만 취급함!!
            // 상, 하 좌, 우를 보고, 수면 위 떠 있는 컨테이너는 수동 배치 할 수 있는 판정
            var unleveledThumbs = _thumbAndSpeedObj.Keys.Except(thumbWithLevel.Keys);

            foreach (var e in unleveledThumbs)
            {
                // Any box with no level that is not a LambdaContainer or ExecuteCoroutine is put
                // at level 0. Unleveled containers stay out of the layout.
                if (_thumbAndSpeedObj[e]._insertedObjectType != SpeedObjType.LambdaContainer
                     && _thumbAndSpeedObj[e]._insertedObjectType != SpeedObjType.ExecuteCoroutine)
                    thumbWithLevel[e] = new List<Point>() { new Point(0, 1) };
            }

            // 4. Level별 정렬 => 
            Dictionary<int, List<Thumb>> levelSort = new Dictionary<int, List<Thumb>>();
            foreach (var e in thumbWithLevel)
            {
                // Only the X of the first point decides a box's level, and the fraction is dropped
                // by the cast.
                int level = (int)e.Value[0].X;
                if (levelSort.ContainsKey(level))
                    levelSort[level].Add(e.Key);
                else
                    levelSort[level] = new List<Thumb> { e.Key };
            }

            double yPos = 50;
            const double levelXGap = 150; // ★ Level 간 간격: 150

            // Levels are taken in the dictionary's insertion order, not sorted by number.
            foreach (var e in levelSort)
            {
                // e.Value == thumb 객체들
                // 캔버스 전체가 아닌, 해당 레벨에만 이동한 만큼 이동해야 함!
                double levelMaxY = 0d; // 이 레벨의 최대 Y를 확인해야 함
                bool member = false; // 현재 참조되는 레벨의 level 중에 개별 노드 2개가 포함 되었는지?
                foreach (var i in e.Value)
                {
                    // Only LambdaContainer and ExecuteCoroutine boxes are moved. Any other box at
                    // this level is left in place and only marks the level.
                    if (_thumbAndSpeedObj[i]._insertedObjectType != SpeedObjType.LambdaContainer
                        && _thumbAndSpeedObj[i]._insertedObjectType != SpeedObjType.ExecuteCoroutine)
                    {
                        member = true;
                        continue;
                    }

                    // The column comes from the level alone, 150 px apart, so level 3 sits at left
                    // 450.
                    double levelX = e.Key * levelXGap;
                    double currentTop = Canvas.GetTop(i);
                    Canvas.SetLeft(i, levelX);

                    // The new top adds the running offset to the box's current top, so a second
                    // run shifts boxes again.
                    double yvalue = yPos + currentTop;
                    Canvas.SetTop(i, pixelAlign(yvalue));
                    if (i.ActualHeight > levelMaxY)
                    {
                        levelMaxY = i.ActualHeight;
                    }
                }
                // A level with no other boxes restarts the offset at its tallest box plus 40.
                // Otherwise the tallest height is added to the offset.
                if (member == false)
                    yPos = levelMaxY + 40;
                else
                    yPos = levelMaxY + yPos;
            }

            if (_유령모드txt != null)
                _유령모드txt.Visibility = Visibility.Collapsed;
            FinishAutoDraw(false);
        }

        private async Task<(List<(Thumb thumb, double newLeft, double newTop)> thumbPosChange,
            double totalHeight,
            double totalmaxWidth)> LayoutChildColumn(Thumb parent, double left, double top, Dictionary<Thumb, List<Thumb>> trees)
        {
            List<(Thumb thumb, double newLeft, double newTop)> thumbPosChange = new List<(Thumb thumb, double newLeft, double newTop)>();
            double Seckey_autodrawTotalHeight = 0d;
            double totalmaxWidth = parent.ActualWidth;

            // 위계 상 왼편에 딸린 중속 노드들
            var children = trees[parent];

            // Children stack down from the parent's bottom less ThumbMargin and are indented by
            // ThumbMargin.
            double y = top + (parent.ActualHeight - ThumbMargin);
            double x = left + ThumbMargin;
            foreach (var child in children)
            {
                // ★ 개별 시간 지연1
                await Task.Delay(300);
                (List<(Thumb thumb, double newLeft, double newTop)> es, double newTop, double newLeft) = await cc2cdf3b128323ebe6d1f5f7269d52911(child, trees);

                // 더해주기 (totalTop 은 각 노드가 별개의 canvas 자식노드로서 각자 부모자식들의 높이 총합을 의미)
                Seckey_autodrawTotalHeight += newTop + 30d;

                // child 노드에 딸린 좌표 도미노 전부 얻기
                thumbPosChange.AddRange(es);

                // child 노드의 top을 현재 위치로 조절
                thumbPosChange.Add((child, x, y));

                // Each child's stack height plus a 30 px gap moves the next child down.
                y += newTop + 30d;

                // The width covers the right edge of the widest child measured from the start of
                // the column.
                totalmaxWidth = Math.Max(totalmaxWidth, newLeft + child.ActualWidth);
            }

            return (thumbPosChange, Seckey_autodrawTotalHeight, totalmaxWidth);
        }

        #region 상하계층배치
        public async Task AutoDraw_TreeLayout_GridMultiRoot()
        {
            // Ensure CanvasInit has been called at least once
            CanvasInit();

            var parentChildMap = _db.자식들();

            // 2. 전체 트리 구조를 Dictionary로 캐싱 (context 기반 탐색 제거)
            var trees = new List<(Thumb root, Dictionary<Thumb, List<Thumb>> tree, double width, int branchCount)>();
            int maxWidth = 0;
            int maxHeight = 0;

            foreach (var root in parentChildMap._최상위들)
            {
                // _treeCache는 좌표가 아닌 논리적 복사본이므로 상관없이 사용
                Dictionary<Thumb, List<Thumb>> tree = new Dictionary<Thumb, List<Thumb>>();
                (double level, double _w) = mitosis(root, tree);

                // tree[root] must exist and hold at least one child, because the layout reads
                // tree[root][0].
                trees.Add((root, tree, _w, tree[root].Count));
                if (tree[root].Count > maxHeight)
                    maxHeight = tree[root].Count;
                maxWidth = System.Math.Max(maxWidth, (int)_w);
            }

            // Narrower trees go first, so they take the top rows of each column.
            trees = trees.OrderBy(t => t.width).ToList();

            // 3. 원점 기준 배치 계산
            double x = 50; // 시작 X 너비 50
            double MaxHeight = 0;
            int fillCount = maxHeight;

            var totalMap = new List<List<(Thumb thumb, double newLeft, double newTop)>>();
            int v = 0;

            // Each pass makes one column, and fillCount counts down from the largest branch count.
            // A tree fills a column only while fillCount does not exceed its branch count, so its
            // branches are taken from the first onward.
            while (fillCount > 0)
            {
                double y = 50; // 시작 Y 너비 50

                foreach (var tg in trees)
                {
                    double totalTop = 0;
                    double totalmaxWidth = 0;
                    var chain = new List<(Thumb thumb, double newLeft, double newTop)>();

                    // 기존에 하나짜리 였으면
                    if (fillCount == maxHeight)
                    {
                        var (_chain, _totalTop, _totalmaxWidth) = await LayoutChildColumn(tg.tree[tg.root][0], x, y, tg.tree);
                        totalTop += _totalTop;
                        totalmaxWidth += _totalmaxWidth;
                        chain.AddRange(_chain);
                        totalMap.Add(chain);
                    }
                    else if (fillCount <= tg.branchCount)
                    {
                        var (_chain, _totalTop, _totalmaxWidth) = await LayoutChildColumn(tg.tree[tg.root][(tg.branchCount - fillCount)], x, y, tg.tree);
                        totalTop += _totalTop;
                        totalmaxWidth += _totalmaxWidth;
                        totalMap.Add(_chain);
                    }
                    // 다른 트리는 그만큼 비워주자
                    else
                    {
                        totalMap.Add(chain);
                    }
                    // Each tree's height pushes the next tree in the same column lower.
                    y += totalTop;
                }
                x += 300; // 너비만큼 옆으로 이동

                // 마지막 족보가 그 전 보다 가로길이가 길면
                if (v == 0 || x < MaxHeight)
                {
                    x = MaxHeight + 50;
                }
                v++;
                fillCount--;
            }

            if (_유령모드txt != null)
                _유령모드txt.Visibility = Visibility.Collapsed;
            // Positions are applied only after every column has been computed, so the stored lefts
            // and tops show the layout before the move.
            foreach (var e in totalMap)
            {
                foreach (var z in e)
                {
                    Canvas.SetLeft(z.thumb, z.newLeft);
                    Canvas.SetTop(z.thumb, z.newTop);
                }
            }
            FinishAutoDraw();
        }


        #endregion

        #region 다중 루트 재귀 최적 배치
        /// <summary>
        /// 여러개의 루트 및 뭉치노드가 각자 자식을 가질 때, 자식이 많은 순으로 모두 위로 정렬하여 
        /// 1행씩 옆으로 걸어가면서 각 열에 커넥터 뭉치 배치 (가장 컨테이너가 많은 트리를 최상위로)
        /// </summary>
        /// <returns></returns>
        public async Task AutoDraw_TreeLayout_RecursiveMultiRoot()
        {
            // Ensure CanvasInit has been called at least once
            CanvasInit();
            double canvasWidth = mainCanvas.ActualWidth;
            var parentChildMap = _db.자식들();

            // 2. 전체 트리 구조를 Dictionary로 캐싱 (context 기반 탐색 제거)
            var _cachedAllTrees = new List<(Thumb root, Dictionary<Thumb, List<Thumb>> tree, double w, int branchCount)>();
            double _totalWidth = 0;
            double _maxHeight = 0;
            _cachedAllTrees.Clear();

            foreach (var _root in parentChildMap._최상위들)
            {
                // _treeCache는 좌표가 아닌 논리적 복사본이므로 상관없이 사용
                Dictionary<Thumb, List<Thumb>> _tree = new Dictionary<Thumb, List<Thumb>>();
                (double _level, double _w) = mitosis(_root, _tree);

                _cachedAllTrees.Add((_root, _tree, _w, _tree[_root].Count));
                if (_tree[_root].Count > _maxHeight)
                    _maxHeight = _tree[_root].Count;
                _totalWidth += _w;
            }
            // Wider trees are placed first. When x passes the canvas width, placement wraps to x =
            // 50 one row lower.
            _cachedAllTrees = _cachedAllTrees.OrderByDescending(t => t.w).ToList();

            // 3. 원점 기준 배치 계산
            double x = 50; // 시작 X 너비 50
            double y = 50; // 시작 Y 너비 50
            double currentAllocatedMaxHeight = 0;

            double currentXLength = 0;
            var _totalMap = new List<List<(Thumb thumb, double newLeft, double newTop)>>();
            foreach (var tree in _cachedAllTrees)
            {
                // 트리 하나 호출
                var (_chain, _totalHeight, _treeWidth, _currentYLength) =
                    await LayoutSubTree(tree.tree[tree.root][0], x, y, tree.tree);

                // 이 트리 배치가 끝나면 X를 최대 너비만큼 이동
                x += _treeWidth;

                // 곧 배치할 컨테이너가 캔버스 유효공간 넘어간다면
                if (x > canvasWidth)
                {
                    x = 50;
                    // A row is as tall as the largest root branch count, not in pixels.
                    y += _maxHeight;

                    // 이제 사용한 세로 길이만큼 옆으로 또 밀어준다.
                    // 현재 사용된 세로길이 (일단 위와 다른 건지 부터 비교)
                    if (_currentYLength > currentAllocatedMaxHeight)
                    {
                        currentAllocatedMaxHeight = _currentYLength;
                        currentXLength += _treeWidth;
                    }
                }
                // Only each root's first branch is laid out here.
                _totalMap.Add(_chain);
            }


            foreach (var world in _totalMap)
            {
                foreach (var singleThumb in world)
                {
                    Canvas.SetLeft(singleThumb.thumb, singleThumb.newLeft);
                    Canvas.SetTop(singleThumb.thumb, singleThumb.newTop);
                }
            }

            if (_유령모드txt != null)
                _유령모드txt.Visibility = Visibility.Collapsed;
            FinishAutoDraw();
        }
        #endregion

        #region 다중 루트 재귀 최적 배치
        /// <summary>
        /// 여러개의 루트 및 뭉치노드가 각자 자식을 가질 때, 자식이 많은 순으로 모두 위로 정렬하여 
        /// 1행씩 옆으로 걸어가면서 각 열에 커넥터 뭉치 배치 (가장 컨테이너가 많은 트리를 최상위로)
        /// </summary>
        /// <returns></returns>
        public async Task AutoDraw_TreeLayout_RecursiveMultiRootORG()
        {
            // Ensure CanvasInit has been called at least once
            CanvasInit();

            var parentChildMap = _db.자식들();

            // 2. 전체 트리 구조를 Dictionary로 캐싱 (context 기반 탐색 제거)
            var _cachedAllTrees = new List<(Thumb root, Dictionary<Thumb, List<Thumb>> tree, double w, int branchCount)>();
            double _totalWidth = 0;
            int _maxHeight = 0;
            _cachedAllTrees.Clear();

            foreach (var _root in parentChildMap._최상위들)
            {
                // _treeCache는 좌표가 아닌 논리적 복사본이므로 상관없이 사용
                Dictionary<Thumb, List<Thumb>> _tree = new Dictionary<Thumb, List<Thumb>>();
                (double _level, double _w) = mitosis(_root, _tree);

                _cachedAllTrees.Add((_root, _tree, _w, _tree[_root].Count));
                if (_tree[_root].Count > _maxHeight)
                    _maxHeight = _tree[_root].Count;
                _totalWidth += _w;
            }

            var _cachedTrees_ForCaculate = _cachedAllTrees.OrderByDescending(t => t.w).ToList();

            // 3. 원점 기준 배치 계산
            double x = 50; // 시작 X 너비 50

            var _totalMap = new List<List<(Thumb thumb, double newLeft, double newTop)>>();

            /// 마지막으로 배치한 높이를 알기 위한 y 값 
            double _previousYLength = 0;

            /// 현재 배치하는 트리들의 높이를 알기 위한 y 값
            double _currentTreeYLength = 0;

            /// 이만큼 X를 옮기면서 Y 값도 옮길지
            double _nextXmovement = 0;
            foreach (var tree in _cachedTrees_ForCaculate)
            {
                // Every branch of every tree starts lower by the summed heights of the earlier
                // branches.
                double y = 50 + _previousYLength; // 시작 Y 너비 50

                // Grid 방식은 너비만을 관리하므로, 하향 당기기 X 간격도 존중한다.
                if (x != 50)
                    x = _nextXmovement + _overlapXPadding;

                int v = 0;
                // 같은 트리 내에서 하나씩 추가하면서, 동시에 각 트리에서 하나씩 가져오기
                foreach (var q in tree.tree[tree.root])
                {
                    int maxDepth = GetMaxDepth(tree.root, tree.tree);
                    double calculatedDepthPadding = (maxDepth - 0) * (_postErrorPadding * 0.2);

                    // The padding is the maximum depth times a fifth of _postErrorPadding. The
                    // form's own container keeps its margin.
                    if (tree.root != CurrentDataHub.GetInstance.CurrentFormData.containerAsThumb)
                        tree.root.Margin = new Thickness(calculatedDepthPadding);

                    var (_chain, _totalHeight, _treeWidth, _currentYLength) = await LayoutSubTree(
                        tree.tree[tree.root][v], x, y, tree.tree);

                    // 이 트리 배치가 끝나면 X를 최대 너비만큼 이동
                    _previousYLength += _currentTreeYLength;
                    _currentTreeYLength = _currentYLength;

                    // 이번 X는 이만큼 이동해야 함
                    _nextXmovement = _treeWidth;

                    _totalMap.Add(_chain);

                    v++;
                }
            }


            foreach (var world in _totalMap)
            {
                foreach (var singleThumb in world)
                {
                    Canvas.SetLeft(singleThumb.thumb, singleThumb.newLeft);
                    Canvas.SetTop(singleThumb.thumb, singleThumb.newTop);
                }
            }

            if (_유령모드txt != null)
                _유령모드txt.Visibility = Visibility.Collapsed;
            FinishAutoDraw();
        }


        /// <summary>
        /// 여러개의 루트 및 뭉치노드가 각자 자식을 가질 때, {빡세게 위로 뭉친}하여 레벨별 배치
        /// </summary>
        /// <returns></returns>
        private async Task<(
            List<(Thumb thumb, double newLeft, double newTop)> _thumbPosChange,
            double _cumulativeChildrenHeight,
            double _subTreeWidth,
            double _currentYLength)>
                LayoutSubTree(Thumb hostThumb, double x, double y, Dictionary<Thumb, List<Thumb>> _allUglyTrees)
        {
            List<(Thumb thumb, double newLeft, double newTop)> _thumbPosChange
                = new List<(Thumb thumb, double newLeft, double newTop)>();

            // 하위 노드별 오프셋 (현재 트리 내에서 쌓이는 높이)
            double _cumulativeChildrenHeight = 0d;
            double _subTreeWidth = hostThumb.ActualWidth;

            // hostThumb의 위계 상 자식 트리들
            List<Thumb> _childrenTrees_ofHost = _allUglyTrees[hostThumb];

            // The first child is the anchor. A host that lists itself first gets extra
            // PaddingWhenTop below it, and the anchor itself is skipped when laying out the
            // children.
            var _uglyVeryHighestLevelControl = _childrenTrees_ofHost[0];

            var maxDepth = GetMaxDepth(hostThumb, _allUglyTrees);
            var calculatedDepthPadding = (maxDepth - 0) * (_postErrorPadding * 0.2);

            // 하단 노드들의 Z-Padding 강화
            foreach (var child in _childrenTrees_ofHost)
            {
                if (child != CurrentDataHub.GetInstance.CurrentFormData.containerAsThumb)
                    child.Margin = new Thickness(calculatedDepthPadding * 0.2, 0, 0, 0); // 하단 레벨은 파인 활자 느낌으로 조금만 여백
            }

            var _newTop = calculatedDepthPadding + y;
            var _newLeft = calculatedDepthPadding + x;

            // 자식 트리만큼 움직이기
            // 최상민 자식이 아니면
            if (_uglyVeryHighestLevelControl != hostThumb)
            {
                // If the anchor's first child already sits higher on the canvas, the host is
                // pulled up to match, so reading current positions makes the result depend on the
                // earlier layout.
                Thumb _over = _allUglyTrees[_uglyVeryHighestLevelControl][0];
                double _currentTop = Canvas.GetTop(_over);

                if (_currentTop < _newTop)
                {
                    _newTop = _currentTop;
                }

                // 정렬은 흰색이 앞으로 오고 아래는 화살표가 통과해야 함
                _thumbPosChange.Add((hostThumb, _newLeft, _newTop));
                _cumulativeChildrenHeight = hostThumb.ActualHeight;
            }
            else
            {
                _thumbPosChange.Add((hostThumb, _newLeft, _newTop));
                _cumulativeChildrenHeight = hostThumb.ActualHeight + PaddingWhenTop;
                _newTop += PaddingWhenTop;
            }


            // 현재 높이 + 지금 쌓이는 높이 = 종 높이 
            var _currentYLength = _cumulativeChildrenHeight + _newTop;

            // 배치
            foreach (var child in _childrenTrees_ofHost)
            {
                if (child == _uglyVeryHighestLevelControl) continue;
                // 하위마다 탐색하며 총 Children 너비가 얼마인지 확인
                (List<(Thumb thumb, double newLeft, double newTop)> _newList,
                    double _childHeight,
                    double _childWidth) = await LayoutChildColumn(child, _newLeft, _newTop, _allUglyTrees);

                // Each child's height is added twice here, once before and once after its
                // positions are collected.
                _cumulativeChildrenHeight += _childHeight;

                // k 노드에 딸린 좌표 도미노 전부 얻기
                _thumbPosChange.AddRange(_newList);

                // 높이를 더해주기 (totalTop 은 각 노드가 별개의 canvas 자식노드로서 각자 부모자식들의 높이 총합을 의미)
                _cumulativeChildrenHeight += _childHeight;

                if (_subTreeWidth < _childWidth + child.ActualWidth)
                    _subTreeWidth = _childWidth + child.ActualWidth;
            }

            // The width is measured from x, so the caller gets the extent to the right of the
            // start point.
            _subTreeWidth = _subTreeWidth - x;

            return (_thumbPosChange, _cumulativeChildrenHeight, _subTreeWidth, _currentYLength);
        }

        private async Task<(
            List<(Thumb thumb, double newLeft, double newTop)> _thumbPosChange,
            double _cumulativeChildrenHeight,
            double _subTreeWidth,
            double _currentYLength)>
                LayoutSubTree(Thumb hostThumb, double x, double y, Dictionary<Thumb, List<Thumb>> _allUglyTrees, HashSet<Thumb> visited)
        {
            List<(Thumb thumb, double newLeft, double newTop)> _thumbPosChange
                = new List<(Thumb thumb, double newLeft, double newTop)>(); ;


            // 하위 노드별 오프셋 (현재 트리 내에서 쌓이는 높이)
            double _cumulativeChildrenHeight = 0d;
            double _subTreeWidth = hostThumb.ActualWidth;

            // hostThumb의 위계 상 자식 트리들
            List<Thumb> _childrenTrees_ofHost = _allUglyTrees[hostThumb];

            var _uglyVeryHighestLevelControl = _childrenTrees_ofHost[0];

            int maxDepth = GetMaxDepth(hostThumb, _allUglyTrees);
            double calculatedDepthPadding = (maxDepth - 0) * (_postErrorPadding * 0.2);

            // The visited set stops repeat visits, so a node reached twice through shared or
            // cyclic links is laid out only once and adds no height. The empty list comes back
            // with y as its length.
            if (visited == null)
                visited = new HashSet<Thumb>();
            // 무한 루프 방어 (겹치는 방문 노드)
            if (visited.Contains(hostThumb))
                return (_thumbPosChange, 0, _subTreeWidth, y);
            visited.Add(hostThumb);

            if (hostThumb != CurrentDataHub.GetInstance.CurrentFormData.containerAsThumb)
            {
                hostThumb.Margin = new Thickness(calculatedDepthPadding * 0.2, 0, 0, 0);
            }

            // 하단 노드들의 Z-Padding 강화
            foreach (var child in _childrenTrees_ofHost)
            {
                if (child != CurrentDataHub.GetInstance.CurrentFormData.containerAsThumb)
                    child.Margin = new Thickness(calculatedDepthPadding * 0.2, 0, 0, 0); // 하단 레벨은 가독성 고려하여 배율 조정 (기존 20)
            }

            var _newTop = calculatedDepthPadding + y;
            var _newLeft = calculatedDepthPadding + x;

            // 자식 트리만큼 움직이기
            // 최상민 자식이 아니면
            if (_uglyVeryHighestLevelControl != hostThumb)
            {
                Thumb _over = _allUglyTrees[_uglyVeryHighestLevelControl][0];
                double _currentTop = Canvas.GetTop(_over);

                if (_currentTop < _newTop)
                {
                    _newTop = _currentTop;
                }

                // 정렬은 흰색이 앞으로 오고 아래는 화살표가 통과해야 함
                _thumbPosChange.Add((hostThumb, _newLeft, _newTop));
                _cumulativeChildrenHeight = hostThumb.ActualHeight;
            }
            else
            {
                _thumbPosChange.Add((hostThumb, _newLeft, _newTop));
                _cumulativeChildrenHeight = hostThumb.ActualHeight + PaddingWhenTop;
                _newTop += PaddingWhenTop;
            }


            // 현재 높이 + 지금 쌓이는 높이 = 종 높이 
            var _currentYLength = _cumulativeChildrenHeight + _newTop;

            // 배치
            foreach (var child in _childrenTrees_ofHost)
            {
                if (child == _uglyVeryHighestLevelControl) continue;
                // 하위마다 탐색하며 총 Children 너비가 얼마인지 확인
                (List<(Thumb thumb, double newLeft, double newTop)> _newList,
                    double _childHeight,
                    double _childWidth,
                    double _childYLength) = await LayoutSubTree(child, _newLeft, _newTop, _allUglyTrees, visited);

                // This overload also adds the host's own height for each child before adding the
                // child height again.
                _cumulativeChildrenHeight += hostThumb.ActualHeight + _childHeight;

                // k 노드에 딸린 좌표 도미노 전부 얻기
                _thumbPosChange.AddRange(_newList);

                // 높이를 더해주기 (totalTop 은 각 노드가 별개의 canvas 자식노드로서 각자 부모자식들의 높이 총합을 의미)
                _cumulativeChildrenHeight += _childHeight;

                if (_subTreeWidth < _childWidth + child.ActualWidth)
                    _subTreeWidth = _childWidth + child.ActualWidth;
            }

            // x에서 width 뺀 실질적 width를 반환
            _subTreeWidth = _subTreeWidth - x;

            return (_thumbPosChange, _cumulativeChildrenHeight, _subTreeWidth, _currentYLength);
        }
        #endregion

        #region AutoDraw_관계상호참조무시
        /// <summary>
        /// 관계 상호참조 무시하고 단순 뎁스별 분류하여 재귀 최적 배치
        /// </summary>
        /// <returns></returns>
        public async Task AutoDraw_TreeLayout_LevelBased상호참조제외하고잘됨()
        {
            // 자동배치 시작할 때 가정 초기 좌표를 저장해두어 사용자 수동 조작과 구분
            CanvasInit();

            // Apart from a & in place of && in the filter, this layout is the same as
            // ArrangeByLevel.
            var thumbWithLevel = cb57b72f147e1f9169f91b2fb75f2f058();

            // 3. 수동 배치 불가한 capableThumb(흰색 배경) 필터링 => 그 외만 취급함!!
            var unleveledThumbs = _thumbAndSpeedObj.Keys.Except(thumbWithLevel.Keys);
            foreach (var e in unleveledThumbs)
            {
                if (_thumbAndSpeedObj[e]._insertedObjectType != SpeedObjType.LambdaContainer
                    & _thumbAndSpeedObj[e]._insertedObjectType != SpeedObjType.ExecuteCoroutine)
                    thumbWithLevel[e] = new List<Point>() { new Point(0, 1) };
            }

            // 4. Level별 정렬 => 
            Dictionary<int, List<Thumb>> levelSort = new Dictionary<int, List<Thumb>>();
            foreach (var e in thumbWithLevel)
            {
                int level = (int)e.Value[0].X;
                if (levelSort.ContainsKey(level))
                    levelSort[level].Add(e.Key);
                else
                    levelSort[level] = new List<Thumb> { e.Key };
            }

            double yPos = 50;
            double levelXGap = 150;

            foreach (var e in levelSort)
            {
                double levelMaxY = 0d; // 이 레벨의 최대 Y를 확인해야 함
                bool member = false; // 현재 참조되는 레벨의 level 중에 개별 노드 2개가 포함 되었는지?
                foreach (var i in e.Value)
                {
                    if (_thumbAndSpeedObj[i]._insertedObjectType != SpeedObjType.LambdaContainer
                        && _thumbAndSpeedObj[i]._insertedObjectType != SpeedObjType.ExecuteCoroutine)
                    {
                        member = true;
                        continue;
                    }

                    double levelX = e.Key * levelXGap;
                    double currentTop = Canvas.GetTop(i);
                    Canvas.SetLeft(i, levelX);

                    double yvalue = yPos + currentTop;
                    Canvas.SetTop(i, pixelAlign(yvalue));
                    if (i.ActualHeight > levelMaxY)
                    {
                        levelMaxY = i.ActualHeight;
                    }
                }
                if (member == false)
                    yPos = levelMaxY + 40;
                else
                    yPos = levelMaxY + yPos;
            }

            if (_유령모드txt != null)
                _유령모드txt.Visibility = Visibility.Collapsed;
            FinishAutoDraw();
        }
        #endregion

        #region Force_Directed_Graph자간자동배치
        /// <summary>
        /// 스프링 시스템 (Force-Directed Graph) 스타일로 모든 Thumb 자간 조정
        /// </summary>
        /// <param name="iterations"></param>
        internal void ArrangeForceDirected(int iterations = 500)
        {
            Random rand = new Random();
            List<Thumb> containers = new List<Thumb>();
            foreach (var pair in _thumbAndSpeedObj)
            {
                if (pair.Value._insertedObjectType == SpeedObjType.LambdaContainer)
                {
                    containers.Add(pair.Key);
                }
            }

            // Containers start at random spots in an 800 by 600 area, so each run can end in a
            // different layout. Only LambdaContainer boxes take part in the simulation.
            foreach (Thumb thumb in containers)
            {
                double randX = rand.NextDouble() * 800;
                double randY = rand.NextDouble() * 600;
                Canvas.SetLeft(thumb, randX);
                Canvas.SetTop(thumb, randY);
            }

            // Each step costs one pass over the links plus one pass over every pair, so the work
            // grows with iterations times the count squared.
            for (int iter = 0; iter < iterations; iter++)
            {
                // Forces are summed for all boxes from the positions at the start of the step, and
                // only then are boxes moved. This makes a step independent of box order.
                var forces = containers.ToDictionary(t => t, t => (fx: 0f, fy: 0f));

                foreach (var arrow in refLineList)
                {
                    // First throws if a link end is not in containers, so every link in
                    // refLineList must join two LambdaContainer boxes.
                    var thumbSrc = containers.First(t => t == arrow._fromThumb);
                    var thumbDst = containers.First(t => t == arrow._toThumb);
                    ApplySpringForce(thumbSrc, thumbDst, forces);
                }

                // 2. 모든 Thumb 쌍에 대한 반발력 (마찰력)
                for (int i = 0; i < containers.Count; i++)
                {
                    for (int j = i + 1; j < containers.Count; j++)
                    {
                        ApplyRepulsionForce(containers[i], containers[j], forces);
                    }
                }

                // 3. 계산된 힘에 따라 Canvas.Left, Canvas.Top 업데이트

                foreach (Thumb thumb in containers)
                {
                    double left = Canvas.GetLeft(thumb);
                    double top = Canvas.GetTop(thumb);

                    // 감쇠 계수 적용하여 위치 이동
                    left += forces[thumb].fx * Damping;
                    top += forces[thumb].fy * Damping;

                    // 캔버스 경계 내에 머물도록 처리
                    left = Math.Max(0, Math.Min(1000 - thumb.ActualWidth, left));
                    top = Math.Max(0, Math.Min(800 - thumb.ActualHeight, top));

                    Canvas.SetLeft(thumb, left);
                    Canvas.SetTop(thumb, top);
                }
            }
            // 최종 겹침 제거
            ResolveOverlaps(containers);

            FinishAutoDraw();
        }

        /// <summary> 두 Thumb 간의 인력 (Hooke's Law) </summary>
        private void ApplySpringForce(Thumb from, Thumb to,
            Dictionary<Thumb, (float fx, float fy)> forces)
        {
            double fromLeft = Canvas.GetLeft(from);
            double fromTop = Canvas.GetTop(from);

            double toLeft = Canvas.GetLeft(to);
            double toTop = Canvas.GetTop(to);

            // The spring uses top-left corners, while the repulsion uses centres, so boxes of
            // different sizes settle at slightly different gaps.
            float dx = (float)(toLeft - fromLeft);
            float dy = (float)(toTop - fromTop);

            float distance = (float)Math.Sqrt(dx * dx + dy * dy);
            // Boxes at the same corner point have no direction, so the pull is skipped rather than
            // dividing by zero.
            if (distance == 0) return;

            // A link longer than SpringLength pulls the ends together, and a shorter one pushes
            // them apart. Only a tenth of the stretch is applied. With a 300 distance and a
            // SpringLength of 200, the pull is 10 along the link.
            float stretch = distance - SpringLength;
            // 변화량의 0.1배만 적용하여 부드럽게 끌어당김
            float fx = stretch * 0.1f * (dx / distance);
            float fy = stretch * 0.1f * (dy / distance);

            // from is moved toward to by the same amount that to is moved back toward from.
            forces[from] = (forces[from].fx + fx, forces[from].fy + fy);
            forces[to] = (forces[to].fx - fx, forces[to].fy - fy);
        }

        /// <summary> 두 Thumb 간의 반발력 (Coulomb's Law) </summary>
        private void ApplyRepulsionForce(Thumb first, Thumb second, Dictionary<Thumb, (float fx, float fy)> forces)
        {
            double firstLeft = Canvas.GetLeft(first);
            double firstTop = Canvas.GetTop(first);

            double secondLeft = Canvas.GetLeft(second);
            double secondTop = Canvas.GetTop(second);

            // A box with no measured size yet counts as 100 by 50 here, so its centre and spacing
            // are still defined before layout.
            double firstHalfWidth = first.ActualWidth > 0 ? first.ActualWidth / 2 : 50;
            double firstHalfHeight = first.ActualHeight > 0 ? first.ActualHeight / 2 : 25;

            double secondHalfWidth = second.ActualWidth > 0 ? second.ActualWidth / 2 : 50;
            double secondHalfHeight = second.ActualHeight > 0 ? second.ActualHeight / 2 : 25;

            float dx = (float)((secondLeft + secondHalfWidth) - (firstLeft + firstHalfWidth));
            float dy = (float)((secondTop + secondHalfHeight) - (firstTop + firstHalfHeight));

            float distance = (float)Math.Sqrt(dx * dx + dy * dy);

            // The closest allowed centre distance is the two half widths plus 40, whatever the
            // heights are. A 100-wide box and a 60-wide box keep their centres at least 50 + 30 +
            // 40 = 120 apart.
            float minDistance = (float)(firstHalfWidth + secondHalfWidth + 40d); // 최소 거리는 너비 합 + 40 유지

            // Closer pairs are scored as if they sat exactly at the minimum distance along the
            // same direction. This caps the push and avoids a near-zero divisor.
            if (distance < minDistance)
            {
                // Boxes with the same centre have no direction, so they are pushed apart along +x.
                if (distance == 0)
                {
                    dx = 1f;
                    dy = 0f;
                    distance = 1f;
                }
                dx = dx / distance * minDistance;
                dy = dy / distance * minDistance;
                distance = minDistance;
            }

            // The push falls off with the square of the distance. Doubling the centre distance
            // cuts it to a quarter.
            float force = RepulsionFactor / (distance * distance);
            float fx = force * (dx / distance);
            float fy = force * (dy / distance);

            // The push is equal and opposite, so first moves away from second and second moves
            // away from first.
            forces[first] = (forces[first].fx - fx, forces[first].fy - fy);
            forces[second] = (forces[second].fx + fx, forces[second].fy + fy);
        }

        /// <summary> 두 요소가 겹치는지 확인 </summary>
        private bool IsOverlapping(Thumb first, Thumb second)
        {
            double firstLeft = Canvas.GetLeft(first);
            double firstTop = Canvas.GetTop(first);
            // IsOverlapping treats boxes that only share an edge as apart, so two boxes with left
            // 0 and width 100 and left 100 do not count as overlapping.
            double secondLeft = Canvas.GetLeft(second);
            double secondTop = Canvas.GetTop(second);

            double firstWidth = first.ActualWidth;
            double firstHeight = first.ActualHeight;
            double secondWidth = second.ActualWidth;
            double secondHeight = second.ActualHeight;

            // 겹치지 않는 조건: 
            // 하나가 다른 하나의 왼쪽에 있거나(firstLeft + firstWidth <= secondLeft), 
            // 다른 하나가 이쪽의 왼쪽에 있거나(secondLeft + secondWidth <= firstLeft), ...
            if (firstLeft + firstWidth <= secondLeft || secondLeft + secondWidth <= firstLeft ||
                firstTop + firstHeight <= secondTop || secondTop + secondHeight <= firstTop)
            {
                return false;
            }

            return true;
        }

        /// <summary> 모든 Thumb가 완전히 겹치지 않도록 강제 밀어냄 </summary>
        private void ResolveOverlaps(List<Thumb> thumbList)
        {
            bool moved;
            int pass = 0;
            // The passes repeat until one full pass moves nothing. No pass count caps this loop,
            // and a move that frees one pair can push a box into a third one.
            do
            {
                pass++;
                moved = false;

                for (int i = 0; i < thumbList.Count; i++)
                {
                    for (int j = i + 1; j < thumbList.Count; j++)
                    {
                        // Boxes move in place during the pass, so later pairs in the same pass
                        // read positions already changed by earlier pairs.
                        if (IsOverlapping(thumbList[i], thumbList[j]))
                        {
                            moved = true;
                            double leftA = Canvas.GetLeft(thumbList[i]);
                            double topA = Canvas.GetTop(thumbList[i]);
                            double leftB = Canvas.GetLeft(thumbList[j]);
                            double topB = Canvas.GetTop(thumbList[j]);

                            double widthA = thumbList[i].ActualWidth;
                            double heightA = thumbList[i].ActualHeight;
                            double widthB = thumbList[j].ActualWidth;
                            double heightB = thumbList[j].ActualHeight;

                            // Each overlap is the width or height of the shared rectangle. Boxes
                            // at left 0 and 80, both 100 wide, give min(100, 180) - max(0, 80) =
                            // 20.
                            double overlapX = Math.Min(leftA + widthA, leftB + widthB) - Math.Max(leftA, leftB);
                            double overlapY = Math.Min(topA + heightA, topB + heightB) - Math.Max(topA, topB);

                            // The pair moves along the axis with the smaller overlap, which is the
                            // shorter way out. Half goes to each box, so an overlap of 20 moves
                            // each box 10 apart.
                            if (overlapX < overlapY)
                            {
                                double halfX = (overlapX / 2.0);
                                if (leftA < leftB)
                                {
                                    Canvas.SetLeft(thumbList[i], leftA - halfX);
                                    Canvas.SetLeft(thumbList[j], leftB + halfX);
                                }
                                else
                                {
                                    Canvas.SetLeft(thumbList[i], leftA + halfX);
                                    Canvas.SetLeft(thumbList[j], leftB - halfX);
                                }
                            }
                            else
                            {
                                double halfY = (overlapY / 2.0);
                                if (topA < topB)
                                {
                                    Canvas.SetTop(thumbList[i], topA - halfY);
                                    Canvas.SetTop(thumbList[j], topB + halfY);
                                }
                                else
                                {
                                    Canvas.SetTop(thumbList[i], topA + halfY);
                                    Canvas.SetTop(thumbList[j], topB - halfY);
                                }
                            }
                        }
                    }
                }
            } while (moved);
        }
        #endregion

    }
}
