/*
 * Runs the borderless start dialog where the user begins a new diagram project, opens an existing
 * project file, or launches a database reverse-engineering dialog. The constructor builds the
 * layout, applies localized texts from an XML language file and fills the database-type combo.
 * Each activation clears that choice and reloads the recent-file list from an encrypted JSON file.
 * Mouse handlers on the edge and title panels resize and move the window, sharing mouseStart and
 * one flag per drag mode. Each exit path sets DialogResult and hides the form, after passing the
 * chosen project, project info or file path to the main form given through SetMainForm.
 */
using App.Images;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using System.Text;
using YellowLib;

namespace SpeedERD
{	
	/// <summary>
	/// Each mouse press sets only its own drag flag, and the matching MouseUp clears it, so a
	/// MouseMove does nothing unless its own panel's press started the drag.
	/// </summary>
	public class frmProjectStart : XtraForm
	{
		/// <summary>
		/// Cursor position at the press, in the client coordinates of the panel that received it;
		/// every resize and move handler reads and writes this one field.
		/// </summary>
		private Point mouseStart;

		private bool isResizingRight = false;

		private bool isResizingBottomRight = false;

		private bool isResizingBottom = false;

		private bool isResizingTop = false;

		private bool isResizingTopRight = false;

		private bool isResizingTopLeft = false;

		private bool isResizingLeft = false;

		private bool isMoving = false;

		private bool isResizingBottomLeft = false;

		/// <summary>
		/// Bounds saved by ToggleMaximize before it fills a screen, put back on the next toggle
		/// while isMaximized is true.
		/// </summary>
		private Point restoreLocation;

		private Size restoreSize;

		private bool isMaximized = false;

		/// <summary>
		/// SetMainForm sets both mainForm and ownerForm to the same instance; project setup goes
		/// through mainForm and file operations through ownerForm.
		/// </summary>
		internal frmRelatiQMain mainForm;

		private Project project;

		private ProjectInfo projectInfo;

		private frmRelatiQMain ownerForm;

		private IContainer components = null;

		private LabelControl lblDbType;

		private ComboBoxEdit cboDbType;

		private LabelControl lblProjectName;

		private TextEdit txtProjectName;

		private TextEdit txtCustomerName;

		private LabelControl lblCustomerName;

		private TextEdit txtDbConnectionString;

		private LabelControl lblDbConnectionString;

		private SimpleButton btnStartProject;

		private Panel topTitle;

		private PanelControl panel2;

		private Panel panelMain;

		private Panel pnlEventTop;

		private Panel pnlEventTR;

		private Panel pnlEventTL;

		private Panel pnlEventBottom;

		private Panel pnlEventBR;

		private Panel pnlEventBL;

		private Panel pnlEventTitle;

		private Panel pnlMenuRight;

		private SimpleButton btnAutoMinBar;

		private SimpleButton btnMinBar;

		private SimpleButton btnCloseBar;

		private Panel pnlLogosep;

		private PictureBox pictureBox1;

		private Panel pnlEventRight;

		private Panel pnlEventLeft;

		private Panel pnlMain;

		private SimpleButton imgYELLOW;

		private SimpleButton imgSQLSERVER;

		private SimpleButton imgORACLE;

		private Label lblYellowSelected;

		private Label lblOracleSelected;

		private Label lblSqlServerSelected;

		private LabelControl lblOpenExistingProject;

		private LabelControl lblLicenseNotice2;

		private Panel pnlRecentFiles;

		private LabelControl lblRecentlyFiles;

		private SimpleButton btnFirstFileOpen;

		private PictureBox pictureBox2;

		private ucRecentlyFile ucRecentlyFile4;

		private ucRecentlyFile ucRecentlyFile3;

		private ucRecentlyFile ucRecentlyFile2;

		private ucRecentlyFile ucRecentlyFile1;

		private ucRecentlyFile ucRecentlyFile0;

		private LabelControl lblLicenseNotice;

		private SimpleButton imgReverseST;

		private SimpleButton imgReverseMYSQL;

		private SimpleButton imgReverseORACLE;

		private LabelControl lblReverseEngineering;

		private Label lblMainTitle;

		private LabelControl lblRefreshFiles;

		private XmlDocument xmlDocument = new XmlDocument();

		/// <summary>
		/// If this file is missing, labels keep their designer text and the message fields below
		/// stay empty strings.
		/// </summary>
		private string langFilePath = Application.StartupPath + "\\xml\\lang.xml";

		/// <summary>
		/// Filled by LoadLanguage from attributes of the newProjectForm node and shown by the
		/// message boxes in the start, open and clear paths.
		/// </summary>
		private string mssqlRequiredMessage = string.Empty;

		private string fileMissingMessage = string.Empty;

		private string confirmTitle = string.Empty;

		private string confirmMessage = string.Empty;

		private string completeMessage = string.Empty;

		/// <summary>
		/// The list last decoded by LoadRecentFiles; OpenRecentFile removes entries from it and
		/// hands it back to the owner form to be saved.
		/// </summary>
		private List<RecentlyFile> recentFiles = new List<RecentlyFile>();

		private string recentFilePath = Application.StartupPath + "\\xml\\REcFile.speEncrypt";

		/// <summary>
		/// Set only by ApplyProject and passed to the main form together with the project.
		/// </summary>
		private DatabaseType databaseType = DatabaseType.None;

		public frmProjectStart()
		{
			// The controls must exist before LoadLanguage writes their text, so
			// InitializeComponent runs first.
			InitializeComponent();
			LoadLanguage();
			// The combo is hidden; the three image buttons set its Text, and btnStartProject_Click
			// reads that text to choose the database type.
			cboDbType.Properties.Items.Add("SQLSERVER");
			cboDbType.Properties.Items.Add("ORACLE");
			cboDbType.Properties.Items.Add("YELLOW");
			// Hooked to Activated rather than Load, so the reset and the recent-file reload run
			// every time the hidden form is shown again.
			base.Activated += new EventHandler(frmProjectStart_Activated);
		}

		private void LoadLanguage()
		{
			if (File.Exists(langFilePath))
			{
				xmlDocument.Load(langFilePath);
				// Every text comes from attributes of this single node, using the key paired with
				// each control here; to change a label, change its key here or the attribute in
				// the XML.
				XmlNode xmlNode = xmlDocument.SelectSingleNode("/lang/newProjectForm");
				LanguageSupporter.changeText(lblMainTitle, xmlNode, "title");
				LanguageSupporter.changeText(lblOpenExistingProject, xmlNode, "lblLatest");
				LanguageSupporter.changeText(lblDbType, xmlNode, "lblDbType");
				LanguageSupporter.changeText(lblProjectName, xmlNode, "lblDbConnectionString");
				LanguageSupporter.changeText(lblCustomerName, xmlNode, "lblProjectName");
				LanguageSupporter.changeText(lblDbConnectionString, xmlNode, "lblCustomerName");
				LanguageSupporter.changeText(btnStartProject, xmlNode, "btnStartProject");
				LanguageSupporter.changeText(lblLicenseNotice2, xmlNode, "License");
				LanguageSupporter.changeText(btnFirstFileOpen, xmlNode, "lblOpenFiles");
				LanguageSupporter.changeText(lblRecentlyFiles, xmlNode, "RecentlyFiles");
				// If one of these attributes is absent, the indexer yields null and reading Value
				// throws NullReferenceException out of the constructor.
				mssqlRequiredMessage = xmlNode.Attributes["mssqlRequired"].Value.ToString();
				fileMissingMessage = xmlNode.Attributes["formTitle"].Value.ToString();
				LanguageSupporter.changeText(lblLicenseNotice, xmlNode, "refreshTitle");
				LanguageSupporter.changeText(lblRefreshFiles, xmlNode, "lblRefreshrtFiles");
				confirmTitle = xmlNode.Attributes["confirmMsg"].Value.ToString();
				confirmMessage = xmlNode.Attributes["CompTitle"].Value.ToString();
				completeMessage = xmlNode.Attributes["Complete"].Value.ToString();
			}
		}

