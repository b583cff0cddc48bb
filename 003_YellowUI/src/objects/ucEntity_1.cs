using YellowLib;
using System;
using System.Windows;
using System.Windows.Controls;

namespace YellowUI.objects
{
    public partial class ucEntity : System.Windows.Controls.UserControl
    {
        /// <summary>
        ///     Focuses the reference text box of the column's row
        /// </summary>
        /// <param name="column"></param>
        private void FocusColumnTextBox(EntityColumn column)
        {
            // ContainerFromItem returns null while the row is not generated, for example when
            // virtualized or before layout, so nothing is focused then.
            var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
            if (item != null)
            {
                // Only the text box named by YellowStrings.ValThamchieu in that row is targeted;
                // other boxes keep their state.
                var textBox = FindVisualChild<TextBox>(item, YellowStrings.ValThamchieu);
                if (textBox != null)
                {
                    bool focused = textBox.Focus();
                    textBox.SelectAll();
                }
            }
        }

        /// <summary>
        ///     Focuses the reference text box of the column's row and, if asked, refits the entity height
        /// </summary>
        /// <param name="column"></param>
        /// <param name="fitHeight"></param>
        /// <param name="oldNamePart"></param>
        /// <param name="newNamePart"></param>
        private void FocusColumnTextBox(EntityColumn column, bool fitHeight, string oldNamePart, string newNamePart)
        {
            // Same lookup as the single-argument overload; a missing container skips focusing but
            // not the height refit below.
            var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
            if (item != null)
            {
                var textBox = FindVisualChild<TextBox>(item, YellowStrings.ValThamchieu);
                if (textBox != null)
                {
                    bool focused = textBox.Focus();
                    textBox.SelectAll();
                }
            }

            // The refit runs even when no text box was found or focused.
            if (fitHeight)
            {
                // The host is given a name derived from this control's name with every occurrence
                // of oldNamePart replaced; if oldNamePart does not occur, this control's own name
                // is passed.
                this._parentCanvas.FitHeightEntity(this.Name.Replace(oldNamePart, newNamePart));
            }
        }
    }
}
