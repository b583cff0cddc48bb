/*
 * Ends editing of an entity column's description when a key is pressed in its box, then focuses
 * the sibling name box, refits the entity's height on the parent canvas and moves on to the next
 * description, in that order.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using YellowLib;

namespace YellowUI.objects
{
    public partial class ucEntity
    {
        private async void txtDescription_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (sender is FrameworkElement txtFrameworkElement)
            {
                var txtDataContext = txtFrameworkElement.DataContext as EntityColumn;
                if (txtDataContext != null)
                {
                    txtDataContext.IsDescriptionEditing = false;

                    SpeedCsl.WriteLine("Action");

                    // Queued at Input priority and awaited, so the name box gets focus only after
                    // the dispatcher handles pending input.
                    await txtFrameworkElement.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        var parent = VisualTreeHelper.GetParent(txtFrameworkElement);

                        // Try to find the TextBox within the parent
                        var textBox = FindChild<TextBox>(parent, "txtName");
                        if (textBox != null)
                        {
                            textBox.Focus();
                            textBox.SelectAll();
                        }
                    }), System.Windows.Threading.DispatcherPriority.Input);
                    // Turns the control name into an entity key: for example "cEntity_sales_Order"
                    // becomes "sales.Order".
                    await _parentCanvas.FitHeightEntityAsync(Name.Replace("cEntity_", "").Replace("_", "."));
                    FocusBindNextDescription();
                }
            }
        }
    }
}
