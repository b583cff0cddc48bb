/*
 * Holds the edit strip's state and the helpers its click handlers share. The strip is wired to a
 * project tab through SetProject and SetProjectInfo before its buttons are used. Add buttons raise
 * SpeedObjAdded with the object kind, and the parent-line button raises RefLineAdded; both first
 * flush pending window messages. A 100 ms timer drives PollMouseState. selectedDataTypes fills the
 * data type combo, with a prompt entry always at index 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YellowLib;
using YellowUI;

namespace SpeedERD
{
    // Fields, constructor, events and the helpers the edit strip's handlers use.
    public partial class ucMenu_Edit : UserControl
    {
        private IContainer components = null;
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(ucMenu_Edit));
        private ucProject project;
        private ProjectInfo projectDetails = new ProjectInfo();
        private frmOftenUsedDataTypes dataTypesForm = new frmOftenUsedDataTypes();
        /// <summary>
        /// Source list for UpdateDataTypeCombo; each entry becomes one combo item after the prompt.
        /// </summary>
        private List<usefulDataType> selectedDataTypes = new List<usefulDataType>();
        private objectAddEventHandler objectAddHandler;
        private EventHandler mouseEnteredHandler;
        private EventHandler mouseLeftHandler;
        /// <summary>
        /// True while the space-held pan mode is on; TryRefresh reads it to decide whether to
        /// toggle.
        /// </summary>
        private bool spaceHoldActive;
        private bool mouseInside;
        /// <summary>
        /// Polls every 100 ms once started; the constructor only sets its interval and tick
        /// handler, not whether it runs.
        /// </summary>
        private Timer holdTimer = new Timer();
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private DevExpress.XtraEditors.ComboBoxEdit dataTypeCombo;
        private DevExpress.XtraEditors.LabelControl lb_EtoR;
        private DevExpress.XtraEditors.LabelControl lb_Title;
        private DevExpress.XtraEditors.ComboBoxEdit scaleCombo;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCut;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCopy;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonEttInsert;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonParentLine;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonEttChild;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAddTextBlock;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAddImage;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonStamp;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignLeft;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignTop;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignRight;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignBottom;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignWidthCenter;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonAlignHeightCenter;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonEdit;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lb_Title2;
        private DevExpress.XtraEditors.SimpleButton ButtonInfo;
        private DevExpress.XtraEditors.SimpleButton button2;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonOpenSQLDevIDE;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCreateSQL;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonPaste;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonFit;
        private System.Windows.Forms.Panel panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonColorSample2;
        private DevExpress.XtraEditors.SimpleButton btnArrow3;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonEttChildMulti2;
        private DevExpress.XtraEditors.LabelControl LbFont;
        private DevExpress.XtraEditors.LabelControl lb_FontColor;
        private DevExpress.XtraEditors.ColorPickEdit colorPicker;
        private DevExpress.XtraEditors.LabelControl LbFontSize;
        private DevExpress.XtraEditors.SimpleButton btnExpand;
        private DevExpress.XtraEditors.SimpleButton btnCodeCopy;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonColor;
        private DevExpress.XtraEditors.SimpleButton SimpleButton4;
        private DevExpress.XtraEditors.SimpleButton SimpleButton3;
        private DevExpress.XtraEditors.SimpleButton SimpleButton2;
        private DevExpress.XtraEditors.SimpleButton editModeButton;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonEttChildMulti;
        private DevExpress.XtraEditors.SimpleButton SimpleButton5;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.SimpleButton SimpleButtonCavas;

        public ucMenu_Edit()
        {
            InitializeComponent();
            holdTimer.Interval = 100;
            holdTimer.Tick += PollMouseState;
        }

        /// <summary>
        /// Subscribers are kept in objectAddHandler, so RaiseObjectAdd can invoke the delegate
        /// directly.
        /// </summary>
        public event objectAddEventHandler SpeedObjAdded
        {
            add { objectAddHandler += value; }
            remove { objectAddHandler -= value; }
        }

        public event refLineAddEventHandler RefLineAdded;

        internal void SetProject(ucProject p)
        {
            project = p;
        }

        /// <summary>
        /// The reference is stored, not copied, so later changes to the caller's ProjectInfo show
        /// through projectDetails. The title is updated before the database type is applied.
        /// </summary>
        internal void SetProjectInfo(ref ProjectInfo info)
        {
            projectDetails = info;
            lb_Title.Text = info.ProjectName;
            OnDatabaseTypeChanged(info.type);
        }

        /// <summary>
        /// Invariant culture keeps the decimal point fixed, so 1.5 shows as "1.5" on any locale and
        /// never as "1,5".
        /// </summary>
        internal void SetZoomValue(double zoom)
        {
            scaleCombo.Text = zoom.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Colour is set before text, so the new message never appears in the previous colour.
        /// </summary>
        internal void StatusMessage(string msg, Color color)
        {
            lb_Title2.ForeColor = color;
            lb_Title2.Text = msg;
        }

        /// <summary>
        /// The id must be a decimal integer string; int.Parse throws on anything else, for example
        /// "12a".
        /// </summary>
        private static string rm(string id) => App.Images.StringTable.Get(int.Parse(id));

        private void ProcessPendingEvents() => Application.DoEvents();

        // Esc leaves the held pan mode.
        private void TryRefresh()
        {
            // Toggling only when active makes this a no-op outside pan mode. Null sender and args
            // are passed because ToggleSpaceHold is called here outside any event.
            if (spaceHoldActive) ToggleSpaceHold(null, null);
        }

        /// <summary>
        /// The Edit button and the data type combo are enabled or disabled as a pair.
        /// </summary>
        private void SetButtonState(bool enabled)
        {
            SimpleButtonEdit.Enabled = enabled;
            dataTypeCombo.Enabled = enabled;
        }

        // First entry is the prompt; SelectDataType finds an entry by the text before ':'.
        private void UpdateDataTypeCombo()
        {
            // Clearing first avoids duplicate entries when this runs again. An entry with dataType
            // "INT" and finalText "INT(11)" becomes "INT:INT(11)". With an empty list only the
            // prompt remains, and index 0 reselects it.
            dataTypeCombo.Properties.Items.Clear();
            dataTypeCombo.Properties.Items.Add(CGlobal.DefaultDataTypeText);
            foreach (usefulDataType t in selectedDataTypes)
                dataTypeCombo.Properties.Items.Add(t.dataType + ":" + t.finalText);
            dataTypeCombo.SelectedIndex = 0;
        }

        private void RaiseObjectAdd(object sender, EventArgs e, SpeedObjType type)
        {
            // Lets queued messages, such as the pressed button's repaint, finish before the
            // handler starts. With no subscribers, the null check makes the click do nothing.
            ProcessPendingEvents();
            objectAddHandler?.Invoke(sender, e, type);
        }

        /// <summary>
        /// Each add button differs only in the SpeedObjType it passes.
        /// </summary>
        private void SimpleButtonEttInsert_Click(object sender, EventArgs e) => RaiseObjectAdd(sender, e, SpeedObjType.Entity);

        private void SimpleButtonAddTextBlock_Click(object sender, EventArgs e) => RaiseObjectAdd(sender, e, SpeedObjType.Memo);

        private void SimpleButtonAddImage_Click(object sender, EventArgs e) => RaiseObjectAdd(sender, e, SpeedObjType.Photo);

        private void SimpleButtonStamp_Click(object sender, EventArgs e) => RaiseObjectAdd(sender, e, SpeedObjType.Projectinformation);

        /// <summary>
        /// Like RaiseObjectAdd, this flushes pending messages before raising. With no subscribers,
        /// nothing happens.
        /// </summary>
        private void SimpleButtonParentLine_Click(object sender, EventArgs e)
        {
            ProcessPendingEvents();
            RefLineAdded?.Invoke(sender, e);
        }

        /// <summary>
        /// Requires SetProject to have run first, because project is only assigned there. Passing
        /// false asks for the script dialog rather than direct creation.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) => project.GenerateDDL(false);
    }
}
