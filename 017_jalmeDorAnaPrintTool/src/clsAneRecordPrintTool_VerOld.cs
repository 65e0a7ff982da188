/*
 * Declares a print tool for the anaesthesia record that adds no members of its own, so all
 * printing behaviour comes from clsAneRecordPrintToolBase.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Permissions;




using jalmeDor.Ana.Control.Trend;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Print.Tool
{
    /// <summary>
    /// 麻醉记录单打印
    /// </summary>
    public class clsAneRecordPrintTool_VerOld : clsAneRecordPrintToolBase
    {
        /// <summary>
        /// Hands the record control and record object straight to the base constructor; this class
        /// does no setup of its own.
        /// </summary>
        public clsAneRecordPrintTool_VerOld(IRecordControl p_ctlAnaRecord, clsAnaesthesiaRecord p_objCollect)
            : base(p_ctlAnaRecord, p_objCollect)
        { }
    }
}
