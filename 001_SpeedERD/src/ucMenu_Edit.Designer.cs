using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using YellowLib;

namespace SpeedERD
{
    public partial class ucMenu_Edit : UserControl
    {
        private void EditDataTypes(object e, EventArgs h)
        {
            ProcessPendingEvents();
            if (project._dataTypes.Count <= 0)
            {
                switch (project._databaseType)
                {
                    case DatabaseType.Oracle8:
                        project._dataTypes = DataTypeList.Oracle8DataTypes();
                        break;
                    case DatabaseType.Oracle9i10g11g:
                        project._dataTypes = DataTypeList.Oracle9i10g11gDataTypes();
                        break;
                    case DatabaseType.MSSQLServer:
                        project._dataTypes = DataTypeList.GetMSSQLDataTypes();
                        break;
                    case DatabaseType.MySQL:
                        project._dataTypes = DataTypeList.GetMySQLDataTypes();
                        break;
                }
            }
            dataTypesForm.SetProject(project);
            dataTypesForm.SetDbType(projectDetails.type);
            dataTypesForm.ShowDialog();
            selectedDataTypes = dataTypesForm.usefulList;
            UpdateDataTypeCombo();
        }

        private void SelectDataType(object e, EventArgs h)
        { // Button SearchType Changed
            ProcessPendingEvents();
            try
            {
                string[] comboStr = dataTypeCombo.Text.Split(':');
                var temp = from p in selectedDataTypes where p.dataType == comboStr[0] select p;
                var temp2 = temp.First();
                project.ApplyDataType(temp2);
                dataTypeCombo.SelectedIndex = 0;
                project.AddHistoryEntry();
            }
            catch { }
        }

        private void ExportProject(object e, EventArgs h)
        {
            ProcessPendingEvents();
            SaveFileDialog sv = new SaveFileDialog();
            sv.Filter = rm("38489");
            DialogResult dr = sv.ShowDialog();
            if (sv.FileName == "")
            {
                return;
            }
            project.SaveImage(sv.FileName);
        }
        private void AlignLeft(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.LEFT);
        }

