/*
 * Fetches ward reckoning data and unsettled-charge information from two remote services, each
 * method being one proxy call. Each presets its outputs, creates the proxy, forwards the dates and
 * the m_strHJALRIRIAID_CHR value, and returns the service's code. On any exception it logs the
 * error and returns 0.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.Base.Svc;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;

    /// <summary>
    /// Holds no fields; each call builds its own proxy, so the two methods share nothing.
    /// </summary>
    public class clsDcl_frmRptReckoningDept : clsDomainController_Base
    {
        /// <summary>
        /// 依据选择时间,查询病人病区打印信息
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="dtCharge"></param>
        /// <param name="dtPayment"></param>
        /// <param name="dtRemarkInfo"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngRptReckoningDept(string BeginDate, string EndDate, out DataTable dtCharge,out DataTable dtPayment , out DataTable dtRemarkInfo, out DataTable p_dtbResult)
        {
            // All four out tables are preset to null. If Create or the call throws, they all stay
            // null and the method returns 0, so every table must be checked before use.
            dtCharge = null; dtRemarkInfo = null; p_dtbResult = null;
            dtPayment = null;
            long ret = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningDeptQuerySvc clsReckoningDeptQuerySvc = null;
            try
            {
                clsReckoningDeptQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsReckoningDeptQuerySvc>();
                // One service call fills the charge, payment, remark and result tables at once, in
                // that argument order. Since all four are DataTable, swapping two out arguments
                // here would compile and silently mismatch them.
                ret = clsReckoningDeptQuerySvc.m_lngRptReckoningDept(objPrincipal, BeginDate, EndDate, out dtCharge,out dtPayment , out dtRemarkInfo, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningDeptQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsReckoningDeptQuerySvc != null)
                {
                    clsReckoningDeptQuerySvc = null;
                }
            }
            return ret;
        }
        /// <summary>
        /// 查询病人病区打印信息
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="intMark"></param>
        /// <param name="p_strInfo"></param>
        /// <returns></returns>
        public long GetChargeNoBalance(string p_strStartDate, string p_strEndDate, int intMark, out string p_strInfo)
        {
            // p_strInfo is a string rather than a table; after a failed call the caller receives
            // null.
            p_strInfo = null;
            long ret = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsPrepayCheckoutSvc>();
                // Unlike m_lngRptReckoningDept, this call passes no objPrincipal. intMark and the
                // two dates go straight to Inf_clsPrepayCheckoutSvc.m_lngGetChargeNoBalance.
                ret = objSvc.m_lngGetChargeNoBalance(p_strStartDate, p_strEndDate, intMark, out p_strInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsPrepayCheckoutSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return ret;
        }
    }
}
