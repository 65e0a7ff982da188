/*
 * Finds the latest timestamp among one cashier's unsettled records for one hjalriria ID. Mode
 * "zyyj" reads the prepayment table and modes "cyjs" and "ztjs" read the charge table. The query
 * result code is returned, and the date comes back through the out parameter as text.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// With Supported, the object joins a caller's COM+ transaction if there is one. Because the
    /// method catches its own exceptions, it always returns normally, so AutoComplete votes to
    /// commit.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(true)]
	public class clsPrePay_Supported : clsMiddleTierBase
    {
        #region 获取操作员未结账记录的最后时间
        [AutoComplete]
        public long m_lngGetPayItemNum(IPrincipal objPri, string empid_chr, out string strItemsDate, string strMode, string p_strHjalririaID)
        {
            // These defaults mean an exception before the query returns -1 with an empty date.
            strItemsDate = "";
            long lngRes = -1;
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                string strSql = "";
                if (strMode == "zyyj")
                {
                    strSql = @" select max(t.create_dat) from t_opr_bih_prepay t where 
                             t.creatorid_chr = ? and t.hjalririaid_chr = ?
                             and t.balance_dat is null ";
                }
                if (strMode == "cyjs")
                {
                    strSql = @" select max(t.operdate_dat) from t_opr_bih_charge  t where 
                             t.operemp_chr = ? and t.hjalririaid_chr = ?
                             and t.recdate_dat is null ";
                }
                // "ztjs" runs exactly the same query as "cyjs".
                if (strMode == "ztjs")
                {
                    strSql = @" select max(t.operdate_dat) from t_opr_bih_charge  t where 
                             t.operemp_chr = ? and t.hjalririaid_chr = ?
                             and t.recdate_dat is null ";
                }
                System.Data.IDataParameter[] objParams = null;
                // The two placeholders are positional, so the cashier ID must stay first and the
                // hjalriria ID second in every mode's query.
                objHRPServ.CreateDatabaseParameter( 2, out objParams);
                objParams[0].Value = empid_chr;
                objParams[1].Value = p_strHjalririaID;
                DataTable dtbTemp = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbTemp, objParams);
                objHRPServ.Dispose();
                // An aggregate max still yields one row when nothing matches, with a database
                // null. That null becomes "" through ToString, so no unsettled records gives an
                // empty date.
                if(lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    strItemsDate = dtbTemp.Rows[0][0].ToString().Trim();
                }
            }
            catch(Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPServ = null;				
            }
            return lngRes;
        } 
        #endregion        
    }  
}
