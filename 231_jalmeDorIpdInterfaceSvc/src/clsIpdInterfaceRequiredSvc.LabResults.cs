/*
 * Fetches every result row of one lab request from lis_reqresults_gy by its sqh, such as a value
 * returned by m_lngGetLisByPatientID, and returns them in a DataTable along with the data
 * service's status code.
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
        /// <param name="SQH"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public long m_lngGetLisBySQH(string SQH, out DataTable table, string p_strHjalririaID)
        {
            long returnValue = -1;

            clsHRPTableService objHrpService = new clsHRPTableService();

            // No status or patient filter is applied, so every row sharing the request number is
            // returned, with patient, sample, item and staff columns.
            string strReportSQL = @"select patientid,brxm,brxb,sqh,
                                testresult,resultflag,units,ranges,
                                resulttime,jytime,testman,checkman,
                                sendflag,zxys,zxsj,jsys,
                                jssj,zt,jjzt,yblx,zd,
                                sampleno,ksdh,sqys,itemno,
                                sfxmdh,itemname,instrument,sl,dj,cysj,yspy,sqxmbh,sqxmmc,pat_registerid_chr,pat_yzh,brlx
                                from lis_reqresults_gy where sqh = ?";

            table = new DataTable();

            IDataParameter[] objParam = null;

            objHrpService.CreateDatabaseParameter(1, out objParam);
            objParam[0].Value = SQH;

            returnValue = objHrpService.lngGetDataTableWithParameters(strReportSQL, out table, objParam);

            objHrpService.Dispose();

            return returnValue;
        }
    }
}
