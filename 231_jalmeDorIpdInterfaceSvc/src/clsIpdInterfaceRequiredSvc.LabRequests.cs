/*
 * Lists the distinct lab request numbers (sqh) stored in lis_reqresults_gy for one patient and
 * registration; each value is the key that m_lngGetLisBySQH filters the same table on to fetch
 * result rows.
 */
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Interface.Svc
{
    public partial class clsIpdInterfaceRequiredSvc
    {
        /// <summary>
        /// 用于医技站WebService调用
        /// </summary>
        /// <param name="PatientID"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public long m_lngGetLisByPatientID(string PatientID, string Registerid, out DataTable table, string p_strHjalririaID)
        {
            long returnValue = -1;

            clsHRPTableService objHrpService = new clsHRPTableService();

            // Distinct collapses the many result rows of one request into one row, so the table
            // holds a single sqh column.
            string strReportSQL = @"select distinct sqh from lis_reqresults_gy where patientid = ? and pat_registerid_chr = ?";

            table = new DataTable();

            IDataParameter[] objParam = null;

            objHrpService.CreateDatabaseParameter(2, out objParam);
            objParam[0].Value = PatientID;
            objParam[1].Value = Registerid;

            returnValue = objHrpService.lngGetDataTableWithParameters(strReportSQL, out table, objParam);

            objHrpService.Dispose();

            return returnValue;
        }
    }
}
