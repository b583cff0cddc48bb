/*
 * Formats a brush's color as comma-separated alpha, red, green, blue byte values.
 */
using System.Windows.Media;

namespace YellowUI
{
    public static class Utils
    {
        public static string ColorToString(SolidColorBrush brush)
        {
            Color color = brush.Color;
           
            return $"{color.A}, {color.R}, {color.G}, {color.B}";
        }
    }
}
