using System.Windows.Forms;

namespace SpeedERD
{
    // Container of frmEntityInfo's column rows (ucColumnRow_PK).
    public class ColumnPanel : Panel
    {
    }
}
