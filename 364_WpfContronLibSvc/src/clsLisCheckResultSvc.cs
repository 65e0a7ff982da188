/*
 * Lab result lookups filtered by one hjalriria id. The first returns sample rows with their check
 * content and modification date. The second returns the result items of one apply id that have
 * status 1. Both reject a null or empty key with -1 before touching the database and trim that
 * key. Both map any negative service result to -1 and return 0 after logging an exception.
 */
using System;
using System.Linq;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor;

namespace WpfContronLibSvc
{
    [System.EnterpriseServices.ObjectPooling(true), Transaction(TransactionOption.Supported)]
    public class clsLisCheckResultSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetLabMainInfo(string p_strHjalririaID, string p_strRegisterid, out DataTable p_dtbLibMainArr)
        {
            p_dtbLibMainArr = null;
            // A null or empty register id is rejected before any service is created, which leaves
            // the out table null.
            if (string.IsNullOrEmpty(p_strRegisterid))
            {
                return -1;
            }
            // The register id is compared with the sample's inpatientid_chr column, and the
            // columns are renamed to checkitems_vchr and reportdate_dt.
            string sql = "select check_content_vchr as checkitems_vchr ,modify_Dat as reportdate_dt from  t_opr_lis_sample where t_opr_lis_sample.inpatientid_chr = ? and hjalririaid_chr = ?" ;
            IDataParameter[] objParams = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHrpsvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            objHrpsvc.CreateDatabaseParameter(2, out objParams);
            // Only the register id is trimmed; the hjalriria id is bound exactly as given.
            objParams[0].Value = p_strRegisterid.Trim();
            objParams[1].Value = p_strHjalririaID;
          
            // This empty table is only a placeholder, since the service call must assign the out
            // argument when it returns normally.
            p_dtbLibMainArr = new DataTable();
            long returnValue = 0;
            try
            {
                returnValue = objHrpsvc.lngGetDataTableWithParameters(sql, out p_dtbLibMainArr, objParams);
                // Any negative code collapses to -1, so a result of -3 reaches the caller as -1;
                // zero and positive codes pass through.
                if (returnValue < 0)
                {
                    return -1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // The exception is logged in detail and swallowed; returnValue is still 0 when the
                // call throws, so the caller receives 0.
                objLogger.LogDetailError(objEx, true);
            }
            return returnValue;
        }
       
        [AutoComplete]
        public long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyId, out DataTable p_dtbLibMSubArr)
        {
            p_dtbLibMSubArr = null;
            if (string.IsNullOrEmpty(p_strApplyId))
            {
                return -1;
            }
            // Two empty-string columns and a zero itemtype are selected as constants, so each row
            // carries those columns alongside the stored item fields.
            string sql = 
                @"select applyid_vchr,
       itemid_vchr,
       itemname_vchr,
       checkresult_vchr,
       unit_vchr,
       referrange_vchr,
       abnormalflag_int,
       '' senibility_vchr,
       '' identity_vchr,
       0 itemtype
  from t_syn_emr_lisiterms
 where applyid_vchr = ? 
   and status_int = 1
   and hjalririaid_chr = ?";
            IDataParameter[] objParams = null;
            jalmeDor.Base.HRPService.clsHRPTableService objHrpsvc = new jalmeDor.Base.HRPService.clsHRPTableService();
            objHrpsvc.CreateDatabaseParameter(2, out objParams);
            objParams[0].Value = p_strApplyId.Trim();
            objParams[1].Value = p_strHjalririaID;

            p_dtbLibMSubArr = new DataTable();
            long returnValue = 0;
            try
            {
                returnValue = objHrpsvc.lngGetDataTableWithParameters(sql, out p_dtbLibMSubArr, objParams);
                if (returnValue < 0)
                {
                    return -1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            return returnValue;
        }
    }
}
