/*
 * Gives the theme editor window its own move, edge-resize, minimize, hide and screen-filling
 * maximize behavior, and ties its color pickers and theme files to the shared theme object. Window
 * drags and edge resizes are groups of mouse handlers that share dragStartLocation, each guarded
 * by its own bool field. The press handler records the press point and raises the field. The move
 * handler applies the offset from that point to the form's size and location while the field is
 * set, and the release handler lowers it. Every color picker handler converts a WinForms color to
 * a WPF color and writes it into one field of theme, while theme files are key=value text that
 * LoadThemeFromFile parses into theme before calling InitValues.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using YellowLib;
using App.Images;

namespace SpeedERD
{
    /// <summary>
    /// 컬러테마 에디터 폼
    /// </summary>
    public partial class frmThemeEditor : DevExpress.XtraEditors.XtraForm
    {

        #region 창 리사이징

        /// <summary>
        /// 우상단 리사이즈 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResizeTopRight(object sender, MouseEventArgs e)
        {
            // isDraggingSplitter is the flag for the top-right resize; once EndTopRightResize
            // clears it, mouse moves here change nothing.
            if (isDraggingSplitter)
            {
                // Width grows by the horizontal offset from the press point, while height shrinks
                // by the vertical offset, so dragging upward makes the form taller; e.g. press at
                // (5,5), move to (15,2): width +10, height +3.
                this.Width = this.Width + (e.X - dragStartLocation.X);
                this.Height = this.Height - (e.Y - dragStartLocation.Y);

                // Top moves by the same vertical offset, so the bottom edge stays put as the
                // height changes; in the example above the top rises by 3.
                this.Location = new Point(this.Location.X, this.Location.Y - dragStartLocation.Y + e.Y);
                // Update repaints at once so the form keeps pace with the cursor during the drag
                // instead of waiting for the message queue.
                this.Update();
            }
        }

        private void EndTopRightResize(object sender, MouseEventArgs e)
        {
            isDraggingSplitter = false;
        }

        /// <summary>
        /// isHelpVisible is the flag for the top-left resize; this handler raises it and records
        /// the point that ResizeTopLeft measures offsets from.
        /// </summary>
        private void BeginTopLeftResize(object sender, MouseEventArgs e)
        {
            isHelpVisible = true;
            dragStartLocation = e.Location;
        }

        private void ResizeTopLeft(object sender, MouseEventArgs e)
        {
            if (isHelpVisible)
            {
                // Both dimensions change against the offset because the grip sits at the top-left
                // corner; moving from (5,5) to (0,0) adds 5 to width and height and shifts the
                // location by (-5,-5), so the bottom-right corner stays fixed.
                this.Width = this.Width - (e.X - dragStartLocation.X);
                this.Height = this.Height - (e.Y - dragStartLocation.Y);

                this.Location = new Point(this.Location.X - dragStartLocation.X + e.X, this.Location.Y - dragStartLocation.Y + e.Y);
                this.Update();
            }
        }

        private void EndTopLeftResize(object sender, MouseEventArgs e)
        {
            // Lowering the flag makes later ResizeTopLeft calls do nothing until the next press.
            isHelpVisible = false;

        }

        private void BeginLeftResize(object sender, MouseEventArgs e)
        {
            // isDirty serves as the left-edge resize flag; it is raised on press here and cleared
            // in EndLeftResize.
            isDirty = true;
            dragStartLocation = e.Location;
        }

        private void ResizeLeft(object sender, MouseEventArgs e)
        {
            if (isDirty)
            {
                // Left moves by the horizontal offset and width changes by the opposite amount, so
                // the right edge stays where it was; e.g. an offset of -8 moves the form 8 pixels
                // left and widens it by 8.
                this.Location = new Point(this.Location.X - dragStartLocation.X + e.X, this.Location.Y);
				this.Width = this.Width - (e.X - dragStartLocation.X);

                this.Update();
            }

        }

        private void EndLeftResize(object sender, MouseEventArgs e)
        {
            isDirty = false;
        }
        #endregion

        #region 상단바 이벤트

        // 창이동
        private void BeginDrag(object sender, MouseEventArgs e)
        {
            // isPreviewEnabled is the title-bar drag flag; EndDrag clears it on mouse-up.
            isPreviewEnabled = true;

            dragStartLocation = e.Location;
        }

        private void DragWindow(object sender, MouseEventArgs e)
        {
            if (isPreviewEnabled)
            {
                // Forcing Normal state means a drag that starts on a form in a maximized window
                // state leaves that state before the form moves.
                this.WindowState = FormWindowState.Normal;

                // Both coordinates shift by the offset from the press point, keeping the grabbed
                // point under the cursor.
                this.Location = new Point(this.Location.X - dragStartLocation.X + e.X, this.Location.Y - dragStartLocation.Y + e.Y);
                this.Update();
            }
        }

        //헤더 바 드래그 종료
        private void EndDrag()
        {
            isPreviewEnabled = false;
        }

        // 최대화, 보통화시 창이동
        private void OnTitleBarMouseDown(object sender, MouseEventArgs e)
        {
            // The title-bar handlers only forward to BeginDrag, DragWindow and EndDrag, which hold
            // the drag logic and its flag.
            BeginDrag(sender, e);
        }
        private void OnTitleBarMouseMove(object sender, MouseEventArgs e)
        {
            DragWindow(sender, e);
        }
        private void OnTitleBarMouseUp(object sender, MouseEventArgs e)
        {
            EndDrag();
        }

        #endregion

        #region Bottom 사이즈 조정
        //좌하단 리사이징
        private void BeginBottomLeftResize(object sender, MouseEventArgs e)
        {
            // isSidebarExpanded is the flag for the bottom-left resize; it is raised here and
            // cleared in EndBottomLeftResize.
            isSidebarExpanded = true;

            dragStartLocation = e.Location;
        }

        private void ResizeBottomLeft(object sender, MouseEventArgs e)
        {
            if (isSidebarExpanded)
            {
                this.Width = this.Width - (e.X - dragStartLocation.X);
                // Subtracting (start.Y - e.Y) adds the downward offset, and the top is not moved,
                // so only the bottom edge follows the cursor; e.g. start Y 5 and current Y 12 add
                // 7 to the height.
                this.Height = this.Height - (dragStartLocation.Y - e.Y);

                // Only X moves, by the horizontal offset, while width changes by the opposite
                // amount, keeping the right edge fixed.
                this.Location = new Point(this.Location.X - dragStartLocation.X + e.X, this.Location.Y);
                this.Update();
            }
        }

        private void EndBottomLeftResize(object sender, MouseEventArgs e)
        {
            isSidebarExpanded = false;
        }


        #endregion

        #region 최소화, 최대화, 닫기

        private void MinimizeWindow(object sender, EventArgs e)
        {
            //최소화
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Hide only makes the form invisible; the instance and its theme and file state stay in
        /// place for the next time it is shown.
        /// </summary>
        private void HideWindow(object sender, EventArgs e)
        {
            this.Hide();
        }

        //최대화
        private void ToggleMaximizeOnScreen(object sender, EventArgs e)
        {
            try
            {
                // calcSize collects each screen's working-area size in Screen.AllScreens order, so
                // its indexes line up with screenAreas and Screen.AllScreens.
                List<System.Drawing.Size> calcSize = new List<System.Drawing.Size>();
                List<int> accWidth = new List<int>();

                int screenIndex = -1;
                int nowScreenIndex = -1;
                //screenarea 초기화
                screenAreas.Clear();

                //모든 스크린 검색
                foreach (Screen screen in Screen.AllScreens)
                {
                    //스크린 size
                    calcSize.Add(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));

                    int accWidthCalc = 0;


                    if (screenIndex >= 0)
                    {
                        switch (screenIndex)
                        {
                            case 0:
                                accWidthCalc = accWidth[screenIndex] + screen.WorkingArea.Left;
                                break;

                            default:
                                accWidthCalc = accWidth[screenIndex] + screen.WorkingArea.Left;
                                break;
                        }
                    }
                    screenIndex++;

                    accWidth.Add(accWidthCalc + screen.WorkingArea.Width);

                    // Each screenArea keeps only the horizontal span [Left, Left+Width] of one
                    // working area, so the screen choice below looks at the cursor's X alone.
                    screenArea tempscreenArea = new screenArea();
                    tempscreenArea.start = screen.WorkingArea.Left;
                    tempscreenArea.end = screen.WorkingArea.Left + screen.WorkingArea.Width;
                    screenAreas.Add(tempscreenArea);
                }

                // The loop never stops at the first match and both ends are inclusive, so on a
                // shared border the later screen wins; e.g. spans 0–1920 and 1920–3840 with cursor
                // X 1920 pick index 1.
                for (int i = 0; i < screenAreas.Count; i++)
                {
                    if (Cursor.Position.X >= screenAreas[i].start)
                    {
                        if (Cursor.Position.X <= screenAreas[i].end)
                        {
                            nowScreenIndex = i;
                        }
                    }
                }


                // isCompactMode true means the form currently fills a working area, so this branch
                // restores the position and size saved by the other branch and flips the flag
                // back.
                if (isCompactMode == true)
                {
                    this.Left = savedPosition.X;
                    this.Top = savedPosition.Y;
                    this.Width = savedSize.Width;
                    this.Height = savedSize.Height;
                    isCompactMode = false;

                    // The button images go back to the set used while the form is at its saved
                    // size.
                    cancelButton.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
                    cancelButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
                    cancelButton.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;

                }
                else
                {

                    //최대화 시키기전 위치와 갭 기억
                    savedPosition = new Point(this.Left, this.Top);
                    // Position and size must be captured before the form is moved, since they are
                    // exactly what the restore branch puts back.
                    savedSize = new Size(this.Width, this.Height);

                    // If the cursor fell in no screen span, nowScreenIndex is still -1 here; the
                    // indexing throws and the catch below reports it.
                    this.Left = Screen.AllScreens[nowScreenIndex].WorkingArea.Left;
                    this.Top = Screen.AllScreens[nowScreenIndex].WorkingArea.Top;
                    // Width and height come from calcSize at the same index, so the form covers
                    // the working area of the screen under the cursor, which leaves out taskbars
                    // and docked bars.
                    this.Width = calcSize[nowScreenIndex].Width;
                    this.Height = calcSize[nowScreenIndex].Height;

                    cancelButton.Appearance.Image = ImageResources.top_main_window_btn_min_icon_normal;
                    cancelButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_min_icon_over;
                    cancelButton.AppearancePressed.Image = ImageResources.top_main_window_btn_min_icon_select;
                    isCompactMode = true;
                }

            }
            catch (Exception error)
            {
                // Any exception during the toggle is shown only as its message, and whatever steps
                // ran before it stay applied.
                DialogResult result = MessageBox.Show(error.Message);
            }
        }



        #endregion


        #region 각종 색상표 변경

        private System.Windows.Media.Color ToWpfColor(System.Drawing.Color c)
        {
            // All four channels are copied unchanged, so alpha set in a picker carries into the
            // WPF color stored in theme.
            return System.Windows.Media.Color.FromArgb(c.A, c.R, c.G, c.B);
        }
        /// <summary>
        /// Each handler writes one theme field from its picker and then refreshes the preview with
        /// UpdateTheme.
        /// </summary>
        private void OnCanvasBackgroundChanged(object sender, EventArgs e)
        {
            theme.CanvasBackground = ToWpfColor(canvasBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnLineStrokeChanged(object sender, EventArgs e)
        {
            theme.LineStroke = ToWpfColor(lineStrokeColorEdit.Color);
            UpdateTheme();
        }
        private void OnChromeStrokeChanged(object sender, EventArgs e)
        {
            theme.ChromeStroke = ToWpfColor(chromeStrokeColorEdit.Color);
            UpdateTheme();
        }
        private void OnChromeSquareChanged(object sender, EventArgs e)
        {
            theme.ChromeSquare = ToWpfColor(chromeSquareColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryBackgroundChanged(object sender, EventArgs e)
        {
            theme.Primary.Background = ToWpfColor(primaryBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryForegroundChanged(object sender, EventArgs e)
        {
            theme.Primary.Foreground = ToWpfColor(primaryForegroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryPanelBackgroundChanged(object sender, EventArgs e)
        {
            theme.Primary.PanelBackground = ToWpfColor(primaryPanelBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryEditTextBoxBackgroundChanged(object sender, EventArgs e)
        {
            // The Edit pickers feed the EditTextBox fields of each section, not the plain
            // Background and Foreground fields.
            theme.Primary.EditTextBoxBackground = ToWpfColor(primaryEditBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryEditTextBoxForegroundChanged(object sender, EventArgs e)
        {
            theme.Primary.EditTextBoxForeground = ToWpfColor(primaryEditForegroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryPrimaryBackgroundChanged(object sender, EventArgs e)
        {
            // The Accent pickers write to PrimaryBackground and PrimaryForeground within each
            // section, e.g. primaryAccentBackgroundColorEdit sets Primary.PrimaryBackground.
            theme.Primary.PrimaryBackground = ToWpfColor(primaryAccentBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryPrimaryForegroundChanged(object sender, EventArgs e)
        {
            theme.Primary.PrimaryForeground = ToWpfColor(primaryAccentForegroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryBackgroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.Background = ToWpfColor(secondaryBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryForegroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.Foreground = ToWpfColor(secondaryForegroundColorEdit.Color);
            UpdateTheme();
        }

        private void OnSecondaryPanelBackgroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.PanelBackground = ToWpfColor(secondaryPanelBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryEditTextBoxBackgroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.EditTextBoxBackground = ToWpfColor(secondaryEditBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryEditTextBoxForegroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.EditTextBoxForeground = ToWpfColor(secondaryEditForegroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryPrimaryBackgroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.PrimaryBackground = ToWpfColor(secondaryAccentBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryPrimaryForegroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.PrimaryForeground = ToWpfColor(secondaryAccentForegroundColorEdit.Color);
            UpdateTheme();
        }
        /// <summary>
        /// Only the Secondary section has Foreign pickers in these handlers;
        /// Primary.ForeignBackground and Primary.ForeignForeground change here only through
        /// LoadThemeFromFile.
        /// </summary>
        private void OnSecondaryForeignBackgroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.ForeignBackground = ToWpfColor(secondaryForeignBackgroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryForeignForegroundChanged(object sender, EventArgs e)
        {
            theme.Secondary.ForeignForeground = ToWpfColor(secondaryForeignForegroundColorEdit.Color);
            UpdateTheme();
        }
        private void OnPrimaryBorderLineChanged(object sender, EventArgs e)
        {
            theme.Primary.BorderLine = ToWpfColor(primaryBorderColorEdit.Color);
            UpdateTheme();
        }
        private void OnSecondaryBorderLineChanged(object sender, EventArgs e)
        {
            theme.Secondary.BorderLine = ToWpfColor(secondaryBorderColorEdit.Color);
            UpdateTheme();
        }


        #endregion


        #region 테마 파일


        private void ResetTheme(object sender, EventArgs e)
        {
            // A new Theme drops every loaded or edited color; InitValues runs before UpdateTheme
            // so both work from the fresh instance.
            theme = new Theme();
            InitValues();
            UpdateTheme();
            // Clearing themeFile and showing the custom label cuts the editor off from any file it
            // was showing.
            themeFile = null;
            pathLabel.Text = "사용자 지정";
            themeFile = null;
        }
        internal void LoadThemeByName(string themename)
        {
            try
            {
                // The name goes between the fixed "cst" prefix and the ".cst" extension; e.g.
                // "Dark" gives StartupPath\Theme\cstDark.cst, the same pattern the open dialog
                // filters on.
                string path = String.Format(Application.StartupPath + @"\Theme\cst{0}.cst", themename);
                themeFile = new FileInfo(path);
                // The label is set before loading, so it shows the file name even when the load
                // fails.
                pathLabel.Text = themeFile.Name;
                // Failures are swallowed with no message, and unlike OnOpenThemeClick no
                // UpdateTheme call follows the load here.
                LoadThemeFromFile(path);
            }
            catch (Exception)
            {

            }
        }
        private void OnOpenThemeClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.InitialDirectory = Application.StartupPath + @"\Theme";

                //파일명을 [cst~.cst] 만으로 하니까 이렇게 고치자.
                openFileDialog1.Filter = "색섹럼 테마 파일(*.cst)|cst*.cst";
                // The dialog result goes unchecked; the empty FileName test below is what skips
                // loading when no file was chosen.
                DialogResult result = openFileDialog1.ShowDialog();

                if (openFileDialog1.FileName != "")
                {
                    // themeFile and the label name the chosen file before parsing, and they keep
                    // that name even if the parse fails, because LoadThemeFromFile swallows its
                    // own errors.
                    themeFile = new FileInfo(openFileDialog1.FileName);
                    pathLabel.Text = themeFile.Name;
                    LoadThemeFromFile(openFileDialog1.FileName);
                    // UpdateTheme runs after the load so the preview reflects whatever fields the
                    // file managed to set.
                    UpdateTheme();
                }
            }
            catch (Exception ex)
            {
                // Only errors from the dialog or FileInfo reach this box; parse errors never get
                // here.
                DialogResult result = MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// 파일 색상코드 변환
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private string ColorToString(System.Windows.Media.Color color)
        {
            // Turns a WPF color into text through a ColorConverter instance and returns the
            // converter's string.
            ColorConverter c = new ColorConverter();
            return c.ConvertToString(color);

        }

        //파일적용
        private void LoadThemeFromFile(string path) // [cst~.cst]
        {
            try
            {
                // Keys map to raw value text; a key that appears on several lines keeps the value
                // from the last one.
                Hashtable h = new Hashtable();

                foreach (string line in File.ReadAllLines(path))
                {
                    // Splitting on every '=' makes the text before the first '=' the key and the
                    // text up to any second '=' the value; a line with no '=', blank lines
                    // included, throws at l[1], and the outer catch ends the load before any theme
                    // field changes.
                    string[] l = line.Split(new char[] { '=' }); //등호부터 파서팅
                    h[l[0]] = l[1];
                }


                // Required keys start here: a missing key gives null from the Hashtable and
                // ToString throws, so the outer catch leaves fields already set in this run
                // changed and the rest as they were, and InitValues is skipped; values go through
                // the WPF ColorConverter, which accepts forms like "#FF336699" or color names.
                theme.CanvasBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["CanvasBackground"].ToString());

                theme.LineStroke = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["LineStroke"].ToString());

                theme.ChromeStroke = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["ChromeStroke"].ToString());

                theme.ChromeSquare = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["ChromeSquare"].ToString());
                // The memo colors are optional: a missing or unparsable key keeps the previous
                // value, and if MemoBackground fails then MemoForeground is not tried.
                try
                {
                    theme.MemoBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["MemoBackground"].ToString());
                    theme.MemoForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["MemoForeground"].ToString());
                }
                catch { }
                // GroupboxBackground and ArrowLineColior are optional too, each in its own try so
                // that a failure in one does not skip the other.
                try
                {
                    theme.GroupboxBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["GroupboxBackground"].ToString());
                }
                catch (Exception)
                {

                }
                try
                {
                    theme.ArrowLineColior = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["ArrowLineColior"].ToString());
                }
                catch { }


                // From here on every Primary and Secondary key is required, under the same
                // partial-update rule as the canvas keys.
                theme.Primary.PanelBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.PanelBackground"].ToString());

                theme.Primary.BorderLine = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.BorderLine"].ToString());

                theme.Primary.Background = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.Background"].ToString());

                theme.Primary.Foreground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.Foreground"].ToString());

                theme.Primary.EditTextBoxBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.EditTextBoxBackground"].ToString());

                theme.Primary.EditTextBoxForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.EditTextBoxForeground"].ToString());

                theme.Primary.PrimaryBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.PrimaryBackground"].ToString());

                theme.Primary.PrimaryForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.PrimaryForeground"].ToString());

                theme.Primary.ForeignBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.ForeignBackground"].ToString());

                theme.Primary.ForeignForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Primary.ForeignForeground"].ToString());


                theme.Secondary.PanelBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.PanelBackground"].ToString());

                theme.Secondary.BorderLine = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.BorderLine"].ToString());

                theme.Secondary.Background = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.Background"].ToString());

                theme.Secondary.Foreground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.Foreground"].ToString());

                theme.Secondary.EditTextBoxBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.EditTextBoxBackground"].ToString());

                theme.Secondary.EditTextBoxForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.EditTextBoxForeground"].ToString());

                theme.Secondary.PrimaryBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.PrimaryBackground"].ToString());

                theme.Secondary.PrimaryForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.PrimaryForeground"].ToString());

                theme.Secondary.ForeignBackground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.ForeignBackground"].ToString());

                theme.Secondary.ForeignForeground = (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(h["Secondary.ForeignForeground"].ToString());

                // InitValues is reached only after every required key has parsed.
                InitValues();
            }
            catch (Exception) { }

        }

        #endregion
    }
}
