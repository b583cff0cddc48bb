using System.Linq;
using System.Windows.Forms;
using Xunit;
using YellowLib;
using YellowUI;
using static DialogDriver;

// The start dialog names a project's database MYSQL or ORACLE; the type selector switches on MySQL
// and Oracle9i10g11g: the spellings must be one value, and each database gets its own type list.
[Collection("WinForms")]
public class DatabaseTypeTests
{
    [Theory]
    [InlineData(DatabaseType.MYSQL, "mediumtext", "varchar2")]
    [InlineData(DatabaseType.ORACLE, "binary_double", "mediumtext")]
    public void The_type_selector_lists_the_types_of_the_project_database(DatabaseType type, string listed, string notListed)
    {
        var form = new frmDataTypeSelector();
        Call(form, "SetDatabaseType", type);
        Call(form, "SetEditedColumn", new EntityColumn());

        var names = Get<ComboBox>(form, "cbDataType").Items.Cast<string>().ToList();

        Assert.Contains(listed, names);
        Assert.DoesNotContain(notListed, names);
        form.Close();
    }
}
