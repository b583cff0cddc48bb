/*
 * Implements a form that moves and resizes itself through its own mouse handlers, and whose
 * control captions can be replaced from an XML language file. Each edge or corner resize is a
 * Begin/Resize/End trio of handlers that share dragStartPoint and one flag per edge, so each trio
 * relies on being wired to the mouse-down, mouse-move and mouse-up events of one panel. Window
 * dragging spreads its state (isDraggingWindow, isDragRestorePending, the offsets and
 * windowLeftBeforeDrag) across BeginWindowDrag, FinishWindowDrag, MoveWindow and ResetDragState.
 * The constructor builds the controls and then applies the language settings.
 */
using App.Images;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using SpeedERD;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using YellowLib;
using YellowUI;

namespace YellowUI
{
	public partial class frmOftenUsedDataTypes : XtraForm
	{
		/// <summary>
		/// Mouse-down position shared by every resize trio and by window dragging. Resize handlers
		/// store it in the coordinates of the panel under the mouse, while BeginWindowDrag stores a
		/// screen position.
		/// </summary>
		private Point dragStartPoint;

		private bool resizingRight = false;

		private bool resizingBottomRight = false;

		private bool resizingBottom;

		private bool resizingTop = false;

		private ucProject currentProject;

		private bool resizingTopRight = false;

		private bool resizingTopLeft = false;

		private bool resizingLeft = false;

		private bool isDraggingWindow;

		/// <summary>
		/// Horizontal distance in screen pixels from the form's left edge to the cursor at drag
		/// start.
		/// </summary>
		private int dragOffsetX;

		private int dragOffsetY;

		private int windowLeftBeforeDrag;

		private int moveDeltaX;

		/// <summary>
		/// Width of the form to the right of the grab point at drag start. It is only written to
		/// the log.
		/// </summary>
		private int dragRightGap;

		private bool resizingBottomLeft = false;

		private Point savedLocation;

		private Size restoredSize;

		private bool isMaximizedState = false;

		private FrmEntityEdit entityEditForm;

		private Hashtable cache;

		private XmlDocument settingsDocument = new XmlDocument();

		private string settingsFilePath = Application.StartupPath + StringTable.Get(3435);

		/// <summary>
		/// True between drags, so only the first move of a drag can restore a maximized window to
		/// restoredSize.
		/// </summary>
		private bool isDragRestorePending = true;

		private List<global::screenArea> screenAreas = new List<global::screenArea>();

		private string dataFilePath = Application.StartupPath + StringTable.Get(3510);

		private string logFilePath = Application.StartupPath + StringTable.Get(3541);

		private string templateFilePath = Application.StartupPath + StringTable.Get(3578);

		private string backupFilePath = Application.StartupPath + StringTable.Get(3605);

		private IContainer components;

		private LabelControl captionLabel;

		private GridControl dataGrid;

		private GridView gridView;

		private GridColumn firstGridColumn;

		private GridColumn secondGridColumn;

		private Panel headerPanel;

		private Panel footerPanel;

		private Panel leftBorderPanel;

		private Panel rightBorderPanel;

		private Panel topBorderPanel;

		private Panel bottomBorderPanel;

		private Panel topLeftCornerPanel;

		private Panel topRightCornerPanel;

		private Panel bottomLeftCornerPanel;

		private Panel bottomRightCornerPanel;

		private SimpleButton closeButton;

		private SimpleButton maximizeButton;

		private SimpleButton minimizeButton;

		private Panel titleBarPanel;

		private PictureBox logoPictureBox;

		private Panel contentPanel;

		private Panel sidebarPanel;

		private Panel toolbarPanel;

		private Panel statusBarPanel;

		private Panel separatorPanel;

		private Panel shadowPanel;

		private SimpleButton saveButton;

		private SimpleButton btnDelete;

		private SimpleButton btnEdit;

		private SimpleButton btnNew;

		private LabelControl nameLabel;

		private CheckEdit activeCheckBox;

		private LabelControl descriptionLabel;

		private LabelControl codeLabel;

		private TextEdit nameTextBox;

		private CheckEdit chkIdentity;

		private LabelControl typeLabel;

