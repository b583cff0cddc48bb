/*
 * A clickable two-line entry that shows a recent file's name in bold above its full path. It needs
 * SetProjectStartForm and SetRecentlyFile before it is clicked. A click anywhere on it hands the
 * stored path to the start dialog's OpenRecentFile.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using YellowLib;

namespace SpeedERD
{
    // One entry of the start dialog's recent-files list; a click opens the file.
    public class ucRecentlyFile : UserControl
    {
        private frmProjectStart projectStartForm;
        private RecentlyFile recentlyFile;
        private LabelControl nameLabel = new LabelControl();
        private LabelControl pathLabel = new LabelControl();

        public ucRecentlyFile()
        {
            Height = 40;
            nameLabel.Dock = DockStyle.Top;
            nameLabel.Appearance.Font = new Font(Font, FontStyle.Bold);
            pathLabel.Dock = DockStyle.Top;
            // Both labels dock to the top; adding the path first puts the name label above it.
            Controls.Add(pathLabel);
            Controls.Add(nameLabel);
            // The labels cover the control and take their own clicks, so each one is wired to the
            // same handler.
            Click += OnClick;
            nameLabel.Click += OnClick;
            pathLabel.Click += OnClick;
        }

        /// <summary>
        /// Returns null until SetRecentlyFile has run.
        /// </summary>
        internal string FullPath => recentlyFile?.FullPath;

        internal void SetProjectStartForm(frmProjectStart form) => projectStartForm = form;

        internal void SetRecentlyFile(RecentlyFile file)
        {
            recentlyFile = file;
            nameLabel.Text = file.FileName;
            pathLabel.Text = file.FullPath;
        }

        private void OnClick(object sender, EventArgs e) => projectStartForm.OpenRecentFile(recentlyFile.FullPath);
    }
}
