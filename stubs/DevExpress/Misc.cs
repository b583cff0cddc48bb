// Stand-in for DevExpress: wait panel (XtraWaitForm) and the WPF TextEdit (Xpf.Editors).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraWaitForm
{
    /// <summary>Panel showing its Text as a caption over a running marquee bar.</summary>
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BackColor = Color.Transparent };
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Bottom, Height = 4, Style = ProgressBarStyle.Marquee };
        public ProgressPanel()
        {
            Controls.Add(caption); Controls.Add(bar);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption.Changed += (s, e) => AppearanceCaption.ApplyTo(caption);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public int BarAnimationElementThickness { get => bar.Height; set => bar.Height = Math.Max(1, value); }
        public override string Text { get => caption.Text; set => caption.Text = value; }
    }
}

namespace DevExpress.Xpf.Editors
{
    /// <summary>WPF text editor.</summary>
    public class TextEdit : System.Windows.Controls.TextBox { }
}
