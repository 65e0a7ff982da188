using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using System.Collections.Generic;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 设备查询服务
    /// </summary>
    [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsEquipment_QuerySvc")]
    public interface Inf_clsEquipment_QuerySvc
    {
        /// <summary>
        /// 获取设备
        /// </summary>
        /// <param name="p_strModality">设备类型</param>
        /// <param name="p_lstEquipment">设备列表</param>
        long m_lngGetEquipments(string p_strModality,
            out List<clsDicomEquipment> p_lstEquipment);

        ///<summary>调用权限检查</summary>
        ///<param name="p_objPrincipal">用户权限类型</param>
        ///<param name="p_strClassName">类名</param>
        ///<param name="p_strMethodName">方法名</param>
        ///<returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
        long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
