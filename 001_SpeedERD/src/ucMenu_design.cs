/*
 * A toolbar strip that sends entity view style, section colour, line colour and theme choices to
 * the ucProject it is bound to. The constructor builds the controls and applies text from
 * Language.xml when that file exists. It then resets the style labels and fills the theme combo
 * from the Theme folder. BindProject must run before any handler fires, because every handler
 * calls into _ucMain. The bListChange flag stops theme forwarding while the combo is changed in
 * code. The four style labels share one highlight: ControlReset paints them all dark, then the
 * chosen one turns yellow with black text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YellowLib;
using System.IO;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using App.Images;

namespace SpeedERD
{
    public class ucMenu_design : UserControl
    {
        #region VARIABLES
        /// <summary>
        /// Set only by BindProject; every event handler dereferences it without a null check.
        /// </summary>
        ucProject _ucMain;

        frmThemeEditor formThemeEditor;
        /// <summary>
        /// While true, cbTheme_SelectedIndexChanged returns early, so filling or setting the combo
        /// in code never reaches ForwardStatus.
        /// </summary>
        bool bListChange = false;
        XmlDocument m_oXmlDoc = new XmlDocument();
        /// <summary>
        /// Resolved next to the executable; if the file is absent, set_XML_Lang leaves the designer
        /// text in place.
        /// </summary>
        string str_locale_file = System.Windows.Forms.Application.StartupPath + "\\Language.xml";

        /// <summary>
        /// Theme name written back into the combo after each reload; empty until SetSelectedTheme
        /// is called.
        /// </summary>
        string _currentThemeName = string.Empty;
        #endregion

        #region CONTROLS
        private IContainer components = null;
        private SimpleButton btnCanvasColor;
        private ColorPickEdit _colorEditSectionColor;
        private LabelControl lblColor4;
        private LabelControl lblColor5;
        private LabelControl lblColor6;
        private LabelControl lblColor9;
        private LabelControl lblColor8;
        private LabelControl lblColor7;
        private LabelControl lblColor12;
        private LabelControl lblColor11;
        private LabelControl lblColor10;
        private LabelControl lblTextColor;
        private LabelControl lblColor0;
        private LabelControl lblColor1;
        private LabelControl lblColor3;
        private LabelControl lblColor2;
        private SimpleButton btnBgBlack;
        private LabelControl LabelTipDatabase;
        private LabelControl lblSeparator1;
        private LabelControl lblSeparator2;
        private LabelControl lblRgb;
        private ColorPickEdit _colorEditTextColor;
        private LabelControl lblTheme;
        private ComboBoxEdit cbTheme;
        private SimpleButton btnEditTheme;
        private LabelControl lblCanvasPreview;
        private Label lblMarkLeft;
        private Label lblMarkRight;
        #endregion

        #region CONSTRUCTOR
        public ucMenu_design()
        {
            // Controls must exist before set_XML_Lang and ControlReset touch them.
            InitializeComponent();
            set_XML_Lang();
            ControlReset();
            // ControlReset removes the yellow highlight the designer gives lblColor2, so lblColor3
            // (the Custom style) starts highlighted instead.
            lblColor3.BackColor = Color.FromArgb(255, 205, 0);
            lblColor3.ForeColor = Color.Black;

            // _currentThemeName is still empty at this point, so the combo text starts blank.
            LoadThemeList();
        }
        #endregion
        #region CUSTOM FUNCTIONS

        private void set_XML_Lang()
        {
            if (File.Exists(str_locale_file))
            {
                m_oXmlDoc.Load(str_locale_file);
                // Every label below reads its text from this one node.
                XmlNode menudesign = m_oXmlDoc.SelectSingleNode("UI/MainForm/UcMenu_design/UcMenu_design_Text");
                LanguageSupporter.changeTextToolTip(btnCanvasColor , menudesign, "CanvasColor"); 
                LanguageSupporter.changeTextToolTip(btnBgBlack, menudesign, "TextColor");
                LanguageSupporter.changeText(lblColor0, menudesign, "DefaultColor");
                LanguageSupporter.changeText(lblColor1, menudesign, "BlackWhite");
                LanguageSupporter.changeText(lblColor2, menudesign, "Colorful");
                LanguageSupporter.changeText(lblColor3, menudesign, "Report");
                LanguageSupporter.changeText(lblTheme, menudesign, StringTable.Get(36521));
                LanguageSupporter.changeTextToolTip(btnEditTheme, menudesign, "EditingTheme");
            }
        }


        #endregion

        #region INITIALIZER
        internal void BindProject(ucProject _ucMain)
        {
            this._ucMain = _ucMain;
            // Removes every occurrence of the prefix; a type string without it is shown unchanged.
            LabelTipDatabase.Text = this._ucMain._databaseType.ToString().Replace("System.Data.", "");
        }
        #endregion

        #region EVENT HANDLER

        private void btnColumnDescending_Click(object sender, EventArgs e)
        {
            _ucMain.descendingOrder();
        }

        /// <summary>
        /// Every style selection calls this first, so no more than one of the four labels stays
        /// yellow.
        /// </summary>
        private void ControlReset()
        {
            lblColor0.BackColor = Color.FromArgb(49, 57, 64);
            lblColor1.BackColor = Color.FromArgb(49, 57, 64);
            lblColor2.BackColor = Color.FromArgb(49, 57, 64);
            lblColor3.BackColor = Color.FromArgb(49, 57, 64);
            lblColor0.ForeColor = Color.White;
            lblColor1.ForeColor = Color.White;
            lblColor2.ForeColor = Color.White;
            lblColor3.ForeColor = Color.White;
        }
        #endregion

        #region LabelControlMouseClickEvent
        void lbl_MouseClick(object sender, EventArgs e) 
        {
            // Sends the clicked label's own BackColor, so the designer colour of each swatch is
            // the value used; lblCanvasPreview is also wired here and sends the current canvas
            // preview colour.
            this._ucMain.changeSectionColorMainMenu(((LabelControl)sender).BackColor);
        }
       
        /// <summary>
        /// Wired to lblColor0; the cast means only a LabelControl may raise it. It highlights the
        /// sender and then sets the Default style.
        /// </summary>
        private void btnInitTextColor_Click(object sender, EventArgs e)
        {
            ControlReset();
            ((LabelControl)sender).BackColor = Color.FromArgb(255, 205, 0);
            ((LabelControl)sender).ForeColor = Color.Black;
            _ucMain.SetEntityViewStyle(EntityViewStyle.Default);
        }

        /// <summary>
        /// Wired to lblColor1; same highlight steps, Monochrome style.
        /// </summary>
        private void BWColor_Click(object sender, EventArgs e)
        {
            ControlReset();
            ((LabelControl)sender).BackColor = Color.FromArgb(255, 205, 0);
            ((LabelControl)sender).ForeColor = Color.Black;


            _ucMain.SetEntityViewStyle(EntityViewStyle.Monochrome);
        }

        /// <summary>
        /// Wired to lblColor2; same highlight steps, ColorFull style.
        /// </summary>
        private void ColorfulColor_Click(object sender, EventArgs e)
        {
            ControlReset();
            ((LabelControl)sender).BackColor = Color.FromArgb(255, 205, 0);
            ((LabelControl)sender).ForeColor = Color.Black;
            _ucMain.SetEntityViewStyle(EntityViewStyle.ColorFull);
        }

        /// <summary>
        /// Wired to lblColor3; same highlight steps, Custom style.
        /// </summary>
        private void ReportColor_Click(object sender, EventArgs e)
        {
            ControlReset();
            ((LabelControl)sender).BackColor = Color.FromArgb(255, 205, 0);
            ((LabelControl)sender).ForeColor = Color.Black;

            _ucMain.SetEntityViewStyle(EntityViewStyle.Custom);
        }
        #endregion
        /// <summary>
        /// Handler for btnBgBlack.
        /// </summary>
        private void Btn_TrashClick(object sender, EventArgs e)
        {
            _ucMain.ClearBackground();
        }

        #region MOUSE CLICK EVENT
        
        void ucSub_Panel_MouseClick(object sender, EventArgs e)
        {
            // Raised by EditValueChanged of _colorEditTextColor, which the designer hides.
            _ucMain.SetLineColor(_colorEditTextColor.Color);
        }
        #endregion
 
        private void _colorEditSectionColor_EditValueChanged(object sender, EventArgs e)
        {
            // Runs on every EditValueChanged, including value changes made in code.
            _ucMain.changeSectionColorMainMenu(_colorEditSectionColor.Color);
        }
        private void btnEditTheme_Click(object sender, EventArgs e)
        {
            // A new editor is created and shown modally on each click, opened on the current
            // theme.
            formThemeEditor = new frmThemeEditor();
            formThemeEditor.LoadThemeByName(_currentThemeName);
            DialogResult res = formThemeEditor.ShowDialog();
            // Runs whatever the dialog result is, so added or renamed theme files appear; the
            // combo text is then forwarded as the active theme.
            LoadThemeList();

            _ucMain.ForwardStatus(cbTheme.Text);
        }

        private void LoadThemeList()
        {
            try
            {
                bListChange = true;
                // Throws if the Theme folder is missing; the catch then keeps whatever the combo
                // held.
                string[] themeFiles = Directory.GetFiles(System.Windows.Forms.Application.StartupPath + "\\Theme", "cst*.cst");
                cbTheme.Properties.Items.Clear();

                FileInfo info = null;
                string name = string.Empty;
                foreach (string file_tmp in themeFiles)
                {
                    info = new FileInfo(file_tmp);
                    // The list shows file names without "cst" and the extension, e.g. "cstDark.cst"
                    // becomes "Dark".
                    name = info.Name.Replace(info.Extension, string.Empty).Substring(3);
                    int index = cbTheme.Properties.Items.Add(name  );
                }

                cbTheme.Text = _currentThemeName;
                bListChange = false;
            }
            catch
            {
                // Clearing the flag here keeps a failed load from blocking all later theme
                // forwarding.
                bListChange = false;
            }
        }


        private void cbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bListChange) return;
            _ucMain.ForwardStatus(cbTheme.Text);
        }

        internal void SetSelectedTheme(string themeName)
        {
            _currentThemeName = themeName;
            // Shows the loaded theme without forwarding it again (the project may not have its main form yet).
            bListChange = true;
            cbTheme.Text = _currentThemeName;
            bListChange = false;
        }

        internal void UpdateForDatabaseType(DatabaseType mode)
        {
            #region CHANGE VISIBLE BASE ON DATABASE TYPE

            // Model mode disables the colour, style and theme controls; any other mode enables
            // them. lblCanvasPreview and lblRgb are not toggled.
            if (mode == DatabaseType.Model)
            {
                ChangeEnableMenu(false);
            }
            #endregion
            else
            {
                ChangeEnableMenu(true);
            }
        }

        private void ChangeEnableMenu(bool bEnable)
        {
            btnCanvasColor.Enabled = bEnable;
            btnBgBlack.Enabled = bEnable;
            lblColor4.Enabled = bEnable;
            lblColor5.Enabled = bEnable;
            lblColor6.Enabled = bEnable;
            lblColor7.Enabled = bEnable;
            lblColor8.Enabled = bEnable;
            lblColor9.Enabled = bEnable;
            lblColor10.Enabled = bEnable;
            lblColor11.Enabled = bEnable;
            lblColor12.Enabled = bEnable;
            _colorEditSectionColor.Enabled = bEnable;
            lblColor0.Enabled = bEnable;
            lblColor1.Enabled = bEnable;
            lblColor2.Enabled = bEnable;
            lblColor3.Enabled = bEnable;
            cbTheme.Enabled = bEnable;
            btnEditTheme.Enabled = bEnable;
        }

        internal void SetCanvasPreview(YellowLib.Theme data)
        {
            // Copies the channels one by one, alpha included, into a System.Drawing.Color.
            lblCanvasPreview.BackColor = Color.FromArgb(data.CanvasBackground.A, data.CanvasBackground.R, data.CanvasBackground.G, data.CanvasBackground.B);
        }

        /// <summary>
        /// Sets the same highlight as the click handlers but does not call SetEntityViewStyle, so
        /// syncing from the project does not echo back. A value outside the four cases leaves the
        /// highlight unchanged.
        /// </summary>
        internal void SelectStyle(EntityViewStyle e)
        {
            switch (e)
            {
                case EntityViewStyle.Default:
                    ControlReset();
                    lblColor0.BackColor = Color.FromArgb(255, 205, 0);
                    lblColor0.ForeColor = Color.Black;
                    break;
                case EntityViewStyle.Monochrome:
                    ControlReset();
                    lblColor1.BackColor = Color.FromArgb(255, 205, 0);
                    lblColor1.ForeColor = Color.Black;

                    break;
                case EntityViewStyle.ColorFull:
                    ControlReset();
                    lblColor2.BackColor = Color.FromArgb(255, 205, 0);
                    lblColor2.ForeColor = Color.Black;

                    break;
                case EntityViewStyle.Custom:
                    ControlReset();
                    lblColor3.BackColor = Color.FromArgb(255, 205, 0);
                    lblColor3.ForeColor = Color.Black;

                    break;
                default:
                    break;
            }
        }

        private void colorEditSection_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region DESIGNER
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wiring: lblColor4 to lblColor12 and lblCanvasPreview go to lbl_MouseClick, lblColor0 to
        /// lblColor3 go to the style handlers, btnBgBlack goes to Btn_TrashClick, btnCanvasColor
        /// goes to btnColumnDescending_Click, and cbTheme goes to cbTheme_SelectedIndexChanged.
        /// BeginInit and EndInit bracket the editor property setup.
        /// </summary>
        private void InitializeComponent()
        {
            this._colorEditSectionColor = new ColorPickEdit();
            this.lblColor4 = new LabelControl();
            this.lblColor5 = new LabelControl();
            this.lblColor6 = new LabelControl();
            this.lblColor9 = new LabelControl();
            this.lblColor8 = new LabelControl();
            this.lblColor7 = new LabelControl();
            this.lblColor12 = new LabelControl();
            this.lblColor11 = new LabelControl();
            this.lblColor10 = new LabelControl();
            this.lblTextColor = new LabelControl();
            this.lblColor0 = new LabelControl();
            this.lblColor1 = new LabelControl();
            this.lblColor3 = new LabelControl();
            this.lblColor2 = new LabelControl();
            this.LabelTipDatabase = new LabelControl();
            this.btnBgBlack = new SimpleButton();
            this.btnCanvasColor = new SimpleButton();
            this.lblSeparator1 = new LabelControl();
            this.lblSeparator2 = new LabelControl();
            this.lblRgb = new LabelControl();
            this._colorEditTextColor = new ColorPickEdit();
            this.lblTheme = new LabelControl();
            this.cbTheme = new ComboBoxEdit();
            this.btnEditTheme = new SimpleButton();
            this.lblCanvasPreview = new LabelControl();
            this.lblMarkLeft = new Label();
            this.lblMarkRight = new Label();
            ((ISupportInitialize)(this._colorEditSectionColor.Properties)).BeginInit();
            ((ISupportInitialize)(this._colorEditTextColor.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbTheme.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _colorEditSectionColor
            // 
            this._colorEditSectionColor.Cursor = Cursors.Hand;
            this._colorEditSectionColor.EditValue = Color.Empty;
            this._colorEditSectionColor.Location = new Point(524, 4);
            this._colorEditSectionColor.Name = StringTable.Get(36566);
            this._colorEditSectionColor.Properties.Appearance.BackColor = Color.FromArgb(62, 74, 84);
            this._colorEditSectionColor.Properties.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._colorEditSectionColor.Properties.Appearance.Options.UseBackColor = true;
            this._colorEditSectionColor.Properties.Appearance.Options.UseFont = true;
            this._colorEditSectionColor.Properties.AutomaticColor = Color.Black;
            this._colorEditSectionColor.Properties.BorderStyle = BorderStyles.NoBorder;
            this._colorEditSectionColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this._colorEditSectionColor.Size = new Size(67, 20);
            this._colorEditSectionColor.TabIndex = 10;
            this._colorEditSectionColor.EditValueChanged += new EventHandler(this._colorEditSectionColor_EditValueChanged);
            // 
            // lblColor4
            // 
            this.lblColor4.Appearance.BackColor = Color.White;
            this.lblColor4.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor4.Appearance.Options.UseBackColor = true;
            this.lblColor4.Appearance.Options.UseFont = true;
            this.lblColor4.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor4.Cursor = Cursors.Hand;
            this.lblColor4.Location = new Point(281, 5);
            this.lblColor4.Name = StringTable.Get(36595);
            this.lblColor4.Size = new Size(16, 14);
            this.lblColor4.TabIndex = 11;
            this.lblColor4.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor5
            // 
            this.lblColor5.Appearance.BackColor = Color.Silver;
            this.lblColor5.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor5.Appearance.Options.UseBackColor = true;
            this.lblColor5.Appearance.Options.UseFont = true;
            this.lblColor5.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor5.Cursor = Cursors.Hand;
            this.lblColor5.Location = new Point(303, 5);
            this.lblColor5.Name = StringTable.Get(36614);
            this.lblColor5.Size = new Size(16, 14);
            this.lblColor5.TabIndex = 12;
            this.lblColor5.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor6
            // 
            this.lblColor6.Appearance.BackColor = Color.FromArgb(64, 64, 64);
            this.lblColor6.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor6.Appearance.Options.UseBackColor = true;
            this.lblColor6.Appearance.Options.UseFont = true;
            this.lblColor6.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor6.Cursor = Cursors.Hand;
            this.lblColor6.Location = new Point(325, 5);
            this.lblColor6.Name = StringTable.Get(36633);
            this.lblColor6.Size = new Size(16, 14);
            this.lblColor6.TabIndex = 13;
            this.lblColor6.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor9
            // 
            this.lblColor9.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.lblColor9.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor9.Appearance.Options.UseBackColor = true;
            this.lblColor9.Appearance.Options.UseFont = true;
            this.lblColor9.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor9.Cursor = Cursors.Hand;
            this.lblColor9.Location = new Point(391, 5);
            this.lblColor9.Name = StringTable.Get(36652);
            this.lblColor9.Size = new Size(16, 14);
            this.lblColor9.TabIndex = 16;
            this.lblColor9.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor8
            // 
            this.lblColor8.Appearance.BackColor = Color.FromArgb(255, 224, 192);
            this.lblColor8.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor8.Appearance.Options.UseBackColor = true;
            this.lblColor8.Appearance.Options.UseFont = true;
            this.lblColor8.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor8.Cursor = Cursors.Hand;
            this.lblColor8.Location = new Point(369, 5);
            this.lblColor8.Name = StringTable.Get(36671);
            this.lblColor8.Size = new Size(16, 14);
            this.lblColor8.TabIndex = 15;
            this.lblColor8.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor7
            // 
            this.lblColor7.Appearance.BackColor = Color.Black;
            this.lblColor7.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor7.Appearance.Options.UseBackColor = true;
            this.lblColor7.Appearance.Options.UseFont = true;
            this.lblColor7.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor7.Cursor = Cursors.Hand;
            this.lblColor7.Location = new Point(347, 5);
            this.lblColor7.Name = StringTable.Get(36690);
            this.lblColor7.Size = new Size(16, 14);
            this.lblColor7.TabIndex = 14;
            this.lblColor7.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor12
            // 
            this.lblColor12.Appearance.BackColor = Color.FromArgb(255, 192, 255);
            this.lblColor12.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor12.Appearance.Options.UseBackColor = true;
            this.lblColor12.Appearance.Options.UseFont = true;
            this.lblColor12.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor12.Cursor = Cursors.Hand;
            this.lblColor12.Location = new Point(457, 5);
            this.lblColor12.Name = StringTable.Get(36709);
            this.lblColor12.Size = new Size(16, 14);
            this.lblColor12.TabIndex = 19;
            this.lblColor12.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor11
            // 
            this.lblColor11.Appearance.BackColor = Color.FromArgb(192, 192, 255);
            this.lblColor11.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor11.Appearance.Options.UseBackColor = true;
            this.lblColor11.Appearance.Options.UseFont = true;
            this.lblColor11.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor11.Cursor = Cursors.Hand;
            this.lblColor11.Location = new Point(435, 5);
            this.lblColor11.Name = StringTable.Get(36728);
            this.lblColor11.Size = new Size(16, 14);
            this.lblColor11.TabIndex = 18;
            this.lblColor11.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblColor10
            // 
            this.lblColor10.Appearance.BackColor = Color.FromArgb(192, 255, 255);
            this.lblColor10.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor10.Appearance.Options.UseBackColor = true;
            this.lblColor10.Appearance.Options.UseFont = true;
            this.lblColor10.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor10.Cursor = Cursors.Hand;
            this.lblColor10.Location = new Point(413, 5);
            this.lblColor10.Name = StringTable.Get(36747);
            this.lblColor10.Size = new Size(16, 14);
            this.lblColor10.TabIndex = 17;
            this.lblColor10.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblTextColor
            // 
            this.lblTextColor.Appearance.ForeColor = Color.FromArgb(224, 224, 224);
            this.lblTextColor.Appearance.Options.UseForeColor = true;
            this.lblTextColor.Location = new Point(1597, 8);
            this.lblTextColor.Name = StringTable.Get(36766);
            this.lblTextColor.Size = new Size(77, 14);
            this.lblTextColor.TabIndex = 21;
            this.lblTextColor.Text = StringTable.Get(36781);
            this.lblTextColor.Visible = false;
            // 
            // lblColor0
            // 
            this.lblColor0.Appearance.BackColor = Color.FromArgb(49, 57, 64);
            this.lblColor0.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor0.Appearance.Options.UseBackColor = true;
            this.lblColor0.Appearance.Options.UseFont = true;
            this.lblColor0.Appearance.Options.UseTextOptions = true;
            this.lblColor0.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblColor0.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblColor0.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor0.Cursor = Cursors.Hand;
            this.lblColor0.Location = new Point(615, 3);
            this.lblColor0.Name = StringTable.Get(36812);
            this.lblColor0.Size = new Size(81, 17);
            this.lblColor0.TabIndex = 24;
            this.lblColor0.Text = StringTable.Get(36835);
            this.lblColor0.ToolTip = StringTable.Get(36854);
            this.lblColor0.Click += new EventHandler(this.btnInitTextColor_Click);
            // 
            // lblColor1
            // 
            this.lblColor1.Appearance.BackColor = Color.FromArgb(49, 57, 64);
            this.lblColor1.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor1.Appearance.Options.UseBackColor = true;
            this.lblColor1.Appearance.Options.UseFont = true;
            this.lblColor1.Appearance.Options.UseTextOptions = true;
            this.lblColor1.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblColor1.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblColor1.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor1.Cursor = Cursors.Hand;
            this.lblColor1.Location = new Point(698, 3);
            this.lblColor1.Name = StringTable.Get(36887);
            this.lblColor1.Size = new Size(89, 17);
            this.lblColor1.TabIndex = 25;
            this.lblColor1.Text = StringTable.Get(36916);
            this.lblColor1.ToolTip = StringTable.Get(36941);
            this.lblColor1.Click += new EventHandler(this.BWColor_Click);
            // 
            // lblColor3
            // 
            this.lblColor3.Appearance.BackColor = Color.FromArgb(49, 57, 64);
            this.lblColor3.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor3.Appearance.Options.UseBackColor = true;
            this.lblColor3.Appearance.Options.UseFont = true;
            this.lblColor3.Appearance.Options.UseTextOptions = true;
            this.lblColor3.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblColor3.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblColor3.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor3.Cursor = Cursors.Hand;
            this.lblColor3.Location = new Point(900, 3);
            this.lblColor3.Name = StringTable.Get(36980);
            this.lblColor3.Size = new Size(81, 17);
            this.lblColor3.TabIndex = 26;
            this.lblColor3.Text = StringTable.Get(36993);
            this.lblColor3.ToolTip = StringTable.Get(37000);
            this.lblColor3.Click += new EventHandler(this.ReportColor_Click);
            // 
            // lblColor2
            // 
            this.lblColor2.Appearance.BackColor = Color.FromArgb(255, 205, 0);
            this.lblColor2.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblColor2.Appearance.ForeColor = Color.Black;
            this.lblColor2.Appearance.Options.UseBackColor = true;
            this.lblColor2.Appearance.Options.UseFont = true;
            this.lblColor2.Appearance.Options.UseForeColor = true;
            this.lblColor2.Appearance.Options.UseTextOptions = true;
            this.lblColor2.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.lblColor2.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.lblColor2.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblColor2.Cursor = Cursors.Hand;
            this.lblColor2.Location = new Point(789, 3);
            this.lblColor2.Name = StringTable.Get(37031);
            this.lblColor2.Size = new Size(109, 17);
            this.lblColor2.TabIndex = 27;
            this.lblColor2.Text = StringTable.Get(37066);
            this.lblColor2.ToolTip = StringTable.Get(37095);
            this.lblColor2.Click += new EventHandler(this.ColorfulColor_Click);
            // 
            // LabelTipDatabase
            // 
            this.LabelTipDatabase.Appearance.BackColor = Color.Transparent;
            this.LabelTipDatabase.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LabelTipDatabase.Appearance.ForeColor = Color.Transparent;
            this.LabelTipDatabase.Appearance.Options.UseBackColor = true;
            this.LabelTipDatabase.Appearance.Options.UseFont = true;
            this.LabelTipDatabase.Appearance.Options.UseForeColor = true;
            this.LabelTipDatabase.Appearance.Options.UseTextOptions = true;
            this.LabelTipDatabase.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.LabelTipDatabase.AutoSizeMode = LabelAutoSizeMode.None;
            this.LabelTipDatabase.Dock = DockStyle.Left;
            this.LabelTipDatabase.Location = new Point(0, 0);
            this.LabelTipDatabase.Name = StringTable.Get(37138);
            this.LabelTipDatabase.Size = new Size(156, 22);
            this.LabelTipDatabase.TabIndex = 29;
            this.LabelTipDatabase.Text = StringTable.Get(1910);
            // 
            // btnBgBlack
            // 
            this.btnBgBlack.AllowFocus = false;
            this.btnBgBlack.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBgBlack.Appearance.Image = ImageResources.sub_trash_btn_icon_normal;
            this.btnBgBlack.Appearance.Options.UseFont = true;
            this.btnBgBlack.Appearance.Options.UseImage = true;
            this.btnBgBlack.AppearanceDisabled.Image = ImageResources.sub_trash_btn_icon_over1;
            this.btnBgBlack.AppearanceDisabled.Options.UseImage = true;
            this.btnBgBlack.AppearanceHovered.Image = ImageResources.sub_trash_btn_icon_over;
            this.btnBgBlack.AppearanceHovered.Options.UseImage = true;
            this.btnBgBlack.AppearancePressed.Image = ImageResources.sub_trash_btn_icon_select;
            this.btnBgBlack.AppearancePressed.Options.UseImage = true;
            this.btnBgBlack.ButtonStyle = BorderStyles.NoBorder;
            this.btnBgBlack.Cursor = Cursors.Hand;
            this.btnBgBlack.Location = new Point(191, 1);
            this.btnBgBlack.Name = StringTable.Get(2870);
            this.btnBgBlack.Size = new Size(26, 22);
            this.btnBgBlack.TabIndex = 28;
            this.btnBgBlack.ToolTip = StringTable.Get(37163);
            this.btnBgBlack.Click += new EventHandler(this.Btn_TrashClick);
            // 
            // btnCanvasColor
            // 
            this.btnCanvasColor.AllowFocus = false;
            this.btnCanvasColor.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCanvasColor.Appearance.Image = ImageResources.sub_picture_btn_icon_normal;
            this.btnCanvasColor.Appearance.Options.UseFont = true;
            this.btnCanvasColor.Appearance.Options.UseImage = true;
            this.btnCanvasColor.AppearanceDisabled.Image = ImageResources.sub_picture_btn_icon_over;
            this.btnCanvasColor.AppearanceDisabled.Options.UseImage = true;
            this.btnCanvasColor.AppearanceHovered.Image = ImageResources.sub_picture_btn_icon_over;
            this.btnCanvasColor.AppearanceHovered.Options.UseImage = true;
            this.btnCanvasColor.AppearancePressed.Image = ImageResources.sub_picture_btn_icon_select;
            this.btnCanvasColor.AppearancePressed.Options.UseImage = true;
            this.btnCanvasColor.ButtonStyle = BorderStyles.NoBorder;
            this.btnCanvasColor.Cursor = Cursors.Hand;
            this.btnCanvasColor.Location = new Point(165, 0);
            this.btnCanvasColor.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            this.btnCanvasColor.Name = StringTable.Get(37208);
            this.btnCanvasColor.Size = new Size(26, 22);
            this.btnCanvasColor.TabIndex = 9;
            this.btnCanvasColor.ToolTip = StringTable.Get(37245);
            this.btnCanvasColor.Click += new EventHandler(this.btnColumnDescending_Click);
            // 
            // lblSeparator1
            // 
            this.lblSeparator1.Appearance.Image = ImageResources.section_line_icon;
            this.lblSeparator1.Appearance.Options.UseImage = true;
            this.lblSeparator1.Location = new Point(217, 1);
            this.lblSeparator1.Name = StringTable.Get(4750);
            this.lblSeparator1.Size = new Size(12, 26);
            this.lblSeparator1.TabIndex = 32;
            // 
            // lblSeparator2
            // 
            this.lblSeparator2.Appearance.Image = ImageResources.section_line_icon;
            this.lblSeparator2.Appearance.Options.UseImage = true;
            this.lblSeparator2.Location = new Point(596, 0);
            this.lblSeparator2.Name = StringTable.Get(1610);
            this.lblSeparator2.Size = new Size(12, 26);
            this.lblSeparator2.TabIndex = 33;
            // 
            // lblRgb
            // 
            this.lblRgb.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRgb.Appearance.Image = ImageResources.sub_rgb_icon;
            this.lblRgb.Appearance.Options.UseFont = true;
            this.lblRgb.Appearance.Options.UseImage = true;
            this.lblRgb.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblRgb.Location = new Point(492, 0);
            this.lblRgb.Name = StringTable.Get(4569);
            this.lblRgb.Size = new Size(26, 22);
            this.lblRgb.TabIndex = 34;
            this.lblRgb.Click += new EventHandler(this.colorEditSection_EditValueChanged);
            // 
            // _colorEditTextColor
            // 
            this._colorEditTextColor.Cursor = Cursors.Default;
            this._colorEditTextColor.EditValue = Color.Empty;
            this._colorEditTextColor.Location = new Point(1680, 5);
            this._colorEditTextColor.Name = StringTable.Get(37286);
            this._colorEditTextColor.Properties.Appearance.BackColor = Color.FromArgb(62, 74, 84);
            this._colorEditTextColor.Properties.Appearance.Options.UseBackColor = true;
            this._colorEditTextColor.Properties.AutomaticColor = Color.Black;
            this._colorEditTextColor.Properties.BorderStyle = BorderStyles.NoBorder;
            this._colorEditTextColor.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this._colorEditTextColor.Size = new Size(47, 18);
            this._colorEditTextColor.TabIndex = 35;
            this._colorEditTextColor.Visible = false;
            this._colorEditTextColor.EditValueChanged += new EventHandler(this.ucSub_Panel_MouseClick);
            // 
            // lblTheme
            // 
            this.lblTheme.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTheme.Appearance.ForeColor = Color.FromArgb(224, 224, 224);
            this.lblTheme.Appearance.Options.UseFont = true;
            this.lblTheme.Appearance.Options.UseForeColor = true;
            this.lblTheme.Appearance.Options.UseTextOptions = true;
            this.lblTheme.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.lblTheme.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblTheme.Location = new Point(987, 5);
            this.lblTheme.Name = StringTable.Get(37315);
            this.lblTheme.Size = new Size(62, 17);
            this.lblTheme.TabIndex = 36;
            this.lblTheme.Text = StringTable.Get(37332);
            // 
            // cbTheme
            // 
            this.cbTheme.Cursor = Cursors.Hand;
            this.cbTheme.Location = new Point(1059, 4);
            this.cbTheme.Name = StringTable.Get(37347);
            this.cbTheme.Properties.Appearance.BackColor = Color.FromArgb(62, 74, 84);
            this.cbTheme.Properties.Appearance.ForeColor = Color.FromArgb(224, 224, 224);
            this.cbTheme.Properties.Appearance.Options.UseBackColor = true;
            this.cbTheme.Properties.Appearance.Options.UseForeColor = true;
            this.cbTheme.Properties.BorderStyle = BorderStyles.NoBorder;
            this.cbTheme.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.cbTheme.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cbTheme.Size = new Size(130, 18);
            this.cbTheme.TabIndex = 37;
            this.cbTheme.SelectedIndexChanged += new EventHandler(this.cbTheme_SelectedIndexChanged);
            // 
            // btnEditTheme
            // 
            this.btnEditTheme.AllowFocus = false;
            this.btnEditTheme.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnEditTheme.Appearance.Image = ImageResources.sub_edit_normal;
            this.btnEditTheme.Appearance.Options.UseFont = true;
            this.btnEditTheme.Appearance.Options.UseImage = true;
            this.btnEditTheme.AppearanceDisabled.Image = ImageResources.sub_edit_over;
            this.btnEditTheme.AppearanceDisabled.Options.UseImage = true;
            this.btnEditTheme.AppearanceHovered.Image = ImageResources.sub_edit_over;
            this.btnEditTheme.AppearanceHovered.Options.UseImage = true;
            this.btnEditTheme.AppearancePressed.Image = ImageResources.sub_edit_select;
            this.btnEditTheme.AppearancePressed.Options.UseImage = true;
            this.btnEditTheme.ButtonStyle = BorderStyles.NoBorder;
            this.btnEditTheme.Cursor = Cursors.Hand;
            this.btnEditTheme.Location = new Point(1193, 1);
            this.btnEditTheme.Name = StringTable.Get(37362);
            this.btnEditTheme.Size = new Size(26, 22);
            this.btnEditTheme.TabIndex = 38;
            this.btnEditTheme.ToolTip = StringTable.Get(37389);
            this.btnEditTheme.Click += new EventHandler(this.btnEditTheme_Click);
            // 
            // lblCanvasPreview
            // 
            this.lblCanvasPreview.Appearance.BackColor = Color.White;
            this.lblCanvasPreview.Appearance.Font = new Font(StringTable.Get(1085), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblCanvasPreview.Appearance.Options.UseBackColor = true;
            this.lblCanvasPreview.Appearance.Options.UseFont = true;
            this.lblCanvasPreview.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblCanvasPreview.Cursor = Cursors.Default;
            this.lblCanvasPreview.Location = new Point(241, 5);
            this.lblCanvasPreview.Name = StringTable.Get(37410);
            this.lblCanvasPreview.Size = new Size(16, 14);
            this.lblCanvasPreview.TabIndex = 39;
            this.lblCanvasPreview.Click += new EventHandler(this.lbl_MouseClick);
            // 
            // lblMarkLeft
            // 
            this.lblMarkLeft.Font = new Font(StringTable.Get(1085), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkLeft.ForeColor = Color.FromArgb(255, 205, 0);
            this.lblMarkLeft.Location = new Point(230, 5);
            this.lblMarkLeft.Name = StringTable.Get(17208);
            this.lblMarkLeft.Size = new Size(8, 14);
            this.lblMarkLeft.TabIndex = 40;
            this.lblMarkLeft.Text = StringTable.Get(37441);
            // 
            // lblMarkRight
            // 
            this.lblMarkRight.Font = new Font(StringTable.Get(1085), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMarkRight.ForeColor = Color.FromArgb(255, 205, 0);
            this.lblMarkRight.Location = new Point(258, 5);
            this.lblMarkRight.Margin = new Padding(0);
            this.lblMarkRight.Name = StringTable.Get(17676);
            this.lblMarkRight.Size = new Size(8, 14);
            this.lblMarkRight.TabIndex = 41;
            this.lblMarkRight.Text = StringTable.Get(37444);
            // 
            // ucMenu_design
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(40, 48, 55);
            this.Controls.Add(this.lblMarkRight);
            this.Controls.Add(this.lblMarkLeft);
            this.Controls.Add(this.lblCanvasPreview);
            this.Controls.Add(this.btnEditTheme);
            this.Controls.Add(this.cbTheme);
            this.Controls.Add(this.lblTheme);
            this.Controls.Add(this._colorEditTextColor);
            this.Controls.Add(this.lblRgb);
            this.Controls.Add(this.lblSeparator2);
            this.Controls.Add(this.lblSeparator1);
            this.Controls.Add(this.LabelTipDatabase);
            this.Controls.Add(this.btnBgBlack);
            this.Controls.Add(this.lblColor2);
            this.Controls.Add(this.lblColor3);
            this.Controls.Add(this.lblColor1);
            this.Controls.Add(this.lblColor0);
            this.Controls.Add(this.lblTextColor);
            this.Controls.Add(this.lblColor12);
            this.Controls.Add(this.lblColor11);
            this.Controls.Add(this.lblColor10);
            this.Controls.Add(this.lblColor9);
            this.Controls.Add(this.lblColor8);
            this.Controls.Add(this.lblColor7);
            this.Controls.Add(this.lblColor6);
            this.Controls.Add(this.lblColor5);
            this.Controls.Add(this.lblColor4);
            this.Controls.Add(this._colorEditSectionColor);
            this.Controls.Add(this.btnCanvasColor);
            this.DoubleBuffered = true;
            this.Name = StringTable.Get(37447);
            this.Size = new Size(1932, 22);
            ((ISupportInitialize)(this._colorEditSectionColor.Properties)).EndInit();
            ((ISupportInitialize)(this._colorEditTextColor.Properties)).EndInit();
            ((ISupportInitialize)(this.cbTheme.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
