/*
 * Runs two parameterized queries in Oracle SQL syntax for outpatient insurance reporting. One
 * joins insurance charge rows with invoice, patient and operator records for a date range and set
 * of pay types; the other reads the names of the given pay types. Each method builds an IN list of
 * "?" placeholders, fills a positional parameter array through its own clsHRPTableService, and
 * returns that service's result code with rows in an out DataTable. The class has no fields, and
 * neither method depends on the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// With object pooling, instances can be reused between callers, so both methods keep all their
    /// working data in locals.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsSvc_MbybStat_Gy : clsMiddleTierBase
    {
        /// <summary>
        /// 获取门诊医保交易统计
        /// </summary>
        [AutoComplete]
        public long m_lngMbybStat_Gy(DateTime dtStart, DateTime dtEnd, List<string> p_lstPayTypeId, string p_strHjalririaID, out DataTable p_dtbMbybStat_Gy)
        {
            // Starts at -1 so that a thrown exception, which is caught below, makes the method
            // return -1.
            long lngRes = -1;
            p_dtbMbybStat_Gy = null;
            // A null or empty list would produce an empty IN (), so the method returns 1 without
            // querying and the out table stays null.
            if (p_lstPayTypeId == null || p_lstPayTypeId.Count == 0) { return 1; }
            // Each source table is narrowed to one hjalriria ID inside its own subquery. Patient
            // and employee are outer joined with (+), so a charge row is kept without them and nvl
            // shows '未知' as the name. Only rows with status_int = 0 are returned.
            string szSql = @"select a.outpattransno as jyh,
                                       a.permedicode as ybzs,
                                       nvl(b.lastname_vchr, '未知') as brxm,
                                       t.totalsum_mny as fyhj,
                                       t.acctsum_mny as ybjz,
                                       t.sbsum_mny as zfxj,
                                       nvl(c.lastname_vchr, '未知') as sfry,
                                       a.invoiceno as mzxh
                                  from  (select * from t_opr_outpatientrecipeinv where hjalririaid_chr = ?) t,
                                        (select * from t_opr_chargemz_gyyb where hjalririaid_chr = ?)      a,
                                        (select * from t_bse_patient where hjalririaid_chr = ?)       b,
                                        (select * from t_bse_employee where hjalririaid_chr = ?)        c
                                 where t.invoiceno_vchr = a.invoiceno
                                   and t.patientid_chr = b.patientid_chr(+)
                                   and t.opremp_chr = c.empid_chr(+)
                                   and a.status_int = 0
                                   and t.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and t.paytypeid_chr in ({0})";
            string szIN = string.Empty;
            // The "?" placeholders are positional, so values must be added in the order they
            // appear in the SQL: four hjalriria IDs for subqueries t, a, b and c, then the start
            // time, the end time, and last the pay type IDs for the IN list.
            List<string> lstParams = new List<string>();
            //添加院区
            lstParams.Add(p_strHjalririaID ?? string.Empty);
            lstParams.Add(p_strHjalririaID ?? string.Empty);
            lstParams.Add(p_strHjalririaID ?? string.Empty);
            lstParams.Add(p_strHjalririaID ?? string.Empty);
            //添加开始时间
            lstParams.Add(dtStart.ToString("yyyy-MM-dd 00:00:00"));
            //添加结束时间
            lstParams.Add(dtEnd.ToString("yyyy-MM-dd 23:59:59"));
            // Adds one "?" and one value per pay type ID; for three IDs, szIN becomes "?,?,?," and
            // the list grows from 6 to 9 values.
            foreach (string L_strID in p_lstPayTypeId)
            {
                szIN += "?,";
                lstParams.Add(L_strID);
            }
            // Drops the trailing comma, turning "?,?,?," into "?,?,?".
            szIN = szIN.Trim().TrimEnd(',');
            // The SQL has no braces other than {0}, so Format only inserts the placeholder list.
            szSql = string.Format(szSql, szIN);
            //创建访问数据库对象
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                int L_intParmsCount = lstParams.Count;
                // The array is sized to the value count and filled by index, so lstParams order
                // decides which "?" gets which value.
                objHRPSvc.CreateDatabaseParameter(L_intParmsCount, out objParams);
                for (int i = 0; i < L_intParmsCount; i++)
                {
                    objParams[i].Value = lstParams[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(szSql, ref p_dtbMbybStat_Gy, objParams);
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the caller only sees the -1 result.
                string m_strErrMsg1 = objEx.Message;

                clsLogText objLogText = new clsLogText();
                bool blnIsRecordLog = objLogText.LogError(objEx);
            }
            finally
            {
                // Runs on success and on failure, so the service is disposed either way.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取医保交易支付方式币种
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayType(List<string> p_lstPayTypeId, string p_strHjalririaID, out DataTable p_dtPayType)
        {
            long lngRes = -1;
            p_dtPayType = null;
            // Same empty-list rule as the statistics method: it returns 1 and p_dtPayType stays
            // null.
            if (p_lstPayTypeId == null || p_lstPayTypeId.Count == 0) { return 1; }
            string szSql = @"select t.paytypeid_chr, t.paytypename_vchr
                               from t_bse_patientpaytype t
                              where t.paytypeid_chr in ({0}) and t.hjalririaid_chr = ?";
            string szIN = string.Empty;
            List<string> lstParams = new List<string>();
            // For IDs "A" and "B", szIN ends as "?,?" and the values are A, B, then the hjalriria
            // ID.
            foreach (string L_strID in p_lstPayTypeId)
            {
                szIN += "?,";
                lstParams.Add(L_strID);
            }
            // The hjalriria ID goes after the pay type IDs here because its "?" follows the IN list
            // in this SQL.
            lstParams.Add(p_strHjalririaID ?? string.Empty);
            szIN = szIN.Trim().TrimEnd(',');
            szSql = string.Format(szSql, szIN);
            //创建访问数据库对象
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                int L_intParmsCount = lstParams.Count;
                objHRPSvc.CreateDatabaseParameter(L_intParmsCount, out objParams);
                for (int i = 0; i < L_intParmsCount; i++)
                {
                    objParams[i].Value = lstParams[i];
                }
                // The result code and table come straight from the service; an exception leaves
                // lngRes at -1.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(szSql, ref p_dtPayType, objParams);
            }
            catch (Exception objEx)
            {
                string m_strErrMsg1 = objEx.Message;

                clsLogText objLogText = new clsLogText();
                bool blnIsRecordLog = objLogText.LogError(objEx);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }
    }
}
