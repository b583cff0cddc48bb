/*
 * Shows a borderless preferences window that loads settings from an encrypted JSON file, lets the
 * user change the default zoom, the edit mode at start, the reference-line style and the GPT
 * options, and writes them back. On Load, LoadConfig decrypts Configs.secureyellow into a
 * YellowLib.Config and copies its values into the controls. The save button copies the controls
 * back into that same Config object and into GlobalSettings, then encrypts the result and
 * overwrites the file. Because the form has no system border, thin docked panels around its edges
 * and the title panel resize or move it by hand, each MouseDown/Move/Up trio sharing one flag and
 * the mouseOffset grab point.
 */
using System.IO;

namespace SpeedERD
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;
    using Newtonsoft.Json;
    using System.Diagnostics;
    using YellowLib;

    public class frm_Preferences : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Drag flags, each set by one edge panel's MouseDown and cleared by its MouseUp; MouseMove
        /// only acts while its own flag is true. The flag names do not match the edges they serve:
        /// for example, isTop is driven by panel_top and isLeftTop by both left corner panels.
        /// </summary>
        private bool isTop;
        private bool isBottom;
        private bool isLeft;
        private bool isRight;
        private bool isLeftTop;
        private bool isRightTop;
        private bool isLeftBottom;
        private bool isRightBottom;
        /// <summary>
        /// Pointer position, relative to the grabbed panel, at MouseDown. Each MouseMove applies
        /// the offset of e.Location from this point, and since the panel moves with the edge it
        /// belongs to, the next event measures from the new position, so the change is incremental.
        /// </summary>
        private Point mouseOffset;
        /// <summary>
        /// Bounds saved by btn_return_Click just before it fills a screen, and restored on the next
        /// click.
        /// </summary>
        private Point FormLastPosition;
        private Size FormLastSize;
        /// <summary>
        /// True while the form fills a screen's working area through btn_return_Click; it selects
        /// restore or fill on the next click.
        /// </summary>
        private bool full_screen_flag = false;


        XmlDocument XmlDocLoad = new XmlDocument();
        string strPath_Setting = Application.StartupPath + "\\Preferences\\Global_preferences.xml";
        string strPath = Application.StartupPath + "\\Preferences\\";
        string str_GPT_Key = string.Empty;
        string str_Local_ip4 = string.Empty;
        string str_Local_macaddress = string.Empty;
        string str_remote_ip4 = string.Empty;
        string str_remote_macaddress = string.Empty;
        string str_event = string.Empty;
        string str_info = string.Empty;
        string str_menu = string.Empty;
        string str_time = string.Empty;
        /// <summary>
        /// Horizontal span (Left to Left+Width) of each screen's working area, rebuilt on every
        /// btn_return_Click call.
        /// </summary>
        List<screenArea> screenAreas = new List<screenArea>();

        /// <summary>
        /// Stays null until LoadConfig finds the settings file or the save button creates a new
        /// instance.
        /// </summary>
        private YellowLib.Config Config;
        
       /// <summary>
       /// Encrypted settings file, read by LoadConfig and overwritten whole by btn_yestoall_Click.
       /// </summary>
       string strPath_GPT_Setting = Application.StartupPath + "\\Preferences\\Configs.secureyellow";

        /// <summary>
        /// After building the controls, looks up the local IP and MAC address, ignoring any failure
        /// so the strings stay empty, and then removes xtraTabPage2 from the tab control. The GPT
        /// controls on that page still exist, so LoadConfig and the save button keep reading and
        /// writing UseGPT and GPTApiKey.
        /// </summary>
        public frm_Preferences()
        {


            InitializeComponent();

            //////////////////////////////////////////////////////////////////////////////
            //로컬IP 
            try
            {
                this.str_Local_ip4 = CSEND.GetRealIpAddress().ToString();
            }
            catch
            {
                
            }


            try
            {
                // Uses the IP found above; if that lookup failed, the empty string is passed here
                // and any exception is swallowed as well.
                str_Local_macaddress = CSEND.GetMacAddress(str_Local_ip4).ToString();
            }
            catch 
            {

            }

            //////////////////////////////////////////////////////////////////////////////

            xtraTabControl1.TabPages.Remove(xtraTabPage2);
        }
        
        private void btn_F_Max_Click(object sender, EventArgs e)
        {
            btn_return_Click(null, null);
        }

        /// <summary>
        /// The title panel's MouseDoubleClick is bound to this MouseEventArgs overload, not to the
        /// EventArgs one that calls btn_return_Click.
        /// </summary>
        private void btn_F_Max_Click(object sender, MouseEventArgs e)
        {

        }

        #region 창크기조절
        /// <summary>
        /// Right edge (panel_right): only the width changes, because the left edge stays where it
        /// is.
        /// </summary>
        private void contorlbar_MouseDown(object sender, MouseEventArgs e)
        {
            isRight = true;
            mouseOffset = e.Location;
        }

        private void contorlbar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isRight)
            {
                Width += e.X - mouseOffset.X;
                Update();
            }
        }

        private void contorlbar_MouseUp(object sender, MouseEventArgs e)
        {
            isRight = false;
        }

        /// <summary>
        /// Bottom-right corner: width and height both grow by the drag, and the location stays
        /// fixed.
        /// </summary>
        private void bottombar_right_MouseDown(object sender, MouseEventArgs e)
        {
            isRightBottom = true;
            mouseOffset = e.Location;
        }

        private void bottombar_right_MouseMove(object sender, MouseEventArgs e)
        {
            if (isRightBottom)
            {
                Width += e.X - mouseOffset.X;
                Height += e.Y - mouseOffset.Y;
                Update();
            }
        }

        private void bottombar_right_MouseUp(object sender, MouseEventArgs e)
        {
            isRightBottom = false;
        }

        /// <summary>
        /// Bottom edge (panel_bottom): only the height follows the drag.
        /// </summary>
        private void contorlbar_top_MouseDown(object sender, MouseEventArgs e)
        {
            isBottom = true;
            mouseOffset = e.Location;
        }

        private void contorlbar_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (isBottom)
            {
                Height += e.Y - mouseOffset.Y;
                Update();
            }
        }

        private void contorlbar_top_MouseUp(object sender, MouseEventArgs e)
        {
            isBottom = false;
        }

        private void contorlbar_bottom_MouseDown(object sender, MouseEventArgs e)
        {
            isTop = true;
            mouseOffset = e.Location;
        }

        /// <summary>
        /// Top edge (panel_top): the height shrinks by the drag and Top moves by the same amount,
        /// so the bottom edge stays put. Example: grabbed at Y=3, moved to Y=-7, so dy=-10, Height
        /// grows by 10 and Top moves up 10.
        /// </summary>
        private void contorlbar_bottom_MouseMove(object sender, MouseEventArgs e)
        {
            if (isTop)
            {
                Height -= e.Y - mouseOffset.Y;
                this.Location = new Point(this.Location.X, this.Location.Y - mouseOffset.Y + e.Y);
                Update();
            }
        }

        private void contorlbar_bottom_MouseUp(object sender, MouseEventArgs e)
        {
            isTop = false;
        }

        private void contorlbar_left_MouseDown(object sender, MouseEventArgs e)
        {
            isRightTop = true;
            mouseOffset = e.Location;
        }

        /// <summary>
        /// Top-right corner: the width follows X, and the height and Top change as for the top
        /// edge.
        /// </summary>
        private void contorlbar_left_MouseMove(object sender, MouseEventArgs e)
        {
            if (isRightTop)
            {
                Width += e.X - mouseOffset.X;
                Height -= e.Y - mouseOffset.Y;
                this.Location = new Point(this.Location.X, this.Location.Y - mouseOffset.Y + e.Y);
                Update();
            }
        }

        private void contorlbar_left_MouseUp(object sender, MouseEventArgs e)
        {
            isRightTop = false;
        }

        private void contorlbar_right_MouseDown(object sender, MouseEventArgs e)
        {
            isLeftTop = true;
            mouseOffset = e.Location;
        }

        /// <summary>
        /// Top-left corner: width, height, Left and Top all change, so only the bottom-right corner
        /// stays fixed.
        /// </summary>
        private void contorlbar_right_MouseMove(object sender, MouseEventArgs e)
        {

            if (isLeftTop)
            {
                Width -= e.X - mouseOffset.X;
                Height -= e.Y - mouseOffset.Y;
                this.Location = new Point(this.Location.X - mouseOffset.X + e.X, this.Location.Y - mouseOffset.Y + e.Y);
                Update();
            }
        }

        private void contorlbar_right_MouseUp(object sender, MouseEventArgs e)
        {
            isLeftTop = false;
        }

        private void contorlbar_Wr_MouseDown(object sender, MouseEventArgs e)
        {
            isLeftBottom = true;
            mouseOffset = e.Location;
        }

        /// <summary>
        /// Left edge (panel_left): Left moves by the drag and the width shrinks by the same amount,
        /// keeping the right edge fixed.
        /// </summary>
        private void contorlbar_Wr_MouseMove(object sender, MouseEventArgs e)
        {
            if (isLeftBottom)
            {
                this.Location = new Point(this.Location.X - mouseOffset.X + e.X, this.Location.Y);
                Width -= e.X - mouseOffset.X;
                Update();
            }
        }

        private void contorlbar_Wr_MouseUp(object sender, MouseEventArgs e)
        {
            isLeftBottom = false;
        }

        private void titlebar_Wr_MouseDown(object sender, MouseEventArgs e)
        {
            isLeft = true;
            mouseOffset = e.Location;
        }
        /// <summary>
        /// Moves the whole window by the drag and first forces the Normal state so that a maximized
        /// form can be dragged.
        /// </summary>
        private void titlebar_Wr_MouseMove(object sender, MouseEventArgs e)
        {
            if (isLeft)
            {
                this.WindowState = FormWindowState.Normal;
                this.Location = new Point(this.Location.X - mouseOffset.X + e.X, this.Location.Y - mouseOffset.Y + e.Y);
                Update();
            }
        }
        /// <summary>
        /// Takes no arguments, so panel32_MouseUp calls it directly instead of it being wired as a
        /// MouseEventHandler.
        /// </summary>
        private void titlebar_Wr_MouseUp()
        {
            isLeft = false;
        }
        #endregion

        private void panel32_Paint(object sender, PaintEventArgs e)
        {

        }

        private void panel32_MouseDown(object sender, MouseEventArgs e)
        {
            titlebar_Wr_MouseDown(sender, e);
        }

        private void panel32_MouseMove(object sender, MouseEventArgs e)
        {
            titlebar_Wr_MouseMove(sender, e);
        }

        private void panel32_MouseUp(object sender, MouseEventArgs e)
        {
            titlebar_Wr_MouseUp();
        }

        /// <summary>
        /// Bottom-left corner: reuses isLeftTop, the same flag as the top-left corner, which is
        /// safe only because one drag is active at a time. Left moves, the width shrinks and the
        /// height grows.
        /// </summary>
        private void bottombar_MouseDown(object sender, MouseEventArgs e)
        {
            isLeftTop = true;
            mouseOffset = e.Location;
        }
        private void bottombar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isLeftTop)
            {
                this.Location = new Point(this.Location.X - mouseOffset.X + e.X, this.Location.Y);
                Width -= e.X - mouseOffset.X;
                Height += e.Y - mouseOffset.Y;
                Update();
            }
        }

        private void bottombar_MouseUp(object sender, MouseEventArgs e)
        {
            isLeftTop = false;
        }

        private void btn_up_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btn_main_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles between filling a screen's working area and the bounds saved before. The target
        /// screen is the last one whose horizontal span contains the cursor X; only X is tested.
        /// Example: spans 0–1920 and 1920–3840 with the cursor at X=2500 give index 1, and the form
        /// takes that screen's working-area origin and size. At X=1920 both spans match and the
        /// later one wins.
        /// </summary>
        private void btn_return_Click(object sender, EventArgs e)
        {
            List<Size> srcWsize = new List<Size>();
            List<int> finalSize = new List<int>();
            int maxFinalSizeIndex = -1;
            int defaultMaxScreenIdx = -1;
            screenAreas.Clear();

            foreach (Screen screen in Screen.AllScreens)
            {
                srcWsize.Add(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));
                int prevScreenBorder = 0;
                if (maxFinalSizeIndex >= 0)
                {
                    prevScreenBorder = (finalSize[maxFinalSizeIndex] + screen.WorkingArea.Left);
                }

                maxFinalSizeIndex++;
                finalSize.Add(prevScreenBorder + screen.WorkingArea.Width);

                // screenArea is assigned field by field without new, which compiles only because
                // it is a struct.
                screenArea s;
                s.start = screen.WorkingArea.Left;
                s.end = screen.WorkingArea.Left + screen.WorkingArea.Width;
                screenAreas.Add(s);
            }

            ShowInTaskbar = true;
            for (int i = 0; i < screenAreas.Count; i++)
            {
                if (Cursor.Position.X >= screenAreas[i].start && Cursor.Position.X <= screenAreas[i].end)
                {
                    defaultMaxScreenIdx = i;
                }
            }

            if (full_screen_flag == true)
            {
                this.Left = this.FormLastPosition.X;
                this.Top = this.FormLastPosition.Y;
                this.Width = this.FormLastSize.Width;
                this.Height = this.FormLastSize.Height;
                full_screen_flag = false;

                this.btn_return.Appearance.Image = Lookup.ImageResources.top_main_window_btn_icon_normal;
                this.btn_return.AppearanceHovered.Image = Lookup.ImageResources.top_main_window_btn_icon_over;
                this.btn_return.AppearancePressed.Image = Lookup.ImageResources.top_main_window_btn_icon_select;
            }
            else
            {
                FormLastPosition = new Point(this.Left, this.Top);
                FormLastSize = new Size(this.Width, this.Height);
                this.Left = Screen.AllScreens[defaultMaxScreenIdx].WorkingArea.Left;
                this.Top = Screen.AllScreens[defaultMaxScreenIdx].WorkingArea.Top;
                this.Width = (int)srcWsize[defaultMaxScreenIdx].Width;
                this.Height = (int)srcWsize[defaultMaxScreenIdx].Height;

                btn_return.Appearance.Image = Lookup.ImageResources.top_main_window_btn_min_icon_normal;
                btn_return.AppearanceHovered.Image = Lookup.ImageResources.top_main_window_btn_min_icon_over;
                btn_return.AppearancePressed.Image = Lookup.ImageResources.top_main_window_btn_min_icon_select;
                full_screen_flag = true;
            }
        }

        /// <summary>
        /// Copies every control into Config, creating it if no file was loaded, and into
        /// GlobalSettings so the running program sees the new values without reloading. A zoom text
        /// that fails double.TryParse leaves Config.DefaultZoom unchanged. Radio index 0 maps to
        /// true or Default; any other index, including -1 for no selection, maps to false or
        /// RectMark.
        /// </summary>
        private void btn_yestoall_Click(object sender, EventArgs e)
        {
            if (Config == null) Config = new YellowLib.Config();
            
            if (double.TryParse(this.comboBoxEdit1.Text, out double zoom)) Config.DefaultZoom = zoom;
            if (radioGroup1.SelectedIndex == 0)
            {
                Config.AllTimeEditModeWhenStart = true; 
            }
            else {
                Config.AllTimeEditModeWhenStart = false; 
            }
            if (radioGroup2.SelectedIndex == 0)
            {
                Config.RefLineDesignStyle = RefLineDesignStyle.Default;
                GlobalSettings.RefLineDesignStyle = RefLineDesignStyle.Default;
            }
            else
            {
                Config.RefLineDesignStyle = RefLineDesignStyle.RectMark;
                GlobalSettings.RefLineDesignStyle = RefLineDesignStyle.RectMark;
            }
            GlobalSettings.DefaultZoom = Config.DefaultZoom;
            Config.UseGPT = this.UseGPT.Checked;
            GlobalSettings.UseGPT = Config.UseGPT;
            Config.GPTApiKey = this.GPTApiKey.Text;
            GlobalSettings.GPTApiKey = Config.GPTApiKey;
            // The JSON is encrypted with the key string from resource 23945; LoadConfig and the
            // main window's LoadConfig read this file with the same key.
            string txtConfigs = 
                CAES.encryptFromStringToBse64(
                JsonConvert.SerializeObject(Config), 
                Lookup.StringResources.Get(23945));
            // Does nothing if the folder already exists; it is needed before the first save
            // because WriteAllText does not create folders.
            Directory.CreateDirectory(strPath);
            File.WriteAllText(strPath_GPT_Setting, txtConfigs);
            MessageBox.Show(Lookup.StringResources.Get(18095));
        }

        /// <summary>
        /// Re-centres the save button in panel_save with integer halves. Example: a 693x82 panel
        /// and a 337x43 button give (346-168, 41-21) = (178, 20).
        /// </summary>
        private void frm_Preferences_SizeChanged(object sender, EventArgs e)
        {
            int center_x = panel_save.Width / 2 - btn_yestoall.Width / 2;
            int center_y = panel_save.Height / 2 - btn_yestoall.Height / 2;

            btn_yestoall.Location = new Point(center_x, center_y);
        }

        private void frm_Preferences_Load(object sender, EventArgs e)
        {
            LoadConfig();
        }

        /// <summary>
        /// Runs only when the settings file exists; otherwise the controls keep their designer
        /// defaults and Config stays null until the first save. It decrypts with the same resource
        /// key used for saving, deserializes, and then maps each value to the control index the
        /// save handler reads back.
        /// </summary>
        private void LoadConfig()
        {
            if (File.Exists(strPath_GPT_Setting))
            {
                string txtConfigs = CAES.decryptFromBase64ToString(File.ReadAllText(strPath_GPT_Setting), Lookup.StringResources.Get(23945));
                Config = JsonConvert.DeserializeObject<YellowLib.Config>(txtConfigs);
                this.comboBoxEdit1.Text = Config.DefaultZoom.ToString();
                if (Config.AllTimeEditModeWhenStart)
                {
                    radioGroup1.SelectedIndex = 0;
                }
                else
                {
                    radioGroup1.SelectedIndex = 1;
                }
                if (Config.RefLineDesignStyle == RefLineDesignStyle.Default)
                {
                    radioGroup2.SelectedIndex = 0;
                }
                else
                {
                    radioGroup2.SelectedIndex = 1;
                }
                this.UseGPT.Checked = Config.UseGPT;
                this.GPTApiKey.Text = Config.GPTApiKey;
            }
        }

        /// <summary>
        /// Passes the label's displayed text straight to Process.Start, so that text is itself the
        /// target that gets opened.
        /// </summary>
        private void labelControl5_Click(object sender, EventArgs e)
        {
            Process.Start(((LabelControl)sender).Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Every control name, caption and font family comes from
        /// Lookup.StringResources by numeric id, and each edge panel's mouse events are wired to
        /// the resize handlers above. The Fill panel is added to Controls first so that it docks
        /// last and takes the space the edge bars leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Preferences));
            this.panel_top = new System.Windows.Forms.Panel();
            this.panel_top_right = new System.Windows.Forms.Panel();
            this.panel_top_left = new System.Windows.Forms.Panel();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.panel_bottom_right = new System.Windows.Forms.Panel();
            this.panel_bottom_left = new System.Windows.Forms.Panel();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panel_right = new System.Windows.Forms.Panel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.panel_buttons = new System.Windows.Forms.Panel();
            this.btn_up = new DevExpress.XtraEditors.SimpleButton();
            this.btn_return = new DevExpress.XtraEditors.SimpleButton();
            this.btn_main_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_spacer = new System.Windows.Forms.Panel();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.lbl_title = new DevExpress.XtraEditors.LabelControl();
            this.lbl_subtitle = new DevExpress.XtraEditors.LabelControl();
            this.panel_save = new System.Windows.Forms.Panel();
            this.btn_yestoall = new DevExpress.XtraEditors.SimpleButton();
            this.panel_content = new System.Windows.Forms.Panel();
            this.panel_tabs = new System.Windows.Forms.Panel();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.lbl_ref_line = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.lbl_edit_mode = new DevExpress.XtraEditors.LabelControl();
            this.lbl_zoom = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.lbl_gpt_notice = new DevExpress.XtraEditors.LabelControl();
            this.lbl_issue_key = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.GPTApiKey = new DevExpress.XtraEditors.TextEdit();
            this.lbl_api_key = new DevExpress.XtraEditors.LabelControl();
            this.UseGPT = new DevExpress.XtraEditors.CheckEdit();
            this.lbl_use_gpt = new DevExpress.XtraEditors.LabelControl();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.panel_side = new System.Windows.Forms.Panel();
            this.panel_top.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.panel32.SuspendLayout();
            this.panel_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.panel_save.SuspendLayout();
            this.panel_content.SuspendLayout();
            this.panel_tabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GPTApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseGPT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.panel_top_right);
            this.panel_top.Controls.Add(this.panel_top_left);
            this.panel_top.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_top.Name = Lookup.StringResources.Get(1308);
            this.panel_top.Size = new System.Drawing.Size(703, 6);
            this.panel_top.TabIndex = 1;
            this.panel_top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_bottom_MouseDown);
            this.panel_top.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_bottom_MouseMove);
            this.panel_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_bottom_MouseUp);
            // 
            // panel_top_right
            // 
            this.panel_top_right.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panel_top_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_top_right.Location = new System.Drawing.Point(698, 0);
            this.panel_top_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_top_right.Name = Lookup.StringResources.Get(1327);
            this.panel_top_right.Size = new System.Drawing.Size(5, 6);
            this.panel_top_right.TabIndex = 1;
            this.panel_top_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_left_MouseDown);
            this.panel_top_right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_left_MouseMove);
            this.panel_top_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_left_MouseUp);
            // 
            // panel_top_left
            // 
            this.panel_top_left.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panel_top_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_top_left.Location = new System.Drawing.Point(0, 0);
            this.panel_top_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_top_left.Name = Lookup.StringResources.Get(1370);
            this.panel_top_left.Size = new System.Drawing.Size(5, 6);
            this.panel_top_left.TabIndex = 0;
            this.panel_top_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_right_MouseDown);
            this.panel_top_left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_right_MouseMove);
            this.panel_top_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_right_MouseUp);
            // 
            // panel_bottom
            // 
            this.panel_bottom.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panel_bottom.Controls.Add(this.panel_bottom_right);
            this.panel_bottom.Controls.Add(this.panel_bottom_left);
            this.panel_bottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_bottom.Location = new System.Drawing.Point(0, 408);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_bottom.Name = Lookup.StringResources.Get(1411);
            this.panel_bottom.Size = new System.Drawing.Size(703, 6);
            this.panel_bottom.TabIndex = 2;
            this.panel_bottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_top_MouseDown);
            this.panel_bottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_top_MouseMove);
            this.panel_bottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_top_MouseUp);
            // 
            // panel_bottom_right
            // 
            this.panel_bottom_right.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panel_bottom_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_bottom_right.Location = new System.Drawing.Point(698, 0);
            this.panel_bottom_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_bottom_right.Name = Lookup.StringResources.Get(1436);
            this.panel_bottom_right.Size = new System.Drawing.Size(5, 6);
            this.panel_bottom_right.TabIndex = 1;
            this.panel_bottom_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bottombar_right_MouseDown);
            this.panel_bottom_right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bottombar_right_MouseMove);
            this.panel_bottom_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bottombar_right_MouseUp);
            // 
            // panel_bottom_left
            // 
            this.panel_bottom_left.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panel_bottom_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_bottom_left.Location = new System.Drawing.Point(0, 0);
            this.panel_bottom_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_bottom_left.Name = Lookup.StringResources.Get(1485);
            this.panel_bottom_left.Size = new System.Drawing.Size(5, 6);
            this.panel_bottom_left.TabIndex = 0;
            this.panel_bottom_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bottombar_MouseDown);
            this.panel_bottom_left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bottombar_MouseMove);
            this.panel_bottom_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bottombar_MouseUp);
            // 
            // panel_left
            // 
            this.panel_left.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 6);
            this.panel_left.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_left.Name = Lookup.StringResources.Get(1532);
            this.panel_left.Size = new System.Drawing.Size(5, 402);
            this.panel_left.TabIndex = 3;
            this.panel_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_Wr_MouseDown);
            this.panel_left.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_Wr_MouseMove);
            this.panel_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_Wr_MouseUp);
            // 
            // panel_right
            // 
            this.panel_right.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.Location = new System.Drawing.Point(698, 6);
            this.panel_right.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_right.Name = Lookup.StringResources.Get(1553);
            this.panel_right.Size = new System.Drawing.Size(5, 402);
            this.panel_right.TabIndex = 4;
            this.panel_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.contorlbar_MouseDown);
            this.panel_right.MouseMove += new System.Windows.Forms.MouseEventHandler(this.contorlbar_MouseMove);
            this.panel_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contorlbar_MouseUp);
            // 
            // panel32
            // 
            this.panel32.Controls.Add(this.panel_buttons);
            this.panel32.Controls.Add(this.panel_spacer);
            this.panel32.Controls.Add(this.pictureBox_logo);
            this.panel32.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel32.Location = new System.Drawing.Point(5, 6);
            this.panel32.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel32.Name = Lookup.StringResources.Get(1576);
            this.panel32.Size = new System.Drawing.Size(693, 31);
            this.panel32.TabIndex = 5;
            this.panel32.Paint += new System.Windows.Forms.PaintEventHandler(this.panel32_Paint);
            this.panel32.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.btn_F_Max_Click);
            this.panel32.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel32_MouseDown);
            this.panel32.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel32_MouseMove);
            this.panel32.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel32_MouseUp);
            // 
            // panel_buttons
            // 
            this.panel_buttons.Controls.Add(this.btn_up);
            this.panel_buttons.Controls.Add(this.btn_return);
            this.panel_buttons.Controls.Add(this.btn_main_close);
            this.panel_buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_buttons.Location = new System.Drawing.Point(480, 0);
            this.panel_buttons.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_buttons.Name = Lookup.StringResources.Get(1664);
            this.panel_buttons.Size = new System.Drawing.Size(213, 31);
            this.panel_buttons.TabIndex = 6;
            // 
            // btn_up
            // 
            this.btn_up.AllowFocus = false;
            this.btn_up.Appearance.Image = Lookup.ImageResources.top_main_reduction_btn_icon_normal;
            this.btn_up.Appearance.Options.UseImage = true;
            this.btn_up.AppearanceHovered.Image = Lookup.ImageResources.top_main_reduction_btn_icon_over;
            this.btn_up.AppearanceHovered.Options.UseImage = true;
            this.btn_up.AppearancePressed.Image = Lookup.ImageResources.top_main_reduction_btn_icon_select;
            this.btn_up.AppearancePressed.Options.UseImage = true;
            this.btn_up.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_up.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_up.Location = new System.Drawing.Point(129, 0);
            this.btn_up.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_up.Name = Lookup.StringResources.Get(1703);
            this.btn_up.Size = new System.Drawing.Size(28, 31);
            this.btn_up.TabIndex = 2;
            this.btn_up.Visible = false;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_return
            // 
            this.btn_return.AllowFocus = false;
            this.btn_return.Appearance.Image = Lookup.ImageResources.top_main_window_btn_icon_normal;
            this.btn_return.Appearance.Options.UseImage = true;
            this.btn_return.AppearanceHovered.Image = Lookup.ImageResources.top_main_window_btn_icon_over;
            this.btn_return.AppearanceHovered.Options.UseImage = true;
            this.btn_return.AppearancePressed.Image = Lookup.ImageResources.top_main_window_btn_icon_select;
            this.btn_return.AppearancePressed.Options.UseImage = true;
            this.btn_return.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_return.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_return.Location = new System.Drawing.Point(157, 0);
            this.btn_return.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_return.Name = Lookup.StringResources.Get(1716);
            this.btn_return.Size = new System.Drawing.Size(28, 31);
            this.btn_return.TabIndex = 1;
            this.btn_return.Visible = false;
            this.btn_return.Click += new System.EventHandler(this.btn_return_Click);
            // 
            // btn_main_close
            // 
            this.btn_main_close.AllowFocus = false;
            this.btn_main_close.Appearance.Image = Lookup.ImageResources.top_main_close_btn_icon_normal;
            this.btn_main_close.Appearance.Options.UseImage = true;
            this.btn_main_close.AppearanceHovered.Image = Lookup.ImageResources.top_main_close_btn_icon_over;
            this.btn_main_close.AppearanceHovered.Options.UseImage = true;
            this.btn_main_close.AppearancePressed.Image = Lookup.ImageResources.top_main_close_btn_icon_select;
            this.btn_main_close.AppearancePressed.Options.UseImage = true;
            this.btn_main_close.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_main_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_main_close.Location = new System.Drawing.Point(185, 0);
            this.btn_main_close.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_main_close.Name = Lookup.StringResources.Get(1729);
            this.btn_main_close.Size = new System.Drawing.Size(28, 31);
            this.btn_main_close.TabIndex = 0;
            this.btn_main_close.Click += new System.EventHandler(this.btn_main_close_Click);
            // 
            // panel_spacer
            // 
            this.panel_spacer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_spacer.Location = new System.Drawing.Point(119, 0);
            this.panel_spacer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel_spacer.Name = Lookup.StringResources.Get(1746);
            this.panel_spacer.Size = new System.Drawing.Size(41, 31);
            this.panel_spacer.TabIndex = 1;
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox_logo.Image = Lookup.ImageResources.logo가로2;
            this.pictureBox_logo.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_logo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox_logo.Name = Lookup.StringResources.Get(1777);
            this.pictureBox_logo.Size = new System.Drawing.Size(119, 31);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_logo.TabIndex = 0;
            this.pictureBox_logo.TabStop = false;
            // 
            // lbl_title
            // 
            this.lbl_title.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_title.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_title.Appearance.Options.UseFont = true;
            this.lbl_title.Appearance.Options.UseForeColor = true;
            this.lbl_title.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_title.Location = new System.Drawing.Point(5, 37);
            this.lbl_title.Name = Lookup.StringResources.Get(1102);
            this.lbl_title.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lbl_title.Size = new System.Drawing.Size(693, 45);
            this.lbl_title.TabIndex = 30;
            this.lbl_title.Text = Lookup.StringResources.Get(33293);
            // 
            // lbl_subtitle
            // 
            this.lbl_subtitle.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_subtitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_subtitle.Appearance.Options.UseFont = true;
            this.lbl_subtitle.Appearance.Options.UseForeColor = true;
            this.lbl_subtitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_subtitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_subtitle.Location = new System.Drawing.Point(5, 82);
            this.lbl_subtitle.Name = Lookup.StringResources.Get(8840);
            this.lbl_subtitle.Padding = new System.Windows.Forms.Padding(14, 0, 0, 0);
            this.lbl_subtitle.Size = new System.Drawing.Size(693, 5);
            this.lbl_subtitle.TabIndex = 31;
            this.lbl_subtitle.Visible = false;
            // 
            // panel_save
            // 
            this.panel_save.Controls.Add(this.btn_yestoall);
            this.panel_save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_save.Location = new System.Drawing.Point(5, 326);
            this.panel_save.Name = Lookup.StringResources.Get(1818);
            this.panel_save.Size = new System.Drawing.Size(693, 82);
            this.panel_save.TabIndex = 33;
            // 
            // btn_yestoall
            // 
            this.btn_yestoall.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_yestoall.Appearance.Options.UseFont = true;
            this.btn_yestoall.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.StringResources.Get(33312))));
            this.btn_yestoall.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.btn_yestoall.Location = new System.Drawing.Point(199, 15);
            this.btn_yestoall.Name = Lookup.StringResources.Get(9225);
            this.btn_yestoall.Size = new System.Drawing.Size(337, 43);
            this.btn_yestoall.TabIndex = 0;
            this.btn_yestoall.Text = Lookup.StringResources.Get(33369);
            this.btn_yestoall.Click += new System.EventHandler(this.btn_yestoall_Click);
            // 
            // panel_content
            // 
            this.panel_content.Controls.Add(this.panel_tabs);
            this.panel_content.Controls.Add(this.splitterControl1);
            this.panel_content.Controls.Add(this.panel_side);
            this.panel_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_content.Location = new System.Drawing.Point(5, 87);
            this.panel_content.Name = Lookup.StringResources.Get(1805);
            this.panel_content.Padding = new System.Windows.Forms.Padding(5);
            this.panel_content.Size = new System.Drawing.Size(693, 239);
            this.panel_content.TabIndex = 38;
            // 
            // panel_tabs
            // 
            this.panel_tabs.Controls.Add(this.xtraTabControl1);
            this.panel_tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tabs.Location = new System.Drawing.Point(27, 5);
            this.panel_tabs.Name = Lookup.StringResources.Get(3345);
            this.panel_tabs.Size = new System.Drawing.Size(661, 229);
            this.panel_tabs.TabIndex = 38;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtraTabControl1.Appearance.Options.UseFont = true;
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.LookAndFeel.SkinName = Lookup.StringResources.Get(1146);
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.MinimumSize = new System.Drawing.Size(661, 229);
            this.xtraTabControl1.Name = Lookup.StringResources.Get(4191);
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(661, 229);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Appearance.Header.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.StringResources.Get(33384))));
            this.xtraTabPage1.Appearance.Header.Options.UseImage = true;
            this.xtraTabPage1.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.xtraTabPage1.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage1.Controls.Add(this.radioGroup2);
            this.xtraTabPage1.Controls.Add(this.lbl_ref_line);
            this.xtraTabPage1.Controls.Add(this.radioGroup1);
            this.xtraTabPage1.Controls.Add(this.lbl_edit_mode);
            this.xtraTabPage1.Controls.Add(this.lbl_zoom);
            this.xtraTabPage1.Controls.Add(this.comboBoxEdit1);
            this.xtraTabPage1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(Lookup.StringResources.Get(33457))));
            this.xtraTabPage1.Name = Lookup.StringResources.Get(4222);
            this.xtraTabPage1.Size = new System.Drawing.Size(655, 198);
            this.xtraTabPage1.Text = Lookup.StringResources.Get(33520);
            // 
            // radioGroup2
            // 
            this.radioGroup2.Location = new System.Drawing.Point(242, 102);
            this.radioGroup2.Name = Lookup.StringResources.Get(33525);
            this.radioGroup2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup2.Properties.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioGroup2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.radioGroup2.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup2.Properties.Appearance.Options.UseFont = true;
            this.radioGroup2.Properties.Appearance.Options.UseForeColor = true;
            this.radioGroup2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup2.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, Lookup.StringResources.Get(33552)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, Lookup.StringResources.Get(33583))});
            this.radioGroup2.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroup2.Size = new System.Drawing.Size(390, 27);
            this.radioGroup2.TabIndex = 40;
            // 
            // lbl_ref_line
            // 
            this.lbl_ref_line.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ref_line.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_ref_line.Appearance.Options.UseFont = true;
            this.lbl_ref_line.Appearance.Options.UseForeColor = true;
            this.lbl_ref_line.Location = new System.Drawing.Point(65, 106);
            this.lbl_ref_line.Name = Lookup.StringResources.Get(5916);
            this.lbl_ref_line.Size = new System.Drawing.Size(162, 15);
            this.lbl_ref_line.TabIndex = 39;
            this.lbl_ref_line.Text = Lookup.StringResources.Get(33602);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Location = new System.Drawing.Point(242, 68);
            this.radioGroup1.Name = Lookup.StringResources.Get(33639);
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.radioGroup1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.Appearance.Options.UseForeColor = true;
            this.radioGroup1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup1.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, Lookup.StringResources.Get(33680)),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, Lookup.StringResources.Get(33707))});
            this.radioGroup1.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroup1.Size = new System.Drawing.Size(390, 27);
            this.radioGroup1.TabIndex = 38;
            // 
            // lbl_edit_mode
            // 
            this.lbl_edit_mode.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_edit_mode.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_edit_mode.Appearance.Options.UseFont = true;
            this.lbl_edit_mode.Appearance.Options.UseForeColor = true;
            this.lbl_edit_mode.Location = new System.Drawing.Point(110, 72);
            this.lbl_edit_mode.Name = Lookup.StringResources.Get(1910);
            this.lbl_edit_mode.Size = new System.Drawing.Size(117, 15);
            this.lbl_edit_mode.TabIndex = 37;
            this.lbl_edit_mode.Text = Lookup.StringResources.Get(33744);
            // 
            // lbl_zoom
            // 
            this.lbl_zoom.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_zoom.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_zoom.Appearance.Options.UseFont = true;
            this.lbl_zoom.Appearance.Options.UseForeColor = true;
            this.lbl_zoom.Location = new System.Drawing.Point(18, 35);
            this.lbl_zoom.Name = Lookup.StringResources.Get(2042);
            this.lbl_zoom.Size = new System.Drawing.Size(209, 15);
            this.lbl_zoom.TabIndex = 2;
            this.lbl_zoom.Text = Lookup.StringResources.Get(33779);
            // 
            // comboBoxEdit1
            // 
            this.comboBoxEdit1.AllowDrop = true;
            this.comboBoxEdit1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBoxEdit1.EditValue = Lookup.StringResources.Get(9693);
            this.comboBoxEdit1.Location = new System.Drawing.Point(242, 34);
            this.comboBoxEdit1.Name = Lookup.StringResources.Get(33828);
            this.comboBoxEdit1.Properties.AllowFocused = false;
            this.comboBoxEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(62, 74, 84);
            this.comboBoxEdit1.Properties.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.comboBoxEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.comboBoxEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit1.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.comboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.comboBoxEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            Lookup.StringResources.Get(33841),
            Lookup.StringResources.Get(33848),
            Lookup.StringResources.Get(33855),
            Lookup.StringResources.Get(33862),
            Lookup.StringResources.Get(33869),
            Lookup.StringResources.Get(33876),
            Lookup.StringResources.Get(33883),
            Lookup.StringResources.Get(33890),
            Lookup.StringResources.Get(33897),
            Lookup.StringResources.Get(9693),
            Lookup.StringResources.Get(33904),
            Lookup.StringResources.Get(33911),
            Lookup.StringResources.Get(33918),
            Lookup.StringResources.Get(33925),
            Lookup.StringResources.Get(33932),
            Lookup.StringResources.Get(33939),
            Lookup.StringResources.Get(33946),
            Lookup.StringResources.Get(33953),
            Lookup.StringResources.Get(33960),
            Lookup.StringResources.Get(9696)});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.Size = new System.Drawing.Size(48, 20);
            this.comboBoxEdit1.TabIndex = 35;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.pictureEdit1);
            this.xtraTabPage2.Controls.Add(this.lbl_gpt_notice);
            this.xtraTabPage2.Controls.Add(this.lbl_issue_key);
            this.xtraTabPage2.Controls.Add(this.labelControl5);
            this.xtraTabPage2.Controls.Add(this.GPTApiKey);
            this.xtraTabPage2.Controls.Add(this.lbl_api_key);
            this.xtraTabPage2.Controls.Add(this.UseGPT);
            this.xtraTabPage2.Controls.Add(this.lbl_use_gpt);
            this.xtraTabPage2.ImageOptions.Image = Lookup.ImageResources.ChatGPT_Logo_svg16x16;
            this.xtraTabPage2.Name = Lookup.StringResources.Get(5191);
            this.xtraTabPage2.Size = new System.Drawing.Size(655, 198);
            this.xtraTabPage2.Text = Lookup.StringResources.Get(33967);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = resources.GetObject(Lookup.StringResources.Get(1972));
            this.pictureEdit1.Location = new System.Drawing.Point(12, 7);
            this.pictureEdit1.Name = Lookup.StringResources.Get(2017);
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Size = new System.Drawing.Size(23, 30);
            this.pictureEdit1.TabIndex = 98;
            // 
            // lbl_gpt_notice
            // 
            this.lbl_gpt_notice.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_gpt_notice.Appearance.ForeColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lbl_gpt_notice.Appearance.Options.UseFont = true;
            this.lbl_gpt_notice.Appearance.Options.UseForeColor = true;
            this.lbl_gpt_notice.Location = new System.Drawing.Point(41, 14);
            this.lbl_gpt_notice.Name = Lookup.StringResources.Get(5862);
            this.lbl_gpt_notice.Size = new System.Drawing.Size(582, 15);
            this.lbl_gpt_notice.TabIndex = 44;
            this.lbl_gpt_notice.Text = Lookup.StringResources.Get(33992);
            // 
            // lbl_issue_key
            // 
            this.lbl_issue_key.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_issue_key.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_issue_key.Appearance.Options.UseFont = true;
            this.lbl_issue_key.Appearance.Options.UseForeColor = true;
            this.lbl_issue_key.Location = new System.Drawing.Point(23, 134);
            this.lbl_issue_key.Name = Lookup.StringResources.Get(5770);
            this.lbl_issue_key.Size = new System.Drawing.Size(113, 15);
            this.lbl_issue_key.TabIndex = 43;
            this.lbl_issue_key.Text = Lookup.StringResources.Get(34115);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            this.labelControl5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelControl5.Location = new System.Drawing.Point(145, 134);
            this.labelControl5.Name = Lookup.StringResources.Get(34148);
            this.labelControl5.Size = new System.Drawing.Size(246, 15);
            this.labelControl5.TabIndex = 42;
            this.labelControl5.Text = Lookup.StringResources.Get(34173);
            this.labelControl5.Click += new System.EventHandler(this.labelControl5_Click);
            // 
            // GPTApiKey
            // 
            this.GPTApiKey.Location = new System.Drawing.Point(145, 97);
            this.GPTApiKey.Name = Lookup.StringResources.Get(34256);
            this.GPTApiKey.Size = new System.Drawing.Size(478, 20);
            this.GPTApiKey.TabIndex = 41;
            // 
            // lbl_api_key
            // 
            this.lbl_api_key.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_api_key.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_api_key.Appearance.Options.UseFont = true;
            this.lbl_api_key.Appearance.Options.UseForeColor = true;
            this.lbl_api_key.Location = new System.Drawing.Point(65, 100);
            this.lbl_api_key.Name = Lookup.StringResources.Get(1610);
            this.lbl_api_key.Size = new System.Drawing.Size(71, 15);
            this.lbl_api_key.TabIndex = 40;
            this.lbl_api_key.Text = Lookup.StringResources.Get(34275);
            // 
            // UseGPT
            // 
            this.UseGPT.Location = new System.Drawing.Point(145, 64);
            this.UseGPT.Name = Lookup.StringResources.Get(34302);
            this.UseGPT.Properties.Caption = Lookup.StringResources.Get(34321);
            this.UseGPT.Size = new System.Drawing.Size(242, 19);
            this.UseGPT.TabIndex = 39;
            // 
            // lbl_use_gpt
            // 
            this.lbl_use_gpt.Appearance.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_use_gpt.Appearance.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lbl_use_gpt.Appearance.Options.UseFont = true;
            this.lbl_use_gpt.Appearance.Options.UseForeColor = true;
            this.lbl_use_gpt.Location = new System.Drawing.Point(19, 66);
            this.lbl_use_gpt.Name = Lookup.StringResources.Get(4750);
            this.lbl_use_gpt.Size = new System.Drawing.Size(117, 15);
            this.lbl_use_gpt.TabIndex = 38;
            this.lbl_use_gpt.Text = Lookup.StringResources.Get(34350);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(22, 5);
            this.splitterControl1.Name = Lookup.StringResources.Get(22696);
            this.splitterControl1.Size = new System.Drawing.Size(5, 229);
            this.splitterControl1.TabIndex = 37;
            this.splitterControl1.TabStop = false;
            this.splitterControl1.Visible = false;
            // 
            // panel_side
            // 
            this.panel_side.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_side.Location = new System.Drawing.Point(5, 5);
            this.panel_side.Name = Lookup.StringResources.Get(3358);
            this.panel_side.Size = new System.Drawing.Size(17, 229);
            this.panel_side.TabIndex = 36;
            this.panel_side.Visible = false;
            // 
            // frm_Preferences
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 414);
            this.Controls.Add(this.panel_content);
            this.Controls.Add(this.panel_save);
            this.Controls.Add(this.lbl_subtitle);
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.panel32);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_left);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_top);
            this.Font = new System.Drawing.Font(Lookup.StringResources.Get(1085), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.LookAndFeel.SkinName = Lookup.StringResources.Get(1146);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = Lookup.StringResources.Get(34379);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Lookup.StringResources.Get(34410);
            this.Load += new System.EventHandler(this.frm_Preferences_Load);
            this.SizeChanged += new System.EventHandler(this.frm_Preferences_SizeChanged);
            this.panel_top.ResumeLayout(false);
            this.panel_bottom.ResumeLayout(false);
            this.panel32.ResumeLayout(false);
            this.panel_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.panel_save.ResumeLayout(false);
            this.panel_content.ResumeLayout(false);
            this.panel_tabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GPTApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseGPT.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds components created by the designer; Dispose releases them only when it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.Panel panel_top_right;
        private System.Windows.Forms.Panel panel_top_left;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Panel panel_bottom_right;
        private System.Windows.Forms.Panel panel_bottom_left;
        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Panel panel_buttons;
        private DevExpress.XtraEditors.SimpleButton btn_up;
        private DevExpress.XtraEditors.SimpleButton btn_return;
        private DevExpress.XtraEditors.SimpleButton btn_main_close;
        private System.Windows.Forms.Panel panel_spacer;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private DevExpress.XtraEditors.LabelControl lbl_title;
        private DevExpress.XtraEditors.LabelControl lbl_subtitle;
        private System.Windows.Forms.Panel panel_save;
        private DevExpress.XtraEditors.SimpleButton btn_yestoall;
        private System.Windows.Forms.Panel panel_content;
        private System.Windows.Forms.Panel panel_tabs;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private System.Windows.Forms.Panel panel_side;
        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraEditors.LabelControl lbl_edit_mode;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.LabelControl lbl_zoom;
        private DevExpress.XtraEditors.LabelControl lbl_use_gpt;
        private DevExpress.XtraEditors.CheckEdit UseGPT;
        private DevExpress.XtraEditors.LabelControl lbl_api_key;
        private DevExpress.XtraEditors.TextEdit GPTApiKey;
        private DevExpress.XtraEditors.LabelControl lbl_issue_key;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lbl_gpt_notice;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl lbl_ref_line;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
    }
}
