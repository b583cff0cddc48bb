/*
 * Two WinForms dialogs for the canvas. One shows text read-only in a monospaced box with a Copy
 * button. The other edits a relation line's name and dash kind and lists its key pairs. The line
 * editor is filled through setReferenceLine (also the RefLineObj setter) and writes back only when
 * OK is clicked. Writing back updates the drawn ArrowPolyline, its saved RefLine record when there
 * is one, and the edited flag of the canvas if one was set.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using YellowLib;
using YellowUI;

namespace SpeedUI
{
    // Shows generated SQL or code text; the user can copy it.
    public class frm_QueryPrint : Form
    {
        /// <summary>
        /// WordWrap is off and both scroll bars are on, so long SQL lines stay whole; the
        /// monospaced font keeps columns of text aligned.
        /// </summary>
        private readonly TextBox txtQuery = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(System.Drawing.FontFamily.GenericMonospace, 10f) };

        public frm_QueryPrint()
        {
            Size = new System.Drawing.Size(720, 540);
            StartPosition = FormStartPosition.CenterScreen;
            // The Copy button also carries DialogResult.OK, so in a modal form one click copies
            // the text and then closes the dialog.
            var btnCopy = new Button { Text = "Copy", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // Empty text skips the clipboard call; the dialog still closes through its
            // DialogResult.
            btnCopy.Click += (s, e) => { if (txtQuery.Text.Length > 0) Clipboard.SetText(txtQuery.Text); };
            Controls.Add(txtQuery);
            Controls.Add(btnCopy);
            AcceptButton = btnCopy;
        }

        /// <summary>
        /// Null becomes empty. "\r\n" first becomes "\n" so the second Replace does not double it,
        /// then each "\n" becomes the platform newline, which the multiline TextBox needs to break
        /// lines; e.g. "a\r\nb\nc" ends up with two Environment.NewLine breaks.
        /// </summary>
        public void SetString(string text) => txtQuery.Text = (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
    }

    // Edits a relationship line: its name and kind (solid, dashed, dash-dot); shows its key pairs.
    public class frm_RefLineEdit : Form
    {
        private readonly TextBox txtName = new TextBox { Dock = DockStyle.Top };
        private readonly ComboBox cbType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListBox lstKeys = new ListBox { Dock = DockStyle.Fill };
        private ArrowPolyline _line;

        public SpeedCanvas ParentSpeedCanvas { get; set; }
        public ArrowPolyline RefLineObj { get => _line; set => setReferenceLine(value); }

        public frm_RefLineEdit()
        {
            Size = new System.Drawing.Size(360, 300);
            StartPosition = FormStartPosition.CenterScreen;
            // Only these three kinds can be chosen; the list is a DropDownList, so no free text
            // can be typed.
            cbType.Items.AddRange(new object[] { RefLineType.Solid, RefLineType.Dashed, RefLineType.DashDot });
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) => Apply();
            // WinForms docks the last-added controls first, so the Fill list goes in first: OK
            // ends up at the bottom, the name box on top, the combo under it, and the key list
            // fills what remains.
            Controls.Add(lstKeys);
            Controls.Add(cbType);
            Controls.Add(txtName);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }

        public void setSpeedCanvas(SpeedCanvas canvas) => ParentSpeedCanvas = canvas;

        public void setReferenceLine(ArrowPolyline line)
        {
            _line = line;
            if (line == null) return;
            txtName.Text = line.RefLineName;
            // Any kind other than Dashed or DashDot shows as Solid, so the selected item is one of
            // the three in the list.
            cbType.SelectedItem = line.refLineType == RefLineType.Dashed || line.refLineType == RefLineType.DashDot ? line.refLineType : RefLineType.Solid;
            lstKeys.Items.Clear();
            // Each key pair shows as "parent column -> child key"; the list is cleared first so a
            // second call does not append to the first line's pairs.
            foreach (KeyPair pair in line.KeyPairList)
                lstKeys.Items.Add(pair.ParentColumnName + " -> " + pair.childKeyName);
        }

        private void Apply()
        {
            if (_line == null) return;
            // _line is only set by setReferenceLine, which also selects an item, so SelectedItem
            // is set whenever this point is reached.
            var type = (RefLineType)cbType.SelectedItem;
            _line.RefLineName = txtName.Text;
            _line.refLineType = type;
            // Dash lengths are multiples of the stroke thickness: Dashed is 2 on, 4 off; DashDot
            // is 4 on, 2 off, 1 on, 2 off; an empty collection draws a solid line.
            _line.StrokeDashArray = type == RefLineType.Dashed ? new DoubleCollection { 2, 4 } : type == RefLineType.DashDot ? new DoubleCollection { 4, 2, 1, 2 } : new DoubleCollection();
            // The saved record is updated too, so the new name and kind are kept when the project
            // is saved, not just drawn.
            if (_line.refLine != null)
            {
                _line.refLine.RefLineName = txtName.Text;
                _line.refLine.refLineType = type;
            }
            // Without a canvas the line still changes, but nothing marks the project as edited.
            if (ParentSpeedCanvas != null) ParentSpeedCanvas._edited = true;
        }
    }
}
