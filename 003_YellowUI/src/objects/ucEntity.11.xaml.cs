using DevExpress.XtraEditors;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using YellowLib;

namespace YellowUI.objects
{
    public partial class ucEntity : UserControl
    {
        /// <summary>
        ///     Focuses the named text box inside the given element and selects its text
        /// </summary>
        private void FocusNamedTextBox(FrameworkElement item, string textBoxName)
        {
            // A null element is ignored, so calling this for a row that has no container yet is a
            // no-op.
            if (item != null)
            {
                var textBox = FindVisualChild<TextBox>(item, textBoxName);
                if (textBox != null)
                {
                    // Focus result is not checked; text is selected even if focus was refused.
                    bool focused = textBox.Focus();
                    textBox.SelectAll();
                }
            }
        }
    }
}
