/*
 * Fetches settlement-log report data and employee lists from the settlement-log service and shapes
 * them for the client. The report call passes the service's table straight through. The employee
 * call converts the service's clsEmployee array into a DataTable of string columns. Each call
 * creates its own proxy, sends objPrincipal and the global hjalriria ID, logs and swallows
 * exceptions, and returns the service result or 0.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using global::Ipd.Charge.Rpt.Svc;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Data;

    internal class clsDcl_RptLogSettleAccount : clsDomainController_Base
    {
        /// <summary>
        /// Unlike the other calls, the output table is always created with the four columns below,
        /// even when the service call fails. A failure yields an empty table, not null. Only
        /// p_strHjalririaId is sent to the service.
        /// </summary>
        public long m_lngGetAllEmp(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtbEmp)
        {
            p_dtbEmp = new DataTable();
            p_dtbEmp.Columns.Add("empno_chr", typeof(string));
            p_dtbEmp.Columns.Add("lastname_vchr", typeof(string));
            p_dtbEmp.Columns.Add("pycode_chr", typeof(string));
            p_dtbEmp.Columns.Add("empid_chr", typeof(string));
            long num = 0L;
            // This stays null if the proxy call throws, so the mapping loop below is skipped and
            // the table stays empty.
            clsEmployee[] pObjEmpAry = null;
            Inf_clsRptLogSettleAccountSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptLogSettleAccountSvc>();
                    num = service.m_lngGetAllEmp(objPrincipal, p_strHjalririaId, out pObjEmpAry, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptLogSettleAccountSvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            // Conversion runs after the try/finally whatever num is, so any non-empty array is
            // copied. Each employee becomes one row, in array order; for example, three employees
            // give three rows.
            if ((pObjEmpAry != null) && (pObjEmpAry.Length != 0))
            {
                foreach (clsEmployee employee in pObjEmpAry)
                {
                    DataRow row = p_dtbEmp.NewRow();
                    row["empno_chr"] = employee.m_strEmpNo;
                    row["lastname_vchr"] = employee.m_strEmpName;
                    row["pycode_chr"] = employee.m_strEmpPyCode;
                    row["empid_chr"] = employee.m_strEmpID;
                    p_dtbEmp.Rows.Add(row);
                }
            }
            // This is 0 after a caught exception; otherwise it is whatever the service returned.
            return num;
        }

        /// <summary>
        /// Passes the service table through as is. If the call throws, the exception is only
        /// logged, so dt stays null and 0 is returned.
        /// </summary>
        public long m_lngRptLogSettleAccount(string OperCode, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dt)
        {
            dt = null;
            long num = 0L;
            Inf_clsRptLogSettleAccountSvc service = null;
            try
            {
                try
                {
                    service = clsServiceProxyFactory.Create<Inf_clsRptLogSettleAccountSvc>();
                    num = service.m_lngRptLogSettleAccount(objPrincipal, OperCode, BeginDate, EndDate, DeptIDArr, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    return num;
                }
                catch (Exception exception)
                {
                    new clsLogText().LogError("连接中间件clsRptLogSettleAccountSvc)操作异常，" + exception.Message);
                }
            }
            finally
            {
                if (service != null)
                {
                    service = null;
                }
            }
            return num;
        }
    }
}