		private RadioGroup typeRadioGroup;

		private TextEdit lengthTextBox;

		private TextEdit scaleTextBox;

		private LabelControl nullableLabel;

		private TextEdit defaultValueTextBox;

		private LabelControl commentLabel;

		private TextEdit aliasTextBox;

		private LabelControl categoryLabel;

		private ComboBoxEdit categoryComboBox;

		private LabelControl groupLabel;

		private Panel gridPanel;

		private GridColumn thirdGridColumn;

		private TextEdit remarkTextBox;

		private TextEdit numberEdit;

		private LabelControl sampleLabel;

		private PictureEdit iconPictureEdit;

		private CheckEdit chkIsDefault;

		private LabelControl visibleLabel;

		private TextEdit orderTextBox;

		private Panel detailPanel;

		private LabelControl detailLabel;

		public DatabaseType _dbType = DatabaseType.MySQL;

		private List<usefulDataType> dataTypes = new List<usefulDataType>();

		private string currentTitle = string.Empty;

		/// <summary>
		/// These English defaults stay in use unless LoadLanguageSettings finds the settings file
		/// and replaces them from its attributes.
		/// </summary>
		private string headerText = "Title";

		private string footerText = "Do you want to delete?";

		private string versionText = "Do you want to overwrite existing model?";

		private string languageCode = "Do you want to overwrite existing property?";

		private string cultureName = "Character Limit";

		private string themeName = "Validation";

		public frmOftenUsedDataTypes()
		{
			// Controls must exist before LoadLanguageSettings assigns their text.
			InitializeComponent();
			LoadLanguageSettings();
		}

		private void LoadLanguageSettings()
		{
			if (File.Exists(settingsFilePath))
			{
				// With no resolver, loading does not fetch external DTDs or entities that the XML
				// refers to.
				settingsDocument.XmlResolver = null;
				settingsDocument.Load(settingsFilePath);
				// A single node supplies both the control texts passed to changeText and the
				// attributes read into the prompt strings below.
				XmlNode node = settingsDocument.SelectSingleNode(StringTable.Get(420));
				LanguageSupporter.changeText(saveButton, node, StringTable.Get(451));
				LanguageSupporter.changeText(btnNew, node, StringTable.Get(458));
				LanguageSupporter.changeText(btnEdit, node, StringTable.Get(465));
				LanguageSupporter.changeText(btnDelete, node, StringTable.Get(474));
				LanguageSupporter.changeText(nullableLabel, node, StringTable.Get(487));
				LanguageSupporter.changeText(groupLabel, node, StringTable.Get(508));
				LanguageSupporter.changeText(categoryLabel, node, StringTable.Get(525));
				LanguageSupporter.changeText(commentLabel, node, StringTable.Get(536));
				LanguageSupporter.changeText(codeLabel, node, StringTable.Get(547));
				LanguageSupporter.changeText(chkIdentity, node, StringTable.Get(568));
				LanguageSupporter.changeText(nameLabel, node, StringTable.Get(579));
				LanguageSupporter.changeText(activeCheckBox, node, StringTable.Get(596));
				LanguageSupporter.changeText(descriptionLabel, node, StringTable.Get(619));
				LanguageSupporter.changeText(typeLabel, node, StringTable.Get(628));
				headerText = node.Attributes[StringTable.Get(647)].Value.ToString();
				footerText = node.Attributes[StringTable.Get(676)].Value.ToString();
				versionText = node.Attributes[StringTable.Get(713)].Value.ToString();
				languageCode = node.Attributes[StringTable.Get(750)].Value.ToString();
				themeName = node.Attributes[StringTable.Get(765)].Value.ToString();
				cultureName = node.Attributes[StringTable.Get(780)].Value.ToString();
			}
		}

		private void OnRefreshClick(object sender, EventArgs e)
		{
			// Reruns the form's load handler with a null sender and null args, so that handler
			// must not depend on either.
			frmOftenUsedDataTypes_Load(null, null);
		}

		private void BeginRightEdgeResize(object sender, MouseEventArgs e)
		{
			resizingRight = true;
			dragStartPoint = e.Location;
		}