		private void frmProjectStart_Activated(object sender, EventArgs e)
		{
			// With no item selected, the combo text is empty until a database button is clicked,
			// and btnStartProject_Click refuses to continue.
			cboDbType.SelectedIndex = -1;
			LoadRecentFiles();
		}

		private void LoadRecentFiles()
		{
			// The clear-list label starts hidden and is shown again only when at least one entry
			// is loaded.
			lblRefreshFiles.Visible = false;
			SuspendLayout();
			// This removes every row, including the five placeholder rows from
			// InitializeComponent, before rebuilding from the file.
			pnlRecentFiles.Controls.Clear();
			if (!File.Exists(recentFilePath))
			{
				ResumeLayout();
				return;
			}
			byte[] array = File.ReadAllBytes(recentFilePath);
			// The bytes are decrypted with CAES, using CGlobal's key and IV each taken as UTF-8
			// bytes, and the result is parsed as a JSON list of RecentlyFile.
			string value = CAES.DecryptStringFromBytes(array, Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
			recentFiles = JsonConvert.DeserializeObject<List<RecentlyFile>>(value);
			foreach (RecentlyFile item in recentFiles)
			{
				ucRecentlyFile ucRecentlyFile = new ucRecentlyFile();
				ucRecentlyFile.Cursor = Cursors.Hand;
				ucRecentlyFile.SetProjectStartForm(this);
				ucRecentlyFile.SetRecentlyFile(item);
				pnlRecentFiles.Controls.Add(ucRecentlyFile);
				// Top-docked controls stack with the last one added highest, as the designer rows
				// show (ucRecentlyFile0 is added last, at y 0), so the list's final entry appears
				// at the top.
				ucRecentlyFile.Dock = DockStyle.Top;
			}
			if (recentFiles.Count > 0)
			{
				lblRefreshFiles.Visible = true;
			}
			ResumeLayout();
		}

		private void btnMaximize_Click(object sender, EventArgs e)
		{
			ToggleMaximize(null, null);
		}

		private void pnlEventRight_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingRight = true;
			mouseStart = e.Location;
		}

