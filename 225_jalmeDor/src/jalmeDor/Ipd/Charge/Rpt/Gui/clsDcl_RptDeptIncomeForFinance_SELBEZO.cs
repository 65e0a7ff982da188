/*
 * Serves the department consumables income report. One method loads the cashier list, and the
 * other fetches three tables for a report ID, a string date range and one cashier. Both go through
 * Inf_clsRptDeptIncomeForFinance_SELBEZOSvc with the base controller's principal and the current
 * hjalriria's ID. Both return the service code unchanged, or 0 after logging an exception.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///  功能：科室耗材收入表的领域控制器。
    /// 描述：科室医嘱执行表
    /// </summary>
    public class clsDcl_RptDeptIncomeForFinance_SELBEZO : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsDcl_RptDeptIncomeForFinance_SELBEZO()
            : base()
        {

        }
        #endregion

        /// <summary>
        /// 查询收款员姓名
        /// <param name="dtbResult">编码与科室列表，编码仅为数字</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        /// </summary>
        public long m_lngGetRecEmp(out DataTable dtbResult)
        {
            // lngRes holds the service code, and dtbResult is nulled so the catch path can return
            // with the out parameter assigned.
            long lngRes = 0;
            dtbResult = null;
            Inf_clsRptDeptIncomeForFinance_SELBEZOSvc objSvc = null;
            try
            {
                // Takes no filter other than the principal and the current hjalriria's ID.
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptDeptIncomeForFinance_SELBEZOSvc>();
                // The out table is filled by the service. Callers should read it only when the
                // return is greater than 0.
                lngRes = objSvc.m_lngGetRecEmp(base.objPrincipal, out dtbResult
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                return lngRes;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged by message and become a return of 0 rather than
                // propagating.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptDeptIncomeForFinance_SELBEZOSvc)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                // Only the local reference is cleared here. The proxy is not closed.
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

        }

        /// <summary>
        /// 医嘱执行统计按结账时间查询
        /// </summary>
        /// <param name="p_strRptID">报表编码</param>
        /// <param name="p_strDate_begin">查询开始时间</param>
        /// <param name="p_strDate_end">查询结束时间</param>
        /// <param name="BALANCEEMP">收费员</param>
        /// <param name="dtRecipesumde">医嘱执行统计数据集</param>
        /// <param name="dtCheckOut">结账表数据集</param>
        /// <param name="dtRecipeinv">医嘱执行明细统计数据集</param>
        /// <returns>操作成功与否标志(大于0操作成功,小于0操作失败)</returns>
        public long m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(string p_strRptID, string p_strDate_begin, string p_strDate_end, string BALANCEEMP,
            out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv)
        {
            // All three result tables start as null so that a 0 from the catch leaves them
            // assigned but empty of data.
            dtRecipesumde = null;
            dtCheckOut = null;
            dtRecipeinv = null;
            long lngRes = 0;
            Inf_clsRptDeptIncomeForFinance_SELBEZOSvc objSvc = null;
            try
            {
                // The dates are plain strings, so their format must match what the service
                // expects. Nothing here checks them or checks that the begin date is not after the
                // end date. BALANCEEMP is also forwarded as given.
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptDeptIncomeForFinance_SELBEZOSvc>();
                lngRes = objSvc.m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(base.objPrincipal, p_strRptID, p_strDate_begin, p_strDate_end, BALANCEEMP,
                    out dtRecipesumde, out dtCheckOut, out dtRecipeinv,
                  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // A positive code is the only sign that all three tables were filled.
                return lngRes;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and turned into 0, as in m_lngGetRecEmp.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsRptDeptIncomeForFinance_SELBEZOSvc)操作异常，" + objEx.Message);
                return 0;
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
        }
    }
}