		private void ResizeRightEdge(object sender, MouseEventArgs e)
		{
			if (resizingRight)
			{
				// e is relative to the panel that caught the press, so the delta is how far the
				// cursor has moved from the grab point. For example, a press at X=3 and a move to
				// X=10 widens the form by 7. The panel then moves with the edge, which keeps later
				// deltas small.
				Width += e.X - dragStartPoint.X;
				base.Update();
			}
		}

		private void EndRightEdgeResize(object sender, MouseEventArgs e)
		{
			resizingRight = false;
		}

		private void BeginBottomRightResize(object sender, MouseEventArgs e)
		{
			resizingBottomRight = true;
			dragStartPoint = e.Location;
		}

		private void ResizeBottomRight(object sender, MouseEventArgs e)
		{
			if (resizingBottomRight)
			{
				Width += e.X - dragStartPoint.X;
				Height += e.Y - dragStartPoint.Y;
				base.Update();
			}
		}

		private void EndBottomRightResize(object sender, MouseEventArgs e)
		{
			resizingBottomRight = false;
		}

		private void BeginBottomResize(object sender, MouseEventArgs e)
		{
			resizingBottom = true;
			dragStartPoint = e.Location;
		}

		private void ResizeBottom(object sender, MouseEventArgs e)
		{
			if (resizingBottom)
			{
				Height += e.Y - dragStartPoint.Y;
				base.Update();
			}
		}

		private void EndBottomResize(object sender, MouseEventArgs e)
		{
			resizingBottom = false;
		}

		private void BeginTopResize(object sender, MouseEventArgs e)
		{
			resizingTop = true;
			dragStartPoint = e.Location;
		}

		private void ResizeTop(object sender, MouseEventArgs e)
		{
			if (resizingTop)
			{
				// Moving the top edge up gives a negative delta, so Height grows and Top shrinks
				// by the same amount and the bottom edge stays put. For example, a press at Y=2
				// and a move to Y=-8 adds 10 to Height and moves the form up 10.
				Height -= e.Y - dragStartPoint.Y;
				Location = new Point(Location.X, Location.Y - dragStartPoint.Y + e.Y);
				base.Update();
			}
		}

		private void EndTopResize(object sender, MouseEventArgs e)
		{
			resizingTop = false;
		}

		private void BeginTopRightResize(object sender, MouseEventArgs e)
		{
			resizingTopRight = true;
			dragStartPoint = e.Location;
		}

		private void ResizeTopRight(object sender, MouseEventArgs e)
		{
			if (resizingTopRight)
			{
				// Combines the right-edge width change with the top-edge height and Top change.
				Width += e.X - dragStartPoint.X;
				Height -= e.Y - dragStartPoint.Y;
				Location = new Point(Location.X, Location.Y - dragStartPoint.Y + e.Y);
				base.Update();
			}
		}

		private void EndTopRightResize(object sender, MouseEventArgs e)
		{
			resizingTopRight = false;
		}

		private void BeginTopLeftResize(object sender, MouseEventArgs e)
		{
			resizingTopLeft = true;
			dragStartPoint = e.Location;
		}

		private void ResizeTopLeft(object sender, MouseEventArgs e)
		{
			if (resizingTopLeft)
			{
				// Both axes are handled like the top edge: the size shrinks by the delta while
				// Location shifts by it, which keeps the bottom-right corner fixed.
				Width -= e.X - dragStartPoint.X;
				Height -= e.Y - dragStartPoint.Y;
				Location = new Point(Location.X - dragStartPoint.X + e.X, Location.Y - dragStartPoint.Y + e.Y);
				base.Update();
			}
		}

		private void EndTopLeftResize(object sender, MouseEventArgs e)
		{
			resizingTopLeft = false;
		}

		private void BeginLeftResize(object sender, MouseEventArgs e)
		{
			resizingLeft = true;
			dragStartPoint = e.Location;
		}

		private void ResizeLeft(object sender, MouseEventArgs e)
		{
			if (resizingLeft)
			{
				// Location is moved before Width is reduced. Both use the same delta, so the right
				// edge stays where it was.
				Location = new Point(Location.X - dragStartPoint.X + e.X, Location.Y);
				Width -= e.X - dragStartPoint.X;
				base.Update();
			}
		}

