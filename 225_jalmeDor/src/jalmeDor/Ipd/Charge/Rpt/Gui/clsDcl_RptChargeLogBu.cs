/*
 * Fetches shift-handover charge log reports and the charge item category list through
 * Inf_clsRptChargeLogBuQuerySvc. Both methods forward their filters unchanged and add the
 * principal and the current hjalriria ID. They return the service status, with the result table in
 * an out parameter. A thrown exception is logged and leaves the status at 0.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using Ipd.Charge.Rpt.Svc;
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// The class holds no fields. All per-call context comes from the base class principal and from
    /// clsGlobalValueTool.
    /// </summary>
    internal class clsDcl_RptChargeLogBu : clsDomainController_Base
    { 
        /// <param name="rptType">5：交班明细，6：交班汇总</param>
        /// <param name="typeid">交班类型</param>
        public long m_lngRptLogBuShou(int rptType, string operCode, string typeid, string BeginDate, string EndDate,
            System.Collections.ArrayList DeptIDArr, out System.Data.DataTable dt)
        {
            // dt is set first so that the out parameter is assigned even when the try block throws
            // before the service call.
            dt = null;
            long lngRes = 0;


            Inf_clsRptChargeLogBuQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptChargeLogBuQuerySvc>();

                // rptType, operCode and typeid are not validated here. DeptIDArr is passed without
                // being checked or copied, so a null or empty list reaches the service as it is.
                lngRes = o_clsServiceSvc.m_lngRptLogBuShou(objPrincipal, rptType, operCode, typeid,
                    BeginDate, EndDate, DeptIDArr, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptChargeLogBuQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            // If the call threw, this is still 0, because the assignment from the service never
            // ran.
            return lngRes;
        }

        /// <param name="flag">1中文类别，2英文类别</param>
        public long m_lngGetChargeItemCat(int flag,out DataTable dt)
        {
            dt = null;
            long lngRes = 0;

            Inf_clsRptChargeLogBuQuerySvc o_clsServiceSvc = null;
            try
            {

                o_clsServiceSvc = clsServiceProxyFactory.Create<Inf_clsRptChargeLogBuQuerySvc>();

                // flag is not checked, so values other than the two documented ones go to the
                // service unchanged.
                lngRes = o_clsServiceSvc.m_lngGetChargeItemCat(objPrincipal,flag,out dt, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRptChargeLogBuQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (o_clsServiceSvc != null)
                {
                    o_clsServiceSvc = null;
                }
            }
            return lngRes;
        }
    }
}
