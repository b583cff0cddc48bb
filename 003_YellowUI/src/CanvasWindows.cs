/*
 * Builds the canvas's floating helper windows in code, with no XAML: a data-type list, a mini
 * view, an image viewer, an undo history list, a layout launcher, chat windows and an Excel report
 * preview. The WPF ones are Window or UserControl types and the rest are WinForms forms. Each one
 * that needs the canvas gets a SpeedCanvas after construction, through setConnection,
 * SetParentCanvas or UpdateParentForm, and reads it only inside its event handlers. frmGPT2 sends
 * the prompt text through its virtual Ask and turns the raw JSON reply into text with ReplyText.
 * frmGPT2_GenerateTestData overrides Ask to request insert statements for the project's database
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using GemBox.Spreadsheet;
using Newtonsoft.Json.Linq;
using YellowLib;
using WinForms = System.Windows.Forms;

namespace YellowUI
{
    // The canvas's scroll viewer.
    public class bobsScrollViewer : ScrollViewer
    {
    }

    // Floating list of the data types of the project's database, shown on the canvas.
    public class ucDataTypeWindow : UserControl
    {
        /// <summary>
        /// MaxHeight keeps a long type list scrolling inside 240 units instead of growing over the
        /// canvas.
        /// </summary>
        private readonly ListBox _list = new ListBox { MaxHeight = 240, MinWidth = 120 };

        public ucDataTypeWindow()
        {
            Content = _list;
            // Starts collapsed, so the list stays empty until the control is first shown.
            Visibility = Visibility.Collapsed;
            // Refills on every show, so a database type changed since the last show is picked up.
            // A missing host canvas or project info falls back to DatabaseType.None, which gives
            // the MS SQL list.
            IsVisibleChanged += (s, e) => { if (IsVisible) _list.ItemsSource = DataTypesFor(ArrowPolyline.HostCanvas(this)?.GetPRojectInfo()?.type ?? DatabaseType.None); };
        }

        private static List<DataType> DataTypesFor(DatabaseType type)
        {
            switch (type)
            {
                case DatabaseType.MySQL: return DataTypeList.GetMySQLDataTypes();
                case DatabaseType.Oracle8: return DataTypeList.Oracle8DataTypes();
                case DatabaseType.Oracle9i10g11g: return DataTypeList.Oracle9i10g11gDataTypes();
                // Covers None and every type not named above.
                default: return DataTypeList.GetMSSQLDataTypes();
            }
        }
    }

    // Overview window: a snapshot of the whole canvas with the visible part framed.
    public class frmMiniView : Window
    {
        private readonly Image _image = new Image { Stretch = Stretch.Uniform };
        private readonly Rectangle _viewport = new Rectangle { Stroke = Brushes.Red, StrokeThickness = 2 };
        private readonly Canvas _overlay = new Canvas();
        /// <summary>
        /// Once StopUpdate sets this, both show methods return at once, and nothing in the class
        /// clears it again.
        /// </summary>
        private bool _stopped;
        /// <summary>
        /// Converts canvas units to mini-view pixels; it stays 1 until the first snapshot arrives.
        /// </summary>
        private double _scale = 1;

        public frmMiniView()
        {
            Width = 240; Height = 180; WindowStyle = WindowStyle.ToolWindow; ShowInTaskbar = false;
            // The overlay Canvas shares the grid cell with the image and is drawn above it, so
            // Canvas.SetLeft/SetTop can place the red frame over the picture.
            _overlay.Children.Add(_viewport);
            var grid = new Grid();
            grid.Children.Add(_image);
            grid.Children.Add(_overlay);
            Content = grid;
        }

        private SpeedCanvas _canvas;
        public void SetParentCanvas(SpeedCanvas canvas) => _canvas = canvas;

        public void StopUpdate() => _stopped = true;

        public void showSnapshot(BitmapImage snapshot)
        {
            if (_stopped || snapshot == null) return;
            _image.Source = snapshot;
            // The uniform fit factor: a 1200x600 snapshot in a 240x180 window gives min(0.2, 0.3)
            // = 0.2.
            _scale = Math.Min(ActualWidth / snapshot.Width, ActualHeight / snapshot.Height);
        }

        public void showViewport(Rect visible)
        {
            if (_stopped) return;
            // Uses the factor from the last snapshot, so showSnapshot must run first. With a
            // factor of 0.2, a visible rect at (500, 300) that is 400 wide is framed at (100, 60)
            // and 80 wide.
            Canvas.SetLeft(_viewport, visible.X * _scale);
            Canvas.SetTop(_viewport, visible.Y * _scale);
            _viewport.Width = visible.Width * _scale;
            _viewport.Height = visible.Height * _scale;
        }
    }

    // Picture viewer window: shows an image file dropped onto it.
    public class frmImageView : Window
    {
        private readonly Image _image = new Image { Stretch = Stretch.Uniform };

        public frmImageView()
        {
            Width = 640; Height = 480; AllowDrop = true;
            Content = new ScrollViewer { Content = _image, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
            Drop += (s, e) =>
            {
                // Only the first dropped file is shown; drops without file-list data are ignored.
                if (e.Data.GetData(DataFormats.FileDrop) is string[] files && files.Length > 0)
                    _image.Source = bobsConvert.ConvertByteArrayToBitmapImage(File.ReadAllBytes(files[0]));
            };
        }
    }

    // Undo history list; double-clicking a step puts the canvas back to that snapshot.
    public class FrmHistory : WinForms.Form
    {
        private readonly WinForms.ListBox _list = new WinForms.ListBox { Dock = WinForms.DockStyle.Fill };
        private SpeedCanvas _canvas;
        /// <summary>
        /// Items in _list and entries here share indexes. InitHistory replaces this with the
        /// caller's list object itself.
        /// </summary>
        private List<Project> _history = new List<Project>();

        public FrmHistory()
        {
            Size = new System.Drawing.Size(260, 360);
            Controls.Add(_list);
            // List item i stands for _history[i]. Nothing selected (index -1) or no canvas set
            // means the double-click does nothing.
            _list.DoubleClick += (s, e) => { if (_canvas != null && _list.SelectedIndex >= 0) _canvas.LoadProjectMaster(_history[_list.SelectedIndex], true); };
        }

        public void SetParentCanvas(SpeedCanvas canvas) => _canvas = canvas;

        /// <summary>
        /// Sets the same field as SetParentCanvas, so either call wires the form.
        /// </summary>
        public void setConnection(SpeedCanvas canvas) => _canvas = canvas;

        public void InitHistory(List<Project> history)
        {
            _history = history;
            _list.Items.Clear();
            for (int i = 0; i < history.Count; i++)
                _list.Items.Add($"{i + 1}: {history[i].SpeedObjSaveDataList.Count} objects, {history[i].LineList.Count} lines");
            // Preselects the newest snapshot, which is the last one in the list.
            if (_list.Items.Count > 0) _list.SelectedIndex = _list.Items.Count - 1;
        }
    }

    // Runs the canvas's automatic layouts.
    public class frmAutoPlaceEntities : WinForms.Form
    {
        private SpeedCanvas _canvas;

        public frmAutoPlaceEntities()
        {
            Size = new System.Drawing.Size(220, 180);
            var panel = new WinForms.FlowLayoutPanel { Dock = WinForms.DockStyle.Fill, FlowDirection = WinForms.FlowDirection.TopDown };
            AddButton(panel, "Level", () => _canvas.AutoDraw_TreeLayout_LevelBased());
            AddButton(panel, "Tree", () => _canvas.AutoDraw_TreeLayout_RecursiveMultiRoot());
            AddButton(panel, "Grid", () => _canvas.AutoDraw_TreeLayout_GridMultiRoot());
            // The force layout is called synchronously and a completed task is returned, so it
            // fits the same button handler as the async layouts.
            AddButton(panel, "Force", () => { _canvas.ArrangeForceDirected(); return System.Threading.Tasks.Task.CompletedTask; });
            Controls.Add(panel);
        }

        private void AddButton(WinForms.Control panel, string text, Func<System.Threading.Tasks.Task> layout)
        {
            var button = new WinForms.Button { Text = text, Width = 180 };
            // The canvas is checked at click time, so setConnection may come after the buttons are
            // built.
            button.Click += async (s, e) => { if (_canvas != null) await layout(); };
            panel.Controls.Add(button);
        }

        public void setConnection(SpeedCanvas canvas) => _canvas = canvas;
    }

    // Chat window: sends the user's text to ChatGPTService and shows the reply.
    public class frmGPT2 : WinForms.Form
    {
        /// <summary>
        /// Protected so the test-data subclass can fill the prompt through SetPrompt.
        /// </summary>
        protected readonly WinForms.TextBox txtPrompt = new WinForms.TextBox { Multiline = true, Dock = WinForms.DockStyle.Top, Height = 120, ScrollBars = WinForms.ScrollBars.Vertical };
        protected readonly WinForms.TextBox txtAnswer = new WinForms.TextBox { Multiline = true, ReadOnly = true, Dock = WinForms.DockStyle.Fill, ScrollBars = WinForms.ScrollBars.Vertical };
        protected SpeedCanvas _canvas;

        public frmGPT2()
        {
            Size = new System.Drawing.Size(560, 480);
            var btnSend = new WinForms.Button { Text = "Send", Dock = WinForms.DockStyle.Top };
            btnSend.Click += async (s, e) =>
            {
                // Disabled for the whole await so a second click cannot start a second request;
                // finally re-enables it on both success and failure.
                btnSend.Enabled = false;
                // A service failure and a reply ReplyText cannot parse both land in the catch and
                // show as "Error: " plus the message.
                try { txtAnswer.Text = ReplyText(await Ask(txtPrompt.Text)); }
                catch (Exception ex) { txtAnswer.Text = "Error: " + ex.Message; }
                finally { btnSend.Enabled = true; }
            };
            // WinForms docks the last-added control first: the prompt takes the top, the button
            // sits below it, and the answer fills the rest.
            Controls.Add(txtAnswer);
            Controls.Add(btnSend);
            Controls.Add(txtPrompt);
        }

        public void setConnection(SpeedCanvas canvas) => _canvas = canvas;

        /// <summary>
        /// The base window asks for an entity definition; subclasses swap the request by overriding
        /// this.
        /// </summary>
        protected virtual System.Threading.Tasks.Task<string> Ask(string prompt) => ChatGPTService.GetEntityDefinition(prompt);

        // The message text of a chat-completion reply, or the service's error message.
        internal static string ReplyText(string raw)
        {
            // A null or empty reply gives empty text without parsing.
            if (string.IsNullOrEmpty(raw)) return string.Empty;
            JObject reply = JObject.Parse(raw);
            // {"choices":[{"message":{"content":"X"}}]} gives X, and {"error":{"message":"Y"}}
            // gives Y. Valid JSON with neither path gives the raw text back, while text that is
            // not JSON makes Parse throw.
            return (string)reply.SelectToken("choices[0].message.content") ?? (string)reply.SelectToken("error.message") ?? raw;
        }
    }

    // Asks the chat service for test-data INSERT statements for the prompt the canvas built.
    public class frmGPT2_GenerateTestData : frmGPT2
    {
        /// <summary>
        /// Sets the same field as the inherited setConnection.
        /// </summary>
        public void UpdateParentForm(SpeedCanvas canvas) => _canvas = canvas;

        /// <summary>
        /// Each list item becomes one line of the prompt box.
        /// </summary>
        public void SetPrompt(List<string> prompt) => txtPrompt.Text = string.Join(Environment.NewLine, prompt);

        /// <summary>
        /// Sends the enum name of the project's database type, for example "MySQL", along with the
        /// prompt.
        /// </summary>
        protected override System.Threading.Tasks.Task<string> Ask(string prompt) => ChatGPTService.GetInsertQuery(prompt, _canvas.GetPRojectInfo().type.ToString());
    }

    // Preview of an Excel report, one grid per sheet, and saving it as .xlsx.
    public class frmReportPreview : WinForms.Form
    {
        private readonly WinForms.TabControl _tabs = new WinForms.TabControl { Dock = WinForms.DockStyle.Fill };
        /// <summary>
        /// Kept for the Save button; SetExcelFile assigns it.
        /// </summary>
        private ExcelFile _excel;

        public frmReportPreview()
        {
            Size = new System.Drawing.Size(900, 640);
            var btnSave = new WinForms.Button { Text = "Save", Dock = WinForms.DockStyle.Bottom };
            btnSave.Click += (s, e) =>
            {
                using (var dialog = new WinForms.SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = "report.xlsx" })
                    if (dialog.ShowDialog(this) == WinForms.DialogResult.OK) { _excel.Save(dialog.FileName); DialogResult = WinForms.DialogResult.OK; }
            };
            Controls.Add(_tabs);
            Controls.Add(btnSave);
        }

        public void SetExcelFile(ExcelFile excel)
        {
            _excel = excel;
            // A fresh GUID name keeps concurrent previews from writing the same temp file.
            string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // GemBox writes the workbook to disk and ClosedXML reads it back to get the displayed
            // cell text.
            excel.Save(temp);
            using (var book = new ClosedXML.Excel.XLWorkbook(temp))
                foreach (var sheet in book.Worksheets)
                {
                    var grid = new WinForms.DataGridView { Dock = WinForms.DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                    var used = sheet.RangeUsed();
                    // A sheet with no used cells still gets a tab, holding an empty grid.
                    if (used != null)
                    {
                        // Counts run from A1, not from the used range's start, so leading empty
                        // rows and columns show as blank cells: used range B2:D5 gives 4 columns
                        // (A–D) and 5 rows.
                        int columns = used.LastColumn().ColumnNumber(), rows = used.LastRow().RowNumber();
                        // Columns are named c1, c2, … and headed with Excel letters A, B, ….
                        for (int c = 1; c <= columns; c++) grid.Columns.Add("c" + c, ClosedXML.Excel.XLHelper.GetColumnLetterFromNumber(c));
                        for (int r = 1; r <= rows; r++)
                            grid.Rows.Add(Enumerable.Range(1, columns).Select(c => (object)sheet.Cell(r, c).GetFormattedString()).ToArray());
                    }
                    var page = new WinForms.TabPage(sheet.Name);
                    page.Controls.Add(grid);
                    _tabs.TabPages.Add(page);
                }
            // Removed only after the using block has disposed the workbook.
            File.Delete(temp);
        }
    }
}
