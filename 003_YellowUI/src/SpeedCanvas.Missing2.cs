using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI
{
    // State and helpers that the later canvas pieces (10-29, P2P, Module2, ucCanvas) use and nothing else defines.
    public partial class SpeedCanvas
    {
        // Project loading (LoadProjectMaster): progress text, flags and the objects drawn so far.
        private string LoadProject;
        private bool LoadingBool;
        private bool canvasLoadingbool;
        private bool ExportBool;
        private int maxcount;
        private string nowThumbID;
        private long nowID;
        private string _tempCanvas;
        private BitmapImage backbitmap;
        private readonly Dictionary<string, SpeedObjSaveData> _tempThumbSpeedObj = new Dictionary<string, SpeedObjSaveData>();

        // Draws one saved object as a thumb on the canvas; returns the thumb's name.
        private string DrawSpeedObj(SpeedObjSaveData data, int depth) => CreateThumbFromSaved(data.objType, data);

        // Draws one saved relation line between objects already on the canvas.
        private Task DrawArrowLine(RefLine line, List<SpeedObjSaveData> objects)
        {
            loadRefLine(line);
            return Task.CompletedTask;
        }

        // On a rollback a line is registered again from its saved data.
        private void SaveUserRefLine(RefLine line) => loadRefLine(line);

        // Removes every object and line from the canvas before a project is drawn again.
        private Task DeleteAll()
        {
            foreach (UIElement element in mainCanvas.Children.OfType<UIElement>().Where(c => c is Thumb || c is ArrowPolyline || c is ArrowLine).ToList())
                mainCanvas.Children.Remove(element);
            _thumbAndSpeedObj.Clear();
            return Task.CompletedTask;
        }

        private void SetLoadingFinished()
        {
            LoadingBool = false;
            canvasLoadingbool = false;
            LoadProject = "Loading Project : Finished " + maxcount;
        }

        private void HideLoadingImage()
        {
            mainCanvas.Children.Remove(_wpfLoading);
            LoadingBool = false;
        }

        private void InvokeControlsService(Action action) => Dispatcher.Invoke(action);

        private void SetRefLineDesignStyle(RefLineDesignStyle style) => OnRefLineDesignStylehanged(style);
    
        // Status line of the automatic layouts.
        private string StatusText;
        private string homeStatusBarMessage;

        // Loads one saved object onto the canvas.
        private Task LoadSpeedObjectAsync(SpeedObjSaveData data)
        {
            DrawSpeedObj(data, 0);
            return Task.CompletedTask;
        }

        // Relation lines on the canvas, one per parent/child pair.
        private IEnumerable<ArrowPolyline> CanvasLines => mainCanvas.Children.OfType<ArrowPolyline>().GroupBy(l => l.ParentThumbID + "\n" + l.SlaveThumbID).Select(g => g.First());

        // Grows the canvas to hold every object (plus a margin) and never below the visible area.
        private void ResetThumbPositions()
        {
            double right = scrollViewer.ActualWidth / Math.Max(0.1, CanvasZoom), bottom = scrollViewer.ActualHeight / Math.Max(0.1, CanvasZoom);
            foreach (Thumb thumb in mainCanvas.Children.OfType<Thumb>())
            {
                double left = Canvas.GetLeft(thumb), top = Canvas.GetTop(thumb);
                if (!double.IsNaN(left)) right = Math.Max(right, left + thumb.ActualWidth + 100);
                if (!double.IsNaN(top)) bottom = Math.Max(bottom, top + thumb.ActualHeight + 100);
            }
            mainCanvas.Width = right;
            mainCanvas.Height = bottom;
        }

        // Lets WPF finish measuring so the thumbs' sizes are known before a layout.
        private async Task PrepareLayoutAsync()
        {
            mainCanvas.UpdateLayout();
            await Dispatcher.Yield(DispatcherPriority.Render);
        }

        // Places the children of a node in a row under it, centred on centerX, then their subtrees; visited stops loops.
        private async Task ArrangeSubtree(Thumb parent, double centerX, double top, Dictionary<Thumb, List<Thumb>> children, HashSet<Thumb> visited)
        {
            if (!visited.Add(parent) || !children.TryGetValue(parent, out List<Thumb> kids)) return;
            const double gap = 40;
            double width = kids.Sum(k => Math.Max(k.ActualWidth, 150)) + gap * (kids.Count - 1);
            double x = centerX - width / 2;
            foreach (Thumb kid in kids.Where(k => !visited.Contains(k)))
            {
                double kidWidth = Math.Max(kid.ActualWidth, 150);
                Canvas.SetLeft(kid, x);
                Canvas.SetTop(kid, top);
                await ArrangeSubtree(kid, x + kidWidth / 2, top + Math.Max(kid.ActualHeight, 150) + gap, children, visited);
                x += kidWidth + gap;
            }
        }

        // Redraws the lines after objects were moved.
        private void RequestThumbMove() => UpdateAllConnectionLines();
    }
}
