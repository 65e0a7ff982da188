/*
 * Type-dictionary query contract. It returns details by main ID as a clsTypeDict_VO array, and it
 * searches by main-item name and p_strMainPYCode into a DataTable. Both calls are scoped by
 * p_strHjalririaID.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// Both methods put the out parameter second, right after the principal, rather than last as in
    /// most contracts here.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsTypeDictSvc_query")]
    public interface Inf_clsTypeDictSvc_query
    {
        /// <summary>
        /// 根据typeCode得到类型字典详细信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objResultArr"></param>
        /// <param name="strMainID"></param>
        /// <returns>long</returns>
        long m_lngGetDictInfo(IPrincipal p_objPrincipal, out clsTypeDict_VO[] p_objResultArr, string strMainID, string p_strHjalririaID);

        /// <summary>
        /// 根据主项名称模糊查询得到所要的字典结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <param name="strMainName"></param>
        /// <param name="p_strMainPYCode"></param>
        /// <returns></returns>
        long m_lngGetDictInfoByMain(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string strMainName, string p_strMainPYCode, string p_strHjalririaID);    

    }
}
