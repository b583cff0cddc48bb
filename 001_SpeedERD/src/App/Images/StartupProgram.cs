/*
 * Starts the Windows Forms application: it sets the DevExpress default font, enables visual
 * styles, calls CNTP.GetNetTime, starts two helper processes when their matching files are missing
 * from the startup folder, then runs the main form.
 */
using System;
using System.Windows.Forms;
using SpeedERD;

namespace App.Images
{
    static class StartupProgram
    {
        [STAThreadAttribute]
        static void Main(string[] args)
        {
            DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont = new System.Drawing.Font(StringTable.GetString(1085), 9F);
            Application.EnableVisualStyles();
            // WinForms requires this call before any window is created, or it throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            CNTP.GetNetTime();
            frmRelatiQMain fMain;

            if (!System.IO.File.Exists(Application.StartupPath + StringTable.GetString(34419)))
            {
                // Launch failures are swallowed, so startup still reaches the main form.
                try
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + StringTable.GetString(34446));
                }
                catch (Exception)
                {

                }
            }

            if (!System.IO.File.Exists(Application.StartupPath + StringTable.GetString(34499)))
            {
                try
                {
                    System.Diagnostics.Process ps = System.Diagnostics.Process.Start(Application.StartupPath + StringTable.GetString(34524));
                }
                catch (Exception)
                {

                }
            }

            // Only args[0] is passed, and any further arguments are ignored.
            if (args.Length > 0)
            {
                fMain = new frmRelatiQMain(args[0]);
            }
            else
            {
                fMain = new frmRelatiQMain("");
            }

            Application.Run(fMain);
        }

    }
}
