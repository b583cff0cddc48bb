using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Windows.Markup;
using System.Windows.Threading;

namespace YellowUI
{
    /// <summary>
    /// Interaction logic for SpeedCanvas.xaml
    /// </summary>
    public partial class SpeedCanvas : UserControl
    {
        // Method to dynamically position children based on the Guid
        private async Task PositionChildThumbsAsync(Thumb parent, double parentX, double offset, Dictionary<Thumb, List<Thumb>> thumbnailTree)
        {
            // Yielding at Render priority lets pending layout finish, so ActualWidth and
            // ActualHeight read below reflect the drawn size rather than zero.
            await Dispatcher.Yield(DispatcherPriority.Render);  // Let the UI render before reading dimensions

            // A parent with no entry, or an empty list, is left untouched and ends the recursion.
            if (thumbnailTree.ContainsKey(parent))
            {
                List<Thumb> children = thumbnailTree[parent];
                int childCount = children.Count;

                // Check if childCount is zero
                if (childCount == 0)
                    return;  // Exit the method if there are no children

                double padding = 50; // Vertical padding between levels
                double childOffsetY = offset + padding;

                // Calculate total width of children and make it center align with parent
                double childSpacing = 550;  // Horizontal spacing between children
                // Spacing is measured between child centres, so three children span 1100 and start
                // 550 left of parentX.
                double totalChildWidth = (childCount - 1) * childSpacing;
                double startChildX = parentX - totalChildWidth / 2;

                // Position each child horizontally
                for (int i = 0; i < childCount; i++)
                {
                    Thumb child = children[i];

                    // Width is at least 550, so the centre offset never shrinks below 275 even
                    // when a child is not yet measured.
                    double childWidth = Math.Max(child.ActualWidth, 550);
                    // An unmeasured child (height 0) is treated as 150 tall so its own children
                    // still drop below it.
                    double childHeight = child.ActualHeight > 0 ? child.ActualHeight : 150;

                    double childX = startChildX + i * childSpacing;
                    Canvas.SetLeft(child, childX - childWidth / 2);
                    Canvas.SetTop(child, childOffsetY);

                    await Dispatcher.Yield(DispatcherPriority.Render);  // Force another layout update after setting position

                    // Recursively position the grandchildren
                    double grandchildOffsetY = childOffsetY + childHeight;
                    // Each child's subtree is finished before its next sibling is placed, depth
                    // first.
                    await PositionChildThumbsAsync(child, childX, grandchildOffsetY, thumbnailTree);
                }
            }
        }
    }
}
