// Stand-in for DevExpress: editor settings (DevExpress.XtraEditors.Repository, .Controls, .Mask).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
    public enum ButtonPredefines { Combo, Clear, Search }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CameraMenuItemVisibility { Auto }

    /// <summary>A button of a button editor.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    /// <summary>One choice of a RadioGroup.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        internal event EventHandler Changed;
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, RadioGroupItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Items of a combo box editor, kept in the list that the control shows.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        readonly IList items; readonly Action changed;
        internal ComboBoxItemCollection(IList items, Action changed) { this.items = items; this.changed = changed; }
        public int Add(object item) { int i = items.Add(item); changed(); return i; }
        public void AddRange(object[] list) { foreach (var o in list) items.Add(o); changed(); }
        public void Clear() { items.Clear(); changed(); }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; each change tells the owning control to re-apply them.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        BorderStyles border; bool readOnly, allowFocused = true;
        public RepositoryItem() { Appearance.Changed += (s, e) => OnChanged(); }
        internal event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get => border; set { border = value; OnChanged(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; OnChanged(); } }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each setting made between them raises
        /// Changed at once; DevExpress holds change notifications back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        char password;
        /// <summary>
        /// Mask changes raise no Changed and nothing in this stub applies them, so no input mask is
        /// enforced, unlike DevExpress, which restricts typing to the mask.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get => password; set { password = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnChanged(); } }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit { }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        /// <summary>
        /// This constructor is internal and takes the control's own item list, so Items writes
        /// straight into that list; DevExpress gives RepositoryItemComboBox a public parameterless
        /// constructor and its own item collection.
        /// </summary>
        internal RepositoryItemComboBox(IList items) { Items = new ComboBoxItemCollection(items, OnChanged); }
        public ComboBoxItemCollection Items { get; }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        Color automatic = Color.Black;
        /// <summary>Colour shown while no colour is chosen.</summary>
        public Color AutomaticColor { get => automatic; set { automatic = value; OnChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal string caption;
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        RadioItemHorzAlignment horz; RadioGroupItemsLayout layout;
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public RadioItemHorzAlignment ItemHorzAlignment { get => horz; set { horz = value; OnChanged(); } }
        public RadioGroupItemsLayout ItemsLayout { get => layout; set { layout = value; OnChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem { }

    public class ClearButton : EditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }
    public class SearchButton : EditorButton { public SearchButton() : base(ButtonPredefines.Search) { } }
}
