/*
 * Declares the shared state of the canvas: status-bar elements, handle shapes, box and line
 * bookkeeping, history, selection, zoom and the load workers. Every Canvas-typed property here
 * returns mainCanvas, so code written against any of those names reads and adds children on one
 * panel. The box lists are rebuilt from the _thumbAndSpeedObj dictionary on each read. _thumbs,
 * _thumbTable and _selectedThumbs are separate collections that the delete paths clear or prune
 * together with it. Fields without an initializer hold null, zero or false until other members
 * assign them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml;
using YellowLib;
using YellowUI.objects;
using Point = System.Windows.Point;
using Color = System.Windows.Media.Color;

namespace YellowUI
{
    // Elements InitializeComponent (SpeedCanvas.5.cs) builds, the canvas state the pieces share, and the other names of one element.
    public partial class SpeedCanvas
    {
        // status bar built in InitializeComponent
        internal Border HomeStatusBar;
        /// <summary>
        /// Status-bar elements are assigned when InitializeComponent builds them and are null
        /// before that.
        /// </summary>
        internal TextBlock HomeStatusBarText;
        internal Border countersBorder;
        internal TextBlock _tableCntTxt;
        internal TextBlock _n_NoteCntTxt;
        private Rectangle invisibleBlackRect = new Rectangle();

        // other names the pieces use for the one main canvas
        internal Canvas GeoCanvas => mainCanvas;
        /// <summary>
        /// Like GeoCanvas above, each alias down to canvasAllianceBorder returns mainCanvas itself,
        /// so a child added through one name is a child under every name.
        /// </summary>
        internal Canvas LineCanvas => mainCanvas;
        internal Canvas shapeCanvas => mainCanvas;
        internal Canvas Canvas_Main => mainCanvas;
        internal Canvas MyMainCanvas => mainCanvas;
        internal Canvas OperatorCanvas => mainCanvas;
        internal Canvas LayOutCanvas => mainCanvas;
        internal Canvas canvasAllianceBorder => mainCanvas;
        /// <summary>
        /// Returns the _selectedThumbs list itself, not a copy, so adding or clearing through
        /// either name changes the one selection.
        /// </summary>
        internal List<Thumb> currentThumbs => _selectedThumbs;
        /// <summary>
        /// Reads and writes zIndexCode. SelectSingleThumb adds one to it on each selection, so the
        /// box selected last draws above the others.
        /// </summary>
        internal int zIndex { get => zIndexCode; set => zIndexCode = value; }

        // line handles: four pointers of the selected reference line, their labels, two move handles, comment-line end handles
        private Ellipse _parent_Line = new Ellipse(), _middle_Line = new Ellipse(), _middle2_Line = new Ellipse(), _slave_Line = new Ellipse();
        private Label _parent_Label = new Label(), _middle_Label = new Label(), _middle2_Label = new Label(), _slave_Label = new Label();
        private Label _label_LineEndPoint;
        private Ellipse _ellipseForLineMoveForParent, _ellipseForLineMoveForChild, _parentLineMarker, _childLineMarker;
        /// <summary>
        /// Both end handles start hidden and are drawn as 12-unit blue dots when shown.
        /// </summary>
        private Ellipse _lineStartHandle = new Ellipse { Width = 12, Height = 12, Fill = Brushes.DodgerBlue, Visibility = Visibility.Hidden };
        private Ellipse _lineEndHandle = new Ellipse { Width = 12, Height = 12, Fill = Brushes.DodgerBlue, Visibility = Visibility.Hidden };
        private Rectangle _sizeHandle1 = new Rectangle(), _sizeHandle2 = new Rectangle(), _sizeHandle3 = new Rectangle(), _sizeHandle4 = new Rectangle();
        private Rectangle _sizeHandle5 = new Rectangle(), _sizeHandle6 = new Rectangle(), _sizeHandle7 = new Rectangle(), _sizeHandle8 = new Rectangle();
        private List<Rectangle> _selectionMarkers = new List<Rectangle>();
        private Rectangle _selectionRectangle, _dragRectangle;
        private Label _pageNo_Txt, _loDate_Txt, _textBox_Title;
        private Line _guideLine;
        private ucDataTypeWindow _ucDataType;
        private Image backImage = new Image();

        // the one registry of boxes is _thumbAndSpeedObj; these are its views
        internal List<SpeedObj> speedObjList => _thumbAndSpeedObj.Values.ToList();
        /// <summary>
        /// Each read builds a new list from the dictionary's keys (speedObjList above uses its
        /// values). Changing the result never changes the registry, and reading it inside a loop
        /// copies it each time.
        /// </summary>
        internal List<Thumb> thumbList => _thumbAndSpeedObj.Keys.ToList();
        private List<Thumb> _thumbs = new List<Thumb>();
        /// <summary>
        /// Keyed by thumb name. DeleteSelectedThumbs removes the same box from this table, _thumbs,
        /// the registry and savedObjects.
        /// </summary>
        private Dictionary<string, Thumb> _thumbTable = new Dictionary<string, Thumb>();
        private List<Thumb> _selectedThumbs = new List<Thumb>();
        private List<Thumb> _thumbAndMoveStart, _thumbAndMoveEnd;
        /// <summary>
        /// Save data keyed by thumb name. SpeedObjectLoaded checks it to restore a box from saved
        /// data, without raising objectAdded, instead of treating it as new.
        /// </summary>
        private Dictionary<string, SpeedObjSaveData> savedObjects = new Dictionary<string, SpeedObjSaveData>();
        private List<string> _copiedThumbNames = new List<string>();
        private int _pasteCount;

        // relation lines, their end shapes and comment arrows
        private List<ArrowPolyline> refLineList = new List<ArrowPolyline>();
        private List<ArrowLine> _cmtArrowLines = new List<ArrowLine>();
        private List<ArrowPolyline> _refToLeftTop_Arrows, _refToRightBottom_Arrows;
        private ArrowPolyline _selectedRefLine;
        private ArrowLine _selectedCommentLine;
        private Hashtable _parentLineTable, _childLineTable, _startThumbTable, _endThumbTable;
        private List<System.Windows.Shapes.Path> _linePaths, _arrowPaths;
        /// <summary>
        /// PickRefLineEnd fills the start name on the first box click and the end name on the
        /// second, then builds the line.
        /// </summary>
        private string _selectedLineId, _refLineStartThumbName = string.Empty, _refLineEndThumbName = string.Empty;
        private string _refParentSpeedObjID, _refSlaveSpeedObjID;
        private bool _addRefLineMode, _isDraggingRefLine, _selfLineClicked;
        /// <summary>
        /// _refLineClickCount goes 1 on the first box pick and back to 0 once the line is created.
        /// </summary>
        private int _refLineClickCount, _commentLineClickCount, systemLineConter, _bulkSelectCount;
        private Color _lineColor;

        // history (undo/redo)
        private XmlDocument _history;
        private string _historyFilePath;
        private int currentMainProjectLine = -1;
        /// <summary>
        /// _isNotAddHisTory is set during LoadProject2 and undo/redo loads, and cleared when the
        /// load worker completes.
        /// </summary>
        private bool _isNotAddHisTory, _undoKeyDown, _redoKeyDown;
        private List<string> _memorizedHistory;

        // selection, drag and pan
        private Point _selectionStartPoint, _dragStartPoint, _lastMousePoint, _panStartPoint, _rotateOrigin;
        /// <summary>
        /// _isSelectionBoxCompleted starts true; EndMouseDrag hides the rubber band only while it
        /// is false.
        /// </summary>
        private bool _isSelectionBoxCompleted = true, _isMultiSelecting, _canvasClicked, _isDraggingThumb, _panCaptured, _ctrl;
        private bool _skipNextPreviewMouseUp, _isDragging, _trackClicks, _isClickActionEnabled;
        private int _skipHideHandlesCount, _pendingClickCount, _trackedClickCount, _clickActionMode, _selectCount, _dragDeltaCount, lineSetMode;
        private double _panStartOffsetX, _panStartOffsetY, _dragAngleRadian, _dragHandleSize, _minLeft, _minTop;
        private Dictionary<string, double> _groupOffsetX = new Dictionary<string, double>(), _groupOffsetY = new Dictionary<string, double>();
        private SpeedObj runtimeObj;

        // inserting boxes
        private bool _isInsertMode, _isBatchLoading;
        private SpeedObjType _insertObjectType, _currentObjectType, _currentObjType, _insertObjType;
        private Point _insertPosition;
        /// <summary>
        /// A newly inserted box defaults to 400 by 109 units.
        /// </summary>
        private Size _newObjectSize = new Size(400D, 109D), _defaultObjSize, _mouseTowardSizeWhenStartResize;
        private double _entityMinHeight, _listMinHeight, _titleSize, _gridWidth, _gridHeight;
        private int _subTitleSize;

        // zoom, viewport and mini view
        private double zoom = 1D, _zoomScale, _scaleX, _scaleY, _viewportWidth, _viewportHeight;
        private int _zoomPercent;
        private bool isZoomChanged, zoomChangedByWheel, _captureWorkerCompleted;
        private DateTime mouseWheelLastActionTime, _lastClickTime, _lastWheelTime;
        private BitmapImage _snapshot;
        private DispatcherTimer _dragTimer, _wheelTimer;
        /// <summary>
        /// Only _worker is created here. During a load it reports one progress step per saved box,
        /// and each step draws that box on the UI thread.
        /// </summary>
        private BackgroundWorker _captureWorker, _loadWorker, _worker = new BackgroundWorker();

        // background, theme and project
        private ImageSource _backgroundImageSource;
        private BitmapImage background;
        /// <summary>
        /// Read fresh from the primary screen on every access, so it follows a resolution change.
        /// </summary>
        private Size screenSizeState => new Size(SystemParameters.PrimaryScreenWidth, SystemParameters.PrimaryScreenHeight);
        private EntityViewStyle _currEntityViewStyle, _insEntityViewStyle;
        private Color _txtColor;
        private string _titleTxt, _serialNumber, _nNote, _selectedObjId, _lastObjId, _copiedObjId, _searchText, _currentFilePath, _pathStr;
        private int _selectedEntityIndex, _isLineSelectedIndex, _isSelectedIndex;
        private CancellationTokenSource _cancellationSource;
        private Action _refreshAction;

        // connection string read from history.xml (LoadSettingsFile)
        private string _connString, _dbProvider;

        // moving a relation line's end between boxes
        private bool connectionPointMouseDown;
        /// <summary>
        /// Starts empty, meaning no end of a relation line is being moved.
        /// </summary>
        private string connectionPointParentOrChild = string.Empty;
        private Thumb parentThumbOfLine;
        private CommentArrow selectedConnectionPointOfLine;
        private Point clickedPointInObjects;
        private int spaceBarCallCount;
        private Ellipse connectionPointMoveAdorner = new Ellipse();
        private KeyPair selectedKeyPair;
        private Rectangle selectedConnectionRectangle;
    }
}
