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
        /// Each line is written as Name=value. nameof keeps only the last identifier, so the
        /// Primary and Secondary lines get identical names such as PanelBackground. Only their
        /// position, with Primary first, tells them apart, so keep this order.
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

                    $"{nameof(Theme.Primary.PanelBackground)}={ ColorToString(theme.Primary.PanelBackground)}",
                    $"{nameof(Theme.Primary.BorderLine)}={ ColorToString(theme.Primary.BorderLine)}",
                    $"{nameof(Theme.Primary.Background)}={ ColorToString(theme.Primary.Background)}",
                    $"{nameof(Theme.Primary.Foreground)}={ ColorToString(theme.Primary.Foreground)}",
                    $"{nameof(Theme.Primary.EditTextBoxBackground)}={ ColorToString(theme.Primary.EditTextBoxBackground)}",
                    $"{nameof(Theme.Primary.EditTextBoxForeground)}={ ColorToString(theme.Primary.EditTextBoxForeground)}",
                    $"{nameof(Theme.Primary.PrimaryBackground)}={ ColorToString(theme.Primary.PrimaryBackground)}",
                    $"{nameof(Theme.Primary.PrimaryForeground)}={ ColorToString(theme.Primary.PrimaryForeground)}",
                    $"{nameof(Theme.Primary.ForeignBackground)}={ ColorToString(theme.Primary.ForeignBackground)}",
                    $"{nameof(Theme.Primary.ForeignForeground)}={ ColorToString(theme.Primary.ForeignForeground)}",

                    $"{nameof(Theme.Secondary.PanelBackground)}={ ColorToString(theme.Secondary.PanelBackground)}",
                    $"{nameof(Theme.Secondary.BorderLine)}={ ColorToString(theme.Secondary.BorderLine)}",
                    $"{nameof(Theme.Secondary.Background)}={ ColorToString(theme.Secondary.Background)}",
                    $"{nameof(Theme.Secondary.Foreground)}={ ColorToString(theme.Secondary.Foreground)}",
                    $"{nameof(Theme.Secondary.EditTextBoxBackground)}={ ColorToString(theme.Secondary.EditTextBoxBackground)}",
                    $"{nameof(Theme.Secondary.EditTextBoxForeground)}={ ColorToString(theme.Secondary.EditTextBoxForeground)}",
                    $"{nameof(Theme.Secondary.PrimaryBackground)}={ ColorToString(theme.Secondary.PrimaryBackground)}",
                    $"{nameof(Theme.Secondary.PrimaryForeground)}={ ColorToString(theme.Secondary.PrimaryForeground)}",
                    $"{nameof(Theme.Secondary.ForeignBackground)}={ ColorToString(theme.Secondary.ForeignBackground)}",
                    $"{nameof(Theme.Secondary.ForeignForeground)}={ ColorToString(theme.Secondary.ForeignForeground)}",
                });

        private void SaveAsClick(object p, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\Themes";
                saveFileDialog.Filter = "Text File(*.txt)|*.txt";
                System.Windows.Forms.DialogResult result = saveFileDialog.ShowDialog();
                // A cancelled dialog leaves FileName empty, so nothing is written and the current
                // theme file stays as it was.
                if (saveFileDialog.FileName != "")
                {
                    // Remembering the chosen file lets Save write there directly and gives the
                    // copy command a source.
                    themeFile = new System.IO.FileInfo(saveFileDialog.FileName);
                    pathLabel.Text = themeFile.Name;

                    System.IO.File.WriteAllText(
                        saveFileDialog.FileName,
                        BuildThemeText());
                    System.Windows.Forms.DialogResult exportSuccessResult =
                        MessageBox.Show(saveSuccessMessage);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
            }
        }

        private void SaveClick(object p, EventArgs e)
        {
            try
            {
                if (themeFile == null)
                {
                    // With no file chosen yet, Save acts as Save As. Errors there are caught and
                    // shown inside SaveAsClick itself.
                    SaveAsClick(null, null);
                }
                else
                {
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
                // The copy needs a saved file as its source, so an unsaved theme only gets a
                // message.
                if (themeFile == null)
                {
                    DialogResult r = MessageBox.Show(noFileMessage);
                    return;
                }

                string newStartupDirectory = Application.StartupPath + "\\Themes";
                if (!System.IO.Directory.Exists(newStartupDirectory))
                {
                    System.IO.DirectoryInfo dir =
                        System.IO.Directory.CreateDirectory(newStartupDirectory);
                }

                string themeFileName = Application.StartupPath + "\\ThemeEditor.txt";
                // This is an exact string comparison of full paths. If the chosen file already is
                // the active theme file, copying it onto itself is skipped.
                if (themeFile.FullName == themeFileName)
                {
                    MessageBox.Show(copyMessage);
                    return;
                }

                // The last argument is true, so an existing active theme file is overwritten.
                System.IO.File.Copy(themeFile.FullName, themeFileName, true);
                System.Windows.Forms.DialogResult exportSuccessResult = MessageBox.Show(copyMessage);
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.DialogResult result = MessageBox.Show(ex.Message);
            }
        }

        private void HideOnClose(object sender, FormClosingEventArgs e)
        {
            // Closing only hides the window. The form and the theme being edited stay alive, so it
            // can be shown again with the same state.
            e.Cancel = true;
            this.Hide();
        }

        private void MemoBackgroundChanged(object sender, EventArgs args)
        {
            // Picked colours are converted with ToWpfColor before storing; the canvas is then
            // redrawn so the preview matches.
            theme.MemoBackground = ToWpfColor(memoBackgroundColorEdit.Color);
            RefreshCanvasColors();
        }

        private void GroupboxBackgroundChanged(object sender, EventArgs args)
        {
            theme.GroupboxBackground = ToWpfColor(groupboxBackgroundColorEdit.Color);
            RefreshCanvasColors();
        }

        private void MemoForegroundChanged(object sender, EventArgs args)
        {
            theme.MemoForeground = ToWpfColor(memoForegroundColorEdit.Color);
            RefreshCanvasColors();
        }

        private void ArrowLineColorChanged(object sender, EventArgs args)
        {
            theme.ArrowLineColior = ToWpfColor(arrowLineColorEdit.Color);
            RefreshCanvasColors();
        }

        private void RefreshTheme(object sender, EventArgs e)
        {
            RefreshCanvasColors();
        }

        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are released only on an explicit dispose, not
            // from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Init Code
    }
}
