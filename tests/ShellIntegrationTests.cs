/*
 * Calls FileAssociations.SetAssociation for a random extension and program id, then checks the
 * current user's registry. The extension key's default value must name the program id, and a key
 * under the program id must hold the executable path. StringTable.Get supplies the key prefixes.
 * The finally block deletes both trees even when an assert fails, and passing false there means a
 * missing key does not throw.
 */
using System;
using App.Images;
using Microsoft.Win32;
using Xunit;

public class ShellIntegrationTests
{
    [Fact]
    public void SetAssociation_points_the_extension_at_the_program()
    {
        string id = Guid.NewGuid().ToString("N").Substring(0, 8);
        string extension = ".erdtest" + id, progId = "ErdTest" + id;
        try
        {
            Assert.True(FileAssociations.SetAssociation(extension, progId, "Test diagram", "/opt/erd/SpeedERD.exe"));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StringTable.Get(98) + extension))
                Assert.Equal(progId, key.GetValue(null));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(StringTable.Get(98) + progId + StringTable.Get(133)))
                Assert.Contains("/opt/erd/SpeedERD.exe", (string)key.GetValue(null));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(StringTable.Get(98) + extension, false);
            Registry.CurrentUser.DeleteSubKeyTree(StringTable.Get(98) + progId, false);
        }
    }
}
