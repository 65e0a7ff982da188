using System;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.Global.Info;
using Ipd.Doctor.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Ipd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 医嘱查询
    /// </summary>
    public class clsDcl_OrderQuery: clsDomainController_Base
    {

        /// <summary>
        /// p_dtDept starts as an empty table, so a failed call leaves an empty table rather than
        /// null; the error is logged and 0 is returned. The query is scoped to the current hjalriria
        /// ID.
        /// </summary>
        public long m_lngDclGetDept(out DataTable p_dtDept)
        {
            long returnValue = 0;        
            p_dtDept = new DataTable();
            Inf_clsOrderQuerySvc ws = null;
            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsOrderQuerySvc>();
                returnValue = ws.m_lngGetDept(objPrincipal, out p_dtDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件iCare.Ipd.Doctor.Rpt.Svc.clsOrderQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (ws != null)
                    ws = null;
            }
            return returnValue;
        }

        /// <summary>
        /// Same failure handling as m_lngDclGetDept: an empty table and a return of 0. Dates are
        /// passed as DateTime values, and results are limited to the current hjalriria.
        /// </summary>
        public long m_lngDclGetOrderQuery(DateTime p_dtStart, DateTime p_dtEnd, string p_strDeptID, string p_strInpatientid, string p_strOrderName, out DataTable p_dtbValue)
        {
            long returnValue = 0;
            p_dtbValue = new DataTable();
            Inf_clsOrderQuerySvc ws = null;
            try
            {
                ws = clsServiceProxyFactory.Create<Inf_clsOrderQuerySvc>();
                returnValue = ws.m_lngGetOrderQuery(objPrincipal, p_dtStart, p_dtEnd, p_strDeptID, p_strInpatientid, p_strOrderName,out p_dtbValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件iCare.Ipd.Doctor.Rpt.Svc.clsOrderQuerySvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (ws != null)
                    ws = null;
            }
            return returnValue;
        }
    }
}
