using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SpeedERD
{
    // First menu strip of a project tab: the start dialog (open / new), the design strip, save as, DDL script, create the database directly, preferences.
    public class ucMenu_File : UserControl
    {
        private ucProject project;

        public ucMenu_File()
        {
            BackColor = Color.FromArgb(40, 48, 55);
            AddButton("Preferences", (s, e) => project.ShowPreferences());
            AddButton("Create database", (s, e) => project.GenerateDDL(true));
            AddButton("DDL script", (s, e) => project.GenerateDDL(false));
            AddButton("Save as", (s, e) => project.SaveProjectAs());
            AddButton("Design", (s, e) => project.setMenu("menu_Design"));
            AddButton("Open / New", (s, e) => project.NotifyMainForm(true));
        }

        private void AddButton(string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = text;
            button.Dock = DockStyle.Left;
            button.Width = 110;
            button.Click += click;
            Controls.Add(button);
        }

        internal void SetProject(ucProject p) => project = p;
    }
}
