/*
 * Builds the control's whole visual tree in code and applies the current project's canvas settings
 * to it. InitializeComponent wires the control's lifecycle events and creates a root grid. The
 * grid holds a context menu of generate and copy-to-clipboard commands, a zoomable canvas inside a
 * scroll viewer, and a status bar with counters and a progress bar. readyDone and updateMiniView
 * depend on mainCanvas, scrollViewer and canvasScaleTransform, so InitializeComponent must run
 * first. The small helpers below either ignore a finished Task and trigger a follow-up step, or
 * compare an element's Name against selection fields such as _selectedLine, _currentPolyline and
 * the reference-line thumb names.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using YellowLib;

namespace YellowUI
{
    public partial class SpeedCanvas : UserControl
    {
        #region layout

        /// <summary>
        /// 建立畫面配置及事件
        /// </summary>
        private void InitializeComponent()
        {
            MouseEnter += UserControl_MouseEnter;
            Loaded += UserControl_Loaded;
            LayoutUpdated += UserControl_LayoutUpdated;
            Initialized += UserControl_Initialized;

            Grid root = new Grid();
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // 右鍵選單
            ContextMenu menu = new ContextMenu();
            menu.Items.Add(newMenuItem("Create", cm_create));
            menu.Items.Add(newMenuItem("Create (Clipboard)", cm_createToClipboard));
            menu.Items.Add(newMenuItem("Select", cm_select));
            menu.Items.Add(newMenuItem("Select (Clipboard)", cm_selectToClipboard));
            menu.Items.Add(newMenuItem("Insert", cm_insert));
            menu.Items.Add(newMenuItem("Insert (Clipboard)", cm_insertToClipboard));
            menu.Items.Add(newMenuItem("Update", cm_update));
            menu.Items.Add(newMenuItem("Update (Clipboard)", cm_updateToClipboard));
            menu.Items.Add(newMenuItem("Join Query", JoinQuery_Click));
            menu.Items.Add(newMenuItem("Join Query (Clipboard)", JoinQueryToClipboard));
            menu.Items.Add(newMenuItem("View Table", ViewTable_Click));
            menu.Items.Add(newMenuItem("View Table (Clipboard)", ViewTableToClipboard));
            menu.Items.Add(newMenuItem("C#", CSpharpCode));
            menu.Items.Add(newMenuItem("C# (Clipboard)", CSpharpCodeToClipBoard));
            menu.Items.Add(newMenuItem("Java", JAVACode));
            menu.Items.Add(newMenuItem("Java (Clipboard)", JavaCodeToClipBoard));
            menu.Items.Add(newMenuItem("PHP", PHPCode));
            menu.Items.Add(newMenuItem("PHP (Clipboard)", PHPCodeToClipBoard));
            menu.Items.Add(newMenuItem("TypeScript", TypeScriptCode));
            menu.Items.Add(newMenuItem("TypeScript (Clipboard)", TypeScriptCodeToClipBoard));
            menu.Items.Add(newMenuItem("Python", PythonCode));
            menu.Items.Add(newMenuItem("Python (Clipboard)", PythonToClipBoard));
            menu.Items.Add(newMenuItem("C++", CppCode));
            menu.Items.Add(newMenuItem("C++ (Clipboard)", CppToClipBoard));
            menu.Items.Add(newMenuItem("Go", goCode));
            menu.Items.Add(newMenuItem("Go (Clipboard)", goToClipBoard));
            menu.Items.Add(newMenuItem("Kotlin", kotlinCode));
            menu.Items.Add(newMenuItem("Kotlin (Clipboard)", kotlinToClipBoard));
            menu.Items.Add(newMenuItem("Swift", SwiftCode));
            menu.Items.Add(newMenuItem("Swift (Clipboard)", SwiftToClipBoard));
            menu.Items.Add(newMenuItem("Dart", DartCode));
            menu.Items.Add(newMenuItem("Dart (Clipboard)", DartToClipBoard));
            menu.Items.Add(newMenuItem("F#", fSharpCode));
            menu.Items.Add(newMenuItem("F# (Clipboard)", fSharpToClipBoard));
            menu.Items.Add(newMenuItem("JSON", JsonObject));
            menu.Items.Add(newMenuItem("JSON (Clipboard)", JsonObjectToClipBoard));
            menu.Items.Add(newMenuItem("Report", MenuItemReport_Click));
            // the AI test-data item, shown while GPT use is on (UserControl_Initialized, OnUseGPTValueChanged)
            MenuItem ai = newMenuItem("AI Test Data", MenuItemAI_Click);
            ai.Name = "MenuItems3";
            ai.Visibility = Visibility.Collapsed;
            menu.Items.Add(ai);
            root.ContextMenu = menu;
            // the pieces look the one menu up under these names
            Resources["ContextMenuLeftDown"] = menu;
            Resources["SpeedCanvas_ContextMenu"] = menu;
            Resources["NewContextMenu"] = menu;

            // 畫布
            scrollViewer = new bobsScrollViewer();
            scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

            mainCanvas = new Canvas();
            canvasScaleTransform = new ScaleTransform(1d, 1d);
            mainCanvas.LayoutTransform = canvasScaleTransform;
            scrollViewer.Content = mainCanvas;
            // a brush makes the empty canvas hit-testable, so a click can place a box before any project or theme colours it
            _backgroundColor = Colors.White;
            scrollViewer.Background = mainCanvas.Background = new SolidColorBrush(_backgroundColor);
            // pan with Space + drag, and the mini view follows scrolling (SpeedCanvas.7.xaml.cs, Missing1)
            scrollViewer.ScrollChanged += cvScrollParent_ScrollChanged;
            scrollViewer.SizeChanged += cvScrollParent_SizeChanged;
            scrollViewer.MouseLeftButtonUp += cvScrollParent_MouseLeftButtonUp;
            scrollViewer.PreviewMouseLeftButtonUp += cvScrollParent_PreviewMouseLeftButtonUp;
            scrollViewer.PreviewMouseLeftButtonDown += cvScrollParent_PreviewMouseLeftButtonDown;
            scrollViewer.PreviewKeyDown += cvScrollParent_PreviewKeyDown;
            scrollViewer.PreviewMouseMove += cvScrollParent_PreviewMouseMove;
            scrollViewer.PreviewKeyUp += cvScrollParent_PreviewKeyUp;

            Grid.SetRow(scrollViewer, 0);
            root.Children.Add(scrollViewer);

            // 狀態列
            DockPanel statusBar = new DockPanel();
            statusBar.LastChildFill = true;

            HomeStatusBar = new Border();
            HomeStatusBarText = new TextBlock();
            HomeStatusBarText.Margin = new Thickness(4, 2, 4, 2);
            HomeStatusBar.Child = HomeStatusBarText;
            DockPanel.SetDock(HomeStatusBar, Dock.Left);
            statusBar.Children.Add(HomeStatusBar);

            countersBorder = new Border();
            StackPanel positionPanel = new StackPanel();
            positionPanel.Orientation = Orientation.Horizontal;
            _tableCntTxt = new TextBlock();
            _tableCntTxt.Margin = new Thickness(4, 2, 4, 2);
            _n_NoteCntTxt = new TextBlock();
            _n_NoteCntTxt.Margin = new Thickness(4, 2, 4, 2);
            positionPanel.Children.Add(_tableCntTxt);
            positionPanel.Children.Add(_n_NoteCntTxt);
            countersBorder.Child = positionPanel;
            DockPanel.SetDock(countersBorder, Dock.Right);
            statusBar.Children.Add(countersBorder);

            StackPanel progressPanel = new StackPanel();
            progressPanel.Orientation = Orientation.Horizontal;
            progressPanel.HorizontalAlignment = HorizontalAlignment.Center;
            progressBar = new ProgressBar();
            progressBar.Width = 200;
            progressBar.Height = 14;
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
            lblProgress = new Label();
            progressPanel.Children.Add(progressBar);
            progressPanel.Children.Add(lblProgress);
            statusBar.Children.Add(progressPanel);

            Grid.SetRow(statusBar, 1);
            root.Children.Add(statusBar);

            Content = root;
        }

        /// <summary>
        /// Creates a menu item and subscribes the handler to its Click, so each context-menu entry
        /// above takes one line.
        /// </summary>
        private static MenuItem newMenuItem(string header, RoutedEventHandler click)
        {
            MenuItem item = new MenuItem();
            item.Header = header;
            item.Click += click;
            return item;
        }

        #endregion layout

        /// <summary>
        /// The refresh task is started but not awaited, so allThumbEventRegister runs without
        /// waiting for it to finish.
        /// </summary>
        private void rebuildArrowsAndEvents()
        {
            genArrows();
            Task refreshing = refreshCanvas();
            allThumbEventRegister();
        }

        private void showDefaultTips()
        {
            showTipsMsg("?");
        }

        private void redrawCanvasOnly()
        {
            redrawCanvas(true);
        }

        /// <summary>
        /// The task argument is never read; any finished refresh simply reports completion.
        /// </summary>
        private void onRefreshTaskDone(Task task)
        {
            onRefreshCompleted();
        }

        private void restoreDefaultTips()
        {
            showTipsMsg("?");
        }

        /// <summary>
        /// 準備某些初始值
        /// </summary>
        private void readyDone()
        {
            initScaling();

            try
            {
                // If reading or applying the project's stored zoom throws, zoom falls back to 1,
                // which is unscaled.
                SetZoom(_cvCurrentProject.nowZoom);
            }
            catch
            {
                SetZoom(1d);
            }

            mainCanvas.Width = _cvCurrentProject.CanvasSize.Width;
            mainCanvas.Height = _cvCurrentProject.CanvasSize.Height;

            // The overlay rectangle is twice the canvas in each direction; a 2000×1500 canvas
            // gives a 4000×3000 rectangle.
            invisibleBlackRect.Width = _cvCurrentProject.CanvasSize.Width * 2;
            invisibleBlackRect.Height = _cvCurrentProject.CanvasSize.Height * 2;

            #region [v1.08渲染色版]
            try
            {
                // The project's colour is copied channel by channel into a System.Drawing.Color;
                // any exception is swallowed and the background already set stays.
                System.Drawing.Color vvv = System.Drawing.Color.FromArgb(_cvCurrentProject.CanvasBackgroundColor.A
                    , _cvCurrentProject.CanvasBackgroundColor.R
                    , _cvCurrentProject.CanvasBackgroundColor.G
                    , _cvCurrentProject.CanvasBackgroundColor.B);

                SetBackgroundColor(vvv);
            }
            catch
            {
            }
            #endregion [v1.08渲染色版]
            #region [v1.08渲染图片]

            try
            {
                // If the stored bytes cannot be decoded, the catch below swallows the error and
                // the overlay and image brush are skipped.
                BitmapImage bi = YellowLib.bobsConvert
                    .ConvertByteArrayToBitmapImage(_cvCurrentProject.CanvasBackground);

                _backgroundImageSource = bi;

                // Create an ImageBrush.
                ImageBrush TileBrush = new ImageBrush();

                // Use the bitmapimage to backgroundcolor the ImageBrush.
                TileBrush.ImageSource = bi;

                // Define a viewport.
                TileBrush.Viewport = new Rect(0, 0, bi.Width, bi.Height);

                // Set tile 
                TileBrush.TileMode = TileMode.FlipXY;
                // Absolute units make each tile exactly the image's own size, and FlipXY mirrors
                // neighbouring tiles.
                TileBrush.ViewportUnits = BrushMappingMode.Absolute;

                // background rectangle
                invisibleBlackRect.Name = "ABCB";
                invisibleBlackRect.HorizontalAlignment = HorizontalAlignment.Stretch;
                invisibleBlackRect.VerticalAlignment = VerticalAlignment.Stretch;
                // The half-opaque black fill dims the tiled image seen beneath the canvas content.
                invisibleBlackRect.Fill = new SolidColorBrush(Colors.Black);
                invisibleBlackRect.Opacity = 0.5;
                invisibleBlackRect.StrokeThickness = 0;

                // Add Rectangle to the Canvas.
                mainCanvas.Children.Add(invisibleBlackRect);

                // background rectangle
                Panel.SetZIndex(invisibleBlackRect, -999999);
                // With the Z index of -999999 set above, the rectangle stays behind children with
                // higher Z indexes, anchored at the canvas origin.
                Canvas.SetLeft(invisibleBlackRect, 0);
                Canvas.SetTop(invisibleBlackRect, 0);

                // The scroll viewer and the canvas share one brush, so the area around the canvas
                // shows the same tiling.
                scrollViewer.Background = TileBrush;
                mainCanvas.Background = TileBrush;
            }
            catch (Exception)
            {
            }

            #endregion [v1.08渲染图片]
        }

        /// <summary>
        /// Ignores the finished task and returns the tree-layout task so that a caller can chain on
        /// it.
        /// </summary>
        private Task layoutAfterTask(Task task)
        {
            return AutoDraw_TreeLayout_LevelBased();
        }

        private bool isObjectOfSelectedThumb(SpeedObj speedObj)
        {
            // Strips the EndThumb suffix from the selected thumb's name to recover the object name
            // it belongs to.
            return speedObj.Name == _currentThumb.Name.Replace(SpeedObjExtension.EndThumb, "");
        }

        private void onRenderTaskDone(Task task)
        {
            onRefreshCompleted();
        }

        private void resizeAfterTask(Task task)
        {
            resizeCanvasByThumbPosition();
        }

        /// <summary>
        /// 更新小地圖的畫面及目前可視範圍
        /// </summary>
        private void updateMiniView()
        {
            try
            {
                // Renders the canvas to PNG at the current zoom, hands it to the mini view, and
                // then clears the field.
                _snapshot = YellowLib.bobsConvert.SnapShotPNG(mainCanvas,
                    new Uri("about:blank"), canvasScaleTransform.ScaleX);
                _frmMiniView.showSnapshot(_snapshot);
                _snapshot = null;

                // Builds the visible rectangle from scroll offsets and viewport size; offsets of
                // 300,200 and an 800×600 viewport give Rect(300,200,800,600).
                _viewportWidth = scrollViewer.ActualWidth;
                _viewportHeight = scrollViewer.ActualHeight;
                _scrollOffsetX = scrollViewer.HorizontalOffset;
                _scrollOffsetY = scrollViewer.VerticalOffset;

                _frmMiniView.showViewport(new Rect(_scrollOffsetX, _scrollOffsetY,
                    _viewportWidth, _viewportHeight));
            }
            catch (Exception e)
            {
                // Errors are only logged, so the mini view keeps its previous picture.
                YellowLib.SpeedCsl.WriteLine("?" + e.Message);
            }
        }

        private bool isParentOfArrowLine(Thumb thumb)
        {
            return thumb.Name == _boundingArrowLine.parentObjectID;
        }

        private bool isCurrentPath(ArrowPolyline polyline)
        {
            return polyline.Name == _currentPolyline.Name;
        }

        private bool isCurrentPathToRemove(ArrowPolyline polyline)
        {
            return polyline.Name == _currentPolyline.Name;
        }

        private bool isPairedPolyline(ArrowPolyline polyline)
        {
            return polyline.Name == _selectedLine.Name.Replace("?", "?");
        }

        private bool isPairedTip(ArrowTip tip)
        {
            return tip.Name == _selectedLine.Name.Replace("?", "?");
        }

        private bool isSecondPairedTip(ArrowTip tip)
        {
            return tip.Name == _selectedLine.Name.Replace("?", "?");
        }

        private bool isPolylineParent(Thumb thumb)
        {
            return thumb.Name == _selectedLine.ParentThumbID;
        }

        private bool isPolylineOwner(Thumb thumb)
        {
            return thumb.Name == _selectedLine.ParentThumbID;
        }

        private bool isPolylineSlave(Thumb thumb)
        {
            // Matches the thumb at the other end of the selected line from its parent thumb.
            return thumb.Name == _selectedLine.SlaveThumbID;
        }

        private bool isSourceThumb(Thumb thumb)
        {
            // Matches the thumb recorded as the start of the reference line being drawn.
            return thumb.Name == _refLineStartThumbName;
        }

        private bool isTargetThumb(Thumb thumb)
        {
            return thumb.Name == _refLineEndThumbName;
        }

        private void reloadCanvas()
        {
            // Fire-and-forget: the reload task is not awaited and its exceptions are not observed
            // here.
            Task reloading = reloadCanvasAsync();
        }

        private bool isObjectOfTargetThumb(SpeedObj speedObj)
        {
            // Applies the same EndThumb stripping, this time to the reference line's target thumb.
            return speedObj.Name == _refLineEndThumbName.Replace(SpeedObjExtension.EndThumb, "");
        }

        private bool isNotCurrentControl(Thumb thumb)
        {
            // True for every thumb except the one held in _cvControl.
            return thumb.Name != _cvControl.Name;
        }

        private void resizeAfterDrop(Task task)
        {
            resizeCanvasByThumbPosition();
        }

        private void onReloadTaskDone(Task task)
        {
            onRefreshCompleted();
        }

        private bool isPolylineToObject(ArrowPolyline polyline)
        {
            return polyline.SlaveThumbID == runtimeObj.Name.Replace("?", "?");
        }

        /// <summary>
        /// Redraws first, then resizes the canvas to fit the thumbs, and only then regenerates the
        /// arrows.
        /// </summary>
        private void redrawAndRebuildArrows()
        {
            redrawCanvas(false);
            resizeCanvasByThumbPosition();
            genArrows();
        }

        private void redrawAndRebuildArrowsAfterPaste()
        {
            redrawCanvas(false);
            resizeCanvasByThumbPosition();
            genArrows();
        }

        private void redrawCanvasAndResize()
        {
            // Unlike redrawAndRebuildArrows, this redraws with the flag set and leaves the arrows
            // as they are.
            redrawCanvas(true);
            resizeCanvasByThumbPosition();
        }
    }
}
