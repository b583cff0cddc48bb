/*
 * Shows a user-colored background for a group on the canvas. Double-clicking opens a WinForms
 * color dialog and applies the chosen color as a solid brush. The background can be read out as a
 * CanvasColor and written back from one. SetCanvas must be called before a double-click or before
 * a setBackGround call that refreshes, since both use _cv. A theme change sets the background
 * without notifying the canvas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using YellowLib;
using Newtonsoft.Json;

namespace YellowUI.objects
{
    /// <summary>
    /// Interaction logic for ucGroupbox.xaml
    /// </summary>
    [Serializable()]
    public partial class ucGroupbox : UserControl
    {
        /// <summary>
        /// Owning canvas, assigned only through SetCanvas.
        /// </summary>
        SpeedCanvas _cv;
        public ucGroupbox()
        {
            InitializeComponent();
        }
        
        

        private void UserControl_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            // Only Cancel aborts; any other dialog result applies the color.
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
                // Alpha is copied too, so a translucent pick stays translucent.
                this.Background  =    new SolidColorBrush(System.Windows.Media.Color.FromArgb(cd.Color.A, cd.Color.R, cd.Color.G, cd.Color.B));
            _cv.refreshSelectedPanel();
        }



        public CanvasColor getBackgroundColor()
        {
            CanvasColor cc = new CanvasColor();
            // The cast requires Background to be a SolidColorBrush; any other brush type throws
            // InvalidCastException.
            cc.A = ((System.Windows.Media.SolidColorBrush)this.Background).Color.A;
            cc.R = ((System.Windows.Media.SolidColorBrush)this.Background).Color.R;
            cc.G = ((System.Windows.Media.SolidColorBrush)this.Background).Color.G;
            cc.B = ((System.Windows.Media.SolidColorBrush)this.Background).Color.B;
            

            return cc;
        }

        internal void setBackGround(CanvasColor cc, bool NotRefresh =false)
        {
            this.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(cc.A, cc.R, cc.G, cc.B));
            // With NotRefresh true only the color changes and the canvas is not notified.
            if (NotRefresh) return;
            _cv.refreshSelectedPanel();
        }

        internal void refreshTheme(YellowLib.Theme nowTheme)
        {
            this.Background = new SolidColorBrush(nowTheme.GroupboxBackground);
        }

        internal void SetCanvas(SpeedCanvas cv)
        { 
            _cv = cv;
        }

        // Names the canvas uses for the members above.
        internal void SetTheme(YellowLib.Theme t) => refreshTheme(t);
        /// <summary>
        /// SetFills always refreshes the canvas; pass through OnUserBackgroundColorChanged to
        /// suppress that.
        /// </summary>
        internal void SetFills(CanvasColor cc) => setBackGround(cc);
        internal void OnUserBackgroundColorChanged(CanvasColor cc, bool NotRefresh) => setBackGround(cc, NotRefresh);
        internal void setDescription(SpeedCanvas cv) => SetCanvas(cv);
    }
}
