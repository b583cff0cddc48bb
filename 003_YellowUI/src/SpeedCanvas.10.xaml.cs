/*
 * Three async helpers of the SpeedCanvas control. Two of them check whether they run on the UI
 * thread: if so they show a status bar or loading indicator, and if not they run a different
 * startup routine through the dispatcher. The third stores each saved object in the current
 * project and then loads it, one after another.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using YellowLib;
using System.Xml.Serialization;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        private async Task UpdateHomeStatusBarAsync()
        {
            if (!Dispatcher.CheckAccess())
            {
                // Off the UI thread, the dispatcher calls RunStartupAsync to get its Task and
                // awaits it; the status bar is not touched on this path.
                await Dispatcher.Invoke<Task>(RunStartupAsync);
                return;
            }

            HomeStatusBarText.Text = homeStatusBarMessage;
            HomeStatusBar.Visibility = Visibility.Visible;
        }
        private async Task AddSpeedObjectsAsync(List<SpeedObjSaveData> items)
        {
            try
            {
                foreach (var current in items)
                {
                    // Each item's size is overwritten with a fixed 400 by 100 before it is stored.
                    current.Size = new Size(400d, 100d);

                    // The project is created on the first item if none exists yet.
                    if (_cvCurrentProject == null)
                    {
                        _cvCurrentProject = new Project();
                    }
                    _cvCurrentProject.SpeedObjSaveDataList.Add(current);

                    // Loads run one at a time, each awaited before the next item is added.
                    await LoadSpeedObjectAsync(current);

                    Console.WriteLine(current.Entity.Name + global::Resources.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(34760));
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the loop; items already added stay in the project.
                Console.WriteLine(ex.Message);
            }
        }
        private async Task ShowLoadingIndicator()
        {
            if (!Dispatcher.CheckAccess())
            {
                // Off the UI thread, this runs InitializeLayoutAsync through the dispatcher and
                // awaits it instead of showing the indicator.
                await Dispatcher.Invoke<Task>(InitializeLayoutAsync);
                return;
            }

            _wpfLoading.Visibility = Visibility.Visible;
        }

    }

}
