using System;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using System.Data;
using jalmeDor;
using jalmeDor.Med.Store.Rpt.Custom.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_InStorageAcceptance : clsDomainController_Base
    {
        /// <summary>
        /// 获取药品日期
        /// </summary>
        /// <param name="p_dtBegin">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="p_strStorageid">药库药柜ID</param>
        /// <param name="p_dtResult">返回结果集</param>
        /// <returns>执行结果</returns>
        public long m_getDate(DateTime p_dtBegin, DateTime p_dtEnd, string p_strStorageid, out DataTable p_dtResult)
        {
            // Forwards to m_lngGetAcceptanceDate. The result table comes straight from the
            // service, scoped to the current hjalriria.
            return clsServiceProxyFactory.Create<Inf_clsInStorageAcceptance_Supported_SVC>().m_lngGetAcceptanceDate(p_dtBegin, p_dtEnd, p_strStorageid, out p_dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
