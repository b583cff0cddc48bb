/*
 * Restores an entity control from saved data, skipping the reload when nothing changed, and
 * handles clicks on a column's parent-key marker. The click handler clears the canvas selection,
 * flags the column as being edited, toggles the parent-key state of columns with no parent column,
 * refreshes parent keys on the canvas, then focuses a nearby text box.
 */
using A;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using YellowLib;

namespace YellowUI.objects
{
    public partial class ucEntity : UserControl
    {
        internal async Task ApplySaveData(SpeedObjSaveData saveData)
        {
            JObject current = JObject.FromObject(GetEntityInfo());
            JObject saved = JObject.FromObject(saveData.Entity);

            string currentJson = current.ToString(Formatting.None);
            string savedJson = saved.ToString(Formatting.None);

            // Both sides are serialized compactly the same way, so equal content gives equal
            // strings and the reload through setEntityInfo is skipped.
            if (currentJson == savedJson) return;

            await setEntityInfo(saveData.Entity);
            await Task.CompletedTask;
        }

        private async void ParentKey_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _parentCanvas.ClearSelection();
            SpeedCsl.WriteLine(A.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(40113));

            if (sender is FrameworkElement element && element.DataContext is EntityColumn column)
            {
                column.IsParentKeyEditing = true;

                // A column already linked to a parent column keeps its parent-key flag.
                if (string.IsNullOrEmpty(column.ParentColumnID))
                {
                    column.isParentKey = !column.isParentKey;
                    await _parentCanvas.RefreshParentKeys(this.Name.Replace(A.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(22548), A.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(9655)));
                }

                SpeedCsl.WriteLine(A.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(40206));

                // Queued at Input priority so focusing runs after the click is processed. The
                // search starts at the element's visual parent so sibling controls are reachable.
                await element.Dispatcher.BeginInvoke(new Action(() =>
                {
                    DependencyObject parent = VisualTreeHelper.GetParent(element);
                    TextBox textBox = FindVisualChild<TextBox>(parent, A.c5a34b5a54340ee546f005dec5ce50340.cc57b2cecc8aefb403c90d4a5377d4699(40084));
                    if (textBox != null)
                    {
                        textBox.Focus();
                        textBox.SelectAll();
                    }
                }), DispatcherPriority.Input);
            }

            e.Handled = true;
        }
    }
}
