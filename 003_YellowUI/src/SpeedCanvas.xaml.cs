/*
 * Declares the instance state of the SpeedCanvas WPF user control, with no methods. The fields
 * include lists of Thumb, SpeedObj and ArrowPolyline elements, shape and brush settings, selection
 * and drag coordinates, history counters, loading flags with a cancellation source, two background
 * workers, and dispatcher timers. Three float constants and a set of internal references to named
 * child elements (scroll viewer, canvas, scale transform, progress and message widgets) complete
 * it. Reference fields without an initializer stay null until assigned, so readers of those fields
 * must allow for null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;
using System.Xml;
using SpeedUI;
using YellowLib;
using YellowUI.objects;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;

namespace YellowUI
{

    /// <summary>
    /// SpeedCanvas.xaml 的互動邏輯
    /// </summary>
    /// 
    public partial class SpeedCanvas : UserControl
    {
        private EventHandler _contentChangedHandler;

        // 5. UI 互動與元素繪製
        private XmlDocument _doc;

        private string _loadingWaitDescription;
        /// <summary>
        /// Public and mutable with no change notification, so outside code can read or reset it
        /// directly; it starts false.
        /// </summary>
        public bool _edited = false;

        /// <summary>
        /// Left null until a list is assigned, unlike the three lists below, which exist as soon as
        /// the control is constructed and can be added to right away.
        /// </summary>
        private List<SpeedObj> _speedObjs;
        private List<Thumb> _thumbEllisped = new List<Thumb>();
        private List<Thumb> _thumbChutried = new List<Thumb>();
        private List<ArrowPolyline> _selectedArrows = new List<ArrowPolyline>();

        private Ellipse eAutoScrollNorth;
        private Ellipse eAutoScrollWest;
        private Ellipse eAutoScrollEast;
        private Ellipse eAutoScrollSouth;

        Label lblPointerPosition;

        private ucDataTypeWindow _dataTypeWindow;

        /// <summary>
        /// A compile-time constant, so its value is fixed into every place that reads it.
        /// </summary>
        private const string LoadingTextBlockName = "LoadingMessageTextBlock";

        private string _loadingMessage;
        private bool _isLoading;
        private int _loadingStep;
        /// <summary>
        /// Null until a source is created, so any cancel call must check for null first.
        /// </summary>
        private CancellationTokenSource _loadingCancellationTokenSource;

        frmGPT2 frmGPT2;
        frmGPT_wpf _frmGPT_wpf;
        ucLoading _wpfLoading;

        private Theme _cvTheme;

        /// <summary>
        /// new Point() is (0, 0), so _start and _origin begin at the canvas origin.
        /// </summary>
        private Point _start = new Point();
        // Center of the area the two are located
        private Point _origin = new Point();

        private Ellipse _startPinEllipse;
        private Ellipse _endPinEllipse;

        private frmAutoPlaceEntities _frmAutoPlaceEntities;

        public frmDataTypeSelector _cvFrmSelector;
        public frmIdentityConfig _cvFrmIdentityConfig;
        public FrmEntityEdit _cvFrmEntityEdit;

        private Color _backgroundColor;

        /// <summary>
        /// Starts at 3.
        /// </summary>
        private int _lineThickness = 3;

        internal List<Project> _projects;
        private List<HistoryObject> _historyCanvases;
        private FrmHistory _frmHistory;

        /// <summary>
        /// Both history positions start at 0; only _currentHistoryPos is set explicitly, while
        /// _backupHistoryPos gets the int default of 0.
        /// </summary>
        private int _currentHistoryPos = 0;
        private int _backupHistoryPos; 
        private HistoryAction _historyAction;

        /// <summary>
        /// Initialized to an empty string rather than null, so string operations on it do not throw
        /// before a name is set.
        /// </summary>
        private string _currentHistoryName = "";

        private bool _is_b_doc_update = false;

        private Color _selectedColor;

        private Label lblLastRight = null;
        private Label lblRelationship_LeftParent = null;

        private ProjectInfo _parentProject;

        private bool _subEntityAction = false;

        private Size _entityMinimumSize;

        /// <summary>
        /// Created with the control; a BackgroundWorker throws if RunWorkerAsync is called while
        /// IsBusy is true, so each worker can run only one job at a time.
        /// </summary>
        private BackgroundWorker _loadingBackgroundWorker = new BackgroundWorker();
        Project _cvCurrentProject;

        private SpeedObj _cvCurrentShapeRightPin;

        private Thumb _cvCurrentThumbLeftPin;

        /// <summary>
        /// Both corner offsets start at 0.
        /// </summary>
        private double _scaleRectangle_leftTop_X = 0;
        private double _scaleRectangle_leftTop_Y = 0;

        private ProgressUpdatedEventHandler _onFinishedHandler;
        private string _lastEditUser;
        private EntityViewStyle _entityViewStyle;
        private EntityViewStyle _defaultEntityViewStyle;
        private bool _nowEntityVisualed = false;
        private bool _mouseDoubleClicked = false;
        internal bool _undoOrRedo = false;
        private int _ribbonState = 0;

        private Project _parentProjectEntity;

        private long _zoomValue;
        private string _base64AttachmentFilePath;

        private int _shapeWidth;
        private int _maxT = 0;

        private bool _contextMenuShown;

        private System.Windows.Controls.ContextMenu _cvContextMenu;
        private Thumb _lastLeftPinClick;
        private SpeedObj _lastRightPinClick;
        private string _exportState;
        private bool _headerLabelAndPinAdjusting = false;
        private bool _fieldDragged = false;
        private bool _dragFieldIntoTLabel = false;

        private Thumb _currentThumb;
        private List<string> _entityNames;
        private int _entityNameIndex;
        private Label _progressTextLabel;
        private Point _currentRightPinConnectStart = new Point();
        /// <summary>
        /// A freshly constructed BitmapImage has no source; one must be set between BeginInit and
        /// EndInit before it can be shown.
        /// </summary>
        private BitmapImage _imgSource = new BitmapImage();
        /// <summary>
        /// Created with no size, fill or stroke, so it draws nothing until those properties are
        /// set.
        /// </summary>
        private Rectangle _selectBorderRectangle = new Rectangle();
        private List<RefLineParentShape> _refLineParentShapes;
        private List<RefLineSlaveShape> _refLineSlaveShapes;
        private List<ArrowPolyline> _testLines;
        private List<ArrowPolyline> _testLinesDrawed;

        private frmMiniView _frmMiniView;

        /// <summary>
        /// A second worker, separate from _loadingBackgroundWorker, so its job can run alongside a
        /// loading job.
        /// </summary>
        private BackgroundWorker bg_exportKeyManual = new BackgroundWorker();

        private RenderTargetBitmap _canvasBmp;

        private double _selectStartX;
        private double _selectStartY;
        private double _selectEndX;
        private double _selectEndY;

        private DateTime _preMoveTime;

        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher thread, so its handler can touch WPF
        /// elements directly; the field is null until a timer is created.
        /// </summary>
        private DispatcherTimer _mouseIdleTimer;
        private bool _mouseMoving;

        private string _snapshotDataURL;

        private Thumb _leftPinToBeConnected;

        private DateTime _lastMouseMoveTime;

        /// <summary>
        /// Nullable so that "nothing recorded yet" can be told apart from a real position of (0,
        /// 0); read .Value only after checking HasValue.
        /// </summary>
        private Point? _lastCenterPositionOnTarget;
        private Point? _lastMousePositionOnTarget;
        private DispatcherTimer _unBoundTimer;
        private bool _unBound = false;

        private ZoomChangedEventHandler _zoomChangedHandler;

        private selectedDragRectangle _cvSelectedDragRectangle;

        /// <summary>
        /// Starts at 1, the neutral scale.
        /// </summary>
        private double _micManualImageScale = 1;

        private ArrowPolyline _currentPolyline;

        private int _job_id;

        private bool _confirmPreview = false;

        private string _embedHTMLContents = "";

        private string _embedHTMLContentsPath;

        private double _htmlZoomFactor;

        private bool _fromSideShapeInformationPage = false;

        private double _imageViewLeft;
        private double _imageViewTop;

        private bool _isNavigating = false;

        private frmImageView _frmImageView;

        #region temporary variables
        /// <summary>
        /// Set explicitly to (0, 0).
        /// </summary>
        private Point _origPos = new Point(0, 0);
        #endregion

        #region private variables
        private bool _isPan;
        private int _numLink;

        string _currentFlow;
        string _currentTask;

        private Thumb _startPin;
        private Thumb _endPin;

        private Point _pFrom;
        private Point _pTo;

        private double _distanceDragBefore;
        private double _angleOfStartToTarget;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        double _maxDistanceDrag = 0;

        private bool _drawing;

        private Ellipse _boundingStartEllipse;
        private Ellipse _boundingEndEllipse;

        private ArrowLine _boundingArrowLine;

        private int _maxW;
        private int _maxH;

        private Size _canvasSize;

        /// <summary>
        /// Explicitly null, the same value a reference field gets by default.
        /// </summary>
        private Thumb _crossingThumb = null;

        /// <summary>
        /// Non-generic Hashtables store keys and values as object, so each read needs a cast, and
        /// the cast fails at run time if the stored type differs.
        /// </summary>
        private Hashtable _cvRefWrapper;
        private Hashtable _cvRefLabelWrapper;

        private bool _pinWasHere = false;
        private bool _shiftDown = false;

        private ArrowLine _currentArrowIsDrawing;

        private int _arrowOrder;

        /// <summary>
        /// Public, so its value can be changed from outside the class; it starts at 0.0.
        /// </summary>
        public double _refLineStrokeThinkess;

        private List<CanvasElementInfo> _elementInfos;

        private ArrowPolyline _selectedLine;

        private int _prevIndexArrow;

        private List<System.Windows.Shapes.Path> _triangles;
        private List<System.Windows.Shapes.Path> _arrowBodies;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool _isBeingDisposed = false;
        private System.Windows.Shapes.Path _currentArrowHead;

        private bool _messageBlockTime_Setup;

        private Action _sendDeleceElementTask;
        private RefLineType _refLineType;

        private Line _cvCurLine;

        private Control _cvControl;

        private RotateTransform _refRotateTransForm;

		private Point _relativeLocationToLineStart;

		private double _refLineAngle;

        private double _previousLeft;
        private double _previousTop;

        /// <summary>
        /// Same non-generic Hashtable rules as _cvRefWrapper: object keys and values, with a cast
        /// on every read.
        /// </summary>
        private Hashtable _messagesHashB;
        private Hashtable _messagesHash;

        private HorizontalAlignment _refLabelHorizontalAlign;
        private VerticalAlignment _refLabelVerticalAlign;
        private string _identityMethod;

        private List<ArrowPolyline> _autoPolylineLines;

        private bool _hideHeader = false;
        private bool _compactRender = false;
        private int _fieldHeight;
        private double _headerHeight;

        private double _leftPinOffsetX;
        private double _leftPinOffsetY;

        private bool _tempCutArrowPolyline_1;
        private bool _tempCutArrowPolyline_2;

        private double _previousWidth;
        private double _previousHeight;

        private bool _isRotating;

        private Point _startP1;
        private Point _startP2;

        private double _locationDistance_Top;
        private double _locationDistance_Left;
        private double _locationDistance_Width;
        private double _locationDistance_Height;
        private double _speedObjWidth_1;
        private double _speedObjHeight_1;
        private double _speedObjWidth_2;
        private double _speedObjHeight_2;
        private double _rotateCenterX;
        private double _rotateCenterY;

        private RotateTransform _labelRotateTransForm;

        private double _startAngle;
        private double _currentAngle;
        private double _angleDelta;

        #region physic engine related

        /// <summary>
        /// Explicitly null until a source is created; cancellation calls must check for null first.
        /// </summary>
        private CancellationTokenSource _autoPlaceCancellationTokenSource = null;

        private SpeedObjType chckEntityHeader;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int canvasColumnsCount = 0;

        /// <summary>
        /// Public and null until assigned; Dictionary.Add throws on a duplicate Thumb key, while
        /// setting through the indexer replaces the existing entry.
        /// </summary>
        public Dictionary<Thumb, SpeedObj> _thumbAndSpeedObj;

        #endregion

        private string groupUId;

        private Point _mouseDownPoint;
        private Point _mouseUpPoint;

        private ArrowLine ctrCurrentArrow;

        private bool _leftPinVisualed = false;

        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int zIndexCode = 0;

        private SpeedObj _startPoint;

        private bool _rightPinVisualed = false;

        private elementDoubleClickEventHandler _elementDoubleClick;

        private objectAddedEventHandler _objectAdded;

        private List<ArrowPolyline> _doneLines;

        Thumb _boundingLeftPin;
        Thumb _boundingRightPin;

        private double _currentThumbOriginalTop;
        private double _currentThumbOriginalLeft;

        private double _chutiedThumbOriginalTop;
        private double _chutiedThumbOriginalLeft;

        private RefLineParentShape _refLineParent;
        private RefLineSlaveShape _refLineSlave;

		private RotateTransform _refTransform;

        private string _fromEntity;

        private double _pvThumbTop;
        private double _pvThumbLeft;

        private ArrowPolyline _draggingLine;

        private CanvasElementInfo _currentElementInfo;

        private double _selectMinLeft;
        private double _selectMinTop;
        private double _selectMaxLeft;
        private double _selectMaxTop;

        private double _canvasSelectTop;
        private double _canvasSelectLeft;
        private double _canvasSelectWidth;
        private double _canvasSelectHeight;

        private double _selectOffsetX;
        private double _selectOffsetY;
        private double _groupWidth;
        private double _groupHeight;
        /// <summary>
        /// Starts at 0, separate from _canvasSize.
        /// </summary>
        private double canvasWidth = 0;

        private bool _selectMode = false;

        private SpeedObjType _decidedSpeedObjType;

        private string _currentJobId;

        private Rectangle _selectedRect;

        private Point _lastDropPosition;

        private bool _resizerSourceClicked = false;
        private bool _resizerTargetClicked = false;

        private bool _addedTmpClicked;

        private Point _selectRectangleStartPoint;

        private double _scrollOffsetX;
        private double _scrollOffsetY;

        private List<string> _dataTypeSelected;

        private frm_QueryPrint _frmQueryPrint;
        #endregion

        /// <summary>
        /// All three are float constants; used in double arithmetic they widen to double, and being
        /// const their values are fixed into every place that reads them.
        /// </summary>
        private const float SpringLength = 200;  // 彈簧長度
        private const float RepulsionFactor = 50000; // 節點間斥力大小
        private const float Damping = 0.85f; // 阻尼，防止抖動

        /// <summary>
        /// These internal element references are null until assigned, so they cannot be used before
        /// then.
        /// </summary>
        internal bobsScrollViewer scrollViewer;
        internal Canvas mainCanvas;
        /// <summary>
        /// A new ScaleTransform has ScaleX and ScaleY of 1, meaning no scaling.
        /// </summary>
        internal ScaleTransform canvasScaleTransform;
        internal ProgressBar progressBar;
        internal Label lblProgress;
        internal Border bdLoading;
        internal TextBlock txtLoadingMessage;
        internal Border bdMessage;
        internal TextBlock txtMessageTitle;
        internal TextBlock txtMessage;
    }
}
