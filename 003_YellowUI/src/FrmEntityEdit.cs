/*
 * Provides a borderless editor window for one entity: its name, description and column prefix,
 * plus a WPF column grid hosted through an ElementHost. Callers set the database type and the
 * canvas, then call LoadEntity, which copies the entity's fields into the text boxes and hands the
 * entity to the grid. After the window closes, SaveChanged tells whether Save was pressed, and
 * BuildEntity writes the edited values back. With no system frame, thin panels on each edge and
 * corner, plus the title bar, drive hand-written move, resize and maximize code. Column widths are
 * dragged through application-wide mouse events, started when the grid reports a separator press.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml;
using YellowLib;
using SpeedERD;

namespace YellowUI
{
	using SpeedUI = SpeedERD;
	/// <summary>
	/// Call SetDatabaseType and SetCanvas before LoadEntity, because LoadEntity passes both stored
	/// values on to the grid.
	/// </summary>
	public class FrmEntityEdit : XtraForm
	{
		private XmlDocument _languageDocument = new XmlDocument();

		/// <summary>
		/// Full path of the optional XML settings file, built from the application's startup
		/// folder; it is read only by LoadSettingsFile.
		/// </summary>
		private string _settingsPath = Application.StartupPath + Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(7052);

		/// <summary>
		/// Set by the application-wide mouse-down event and cleared on mouse-up; a column drag
		/// needs this flag and _isSeparatorDragging to both be true.
		/// </summary>
		private bool _isMouseDown = false;

		private KeyboardHook _keyboardHook = new KeyboardHook();

		/// <summary>
		/// Tells the grid which column separator is being dragged; it is copied from the grid's
		/// header or row event.
		/// </summary>
		private SeperatorType _separatorType = SeperatorType.NotSelected;

		private bool _isSeparatorDragging = false;

		/// <summary>
		/// Column width at the moment the separator was pressed; each drag step adds the cursor's
		/// horizontal offset to this value.
		/// </summary>
		private double _separatorStartWidth = 0.0;

		/// <summary>
		/// Cursor position in this form's client coordinates when the separator drag began.
		/// </summary>
		private Point _separatorStartPoint = new Point(0, 0);

		public List<DataType> _dataTypes = new List<DataType>();

		/// <summary>
		/// Press point in the pressed panel's own coordinates. It is shared by every resize flag
		/// and by window moving, because only one drag runs at a time.
		/// </summary>
		private Point _resizeStartPoint = new Point(0, 0);

		/// <summary>
		/// Source of the data-type combo entries after its first, fixed entry;
		/// CboDataType_SelectedIndexChanged looks up the chosen entry here by name.
		/// </summary>
		private List<usefulDataType> _usefulDataTypes = new List<usefulDataType>();

		private bool _isResizingRight = false;

		private bool _isResizingBottomRight = false;

		private bool _isResizingBottom = false;

		private bool _isResizingTop = false;

		private bool _isResizingTopRight = false;

		private bool _isResizingTopLeft = false;

		private bool _isResizingLeft = false;

		private bool _isMoving = false;

		private bool _isResizingBottomLeft = false;

		/// <summary>
		/// Bounds saved just before BtnMaximize_Click fills a screen; they are restored on the next
		/// toggle.
		/// </summary>
		private Point _restoreLocation;

		private Size _restoreSize;

		private bool _isMaximized = false;

		private Entity _entity;

		public DatabaseType _databaseType;

		/// <summary>
		/// Read by the caller after the window closes: true only after Save, false after Cancel.
		/// </summary>
		public bool SaveChanged = false;

		/// <summary>
		/// Canvas that records undo history when the user saves; it stays null until SetCanvas is
		/// called.
		/// </summary>
		private SpeedCanvas _canvas = null;

		private IContainer components;

		private PanelControl pnlEntityInfo;

		private TextEdit txtDescription;

		private LabelControl lblDescription;

		private TextEdit txtName;

		private LabelControl lblName;

		private PanelControl pnlButtons;

		private TabPane tabPane;

		private TabNavigationPage tabPageColumns;

		private PanelControl pnlColumnTools;

		private SimpleButton btnRefreshDataTypes;

		private ComboBoxEdit cboDataType;

		private LabelControl lblDataType;

		private Label lblSpacer;

		private TextEdit txtColumnPrefix;

		private LabelControl lblColumnPrefix;

		private TabNavigationPage tabPageIndexes;

		private ElementHost elementHost;

		private ucEntityForWindow ucEntity;

		private SimpleButton btnSave;

		private SimpleButton btnCancel;

		private Panel pnlTopBorder;

		private Panel pnlTopRightCorner;

		private Panel pnlTopLeftCorner;

		private Panel pnlBottomBorder;

		private Panel pnlBottomRightCorner;

		private Panel pnlBottomLeftCorner;

		private Panel pnlLeftBorder;

		private Panel pnlRightBorder;

		private Panel pnlTitleBar;

		private Panel pnlWindowButtons;

		private SimpleButton btnMinimize;

		private SimpleButton btnMaximize;

		private SimpleButton btnClose;

		private Panel pnlTitleSpacer;

		private PictureBox picLogo;

		private Panel pnlContent;

		private Panel pnlEditor;

		public FrmEntityEdit()
		{
			InitializeComponent();
			LoadSettingsFile();
			// These events are static, so the form subscribes here and unsubscribes in
			// FrmEntityEdit_FormClosing; otherwise they would keep calling a closed form.
			GlobalMouseHandler.MouseDownEvent += GlobalMouse_Down;
			GlobalMouseHandler.MouseUpEvent += GlobalMouse_Up;
			GlobalMouseHandler.MouseMovedEvent += GlobalMouse_Moved;
			Application.AddMessageFilter(new GlobalMouseHandler());
			ucEntity.HeaderMouseDown += UcEntity_HeaderMouseDown;
			ucEntity.RowMouseDown += UcEntity_RowMouseDown;
			FormClosing += FrmEntityEdit_FormClosing;
		}

		/// <summary>
		/// When the settings file is missing, the labels and buttons keep the text set in
		/// InitializeComponent.
		/// </summary>
		private void LoadSettingsFile()
		{
			if (File.Exists(_settingsPath))
			{
				_languageDocument.Load(_settingsPath);
				XmlNode setting = _languageDocument.SelectSingleNode(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3261));
				SpeedUI.LanguageSupporter.changeText(lblName, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5794));
				SpeedUI.LanguageSupporter.changeText(lblDescription, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5815));
				SpeedUI.LanguageSupporter.changeText(lblColumnPrefix, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5838));
				SpeedUI.LanguageSupporter.changeText(lblDataType, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5873));
				SpeedUI.LanguageSupporter.changeText(btnSave, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1835));
				SpeedUI.LanguageSupporter.changeText(btnCancel, setting, Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5914));
			}
		}

		private void FrmEntityEdit_FormClosing(object e, FormClosingEventArgs m)
		{
			// Removes this handler first, so the cleanup below runs only once even if a later
			// close is cancelled or repeated.
			FormClosing -= FrmEntityEdit_FormClosing;
			GlobalMouseHandler.MouseDownEvent -= GlobalMouse_Down;
			GlobalMouseHandler.MouseUpEvent -= GlobalMouse_Up;
			GlobalMouseHandler.MouseMovedEvent -= GlobalMouse_Moved;
			ucEntity.HeaderMouseDown -= UcEntity_HeaderMouseDown;
			ucEntity.RowMouseDown -= UcEntity_RowMouseDown;
			ucEntity.clearEditMode();
			elementHost.Dispose();
		}

		/// <summary>
		/// Starts a separator drag from a row; this has the same effect as a header press. The
		/// start width comes from the grid, and the start point is taken from the live cursor.
		/// </summary>
		private void UcEntity_RowMouseDown(SeperatorType e, double m)
		{
			_isSeparatorDragging = true;
			_separatorType = e;
			_separatorStartWidth = m;
			_separatorStartPoint = PointToClient(Cursor.Position);
		}

		private void GlobalMouse_Down(object e, MouseEventArgs m)
		{
			_isMouseDown = true;
		}

		private void UcEntity_HeaderMouseDown(SeperatorType e, double m)
		{
			_isSeparatorDragging = true;
			_separatorType = e;
			_separatorStartWidth = m;
			_separatorStartPoint = PointToClient(Cursor.Position);
		}

		/// <summary>
		/// New width = start width + horizontal cursor offset. For example, a start width of 120
		/// with the press at X=300 and the cursor now at X=345 gives 165. Only X counts, so
		/// vertical motion has no effect.
		/// </summary>
		private void GlobalMouse_Moved(object e, MouseEventArgs m)
		{
			if (_isMouseDown && _isSeparatorDragging)
			{
				System.Windows.Point startMouse = new System.Windows.Point(_separatorStartPoint.X, (double)_separatorStartPoint.Y);
				Point nowMousePoint = PointToClient(Cursor.Position);
				System.Windows.Vector subMouse = System.Windows.Point.Subtract(new System.Windows.Point(nowMousePoint.X, nowMousePoint.Y), startMouse);
				ucEntity.ChangeColumnWidthByHeader(_separatorType, _separatorStartWidth + subMouse.X);
			}
		}

		private void GlobalMouse_Up(object e, MouseEventArgs m)
		{
			_isMouseDown = false;
			_isSeparatorDragging = false;
			// Every mouse release anywhere in the application ends a drag and makes the grid
			// refresh.
			ucEntity.Refresh();
		}

		private void FrmEntityEdit_Load(object e, EventArgs m)
		{
		}

		private void TitleBar_DoubleClick(object e, EventArgs m)
		{
			BtnMaximize_Click(null, null);
		}

		private void RightBorder_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingRight = true;
			_resizeStartPoint = m.Location;
		}

		/// <summary>
		/// m.X is measured inside the border panel, and that panel moves with the right edge. So
		/// the width grows by how far the cursor left its press point: pressed at 2 and moved to 7
		/// adds 5.
		/// </summary>
		private void RightBorder_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingRight)
			{
				base.Width += m.X - _resizeStartPoint.X;
				Update();
			}
		}

		private void RightBorder_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingRight = false;
		}

		private void BottomRightCorner_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingBottomRight = true;
			_resizeStartPoint = m.Location;
		}

		private void BottomRightCorner_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingBottomRight)
			{
				base.Width += m.X - _resizeStartPoint.X;
				base.Height += m.Y - _resizeStartPoint.Y;
				Update();
			}
		}

		private void BottomRightCorner_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingBottomRight = false;
		}

		private void BottomBorder_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingBottom = true;
			_resizeStartPoint = m.Location;
		}

		private void BottomBorder_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingBottom)
			{
				base.Height += m.Y - _resizeStartPoint.Y;
				Update();
			}
		}

		private void BottomBorder_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingBottom = false;
		}

		private void TopBorder_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingTop = true;
			_resizeStartPoint = m.Location;
		}

		/// <summary>
		/// Keeps the bottom edge fixed: height shrinks by the downward offset while the top moves
		/// down by the same amount. For example, pressed at Y=2 and moved to Y=-8 grows the height
		/// by 10 and moves the form up 10.
		/// </summary>
		private void TopBorder_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingTop)
			{
				base.Height -= m.Y - _resizeStartPoint.Y;
				base.Location = new Point(base.Location.X, base.Location.Y - _resizeStartPoint.Y + m.Y);
				Update();
			}
		}

		private void TopBorder_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingTop = false;
		}

		private void TopRightCorner_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingTopRight = true;
			_resizeStartPoint = m.Location;
		}

		private void TopRightCorner_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingTopRight)
			{
				base.Width += m.X - _resizeStartPoint.X;
				base.Height -= m.Y - _resizeStartPoint.Y;
				base.Location = new Point(base.Location.X, base.Location.Y - _resizeStartPoint.Y + m.Y);
				Update();
			}
		}

		private void TopRightCorner_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingTopRight = false;
		}

		private void TopLeftCorner_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingTopLeft = true;
			_resizeStartPoint = m.Location;
		}

		/// <summary>
		/// Combines the top and left cases: both the width and the height change by the opposite of
		/// the offset, while the location follows the cursor, so the bottom-right corner stays
		/// fixed.
		/// </summary>
		private void TopLeftCorner_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingTopLeft)
			{
				base.Width -= m.X - _resizeStartPoint.X;
				base.Height -= m.Y - _resizeStartPoint.Y;
				base.Location = new Point(base.Location.X - _resizeStartPoint.X + m.X, base.Location.Y - _resizeStartPoint.Y + m.Y);
				Update();
			}
		}

		private void TopLeftCorner_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingTopLeft = false;
		}

		private void LeftBorder_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingLeft = true;
			_resizeStartPoint = m.Location;
		}

		private void LeftBorder_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingLeft)
			{
				base.Location = new Point(base.Location.X - _resizeStartPoint.X + m.X, base.Location.Y);
				base.Width -= m.X - _resizeStartPoint.X;
				Update();
			}
		}

		private void LeftBorder_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingLeft = false;
		}

		private void Window_MouseDown(object e, MouseEventArgs m)
		{
			_isMoving = true;
			_resizeStartPoint = m.Location;
		}

		/// <summary>
		/// Moves the form by the cursor's offset from the press point. The title bar and the entity
		/// info panel both route here.
		/// </summary>
		private void Window_MouseMove(object e, MouseEventArgs m)
		{
			if (_isMoving)
			{
				// Restores the normal window state before moving; this does not clear
				// _isMaximized.
				base.WindowState = FormWindowState.Normal;
				base.Location = new Point(base.Location.X - _resizeStartPoint.X + m.X, base.Location.Y - _resizeStartPoint.Y + m.Y);
				Update();
			}
		}

		private void EndMove()
		{
			_isMoving = false;
		}

		private void TitleBar_MouseDown(object e, MouseEventArgs m)
		{
			Window_MouseDown(e, m);
		}

		private void TitleBar_MouseMove(object e, MouseEventArgs m)
		{
			Window_MouseMove(e, m);
		}

		private void TitleBar_MouseUp(object e, MouseEventArgs m)
		{
			EndMove();
		}

		private void BottomLeftCorner_MouseDown(object e, MouseEventArgs m)
		{
			_isResizingBottomLeft = true;
			_resizeStartPoint = m.Location;
		}

		private void BottomLeftCorner_MouseMove(object e, MouseEventArgs m)
		{
			if (_isResizingBottomLeft)
			{
				base.Width -= m.X - _resizeStartPoint.X;
				// Written as the negative of (start - current), this grows the height by the
				// downward offset, as in the bottom-edge case, while the left edge follows the
				// cursor.
				base.Height -= _resizeStartPoint.Y - m.Y;
				base.Location = new Point(base.Location.X - _resizeStartPoint.X + m.X, base.Location.Y);
				Update();
			}
		}

		private void BottomLeftCorner_MouseUp(object e, MouseEventArgs m)
		{
			_isResizingBottomLeft = false;
		}

		private void BtnMinimize_Click(object e, EventArgs m)
		{
			base.WindowState = FormWindowState.Minimized;
		}

		private void BtnClose_Click(object e, EventArgs m)
		{
			Close();
		}

		/// <summary>
		/// Finds which screen the cursor is on and toggles between those working-area bounds and
		/// the saved bounds; the icons swap to match.
		/// </summary>
		private void BtnMaximize_Click(object e, EventArgs m)
		{
			List<Size> allScreenSizes = new List<Size>();
			List<int> screenMaxXPoints = new List<int>();
			int num = -1;
			int currentScreenIndex = -1;
			Screen[] allScreens = Screen.AllScreens;
			foreach (Screen screen in allScreens)
			{
				allScreenSizes.Add(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));
				int x = 0;
				// Each boundary after the first adds the previous boundary to this screen's Left.
				// For working areas (Left 0, Width 1920) and (Left 1920, Width 1280), the
				// boundaries are 1920 and 3840+1280+1920 = 7040.
				if (num >= 0)
				{
					x = screenMaxXPoints[num] + screen.WorkingArea.Left;
				}
				num++;
				screenMaxXPoints.Add(x + screen.WorkingArea.Width + screen.WorkingArea.Left);
			}
			base.ShowInTaskbar = true;
			// The loop counts down, so the last match is the lowest screen whose boundary lies
			// past the cursor. With the boundaries above, X=2500 picks screen 1 and X=500 picks
			// screen 0.
			for (int i = allScreenSizes.Count - 1; i >= 0; i--)
			{
				if (Cursor.Position.X < screenMaxXPoints[i])
				{
					currentScreenIndex = i;
				}
			}
			if (_isMaximized)
			{
				base.Left = _restoreLocation.X;
				base.Top = _restoreLocation.Y;
				base.Width = _restoreSize.Width;
				base.Height = _restoreSize.Height;
				_isMaximized = false;
				btnMaximize.Appearance.Image = Resources.ImageResources.top_main_window_btn_icon_normal;
				btnMaximize.AppearanceHovered.Image = Resources.ImageResources.top_main_window_btn_icon_over;
				btnMaximize.AppearancePressed.Image = Resources.ImageResources.top_main_window_btn_icon_select;
			}
			else
			{
				// Saves the current bounds before overwriting them, so the next toggle can return
				// the window to this size and place.
				_restoreLocation = new Point(base.Left, base.Top);
				_restoreSize = new Size(base.Width, base.Height);
				base.Left = Screen.AllScreens[currentScreenIndex].WorkingArea.Left;
				base.Top = Screen.AllScreens[currentScreenIndex].WorkingArea.Top;
				base.Width = allScreenSizes[currentScreenIndex].Width;
				base.Height = allScreenSizes[currentScreenIndex].Height;
				btnMaximize.Appearance.Image = Resources.ImageResources.top_main_window_btn_min_icon_normal;
				btnMaximize.AppearanceHovered.Image = Resources.ImageResources.top_main_window_btn_min_icon_over;
				btnMaximize.AppearancePressed.Image = Resources.ImageResources.top_main_window_btn_min_icon_select;
				_isMaximized = true;
			}
		}

		private void FrmEntityEdit_Activated(object e, EventArgs m)
		{
		}

		private void KeyboardHook_KeyDown(KeyboardHook.VKeys e)
		{
		}

		private void KeyboardHook_KeyUp(KeyboardHook.VKeys e)
		{
		}

		private void FrmEntityEdit_Deactivate(object e, EventArgs m)
		{
		}

		/// <summary>
		/// Keeps the passed entity in _entity and fills the three text boxes from it. The grid then
		/// gets the database type and canvas before it loads the entity.
		/// </summary>
		internal void LoadEntity(ref Entity e)
		{
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5927));
			_entity = e;
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5958));
			txtName.Text = _entity.Name;
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(5989));
			txtDescription.Text = _entity.Description;
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6020));
			txtColumnPrefix.Text = _entity.ColumnFirstString;
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6051));
			ucEntity.SetDBType(_databaseType);
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6082));
			ucEntity.setSpeedCanvas(_canvas);
			ucEntity.ReloadEntity(ref _entity);
			SpeedCsl.WriteLine(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6113));
		}

		/// <summary>
		/// Loads the data-type list for the four known database kinds; any other value keeps the
		/// previous list. The combo box is rebuilt in every case.
		/// </summary>
		internal void SetDatabaseType(DatabaseType e)
		{
			_databaseType = e;
			switch (_databaseType)
			{
			case DatabaseType.Oracle8i:
				_dataTypes = DataTypeList.Oracle8DataTypes();
				break;
			case DatabaseType.Oracle9i10g11g:
				_dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
				break;
			case DatabaseType.MSSQL:
				_dataTypes = DataTypeList.GetMSSQLDataTypes();
				break;
			case DatabaseType.MySQL:
				_dataTypes = DataTypeList.GetMySQLDataTypes();
				break;
			}
			FillDataTypeCombo();
		}

		/// <summary>
		/// Ends the grid's edit mode and moves focus to txtName before setting the flag.
		/// AddHistoryOnEdit needs SetCanvas to have been called first. Saving does not call
		/// BuildEntity.
		/// </summary>
		private void BtnSave_Click(object e, EventArgs m)
		{
			ucEntity.clearEditMode();
			txtName.Focus();
			SaveChanged = true;
			_canvas.AddHistoryOnEdit();
			Close();
		}

		/// <summary>
		/// Copies the text boxes and the grid's normalized columns into the stored entity and
		/// returns it. The old column list is cleared in place before being replaced, so any other
		/// holder of that list sees it empty.
		/// </summary>
		internal Entity BuildEntity()
		{
			_entity.ColumnFirstString = txtColumnPrefix.Text;
			_entity.Name = txtName.Text;
			_entity.Description = txtDescription.Text;
			_entity.ColumnList.Clear();
			_entity.ColumnList = ucEntity.getTableNormalizedColumns();
			return _entity;
		}

		private void BtnCancel_Click(object e, EventArgs m)
		{
			SaveChanged = false;
			Close();
		}

		private void TxtColumnPrefix_KeyUp(object e, KeyEventArgs m)
		{
			// Runs on every key release, so the grid renames its columns while the prefix is being
			// typed.
			ucEntity.ChangeColumnNameBy(txtColumnPrefix.Text);
		}

		private void BtnRefreshDataTypes_Click(object e, EventArgs m)
		{
			FillDataTypeCombo();
		}

		/// <summary>
		/// Always begins with one fixed entry at index 0, which is also selected afterwards. Each
		/// useful type is shown as its name, a separator and its text; if building that string
		/// throws, only the text is added.
		/// </summary>
		private void FillDataTypeCombo()
		{
			cboDataType.Properties.Items.Clear();
			cboDataType.Properties.Items.Add(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6144));
			foreach (usefulDataType item in _usefulDataTypes)
			{
				try
				{
					cboDataType.Properties.Items.Add(item.Name + Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3394) + item.Text);
				}
				catch
				{
					cboDataType.Properties.Items.Add(item.Text);
				}
			}
			cboDataType.SelectedIndex = 0;
		}

		private void CboDataType_SelectedIndexChanged(object e, EventArgs m)
		{
			try
			{
				// Only the text before the first ':' is matched against the useful type names. If
				// no name matches, First throws and the empty catch ignores the selection.
				string[] originDataType = cboDataType.Text.Split(':');
				usefulDataType selectedUseful = _usefulDataTypes.Where(new Func<usefulDataType, bool>(MatchesName)).First();
				ucEntity.UpdateDataTypeByUserDataType(selectedUseful);
				// Setting index 0 raises this handler again. That entry goes through the same
				// lookup, and any exception it causes is swallowed.
				cboDataType.SelectedIndex = 0;

				bool MatchesName(usefulDataType z)
				{
					return z.Name == originDataType[0];
				}
			}
			catch
			{
			}
		}

		private void TitleBar_MouseDoubleClick(object e, MouseEventArgs m)
		{
			BtnMaximize_Click(null, null);
		}

		internal void SetCanvas(SpeedCanvas e)
		{
			_canvas = e;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the frameless layout. Five-pixel edge and corner panels are wired to the resize
		/// handlers, and the title bar and entity info panel are wired to moving. The WPF grid sits
		/// inside elementHost, and the tab pane is hidden.
		/// </summary>
		private void InitializeComponent()
		{
			pnlEntityInfo = new PanelControl();
			txtDescription = new TextEdit();
			lblDescription = new LabelControl();
			txtName = new TextEdit();
			lblName = new LabelControl();
			pnlButtons = new PanelControl();
			btnCancel = new SimpleButton();
			btnSave = new SimpleButton();
			tabPane = new TabPane();
			tabPageColumns = new TabNavigationPage();
			tabPageIndexes = new TabNavigationPage();
			pnlColumnTools = new PanelControl();
			btnRefreshDataTypes = new SimpleButton();
			cboDataType = new ComboBoxEdit();
			lblDataType = new LabelControl();
			lblSpacer = new Label();
			txtColumnPrefix = new TextEdit();
			lblColumnPrefix = new LabelControl();
			pnlTopBorder = new Panel();
			pnlTopRightCorner = new Panel();
			pnlTopLeftCorner = new Panel();
			pnlBottomBorder = new Panel();
			pnlBottomRightCorner = new Panel();
			pnlBottomLeftCorner = new Panel();
			pnlLeftBorder = new Panel();
			pnlRightBorder = new Panel();
			pnlTitleBar = new Panel();
			pnlWindowButtons = new Panel();
			btnMinimize = new SimpleButton();
			btnMaximize = new SimpleButton();
			btnClose = new SimpleButton();
			pnlTitleSpacer = new Panel();
			picLogo = new PictureBox();
			pnlContent = new Panel();
			pnlEditor = new Panel();
			elementHost = new ElementHost();
			ucEntity = new ucEntityForWindow();
			((ISupportInitialize)pnlEntityInfo).BeginInit();
			pnlEntityInfo.SuspendLayout();
			((ISupportInitialize)txtDescription.Properties).BeginInit();
			((ISupportInitialize)txtName.Properties).BeginInit();
			((ISupportInitialize)pnlButtons).BeginInit();
			pnlButtons.SuspendLayout();
			((ISupportInitialize)tabPane).BeginInit();
			tabPane.SuspendLayout();
			((ISupportInitialize)pnlColumnTools).BeginInit();
			pnlColumnTools.SuspendLayout();
			((ISupportInitialize)cboDataType.Properties).BeginInit();
			((ISupportInitialize)txtColumnPrefix.Properties).BeginInit();
			pnlTopBorder.SuspendLayout();
			pnlBottomBorder.SuspendLayout();
			pnlTitleBar.SuspendLayout();
			pnlWindowButtons.SuspendLayout();
			((ISupportInitialize)picLogo).BeginInit();
			pnlContent.SuspendLayout();
			pnlEditor.SuspendLayout();
			SuspendLayout();
			pnlEntityInfo.BorderStyle = BorderStyles.NoBorder;
			pnlEntityInfo.Controls.Add(txtDescription);
			pnlEntityInfo.Controls.Add(lblDescription);
			pnlEntityInfo.Controls.Add(txtName);
			pnlEntityInfo.Controls.Add(lblName);
			pnlEntityInfo.Dock = DockStyle.Top;
			pnlEntityInfo.Location = new Point(0, 0);
			pnlEntityInfo.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6179);
			pnlEntityInfo.Padding = new Padding(10, 13, 10, 13);
			pnlEntityInfo.Size = new Size(1271, 46);
			pnlEntityInfo.TabIndex = 2;
			pnlEntityInfo.MouseDown += TitleBar_MouseDown;
			pnlEntityInfo.MouseMove += TitleBar_MouseMove;
			pnlEntityInfo.MouseUp += TitleBar_MouseUp;
			txtDescription.Dock = DockStyle.Left;
			txtDescription.ImeMode = ImeMode.Alpha;
			txtDescription.Location = new Point(509, 13);
			txtDescription.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6200);
			txtDescription.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtDescription.Properties.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtDescription.Properties.Appearance.Options.UseBackColor = true;
			txtDescription.Properties.Appearance.Options.UseFont = true;
			txtDescription.Properties.BorderStyle = BorderStyles.NoBorder;
			txtDescription.Size = new Size(297, 20);
			txtDescription.TabIndex = 1;
			lblDescription.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblDescription.Appearance.ForeColor = Color.Silver;
			lblDescription.Appearance.Options.UseFont = true;
			lblDescription.Appearance.Options.UseForeColor = true;
			lblDescription.Appearance.Options.UseTextOptions = true;
			lblDescription.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblDescription.AutoSizeMode = LabelAutoSizeMode.None;
			lblDescription.Dock = DockStyle.Left;
			lblDescription.Location = new Point(393, 13);
			lblDescription.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6229);
			lblDescription.Padding = new Padding(10, 0, 10, 0);
			lblDescription.Size = new Size(116, 20);
			lblDescription.TabIndex = 4;
			lblDescription.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6258);
			txtName.Dock = DockStyle.Left;
			txtName.ImeMode = ImeMode.Alpha;
			txtName.Location = new Point(119, 13);
			txtName.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6287);
			txtName.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtName.Properties.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtName.Properties.Appearance.Options.UseBackColor = true;
			txtName.Properties.Appearance.Options.UseFont = true;
			txtName.Properties.BorderStyle = BorderStyles.NoBorder;
			txtName.Size = new Size(274, 20);
			txtName.TabIndex = 0;
			lblName.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblName.Appearance.ForeColor = Color.Silver;
			lblName.Appearance.Options.UseFont = true;
			lblName.Appearance.Options.UseForeColor = true;
			lblName.Appearance.Options.UseTextOptions = true;
			lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblName.AutoSizeMode = LabelAutoSizeMode.None;
			lblName.Dock = DockStyle.Left;
			lblName.Location = new Point(10, 13);
			lblName.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6314);
			lblName.Padding = new Padding(10, 0, 10, 0);
			lblName.Size = new Size(109, 20);
			lblName.TabIndex = 2;
			lblName.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6341);
			pnlButtons.Appearance.BackColor = Color.FromArgb(40, 48, 55);
			pnlButtons.Appearance.BackColor2 = Color.FromArgb(40, 48, 55);
			pnlButtons.Appearance.Options.UseBackColor = true;
			pnlButtons.BorderStyle = BorderStyles.NoBorder;
			pnlButtons.Controls.Add(btnCancel);
			pnlButtons.Controls.Add(btnSave);
			pnlButtons.Dock = DockStyle.Bottom;
			pnlButtons.Location = new Point(0, 688);
			pnlButtons.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(2286);
			pnlButtons.Size = new Size(1271, 87);
			pnlButtons.TabIndex = 3;
			btnCancel.Location = new Point(632, 24);
			btnCancel.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6368);
			btnCancel.Size = new Size(138, 33);
			btnCancel.TabIndex = 1;
			btnCancel.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6387);
			btnCancel.Click += BtnCancel_Click;
			btnSave.Location = new Point(479, 24);
			btnSave.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(2371);
			btnSave.Size = new Size(138, 33);
			btnSave.TabIndex = 0;
			btnSave.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6416);
			btnSave.Click += BtnSave_Click;
			tabPane.Appearance.BackColor = Color.FromArgb(40, 48, 55);
			tabPane.Appearance.BackColor2 = Color.FromArgb(40, 48, 55);
			tabPane.Appearance.Options.UseBackColor = true;
			tabPane.Controls.Add(tabPageColumns);
			tabPane.Controls.Add(tabPageIndexes);
			tabPane.Location = new Point(327, 87);
			tabPane.LookAndFeel.SkinName = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6441);
			tabPane.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3504);
			tabPane.Pages.AddRange(new NavigationPageBase[] { tabPageColumns, tabPageIndexes });
			tabPane.RegularSize = new Size(1271, 640);
			tabPane.SelectedPage = tabPageColumns;
			tabPane.Size = new Size(1271, 640);
			tabPane.TabIndex = 4;
			tabPane.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3504);
			tabPane.Visible = false;
			tabPageColumns.Caption = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6484);
			tabPageColumns.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3556);
			tabPageColumns.Size = new Size(1253, 594);
			tabPageIndexes.Caption = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6525);
			tabPageIndexes.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(3878);
			tabPageIndexes.Size = new Size(1251, 590);
			pnlColumnTools.Appearance.BackColor = Color.FromArgb(40, 48, 55);
			pnlColumnTools.Appearance.Options.UseBackColor = true;
			pnlColumnTools.BorderStyle = BorderStyles.NoBorder;
			pnlColumnTools.Controls.Add(btnRefreshDataTypes);
			pnlColumnTools.Controls.Add(cboDataType);
			pnlColumnTools.Controls.Add(lblDataType);
			pnlColumnTools.Controls.Add(lblSpacer);
			pnlColumnTools.Controls.Add(txtColumnPrefix);
			pnlColumnTools.Controls.Add(lblColumnPrefix);
			pnlColumnTools.Dock = DockStyle.Top;
			pnlColumnTools.Location = new Point(0, 0);
			pnlColumnTools.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6568);
			pnlColumnTools.Padding = new Padding(8, 10, 8, 10);
			pnlColumnTools.Size = new Size(1271, 40);
			pnlColumnTools.TabIndex = 1;
			btnRefreshDataTypes.Appearance.Image = Resources.ImageResources.sub_edit_normal;
			btnRefreshDataTypes.Appearance.Options.UseImage = true;
			btnRefreshDataTypes.AppearanceHovered.Image = Resources.ImageResources.sub_edit_over;
			btnRefreshDataTypes.AppearanceHovered.Options.UseImage = true;
			btnRefreshDataTypes.AppearancePressed.Image = Resources.ImageResources.sub_edit_select;
			btnRefreshDataTypes.AppearancePressed.Options.UseImage = true;
			btnRefreshDataTypes.ButtonStyle = BorderStyles.NoBorder;
			btnRefreshDataTypes.Location = new Point(862, 4);
			btnRefreshDataTypes.LookAndFeel.SkinName = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6601);
			btnRefreshDataTypes.LookAndFeel.UseDefaultLookAndFeel = false;
			btnRefreshDataTypes.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6648);
			btnRefreshDataTypes.Size = new Size(26, 28);
			btnRefreshDataTypes.TabIndex = 9;
			btnRefreshDataTypes.Click += BtnRefreshDataTypes_Click;
			cboDataType.ImeMode = ImeMode.Alpha;
			cboDataType.Location = new Point(621, 8);
			cboDataType.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6685);
			cboDataType.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			cboDataType.Properties.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cboDataType.Properties.Appearance.Options.UseBackColor = true;
			cboDataType.Properties.Appearance.Options.UseFont = true;
			cboDataType.Properties.BorderStyle = BorderStyles.NoBorder;
			cboDataType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cboDataType.Size = new Size(241, 20);
			cboDataType.TabIndex = 8;
			cboDataType.SelectedIndexChanged += CboDataType_SelectedIndexChanged;
			lblDataType.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblDataType.Appearance.ForeColor = Color.Silver;
			lblDataType.Appearance.Image = Resources.ImageResources.sub_all_change_select;
			lblDataType.Appearance.ImageAlign = ContentAlignment.MiddleLeft;
			lblDataType.Appearance.Options.UseFont = true;
			lblDataType.Appearance.Options.UseForeColor = true;
			lblDataType.Appearance.Options.UseImage = true;
			lblDataType.Appearance.Options.UseImageAlign = true;
			lblDataType.Appearance.Options.UseTextOptions = true;
			lblDataType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblDataType.AutoSizeMode = LabelAutoSizeMode.None;
			lblDataType.Location = new Point(421, 4);
			lblDataType.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6718);
			lblDataType.Padding = new Padding(0, 0, 5, 0);
			lblDataType.Size = new Size(196, 28);
			lblDataType.TabIndex = 7;
			lblDataType.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6763);
			lblSpacer.AutoSize = true;
			lblSpacer.Location = new Point(1332, 16);
			lblSpacer.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6812);
			lblSpacer.Size = new Size(38, 14);
			lblSpacer.TabIndex = 6;
			lblSpacer.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6835);
			txtColumnPrefix.ImeMode = ImeMode.Alpha;
			txtColumnPrefix.Location = new Point(177, 8);
			txtColumnPrefix.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6848);
			txtColumnPrefix.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtColumnPrefix.Properties.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtColumnPrefix.Properties.Appearance.Options.UseBackColor = true;
			txtColumnPrefix.Properties.Appearance.Options.UseFont = true;
			txtColumnPrefix.Properties.BorderStyle = BorderStyles.NoBorder;
			txtColumnPrefix.Size = new Size(216, 20);
			txtColumnPrefix.TabIndex = 1;
			txtColumnPrefix.KeyUp += TxtColumnPrefix_KeyUp;
			lblColumnPrefix.Appearance.Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblColumnPrefix.Appearance.ForeColor = Color.Silver;
			lblColumnPrefix.Appearance.Options.UseFont = true;
			lblColumnPrefix.Appearance.Options.UseForeColor = true;
			lblColumnPrefix.Appearance.Options.UseTextOptions = true;
			lblColumnPrefix.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblColumnPrefix.AutoSizeMode = LabelAutoSizeMode.None;
			lblColumnPrefix.Location = new Point(8, 4);
			lblColumnPrefix.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6891);
			lblColumnPrefix.Padding = new Padding(0, 0, 5, 0);
			lblColumnPrefix.Size = new Size(169, 28);
			lblColumnPrefix.TabIndex = 4;
			lblColumnPrefix.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6932);
			pnlTopBorder.Controls.Add(pnlTopRightCorner);
			pnlTopBorder.Controls.Add(pnlTopLeftCorner);
			pnlTopBorder.Cursor = Cursors.SizeNS;
			pnlTopBorder.Dock = DockStyle.Top;
			pnlTopBorder.Location = new Point(0, 0);
			pnlTopBorder.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(739);
			pnlTopBorder.Size = new Size(1281, 5);
			pnlTopBorder.TabIndex = 5;
			pnlTopBorder.MouseDown += TopBorder_MouseDown;
			pnlTopBorder.MouseMove += TopBorder_MouseMove;
			pnlTopBorder.MouseUp += TopBorder_MouseUp;
			pnlTopRightCorner.Cursor = Cursors.SizeNESW;
			pnlTopRightCorner.Dock = DockStyle.Right;
			pnlTopRightCorner.Location = new Point(1276, 0);
			pnlTopRightCorner.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(758);
			pnlTopRightCorner.Size = new Size(5, 5);
			pnlTopRightCorner.TabIndex = 1;
			pnlTopRightCorner.MouseDown += TopRightCorner_MouseDown;
			pnlTopRightCorner.MouseMove += TopRightCorner_MouseMove;
			pnlTopRightCorner.MouseUp += TopRightCorner_MouseUp;
			pnlTopLeftCorner.Cursor = Cursors.SizeNWSE;
			pnlTopLeftCorner.Dock = DockStyle.Left;
			pnlTopLeftCorner.Location = new Point(0, 0);
			pnlTopLeftCorner.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(801);
			pnlTopLeftCorner.Size = new Size(5, 5);
			pnlTopLeftCorner.TabIndex = 0;
			pnlTopLeftCorner.MouseDown += TopLeftCorner_MouseDown;
			pnlTopLeftCorner.MouseMove += TopLeftCorner_MouseMove;
			pnlTopLeftCorner.MouseUp += TopLeftCorner_MouseUp;
			pnlBottomBorder.BackColor = Color.FromArgb(40, 48, 55);
			pnlBottomBorder.Controls.Add(pnlBottomRightCorner);
			pnlBottomBorder.Controls.Add(pnlBottomLeftCorner);
			pnlBottomBorder.Cursor = Cursors.SizeNS;
			pnlBottomBorder.Dock = DockStyle.Bottom;
			pnlBottomBorder.Location = new Point(0, 807);
			pnlBottomBorder.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(842);
			pnlBottomBorder.Size = new Size(1281, 5);
			pnlBottomBorder.TabIndex = 6;
			pnlBottomBorder.MouseDown += BottomBorder_MouseDown;
			pnlBottomBorder.MouseMove += BottomBorder_MouseMove;
			pnlBottomBorder.MouseUp += BottomBorder_MouseUp;
			pnlBottomRightCorner.Cursor = Cursors.SizeNWSE;
			pnlBottomRightCorner.Dock = DockStyle.Right;
			pnlBottomRightCorner.Location = new Point(1276, 0);
			pnlBottomRightCorner.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(867);
			pnlBottomRightCorner.Size = new Size(5, 5);
			pnlBottomRightCorner.TabIndex = 1;
			pnlBottomRightCorner.MouseDown += BottomRightCorner_MouseDown;
			pnlBottomRightCorner.MouseMove += BottomRightCorner_MouseMove;
			pnlBottomRightCorner.MouseUp += BottomRightCorner_MouseUp;
			pnlBottomLeftCorner.Cursor = Cursors.SizeNESW;
			pnlBottomLeftCorner.Dock = DockStyle.Left;
			pnlBottomLeftCorner.Location = new Point(0, 0);
			pnlBottomLeftCorner.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(916);
			pnlBottomLeftCorner.Size = new Size(5, 5);
			pnlBottomLeftCorner.TabIndex = 0;
			pnlBottomLeftCorner.MouseDown += BottomLeftCorner_MouseDown;
			pnlBottomLeftCorner.MouseMove += BottomLeftCorner_MouseMove;
			pnlBottomLeftCorner.MouseUp += BottomLeftCorner_MouseUp;
			pnlLeftBorder.Cursor = Cursors.SizeWE;
			pnlLeftBorder.Dock = DockStyle.Left;
			pnlLeftBorder.Location = new Point(0, 5);
			pnlLeftBorder.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(963);
			pnlLeftBorder.Size = new Size(5, 802);
			pnlLeftBorder.TabIndex = 7;
			pnlLeftBorder.MouseDown += LeftBorder_MouseDown;
			pnlLeftBorder.MouseMove += LeftBorder_MouseMove;
			pnlLeftBorder.MouseUp += LeftBorder_MouseUp;
			pnlRightBorder.Cursor = Cursors.SizeWE;
			pnlRightBorder.Dock = DockStyle.Right;
			pnlRightBorder.Location = new Point(1276, 5);
			pnlRightBorder.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(984);
			pnlRightBorder.Size = new Size(5, 802);
			pnlRightBorder.TabIndex = 8;
			pnlRightBorder.MouseDown += RightBorder_MouseDown;
			pnlRightBorder.MouseMove += RightBorder_MouseMove;
			pnlRightBorder.MouseUp += RightBorder_MouseUp;
			pnlTitleBar.Controls.Add(pnlWindowButtons);
			pnlTitleBar.Controls.Add(pnlTitleSpacer);
			pnlTitleBar.Controls.Add(picLogo);
			pnlTitleBar.Dock = DockStyle.Top;
			pnlTitleBar.Location = new Point(5, 5);
			pnlTitleBar.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1007);
			pnlTitleBar.Size = new Size(1271, 27);
			pnlTitleBar.TabIndex = 9;
			pnlTitleBar.MouseDoubleClick += TitleBar_MouseDoubleClick;
			pnlTitleBar.MouseDown += TitleBar_MouseDown;
			pnlTitleBar.MouseMove += TitleBar_MouseMove;
			pnlTitleBar.MouseUp += TitleBar_MouseUp;
			pnlWindowButtons.Controls.Add(btnMinimize);
			pnlWindowButtons.Controls.Add(btnMaximize);
			pnlWindowButtons.Controls.Add(btnClose);
			pnlWindowButtons.Dock = DockStyle.Right;
			pnlWindowButtons.Location = new Point(1058, 0);
			pnlWindowButtons.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1028);
			pnlWindowButtons.Size = new Size(213, 27);
			pnlWindowButtons.TabIndex = 6;
			btnMinimize.AllowFocus = false;
			btnMinimize.Appearance.Image = Resources.ImageResources.top_main_reduction_btn_icon_normal;
			btnMinimize.Appearance.Options.UseImage = true;
			btnMinimize.AppearanceHovered.Image = Resources.ImageResources.top_main_reduction_btn_icon_over;
			btnMinimize.AppearanceHovered.Options.UseImage = true;
			btnMinimize.AppearancePressed.Image = Resources.ImageResources.top_main_reduction_btn_icon_select;
			btnMinimize.AppearancePressed.Options.UseImage = true;
			btnMinimize.ButtonStyle = BorderStyles.NoBorder;
			btnMinimize.Dock = DockStyle.Right;
			btnMinimize.Location = new Point(129, 0);
			btnMinimize.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1067);
			btnMinimize.Size = new Size(28, 27);
			btnMinimize.TabIndex = 2;
			btnMinimize.Click += BtnMinimize_Click;
			btnMaximize.AllowFocus = false;
			btnMaximize.Appearance.Image = Resources.ImageResources.top_main_window_btn_icon_normal;
			btnMaximize.Appearance.Options.UseImage = true;
			btnMaximize.AppearanceHovered.Image = Resources.ImageResources.top_main_window_btn_icon_over;
			btnMaximize.AppearanceHovered.Options.UseImage = true;
			btnMaximize.AppearancePressed.Image = Resources.ImageResources.top_main_window_btn_icon_select;
			btnMaximize.AppearancePressed.Options.UseImage = true;
			btnMaximize.ButtonStyle = BorderStyles.NoBorder;
			btnMaximize.Dock = DockStyle.Right;
			btnMaximize.Location = new Point(157, 0);
			btnMaximize.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1080);
			btnMaximize.Size = new Size(28, 27);
			btnMaximize.TabIndex = 1;
			btnMaximize.Click += BtnMaximize_Click;
			btnClose.AllowFocus = false;
			btnClose.Appearance.Image = Resources.ImageResources.top_main_close_btn_icon_normal;
			btnClose.Appearance.Options.UseImage = true;
			btnClose.AppearanceHovered.Image = Resources.ImageResources.top_main_close_btn_icon_over;
			btnClose.AppearanceHovered.Options.UseImage = true;
			btnClose.AppearancePressed.Image = Resources.ImageResources.top_main_close_btn_icon_select;
			btnClose.AppearancePressed.Options.UseImage = true;
			btnClose.ButtonStyle = BorderStyles.NoBorder;
			btnClose.Dock = DockStyle.Right;
			btnClose.Location = new Point(185, 0);
			btnClose.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1093);
			btnClose.Size = new Size(28, 27);
			btnClose.TabIndex = 0;
			btnClose.Click += BtnClose_Click;
			pnlTitleSpacer.Dock = DockStyle.Left;
			pnlTitleSpacer.Location = new Point(119, 0);
			pnlTitleSpacer.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1110);
			pnlTitleSpacer.Size = new Size(41, 27);
			pnlTitleSpacer.TabIndex = 1;
			picLogo.Dock = DockStyle.Left;
			picLogo.Image = Resources.ImageResources.top_main_logo_btn_icon_normal;
			picLogo.Location = new Point(0, 0);
			picLogo.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1141);
			picLogo.Size = new Size(119, 27);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabIndex = 0;
			picLogo.TabStop = false;
			pnlContent.Controls.Add(pnlEditor);
			pnlContent.Controls.Add(pnlEntityInfo);
			pnlContent.Controls.Add(pnlButtons);
			pnlContent.Dock = DockStyle.Fill;
			pnlContent.Location = new Point(5, 32);
			pnlContent.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1232);
			pnlContent.Size = new Size(1271, 775);
			pnlContent.TabIndex = 10;
			pnlEditor.Controls.Add(elementHost);
			pnlEditor.Controls.Add(tabPane);
			pnlEditor.Controls.Add(pnlColumnTools);
			pnlEditor.Dock = DockStyle.Fill;
			pnlEditor.Location = new Point(0, 46);
			pnlEditor.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1807);
			pnlEditor.Size = new Size(1271, 642);
			pnlEditor.TabIndex = 5;
			elementHost.Dock = DockStyle.Fill;
			elementHost.Location = new Point(0, 40);
			elementHost.Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6977);
			elementHost.Size = new Size(1271, 602);
			elementHost.TabIndex = 2;
			elementHost.Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(6977);
			elementHost.Child = ucEntity;
			Appearance.BackColor = Color.FromArgb(40, 48, 55);
			Appearance.Options.UseBackColor = true;
			Appearance.Options.UseFont = true;
			AutoScaleDimensions = new SizeF(7f, 15f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1281, 812);
			Controls.Add(pnlContent);
			Controls.Add(pnlTitleBar);
			Controls.Add(pnlRightBorder);
			Controls.Add(pnlLeftBorder);
			Controls.Add(pnlBottomBorder);
			Controls.Add(pnlTopBorder);
			DoubleBuffered = true;
			Font = new Font(Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(1169), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			FormBorderEffect = FormBorderEffect.Shadow;
			FormBorderStyle = FormBorderStyle.None;
			Name = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(7002);
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = Resources.StringTable.cc57b2cecc8aefb403c90d4a5377d4699(7029);
			Activated += FrmEntityEdit_Activated;
			Deactivate += FrmEntityEdit_Deactivate;
			Load += FrmEntityEdit_Load;
			((ISupportInitialize)pnlEntityInfo).EndInit();
			pnlEntityInfo.ResumeLayout(false);
			((ISupportInitialize)txtDescription.Properties).EndInit();
			((ISupportInitialize)txtName.Properties).EndInit();
			((ISupportInitialize)pnlButtons).EndInit();
			pnlButtons.ResumeLayout(false);
			((ISupportInitialize)tabPane).EndInit();
			tabPane.ResumeLayout(false);
			((ISupportInitialize)pnlColumnTools).EndInit();
			pnlColumnTools.ResumeLayout(false);
			pnlColumnTools.PerformLayout();
			((ISupportInitialize)cboDataType.Properties).EndInit();
			((ISupportInitialize)txtColumnPrefix.Properties).EndInit();
			pnlTopBorder.ResumeLayout(false);
			pnlBottomBorder.ResumeLayout(false);
			pnlTitleBar.ResumeLayout(false);
			pnlWindowButtons.ResumeLayout(false);
			((ISupportInitialize)picLogo).EndInit();
			pnlContent.ResumeLayout(false);
			pnlEditor.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
