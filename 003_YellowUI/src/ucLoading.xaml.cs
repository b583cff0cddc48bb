/*
 * WPF loading control with two progress bars that share one message label, so whichever setter ran
 * last sets the text; call the setters on the UI thread.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace YellowUI
{
    /// <summary>
    /// ucLoading.xaml 的交互逻辑
    /// </summary>
    public partial class ucLoading : UserControl
    {
        public ucLoading()
        {
            InitializeComponent();
        }

        static Action RefreshDelegate = delegate () { };
        public async Task SetProgress(double max, double value, string msg)
        {
            this.pbTemp.Maximum = max;
            this.pbTemp.Value = value;
            this.lblMsg.Content = msg;
            // The await finishes at once, so the controls are updated before the returned task is
            // handed back.
            await Task.CompletedTask;
        }

        /// <summary>
        /// The same as SetProgress, but it fills the small bar pbMini.
        /// </summary>
        public async Task SetProgressMini(double max, double value, string msg)
        {
            this.pbMini.Maximum = max;
            this.pbMini.Value = value;
            this.lblMsg.Content = msg;
            await Task.CompletedTask;
        }
    }
}
