using System.Windows.Controls;

namespace YellowUI.objects
{
    // How a cell editor opened from the keyboard starts: INS keeps the text and puts the caret after it.
    public enum EditKeyBoard { INS }

    static class EditKeyBoardExtensions
    {
        // Focuses the editor; from the keyboard in INS mode the caret goes to the end, else the text is selected.
        public static void BeginEdit(this TextBox box, ucEntity owner, EditKeyBoard mode, bool fromKeyboard)
        {
            if (box == null) return;
            box.Focus();
            if (fromKeyboard && mode == EditKeyBoard.INS) box.CaretIndex = box.Text.Length; else box.SelectAll();
        }
    }
}
