/*
 * Type-dictionary write contract: each call takes the caller's IPrincipal and a clsTypeDict_VO,
 * and add hands back a second VO through out objTD_VOReturn.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Security.Principal;

    /// <summary>
    /// Unlike the query contract, no method here takes p_strHjalririaID.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsTypeDictSvc")]
    public interface Inf_clsTypeDictSvc
    {
        /// <summary>
        /// 修改一行记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objTD_VO"></param>
        /// <returns>long</returns>
        long m_lngModify(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO);

        /// <summary>
        /// 删除一行记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objTD_VO"></param>
        /// <returns>long</returns>
        long m_lngDelete(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO);

        /// <summary>
        /// 增加新的一行记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objTD_VO"></param>
        /// <param name="objTD_VOReturn"></param>
        /// <returns>long</returns>
        long m_lngAddNew(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO, out clsTypeDict_VO objTD_VOReturn);
    }
}
