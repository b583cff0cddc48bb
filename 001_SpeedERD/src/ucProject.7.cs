using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using YellowLib;
using YellowUI;
using YellowUI.objects;

namespace SpeedERD
{
    // What the main window and the three menu strips call on a project tab.
    public partial class ucProject : UserControl
    {
        private bool aloneExeSetting;

        internal string FileName { get; set; } = string.Empty;
        internal bool IsSaved { get; set; } = true;
        internal SpeedCanvas diagram => Canvas;

        internal bool isModified() => !IsSaved || Canvas._edited;

        // A project file is AES-encrypted JSON of a Project (see SaveProject).
        internal void LoadProjectFile(string path)
        {
            Project project = JsonConvert.DeserializeObject<Project>(CAES.DecryptStringFromBytes(File.ReadAllBytes(path),
                Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV)));
            project.FileName = path;
            FileName = path;
            _EntityViewStyle = project.lastViewStyle;
            MainForm.SetNewProjectInfo(project.projectInfo);
            InitializeFromMain(MainForm);
            LoadProject(project, false);
            IsSaved = true;
        }

        // Called after every mouse-up: a named project with changes is written back.
        internal void SaveProjectFile()
        {
            if (FileName != "" && isModified())
                SaveProject(FileName);
        }

        internal void SaveProjectAs() => SaveProject("");

        internal void setMenu(string menu)
        {
            fileMenu.Visible = menu.StartsWith("menu_File", StringComparison.OrdinalIgnoreCase);
            designMenu.Visible = menu.StartsWith("menu_Design", StringComparison.OrdinalIgnoreCase);
            editMenu.Visible = menu.StartsWith("menu_Edit", StringComparison.OrdinalIgnoreCase);
        }

        // "" is the edit view, "Report" the design view; other states ("Cancelled") change nothing.
        internal void SetStatus(string s)
        {
            if (s == "") setMenu("menu_Edit");
            else if (s == "Report") setMenu("menu_Design");
        }

        internal void SetStatusBarMsg(string msg) => editMenu.StatusMessage(msg, System.Drawing.Color.White);

        internal void ReSizeActive()
        {
            PerformLayout();
            Canvas.SetFocus();
        }

        internal void HideProject() => Visible = false;

        internal void DeActiveAllProject() => Canvas.Deactivated();

        internal void clearControlPosition() => Canvas.CloseAllWindows();

        internal void clearSelected() => Canvas.EditModeCloseAll();

        internal void SetCMB_Zoom_value() => editMenu.SetZoomValue(Canvas.CanvasZoom);

        internal bool Get_AloneExeSetting() => aloneExeSetting;

        internal void Set_AloneExeSetting(bool value) => aloneExeSetting = value;

        // Key down from the global hook: space pans, the rest goes to the canvas (Delete, Escape).
        // A canvas with the keyboard focus gets the key through its own PreviewKeyDown; sent twice, Ctrl+V would paste twice.
        internal void DeleteHotKey(KeyboardHook.VKeys key)
        {
            if (Canvas.IsKeyboardFocusWithin) return;
            if (key == KeyboardHook.VKeys.Space) Canvas.SetSpaceDown();
            else Canvas.SetKeyDownFromOther(key);
        }

        // Key up from the global hook.
        internal void setKey(KeyboardHook.VKeys key)
        {
            if (key == KeyboardHook.VKeys.Space) Canvas.SetSpaceUp();
            else Canvas.SetKeyUpFromOther(key);
        }

        internal void ApplyDataType(usefulDataType dataType) => Canvas.UpdateCheckedRowDataType(dataType);

        internal void SetSelectedColor(System.Drawing.Color color) => Canvas.SetBackgroundColor(color);

        internal void changeSectionColorMainMenu(System.Drawing.Color color) => Canvas.SetBackgroundColor(color);

        internal void RefreshLayout() => Canvas.OpenGPT();

        internal void RebuildDrawing() => Canvas.OpenAutoPlaceEntitiesControl();

        internal void ResetDrawingState() => Canvas.SetTheme(theme);

        // Picks an image for the canvas background.
        internal void descendingOrder()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            if (dialog.ShowDialog() == DialogResult.OK)
                Canvas.SetBackground(dialog.FileName);
        }

        // Adding an entity goes through the same object cap as every other object.
        internal void SetEditMode(bool on)
        {
            if (on) HandleAddObject(this, EventArgs.Empty, SpeedObjType.Entity);
            else Canvas.EditModeCloseAll();
        }

        // The DDL generator of the project's database engine: a script dialog, or (direct) the create-database dialog.
        // The entities are checked first (ERRORCHECK_START); the first problem found is shown and nothing is generated.
        internal void GenerateDDL(bool direct)
        {
            var check = Canvas.ERRORCHECK_START();
            if (!check.isSucc)
            {
                MessageBox.Show(check.msg);
                return;
            }
            switch (_databaseType)
            {
                case DatabaseType.MySQL: GenerateCreateScriptWithLog(direct); break;
                case DatabaseType.Oracle8:
                case DatabaseType.Oracle9i10g11g: ShowCreateScript(direct); break;
                default: GenerateCreateScript(direct); break;
            }
        }

        internal void ShowPreferences()
        {
            preferencesForm = new frm_Preferences();
            preferencesForm.Owner = MainForm;
            preferencesForm.ShowDialog();
        }

        private void ucMenu_Edit1_RefLineAdded(object sender, EventArgs e) => EnterRefLineModeType2();

        private void SpeedCanvas1_elementDoubleClick(object sender, EventArgs e)
        {
            if (!((sender as SpeedObj)?.InsertedObject is ucEntity entity)) return;
            // OK writes name, description and columns into the same Entity; the box is then rebound to it.
            frmEntityInfo info = new frmEntityInfo();
            info._databaseType = _databaseType;
            info.SetEntityName(entity._EntityInfo.Name);
            info.setEntityInfo(entity._EntityInfo);
            info.LoadFromCanvas(ref Canvas);
            info.ShowDialog();
            entity.DataContext = null;
            entity.DataContext = entity._EntityInfo;
            AddHistoryEntry();
        }

        private void SpeedCanvas1_objectAdded(object sender, EventArgs e)
        {
            IsSaved = false;
            MainForm?.RefreshBottomProject(this);
        }
    }
}
