/*
 * Hosts one ERD project inside a WinForms user control. A WPF SpeedCanvas inside an ElementHost
 * does the drawing, while three menu controls (file, design, edit) share one panel and call back
 * into this control. Most internal methods forward straight to Canvas, MainForm or a menu, so
 * Canvas must be non-null and InitializeFromMain must have set MainForm before those methods run.
 * The constructor wires the canvas and menu events and applies the last chosen theme, and
 * InitializeFromMain then loads the project info and the database's data type list. SaveProject
 * copies the canvas state into a Project, serializes it to JSON, encrypts it with CAES and writes
 * it to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;
using YellowUI;

using YellowLib;
using DevExpress.Utils;
using System.Data.SqlTypes;
using System.Web;

using DevExpress.XtraBars.Alerter;

using Newtonsoft.Json;
using System.Collections;
namespace SpeedERD
{
  public partial class ucProject : UserControl
  {
    /// <summary>
    /// Set only by InitializeFromMain; every method that calls MainForm throws
    /// NullReferenceException if it runs before that.
    /// </summary>
    internal frmRelatiQMain MainForm;
    private frm_Preferences preferencesForm;
    private string currentFilePath;
    private frmCreateDirect createDirectForm;
    private System.ComponentModel.IContainer components;
    private Panel toolbarPanel;
    private Panel sidePanel;
    private uc_LeftProjectInfoTree projectInfoTree;
    private DevExpress.XtraEditors.SplitterControl leftSplitter;
    private Panel canvasPanel;
    private System.Windows.Forms.Integration.ElementHost canvasHost;
    internal SpeedCanvas Canvas;
    private ucMenu_Edit editMenu;
    private AlertControl alertControl;
    private Panel dockPanel;
    private Panel menuPanel;
    /// <summary>
    /// Replaced wholesale by UpdateProjectInfo and InitializeFromMain; after each replacement
    /// Canvas and editMenu receive it by ref.
    /// </summary>
    internal ProjectInfo Project = new ProjectInfo();
    private ucMenu_File fileMenu = new ucMenu_File();
    private ucMenu_design designMenu = new ucMenu_design();
    /// <summary>
    /// Stays None until InitializeFromMain copies the project's type, which then picks the data
    /// type list.
    /// </summary>
    public DatabaseType _databaseType = DatabaseType.None;
    // 데이터베이스의 타입형을 가진다. 
    public List<DataType> _dataTypes = new List<DataType>();
    /// <summary>
    /// Written by SetEntityViewStyle, saved as lastViewStyle by SaveProject and handed back to the
    /// design menu by ApplyEntityStyle.
    /// </summary>
    public EntityViewStyle _EntityViewStyle = EntityViewStyle.Default;
    /// <summary>
    /// One Theme instance is reused: LoadThemeFile overwrites its colors in place, then hands it to
    /// the canvas and the design preview.
    /// </summary>
    private Theme theme = new Theme();
    private Size initialSize = new Size(0, 0);
    private FrmEntityEdit entityEditForm = new FrmEntityEdit();
    private frmCreateQuery2 createQueryForm = new frmCreateQuery2();
    private int ColumnPadding = 8;

    public ucProject()
    {
      InitializeComponent();


      // Each menu gets its back reference before it is shown, so its handlers can call into this
      // control.
      editMenu.SetProject(this);
      designMenu.BindProject(this);
      fileMenu.SetProject(this);

      // All three menus fill the same panel and overlap, so visibility alone decides which one
      // shows; the file menu is shown first.
      menuPanel.Controls.Add(fileMenu);
      fileMenu.Dock = DockStyle.Fill;
      menuPanel.Controls.Add(designMenu);
      designMenu.Dock = DockStyle.Fill;
      menuPanel.Controls.Add(editMenu);
      editMenu.Dock = DockStyle.Fill;
      fileMenu.Visible = true;
      designMenu.Visible = false;
      editMenu.Visible = false;

      editMenu.SpeedObjAdded += HandleAddObject;
      editMenu.RefLineAdded += ucMenu_Edit1_RefLineAdded;
      Canvas.DatabaseNotSelected += OnDatabaseNotSelected;
      Canvas.elementDoubleClick += SpeedCanvas1_elementDoubleClick;
      Canvas.objectAdded += SpeedCanvas1_objectAdded;

      // Canvas zoom changes flow back to the edit menu's zoom display through UpdateZoomDisplay,
      // and draw progress is only logged.
      Canvas.progressUpdated += OnProgressUpdated;
      Canvas.ZoomChanged += UpdateZoomDisplay;
      // A missing preft.ini is swallowed here and the default Theme colors stay; LoadThemeFile
      // also catches its own errors.
      try
      {
        // preft.ini holds the file name of the last chosen theme in the Theme folder.
        string stringEncoding = System.IO.File.ReadAllText(Application.StartupPath + "\\preft.ini");
        LoadThemeFile(Application.StartupPath + "\\Theme\\" + stringEncoding);
      }
      catch
      {
        // 환경 설정 파일이 없으면 배경색은 건너 뛴다 
      }

    }


    /// <summary>
    /// Raised by the canvas; asks the main form for its project start view with false.
    /// </summary>
    private void OnDatabaseNotSelected(object sender, EventArgs e)
    {
      NotifyMainForm(false);
    }

    /// <summary>
    /// After this Canvas is null, so every forwarding method here, _edited included, throws until a
    /// new canvas is assigned.
    /// </summary>
    internal void ReleaseCanvas()
    {
      Canvas = null;
      canvasHost.Dispose();

    }

    internal void AddHistoryEntry()
    {
      Canvas.NewHistoryAddByucProject();
    }

    /// <summary>
    /// Holds no state of its own: it reads and writes the canvas's edited flag, which SaveProject
    /// clears after a successful save.
    /// </summary>
    internal bool _edited
    {
      get
      {
        return Canvas._edited;
      }
      set
      {
        Canvas._edited = value;
      }
    }

    /// <summary>
    /// Reads a text file of Key=Value lines, where each value is a color string for the WPF
    /// ColorConverter. It fills the shared theme and then applies that theme to the canvas and the
    /// design menu. Any exception that escapes the inner try blocks abandons the rest silently.
    /// </summary>
    internal void LoadThemeFile(string _path)
    {

      try
      {
        // A missing key gives null from the Hashtable, so the ToString call below throws and ends
        // the load through the outer catch.
        Hashtable colodData = new Hashtable();
        string[] aconfigRaw = System.IO.File.ReadAllLines(_path);
        System.IO.FileInfo fileinfo = new System.IO.FileInfo(_path);

        // Each line is split on '='. A line with no '=' (a blank last line, say) throws
        // IndexOutOfRangeException and stops the whole load. A value that holds '=' keeps only the
        // text before the second '='. A repeated key keeps its last value.
        foreach (string str in aconfigRaw)
        {
          string[] strarray = str.Split('=');
          colodData[strarray[0]] = strarray[1];
        }

        // Required key. Example: the line "CanvasBackground=#FF1E1E1E" stores "#FF1E1E1E", which
        // ColorConverter parses into an opaque color.
        theme.CanvasBackground =
         (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["CanvasBackground"].ToString());


        theme.LineStroke =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["LineStroke"].ToString());

        theme.ChromeStroke =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["ChromeStroke"].ToString());


        theme.ChromeSquare =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["ChromeSquare"].ToString());


        // The memo colors are optional but share one try, so if MemoBackground fails
        // MemoForeground keeps its earlier value.
        try
        {

          theme.MemoBackground =
          (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["MemoBackground"].ToString());
          theme.MemoForeground =
          (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["MemoForeground"].ToString());

        }
        catch
        {

        }


        // Optional, with its own try, so a missing key leaves the previous color.
        try
        {

          theme.GroupboxBackground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["GroupboxBackground"].ToString());
        }
        catch
        {
        }
        try
        {

          theme.ArrowLineColior =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["ArrowLineColior"].ToString());
        }
        catch
        {
        }




        // The Primary and Secondary colors are all required. A missing one stops the load before
        // Canvas.SetTheme, yet colors already written into theme stay changed.
        theme.Primary.PanelBackground =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.PanelBackground"].ToString());
        theme.Primary.BorderLine =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.BorderLine"].ToString());
        theme.Primary.Background =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.Background"].ToString());
        theme.Primary.Foreground =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.Foreground"].ToString());
        theme.Primary.EditTextBoxBackground =
      (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.EditTextBoxBackground"].ToString());
        theme.Primary.EditTextBoxForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.EditTextBoxForeground"].ToString());


        theme.Primary.PrimaryBackground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.PrimaryBackground"].ToString());
        theme.Primary.PrimaryForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.PrimaryForeground"].ToString());
        theme.Primary.ForeignBackground =
      (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.ForeignBackground"].ToString());
        theme.Primary.ForeignForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Primary.ForeignForeground"].ToString());


        theme.Secondary.PanelBackground =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.PanelBackground"].ToString());
        theme.Secondary.BorderLine =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.BorderLine"].ToString());
        theme.Secondary.Background =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.Background"].ToString());
        theme.Secondary.Foreground =
       (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.Foreground"].ToString());
        theme.Secondary.EditTextBoxBackground =
      (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.EditTextBoxBackground"].ToString());
        theme.Secondary.EditTextBoxForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.EditTextBoxForeground"].ToString());


        theme.Secondary.PrimaryBackground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.PrimaryBackground"].ToString());
        theme.Secondary.PrimaryForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.PrimaryForeground"].ToString());
        theme.Secondary.ForeignBackground =
      (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.ForeignBackground"].ToString());
        theme.Secondary.ForeignForeground =
        (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(colodData["Secondary.ForeignForeground"].ToString());



        // Reached only when every required key parsed.
        Canvas.SetTheme(theme);
        // The theme name is the file name without "cst" and its extension: "cstDark.cst" selects "Dark".
        designMenu.SetSelectedTheme(fileinfo.Name.Replace(fileinfo.Extension, string.Empty).Substring(3));

        designMenu.SetCanvasPreview(theme);


      }
      catch
      {

      }
    }

    /// <summary>
    /// Disposes the canvas's children and detaches the canvas from its host; the Canvas reference
    /// itself is kept.
    /// </summary>
    internal void ClearCanvas()
    {
      Canvas.DisposeAllChild();
      canvasHost.Child = null;
    }

    internal void HideMiniView()
    {
      Canvas.CloseMiniView();
    }

    internal void FocusCanvas()
    {
      Canvas.SetFocus();
    }

    /// <summary>
    /// Canvas threads are stopped before the reference is dropped, then the control and the menus
    /// are disposed and a garbage collection is forced.
    /// </summary>
    internal void ReleaseResources()
    {
      Canvas.ThreadAllStop();
      Canvas = null;
      Dispose(true);
      GC.SuppressFinalize(this);
      editMenu.Dispose();
      fileMenu.Dispose();
      designMenu.Dispose();
      GC.Collect();
    }

    public void Dispose()
    {

    }

    internal void FitHeightToAll()
    {
      Canvas.FitHeightAll();
    }

    internal void ClearSelectionBox()
    {
      Canvas.clearSelectBox();
    }


    internal void ForwardStatus(string txt)
    {
      MainForm.SaveProjectsIndex(txt);
    }

    private void UpdateZoomDisplay(double e)
    {
      editMenu.SetZoomValue(e);
    }

    /// <summary>
    /// Logs draw progress as "e/h" with the two counts the canvas reports.
    /// </summary>
    private void OnProgressUpdated(int e, int h)
    {
      SpeedCsl.WriteLine("drow 체크드아웃" + e.ToString() + "/" + h.ToString());
    }


    /// <summary>
    /// The bool returned by ShowProjectStart is not used here.
    /// </summary>
    internal void NotifyMainForm(bool view)
    {

      bool a = MainForm.ShowProjectStart(view);

    }


    /// <summary>
    /// The main form is told first, then Project is replaced and passed by ref to the edit menu and
    /// the canvas, and only then is the bottom project display refreshed.
    /// </summary>
    internal void UpdateProjectInfo(ProjectInfo e)
    {
      MainForm.SetNewProjectInfo(e);
      Project = e;
      editMenu.SetProjectInfo(ref Project);
      Canvas.SetProjectInfo(ref Project);
      MainForm.RefreshBottomProject(this);
    }
    internal void SetEntityViewStyle(EntityViewStyle e)
    {
      _EntityViewStyle = e;
      Canvas.SetEntityStyle(e);
    }
    /// <summary>
    /// Must be called before methods that use MainForm. It takes the main form's new project info
    /// and passes it by ref to the canvas and the edit menu.
    /// </summary>
    internal void InitializeFromMain(frmRelatiQMain f)
    {
      MainForm = f;
      Project = f._newProjectInfo;

      _databaseType = Project.type;

      Canvas.SetProjectInfo(ref Project);
      editMenu.SetProjectInfo(ref Project);
      // Any type not listed, None included, leaves _dataTypes as it was, which is an empty list on
      // a fresh control.
      switch (_databaseType)
      {
        case DatabaseType.oracle8i:
          _dataTypes = DataTypeList.Oracle8DataTypes();
          break;
        case DatabaseType.oracle9i:
          _dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
          break;
        case DatabaseType.MsSQL:
          _dataTypes = DataTypeList.GetMSSQLDataTypes();
          break;
        case DatabaseType.MySql:
          _dataTypes = DataTypeList.GetMySQLDataTypes();
          break;
        default:
          break;
      }
      // Rebinds the menus that the constructor already bound, now that MainForm and Project are
      // set.
      fileMenu.SetProject(this);
      designMenu.BindProject(this);
      editMenu.SetProject(this);
    }
    internal void SetLineColor(System.Drawing.Color color)
    {
      Canvas.ChangeLineColor(color);
    }



    internal void LogToMain(string text)
    {
      MainForm.OpenFile(text);
    }


    internal void HandleSpaceDown()
    {
      Canvas.SetSpaceDown();
    }

    internal void AddCommentLine()
    {

      SpeedCsl.WriteLine("코멘트 추가 버튼 눌림");

      // Delegates to the canvas, which adds a comment line.
      Canvas.Add코멘트라인();
    }
    internal void NoOp(string e)
    {
    }





    internal void ClearBackground()
    {
      Canvas.ClearBackgroundImage();

    }

    internal void RefreshEditMenu()
    {

      editMenu.RefreshState();

    }

    /// <summary>
    /// Saves to _FileName or, when it is empty, to a path chosen in a dialog. Errors are caught and
    /// shown in a message box, so nothing is thrown to the caller.
    /// </summary>
    internal void SaveProject(string _FileName)
    {
      string _obj = "";
      try
      {
        byte[] EncDatas;


        // If the dialog is cancelled its FileName stays empty and the method returns without
        // writing anything.
        if (_FileName == "")
        {
          SaveFileDialog saveFileDialog = new SaveFileDialog();
          saveFileDialog.Filter = "SpeedERD File|*.speCode";
          DialogResult _Dr = saveFileDialog.ShowDialog();

          if (saveFileDialog.FileName == "")
          {
            return;
          }
          _FileName = saveFileDialog.FileName;

        }

        // Copies the canvas state into a fresh Project: size, background color and image,
        // reference lines, project info, objects, comment arrows, view style and zoom.
        Project project = new Project();
        project.CanvasSize = Canvas.GetCanvasSize();
        project.CanvasBackgroundColor = Canvas.GetBackgroundColor();
        project.CanvasBackground = Canvas.getBackgroundImage();
        project.LineList = Canvas.GetRefLineSaveList();

        project.projectInfo = Canvas.GetPRojectInfo();

        // Each _obj assignment records how far the save got, and the catch appends the last one to
        // the error message.
        _obj = "2135";


        project.SpeedObjSaveDataList = Canvas.GetObjSaveDataList();
        _obj = "2138";

        project.CmtArrowList = Canvas.GetCmtArrowList();

        _obj = "2139";

        project.lastViewStyle = _EntityViewStyle;
        _obj = "2140";

        project.nowZoom = Canvas.CanvasZoom;
        _obj = "2139";

        FileName = _FileName ;
        _obj = "2146";

        project.FileName = _FileName;

        _obj = "2151";
        // ReferenceLoopHandling.Ignore skips references that loop back to an object already being
        // serialized, where Json.NET would otherwise throw.
        var result = JsonConvert.SerializeObject(project, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings
        {
          ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        });
        // The JSON text is encrypted with key and IV bytes taken as the UTF-8 encoding of the
        // CGlobal strings.
        EncDatas = CAES.EncryptStringToBytes(
        result, Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
        // Overwrites any existing file at that path.
        File.WriteAllBytes(_FileName, EncDatas);
        _obj = "2152";
        MainForm.AddRecentFile(_FileName);

        _obj = "2170";

        alertControl.FormLocation = AlertFormLocation.BottomRight;
        _obj = "2192";
        alertControl.Show(MainForm, "저장", _FileName + " 저장되었습니다.");
        _obj = "2225";
        MainForm.RefreshBottomProject(this);
        _obj = "2230";
        // Cleared only after everything above has succeeded, so after any exception the project
        // stays marked as edited.
        Canvas._edited = false;
        IsSaved = true;
        _obj = "2235";


      }
      catch (Exception ex)
      {
        System.Windows.Forms.MessageBox.Show(ex.Message + _obj);
      }
    }

    /// <summary>
    /// isNew is passed unchanged to the canvas, which does the loading.
    /// </summary>
    internal void LoadProject(Project f, bool isNew = false)
    {
      Canvas.LoadProject2(f, isNew);

    }
    internal void ApplyEntityStyle()
    {
      designMenu.SelectStyle(_EntityViewStyle);
    }

    internal void EnableEditMode()
    {
      SetEditMode(true);
    }

    internal void SetZoom(double zoom)
    {
      Canvas.SetZoom(zoom);
    }

    internal void AlignObjects(objectAlignType _objectAlignType)
    {
      Canvas.setAlign(_objectAlignType);
    }

    internal void SaveImage(string imgFileName)
    {
      Canvas.saveImage(imgFileName);
    }
    /// <summary>
    /// Two separate try blocks, so docking is still tried if adding fails, and each failure shows
    /// its own message. The ref parameter is never reassigned.
    /// </summary>
    internal void AddPanelToContainer(ref Panel c)
    {
      try
      {
        dockPanel.Controls.Add(c);

      }
      catch (Exception ex)
      {
        DialogResult dr = MessageBox.Show("우측 보드에 컨트롤 넣기 실패." + ex.Message);
      }

      try
      {
        c.Dock = DockStyle.Fill;
      }
      catch (Exception ex)
      {
        MessageBox.Show("우측 보드 도킹 실패." + ex.Message);
      }



    }

    /// <summary>
    /// Puts the canvas into adding a View type reference line; EnterRefLineModeType2 below uses the
    /// Cmt type.
    /// </summary>
    internal void EnterRefLineModeType1()
    {
      Canvas.addRefLineMode(RefLineType.View);
    }



    internal void EnterRefLineModeType2()
    {
      Canvas.addRefLineMode(RefLineType.Cmt);
    }

    /// <summary>
    /// Forwards to the canvas, which closes every open edit mode.
    /// </summary>
    internal void CloseAllEditModes()
    {
      Canvas.EditModeCloseAll();
    }
  }
}
