/*
 * Performs inpatient data operations inside a COM+ component that requires a transaction and is
 * object-pooled. The operations are: storing a list column name by position, recording transfer
 * rows, issuing return-medicine bill numbers from a database sequence, replacing an employee's
 * invoice number range, reversing a settlement, maintaining control must-fill settings and loading
 * order colour settings. Each public method first calls m_lngCheckCallPrivilege, then creates a
 * clsHRPTableService, binds IDataParameter values strictly in the order of the '?' markers and
 * runs parameterised SQL. Every SQL text here carries a hjalriria id, either as a filter or as a
 * stored column. Results are long codes, negative on failure, and data comes back through out
 * parameters. m_lngRefundment runs many statements on one service instance and calls
 * m_lngSaveTransferDetail through fresh instances of this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院病人基本信息组件
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsBIHCommonInfo_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsBIHCommonInfo_Svc()
        {
        }
        #region 公共方法

        #region { 0EBA38BD-77E6-4766-94B2-CDFC94BCA62B }
        /// <summary>
        /// 保存列显示顺序到服务器
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="i"></param>
        /// <param name="strListName"></param>
        /// <param name="strOrderType"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveList(IPrincipal p_objPrincipal, int i, string strListName, string strOrderType, string p_strHjalririaID)
        {
            // 1. 修改对应列的显示顺序
            string strSQL = @"update t_opr_bih_listsetting set orderlistname_vchr=? where listno_int=? and orderuitype=? and hjalririaid_chr = ?";
            // Writes strListName into orderlistname_vchr of the row at list position i + 1 for the
            // given order UI type and hjalriria id. lngRes ends up holding the update's own return
            // code, which goes back to the caller unchanged.
            long lngRes = -1;
            long lngRowsAffected = 0;

            // The privilege check comes before any database work, and any negative result makes
            // the method return -1 without touching the table. Every method in this class runs
            // this check before its database statements.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngSaveList");
            if (lngRes < 0)
            {
                return -1;
            }
            // This method has no try/catch, so a database exception leaves the method, and with
            // AutoComplete COM+ treats that as a vote to abort the transaction.
            IDataParameter[] objHRPParams = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            // Creates four positional parameters, bound in the order the '?' markers appear: new
            // column name, list number, order UI type and hjalriria id.
            objHRPServ.CreateDatabaseParameter(4, out objHRPParams);

            objHRPParams[0].Value = strListName;  // 列名
            // The caller's index is zero-based while listno_int starts at 1. So i = 0 updates list
            // number 1 and i = 4 updates list number 5.
            objHRPParams[1].Value = i + 1; //列序号
            objHRPParams[2].Value = strOrderType;
            objHRPParams[3].Value = p_strHjalririaID;
            // Only an existing row is changed; no row is inserted when nothing matches. The row
            // count lands in lngRowsAffected, which is not passed back, so the caller sees only
            // the execute call's return code.
            lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objHRPParams);

            objHRPServ.Dispose();
            objHRPServ = null;
            return lngRes;
        }

        #endregion

        #region { B0CFC0BD-1E25-4bd1-9E78-6A85298DB68E }
        /// <summary>
        /// 保存转科转床明细
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTransferDetail(IPrincipal p_objPrincipal, string p_strRegisterID, int p_intType, string p_strOperator,
            string p_strSourceDeptID, string p_strSourceAreaID, string p_strSourceBedID, string p_strTargetDeptID, string p_strTargeAreaID,
            string p_strTargeBedID, DateTime p_dtmAssignDate, string p_strDes, string p_strHjalririaID)
        {
            // Inserts one transfer row for a register. A null or empty register id returns -1 at
            // once, before the privilege check, so no row is ever written without a register id.
            long lngRes = -1;
            if (string.IsNullOrEmpty(p_strRegisterID))
            {
                return lngRes;
            }
            // Same privilege guard as the other methods. It runs only after the register id has
            // passed the emptiness test above.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngSaveTransferDetail");
            if (lngRes < 0)
            {
                return -1;
            }
            // The transfer id is the next value of seq_opr_bih_transfer, left-padded with zeros to
            // 12 characters, so 4521 becomes 000000004521. Oracle's lpad would cut a longer value
            // to 12 characters. The fixed width makes string order of ids match numeric order,
            // which the max(transferid_vchr) lookups in m_lngRefundment depend on to find the
            // latest row. The operate date comes from the database clock (sysdate), not from the
            // caller.
            string strSql = @"insert into t_opr_bih_transferdetail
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
                                        values
                                          (lpad(seq_opr_bih_transfer.nextval, 12, 0),
                                           ?,
                                           ?,
                                           ?,
                                           sysdate,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?)";

            // Exceptions inside this block are logged and swallowed. If the insert itself throws,
            // the method returns the value lngRes last held, which is the non-negative privilege
            // result.
            try
            {
                IDataParameter[] objHRPParams = null;
                clsHRPTableService objHRPServ = new clsHRPTableService();
                // Twelve parameters, one for each '?' in the values list. The transfer id and the
                // operate date are produced in the SQL itself, so they take no parameter.
                objHRPServ.CreateDatabaseParameter(12, out objHRPParams);
                objHRPParams[0].Value = p_strRegisterID;
                // p_intType is stored in type_int exactly as given. m_lngRefundment passes the
                // codes -12, -13, -15 and -7 through this parameter.
                objHRPParams[1].Value = p_intType;
                objHRPParams[2].Value = p_strOperator;

                objHRPParams[3].Value = p_strSourceDeptID;
                objHRPParams[4].Value = p_strSourceAreaID;
                objHRPParams[5].Value = p_strSourceBedID;
                // Source and target locations are stored independently. Callers that record no
                // movement, such as m_lngRefundment, pass the same department, area and bed for
                // both.
                objHRPParams[6].Value = p_strTargetDeptID;
                objHRPParams[7].Value = p_strTargeAreaID;
                objHRPParams[8].Value = p_strTargeBedID;
                // The parameter type is set explicitly so the column is bound as a date even when
                // the value is DBNull. DateTime.MinValue means no assign date and is stored as a
                // null column.
                objHRPParams[9].DbType = DbType.DateTime;
                if (p_dtmAssignDate != DateTime.MinValue)
                    objHRPParams[9].Value = p_dtmAssignDate;
                else
                    objHRPParams[9].Value = DBNull.Value;
                objHRPParams[10].Value = p_strDes;
                objHRPParams[11].Value = p_strHjalririaID;
                long lngRowsAffected = -1;
                // lngRowsAffected is discarded, and the execute call's return code becomes the
                // method's result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngRowsAffected, objHRPParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The error is written to the log and not rethrown, so the caller learns of it
                // only through the return code.
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, false);
            }
            return lngRes;
        }
        #endregion

        #region { 8E6E7AEE-1E97-45fd-AB87-F7AAA13DF7EB }
        /// <summary>
        /// 获取退药单据号
        /// </summary>
        /// <param name="p_objPrincipal">登陆域</param>
        /// <param name="p_strKeys">查询键值</param>
        /// <param name="p_gdicResult">最终结果集(key-Value)</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>服务端返回码,大于0成功失败返回小于0</returns>
        [AutoComplete]
        public long m_lngGetReturnMedBillNO(IPrincipal p_objPrincipal, string[] p_strKeys,
            out Dictionary<string, string> p_gdicResult, string p_strHjalririaID)
        {
            // Issues one return-medicine bill number per key. It draws as many values from
            // seq_returnmedbillno as there are keys, pads each to 14 digits and pairs key i with
            // value i.
            long lngRes = -1;
            p_gdicResult = null;
            long[] lngSequences = null;
            // p_strKeys must not be null. Its Length is read here, before the privilege check and
            // outside the try block, so a null array throws straight to the caller.
            int intCount = p_strKeys.Length;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetReturnMedBillNO");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                //1. 从数据库中获取退药单据号序列
                clsHRPTableService objTabSvc = new clsHRPTableService();
                // Requests intCount values in one call. The order of the values in lngSequences is
                // what pairs each value with the key at the same index.
                lngRes = objTabSvc.m_lngGetSequences("seq_returnmedbillno", intCount, out lngSequences);
                // Anything other than exactly one value per key is treated as failure: SetAbort
                // votes the transaction down, p_gdicResult stays null and lngRes is returned as
                // is. That value can still be positive when only the count is wrong. An empty key
                // array always ends up here, because zero requested values means a null or
                // zero-length array.
                if (lngRes <= 0 || lngSequences == null || lngSequences.Length <= 0 || lngSequences.Length != intCount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                objTabSvc.Dispose();
                objTabSvc = null;
                //2. 退药单据号为序列值左补零至14位
                p_gdicResult = new Dictionary<string, string>(p_strKeys.Length);
                //2.3 数据正确付值
                for (int i = 0; i < intCount; i++)
                {
                    // The first occurrence of a key wins, and keys are compared with the default
                    // case-sensitive string comparer. With keys A, B, A, three values are drawn,
                    // say 101, 102 and 103. A gets 00000000000101, B gets 00000000000102, and 103
                    // is consumed but not returned. A null key makes ContainsKey throw; the catch
                    // logs it while p_gdicResult keeps the entries added so far.
                    if (!p_gdicResult.ContainsKey(p_strKeys[i]))
                        p_gdicResult.Add(p_strKeys[i], lngSequences[i].ToString().PadLeft(14, '0'));
                }
            }
            catch (Exception objEx)
            {
                // Errors are only logged, and lngRes keeps its last value, normally the positive
                // result of the sequence call. Callers therefore need to check p_gdicResult as
                // well as the return code.
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, false);
            }
            return lngRes;
        }
        #endregion

        #region { 9C05C0FB-3F63-4f2c-B347-773B41BDF93A }
        /// <summary>
        /// 发票号范围设置
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strStart"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="p_strtype"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSaveInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strStart, string p_strEnd, string p_strtype, string p_strHjalririaID)
        {
            // Replaces the invoice number range of one employee for one type by deleting and then
            // inserting. While ranges are written only here, each employee, type and hjalriria has
            // at most one row.
            long lngRes = 0;
            // Holds the row count of both the delete and the insert. It is never read or returned.
            long lngAffectedRow = 0;
            string strDelSql = @"delete from t_opr_bih_chargeempinvonoscope a
                                 where a.empid_chr = ?
                                   and a.type_int = ?
                                   and a.hjalririaid_chr=? ";

            // Privilege guard; a negative result returns -1 before the delete runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngSaveInvonoScope");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Three parameters for the delete: employee id, type and hjalriria id. The type is
                // bound as the string the caller passed, with no numeric conversion.
                objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = p_strEmpID;
                objHRPParams[1].Value = p_strtype; //0/1(门诊/住院)
                objHRPParams[2].Value = p_strHjalririaID; //HjalririaID
                // The delete's return code is not checked and is overwritten by the insert's. The
                // insert therefore runs whether or not a row was deleted, and an employee with no
                // existing range simply gets a new row.
                lngRes = objHRPServ.lngExecuteParameterSQL(strDelSql, out lngAffectedRow, objHRPParams);

                // Start and end are stored as the given strings in minno_vchr and maxno_vchr. No
                // comparison between the two bounds is made here.
                strDelSql = @"insert into t_opr_bih_chargeempinvonoscope
                               (empid_chr, minno_vchr, maxno_vchr, Type_Int,hjalririaid_chr)
                               values
                                 (?, ?, ?, ?, ?)";
                // A fresh five-parameter array replaces the delete's three. The order must match
                // the column list: employee, minimum, maximum, type and hjalriria id.
                objHRPServ.CreateDatabaseParameter(5, out objHRPParams);
                objHRPParams[0].Value = p_strEmpID;
                objHRPParams[1].Value = p_strStart;
                objHRPParams[2].Value = p_strEnd;
                objHRPParams[3].Value = p_strtype; //0/1(门诊/住院)
                objHRPParams[4].Value = p_strHjalririaID; //HjalririaID
                lngRes = objHRPServ.lngExecuteParameterSQL(strDelSql, out lngAffectedRow, objHRPParams);

                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Failures are logged without rethrow. lngRes then reports the last step that
                // completed: the insert, the delete or the privilege check.
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region { 1E72B71C-B53D-4fb0-8A59-12DA17AB7008 }
        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ChargeNo"></param>
        /// <param name="Invono"></param>
        /// <param name="EmpID"></param>
        /// <param name="ChargeType"></param>
        /// 0.专科结算 1.手术结算 2.生育结算 3.医保结帐 4.中途结算 5.强制出院 6.入院登记
        /// <param name="PayMode"></param>
        /// 1:现金 2:支票 3:信用卡 4:公费 5:转账
        /// <param name="p_intType"></param>
        /// 类型（0保存 1确认）
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRefundment(IPrincipal p_objPrincipal, string ChargeNo, string Invono, string EmpID, int ChargeType,
            int PayMode, int p_intType, string p_strHjalririaID)
        {
            // Reverses settlement ChargeNo. It writes a new charge under a fresh number whose
            // money rows are negated copies of the refunded charge's rows. It then unwinds related
            // state: invoice status, payment rows, day-account totals, patient-charge status,
            // prepayment links and, depending on ChargeType, register, leave, subsidy, railway and
            // insurance records. The refunded charge's rows are copied, not deleted, and every
            // later step finds its data through ChargeNo, so the steps must keep this order on a
            // single service instance.
            long lngRes = 0;
            long lngAffectedRow = 0;
            string strSql = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngRefundment");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // One database timestamp is read up front and reused as the operate, receive,
                // confirm and deactivate time for the rows written below, so they all share that
                // value. The virtual prepayment insert near the end uses sysdate instead.
                DateTime dtmRepDate = objHRPServ.m_mthGetDateCurrentTimeByDataBase();

                // The new charge number is the database time as 20 digits: four for the year, two
                // each for month, day, hour, minute and second, then six fractional digits. Two
                // refunds get different numbers only when their database times differ.
                string strChargeNO = dtmRepDate.ToString("yyyyMMddHHmmssffffff");

                #region 收费主表
                //住院结算的处理
                if (ChargeType == 3 || ChargeType == 6)
                {
                    // The header is built by insert-select from the refunded charge. If ChargeNo
                    // does not exist for this hjalriria, no header is written and the later steps
                    // still run. Total, sbsum, acctsum and discar_mny are negated, and type_int 2
                    // and status_int 1 are fixed in both branches.
                    strSql = @"insert into t_opr_bih_charge
                                        (chargeno_chr,
                                        registerid_chr,
                                        paytypeid_chr,
                                        patienttype_chr,
                                        totalsum_mny,
                                        sbsum_mny,
                                        acctsum_mny,
                                        operemp_chr,
                                        operdate_dat,
                                        recflag_int,
                                        recemp_chr,
                                        recdate_dat,
                                        class_int,
                                        type_int,
                                        status_int,
                                        billno_int,
                                        areaid_chr,
                                        discar_mny,
                                        arrearagetype_int,
                                        hjalririaid_chr)
                                        select ?,
                                                registerid_chr,
                                                paytypeid_chr,
                                                patienttype_chr,
                                                -totalsum_mny,
                                                -sbsum_mny,
                                                -acctsum_mny,
                                                ?,
                                                ?,
                                                1,
                                                ?,
                                                ?,
                                                class_int,
                                                2,
                                                1,
                                                billno_int,
                                                areaid_chr,
                                                -discar_mny,
                                                arrearagetype_int,
                                                hjalririaid_chr
                                        from t_opr_bih_charge
                                        where chargeno_chr = ?
                                            and hjalririaid_chr = ?";

                    // Seven parameters in placeholder order: new charge number, operator, operate
                    // date, receiver, receive date, original charge number, hjalriria. For
                    // ChargeType 3 and 6 the reversing header gets recflag_int 1, with the
                    // receiver filled in by the same operator and time.
                    objHRPServ.CreateDatabaseParameter(7, out objHRPParams);
                    objHRPParams[0].Value = strChargeNO;
                    objHRPParams[1].Value = EmpID;
                    objHRPParams[2].Value = dtmRepDate;
                    objHRPParams[3].Value = EmpID;
                    objHRPParams[4].Value = dtmRepDate;
                    objHRPParams[5].Value = ChargeNo;
                    objHRPParams[6].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                }
                else
                {
                    // Same copy as above, except that recflag_int is 0 and the receiver and
                    // receive date are null. That leaves five parameters: new charge number,
                    // operator, operate date, refunded charge number and hjalriria id.
                    strSql = @"insert into t_opr_bih_charge
                                          (chargeno_chr,
                                           registerid_chr,
                                           paytypeid_chr,
                                           patienttype_chr,
                                           totalsum_mny,
                                           sbsum_mny,
                                           acctsum_mny,
                                           operemp_chr,
                                           operdate_dat,
                                           recflag_int,
                                           recemp_chr,
                                           recdate_dat,
                                           class_int,
                                           type_int,
                                           status_int,
                                           billno_int,
                                           areaid_chr,
                                           discar_mny,
                                           arrearagetype_int,
                                           hjalririaid_chr)
                                          select ?,
                                                 registerid_chr,
                                                 paytypeid_chr,
                                                 patienttype_chr,
                                                 -totalsum_mny,
                                                 -sbsum_mny,
                                                 -acctsum_mny,
                                                 ?,
                                                 ?,
                                                 0,
                                                 null,
                                                 null,
                                                 class_int,
                                                 2,
                                                 1,
                                                 billno_int,
                                                 areaid_chr,
                                                 -discar_mny,
                                                 arrearagetype_int,
                                                 hjalririaid_chr
                                            from t_opr_bih_charge
                                           where chargeno_chr = ?
                                             and hjalririaid_chr = ? ";


                    // The five values follow the markers: the new number for the select list, the
                    // employee and shared time for operator and date, then ChargeNo and hjalriria
                    // for the where clause.
                    objHRPServ.CreateDatabaseParameter(5, out objHRPParams);
                    objHRPParams[0].Value = strChargeNO;
                    objHRPParams[1].Value = EmpID;
                    objHRPParams[2].Value = dtmRepDate;
                    objHRPParams[3].Value = ChargeNo;
                    objHRPParams[4].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                }
                #endregion

                #region 收费分类表
                //收费分类表
                strSql = @"insert into t_opr_bih_chargecat
                                      (chargeno_chr,
                                       deptid_chr,
                                       itemcatid_chr,
                                       totalsum_mny,
                                       acctsum_mny,
                                       hjalririaid_chr)
                                      select ?,
                                             deptid_chr,
                                             itemcatid_chr,
                                             -totalsum_mny,
                                             -acctsum_mny,
                                             hjalririaid_chr
                                        from t_opr_bih_chargecat
                                       where chargeno_chr = ?
                                         and hjalririaid_chr = ? ";


                // Each category row of ChargeNo is copied under the new number with both sums
                // negated. For example, a row with total 120.00 and account sum 80.00 becomes
                // -120.00 and -80.00, so the pair sums to zero per department and category.
                objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = strChargeNO;
                objHRPParams[1].Value = ChargeNo;
                objHRPParams[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                #endregion

                #region 写收费票据表
                //写收费票据表
                strSql = @"insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?, ?)";
                // Three parameters: new charge number, invoice number and hjalriria id.
                objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = strChargeNO;
                objHRPParams[1].Value = Invono;
                objHRPParams[2].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                #endregion

                #region 修改收费票据使用状态
                //修改收费票据使用状态
                //查询退款类型，如药计费退款，则将使用状态改成取消
                if (p_intType == 0)
                {
                    // p_intType 0 sets the invoice row's status_int to 2, and any other value sets
                    // it to 0. In both cases the refunding employee and the shared timestamp are
                    // written as confirmer and confirm date.
                    strSql = @"update t_opr_bih_invoice2
                               set status_int = 2, confirmemp_chr = ?, confirmdate_dat = ?
                             where invoiceno_vchr = ?
                               and hjalririaid_chr = ? ";
                }
                else
                {
                    strSql = @"update t_opr_bih_invoice2
                               set status_int = 0, confirmemp_chr = ?, confirmdate_dat = ?
                             where invoiceno_vchr = ?
                               and hjalririaid_chr = ? ";
                }

                // Both statements have the same four markers, so one binding serves either:
                // employee, time, invoice number and hjalriria id.
                objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = EmpID;
                objHRPParams[1].Value = dtmRepDate;
                objHRPParams[2].Value = Invono;
                objHRPParams[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                #endregion

                #region 结算付款方式信息（付款为正，退款为负）
                // This block is skipped only when p_intType is 0 and PayMode is 5. That case is
                // handled in the payment cancellation region at the end, which negates paysum and
                // refusum separately instead of netting them.
                if (!(p_intType == 0 && PayMode == 5))
                {
                    // A positive PayMode folds all payment rows of ChargeNo into one row of that
                    // pay type with no card data. For example, rows of 500 paid with 0 refunded
                    // and 200 paid with 50 refunded net to 650, giving one row with paysum -650
                    // and refusum 0. The group by returns no row when ChargeNo has no payments, so
                    // nothing is inserted.
                    if (PayMode > 0)
                    {
                        strSql = @"insert into t_opr_bih_payment
                                      (chargeno_vchr,
                                       paytype_int,
                                       paycardtype_int,
                                       paycardno_vchr,
                                       paysum_mny,
                                       refusum_mny,
                                       hjalririaid_chr)
                                      select ?,
                                             ?,
                                             null,
                                             null,
                                             sum(- (paysum_mny - refusum_mny)) as paysum_mny,
                                             0 as refusum_mny,
                                             hjalririaid_chr
                                        from t_opr_bih_payment
                                       where chargeno_vchr = ?
                                         and hjalririaid_chr = ?
                                       group by chargeno_vchr, hjalririaid_chr ";

                        // The parameters are the new charge number, PayMode as paytype_int, then
                        // ChargeNo and hjalriria id for the source rows.
                        objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                        objHRPParams[0].Value = strChargeNO;
                        objHRPParams[1].Value = PayMode;
                        objHRPParams[2].Value = ChargeNo;
                        objHRPParams[3].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                    }
                    else
                    {
                        // PayMode 0 or below keeps each payment row's pay type and card data and
                        // writes one negated net row per source row. A row of 300 paid and 20
                        // refunded becomes paysum -280 with refusum 0.
                        strSql = @"insert into t_opr_bih_payment
                                      (chargeno_vchr,
                                       paytype_int,
                                       paycardtype_int,
                                       paycardno_vchr,
                                       paysum_mny,
                                       refusum_mny,
                                       hjalririaid_chr)
                                      select ?,
                                             paytype_int,
                                             paycardtype_int,
                                             paycardno_vchr,
                                             - (paysum_mny - refusum_mny),
                                             0,
                                             hjalririaid_chr
                                        from t_opr_bih_payment
                                       where chargeno_vchr = ?
                                         and hjalririaid_chr = ? ";

                        objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                        objHRPParams[0].Value = strChargeNO;
                        objHRPParams[1].Value = ChargeNo;
                        objHRPParams[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                    }
                }
                #endregion

                #region 结算明细项目信息
                //结算明细项目信息
                strSql = @"insert into t_opr_bih_chargeitementry
                                  (sid_int,
                                   chargeno_chr,
                                   operdate_dat,
                                   pchargeid_chr,
                                   registerid_chr,
                                   createarea_chr,
                                   clacarea_chr,
                                   curareaid_chr,
                                   curbedid_chr,
                                   doctorid_chr,
                                   doctorgroupid_chr,
                                   calccateid_chr,
                                   invcateid_chr,
                                   chargeitemid_chr,
                                   chargeitemname_chr,
                                   unit_vchr,
                                   spec_vchr,
                                   unitprice_dec,
                                   amount_dec,
                                   totalmoney_dec,
                                   discount_dec,
                                   newdiscount_dec,
                                   acctmoney_dec,
                                   chargedoctorid_chr,
                                   chargedoctorgroupid_chr,
                                   hjalririaid_chr)
                                  select seq_chargeitementry.NEXTVAL,
                                         ?,
                                         ?,
                                         pchargeid_chr,
                                         registerid_chr,
                                         createarea_chr,
                                         clacarea_chr,
                                         curareaid_chr,
                                         curbedid_chr,
                                         doctorid_chr,
                                         doctorgroupid_chr,
                                         calccateid_chr,
                                         invcateid_chr,
                                         chargeitemid_chr,
                                         chargeitemname_chr,
                                         unit_vchr,
                                         spec_vchr,
                                         unitprice_dec,
                                         -amount_dec,
                                         -totalmoney_dec,
                                         discount_dec,
                                         newdiscount_dec,
                                         -acctmoney_dec,
                                         chargedoctorid_chr,
                                         chargedoctorgroupid_chr,
                                         hjalririaid_chr
                                    from t_opr_bih_chargeitementry
                                   where chargeno_chr = ?
                                     and hjalririaid_chr = ? ";

                // Every item line of ChargeNo is copied with a new sid from seq_chargeitementry,
                // the new charge number and the shared timestamp. Amount, total money and account
                // money are negated, while unit price and both discount columns are kept. A line
                // of 3 units at 10.00 totalling 30.00 becomes -3 units at 10.00 totalling -30.00.
                objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                objHRPParams[0].Value = strChargeNO;
                objHRPParams[1].Value = dtmRepDate;
                objHRPParams[2].Value = ChargeNo;
                objHRPParams[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                //4. 修改病人收费状态
                //4.1 取消生成的单据，恢复收费状态
                bool blnCleared = false;
                // blnCleared records that the prepayment rows of ChargeNo were released, either by
                // the operator-matched reset below or by the ChargeType 3 branch. The transfer
                // cancellation at the end reads it to decide whether to write a virtual
                // prepayment.
                bool blnNoPrepay;
                string strOperemp_chr;
                DataTable objDataTable;
                // ChargeType 4 and 5 set status_int to 0 on every patient charge settled under
                // ChargeNo and detach them. All other types instead adjust the day accounts and
                // set pstatus_int to 1, leaving status_int as it is.
                if (ChargeType == 4 || ChargeType == 5)
                {
                    //中途结算和强制出院退款时，需要恢复所有状态
                    strSql = @"update t_opr_bih_patientcharge
                               set status_int = 0, chearaccount_dat = null, paymoneyid_chr = null
                             where paymoneyid_chr = ?
                               and hjalririaid_chr = ? ";
                    // Two parameters, ChargeNo and hjalriria id. After this, no patient charge
                    // points at ChargeNo through paymoneyid_chr.
                    objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                }
                else
                {
                    //修改日帐相关信息的状态，减去本次退款的数据
                    strSql = @"update t_opr_bih_dayaccount ta
                                   set (ta.clearchg_dec,
                                        ta.clearchgofme_dec,
                                        ta.clearchgofhe_dec,
                                        ta.chearmp_dat,
                                        ta.clearhp_dat) =
                                       (select ta.clearchg_dec - tb.totalmny,
                                               ta.clearchgofme_dec - tb.sbmny,
                                               ta.clearchgofhe_dec - (tb.totalmny - tb.sbmny),
                                               null,
                                               null
                                          from (select a.dayaccountid_chr,
                                                       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmny,
                                                       sum(round(a.unitprice_dec * a.amount_dec *
                                                                 a.discount_dec / 100,
                                                                 2)) as sbmny
                                                  from t_opr_bih_patientcharge a
                                                 where a.status_int = 1
                                                   and a.paymoneyid_chr = ?
                                                   and a.hjalririaid_chr = ?
                                                 group by a.dayaccountid_chr) tb
                                         where ta.dayaccountid_chr = tb.dayaccountid_chr)
                                 where exists (select 1
                                          from (select distinct a.dayaccountid_chr
                                                  from t_opr_bih_patientcharge a
                                                 where a.status_int = 1
                                                   and a.paymoneyid_chr = ?
                                                   and a.hjalririaid_chr = ?) tb
                                         where ta.dayaccountid_chr = tb.dayaccountid_chr) ";


                    // For each day account, totalmny sums price times amount and sbmny sums price
                    // times amount times discount/100, with each line rounded to 2 places. The
                    // account's three cleared totals drop by totalmny, sbmny and their difference,
                    // and its two clear dates become null. For one line at 12.50 x 2 with discount
                    // 80, totalmny is 25.00 and sbmny is 20.00, so the reductions are 25.00, 20.00
                    // and 5.00. Only lines with status_int 1 are counted.
                    objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = ChargeNo;
                    objHRPParams[3].Value = p_strHjalririaID;
                    // The four parameters fill the set subquery and then the exists subquery, each
                    // with ChargeNo and hjalriria id. The exists filter limits the update to
                    // accounts that have matching lines. Without it, Oracle's correlated set would
                    // find no row for the other accounts and set their five columns to null.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //恢复病人计费状态
                    strSql = @"update t_opr_bih_patientcharge
                               set pstatus_int = 1,
                                   chearaccount_dat = null,
                                   paymoneyid_chr = null                                 
                             where paymoneyid_chr = ?
                                and hjalririaid_chr=?";
                    // This update must come after the day-account update. It clears
                    // paymoneyid_chr, and the day-account subqueries find their lines only through
                    // paymoneyid_chr = ChargeNo, so in the reverse order they would match nothing.
                    objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    // Defaults before the prepayment probe: no prepayment link and no operator.
                    blnNoPrepay = true;
                    strOperemp_chr = "";
                    //分析是否为取消预交金
                    //1. 取消结算不是转账的,
                    //2. 该张收费单据不是预交金转存收费单据；
                    objHRPParams = null;
                    // Checks whether prepayment rows point at ChargeNo and who operated that
                    // charge. The join also requires the charge header of ChargeNo to have
                    // recflag_int 0, so a header with recflag_int 1 never qualifies.
                    strSql = @"select a.chargeno_chr ,b.operemp_chr
                              from t_opr_bih_prepay a, t_opr_bih_charge b
                             where a.chargeno_chr = b.chargeno_chr
                               and b.recflag_int = 0
                               and b.chargeno_chr = ?
                               and a.hjalririaid_chr=?
                               and b.hjalririaid_chr=?";
                    objDataTable = new DataTable();
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    // The conditions on the next line short-circuit, so a failed query or an empty
                    // table leaves blnNoPrepay true without reading Rows[0].
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out objDataTable, objHRPParams);
                    //补充判断预交金转账为当前操作员
                    if ((lngRes > 0) && (objDataTable.Rows.Count > 0) && (objDataTable.Rows[0][0].ToString().Trim() != ""))
                    {
                        // Only the first row's operator is kept, even when several prepayment rows
                        // match.
                        blnNoPrepay = false;
                        strOperemp_chr = objDataTable.Rows[0]["operemp_chr"].ToString();
                    }
                    // Prepayments are released only when the refunding employee is the same one
                    // who operated ChargeNo, compared as exact case-sensitive strings. Otherwise
                    // blnCleared stays false, and a transfer refund (p_intType 0, PayMode 5)
                    // writes a virtual prepayment at the end instead.
                    if ((blnNoPrepay == false) && (strOperemp_chr == EmpID))
                    {
                        // Sets isclear_int back to 0 and nulls both charge links, detaching these
                        // prepayment rows from ChargeNo.
                        strSql = @"update t_opr_bih_prepay set isclear_int = 0, chargeno_chr = null, origchargeno_chr = null where chargeno_chr = ? and hjalririaid_chr=?";
                        objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                        objHRPParams[0].Value = ChargeNo;
                        objHRPParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                        blnCleared = true;
                    }
                }
                #endregion

                #region 5. 离开病区，操作员为HIS系统但状态不为结算回到病区，需进行加跟床费操作
                //5.1 判断收费类型为出院结算的才进行如下操作
                if (ChargeType == 1)
                {
                    //5.2 根据收费号取到登记号
                    strSql = @"select a.registerid_chr, a.deptid_chr, a.areaid_chr, a.bedid_chr, a.feestatus_int
  from t_opr_bih_register a
 where a.registerid_chr = (select b.registerid_chr
                             from t_opr_bih_charge b
                            where b.chargeno_chr = ?
                            and b.hjalririaid_chr=?)
and a.hjalririaid_chr=?";
                    // ChargeType 1 finds the register through the registerid_chr of the ChargeNo
                    // header. It reaches this point after the patient-charge and day-account steps
                    // above. The three parameters are ChargeNo and hjalriria id for the inner
                    // lookup, then hjalriria id for the register.
                    objHRPParams = null;
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    DataTable dtRegisterInfo = new DataTable();
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtRegisterInfo, objHRPParams);

                    // Nothing in this block runs when ChargeNo leads to no register row.
                    if (dtRegisterInfo.Rows.Count > 0)
                    {
                        string strRegisterID = dtRegisterInfo.Rows[0]["registerid_chr"].ToString();
                        string strDeptID = string.Empty;
                        string strAreaID = string.Empty;
                        string strBedID = string.Empty;
                        // Null location columns become empty strings before being passed as both
                        // source and target of the transfer record.
                        if (dtRegisterInfo.Rows[0]["deptid_chr"] != DBNull.Value)
                            strDeptID = dtRegisterInfo.Rows[0]["deptid_chr"].ToString();
                        if (dtRegisterInfo.Rows[0]["areaid_chr"] != DBNull.Value)
                            strAreaID = dtRegisterInfo.Rows[0]["areaid_chr"].ToString();
                        if (dtRegisterInfo.Rows[0]["bedid_chr"] != DBNull.Value)
                            strBedID = dtRegisterInfo.Rows[0]["bedid_chr"].ToString();

                        // A second instance of this component writes the transfer record, so the
                        // call goes through m_lngSaveTransferDetail's own privilege check and
                        // error handling. Its result only overwrites lngRes. The record has type
                        // -12, the same location as source and target, and a null assign date,
                        // because DateTime.MinValue is stored as null.
                        clsBIHCommonInfo_Svc objBIHSvc = new clsBIHCommonInfo_Svc();
                        lngRes = objBIHSvc.m_lngSaveTransferDetail(p_objPrincipal, strRegisterID, -12, EmpID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, strBedID, DateTime.MinValue, string.Empty, p_strHjalririaID);

                        // Only a register whose feestatus_int reads "3" is moved back: register
                        // pstatus_int 2 and feestatus_int 1, leave rows pstatus_int 0 and patient
                        // charges inhosflag_int 1. A null column gives an empty string and does
                        // not match.
                        if (dtRegisterInfo.Rows[0]["feestatus_int"].ToString() == "3")
                        {
                            //修改登记表
                            strSql = @"update t_opr_bih_register a
                               set a.pstatus_int = 2,
                                   a.feestatus_int = 1 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                      and b.hjalririaid_chr=?)
                                and a.hjalririaid_chr=?";
                            // Each of the three updates below finds its rows through the register
                            // id of ChargeNo and binds ChargeNo, hjalriria id and hjalriria id in
                            // that order.
                            objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = ChargeNo;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                            //修改请假表
                            strSql = @"update t_opr_bih_leave a
                               set a.pstatus_int = 0 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                      and b.hjalririaid_chr=?)
                                and a.hjalririaid_chr=?";
                            objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = ChargeNo;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                            //修改病人计费信息：在院标志为0.更新为1。
                            strSql = @"update t_opr_bih_patientcharge a
                                   set a.inhosflag_int = 1
                                 where a.registerid_chr = (select b.registerid_chr
                                                             from t_opr_bih_charge b
                                                            where b.chargeno_chr = ?
                                                                and b.hjalririaid_chr=?)
                                    and a.hjalririaid_chr=?";
                            objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                            objHRPParams[0].Value = ChargeNo;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                        }
                        // The helper instance is disposed whether or not the feestatus branch ran.
                        objBIHSvc.Dispose();
                        objBIHSvc = null;
                    }
                }
                #endregion

                #region 回到病区
                // ChargeType 2 applies the same register, leave and patient-charge updates as the
                // ChargeType 1 branch, but without the feestatus test. It then writes two transfer
                // records.
                if (ChargeType == 2)
                {
                    //修改登记表
                    strSql = @"update t_opr_bih_register a
                               set a.pstatus_int = 2,
                                   a.feestatus_int = 1 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                      and b.hjalririaid_chr=?)
                                and a.hjalririaid_chr=?";
                    // ChargeNo and hjalriria id serve the inner charge lookup; the last hjalriria
                    // id filters the register.
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //修改请假表
                    strSql = @"update t_opr_bih_leave a
                               set a.pstatus_int = 0 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                      and b.hjalririaid_chr=?)
                                and a.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //修改病人计费信息：在院标志为0.更新为1。
                    strSql = @"update t_opr_bih_patientcharge a
                                   set a.inhosflag_int = 1
                                 where a.registerid_chr = (select b.registerid_chr
                                                             from t_opr_bih_charge b
                                                            where b.chargeno_chr = ?
                                                                and b.hjalririaid_chr=?)
                                    and a.hjalririaid_chr=?";
                    // Sets every patient charge of the register to inhosflag_int 1, not only the
                    // charges settled under ChargeNo.
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //退转住院结算后再增加一条转科转床记录
                    strSql = @"select a.registerid_chr,
                                   a.deptid_chr,
                                   a.areaid_chr,
                                   a.bedid_chr,
                                   b.operatedate_dat
                              from t_opr_bih_register a,
                                   (select d.registerid_vchr, d.operatedate_dat
                                      from t_opr_bih_transferdetail d
                                     where d.transferid_vchr in
                                           (select max(c.transferid_vchr) as transferid_vchr
                                              from t_opr_bih_transferdetail c
                                             where c.type_int = 7
                                               and c.hjalririaid_chr=?
                                             group by c.registerid_vchr)
                                       and d.hjalririaid_chr=?) b
                             where a.registerid_chr = b.registerid_vchr(+)
                               and a.registerid_chr = (select b.registerid_chr
                                                         from t_opr_bih_charge b
                                                        where b.chargeno_chr = ?
                                                          and b.hjalririaid_chr=?)
                               and a.status_int = 1
                               and a.hjalririaid_chr=?";
                    // Returns the register only if its status_int is 1, outer-joined to the newest
                    // type 7 transfer of that register. Newest means the greatest transferid_vchr,
                    // which matches the highest sequence value because ids are zero-padded to 12
                    // characters, so 000000000010 sorts after 000000000009. Without a type 7
                    // transfer, operatedate_dat is null. Parameter order: hjalriria twice for the
                    // transfer subqueries, ChargeNo and hjalriria for the charge, then hjalriria
                    // for the register.
                    objHRPParams = null;
                    objHRPServ.CreateDatabaseParameter(5, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = ChargeNo;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strHjalririaID;
                    DataTable dtInfo = new DataTable();
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtInfo, objHRPParams);

                    if (dtInfo.Rows.Count > 0)
                    {
                        string strRegisterID = dtInfo.Rows[0]["registerid_chr"].ToString();
                        string strDeptID = string.Empty;
                        string strAreaID = string.Empty;
                        string strBedID = string.Empty;
                        DateTime dtmOperatedate = DateTime.MinValue;
                        if (dtInfo.Rows[0]["deptid_chr"] != DBNull.Value)
                            strDeptID = dtInfo.Rows[0]["deptid_chr"].ToString();
                        if (dtInfo.Rows[0]["areaid_chr"] != DBNull.Value)
                            strAreaID = dtInfo.Rows[0]["areaid_chr"].ToString();
                        if (dtInfo.Rows[0]["bedid_chr"] != DBNull.Value)
                            strBedID = dtInfo.Rows[0]["bedid_chr"].ToString();
                        // With no type 7 transfer, dtmOperatedate stays at DateTime.MinValue,
                        // which m_lngSaveTransferDetail stores as a null assign date.
                        if (dtInfo.Rows[0]["operatedate_dat"] != DBNull.Value)
                            dtmOperatedate = Convert.ToDateTime(dtInfo.Rows[0]["operatedate_dat"]);

                        // Two records are written in this order: type -13 with no assign date,
                        // then type -7 whose assign date is the latest type 7 operate date. Both
                        // use the register's current location as source and target, and lngRes
                        // keeps only the second result.
                        clsBIHCommonInfo_Svc objBIHSvc = new clsBIHCommonInfo_Svc();
                        lngRes = objBIHSvc.m_lngSaveTransferDetail(p_objPrincipal, strRegisterID, -13, EmpID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, strBedID, DateTime.MinValue, string.Empty, p_strHjalririaID);
                        lngRes = objBIHSvc.m_lngSaveTransferDetail(p_objPrincipal, strRegisterID, -7, EmpID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, strBedID, dtmOperatedate, string.Empty, p_strHjalririaID);
                        objBIHSvc.Dispose();
                        objBIHSvc = null;
                    }
                }
                #endregion
                #region 强制出院
                // ChargeType 3 also received the recflag_int 1 header above and has already gone
                // through the day-account and prepayment steps, so blnCleared may be set a second
                // time here.
                if (ChargeType == 3)
                {
                    //修改登记表
                    strSql = @"update t_opr_bih_register a
                                   set a.pstatus_int = 2, a.feestatus_int = 1
                                 where a.registerid_chr = (select b.registerid_chr
                                                             from t_opr_bih_charge b
                                                            where b.chargeno_chr = ?
                                                              and b.hjalririaid_chr=?)
                                  and a.hjalririaid_chr=?";
                    // Sets register pstatus_int 2 and feestatus_int 1 with no feestatus test,
                    // matching the ChargeType 2 branch.
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //修改请假表
                    strSql = @"update t_opr_bih_leave a
                               set a.pstatus_int = 0 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                      and b.hjalririaid_chr=?)
                                and a.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //退预交金
                    strSql = @"update t_opr_bih_prepay a set a.isclear_int = 0 ,a.chargeno_chr=''  where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                    // Unlike the operator-matched reset above, this releases the prepayments of
                    // ChargeNo regardless of who operated the charge, and it leaves
                    // origchargeno_chr untouched. Setting blnCleared then stops the transfer
                    // cancellation from writing a virtual prepayment.
                    objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                    blnCleared = true;

                    //修改病人计费信息：在院标志为0.更新为1。
                    strSql = @"update t_opr_bih_patientcharge a
                                   set a.inhosflag_int = 1
                                 where a.registerid_chr = (select b.registerid_chr
                                                             from t_opr_bih_charge b
                                                            where b.chargeno_chr = ?
                                                               and b.hjalririaid_chr=?)
                                    and a.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                    //退转住院结算后再增加一条转科转床记录
                    strSql = @"select a.registerid_chr,
                                   a.deptid_chr,
                                   a.areaid_chr,
                                   a.bedid_chr,
                                   b.operatedate_dat
                              from t_opr_bih_register a,
                                   (select d.registerid_vchr, d.operatedate_dat
                                      from t_opr_bih_transferdetail d
                                     where d.transferid_vchr in
                                           (select max(c.transferid_vchr) as transferid_vchr
                                              from t_opr_bih_transferdetail c
                                             where c.type_int = 7
                                               and c.hjalririaid_chr=?
                                             group by c.registerid_vchr)
                                       and d.hjalririaid_chr=?) b
                             where a.registerid_chr = b.registerid_vchr(+)
                               and a.registerid_chr = (select b.registerid_chr
                                                         from t_opr_bih_charge b
                                                        where b.chargeno_chr = ?
                                                          and b.hjalririaid_chr=?)
                               and a.status_int = 1
                               and a.hjalririaid_chr=?";
                    // Same register and latest type 7 transfer lookup as in the ChargeType 2
                    // branch, with the same five parameters in the same order.
                    objHRPParams = null;
                    objHRPServ.CreateDatabaseParameter(5, out objHRPParams);
                    objHRPParams[0].Value = p_strHjalririaID;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = ChargeNo;
                    objHRPParams[3].Value = p_strHjalririaID;
                    objHRPParams[4].Value = p_strHjalririaID;
                    DataTable dtInfo = new DataTable();
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtInfo, objHRPParams);

                    if (dtInfo.Rows.Count > 0)
                    {
                        string strRegisterID = dtInfo.Rows[0]["registerid_chr"].ToString();
                        string strDeptID = string.Empty;
                        string strAreaID = string.Empty;
                        string strBedID = string.Empty;
                        DateTime dtmOperatedate = DateTime.MinValue;
                        if (dtInfo.Rows[0]["deptid_chr"] != DBNull.Value)
                            strDeptID = dtInfo.Rows[0]["deptid_chr"].ToString();
                        if (dtInfo.Rows[0]["areaid_chr"] != DBNull.Value)
                            strAreaID = dtInfo.Rows[0]["areaid_chr"].ToString();
                        if (dtInfo.Rows[0]["bedid_chr"] != DBNull.Value)
                            strBedID = dtInfo.Rows[0]["bedid_chr"].ToString();
                        if (dtInfo.Rows[0]["operatedate_dat"] != DBNull.Value)
                            dtmOperatedate = Convert.ToDateTime(dtInfo.Rows[0]["operatedate_dat"]);

                        // Writes type -15 and then type -7. The second record carries the latest
                        // type 7 operate date, or a null assign date when there is none.
                        clsBIHCommonInfo_Svc objBIHSvc = new clsBIHCommonInfo_Svc();
                        lngRes = objBIHSvc.m_lngSaveTransferDetail(p_objPrincipal, strRegisterID, -15, EmpID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, strBedID, DateTime.MinValue, string.Empty, p_strHjalririaID);

                        lngRes = objBIHSvc.m_lngSaveTransferDetail(p_objPrincipal, strRegisterID, -7, EmpID, strDeptID, strAreaID, strBedID, strDeptID, strAreaID, strBedID, dtmOperatedate, string.Empty, p_strHjalririaID);
                        objBIHSvc.Dispose();
                        objBIHSvc = null;
                    }
                }
                #endregion

                #region 来自入院登记
                // ChargeType 6 only sets the register's feestatus_int to 4. It was also one of the
                // two types whose reversing header got recflag_int 1.
                if (ChargeType == 6)
                {
                    strSql = @"update t_opr_bih_register a
                               set a.feestatus_int = 4 
                             where a.registerid_chr = (
                                                      select b.registerid_chr
                                                        from t_opr_bih_charge b 
                                                       where b.chargeno_chr = ? 
                                                         and b.hjalririaid_chr=?)
                               and a.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    objHRPParams[2].Value = p_strHjalririaID;
                    // The register is found through the ChargeNo header, as in the branches above.
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                }
                #endregion

                #region 病人财政扣费处理
                //根据病人总费用支付方式是否为财政统筹账户来判断是否需要清空病人的这些扣费记录
                string strpaytypeled = "";
                // The pay type is read from the register, not from the charge header, and is used
                // by all three parameter checks that follow.
                strSql = @"select b.paytypeid_chr
                                      from t_opr_bih_charge a, t_opr_bih_register b
                                     where a.registerid_chr = b.registerid_chr
                                       and a.chargeno_chr = ?
                                       and a.hjalririaid_chr=?
                                       and b.hjalririaid_chr=?";
                objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                objHRPParams[0].Value = ChargeNo;
                objHRPParams[1].Value = p_strHjalririaID;
                objHRPParams[2].Value = p_strHjalririaID;
                DataTable dtTem = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtTem, objHRPParams);
                // Rows[0] is read without a count check. If ChargeNo has no register row, this
                // throws, and the catch below aborts the whole refund.
                strpaytypeled = dtTem.Rows[0]["paytypeid_chr"].ToString();

                // System parameter 3013 is read as text and tested with a plain substring match
                // against the pay type. A parameter value of 01,05 matches pay type 05.
                strSql = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = '3013'
                                  and hjalririaid_chr=?";
                objHRPServ.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
                // i is reused as the row count for each of the three parameter lookups. When the
                // parameter row is missing or inactive, the subsidy step is skipped.
                int i = dt.Rows.Count;
                string strTemp = "";
                if (i > 0)
                {
                    strTemp = dt.Rows[0]["parmvalue_vchr"].ToString();
                    if (strTemp.Contains(strpaytypeled))
                    {
                        //如果不是强制出院的结算，则更新为已结算
                        if (ChargeType != 3)
                        {
                            // For every ChargeType except 3, the subsidy rows of ChargeNo are
                            // deactivated: status_int 0, stamped with the refunding employee and
                            // the shared timestamp. They keep their chargeno_chr.
                            strSql = @"update t_opr_bih_bursarypatientcharge a
                                           set a.status_int = 0, a.deactivator_chr = ?, a.deactivate_dat = ?
                                         where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                            objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                            objHRPParams[0].Value = EmpID;
                            objHRPParams[1].Value = dtmRepDate;
                            objHRPParams[2].Value = ChargeNo;
                            objHRPParams[3].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                        }//如果是强制出院的结算，则回退到待结算
                        else
                        {
                            // For ChargeType 3, the subsidy rows are returned to pending instead:
                            // pstatus_int 0 and chargeno_chr null, so they no longer point at any
                            // charge.
                            strSql = @"update t_opr_bih_bursarypatientcharge a
                                           set a.pstatus_int = 0, a.chargeno_chr = null
                                         where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                            objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                            objHRPParams[0].Value = ChargeNo;
                            objHRPParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                        }
                    }
                }

                #endregion

                #region 病人铁路总扣费处理
                //根据病人总费用支付方式是否为铁路系列账户来判断是否需要清空病人的这些扣费记录
                strSql = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = '0036'
                                  and hjalririaid_chr=?";
                // Parameter 0036 is tested against the same pay type with the same substring rule.
                // dt is replaced by the out argument, so the earlier result is not reused.
                objHRPServ.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;

                // Only the first returned row's parameter value is compared.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
                i = dt.Rows.Count;
                if (i > 0)
                {
                    strTemp = dt.Rows[0]["parmvalue_vchr"].ToString();
                    if (strTemp.Contains(strpaytypeled))
                    {
                        //插入一条总扣费记录
                        strSql = @"insert into t_opr_bih_railwaychargeinfo
                                                  (recorkid,
                                                   chargeno_chr,
                                                   registerid_chr,
                                                   totalsum_mny,
                                                   acctsum_mny,
                                                   accountpay_mny,
                                                   cashpay_mny,
                                                   balance_mny,
                                                   createemp_chr,
                                                   createdate_dat,
                                                   operemp_chr,
                                                   operdate_dat,
                                                   status_int,
                                                   chargeflag_int,
                                                   serialno_vchr,hjalririaid_chr)
                                                  select seq_railwaychargeinfo.nextval,
                                                         ?,
                                                         a.registerid_chr,
                                                         -a.totalsum_mny,
                                                         -a.acctsum_mny,
                                                         -a.accountpay_mny,
                                                         -a.cashpay_mny,
                                                         a.balance_mny,
                                                         ?,
                                                         ?,
                                                         ?,
                                                         ?,
                                                         a.status_int,
                                                         a.chargeflag_int,
                                                         serialno_vchr,hjalririaid_chr
                                                    from t_opr_bih_railwaychargeinfo a
                                                   where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                        // All money columns are negated except balance_mny, which is copied as is.
                        // status_int, chargeflag_int and serialno_vchr are copied too. The seven
                        // parameters are: new charge number, creator, create date, operator,
                        // operate date, original charge number, hjalriria.
                        objHRPServ.CreateDatabaseParameter(7, out objHRPParams);
                        objHRPParams[0].Value = strChargeNO;
                        objHRPParams[1].Value = EmpID;
                        objHRPParams[2].Value = dtmRepDate;
                        objHRPParams[3].Value = EmpID;
                        objHRPParams[4].Value = dtmRepDate;
                        objHRPParams[5].Value = ChargeNo;
                        objHRPParams[6].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                    }
                }
                #endregion

                #region 病人保险总扣费处理
                //根据病人总费用支付方式是否为公校保险账户来判断是否需要清空病人的这些扣费记录
                strSql = @"select parmvalue_vchr
                                 from t_bse_sysparm 
                                where status_int = 1 
                                  and parmcode_chr = '0038' and hjalririaid_chr=?";
                // Parameter 0038 gates the insurance record in the same way, using the same pay
                // type.
                objHRPServ.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dt, objHRPParams);
                i = dt.Rows.Count;
                if (i > 0)
                {
                    strTemp = dt.Rows[0]["parmvalue_vchr"].ToString();
                    if (strTemp.Contains(strpaytypeled))
                    {
                        //插入一条总扣费记录
                        strSql = @"insert into t_opr_bih_insurechargeinfo
                                                  (chargeno_chr,
                                                   registerid_chr,
                                                   totalsum_mny,
                                                   acctsum_mny,
                                                   accountpay_mny,
                                                   partitempay_mny,
                                                   startpay_mny,
                                                   oneselftpay_mny,
                                                   oneselftburden_mny,
                                                   overplan_mny,
                                                   partake_mny,
                                                   operemp_chr,
                                                   operdate_dat,
                                                   status_int,
                                                   oneselftexpenses,
                                                   insuretype,
                                                   insuredate_dat,hjalririaid_chr)
                                                  select ?,
                                                         a.registerid_chr,
                                                         -a.totalsum_mny,
                                                         -a.acctsum_mny,
                                                         -a.accountpay_mny,
                                                         -a.partitempay_mny,
                                                         a.startpay_mny,
                                                         -a.oneselftpay_mny,
                                                         -a.oneselftburden_mny,
                                                         -a.overplan_mny,
                                                         -a.partake_mny,
                                                         ?,
                                                         ?,
                                                         1,
                                                         -a.oneselftexpenses,
                                                         0,
                                                         insuredate_dat,hjalririaid_chr
                                                    from t_opr_bih_insurechargeinfo a
                                                   where a.chargeno_chr = ? and a.hjalririaid_chr=?";
                        // The insurance copy negates every amount except startpay_mny, sets
                        // status_int 1 and insuretype 0, and keeps insuredate_dat. The five
                        // parameters are the new charge number, the refunding employee, the shared
                        // timestamp, ChargeNo and hjalriria id.
                        objHRPServ.CreateDatabaseParameter(5, out objHRPParams);
                        objHRPParams[0].Value = strChargeNO;
                        objHRPParams[1].Value = EmpID;
                        objHRPParams[2].Value = dtmRepDate;
                        objHRPParams[3].Value = ChargeNo;
                        objHRPParams[4].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                    }
                }
                #endregion

                #region 取消付款方式信息
                // This region looks only at p_intType and PayMode, not at ChargeType. With
                // p_intType 0, only PayMode 5 does anything here; any other p_intType marks the
                // virtual prepayments of ChargeNo inactive.
                if (p_intType == 0)
                {
                    if (PayMode == 5)//转账
                    {
                        // Copies every payment row of ChargeNo with paysum and refusum negated
                        // separately, so 300 paid and 20 refunded becomes -300 and -20. This
                        // differs from the netted copy made earlier for the other cases.
                        strSql = @"insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr)
                                               select ?, 
                                                      paytype_int,
                                                      paycardtype_int,
                                                      paycardno_vchr,    
                                                      -paysum_mny,
                                                      - refusum_mny,hjalririaid_chr
                                                from  t_opr_bih_payment 
                                               where  chargeno_vchr = ? and hjalririaid_chr=?";
                        objHRPServ.CreateDatabaseParameter(3, out objHRPParams);
                        objHRPParams[0].Value = strChargeNO;
                        objHRPParams[1].Value = ChargeNo;
                        objHRPParams[2].Value = p_strHjalririaID;
                        lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                        //如果原张结算不是预交金转存结算，则要将预交金类型的转账（以现金支付）转成赊账（费用员记一条负的预交金是虚拟预交金）
                        if (blnCleared == false)
                        {
                            // Runs only when no prepayment reset happened above. Real and virtual
                            // prepayments tied to ChargeNo are combined with union all, which
                            // keeps every row, including identical ones.
                            strSql = @"select t1.registerid_chr, t1.prepayinv_vchr, t1.money_dec
  from t_opr_bih_prepay t1
 where t1.chargeno_chr = ? and t1.hjalririaid_chr=?
union all
select t2.registerid_chr, t2.prepayinv_vchr, t2.money_dec
  from t_opr_bih_virtualprepay t2
 where t2.chargeno_chr = ? and t2.hjalririaid_chr=?";
                            objHRPParams = null;
                            objHRPServ.CreateDatabaseParameter(4, out objHRPParams);
                            objHRPParams[0].Value = ChargeNo;
                            objHRPParams[1].Value = p_strHjalririaID;
                            objHRPParams[2].Value = ChargeNo;
                            objHRPParams[3].Value = p_strHjalririaID;
                            DataTable dtPrepay = null;
                            // dtPrepay starts as null, and the test below covers a failed query, a
                            // null table and an empty table before any row is read.
                            lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtPrepay, objHRPParams);

                            //生成虚拟预交金挂账
                            if (lngRes > 0 && dtPrepay != null && dtPrepay.Rows.Count > 0)
                            {
                                // The register id and prepayment number come from the first row
                                // only, and the amount is the absolute value of the sum over all
                                // rows. Rows of 1000 and -200 give 800; a single row of -300 gives
                                // 300.
                                string strRegisterID = dtPrepay.Rows[0]["registerid_chr"].ToString().Trim();
                                string strPrepayNo = dtPrepay.Rows[0]["prepayinv_vchr"].ToString().Trim();
                                decimal decTotalMoney = Math.Abs(clsCommon.ConvertObjToDecimal(dtPrepay.Compute("sum(money_dec)", "")));
                                // The virtual prepayment gets type_int 1, status_int 1, an id of
                                // [VP] followed by the prepayment number, and the refund's invoice
                                // number. Its create date is the database sysdate, not the
                                // timestamp read at the start.
                                strSql = @"insert into t_opr_bih_virtualprepay
  (registerid_chr,
   chargeno_chr,
   invoiceno_vchr,
   money_dec,
   type_int,
   status_int,
   virtualprepayno_vchr,
   prepayinv_vchr,
   createdate_dat, 
   createempid_chr,hjalririaid_chr)
values
  (?, ?, ?, ?, 1, 1, ?, ?, sysdate, ?,?)";
                                // Eight parameters for the eight markers. Type, status and create
                                // date are literals in the SQL.
                                objHRPServ.CreateDatabaseParameter(8, out objHRPParams);
                                objHRPParams[0].Value = strRegisterID;
                                objHRPParams[1].Value = strChargeNO;
                                objHRPParams[2].Value = Invono;
                                objHRPParams[3].Value = decTotalMoney;
                                objHRPParams[4].Value = "[VP]" + strPrepayNo;
                                objHRPParams[5].Value = strPrepayNo;
                                objHRPParams[6].Value = EmpID;
                                objHRPParams[7].Value = p_strHjalririaID;
                                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                            }
                        }
                    }
                }
                else//已确认的
                {
                    // Any p_intType other than 0 sets the virtual prepayments of ChargeNo to
                    // status_int 0, whatever PayMode is.
                    strSql = @"update t_opr_bih_virtualprepay t set t.status_int = 0 where t.chargeno_chr = ? and t.hjalririaid_chr=?";
                    objHRPServ.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = ChargeNo;
                    objHRPParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);
                }
                #endregion

                // Every statement above went through this one service instance, which is released
                // only after the last step.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The exception does not leave the method. It is logged, ContextUtil.SetAbort
                // votes the transaction down and the caller receives -1.
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // Every step overwrites lngRes, so the value returned reflects only the last statement
            // or query run, not the refund as a whole. After an error it is -1.
            return lngRes;
        }
        #endregion

        #region { B20B9541-6C75-4e63-BDBF-3A40734C06DE }
        /// <summary>
        /// 修改控件必填性设置
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateControlsMustFillInfo(IPrincipal p_objPrincipal,
            clsControlsInfoMustfill p_objControlsInfo, string p_strHjalririaID)
        {
            // Updates one must-fill setting, keyed by form id, control id and hjalriria.
            long lngRes = 0;
            // The nine set columns come from the value object, and form id, control id and
            // hjalriria id select the row. The set clause writes back the same form and control
            // ids that the where clause matches, so those key columns keep their values.
            long lngAffectedRow = 0;
            string strSql = @"update t_bse_controlsmustfill t
                                set t.controlid_vchr         = ?,
                                    t.controlname_vchr       = ?,
                                    t.checktype_int          = ?,
                                    t.ismustfill_int         = ?,
                                    t.formid_vchr            = ?,
                                    t.formname_vchr          = ?,
                                    t.labelid_vchr           = ?,
                                    t.databasenonullable_int = ?,
                                    t.controltabindex_int=?
                                where t.formid_vchr = ?
                                and t.controlid_vchr = ?
                                and t.hjalririaid_chr=?";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngUpdateControlsMustFillInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // j walks the twelve parameters in marker order. The four integer fields get
                // DbType.Int32 before their values, while the string fields keep the type the
                // service created.
                objHRPServ.CreateDatabaseParameter(12, out objHRPParams);
                int j = 0;
                objHRPParams[j++].Value = p_objControlsInfo.m_strControlId;
                objHRPParams[j++].Value = p_objControlsInfo.m_strControlName;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intCheckType;
                j++;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intIsMustFill;
                j++;
                objHRPParams[j++].Value = p_objControlsInfo.m_strFormId;
                objHRPParams[j++].Value = p_objControlsInfo.m_strFormName;
                objHRPParams[j++].Value = p_objControlsInfo.m_strLableId;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intDatabaseNoNullAble;
                j++;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intControlTabindex;
                j++;
                // These last three positions serve the where clause: form id, control id and
                // hjalriria id.
                objHRPParams[j++].Value = p_objControlsInfo.m_strFormId;
                objHRPParams[j++].Value = p_objControlsInfo.m_strControlId;
                objHRPParams[j++].Value = p_strHjalririaID;
                // A missing row is not created, because this method only updates. The affected-row
                // count is not passed back.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                objHRPServ.Dispose();
                objHRPServ = null;
                objHRPParams = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. lngRes keeps the last value assigned, which is
                // the privilege result if the failure came before the update returned.
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region { 69233B0F-3481-4e9c-8DA8-6E109CB02347 }
        /// <summary>
        /// 新增控件必填性设置
        /// </summary>
        [AutoComplete]
        public long m_lngInsertControlsMustFillInfo(IPrincipal p_objPrincipal,
            clsControlsInfoMustfill p_objControlsInfo, string p_strHjalririaID)
        {
            // Inserts one must-fill setting without checking for an existing row. Ten parameters
            // in column order, the last being the hjalriria id.
            long lngRes = 0;
            long lngAffectedRow = 0;
            string strSql = @"insert into t_bse_controlsmustfill
  (controlid_vchr,
   controlname_vchr,
   checktype_int,
   ismustfill_int,
   formid_vchr,
   formname_vchr,
   labelid_vchr,
   databasenonullable_int,
   controltabindex_int,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?,?,?)";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngInsertControlsMustFillInfo");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                // Same walk as the update for the first nine positions. j stops at index 9 for the
                // hjalriria id and is not advanced after it.
                objHRPServ.CreateDatabaseParameter(10, out objHRPParams);
                int j = 0;
                objHRPParams[j++].Value = p_objControlsInfo.m_strControlId;
                objHRPParams[j++].Value = p_objControlsInfo.m_strControlName;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intCheckType;
                j++;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intIsMustFill;
                j++;
                objHRPParams[j++].Value = p_objControlsInfo.m_strFormId;
                objHRPParams[j++].Value = p_objControlsInfo.m_strFormName;
                objHRPParams[j++].Value = p_objControlsInfo.m_strLableId;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intDatabaseNoNullAble;
                j++;
                objHRPParams[j].DbType = DbType.Int32;
                objHRPParams[j].Value = p_objControlsInfo.m_intControlTabindex;
                j++;
                objHRPParams[j].Value = p_strHjalririaID;
                // Whether a duplicate form and control pair is rejected is left to the database.
                // An error there is logged below and not rethrown.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngAffectedRow, objHRPParams);

                objHRPServ.Dispose();
                objHRPServ = null;
                objHRPParams = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region { F8DF072D-0C52-4c7a-9C1E-A2985EE2BC26}
        /// <summary>
        /// 取医嘱颜色设置参数
        /// </summary>
        /// <param name="p_objPrincipal">登录信息</param>
        /// <param name="p_objColorResultArr">医嘱颜色设置值</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>成功：>0</returns>
        [AutoComplete]
        public long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID)
        {
            //2. 指定变量
            p_objColorResultArr = null;
            // Reads every order colour row for the hjalriria into one value object per row. They
            // come in the order the query returns them, since there is no order by.
            long lngRes = -1;
            string strSql = @"select a.rcolor_int,
                                    a.gcolor_int,
                                    a.bcolor_int,
                                    a.executetype_int,
                                    a.status_int
                                from t_bse_bih_ordercolorconfig a where a.hjalririaid_chr=?";

            //0.登录信息校验，并匹配使用到的数据库名
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetOrderColorConfig");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                //3. 取得设置值
                DataTable dtbColorResult = new DataTable();
                // The table service is disposed right after the query, before the rows are
                // converted.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbColorResult, objHRPParams);
                objHRPServ.Dispose();
                objHRPServ = null;

                // With no rows or a failed query, p_objColorResultArr stays null even though
                // lngRes may be positive, so callers must check the array as well.
                if (lngRes > 0 && dtbColorResult.Rows.Count > 0)
                {
                    int n = dtbColorResult.Rows.Count;
                    p_objColorResultArr = new clsOrderColorSetVO[n];
                    for (int i = 0; i < n; i++)
                    {
                        p_objColorResultArr[i] = new clsOrderColorSetVO();
                        // Convert.ToInt32 throws on a DBNull cell. That exception is caught and
                        // logged, leaving a partly filled array and lngRes from the query.
                        p_objColorResultArr[i].m_intR = Convert.ToInt32(dtbColorResult.Rows[i]["rcolor_int"]);
                        p_objColorResultArr[i].m_intG = Convert.ToInt32(dtbColorResult.Rows[i]["gcolor_int"]);
                        p_objColorResultArr[i].m_intB = Convert.ToInt32(dtbColorResult.Rows[i]["bcolor_int"]);
                        p_objColorResultArr[i].m_intType = Convert.ToInt32(dtbColorResult.Rows[i]["executetype_int"]);
                        p_objColorResultArr[i].m_intStatus = Convert.ToInt32(dtbColorResult.Rows[i]["status_int"]);
                    }
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
        #endregion
    }
}
