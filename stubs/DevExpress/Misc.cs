// Stand-in for DevExpress: wait panel (XtraWaitForm), splash screen (XtraSplashScreen) and the WPF TextEdit (Xpf.Editors).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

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

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Base form of splash screens.</summary>
    public class SplashScreen : XtraForm
    {
        public SplashScreen() { FormBorderStyle = FormBorderStyle.None; StartPosition = FormStartPosition.CenterScreen; ShowInTaskbar = false; }
    }

    /// <summary>Shows a splash form at once and closes it ClosingDelay ms after the parent form appears.</summary>
    public class SplashScreenManager : Component
    {
        public SplashScreenManager(Form parentForm, Type splashFormType, bool useFadeIn, bool useFadeOut)
        {
            if (splashFormType == null) return;
            var splash = (Form)Activator.CreateInstance(splashFormType);
            splash.Show();
            splash.Update();
            parentForm.Shown += (s, e) =>
            {
                var t = new Timer { Interval = Math.Max(1, ClosingDelay) };
                t.Tick += (s2, e2) => { t.Dispose(); splash.Close(); };
                t.Start();
            };
        }
        public int ClosingDelay { get; set; }
    }
}

namespace DevExpress.Xpf.Editors
{
    /// <summary>WPF text editor.</summary>
    public class TextEdit : System.Windows.Controls.TextBox { }
}
