/*
 * Finds the topmost UI element under the current mouse position on a canvas by running a visual
 * hit test.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace YellowUI.objects
{
    public static class UIHelper
    {
        public static UIElement GetTopElementUnderMouse(System.Windows.Controls.Canvas canvas)
        {
            System.Windows.Point pos = Mouse.GetPosition(canvas);
            HitTestResult result = VisualTreeHelper.HitTest(canvas, pos);
            // Null when nothing is hit or the hit visual is not a UIElement.
            return result?.VisualHit as UIElement;
        }
    }
}