        private void AlignRight(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.RIGHT);
        }
        private void AlignTop(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.TOP);
        }
        private void AlignBottom(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.BOTTOM);
        }
        private void AlignCenterHorizontal(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.VERTICAL);
        }
        private void AlignCenterVertical(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AlignObjects(YellowLib.objectAlignType.HORIZONTAL);
        }
        private void ResetDrawing(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.EnterRefLineModeType1();
        }
        private void ApplyScale(object e, EventArgs h)
        {
            ProcessPendingEvents();
            try
            {
                project.SetZoom(Double.Parse(scaleCombo.Text, System.Globalization.CultureInfo.InvariantCulture));
                project.FocusCanvas();
            }
            catch
            {
                scaleCombo.Text = rm("9693");
            }
        }

        private void AddEntity(object e, EventArgs h)
        {
            ProcessPendingEvents();
            if (project.MainForm.rSkinType != SkinType.FULL_VERSION)
            {// Lite 버전일 경우
                if (project.Canvas.GetEntityCount() >= 6)
                {
                    MessageBox.Show(rm("38386"));
                    return;
                }
            }
            project.EnableEditMode();
        }

        private void EditProjectInfo(object e, EventArgs h)
        {
            ProcessPendingEvents();
            frmProjectInfo info = new frmProjectInfo();
            info.SetProjectInfo(ref projectDetails);
            DialogResult dr = info.ShowDialog();
            project.UpdateProjectInfo(projectDetails);
        }

        private void ResetView(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.FitHeightToAll();
        }

        internal void OnDatabaseTypeChanged(DatabaseType databaseType)
        {
            if (databaseType == DatabaseType.PostgreSQL)
            {
                SetButtonState(false);
            }
            else
            {
                SetButtonState(true);
            }
        }
        private void SuppressDeleteKey(object e, KeyEventArgs h)
        {

            if (h.KeyCode == Keys.Delete)
            {
                h.Handled = true;
            }
        }

        internal void RefreshState()
        {
            TryRefresh();
        }

        private void ResetScaleCombo(object sender, EventArgs e)
        {
            ProcessPendingEvents();
            scaleCombo.EditValue = 1;
        }
        private void RaiseObjectAdd(object sender, EventArgs e)
        {
            ProcessPendingEvents();
            objectAddEventHandler handler = objectAddHandler;
            if (handler != null)
            {
                handler(sender, e, SpeedObjType.ERD_COMMENT);
            }

        }
        private void ShowLanguageSelect(object sender, EventArgs e)
        {
            FrmLanguageSelect lsel = new FrmLanguageSelect();
            lsel.Init(this);
            lsel.ShowDialog();
        }

        private void ReloadProject(object e, EventArgs h)
        {
            ProcessPendingEvents();
            project.AddCommentLine();
        }
        private void ToggleSpaceHold(object e, EventArgs h)
        {
            if (spaceHoldActive)
            {	// Focus 를 얻을 시
                spaceHoldActive = false;
                holdTimer.Stop();                                     // loop 중지
                project.Canvas.SetKeyDownFromOther(YellowLib.KeyboardHook.VKeys.Escape);       // 스페이스바를 누르지 못하게끔..
            }
            else
            {	// Focus 를 잃을때
                spaceHoldActive = true;
                holdTimer.Start();                                    // loop 시작
                project.HandleSpaceDown();                                                  // 툴바의 선택이 Pan 일경우 기본 툴바로 강제 변경.
            }
        }
        private void ClearSelection(object e, EventArgs h)
        {
            project.EnterRefLineModeType2();
        }

        // This event checks whether the mouse is inside or outside the Pannel 
        // Dispatche MouseEntered or MouseLeft
        private void PollMouseState(object sender, EventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine(rm("38512"));
            YellowLib.SpeedCsl.WriteLine(string.Format(rm("38553"), ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Width, ClientRectangle.Height));
            YellowLib.SpeedCsl.WriteLine(string.Format(rm("38626"), PointToClient(Cursor.Position).X, PointToClient(Cursor.Position).Y));

            bool inside = ClientRectangle.Contains(PointToClient(Cursor.Position));
            if (inside && !mouseInside)
            {
                YellowLib.SpeedCsl.WriteLine(rm("38713"));
                if (project.Canvas.IsSpaceKeyDown == true)
                {
                    project.Canvas.SetKeyDownFromOther(YellowLib.KeyboardHook.VKeys.Escape);
                }
                mouseInside = true;
                OnMouseEntered(EventArgs.Empty);
            }
            else if (!inside && mouseInside)
            {
                YellowLib.SpeedCsl.WriteLine(rm("38738"));
                if (spaceHoldActive)
                {
                    project.HandleSpaceDown();
                }
                mouseInside = false;
                OnMouseLeft(EventArgs.Empty);
            }
        }
        // called from PollMouseState
        protected virtual void OnMouseEntered(EventArgs e)
        {
            EventHandler handler = mouseEnteredHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        // called from PollMouseState
        protected virtual void OnMouseLeft(EventArgs e)
        {
            EventHandler handler = mouseLeftHandler;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        public event EventHandler MouseEntered
        {
            add
            {
                EventHandler h;
                EventHandler current = mouseEnteredHandler;
                do
                {
                    h = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(h, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mouseEnteredHandler, combined, h);
                }
                while (current != h);
            }
            remove
            {
                EventHandler h;
                EventHandler current = mouseEnteredHandler;
                do
                {
                    h = current;
                    EventHandler combined = (EventHandler)Delegate.Remove(h, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mouseEnteredHandler, combined, h);
                }
                while (current != h);
            }
        }
        public event EventHandler MouseLeft
        {
            add
            {
                EventHandler h;
                EventHandler current = mouseLeftHandler;
                do
                {
                    h = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(h, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mouseLeftHandler, combined, h);
                }
                while (current != h);
            }
            remove
            {
                EventHandler h;
                EventHandler current = mouseLeftHandler;
                do
                {
                    h = current;
                    EventHandler combined = (EventHandler)Delegate.Remove(h, value);
                    current = System.Threading.Interlocked.CompareExchange(ref mouseLeftHandler, combined, h);
                }
                while (current != h);
            }
        }
        private void IgnoreEventOne(object e, EventArgs h)
        {

        }

        private void IgnoreEventTwo(object e, EventArgs h)
        {

        }

        private void ToggleAllTimeEditMode(object e, EventArgs h)
        {
            GlobalSettings.IsAllTimeEditMode = !GlobalSettings.IsAllTimeEditMode;
            if (GlobalSettings.IsAllTimeEditMode)
            {
                editModeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(rm("38765"))));
            }
            else
            {
                editModeButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(rm("38840"))));
            }
            project.CloseAllEditModes();
        }
        private void ApplyPickedColor(object e, EventArgs h)
        {
            // ColorPickEdit Color Changed
            project.SetSelectedColor(colorPicker.Color);
        }
        private void RefreshLayout(object e, EventArgs h)
        {
            project.RefreshLayout();
        }

        private void RebuildDrawing(object e, EventArgs h)
        {
            project.RebuildDrawing();
        }

        private async void LoadDataAsync(object e, EventArgs h)
        {
            try
            {
            }
            catch (Exception ee)
            {
                StatusMessage(ee.Message, Color.Maroon);
                YellowLib.SpeedCsl.WriteLine(ee.Message);
            }
        }

        private void ResetDrawingState(object e, EventArgs h)
        {
            project.ResetDrawingState();
        }

        private void SetRefLineStyleOff(object sender, EventArgs e)
        {
            GlobalSettings.RefLineDesignStyle = RefLineDesignStyle.VHV;
        }

        private void SetRefLineStyleOn(object sender, EventArgs e)
        {
            GlobalSettings.RefLineDesignStyle = RefLineDesignStyle.VHVHV;
        }

        private async void SaveAsync(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ee)
            {
                StatusMessage(ee.Message, Color.Maroon);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } //— end of Dispose(…)
    }
} // namespace SpeedERD
