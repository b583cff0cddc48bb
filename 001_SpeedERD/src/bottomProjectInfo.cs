/*
 * Tab in the main window's bottom bar for one ucProject. Its label shows the project name and an
 * unsaved mark; clicking the label asks the main form to switch to the project, and x asks it to
 * close the project. SetProject and then SetMainForm or InitializeFromMain must run before any
 * click or refresh, since the handlers and getProjectName dereference both mainForm and _parent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // A project tab in the main window's bottom bar: click switches to the project, x closes it.
    public class bottomProjectInfo : UserControl
    {
        private static readonly Color normalColor = Color.FromArgb(47, 54, 61);
        private static readonly Color selectedColor = Color.FromArgb(255, 205, 0);
        private frmRelatiQMain mainForm;
        private LabelControl nameLabel = new LabelControl();
        private SimpleButton closeButton = new SimpleButton();
        private Timer closeButtonTimer = new Timer();
        private bool selected;

        internal ucProject _parent { get; private set; }
        internal string ProjectID { get; private set; } = string.Empty;
        internal string FullFileName => _parent == null ? string.Empty : _parent.FileName;

        public bottomProjectInfo()
        {
            Height = 35;
            BackColor = normalColor;
            closeButton.Text = "x";
            closeButton.Dock = DockStyle.Right;
            closeButton.Width = 24;
            closeButton.Visible = false;
            closeButton.Click += (s, e) => mainForm.CloseProject(this, _parent);
            nameLabel.Dock = DockStyle.Fill;
            nameLabel.ForeColor = Color.White;
            nameLabel.Cursor = Cursors.Hand;
            nameLabel.Click += (s, e) => mainForm.SwitchProject(this, _parent);
            Controls.Add(nameLabel);
            Controls.Add(closeButton);
            closeButtonTimer.Interval = 200;
            // Polls every 200 ms instead of using mouse events, so the button also shows while the
            // cursor is over the child label or the button itself. The timer does nothing until
            // CloseBtn_Visible_Timer starts it.
            closeButtonTimer.Tick += (s, e) => closeButton.Visible = selected || ClientRectangle.Contains(PointToClient(Cursor.Position));
        }

        internal void SetProject(ref ucProject project)
        {
            _parent = project;
            // ProjectID takes the project control's Name at this call and is not updated
            // afterwards.
            ProjectID = project.Name;
        }

        // A new project's tab gets its close button the way an opened file's tab does.
        internal void SetMainForm(frmRelatiQMain form)
        {
            mainForm = form;
            CloseBtn_Visible_Timer();
        }

        internal void InitializeFromMain(frmRelatiQMain form)
        {
            mainForm = form;
            // Unlike SetMainForm, this fills the label text but does not start the close-button
            // timer.
            refreshBucket();
        }

        // Project name, else the file's name, else an unnamed project's number; "*" marks unsaved changes.
        internal string getProjectName()
        {
            if (_parent.Project.ProjectName != "") return _parent.Project.ProjectName;
            if (_parent.FileName != "") return Path.GetFileNameWithoutExtension(_parent.FileName);
            // NoNameCount is read from the main form on every refresh, not stored in the tab.
            return "NoName" + mainForm.NoNameCount;
        }

        internal void SetVersionLabel() => refreshBucket();

        /// <summary>
        /// For example, a project named Shop with unsaved changes shows "Shop *".
        /// </summary>
        internal void refreshBucket() => nameLabel.Text = getProjectName() + (_parent.isModified() ? " *" : "");

        internal void CloseBtn_Visible_Timer() => closeButtonTimer.Start();

        internal void selectBucket()
        {
            selected = true;
            BackColor = selectedColor;
            nameLabel.ForeColor = Color.Black;
        }

        internal void unSelectBucket()
        {
            selected = false;
            BackColor = normalColor;
            nameLabel.ForeColor = Color.White;
        }

        internal void SetDefaultProjectButtonStyle() => unSelectBucket();

        // Selects this tab and unselects its siblings.
        internal void Set_Active()
        {
            // Only sibling bottomProjectInfo controls are reset; the as-cast skips any other
            // controls in the same parent.
            if (Parent != null)
                foreach (Control c in Parent.Controls)
                    (c as bottomProjectInfo)?.unSelectBucket();
            selectBucket();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is a component, not a child control, so it is disposed here explicitly.
            if (disposing) closeButtonTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
