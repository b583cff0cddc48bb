using System.Collections.Generic;

namespace SpeedERD
{
    // frmDirectCreateDatabase under the name the script generators in ucProject open it by, with their names for its two calls.
    public class frmCreateDirect : frmDirectCreateDatabase
    {
        internal void SetProjectControl(ucProject p) => SetProject(p);
        internal void SetMyUcProject(ucProject p) => SetProject(p);
        internal void cfSetParentForm(ucProject p) => SetProject(p);
        internal void SetUcProject(ucProject p) => SetProject(p);
        internal void LoadScripts(List<string> scripts) => LoadDatabaseEditor(scripts);
        internal void SetCreateQuery(List<string> scripts) => LoadDatabaseEditor(scripts);
        internal void cfSetIni(List<string> scripts) => LoadDatabaseEditor(scripts);
        internal void SetScripts(List<string> scripts) => LoadDatabaseEditor(scripts);
        internal void SetDDL(List<string> scripts) => LoadDatabaseEditor(scripts);
    }
}