		private void pnlEventRight_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingRight)
			{
				// Example: press at X 3 and move to X 10, and Width grows by 7. The right-docked
				// strip then moves right by 7, putting the cursor near X 3 in its coordinates
				// again, so each move adds only the new distance.
				Width += e.X - mouseStart.X;
				Update();
			}
		}

		private void pnlEventRight_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingRight = false;
		}

		private void pnlEventBR_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingBottomRight = true;
			mouseStart = e.Location;
		}

		private void pnlEventBR_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingBottomRight)
			{
				Width += e.X - mouseStart.X;
				Height += e.Y - mouseStart.Y;
				Update();
			}
		}

		private void pnlEventBR_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingBottomRight = false;
		}

		private void pnlEventBottom_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingBottom = true;
			mouseStart = e.Location;
		}

		private void pnlEventBottom_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingBottom)
			{
				Height += e.Y - mouseStart.Y;
				Update();
			}
		}

		private void pnlEventBottom_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingBottom = false;
		}

		private void pnlEventTop_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingTop = true;
			mouseStart = e.Location;
		}

		private void pnlEventTop_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingTop)
			{
				// Height shrinks by the vertical delta while Location.Y moves by it, so the bottom
				// edge stays fixed. Dragging up 4 px (delta -4) adds 4 to Height and raises the
				// top by 4.
				Height -= e.Y - mouseStart.Y;
				Location = new Point(Location.X, Location.Y - mouseStart.Y + e.Y);
				Update();
			}
		}

		private void pnlEventTop_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingTop = false;
		}

		private void pnlEventTR_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingTopRight = true;
			mouseStart = e.Location;
		}

		private void pnlEventTR_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingTopRight)
			{
				Width += e.X - mouseStart.X;
				// Width follows the right-edge rule and height and top follow the top-edge rule,
				// keeping the bottom-left corner fixed.
				Height -= e.Y - mouseStart.Y;
				Location = new Point(Location.X, Location.Y - mouseStart.Y + e.Y);
				Update();
			}
		}

		private void pnlEventTR_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingTopRight = false;
		}

		private void pnlEventTL_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingTopLeft = true;
			mouseStart = e.Location;
		}

		private void pnlEventTL_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingTopLeft)
			{
				// Width and height both shrink by the deltas while Location moves by the same
				// amounts, keeping the bottom-right corner in place.
				Width -= e.X - mouseStart.X;
				Height -= e.Y - mouseStart.Y;
				Location = new Point(Location.X - mouseStart.X + e.X, Location.Y - mouseStart.Y + e.Y);
				Update();
			}
		}

		private void pnlEventTL_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingTopLeft = false;
		}

		private void pnlEventLeft_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingLeft = true;
			mouseStart = e.Location;
		}

		private void pnlEventLeft_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingLeft)
			{
				// Location moves first and Width shrinks by the same delta, keeping the right edge
				// fixed. A delta of -5 moves the left edge 5 px left and widens the form by 5.
				Location = new Point(Location.X - mouseStart.X + e.X, Location.Y);
				Width -= e.X - mouseStart.X;
				Update();
			}
		}

		private void pnlEventLeft_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingLeft = false;
		}

		private void StartMove(object sender, MouseEventArgs e)
		{
			isMoving = true;
			mouseStart = e.Location;
		}

		private void MoveForm(object sender, MouseEventArgs e)
		{
			if (isMoving)
			{
				// Forcing the Normal state first means dragging a window the system has maximized
				// restores it before it moves.
				WindowState = FormWindowState.Normal;
				Location = new Point(Location.X - mouseStart.X + e.X, Location.Y - mouseStart.Y + e.Y);
				Update();
			}
		}

		private void EndMove()
		{
			isMoving = false;
		}

		private void pnlEventTitle_MouseDown(object sender, MouseEventArgs e)
		{
			StartMove(sender, e);
		}

		private void pnlEventTitle_MouseMove(object sender, MouseEventArgs e)
		{
			MoveForm(sender, e);
		}

		private void pnlEventTitle_MouseUp(object sender, MouseEventArgs e)
		{
			EndMove();
		}

		private void pnlEventBL_MouseDown(object sender, MouseEventArgs e)
		{
			isResizingBottomLeft = true;
			mouseStart = e.Location;
		}

		private void pnlEventBL_MouseMove(object sender, MouseEventArgs e)
		{
			if (isResizingBottomLeft)
			{
				Width -= e.X - mouseStart.X;
				// Subtracting mouseStart.Y - e.Y is the same as adding e.Y - mouseStart.Y, so
				// dragging down 6 px adds 6 to Height while the top stays put.
				Height -= mouseStart.Y - e.Y;
				Location = new Point(Location.X - mouseStart.X + e.X, Location.Y);
				Update();
			}
		}

		private void pnlEventBL_MouseUp(object sender, MouseEventArgs e)
		{
			isResizingBottomLeft = false;
		}

		private void btnAutoMinBar_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void btnCloseBar_Click(object sender, EventArgs e)
		{
			// Abort tells the caller the user dismissed the dialog; Hide keeps the instance so it
			// can be shown again.
			DialogResult = DialogResult.Abort;
			Hide();
		}

		private void ToggleMaximize(object sender, EventArgs e)
		{
			// list holds each screen's working-area size, and list2 holds a running right boundary
			// per screen, used to find which screen the cursor is on.
			List<Size> list = new List<Size>();
			List<int> list2 = new List<int>();
			int num = -1;
			int num2 = -1;
			foreach (Screen screen in Screen.AllScreens)
			{
				list.Add(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));
				int num3 = 0;
				if (num >= 0)
				{
					// The first screen's boundary is its Left plus Width; each later screen starts
					// from the previous boundary plus its own Left.
					num3 = list2[num] + screen.WorkingArea.Left;
				}
				num++;
				list2.Add(num3 + screen.WorkingArea.Width + screen.WorkingArea.Left);
			}
			ShowInTaskbar = true;
			// Scanning from last to first leaves num2 at the lowest index whose boundary lies
			// right of the cursor. With one screen at Left 0 and Width 1920, list2 is {1920}, and
			// a cursor at X 500 picks screen 0.
			for (int num4 = list.Count - 1; num4 >= 0; num4--)
			{
				if (Cursor.Position.X < list2[num4])
				{
					num2 = num4;
				}
			}
			if (isMaximized)
			{
				Left = restoreLocation.X;
				Top = restoreLocation.Y;
				Width = restoreSize.Width;
				Height = restoreSize.Height;
				isMaximized = false;
				btnMinBar.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
				btnMinBar.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
				btnMinBar.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;
			}
			else
			{
				// The current bounds are saved before the form fills the chosen screen's working
				// area, which leaves out the taskbar.
				restoreLocation = new Point(Left, Top);
				restoreSize = new Size(Width, Height);
				Left = Screen.AllScreens[num2].WorkingArea.Left;
				Top = Screen.AllScreens[num2].WorkingArea.Top;
				Width = list[num2].Width;
				Height = list[num2].Height;
				btnMinBar.Appearance.Image = ImageResources.top_main_window_btn_min_icon_normal;
				btnMinBar.AppearanceHovered.Image = ImageResources.top_main_window_btn_min_icon_over;
				btnMinBar.AppearancePressed.Image = ImageResources.top_main_window_btn_min_icon_select;
				isMaximized = true;
			}
			list.Clear();
			list = null;
		}

		internal void ApplyProject(Project newProject, DatabaseType type)
		{
			// Replaces the current project and builds a blank ProjectInfo carrying only the type.
			// mainForm must already be set through SetMainForm, or these calls throw
			// NullReferenceException.
			project = newProject;
			databaseType = type;
			projectInfo = new ProjectInfo();
			projectInfo.ProjectName = string.Empty;
			projectInfo.CustomerName = string.Empty;
			projectInfo.CreatedBy = string.Empty;
			projectInfo.type = type;
			mainForm.SetCurrentProject(project, databaseType);
			mainForm.SetNewProjectInfo(projectInfo);
			DialogResult = DialogResult.OK;
			Hide();
		}

		private void btnStartProject_Click(object sender, EventArgs e)
		{
			// The info comes from the three text boxes; CreatedBy receives the connection-string
			// box's text.
			ProjectInfo projectInfo = new ProjectInfo();
			projectInfo.ProjectName = txtProjectName.Text;
			projectInfo.CustomerName = txtCustomerName.Text;
			projectInfo.CreatedBy = txtDbConnectionString.Text;
			// Maps the combo text to a DatabaseType. Any other text, including empty, shows
			// mssqlRequiredMessage and leaves the dialog open.
			string text = cboDbType.Text;
			if (text == "MYSQL")
			{
				projectInfo.type = DatabaseType.MYSQL;
			}
			else if (text == "YELLOW")
			{
				projectInfo.type = DatabaseType.Yellow;
			}
			else if (text == "SQLSERVER")
			{
				projectInfo.type = DatabaseType.MSSQL;
			}
			else if (text == "ORACLE")
			{
				projectInfo.type = DatabaseType.ORACLE;
			}
			else
			{
				MessageBox.Show(mssqlRequiredMessage);
				return;
			}
			// Unlike ApplyProject, only the project info is passed on; the main form's current
			// project is not replaced here.
			mainForm.SetNewProjectInfo(projectInfo);
			DialogResult = DialogResult.OK;
			Hide();
		}

		private void pnlMenuRight_Paint(object sender, PaintEventArgs e)
		{
		}

		private void imgSQLSERVER_Click(object sender, EventArgs e)
		{
			// The hidden combo's text records the choice; other markers are then hidden and this
			// one is shown.
			cboDbType.Text = "SQLSERVER";
			UpdateSelectionMarkers();
			lblSqlServerSelected.Visible = true;
		}

		private void imgORACLE_Click(object sender, EventArgs e)
		{
			cboDbType.Text = "ORACLE";
			UpdateSelectionMarkers();
			lblOracleSelected.Visible = true;
		}

		private void imgYELLOW_Click(object sender, EventArgs e)
		{
			cboDbType.Text = "YELLOW";
			UpdateSelectionMarkers();
			lblYellowSelected.Visible = true;
		}

		/// <summary>
		/// Also wired to MouseHover. Hovering shows this marker after hiding those of unselected
		/// types, and MouseLeave hides it again unless it is the selected type.
		/// </summary>
		private void imgSQLSERVER_MouseEnter(object sender, EventArgs e)
		{
			UpdateSelectionMarkers();
			lblSqlServerSelected.Visible = true;
		}

		/// <summary>
		/// Hides each marker whose type differs from the combo text and leaves the selected type's
		/// marker as it is; callers then show the one they want.
		/// </summary>
		private void UpdateSelectionMarkers()
		{
			if (cboDbType.Text != "SQLSERVER")
			{
				lblSqlServerSelected.Visible = false;
			}
			if (cboDbType.Text != "ORACLE")
			{
				lblOracleSelected.Visible = false;
			}
			if (cboDbType.Text != "YELLOW")
			{
				lblYellowSelected.Visible = false;
			}
		}

		private void imgSQLSERVER_MouseLeave(object sender, EventArgs e)
		{
			if (cboDbType.Text != "SQLSERVER")
			{
				lblSqlServerSelected.Visible = false;
			}
		}

		private void imgORACLE_MouseEnter(object sender, EventArgs e)
		{
			UpdateSelectionMarkers();
			lblOracleSelected.Visible = true;
		}

		private void imgYELLOW_MouseEnter(object sender, EventArgs e)
		{
			UpdateSelectionMarkers();
			lblYellowSelected.Visible = true;
		}

		private void imgYELLOW_MouseLeave(object sender, EventArgs e)
		{
			if (cboDbType.Text != "YELLOW")
			{
				lblYellowSelected.Visible = false;
			}
		}

		private void imgORACLE_MouseLeave(object sender, EventArgs e)
		{
			if (cboDbType.Text != "ORACLE")
			{
				lblOracleSelected.Visible = false;
			}
		}

		internal void SetMainForm(frmRelatiQMain form)
		{
			ownerForm = form;
			mainForm = form;
		}

		internal void OpenRecentFile(string filePath)
		{
			// For a missing file, No keeps the entry. Yes removes the first entry with the same
			// FullPath, has the owner save the shorter list and redraws; First throws
			// InvalidOperationException if no entry matches.
			if (!File.Exists(filePath))
			{
				if (MessageBox.Show(fileMissingMessage, "SpeedERD", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					return;
				}
				recentFiles.Remove(recentFiles.Where(x => x.FullPath == filePath).First());
				ownerForm.SaveRecentlyFile(recentFiles);
				LoadRecentFiles();
				return;
			}
			try
			{
				ownerForm.OpenFile(filePath);
				// None, rather than OK (new project) or Abort (closed), marks that a file was
				// opened. If OpenFile throws, its message is shown and the dialog stays open.
				DialogResult = DialogResult.None;
				Hide();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btnFirstFileOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "SpeedERD File|*.speCode";
			openFileDialog.ShowDialog();
			// A cancelled dialog leaves FileName empty, which ends the handler.
			if (openFileDialog.FileName == "")
			{
				return;
			}
			try
			{
				ownerForm.OpenFile(openFileDialog.FileName);
				DialogResult = DialogResult.None;
				Hide();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void imgReverseST_Click(object sender, EventArgs e)
		{
			// The reverse-engineering dialog receives this form and is shown modally; this handler
			// does nothing after it closes.
			frm_reverseMSSQL frm_reverseMSSQL = new frm_reverseMSSQL();
			frm_reverseMSSQL.SetProjectStartForm(this);
			frm_reverseMSSQL.ShowDialog();
		}

		private void imgReverseORACLE_Click(object sender, EventArgs e)
		{
			frm_reverseORACLE frm_reverseORACLE = new frm_reverseORACLE();
			frm_reverseORACLE.SetProjectStartForm(this);
			frm_reverseORACLE.ShowDialog();
		}

		private void imgReverseMYSQL_Click(object sender, EventArgs e)
		{
			frm_reverseMySQL frm_reverseMySQL = new frm_reverseMySQL();
			frm_reverseMySQL.SetProjectStartForm(this);
			frm_reverseMySQL.ShowDialog();
		}

		private void pnlEventTitle_Paint(object sender, PaintEventArgs e)
		{
		}

		private void lblRefreshFiles_Click(object sender, EventArgs e)
		{
			// Clearing goes ahead only on Yes. The owner then saves an empty list and the file is
			// deleted, so LoadRecentFiles finds no file, leaves the panel empty, hides this label
			// and the completion message follows.
			if (MessageBox.Show(confirmMessage, confirmTitle, MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			ownerForm.SaveRecentlyFile(new List<RecentlyFile>());
			File.Delete(recentFilePath);
			LoadRecentFiles();
			MessageBox.Show(completeMessage);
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
		/// The form has no border. The title panel and the hidden topTitle are wired here to the
		/// move handlers, and the edge panels carry resize cursors.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmProjectStart));
			lblDbType = new LabelControl();
			cboDbType = new ComboBoxEdit();
			lblProjectName = new LabelControl();
			txtProjectName = new TextEdit();
			txtCustomerName = new TextEdit();
			lblCustomerName = new LabelControl();
			txtDbConnectionString = new TextEdit();
			lblDbConnectionString = new LabelControl();
			btnStartProject = new SimpleButton();
			topTitle = new Panel();
			panel2 = new PanelControl();
			lblRefreshFiles = new LabelControl();
			panelMain = new Panel();
			imgReverseST = new SimpleButton();
			imgReverseMYSQL = new SimpleButton();
			imgReverseORACLE = new SimpleButton();
			lblReverseEngineering = new LabelControl();
			lblLicenseNotice = new LabelControl();
			lblLicenseNotice2 = new LabelControl();
			lblOpenExistingProject = new LabelControl();
			pnlRecentFiles = new Panel();
			ucRecentlyFile4 = new ucRecentlyFile();
			ucRecentlyFile3 = new ucRecentlyFile();
			ucRecentlyFile2 = new ucRecentlyFile();
			ucRecentlyFile1 = new ucRecentlyFile();
			ucRecentlyFile0 = new ucRecentlyFile();
			lblRecentlyFiles = new LabelControl();
			btnFirstFileOpen = new SimpleButton();
			pictureBox2 = new PictureBox();
			lblYellowSelected = new Label();
			lblOracleSelected = new Label();
			lblSqlServerSelected = new Label();
			imgSQLSERVER = new SimpleButton();
			imgORACLE = new SimpleButton();
			imgYELLOW = new SimpleButton();
			pnlEventTop = new Panel();
			pnlEventTR = new Panel();
			pnlEventTL = new Panel();
			pnlEventBottom = new Panel();
			pnlEventBR = new Panel();
			pnlEventBL = new Panel();
			pnlEventTitle = new Panel();
			lblMainTitle = new Label();
			pnlMenuRight = new Panel();
			btnAutoMinBar = new SimpleButton();
			btnMinBar = new SimpleButton();
			btnCloseBar = new SimpleButton();
			pnlLogosep = new Panel();
			pictureBox1 = new PictureBox();
			pnlEventRight = new Panel();
			pnlEventLeft = new Panel();
			pnlMain = new Panel();
			((ISupportInitialize)cboDbType.Properties).BeginInit();
			((ISupportInitialize)txtProjectName.Properties).BeginInit();
			((ISupportInitialize)txtCustomerName.Properties).BeginInit();
			((ISupportInitialize)txtDbConnectionString.Properties).BeginInit();
			((ISupportInitialize)panel2).BeginInit();
			panel2.SuspendLayout();
			panelMain.SuspendLayout();
			pnlRecentFiles.SuspendLayout();
			((ISupportInitialize)pictureBox2).BeginInit();
			pnlEventTop.SuspendLayout();
			pnlEventBottom.SuspendLayout();
			pnlEventTitle.SuspendLayout();
			pnlMenuRight.SuspendLayout();
			((ISupportInitialize)pictureBox1).BeginInit();
			pnlMain.SuspendLayout();
			SuspendLayout();
			lblDbType.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblDbType.Appearance.Options.UseFont = true;
			lblDbType.Appearance.Options.UseTextOptions = true;
			lblDbType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblDbType.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblDbType.Location = new Point(18, 111);
			lblDbType.Margin = new Padding(3, 2, 3, 2);
			lblDbType.Name = "lblDbType";
			lblDbType.Size = new Size(98, 20);
			lblDbType.TabIndex = 0;
			lblDbType.Text = "Database";
			cboDbType.Location = new Point(153, 28);
			cboDbType.Margin = new Padding(3, 2, 3, 2);
			cboDbType.Name = "comboBoxEdit_DBType";
			cboDbType.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			cboDbType.Properties.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			cboDbType.Properties.Appearance.Options.UseBackColor = true;
			cboDbType.Properties.Appearance.Options.UseFont = true;
			cboDbType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			cboDbType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
			});
			cboDbType.Size = new Size(307, 20);
			cboDbType.TabIndex = 1;
			cboDbType.Visible = false;
			lblProjectName.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblProjectName.Appearance.Options.UseFont = true;
			lblProjectName.Appearance.Options.UseTextOptions = true;
			lblProjectName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblProjectName.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblProjectName.Location = new Point(18, 192);
			lblProjectName.Margin = new Padding(3, 2, 3, 2);
			lblProjectName.Name = "lblProjectName";
			lblProjectName.Size = new Size(98, 18);
			lblProjectName.TabIndex = 2;
			lblProjectName.Text = "Project Name";
			txtProjectName.Location = new Point(122, 191);
			txtProjectName.Margin = new Padding(3, 2, 3, 2);
			txtProjectName.Name = "txtProjectName";
			txtProjectName.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtProjectName.Properties.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtProjectName.Properties.Appearance.Options.UseBackColor = true;
			txtProjectName.Properties.Appearance.Options.UseFont = true;
			txtProjectName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			txtProjectName.Size = new Size(307, 20);
			txtProjectName.TabIndex = 3;
			txtCustomerName.Location = new Point(122, 226);
			txtCustomerName.Margin = new Padding(3, 2, 3, 2);
			txtCustomerName.Name = "txtCustomerName";
			txtCustomerName.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtCustomerName.Properties.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtCustomerName.Properties.Appearance.Options.UseBackColor = true;
			txtCustomerName.Properties.Appearance.Options.UseFont = true;
			txtCustomerName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			txtCustomerName.Size = new Size(307, 20);
			txtCustomerName.TabIndex = 5;
			lblCustomerName.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblCustomerName.Appearance.Options.UseFont = true;
			lblCustomerName.Appearance.Options.UseTextOptions = true;
			lblCustomerName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblCustomerName.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblCustomerName.Location = new Point(18, 228);
			lblCustomerName.Margin = new Padding(3, 2, 3, 2);
			lblCustomerName.Name = "lblCustomerName";
			lblCustomerName.Size = new Size(98, 18);
			lblCustomerName.TabIndex = 4;
			lblCustomerName.Text = "Customer Name";
			txtDbConnectionString.Location = new Point(122, 260);
			txtDbConnectionString.Margin = new Padding(3, 2, 3, 2);
			txtDbConnectionString.Name = "txtDbConnectionString";
			txtDbConnectionString.Properties.Appearance.BackColor = Color.FromArgb(57, 70, 82);
			txtDbConnectionString.Properties.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtDbConnectionString.Properties.Appearance.Options.UseBackColor = true;
			txtDbConnectionString.Properties.Appearance.Options.UseFont = true;
			txtDbConnectionString.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			txtDbConnectionString.Size = new Size(307, 20);
			txtDbConnectionString.TabIndex = 7;
			lblDbConnectionString.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblDbConnectionString.Appearance.Options.UseFont = true;
			lblDbConnectionString.Appearance.Options.UseTextOptions = true;
			lblDbConnectionString.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblDbConnectionString.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblDbConnectionString.Location = new Point(18, 262);
			lblDbConnectionString.Margin = new Padding(3, 2, 3, 2);
			lblDbConnectionString.Name = "lblDbConnectionString";
			lblDbConnectionString.Size = new Size(98, 18);
			lblDbConnectionString.TabIndex = 6;
			lblDbConnectionString.Text = "Connection String";
			btnStartProject.AllowFocus = false;
			btnStartProject.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnStartProject.Appearance.Options.UseFont = true;
			btnStartProject.Cursor = Cursors.Hand;
			btnStartProject.ImageOptions.Image = (Image)componentResourceManager.GetObject("btnStartProject.ImageOptions.Image");
			btnStartProject.ImageOptions.ImageToTextAlignment = ImageAlignToText.RightCenter;
			btnStartProject.Location = new Point(122, 291);
			btnStartProject.Margin = new Padding(3, 2, 3, 2);
			btnStartProject.Name = "btnStartProject";
			btnStartProject.Size = new Size(307, 42);
			btnStartProject.TabIndex = 8;
			btnStartProject.Text = "       Start project";
			btnStartProject.Click += new EventHandler(btnStartProject_Click);
			topTitle.BackColor = Color.FromArgb(40, 48, 55);
			topTitle.Dock = DockStyle.Top;
			topTitle.Location = new Point(0, 0);
			topTitle.Margin = new Padding(3, 2, 3, 2);
			topTitle.Name = "topTitle";
			topTitle.Padding = new Padding(20, 0, 0, 0);
			topTitle.Size = new Size(1108, 21);
			topTitle.TabIndex = 9;
			topTitle.Visible = false;
			topTitle.MouseDown += new MouseEventHandler(pnlEventTitle_MouseDown);
			topTitle.MouseMove += new MouseEventHandler(pnlEventTitle_MouseMove);
			topTitle.MouseUp += new MouseEventHandler(pnlEventTitle_MouseUp);
			panel2.Appearance.BackColor = Color.FromArgb(47, 57, 66);
			panel2.Appearance.Options.UseBackColor = true;
			panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panel2.Controls.Add(lblRefreshFiles);
			panel2.Dock = DockStyle.Bottom;
			panel2.Location = new Point(0, 519);
			panel2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			panel2.LookAndFeel.UseDefaultLookAndFeel = false;
			panel2.Margin = new Padding(3, 2, 3, 2);
			panel2.Name = "panel2";
			panel2.Size = new Size(1108, 32);
			panel2.TabIndex = 10;
			lblRefreshFiles.Appearance.ForeColor = Color.DarkGray;
			lblRefreshFiles.Appearance.Options.UseForeColor = true;
			lblRefreshFiles.Cursor = Cursors.Hand;
			lblRefreshFiles.Location = new Point(988, 6);
			lblRefreshFiles.Name = "lblOpenFiles";
			lblRefreshFiles.Size = new Size(110, 14);
			lblRefreshFiles.TabIndex = 0;
			lblRefreshFiles.Text = "Open the project file";
			lblRefreshFiles.Click += new EventHandler(lblRefreshFiles_Click);
			panelMain.BackColor = Color.FromArgb(47, 57, 66);
			panelMain.Controls.Add(imgReverseST);
			panelMain.Controls.Add(imgReverseMYSQL);
			panelMain.Controls.Add(imgReverseORACLE);
			panelMain.Controls.Add(lblReverseEngineering);
			panelMain.Controls.Add(lblLicenseNotice);
			panelMain.Controls.Add(lblLicenseNotice2);
			panelMain.Controls.Add(btnStartProject);
			panelMain.Controls.Add(lblOpenExistingProject);
			panelMain.Controls.Add(pnlRecentFiles);
			panelMain.Controls.Add(lblRecentlyFiles);
			panelMain.Controls.Add(btnFirstFileOpen);
			panelMain.Controls.Add(pictureBox2);
			panelMain.Controls.Add(lblYellowSelected);
			panelMain.Controls.Add(cboDbType);
			panelMain.Controls.Add(lblOracleSelected);
			panelMain.Controls.Add(lblSqlServerSelected);
			panelMain.Controls.Add(imgSQLSERVER);
			panelMain.Controls.Add(imgORACLE);
			panelMain.Controls.Add(imgYELLOW);
			panelMain.Controls.Add(topTitle);
			panelMain.Controls.Add(txtDbConnectionString);
			panelMain.Controls.Add(lblDbType);
			panelMain.Controls.Add(panel2);
			panelMain.Controls.Add(lblDbConnectionString);
			panelMain.Controls.Add(txtCustomerName);
			panelMain.Controls.Add(lblCustomerName);
			panelMain.Controls.Add(lblProjectName);
			panelMain.Controls.Add(txtProjectName);
			panelMain.Dock = DockStyle.Fill;
			panelMain.Location = new Point(0, 0);
			panelMain.Margin = new Padding(3, 2, 3, 2);
			panelMain.Name = "panelMain";
			panelMain.Size = new Size(1108, 551);
			panelMain.TabIndex = 11;
			imgReverseST.AllowFocus = false;
			imgReverseST.BackgroundImageLayout = ImageLayout.None;
			imgReverseST.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgReverseST.Cursor = Cursors.Hand;
			imgReverseST.ImageOptions.Image = ImageResources.mssql_white2;
			imgReverseST.Location = new Point(148, 415);
			imgReverseST.Margin = new Padding(3, 2, 3, 2);
			imgReverseST.Name = "imgReverseST";
			imgReverseST.Size = new Size(74, 69);
			imgReverseST.TabIndex = 25;
			imgReverseST.Click += new EventHandler(imgReverseST_Click);
			imgReverseMYSQL.AllowFocus = false;
			imgReverseMYSQL.BackgroundImageLayout = ImageLayout.None;
			imgReverseMYSQL.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgReverseMYSQL.Cursor = Cursors.Hand;
			imgReverseMYSQL.ImageOptions.Image = ImageResources.MySQL_Logo;
			imgReverseMYSQL.Location = new Point(237, 415);
			imgReverseMYSQL.Margin = new Padding(3, 2, 3, 2);
			imgReverseMYSQL.Name = "imgReverseMYSQL";
			imgReverseMYSQL.Size = new Size(74, 69);
			imgReverseMYSQL.TabIndex = 24;
			imgReverseMYSQL.Click += new EventHandler(imgReverseMYSQL_Click);
			imgReverseORACLE.AllowFocus = false;
			imgReverseORACLE.BackgroundImageLayout = ImageLayout.None;
			imgReverseORACLE.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgReverseORACLE.Cursor = Cursors.Hand;
			imgReverseORACLE.ImageOptions.Image = ImageResources.oracle;
			imgReverseORACLE.Location = new Point(318, 421);
			imgReverseORACLE.Margin = new Padding(3, 2, 3, 2);
			imgReverseORACLE.Name = "imgReverseORACLE";
			imgReverseORACLE.Size = new Size(73, 69);
			imgReverseORACLE.TabIndex = 23;
			imgReverseORACLE.Click += new EventHandler(imgReverseORACLE_Click);
			lblReverseEngineering.Appearance.Font = new Font(LanguageSupporter.fonts, 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblReverseEngineering.Appearance.Options.UseFont = true;
			lblReverseEngineering.Appearance.Options.UseTextOptions = true;
			lblReverseEngineering.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			lblReverseEngineering.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblReverseEngineering.Location = new Point(21, 440);
			lblReverseEngineering.Margin = new Padding(3, 2, 3, 2);
			lblReverseEngineering.Name = "lblReverseEngineering";
			lblReverseEngineering.Size = new Size(98, 20);
			lblReverseEngineering.TabIndex = 22;
			lblReverseEngineering.Text = "Database";
			lblLicenseNotice.Appearance.BackColor = Color.Transparent;
			lblLicenseNotice.Appearance.Font = new Font(LanguageSupporter.fonts, 19f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			lblLicenseNotice.Appearance.ForeColor = Color.FromArgb(193, 148, 29);
			lblLicenseNotice.Appearance.Options.UseBackColor = true;
			lblLicenseNotice.Appearance.Options.UseFont = true;
			lblLicenseNotice.Appearance.Options.UseForeColor = true;
			lblLicenseNotice.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblLicenseNotice.Location = new Point(18, 370);
			lblLicenseNotice.Margin = new Padding(3, 2, 3, 2);
			lblLicenseNotice.Name = "lblLicenseNotice";
			lblLicenseNotice.Size = new Size(440, 44);
			lblLicenseNotice.TabIndex = 21;
			lblLicenseNotice.Text = "License issuance was canceled.\r\nIssuance was rejected.\r\n";
			lblLicenseNotice2.Appearance.BackColor = Color.Transparent;
			lblLicenseNotice2.Appearance.Font = new Font(LanguageSupporter.fonts, 19f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			lblLicenseNotice2.Appearance.ForeColor = Color.FromArgb(193, 148, 29);
			lblLicenseNotice2.Appearance.Options.UseBackColor = true;
			lblLicenseNotice2.Appearance.Options.UseFont = true;
			lblLicenseNotice2.Appearance.Options.UseForeColor = true;
			lblLicenseNotice2.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblLicenseNotice2.Location = new Point(571, 40);
			lblLicenseNotice2.Margin = new Padding(3, 2, 3, 2);
			lblLicenseNotice2.Name = "lblLicenseNotice2";
			lblLicenseNotice2.Size = new Size(232, 44);
			lblLicenseNotice2.TabIndex = 12;
			lblLicenseNotice2.Text = "License";
			lblOpenExistingProject.Appearance.BackColor = Color.Transparent;
			lblOpenExistingProject.Appearance.Font = new Font(LanguageSupporter.fonts, 19f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			lblOpenExistingProject.Appearance.ForeColor = Color.FromArgb(193, 148, 29);
			lblOpenExistingProject.Appearance.Options.UseBackColor = true;
			lblOpenExistingProject.Appearance.Options.UseFont = true;
			lblOpenExistingProject.Appearance.Options.UseForeColor = true;
			lblOpenExistingProject.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblOpenExistingProject.Location = new Point(18, 40);
			lblOpenExistingProject.Margin = new Padding(3, 2, 3, 2);
			lblOpenExistingProject.Name = "lblOpenExistingProject";
			lblOpenExistingProject.Size = new Size(232, 44);
			lblOpenExistingProject.TabIndex = 11;
			lblOpenExistingProject.Text = "Open existing project";
			pnlRecentFiles.AutoScroll = true;
			pnlRecentFiles.Controls.Add(ucRecentlyFile4);
			pnlRecentFiles.Controls.Add(ucRecentlyFile3);
			pnlRecentFiles.Controls.Add(ucRecentlyFile2);
			pnlRecentFiles.Controls.Add(ucRecentlyFile1);
			pnlRecentFiles.Controls.Add(ucRecentlyFile0);
			pnlRecentFiles.Location = new Point(571, 192);
			pnlRecentFiles.Margin = new Padding(3, 2, 3, 2);
			pnlRecentFiles.Name = "panel9";
			pnlRecentFiles.Size = new Size(529, 319);
			pnlRecentFiles.TabIndex = 20;
			ucRecentlyFile4.BackColor = Color.Transparent;
			ucRecentlyFile4.Dock = DockStyle.Top;
			ucRecentlyFile4.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ucRecentlyFile4.Location = new Point(0, 213);
			ucRecentlyFile4.Margin = new Padding(3, 4, 3, 4);
			ucRecentlyFile4.Name = "ucRecentlyFile4";
			ucRecentlyFile4.Size = new Size(529, 55);
			ucRecentlyFile4.TabIndex = 4;
			ucRecentlyFile3.BackColor = Color.Transparent;
			ucRecentlyFile3.Dock = DockStyle.Top;
			ucRecentlyFile3.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ucRecentlyFile3.Location = new Point(0, 158);
			ucRecentlyFile3.Margin = new Padding(3, 4, 3, 4);
			ucRecentlyFile3.Name = "ucRecentlyFile3";
			ucRecentlyFile3.Size = new Size(529, 55);
			ucRecentlyFile3.TabIndex = 3;
			ucRecentlyFile2.BackColor = Color.Transparent;
			ucRecentlyFile2.Dock = DockStyle.Top;
			ucRecentlyFile2.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ucRecentlyFile2.Location = new Point(0, 103);
			ucRecentlyFile2.Margin = new Padding(3, 4, 3, 4);
			ucRecentlyFile2.Name = "ucRecentlyFile2";
			ucRecentlyFile2.Size = new Size(529, 55);
			ucRecentlyFile2.TabIndex = 2;
			ucRecentlyFile1.BackColor = Color.Transparent;
			ucRecentlyFile1.Dock = DockStyle.Top;
			ucRecentlyFile1.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ucRecentlyFile1.Location = new Point(0, 48);
			ucRecentlyFile1.Margin = new Padding(3, 4, 3, 4);
			ucRecentlyFile1.Name = "ucRecentlyFile1";
			ucRecentlyFile1.Size = new Size(529, 55);
			ucRecentlyFile1.TabIndex = 1;
			ucRecentlyFile0.BackColor = Color.Transparent;
			ucRecentlyFile0.Dock = DockStyle.Top;
			ucRecentlyFile0.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			ucRecentlyFile0.Location = new Point(0, 0);
			ucRecentlyFile0.Margin = new Padding(3, 4, 3, 4);
			ucRecentlyFile0.Name = "ucRecentlyFile0";
			ucRecentlyFile0.Size = new Size(529, 48);
			ucRecentlyFile0.TabIndex = 0;
			lblRecentlyFiles.Appearance.BackColor = Color.Transparent;
			lblRecentlyFiles.Appearance.Font = new Font(LanguageSupporter.fonts, 19f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			lblRecentlyFiles.Appearance.ForeColor = Color.FromArgb(193, 148, 29);
			lblRecentlyFiles.Appearance.Options.UseBackColor = true;
			lblRecentlyFiles.Appearance.Options.UseFont = true;
			lblRecentlyFiles.Appearance.Options.UseForeColor = true;
			lblRecentlyFiles.AutoSizeMode = LabelAutoSizeMode.Vertical;
			lblRecentlyFiles.Location = new Point(571, 142);
			lblRecentlyFiles.Margin = new Padding(3, 2, 3, 2);
			lblRecentlyFiles.Name = "lblRecentlyFiles";
			lblRecentlyFiles.Size = new Size(232, 44);
			lblRecentlyFiles.TabIndex = 19;
			lblRecentlyFiles.Text = "RecentlyFiles";
			btnFirstFileOpen.Appearance.Font = new Font(LanguageSupporter.fonts, 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnFirstFileOpen.Appearance.ForeColor = Color.FromArgb(224, 224, 224);
			btnFirstFileOpen.Appearance.Options.UseFont = true;
			btnFirstFileOpen.Appearance.Options.UseForeColor = true;
			btnFirstFileOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnFirstFileOpen.Cursor = Cursors.Hand;
			btnFirstFileOpen.Location = new Point(601, 102);
			btnFirstFileOpen.Margin = new Padding(3, 2, 3, 2);
			btnFirstFileOpen.Name = "btnFirstFileOpen";
			btnFirstFileOpen.Size = new Size(99, 25);
			btnFirstFileOpen.TabIndex = 18;
			btnFirstFileOpen.Text = "      File Open";
			btnFirstFileOpen.Click += new EventHandler(btnFirstFileOpen_Click);
			pictureBox2.Image = ImageResources.sub_file_open_btn_icon_select;
			pictureBox2.Location = new Point(571, 101);
			pictureBox2.Margin = new Padding(3, 2, 3, 2);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new Size(24, 26);
			pictureBox2.TabIndex = 17;
			pictureBox2.TabStop = false;
			lblYellowSelected.BackColor = Color.FromArgb(255, 196, 38);
			lblYellowSelected.Location = new Point(318, 160);
			lblYellowSelected.Name = "lblSQLSERVER_Selected";
			lblYellowSelected.Size = new Size(64, 2);
			lblYellowSelected.TabIndex = 16;
			lblYellowSelected.Visible = false;
			lblOracleSelected.BackColor = Color.FromArgb(255, 196, 38);
			lblOracleSelected.Location = new Point(232, 160);
			lblOracleSelected.Name = "lblORACLE_Selected";
			lblOracleSelected.Size = new Size(64, 2);
			lblOracleSelected.TabIndex = 15;
			lblOracleSelected.Visible = false;
			lblSqlServerSelected.BackColor = Color.FromArgb(255, 196, 38);
			lblSqlServerSelected.Location = new Point(148, 160);
			lblSqlServerSelected.Name = "lblYELLOW_Selected";
			lblSqlServerSelected.Size = new Size(64, 2);
			lblSqlServerSelected.TabIndex = 14;
			lblSqlServerSelected.Visible = false;
			imgSQLSERVER.AllowFocus = false;
			imgSQLSERVER.BackgroundImageLayout = ImageLayout.None;
			imgSQLSERVER.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgSQLSERVER.Cursor = Cursors.Hand;
			imgSQLSERVER.ImageOptions.Image = ImageResources.mssql_white2;
			imgSQLSERVER.Location = new Point(146, 86);
			imgSQLSERVER.Margin = new Padding(3, 2, 3, 2);
			imgSQLSERVER.Name = "imgSQLSERVER";
			imgSQLSERVER.Size = new Size(74, 69);
			imgSQLSERVER.TabIndex = 13;
			imgSQLSERVER.Click += new EventHandler(imgSQLSERVER_Click);
			imgSQLSERVER.MouseEnter += new EventHandler(imgSQLSERVER_MouseEnter);
			imgSQLSERVER.MouseLeave += new EventHandler(imgSQLSERVER_MouseLeave);
			imgSQLSERVER.MouseHover += new EventHandler(imgSQLSERVER_MouseEnter);
			imgORACLE.AllowFocus = false;
			imgORACLE.BackgroundImageLayout = ImageLayout.None;
			imgORACLE.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgORACLE.Cursor = Cursors.Hand;
			imgORACLE.ImageOptions.Image = ImageResources.MySQL_Logo;
			imgORACLE.Location = new Point(232, 86);
			imgORACLE.Margin = new Padding(3, 2, 3, 2);
			imgORACLE.Name = "imgORACLE";
			imgORACLE.Size = new Size(74, 69);
			imgORACLE.TabIndex = 12;
			imgORACLE.Click += new EventHandler(imgORACLE_Click);
			imgORACLE.MouseEnter += new EventHandler(imgORACLE_MouseEnter);
			imgORACLE.MouseLeave += new EventHandler(imgORACLE_MouseLeave);
			imgORACLE.MouseHover += new EventHandler(imgORACLE_MouseEnter);
			imgYELLOW.AllowFocus = false;
			imgYELLOW.BackgroundImageLayout = ImageLayout.None;
			imgYELLOW.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			imgYELLOW.Cursor = Cursors.Hand;
			imgYELLOW.ImageOptions.Image = ImageResources.oracle;
			imgYELLOW.Location = new Point(315, 92);
			imgYELLOW.Margin = new Padding(3, 2, 3, 2);
			imgYELLOW.Name = "imgYELLOW";
			imgYELLOW.Size = new Size(73, 69);
			imgYELLOW.TabIndex = 11;
			imgYELLOW.Click += new EventHandler(imgYELLOW_Click);
			imgYELLOW.MouseEnter += new EventHandler(imgYELLOW_MouseEnter);
			imgYELLOW.MouseLeave += new EventHandler(imgYELLOW_MouseLeave);
			imgYELLOW.MouseHover += new EventHandler(imgYELLOW_MouseEnter);
			pnlEventTop.Controls.Add(pnlEventTR);
			pnlEventTop.Controls.Add(pnlEventTL);
			pnlEventTop.Cursor = Cursors.SizeNS;
			pnlEventTop.Dock = DockStyle.Top;
			pnlEventTop.Location = new Point(6, 0);
			pnlEventTop.Margin = new Padding(3, 2, 3, 2);
			pnlEventTop.Name = "pnlEventTop";
			pnlEventTop.Size = new Size(1108, 5);
			pnlEventTop.TabIndex = 12;
			pnlEventTR.Cursor = Cursors.SizeNESW;
			pnlEventTR.Dock = DockStyle.Right;
			pnlEventTR.Location = new Point(1102, 0);
			pnlEventTR.Margin = new Padding(3, 2, 3, 2);
			pnlEventTR.Name = "pnlEventTR";
			pnlEventTR.Size = new Size(6, 5);
			pnlEventTR.TabIndex = 1;
			pnlEventTL.Cursor = Cursors.SizeNWSE;
			pnlEventTL.Dock = DockStyle.Left;
			pnlEventTL.Location = new Point(0, 0);
			pnlEventTL.Margin = new Padding(3, 2, 3, 2);
			pnlEventTL.Name = "pnlEventTL";
			pnlEventTL.Size = new Size(6, 5);
			pnlEventTL.TabIndex = 0;
			pnlEventBottom.BackColor = Color.FromArgb(40, 48, 55);
			pnlEventBottom.Controls.Add(pnlEventBR);
			pnlEventBottom.Controls.Add(pnlEventBL);
			pnlEventBottom.Cursor = Cursors.SizeNS;
			pnlEventBottom.Dock = DockStyle.Bottom;
			pnlEventBottom.Location = new Point(6, 584);
			pnlEventBottom.Margin = new Padding(3, 2, 3, 2);
			pnlEventBottom.Name = "pnlEventBottom";
			pnlEventBottom.Size = new Size(1108, 5);
			pnlEventBottom.TabIndex = 13;
			pnlEventBR.Cursor = Cursors.SizeNWSE;
			pnlEventBR.Dock = DockStyle.Right;
			pnlEventBR.Location = new Point(1102, 0);
			pnlEventBR.Margin = new Padding(3, 2, 3, 2);
			pnlEventBR.Name = "pnlEventBR";
			pnlEventBR.Size = new Size(6, 5);
			pnlEventBR.TabIndex = 1;
			pnlEventBL.Cursor = Cursors.SizeNESW;
			pnlEventBL.Dock = DockStyle.Left;
			pnlEventBL.Location = new Point(0, 0);
			pnlEventBL.Margin = new Padding(3, 2, 3, 2);
			pnlEventBL.Name = "pnlEventBL";
			pnlEventBL.Size = new Size(6, 5);
			pnlEventBL.TabIndex = 0;
			pnlEventTitle.Controls.Add(lblMainTitle);
			pnlEventTitle.Controls.Add(pnlMenuRight);
			pnlEventTitle.Controls.Add(pnlLogosep);
			pnlEventTitle.Controls.Add(pictureBox1);
			pnlEventTitle.Dock = DockStyle.Top;
			pnlEventTitle.Location = new Point(6, 5);
			pnlEventTitle.Margin = new Padding(3, 2, 3, 2);
			pnlEventTitle.Name = "pnlEventTitle";
			pnlEventTitle.Size = new Size(1108, 28);
			pnlEventTitle.TabIndex = 16;
			pnlEventTitle.Paint += new PaintEventHandler(pnlEventTitle_Paint);
			pnlEventTitle.MouseDown += new MouseEventHandler(pnlEventTitle_MouseDown);
			pnlEventTitle.MouseMove += new MouseEventHandler(pnlEventTitle_MouseMove);
			pnlEventTitle.MouseUp += new MouseEventHandler(pnlEventTitle_MouseUp);
			lblMainTitle.Dock = DockStyle.Fill;
			lblMainTitle.Font = new Font(LanguageSupporter.fonts, 15f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
			lblMainTitle.Location = new Point(124, 0);
			lblMainTitle.Name = "lblMainTitle";
			lblMainTitle.Size = new Size(771, 28);
			lblMainTitle.TabIndex = 7;
			lblMainTitle.Text = "SpeedERD";
			lblMainTitle.TextAlign = ContentAlignment.MiddleLeft;
			pnlMenuRight.Controls.Add(btnAutoMinBar);
			pnlMenuRight.Controls.Add(btnMinBar);
			pnlMenuRight.Controls.Add(btnCloseBar);
			pnlMenuRight.Dock = DockStyle.Right;
			pnlMenuRight.Location = new Point(895, 0);
			pnlMenuRight.Margin = new Padding(3, 2, 3, 2);
			pnlMenuRight.Name = "pnlMenuRight";
			pnlMenuRight.Size = new Size(213, 28);
			pnlMenuRight.TabIndex = 6;
			pnlMenuRight.Paint += new PaintEventHandler(pnlMenuRight_Paint);
			btnAutoMinBar.AllowFocus = false;
			btnAutoMinBar.Appearance.Image = ImageResources.top_main_reduction_btn_icon_normal;
			btnAutoMinBar.Appearance.Options.UseImage = true;
			btnAutoMinBar.AppearanceHovered.Image = ImageResources.top_main_reduction_btn_icon_over;
			btnAutoMinBar.AppearanceHovered.Options.UseImage = true;
			btnAutoMinBar.AppearancePressed.Image = ImageResources.top_main_reduction_btn_icon_select;
			btnAutoMinBar.AppearancePressed.Options.UseImage = true;
			btnAutoMinBar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnAutoMinBar.Dock = DockStyle.Right;
			btnAutoMinBar.Location = new Point(129, 0);
			btnAutoMinBar.Margin = new Padding(3, 2, 3, 2);
			btnAutoMinBar.Name = "btnAutoMinBar";
			btnAutoMinBar.Size = new Size(28, 28);
			btnAutoMinBar.TabIndex = 2;
			btnAutoMinBar.Visible = false;
			btnMinBar.AllowFocus = false;
			btnMinBar.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
			btnMinBar.Appearance.Options.UseImage = true;
			btnMinBar.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
			btnMinBar.AppearanceHovered.Options.UseImage = true;
			btnMinBar.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;
			btnMinBar.AppearancePressed.Options.UseImage = true;
			btnMinBar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnMinBar.Dock = DockStyle.Right;
			btnMinBar.Location = new Point(157, 0);
			btnMinBar.Margin = new Padding(3, 2, 3, 2);
			btnMinBar.Name = "btnMinBar";
			btnMinBar.Size = new Size(28, 28);
			btnMinBar.TabIndex = 1;
			btnMinBar.Visible = false;
			btnCloseBar.AllowFocus = false;
			btnCloseBar.Appearance.Image = ImageResources.top_main_close_btn_icon_normal;
			btnCloseBar.Appearance.Options.UseImage = true;
			btnCloseBar.AppearanceHovered.Image = ImageResources.top_main_close_btn_icon_over;
			btnCloseBar.AppearanceHovered.Options.UseImage = true;
			btnCloseBar.AppearancePressed.Image = ImageResources.top_main_close_btn_icon_select;
			btnCloseBar.AppearancePressed.Options.UseImage = true;
			btnCloseBar.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			btnCloseBar.Dock = DockStyle.Right;
			btnCloseBar.Location = new Point(185, 0);
			btnCloseBar.Margin = new Padding(3, 2, 3, 2);
			btnCloseBar.Name = "btnCloseBar";
			btnCloseBar.Size = new Size(28, 28);
			btnCloseBar.TabIndex = 0;
			btnCloseBar.Click += new EventHandler(btnCloseBar_Click);
			pnlLogosep.Dock = DockStyle.Left;
			pnlLogosep.Location = new Point(123, 0);
			pnlLogosep.Margin = new Padding(3, 2, 3, 2);
			pnlLogosep.Name = "pnlLogosep2";
			pnlLogosep.Size = new Size(1, 28);
			pnlLogosep.TabIndex = 1;
			pictureBox1.Dock = DockStyle.Left;
			pictureBox1.Image = ImageResources.logo가로2;
			pictureBox1.Location = new Point(0, 0);
			pictureBox1.Margin = new Padding(3, 2, 3, 2);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new Size(123, 28);
			pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			pnlEventRight.Cursor = Cursors.SizeWE;
			pnlEventRight.Dock = DockStyle.Right;
			pnlEventRight.Location = new Point(1114, 0);
			pnlEventRight.Margin = new Padding(3, 2, 3, 2);
			pnlEventRight.Name = "pnlEventRight";
			pnlEventRight.Size = new Size(6, 589);
			pnlEventRight.TabIndex = 15;
			pnlEventLeft.Cursor = Cursors.SizeWE;
			pnlEventLeft.Dock = DockStyle.Left;
			pnlEventLeft.Location = new Point(0, 0);
			pnlEventLeft.Margin = new Padding(3, 2, 3, 2);
			pnlEventLeft.Name = "pnlEventLeft";
			pnlEventLeft.Size = new Size(6, 589);
			pnlEventLeft.TabIndex = 14;
			pnlMain.Controls.Add(panelMain);
			pnlMain.Dock = DockStyle.Fill;
			pnlMain.Location = new Point(6, 33);
			pnlMain.Margin = new Padding(3, 2, 3, 2);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new Size(1108, 551);
			pnlMain.TabIndex = 17;
			base.Appearance.BackColor = Color.FromArgb(40, 48, 55);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1120, 589);
			base.Controls.Add(pnlMain);
			base.Controls.Add(pnlEventTitle);
			base.Controls.Add(pnlEventTop);
			base.Controls.Add(pnlEventBottom);
			base.Controls.Add(pnlEventRight);
			base.Controls.Add(pnlEventLeft);
			Font = new Font(LanguageSupporter.fonts, 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
			base.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new Padding(3, 2, 3, 2);
			base.Name = "InitForm";
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "SpeedERD";
			((ISupportInitialize)cboDbType.Properties).EndInit();
			((ISupportInitialize)txtProjectName.Properties).EndInit();
			((ISupportInitialize)txtCustomerName.Properties).EndInit();
			((ISupportInitialize)txtDbConnectionString.Properties).EndInit();
			((ISupportInitialize)panel2).EndInit();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panelMain.ResumeLayout(false);
			pnlRecentFiles.ResumeLayout(false);
			((ISupportInitialize)pictureBox2).EndInit();
			pnlEventTop.ResumeLayout(false);
			pnlEventBottom.ResumeLayout(false);
			pnlEventTitle.ResumeLayout(false);
			pnlMenuRight.ResumeLayout(false);
			((ISupportInitialize)pictureBox1).EndInit();
			pnlMain.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
