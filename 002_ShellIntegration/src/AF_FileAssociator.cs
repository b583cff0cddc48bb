using Microsoft.Win32;

namespace Associations
{
    /// <summary>
    /// Registers one file extension for the current user: the extension points at the ProgId,
    /// which holds the description, the icon, the open command and the "open with" list.
    /// </summary>
    public class AF_FileAssociator
    {
        readonly string extension;

        public AF_FileAssociator(string extension)
        {
            this.extension = extension;
        }

        public void Create(string progId, string description, ProgramIcon icon, ExecApplication application, OpenWithList openWith)
        {
            using (RegistryKey classes = Registry.CurrentUser.CreateSubKey(@"Software\Classes"))
            {
                using (RegistryKey ext = classes.CreateSubKey(extension))
                {
                    ext.SetValue(null, progId);
                    using (RegistryKey list = ext.CreateSubKey("OpenWithList"))
                        foreach (string name in openWith.List)
                            list.CreateSubKey(name).Close();
                }
                using (RegistryKey prog = classes.CreateSubKey(progId))
                {
                    prog.SetValue(null, description);
                    if (icon.IsValid)
                        using (RegistryKey defaultIcon = prog.CreateSubKey("DefaultIcon"))
                            defaultIcon.SetValue(null, icon.IconPath);
                    using (RegistryKey command = prog.CreateSubKey(@"shell\open\command"))
                        command.SetValue(null, "\"" + application.Path + "\" \"%1\"");
                }
            }
        }
    }
}
