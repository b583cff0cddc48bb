/*
 * Writes per-user file-type associations into the current-user registry hive and tells the shell
 * when anything changed. The parameterless EnsureAssociationsSet builds one association from
 * string-table entries and the running executable's path. Each association goes to SetAssociation,
 * which writes three default values: the extension key gets the ProgId, the ProgId key gets the
 * description, and a command subkey gets a command line wrapped around the executable path.
 * SHChangeNotify is called once, and only if at least one of those writes actually changed a
 * value.
 */
using ShellIntegration;
using App.Images;
using Associations;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Windows.Forms;

#region FileAssociation

public class FileAssociation
{
    public FileAssociation()
    { }

    public string Extension { get; set; }
    public string ProgId { get; set; }
    public string FileTypeDescription { get; set; }
    public string ExecutableFilePath { get; set; }
}
#endregion

#region FileAssociations

public class FileAssociations
{
    // needed so that Explorer windows get refreshed after the registry is updated
    [System.Runtime.InteropServices.DllImport("Shell32.dll")]
    private static extern int SHChangeNotify(int eventId, int flags, IntPtr item, IntPtr dwItem);

    private const int SHCNE_ASSOCCHANGED = 0x8000000;
    private const int SHCNF_FLUSH = 0x1000;

    public static void EnsureAssociationsSet()
    {
        // The command line is built from the running process's main module, so it points at
        // whichever executable is currently running.
        var filePath = Process.GetCurrentProcess().MainModule.FileName;

        EnsureAssociationsSet(
            new FileAssociation
            {
                Extension = StringTable.Get(1),
                ProgId = StringTable.Get(18),
                FileTypeDescription = StringTable.Get(73),
                ExecutableFilePath = filePath
            });
    }

    public static void EnsureAssociationsSet(params FileAssociation[] associations)
    {
        bool madeChanges = false;
        foreach (var association in associations)
        {
            // Accumulating with |= keeps the loop writing every association even after one has
            // reported a change; the single flag is enough because the notification is sent at
            // most once, after the loop.
            madeChanges |= SetAssociation(
                association.Extension,
                association.ProgId,
                association.FileTypeDescription,
                association.ExecutableFilePath);
        }
        if (madeChanges)
        {
            SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_FLUSH, IntPtr.Zero, IntPtr.Zero);
        }
    }

    public static bool SetAssociation(string extension, string progId, string fileTypeDescription, string applicationFilePath)
    {
        // The non-short-circuit | makes all three writes run; with || the second and third would
        // be skipped whenever the first one reported a change.
        return SetAssociation(StringTable.Get(98) + extension, progId)
            | SetAssociation(StringTable.Get(98) + progId, fileTypeDescription)
            | SetAssociation(StringTable.Get(98) + progId + StringTable.Get(133), StringTable.Get(172) + applicationFilePath + StringTable.Get(175));
    }

    private static bool SetAssociation(string keyPath, string value)
    {
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
        {
            // Comparing first skips rewriting an unchanged value, so the result reports only real
            // changes. A missing or non-string default value compares as null and gets written.
            if (key.GetValue(null) as string != value)
            {
                key.SetValue(null, value);
                return true;
            }
        }
        return false;
    }
}
#endregion
