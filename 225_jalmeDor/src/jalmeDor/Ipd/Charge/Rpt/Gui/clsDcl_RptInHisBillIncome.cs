using System;
using System.Data;
using jalmeDor;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///  功能：住院收费历史表报表的领域控制器。
    /// 描述：住院收费历史表报表
    /// 创建时间：2013年7月12日
    /// </summary>
    public class clsDcl_RptInHisBillIncome : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 住院收费历史表
        /// <summary>
        /// 查询历史收入
        /// </summary>
        /// <param name="p_strReportID">查询项目编码</param>
        /// <param name="p_datBeginDate">起始时间</param>
        /// <param name="p_datEndDate">截止时间</param>
        /// <param name="p_dtbResult">输出参数，执行专业科室与收款员列表</param>
        /// <param name="p_intInHosStatus">住院状态</param>
        /// <param name="p_intReportType">报表类型（1科室别 2收费员 3执行科室）</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetInHisBillIncomeRpt(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, int p_intInHosStatus, int p_intReportType)
        {
            // The result table is preset so the catch path leaves the out parameter assigned.
            p_dtbResult = null;
            long m_lngRes = 0;

            Inf_clsRptInHisBillIncomeSvc m_objSvc = null;
            try
            {
                // Unlike the other controllers, the calls in this class pass no principal. The
                // hjalriria ID sits before the status and report-type arguments rather than last.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptInHisBillIncomeSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetInHisBillIncomeRpt(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intInHosStatus, p_intReportType);
                // The service result is returned unchanged.
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptInHisBillIncomeSvc)操作异常，" + ex.Message);
                // Any exception returns 0, which is neither documented range, so a caller that
                // checks only for a negative value misses the failure.
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 按医院ID排序的住院收费历史表
        /// <summary>
        /// 查询历史收入
        /// </summary>
        /// <param name="p_strReportID">查询项目编码</param>
        /// <param name="p_datBeginDate">起始时间</param>
        /// <param name="p_datEndDate">截止时间</param>
        /// <param name="p_dtbResult">输出参数，执行专业科室与收款员列表</param>
        /// <param name="p_intInHosStatus">住院状态</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetInHisBillIncomeRptSortByHjalririaID(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, int p_intInHosStatus)
        {
            // The result table is preset so the catch path leaves the out parameter assigned.
            p_dtbResult = null;
            long m_lngRes = 0;

            Inf_clsRptInHisBillIncomeSvc m_objSvc = null;
            try
            {
                // This variant takes no report-type argument; only the report ID, the date range,
                // the hjalriria ID and the in-hjalriria status go to the service.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptInHisBillIncomeSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetInHisBillIncomeRptSortByHjalririaID(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intInHosStatus);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptInHisBillIncomeSvc)操作异常，" + ex.Message);
                // Any exception is logged with its message only and reported as 0.
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 按病人按天的住院收费历史表
        /// <summary>
        /// 查询历史收入
        /// </summary>
        /// <param name="p_strReportID">查询项目编码</param>
        /// <param name="p_datBeginDate">起始时间</param>
        /// <param name="p_datEndDate">截止时间</param>
        /// <param name="p_dtbResult">输出参数，执行专业科室与收款员列表</param>
        /// <param name="p_intInHosStatus">住院状态</param>
        /// <param name="p_intReportType">报表类型（1科室别 2收费员 3执行科室）</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetInHisBillIncomeRptByPatientPerDate(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, int p_intInHosStatus, int p_intReportType)
        {
            // The result table is preset so the catch path leaves the out parameter assigned.
            p_dtbResult = null;
            long m_lngRes = 0;

            Inf_clsRptInHisBillIncomeSvc m_objSvc = null;
            try
            {
                // Takes the same arguments in the same order as m_lngGetInHisBillIncomeRpt.
                // p_intReportType goes to the service without any check on the documented 1, 2 and
                // 3 values.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptInHisBillIncomeSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetInHisBillIncomeRptByPatientPerDate(p_strReportID, p_datBeginDate, p_datEndDate, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_intInHosStatus, p_intReportType);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptInHisBillIncomeSvc)操作异常，" + ex.Message);
                // Any exception is logged with its message only and reported as 0.
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion

        #region 住院报表统计 取专业科室+收款员还是收费项目+医技科室
        /// <summary>
        /// 取专业科室+收款员还是收费项目+医技科室
        /// </summary>
        /// <param name="p_strReportID">查询项目编码</param>
        /// <param name="p_dtbResult">输出参数，执行专业科室与收款员列表</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetReportGroup(string p_strReportID, out DataTable p_dtbResult)
        {
            // The result table is preset so the catch path leaves the out parameter assigned.
            p_dtbResult = null;
            long m_lngRes = 0;

            Inf_clsRptInHisBillIncomeSvc m_objSvc = null;
            try
            {
                // Keyed only by the report ID and the hjalriria ID, with no date range.
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsRptInHisBillIncomeSvc>();
                //连接中间层方法
                m_lngRes = m_objSvc.m_lngGetReportGroup(p_strReportID, out p_dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                return m_lngRes;
            }
            catch (Exception ex)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptInHisBillIncomeSvc)操作异常，" + ex.Message);
                // Any exception is logged with its message only and reported as 0.
                return 0;
            }
            finally
            {
                if (m_objSvc != null)
                {
                    m_objSvc = null;
                }
            }
        }
        #endregion
    }
}
