/*
 * Provides a borderless dialog where the user defines a column template (name, data type, size,
 * decimal places, primary key, nullability, identity seed and increment) and appends it to a
 * binary file kept per database type. The caller fills the type combo and a name-keyed lookup
 * through SetSourceDataTypes, and picks the template file through SetDatabaseAndReload. On the
 * confirm button the form rebuilds the record from the controls and rereads the file. It rejects
 * an exact duplicate, or else writes the whole list back and closes. Thin edge and corner panels
 * resize the window and the title, header and body areas drag it, all through shared flag fields
 * and one press point.
 */
using System;
using System.Windows.Forms;
using YellowLib;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace YellowUI
{
    public class FrmDataTypeAdd : DevExpress.XtraEditors.XtraForm
    {
        private KeyboardHook k_enter_dataadd = new KeyboardHook();
        //紀錄MOUSE左右鍵的狀態
        private SeperatorType _seperator = SeperatorType.None;
        //紀錄MOUSE滾動量
        private double _mouse_distance = 0d;
        //MOUSE拉縮UI需要的變數
        private bool is_dragging = false;
        //紀錄MOUSE拉縮UI中心點的位置
        private Point mouse_last_pos = new Point(0, 0);
        //拉縮視窗時各邊的MOUSE狀態
        private bool is_resizing_right;
        /// <summary>
        /// Each resize flag is set by the MouseDown of exactly one border panel and cleared by its
        /// MouseUp; the matching MouseMove handler does nothing unless its own flag is set, so a
        /// move on one strip never resizes through another.
        /// </summary>
        private bool is_resizing_down_right;
        private bool is_resizing_down;
        private bool is_resizing_top;
        private bool is_resizing_top_right;
        private bool is_resizing_top_left;
        private bool is_resizing_left;
        private bool is_moving;
        private bool is_resizing_down_left;
        //MOUSE拉縮UI時按下的位置
        private Point drag_start_pos;
        //最大化前的視窗位置與大小
        private Point formLocation;
        /// <summary>
        /// Bounds saved on entering the self-made maximize; OutToMax_Click restores them when
        /// isMaximized is true.
        /// </summary>
        private Size formSize;
        /// <summary>
        /// Tracks the window's own fill-the-screen mode, which works by setting bounds directly and
        /// not through WindowState.Maximized.
        /// </summary>
        private bool isMaximized;
        //====================================================
        public List<DataType> _dataTypes = new List<DataType>();
        /// <summary>
        /// Selects which template file getUsefulListData and SaveUsefulListData use; it is set only
        /// by SetDatabaseAndReload, and while it stays None both methods get an empty path.
        /// </summary>
        public DatabaseType _dbType = DatabaseType.None;
        /// <summary>
        /// Set by LoadDataTypesForDatabase and used only to choose the list placed in _dataTypes;
        /// it is independent of _dbType, so the two can differ if a caller sets only one.
        /// </summary>
        public DatabaseType _databaseType;
        //===========================================
        //回忆之前是否有保存过的标记
        public bool SaveChanged;
        /// <summary>
        /// Maps each type name shown in cmbDataType to its DataType, so the combo's text can be
        /// turned back into the object that says whether size and decimals apply.
        /// </summary>
        private System.Collections.Hashtable _dataTypeHashTable;
        /// <summary>
        /// List handed in by SetSourceDataTypes; setDataTypeList rebuilds both the combo items and
        /// the lookup table from it.
        /// </summary>
        private List<DataType> _sourceDataTypes;
        //数据
        private string ORAtype = System.Windows.Forms.Application.StartupPath + @"\DataTypeAdd\Oracle8.bin";
        private string TWOtype = System.Windows.Forms.Application.StartupPath + @"\DataTypeAdd\Oracle9i10g11g.bin";
        private string SSQtype = System.Windows.Forms.Application.StartupPath + @"\DataTypeAdd\MSSQL.bin";
        private string MYSQLtype = System.Windows.Forms.Application.StartupPath + @"\DataTypeAdd\MySQL.bin";
        /// <summary>
        /// In-memory copy of the templates for the current database; getUsefulListData replaces it
        /// wholesale when the file reads, and btnSure_Click appends to it before it is saved.
        /// </summary>
        private System.Collections.Generic.List<usefulDataType> _usefulDataTypeList = new List<usefulDataType>();
        //===================================================
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelBottom;
        private DevExpress.XtraEditors.SimpleButton btnSure;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelTopRight;
        private System.Windows.Forms.Panel panelTopLeft;
        private System.Windows.Forms.Panel panelDown;
        private System.Windows.Forms.Panel panelDownRight;
        private System.Windows.Forms.Panel panelDownLeft;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelTitleButtons;
        private DevExpress.XtraEditors.SimpleButton btnMinimize;
        private DevExpress.XtraEditors.SimpleButton btnMaximize;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.Panel panelTitleSpacer;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Panel panelMain;
        private DevExpress.XtraEditors.CheckEdit chkIsIdentity;
        private DevExpress.XtraEditors.LabelControl lblSeed;
        private DevExpress.XtraEditors.TextEdit tbSeed;
        private DevExpress.XtraEditors.LabelControl lblIncrement;
        private DevExpress.XtraEditors.TextEdit tbIncrement;
        private DevExpress.XtraEditors.CheckEdit chkPrimary;
        private DevExpress.XtraEditors.RadioGroup rdNullable;
        private DevExpress.XtraEditors.TextEdit tbColumnName;
        private DevExpress.XtraEditors.LabelControl lblColumnName;
        private DevExpress.XtraEditors.TextEdit tbDecimalSize;
        private DevExpress.XtraEditors.LabelControl lblDecimalSize;
        private DevExpress.XtraEditors.TextEdit tbColumnSize;
        private DevExpress.XtraEditors.LabelControl lblColumnSize;
        private DevExpress.XtraEditors.ComboBoxEdit cmbDataType;
        private DevExpress.XtraEditors.LabelControl lblDataType;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblPrimary;
        private DevExpress.XtraEditors.LabelControl lblIdentity;
        private System.Windows.Forms.Panel panelHeader;
        //===================================================
        public FrmDataTypeAdd()
        {
            // After construction the caller is expected to call SetSourceDataTypes to fill the
            // combo and SetDatabaseAndReload to choose the file before the user confirms; without
            // the latter, _dbType stays None and the save shows an error instead of writing.
            InitializeComponent();
        }

        //快捷鍵設定==================================================================================

        //當滑鼠滾動時(KEYHOOK)
        private void kh_MouseWheel_enter_dataType(SeperatorType st, double md)
        {
            // Stores the separator state and wheel distance reported by the hook and records the
            // cursor in client coordinates as the reference point for later movement.
            _seperator = st;
            _mouse_distance = md;
            mouse_last_pos = this.PointToClient(Cursor.Position);
        }

        //MOUSE按下
        private void panel9_MouseDown(object sender, MouseEventArgs e)
        {
            // Arms p_RightMouseDown; until this runs, that handler returns at once.
            is_dragging = true;
        }
        //===============================================
        //當滑鼠滾動時(KEYHOOK)
        private void kh_MouseWheel_top(SeperatorType st, double md)
        {
            // Same bookkeeping as kh_MouseWheel_enter_dataType: separator, distance and the cursor
            // position converted to client coordinates.
            _seperator = st;
            _mouse_distance = md;
            mouse_last_pos = this.PointToClient(Cursor.Position);
        }
        //MOUSE移動時計算位移
        private void p_RightMouseDown(object sender, MouseEventArgs e)
        {
            //==========================================================
            if (!is_dragging)
                return;
            // Both points are client coordinates, so the vector is how far the cursor has moved
            // since mouse_last_pos was last stored by a wheel handler.
            Point b_pos = new Point(mouse_last_pos.X, mouse_last_pos.Y);
            Point a_pos = this.PointToClient(Cursor.Position);
            System.Windows.Vector v = System.Windows.Point.Subtract(new System.Windows.Point((double)a_pos.X, (double)a_pos.Y), new System.Windows.Point((double)b_pos.X, (double)b_pos.Y));
        }

        //MOUSE放開
        private void panel9_MouseUp(object sender, MouseEventArgs e)
        {
            // Clears the flag so further moves no longer compute a displacement.
            is_dragging = false;
        }

        //============================================================

        //==========================================================
        //視窗UI拉縮
        //==========================================================
        //拉縮子視窗縮放
        //MOUSE左鍵按住
        private void panel_Top_MouseDown(object sender, MouseEventArgs e)
        {
            // drag_start_pos is in the strip's own coordinates; each later move compares
            // e.Location with it to get the offset of the cursor from the press point.
            is_resizing_top = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel_Top_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_top)
            {
                // Dragging the top edge up gives a negative offset, so height grows and the top
                // moves up by the same amount while the bottom stays put; e.g. press at Y=2, move
                // to Y=-8: offset -10, Height +10, Location.Y -10.
                this.Height -= (e.Y - drag_start_pos.Y);
                this.Location = new Point(this.Location.X, this.Location.Y - drag_start_pos.Y + e.Y);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel_Top_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_top = false;
        }

        //========================
        //MOUSE點下
        private void panel_Left_Down_MouseDown(object sender, MouseEventArgs e)
        {
            // This top-left corner strip uses the panel_Left_Down handlers; the press point is
            // stored the same way as for the other edges.
            is_resizing_top_left = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel_Left_Down_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_top_left)
            {
                // Width and height shrink by the offset and the location shifts by it, so the
                // right and bottom edges stay fixed while the top-left corner follows the cursor;
                // e.g. offset (-6,-4) grows the form by 6 by 4 and moves it up-left by that much.
                this.Width -= (e.X - drag_start_pos.X);
                this.Height -= (e.Y - drag_start_pos.Y);
                this.Location = new Point(this.Location.X - drag_start_pos.X + e.X, this.Location.Y - drag_start_pos.Y + e.Y);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel_Left_Down_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_top_left = false;
        }

        //========================
        //MOUSE按下
        private void panel_Down_Right_MouseDown(object sender, MouseEventArgs e)
        {
            // Bottom-right corner: only size changes, since the top-left corner is the fixed
            // point.
            is_resizing_down_right = true;
            drag_start_pos = e.Location;
        }
        //MOUSE移動
        private void panel_Down_Right_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_down_right)
            {
                // The corner strip sits at the bottom-right and moves with the growing form, so
                // the offset is taken again from the same press point on the next move.
                this.Width += (e.X - drag_start_pos.X);
                this.Height += (e.Y - drag_start_pos.Y);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel_Down_Right_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_down_right = false;
        }
        
        //拉縮右上方視窗縮放
        //========================
        //MOUSE按下
        private void panel_Top_Right_MouseDown(object sender, MouseEventArgs e)
        {
            // Top-right corner: width follows X like the right edge, height and top follow Y like
            // the top edge.
            is_resizing_top_right = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel_Top_Right_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_top_right)
            {
                // Width grows with the horizontal offset while the vertical part uses the top-edge
                // rule, keeping the bottom and left edges fixed.
                this.Width += (e.X - drag_start_pos.X);
                this.Height -= (e.Y - drag_start_pos.Y);
                this.Location = new Point(this.Location.X, this.Location.Y - drag_start_pos.Y + e.Y);
                this.Update();
            }
        }
        //MOUSE放開
        private void panel_Top_Right_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_top_right = false;
        }
        //Main視窗拉縮拖拉移動======================================================================================
        //拉縮下方視窗縮放
        //MOUSE按下
        private void panel_Down_MouseDown(object sender, MouseEventArgs e)
        {
            // Bottom edge: height alone follows the vertical offset.
            is_resizing_down = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel_Down_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_down)
            {
                // A downward move gives a positive offset and a taller form; the top stays where
                // it is.
                this.Height += (e.Y - drag_start_pos.Y);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel_Down_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_down = false;
        }
        //==================================================
        //MOUSE按下
        private void panel27_MouseDown(object sender, MouseEventArgs e)
        {
            // Right edge strip: width alone follows the horizontal offset.
            is_resizing_right = true;
            drag_start_pos = e.Location;
        }
        //MOUSE移動
        private void panel27_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_right)
            {
                // e.g. press at X=2, move to X=12: Width grows by 10.
                this.Width += (e.X - drag_start_pos.X);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel27_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_right = false;
        }
        //===================================================
        //MOUSE按下
        private void panel_Left_Down_panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Left edge strip: the form moves and narrows together so the right edge stays fixed.
            is_resizing_left = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel_Left_Down_panel_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_left)
            {
                // Location is moved before Width is changed; both use the same offset, e.g. offset
                // -7 shifts the left edge 7 left and widens the form by 7.
                this.Location = new Point(this.Location.X - drag_start_pos.X + e.X, this.Location.Y);
                this.Width -= (e.X - drag_start_pos.X);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel_Left_Down_panel_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_left = false;
        }
        //切換最大化視窗
        private void panel_44_MouseDoubleClick(object sender, EventArgs e)
        {
            // Passes nulls because OutToMax_Click ignores its sender and arguments.
            OutToMax_Click(null, null);
        }
        //MOUSE移動的正常式
        private void TOPPANEL_MouseDown(object sender, MouseEventArgs e)
        {
            // Press point in the panel's coordinates; the title, header and body panels all route
            // here, so a drag from any of them moves the window.
            drag_start_pos = e.Location;
            is_moving = true;
        }

        //MOUSE移動與最大視窗縮放大小方法
        private void TOPPANEL_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_moving)
            {
                // Forcing Normal first lets a window in the Maximized state be dragged; the
                // self-made maximize flag isMaximized is not touched here.
                this.WindowState = FormWindowState.Normal;
                // Shifts the form by the cursor's offset from the press point; since the panel
                // moves with the form, the cursor stays on the same spot of the panel.
                this.Location = new Point(this.Location.X - drag_start_pos.X + e.X, this.Location.Y - drag_start_pos.Y + e.Y);
                this.Update();
            }
        }

        //MOUSE離開
        private void TOPPANEL_MouseUp()
        {
            is_moving = false;
        }
        //MOUSE點下
        private void panel_Title_MouseDown(object sender, MouseEventArgs e)
        {
            TOPPANEL_MouseDown(sender, e);
        }

        //MOUSE移動
        private void panel_Title_MouseMove(object sender, MouseEventArgs e)
        {
            TOPPANEL_MouseMove(sender, e);
        }

        //MOUSE放開
        private void panel_Title_MouseUp(object sender, MouseEventArgs e)
        {
            TOPPANEL_MouseUp();
        }

        //
        //MOUSE按下
        private void panel7_MouseDown(object sender, MouseEventArgs e)
        {
            // Bottom-left corner: the right and top edges are the fixed ones.
            is_resizing_down_left = true;
            drag_start_pos = e.Location;
        }

        //MOUSE移動
        private void panel7_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_resizing_down_left)
            {
                // Width shrinks by the horizontal offset while the location follows it; height
                // uses the reversed subtraction, which is the same as adding the vertical offset,
                // so a downward move makes the form taller.
                this.Width -= (e.X - drag_start_pos.X);
                this.Height -= (drag_start_pos.Y - e.Y);
                this.Location = new Point(this.Location.X - drag_start_pos.X + e.X, this.Location.Y);
                this.Update();
            }
        }

        //MOUSE放開
        private void panel7_MouseUp(object sender, MouseEventArgs e)
        {
            is_resizing_down_left = false;
        }
        //要最小化
        private void OutToMin_Click(object sender, EventArgs e)
        {
            // Only reachable through btnMinimize, which InitializeComponent creates hidden.
            this.WindowState = FormWindowState.Minimized;
        }
        //關閉視窗
        private void closeform_Click(object sender, EventArgs e)
        {
            // Closing ends the dialog without touching the template file.
            this.Close();
        }
        //最大化視窗==================================================
        private void OutToMax_Click(object sender, EventArgs e)
        {
            //List裡面放size用來判斷視窗最大化時
            List<Size> s = new List<Size>();
            //List裡面放int用來判斷size是在哪一個螢幕上
            List<int> ssc = new List<int>();
            // sscc indexes the previous entry of ssc and is -1 before the first screen, so the
            // first screen adds nothing from earlier entries.
            int sscc = -1;
            // Ends as the index of the screen picked for the cursor, or stays -1 when no entry of
            // ssc is greater than the cursor's X.
            int ttmp = -1;  //註冊最大值ID給螢幕用的
            foreach (Screen screen in Screen.AllScreens)
            {
                //得到視窗大小
                s.Add(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));
                int sz = 0;
                if (sscc >= 0)
                {
                    // Each later entry builds on the previous entry plus this screen's left edge,
                    // making ssc a running total of right-edge values in screen order.
                    sz = ssc[sscc] + screen.WorkingArea.Left;
                }
                sscc++;
                // Single-screen example: Left 0, Width 1920 gives ssc[0] = 0 + 1920 + 0 = 1920.
                ssc.Add(sz + screen.WorkingArea.Width + screen.WorkingArea.Left);
            }
            this.ShowInTaskbar = true;
            //===============================
            for (int i = s.Count - 1; i >= 0; i--)
            {
                // Scanning from the last index down means the lowest index whose ssc value exceeds
                // the cursor's X is the one kept; with the example above, a cursor at X=500
                // selects screen 0.
                if (Cursor.Position.X < ssc[i])
                {
                    ttmp = i;
                }
            }
            // Restore path: put back the bounds saved when maximizing and switch the button icons
            // back to the maximize set.
            if (isMaximized)
            {
                //結束最大化
                this.Left = formLocation.X;
                this.Top = formLocation.Y;
                //刷新UI最大與最小化視窗時
                this.Width = formSize.Width;
                this.Height = formSize.Height;
                //註冊最大與最小化視窗使用
                isMaximized = false;
                // The three icon states (normal, hovered, pressed) are swapped together so the
                // button matches the mode it will switch to next.
                btnMaximize.Appearance.Image = global::Resources.ImageResources.top_main_window_btn_icon_normal;
                btnMaximize.AppearanceHovered.Image = global::Resources.ImageResources.top_main_window_btn_icon_over;
                btnMaximize.AppearancePressed.Image = global::Resources.ImageResources.top_main_window_btn_icon_select;
            }
            else
            {
                //進入最大化
                formLocation = new Point(this.Left, this.Top); //預存目前視窗位置
                // Bounds are saved before the form is resized, so the next call can restore them
                // exactly.
                formSize = new Size(this.Width, this.Height);//預存目前視窗寬高
                //填滿螢幕工作區
                this.Left = Screen.AllScreens[ttmp].WorkingArea.Left;
                this.Top = Screen.AllScreens[ttmp].WorkingArea.Top;
                this.Width = s[ttmp].Width;
                this.Height = s[ttmp].Height;
                //改變最小化圖示
                btnMaximize.Appearance.Image = global::Resources.ImageResources.top_main_window_btn_min_icon_normal;
                btnMaximize.AppearanceHovered.Image = global::Resources.ImageResources.top_main_window_btn_min_icon_over;
                btnMaximize.AppearancePressed.Image = global::Resources.ImageResources.top_main_window_btn_min_icon_select;
                // Set last so the next call takes the restore path.
                isMaximized = true;
            }
        }

        //===============================================
        private void FrmDataTypeAdd_Activated(object sender, EventArgs e)
        {

        }

        private void FrmDataTypeAdd_Deactivate(object sender, EventArgs e)
        {

        }

        //畫面Layout=========================================================================
        private void FrmDataTypeAdd_Load(object sender, EventArgs e)
        {

        }

        //設定資料庫類型並載入資料型別
        internal void LoadDataTypesForDatabase(DatabaseType database)
        {
            // Only the four listed database types replace _dataTypes; None or any other value
            // leaves the previous list in place.
            _databaseType = database;
            switch (_databaseType)
            {
                case DatabaseType.Oracle8:
                    _dataTypes = DataTypeList.Oracle8DataTypes();
                    break;
                case DatabaseType.Oracle9i10g11g:
                    _dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
                    break;
                case DatabaseType.MSSQL:
                    _dataTypes = DataTypeList.GetMSSQLDataTypes();
                    break;
                case DatabaseType.MySQL:
                    _dataTypes = DataTypeList.GetMySQLDataTypes();
                    break;
            }
        }
        //==========================================================================
        private void btnSure_Click(object sender, EventArgs e)
        {
            // Builds the candidate template from the controls; bobsConvert.intParse turns the text
            // boxes into integers.
            usefulDataType useclass = new usefulDataType();
            useclass.Name = tbColumnName.Text;
            useclass.TypeName = cmbDataType.Text;
            useclass.width = bobsConvert.intParse(tbColumnSize.Text);
            useclass.scale = bobsConvert.intParse(tbDecimalSize.Text);
            // A primary key is always stored as not nullable, whatever the radio group shows.
            if (chkPrimary.Checked)
            {
                useclass.isPrimary = chkPrimary.Checked;
                useclass.isNull = false;
            }
            else
            {
                useclass.isPrimary = chkPrimary.Checked;
                // Radio index 0 means nullable, any other index not nullable.
                if (rdNullable.SelectedIndex == 0)
                {
                    useclass.isNull = true;
                }
                else
                {
                    useclass.isNull = false;
                }
            }
            // Without identity, seed and increment are stored as 0, whatever the text boxes hold,
            // so the duplicate check below compares them consistently.
            if (chkIsIdentity.Checked)
            {
                useclass.isIdentity = true;
                useclass.seed = bobsConvert.intParse(tbSeed.Text);
                useclass.increment = bobsConvert.intParse(tbIncrement.Text);
            }
            else
            {
                useclass.isIdentity = false;
                useclass.seed = 0;
                useclass.increment = 0;
            }
            // Rereads the file first so the duplicate test and the write both work on the latest
            // saved list; if the read fails, the list already in memory is used.
            getUsefulListData();
            // A duplicate must match on all nine fields; templates that differ in any one of them,
            // even only the seed, are both kept.
            if (_usefulDataTypeList.Where(n => n.Name == useclass.Name && n.TypeName == useclass.TypeName && n.width == useclass.width && n.scale == useclass.scale && n.isPrimary == useclass.isPrimary && n.isNull == useclass.isNull && n.isIdentity == useclass.isIdentity && n.seed == useclass.seed && n.increment == useclass.increment).Count() > 0)
            {
                // On a duplicate the form stays open and nothing is written.
                DialogResult dr = MessageBox.Show(global::YellowUI.Properties.MultiLanguage.MsgDupUsefulIdentity);
                return;
            }
            else
            {
                //儲存起來
                _usefulDataTypeList.Add(useclass);
                // Writes the whole list, old entries plus the new one; the form then closes even
                // if the save reported an error.
                SaveUsefulListData();
            }
            this.Close();
        }

        public void getUsefulListData()
        {
            // With no matching database type the path stays empty and opening the stream throws.
            string TmpStr = string.Empty;
            switch (_dbType)
            {
                case DatabaseType.Oracle8:
                    TmpStr = ORAtype;
                    break;
                case DatabaseType.Oracle9i10g11g:
                    TmpStr = TWOtype;
                    break;
                case DatabaseType.MSSQL:
                    TmpStr = SSQtype;
                    break;
                case DatabaseType.MySQL:
                    TmpStr = MYSQLtype;
                    break;
                default: break;
            }
            try
            {
                // FileMode.Open throws when the file is missing; the catch below then leaves
                // _usefulDataTypeList as it was, so a first save starts from the in-memory list.
                using (FileStream st = new System.IO.FileStream(TmpStr, FileMode.Open))
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    // The file holds one serialized List<usefulDataType>; a file of any other
                    // shape fails the cast or the read and is ignored in the same way.
                    _usefulDataTypeList = (List<usefulDataType>)bf.Deserialize(st);
                    st.Close();
                }
            }
            catch (Exception e)
            {
                //File FileNotFind
            }
        }

        //设定资料库类型
        internal void SetDatabaseAndReload(DatabaseType database)
        {
            // Must run before the confirm button for the right file to be used; it also loads that
            // file's templates into memory right away.
            _dbType = database;
            //讀模板檔並放進去
            getUsefulListData();
        }
        //把讀取到的0k後的值存回檔案
        private void SaveUsefulListData()
        {
            // Same type-to-path mapping as getUsefulListData; with _dbType still None the path is
            // empty and the catch shows the exception message.
            string TmpStr = string.Empty;
            switch (_dbType)
            {
                case DatabaseType.Oracle8:
                    TmpStr = ORAtype;
                    break;
                case DatabaseType.Oracle9i10g11g:
                    TmpStr = TWOtype;
                    break;
                case DatabaseType.MSSQL:
                    TmpStr = SSQtype;
                    break;
                case DatabaseType.MySQL:
                    TmpStr = MYSQLtype;
                    break;
                default: break;
            }
            try
            {
                // FileMode.Create truncates an existing file, so the list written here must
                // already hold every earlier template. The DataTypeAdd folder is made when missing;
                // with no path the exception message is shown and nothing is written.
                Directory.CreateDirectory(Path.GetDirectoryName(TmpStr));
                FileStream st = new System.IO.FileStream(TmpStr, FileMode.Create);
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(st, _usefulDataTypeList);
                st.Close();
                st = null;
            }
            catch (Exception e)
            {
                // Save failures are only reported; the caller in btnSure_Click continues and
                // closes the form.
                MessageBox.Show(e.Message);
            }
        }
        private void DataTypeAdd_Cancel_FormClosing(object sender, EventArgs e)
        {
            // Marks that nothing was kept before closing.
            SaveChanged = false;
            this.Close();
        }

        //=========
        //雙擊關閉視窗
        private void panel_Top_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Wired to the title panel's double-click, so double-clicking the title closes the
            // dialog instead of maximizing it.
            closeform_Click(null, null);
        }

        //====================
        //設定下拉單
        internal void SetSourceDataTypes(List<DataType> list)
        {
            // The list must be set before setDataTypeList runs, since that method enumerates it.
            _sourceDataTypes = list;
            setDataTypeList();
        }
        #region setDataTypeList
        private void setDataTypeList()
        {
            // A fresh table each time, so a repeated call drops names from an earlier list;
            // Hashtable.Add throws if two entries share a name.
            _dataTypeHashTable = new System.Collections.Hashtable();
            //-------------        
            cmbDataType.Properties.Items.Clear();
            // Placeholder entry at index 0 has no matching key in the table.
            cmbDataType.Properties.Items.Add(global::YellowUI.Properties.MultiLanguage.PleaseChooseDataType);
            //
            foreach (DataType type in _sourceDataTypes)
            {
                cmbDataType.Properties.Items.Add(type.Name);
                _dataTypeHashTable.Add(type.Name, type);
            }
            // Selecting index 0 raises SelectedIndexChanged, so the handler runs once with the
            // placeholder and resets the dependent fields.
            cmbDataType.SelectedIndex = 0;
        }

        #endregion
        //下拉單變化時其他欄位也會跟著變化
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //先初始化沒顯色==========================
            tbColumnSize.Enabled = false;
            // Everything starts disabled and identity unchecked; the steps below re-enable only
            // what the chosen type needs, so no state carries over from the previous choice.
            tbDecimalSize.Enabled = false;
            tbSeed.Enabled = false;
            tbIncrement.Enabled = false;
            chkIsIdentity.Checked = false;
            //=========================
            DataType dataType = new DataType("");
            // A name not in the table, such as the placeholder, gives null; the member access
            // inside the try then throws, the empty catch swallows it and every field stays
            // disabled.
            dataType = (DataType)_dataTypeHashTable[cmbDataType.Text];
            try
            {
                if (dataType.UseSize)
                {
                    tbColumnSize.Enabled = true;
                }
                if (dataType.UseDigit)
                {
                    tbDecimalSize.Enabled = true;
                }
                // IndexOf greater than 0 requires the word to appear after the first character, so
                // a name that begins with it does not check the box; checking it raises
                // chkSwitch_CheckedChanged, which enables seed and increment.
                if (dataType.Name.IndexOf("Identity") > 0 || dataType.Name.IndexOf("Integer") > 0 || dataType.Name.IndexOf("Byte") > 0)
                {
                    chkIsIdentity.Checked = true;
                }
            }
            catch
            {
            }
        }
        //勾選時東西一定要有改變不然Disable
        private void chkPrimary_CheckedChanged(object sender, EventArgs e)
        {
            // A primary key forces radio index 0 and locks the group; btnSure_Click stores primary
            // keys as not nullable anyway.
            if (chkPrimary.Checked)
            {
                rdNullable.SelectedIndex = 0;
                rdNullable.Enabled = false;
            }
            else
            {
                rdNullable.Enabled = true;
            }
        }
        //如選擇是自動增值，將參數啟用
        private void chkSwitch_CheckedChanged(object sender, EventArgs e)
        {
            // Labels and text boxes for seed and increment follow the check box together;
            // cmbDataType_SelectedIndexChanged also reaches this handler when it changes the check
            // state.
            if (chkIsIdentity.Checked)
            {
                lblSeed.Enabled = true;
                tbSeed.Enabled = true;
                lblIncrement.Enabled = true;
                tbIncrement.Enabled = true;
            }
            else
            {
                lblSeed.Enabled = false;
                tbSeed.Enabled = false;
                lblIncrement.Enabled = false;
                tbIncrement.Enabled = false;
            }
        }

        /// <summary>
        /// Standard form dispose: releases the designer container when disposing, then the base
        /// form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the borderless layout: 5-pixel strips docked to each edge (with corner strips
        /// nested in the top and bottom ones) carry the resize cursors and handlers, the title
        /// panel holds the logo and the title buttons, and the fill panel holds the editors and the
        /// confirm button. The minimize and maximize buttons are created hidden, so only the close
        /// button shows in the title bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new DevExpress.XtraEditors.PanelControl();
            this.btnSure = new DevExpress.XtraEditors.SimpleButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelTopRight = new System.Windows.Forms.Panel();
            this.panelTopLeft = new System.Windows.Forms.Panel();
            this.panelDown = new System.Windows.Forms.Panel();
            this.panelDownRight = new System.Windows.Forms.Panel();
            this.panelDownLeft = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelRight = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelTitleButtons = new System.Windows.Forms.Panel();
            this.btnMinimize = new DevExpress.XtraEditors.SimpleButton();
            this.btnMaximize = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelTitleSpacer = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblIdentity = new DevExpress.XtraEditors.LabelControl();
            this.chkIsIdentity = new DevExpress.XtraEditors.CheckEdit();
            this.lblSeed = new DevExpress.XtraEditors.LabelControl();
            this.lblPrimary = new DevExpress.XtraEditors.LabelControl();
            this.tbSeed = new DevExpress.XtraEditors.TextEdit();
            this.chkPrimary = new DevExpress.XtraEditors.CheckEdit();
            this.lblIncrement = new DevExpress.XtraEditors.LabelControl();
            this.rdNullable = new DevExpress.XtraEditors.RadioGroup();
            this.tbIncrement = new DevExpress.XtraEditors.TextEdit();
            this.tbColumnName = new DevExpress.XtraEditors.TextEdit();
            this.lblColumnName = new DevExpress.XtraEditors.LabelControl();
            this.tbDecimalSize = new DevExpress.XtraEditors.TextEdit();
            this.lblDecimalSize = new DevExpress.XtraEditors.LabelControl();
            this.tbColumnSize = new DevExpress.XtraEditors.TextEdit();
            this.lblColumnSize = new DevExpress.XtraEditors.LabelControl();
            this.cmbDataType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDataType = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelDown.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelTitleButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsIdentity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrimary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdNullable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDecimalSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDataType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panelBottom.Appearance.BackColor2 = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBottom.Controls.Add(this.btnSure);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 290);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(710, 64);
            this.panelBottom.TabIndex = 3;
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(290, 14);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(138, 31);
            this.btnSure.TabIndex = 0;
            this.btnSure.Text = "";
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelTopRight);
            this.panelTop.Controls.Add(this.panelTopLeft);
            this.panelTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(720, 5);
            this.panelTop.TabIndex = 5;
            this.panelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            this.panelTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseMove);
            this.panelTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseUp);
            // 
            // panelTopRight
            // 
            this.panelTopRight.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTopRight.Location = new System.Drawing.Point(715, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(5, 5);
            this.panelTopRight.TabIndex = 1;
            this.panelTopRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_Right_MouseDown);
            this.panelTopRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Top_Right_MouseMove);
            this.panelTopRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Top_Right_MouseUp);
            // 
            // panelTopLeft
            // 
            this.panelTopLeft.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelTopLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTopLeft.Location = new System.Drawing.Point(0, 0);
            this.panelTopLeft.Name = "panelTopLeft";
            this.panelTopLeft.Size = new System.Drawing.Size(5, 5);
            this.panelTopLeft.TabIndex = 0;
            this.panelTopLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_MouseDown);
            this.panelTopLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_MouseMove);
            this.panelTopLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_MouseUp);
            // 
            // panelDown
            // 
            this.panelDown.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panelDown.Controls.Add(this.panelDownRight);
            this.panelDown.Controls.Add(this.panelDownLeft);
            this.panelDown.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDown.Location = new System.Drawing.Point(0, 384);
            this.panelDown.Name = "panelDown";
            this.panelDown.Size = new System.Drawing.Size(720, 5);
            this.panelDown.TabIndex = 6;
            this.panelDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Down_MouseDown);
            this.panelDown.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Down_MouseMove);
            this.panelDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Down_MouseUp);
            // 
            // panelDownRight
            // 
            this.panelDownRight.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.panelDownRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDownRight.Location = new System.Drawing.Point(715, 0);
            this.panelDownRight.Name = "panelDownRight";
            this.panelDownRight.Size = new System.Drawing.Size(5, 5);
            this.panelDownRight.TabIndex = 1;
            this.panelDownRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Down_Right_MouseDown);
            this.panelDownRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Down_Right_MouseMove);
            this.panelDownRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Down_Right_MouseUp);
            // 
            // panelDownLeft
            // 
            this.panelDownLeft.Cursor = System.Windows.Forms.Cursors.SizeNESW;
            this.panelDownLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelDownLeft.Location = new System.Drawing.Point(0, 0);
            this.panelDownLeft.Name = "panelDownLeft";
            this.panelDownLeft.Size = new System.Drawing.Size(5, 5);
            this.panelDownLeft.TabIndex = 0;
            this.panelDownLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel7_MouseDown);
            this.panelDownLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel7_MouseMove);
            this.panelDownLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel7_MouseUp);
            // 
            // panelLeft
            // 
            this.panelLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 5);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(5, 379);
            this.panelLeft.TabIndex = 7;
            this.panelLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_panel_MouseDown);
            this.panelLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_panel_MouseMove);
            this.panelLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Left_Down_panel_MouseUp);
            // 
            // panelRight
            // 
            this.panelRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(715, 5);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(5, 379);
            this.panelRight.TabIndex = 8;
            this.panelRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel27_MouseDown);
            this.panelRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel27_MouseMove);
            this.panelRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel27_MouseUp);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.panelTitleButtons);
            this.panelTitle.Controls.Add(this.panelTitleSpacer);
            this.panelTitle.Controls.Add(this.picLogo);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(5, 5);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(710, 25);
            this.panelTitle.TabIndex = 9;
            this.panelTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDoubleClick);
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.panelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            this.panelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseUp);
            // 
            // panelTitleButtons
            // 
            this.panelTitleButtons.Controls.Add(this.btnMinimize);
            this.panelTitleButtons.Controls.Add(this.btnMaximize);
            this.panelTitleButtons.Controls.Add(this.btnClose);
            this.panelTitleButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelTitleButtons.Location = new System.Drawing.Point(497, 0);
            this.panelTitleButtons.Name = "panelTitleButtons";
            this.panelTitleButtons.Size = new System.Drawing.Size(213, 25);
            this.panelTitleButtons.TabIndex = 6;
            // 
            // btnMinimize
            // 
            this.btnMinimize.AllowFocus = false;
            this.btnMinimize.Appearance.Image = global::Resources.ImageResources.top_main_reduction_btn_icon_normal;
            this.btnMinimize.Appearance.Options.UseImage = true;
            this.btnMinimize.AppearanceHovered.Image = global::Resources.ImageResources.top_main_reduction_btn_icon_over;
            this.btnMinimize.AppearanceHovered.Options.UseImage = true;
            this.btnMinimize.AppearancePressed.Image = global::Resources.ImageResources.top_main_reduction_btn_icon_select;
            this.btnMinimize.AppearancePressed.Options.UseImage = true;
            this.btnMinimize.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMinimize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMinimize.Location = new System.Drawing.Point(129, 0);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(28, 25);
            this.btnMinimize.TabIndex = 2;
            this.btnMinimize.Visible = false;
            this.btnMinimize.Click += new System.EventHandler(this.OutToMin_Click);
            // 
            // btnMaximize
            // 
            this.btnMaximize.AllowFocus = false;
            this.btnMaximize.Appearance.Image = global::Resources.ImageResources.top_main_window_btn_icon_normal;
            this.btnMaximize.Appearance.Options.UseImage = true;
            this.btnMaximize.AppearanceHovered.Image = global::Resources.ImageResources.top_main_window_btn_icon_over;
            this.btnMaximize.AppearanceHovered.Options.UseImage = true;
            this.btnMaximize.AppearancePressed.Image = global::Resources.ImageResources.top_main_window_btn_icon_select;
            this.btnMaximize.AppearancePressed.Options.UseImage = true;
            this.btnMaximize.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnMaximize.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMaximize.Location = new System.Drawing.Point(157, 0);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new System.Drawing.Size(28, 25);
            this.btnMaximize.TabIndex = 1;
            this.btnMaximize.Visible = false;
            this.btnMaximize.Click += new System.EventHandler(this.OutToMax_Click);
            // 
            // btnClose
            // 
            this.btnClose.AllowFocus = false;
            this.btnClose.Appearance.Image = global::Resources.ImageResources.top_main_close_btn_icon_normal;
            this.btnClose.Appearance.Options.UseImage = true;
            this.btnClose.AppearanceHovered.Image = global::Resources.ImageResources.top_main_close_btn_icon_over;
            this.btnClose.AppearanceHovered.Options.UseImage = true;
            this.btnClose.AppearancePressed.Image = global::Resources.ImageResources.top_main_close_btn_icon_select;
            this.btnClose.AppearancePressed.Options.UseImage = true;
            this.btnClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnClose.Location = new System.Drawing.Point(185, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Click += new System.EventHandler(this.closeform_Click);
            // 
            // panelTitleSpacer
            // 
            this.panelTitleSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelTitleSpacer.Location = new System.Drawing.Point(119, 0);
            this.panelTitleSpacer.Name = "panelTitleSpacer";
            this.panelTitleSpacer.Size = new System.Drawing.Size(41, 25);
            this.panelTitleSpacer.TabIndex = 1;
            // 
            // picLogo
            // 
            this.picLogo.Dock = System.Windows.Forms.DockStyle.Left;
            this.picLogo.Image = global::Resources.ImageResources.top_main_logo_btn_icon_normal;
            this.picLogo.Location = new System.Drawing.Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(119, 25);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(57, 70, 82);
            this.panelMain.Controls.Add(this.panelHeader);
            this.panelMain.Controls.Add(this.lblIdentity);
            this.panelMain.Controls.Add(this.chkIsIdentity);
            this.panelMain.Controls.Add(this.lblSeed);
            this.panelMain.Controls.Add(this.lblPrimary);
            this.panelMain.Controls.Add(this.tbSeed);
            this.panelMain.Controls.Add(this.chkPrimary);
            this.panelMain.Controls.Add(this.lblIncrement);
            this.panelMain.Controls.Add(this.rdNullable);
            this.panelMain.Controls.Add(this.tbIncrement);
            this.panelMain.Controls.Add(this.tbColumnName);
            this.panelMain.Controls.Add(this.lblColumnName);
            this.panelMain.Controls.Add(this.tbDecimalSize);
            this.panelMain.Controls.Add(this.lblDecimalSize);
            this.panelMain.Controls.Add(this.tbColumnSize);
            this.panelMain.Controls.Add(this.lblColumnSize);
            this.panelMain.Controls.Add(this.cmbDataType);
            this.panelMain.Controls.Add(this.lblDataType);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(5, 30);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(710, 354);
            this.panelMain.TabIndex = 10;
            this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.panelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            this.panelMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseUp);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(710, 62);
            this.panelHeader.TabIndex = 58;
            this.panelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.panelHeader.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            this.panelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseUp);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Location = new System.Drawing.Point(18, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(226, 23);
            this.lblTitle.TabIndex = 55;
            this.lblTitle.Text = "";
            // 
            // lblIdentity
            // 
            this.lblIdentity.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIdentity.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblIdentity.Appearance.Options.UseFont = true;
            this.lblIdentity.Appearance.Options.UseForeColor = true;
            this.lblIdentity.Location = new System.Drawing.Point(71, 212);
            this.lblIdentity.Name = "lblIdentity";
            this.lblIdentity.Size = new System.Drawing.Size(61, 16);
            this.lblIdentity.TabIndex = 57;
            this.lblIdentity.Text = "";
            // 
            // chkIsIdentity
            // 
            this.chkIsIdentity.Location = new System.Drawing.Point(137, 211);
            this.chkIsIdentity.Name = "chkIsIdentity";
            this.chkIsIdentity.Properties.Caption = "";
            this.chkIsIdentity.Size = new System.Drawing.Size(108, 19);
            this.chkIsIdentity.TabIndex = 0;
            this.chkIsIdentity.CheckedChanged += new System.EventHandler(this.chkSwitch_CheckedChanged);
            // 
            // lblSeed
            // 
            this.lblSeed.Location = new System.Drawing.Point(283, 213);
            this.lblSeed.Name = "lblSeed";
            this.lblSeed.Size = new System.Drawing.Size(36, 14);
            this.lblSeed.TabIndex = 34;
            this.lblSeed.Text = "";
            // 
            // lblPrimary
            // 
            this.lblPrimary.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrimary.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblPrimary.Appearance.Options.UseFont = true;
            this.lblPrimary.Appearance.Options.UseForeColor = true;
            this.lblPrimary.Location = new System.Drawing.Point(45, 169);
            this.lblPrimary.Name = "lblPrimary";
            this.lblPrimary.Size = new System.Drawing.Size(87, 16);
            this.lblPrimary.TabIndex = 56;
            this.lblPrimary.Text = "";
            // 
            // tbSeed
            // 
            this.tbSeed.EditValue = ((short)(0));
            this.tbSeed.Location = new System.Drawing.Point(323, 211);
            this.tbSeed.Name = "tbSeed";
            this.tbSeed.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.tbSeed.Properties.Appearance.Options.UseBackColor = true;
            this.tbSeed.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbSeed.Size = new System.Drawing.Size(72, 18);
            this.tbSeed.TabIndex = 1;
            // 
            // chkPrimary
            // 
            this.chkPrimary.Location = new System.Drawing.Point(137, 168);
            this.chkPrimary.Name = "chkPrimary";
            this.chkPrimary.Properties.Caption = "";
            this.chkPrimary.Size = new System.Drawing.Size(108, 19);
            this.chkPrimary.TabIndex = 0;
            this.chkPrimary.CheckedChanged += new System.EventHandler(this.chkPrimary_CheckedChanged);
            // 
            // lblIncrement
            // 
            this.lblIncrement.Location = new System.Drawing.Point(408, 213);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(65, 14);
            this.lblIncrement.TabIndex = 36;
            this.lblIncrement.Text = "";
            // 
            // rdNullable
            // 
            this.rdNullable.Location = new System.Drawing.Point(268, 162);
            this.rdNullable.Margin = new System.Windows.Forms.Padding(0);
            this.rdNullable.Name = "rdNullable";
            this.rdNullable.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rdNullable.Properties.Appearance.Options.UseBackColor = true;
            this.rdNullable.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rdNullable.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, ""),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "")});
            this.rdNullable.Size = new System.Drawing.Size(156, 31);
            this.rdNullable.TabIndex = 1;
            // 
            // tbIncrement
            // 
            this.tbIncrement.EditValue = ((short)(0));
            this.tbIncrement.Location = new System.Drawing.Point(479, 211);
            this.tbIncrement.Name = "tbIncrement";
            this.tbIncrement.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.tbIncrement.Properties.Appearance.Options.UseBackColor = true;
            this.tbIncrement.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbIncrement.Size = new System.Drawing.Size(72, 18);
            this.tbIncrement.TabIndex = 2;
            // 
            // tbColumnName
            // 
            this.tbColumnName.Location = new System.Drawing.Point(137, 91);
            this.tbColumnName.Name = "tbColumnName";
            this.tbColumnName.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.tbColumnName.Properties.Appearance.Options.UseBackColor = true;
            this.tbColumnName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbColumnName.Size = new System.Drawing.Size(316, 18);
            this.tbColumnName.TabIndex = 45;
            // 
            // lblColumnName
            // 
            this.lblColumnName.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumnName.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblColumnName.Appearance.Options.UseFont = true;
            this.lblColumnName.Appearance.Options.UseForeColor = true;
            this.lblColumnName.Location = new System.Drawing.Point(42, 91);
            this.lblColumnName.Name = "lblColumnName";
            this.lblColumnName.Size = new System.Drawing.Size(90, 16);
            this.lblColumnName.TabIndex = 52;
            this.lblColumnName.Text = "";
            // 
            // tbDecimalSize
            // 
            this.tbDecimalSize.EditValue = ((short)(0));
            this.tbDecimalSize.Location = new System.Drawing.Point(534, 117);
            this.tbDecimalSize.Name = "tbDecimalSize";
            this.tbDecimalSize.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.tbDecimalSize.Properties.Appearance.Options.UseBackColor = true;
            this.tbDecimalSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbDecimalSize.Size = new System.Drawing.Size(58, 18);
            this.tbDecimalSize.TabIndex = 48;
            // 
            // lblDecimalSize
            // 
            this.lblDecimalSize.Location = new System.Drawing.Point(460, 120);
            this.lblDecimalSize.Name = "lblDecimalSize";
            this.lblDecimalSize.Size = new System.Drawing.Size(68, 14);
            this.lblDecimalSize.TabIndex = 51;
            this.lblDecimalSize.Text = "";
            // 
            // tbColumnSize
            // 
            this.tbColumnSize.EditValue = ((short)(0));
            this.tbColumnSize.Location = new System.Drawing.Point(397, 117);
            this.tbColumnSize.Name = "tbColumnSize";
            this.tbColumnSize.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.tbColumnSize.Properties.Appearance.Options.UseBackColor = true;
            this.tbColumnSize.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tbColumnSize.Size = new System.Drawing.Size(57, 18);
            this.tbColumnSize.TabIndex = 47;
            // 
            // lblColumnSize
            // 
            this.lblColumnSize.Location = new System.Drawing.Point(362, 120);
            this.lblColumnSize.Name = "lblColumnSize";
            this.lblColumnSize.Size = new System.Drawing.Size(28, 14);
            this.lblColumnSize.TabIndex = 50;
            this.lblColumnSize.Text = "";
            // 
            // cmbDataType
            // 
            this.cmbDataType.Location = new System.Drawing.Point(137, 117);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(82, 101, 118);
            this.cmbDataType.Properties.Appearance.Options.UseBackColor = true;
            this.cmbDataType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbDataType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDataType.Size = new System.Drawing.Size(194, 18);
            this.cmbDataType.TabIndex = 46;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // lblDataType
            // 
            this.lblDataType.Appearance.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataType.Appearance.ForeColor = System.Drawing.Color.Silver;
            this.lblDataType.Appearance.Options.UseFont = true;
            this.lblDataType.Appearance.Options.UseForeColor = true;
            this.lblDataType.Location = new System.Drawing.Point(61, 120);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(71, 16);
            this.lblDataType.TabIndex = 49;
            this.lblDataType.Text = "";
            // 
            // FrmDataTypeAdd
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(40, 48, 55);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 389);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelDown);
            this.Controls.Add(this.panelTop);
            this.DoubleBuffered = true;
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDataTypeAdd";
            this.ShowIcon = false;
            this.Text = "";
            this.Activated += new System.EventHandler(this.FrmDataTypeAdd_Activated);
            this.Deactivate += new System.EventHandler(this.FrmDataTypeAdd_Deactivate);
            this.Load += new System.EventHandler(this.FrmDataTypeAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelDown.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitleButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsIdentity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrimary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdNullable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbDecimalSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbColumnSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDataType.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
