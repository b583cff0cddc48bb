/*
 * Reloads the schedule and arranges the node-action thumbs as a top-down layered graph. Parent
 * lists are built from the arrow polylines, and each thumb is placed one layer below its deepest
 * parent. Layers are stacked by the tallest thumb of the layer above, and each layer is spread
 * horizontally around its parents' positions and then centred on the canvas. The results are
 * written as Canvas.Left/Top. Any failure is shown in a message box together with the current
 * step, and the canvas is refreshed once the dispatcher reaches Loaded priority.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        /// <summary>
        /// Autoatisches Layout aller Gewerke/Aktionen auf dem Canvas
        /// </summary>
        private async Task ReloadAndAutoLayoutAsync()
        {
            // The schedule must be loaded and drawn first, because the layout reads the thumb
            // dictionary and arrow list that this populates.
            await LoadAndDisplayScheduleAsync();
            RefreshCanvas();

            _layoutStatus = "Auto-Layout";
            string step = "start";

            try
            {
                // Only thumbs of type NodeActions are laid out; other canvas objects keep their
                // positions.
                var thumbs = _thumbAndSpeedObj.Where(kvp => kvp.Value._insertedObjectType == SpeedObjType.NodeActions)
                                               .Select(kvp => kvp.Key)
                                               .ToList();

                // Maps each child thumb to its parents; arrows whose ends are not both node-action
                // thumbs are ignored, and duplicate arrows add the same parent twice.
                var incomingMap = new Dictionary<Thumb, List<Thumb>>();
                foreach (var arrow in _arrowPolylines)
                {
                    var parentThumb = thumbs.FirstOrDefault(t => t.Name == arrow.ParentThumbID);
                    var childThumb = thumbs.FirstOrDefault(t => t.Name == arrow.SlaveThumbID);

                    if (parentThumb != null && childThumb != null)
                    {
                        if (!incomingMap.ContainsKey(childThumb))
                            incomingMap[childThumb] = new List<Thumb>();
                        incomingMap[childThumb].Add(parentThumb);
                    }
                }

                // Thumbs with no incoming arrow are the roots and start at layer 0.
                var layers = new Dictionary<Thumb, int>();
                foreach (var t in thumbs)
                    if (!incomingMap.ContainsKey(t)) layers[t] = 0;

                step = "layers";
                bool changed = true;
                // Longest-path relaxation: a thumb's layer only ever increases to one more than
                // its deepest parent, and a parent without a layer yet counts as 0. The pass limit
                // of twice the thumb count stops the loop if arrows form a cycle, where layers
                // would otherwise keep growing.
                for (int i = 0; changed && i < thumbs.Count * 2; i++)
                {
                    changed = false;
                    foreach (var t in thumbs)
                    {
                        if (!incomingMap.ContainsKey(t)) continue;

                        int maxParentLayer = incomingMap[t].Max(p => layers.TryGetValue(p, out int l) ? l : 0);
                        int targetLayer = maxParentLayer + 1;

                        if (!layers.ContainsKey(t) || targetLayer > layers[t])
                        {
                            layers[t] = targetLayer;
                            changed = true;
                        }
                    }
                }

                step = "layer groups";
                var groupedByLayer = layers.GroupBy(kvp => kvp.Value)
                                           .OrderBy(g => g.Key)
                                           .ToDictionary(g => g.Key, g => g.Select(kvp => kvp.Key).ToList());

                // Vertical gap between layers; the first layer starts at y = 50.
                double yStep = 20;
                var layerTops = new Dictionary<int, double>();
                var sortedLayerIndices = groupedByLayer.Keys.OrderBy(k => k).ToList();

                if (sortedLayerIndices.Count > 0)
                {
                    layerTops[sortedLayerIndices[0]] = 50;
                    for (int i = 1; i < sortedLayerIndices.Count; i++)
                    {
                        int curr = sortedLayerIndices[i];
                        int prev = sortedLayerIndices[i - 1];
                        // Unmeasured thumbs (ActualHeight 0) count as 50 high. With tallest
                        // heights 40 then 60, tops become 50, 110 and 190.
                        double maxThumbHeight = groupedByLayer[prev].Max(t => t.ActualHeight > 0 ? t.ActualHeight : 50);
                        layerTops[curr] = layerTops[prev] + maxThumbHeight + yStep;
                    }
                }

                step = "x positions";
                // X-Positioning: center thumbs relative to their connected parents
                double canvasWidth = MyMainCanvas.ActualWidth;
                double gapX = 20;
                var thumbCenterX = new Dictionary<Thumb, double>();

                foreach (var layerIdx in sortedLayerIndices)
                {
                    var layerThumbs = groupedByLayer[layerIdx];
                    var layerInfos = new List<(Thumb thumb, double desiredCenter, double width)>();

                    foreach (var thumb in layerThumbs)
                    {
                        // Unmeasured thumbs count as 100 wide here and in the later passes.
                        double myWidth = thumb.ActualWidth > 0 ? thumb.ActualWidth : 100;
                        double desiredCenter = canvasWidth / 2;

                        // Only parents in earlier, already placed layers contribute; with none,
                        // the thumb aims at the canvas centre.
                        if (incomingMap.ContainsKey(thumb))
                        {
                            var parents = incomingMap[thumb];
                            double parentSum = 0;
                            int parentCount = 0;
                            foreach (var p in parents)
                            {
                                if (thumbCenterX.ContainsKey(p))
                                {
                                    double pW = p.ActualWidth > 0 ? p.ActualWidth : 100;
                                    parentSum += thumbCenterX[p] + pW / 2;
                                    parentCount++;
                                }
                            }
                            if (parentCount > 0)
                                desiredCenter = parentSum / parentCount;
                        }

                        layerInfos.Add((thumb, desiredCenter, myWidth));
                    }

                    // Sorting by desired centre keeps left-to-right order so the overlap pass only
                    // pushes thumbs rightward.
                    layerInfos.Sort((a, b) => a.desiredCenter.CompareTo(b.desiredCenter));

                    double[] finalCenters = new double[layerInfos.Count];
                    for (int i = 0; i < layerInfos.Count; i++)
                    {
                        if (i == 0)
                            finalCenters[i] = layerInfos[0].desiredCenter;
                        else
                        {
                            // Minimum centre that keeps gapX between neighbours: previous centre
                            // 100, width 100, current width 60 gives 100 + 50 + 20 + 30 = 200.
                            double prevRight = finalCenters[i - 1] + (layerInfos[i - 1].width / 2 + gapX) + (layerInfos[i].width / 2);
                            finalCenters[i] = Math.Max(layerInfos[i].desiredCenter, prevRight);
                        }
                    }

                    double minLeft = finalCenters[0] - layerInfos[0].width / 2;
                    double maxRight = finalCenters[layerInfos.Count - 1] + layerInfos[layerInfos.Count - 1].width / 2;
                    double totalLayerWidth = maxRight - minLeft;
                    // Shifts the whole layer so its span is centred: canvas 800, minLeft 50 and
                    // maxRight 350 give offset 250 - 50 = 200, placing the span from 250 to 550.
                    double offset = (canvasWidth - totalLayerWidth) / 2 - minLeft;

                    for (int i = 0; i < layerInfos.Count; i++)
                        thumbCenterX[layerInfos[i].thumb] = finalCenters[i] + offset;
                }

                step = "positions";
                int index = 0;
                foreach (var thumb in thumbs)
                {
                    // Stored values are centres, so half the width is subtracted below to get the
                    // left edge.
                    double left = thumbCenterX.ContainsKey(thumb) ? thumbCenterX[thumb] : canvasWidth / 2;
                    double top = layerTops.ContainsKey(layers[thumb]) ? layerTops[layers[thumb]] : 50;

                    double thumbWidth = thumb.ActualWidth > 0 ? thumb.ActualWidth : 100;

                    // Each thumb gets a further 0.1 per enumeration index added to its left edge.
                    Canvas.SetLeft(thumb, left - thumbWidth / 2 + 0.1 * index);
                    Canvas.SetTop(thumb, top);
                    index++;
                }
            }
            catch (Exception ex)
            {
                // The step name tells which phase threw; the wait and refresh below still run.
                MessageBox.Show(ex.Message + "\n" + step);
            }

            /// Kurz warten bis UI aktualisiert
            await Dispatcher.BeginInvoke(new Action(() =>
            {
                Dispatcher.Refresh();
            }), DispatcherPriority.Loaded);

            // Redraws after the new positions have been applied, so arrows and other canvas
            // elements reflect the layout.
            RefreshCanvas();
        }
    }
}
