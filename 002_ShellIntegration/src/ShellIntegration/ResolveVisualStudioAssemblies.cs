/*
 * Holds three groups of code. EmbeddedAssemblyLoader attaches AppDomain resource- and
 * assembly-resolve handlers in its static constructor; an assembly request whose name starts with
 * a prefix built from the executing assembly's simple name is answered by loading the manifest
 * resource of that exact name. AssociationInstaller's entry point passes an extension, icon,
 * executable and open-with list to AF_FileAssociator.Create, then writes or removes extension and
 * ProgId keys under a current-user subkey depending on the first argument, and finally writes an
 * empty file beside the application. RegistryKeyCopier copies or moves a registry subtree, and the
 * small helper classes hold trimmed paths.
 */
using App.Images;
using Associations;
using Microsoft.Win32;
using ShellIntegration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ShellIntegration
{
    #region ResolveAssembliesEmbeddedAsResources

    internal class EmbeddedAssemblyLoader
    {
        static readonly Assembly thisAssembly;
        static EmbeddedAssemblyLoader()
        {
            // The handlers are attached before the Assembly.Load below, so they are already in
            // place for that load.
            AppDomain.CurrentDomain.ResourceResolve += CurrentDomain_ResourceHandler;
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            // Constructor: Determine our assembly
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            // Constructor: Immediately load embedded assembly
            string NamePrefixToIgnore = GetAssemblyName (executingAssembly);

            // CurrentDomain_ResourceHandler reads this field, which stays null until this line
            // completes.
            thisAssembly = Assembly.Load(NamePrefixToIgnore);
        }

        /// <summary>
        /// Calling this forces the static constructor to run, which attaches the handlers and loads
        /// the assembly; the method itself does nothing.
        /// </summary>
        internal static void Initialize()
        {
        }

        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            Assembly thisAssembly = Assembly.GetExecutingAssembly();

            string NamePrefixToIgnore = GetAssemblyName (thisAssembly);
            // Only names starting with the prefix are handled, and returning null leaves every
            // other name to normal resolution. For an executing assembly named "Foo, Version=..."
            // the prefix is "Foo&&", so the resource named "Foo&&" is read in full and loaded from
            // its bytes.
            if (args.Name.StartsWith (NamePrefixToIgnore))
            {
                System.IO.Stream stream = thisAssembly.GetManifestResourceStream (NamePrefixToIgnore);
                byte[] Assembly_ConvertedStreamToByteBuffer = ByteArrayStreamReader.ReadFullStream (97, stream);
                return Assembly.Load (Assembly_ConvertedStreamToByteBuffer);
            }
            return null;
        }

        static string GetAssemblyName(Assembly thisAssembly)
        {
            // e.g. "ClassLibrary8 (extern), Version=1.0.5368.32043, Culture=neutral, PublicKeyToken=null"
            string studioAssemblyName = thisAssembly.FullName;
            // Strip version number etc. from FullName
            int commaPos = studioAssemblyName.IndexOf (',');
            // For a full name like the example, everything from the first comma on (version,
            // culture, key token) is cut off; a name with no comma is kept whole before "&&" is
            // appended.
            if (commaPos >= 0) {
                studioAssemblyName = studioAssemblyName.Substring (0, commaPos);
            }

            return studioAssemblyName + "&&";
        }

        static System.Reflection.Assembly CurrentDomain_ResourceHandler (object sender, ResolveEventArgs args)
        {
            // Returns the loaded assembly only when it declares a resource whose name matches
            // exactly (ordinal, case-sensitive); otherwise it returns null, as it also does while
            // the field is still unset.
            if (thisAssembly != null) {
                foreach (string res in thisAssembly.GetManifestResourceNames ()) {
                    if (res == args.Name) {
                        return thisAssembly;
                    }
                }
                return null;
            }
            return thisAssembly;
        }
    }
    #endregion

    #region AssociationInstaller
    class AssociationInstaller
    {
        static string extension = StringTable.Get(1);
        static string progId = StringTable.Get(18);
        static string extensionProgId = StringTable.Get(193) + extension + StringTable.Get(413);
        static string executableFileName = StringTable.Get(420);

        static void Main(string[] args) => StartRegisterFrameworkApp(args);

        static void StartRegisterFrameworkApp(string[] args)
        {
            // Associations are created unless the first argument equals string-table entry 188; no
            // argument, or any other value, keeps the default.
            bool createAssociations = true;
            if (args.Length >= 1)
            {
                if (args[0] == StringTable.Get(188))
                {
                    createAssociations = false;
                }
            }

            {
                // The AF_FileAssociator call runs in both modes; only RegisterFrameworkApplication
                // receives the remove flag.
                AF_FileAssociator associator = new AF_FileAssociator(StringTable.Get(1));
                associator.Create(StringTable.Get(193),
                  StringTable.Get(208),
                  new ProgramIcon(Application.StartupPath + StringTable.Get(233)),
                  new ExecApplication(Application.StartupPath + StringTable.Get(274)),
                  new OpenWithList(new string[] {
         progId }));

                RegisterFrameworkApplication(!createAssociations);
            }

            // In both modes this runs after registration or removal, and it overwrites any
            // existing file with an empty one.
            File.WriteAllText(Application.StartupPath + StringTable.Get(299), String.Empty);
        }

        static void RegisterFrameworkApplication(bool remove)
        {
            // Created when missing, and opened writable so subkeys can be created and deleted.
            using (RegistryKey classesRoot = Registry.CurrentUser.CreateSubKey(StringTable.Get(324)))
            {
                // Writes a chain: the extension key's default value names extensionProgId, that
                // key's default holds progId, and three nested subkeys below it hold the launch
                // command.
                if (!remove)
                {
                    using (RegistryKey ourFileType = classesRoot.CreateSubKey(extension))
                    {
                        ourFileType.SetValue(null, extensionProgId);
                    }

                    using (RegistryKey progIdKey = classesRoot.CreateSubKey(extensionProgId))
                    {
                        progIdKey.SetValue(null, progId);

                        using (RegistryKey progIdShell = progIdKey.CreateSubKey(StringTable.Get(357)))
                        using (RegistryKey progIdShellOpen = progIdShell.CreateSubKey(StringTable.Get(368)))
                        using (RegistryKey progIdShellOpenCommand = progIdShellOpen.CreateSubKey(StringTable.Get(377)))
                        {
                            // The command is the directory of this assembly's file joined with
                            // executableFileName, inserted into the format string from the table.
                            string launchCmdParams = AssemblyLocation(typeof(AssociationInstaller).Assembly);
                            string launchCmdLine = string.Format(StringTable.Get(392), launchCmdParams);
                            progIdShellOpenCommand.SetValue(null, launchCmdLine);
                        }
                    }
                }
                else
                {
                    // The extension key is deleted alone, and DeleteSubKey throws if it still has
                    // subkeys; the ProgId key is deleted as a whole tree because it holds the
                    // nested command keys.
                    RemoveKeyIfExists(classesRoot, extension, false);
                    RemoveKeyIfExists(classesRoot, extensionProgId, true);
                }
            }
        }

        static void RemoveKeyIfExists(RegistryKey parent, string subkey, bool wholetree)
        {
            // Checking first avoids the ArgumentException that DeleteSubKey and DeleteSubKeyTree
            // throw for a missing key.
            if (!KeyExists(parent, subkey))
                return;

            if (wholetree)
                parent.DeleteSubKeyTree(subkey);
            else
                parent.DeleteSubKey(subkey);
        }

        static bool KeyExists(RegistryKey parent, string subkey)
        {
            RegistryKey s = null;
            try
            {
                // OpenSubKey returns null for a missing key; the finally block closes the handle
                // when one was opened, so only existence is reported back.
                s = parent.OpenSubKey(subkey);
                return s != null;
            }
            finally
            {
                if (s != null)
                    s.Close();
            }
        }

        static string AssemblyLocation(Assembly thisAssembly)
        {
            string file = Path.GetDirectoryName(thisAssembly.Location);
            return Path.Combine(file, executableFileName);
        }
    }
    #endregion

    #region RegistryKeyCopier
    class RegistryKeyCopier
    {
        /// <summary>
        /// The whole tree is copied before the source is deleted, so an exception during the copy
        /// leaves the source in place; when the method returns, it returns true.
        /// </summary>
        public bool MoveKey(RegistryKey parent, string keyNameToCopy, string newKeyName)
        {
            CopySubKey(parent, keyNameToCopy, newKeyName);
            parent.DeleteSubKeyTree(keyNameToCopy);
            return true;
        }

        public bool CopySubKey(RegistryKey parent, string keyNameToCopy, string newKeyName)
        {
            //Create new key
            RegistryKey destinationKey = parent.CreateSubKey(newKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree);

            //Open the sourceKey we are copying from
            RegistryKey sourceKey = parent.OpenSubKey(keyNameToCopy, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);

            RecurseCopyKey(sourceKey, destinationKey);
            return true;
        }

        /// <summary>
        /// Copies depth-first: a key's values first, then each subkey is created under the
        /// destination and filled recursively. Passing GetValueKind keeps the stored type, so a
        /// DWORD stays a DWORD instead of being inferred from the boxed object.
        /// </summary>
        private void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            //Copy all the values
            foreach (string valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            //For Each subKey / Create a new subKey on destinationKey
            //Get all the subkeys for the source key
            string[] sourceSubKeys = sourceKey.GetSubKeyNames();
            //Loop through all the subkeys
            foreach (string subKeyName in sourceSubKeys)
            {
                //Open the subkey we are copying from
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(subKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl);

                //Create a new SubKey based on the subKey of SourceKey
                RegistryKey destSubKey = destinationKey.CreateSubKey(subKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
                RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }
    }
    #endregion
}

namespace Associations
{
    #region Helper Classes: ProgramIcon, OpenWithList, ExecApplication
    public class ProgramIcon
    {
        public readonly string IconPath;
        public ProgramIcon(string iconPath)
        {
            // IsValid is true only when the trimmed file exists and its extension equals
            // string-table entry 443 exactly, compared case-sensitively.
            IconPath = iconPath.Trim();
        }

        public bool IsValid
        {
            get
            {
                FileInfo info = new FileInfo(IconPath);
                if ((info.Exists) && (info.Extension == StringTable.Get(443)))
                    return true;
                else
                    return false;
            }
        }
    }

    public class OpenWithList
    {
        public readonly string[] List;

        public OpenWithList(string[] openWithPaths)
        {
            List<string> temp = new List<string>();
            // Only the file-name part of each entry is kept, so "C:\Tools\app.exe" becomes
            // "app.exe", and a bare name passes through unchanged.
            for (int i = 0; i < openWithPaths.Length; i++)
            {
                FileInfo info = new FileInfo(openWithPaths[i]);
                temp.Add(info.Name);
            }
            this.List = temp.ToArray();
        }
    }

    public class ExecApplication
    {
        public readonly string Path;
        public ExecApplication(string appPath)
        {
            Path = appPath.Trim();
        }

        public bool IsValid
        {
            get
            {
                // Existence is checked on each read of IsValid, not once at construction.
                FileInfo info = new FileInfo(this.Path);
                if (info.Exists)
                    return true;
                else
                    return false;
            }
        }
    }
    #endregion
}
