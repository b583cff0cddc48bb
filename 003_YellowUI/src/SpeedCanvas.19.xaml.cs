/*
 * Focuses an entity thumb: with parents, the thumb's tree view opens along that parent list,
 * otherwise the root thumb's tree view opens empty and is refreshed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using Newtonsoft.Json;

using YellowLib;
using YellowUI.objects;

namespace YellowUI {
    public partial class SpeedCanvas : UserControl {
        async Task doFocusThumb(string pid) {
            SpeedCsl.WriteLine($"doFocusThumb: {pid}");
            // The "Thumb_" prefix is stripped so the parent lookup gets the bare id.
            ObservableCollection<Entity> parents = getParentEntityList(pid.Replace("Thumb_", ""));

            if (parents.Count > 0) {
                SpeedCsl.WriteLine("doFocusThumb: open parents");
                SpeedObj dtb = speedObjList.Where(cb => ((ucEntity)cb.InsertedObject).Name == pid).First();
                await ((ucEntity)dtb.InsertedObject).doOpenTreeView(parents);
            } else {
                // Any exception, including First() finding no thumb, is swallowed so focusing
                // still proceeds.
                try {
                    SpeedObj root = speedObjList.Where(cb => cb.Name == "Thumb_" + pid).First();
                    await ((ucEntity)root.InsertedObject).doOpenTreeView(new ObservableCollection<Entity>());
                    ((ucEntity)root.InsertedObject).updateEntity();
                } catch (Exception) {
                }
            }

            // Runs on both branches, after any tree view opening has finished.
            await FocusThumb(pid);
            await Task.CompletedTask;
        }
    }
}
