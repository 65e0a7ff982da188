using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Gui;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// 功能：标本签收报表查询代理层；
    /// </summary>
    internal class clsDcl_LISReportSampleReceive : clsDomainController_Base
    {
        /// <summary>
        /// 初始化标本信息；
        /// </summary>
        /// <param name="p_dtPatientResult">标本类别；</param>
        /// <param name="p_dtCheckCategoryResult">标本状态；</param>
        /// <param name="p_dtAppUnitResult">申请科室；</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngInitInfo(out DataTable p_dtPatientResult, 
                                  out DataTable p_dtCheckCategoryResult,
                                  out DataTable p_dtAppUnitResult)
        {
            // All three out tables are cleared first. The call below assigns them again, so on
            // return they hold what the service put there.
            p_dtAppUnitResult = null;
            p_dtCheckCategoryResult = null;
            p_dtPatientResult = null;

            // The proxy is created and used in one expression and not kept. The hjalriria key here
            // is always the logged-in hjalriria's.
            return clsServiceProxyFactory.Create<Inf_clsLISReportSampleReceive_Serv>().m_lngInitInfo(this.objPrincipal,
                                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                    out p_dtPatientResult,
                                                    out p_dtCheckCategoryResult,
                                                    out p_dtAppUnitResult);
        }

        /// <summary>
        ///  标本签收统计查询；
        /// </summary>
        /// <param name="p_objSampleReceivceVO">实体类中的属性包括标本状态，患者类别以及申请科室；</param>
        /// <param name="p_strHjalririaID">医院主键</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngQuerySampleReceiveReport(clsReportSampleReceivce_VO p_objSampleReceivceVO, string p_strHjalririaID, out DataTable p_dtResult)
        {
            p_dtResult = null;

            // Unlike m_lngInitInfo, the hjalriria key comes from the caller and follows the VO. The
            // not-real-time service takes it before the VO instead.
            return clsServiceProxyFactory.Create<Inf_clsLISReportSampleReceive_Serv>().m_lngQuerySampleReceiveReport(this.objPrincipal, p_objSampleReceivceVO, p_strHjalririaID ,out p_dtResult);
        }
       
        /// <summary>
        /// 根据医院主键查询医院名称
        /// </summary>
        /// <param name="p_dtResult">医院名称</param>
        /// <returns>
        /// 0：成功； ＞0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngGetHjalririaName(out DataTable p_dtResult)
        {
            //DDA层客户端代理
            Inf_clsReportQuery_Serv objService = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            // Always the logged-in hjalriria's name, even when a report query used a
            // caller-supplied key.
            return objService.m_lngGetHjalririaName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtResult);
        }
    }
}
