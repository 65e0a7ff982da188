using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Rpt.Gui
{
    /// <summary>
    /// clsDcl__BacterialReport类
    /// 系统功能：细菌耐药性查询服务的客户端，代理
    /// </summary>
    internal class clsDcl__BacterialReport : clsDomainController_Base
    {
        /// <summary>
        /// 查询细菌耐药性检验结果
        /// </summary>
        /// <param name="p_strDataFrom">开始时间</param>
        /// <param name="p_strDataTo">结束时间</param>
        /// <param name="p_dtPatintInfo">病人信息</param>
        /// <param name="p_dtBatcterialResult">病人结果</param>
        /// <returns>
        /// 0：成功；&gt;0：发生错误，如果sql执行出错，则为执行sql的错误代码
        /// </returns>
        public long m_lngQueryBatcterialResult(string p_strDataFrom, 
                                               string p_strDataTo,
                                               out DataTable p_dtPatintInfo, 
                                               out DataTable p_dtBatcterialResult)
        {
            // The proxy is requested on each call and kept only in this local, so nothing is held
            // between queries.
            Inf_clsBatcterialReportQuerySvc objService = clsServiceProxyFactory.Create<Inf_clsBatcterialReportQuerySvc>();
            // Unlike the other proxies in this layer, no operator principal is passed here. The
            // date strings go through unchanged, and the hjalriria key is always the logged-in
            // hjalriria's.
            return objService.m_lngQueryBatcterialResult(p_strDataFrom,
                                                         p_strDataTo,
                                                         clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                         out p_dtPatintInfo,
                                                         out p_dtBatcterialResult);
        }
    }
}
