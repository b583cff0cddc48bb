/*
 * Header row for a WPF entity view that has eight sizable columns and localizable labels.
 * Construction loads the label text from language.xml if that file exists. Pressing a column
 * separator records which column is being sized, where the press happened and the column's width
 * at that moment. The handlers for the primary-key through auto columns also raise
 * HeaderMouseDown, and a mouse-up clears the recorded column. ChangeColumnWidth sets a column's
 * width by separator type. The checkbox forwards its state to the parent entity control set
 * through Set_Parent.
 */
using SpeedUI;
using SpeedERD;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Xml;
using YellowLib;

namespace YellowUI
{
    /// <summary>
    /// ucRowHeaderForWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ucRowHeaderForWindow : UserControl
    {
        #region Variables
        /// <summary>
        /// Width of the pressed separator's column, captured at mouse-down and passed on to
        /// HeaderMouseDown subscribers.
        /// </summary>
        double columnWidthOnMouseDown;
        ucEntityForWindow parent;

        XmlDocument xmlDoc = new XmlDocument();
        /// <summary>
        /// The language file is looked up in the folder of the executing assembly, not in the
        /// current working directory.
        /// </summary>
        string lang_file_path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\language.xml";
        /// <summary>
        /// Which column separator is currently pressed, or NONE when no resize is in progress;
        /// mouse-up and Reset_SeperatorType both set it back to NONE.
        /// </summary>
        SeperatorType type = SeperatorType.NONE;
        Point startPoint = new Point(0, 0);
        #endregion

        public delegate void HeaderMousedownEventHandler(ucRowHeaderForWindow sender, SeperatorType type, double columnWidth);
        public event HeaderMousedownEventHandler HeaderMouseDown;

        #region Constructor
        public ucRowHeaderForWindow()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it rewrites the text of labels that
            // InitializeComponent creates.
            UpdateLanguage();
        }

        void UpdateLanguage()
        {
            // Without the file, the labels keep the text defined in the XAML.
            if (File.Exists(lang_file_path))
            {
                xmlDoc.Load(lang_file_path);
                // All seven labels take their text from this single UIPart node under the Apply
                // category.
                XmlNode part = xmlDoc.SelectSingleNode("LANGUAGE/CATEGORY[@name='Apply']/Form/UIPart");

                LanguageSupporter.updateText(this.lbl_pri, part, "label");
                LanguageSupporter.updateText(this.lbl_name, part, "label");
                LanguageSupporter.updateText(this.lbl_logical, part, "label");
                LanguageSupporter.updateText(this.lbl_datatype, part, "label");
                LanguageSupporter.updateText(this.lbl_default, part, "label");
                LanguageSupporter.updateText(this.lbl_null, part, "label");
                LanguageSupporter.updateText(this.lbl_auto, part, "label"); 
            }
        }
        #endregion

        #region Events

        private void sep_chk_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.APPLY;
            // The press position is kept in this control's own coordinates.
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColApply.ActualWidth;
        }

        /// <summary>
        /// Lets an owner clear the pressed-separator state from outside, the same way a mouse-up
        /// does.
        /// </summary>
        internal void Reset_SeperatorType()
        {
            type = SeperatorType.NONE;
        }

        private void sep_pri_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.PRIMARY;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColPrimaryKey.ActualWidth;

            // Subscribers receive this header, the column's separator type and the width the
            // column had when pressed.
            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_name_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.NAME;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColNAME.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_logical_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.LOGICAL;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColLogical.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_datatype_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.DATATYPE;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColDataType.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_default_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.DEFAULT;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColDefault.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_null_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.NULL;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColNull.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        private void sep_auto_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.AUTO;
            startPoint = e.GetPosition(this);

            columnWidthOnMouseDown = ColAuto.ActualWidth;

            HeaderMouseDown?.Invoke(this, type, columnWidthOnMouseDown);
        }

        public delegate void columnSizeChangedEventHandler(ucRowHeaderForWindow sender, SeperatorType type, double width);
        public event columnSizeChangedEventHandler ColumnSizeChanged;

        public void ChangeColumnWidth(SeperatorType type, double width)
        {
            // Widths of 25 or less are ignored, so a column cannot be shrunk to nothing; for
            // example, 25 leaves the column unchanged and 26 sets it to 26.
            if (width <= 25) return;

            // NONE matches no case, so it changes no column.
            switch (type)
            {
                case SeperatorType.APPLY:
                    // GridLength(width) gives the column a fixed pixel width, which replaces any
                    // star or auto sizing set in the XAML.
                    this.ColApply.Width = new GridLength(width);
                    break;

                case SeperatorType.PRIMARY:
                    this.ColPrimaryKey.Width = new GridLength(width);
                    break;

                case SeperatorType.NAME:
                    this.ColNAME.Width = new GridLength(width);
                    break;

                case SeperatorType.LOGICAL:
                    this.ColLogical.Width = new GridLength(width);
                    break;

                case SeperatorType.DATATYPE:
                    this.ColDataType.Width = new GridLength(width);
                    break;

                case SeperatorType.DEFAULT:
                    this.ColDefault.Width = new GridLength(width);
                    break;

                case SeperatorType.NULL:
                    this.ColNull.Width = new GridLength(width);
                    break;

                case SeperatorType.AUTO:
                    this.ColAuto.Width = new GridLength(width);
                    break;
            }
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// A mouse-up of any button on the control ends the pressed-separator state.
        /// </summary>
        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            type = SeperatorType.NONE;
        }
        #endregion

        private void chk_Click(object sender, RoutedEventArgs e)
        {
            // parent must already be set through Set_Parent or SetEntityUserControl, because it is
            // dereferenced here. The checkbox's nullable IsChecked value is passed on unchanged.
            parent.Set_IsApply(chk.IsChecked);
        }

        // Names ucEntityForWindow uses for the members below.
        internal void SetEntityUserControl(ucEntityForWindow v) => Set_Parent(v);
        /// <summary>
        /// With no argument this checks the box. Setting IsChecked from code does not raise Click,
        /// so the parent is not notified by this call.
        /// </summary>
        internal void SetShowParentKey(bool v = true) => Set_Checked(v);
        internal double[] GetColumnGeometry() => Get_ColumnWidths();

        internal void Set_Parent(ucEntityForWindow v)
        {
            parent = v;
        }

        internal void Set_Checked(bool v)
        {
            this.chk.IsChecked = v;
        }

        internal double[] Get_ColumnWidths()
        {
            // Index order is apply, primary key, name, logical, data type, default, null, auto.
            // ActualWidth reads 0 until layout has run.
            return new double[]
            {
                ColApply.ActualWidth, ColPrimaryKey.ActualWidth, ColNAME.ActualWidth, ColLogical.ActualWidth,
                ColDataType.ActualWidth, ColDefault.ActualWidth, ColNull.ActualWidth, ColAuto.ActualWidth
            };
        }
    }
}
