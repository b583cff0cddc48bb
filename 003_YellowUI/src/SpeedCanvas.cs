/*
 * Part of a WPF UserControl that hosts a diagram canvas whose entity and list objects are wrapped
 * in Thumb controls and tracked in thumb-to-object tables. The constructor first sets every field
 * to a default, then builds the XAML tree, reads connection settings from history.xml beside the
 * assembly, and adds helper shapes and labels to mainCanvas. It also wires mouse, keyboard and
 * wheel handlers and starts the drag timer. RestoreObjectsAsync rebuilds saved objects through
 * ThumbControl and refreshes the table and column counters once at the end. Several helpers
 * re-invoke themselves through the Dispatcher, so they can be called from pool threads while still
 * touching UI elements only on the UI thread.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml;
using YellowLib;
using YellowUI.objects;
using Point = System.Windows.Point; //공용 Graphics(Vertex) Obj용
using Color = System.Windows.Media.Color; //공용 Graphics(Vertex) Obj용
using C = System.Windows.Controls; //공용 Graphics(Vertex) Obj용

namespace YellowUI
{
    /// <summary>
    /// SpeedCanvas.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpeedCanvas : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Fields are all set before InitializeComponent, and settings are loaded after it. This
        /// lets values from history.xml overwrite the defaults, and lets later steps add children
        /// to mainCanvas, which exists only once the XAML has loaded.
        /// </summary>
        public SpeedCanvas()
        {
            _history = new XmlDocument();
            // The settings file sits in the folder of the running assembly. A forward slash joins
            // the name, which Windows path handling accepts alongside backslashes.
            _historyFilePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"/history.xml";

            _speedObjs = new List<SpeedObj>();
            _thumbAndMoveStart = new List<Thumb>();
            _thumbAndMoveEnd = new List<Thumb>();
            refLineList = new List<ArrowPolyline>();


            _parent_Line = new Ellipse();
            _middle_Line = new Ellipse();
            _middle2_Line = new Ellipse();
            _slave_Line = new Ellipse();
            _label_LineEndPoint = new Label();
            _ucDataType = new ucDataTypeWindow();
            _selectedObjId = string.Empty;
            // Selection indexes start at -1, below any valid list index.
            _selectedEntityIndex = -1;

            frmGPT2 = new frmGPT2();
            _frmGPT_wpf = new frmGPT_wpf();
            _wpfLoading = new ucLoading();
            _cvTheme = new Theme();

            _parentLineMarker = new Ellipse();
            _childLineMarker = new Ellipse();

            _isLineSelectedIndex = -1;
            _projects = new List<Project>();
            _historyCanvases = new List<HistoryObject>();
            _frmHistory = new FrmHistory();
            _isSelectedIndex = -1;

            _titleTxt = string.Empty;
            _txtColor = System.Windows.Media.Colors.Black;

            _pageNo_Txt = new Label();
            _loDate_Txt = new Label();

            _mouseTowardSizeWhenStartResize = new System.Windows.Size(0D, 0D);

            _loadWorker = new BackgroundWorker();

            _titleSize = 27D;
            _subTitleSize = 82;
            // Reads the theme's stroke, so _cvTheme must be created before this line.
            _lineColor = _cvTheme.LineStroke;

            _currEntityViewStyle = EntityViewStyle.NONE;
            _insEntityViewStyle = EntityViewStyle.NONE;
            _serialNumber = string.Empty;
            _nNote = string.Empty;
            _memorizedHistory = new List<string>();

            _textBox_Title = new Label();
            _dragStartPoint = new Point(0D, 0D);
            _dragRectangle = new Rectangle();

            _refLineParentShapes = new List<RefLineParentShape>();
            _refLineSlaveShapes = new List<RefLineSlaveShape>();

            _refToLeftTop_Arrows = new List<ArrowPolyline>();
            _refToRightBottom_Arrows = new List<ArrowPolyline>();

            _frmMiniView = new frmMiniView();

            _captureWorker = new BackgroundWorker();
            _lastClickTime = DateTime.Now;
            _dragTimer = new DispatcherTimer();
            _lastObjId = string.Empty;
            _lastWheelTime = DateTime.Now;
            _wheelTimer = new DispatcherTimer();
            _cvSelectedDragRectangle = selectedDragRectangle.None;
            _dragHandleSize = 15D;
            // These defaults are used only when history.xml is absent; otherwise LoadSettingsFile
            // replaces both values.
            _connString = "<connection-string>";
            _dbProvider = "<db-provider>";
            _frmImageView = new frmImageView();
            _lastMousePoint = new Point(0D, 0D);
            _copiedObjId = string.Empty;
            _searchText = string.Empty;
            // The default object height of 109 matches _entityMinHeight and _listMinHeight set
            // below.
            _defaultObjSize = new System.Windows.Size(400D, 109D);
            _parentLineTable = new Hashtable();
            _childLineTable = new Hashtable();
            _zoomPercent = 100;
            _refLineStrokeThinkess = 1D;
            _lineItems = new List<Resources.LineItem>();
            _linePaths = new List<System.Windows.Shapes.Path>();
            _arrowPaths = new List<System.Windows.Shapes.Path>();
            _refreshAction = () => { };
            _guideLine = new Line();
            _startThumbTable = new Hashtable();
            _endThumbTable = new Hashtable();
            _selectedLineId = string.Empty;
            _selectedArrows = new List<ArrowPolyline>();
            _minLeft = 9999D;
            _minTop = 9999D;
            _entityMinHeight = 109D;
            _listMinHeight = 109D;
            _headerHeight = 65D;
            _cancellationSource = new CancellationTokenSource();
            _currentObjType = SpeedObjType.None;
            _thumbAndSpeedObj = new Dictionary<Thumb, SpeedObj>();
            _currentFilePath = string.Empty;
            _zoomScale = 1D;
            _gridWidth = 10D;
            _gridHeight = 10D;
            _insertObjType = SpeedObjType.None;
            _pathStr = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            _selectionRectangle = new Rectangle();
            _scaleX = 1D;
            _scaleY = 1D;
            _frmQueryPrint = new SpeedUI.frm_QueryPrint();

            // Builds mainCanvas and the other named XAML elements; every Children.Add and counter
            // text access below depends on it.
            InitializeComponent();

            LoadSettingsFile();

            // The mini view gets a reference to this canvas before it is shown, and stays above
            // other windows.
            _frmMiniView.SetParentCanvas(this);
            _frmMiniView.Show();
            _frmMiniView.Topmost = true;

            //마우스 이벤트를 이쪽에서 받는다.
            this.MouseLeftButtonDown += SpeedCanvas_MouseLeftButtonDown;
            this.MouseLeftButtonUp += SpeedCanvas_MouseLeftButtonUp;
            this.MouseMove += SpeedCanvas_MouseMove;
            this.PreviewKeyDown += SpeedCanvas_PreviewKeyDown;
            this.PreviewKeyUp += SpeedCanvas_PreviewKeyUp;

            _frmHistory.SetParentCanvas(this);

            _wheelTimer.Tick += _wheelTimer_Tick;
            // Wheel ticks are grouped on a 400 ms timer.
            _wheelTimer.Interval = TimeSpan.FromMilliseconds(400);
            this.PreviewMouseWheel += SpeedCanvas_PreviewMouseWheel;

            // 라인 생성관련 필드. 
            _parent_Line.MouseLeftButtonDown += _parent_RctForLine_PreviewMouseLeftButtonDown;
            _middle_Line.MouseLeftButtonDown += _middle_RctForLine_PreviewMouseLeftButtonDown;
            _middle2_Line.MouseLeftButtonDown += _middle2_RctForLine_PreviewMouseLeftButtonDown;
            _slave_Line.MouseLeftButtonDown += _slave_RctForLine_PreviewMouseLeftButtonDown;


            new ArrowPolyline();

            // Children.Add returns the child's index. In a Canvas, children added later draw over
            // earlier ones when their ZIndex is equal, so this order sets the stacking of the line
            // handles, labels, title and data type window.
            int lineIndex1 = this.mainCanvas.Children.Add(_parent_Line);
            int lineIndex2 = this.mainCanvas.Children.Add(_middle_Line);
            this.mainCanvas.Children.Add(_middle2_Line);
            int lineIndex3 = this.mainCanvas.Children.Add(_slave_Line);
            int lineTextIndex = this.mainCanvas.Children.Add(_label_LineEndPoint);

            int pageNoIndex = this.mainCanvas.Children.Add(_pageNo_Txt);
            int loDateIndex = this.mainCanvas.Children.Add(_loDate_Txt);

            int titleIndex = this.mainCanvas.Children.Add(_textBox_Title);
            int dataTypeIndex = this.mainCanvas.Children.Add(_ucDataType);

            // The data type window starts 100 units from the canvas's left and top edges.
            Canvas.SetLeft(_ucDataType, 100);
            Canvas.SetTop(_ucDataType, 100);



            _ellipseForLineMoveForParent = new Ellipse();
            _ellipseForLineMoveForChild = new Ellipse();

            // One brush instance fills both move ellipses, so changing its Color recolours both at
            // once.
            SolidColorBrush mySolidColorBrush = new SolidColorBrush();
            mySolidColorBrush.Color = System.Windows.Media.Colors.Red;

            _ellipseForLineMoveForParent.Fill = mySolidColorBrush as SolidColorBrush;
            _ellipseForLineMoveForParent.Width = 20;
            _ellipseForLineMoveForParent.Height = 20;
            _ellipseForLineMoveForParent.PreviewMouseLeftButtonDown += _ellipseForLineMoveForParent_PreviewMouseLeftButtonDown;
            _ellipseForLineMoveForParent.PreviewMouseLeftButtonUp += _ellipseForLineMoveForParent_PreviewMouseLeftButtonUp;



            _ellipseForLineMoveForChild.Fill = mySolidColorBrush as SolidColorBrush;
            _ellipseForLineMoveForChild.Width = 20;
            _ellipseForLineMoveForChild.Height = 20;

            _ellipseForLineMoveForChild.PreviewMouseLeftButtonDown += _ellipseForLineMoveForChild_PreviewMouseLeftButtonDown;
            _ellipseForLineMoveForChild.PreviewMouseLeftButtonUp += _ellipseForLineMoveForChild_PreviewMouseLeftButtonUp;


            int rctIndexLine3 = this.mainCanvas.Children.Add(_ellipseForLineMoveForParent);
            this.mainCanvas.Children.Add(_ellipseForLineMoveForChild);

            // The move ellipses stay in Children but start hidden, so showing them later needs
            // only a Visibility change.
            _ellipseForLineMoveForParent.Visibility = Visibility.Hidden;
            _ellipseForLineMoveForChild.Visibility = Visibility.Hidden;
            // The drag timer ticks every 500 ms from construction onward, independent of any drag
            // in progress.
            _dragTimer.Tick += new EventHandler(DispatcherTimer_Tick);
            _dragTimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
            _dragTimer.Start();

            // The capture worker is only configured here; its work starts elsewhere, and it
            // supports progress reports and cancellation.
            _captureWorker.WorkerReportsProgress = true;
            _captureWorker.DoWork += _captureWorker_DoWork;
            _captureWorker.WorkerSupportsCancellation = true;

            // The grid is drawn last, after all fixed children are on the canvas.
            Draw_5x5_grid();
        }

        public event EventHandler DatabaseNotSelected;
        /// <summary>
        /// The handler is copied to a local, so an unsubscribe between the null check and the call
        /// cannot turn the invocation into a null call. With no subscribers, nothing happens.
        /// </summary>
        protected virtual void OnDatabaseNotSelected()
        {
            EventHandler handler = DatabaseNotSelected;
            if (handler == null)
            {
                return;
            }

            handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Counts Entity objects and sums their column counts. For example, entities with 3 and
        /// 1250 columns give tableCount 2 and columnCount 1253, shown as "1,253" with the current
        /// culture's group separator. Each TextBlock is written only when its text would change.
        /// Any exception, such as an Entity whose InsertedObject is not a ucEntity, leaves both
        /// counters showing their previous text.
        /// </summary>
        internal void UpdateCounters()
        {
            try
            {
                int columnCount = 0;
                int tableCount = 0;
                foreach (var item in _thumbAndSpeedObj.Where(k => k.Value.ObjType == SpeedObjType.Entity))
                {
                    tableCount++;
                    columnCount = columnCount + ((ucEntity)item.Value.InsertedObject).GetEntityInfo().ColumnList.Count();
                }

                if (columnCount.ToString("#,0") != this._n_NoteCntTxt.Text)
                {
                    this._n_NoteCntTxt.Text = columnCount.ToString("#,0");
                }

                if (tableCount.ToString() != this._tableCntTxt.Text)
                {
                    this._tableCntTxt.Text = tableCount.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Setting XmlResolver to null stops the loader from fetching external DTDs or entities.
        /// The root element must be named "xml" and carry both the ConnectionString and DbProvider
        /// attributes.
        /// </summary>
        private void LoadSettingsFile()
        {
            if (File.Exists(_historyFilePath))
            {
                _history.XmlResolver = null;
                _history.Load(_historyFilePath);

                XmlNode node = _history.SelectSingleNode(@"xml");

                _connString = node.Attributes[@"ConnectionString"].Value.ToString();
                _dbProvider = node.Attributes[@"DbProvider"].Value.ToString();
            }
        }
        /// <summary>
        /// A refresh only redraws the grid; objects on the canvas are left as they are.
        /// </summary>
        internal void RefreshCanvas()
        {
            Draw_5x5_grid();
        }       

        private async Task RunStartupAsync()
        {
            await SpeedObjectInformation.InsertObjData(_objId);
        }
        /// <summary>
        /// Restores saved objects one at a time. An Entity is skipped when a thumb named
        /// Thumb_{objId} already exists in both the start and end lists. Items of other types are
        /// passed over. The 50 ms delay after each item returns control to the dispatcher, so the
        /// UI can render between objects; restoring 20 items takes at least one second. Counters
        /// are recomputed once, after the last item.
        /// </summary>
        internal async Task RestoreObjectsAsync(List<SpeedObjSaveData> items)
        {
            foreach (var item in items)
            {
                if (item.objType == SpeedObjType.Entity)
                {
                    if (this._thumbAndMoveEnd.Count(k => k.Name == $"Thumb_{item.objId}") > 0 && this._thumbAndMoveStart.Count(k => k.Name == $"Thumb_{item.objId}") > 0)
                    {
                        continue;
                    }

                    // ThumbControl places the new thumb at the saved size and position. If its
                    // MyControl cannot be cast to a ucEntity, the cast yields null and setup is
                    // skipped.
                    ucEntity entity = (ucEntity)ThumbControl(item.canvasWidth, item.canvasHeight, item.left, item.top, item.objType, item.objId).MyControl;
                    if (entity != null)
                    {
                        // The saved data is loaded first, then the connection is set, and only
                        // then does the referencing-table search run.
                        entity.ConvertToControl(item.serializedData);
                        entity.SetConnectionInformation(_connString, _dbProvider);
                        entity.SearchReferencingTables();
                    }
                }
                else if(item.objType == SpeedObjType.List)
                {
                    
                    SpeedObjDataSaveList xml = item.serializedData;
                    // Lists are matched by their base entity name rather than their own objId, so
                    // a list whose base entity already has thumbList is skipped.
                    if (this._thumbAndMoveEnd.Count(k => k.Name == $"Thumb_{xml.BaseEntityName}") > 0 && this._thumbAndMoveStart.Count(k => k.Name == $"Thumb_{xml.BaseEntityName}") > 0)
                    {
                        continue;
                    }

                    ucList list = (ucList)ThumbControl(item.canvasWidth, item.canvasHeight, item.left, item.top, item.objType, item.objId).MyControl;
                    if (list != null)
                    {                        
                        list.ConvertToControl(item.serializedData);
                        list.SetConnectionInformation(_connString, _dbProvider);
                        list.SearchReferencingTables();
                        // Sizing runs after the list's content and references are loaded.
                        list.ListViewSizeChanged();
                    }
                }                
                await Task.Delay(50);
            }
            UpdateCounters();

        }

        /// <summary>
        /// The work is queued to a pool thread; HideLoadingIndicator then moves itself back onto
        /// the UI thread.
        /// </summary>
        private async Task RunBackgroundAsync()
        {
            Console.WriteLine("oodbUpdateItemTask");
            await Task.Run(async () =>
            {
                HideLoadingIndicator();
                await Task.Delay(50);
            });
        }
        /// <summary>
        /// Logs the detected change, collapses the loading overlay, and reloads data from the OODB
        /// on the UI thread.
        /// </summary>
        private void HideLoadingIndicator()
        {
            YellowLib.SpeedCsl.WriteLine("테이블 정보에 변경이 감지됨.");
            if (!this.Dispatcher.CheckAccess())
            {
                // When called from a pool thread, the method replays itself on the UI thread,
                // because _wpfLoading may only be touched there.
                this.Dispatcher.Invoke(HideLoadingIndicator);
                return;
            }

            this._wpfLoading.Visibility = Visibility.Collapsed;
            ReloadDataFromOODB();
        }

        /// <summary>
        /// After one second, the Alt modifier is tested as a bit flag. The overlay is hidden and
        /// the status text shown only if Alt is held at that moment.
        /// </summary>
        private async Task InitializeLayoutAsync()
        {
            await Task.Delay(1000);
            if ((Keyboard.Modifiers & ModifierKeys.Alt) > 0)
            {
                this._wpfLoading.Visibility = Visibility.Collapsed;
                ShowStatusMessage();
            }
        }
        /// <summary>
        /// The help text is found by its Name among TextBlock children. On the first call it is
        /// created, anchored 10 units from the right and top edges, and left visible by default.
        /// Later calls only make the existing block visible again.
        /// </summary>
        private void ShowStatusMessage()
        {
            if (!mainCanvas.Dispatcher.CheckAccess())
            {
                mainCanvas.Dispatcher.Invoke(ShowStatusMessage);
                return;
            }

            TextBlock helpText = mainCanvas.Children.OfType<TextBlock>().FirstOrDefault(item => item.Name == "name_HelpText");

            if (helpText == null)
            {
                helpText = new TextBlock();
                helpText.Name = "name_HelpText";
                helpText.Text = hint_Text;
                helpText.Background = System.Windows.Media.Brushes.LightGray;
                helpText.Padding = new Thickness(5);

                int helpTextIndex = this.mainCanvas.Children.Add(helpText);

                System.Windows.Controls.Canvas.SetRight(helpText, 10);
                System.Windows.Controls.Canvas.SetTop(helpText, 10);

                return;
            }

            helpText.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Collapses the help text if it exists; before ShowStatusMessage has ever created it, this
        /// does nothing.
        /// </summary>
        private void HideStatusMessage()
        {
            if (!mainCanvas.Dispatcher.CheckAccess())
            {
                mainCanvas.Dispatcher.Invoke(HideStatusMessage);
                return;
            }
            TextBlock helpText = mainCanvas.Children.OfType<TextBlock>().FirstOrDefault(item => item.Name == "name_HelpText");

            if (helpText != null)
            {
                helpText.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// CaptureWorker runs on a pool thread. Because the method is async void, callers cannot
        /// await it or observe its completion.
        /// </summary>
        internal async void ProcessStepAsync(int value)
        {
            await Task.Run(() => CaptureWorker(value));
        }
        /// <summary>
        /// The overlay is shown while ImportChartFile runs and hidden when the import finishes. If
        /// the import throws, the hide step is skipped and the exception message is shown in a
        /// message box.
        /// </summary>
        internal async void ApplyStateAsync(bool value = true)
        {
            try
            {
                this._wpfLoading.Visibility = Visibility.Visible;
                await ImportChartFile(value);
                this._wpfLoading.Visibility = Visibility.Hidden;
            }
            catch (Exception ee)
            {
                System.Windows.MessageBox.Show(ee.Message);
            }
        }
    }
}
