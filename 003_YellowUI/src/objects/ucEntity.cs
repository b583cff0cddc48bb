/*
 * Moves keyboard focus inside the entity control, either back to the stored active text box or to
 * a column row's text box. Focused text is fully selected so typing replaces it.
 */
using YellowLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Windows;
using System.Windows.Controls;

namespace YellowUI.objects
{
    /// <summary>
    ///     ucEntity: user control entity
    /// </summary>
    public partial class ucEntity : System.Windows.Controls.UserControl
    {
        private void FocusActiveTextBox()
        {
            if (this.activeTextBox != null)
            {
                this.activeTextBox.Focus();
                this.activeTextBox.SelectAll();
            }
        }

        private void FocusingXamlColumn(EntityColumn column)
        {
            // A null container, such as a row not yet generated, skips focusing and the canvas tab
            // navigation.
            var item = this.ColumnsItemsControl.ItemContainerGenerator.ContainerFromItem(column) as FrameworkElement;
            if (item != null)
            {
                var textBox = FindVisualChild<TextBox>(item, YellowStrings.ValThamchieu);
                if (textBox != null)
                {
                    bool focused = textBox.Focus();
                    textBox.SelectAll();
                }

                // Runs whenever the container exists, even if no text box was found.
                this._parentCanvas.NavigateTabIndex(this);
            }
        }
    }
}
