/*
 * Counts the rows in three community tables: inhabitant records, family records and checkup
 * records. Each method returns the count as a one-row table, together with the status code from
 * clsHRPTableService. Each call builds its own result table and its own service object, so the
 * calls share no state and can run in any order. Errors are logged and swallowed rather than
 * thrown.
 */
using System;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using jalmeDor.Pub.Utility;
using System.Data.Odbc;

namespace jalmeDor.CommunitySystem_MainServer
{
    /// <summary>
    /// 首页
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public class clsCommunitySystem_HomePageServ : clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, COM+ completes the transaction when the method returns normally.
        /// Because exceptions are caught below, this method always returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngStatisticsInhabitantRecord(out DataTable p_dtResult)
        {
            // The out table is set before the query runs, so callers get a non-null table even if
            // the query throws.
            p_dtResult = new DataTable();
            long Result = 0;
            if (Result < 0)
            {
                return Result;
            }
            try
            {
                string strSQL = "select count(*)from  t_cs_inhabitantrecord_new ";
                clsHRPTableService s = new clsHRPTableService();

                // The service fills p_dtResult by ref with a single count(*) value, and its return
                // code becomes this method's result.
                Result = s.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                return Result;

            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so the caller gets Result still at 0.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            return Result;
        }

        [AutoComplete]
        public long m_lngStatisticsFamilyRecord(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            long Result = 0;
            if (Result < 0)
            {
                return Result;
            }
            try
            {
                string strSQL = "select count(*)from  t_cs_familyrecord ";
                clsHRPTableService s = new clsHRPTableService();

                // The result shape and status code are the same as for the inhabitant count, but
                // the rows come from t_cs_familyrecord.
                Result = s.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                return Result;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            return Result;
        }

        [AutoComplete]
        public long m_lngStatisticsCheckupRecord(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            long Result = 0;
            if (Result < 0)
            {
                return Result;
            }
            try
            {
                string strSQL = "select count(*)from  t_cs_checkuprecord ";
                clsHRPTableService s = new clsHRPTableService();

                // The checkup count follows the same pattern and also returns 0 when an error is
                // caught.
                Result = s.lngGetDataTableWithoutParameters(strSQL, ref p_dtResult);
                return Result;

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            return Result;
        }

    }
}
