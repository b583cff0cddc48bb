/*
 * Exercises the main window and start-up dialogs: the splash timing and the start dialog's
 * database and name handoff. It also covers the recent-files list written by the main window and
 * read by both windows, the links window's drag and hidden label, and the trial limit in the three
 * reverse wizards. MainWindow gives an unconstructed frmRelatiQMain only a recent-files path and
 * an empty list. StartForm ties a frmProjectStart to it with the same path, so a list written by
 * one is read by the other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SpeedERD;
using Xunit;
using YellowLib;

// J1, J2, J4, J33 through the main window's own code. Its constructor can't run under Mono (its ucProject field type needs
// WPF), so the tests take it unconstructed with the fields these jobs read: the recent-files path and list.
public class MainWindowJobsTests
{
    /// <summary>
    /// A null path is passed by the tests that touch no recent-files list.
    /// </summary>
    static frmRelatiQMain MainWindow(string recentPath)
    {
        var f = (frmRelatiQMain)FormatterServices.GetUninitializedObject(typeof(frmRelatiQMain));
        DialogDriver.Set(f, "recentFilesPath", recentPath);
        DialogDriver.Set(f, "recentFiles", new List<RecentlyFile>());
        return f;
    }

    static frmProjectStart StartForm(frmRelatiQMain main, string recentPath)
    {
        var start = new frmProjectStart();
        DialogDriver.Set(start, "recentFilePath", recentPath);
        DialogDriver.Call(start, "SetMainForm", main);
        return start;
    }

    /// <summary>
    /// Ordering by Top gives the entries top to bottom, the order the tests compare against.
    /// </summary>
    static string[] Listed(frmProjectStart start) =>
        DialogDriver.Get<Panel>(start, "pnlRecentFiles").Controls.OfType<ucRecentlyFile>().OrderBy(u => u.Top).Select(u => DialogDriver.Prop<string>(u, "FullPath")).ToArray();

    [Fact]
    public void J1_the_splash_closes_itself()
    {
        var watch = Stopwatch.StartNew();
        using (var splash = new frmSplash(null))
            splash.ShowDialog();
        // The splash must stay at least half a second and close by itself within ten, with no
        // input from the test.
        Assert.InRange(watch.ElapsedMilliseconds, 500, 10000);
    }

    [Fact]
    public void J2_the_chosen_database_and_name_go_to_the_main_window()
    {
        frmRelatiQMain main = MainWindow(null);
        using (frmProjectStart start = StartForm(main, null))
        {
            DialogDriver.Get<DevExpress.XtraEditors.TextEdit>(start, "txtProjectName").Text = "shop";
            // A name alone gives exactly one message and leaves DialogResult at None. Picking
            // ORACLE first lets the same click return OK.
            Assert.Single(DialogDriver.MessagesDuring(() => DialogDriver.Click(start, "btnStartProject_Click")));
            Assert.Equal(DialogResult.None, start.DialogResult);

            DialogDriver.Click(start, "imgORACLE_Click");
            DialogDriver.Click(start, "btnStartProject_Click");
            Assert.Equal(DialogResult.OK, start.DialogResult);
        }
        Assert.Equal(DatabaseType.ORACLE, main._newProjectInfo.type);
        Assert.Equal("shop", main._newProjectInfo.ProjectName);
    }

    [Fact]
    public void J4_recent_files_written_by_the_main_window_are_listed_newest_first_and_a_missing_one_is_dropped()
    {
        string dir = Path.Combine(Path.GetTempPath(), "recent" + Guid.NewGuid().ToString("N"));
        string list = Path.Combine(dir, "xml", "REcFile.speEncrypt");
        // Neither file is created, so OpenRecentFile later finds a missing file.
        string a = Path.Combine(dir, "a.speCode"), b = Path.Combine(dir, "b.speCode");
        try
        {
            frmRelatiQMain main = MainWindow(list);
            DialogDriver.Call(main, "AddRecentFile", a);
            DialogDriver.Call(main, "AddRecentFile", b);
            // Adding a again after b brings it back to the top with no duplicate, so the list
            // reads a then b.
            DialogDriver.Call(main, "AddRecentFile", a);
            using (frmProjectStart start = StartForm(main, list))
            {
                start.Show();
                DialogDriver.Call(start, "LoadRecentFiles");
                Assert.Equal(new[] { a, b }, Listed(start));
                Assert.True(DialogDriver.Get<Control>(start, "lblRefreshFiles").Visible);

                // a.speCode doesn't exist: answering Yes removes it from the list and the file.
                DialogDriver.Answering("Yes", () => DialogDriver.Call(start, "OpenRecentFile", a));
                Assert.Equal(new[] { b }, Listed(start));
            }
            // A fresh window reads the list back from disk, which shows the removal was saved and
            // not only taken off the screen.
            frmRelatiQMain next = MainWindow(list);
            DialogDriver.Call(next, "LoadRecentFiles");
            Assert.Equal(new[] { b }, DialogDriver.Get<List<RecentlyFile>>(next, "recentFiles").Select(r => r.FullPath));
        }
        finally { if (Directory.Exists(dir)) Directory.Delete(dir, true); }
    }

    [Fact]
    public void J4_clearing_the_list_deletes_it()
    {
        string list = Path.GetTempFileName();
        try
        {
            frmRelatiQMain main = MainWindow(list);
            // The path need not exist; only the list file matters here.
            DialogDriver.Call(main, "AddRecentFile", "/tmp/x.speCode");
            using (frmProjectStart start = StartForm(main, list))
            {
                start.Show();
                DialogDriver.Call(start, "LoadRecentFiles");
                Assert.Single(Listed(start));
                DialogDriver.Answering("Yes", () => DialogDriver.Click(start, "lblRefreshFiles_Click"));
                Assert.False(File.Exists(list));
                Assert.Empty(Listed(start));
                Assert.False(DialogDriver.Get<Control>(start, "lblRefreshFiles").Visible);
            }
        }
        finally { File.Delete(list); }
    }

    [Fact]
    public void J4_a_cleared_list_stays_cleared_when_the_next_file_is_opened()
    {
        string list = Path.GetTempFileName();
        try
        {
            frmRelatiQMain main = MainWindow(list);
            DialogDriver.Call(main, "AddRecentFile", "/tmp/old.speCode");
            using (frmProjectStart start = StartForm(main, list))
            {
                start.Show();
                DialogDriver.Call(start, "LoadRecentFiles");
                DialogDriver.Answering("Yes", () => DialogDriver.Click(start, "lblRefreshFiles_Click"));
            }
            // The main window still holds its list in memory. This add after the clear must not
            // bring old.speCode back, as the next window's load shows.
            DialogDriver.Call(main, "AddRecentFile", "/tmp/new.speCode");
            frmRelatiQMain next = MainWindow(list);
            DialogDriver.Call(next, "LoadRecentFiles");
            Assert.Equal(new[] { "/tmp/new.speCode" }, DialogDriver.Get<List<RecentlyFile>>(next, "recentFiles").Select(r => r.FullPath));
        }
        finally { File.Delete(list); }
    }

    [Fact]
    public void J33_the_links_window_moves_with_a_drag_on_its_panel()
    {
        using (var links = new frmLinks())
        {
            links.Show();
            var start = links.Location;
            // A press at (10,10) and a move to (15,13) shift the window by the difference: 5 right
            // and 3 down.
            DialogDriver.Call(links, "panel_MouseDown", links, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            DialogDriver.Call(links, "panel_MouseMove", links, new MouseEventArgs(MouseButtons.Left, 0, 15, 13, 0));
            Assert.Equal(new System.Drawing.Point(start.X + 5, start.Y + 3), links.Location);
        }
    }

    [Fact]
    public void J33_the_links_window_hidden_label_opens_the_reactivation_window()
    {
        frmRelatiQMain main = MainWindow(null);
        var opened = new List<string>();
        using (var links = new frmLinks())
        using (var timer = new Timer { Interval = 50 })
        {
            DialogDriver.Call(links, "SetMainForm", main);
            // Every 50 ms, any open ActivationForm2 is recorded by type name and closed, so the
            // window the click opens does not stay up. Exactly one must be seen.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.OfType<ActivationForm2>().ToList()) { opened.Add(f.GetType().Name); f.Close(); }
            };
            timer.Start();
            DialogDriver.Click(links, "teamLabel_Click");
        }
        Assert.Equal(new[] { "ActivationForm2" }, opened);
    }

    // The trial state the start gives with no licence: each of the three wizards keeps five tables.
    [Fact]
    public void J27_J29_the_reverse_wizards_keep_five_tables_in_the_trial()
    {
        const int kept = 5;
        frmRelatiQMain main = MainWindow(null);
        DialogDriver.Set(main, "licenseState", frmRelatiQMain.LicenseState.TRIAL);
        using (frmProjectStart start = StartForm(main, null))
        {
            Assert.Equal(new[] { kept, kept, kept }, new[] {
                Picked(new frm_reverseMySQL(), start, "AddTable", "listBoxControl2"),
                Picked(new frm_reverseMSSQL(), start, "addTable", "lst_SelectedTable"),
                Picked(new frm_reverseORACLE(), start, "AddTableInSelectedList", "lbx_SelectedTableList") });
        }
    }

    /// <summary>
    /// Ties the wizard to the start form, calls its step2 add method seven times and returns the
    /// count of its selected list; the wizard is disposed afterwards. The method and list names
    /// differ per wizard.
    /// </summary>
    static int Picked(Form wizard, frmProjectStart start, string add, string list)
    {
        using (wizard)
        {
            DialogDriver.Call(wizard, "SetProjectStartForm", start);
            object step2 = DialogDriver.Get<object>(wizard, "step2");
            // Seven tables, t1 to t7, are offered, so a count of five shows the trial cut off the
            // last two adds.
            for (int i = 1; i <= 7; i++) DialogDriver.Call(step2, add, "t" + i);
            return DialogDriver.Get<DevExpress.XtraEditors.ListBoxControl>(step2, list).Items.Count;
        }
    }
}
