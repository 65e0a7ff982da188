using jalmeDor.Ris.ValueObject;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ris.Opr.Confim.Gui
{    
        /// <summary>
        /// 用户配置查询服务
        /// </summary>
        [ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsConfiguration_QuerySvc")]
        public interface Inf_clsConfiguration_QuerySvc
        {
            /// <summary>
            /// 获取用户配置
            /// </summary>
            /// <param name="p_strEmployeeID">用户ID</param>
            /// <param name="p_objConfiguration">配置列表</param>
            long m_lngGetUserConfiguration(string p_strEmployeeID,
                out clsUserConfigurationCollection p_objConfiguration);

            ///<summary>调用权限检查</summary>
            ///<param name="p_objPrincipal">用户权限类型</param>
            ///<param name="p_strClassName">类名</param>
            ///<param name="p_strMethodName">方法名</param>
            ///<returns>检查结果(System.Security.Principal.ItemPemission.pmAllow代表允许系统会话对象调用)</returns>
            long m_lngCheckCallPrivilege(IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
            
        }
   
}
