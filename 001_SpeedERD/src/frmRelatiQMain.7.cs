/*
 * Adds to the main form two delegate signatures, one taking a string and one taking nothing, plus
 * a three-value license state enum.
 */
using System.Resources;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using YellowLib;
using YellowUI;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace SpeedERD
{
    public partial class frmRelatiQMain : DevExpress.XtraEditors.XtraForm
    {
        // DELEGATE STUBS
        delegate void LogMessageCallback(string s);
        delegate void NoArgHandler();

        /// <summary>
        /// Members are pinned to 0, 1 and 2, so casting an int gives these states; any other int
        /// still casts without error but matches no member.
        /// </summary>
        public enum LicenseState : int
        {
            ACTIVATED = 0,
            TRIAL = 1,
            EXPIRED = 2,
        }
    }

}
