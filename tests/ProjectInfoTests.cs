/*
 * Loads a ProjectInfo into frmProjectInfo, edits the name and customer, and clicks OK. Only those
 * two may change, while CreatedBy and the database type keep their values. The form is disposed
 * before the asserts, so the OK handler must already have written the edits into the object.
 */
using DevExpress.XtraEditors;
using SpeedERD;
using Xunit;
using YellowLib;

// J23: the project info dialog writes the edited name, author and customer into the project's ProjectInfo on OK.
public class ProjectInfoTests
{
    [Fact]
    public void OkWritesTheEditsIntoTheProjectInfo()
    {
        var info = new ProjectInfo { ProjectName = "old", CreatedBy = "me", CustomerName = "c", type = DatabaseType.MySQL };
        using (var form = new frmProjectInfo())
        {
            DialogDriver.Call(form, "SetProjectInfo", info);
            Assert.Equal("old", DialogDriver.Get<TextEdit>(form, "nameEdit").Text);
            DialogDriver.Get<TextEdit>(form, "nameEdit").Text = "shop";
            DialogDriver.Get<TextEdit>(form, "customerEdit").Text = "acme";
            DialogDriver.Click(form, "OnOkClick");
        }
        Assert.Equal("shop", info.ProjectName);
        Assert.Equal("acme", info.CustomerName);
        Assert.Equal("me", info.CreatedBy);
        Assert.Equal(DatabaseType.MySQL, info.type);
    }
}
