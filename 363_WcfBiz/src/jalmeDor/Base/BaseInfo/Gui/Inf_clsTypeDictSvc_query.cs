using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// This is the only read for the type dictionary. Entries are selected by strMainID within one
    /// hjalriria and kept apart from the write contract.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsTypeDictSvc_query")] 
    public interface Inf_clsTypeDictSvc_query
    {
        /// <summary>
        /// GetDictInfo
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="p_objResultArr">p_objResultArr</param>
        /// <param name="strMainID">strMainID</param>
        /// <param name="p_strHjalririaID">p_strHjalririaID</param>
        long m_lngGetDictInfo(IPrincipal p_objPrincipal, out clsTypeDict_VO[] p_objResultArr, string strMainID, string p_strHjalririaID);
        
    }
}
