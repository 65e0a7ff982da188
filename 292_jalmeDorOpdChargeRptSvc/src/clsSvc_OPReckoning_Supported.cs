/*
 * Reads bank reconciliation records for the outpatient charge reports, each limited to one
 * hjalriria. One method reads the t_opr_charge_ccbxj rows of one employee at one reconciliation
 * time, the other the t_opr_recking_ccbunionpay record of one date. Each method opens its own
 * clsHRPTableService and binds the filter values to positional ? parameters, with the hjalriria ID
 * inlined as a quoted literal. It then copies rows into value objects and disposes the service.
 * Empty money and count columns become 0. Results come back through out parameters that stay null
 * when nothing is found, and errors are logged rather than thrown.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Serviced COM+ class, pooled, that takes part in a caller's transaction only if one is
    /// already running.
    /// </summary>
    [System.EnterpriseServices.ObjectPooling(true)]
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    public class clsSvc_OPReckoning_Supported : clsMiddleTierBase
    {
        /// <summary>
        /// 功能：获取人员的建行小金额汇总信息
        /// 时间：2014-02-18  
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strRecTime"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objYYT_CCBXJ"></param>
        /// <returns></returns>
        /// <history>
        /// 时间：2014-03-20;            
        /// 修改内容：增加执行的医院ID条件;
        /// </history>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetCCBXJ(string p_strEmpID, string p_strRecTime,string p_strHjalririaID,out clsYYTVO_CCBXJ[] p_objYYT_CCBXJ)
        {
            long lngRes = 0;           
            string strSql = "";
            p_objYYT_CCBXJ = null;


            clsHRPTableService objLogin = new clsHRPTableService();

            try
            {
                //对账日期
                strSql = @"select recempid_chr,
                               recempno_vchr,
                               counterno_vchr,
                               rectime_chr,
                               banktype_chr,
                               xjh_vchr,
                               sendamount_dec,
                               sendnums_int,
                               noamount_dec,
                               nonums_int
                          from t_opr_charge_ccbxj
                         where recempid_chr = ?
                           and rectime_chr = ? and hjalririaid_chr = '" + (p_strHjalririaID ?? "").Replace("'", "''") + "'";

                // The two ? placeholders are positional: index 0 binds the employee ID and index 1
                // the reconciliation time, in the order they appear in the SQL. The hjalriria ID is
                // not a parameter: it is inlined, with null turned into an empty string and single
                // quotes doubled so they stay inside the literal.
                IDataParameter[] objHRPParameter = null;
                objLogin.CreateDatabaseParameter(2, out objHRPParameter);
                objHRPParameter[0].Value = p_strEmpID;
                objHRPParameter[1].Value = p_strRecTime;
                DataTable dtbResult = new DataTable();

                lngRes = objLogin.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParameter);

                // With no rows, or a result that is not positive, p_objYYT_CCBXJ stays null rather
                // than becoming an empty array. Otherwise the array has one element per row, in
                // the order the query returned them.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objYYT_CCBXJ = new clsYYTVO_CCBXJ[dtbResult.Rows.Count];
                    DataRow dtrow = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dtrow = dtbResult.Rows[i];
                        p_objYYT_CCBXJ[i] = new clsYYTVO_CCBXJ();
                        p_objYYT_CCBXJ[i].m_strBank = dtrow["banktype_chr"].ToString();
                        p_objYYT_CCBXJ[i].m_strXJH = dtrow["xjh_vchr"].ToString();
                        // Empty text, which is also what DBNull gives through ToString, becomes 0.
                        // Otherwise decimal.Parse reads it, so "125.50" gives 125.50m, and
                        // non-numeric text throws into the catch.
                        if (dtrow["sendamount_dec"].ToString().Trim() == string.Empty)
                        {
                            p_objYYT_CCBXJ[i].m_decAmount = 0;
                        }
                        else
                        {
                            p_objYYT_CCBXJ[i].m_decAmount = decimal.Parse(dtrow["sendamount_dec"].ToString());
                        }
                        
                        // The count column is stored in a decimal field, so a sendnums_int of "7"
                        // becomes 7m. The same empty-to-0 rule applies to the two no* columns
                        // below, which fill m_decAmount1 and m_decNum1.
                        if (dtrow["sendnums_int"].ToString().Trim() == string.Empty)
                        {
                            p_objYYT_CCBXJ[i].m_decNum = 0;
                        }
                        else
                        {
                            p_objYYT_CCBXJ[i].m_decNum = decimal.Parse(dtrow["sendnums_int"].ToString());
                        }

                        if (dtrow["noamount_dec"].ToString().Trim() == string.Empty)
                        {
                            p_objYYT_CCBXJ[i].m_decAmount1 = 0;
                        }
                        else
                        {
                            p_objYYT_CCBXJ[i].m_decAmount1 = decimal.Parse(dtrow["noamount_dec"].ToString());
                        }

                        if (dtrow["nonums_int"].ToString().Trim() == string.Empty)
                        {
                            p_objYYT_CCBXJ[i].m_decNum1 = 0;
                        }
                        else
                        {
                            p_objYYT_CCBXJ[i].m_decNum1 = decimal.Parse(dtrow["nonums_int"].ToString());
                        }

                        // The employee ID and reconciliation time are copied from the arguments,
                        // not from the row, so the selected recempid_chr and rectime_chr columns
                        // are not read. Only recempno_vchr and counterno_vchr are taken per row.
                        p_objYYT_CCBXJ[i].m_strEmpID = p_strEmpID;
                        p_objYYT_CCBXJ[i].m_strEmpNO = dtrow["recempno_vchr"].ToString();
                        p_objYYT_CCBXJ[i].m_strRecTime = p_strRecTime;
                        p_objYYT_CCBXJ[i].m_strCounterNO = dtrow["counterno_vchr"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown. If it came during the row loop, lngRes is
                // already positive and the array holds null entries past the failing row.
                string strEr = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin!= null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }

            return lngRes;

        }

        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetReckingCcbunionpay(string p_strReckDate,string p_strHjalririaID, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // -1 marks a failure before the query returned, such as an unparsable date. It is
            // replaced by the service's result, and then by 0 when there is nothing to read.
            long lngRes = -1;
            p_objCCBUNIONPAY = null;

            clsHRPTableService objLogin = new clsHRPTableService();

            try
            {
                string strSql = @"select shh_vchr,
                                       shmc_vchr,
                                       zdh_vchr,
                                       jypch_vchr,
                                       recdate_dat,
                                       chargemoney_dec,
                                       chargemoney2_dec,
                                       amount_int,
                                       amount2_int,
                                       empid_vchr
                                  from t_opr_recking_ccbunionpay a
                                 where a.recdate_dat = ? and a.hjalririaid_chr = '" + (p_strHjalririaID ?? "").Replace("'", "''") + "'";
                IDataParameter[] objHRPParameter = null;
                objLogin.CreateDatabaseParameter(1, out objHRPParameter);
                // The date string is converted with Convert.ToDateTime before the query. Text that
                // cannot be read as a date throws into the catch, leaving lngRes at -1 and
                // p_objCCBUNIONPAY null.
                objHRPParameter[0].Value = Convert.ToDateTime(p_strReckDate);
                
                DataTable dtbResult = new DataTable();
                lngRes = objLogin.lngGetDataTableWithParameters(strSql, ref dtbResult, objHRPParameter);
                // The service is disposed and set to null as soon as the table is read, so the
                // finally block disposes it only when an exception came earlier.
                objLogin.Dispose();
                objLogin = null;

                int iRows = dtbResult.Rows.Count;
                DataRow row = null;
                if (lngRes > 0 && iRows > 0)
                {
                    p_objCCBUNIONPAY = new clsYYTVO_CCBUNIONPAY();
                    // Only the first row is used when several records exist for the date and
                    // hjalriria. The query has no ORDER BY, so which row comes first is not
                    // defined.
                    row = dtbResult.Rows[0];
                    p_objCCBUNIONPAY.m_strShh = row["shh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strHjalririaName = row["shmc_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strZdh = row["zdh_vchr"].ToString();
                    p_objCCBUNIONPAY.m_strPch = row["jypch_vchr"].ToString();
                    // recdate_dat is kept as text through ToString, so for a date value its format
                    // follows the current culture.
                    p_objCCBUNIONPAY.m_strRecTime = row["recdate_dat"].ToString();
                    // Money and count columns follow the same rule. Blank text, including DBNull,
                    // gives 0m, and any other text goes through Convert.ToDecimal, so a
                    // chargemoney_dec of "88.00" gives 88.00m.
                    p_objCCBUNIONPAY.m_decAmount = row["chargemoney_dec"].ToString().Trim() == string.Empty ? 0m : Convert.ToDecimal(row["chargemoney_dec"].ToString());
                    p_objCCBUNIONPAY.m_decAmount1 = row["chargemoney2_dec"].ToString().Trim() == string.Empty ? 0m : Convert.ToDecimal(row["chargemoney2_dec"].ToString());
                    p_objCCBUNIONPAY.m_decNum = row["amount_int"].ToString().Trim() == string.Empty ? 0m : Convert.ToDecimal(row["amount_int"].ToString());
                    p_objCCBUNIONPAY.m_decNum1 = row["amount2_int"].ToString().Trim() == string.Empty ? 0m : Convert.ToDecimal(row["amount2_int"].ToString());
                    p_objCCBUNIONPAY.m_strEmpID = row["empid_vchr"].ToString();
                }
                else
                {
                    // Any other outcome is reported as 0. For example, a service result of 1 with
                    // no rows, or a result of zero or below, both return 0 with p_objCCBUNIONPAY
                    // null.
                    lngRes = 0;
                }
            }
            catch (Exception ex)
            {
                string strEr = ex.Message;
                clsLogText objLogText = new clsLogText();
                bool ret = objLogText.LogError(ex);
            }
            finally
            {
                if (objLogin != null)
                {
                    objLogin.Dispose();
                    objLogin = null;
                }
            }

            return lngRes;
        }

        

    }
}
