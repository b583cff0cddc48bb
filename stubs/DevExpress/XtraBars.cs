// Stand-in for DevExpress: DevExpress.XtraBars navigation tab pane, alert pop-ups and bar item events.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>Arguments of a bar item's click.</summary>
    public class ItemClickEventArgs : EventArgs { }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ItemShowMode { Text }

    public class NavigationPageDefaultProperties
    {
        public ItemShowMode ShowMode { get; set; }
    }

    /// <summary>Page of a TabPane; Caption is its tab text, PageVisible takes the tab off and puts it back.</summary>
    public class NavigationPageBase : TabPage
    {
        TabControl owner;
        public string Caption { get => Text; set => Text = value; }
        /// <summary>
        /// Hiding a page removes it from TabPages and showing it adds it back at the end, so
        /// indexes in Pages shift and tab order can change; DevExpress keeps a hidden page in Pages
        /// at its place. A page that has no TabControl parent stays visible.
        /// </summary>
        public bool PageVisible
        {
            get => owner == null;
            set
            {
                if (!value && owner == null && Parent is TabControl t) { owner = t; t.TabPages.Remove(this); }
                else if (value && owner != null) { owner.TabPages.Add(this); owner = null; }
            }
        }
    }

    public class TabNavigationPage : NavigationPageBase { }

    /// <summary>Tab control holding navigation pages.</summary>
    public class TabPane : TabControl, ISupportInitialize
    {
        public TabPane() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public NavigationPageDefaultProperties PageProperties { get; } = new NavigationPageDefaultProperties();
        public TabPageCollection Pages => TabPages;
        public Size RegularSize { get; set; }
        public NavigationPageBase SelectedPage { get => SelectedTab as NavigationPageBase; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormLocation { BottomRight }

    /// <summary>Shows short-lived pop-up messages in the bottom right corner of the screen.</summary>
    public class AlertControl : Component
    {
        public AlertControl(IContainer container) { container?.Add(this); }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;

        public void Show(Form owner, string caption, string text)
        {
            var f = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual, Size = new Size(300, 90), BackColor = SystemColors.Info };
            f.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8, 0, 8, 8) });
            f.Controls.Add(new Label { Text = caption, Dock = DockStyle.Top, Height = 28, Padding = new Padding(8, 8, 8, 0), Font = new Font(f.Font, FontStyle.Bold) });
            var area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Right - f.Width - 8, area.Bottom - f.Height - 8);
            var timer = new Timer { Interval = 5000 };
            timer.Tick += (s, e) => { timer.Dispose(); f.Close(); };
            foreach (Control c in f.Controls) c.Click += (s, e) => f.Close();
            f.FormClosed += (s, e) => { timer.Dispose(); f.Dispose(); };
            f.Show(owner);
            timer.Start();
        }
    }
}
