using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Base.Gui.WcfInterface.Inf_Med_Base_Svc;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Base.Gui
{
    /// <summary>
    /// Function： 药品等级、技术角色与药品等级的DCL。<br></br>
    /// Create Date：2007/01/28<br></br>
    /// </summary>
    public class clsDcl_MedicineGrade : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取技术角色创建者为系统角色的技术角色
        /// </summary>
        public long m_lngGetSysRole(out DataTable p_dtRecord)
        {
            // As in the other controllers, lookups use the supported service and changes use the
            // grade service. Each call creates its own proxy and passes the current hjalriria ID.
            Inf_clsMedicineGradeSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSupported_Svc>();
            // The out table is assigned by the service, and the long result is returned unchanged
            // to the caller.
            return proxy.m_lngGetSysRole(out p_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngGetMedicineGrade(out DataTable p_dtRecord)
        {
           Inf_clsMedicineGradeSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSupported_Svc>();
           return proxy.m_lngGetMedicineGrade(out p_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// The grade code is forwarded as is. The hjalriria ID is added here, so callers pass only
        /// the code.
        /// </summary>
        public  long m_lngDeleteMedGradeInfo(string p_strMedGradeCode)
        {
            Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
            return proxy.m_lngDeleteMedGradeInfo(p_strMedGradeCode,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public  long m_lngAddModifyMedGradeInfo(clsMedicineGrade_VO p_objMedicineGradeVO)
        {
           Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
           return proxy.m_lngAddModifyMedGradeInfo(p_objMedicineGradeVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        public long m_lngGetMedGradDefRoleInfo(out DataTable p_dtRecord)
        {
           Inf_clsMedicineGradeSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSupported_Svc>();
           return proxy.m_lngGetMedGradDefRoleInfo(out p_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Sends the whole array in one service call together with the hjalriria ID, rather than one
        /// call per role link.
        /// </summary>
        public long m_lngAddMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr)
        {
           Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
           return proxy.m_lngAddMedGradeDefRole(p_objMedGradeDefRoleVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        } 
        /// <summary>
        /// Takes the same VO array type as the add call, so one collected selection can be sent to
        /// either.
        /// </summary>
        public long m_lngDeleteMedGradeDefRole(clsMedGradeDefRole_VO[] p_objMedGradeDefRoleVOArr)
        {
            Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
            return proxy.m_lngDeleteMedGradeDefRole(p_objMedGradeDefRoleVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region "权限与技术等级"
        
        /// <summary>
        /// 获取权限与技术等级
        /// </summary>
        /// <param name="p_strRoleID">角色ID</param>
        /// <param name="p_dtResult">返回的结果集</param>
        /// <returns></returns>
        public long m_lngGetTechnicalLevel(string p_strRoleID, out DataTable p_dtResult)
        {            
            Inf_clsMedicineGradeSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSupported_Svc>();
            return proxy.m_lngGetTechnicalLevel(p_strRoleID,out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 根据角色ID清空该角色所拥有的技术等级
        /// </summary>
        /// <param name="p_strRoleID">角色ID</param>
        /// <returns></returns>
        public long m_lngDelRoleTechnicalLevel(string p_strRoleID)
        {
            // This and m_lngAddRoleTechnicalLevel are separate service calls. Nothing in this
            // class runs them as one step, so the order is left to the caller.
            Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
            return proxy.m_lngDelRoleTechnicalLevel(p_strRoleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 保存角色的技术等级
        /// </summary>
        /// <param name="p_strRoleID">角色ID</param>
        /// <param name="p_lstTechName">技术等级代码</param>
        /// <returns></returns>
        public long m_lngAddRoleTechnicalLevel(string p_strRoleID, List<string> p_lstTechName)
        {
            Inf_clsMedicineGradeSvc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedicineGradeSvc>();
            // The list of technical level codes is sent as given; this layer does not check it for
            // empty or duplicate entries.
            return proxy.m_lngAddRoleTechnicalLevel(p_strRoleID, p_lstTechName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion
    }//end of class clsDcl_MedicineGrade

} //end of namespace jalmeDor.Med.Base.Gui
