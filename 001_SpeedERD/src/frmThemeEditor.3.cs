/*
 * Saves and publishes the theme being edited in this form, and relays colour edits into it.
 * BuildThemeText turns the shared theme object into Name=value text; SaveAsClick asks for a path,
 * remembers it in themeFile and writes there, and SaveClick reuses that remembered file or falls
 * back to SaveAsClick when none is set yet. CopyThemeToAppFolder needs themeFile to be set and
 * copies it over a fixed text file in the startup folder. The colour-change handlers each store
 * one converted colour on theme and then call UpdateTheme, and closing the form only hides it.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Windows.Forms;
using YellowLib;
using YellowUI;
using System.Collections.Generic;


namespace SpeedERD
{
    public partial class frmThemeEditor : DevExpress.XtraEditors.XtraForm
    {
        #region Init Code
        /// <summary>
        /// Each line is written as Name=value, the entity colours as Primary.Name and
        /// Secondary.Name: the keys LoadThemeFromFile reads.
        /// </summary>
        private string BuildThemeText() => string.Join(
                System.Environment.NewLine, new List<string>()
                {
                    $"{nameof(Theme.EntityShadow)}={theme.EntityShadow}",

                    $"{nameof(Theme.CanvasBackground)}={ColorToString(theme.CanvasBackground)}",
                    $"{nameof(Theme.LineStroke)}={ColorToString(theme.LineStroke)}",
                    $"{nameof(Theme.ChromeStroke)}={ColorToString(theme.ChromeStroke)}",
                    $"{nameof(Theme.ChromeSquare)}={ ColorToString(theme.ChromeSquare)}",
                    $"{nameof(Theme.MemoBackground)}={ ColorToString(theme.MemoBackground)}",
                    $"{nameof(Theme.MemoForeground)}={ColorToString(theme.MemoForeground)}",
                    $"{nameof(Theme.GroupboxBackground)}={ColorToString(theme.GroupboxBackground)}",
                    $"{nameof(Theme.ArrowLineColior)}={ColorToString(theme.ArrowLineColior)}",

                    $"Primary.{nameof(Theme.Primary.PanelBackground)}={ ColorToString(theme.Primary.PanelBackground)}",
                    $"Primary.{nameof(Theme.Primary.BorderLine)}={ ColorToString(theme.Primary.BorderLine)}",
                    $"Primary.{nameof(Theme.Primary.Background)}={ ColorToString(theme.Primary.Background)}",
                    $"Primary.{nameof(Theme.Primary.Foreground)}={ ColorToString(theme.Primary.Foreground)}",
                    $"Primary.{nameof(Theme.Primary.EditTextBoxBackground)}={ ColorToString(theme.Primary.EditTextBoxBackground)}",
                    $"Primary.{nameof(Theme.Primary.EditTextBoxForeground)}={ ColorToString(theme.Primary.EditTextBoxForeground)}",
                    $"Primary.{nameof(Theme.Primary.PrimaryBackground)}={ ColorToString(theme.Primary.PrimaryBackground)}",
                    $"Primary.{nameof(Theme.Primary.PrimaryForeground)}={ ColorToString(theme.Primary.PrimaryForeground)}",
                    $"Primary.{nameof(Theme.Primary.ForeignBackground)}={ ColorToString(theme.Primary.ForeignBackground)}",
                    $"Primary.{nameof(Theme.Primary.ForeignForeground)}={ ColorToString(theme.Primary.ForeignForeground)}",

                    $"Secondary.{nameof(Theme.Secondary.PanelBackground)}={ ColorToString(theme.Secondary.PanelBackground)}",
                    $"Secondary.{nameof(Theme.Secondary.BorderLine)}={ ColorToString(theme.Secondary.BorderLine)}",
                    $"Secondary.{nameof(Theme.Secondary.Background)}={ ColorToString(theme.Secondary.Background)}",
                    $"Secondary.{nameof(Theme.Secondary.Foreground)}={ ColorToString(theme.Secondary.Foreground)}",
                    $"Secondary.{nameof(Theme.Secondary.EditTextBoxBackground)}={ ColorToString(theme.Secondary.EditTextBoxBackground)}",
                    $"Secondary.{nameof(Theme.Secondary.EditTextBoxForeground)}={ ColorToString(theme.Secondary.EditTextBoxForeground)}",
                    $"Secondary.{nameof(Theme.Secondary.PrimaryBackground)}={ ColorToString(theme.Secondary.PrimaryBackground)}",
                    $"Secondary.{nameof(Theme.Secondary.PrimaryForeground)}={ ColorToString(theme.Secondary.PrimaryForeground)}",
                    $"Secondary.{nameof(Theme.Secondary.ForeignBackground)}={ ColorToString(theme.Secondary.ForeignBackground)}",
                    $"Secondary.{nameof(Theme.Secondary.ForeignForeground)}={ ColorToString(theme.Secondary.ForeignForeground)}",
                });

        private void SaveAsClick(object p, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                // The dialog opens in the Theme folder under the executable's startup path.
                saveFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\Theme";
                saveFileDialog.Filter = "(*.cst)|cst*.cst";
                System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
                // The dialog result is not checked; only a non-empty FileName leads to a write, so
                // cancelling a fresh dialog writes nothing.
                if (saveFileDialog.FileName != "")
                {
                    // themeFile and the label are set before the write, so they keep the new path
                    // even if WriteAllText throws, and a later SaveClick writes to this file
                    // without asking again.
                    themeFile = new System.IO.FileInfo(saveFileDialog.FileName);
                    pathLabel.Text = themeFile.Name;

                    // WriteAllText creates the file or replaces its whole content with the
                    // serialized theme.
                    System.IO.File.WriteAllText(
                        saveFileDialog.FileName,
                        BuildThemeText());
                    System.Windows.Forms.DialogResult exportSuccessResult =
                        MessageBox.Show(saveSuccessMessage);
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, from the dialog or from file access, is shown as a message box
                // instead of propagating to the caller.
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
            }
        }

        private void SaveClick(object p, EventArgs e)
        {
            try
            {
                // A null themeFile means no file has been chosen in this form yet, so saving has
                // no target.
                if (themeFile == null)
                {
                    // SaveAsClick catches its own exceptions, so in practice this catch handles
                    // failures from the direct write below.
                    SaveAsClick(null, null);
                }
                else
                {
                    // Writes to the remembered full path and overwrites its previous content.
                    System.IO.File.WriteAllText(
                        themeFile.FullName,
                        BuildThemeText());
                    MessageBox.Show(saveSuccessMessage);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
            }
        }

        private void CopyThemeToAppFolder(object p, EventArgs e)
        {
            try
            {
                if (themeFile == null)
                {
                    // Copying needs a source file, so the user is told and nothing is created or
                    // copied.
                    DialogResult r = MessageBox.Show(noFileMessage);
                    return;
                }

                // The Themes folder under the startup path is created when it does not exist yet,
                // before any copy takes place.
                string newStartupDirectory = Application.StartupPath + "\\Themes";
                if (!System.IO.Directory.Exists(newStartupDirectory))
                {
                    System.IO.DirectoryInfo dir =
                        System.IO.Directory.CreateDirectory(newStartupDirectory);
                }

                // The destination is always ThemeEditor.txt directly in the startup folder,
                // whatever the source file is named.
                string themeFileName = Application.StartupPath + "\\ThemeEditor.txt";
                // This is an exact, case-sensitive comparison of full path strings. When the
                // source already is the destination, the copy is skipped and the same message as
                // after a successful copy is shown.
                if (themeFile.FullName == themeFileName)
                {
                    MessageBox.Show(copyMessage);
                    return;
                }

                // The overwrite flag replaces an existing ThemeEditor.txt instead of failing.
                System.IO.File.Copy(themeFile.FullName, themeFileName, true);
                System.Windows.Forms.DialogResult exportSuccessResult = MessageBox.Show(copyMessage);
            }
            catch (System.Exception ex)
            {
                // Errors such as a missing source file or a denied directory are reported here.
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
            }
        }

        private void HideOnClose(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form instance and its theme and themeFile state, so
            // showing it again continues where the user left off.
            e.Cancel = true;
            this.Hide();
        }

        private void MemoBackgroundChanged(object sender, EventArgs args)
        {
            // The editor returns a System.Drawing colour, which ToWpfColor converts before it is
            // stored on theme; UpdateTheme then applies the changed theme.
            theme.MemoBackground = ToWpfColor(memoBackgroundColorEdit.Color);
            UpdateTheme();
        }

        private void GroupboxBackgroundChanged(object sender, EventArgs args)
        {
            // This follows the same store-then-UpdateTheme pattern for the group box background.
            theme.GroupboxBackground = ToWpfColor(groupboxBackgroundColorEdit.Color);
            UpdateTheme();
        }

        private void MemoForegroundChanged(object sender, EventArgs args)
        {
            // This follows the same pattern for the memo foreground colour.
            theme.MemoForeground = ToWpfColor(memoForegroundColorEdit.Color);
            UpdateTheme();
        }

        private void ArrowLineColorChanged(object sender, EventArgs args)
        {
            // The value is stored in the property spelled ArrowLineColior, which is also the key
            // that BuildThemeText writes.
            theme.ArrowLineColior = ToWpfColor(arrowLineColorEdit.Color);
            UpdateTheme();
        }

        private void RefreshTheme(object sender, EventArgs e)
        {
            // This re-applies the current theme values without changing any of them.
            UpdateTheme();
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container and can be null when the form has no
            // components, so it is checked before disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Init Code
    }
}
