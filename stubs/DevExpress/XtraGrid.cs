// Stand-in for DevExpress: DevExpress.XtraGrid grid, view and columns on the Windows Forms DataGridView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>Data grid that shows its MainView's visible columns bound to DataSource.</summary>
    public class GridControl : DataGridView
    {
        BaseView main;
        public GridControl()
        {
            AutoGenerateColumns = false; AllowUserToAddRows = false; RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        public BaseView MainView { get => main; set { main = value; if (value != null) value.GridControl = this; } }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            var ds = DataSource;
            DataSource = null;
            DataSource = ds;
        }
        /// <summary>
        /// Columns are read from the view only here, on handle creation and on a DataSource change,
        /// so a column added or changed later stays off the grid until the data source is set
        /// again; DevExpress shows column changes at once.
        /// </summary>
        internal void BuildColumns()
        {
            if (!(main is GridView v)) return;
            Columns.Clear();
            ReadOnly = !v.OptionsBehavior.Editable;
            foreach (var c in v.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var col = new DataGridViewTextBoxColumn { Name = c.Name, DataPropertyName = c.FieldName, HeaderText = c.Caption, Width = Math.Max(c.Width, 5), Tag = c };
                if (c.AppearanceCell.Options.UseFont) col.DefaultCellStyle.Font = c.AppearanceCell.Font;
                if (c.AppearanceHeader.Options.UseFont) col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                Columns.Add(col);
            }
        }
        protected override void OnHandleCreated(EventArgs e) { if (ColumnCount == 0) BuildColumns(); base.OnHandleCreated(e); }
        protected override void OnDataSourceChanged(EventArgs e) { BuildColumns(); base.OnDataSourceChanged(e); }
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // A column whose field the bound row lacks is unbound: the view asks for its value.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Tag is GridColumn c && main is GridView v
                && Rows[e.RowIndex].DataBoundItem is object row && TypeDescriptor.GetProperties(row).Find(c.FieldName ?? "", true) == null)
            {
                // Unbound values are only read here: an edit to such a cell never raises the event
                // to store a value, as DevExpress does with IsSetData.
                var a = new CustomColumnDataEventArgs(c, e.RowIndex, true);
                v.OnCustomUnboundColumnData(a);
                e.Value = a.Value;
            }
            base.OnCellFormatting(e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid's data.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    /// <summary>Asks for (IsGetData) the value of an unbound column in one row.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, bool isGetData) { Column = column; ListSourceRowIndex = listSourceRowIndex; IsGetData = isGetData; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public bool IsGetData { get; }
        public object Value { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
    public class GridOptionsView { public bool ShowGroupPanel { get; set; } = true; }

    /// <summary>Table view: its columns and options shape what the grid shows.</summary>
    public class GridView : BaseView
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        internal void OnCustomUnboundColumnData(CustomColumnDataEventArgs e) => CustomUnboundColumnData?.Invoke(this, e);
        public object GetFocusedRow() => GridControl?.CurrentRow?.DataBoundItem;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A grid column bound to FieldName.</summary>
    public class GridColumn : Component
    {
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
    }

    public class GridColumnCollection : List<GridColumn> { }
}
