/*
 * Read-only viewer for generated SQL. The statement list is joined into one monospace, unwrapped
 * text box, Copy puts the whole text on the clipboard, and Close dismisses the dialog with Cancel.
 * The four other setters all pass straight to SetScripts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // Shows a generated DDL script to read or copy; the generators hand it over under several names.
    public class frmCreateQuery2 : XtraForm
    {
        /// <summary>
        /// Word wrap is off, so long statement lines keep their layout and scroll sideways.
        /// </summary>
        readonly RichTextBox txtScript = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Font = new Font(FontFamily.GenericMonospace, 10f), WordWrap = false };
        readonly SimpleButton btnCopy = new SimpleButton { Text = "Copy", Size = new Size(90, 28), Location = new Point(580, 8) };
        /// <summary>
        /// DialogResult Cancel together with CancelButton lets both this button and Esc close the
        /// form without a handler.
        /// </summary>
        readonly SimpleButton btnClose = new SimpleButton { Text = "Close", Size = new Size(90, 28), Location = new Point(680, 8), DialogResult = DialogResult.Cancel };

        public frmCreateQuery2()
        {
            ClientSize = new Size(780, 560);
            StartPosition = FormStartPosition.CenterParent;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
            buttons.Controls.AddRange(new Control[] { btnCopy, btnClose });
            Controls.Add(txtScript);
            Controls.Add(buttons);
            CancelButton = btnClose;
            // Clipboard.SetText throws on an empty string, so Copy does nothing while the box is
            // empty.
            btnCopy.Click += (s, e) => { if (txtScript.TextLength > 0) Clipboard.SetText(txtScript.Text); };
        }

        /// <summary>Statements are shown one after another, a blank line between them.</summary>
        internal void SetScripts(List<string> scripts) => txtScript.Text = string.Join(Environment.NewLine + Environment.NewLine, scripts);
        internal void LoadScripts(List<string> scripts) => SetScripts(scripts);
        internal void SetCreateQuery(List<string> scripts) => SetScripts(scripts);
        internal void cfSetIni(List<string> scripts) => SetScripts(scripts);
        internal void SetDDL(List<string> scripts) => SetScripts(scripts);
    }
}
