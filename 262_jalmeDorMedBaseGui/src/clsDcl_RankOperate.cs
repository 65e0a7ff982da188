using System.Data;
using System.Windows.Forms;

using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Base.Gui.WcfInterface.Inf_Med_Base_Svc;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Base.Gui
{
       /// <summary>
        /// Function： 药品等级操作业务的DCL层的实现类
        /// </summary>
    public class clsDcl_RankOperate : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 获取系统设置值。
        /// </summary>
        /// <param name="p_setID">设置ID</param>
        /// <returns>设置值</returns>
        public int m_intGetSysSetting(string p_setID)
        {
            // Returns the setting value itself rather than a long status code, so the result is
            // used directly as the setting.
            Inf_clsRankOperateSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRankOperateSupported_Svc>();
            return proxy.m_intGetSysSetting(p_setID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 此函数的功能是获取用药权限的数据
        /// LastReviewDate：2007-1-19
        /// </summary>
        /// <param name="p_strEmpID">雇员ID</param>
        /// <param name="p_dtRecord">用药权限数据</param>
        /// <returns>long</returns>
        public long m_lngGetRoleGradeMedicineInfo(string p_strEmpID, out DataTable p_dtRecord)
        {
            // Both employee lookups use the same supported service and the current hjalriria ID.
            // The employee ID is forwarded unchanged, and the out table is assigned by the
            // service.
            Inf_clsRankOperateSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRankOperateSupported_Svc>();
            return proxy.m_lngGetRoleGradeMedicineInfo(p_strEmpID, out p_dtRecord, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Same call shape as the lookup above, but fills a separate out table.
        /// </summary>
        public long m_lngGetRoleMgrdcode(string p_strEmpID, out DataTable p_dtMgrdcode)
        {
            Inf_clsRankOperateSupported_Svc proxy = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRankOperateSupported_Svc>();
            return proxy.m_lngGetRoleMgrdcode(p_strEmpID, out p_dtMgrdcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }//end of class clsDcl_RankOperate
}//end of namespace jalmeDor.Med.Base.Gui
