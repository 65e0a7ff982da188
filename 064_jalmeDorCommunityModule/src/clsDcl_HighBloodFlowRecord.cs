using jalmeDor.Base.Gui;

using CommunityModule_ChronicDiseasesServer_IWcf;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Global.Info;
 
namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// Domain controller for hypertension flow records and the employee list used with them.
    /// </summary>
    class clsDcl_HighBloodFlowRecord : clsDomainController_Base
    {
        /// <summary>
        /// 保存高血压流程记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngSaveHBFlowRecord(clsHBRecordFlow_VO p_objRecord)
        {
            Inf_clsHighBloodServ l_Info = clsServiceProxyFactory.Create<Inf_clsHighBloodServ>();
            // Save always inserts and update always updates. The caller decides which one applies
            // to the record.
            return l_Info.m_lngHBInsertFlowRecord(objPrincipal, p_objRecord);
        }
        /// <summary>
        /// 更新高血压流程记录
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngUpdateHBFlowRecord(clsHBRecordFlow_VO p_objRecord)
        {
            Inf_clsHighBloodServ l_Info = clsServiceProxyFactory.Create<Inf_clsHighBloodServ>();
            return l_Info.m_lngHBUpdateFlowRecord(objPrincipal, p_objRecord);
        }
         ///<summary>
         ///根据医院获取全部员工信息
         ///</summary>
         ///<returns></returns>
         internal long m_lngGetEmployee(out DataTable p_dtbSource)
         {
             long l_lngRes = 0;
             Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
             // Unlike the other calls, objPrincipal is not passed. The list is scoped only by the
             // global hjalriria ID, which must be set first.
             l_lngRes = l_Info.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
             return l_lngRes;
         }
    }
}
