/*
 * Runs two segmented-table queries through clsHRPTableService as COM+ serviced methods. Each call
 * creates its own service object, forwards the SQL and range arguments, and returns the service's
 * status code. Any exception is logged, and the service is disposed in finally. No state is shared
 * between calls, so they can run in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDataOptimizingSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 分表数据查询
        /// </summary>
        /// <param name="p_strSql">sql</param>
        /// <param name="p_lstTableName">表名</param>
        /// <param name="p_strStartDate">统计起始日期 空值视为无限</param>
        /// <param name="p_strEndDate">统计结束日期 空值视为无限</param>
        /// <param name="p_dtbResult">查询结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName,string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Stays -1 unless the service call returns, so a thrown exception gives the caller -1.
            long lngRes = -1;
            p_dtbResult = null;
            clsHRPTableService clsHRPTableService_Obj = null;
            try
            {
                clsHRPTableService_Obj = new clsHRPTableService();
                DateTime dtmSDate = DateTime.MinValue;
                DateTime dtmEDate = DateTime.MinValue;
                // TryParse leaves the date at DateTime.MinValue for empty or unparseable text, and
                // that MinValue is what gets passed on; a parse failure is not reported.
                DateTime.TryParse(p_strStartDate, out dtmSDate);
                DateTime.TryParse(p_strEndDate, out dtmEDate);
                // The null and false arguments are always fixed here; p_dtbResult is filled by the
                // service and stays null if the call throws.
                lngRes = clsHRPTableService_Obj.m_lngQuerySegmentationData(p_strSql, p_lstTableName,dtmSDate, dtmEDate, null, out p_dtbResult, false, p_strHjalririaID);
            }
            catch (Exception ex)
            {
                (new jalmeDor.Pub.Utility.clsLogText()).LogError(ex.Message);
            }
            finally
            {
                // Runs after success and after a logged exception alike, so the service object is
                // released before every return.
                if (clsHRPTableService_Obj != null)
                {
                    clsHRPTableService_Obj.Dispose();
                    clsHRPTableService_Obj = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 分年表查询
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDataOptimization(string p_strSql, out DataTable p_dtbResult,string p_strHjalririaID, int p_intStartYear=0, int p_intEndYear=0)
        {
            long lngRes = -1;
            p_dtbResult = null;
            clsHRPTableService clsHRPTableService_Obj = null;
            try
            {
                clsHRPTableService_Obj = new clsHRPTableService();
                // Year bounds of 0 are the defaults and are forwarded unchanged, leaving the
                // service to decide how 0 is read.
                lngRes = clsHRPTableService_Obj.m_lngDataOpzimizationQuery(p_strSql, out p_dtbResult,null, p_strHjalririaID, p_intStartYear, p_intEndYear, false);
            }
            catch (Exception ex)
            {
                (new jalmeDor.Pub.Utility.clsLogText()).LogError(ex.Message);
            }
            finally
            {
                if (clsHRPTableService_Obj != null)
                {
                    clsHRPTableService_Obj.Dispose();
                    clsHRPTableService_Obj = null;
                }
            }
            return lngRes;
        }
    }
}
