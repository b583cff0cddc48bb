/*
 * A WPF user control that holds one entity on a SpeedCanvas diagram. Each constructor builds a
 * fresh Entity with one empty column and binds it as the DataContext. It then starts loading the
 * data type list without waiting, adds a sample row, and prepares a 500 ms timer that flips the
 * border between red and blue. Labels and default strings are read from a language XML next to the
 * running assembly when that file exists. Theme changes rebuild four brushes and reapply them
 * through SetTheme.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using GemBox.Spreadsheet;
using Newtonsoft.Json;
using SpeedUI;
using SpeedERD;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml;
using YellowLib;

namespace YellowUI.objects
{
    /// <summary>
    /// ucEntity.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucEntity : UserControl
    {
        XmlDocument doc = new XmlDocument();
        /// <summary>
        /// The path is built by joining the assembly's folder with a backslash-separated relative
        /// path, so it follows Windows separators.
        /// </summary>
        string fileNameLanguageSetting = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\DataModelViewer\model_util\languageConfig.xml";

        public Entity _EntityInfo = new Entity();
        frmDataTypeSelector enumFrm = new frmDataTypeSelector();
        SolidColorBrush whiteBrush = new SolidColorBrush(Colors.White);
        SolidColorBrush brandBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(BaseColor.Brand));
        SolidColorBrush blackBrush = new SolidColorBrush(Colors.Black);
        SolidColorBrush closedBoardBrush = new SolidColorBrush(Colors.Black);
        private System.Windows.Threading.DispatcherTimer _blinktimer = new System.Windows.Threading.DispatcherTimer();

        Theme _CurrentTheme = new Theme();

        /// <summary>
        /// 단축키 프리셋을 표시할 리스트.
        /// </summary>
        internal List<string> shortCutPreset = new List<string>();

        /// <summary>
        /// These five defaults stay in effect unless initLanguageSupporter finds the config file
        /// and overwrites them from its attributes.
        /// </summary>
        string propLogicalName = BaseSpeedDatabaseDataType.Char;
        string propLogicalNameInfo = "CODE";
        string btnPhysicalAutomaticInputLabel = BaseSpeedDatabaseEntityDefaultValue.EntityName;
        string propPhysicalName = BaseSpeedDatabaseEntityDefaultValue.EntityDesc;
        string btnPhysicalAutomaticInputDescLabel = BaseSpeedDatabaseEntityDefaultValue.EntityName;

        double heightFromTop = 17;

        List<ucEntityRowNew> EntityRowsNewList = new List<ucEntityRowNew>();

        public List<EntityColumn> parentPKList = new List<EntityColumn>();
        public List<EntityColumn> parentPKList2 = new List<EntityColumn>();

        // reference line is saved in ucEntity
        public List<RefLine> RefLineList = new List<RefLine>();

        // save the type of database
        private DatabaseType Dbtype = DatabaseType.postgreSQL;

        private EntityViewStyle _entityViewStyle = EntityViewStyle.SmartPhysicalName;

        List<DataType> DataTypeList = new List<DataType>();
        public delegate void EntityDataUpdatedEventHandler();
        public event EntityDataUpdatedEventHandler EntityDataUpdated;

        public delegate void ProgressUpdatedEventHandler(string progressUpdate);
        public event ProgressUpdatedEventHandler progressUpdated;

        private bool _blinkOn;
        internal SpeedCanvas _parentCanvas;
        public bool _isEditingRowNow;

        /// <summary>
        /// A no-op delegate, so invoking it needs no null check.
        /// </summary>
        private Action _invokedRefresh = () => { };

        public ucEntity()
        {
            SpeedCsl.WriteLine("ucEntity 생성자 호출됨");

            this.InitializeComponent();

            initLanguageSupporter();

            // datacontext 초기화
            _EntityInfo = new Entity(string.Empty, string.Empty);
            // The column list is set before DataContext so the bindings first see a list with one
            // column.
            _EntityInfo.ColumnList = new System.Collections.ObjectModel.ObservableCollection<EntityColumn>();
            EntityColumn tempEC = new EntityColumn();
            _EntityInfo.ColumnList.Add(tempEC);
            // This loop covers only the single column just added and copies the entity's editing
            // flag to it, so that column starts in the same mode as the entity.
            foreach (var entitycolumn in _EntityInfo.ColumnList)
            {
                entitycolumn.isEntityEditingModeNow = _EntityInfo.isEntityEditingModeNow;
            }
            this.DataContext = _EntityInfo;

            SpeedCsl.WriteLine("데이터 유형 목록 불러오기(비동기): 시작");

            // The returned task is not awaited, so addSampleRow can run before the data type list
            // is filled.
            Task task = LoadDataTypeList();
            addSampleRow();
            // blink timer 초기화
            _blinktimer = new System.Windows.Threading.DispatcherTimer();
            _blinktimer.Tick += new EventHandler(_blinktimer_Tick);
            _blinktimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        /// <summary>
        /// Besides keeping the canvas locally, this also stores it in the static
        /// MainProcess.Canvas, so the most recently built entity decides that value.
        /// </summary>
        public ucEntity(SpeedCanvas cv)
        {
            SpeedCsl.WriteLine("ucEntity 생성자 호출됨");


            _parentCanvas = cv;
            YellowUI.module.MainProcess.Canvas = cv;
            this.InitializeComponent();

            initLanguageSupporter();

            // datacontext 초기화
            _EntityInfo = new Entity(string.Empty, string.Empty);
            _EntityInfo.ColumnList = new System.Collections.ObjectModel.ObservableCollection<EntityColumn>();
            EntityColumn tempEC = new EntityColumn();
            _EntityInfo.ColumnList.Add(tempEC);
            foreach (var entitycolumn in _EntityInfo.ColumnList)
            {
                entitycolumn.isEntityEditingModeNow = _EntityInfo.isEntityEditingModeNow;
            }
            this.DataContext = _EntityInfo;

            SpeedCsl.WriteLine("데이터 유형 목록 불러오기(비동기): 시작");

            Task task = LoadDataTypeList();
            addSampleRow();
            // blink timer 초기화
            _blinktimer = new System.Windows.Threading.DispatcherTimer();
            _blinktimer.Tick += new EventHandler(_blinktimer_Tick);
            _blinktimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        /// <summary>
        /// The same setup as the canvas constructor, except Dbtype is set before
        /// InitializeComponent and the data type loading start is not logged.
        /// </summary>
        public ucEntity(DatabaseType type, SpeedCanvas cv)
        {
            

            SpeedCsl.WriteLine("ucEntity 생성자 호출됨");

            _parentCanvas = cv;
            YellowUI.module.MainProcess.Canvas = cv;
            Dbtype = type;
            this.InitializeComponent();

            initLanguageSupporter();

            // datacontext 초기화
            _EntityInfo = new Entity(string.Empty, string.Empty);
            _EntityInfo.ColumnList = new System.Collections.ObjectModel.ObservableCollection<EntityColumn>();
            EntityColumn tempEC = new EntityColumn();
            _EntityInfo.ColumnList.Add(tempEC);
            foreach (var entitycolumn in _EntityInfo.ColumnList)
            {
                entitycolumn.isEntityEditingModeNow = _EntityInfo.isEntityEditingModeNow;
            }
            this.DataContext = _EntityInfo;

            Task task = LoadDataTypeList();
            addSampleRow();
            // blink timer 초기화
            _blinktimer = new System.Windows.Threading.DispatcherTimer();
            _blinktimer.Tick += new EventHandler(_blinktimer_Tick);
            _blinktimer.Interval = new TimeSpan(0, 0, 0, 0, 500);
        }

        /// <summary>
        /// Returns the vertical offset of the centre of the row whose column Name equals e: a 54
        /// header plus 27 per preceding row plus half a row. For example, index 2 gives 54 + 54 +
        /// 13.5 = 121.5. A name that is not found gives index -1, which yields 40.5.
        /// </summary>
        internal double GettopOfTargetPK(string e)
        {
            var h = 27;
            int headHeight = 54;
            var index = _EntityInfo.ColumnList.FindIndex(a => a.Name == e);
            return headHeight + (h*index) + (h/2.0);
        }
        private void initLanguageSupporter()
        {

            // When the file is absent nothing is loaded, and the labels and default strings keep
            // their initial values.
            if (System.IO.File.Exists(fileNameLanguageSetting))
            {
                doc.Load(fileNameLanguageSetting);
                XmlNode xnConf = doc.SelectSingleNode("/LanguageConfig/EntityEditor");

                LanguageSupporter.setStaticLabel(lblHeaderLogicalName, xnConf, "propLogicalNameLabel");

                // These reads expect the EntityEditor node and all five attributes to be present
                // in the file.
                propLogicalName = xnConf.Attributes["propLogicalName"].Value.ToString();
                propLogicalNameInfo = xnConf.Attributes["propLogicalNameInfo"].Value.ToString();
                propPhysicalName = xnConf.Attributes["propPhysicalName"].Value.ToString();
                btnPhysicalAutomaticInputLabel = xnConf.Attributes["btnPhysicalAutomaticInputLabel"].Value.ToString();
                btnPhysicalAutomaticInputDescLabel = xnConf.Attributes["btnPhysicalAutomaticInputDescLabel"].Value.ToString();

            }
             
        }

        /// <summary>
        /// Each 500 ms tick swaps the border colour. When _blinkOn is false the tick paints blue
        /// and sets it true; when it is true the tick paints red and sets it false. Starting from
        /// the default false, the first tick shows blue.
        /// </summary>
        private void _blinktimer_Tick(object sender, EventArgs e)
        {
            SpeedCsl.WriteLine("Blink");
            if(_blinkOn == true)
            {
                SpeedCsl.WriteLine("Stop blink");
                brd.BorderBrush = new SolidColorBrush(Colors.Red);
                _blinkOn = false;
            }
            else
            { 
                SpeedCsl.WriteLine("Start blink");
                brd.BorderBrush = new SolidColorBrush(Colors.Blue);
                _blinkOn = true;
            }
        }

        internal void ChangeTheme(Theme e)
        {
            _CurrentTheme = e;
            // The brushes keep their old names but take theme roles: whiteBrush becomes primary
            // background, brandBrush secondary background, blackBrush primary foreground and
            // closedBoardBrush secondary foreground.
            whiteBrush = new SolidColorBrush(e.Primary.Background);
            brandBrush = new SolidColorBrush(e.Secondary.Background);
            blackBrush = new SolidColorBrush(e.Primary.Foreground);
            closedBoardBrush = new SolidColorBrush(e.Secondary.Foreground);
            try
            {
                SetTheme();
            }
            catch { }
        }


        private List<Entity> selectedEntityList = new List<Entity>();

        private bool _isFirstLoad = true;

        /// <summary>
        /// Returns the _EntityInfo field as it is, with no recalculation step before returning.
        /// </summary>
        public Entity GetEntityInfoWithNoCalculate()
        {
            return _EntityInfo;
        }
    }
}
