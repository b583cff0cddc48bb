using System.Windows.Forms;

namespace SpeedERD
{
    // Left side panel of a project tab (hidden in the tab's layout).
    public class uc_LeftProjectInfoTree : UserControl
    {
    }
}
