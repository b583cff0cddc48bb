// Stand-in for DevExpress: DevExpress.XtraTab tab control and pages on the Windows Forms TabControl.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>Appearance of a tab's header and of its page area.</summary>
    public class PageAppearance
    {
        public AppearanceObject Header { get; } = new AppearanceObject();
        public AppearanceObject PageClient { get; } = new AppearanceObject();
    }

    public class XtraTabPageImageOptions
    {
        Image image;
        internal System.Action changed;
        public Image Image { get => image; set { image = value; changed?.Invoke(); } }
    }

    /// <summary>Tab page; PageClient colours the page, header images go to the tab.</summary>
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            Appearance.PageClient.Changed += (s, e) => Appearance.PageClient.ApplyTo(this);
            Appearance.Header.Changed += (s, e) => (Parent as XtraTabControl)?.SyncImages();
            ImageOptions.changed = () => (Parent as XtraTabControl)?.SyncImages();
        }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        internal Image HeaderImage => ImageOptions.Image ?? (Appearance.Header.Options.UseImage ? Appearance.Header.Image : null);
    }

    /// <summary>Tab control of XtraTabPages with appearance for the control and its headers.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabControl()
        {
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            Appearance.Changed += (s, e) => ApplyLook();
            AppearancePage.Header.Changed += (s, e) => ApplyLook();
        }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        /// <summary>
        /// LookAndFeel is kept but never read in this stub, whereas DevExpress paints the control
        /// with the skin chosen there.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        void ApplyLook()
        {
            Appearance.ApplyTo(this);
            if (AppearancePage.Header.Options.UseFont && AppearancePage.Header.Font != null) Font = AppearancePage.Header.Font;
        }
        internal void SyncImages()
        {
            foreach (TabPage p in TabPages)
            {
                if (!(p is XtraTabPage x) || x.HeaderImage == null) continue;
                string key = "img" + x.HeaderImage.GetHashCode();
                if (ImageList.Images.Count == 0) ImageList.ImageSize = x.HeaderImage.Size;
                if (!ImageList.Images.ContainsKey(key)) ImageList.Images.Add(key, x.HeaderImage);
                x.ImageKey = key;
            }
        }
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); SyncImages(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
