/*
 * Fetches the full employee table for a hjalriria ID from the remote query service and renames its
 * columns to shorter names; on a service error it logs the message and returns null.
 */
using System.Data;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Autotasking.Gui
{
    public class EmployeeManager
    {
        public static DataTable m_dtbGetAllEmp(string strHJALRIRIAID)
        {
            DataTable dtbResult = null;

            Inf_clsDoctorInceptPatientQuerySvc objQuery = null;

            try
            {
                objQuery = clsServiceProxyFactory.Create<Inf_clsDoctorInceptPatientQuerySvc>();

                // The first argument is passed as null; dtbResult is filled through the out
                // parameter and stays null if the call throws.
                objQuery.m_lngGetAllEmployee(null, out dtbResult, strHJALRIRIAID);
            }
            catch (System.Exception error)
            {
                new clsLogText().LogError("连接中间件clsDoctorInceptPatientQuerySvc)操作异常，" + error.Message);
            }
            finally
            {
                if (objQuery != null)
                {
                    objQuery = null;
                }
            }

            if (dtbResult != null)
            {
                // Renamed in place, so callers use empid, empno, pycode and empname; e.g. the
                // column doctorname is read as empname.
                dtbResult.Columns["empid_chr"].ColumnName = "empid";
                dtbResult.Columns["empno_chr"].ColumnName = "empno";
                dtbResult.Columns["pycode_chr"].ColumnName = "pycode";
                dtbResult.Columns["doctorname"].ColumnName = "empname";
            }

            return dtbResult;
        }
    }
}
