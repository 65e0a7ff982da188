using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    /// <summary>
    /// 住院费用明细报表中间件调用(Ipd.Charge.Rpt.Detail.Svc.clsReport)
    /// </summary>
    public class clsDcl_Report : clsDomainController_Base
    {
        /// <summary>
        /// 手术室费用明细
        /// </summary>
        /// <param name="p_strBeginDate">开始时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_strEndDate">截至时间[YYYY-MM-DD HH24:mi:ss格式]</param>
        /// <param name="p_lstDeptId">开单科室</param>
        /// <param name="p_dtbResult">输出结果</param>
        /// <returns></returns>
        public long m_lngOperatingRoomCostDetail(string p_strBeginDate, string p_strEndDate, List<string> p_lstDeptId, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Detail.Svc.Inf_clsReport>();
                lngRes = objSvc.m_lngOperatingRoomCostDetail(p_strBeginDate, p_strEndDate, p_lstDeptId, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            return lngRes;
        }
    }
}
