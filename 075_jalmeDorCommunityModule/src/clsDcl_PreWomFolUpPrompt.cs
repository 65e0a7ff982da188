using System.Data;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using CommunityModule_HealthRecordSVC_IWcf;
using CommunityModule_MCHServerIWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 领域控制器：孕产妇健康管理随访提示层
    /// </summary>
    public class clsDcl_PreWomFolUpPrompt : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 提供的服务
        /// <summary>
        /// 获取员工信息
        /// </summary>
        /// <param name="p_dtbSource">输出:员工信息表</param>
        /// <returns>值：0：失败；1：成功</returns>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            // lngRes starts at 0, the failure value, and the service result always replaces it.
            // Proxy exceptions are not caught here.
            long lngRes = 0;
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            lngRes = objService.m_lngGetAllEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }



        /// <summary>
        /// 社区信息
        /// </summary>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>值：  0：失败；     非0：成功</returns>
        internal long m_lngCommunityInfo(out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objService = (Inf_clsPublicRecordServ)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // Unlike the staff query, the community list is requested with the caller principal
            // and without a hjalriria ID.
            return objService.m_lngCommunityInfo(objPrincipal, out p_dtResult);
        }
        #endregion
    }
}
