/*
 * Declares a single update that takes a registration number and two ArrayLists for one hjalriria.
 */
using System.Collections;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace Pe.Dict.Misc.Svc
{
    /// <summary>
    /// ΪǼǱЧ
    /// </summary>
    [ComImport("Pe.Dict.Misc.Svc.dll", "jalmeDor.Pe.Dict.Misc.Svc.clsResultRequired_Svc")]
    public interface Inf_clsResultRequired_Svc
    {
        /// <summary>
        /// Both lists are untyped, so their element types are not checked at compile time.
        /// </summary>
        long m_lngUpdatePEChargeFlag(string RegNo, ArrayList objAttach, ArrayList objGroupArr, string p_strHjalririaID);
    }
}
