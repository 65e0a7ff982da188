/*
 * Rebuilds the pending split-charge rows of an inpatient registration and keeps charge-quota and
 * overdraft records, through six public methods marked AutoComplete. Each method checks call
 * privilege first and returns -1 when it is denied. The three split and save methods share one
 * pattern. They delete the pending rows in t_opr_bih_bursarypatientcharge for the registration,
 * hjalriria and listed categories. They then insert rows copied from t_opr_bih_patientcharge with
 * supplied prices, amounts and discounts, stamped with one database time. The other methods write
 * a quota row, or update t_opr_bih_register and log or overdraft-extension rows. Caught exceptions
 * are logged, return -1 and call ContextUtil.SetAbort.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;
using jalmeDor;
using HRPService = jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 拆分账户及床位费用
        /// </summary>
        [AutoComplete]
        public long m_lngSplitBed(IPrincipal p_objPrincipal,
                                  List<jalmeDor.Ipd.ValueObject.clsBihPreOrderDic> p_lstAcctDicArr,
                                  List<jalmeDor.Ipd.ValueObject.clsBihPreOrderDic> p_lstSbDicArr,
                                  decimal p_dmlBalance,
                                  string p_strEmpID, List<string> p_lstInvcateArr,
                                  string p_strHjalririaID)
        {
            // lngRes is overwritten by every database call that follows, so on success the method
            // returns whatever the last statement it executed reported; only the privilege check
            // and the catch force -1.
            long lngRes = 0;
            long lngAfeectedRows = 0;

            // A negative result from the privilege check means the caller may not run this method;
            // nothing is deleted or inserted in that case.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSplitBed");

            // 주권력 체크
            if (lngRes < 0)
            {
                return -1;
            }

            // The delete and every insert sit in one try block, so an exception at any step skips
            // the remaining steps and reaches the catch, which aborts the transaction.
            try
            {
                //增加类别条件
                string p_strSql =
                    @"delete from  t_opr_bih_bursarypatientcharge a 
                                       where a.registerid_chr = ?
                                         and a.hjalririaid_chr = ?
                                         and a.status_int = 1
                                         and a.pstatus_int = 0
                                         and a.invcateid_chr in ";

                // The IN list gets one placeholder per category. With three categories the loop
                // runs twice, making "?,?,", the final append gives "?,?,?", and the SQL ends in
                // "(?,?,?)". The loop adds "?," for each category except the last, and the last
                // "?" is appended after it.
                int para = p_lstInvcateArr.Count;
                string temp = "";
                for (int i = 0; i < para - 1; i++)
                {
                    temp += "?,";
                }
                temp += "?";
                p_strSql += "(" + temp + ")";

                // This service object executes the delete and all the inserts below; it is
                // disposed when the using block ends, after the last insert.
                using (HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService())
                {
                    IDataParameter[] objParams = null;
                    // Parameter order follows the placeholders: register ID, hjalriria ID, then
                    // each category in list order.
                    objHRPServ.CreateDatabaseParameter(2 + para, ref objParams);

                    // The register ID comes from the first account entry when there is one,
                    // otherwise from the first bed entry. If both lists are empty the bed-list
                    // index throws, and the catch returns -1.
                    if (p_lstAcctDicArr.Count > 0)
                    {
                        objParams[0].Value = p_lstAcctDicArr[0].m_strRegisterId;
                        objParams[1].Value = p_strHjalririaID;
                    }
                    else
                    {
                        objParams[0].Value = p_lstSbDicArr[0].m_strRegisterId;
                        objParams[1].Value = p_strHjalririaID;
                    }
                    for (int i = 0; i < para; i++)
                    {
                        objParams[2 + i].Value = p_lstInvcateArr[i];
                    }

                    // The delete must run before the inserts. It removes only pending rows, those
                    // with status_int 1 and pstatus_int 0. The inserts write status 1 and pstatus
                    // 0 as well, so a repeat call whose categories cover earlier split rows clears
                    // them first rather than duplicating them.
                    lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAfeectedRows, objParams);

                    //更新扣费时间
                    jalmeDor.Ipd.ValueObject.clsBihPreOrderDic objDicVo = null;
                    // This second service instance is used only to read the current time from the
                    // database, so every row inserted in this call gets the same create_dat.
                    using (HRPService.clsHRPTableService objSQLHelper = new HRPService.clsHRPTableService())
                    {
                        DateTime dtmCurrentTime = objSQLHelper.m_mthGetDateCurrentTimeByDataBase();

                        #region 计费
                        // The insert copies descriptive columns from the source charge matched by
                        // pchargeid_chr and hjalriria. The eleven placeholders are, in order,
                        // unitprice_dec, amount_dec, discount_dec, ismepay_int, creator_chr,
                        // create_dat, totalmoney_dec, acctmoney_dec, splitflag_int, then the
                        // source pchargeid and hjalriria. If no source row matches, that entry
                        // inserts nothing.
                        p_strSql = @"insert into t_opr_bih_bursarypatientcharge
                                        (recorkid,
                                        pchargeid_chr,
                                        patientid_chr,
                                        registerid_chr,
                                        calccateid_chr,
                                        invcateid_chr,
                                        chargeitemid_chr,
                                        chargeitemname_chr,
                                        unit_vchr,
                                        unitprice_dec,
                                        amount_dec,
                                        discount_dec,
                                        ismepay_int,
                                        creator_chr,
                                        create_dat,
                                        status_int,
                                        pstatus_int,
                                        spec_vchr,
                                        totalmoney_dec,
                                        acctmoney_dec,
                                        splitflag_int,
                                        hjalririaid_chr)
                                select seq_bursarypatientCharge.Nextval,
                                        pchargeid_chr,
                                        ta.patientid_chr,
                                        ta.registerid_chr,
                                        ta.calccateid_chr,
                                        ta.invcateid_chr,
                                        ta.chargeitemid_chr,
                                        ta.chargeitemname_chr,
                                        ta.unit_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        1,
                                        0,
                                        ta.spec_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ta.hjalririaid_chr
                                from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and ta.hjalririaid_chr = ?";
                        #endregion

                        //账户内容(End)
                        para = p_lstAcctDicArr.Count;
                        // When the account list is empty this block is skipped and no account rows
                        // are written; the balance and bed blocks still run.
                        if (para > 0)
                        {
                            //账户
                            DbType[] enuDbType = 
                            {
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.DateTime,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.String
                            };
                            // The values are laid out by placeholder. objPara[k][i] holds
                            // placeholder k for entry i, giving 11 arrays of para values each. The
                            // index order must match both the insert's placeholder order and
                            // enuDbType above.
                            object[][] objPara = new object[11][];
                            for (int i = 0; i < 11; i++)
                            {
                                objPara[i] = new object[para];
                            }
                            for (int i = 0; i < para; i++)
                            {
                                // Each account entry fills one column of the array set: price,
                                // amount, discount percent, its own ismepay flag, the employee,
                                // the shared database time, the derived money values, its split
                                // flag, its source charge ID and the hjalriria ID.
                                objDicVo = (p_lstAcctDicArr[i] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic);

                                objPara[0][i] = objDicVo.m_dclPrice;
                                objPara[1][i] = objDicVo.m_dclAmount;
                                objPara[2][i] = objDicVo.m_intPreferential;
                                objPara[3][i] = objDicVo.m_intIsMepay;
                                objPara[4][i] = p_strEmpID;
                                objPara[5][i] = dtmCurrentTime;
                                // totalmoney is the undiscounted price times amount; for example,
                                // price 30 and amount 2 give 60.
                                objPara[6][i] = objDicVo.m_dclPrice * objDicVo.m_dclAmount;
                                // acctmoney keeps the share left after the discount percent. With
                                // price 30, amount 2 and m_intPreferential 80 it is 30 * 2 * 20 /
                                // 100 = 12. A preferential of 100 gives 0.
                                objPara[7][i] = objDicVo.m_dclPrice * objDicVo.m_dclAmount * (100 - objDicVo.m_intPreferential) / 100;
                                objPara[8][i] = objDicVo.m_intSplitFlag;
                                objPara[9][i] = objDicVo.m_strPChargeID;
                                objPara[10][i] = p_strHjalririaID;
                            }

                            // All account entries are passed in one call, together with the
                            // parameter types; lngAfeectedRows is overwritten here and reused by
                            // later calls.
                            lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(p_strSql, objPara, ref lngAfeectedRows, enuDbType);

                        }

                        //账户余额
                        if (p_dmlBalance > 0)
                        {
                            // The balance row borrows the first account entry's price and source
                            // charge and records the balance as a fully discounted line. Amount is
                            // balance divided by price, so a balance of 45 at price 30 gives 1.5;
                            // acctmoney is 0 and splitflag is 1. A balance with no account
                            // entries, or a zero price, throws here. The catch logs it and the bed
                            // rows below are not inserted, and the transaction is aborted so the
                            // delete and account rows already executed are rolled back.
                            objDicVo = p_lstAcctDicArr[0] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic;

                            // objParams is recreated with eleven parameters for the same insert
                            // text, replacing the array that served the delete.
                            objHRPServ.CreateDatabaseParameter(11, ref objParams);

                            objParams[0].Value = objDicVo.m_dclPrice;
                            objParams[1].Value = p_dmlBalance / objDicVo.m_dclPrice;
                            // The balance row always records discount 100 and ismepay 0, whatever
                            // the first account entry's own values are.
                            objParams[2].Value = 100;
                            objParams[3].Value = 0;
                            objParams[4].Value = p_strEmpID;
                            objParams[5].Value = dtmCurrentTime;

                            objParams[6].Value = p_dmlBalance;
                            objParams[7].Value = 0;
                            objParams[8].Value = 1;
                            objParams[9].Value = objDicVo.m_strPChargeID;
                            objParams[10].Value = p_strHjalririaID;

                            lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAfeectedRows, objParams);
                        }

                        //床位费内容(End)
                        para = p_lstSbDicArr.Count;
                        // When the bed list is empty no bed rows are written; the account and
                        // balance rows above are unaffected.
                        if (para > 0)
                        {
                            // 침대
                            DbType[] enuDbType = 
                            {
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.DateTime,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.String

                            };
                            // Same placeholder-by-entry layout as the account block, one array of
                            // para values per placeholder.
                            object[][] objPara = new object[11][];
                            for (int i = 0; i < 11; i++)
                            {
                                objPara[i] = new object[para];
                            }
                            for (int i = 0; i < para; i++)
                            {
                                objDicVo = (p_lstSbDicArr[i] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic);

                                objPara[0][i] = objDicVo.m_dclPrice;
                                objPara[1][i] = objDicVo.m_dclAmount;
                                // Bed rows always record discount 100, acctmoney 0 and totalmoney
                                // from m_dclSumMoney. The account rows instead take their discount
                                // from the entry and compute their totals from price times amount.
                                objPara[2][i] = 100;
                                objPara[3][i] = objDicVo.m_intIsMepay;
                                objPara[4][i] = p_strEmpID;
                                objPara[5][i] = dtmCurrentTime;
                                objPara[6][i] = objDicVo.m_dclSumMoney;
                                objPara[7][i] = 0;
                                objPara[8][i] = objDicVo.m_intSplitFlag;
                                objPara[9][i] = objDicVo.m_strPChargeID;
                                objPara[10][i] = p_strHjalririaID;
                            }

                            // The return value of the method comes from this call when bed entries
                            // exist and no earlier step threw.
                            lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(p_strSql, objPara, ref lngAfeectedRows, enuDbType);

                        }

                    }
                }
            }


            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The method returns -1 and votes to
                // abort the transaction.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();

            }
            // The value returned is -1 on denial or exception, or otherwise the result of the last
            // statement run.
            return lngRes;
        }

        /// <summary>
        /// 拆分诊查费用
        /// </summary>
        [AutoComplete]
        public long m_lngSplitDiagnosis(IPrincipal p_objPrincipal,
                                      List<jalmeDor.Ipd.ValueObject.clsBihPreOrderDic> p_lstAcctDicArr,
                                      decimal p_dmlBalance,
                                      string p_strEmpID,
                                      List<string> p_lstInvcateArr,
                                      string p_strHjalririaID)
        {
            // This follows the same delete-then-insert pattern as m_lngSplitBed, but with account
            // entries and the balance row only; it writes no bed rows.
            long lngRes = 0;
            long lngAfeectedRows = 0;
            // A negative result means the call is refused and -1 is returned before any SQL runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSplitDiagnosis");

            // 주권력 체크
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                //增加类别条件
                string p_strSql = @"delete from  t_opr_bih_bursarypatientcharge a 
                                       where a.registerid_chr = ?
                                         and a.hjalririaid_chr = ?
                                         and a.status_int = 1
                                         and a.pstatus_int = 0
                                         and a.invcateid_chr in ";

                // The IN list is built the same way: with two categories, "?," plus "?" gives
                // "(?,?)", and four parameters are created below.
                int para = p_lstInvcateArr.Count;
                string temp = "";
                for (int i = 0; i < para - 1; i++)
                {
                    temp += "?,";
                }
                temp += "?";
                p_strSql += "(" + temp + ")";

                using (HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService())
                {
                    IDataParameter[] objParams = null;
                    objHRPServ.CreateDatabaseParameter(2 + para, ref objParams);

                    // The register ID is always taken from the first account entry, so an empty
                    // account list throws here. The catch then logs it, returns -1 and aborts
                    // before anything is deleted.
                    objParams[0].Value = p_lstAcctDicArr[0].m_strRegisterId;
                    objParams[1].Value = p_strHjalririaID;
                    for (int i = 0; i < para; i++)
                    {
                        objParams[2 + i].Value = p_lstInvcateArr[i];
                    }

                    // Pending rows (status 1, pstatus 0) in the listed categories are cleared
                    // before the inserts below recreate them.
                    lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAfeectedRows, objParams);


                    //更新扣费时间
                    jalmeDor.Ipd.ValueObject.clsBihPreOrderDic objDicVo = null;
                    using (HRPService.clsHRPTableService objSQLHelper = new HRPService.clsHRPTableService())
                    {
                        // A single database timestamp is read once and written to every row of
                        // this call.
                        DateTime dtmCurrentTime = objSQLHelper.m_mthGetDateCurrentTimeByDataBase();

                        #region 计费
                        // The insert has the same text and the same eleven-placeholder order as in
                        // m_lngSplitBed, so the value arrays below must follow that order.
                        p_strSql = @"insert into t_opr_bih_bursarypatientcharge
                                        (recorkid,
                                        pchargeid_chr,
                                        patientid_chr,
                                        registerid_chr,
                                        calccateid_chr,
                                        invcateid_chr,
                                        chargeitemid_chr,
                                        chargeitemname_chr,
                                        unit_vchr,
                                        unitprice_dec,
                                        amount_dec,
                                        discount_dec,
                                        ismepay_int,
                                        creator_chr,
                                        create_dat,
                                        status_int,
                                        pstatus_int,
                                        spec_vchr,
                                        totalmoney_dec,
                                        acctmoney_dec,
                                        splitflag_int,
                                        hjalririaid_chr)
                                select seq_bursarypatientCharge.Nextval,
                                        pchargeid_chr,
                                        ta.patientid_chr,
                                        ta.registerid_chr,
                                        ta.calccateid_chr,
                                        ta.invcateid_chr,
                                        ta.chargeitemid_chr,
                                        ta.chargeitemname_chr,
                                        ta.unit_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        1,
                                        0,
                                        ta.spec_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ta.hjalririaid_chr
                                from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and ta.hjalririaid_chr = ?";
                        #endregion

                        //账户内容(End)
                        para = p_lstAcctDicArr.Count;
                        // This check always passes here, because the list index at the delete step
                        // has already thrown on an empty list.
                        if (para > 0)
                        {
                            //账户
                            DbType[] enuDbType = 
                            {
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.DateTime,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.String
                            };
                            object[][] objPara = new object[11][];
                            for (int i = 0; i < 11; i++)
                            {
                                objPara[i] = new object[para];
                            }
                            for (int i = 0; i < para; i++)
                            {
                                objDicVo = (p_lstAcctDicArr[i] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic);

                                objPara[0][i] = objDicVo.m_dclPrice;
                                objPara[1][i] = objDicVo.m_dclAmount;
                                objPara[2][i] = objDicVo.m_intPreferential;
                                // Diagnosis rows always record ismepay 1 and splitflag 1, ignoring
                                // the entry's own m_intIsMepay and m_intSplitFlag.
                                objPara[3][i] = 1;
                                objPara[4][i] = p_strEmpID;
                                objPara[5][i] = dtmCurrentTime;
                                // totalmoney comes from m_dclSumMoney, while acctmoney is
                                // recomputed from price times amount. For price 10, amount 3 and
                                // preferential 50, acctmoney is 10 * 3 * 50 / 100 = 15, whatever
                                // m_dclSumMoney holds.
                                objPara[6][i] = objDicVo.m_dclSumMoney;
                                objPara[7][i] = (objDicVo.m_dclPrice * objDicVo.m_dclAmount * (100 - objDicVo.m_intPreferential) / 100);
                                objPara[8][i] = 1;
                                objPara[9][i] = objDicVo.m_strPChargeID;
                                objPara[10][i] = p_strHjalririaID;
                            }

                            // All diagnosis entries go to the database in one call, and its result
                            // becomes lngRes.
                            lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(p_strSql, objPara, ref lngAfeectedRows, enuDbType);
                        }

                        //账户余额
                        if (p_dmlBalance > 0)
                        {
                            // The balance row is built exactly as in m_lngSplitBed. The first
                            // account entry is known to exist by this point, but a zero price
                            // still makes the division below throw.
                            objDicVo = p_lstAcctDicArr[0] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic;

                            objHRPServ.CreateDatabaseParameter(11, ref objParams);

                            objParams[0].Value = objDicVo.m_dclPrice;
                            // Amount is the balance divided by the price; a balance of 20 at price
                            // 8 gives 2.5.
                            objParams[1].Value = p_dmlBalance / objDicVo.m_dclPrice;
                            objParams[2].Value = 100;
                            objParams[3].Value = 0;
                            objParams[4].Value = p_strEmpID;
                            objParams[5].Value = dtmCurrentTime;

                            objParams[6].Value = p_dmlBalance;
                            objParams[7].Value = 0;
                            objParams[8].Value = 1;
                            objParams[9].Value = objDicVo.m_strPChargeID;
                            objParams[10].Value = p_strHjalririaID;

                            // When a balance row is written, its result replaces the result of the
                            // account insert as the method's return value.
                            lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql, ref lngAfeectedRows, objParams);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown. The method returns -1, and SetAbort rolls
                // back the delete and any inserts already run.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            // The method returns -1 on denial or failure, otherwise the result of the last
            // statement executed.
            return lngRes;
        }

        /// <summary>
        /// 保存其他费用信息
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOtherChargeInfo(IPrincipal p_objPrincipal,
                                              List<jalmeDor.Ipd.ValueObject.clsBihPreOrderDic> p_lstOrderDicArr,
                                              string p_strEmpID,
                                              List<string> p_lstInvcateArr,
                                              string p_strHjalririaID)
        {
            // This is the single-list variant of the pattern: it deletes pending rows for the
            // listed categories, then inserts one row per order entry, with no balance or bed
            // rows.
            long lngRes = 0;
            long lngAfeectedRows = 0;
            // A negative result means the call is refused and -1 is returned before any SQL runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSaveOtherChargeInfo");

            // 주권력 체크
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                //增加类别条件
                string p_strSql = @"delete from  t_opr_bih_bursarypatientcharge a 
                                       where a.registerid_chr = ?
                                         and a.hjalririaid_chr = ?
                                         and a.status_int = 1
                                         and a.pstatus_int = 0
                                         and a.invcateid_chr in ";

                // The placeholder list is built the same way as in the other split methods; one
                // category gives "(?)" and three parameters.
                int para = p_lstInvcateArr.Count;
                string temp = "";
                for (int i = 0; i < para - 1; i++)
                {
                    temp += "?,";
                }
                temp += "?";
                p_strSql += "(" + temp + ")";

                using (HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService())
                {
                    IDataParameter[] objParams = null;
                    objHRPServ.CreateDatabaseParameter(2 + para, ref objParams);

                    // The register ID comes from the first order entry, so an empty order list
                    // throws here and the catch returns -1 before anything runs.
                    objParams[0].Value = p_lstOrderDicArr[0].m_strRegisterId;
                    objParams[1].Value = p_strHjalririaID;
                    for (int i = 0; i < para; i++)
                    {
                        objParams[2 + i].Value = p_lstInvcateArr[i];
                    }

                    // ToString on a string returns that same string, so this executes the delete
                    // built above.
                    lngRes = objHRPServ.lngExecuteParameterSQL(p_strSql.ToString(),
                                                               ref lngAfeectedRows, objParams);

                    //更新扣费时间
                    jalmeDor.Ipd.ValueObject.clsBihPreOrderDic objDicVo = null;
                    using (HRPService.clsHRPTableService objSQLHelper = new HRPService.clsHRPTableService())
                    {
                        // One database timestamp is shared by all rows inserted in this call.
                        DateTime dtmCurrentTime = objSQLHelper.m_mthGetDateCurrentTimeByDataBase();

                        #region 计费
                        // This is the same insert and placeholder order as in the two split
                        // methods above.
                        p_strSql = @"insert into t_opr_bih_bursarypatientcharge
                                        (recorkid,
                                        pchargeid_chr,
                                        patientid_chr,
                                        registerid_chr,
                                        calccateid_chr,
                                        invcateid_chr,
                                        chargeitemid_chr,
                                        chargeitemname_chr,
                                        unit_vchr,
                                        unitprice_dec,
                                        amount_dec,
                                        discount_dec,
                                        ismepay_int,
                                        creator_chr,
                                        create_dat,
                                        status_int,
                                        pstatus_int,
                                        spec_vchr,
                                        totalmoney_dec,
                                        acctmoney_dec,
                                        splitflag_int,
                                        hjalririaid_chr)
                                select seq_bursarypatientCharge.Nextval,
                                        pchargeid_chr,
                                        ta.patientid_chr,
                                        ta.registerid_chr,
                                        ta.calccateid_chr,
                                        ta.invcateid_chr,
                                        ta.chargeitemid_chr,
                                        ta.chargeitemname_chr,
                                        ta.unit_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        ?,
                                        1,
                                        0,
                                        ta.spec_vchr,
                                        ?,
                                        ?,
                                        ?,
                                        ta.hjalririaid_chr
                                from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and ta.hjalririaid_chr = ?";
                        #endregion

                        para = p_lstOrderDicArr.Count;
                        // This guard cannot skip the block, because an empty order list would
                        // already have thrown at the delete step.
                        if (para > 0)
                        {
                            //账户
                            DbType[] enuDbType = 
                            {
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.DateTime,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.Decimal,
                                DbType.String,
                                DbType.String
                            };
                            object[][] objPara = new object[11][];
                            for (int i = 0; i < 11; i++)
                            {
                                objPara[i] = new object[para];
                            }
                            for (int i = 0; i < para; i++)
                            {
                                objDicVo = (p_lstOrderDicArr[i] as jalmeDor.Ipd.ValueObject.clsBihPreOrderDic);

                                objPara[0][i] = objDicVo.m_dclPrice;
                                objPara[1][i] = objDicVo.m_dclAmount;
                                // discount_dec stores the entry's preferential percent unchanged;
                                // the branch below derives ismepay from it.
                                objPara[2][i] = objDicVo.m_intPreferential;
                               
                                // ismepay is 0 only when the discount is exactly 100, and 1 for
                                // every other value, including values above 100 or below 0.
                                if (objDicVo.m_intPreferential == 100)
                                {
                                    objPara[3][i] = 0;
                                }
                                else
                                {
                                    objPara[3][i] = 1;
                                }
                                
                                objPara[4][i] = p_strEmpID;
                                objPara[5][i] = dtmCurrentTime;
                                // totalmoney is the entry's m_dclSumMoney, and acctmoney keeps the
                                // share left after the discount. For example, sum 50 with
                                // preferential 60 gives 50 * 40 / 100 = 20, and preferential 100
                                // gives 0.
                                objPara[6][i] = objDicVo.m_dclSumMoney;
                                objPara[7][i] = objDicVo.m_dclSumMoney * (100 - objDicVo.m_intPreferential) / 100;
                                // Unlike m_lngSplitDiagnosis, this method passes the entry's own
                                // split flag through.
                                objPara[8][i] = objDicVo.m_intSplitFlag;
                                objPara[9][i] = objDicVo.m_strPChargeID;
                                objPara[10][i] = p_strHjalririaID;
                            }
                            // All order entries are written in one call, with the types from
                            // enuDbType; this result is what the method returns on success.
                            lngRes = objHRPServ.m_lngSaveArrayWithParametersWithAffected(
                                p_strSql,
                                objPara,
                                ref lngAfeectedRows,
                                enuDbType);
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // The exception is logged. The method returns -1, and SetAbort undoes the delete
                // and inserts done so far.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            // The method returns -1 on denial or exception, otherwise the result of the batch
            // insert or, when that did not run, of the delete.
            return lngRes;
        }

        /// <summary>
        /// 更新药品折扣并记录扣费额度
        /// </summary>
        /// <param name="p_objPrincipal">身份标识</param>
        /// <param name="p_lstBihPreOrderDic">医嘱列表</param>
        /// <param name="p_strEmpID">页面员工号</param>
        /// <param name="p_strRegisterID">住院挂号ID</param>
        /// <param name="p_dmlQuotaMny">扣费金额</param>
        /// <param name="p_strType">扣费类型</param>
        /// <returns>执行结果，权限验证失败返回-1</returns>
        [AutoComplete]
        public long m_lngUpdateMedinceDiscount(IPrincipal p_objPrincipal, 
                                                List<jalmeDor.Ipd.ValueObject.clsBihPreOrderDic> p_lstBihPreOrderDic,
                                                string p_strEmpID,
                                                string p_strRegisterID,
                                                decimal p_dmlQuotaMny,
                                                string p_strType,
                                                string p_strHjalririaID)
        {
            // lngRes passes through three stages: the privilege check, m_lngUpdateNewDiscount, and
            // the quota insert.
            long lngRes = 0;
            long lngAfeectedRows = 0;

            // This method checks its own privilege before calling m_lngUpdateNewDiscount, which
            // receives the same principal.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngUpdateMedinceDiscount");

            if (lngRes < 0)
            {
                return -1;
            }

            // The quota row is written only when m_lngUpdateNewDiscount returns zero or more. A
            // negative result is returned unchanged and no quota row is inserted.
            lngRes = m_lngUpdateNewDiscount(p_objPrincipal, p_lstBihPreOrderDic, p_strEmpID,p_strHjalririaID);

            // 정상 계산서의 경우
            if (lngRes >= 0)
            {
                // Only the quota insert is inside this try block; m_lngUpdateNewDiscount runs
                // before it, outside the block.
                try
                {
                    // The insert has no column list, so the seven values must follow the table's
                    // column order: register ID, quota amount, employee, database time, "1", type,
                    // hjalriria. Adding or reordering table columns makes this statement fail.
                    string strSql = "insert into t_opr_bih_chargequota a values (?, ?, ?, ?, ?, ?, ?)";

                    // The quota row uses its own service object, separate from whatever
                    // m_lngUpdateNewDiscount used.
                    using (HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService())
                    {

                        IDataParameter[] objParams = null;
                        // Seven parameters are created, matching the seven placeholders, and are
                        // filled by position in the order the table's columns expect.
                        objHRPServ.CreateDatabaseParameter(7, ref objParams);

                        // 입원 접수 ID
                        objParams[0].Value = p_strRegisterID;
                        // 청구서 금액
                        objParams[1].Value = p_dmlQuotaMny;
                        //작성 자 ID
                        objParams[2].Value = p_strEmpID;
                        // 데이터베이스 HRP 서비스 클래스 개체를 만듭니다
                        using (HRPService.clsHRPTableService objSQLHelper = new HRPService.clsHRPTableService())
                        {
                            // 현재 시간을 얻으려면
                            objParams[3].Value = objSQLHelper.m_mthGetDateCurrentTimeByDataBase();
                        }
                        // The fifth column always receives the string "1".
                        objParams[4].Value = "1";
                        objParams[5].Value = p_strType;
                        // The type and hjalriria ID fill the last two positions, matching the
                        // insert's value order.
                        objParams[6].Value = p_strHjalririaID;

                        //실행 SQL 문 삽입 기록 비용 감면
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAfeectedRows, objParams);
                    }

                }
                catch (Exception ex)
                {
                    // An insert failure is logged and aborts the transaction, so the discount
                    // update done before it is also rolled back if it shares the same transaction.
                    jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                    objLogText.LogError(ex);
                    lngRes = -1;
                    ContextUtil.SetAbort();
                }

            }
            // The method returns -1 on denial or exception, the negative result of
            // m_lngUpdateNewDiscount when that fails, or otherwise the quota insert's result.
            return lngRes;
        }

        /// <summary>
        /// 设置欠费额度
        /// </summary>
        /// <param name="p_objPrincipal">身份标识</param>
        /// <param name="RegID">住院挂号ID</param>
        /// <param name="OverDraftMny">초과 할 금액 한도</param>
        /// <param name="Operater">操作员</param>
        /// <param name="Detail">세부 사항</param>
        /// <param name="Note">메모 (초과 인출)</param>
        /// <param name="NoteMark">마크 기록</param>
        /// <returns>执行结果</returns>
        [AutoComplete]
        public long m_lngSetOverDraftMNY(IPrincipal p_objPrincipal,
                                         string RegID,
                                         double OverDraftMny,
                                         string Operater,
                                         string Detail,
                                         string Note,
                                         string NoteMark,
                                         string p_strHjalririaID)
        {

            // Both counters start at -1, and each database call below overwrites them.
            long lngRes = -1;
            long lngAfeectedRows = -1;
            // A negative result means the call is refused and -1 is returned before the register
            // is touched.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngSetOverDraftMNY");
            if (lngRes < 0)
            {
                return -1;
            }

            //更新欠费额度
            string strSql = "update t_opr_bih_register set overdraftlimit_mny = ?,overdraftnote_vchr = ?  where registerid_chr = ? and hjalririaid_chr = ?";
            // Three statements run in order on one service object: the register update, then a log
            // row holding Detail, then a log row holding Note.
            try
            {
                using (HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService())
                {

                    IDataParameter[] objParams = null;
                    // The four parameters follow the update's placeholders: limit, note, register
                    // ID, hjalriria ID.
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);

                    // The limit is bound explicitly as Double because OverDraftMny arrives as a
                    // double; the other three are bound as strings.
                    objParams[0].DbType = System.Data.DbType.Double;
                    objParams[0].Value = OverDraftMny;

                    objParams[1].DbType = System.Data.DbType.String;
                    // The register's note column receives NoteMark; Note itself goes only into the
                    // second log row.
                    objParams[1].Value = NoteMark;

                    objParams[2].DbType = System.Data.DbType.String;
                    objParams[2].Value = RegID;

                    objParams[3].DbType = System.Data.DbType.String;
                    objParams[3].Value = p_strHjalririaID;

                    // This result is overwritten by the two log inserts, so the return value
                    // reflects the last insert.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql,
                                                               ref lngAfeectedRows, objParams);

                    // 로그에 대해
                    strSql = @"insert into t_opr_bih_patientinf_log
                                      (seq_int,
                                       operate_date,
                                       registerid_chr,
                                       operatorid_chr,
                                       detail_vchr,
                                       flags_int,
                                       hjalririaid_chr)
                                    values
                                      (seq_patientinf_log.nextval, sysdate, ?, ?, ?, 1, ?)";

                    // Parameters are recreated for the log insert. Its sequence number and
                    // timestamp come from the database, and flags_int is always 1.
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = RegID;
                    objParams[1].Value = Operater;
                    objParams[2].Value = Detail;
                    objParams[3].Value = p_strHjalririaID;

                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql,
                                                               ref lngAfeectedRows, objParams);

                    // 주석
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);

                    // The second log row reuses the log insert still held in strSql, with Note in
                    // place of Detail, so each call writes two log rows.
                    objParams[0].Value = RegID;
                    objParams[1].Value = Operater;
                    objParams[2].Value = Note;
                    objParams[3].Value = p_strHjalririaID;
                    // The method's success value is the result of this final insert.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql,
                                                               ref lngAfeectedRows, objParams);
                }
            }

            catch (Exception ex)
            {
                // The exception is logged. The method returns -1, and SetAbort rolls back the
                // register update and any log rows written.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);

                lngRes = -1;
                ContextUtil.SetAbort();
            }
            // The method returns -1 on denial or exception, otherwise the result of the second log
            // insert.
            return lngRes;
        }

        /// <summary>
        /// 停止病人欠费额度
        /// </summary>
        [AutoComplete]
        public long m_lngStopPatientOverDraft(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperaterID,
                    string p_strHjalririaID)
        {
            // lngRes starts at -1 and is replaced by the privilege result before any other step.
            long lngRes = -1;

            // A negative result means the call is refused and -1 is returned.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngStopPatientOverDraft");

            //主权力验证
            if (lngRes < 0)
            {
                return -1;
            }

            //参数验证
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                // A null or empty register ID returns the privilege result, which is zero or more
                // here, without running any SQL.
                return lngRes;
            }

            try
            {
                // The limit is cleared and the note emptied only while the register row has
                // status_int 1; a row with another status is left as it is.
                string strSql = @"update t_opr_bih_register t
   set t.overdraftlimit_mny = 0, t.overdraftnote_vchr = ''
 where t.registerid_chr = ?
   and t.hjalririaid_chr = ?
   and t.status_int = 1";

                IDataParameter[] objParams = null;
                // This service object is created outside a using block and is disposed explicitly
                // after both updates.
                HRPService.clsHRPTableService objHRPServ = new HRPService.clsHRPTableService();

                objHRPServ.CreateDatabaseParameter(2, ref objParams);

                objParams[0].Value = p_strRegisterID;
                objParams[1].Value = p_strHjalririaID;

                long lngAffected = -1;
                // A negative result aborts the transaction and skips the extension update, and
                // that negative value is what the method returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, objParams);
                if (lngRes < 0)
                {
                    //事务回滚
                    ContextUtil.SetAbort();
                }
                else
                {
                    // The extension update closes active overdraft-extension rows (status 1) for
                    // the registration: it sets status 0 and records when and by whom they were
                    // stopped.
                    strSql = @"update t_opr_bih_overdraftextend t
   set t.stopdate_dat = ?, t.stopoperater_vchr = ?, t.status_int = 0
 where t.registerid_vchr = ?
   and t.hjalririaid_chr = ?
   and t.status_int = 1";

                    objParams = null;
                    objHRPServ.CreateDatabaseParameter(4, ref objParams);
                    // The stop date is bound as DateTime from the application server's clock, not
                    // from the database time read by the other methods here.
                    objParams[0].DbType = System.Data.DbType.DateTime;
                    objParams[0].Value = DateTime.Now;
                    objParams[1].Value = p_strOperaterID;
                    objParams[2].Value = p_strRegisterID;
                    objParams[3].Value = p_strHjalririaID;

                    // A negative result here also calls SetAbort, rolling back the register update
                    // made just before.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, ref lngAffected, objParams);
                    if (lngRes < 0)
                    {
                        //事务回滚
                        ContextUtil.SetAbort();
                    }
                }

                // The service object is disposed only when no exception was thrown; the reference
                // is then cleared.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception ex)
            {
                // The exception is logged. The method returns -1, and SetAbort rolls back
                // whichever update had already run.
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            // The method returns -1 on denial or exception, the privilege result for an empty
            // register ID, or otherwise the result of the last update executed.
            return lngRes;
        }
    }
}
