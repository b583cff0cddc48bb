// Stand-in for DevExpress: DevExpress.XtraEditors forms, labels, buttons and panels on Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { None, Horizontal, Vertical }
    public enum FormBorderEffect { Default, Shadow }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, RightCenter, TopCenter, BottomCenter }
    public enum ImageLocation { Default, MiddleLeft }
    public enum RadioItemHorzAlignment { Near }
    public enum RadioGroupItemsLayout { Default, Flow }

    /// <summary>Application-wide editor settings.</summary>
    public static class WindowsFormsSettings
    {
        /// <summary>Font that new XtraForms and XtraUserControls start with.</summary>
        public static Font DefaultFont { get; set; }
    }

    /// <summary>Form with an Appearance, a look and feel and an optional drop shadow.</summary>
    public class XtraForm : Form
    {
        FormBorderEffect effect;
        public XtraForm()
        {
            if (WindowsFormsSettings.DefaultFont != null) Font = WindowsFormsSettings.DefaultFont;
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormBorderEffect FormBorderEffect
        {
            get => effect;
            set { effect = value; if (IsHandleCreated) RecreateHandle(); }
        }
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                if (effect == FormBorderEffect.Shadow) cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                return cp;
            }
        }
    }

    /// <summary>User control that starts with the default editor font.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { if (WindowsFormsSettings.DefaultFont != null) Font = WindowsFormsSettings.DefaultFont; }
    }

    /// <summary>Label whose Appearance sets colours, font, image and alignment; sizes itself by AutoSizeMode.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode mode; string tip;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                if (Appearance.Options.UseImage) Image = Appearance.Image;
                if (Appearance.Options.UseImageAlign) ImageAlign = Appearance.ImageAlign;
                TextAlign = Appearance.Align(TextAlign);
            };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => mode;
            set { mode = value; AutoSize = value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        public string ToolTip { get => tip; set { tip = value; Tips.Set(this, value); } }
        void FitHeight()
        {
            if (mode == LabelAutoSizeMode.Vertical)
                Height = TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue), TextFormatFlags.WordBreak).Height + Padding.Vertical;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    /// <summary>Image settings of a button: the image and where it sits against the text.</summary>
    public class SimpleButtonImageOptions
    {
        Image image; ImageAlignToText toText; ImageLocation location;
        internal event EventHandler Changed;
        void Fire() => Changed?.Invoke(this, EventArgs.Empty);
        public Image Image { get => image; set { image = value; Fire(); } }
        public ImageAlignToText ImageToTextAlignment { get => toText; set { toText = value; Fire(); } }
        public ImageLocation Location { get => location; set { location = value; Fire(); } }
    }

    /// <summary>Button with normal, hovered, pressed and disabled images from its appearances.</summary>
    public class SimpleButton : Button
    {
        bool hover, press; string tip; BorderStyles style;
        public SimpleButton()
        {
            foreach (var a in new[] { Appearance, AppearanceHovered, AppearancePressed, AppearanceDisabled }) a.Changed += (s, e) => UpdateLook();
            ImageOptions.Changed += (s, e) => UpdateLook();
            LookAndFeel.StyleChanged += (s, e) => UpdateLook();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public BorderStyles ButtonStyle { get => style; set { style = value; UpdateLook(); } }
        public string ToolTip { get => tip; set { tip = value; Tips.Set(this, value); } }

        void UpdateLook()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.Align(TextAlign);
            bool flat = LookAndFeel.Flat || style == BorderStyles.NoBorder;
            FlatStyle = flat ? FlatStyle.Flat : FlatStyle.Standard;
            if (flat) FlatAppearance.BorderSize = style == BorderStyles.NoBorder ? 0 : 1;
            string side = ImageOptions.ImageToTextAlignment.ToString();
            TextImageRelation = side.StartsWith("Left") ? TextImageRelation.ImageBeforeText : side.StartsWith("Right") ? TextImageRelation.TextBeforeImage
                : side.StartsWith("Top") ? TextImageRelation.ImageAboveText : side.StartsWith("Bottom") ? TextImageRelation.TextAboveImage : TextImageRelation.Overlay;
            if (ImageOptions.Location != ImageLocation.Default) ImageAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), ImageOptions.Location.ToString());
            UpdateImage();
        }
        void UpdateImage()
        {
            // Only the image of the hovered, pressed and disabled appearances is used here, and
            // their colours and font are never applied, whereas DevExpress draws each state with
            // its appearance's colours. For example, a disabled button whose AppearanceDisabled
            // has an image shows that image. In any other state, ImageOptions.Image takes
            // precedence over Appearance.Image.
            var a = !Enabled ? AppearanceDisabled : press ? AppearancePressed : hover ? AppearanceHovered : null;
            Image = a != null && a.Options.UseImage ? a.Image : ImageOptions.Image ?? (Appearance.Options.UseImage ? Appearance.Image : null);
        }
        protected override void OnMouseEnter(EventArgs e) { hover = true; UpdateImage(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = press = false; UpdateImage(); base.OnMouseLeave(e); }
        protected override void OnMouseDown(MouseEventArgs e) { press = true; UpdateImage(); base.OnMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { press = false; UpdateImage(); base.OnMouseUp(e); }
        protected override void OnEnabledChanged(EventArgs e) { UpdateImage(); base.OnEnabledChanged(e); }
    }

    /// <summary>Panel with an Appearance (BackColor2 paints a gradient) and DevExpress border styles.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles border;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new BorderStyles BorderStyle
        {
            get => border;
            set { border = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor2.IsEmpty && ClientSize.Width > 0 && ClientSize.Height > 0)
                using (var b = new LinearGradientBrush(ClientRectangle, Appearance.BackColor, Appearance.BackColor2, LinearGradientMode.Horizontal))
                    e.Graphics.FillRectangle(b, ClientRectangle);
            else base.OnPaintBackground(e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Splitter bar.</summary>
    public class SplitterControl : Splitter { }
}
