/*
 * Gathers the default colours a theme supplies for the canvas, selection chrome, memos, group
 * boxes and lines, plus two EntityColor palettes for entity boxes. It also holds stroke settings
 * for the rearrange and matching line modes. CanvasColor stores one byte per ARGB channel and
 * compares by those bytes rather than by reference.
 */
using System;
using System.Windows.Media;

namespace YellowLib
{
    // Colour theme of the canvas and its objects.
    public class Theme
    {
        public bool EntityShadow { get; set; }
        public Color CanvasBackground { get; set; } = Colors.White;
        public Color LineStroke { get; set; } = Colors.Black;
        public Color ChromeStroke { get; set; } = Colors.DodgerBlue;
        public Color ChromeSquare { get; set; } = Colors.White;
        public Color MemoBackground { get; set; } = Colors.LightYellow;
        public Color MemoForeground { get; set; } = Colors.Black;
        /// <summary>
        /// Alpha 40 of 255 makes this grey about 16% opaque, so objects beneath a group box stay
        /// visible.
        /// </summary>
        public Color GroupboxBackground { get; set; } = Color.FromArgb(40, 128, 128, 128);
        public Color ArrowLineColior { get; set; } = Colors.Black;
        public EntityColor Primary { get; set; } = new EntityColor();
        public EntityColor Secondary { get; set; } = new EntityColor();
        // relation lines in the two right-click modes: rearranged (grey, dashed) and matching (line colour, solid)
        public string RearrangeLineColor { get; set; } = "#FF808080";
        public double RearrangeLineSize { get; set; } = 1;
        /// <summary>
        /// WPF dash arrays are measured in stroke thicknesses. With RearrangeLineSize 1, this draws
        /// 4-unit dashes with 2-unit gaps.
        /// </summary>
        public DoubleCollection RearrangeDashArray { get; set; } = new DoubleCollection { 4, 2 };
        public string MatchingLineColor { get; set; } = "#FF000000";
        public double MatchingLineSize { get; set; } = 1;
        /// <summary>
        /// An empty dash array makes WPF draw a solid stroke.
        /// </summary>
        public DoubleCollection MatchingDashArray { get; set; } = new DoubleCollection();
    }

    // Colours of one entity style (Theme.Primary for tables, Theme.Secondary for child tables).
    public class EntityColor
    {
        public Color Background { get; set; } = Colors.White;
        public Color Foreground { get; set; } = Colors.Black;
        public Color BorderLine { get; set; } = Colors.Gray;
        public Color PanelBackground { get; set; } = Colors.WhiteSmoke;
        public Color EditTextBoxBackground { get; set; } = Colors.White;
        public Color EditTextBoxForeground { get; set; } = Colors.Black;
        public Color PrimaryBackground { get; set; } = Colors.LightYellow;
        public Color PrimaryForeground { get; set; } = Colors.Black;
        public Color ForeignBackground { get; set; } = Colors.LightCyan;
        public Color ForeignForeground { get; set; } = Colors.Black;
    }

    // A serialisable ARGB colour; two are equal when their channels are.
    [Serializable]
    public class CanvasColor
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        /// <summary>
        /// A null argument or an object of another type fails the pattern test and gives false.
        /// </summary>
        public override bool Equals(object obj) => obj is CanvasColor c && c.A == A && c.R == R && c.G == G && c.B == B;
        /// <summary>
        /// Packs the four bytes into one int with A in the top byte, so colours that Equals calls
        /// equal also hash equal. For example, opaque white (255, 255, 255, 255) gives 0xFFFFFFFF,
        /// which is -1 as an int.
        /// </summary>
        public override int GetHashCode() => (A << 24) | (R << 16) | (G << 8) | B;
        /// <summary>
        /// ReferenceEquals catches the same instance and the case where both are null. When only y
        /// is null, Equals returns false; when only x is null, the null check returns false.
        /// </summary>
        public static bool operator ==(CanvasColor x, CanvasColor y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(CanvasColor x, CanvasColor y) => !(x == y);
    }
}
