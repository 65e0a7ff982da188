using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// These are type dictionary writes. Add hands back the stored entry through a separate out VO,
    /// so read any values the service sets from objTD_VOReturn.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsTypeDictSvc")] 
    public interface Inf_clsTypeDictSvc
    {
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="objTD_VO">objTD_VO</param>
        long m_lngModify(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO);

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="objTD_VO">objTD_VO</param>
        long m_lngDelete(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO);

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_objPrincipal">p_objPrincipal</param>
        /// <param name="objTD_VO">objTD_VO</param>
        /// <param name="objTD_VOReturn">objTD_VOReturn</param>
        long m_lngAddNew(IPrincipal p_objPrincipal, clsTypeDict_VO objTD_VO, out clsTypeDict_VO objTD_VOReturn);
        
    }
}