		private void EndLeftResize(object sender, MouseEventArgs e)
		{
			resizingLeft = false;
		}

		private void BeginWindowDrag(object sender, MouseEventArgs e)
		{
			isDraggingWindow = true;
			// Screen coordinates are used here, unlike the resize handlers, because MoveWindow
			// measures horizontal travel with Cursor.Position.
			dragStartPoint = Cursor.Position;
			dragOffsetX = dragStartPoint.X - base.Left;
			dragOffsetY = dragStartPoint.Y - base.Top;
			windowLeftBeforeDrag = base.Left;
			dragRightGap = base.Width - dragOffsetX;
			SpeedCsl.WriteLine("dif:" + dragOffsetX.ToString());
		}

		private void MoveWindow(object sender, MouseEventArgs e)
		{
			if (isDraggingWindow)
			{
				moveDeltaX = Cursor.Position.X - dragStartPoint.X;
				base.WindowState = FormWindowState.Normal;
				// X follows the cursor's screen movement from the left edge recorded at drag
				// start. Y adds the event's panel-relative Y minus dragOffsetY to the current top.
				// Every move also forces WindowState back to Normal.
				base.Location = new Point(windowLeftBeforeDrag + moveDeltaX, base.Location.Y + e.Location.Y - dragOffsetY);
				base.Update();
			}
		}

		private void EndWindowDrag()
		{
			isDraggingWindow = false;
		}

		private void HandleIdleMouseMove(object sender, MouseEventArgs e)
		{
		}

		private void FinishWindowDrag(object sender, MouseEventArgs e)
		{
			if (isDraggingWindow)
			{
				// Runs only on the first move of a drag started while the form is marked
				// maximized. That move shrinks the form back to restoredSize before moving it.
				if (isDragRestorePending && isMaximizedState)
				{
					int width = Width;
					Width = restoredSize.Width;
					Height = restoredSize.Height;
					// If the grab point lies beyond the restored width, the left edge is shifted
					// by the width that was lost. For example, shrinking from 1920 to 800 with
					// dragOffsetX 1500 adds 1120 to windowLeftBeforeDrag.
					if (dragOffsetX > Width)
					{
						SpeedCsl.WriteLine("x val: " + dragRightGap.ToString());
						windowLeftBeforeDrag += width - Width;
					}
					isMaximizedState = false;
					// Puts the maximize button back to its normal-state images, because the form
					// is no longer treated as maximized.
					maximizeButton.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
					maximizeButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
					maximizeButton.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;
				}
			}
			// Cleared even when no restore happened, so the size check cannot run again until
			// ResetDragState.
			isDragRestorePending = false;
			// Every call ends in MoveWindow, which itself does nothing unless a drag is active.
			MoveWindow(sender, e);
		}

		private void ResetDragState(object sender, MouseEventArgs e)
		{
			// Re-arms the restore for the next drag after the drag flag is cleared.
			isDragRestorePending = true;
			isDraggingWindow = false;
			EndWindowDrag();
		}

		private void BeginBottomLeftResize(object sender, MouseEventArgs e)
		{
			resizingBottomLeft = true;
			dragStartPoint = e.Location;
		}

		private void ResizeBottomLeft(object sender, MouseEventArgs e)
		{
			if (resizingBottomLeft)
			{
				Width -= e.X - dragStartPoint.X;
				// Equivalent to adding e.Y - dragStartPoint.Y, so dragging down makes the form
				// taller. The left side shrinks and moves like ResizeLeft.
				Height -= dragStartPoint.Y - e.Y;
				Location = new Point(Location.X - dragStartPoint.X + e.X, Location.Y);
				base.Update();
			}
		}

		private void EndBottomLeftResize(object sender, MouseEventArgs e)
		{
			resizingBottomLeft = false;
		}

		private void MinimizeWindow(object sender, EventArgs e)
		{
			base.WindowState = FormWindowState.Minimized;
		}

		private void CloseForm(object sender, EventArgs e)
		{
			Close();
		}
	}
}
