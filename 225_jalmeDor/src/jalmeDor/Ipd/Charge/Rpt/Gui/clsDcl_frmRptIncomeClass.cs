/*
 * Fetches income-by-class report data from Inf_clsIncomeClassQuerySvc. Each method creates a fresh
 * proxy and forwards the date strings, any report options, objPrincipal and the
 * m_strHJALRIRIAID_CHR value. It returns the service's code unchanged. An exception is logged
 * through clsLogText and becomes a return of 0 with null tables.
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
    /// No fields; both report methods are independent and may be called in any order.
    /// </summary>
    public class clsDcl_frmRptIncomeClass : clsDomainController_Base
    {
        /// <summary>
        /// 明细类别统计报表
        /// </summary>
        /// <param name="BeginDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="RepType"></param>
        /// <param name="StatType"></param>
        /// <param name="dtMain"></param>
        /// <param name="dtDet"></param>
        /// <returns></returns>
        public long m_lngRptIncomeClass(string BeginDate, string EndDate, int RepType, int StatType, out DataTable dtMain, out DataTable dtDet)
        {
            // Both out tables are preset to null, so a failed call hands back two nulls that
            // callers must test before binding or reading them.
            dtDet = null; dtMain = null;
            long ret = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsIncomeClassQuerySvc clsIncomeClassQuerySvc = null;
            try
            {
                clsIncomeClassQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsIncomeClassQuerySvc>();
                // RepType and StatType are forwarded unchecked. The main and detail tables come
                // back together from a single service call.
                ret = clsIncomeClassQuerySvc.m_lngRptIncomeClass(objPrincipal, BeginDate, EndDate, RepType, StatType, out dtMain, out dtDet, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsIncomeClassQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsIncomeClassQuerySvc != null)
                {
                    clsIncomeClassQuerySvc = null;
                }
            }
            return ret;
        }

        #region 医学科研
        /// <summary>
        /// Variant with no report or statistic type: it returns a main table and a sum table from
        /// the service's m_lngRptIncomeClassSOLLAVIO.
        /// </summary>
        public long m_lngRptIncomeClassSOLLAVIO(string BeginDate, string EndDate, out DataTable dtMain, out DataTable dtSum)
        {
            dtMain = null; dtSum = null;
            long ret = 0;
            global::Ipd.Charge.Rpt.Svc.Inf_clsIncomeClassQuerySvc clsIncomeClassQuerySvc = null;
            try
            {
                clsIncomeClassQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsIncomeClassQuerySvc>();
                // The same objPrincipal and global identifier accompany the dates, as in the
                // detail report above.
                ret = clsIncomeClassQuerySvc.m_lngRptIncomeClassSOLLAVIO(objPrincipal, BeginDate, EndDate, out dtMain, out dtSum, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsIncomeClassQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsIncomeClassQuerySvc != null)
                {
                    clsIncomeClassQuerySvc = null;
                }
            }
            return ret;
        }
        #endregion
    }
}
