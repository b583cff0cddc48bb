// Stand-in for DevExpress: DevExpress.Utils appearance objects and DevExpress.LookAndFeel.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }

    /// <summary>Which appearance values take effect; each change re-applies the appearance.</summary>
    public class AppearanceOptions
    {
        readonly Action changed;
        bool back, fore, font, image, imageAlign, text;
        internal AppearanceOptions(Action changed) { this.changed = changed; }
        void Set(ref bool f, bool v) { f = v; changed(); }
        public bool UseBackColor { get => back; set => Set(ref back, value); }
        public bool UseForeColor { get => fore; set => Set(ref fore, value); }
        public bool UseFont { get => font; set => Set(ref font, value); }
        public bool UseImage { get => image; set => Set(ref image, value); }
        public bool UseImageAlign { get => imageAlign; set => Set(ref imageAlign, value); }
        public bool UseTextOptions { get => text; set => Set(ref text, value); }
    }

    public class TextOptions
    {
        readonly Action changed;
        HorzAlignment h; VertAlignment v;
        internal TextOptions(Action changed) { this.changed = changed; }
        public HorzAlignment HAlignment { get => h; set { h = value; changed(); } }
        public VertAlignment VAlignment { get => v; set { v = value; changed(); } }
    }

    /// <summary>Colours, font, image and text alignment of a control part; setting a value turns its Use option on.</summary>
    public class AppearanceObject
    {
        Color back, back2, fore; Font font; Image image; ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
        public event EventHandler Changed;
        public AppearanceObject() { Options = new AppearanceOptions(Fire); TextOptions = new TextOptions(Fire); }
        void Fire() => Changed?.Invoke(this, EventArgs.Empty);
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => back; set { back = value; Options.UseBackColor = true; } }
        public Color BackColor2 { get => back2; set { back2 = value; Options.UseBackColor = true; } }
        public Color ForeColor { get => fore; set { fore = value; Options.UseForeColor = true; } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; } }
        public Image Image { get => image; set { image = value; Options.UseImage = true; } }
        public ContentAlignment ImageAlign { get => imageAlign; set { imageAlign = value; Options.UseImageAlign = true; } }

        /// <summary>Puts the used colours and font on a control.</summary>
        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor) try { c.BackColor = back; } catch (ArgumentException) { }
            if (Options.UseForeColor) c.ForeColor = fore;
            if (Options.UseFont && font != null) c.Font = font;
        }

        /// <summary>The text alignment from TextOptions, keeping the parts left at Default.</summary>
        internal ContentAlignment Align(ContentAlignment current)
        {
            if (!Options.UseTextOptions) return current;
            int bit = 0; while ((1 << bit) != (int)current) bit++;
            int row = TextOptions.VAlignment == VertAlignment.Default ? bit / 4 : (int)TextOptions.VAlignment - 1;
            int col = TextOptions.HAlignment == HorzAlignment.Default ? bit % 4 : (int)TextOptions.HAlignment - 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>One shared tooltip for the ToolTip properties of the editors.</summary>
    internal static class Tips
    {
        static readonly ToolTip tip = new ToolTip();
        internal static void Set(Control c, string text) => tip.SetToolTip(c, text);
    }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Skin, Flat, UltraFlat }

    /// <summary>Skin settings of a control; Style Flat/UltraFlat makes buttons flat, skins have no art here.</summary>
    public class UserLookAndFeel
    {
        string skin; LookAndFeelStyle style = LookAndFeelStyle.Skin; bool useDefault = true; Color mask;
        /// <summary>
        /// A change to Default raises only Default's StyleChanged, and no other UserLookAndFeel
        /// listens to it, so controls do not restyle; in DevExpress, controls that use the default
        /// look and feel follow changes to it.
        /// </summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public event EventHandler StyleChanged;
        void Fire() => StyleChanged?.Invoke(this, EventArgs.Empty);
        public string SkinName { get => skin ?? (this == Default ? null : Default.SkinName); set { skin = value; Fire(); } }
        public LookAndFeelStyle Style { get => style; set { style = value; Fire(); } }
        public bool UseDefaultLookAndFeel { get => useDefault; set { useDefault = value; Fire(); } }
        public Color SkinMaskColor { get => mask; set { mask = value; Fire(); } }
        internal bool Flat => !useDefault && (style == LookAndFeelStyle.Flat || style == LookAndFeelStyle.UltraFlat);
    }

    /// <summary>Component that holds the application-wide look and feel.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
}
