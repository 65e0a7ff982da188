using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 删除、修改
    /// </summary>
    [ComImport("Opd.Pharmacy.Svc.dll", "jalmeDor.Opd.Pharmacy.Svc.clsSvc_WindowControl_Update")]
    public interface Inf_clsSvc_WindowControl_Update
    {
        /// <summary>
        /// 添加
        /// </summary>
        long m_lngAddNewWinque(IPrincipal p_objPrincipal, string p_strHjalririaID, jalmeDor.Opd.ValueObject.clsmedstorewinque p_objRecord);

        /// <summary>
        /// 删除
        /// </summary>
        long m_lngDeleWinque(IPrincipal p_objPrincipal, string p_strHjalririaID, jalmeDor.Opd.ValueObject.clsmedstorewinque p_objRecord);
    }
}
