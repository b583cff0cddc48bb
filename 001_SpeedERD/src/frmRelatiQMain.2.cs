/*
 * Handles the main form's global hotkeys, opening project files into new tabs, persisting the
 * recent-file list, and custom window chrome: title-bar dragging, edge and corner resizing, and
 * minimize, maximize and close. OpenFile first looks for a bottom-strip button that already holds
 * the path. Otherwise it stores the path in pendingProjectName and starts a thread whose
 * CreateProjectTab marshals back to the UI thread to build the project view and its bottom button.
 * Each resize handle uses three handlers: MouseDown sets a flag and records lastMouseLocation,
 * MouseMove applies the offset while the flag is set, and MouseUp clears the flag. Most methods
 * act on activeProject2, which must be set before they run.
 */
using App.Images;
using DevExpress.XtraEditors;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using YellowLib;
using YellowUI;
using Newtonsoft.Json;

namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Receives each key reported by KeyboardHook. Either Ctrl key sets isCtrlDown, and this
        /// method does not clear it. Escape refreshes the edit menu, and S saves while isCtrlDown
        /// is set. After the switch, every key is passed to activeProject2.DeleteHotKey, except
        /// when a save dialog is cancelled.
        /// </summary>
        private void OnKeyPressed(KeyboardHook.VKeys e)
        {
            SpeedCsl.WriteLine("KeyDown ->" + e.ToString());

            switch (e)
            {
                case KeyboardHook.VKeys.LCONTROL:
                    {
                        isCtrlDown = true;
                        break;
                    }
                case KeyboardHook.VKeys.RCONTROL:
                    {
                        isCtrlDown = true;
                        break;
                    }

                case KeyboardHook.VKeys.ESCAPE:
                    {
                        activeProject2.RefreshEditMenu();
                        break;
                    }
                case KeyboardHook.VKeys.VK_S:
                    {
                        if (isCtrlDown)
                        {
                            // An empty FileName means the project has no path yet, so a Save
                            // dialog asks for one. Its filter comes from text table entry 2135.
                            if (activeProject2.FileName == "")
                            {
                                var dialog = new SaveFileDialog();
                                dialog.Filter = MsgBoxCSL.TextWindow[2135];
                                var result = dialog.ShowDialog();

                                // The dialog result is not checked. A cancelled dialog leaves
                                // FileName empty, and returning here skips both the save and the
                                // DeleteHotKey call at the end.
                                if (dialog.FileName == "")
                                {
                                    return;
                                }
                                activeProject2.SaveProject(dialog.FileName);
                            }
                            else
                            {
                                activeProject2.SaveProject(activeProject2.FileName);
                            }
                        }
                        break;
                    }
            }

            SpeedCsl.WriteLine(e.ToString());
            activeProject2.DeleteHotKey(e);
        }

        /// <summary>
        /// Opening a path that is already open switches to its tab instead of loading it again.
        /// Every button whose path differs triggers DeActiveAllProject on its parent, and a
        /// matching button triggers SwitchProject, in the order the buttons appear in
        /// bottomPanel2.Controls.
        /// </summary>
        internal void OpenFile(string FullFileName)
        {
            SuspendLayout();
            try
            {
                bool f = false;
                foreach (bottomProjectInfo mgm in bottomPanel2.Controls)
                {
                    if (mgm.FullFileName == FullFileName)
                    {
                        f = true;
                        SwitchProject(mgm, mgm._parent);
                    }
                    else
                        mgm._parent.DeActiveAllProject();
                }
                if (f)
                {
                    // The early return skips the ResumeLayout at the end, so layout must be
                    // resumed here.
                    ResumeLayout();
                    return;
                }

                // pendingProjectName is the only hand-off to CreateProjectTab, which reads it
                // later on the UI thread. It holds one path at a time.
                pendingProjectName = FullFileName;
                AddRecentFile(FullFileName);

                // CreateProjectTab immediately invokes itself onto the UI thread, so this worker
                // thread mostly waits there. Any exception in this block is swallowed, and
                // ResumeLayout still runs.
                backgroundThread = new Thread(CreateProjectTab);
                backgroundThread.SetApartmentState(ApartmentState.MTA);
                backgroundThread.Start();
            }
            catch
            {
            }
            ResumeLayout();
        }


        private delegate void AddProjectCallback();

        /// <summary>
        /// When it runs on the worker thread, InvokeRequired is true, so it re-invokes itself
        /// synchronously on the UI thread and returns; all control work below happens on the UI
        /// thread. It creates the project view, loads the file, makes the view the only visible one
        /// and the active one, then rebuilds the bottom strip with a new button for it.
        /// </summary>
        private void CreateProjectTab()
        {
            if (this.InvokeRequired)
            {
                AddProjectCallback d = new AddProjectCallback(CreateProjectTab);
                object o = this.Invoke(d);
                return;
            }

            string sPath = pendingProjectName;

            ucProject ucProject = new ucProject();
            // Adding the current tick count gives each opened view its own control name, even when
            // the same file is opened twice.
            ucProject.Name = "ucProject_" + DateTime.Now.Ticks.ToString();
            ucProject.FileName = sPath;
            ucProject.InitializeFromMain(this);

            // This copies the setting from the project that is still active. It must come before
            // activeProject2 is replaced below.
            ucProject.Set_AloneExeSetting(activeProject2.Get_AloneExeSetting());
            // A file that doesn't decrypt or parse is reported here; thrown, it would end the worker thread and the program.
            try { ucProject.LoadProjectFile(sPath); }
            catch (Exception ex) { MessageBox.Show(ex.Message); return; }
            projectViews.Add(ucProject);

            contentPanel.Controls.Add(ucProject);

            ShowOnlyProjectView(ucProject);

            // The old active project is deactivated before the field is pointed at the new view.
            activeProject2.DeActiveAllProject();

            activeProject2 = ucProject;

            ucProject.Dock = DockStyle.Fill;



            bottomProjectInfo btnProjectInfo = new bottomProjectInfo();
            btnProjectInfo.SetProject(ref ucProject);
            btnProjectInfo.InitializeFromMain(this);

            bottomProjects.Add(btnProjectInfo);

            // The strip is cleared and refilled from the list in reverse, then the list is
            // reversed back. For example, [A,B,C] is added as C,B,A and the list stays [A,B,C].
            // The order of adding decides where each Left-docked, 150-pixel button lands.
            bottomPanel2.Controls.Clear();
            bottomProjects.Reverse();
            foreach (bottomProjectInfo sub in bottomProjects)
            {
                bottomPanel2.Controls.Add(sub);
                sub.Dock = System.Windows.Forms.DockStyle.Left;
                sub.Width = 150;
                sub.CloseBtn_Visible_Timer();
            }
            bottomProjects.Reverse();

            // The new button is marked active only after every button has been re-added.
            btnProjectInfo.Set_Active();

            ucProject.AddPanelToContainer(ref bottomPanel2);

            // Sets the status bar from text table entry 2137 on the view that just became active.
            activeProject2.SetStatusBarMsg(MsgBoxCSL.TextWindow[2137]);
            activeProject2.ApplyEntityStyle();
        }

        /// <summary>
        /// Builds pendingProjectPath by formatting the recently-last-file constant with
        /// oriFullPath, then writes only that path's file name into the last-gen info file under
        /// the startup folder. Next it has every open project view load that path as a theme file.
        /// Any error, including a failed format or write, is ignored.
        /// </summary>
        internal void SaveProjectsIndex(string oriFullPath)
        {
            try
            {
                pendingProjectPath = string.Format(Application.StartupPath + MyConstant._Str_File_RecentlyLastFileV10, oriFullPath);
                FileInfo fi = new FileInfo(pendingProjectPath);
                System.IO.File.WriteAllText(Application.StartupPath + MyConstant._Str_File_LastGenFileInfoV10, fi.Name);
                fi = null;

                foreach (ucProject mgm in projectViews)
                    mgm.LoadThemeFile(pendingProjectPath);
            }
            catch { }
        }

        internal void OnProjectChanged(Project tmpPrj)
        {
        }

        /// <summary>
        /// Saves the active project; exceptions from the save are swallowed.
        /// </summary>
        private void OnSaveButtonClick(object sender, MouseEventArgs e)
        {
            SpeedCsl.WriteLine("");
            try
            {
                activeProject2.SaveProjectFile();
            }
            catch { }
        }

        /// <summary>
        /// Passes the project to the active view; reload defaults to false.
        /// </summary>
        internal void ShowProject(Project project, bool reload = false)
        {
            activeProject2.LoadProject(project, reload);
        }

        /// <summary>
        /// Sends to CGlobal.TEST_SENTCENTRAL_URL and copies the result flag into a local list,
        /// adding the message when the flag is false. Exceptions are ignored.
        /// </summary>
        private static void SendReport()
        {
            try
            {
                CResult result = CSEND.SEND(CGlobal.TEST_SENTCENTRAL_URL);

                List<string> lstStr = new List<string>();
                lstStr.Add(result.result.ToString());
                if (result.result == false)
                {
                    lstStr.Add(result.Message);
                }
            }
            catch { }
        }

        /// <summary>
        /// Records the given project and database type in fields and does nothing else.
        /// </summary>
        internal void SetCurrentProject(Project currMyPrj, DatabaseType currMyDBType)
        {
            activeProject = currMyPrj;
            databaseType = currMyDBType;
        }

        private void OnMoveMouseDown(object sender, MouseEventArgs e)
        {
            isNavigating = true;
            lastMouseLocation = e.Location;
        }

        private void OnMoveMouseMove(object sender, MouseEventArgs e)
        {
            if (isNavigating == true)
            {
                // e and lastMouseLocation are in the handle's own coordinates, and
                // lastMouseLocation is not updated during the drag. Each move adds the offset from
                // the grab point: grabbed at X=5 and moved to X=12, the width grows by 7.
                this.Width = this.Width + (e.X - lastMouseLocation.X);
                this.Update();
            }
        }
        private void OnMoveMouseUp(object sender, MouseEventArgs e)
        {
            isNavigating = false;
        }

        //--------------------------------

        private void OnResizeCornerMouseDown(object sender, MouseEventArgs e)
        {
            isSplashShown = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeCornerMouseMove(object sender, MouseEventArgs e)
        {
            if (isSplashShown == true)
            {
                // Corner drag: width and height both grow by the pointer's offset from the grab
                // point.
                this.Width = this.Width + (e.X - lastMouseLocation.X);
                this.Height = this.Height + (e.Y - lastMouseLocation.Y);
                this.Update();
            }
        }

        /// <summary>
        /// Moves an already-listed path to the end of the list. First throws when no entry has this
        /// FullPath; the catch ignores that, so a new path is simply appended. Only the first match
        /// is removed.
        /// </summary>
        internal void AddRecentFile(string fullFileName)
        {
            try
            {
                bool removed = recentFiles.Remove(recentFiles.Where(x => x.FullPath == fullFileName).First());
            }
            catch { }

            FileInfo fi = new FileInfo(fullFileName);
            RecentlyFile recentlyFile = new RecentlyFile(fi.Name, fi.FullName);
            recentFiles.Add(recentlyFile);
            SaveRecentlyFile(recentFiles);
            fi = null;
        }

        /// <summary>
        /// The given list becomes recentFiles. When called from AddRecentFile it is already the
        /// same list. The list is serialized to compact JSON, ignoring reference loops, and
        /// encrypted with CAES. The key and IV are the UTF-8 bytes of the CGlobal values. The bytes
        /// overwrite recentFilesPath.
        /// </summary>
        public void SaveRecentlyFile(List<RecentlyFile> recentlyFileList)
        {
            recentFiles = recentlyFileList;
            string json = JsonConvert.SerializeObject(recentlyFileList, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings() { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
            byte[] data = CAES.EncryptStringToBytes(json, Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY), Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV));
            // Creates the folder for recentFilesPath; this does nothing if the folder already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(recentFilesPath));
            System.IO.File.WriteAllBytes(recentFilesPath, data);
            data = null;
        }

        private void OnResizeCornerMouseUp(object sender, MouseEventArgs e)
        {
            isSplashShown = false;
        }

        //-------------

        private void OnResizeBottomMouseDown(object sender, MouseEventArgs e)
        {
            isMenuOpen = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeBottomMouseMove(object sender, MouseEventArgs e)
        {
            if (isMenuOpen == true)
            {
                // Bottom edge: only the height changes, by the vertical offset from the grab
                // point.
                this.Height = this.Height + (e.Y - lastMouseLocation.Y);
                this.Update();
            }
        }
        private void OnResizeBottomMouseUp(object sender, MouseEventArgs e)
        {
            isMenuOpen = false;
        }

        //--------------------------------

        private void OnResizeTopMouseDown(object sender, MouseEventArgs e)
        {
            isSearchVisible = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeTopMouseMove(object sender, MouseEventArgs e)
        {
            if (isSearchVisible == true)
            {
                // The top edge moves with the pointer while the bottom stays put. Dragging up 10
                // pixels gives an offset of -10, so the height grows by 10 and Top drops by 10.
                this.Height = this.Height - (e.Y - lastMouseLocation.Y);
                this.Location = new Point(this.Location.X, this.Location.Y - lastMouseLocation.Y + e.Y);
                this.Update();
            }
        }
        private void OnResizeTopMouseUp(object sender, MouseEventArgs e)
        {
            isSearchVisible = false;
        }

        //-------------

        private void OnResizeTopRightMouseDown(object sender, MouseEventArgs e)
        {
            isSyncing = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeTopRightMouseMove(object sender, MouseEventArgs e)
        {
            if (isSyncing == true)
            {
                // The right side grows like the right edge, and the top moves like the top edge,
                // keeping the bottom-left corner fixed.
                this.Width = this.Width + (e.X - lastMouseLocation.X);
                this.Height = this.Height - (e.Y - lastMouseLocation.Y);
                this.Location = new Point(this.Location.X, this.Location.Y - lastMouseLocation.Y + e.Y);
                this.Update();
            }
        }
        private void OnResizeTopRightMouseUp(object sender, MouseEventArgs e)
        {
            isSyncing = false;
        }

        //-----------------------

        private void OnResizeTopLeftMouseDown(object sender, MouseEventArgs e)
        {
            isDirty = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeTopLeftMouseMove(object sender, MouseEventArgs e)
        {
            if (isDirty == true)
            {
                // Both offsets are subtracted from the size and added to the location, so the
                // bottom-right corner stays fixed.
                this.Width = this.Width - (e.X - lastMouseLocation.X);
                this.Height = this.Height - (e.Y - lastMouseLocation.Y);
                this.Location = new Point(this.Location.X - lastMouseLocation.X + e.X, this.Location.Y - lastMouseLocation.Y + e.Y);
                this.Update();
            }
        }
        private void OnResizeTopLeftMouseUp(object sender, MouseEventArgs e)
        {
            isDirty = false;
        }

        //-----------------

        private void OnResizeLeftMouseDown(object sender, MouseEventArgs e)
        {
            isRecentLoaded = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeLeftMouseMove(object sender, MouseEventArgs e)
        {
            if (isRecentLoaded == true)
            {
                // The location moves by the horizontal offset and the width shrinks by the same
                // amount, so the right edge stays put.
                this.Location = new Point(this.Location.X - lastMouseLocation.X + e.X, this.Location.Y);
                this.Width = this.Width - (e.X - lastMouseLocation.X);
                this.Update();
            }
        }

        private void OnResizeLeftMouseUp(object sender, MouseEventArgs e)
        {
            isRecentLoaded = false;
        }

        //----------------------------


        private void OnTitleBarMouseDown(object sender, MouseEventArgs e)
        {
            // The title bar uses Cursor.Position, in screen coordinates, because the form moves
            // under the cursor and local coordinates would shift. panelWidth and panelHeight are
            // the grab point's offset from the form's top-left. splitterPosition is the starting
            // Left, and tabIndex is the distance from the grab point to the right edge.
            isUpdateAvailable = true;
            lastMouseLocation = Cursor.Position;
            panelWidth = lastMouseLocation.X - this.Left;
            panelHeight = lastMouseLocation.Y - this.Top;
            splitterPosition = this.Left;
            tabIndex = this.Width - panelWidth;
            SpeedCsl.WriteLine("MouseDown  FormPosX " + panelWidth.ToString());
        }

        private void OnTitleBarMouseMove(object sender, MouseEventArgs e)
        {
            if (isUpdateAvailable == true)
            {
                selectedIndex = Cursor.Position.X - lastMouseLocation.X;

                // The form is set to the Normal window state before each move.
                this.WindowState = FormWindowState.Normal;
                // X is the starting Left plus the cursor's screen delta; Y keeps the grab offset below the top.
                this.Location = new Point(splitterPosition + selectedIndex, Cursor.Position.Y - panelHeight);
                this.Update();
            }
        }

        private void ClearTitleBarDrag()
        {
            isUpdateAvailable = false;
        }

        private void OnTitleBarMouseEnter(object sender, MouseEventArgs e)
        {

        }

        private void OnTitleBarMouseLeave(object sender, MouseEventArgs e)
        {

        }

        private void OnTitleBarMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the title bar sets isAutoOpenEnabled and ends the drag; ClearTitleBarDrag
            // clears the same flag again.
            isAutoOpenEnabled = true;
            isUpdateAvailable = false;
            ClearTitleBarDrag();
        }

        private void OnResizeBottomLeftMouseDown(object sender, MouseEventArgs e)
        {
            isResizing = true;
            lastMouseLocation = e.Location;
        }

        private void OnResizeBottomLeftMouseMove(object sender, MouseEventArgs e)
        {
            if (isResizing == true)
            {
                this.Width = this.Width - (e.X - lastMouseLocation.X);
                // Subtracting (last.Y - e.Y) equals adding e.Y - last.Y, so the height follows the
                // pointer down while the left edge follows it sideways. The top edge stays put.
                this.Height = this.Height - (lastMouseLocation.Y - e.Y);
                this.Location = new Point(this.Location.X - lastMouseLocation.X + e.X, this.Location.Y);
                this.Update();
            }
        }

        private void OnResizeBottomLeftMouseUp(object sender, MouseEventArgs e)
        {
            isResizing = false;
        }

        private void OnMinimizeClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Closes the form and then ends the message loop on this thread.
        /// </summary>
        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
            Application.ExitThread();
        }



        /// <summary>
        /// Toggles between a custom maximized size and the saved bounds, using isFormInitialized as
        /// the "maximized" flag. It measures every screen's working area, picks the screen under
        /// the cursor, fills that screen, and swaps the button icons.
        /// </summary>
        private void OnMaximizeClick(object sender, EventArgs e)
        {
            List<Size> maximizeSize = new List<Size>();
            List<int> maximizeSize_X = new List<int>();
            int getMax = -1;
            int getMin = -1;

            screenAreas.Clear();
            foreach (Screen scrn in Screen.AllScreens)
            {
                maximizeSize.Add(new Size(scrn.WorkingArea.Width, scrn.WorkingArea.Height));

                // Running total: each entry is the previous entry plus this screen's Left plus its
                // width. With two 1920-wide screens at Left 0 and 1920, the entries are 1920 and
                // 5760.
                int maxWidth = 0;
                if (getMax >= 0)
                    maxWidth = maximizeSize_X[getMax] + scrn.WorkingArea.Left;
                getMax += 1;
                maximizeSize_X.Add(maxWidth + scrn.WorkingArea.Width);


                screenArea sa;
                sa.start = scrn.WorkingArea.Left;
                sa.end = scrn.WorkingArea.Left + scrn.WorkingArea.Width;
                screenAreas.Add(sa);

            }

            this.ShowInTaskbar = true;

            int i = 0;
            for (i = 0; i < screenAreas.Count; i++)
            {
                // Both span ends are inclusive and later matches overwrite earlier ones. With
                // spans 0–1920 and 1920–3840, a cursor at X=1920 selects screen 1.
                if (System.Windows.Forms.Cursor.Position.X >= screenAreas[i].start && System.Windows.Forms.Cursor.Position.X <= screenAreas[i].end)
                {
                    getMin = i;
                }
            }
            // When already maximized, this restores the bounds saved below, puts back the normal
            // icons and clears the flag.
            if (isFormInitialized)
            {
                this.Left = formLocation.X;
                this.Top = formLocation.Y;
                this.Width = formSize.Width;
                this.Height = formSize.Height;
                isFormInitialized = false;

                openProjectButton.Appearance.Image = ImageResources.top_main_window_btn_icon_normal;
                openProjectButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_icon_over;
                openProjectButton.AppearancePressed.Image = ImageResources.top_main_window_btn_icon_select;
                return;
            }

            // The current bounds are saved before resizing, so the next click can restore them.
            formLocation = new Point(this.Left, this.Top);
            formSize = new Size(this.Width, this.Height);

            // Using WorkingArea rather than Bounds fills the chosen screen without covering its
            // taskbar area.
            this.Left = Screen.AllScreens[getMin].WorkingArea.Left;
            this.Top = Screen.AllScreens[getMin].WorkingArea.Top;
            this.Width = maximizeSize[getMin].Width;
            this.Height = maximizeSize[getMin].Height;

            openProjectButton.Appearance.Image = ImageResources.top_main_window_btn_min_icon_normal;
            openProjectButton.AppearanceHovered.Image = ImageResources.top_main_window_btn_min_icon_over;
            openProjectButton.AppearancePressed.Image = ImageResources.top_main_window_btn_min_icon_select;

            isFormInitialized = true;
        }

        /// <summary>
        /// Selecting the Home tab resets all four tab buttons, then highlights Home. It clears the
        /// status text on every view, including the active one, resets defaultStatusText, refreshes
        /// the zoom value and switches the menu to "menu_File".
        /// </summary>
        private void OnProjectTabClick(object sender, EventArgs e)
        {
            ResetButtonStyles();

            HomeButton.Appearance.Image = ImageResources.top_main_btn_25x72_bg_line_select;
            HomeButton.ForeColor = highlightColor;

            foreach (ucProject ss in projectViews)
                ss.SetStatusBarMsg("");

            activeProject2.SetStatusBarMsg("");

            defaultStatusText = "";

            activeProject2.SetCMB_Zoom_value();
            activeProject2.setMenu("menu_File");
        }

        /// <summary>
        /// Removes every image state and resets the text color on the four tab buttons, so only the
        /// tab chosen afterwards looks selected.
        /// </summary>
        private void ResetButtonStyles()
        {
            foreach (SimpleButton btn in new SimpleButton[] { HomeButton, ProjectButton, ReportButton, AboutButton })
            {
                btn.Appearance.Image = null;
                btn.AppearanceHovered.Image = null;
                btn.AppearancePressed.Image = null;
                btn.ImageOptions.Image = null;
                btn.ForeColor = normalTabColor;
            }
        }

    }
}
