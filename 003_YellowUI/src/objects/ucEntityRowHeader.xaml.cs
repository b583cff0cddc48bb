/*
 * A WPF user control drawn as the header row of an entity's column table, with cells for key
 * marker, name, data type, allow-null, format and check. Label captions come from a language file
 * beside the assembly, colors come from a theme, and column widths follow the current view style,
 * which is stored and reapplied whenever the control is resized. CloseAttributeName fills the
 * labels from one EntityColumn instead of fixed captions. The header checkbox reports its state to
 * the parent entity, so setParentEntity must be called before a user can click it.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Xml;
using YellowLib;


namespace YellowUI.objects {
    using SpeedUI = SpeedERD;
    public partial class ucEntityRowHeader : UserControl {



        /// <summary>
        /// Read by CloseAttributeName to choose between "PRK" and "PRI", so it must be set before
        /// that call.
        /// </summary>
        private bool _isParentKey = false;
        private ucEntity _pEntity;
        private Theme _theme;
        private bool _pStrucureReadOnly = false;
        public double _hiddenWidth = 0;

        private EntityColor _pColor;

        private XmlDocument xdoc = new XmlDocument();
        /// <summary>
        /// Language file next to the executing assembly; when it is absent the labels keep their
        /// captions from the XAML.
        /// </summary>
        private string xfile = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\Language_UC.xml";





        /// <summary>
        /// Last style passed to setViewStyle; UserControl_SizeChanged reapplies it on every resize,
        /// starting from Standard.
        /// </summary>
        private EntityViewStyle pEntityViewStyle = EntityViewStyle.Standard;

        


        public ucEntityRowHeader() {
            InitializeComponent();
            LanguageChange();
        }

        private void LanguageChange() {
            // Each fillLabel call looks up the entry named after the label under the /Language_UC
            // root node.
            if (System.IO.File.Exists(xfile)) {
                xdoc.Load(xfile);
                XmlNode el = xdoc.SelectSingleNode("/Language_UC");
                SpeedUI.LanguageSupporter.fillLabel(lblIsPrimaryKey, el, "lblIsPrimaryKey");
                SpeedUI.LanguageSupporter.fillLabel(lblName, el, "lblName");
                SpeedUI.LanguageSupporter.fillLabel(lblClose, el, "lblClose");
                SpeedUI.LanguageSupporter.fillLabel(lblDataType, el, "lblDataType");
                SpeedUI.LanguageSupporter.fillLabel(lblFormat, el, "lblFormat");
                SpeedUI.LanguageSupporter.fillLabel(lblAllowNull, el, "lblAllowNull");
                SpeedUI.LanguageSupporter.fillLabel(lblCheck, el, "lblCheck");
            }
        }


        internal bool isParentKey {
            get {
                return this._isParentKey;
            }
            // Recolors four labels red or black; setTheme also sets their foreground, so whichever
            // of the two runs last decides the color.
            set {
                _isParentKey = value;

                if (value) {
                    lblIsPrimaryKey.Foreground = new SolidColorBrush(Colors.Red);
                    lblName.Foreground = new SolidColorBrush(Colors.Red);
                    lblDataType.Foreground= new SolidColorBrush(Colors.Red);
                    lblAllowNull.Foreground = new SolidColorBrush(Colors.Red);

                } else {
                    lblIsPrimaryKey.Foreground = new SolidColorBrush(Colors.Black);
                    lblName.Foreground = new SolidColorBrush(Colors.Black);
                    lblDataType.Foreground = new SolidColorBrush(Colors.Black);
                    lblAllowNull.Foreground = new SolidColorBrush(Colors.Black);
                }
            }
        }


        internal void setParentEntity(ucEntity e) {
            _pEntity = e;
        }



        public double getNameActualWitdh() {
            return this.lblName.ActualWidth;
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e) {


        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e) {

        }


        /// <summary>
        /// The data-type text depends on flags from bobsConvert.getDataType, e.g. TypeName decimal
        /// with width and decimal point, DefaultSize 10 and DecimalSize 2 gives "decimal(10,2)".
        /// When a type has a decimal point but no width, none of the three branches matches and
        /// lblDataType keeps its previous content.
        /// </summary>
        internal void CloseAttributeName(EntityColumn eClm) {

            if (eClm.TypeInfo.PrimaryKey) {
                if (isParentKey) {
                    lblIsPrimaryKey.Content = "PRK";
                } else {
                    lblIsPrimaryKey.Content = "PRI";
                }
            } else {
                lblIsPrimaryKey.Content = string.Empty;
            }

            lblName.Content = eClm.Name;


            YellowLib.SpeedDataType speedType = YellowLib.bobsConvert.getDataType((eClm.TypeInfo.TypeName).ToString());
            if (speedType.UseWidth && speedType.USeDecimalPoint) {
                lblDataType.Content = string.Format("{0}({1},{2})", eClm.TypeInfo.TypeName, eClm.TypeInfo.DefaultSize.ToString(), eClm.TypeInfo.DecimalSize.ToString());
            }

            if (speedType.UseWidth && (!speedType.USeDecimalPoint)) {
                lblDataType.Content = string.Format("{0}({1})", eClm.TypeInfo.TypeName, eClm.TypeInfo.DefaultSize.ToString());
            }

            if ((!speedType.UseWidth) && (!speedType.USeDecimalPoint)) {
                lblDataType.Content = string.Format("{0}", eClm.TypeInfo.TypeName);
            }

            if (eClm.TypeInfo.AllowNull) {
                lblAllowNull.Content = "ALL";
            } else {
                lblAllowNull.Content = "NOT";
            }

        }


        /// <summary>
        /// Uses the Primary palette only and leaves the cell borders untouched, unlike the overload
        /// taking a bool.
        /// </summary>
        internal void setTheme(YellowLib.Theme t) {
            this._theme = t;
            

            checkAll.Background = new SolidColorBrush(t.Primary.Background);


            this.Background = new SolidColorBrush(t.Primary.Background);
            this.Foreground = new SolidColorBrush(t.Primary.Foreground);

            // These assignments are immediately followed by the Foreground ones below, so after
            // the method each label shows the theme's foreground brush.
            lblDataType.Foreground = this.Background;
            lblFormat.Foreground = this.Background;
            lblCheck.Foreground = this.Background;
            lblClose.Foreground = this.Background;
            lblName.Foreground = this.Background;
            lblAllowNull.Foreground = this.Background;
            lblIsPrimaryKey.Foreground=this.Background;

            lblDataType.Foreground =this.Foreground;
            lblFormat.Foreground = this.Foreground;
            lblCheck.Foreground = this.Foreground;
            lblClose.Foreground = this.Foreground;
            lblName.Foreground = this.Foreground;
            lblAllowNull.Foreground = this.Foreground;
            lblIsPrimaryKey.Foreground = this.Foreground;

        }

        /// <summary>
        /// Sets a fixed pixel width; every case in _sizeChanged assigns this column again, so the
        /// next resize or style change replaces it.
        /// </summary>
        internal void setClmNamesWidth(double d) {
            this.gridGrdName.Width = new GridLength(d);
        }



        
        internal void adjustLabels(bool e) {
           
        }


        /// <summary>
        /// Stores the style first so later resizes reuse it, then applies the widths at once.
        /// </summary>
        internal async Task setViewStyle(EntityViewStyle pViewStyle) {



            this.pEntityViewStyle = pViewStyle;



            await _sizeChanged(pViewStyle);



        }


        /// <summary>
        /// Runs entirely synchronously and returns an already completed task. A width of 0 hides a
        /// column, and the single star column takes the remaining space, capped at the control's
        /// current ActualWidth.
        /// </summary>
        private async Task _sizeChanged(EntityViewStyle pViewStyle) {

            switch (pViewStyle) {
                case EntityViewStyle.All:
                    gridWidth_LblName.Width = new GridLength(20);
                    gridWidth_lblClose.Width = new GridLength(20);
                    gridGrdName.MaxWidth = this.ActualWidth;
                    gridGrdName.Width = new GridLength(1, GridUnitType.Star);
                    gridGrdDataType.Width = new GridLength(85);
                    gridGrdWidthDataType.Width = new GridLength(0);
                    gridwidthCheck.Width = new GridLength(30);
                    gridwidthFormat.Width = new GridLength(30);
                    gridRealFormat.Width = new GridLength(30);
                    gridRealCheck.Width = new GridLength(30);
                    break;
                case EntityViewStyle.NameTypeOnly:
                    gridWidth_LblName.Width = new GridLength(20);
                    gridWidth_lblClose.Width = new GridLength(0);
                    gridGrdName.MaxWidth = this.ActualWidth;
                    gridGrdName.Width = new GridLength(1, GridUnitType.Star);
                    gridGrdWidthDataType.Width = new GridLength(0);
                    gridGrdDataType.Width = new GridLength(85);
                    gridwidthCheck.Width = new GridLength(0);
                    gridwidthFormat.Width = new GridLength(0);
                    gridRealFormat.Width = new GridLength(0);
                    gridRealCheck.Width = new GridLength(0);
                    break;
                case EntityViewStyle.Complete:
                    gridWidth_LblName.Width = new GridLength(20);
                    gridWidth_lblClose.Width = new GridLength(0);
                    gridGrdName.Width = new GridLength(0);
                    gridGrdWidthDataType.MaxWidth = this.ActualWidth;
                    gridGrdWidthDataType.Width = new GridLength(1, GridUnitType.Star);
                    gridGrdDataType.Width = new GridLength(85);
                    gridwidthCheck.Width = new GridLength(0);
                    gridwidthFormat.Width = new GridLength(0);
                    gridRealFormat.Width = new GridLength(0);
                    gridRealCheck.Width = new GridLength(0);
                    break;
                case EntityViewStyle.Standard:
                    // The remaining space after the fixed columns, using their ActualWidth from
                    // the previous layout pass. With ActualWidth 400 and fixed columns of
                    // 20+20+30+85+30+30+30 = 245, totalWidth is 155, so name and data-type-width
                    // each get at most 77.5 and equal star weights.
                    double totalWidth = this.ActualWidth - (gridWidth_LblName.ActualWidth + gridWidth_lblClose.ActualWidth +
                        gridwidthFormat.ActualWidth + gridGrdDataType.ActualWidth + gridRealFormat.ActualWidth +
                        gridwidthCheck.ActualWidth + gridRealCheck.ActualWidth);


                    // Before the first layout ActualWidth is 0, so totalWidth is negative and WPF
                    // rejects the negative MaxWidth and GridLength values. The exception is
                    // swallowed and the column keeps its previous setting.
                    try {
                        this.gridGrdName.MaxWidth = totalWidth / 2;
                    }catch {
                        //dont care
                    }


                    try {
                        this.gridGrdWidthDataType.MaxWidth = totalWidth / 2;
                    }catch {
                        //dont care
                    }



                    this.gridWidth_LblName.Width = new GridLength(20);
                    this.gridWidth_lblClose.Width = new GridLength(20);

                    try {
                        this.gridGrdName.Width = new GridLength(totalWidth / 2, GridUnitType.Star);
                    }catch {
                        //dont care
                    }

                    try {
                        this.gridGrdWidthDataType.Width = new GridLength(totalWidth / 2, GridUnitType.Star);
                    }catch {
                        //dont care
                    }
                    this.gridGrdDataType.Width = new GridLength(85);
                    this.gridwidthFormat.Width = new GridLength(30);
                    this.gridRealFormat.Width = new GridLength(30);
                    this.gridwidthCheck.Width = new GridLength(30);
                    this.gridRealCheck.Width = new GridLength(30);


                    break;
            }

            // Forces a layout pass so ActualWidth values read afterwards, for example by
            // getNameActualWitdh or the next Standard calculation, reflect the new widths.
            this.UpdateLayout();
            await Task.CompletedTask;
        }




        /// <summary>
        /// async void because it is an event handler; the awaited task is already complete, so it
        /// finishes within the event.
        /// </summary>
        private async void UserControl_SizeChanged(object sender, SizeChangedEventArgs e) {
            await _sizeChanged(this.pEntityViewStyle);
        }

        /// <summary>
        /// b selects the Secondary palette when true and Primary otherwise. Besides the background
        /// and label colors it also paints every cell border with that palette's BorderLine color.
        /// </summary>
        internal void setTheme(YellowLib.Theme t, bool b) {
            this._theme = t;

            if (b == true) {
                this._pColor = t.Secondary;
            } else {
                this._pColor = t.Primary;
            }

            checkAll.Background = new SolidColorBrush(_pColor.Background);


            this.Background = new SolidColorBrush(_pColor.Background);
            this.Foreground = new SolidColorBrush(_pColor.Foreground);

            lblDataType.Foreground = this.Background;
            lblFormat.Foreground = this.Background;
            lblCheck.Foreground = this.Background;
            lblClose.Foreground = this.Background;
            lblName.Foreground = this.Background;
            lblAllowNull.Foreground = this.Background;
            lblIsPrimaryKey.Foreground = this.Background;

            lblDataType.Foreground = this.Foreground;
            lblFormat.Foreground = this.Foreground;
            lblCheck.Foreground = this.Foreground;
            lblClose.Foreground = this.Foreground;
            lblName.Foreground = this.Foreground;
            lblAllowNull.Foreground = this.Foreground;
            lblIsPrimaryKey.Foreground = this.Foreground;

            this.colorRectangle(_pColor.BorderLine);

        }

        /// <summary>
        /// Gives each cell border its own brush of the same color.
        /// </summary>
        private void colorRectangle(Color c) {
            this.recIsPrimaryKey.BorderBrush = new SolidColorBrush(c);
            this.recClose.BorderBrush = new SolidColorBrush(c);
            this.recCheck.BorderBrush = new SolidColorBrush(c);
            this.recName.BorderBrush = new SolidColorBrush(c);
            this.recFormat.BorderBrush = new SolidColorBrush(c);
            this.recAllowNull.BorderBrush = new SolidColorBrush(c);
            this.recDataType.BorderBrush = new SolidColorBrush(c);
            this.recRealFormat.BorderBrush = new SolidColorBrush(c);
            this.recRealAllowNull.BorderBrush = new SolidColorBrush(c);
            this.recRealCheck.BorderBrush = new SolidColorBrush(c);
        }





        /// <summary>
        /// Passes the nullable checkbox state straight to the parent entity; _pEntity must already
        /// be set through setParentEntity.
        /// </summary>
        private void checkbox_Click(object sender, RoutedEventArgs e) {
            this._pEntity.setStructureSelectedItem(checkAll.IsChecked);
        }

        /// <summary>
        /// Setting IsChecked in code does not raise Click, so this does not call back into the
        /// parent entity.
        /// </summary>
        internal void setChecked(bool m) {
            this.checkAll.IsChecked = m;
        }

        internal bool? isChequed() {
            return this.checkAll.IsChecked;
        }
    }
}
