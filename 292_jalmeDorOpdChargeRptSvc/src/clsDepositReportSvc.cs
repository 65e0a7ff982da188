/*
 * Reads one hjalriria's active pay types (id and name) for pay flags 0 and 1 through a pooled,
 * transaction-supporting middle-tier service, binding the hjalriria id as a positional parameter
 * and returning the rows in an out table.
 */
using System;

using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 门诊押金报表Svc.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDepositReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Lists the hjalriria's pay types that are in use and have payflag_dec 0 or 1. Errors are
        /// logged and not rethrown; the result then stays -1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayType(string p_strHjalririaID, out DataTable p_dtPayType)
        {
            long lngRes = -1;
            // The out table is created before the query, so it is not null if the call throws
            // before filling it.
            p_dtPayType = new DataTable();
            string strSql = @"select t.paytypeid_chr, t.paytypename_vchr
                               from t_bse_patientpaytype t
                              where t.isusing_num = 1
                                and payflag_dec in (0, 1)
                                and t.hjalririaid_chr = ?";
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] idpa = null;
                // One parameter matches the single "?" placeholder, and its value binds by
                // position.
                s.CreateDatabaseParameter(1, out idpa);
                idpa[0].Value = p_strHjalririaID;
                lngRes = s.lngGetDataTableWithParameters(strSql, ref p_dtPayType, idpa);
            }
            catch (Exception Err)
            {
                string strError = Err.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRet = objLogger.LogError(Err);
            }
            finally
            {
                // Runs after both success and failure, so the service is released on every path.
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
    }
}
