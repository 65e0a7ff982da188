/*
 * Supplies the home-page totals of inhabitant, family and checkup records. Each method runs a
 * fixed COUNT(*) query through clsHRPTableService and hands back the one-row, one-column result in
 * its out table. The class runs under a required COM+ transaction with object pooling, and
 * AutoComplete votes to commit when a method returns normally. Every exception is caught and
 * logged inside the method, so callers see only the returned status, which stays 0 if the call
 * fails before the service sets it.
 */
using System;
using System.Data;
using System.Linq;

namespace CommunityModule_HealthRecordSVC
{
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    [System.EnterpriseServices.ObjectPooling(true)]
    public class clsCommunitySystem_HomePageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [System.EnterpriseServices.AutoComplete]
        public long m_lngStatisticsInhabitantRecord(out DataTable p_dtResult)
        {
            // The out table is created before the try, so callers always receive a non-null table;
            // it stays empty if the query throws.
            p_dtResult = new DataTable();
            long lngRes = 0;
            string strSql;
            jalmeDor.Base.HRPService.clsHRPTableService clsTableService;
            try
            {
                // The count has no WHERE clause, so every row in the table is counted with no
                // filtering.
                strSql = @"select count(*)from  t_cs_inhabitantrecord_new";
                clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = clsTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(ex);
            }
            return lngRes;
        }

        [System.EnterpriseServices.AutoComplete]
        public long m_lngStatisticsFamilyRecord(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;
            string strSql;
            jalmeDor.Base.HRPService.clsHRPTableService clsTableService;
            try
            {
                strSql = @"select count(*)from  t_cs_familyrecord";
                clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = clsTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(ex);
            }
            return lngRes;
        }

        [System.EnterpriseServices.AutoComplete]
        public long m_lngStatisticsCheckupRecord(out DataTable p_dtResult)
        {
            p_dtResult = new DataTable();
            long lngRes = 0;
            string strSql;
            jalmeDor.Base.HRPService.clsHRPTableService clsTableService;
            try
            {
                strSql = @"select count(*)from  t_cs_checkuprecord";
                clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                lngRes = clsTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(ex);
            }
            return lngRes;
        }
    }
}
