using System.Security.Principal;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// This binds system item settings to clsSystemSetingSvc. Every call here takes the principal
    /// and the hjalriria ID.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSystemSetingSvc")] 
    public interface Inf_clsSystemSetingSvc
    {
        /// <summary>
        /// 得到系统项目管理的左边信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>	
        long m_lngGetLeftInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtInfo);

        /// <summary>
        /// This is an undocumented query for one hjalriria; it fills p_tabReport as an out table.
        /// </summary>
        long m_lngStstemSeting(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_tabReport);

        /// <summary>
        /// 修改系统项目的启用停用标志
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngModifyStstemSeting(IPrincipal p_objPrincipal, string p_strID, string p_strStatus, string p_strModuleID, string p_strHjalririaID);
    }
}
