/*
 * Builds day account records for an inpatient stay, frees beds on a registration, and releases a
 * bed at discharge while logging a transfer history row. It runs as a pooled COM+ serviced
 * component that requires a transaction. Each public method checks call privilege first and
 * returns -1 at once if that fails. It then runs parameterised SQL through short-lived
 * clsHRPTableService objects, creating and disposing one per group of statements. On an exception
 * a method logs it, calls ContextUtil.SetAbort to vote against the transaction and returns -1;
 * otherwise it returns a long code taken from its SQL results.
 */
using System;
using System.Data;
using System.Collections;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;
using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Mt.Interface.Server;
using jalmeDor.Ipd.Base.Svc;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    ///	clsCharge 的摘要说明。
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled=true)]
    public partial class clsCharge : clsMiddleTierBase 
	{
        #region Fzzyss
        /// <summary>
        /// Declares the native entry point ZYSS_CONN exported by ado_zyss.dll; two strings are
        /// passed by reference so the native side can hand values back, and it returns a bool.
        /// </summary>
        [DllImport("ado_zyss.dll", EntryPoint = "ZYSS_CONN")]
        public static extern bool ZYSS_CONN(string vyydm, string vzyhm, int vzych, ref string verdm, ref string verms, bool blnIsInsertDetail, string m_strConn);
        #endregion

        #region 自动生成代码
        /// <summary>
        /// COM+ creates and pools instances through this public parameterless constructor; it holds
        /// no per-instance state.
        /// </summary>
        public clsCharge()
        {
        }
        #endregion

        #region
        /// <summary>
        /// Writes one day account row for a registration and attaches its open charge lines to it.
        /// ChargeType 2 inserts an 'outhosp' row straight from the sums in DayAccounts_VO. Any
        /// other value first folds in the charge lines of accounts already squared at the end of
        /// today, deletes those accounts and inserts a single 'inhosp' row in their place.
        /// ChargeType 1 also sets the registration's feestatus_int to 5.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngBuildDayAccounts(
            IPrincipal p_objPrincipal,
            clsBihDayAccounts_VO DayAccounts_VO,
            string EmpID,
            int ChargeType,
            string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;
            string strSql = "";

            string strDayAccountID = "";
            string strOrderNo = "";
            clsHRPTableService objHRPServ0 = new clsHRPTableService();
            // The clock comes from the database rather than the local machine, so the end-of-day
            // cutoff used below matches what the server stored on earlier calls.
            DateTime p_datCurrent = objHRPServ0.m_mthGetDateCurrentTimeByDataBase();
            objHRPServ0.Dispose();
            objHRPServ0 = null;

            // The check uses the full class name and method name as strings; a negative result
            // returns -1 before any SQL runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge",
                "m_lngBuildDayAccounts");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                //创建数据集合
                IDataParameter[] prmPar = null;
                DataTable dtbResult = new DataTable();

                // The new account ID comes from an Oracle sequence, left-padded to 18 characters
                // with zeros, so sequence value 42 becomes sixteen zeros followed by 42.
                strSql = "select lpad(seq_dayaccountid.NEXTVAL, 18, '0') from dual";
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (lngRes > 0)
                {
                    strDayAccountID = dtbResult.Rows[0][0].ToString();
                }
                // The order number is one past the highest for this stay in this hjalriria, so the
                // first account gets 1 and the next after 1, 2, 3 gets 4.
                strSql = "select nvl(max(orderno_int),0) + 1 " +
                    "  from t_opr_bih_dayaccount" +
                    " where registerid_chr = ? " + 
                    "   and hjalririaid_chr = ? ";
                objHRPServ.CreateDatabaseParameter(2, out prmPar);
                prmPar[0].Value = DayAccounts_VO.RegisterID;
                prmPar[1].Value = p_strHjalririaID;
                // dtbResult is reused here, and only its first cell is read as the order number.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, prmPar);
                if (lngRes > 0)
                {
                    strOrderNo = dtbResult.Rows[0][0].ToString();
                }
                // strDayAccountIDs stays null in the ChargeType 2 branch, and when no earlier
                // lines are found. That null later selects the narrower update that claims only
                // unattached charge lines.
                StringBuilder strDayAccountIDs = null;
                ArrayList aryTmp = new ArrayList();
                if (ChargeType == 2)
                {
                    // Here square_dat is sysdate, and each charged column and its cleared
                    // counterpart get the same VO sum, so the whole amount is recorded as cleared.
                    // The 15 parameters follow the order of the ? marks.
                    strSql = "insert into t_opr_bih_dayaccount (dayaccountid_chr, patientid_chr, registerid_chr, orderno_int, square_dat, charge_dec, clearchg_dec, chgofmepay_dec, clearchgofme_dec, chgofhepay_dec, " +
                        "clearchgofhe_dec, clearmpoptid_chr, chearmp_dat, clearhpoptid_chr, clearhp_dat, areaid_chr, note_vchr, currareaid_chr, operid_chr, type_int,hjalririaid_chr) values ( " +
                        "?, ?, ?, ?, sysdate, ?, ?, ?, ?, ?, ?, null, null, null, null, 'outhosp', ?, ?, ?, ?,?)";
                    objHRPServ.CreateDatabaseParameter(15, out prmPar);
                    prmPar[0].Value = strDayAccountID;
                    prmPar[1].Value = DayAccounts_VO.PatientID;
                    prmPar[2].Value = DayAccounts_VO.RegisterID;
                    prmPar[3].Value = strOrderNo;
                    prmPar[4].Value = DayAccounts_VO.TotalSum;
                    prmPar[5].Value = DayAccounts_VO.TotalSum;
                    prmPar[6].Value = DayAccounts_VO.SbSum;
                    prmPar[7].Value = DayAccounts_VO.SbSum;
                    prmPar[8].Value = DayAccounts_VO.AcctSum;
                    prmPar[9].Value = DayAccounts_VO.AcctSum;
                    prmPar[10].Value = DayAccounts_VO.Note;
                    prmPar[11].Value = DayAccounts_VO.CurrAreaID;
                    prmPar[12].Value = DayAccounts_VO.OperID;
                    prmPar[13].Value = DayAccounts_VO.Type;
                    prmPar[14].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                    // A failed insert disposes the service, votes abort and returns the insert's
                    // own code without touching any charge lines.
                    if (lngRes <= 0)
                    {
                        objHRPServ.Dispose();
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }
                else
                {
                    // dtbResult is set to null before the query, and the rows read below come from
                    // the table the query call returns through ref.
                    dtbResult = null;
                    
                    // For each active charge line (status_int 1, pstatus_int not 0), the query
                    // picks the reimbursement percent: newdiscount_dec if discountflag is 1, else
                    // discount_dec if pstatus_int is 2, else the insurance item's precent_dec for
                    // the registration's pay type. Only lines already attached to a day account of
                    // this registration with square_dat equal to the cutoff are returned. These
                    // are the 'inhosp' rows that this branch writes on earlier calls the same day.
                    strSql =
                       "select (case\r\n" +
                        "                                     when a.discountflag =1 then\r\n" +
                        "                                      a.newdiscount_dec\r\n" +
                        "                                     when a.pstatus_int = 2 then\r\n" +
                        "                                      a.discount_dec\r\n" +
                        "                                     else\r\n" +
                        "                                      b.precent_dec\r\n" +
                        "                                   end) as precent_dec, (a.amount_dec * a.unitprice_dec) as totalmony,\r\n" +
                        "                                   a.dayaccountid_chr,\r\n" +
                        "                                   a.pstatus_int\r\n" +
                        "                              from t_opr_bih_patientcharge a, t_aid_inschargeitem b,\r\n" +
                        "                                   t_opr_bih_register c\r\n" +
                        "                             where a.chargeitemid_chr = b.itemid_chr\r\n" +
                        "                               and a.registerid_chr = c.registerid_chr\r\n" +
                        "                               and b.copayid_chr = c.paytypeid_chr\r\n" +
                        "                               and a.status_int = 1\r\n" +
                        "                               and a.pstatus_int <> 0\r\n" +
                        "                               and c.registerid_chr = ?\r\n" +
                        "                               and a.hjalririaid_chr = ?\r\n" +
                        "                               and b.hjalririaid_chr = ?\r\n" +
                        "                               and c.hjalririaid_chr = ?\r\n" +
                        "                               and exists (select 1\r\n" +
                        "                                      from t_opr_bih_dayaccount t1\r\n" +
                        "                                     where t1.dayaccountid_chr = a.dayaccountid_chr\r\n" +
                        "                                       and c.registerid_chr = t1.registerid_chr\r\n" +
                        "                                       and t1.square_dat = ?\r\n" +
                        "                                       and t1.hjalririaid_chr = ?)";
                    objHRPServ.CreateDatabaseParameter(6, out prmPar);
                    prmPar[0].Value = DayAccounts_VO.RegisterID;
                    prmPar[1].Value = p_strHjalririaID;
                    prmPar[2].Value = p_strHjalririaID;
                    prmPar[3].Value = p_strHjalririaID;
                    // The cutoff keeps only the date part of the database time and adds 23:59:59,
                    // so any time on a given day maps to 23:59:59 that day. Setting
                    // DbType.DateTime makes the parameter compare as a date.
                    prmPar[4].Value = DateTime.Parse(p_datCurrent.ToString("yyyy-MM-dd") + " 23:59:59");
                    prmPar[4].DbType = DbType.DateTime;
                    prmPar[5].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, prmPar);

                    // This service is released before the loop, and fresh ones are created for the
                    // delete and the insert.
                    objHRPServ.Dispose();
                    objHRPServ = null;

                    // The sums are added onto whatever the caller already put into DayAccounts_VO.
                    // Each line is rounded to 2 places first. For example, totalmony 100.456 at 80
                    // percent adds 100.46 to TotalSum, 80.36 to SbSum and 20.10 to AcctSum. If the
                    // line is settled (pstatus_int 2), it also adds 80.36 to ClearSbSum and 20.10 to
                    // ClearAcctSum.
                    if (dtbResult.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtbResult.Rows)
                        {
                            // Many charge lines share one account, so only distinct account IDs
                            // are collected. They become both the delete list and the extra
                            // parameters of the final update.
                            if (!aryTmp.Contains(row["dayaccountid_chr"]))
                            {
                                aryTmp.Add(row["dayaccountid_chr"]);
                            }

                            string strStatus_Int = row["pstatus_int"].ToString();

                            DayAccounts_VO.TotalSum = DayAccounts_VO.TotalSum + clsCommon.Round(Convert.ToDecimal(row["totalmony"]), 2);
                            DayAccounts_VO.SbSum = DayAccounts_VO.SbSum + clsCommon.Round(Convert.ToDecimal(row["totalmony"]) * Convert.ToDecimal(row["precent_dec"]) / 100, 2);
                            DayAccounts_VO.AcctSum = DayAccounts_VO.AcctSum + clsCommon.Round(Convert.ToDecimal(row["totalmony"]), 2) - clsCommon.Round(Convert.ToDecimal(row["totalmony"]) * Convert.ToDecimal(row["precent_dec"]) / 100, 2);
                            if (strStatus_Int == "2")
                            {
                                DayAccounts_VO.ClearSbSum = DayAccounts_VO.ClearSbSum + clsCommon.Round(Convert.ToDecimal(row["totalmony"]) * Convert.ToDecimal(row["precent_dec"]) / 100, 2);
                                DayAccounts_VO.ClearAcctSum = DayAccounts_VO.ClearAcctSum + clsCommon.Round(Convert.ToDecimal(row["totalmony"]), 2) - clsCommon.Round(Convert.ToDecimal(row["totalmony"]) * Convert.ToDecimal(row["precent_dec"]) / 100, 2);
                            }
                        }

                        dtbResult.Dispose();
                        dtbResult = null;


                        objHRPServ = new clsHRPTableService();
                        int i = 0;
                        // One placeholder per collected ID, separated by commas, so three IDs give
                        // "?,?,?". The same text is reused in the final update's IN clause.
                        strDayAccountIDs = new StringBuilder(2 * aryTmp.Count);

                        for (i = 0; i < aryTmp.Count - 1; i++)
                        {
                            strDayAccountIDs.Append("?,");
                        }
                        strDayAccountIDs.Append("?");

                        // The day's earlier accounts are removed, because their amounts are now
                        // inside the VO sums and the new row replaces them.
                        strSql = "delete from t_opr_bih_dayaccount t1" +
                            " where t1.dayaccountid_chr in ("
                            + strDayAccountIDs
                            + ")";
                        objHRPServ.CreateDatabaseParameter(aryTmp.Count, out prmPar);
                        // The parameters are bound in the order the IDs were collected, which
                        // matches the placeholder order.
                        for (i = 0; i < aryTmp.Count; i++)
                        {
                            prmPar[i].Value = aryTmp[i];
                        }
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);

                        objHRPServ.Dispose();
                        objHRPServ = null;
                    }
                    objHRPServ = new clsHRPTableService();
                    // The 'inhosp' row stores clearchg_dec as ClearAcctSum plus ClearSbSum. Its
                    // square_dat is the same 23:59:59 cutoff, so a later rebuild on the same day
                    // finds it through the select above and merges it again.
                    strSql = "insert into t_opr_bih_dayaccount (dayaccountid_chr, patientid_chr, registerid_chr, orderno_int, charge_dec, clearchg_dec, chgofmepay_dec, clearchgofme_dec, chgofhepay_dec, " +
                        "clearchgofhe_dec, clearmpoptid_chr, chearmp_dat, clearhpoptid_chr, clearhp_dat, areaid_chr, note_vchr, currareaid_chr, operid_chr, type_int, square_dat,hjalririaid_chr) values ( " +
                        "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, null, null, null, null, 'inhosp', ?, ?, ?, ?, ?,?)";
                    objHRPServ.CreateDatabaseParameter(16, out prmPar);
                    prmPar[0].Value = strDayAccountID;
                    prmPar[1].Value = DayAccounts_VO.PatientID;
                    prmPar[2].Value = DayAccounts_VO.RegisterID;
                    prmPar[3].Value = strOrderNo;
                    prmPar[4].Value = DayAccounts_VO.TotalSum;
                    prmPar[5].Value = DayAccounts_VO.ClearAcctSum + DayAccounts_VO.ClearSbSum;
                    prmPar[6].Value = DayAccounts_VO.SbSum;
                    prmPar[7].Value = DayAccounts_VO.ClearSbSum;
                    prmPar[8].Value = DayAccounts_VO.AcctSum;
                    prmPar[9].Value = DayAccounts_VO.ClearAcctSum;
                    prmPar[10].Value = DayAccounts_VO.Note;
                    prmPar[11].Value = DayAccounts_VO.CurrAreaID;
                    prmPar[12].Value = DayAccounts_VO.OperID;
                    prmPar[13].Value = DayAccounts_VO.Type;
                    prmPar[14].Value = DateTime.Parse(p_datCurrent.ToString("yyyy-MM-dd") + " 23:59:59");
                    prmPar[14].DbType = DbType.DateTime;
                    prmPar[15].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                    // As with the 'outhosp' insert, a failure disposes the service, votes abort
                    // and returns the failure code.
                    if (lngRes <= 0)
                    {
                        objHRPServ.Dispose();
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                    //如果生成的是计算机日结单据，同时修改其状态，防止重复结算
                    if (ChargeType == 1)
                    {
                        // The result of this update replaces lngRes, and the method goes on to the
                        // charge line update whatever it returned.
                        strSql = "update t_opr_bih_register \r\n" +
                          "                                    set feestatus_int = 5 \r\n" +
                          "                                  where registerid_chr = ?\r\n" +
                          "                                    and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, out prmPar);
                        prmPar[0].Value = DayAccounts_VO.RegisterID;
                        prmPar[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                    }
                }
                // Four fixed parameters fill the SET and WHERE markers: the new account ID, the
                // operator, the registration and the hjalriria.
                int intParamCount = 4;
                // Without collected IDs, only charge lines with no day account yet are claimed.
                // With them, lines of the deleted accounts are also moved onto the new account.
                if (strDayAccountIDs == null || strDayAccountIDs.Length < 1)
                {
                    strSql = "update t_opr_bih_patientcharge" +
                        "               set dayaccountid_chr = ?," +
                        "                   operator_chr = ?," +
                        "                   modify_dat = sysdate" +
                        "             where status_int = 1" +
                        "               and pstatus_int <> 0" +
                        "               and registerid_chr = ?" +
                        "               and hjalririaid_chr = ?" +
                        "               and dayaccountid_chr is null";
                }
                else
                {
                    //更新对应发票号的处方，获取对应处方明细表中的每一条数据
                    strSql = "update t_opr_bih_patientcharge " +
                        "set dayaccountid_chr = ?,  " +
                        "    operator_chr = ?, " +
                        "    modify_dat = sysdate  " +
                        "  where status_int = 1 " +
                        "    and pstatus_int <> 0 " +
                        "    and registerid_chr = ? " +
                        "    and hjalririaid_chr = ?" +
                        "    and (dayaccountid_chr in (" + strDayAccountIDs.ToString() + ") or dayaccountid_chr is null)";
                    // Each collected ID adds one parameter after the fixed four, so two deleted
                    // accounts give six parameters.
                    intParamCount = 4 + aryTmp.Count;
                }
                objHRPServ.CreateDatabaseParameter(intParamCount, out prmPar);
                prmPar[0].Value = strDayAccountID;
                prmPar[1].Value = EmpID;
                prmPar[2].Value = DayAccounts_VO.RegisterID;
                prmPar[3].Value = p_strHjalririaID;
                // This loop runs only when IDs were collected, copying them in order into slots 4
                // and above.
                for (int intIdx = 4; intIdx < intParamCount; intIdx++)
                {
                    prmPar[intIdx].Value = aryTmp[intIdx - 4];
                }
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Any exception during the build is logged, and the call returns -1 after voting
                // abort.
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            // The result is that of the last statement run, or -1 when the privilege check fails
            // or a statement throws.
            return lngRes;
        }

        /// <summary>
        /// Frees every bed in the given hjalriria whose bihregisterid_chr equals RegID by setting
        /// status_int to 1 and clearing the link, without checking the patient's state. It returns
        /// the update's code, so matching no bed is not shown as a failure.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngClearBed(IPrincipal p_objPrincipal,
            string RegID, string p_strHjalririaID)
        {
            long lngRes = 0;
            long lngRowsAffected = 0;
            string strSql = "";

            IDataParameter[] prmPar = null;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge",
                "m_lngClearBed");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();

                // The registration and the hjalriria must both match, so a bed tied to the same
                // registration ID in another hjalriria is left alone.
                strSql = "update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                objHRPServ.CreateDatabaseParameter(2, out prmPar);
                prmPar[0].Value = RegID;
                prmPar[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // On an exception the error is logged, the transaction is voted to abort and -1 is
                // returned.
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            return lngRes;
        }

        /// <summary>
        ///病人出院后释放床位
        /// </summary>
        [AutoComplete(true)]
        public long m_lngLeaveBed(IPrincipal p_objPrincipal,
            string p_strRegID, string p_strOperator, string p_strHjalririaID)
        {
            // The return code is -1 if the privilege check fails, no active leave record is found,
            // the history insert adds no row, or an exception occurs. It is 2 when the recorded
            // leave time is still in the future. Otherwise it is the history insert's result.
            long lngRes = -1;
            long lngRowsAffected = 0;
            string strSql = "";

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                "jalmeDor.Ipd.Charge.Svc.clsCharge",
                "m_lngLeaveBed");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // This query matches the registration only when its pstatus_int is 2 and it has a
                // leave record with status_int 1; only the first row's leave time is used.
                strSql = "select a.registerid_chr, b.outhjalriria_dat\r\n" +
                    "                          from t_opr_bih_register a, t_opr_bih_leave b\r\n" +
                    "                         where a.registerid_chr = b.registerid_chr\r\n" +
                    "                           and a.pstatus_int = 2\r\n" +
                    "                           and b.status_int = 1\r\n" +
                    "                           and a.registerid_chr = ?\r\n" +
                    "                           and a.hjalririaid_chr = ?\r\n" +
                    "                           and b.hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] prmPar = null;
                objHRPServ.CreateDatabaseParameter(3, out prmPar);
                prmPar[0].Value = p_strRegID;
                prmPar[1].Value = p_strHjalririaID;
                prmPar[2].Value = p_strHjalririaID;

                DataTable dtbResult = new DataTable();

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbResult, prmPar);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // The time goes through ToString before Convert.ToDateTime, so it is parsed as
                    // text under the current culture.
                    DateTime datOuthjalriria = Convert.ToDateTime(dtbResult.Rows[0]["outhjalriria_dat"].ToString());

                    clsHRPTableService objHRPServ2 = new clsHRPTableService();
                    DateTime datCurrtime = objHRPServ2.m_mthGetDateCurrentTimeByDataBase();

                    // If the leave time is later than the database's current time, for example
                    // tomorrow morning against this afternoon, the bed and registration are left
                    // untouched and 2 is returned.
                    if (datOuthjalriria > datCurrtime)
                    {
                        lngRes = 2;
                    }
                    else
                    {
                        // This is the same bed release as m_lngClearBed, limited to the given
                        // registration and hjalriria.
                        strSql = "update t_bse_bed set status_int = 1, bihregisterid_chr = '' where bihregisterid_chr = ? and hjalririaid_chr = ?";
                        objHRPServ.CreateDatabaseParameter(2, out prmPar);
                        prmPar[0].Value = p_strRegID;
                        prmPar[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                        // An update that succeeds but frees no bed is reported as 0, though the
                        // next statement overwrites lngRes.
                        if (lngRes > 0 && lngRowsAffected == 0)
                        {
                            lngRes = 0;
                        }

                        #region 增加改变患者病情状态改变
                        //10月3日添加
                        strSql = @"update t_opr_bih_register t
   set t.newpstatus_int = 14
 where t.registerid_chr= ? and t.hjalririaid_chr = ?
";
                        // This sets newpstatus_int to 14 on the registration. Its result replaces
                        // the bed release result, and the service is disposed after it.
                        objHRPServ.CreateDatabaseParameter(2, out prmPar);
                        prmPar[0].Value = p_strRegID;
                        prmPar[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                        objHRPServ.Dispose();
                        objHRPServ = null;
                        if (lngRes > 0 && lngRowsAffected == 0)
                        {
                            lngRes = 0;
                        }
                        #endregion

                        #region 增加出院记账 记录转科历史表
                        // One history row of type 14 is written with the same department, area and
                        // bed on both the source and target sides. Its ID is a sequence value
                        // left-padded to 12 characters. Only a registration with status_int 1
                        // yields a row.
                        strSql = @"insert into t_opr_bih_transferdetail
  (transferid_vchr,
   registerid_vchr,
   type_int,
   operator_vchr,
   operatedate_dat,
   sourcedeptid_vchr,
   sourceareaid_vchr,
   sourcebedid_vchr,
   targetdeptid_vchr,
   targetareaid_vchr,
   targetbedid_vchr,
   assigndate_dat,
   des_vchr,
   hjalririaid_chr)
  select lpad(seq_opr_bih_transfer.nextval, 12, '0'),
         a.registerid_chr,
         14,
         ?,
         sysdate,
         a.deptid_chr,
         a.areaid_chr,
         a.bedid_chr,
         a.deptid_chr,
         a.areaid_chr,
         a.bedid_chr,
         null,
         null,
         a.hjalririaid_chr
    from t_opr_bih_register a
   where a.registerid_chr = ?
     and a.hjalririaid_chr = ?
     and a.status_int = 1";
                        // A new service is needed because the previous one was disposed after the
                        // status update.
                        objHRPServ = new clsHRPTableService();
                        objHRPServ.CreateDatabaseParameter(3, out prmPar);
                        prmPar[0].Value = p_strOperator;
                        prmPar[1].Value = p_strRegID;
                        prmPar[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRowsAffected, prmPar);
                        objHRPServ.Dispose();
                        objHRPServ = null;
                        // A successful insert that added no row, meaning no active registration
                        // matched, is turned into -1.
                        if (lngRes > 0 && lngRowsAffected == 0)
                        {
                            lngRes = -1;
                        }
                        #endregion
                    }
                }
                else
                {
                    // When the query fails or finds no matching discharge, the service is disposed
                    // and -1 is returned without changing any bed.
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    lngRes = -1;
                }

            }
            catch (Exception objEx)
            {
                // Any exception here is logged, the transaction is voted to abort and -1 is
                // returned, even if some updates already ran.
                string strErr = objEx.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            return lngRes;
        }
        #endregion	
    }
}
