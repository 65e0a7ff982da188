using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// 位置服务
    /// </summary>
    [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsLocationSvc")]
    public interface Inf_clsLocationSvc
    {
        /// <summary>
        /// 根据类型获得位置
        /// </summary>
        /// <param name="p_strType">类型</param>
        long m_lngGetLocations(string p_strType, out List<clsLocation> p_lstLocation);


        ///<summary>调用权限检查</summary>
        ///<param name="p_objPrincipal">用户权限类型</param>
        ///<param name="p_strClassName">类名</param>
        ///<param name="p_strMethodName">方法名</param>
        ///<returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
        long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
