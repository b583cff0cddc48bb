using YellowLib;

// The wizards' link to frmProjectStart: it opens them, they hand the diagram back through ApplyProject.
namespace SpeedERD
{
    public partial class frm_reverseMySQL
    {
        frmProjectStart startForm;
        internal void SetProjectStartForm(frmProjectStart f) { startForm = f; LicenseInfo.startForm = f; }
        partial void HandBack(Project project) => startForm?.ApplyProject(project, DatabaseType.MySQL);
    }

    public partial class frm_reverseMSSQL
    {
        frmProjectStart startForm;
        internal void SetProjectStartForm(frmProjectStart f) { startForm = f; ver.startForm = f; }
        partial void HandBack(Project project) => startForm?.ApplyProject(project, DatabaseType.MSSQL);
    }

    public partial class frm_reverseORACLE
    {
        frmProjectStart startForm;
        internal void SetProjectStartForm(frmProjectStart f) { startForm = f; m_ERDMgr.startForm = f; }
        partial void HandBack(Project project) => startForm?.ApplyProject(project, DatabaseType.ORACLE);
    }
}
