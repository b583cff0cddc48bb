/*
 * Keeps the canvas's thumbs, arrows and objects in step with outside data. It reloads each
 * object's parent entities, queues layout work until load, and records save data under its thumb
 * id. It also copies a RefLine onto its arrow before a redraw and restores a thumb's position and
 * size before handing the data to its object. Lookups use First, so an unknown id throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using YellowUI.objects;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        public async Task RefreshEntityLinksAsync()
        {
            // Parents load one object at a time, each awaited before the next; the cast throws if
            // an inserted object is not a ucEntity.
            foreach (SpeedObj obj in speedObjList)
            {
                ObservableCollection<Entity> parents = getParentEntityList(obj.Name);
                await ((ucEntity)speedObjList.Where(o => o == obj).First().InsertedObject).LoadParentEntities(parents);
            }
        }

        async public void RefreshOnLoaded()
        {
            // Queued at Loaded priority, so UpdateLayoutAfterLoad runs after pending
            // higher-priority dispatcher work such as layout and rendering.
            await Dispatcher.BeginInvoke(new Action(UpdateLayoutAfterLoad), DispatcherPriority.Loaded);
        }

        async public Task AddNewSearchObj(RefLine line)
        {
            // Reuses the click handler and passes null as its event arguments.
            await AddNewSearchObj_Click(line, null);
        }

        async public Task StoreSaveDataAsync(SpeedObjSaveData saveData)
        {
            if (saveData == null) return;

            // The indexer overwrites any entry with the same ThumbId, so a repeated id keeps only
            // the latest data.
            savedObjects[saveData.ThumbId] = saveData;
            AddSaveDataObject(saveData, 0);
            SpeedCsl.WriteLine("" + saveData.ThumbId);
            await Task.CompletedTask;
        }

        async public Task StoreSaveDataTextAsync(SpeedObjSaveData saveData)
        {
            if (saveData == null) return;

            savedObjects[saveData.ThumbId] = saveData;
            BuildSaveDataText(saveData, 0);
            SpeedCsl.WriteLine("" + saveData.ThumbId);
            await Task.CompletedTask;
        }

        async public Task UpdateArrowFromLineAsync(RefLine line)
        {
            ClearArrowSelection();
            // Copies exactly four points, so both point lists need at least four entries or
            // indexing throws.
            ArrowPolyline arrow = refLineList.Where(a => a.Name == line.Id).First();
            arrow.Points[0] = line.Points[0];
            arrow.Points[1] = line.Points[1];
            arrow.Points[2] = line.Points[2];
            arrow.Points[3] = line.Points[3];
            arrow.ParentPoint = line.ParentPoint;
            arrow.ParentThumbID = line.ParentThumbID;
            arrow.SlavePoint = line.SlavePoint;
            arrow.SlaveThumbID = line.SlaveThumbID;
            await RedrawArrowAsync(arrow);
        }

        async public Task RestoreSaveDataAsync(SpeedObjSaveData saveData)
        {
            Thumb thumb = thumbList.Where(t => t.Name == saveData.ThumbId).First();
            // Popup thumbList carry the "_popup" suffix, so it is stripped to find the owning
            // SpeedObj; thumb and object are looked up separately and both must exist or First
            // throws.
            SpeedObj speedObj = speedObjList.Where(o => o.Name == saveData.ThumbId.Replace("_popup", "")).First();
            Canvas.SetLeft(thumb, saveData.Location.X);
            Canvas.SetTop(thumb, saveData.Location.Y);
            thumb.Width = saveData.Size.Width;
            thumb.Height = saveData.Size.Height;
            // The thumb's position and size are set before the object applies the rest of the
            // data.
            await speedObj.ApplySaveDataAsync(saveData);
        }
    }
}
