/*
 * Reads budget data for a registration, stores downloaded insurance item rows in the t_tmp_mashxm
 * table, deletes and reads those rows back for one stay, writes the insured sum to the
 * registration, and rounds decimals. Each data method first calls m_lngCheckCallPrivilege and
 * returns -1 without touching the database when that result is negative. Otherwise it creates a
 * clsHRPTableService, binds positional parameters in the exact order of the '?' placeholders, and
 * returns that service's result. Any exception is logged through clsLogText and turned into -1.
 * The download, delete and read methods share the key zyno, zysno and hjalririaid_chr, so rows
 * saved by one can be found or removed by the others.
 */
using System;

using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    #region

    /// <summary>
    /// Ipd/Charge/Svc/jalmeDor.Ipd.Charge.Svc.dll
    /// <para>功能：住院费用管理服务类-服务部件</para>
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {


        /// <summary>
        /// 获取进销存系统预算信息
        /// </summary>
        /// <param name="p_objPrincipal">用于角色认证用户</param>
        /// <param name="RegID">登记号</param>
        /// <param name="dtMain">传出数据集</param>
        /// <param name="dtDet">传出数据集</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// >= 0 执行成功
        /// <0 执行失败
        /// </returns>
        [AutoComplete]
        public long m_lngBudgetGetData(IPrincipal p_objPrincipal, string RegID, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "";
            // Both out tables are created before the privilege check, so callers get non-null
            // empty tables even when the method returns -1 early.
            dtMain = new DataTable();
            dtDet = new DataTable();
            //验证用户的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngBudgetGetData");
            // A negative privilege result ends the call here with -1, and no query runs.
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParamet = null;
                // Matches ybad11 rows whose trimmed zyhm joined to the text of zych equals the
                // registration's inpatient ID joined to its inpatient count. For example,
                // inpatient ID A100 with count 2 gives the key A1002. The '=' needs the subquery
                // to return at most one row; otherwise the database raises an error, which the
                // catch turns into -1.
                strSql = @"select zl19, yb02 from ybad11 where (trim(zyhm) || to_char(zych) = ( select a.inpatientid_chr || to_char(a.inpatientcount_int)
                                                                                              from t_opr_bih_register a
                                                                                             where a.registerid_chr = ?
                                                                                               and a.hjalririaid_chr = ?))
                                                        and hjalririaid_chr = ?";
                // The placeholders are positional, so the hjalriria ID is bound twice, once for the
                // subquery and once for ybad11, in this order.
                objService.CreateDatabaseParameter(3, out objParamet);
                objParamet[0].Value = RegID;
                objParamet[1].Value = p_strHjalririaID;
                objParamet[2].Value = p_strHjalririaID;
                // The service's return code is passed back unchanged, and dtMain is replaced by
                // the table it produces.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtMain, objParamet);
            }
            catch (System.Exception ex)
            {
                // The message copied into strErr goes nowhere else; the logged exception is what
                // records the failure.
                lngRes = -1;
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return lngRes;
        }


        /// <summary>
        /// 医保下载数据保存到临时表
        /// </summary>
        /// <param name="p_objPrincipal">用于角色认证用户</param>
        /// <param name="dt">处理数据</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// >= 0 成功
        /// <0 失败
        /// </returns>
        [AutoComplete]
        public long m_lngDownloadYBData(IPrincipal p_objPrincipal, DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;
            string strSql = "";
            //验证用户的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDownloadYBData");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {               
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParamet = null;
                // Each row gets its own insert. On an empty table the loop is skipped, and lngRes
                // keeps the non-negative privilege result. If an exception occurs part way
                // through, the remaining rows are not inserted.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // trndate is converted with to_date using the 'yyyy-mm-dd' mask, so each row's
                    // trndate text must be in that form or the insert fails.
                    strSql = @"insert into t_tmp_mashxm (hos_code, zyno, zysno, xmcode, xmdes, xmunt, xmqnt, 
                                                xmprc, xmamt, trndate, trnflag, memoa, u_version, hjalririaid_chr) values (
                                                ?, ?, ?, ?, ?, ?, ?, ?, ?, to_date(?, 'yyyy-mm-dd'), ?, ?, ?, ?)";

                    // A new array of 14 parameters is made for each row, one for each placeholder
                    // in the insert.
                    objService.CreateDatabaseParameter(14, out objParamet);
                    // Every column is sent as text through ToString, including quantity, price and
                    // amount. A DBNull value becomes an empty string, and a missing column throws,
                    // which ends the loop through the catch.
                    objParamet[0].Value = dr["hos_code"].ToString();
                    objParamet[1].Value = dr["zyno"].ToString();
                    objParamet[2].Value = dr["zysno"].ToString();
                    objParamet[3].Value = dr["xmcode"].ToString();
                    objParamet[4].Value = dr["xmdes"].ToString();
                    objParamet[5].Value = dr["xmunt"].ToString();
                    objParamet[6].Value = dr["xmqnt"].ToString();
                    objParamet[7].Value = dr["xmprc"].ToString();
                    objParamet[8].Value = dr["xmamt"].ToString();
                    objParamet[9].Value = dr["trndate"].ToString();
                    objParamet[10].Value = dr["trnflag"].ToString();
                    objParamet[11].Value = dr["memoa"].ToString();
                    objParamet[12].Value = dr["u_version"].ToString();
                    // The hjalriria ID always comes from the argument, not from the row.
                    objParamet[13].Value = p_strHjalririaID;
                    // lngRes is overwritten on each row, so the method returns only the last
                    // insert's result. A negative result for one row does not stop the loop.
                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamet);                    
                }              
            }
            catch (System.Exception ex)
            {
                // Exceptions are logged and not rethrown; the caller sees -1.
                lngRes = -1;
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return lngRes;          

        }


        /// <summary>
        /// 删除临时表数据
        /// </summary>
        /// <param name="p_objPrincipal">用于角色认证用户</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="Zycs">住院次数</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// >= 成功
        /// <0 失败
        /// </returns>
        [AutoComplete]
        public long m_lngDelDownloadYBData(IPrincipal p_objPrincipal, string Zyh, int Zycs, string p_strHjalririaID)
        {
            // Same privilege, parameter and error pattern as the other methods; here the SQL is a
            // delete.
            long lngRes = 0;
            long lngRowsAffected = 0;
            //验证用户的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngDelDownloadYBData");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParamet = null;
                // Removes all downloaded items for one stay of one hjalriria; if none match,
                // nothing is deleted.
                string strSql = "delete from t_tmp_mashxm where zyno = ? and zysno = ? and hjalririaid_chr = ?";
                objService.CreateDatabaseParameter(3, out objParamet);
                objParamet[0].Value = Zyh;
                // Zycs is bound as an int, while the same column is filled from row text in
                // m_lngDownloadYBData.
                objParamet[1].Value = Zycs;
                objParamet[2].Value = p_strHjalririaID;
                // When no rows match, the delete affects zero rows; lngRowsAffected is filled but
                // not returned, so callers see only the service's return code.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamet);
            }
            catch (System.Exception ex)
            {
                lngRes = -1;
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return lngRes;          

        }


        /// <summary>
        /// 获取临时表数据
        /// </summary>
        /// <param name="p_objPrincipal">用于角色认证用户</param>
        /// <param name="Zyh">住院号</param>
        /// <param name="Zycs">住院次数</param>
        /// <param name="dt">传出使用</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// >= 成功
        /// <0 失败
        /// </returns>
        [AutoComplete]
        public long m_lngGetDownloadYBData(IPrincipal p_objPrincipal, string Zyh, int Zycs, out DataTable dt, string p_strHjalririaID)
        {
            long lngRes = 0;
            // dt is created before the privilege check, so a denied call still hands back an
            // empty, non-null table.
            dt = new DataTable();
            //验证用户的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngGetDownloadYBData");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParamet = null;
                // Reads back the rows stored by m_lngDownloadYBData for the same stay and
                // hjalriria.
                string strSql = "select * from t_tmp_mashxm where zyno = ? and zysno = ? and hjalririaid_chr = ?";
                objService.CreateDatabaseParameter(3, out objParamet);
                objParamet[0].Value = Zyh;
                objParamet[1].Value = Zycs;
                objParamet[2].Value = p_strHjalririaID;
                // The select returns every column of t_tmp_mashxm, so the result has whatever
                // columns that table holds.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dt, objParamet);
            }
            catch (System.Exception ex)
            {
                lngRes = -1;
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return lngRes;          

        }


        /// <summary>
        /// 更新病人医保统筹支付金额
        /// </summary>
        /// <param name="p_objPrincipal">用于角色认证用户</param>
        /// <param name="RegID">登记号</param>
        /// <param name="InsuredSum">保险统筹金额</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// >= 成功
        /// < 失败
        /// </returns>
        [AutoComplete]
        public long m_lngUpdateInsuredSum(IPrincipal p_objPrincipal, string RegID, decimal InsuredSum, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;
            //验证用户的操作权限
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngUpdateInsuredSum");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParamet = null;
                // Placeholder order is amount, registration ID, hjalriria ID; the parameters below
                // must follow it.
                string strSql = @"update t_opr_bih_register a set a.insuredsum_mny = ? where a.registerid_chr = ? and a.hjalririaid_chr = ?";
                objService.CreateDatabaseParameter(3, out objParamet);
                // The decimal amount is bound directly rather than as text, unlike the values in
                // the download insert.
                objParamet[0].Value = InsuredSum;
                objParamet[1].Value = RegID;
                objParamet[2].Value = p_strHjalririaID;
                // If the registration ID and hjalriria ID match no row, nothing is updated; the
                // affected count is dropped and only the service result is returned.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objParamet);                
            }
            catch (System.Exception ex)
            {
                lngRes = -1;
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            return lngRes;
        }


        /// <summary>
        /// 格式化数据
        /// </summary>
        public decimal Round(decimal d, int decimals)
        {
            // Rounds d to the given number of places and returns d unchanged if any step throws.
            try
            {
                // Zero or negative decimals round to a whole number through Convert.ToInt32, which
                // rounds halves to even: 2.5 gives 2 and 3.5 gives 4. Values outside the Int32
                // range throw OverflowException, and the catch then returns d unrounded.
                if (decimals < 1)
                    return Convert.ToDecimal(Convert.ToInt32(d));
                // Builds a custom format with one '0' per place; decimals = 2 gives "0.00".
                string szFormat = "0.";
                for (int i = 0; i < decimals; i++)
                    szFormat += "0";
                // Custom numeric format strings round halves away from zero, so 2.345 with 2
                // places becomes "2.35" and then 2.35. Formatting and parsing both use the current
                // culture, so the decimal separator matches in both directions.
                return Convert.ToDecimal(d.ToString(szFormat));
            }
            catch
            {
                // Every failure returns the original value, so callers cannot tell a rounded
                // result from an unrounded one.
                return d;
            }
        }
  


    }
    #endregion
}
