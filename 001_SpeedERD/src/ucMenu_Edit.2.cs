/*
 * Declares handler delegates for adding objects and reference lines, and wires two Edit-menu
 * buttons to asynchronous tree layouts of the project's diagram.
 */
using DevExpress.XtraBars;
using System;
using System.Windows.Forms;
using YellowLib;

namespace SpeedERD
{
    public partial class ucMenu_Edit : UserControl
    {
        /// <summary>
        /// Like an EventHandler, but also passes the SpeedObjType to add.
        /// </summary>
        public delegate void objectAddEventHandler(object sender, EventArgs e, SpeedObjType type);

        public delegate void refLineAddEventHandler(object sender, EventArgs e);

        #region "編集処理"

        /// <summary>
        /// An async void handler, so exceptions from the layout go to the UI context rather than
        /// the caller.
        /// </summary>
        private async void btnAutoDraw_ItemClick(object sender, ItemClickEventArgs e)
        {
            await project.diagram.AutoDraw_TreeLayout_LevelBased();
        }

        private async void btnAutoDraw2_ItemClick(object sender, ItemClickEventArgs e)
        {
            await project.diagram.AutoDraw_TreeLayout_RecursiveMultiRoot();
        }
        #endregion
    }
}
