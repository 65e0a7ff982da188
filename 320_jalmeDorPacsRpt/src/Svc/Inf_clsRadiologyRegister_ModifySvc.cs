/*
 * Remote contract with a single operation that re-registers an existing apply ID from a new
 * clsApplyRecord and returns a long.
 */
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// Names the same Pacs.Rpt.Svc.dll assembly as the other service interfaces.
    /// </summary>
    [ComImport("Pacs.Rpt.Svc.dll", "jalmeDor.Pacs.Rpt.Svc.clsRadiologyRegister_ModifySvc")]
    public interface Inf_clsRadiologyRegister_ModifySvc
    {
        /// <summary>
        /// 重登记
        /// </summary>
        long m_lngReRegister(string p_strApplyID, clsApplyRecord p_objNewApply ,bool p_blnIsAll, string p_strHjalririaID);
    }
}
