/*
 * Maintains inpatient charge records for one hjalriria id through clsHRPTableService parameterized
 * SQL on an Oracle database. m_lngYBBudget deletes and rebuilds a register's rows in ybad10 and
 * ybad13 from the register, register detail, pay type and patient charge tables. The two discount
 * methods write per-order discount values to t_opr_bih_patientcharge in one array batch. They then
 * add per-day-account sums to t_opr_bih_dayaccount. m_lngSplitMedince clears pending rows in
 * t_opr_bih_bursarypatientcharge for the given invoice categories and reinserts them as
 * account-paid and self-paid portions, optionally splitting one item by a balance. Each
 * long-returning method checks call privilege first, returns -1 on denial, and on an exception
 * logs, calls ContextUtil.SetAbort and returns -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge : clsMiddleTierBase
    {
        #region 预结算

        /// <summary>
        /// 身份类别3时预结算生成病人身份信息和费用信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="HospCode"></param>
        /// <param name="RegID"></param>
        /// <param name="Zyh"></param>
        /// <param name="Zycs"></param>
        /// <param name="TotalMoney"></param>
        /// <param name="InsuredMoney"></param>
        /// <param name="OutErrMsg"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngYBBudget(IPrincipal p_objPrincipal, string HospCode, string RegID
            , string Zyh, int Zycs, out decimal TotalMoney, out decimal InsuredMoney, out string OutErrMsg
            , string p_strHjalririaID)
        {
            // lngRes is overwritten by each statement in turn, so no step's result is checked
            // before the next one runs.
            long lngRes = 0; long lngAffRow = 0; string strSQL = "";
            // The three out values are assigned before the privilege check because C# requires
            // them on every return path, including the early -1. Nothing below changes them, so
            // callers always receive zero and an empty message.
            TotalMoney = new decimal(0);
            InsuredMoney = new decimal(0);
            OutErrMsg = "";
            // The privilege check is keyed by the runtime type name and this method's name, and a
            // negative result ends the call before any SQL runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngYBBudget");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRPTableService objService = new clsHRPTableService();

                IDataParameter[] objParams = null;

                #region 预结算生成病人身份信息（ybad10）

                // Matches ybad10 rows by comparing trimmed zyhm joined with the text of zych
                // against the register's inpatient id joined with Zycs. For example, inpatient id
                // "A100" with Zycs 2 compares to "A1002". Clearing first means the insert below
                // replaces the register's row instead of adding another. Deleting zero rows, as on
                // a first call, is not treated specially.
                strSQL = @"delete from ybad10 where (trim(zyhm) || to_char(zych) = ( select a.inpatientid_chr || to_char(?)
                                                                                   from t_opr_bih_register a
                                                                                  where a.registerid_chr = ?
                                                                                    and a.hjalririaid_chr = ?))
                                             and hjalririaid_chr = ?";

                // The four values follow the ? marks. Zycs is first, then RegID, then the
                // hjalriria id for the subquery and again for the outer filter.
                objService.CreateDatabaseParameter(4, out objParams);

                objParams[0].Value = Zycs;
                objParams[1].Value = RegID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);

                // Inner joins mean a row is written only when the register has a detail row and
                // its pay type exists in t_opr_bih_ybdefpaytype for this hjalriria id. Otherwise
                // nothing is inserted and no error is raised. cyrq is the database time at insert.
                // zyts is whole days since admission, so 3.6 days gives 3. jjfd falls back to 100
                // when insuredpayscale_dec is null, and yyfd is always 100.
                strSQL = @"insert into ybad10 (yydm, zyhm, zych, xinm, xinb, sfzh, csrq, ksdm, ryrq, cyrq, zyts, 
                                            zdfl, zddm, sczt, rylb, dylb, jslx, yyfd, jjfd, ybcs, zfje, hjalririaid_chr)
                                    select ?,
                                           a.inpatientid_chr,
                                           ?,
                                           b.lastname_vchr,
                                           b.sex_chr,
                                           b.idcard_chr,
                                           b.birth_dat,
                                           a.deptid_chr,
                                           a.inareadate_dat,
                                           sysdate,
                                           floor(sysdate - a.inareadate_dat),
                                           null,
                                           null,
                                           null,
                                           c.rylb,
                                           null,
                                           c.jslx,
                                           100,
                                           nvl(b.insuredpayscale_dec, 100),
                                           b.insuredpaytime_int,
                                           b.insuredpaymoney_mny,
                                           a.hjalririaid_chr 
                                      from t_opr_bih_register a,
                                           t_opr_bih_registerdetail b,
                                           t_opr_bih_ybdefpaytype c          
                                     where a.registerid_chr = b.registerid_chr 
                                       and a.paytypeid_chr = c.paytypeid_chr  
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ?";

                // The parameter order follows the ? marks: hjalriria code, stay count, register id,
                // then the hjalriria id three times for the three tables.
                objService.CreateDatabaseParameter(6, out objParams);

                objParams[0].Value = HospCode;
                objParams[1].Value = Zycs;
                objParams[2].Value = RegID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);

                #endregion

                #region 预结算生成病人费用信息(ybad13)

                // Uses the same key comparison as the ybad10 delete, so the fee rows for this
                // register and count are cleared before being regrouped. The hjalriria filter sits
                // inside the outer parentheses here, but it is still ANDed with the key match.
                strSQL = @"delete from ybad13 where (trim(zyhm) || to_char(zych) = ( select a.inpatientid_chr || to_char(?)
                                                                                   from t_opr_bih_register a
                                                                                  where a.registerid_chr = ?
                                                                                    and a.hjalririaid_chr = ?)
                                             and hjalririaid_chr = ?)";

                // Parameter order is the same as for the ybad10 delete: Zycs, RegID, then the
                // hjalriria id twice.
                objService.CreateDatabaseParameter(4, out objParams);

                objParams[0].Value = Zycs;
                objParams[1].Value = RegID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;

                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);

                // Groups charge lines by insurance code, one ybad13 row per code. Only lines with
                // pstatus 1 or 2 count, and only codes of at most 20 characters; a null code fails
                // the length test. Quantity is summed, and the amount is the sum of each line's
                // price times quantity rounded to 2 places. Unit, price and the 15-character name
                // come from max, so a group with prices 2.00 and 2.50 reports 2.50 while xmamt
                // still sums both lines. Oracle treats substr start 0 as 1.
                strSQL = @"insert into ybad13 ( yydm, zyhm, zych, xmcode, xmdes, xmunt, xmqnt, xmprc, xmamt, trndate, trnflg, hjalririaid_chr) 
                                    select ?,
                                           a.inpatientid_chr,
                                           ?,
                                           c.insuranceid_chr,
                                           max(substr(c.itemname_vchr,0,15)),
                                           max(b.unit_vchr),
                                           sum(b.amount_dec),
                                           max(b.unitprice_dec),
                                           sum(round(b.amount_dec * b.unitprice_dec, 2)),
                                           sysdate,
                                           '0',
                                           a.hjalririaid_chr       
                                      from t_opr_bih_register a,
                                           t_opr_bih_patientcharge b,
                                           t_bse_chargeitem c 
                                     where a.registerid_chr = b.registerid_chr 
                                       and b.chargeitemid_chr = c.itemid_chr 
                                       and length(c.insuranceid_chr) <= 20
                                       and (b.pstatus_int = 1 or b.pstatus_int = 2)
                                       and a.registerid_chr = ?
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and c.hjalririaid_chr = ? 
                                  group by a.inpatientid_chr, a.inpatientcount_int, c.insuranceid_chr, a.hjalririaid_chr";

                // These values fill the ? marks in order: hjalriria code, Zycs, RegID, then the
                // hjalriria id for each of the three joined tables.
                objService.CreateDatabaseParameter(6, out objParams);

                objParams[0].Value = HospCode;
                objParams[1].Value = Zycs;
                objParams[2].Value = RegID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;

                // The value from this final insert is what the method returns when no exception
                // occurs.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);

                #endregion
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e);
                // SetAbort marks the COM+ transaction for rollback, so the deletes already
                // executed are undone along with any inserts, not just the failing statement.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // lngRes holds the result of the last statement that ran. Exceptions are logged,
            // roll back the work and give -1.
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 优惠金额类型转换
        /// </summary>
        /// <param name="obj">需要转换的对象</param>
        /// <returns>转换后的Decimal类型</returns>
        public decimal ConvertObjToDecimal(object obj,string p_strHjalririaID)
        {
            // Returns 0 for null, for an object whose text is empty, and for text
            // Convert.ToDecimal rejects. For example, "abc" throws and is caught, giving 0, while
            // "12.5" gives 12.5. Parsing uses the current thread culture.
            try
            {
                if (obj != null && obj.ToString() != "")
                {
                    return Convert.ToDecimal(obj.ToString());
                }
                else
                {
                    return new decimal(0);
                }
            }
            catch
            {
                return new decimal(0);
            }
        }


        #region 新的优惠在发生费用后才进行（批量优惠后执行）
        /// <summary>
        /// 功能：修改优惠
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glstOrder">优惠后的医嘱</param>
        /// <param name="strEmpID">优惠人</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>成功失败</returns>
        [AutoComplete()]
        public long m_lngUpdateNewDiscount(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_glstOrder, string strEmpID, string p_strHjalririaID)
        {
            long lngRes = -1;

            // Built before the database work from the input list alone, so the per-account sums
            // are fixed before any update runs.
            Dictionary<string, decimal> dayAccountList = new Dictionary<string, decimal>();//key=dayaccountid,value=优惠但未结账部分的总金额

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngUpdateNewDiscount");
            if (lngRes < 0)
            {
                return -1;
            }

            //格式化所有优惠后的医嘱，重获取每个帐户id需要优惠的总额
            for (int i = 0; i < p_glstOrder.Count; i++)
            {
                // Only orders that carry a day account id and have pstatus 2 feed the day-account
                // sums. Every order in the list, whatever its status, still gets the patientcharge
                // update below.
                if (!string.IsNullOrEmpty(p_glstOrder[i].m_strDayAccountID)
                    && p_glstOrder[i].m_intPStatus == 2)//该收费帐户有对应在未结帐的日结账本可优惠,且没有收费（没有收费，但有优惠的数据）
                {
                    #region 获取每个帐户需要减去的费用金额
                    // Sums m_dclPrice per day account id. Two orders on account D1 priced 10 and
                    // 5.5 leave D1 mapped to 15.5, and that sum is added to the account once
                    // below.
                    if (!dayAccountList.ContainsKey(p_glstOrder[i].m_strDayAccountID))
                    {
                        dayAccountList.Add(p_glstOrder[i].m_strDayAccountID, p_glstOrder[i].m_dclPrice);
                    }
                    else
                    {
                        decimal total = dayAccountList[p_glstOrder[i].m_strDayAccountID] + p_glstOrder[i].m_dclPrice;
                        dayAccountList[p_glstOrder[i].m_strDayAccountID] = total;
                    }
                    #endregion
                }
            }

            try
            {
                // The types and parameter arrays follow the order of the ? marks in the update:
                // discount, operator, date, charge id and hjalriria id.
                DbType[] objDbTypes = new DbType[5] { DbType.Decimal, DbType.String, DbType.DateTime, DbType.String, DbType.String };
                // Each inner array is one column with an entry per order, so index i across the
                // five arrays forms the parameter set for order i. An empty order list gives
                // zero-length arrays.
                object[][] objArls = new object[5][] { 
                    new object[p_glstOrder.Count], new object[p_glstOrder.Count], new object[p_glstOrder.Count], new object[p_glstOrder.Count],new object[p_glstOrder.Count]
                };

                // One timestamp from the application server clock is shared by every row, so the
                // whole batch carries the same discountdate.
                DateTime dtmOper = DateTime.Now;
                //构造优惠金额、优惠操作员、优惠时间及优惠相关语句的参数
                for (int i = 0; i < p_glstOrder.Count; i++)
                {
                    int indArl = 0;
                    // indArl is reset for each order and steps through the column arrays in
                    // placeholder order, so adding a column means inserting it here at the
                    // matching position.
                    objArls[indArl++][i] = p_glstOrder[i].m_intPreferential;
                    objArls[indArl++][i] = strEmpID;
                    objArls[indArl++][i] = dtmOper;
                    objArls[indArl++][i] = p_glstOrder[i].m_strPChargeID;
                    objArls[indArl++][i] = p_strHjalririaID;

                }
                // discountflag is set to the literal 1 for every row; only the discount, operator
                // and date vary per order.
                string sql_update = "update t_opr_bih_patientcharge set newdiscount_dec = ?, discountemp_chr = ?, discountdate = ?, discountflag = 1 where pchargeid_chr = ? and hjalririaid_chr = ?";

                clsHRPTableService objTable = new clsHRPTableService();
                // The batch runs before the day-account updates. A result from this batch is
                // replaced by the later updates when any account sum exists.
                lngRes = objTable.m_lngSaveArrayWithParameters(sql_update, objArls, objDbTypes);

                #region 修改日结账本信息

                IDataParameter[] objParam = null;
                long lngAffectedRow = -1;
                //修改日结账本信息
                foreach (string dayId in dayAccountList.Keys)
                {
                    // The update is additive: chgofhepay_dec grows by the account's sum. Calling
                    // the method twice with the same orders therefore adds the amounts twice.
                    sql_update = @"update t_opr_bih_dayaccount set chgofhepay_dec = chgofhepay_dec + ? where dayaccountid_chr = ? and hjalririaid_chr = ?";
                    objTable.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = dayAccountList[dayId];
                    objParam[1].Value = dayId;
                    objParam[2].Value = p_strHjalririaID;
                    // Each account gets its own statement, and lngRes keeps only the result of the
                    // last account processed.
                    lngRes = objTable.lngExecuteParameterSQL(sql_update, out lngAffectedRow, objParam);
                }

                #endregion

                objArls = null; objArls = null;
                sql_update = "";
                // The table service is disposed only on this success path; on an exception it is
                // left to the collector.
                objTable.Dispose();
                objTable = null;

            }
            catch (Exception exp)
            {
                string msg = exp.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // The value returned is the result of the last statement that ran. Exceptions are
            // logged, roll back the work and give -1.
            return lngRes;

        }

        /// <summary>
        /// 功能：修改优惠(婴儿药品进入医保需要设置自负显示项)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glstOrder">优惠后的医嘱</param>
        /// <param name="strEmpID">优惠人</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>成功失败</returns>
        [AutoComplete()]
        public long m_lngUpdateNewDiscount_gy(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_glstOrder, string strEmpID, string p_strHjalririaID)
        {
            long lngRes = -1;

            // Keyed by day account id with the summed m_dclPrice of qualifying orders, built
            // exactly as in m_lngUpdateNewDiscount.
            Dictionary<string, decimal> dayAccountList = new Dictionary<string, decimal>();//key=dayaccountid,value=优惠但未结账部分的总金额

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngUpdateNewDiscount_gy");
            if (lngRes < 0)
            {
                return -1;
            }

            //格式化所有优惠后的医嘱，重获取每个帐户id需要优惠的总额
            for (int i = 0; i < p_glstOrder.Count; i++)
            {
                // Same filter as the base version: a day account id must be present and pstatus
                // must be 2 for an order to reach the per-account sums.
                if (!string.IsNullOrEmpty(p_glstOrder[i].m_strDayAccountID)
                    && p_glstOrder[i].m_intPStatus == 2)//该收费帐户有对应在未结帐的日结账本可优惠,且没有收费（没有收费，但有优惠的数据）
                {
                    #region 获取每个帐户需要减去的费用金额
                    if (!dayAccountList.ContainsKey(p_glstOrder[i].m_strDayAccountID))
                    {
                        dayAccountList.Add(p_glstOrder[i].m_strDayAccountID, p_glstOrder[i].m_dclPrice);
                    }
                    else
                    {
                        decimal total = dayAccountList[p_glstOrder[i].m_strDayAccountID] + p_glstOrder[i].m_dclPrice;
                        dayAccountList[p_glstOrder[i].m_strDayAccountID] = total;
                    }
                    #endregion
                }
            }

            try
            {
                // The ten types and arrays follow the ? order in the update below: discount,
                // operator, date, the four approval and material flags, limit, charge id and
                // hjalriria id.
                DbType[] objDbTypes = new DbType[10] { DbType.Decimal, DbType.String, DbType.DateTime, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String, DbType.String };
                // Ten parallel column arrays, one entry per order. Index i across them makes one
                // parameter row for the update of order i.
                object[][] objArls = new object[10][] { 
                    new object[p_glstOrder.Count], new object[p_glstOrder.Count], new object[p_glstOrder.Count], new object[p_glstOrder.Count],new object[p_glstOrder.Count],new object[p_glstOrder.Count],new object[p_glstOrder.Count],new object[p_glstOrder.Count],new object[p_glstOrder.Count],new object[p_glstOrder.Count]
                };

                DateTime dtmOper = DateTime.Now;
                //构造优惠金额、优惠操作员、优惠时间及优惠相关语句的参数
                for (int i = 0; i < p_glstOrder.Count; i++)
                {
                    int indArl = 0;
                    objArls[indArl++][i] = p_glstOrder[i].m_intPreferential;
                    objArls[indArl++][i] = strEmpID;
                    objArls[indArl++][i] = dtmOper;
                    // Beyond the base version's columns, the four flags chargebyitem, shenpi,
                    // teshucailiao and jialeishenpi are copied from each order. These overwrite
                    // whatever the row held before.
                    objArls[indArl++][i] = p_glstOrder[i].chargebyitem;
                    objArls[indArl++][i] = p_glstOrder[i].shenpi;
                    objArls[indArl++][i] = p_glstOrder[i].teshucailiao;
                    objArls[indArl++][i] = p_glstOrder[i].strJialeiShenpi;//新特药审批标识
                    // limit_chr receives an empty string for every row. Oracle stores an empty
                    // string as NULL, so the column is cleared.
                    objArls[indArl++][i] = "";
                    objArls[indArl++][i] = p_glstOrder[i].m_strPChargeID;
                    objArls[indArl++][i] = p_strHjalririaID;

                }
                // Same row selection as the base version's update by charge id and hjalriria id,
                // with the four flags and limit_chr also written.
                string sql_update = "update t_opr_bih_patientcharge set newdiscount_dec = ?, discountemp_chr = ?, discountdate = ?, discountflag = 1,chargebyitem = ?,shenpi = ?,teshucailiao = ?,jialeishenpi = ?,limit_chr = ? where pchargeid_chr = ? and hjalririaid_chr = ?";

                clsHRPTableService objTable = new clsHRPTableService();
                lngRes = objTable.m_lngSaveArrayWithParameters(sql_update, objArls, objDbTypes);

                #region 修改日结账本信息

                IDataParameter[] objParam = null;
                long lngAffectedRow = -1;
                //修改日结账本信息
                foreach (string dayId in dayAccountList.Keys)
                {
                    // Adds each account's sum to chgofhepay_dec; repeated calls with the same
                    // orders accumulate.
                    sql_update = @"update t_opr_bih_dayaccount set chgofhepay_dec = chgofhepay_dec + ? where dayaccountid_chr = ? and hjalririaid_chr = ?";
                    objTable.CreateDatabaseParameter(3, out objParam);
                    objParam[0].Value = dayAccountList[dayId];
                    objParam[1].Value = dayId;
                    objParam[2].Value = p_strHjalririaID;
                    lngRes = objTable.lngExecuteParameterSQL(sql_update, out lngAffectedRow, objParam);
                }

                #endregion

                objArls = null; objArls = null;
                sql_update = "";
                objTable.Dispose();
                objTable = null;
            }
            catch (Exception exp)
            {
                string msg = exp.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // The return value is the last statement's result, or -1 after an exception that was
            // logged and rolled back.
            return lngRes;

        }

        #endregion

        #region 分单接口


        /// <summary>
        /// 分单
        /// </summary>
        [AutoComplete()]
        public long m_lngSplitMedince(IPrincipal p_objPrincipal, List<clsBihPreOrderDic> p_lstAcctDicArr, List<clsBihPreOrderDic> p_lstSbDicArr, decimal p_dmlBalance, string p_strEmpID, int p_intType, List<string> p_lstInvcateArr, string p_strHjalririaID)
        {
            // lngAffRow is reused by every statement, so after the method ends it holds only the
            // count from the last one.
            long lngRes = 0; long lngAffRow = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().ToString(), "m_lngSplitMedince");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                // Removes only rows with status 1 and pstatus 0, the same literals the insert
                // below writes. A repeat split of the same register and categories replaces the
                // earlier pending rows instead of adding to them.
                string strSQLDel = @"delete from  t_opr_bih_bursarypatientcharge a 
                                       where a.registerid_chr = ?
                                         and a.hjalririaid_chr = ?
                                         and a.status_int = 1
                                         and a.pstatus_int = 0
                                         and a.invcateid_chr in ";
                // The category count sizes both the placeholder list and the parameter array, so
                // the two stay the same length.
                int lngCateNum = p_lstInvcateArr.Count;
                string strCate = "";
                // This builds one placeholder per invoice category; three categories give
                // "(?,?,?)". Their values fill parameters 2 onward, after the register id and
                // hjalriria id.
                for (int i = 0; i < lngCateNum - 1; i++)
                {
                    strCate += "?,";
                }
                strCate += "?";
                strSQLDel += "(" + strCate + ")";
                //若存在该病人未结算的费用的话，则先将费用全部删除
                clsHRPTableService objHRPTableservice = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableservice.CreateDatabaseParameter(2 + lngCateNum, out objParams);
                // The register id comes from the first account entry, so an empty account list
                // throws here, and the catch returns -1.
                objParams[0].Value = p_lstAcctDicArr[0].m_strRegisterId;
                objParams[1].Value = p_strHjalririaID;
                for (int i = 0; i < lngCateNum; i++)
                {
                    objParams[2 + i].Value = p_lstInvcateArr[i];
                }
                lngRes = objHRPTableservice.lngExecuteParameterSQL(strSQLDel, out lngAffRow, objParams);

                int lngAcctNum = p_lstAcctDicArr.Count;

                #region 保存到费用表
                clsBihPreOrderDic objDetail = null;

                // This second service instance only reads the database clock, so every inserted
                // row shares one create time from the database rather than the application server.
                clsHRPTableService objHRPService = new clsHRPTableService();
                DateTime dtmOper = objHRPService.m_mthGetDateCurrentTimeByDataBase();
                string strSQL = "";
                // Copies identifying and descriptive columns from the source patientcharge row and
                // takes every money and flag value from parameters. recorkid comes from a
                // sequence, and status 1 and pstatus 0 are fixed. Each execution inserts one row
                // per source row matching the charge id.
                strSQL = @"insert into t_opr_bih_bursarypatientcharge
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
                if (lngAcctNum > 0)
                {
                    // The types and arrays follow the placeholders of the insert in order: unit
                    // price, amount, discount, ismepay flag, creator, create date, total money,
                    // account money, split flag, charge id and hjalriria id. Reordering one side
                    // means reordering the other.
                    DbType[] objDbTypes = new DbType[11] { DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.String, DbType.DateTime, DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.String, DbType.String};
                    object[][] objArls = new object[11][] { 
                        new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum],new object[lngAcctNum], new object[lngAcctNum]
                    }; 
                    
                    for (int i = 0; i < lngAcctNum; i++)
                    {
                        objDetail = p_lstAcctDicArr[i];
                        objArls[0][i] = objDetail.m_dclPrice;
                        objArls[1][i] = objDetail.m_dclAmount;
                        objArls[2][i] = objDetail.m_intPreferential;
                         // Account-paid rows get ismepay 1 and split flag 0, which separates them
                         // from the self-paid and split rows written later.
                         objArls[3][i] = 1;
                        objArls[4][i] = p_strEmpID;
                        objArls[5][i] = dtmOper;
                        objArls[6][i] = objDetail.m_dclSumMoney;
                        // Treats m_intPreferential as a percentage kept by the account side. A sum
                        // of 200 with preferential 30 gives acctmoney 200 × 70 / 100 = 140.
                        objArls[7][i] = objDetail.m_dclSumMoney * (100 - objDetail.m_intPreferential) / 100;
                        objArls[8][i] = 0;
                        objArls[9][i] = objDetail.m_strPChargeID;
                         objArls[10][i] = p_strHjalririaID;
                    }
                    lngRes = objHRPTableservice.m_lngSaveArrayWithParametersWithAffected(strSQL, objArls, out lngAffRow, objDbTypes);
                }
                #endregion


                #region 账面分解
                // lngAcctNum is reused for the second list, which holds the items destined for
                // self-paid rows.
                lngAcctNum = p_lstSbDicArr.Count;

                #region  判断类型
                // When p_intType is 1, the first item whose preferential is not 100 is split into
                // two rows by p_dmlBalance. Items already at 100 are skipped and left for the
                // batch below.
                if (p_intType == 1)
                {
                    //对已经全部账面分的项目进行处理
                    int j = 0;
                    while (j < lngAcctNum)
                    {
                        objDetail = p_lstSbDicArr[j];
                        if (objDetail.m_intPreferential == 100)
                        {
                            j++; continue;
                        }
                        objDetail = p_lstSbDicArr[j];
                        // d_Count is the quantity the balance covers. A balance of 50 at price 15
                        // gives 3.33, and the amount left becomes 10 − 3.33 = 6.67 for an original
                        // amount of 10. A price of 0 throws, which the catch turns into -1.
                        decimal d_Count = Math.Round(p_dmlBalance / objDetail.m_dclPrice, 2);
                        decimal d_Count_1 = p_dmlBalance;
                        objDetail.m_dclAmount = objDetail.m_dclAmount - d_Count;
                        // The first split row carries the covered quantity and the balance as its
                        // total, with acctmoney reduced by the preferential percentage. It has
                        // ismepay 1 and split flag 1.
                        objHRPTableservice.CreateDatabaseParameter(11, out objParams);
                        objParams[0].Value = objDetail.m_dclPrice;
                        objParams[1].Value = d_Count;
                        objParams[2].Value = objDetail.m_intPreferential;
                        objParams[3].Value = 1;
                        objParams[4].Value = p_strEmpID;
                        objParams[5].Value = dtmOper;
                        objParams[6].Value = d_Count_1;
                        objParams[7].Value = d_Count_1 * (100 - objDetail.m_intPreferential) / 100;
                        objParams[8].Value = 1;
                        objParams[9].Value = objDetail.m_strPChargeID;
                        objParams[10].Value = p_strHjalririaID;
                        lngRes = objHRPTableservice.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);

                        // The second split row holds the remaining quantity at preferential 100,
                        // ismepay 0 and acctmoney 0, with a total of sum minus balance. A sum of
                        // 150 with balance 50 gives 100.
                        objHRPTableservice.CreateDatabaseParameter(11, out objParams);
                        objParams[0].Value = objDetail.m_dclPrice;
                        objParams[1].Value = objDetail.m_dclAmount;
                        objParams[2].Value = 100;
                        objParams[3].Value = 0;
                        objParams[4].Value = p_strEmpID;
                        objParams[5].Value = dtmOper;
                        objParams[6].Value = (objDetail.m_dclSumMoney - d_Count_1);
                        objParams[7].Value = 0;
                        objParams[8].Value = 1;
                        objParams[9].Value = objDetail.m_strPChargeID;
                        objParams[10].Value = p_strHjalririaID;
                        lngRes = objHRPTableservice.lngExecuteParameterSQL(strSQL, out lngAffRow, objParams);
                        // Removing the split item from the caller's list keeps the batch below
                        // from inserting it a third time. Because the list is passed by reference,
                        // the caller also sees the shorter list.
                        p_lstSbDicArr.RemoveAt(j);
                        // Setting j to the original count ends the loop, so at most one item is
                        // split per call.
                        j = lngAcctNum;
                    }
                }
                #endregion
                // Recounted because the split item may have been removed; the arrays below must
                // match the list's current length.
                lngAcctNum = p_lstSbDicArr.Count;

                if (lngAcctNum > 0)
                {
                    // Same eleven-column layout as the account batch, but with preferential 100,
                    // ismepay 0, acctmoney 0 and split flag 0. Each remaining item is recorded as
                    // wholly self-paid at its full sum.
                    DbType[] objDbTypes = new DbType[11] { DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.Decimal, DbType.String, DbType.DateTime, DbType.Decimal, DbType.Decimal, DbType.Decimal,DbType.String,DbType.String};
                    object[][] objArls = new object[11][] { 
                        new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum], new object[lngAcctNum],new object[lngAcctNum], new object[lngAcctNum]
                    };
                  
                    for (int i = 0; i < lngAcctNum; i++)
                    {
                        objDetail = p_lstSbDicArr[i];
                        objArls[0][i] = objDetail.m_dclPrice;
                        objArls[1][i] = objDetail.m_dclAmount;
                        objArls[2][i] = 100;
                        objArls[3][i] = 0;
                        objArls[4][i] = p_strEmpID;
                        objArls[5][i] = dtmOper;
                        objArls[6][i] = objDetail.m_dclSumMoney;
                        objArls[7][i] = 0;
                        objArls[8][i] = 0;
                        objArls[9][i] = objDetail.m_strPChargeID;
                         objArls[10][i] = p_strHjalririaID;
                    }
                    lngRes = objHRPTableservice.m_lngSaveArrayWithParametersWithAffected(strSQL, objArls, out lngAffRow, objDbTypes);
                }
                #endregion
                // Only the service used for the statements is disposed; the instance used for the
                // clock read is not.
                objHRPTableservice.Dispose();
                objHRPTableservice = null;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(e);
                // Rollback covers the initial delete too, so a failure part way leaves the
                // previous pending rows in place.
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            return lngRes;
        }
        #endregion
    }
}
