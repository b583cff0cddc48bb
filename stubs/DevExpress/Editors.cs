// Stand-in for DevExpress: DevExpress.XtraEditors value editors on Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Text box whose EditValue follows the text; a RegEx mask rejects text that does not match.</summary>
    public class TextEdit : TextBox
    {
        object value; bool syncing; string lastValid = "";
        public TextEdit() { Properties = CreateProperties(); Properties.Changed += (s, e) => ApplyProperties(); }
        internal virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties { get; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => value;
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                syncing = true; Text = Convert.ToString(value); syncing = false;
                lastValid = Text;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        bool MaskAccepts(string text)
        {
            var m = Properties.Mask;
            // This stub enforces only a RegEx mask, matched against the whole text; every other
            // MaskType accepts any text. DevExpress instead also enforces numeric, date-time and
            // other mask kinds while the user types.
            return m.MaskType != MaskType.RegEx || string.IsNullOrEmpty(m.EditMask) || Regex.IsMatch(text, "^(?:" + m.EditMask + ")$");
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing)
            {
                if (!MaskAccepts(Text)) { int at = Math.Max(0, SelectionStart - 1); Text = lastValid; SelectionStart = Math.Min(at, Text.Length); return; }
                lastValid = Text;
            }
            base.OnTextChanged(e);
            if (!syncing) EditValue = Text;
        }
        void ApplyProperties()
        {
            var p = Properties;
            p.Appearance.ApplyTo(this);
            BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.Fixed3D;
            PasswordChar = p.PasswordChar;
            ReadOnly = p.ReadOnly;
            if (p.Appearance.Options.UseTextOptions)
                TextAlign = p.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Far ? HorizontalAlignment.Right
                    : p.Appearance.TextOptions.HAlignment == Utils.HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
        }
    }

    /// <summary>Multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>Search text box.</summary>
    public class SearchControl : TextEdit
    {
        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemSearchControl();
        public new RepositoryItemSearchControl Properties => (RepositoryItemSearchControl)base.Properties;
    }

    /// <summary>Combo box filled from Properties.Items; EditValue is the chosen or typed value.</summary>
    public class ComboBoxEdit : ComboBox
    {
        object value;
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(Items);
            Properties.Changed += (s, e) => ApplyProperties();
        }
        public RepositoryItemComboBox Properties { get; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => value;
            set
            {
                int i = value == null ? -1 : Items.IndexOf(value);
                if (i >= 0 || DropDownStyle == ComboBoxStyle.DropDownList) SelectedIndex = i; else Text = Convert.ToString(value);
                SetValue(value);
            }
        }
        void SetValue(object v)
        {
            if (Equals(value, v)) return;
            value = v;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0) SetValue(SelectedItem);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (DropDownStyle == ComboBoxStyle.DropDown && SelectedIndex < 0) SetValue(Text);
        }
        void ApplyProperties()
        {
            var p = Properties;
            p.Appearance.ApplyTo(this);
            FlatStyle = p.BorderStyle == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
            DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (value != null && SelectedIndex < 0 && Items.Contains(value)) SelectedItem = value;
        }
    }

    /// <summary>Check box; EditValue is the checked state and Properties.Caption its text.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties.Changed += (s, e) => { Properties.Appearance.ApplyTo(this); if (Properties.Caption != null) Text = Properties.Caption; }; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public bool AutoSizeInLayoutControl { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue { get => Checked; set => Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
        protected override void OnTextChanged(EventArgs e) { Properties.caption = Text; base.OnTextChanged(e); }
    }

    /// <summary>Numeric up-down box; EditValue is its decimal value.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            // This stub fixes the range at minus to plus one trillion. DevExpress SpinEdit sets no
            // limit while Properties.MinValue and MaxValue both keep their default of 0.
            Minimum = -1000000000000m; Maximum = 1000000000000m;
            Properties.Changed += (s, e) => { Properties.Appearance.ApplyTo(this); ReadOnly = Properties.ReadOnly; };
        }
        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();
        public event EventHandler EditValueChanged;
        public object EditValue { get => Value; set => Value = value == null ? 0m : Convert.ToDecimal(value); }
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); EditValueChanged?.Invoke(this, e); }
    }

    /// <summary>Picture box; EditValue is an Image or its bytes.</summary>
    public class PictureEdit : PictureBox
    {
        object value;
        public PictureEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Properties.Changed += (s, e) =>
            {
                Properties.Appearance.ApplyTo(this);
                BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            };
        }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public object EditValue
        {
            get => value;
            set { this.value = value; Image = value as Image ?? (value is byte[] b && b.Length > 0 ? Image.FromStream(new MemoryStream(b)) : null); }
        }
    }

    /// <summary>List box.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>The selected items at the time of the call.</summary>
        public new List<object> SelectedItems => base.SelectedItems.Cast<object>().ToList();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Row of radio buttons built from Properties.Items.</summary>
    public class RadioGroup : Panel
    {
        readonly List<RadioButton> radios = new List<RadioButton>();
        int selected = -1;
        public RadioGroup() { Properties.Changed += (s, e) => Build(); }
        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        public int SelectedIndex
        {
            get => selected;
            set { selected = value; for (int i = 0; i < radios.Count; i++) radios[i].Checked = i == value; }
        }
        void Build()
        {
            var p = Properties;
            p.Appearance.ApplyTo(this);
            BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            if (radios.Count != p.Items.Count)
            {
                foreach (var r in radios) { Controls.Remove(r); r.Dispose(); }
                radios.Clear();
                foreach (var item in p.Items)
                {
                    var r = new RadioButton { Text = item.Description, AutoSize = false };
                    int index = radios.Count;
                    r.CheckedChanged += (s, e) => { if (r.Checked) selected = index; };
                    radios.Add(r); Controls.Add(r);
                }
            }
            SelectedIndex = selected;
            PerformLayout();
        }
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int x = Padding.Left, n = radios.Count;
            bool flow = Properties.ItemsLayout == RadioGroupItemsLayout.Flow;
            foreach (var r in radios)
            {
                int w = flow ? r.PreferredSize.Width + 4 : (ClientSize.Width - Padding.Horizontal) / n;
                r.SetBounds(x, Padding.Top, w, ClientSize.Height - Padding.Vertical);
                x += w;
            }
        }
    }

    /// <summary>Button that shows a colour swatch and opens a colour dialog; EditValue is the colour.</summary>
    public class ColorPickEdit : Button
    {
        Color color;
        public ColorPickEdit()
        {
            TextAlign = ContentAlignment.MiddleLeft;
            Properties.Changed += (s, e) =>
            {
                Properties.Appearance.ApplyTo(this);
                FlatStyle = Properties.BorderStyle == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
                Invalidate();
            };
        }
        public RepositoryItemColorPickEdit Properties { get; } = new RepositoryItemColorPickEdit();
        public event EventHandler EditValueChanged;
        public Color Color
        {
            get => color;
            set
            {
                if (color == value) return;
                color = value;
                Text = value.IsEmpty ? "" : value.IsNamedColor ? value.Name : $"{value.R}, {value.G}, {value.B}";
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue { get => color; set => Color = value is Color c ? c : Color.Empty; }
        /// <summary>
        /// Clicking here opens the standard Windows colour dialog, whereas DevExpress ColorPickEdit
        /// drops down its own colour palette popup.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            using (var d = new ColorDialog { Color = color, FullOpen = true })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
            base.OnClick(e);
        }
        protected override void OnSizeChanged(EventArgs e) { Padding = new Padding(Height, 0, 0, 0); base.OnSizeChanged(e); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int s = Math.Max(1, Height - 10);
            using (var b = new SolidBrush(color.IsEmpty ? Properties.AutomaticColor : color)) e.Graphics.FillRectangle(b, 5, 5, s, s);
            e.Graphics.DrawRectangle(Pens.Gray, 5, 5, s, s);
        }
    }

    /// <summary>Progress bar that runs a marquee.</summary>
    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            Properties.Changed += (s, e) => Properties.Appearance.ApplyTo(this);
        }
        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
    }
}
