using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 标本签收报表查询代理
    /// </summary>
    public class clsDcl_LISReportSampleReveivc_NotRealTime : clsDomainController_Base
    {
        /// <summary>
        /// 初始化标本信息 
        /// </summary>
        /// <param name="p_dtPatientResult">标本类别</param>
        /// <param name="p_dtCheckCategoryResult">标本状态</param>
        /// <param name="p_dtAppUnitResult">申请科室</param>
        /// <returns>0成功，大于0，发生错误</returns>
        public long m_lngInitInfo(out DataTable p_dtPatientResult, out DataTable p_dtCheckCategoryResult, out DataTable p_dtAppUnitResult)
        {
            // The out tables are cleared first; the call below assigns them again.
            p_dtAppUnitResult = null;
            p_dtCheckCategoryResult = null;
            p_dtPatientResult = null;
            Inf_clsLISReportSampleReveive_NotRealTime_Serv p_objService = clsServiceProxyFactory.Create<Inf_clsLISReportSampleReveive_NotRealTime_Serv>();
            // The hjalriria key is always the logged-in hjalriria's; callers cannot choose another.
            return p_objService.m_lngInitInfo(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtPatientResult, out p_dtCheckCategoryResult, out p_dtAppUnitResult);
        }

        /// <summary>
        /// 标本签收统计查询
        /// </summary>
        /// <param name="p_objSampleReceivceVO">实体类中的属性包括标本状态，患者类别以及申请科室</param>
        /// <param name="p_dtResult">返回的统计结果</param>
        /// <returns>0成功，大于0，发生错误</returns>
        public long m_lngQuerySampleReceiveReport(clsReportSampleReceivce_VO p_objSampleReceivceVO, out DataTable p_dtResult)
        {
            p_dtResult = null;
            Inf_clsLISReportSampleReveive_NotRealTime_Serv p_objService = clsServiceProxyFactory.Create<Inf_clsLISReportSampleReveive_NotRealTime_Serv>();
            // Here the hjalriria key comes before the VO, the reverse of the real-time service's
            // order, so the two calls are not interchangeable.
            return p_objService.m_lngQuerySampleReceiveReport(this.objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objSampleReceivceVO, out p_dtResult);
        }
    }
}
