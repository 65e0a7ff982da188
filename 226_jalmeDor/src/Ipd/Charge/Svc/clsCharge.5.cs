/*
 * Reverses ward drug charges for one inpatient registration inside one COM+ transaction. After a
 * privilege check, it reads the database clock once and stops the linked attach relations, which
 * may also stop their applications. It then reserves one charge ID per input row and writes a
 * single withdrawal header whose ID ties the batch together. For each selected row it either
 * resets or negates the dispensing detail, then inserts a negative charge copied from the
 * original, using one of two statements chosen by a setting. A failure the method checks calls
 * ContextUtil.SetAbort so the writes roll back, and the new charge IDs and the withdrawal ID go
 * back through out parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 住院记账
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {
        #region 病区退药
        /// <summary>
        /// 退药处理,
        /// </summary>
        /// <param name="ChargeIDArr">退药记录集</param>
        /// <param name="p_strRegisterId">登记ID</param>
        /// <param name="p_strexecDeptId">退药病区</param>
        /// <param name="p_strCurrentDeptId">当前病区</param>
        /// <param name="p_strAreaId">病区ID</param>
        /// <param name="EmpID">操作人</param>
        /// <param name="EmpName">操作人姓名</param>
        /// <param name="p_glsApplyID">已注销的申请单</param>
        /// <param name="p_glsRelationID">已注销的执行单</param>
        /// <param name="p_glsErrorPchargeID">无法退药的记账单</param>
        /// <param name="blnStopOrder">是否退药停嘱</param>
        /// <param name="p_glstRefPChargeID">成功退药的记账单</param>       
        /// <param name="p_strReturnmedbillno2">返回退药划价序号</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <returns>判断是否成功</returns>
        [AutoComplete]
        public long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string p_strRegisterId, string p_strexecDeptId, string p_strCurrentDeptId, string p_strAreaId, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, out string p_strReturnmedbillno2, string p_strHjalririaID)
        {
            // lngRes carries the result of each read, insert and sequence request and becomes the
            // final return value. lngRtn receives the return code of the relation and application
            // updates and the count passed by reference to the other execute calls.
            long lngRes = 0;
            long lngRtn = 0;
            // Out parameters are cleared first because several paths return before they are
            // filled. A caller that sees a failure before the charge loop gets null lists, not
            // empty ones.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null; ;
            string strSql = "";
            clsHRPTableService objHRPSvc = null;
            // A failed privilege check returns -1 before the try block, so no database work is
            // done and the finally block does not run.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchRefundment_Obverex");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objDbparameterArr = null;
                DataTable dtbTemp = null;

                // Taking the time once from the database gives every row of the batch the same
                // moment. dtmSys feeds the withdrawal ID, the header date, the fallback bill
                // numbers and the fallback order ID below.
                strSql = "select sysdate from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, ref dtbTemp);
                DateTime dtmSys = Convert.ToDateTime(dtbTemp.Rows[0][0].ToString());
                string strOrderExectime = dtmSys.ToString("yyyyMMddHHmmss");
                //将关联的申请核减
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    //将关联值置为2（停用）
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ?  and hjalririaid_chr = ?";
                    // Runs only when both lists are non-empty. Each relation ID is trimmed before
                    // binding. The first failing update aborts the transaction and returns its
                    // code, so later IDs are not processed and earlier ones are rolled back.
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, ref objDbparameterArr);
                        objDbparameterArr[0].Value = p_glsRelationID[i].Trim();
                        objDbparameterArr[1].Value = p_strHjalririaID;
                        lngRtn = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDbparameterArr);
                        if (lngRtn < 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRtn;
                        }
                    }
                    //将关联申请ID置为3（停止）
                    //已全部注销时才更新申请单状态

                    clsBIHCommonInfo_Svc infoSvc = new clsBIHCommonInfo_Svc();

                    // An application's charge status is set to 3 only when
                    // m_lngIsStopAttachRelation returns 0 for it. Any other return value leaves
                    // that application unchanged. This loop runs after the relation updates, so
                    // those writes are already made in the same transaction.
                    foreach (string tem in p_glsApplyID)
                    {
                        if (infoSvc.m_lngIsStopAttachRelation(0, tem, p_strHjalririaID) == 0)
                        {
                            // The status is written one application at a time. The relation loop
                            // has already changed every listed relation, whatever this check
                            // returns.
                            strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, ref objDbparameterArr);
                            objDbparameterArr[0].Value = tem;
                            objDbparameterArr[1].Value = p_strHjalririaID;
                            lngRtn = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRes, objDbparameterArr);
                            if (lngRtn < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRtn;
                            }
                        }
                    }

                }
                p_glsApplyID = null;
                p_glsRelationID = null;
                // The error list is created only here, after the application step. It therefore
                // exists for every return from the charge loop but is still null for returns
                // above.
                p_glsErrorPchargeID = new List<string>();
                long[] lngSeqids = null;
                // One sequence value is reserved per input row, including rows later skipped
                // because m_blnStatus is false. Index i of lngSeqids is paired with index i of
                // ChargeIDArr.
                int intLength = ChargeIDArr.Count;
                objHRPSvc = new clsHRPTableService();

                //获取计价表主键序列
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", intLength, ref lngSeqids);
                // The count must match exactly, because the loop indexes lngSeqids by row
                // position. An empty ChargeIDArr also ends here, since zero reserved values fail
                // the length test. On failure the transaction is aborted and lngRes is returned as
                // it is, which can be a positive value.
                if (lngRes <= 0 || lngSeqids == null || lngSeqids.Length <= 0 || lngSeqids.Length != intLength)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                //获取操作记录表的ID
                strSql = "select seq_dwithdrawalid.nextval from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, ref dtbTemp);
                string strID = dtbTemp.Rows[0][0].ToString();
                // The withdrawal ID is the date as yyMMdd followed by the sequence value
                // left-padded with zeros to four digits. For example, sequence 37 gives six date
                // digits then 0037. PadLeft never truncates, so a value of 12345 yields an
                // eleven-character ID.
                string strOperationID = dtmSys.ToString("yyMMdd");
                strOperationID = strOperationID + strID.PadLeft(4, '0');
                dtbTemp = null;
                strID = null;

                //插入操作记录表
                strSql = "insert into t_opr_bih_drugwithdrawal\r\n  (dwithdrawalid_chr,\r\n   drugdeptid_chr,\r\n   patientdeptid_chr,\r\n   patientareaid_chr,\r\n   creatdate_dat,\r\n   operatorid_chr,\r\n   registerid_chr,\r\n   hjalririaid_chr)\r\n   values(?,?,?,?,?,?,?,?)";
                // Writes one withdrawal header per call with the drug department, patient
                // department, area, operator and registration. Its ID is later stored in
                // returnmedbillno2 of each detail and charge row created below, and it is returned
                // to the caller.
                objHRPSvc.CreateDatabaseParameter(8, ref objDbparameterArr);
                objDbparameterArr[0].DbType = DbType.String;
                objDbparameterArr[0].Value = strOperationID;
                objDbparameterArr[1].DbType = DbType.String;
                objDbparameterArr[1].Value = p_strexecDeptId;
                objDbparameterArr[2].DbType = DbType.String;
                objDbparameterArr[2].Value = p_strCurrentDeptId;
                objDbparameterArr[3].DbType = DbType.String;
                objDbparameterArr[3].Value = p_strAreaId;
                objDbparameterArr[4].DbType = DbType.DateTime;
                objDbparameterArr[4].Value = dtmSys;
                objDbparameterArr[5].DbType = DbType.String;
                objDbparameterArr[5].Value = EmpID;
                objDbparameterArr[6].DbType = DbType.String;
                objDbparameterArr[6].Value = p_strRegisterId;
                objDbparameterArr[7].Value = p_strHjalririaID;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRtn, objDbparameterArr);
                // The capacity is the input count, but only rows whose charge insert succeeds are
                // added.
                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                //加入执行单退药序号的获取，因为考虑多个记账关联一个执行单的情况

                List<string> lstOrderExecID = new List<string>(p_glstRefPChargeID.Count);
                // Collects the distinct order execution IDs, so each is looked up once even when
                // several charges share one execution. Contains is a linear scan, so this step
                // grows quadratically with the row count. Elements are cast with as, so an entry
                // of another type becomes null and the member access throws, ending in the catch
                // block with -1.
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    clsBihRefCharge_VO ojb = ChargeIDArr[i] as clsBihRefCharge_VO;
                    if (!lstOrderExecID.Contains(ojb.m_strOrderExecID))
                    {
                        lstOrderExecID.Add(ojb.m_strOrderExecID);
                    }
                }
                lstOrderExecID.TrimExcess();


                Dictionary<string, string> pdic = null;
                clsBIHCommonInfo_Svc objProxy = null;

                objProxy = new clsBIHCommonInfo_Svc();
                // pdic maps an order execution ID to the string that the charge loop writes into
                // returnmedbillno. Executions that are missing from it fall back to the current
                // time.
                lngRes = objProxy.m_lngGetReturnMedBillNO(p_objPrincipal, lstOrderExecID.ToArray(), out pdic, p_strHjalririaID);
                // The proxy is disposed right after this single call and is not used again.
                objProxy.Dispose();
                objProxy = null;


                //判断是否启用划价归并
                string m_BillingMerger = "0";
                // Reads setting 1137 for p_strHjalririaID. m_BillingMerger stays "0" when the
                // query fails or returns no row, so the non-merging statement is the default. Only
                // the exact string "1" selects the merging statement.
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and a.hjalririaid_chr = ?";
                DataTable dt = new DataTable();
                objDbparameterArr = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objDbparameterArr);
                objDbparameterArr[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objDbparameterArr);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    m_BillingMerger = dt.Rows[0]["setstatus_int"].ToString();
                }

                for (int i = 0; i < intLength; i++)
                {
                    // Built from dtmSys, which does not change inside the loop, so every row gets
                    // the same value. The four f digits give ten-thousandths of a second. The
                    // value is used only as the fallback for a null orderid_chr in the charge
                    // insert.
                    string strReturnmedbillno2 = dtmSys.ToString("yyyyMMddHHmmssffff");
                    clsBihRefCharge_VO objValue = ChargeIDArr[i] as clsBihRefCharge_VO;
                   
                    // For example, if pdic holds an entry for execution E1, rows of E1 write that
                    // value into returnmedbillno. Rows of any other execution write the system
                    // time as yyyyMMddHHmmss.
                    if (pdic.ContainsKey(objValue.m_strOrderExecID)) {

                        strOrderExectime = pdic[objValue.m_strOrderExecID];
                    }
                    else {
                        strOrderExectime = dtmSys.ToString("yyyyMMddHHmmss");
                    }
                    // Rows whose m_blnStatus is false are skipped entirely. They get no dispensing
                    // change and no charge row, and their reserved sequence value goes unused.
                    if (objValue.m_blnStatus)
                    {

                        //对应划价
                        if (objValue.m_intPutMedicineFlag == 1)
                        {
                            // Dispensing detail is touched only for rows whose
                            // m_intPutMedicineFlag is 1. Other rows go straight to the negative
                            // charge.
                            string strPChargeID = objValue.PChargeID;


                            //判断是否已经划价发药，如果已经划价发药则插入负记录(未发药则修改状态)
                            strSql = @"select a.pchargeid_chr,a.status_int,isput_int
                                      from t_bih_opr_putmeddetail a
                                     where a.status_int = 1 
                                       and a.pchargeid_chr = ?
                                       and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, ref objDbparameterArr);
                            objDbparameterArr[0].Value = objValue.PChargeID;
                            objDbparameterArr[1].Value = p_strHjalririaID;
                            // Looks up the active (status 1) dispensing detail of this charge to
                            // learn whether it has already been dispensed.
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbTemp, objDbparameterArr);
                            if (lngRes < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                            // Only the first returned row is read. When no active detail exists,
                            // intIsPut stays 0, and the update below runs but matches no row.
                            int intIsPut = 0;  //判断是否发药
                            if (dtbTemp.Rows.Count > 0)
                            {
                                DataRow dr = dtbTemp.Rows[0];
                                intIsPut = int.Parse(dr["isput_int"].ToString());
                            }
                            // When nothing has been dispensed, the active detail is switched to
                            // status 0 instead of being offset. The isput_int = 0 condition in the
                            // statement keeps a dispensed row from being changed.
                            if (intIsPut == 0)  //未发药，修改划价状态
                            {

                                strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and hjalririaid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0";
                                objHRPSvc.CreateDatabaseParameter(2, ref objDbparameterArr);
                                objDbparameterArr[0].Value = strPChargeID;
                                objDbparameterArr[1].Value = p_strHjalririaID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRtn, objDbparameterArr);
                            }
                            else  //已发药，插入负单
                            {
                                // When the drug has been dispensed, each active detail row of the
                                // charge is copied as a new row. The copy has status 2, the
                                // operator as creator, a fresh 18-character padded ID, and
                                // originalputmeddetailid_chr pointing at its source, so the source
                                // row stays untouched.
                                strSql = @"insert into t_bih_opr_putmeddetail
                                                  (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                                   orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int, dosage_dec,
                                                   dosageunit_vchr, chargeitemid_chr, medid_chr, medname_vchr, isrich_int,
                                                   dosetypeid_chr, execfreqid_chr, exectimes_int, execdays_int,
                                                   unitprice_mny, unit_vchr, get_dec, pchargeid_chr, creator_chr, create_dat,
                                                   isput_int, puttype_int, putmedreqid_chr, exectime_vchr, pubdate_dat,
                                                   needconfirm_int, activatetype_int, isrecruit_int, areaseq_int,
                                                   outgetmeddays_int, medstoreid_chr, medicnetype_int, putmedtype_int,
                                                   bedid_chr, repare_int, putmedmsg_vchr, seriesid_vchr,
                                                   ipavailablegross_vchr, examreturnmed_int, examreturnmed_dat, status_int,
                                                   nurserexecorder_dat, nurserexecbillno_chr, dsseriesid_vchr,
                                                   iprealgross_vchr, doctorid_chr, originalputmeddetailid_chr, deptid_chr,
                                                   refundcount_dec, returnmedbillno,returnmedbillno2,hjalririaid_chr)
                                                  select lpad(seq_putmeddetail.nextval, 18, '0'), a.areaid_chr,
                                                         a.paientid_chr, a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                                         a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                                         a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                                         a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                                         a.execdays_int, a.unitprice_mny, a.unit_vchr, ?, a.pchargeid_chr, ?,
                                                         sysdate, a.isput_int, a.puttype_int, a.putmedreqid_chr,
                                                         a.exectime_vchr, a.pubdate_dat, a.needconfirm_int,
                                                         a.activatetype_int, a.isrecruit_int, a.areaseq_int,
                                                         a.outgetmeddays_int, a.medstoreid_chr, a.medicnetype_int,
                                                         a.putmedtype_int, a.bedid_chr, a.repare_int, a.putmedmsg_vchr,
                                                         a.seriesid_vchr, a.ipavailablegross_vchr, a.examreturnmed_int,
                                                         a.examreturnmed_dat, 2, a.nurserexecorder_dat,
                                                         a.nurserexecbillno_chr, a.dsseriesid_vchr, a.iprealgross_vchr,
                                                         a.doctorid_chr, a.putmeddetailid_chr, a.deptid_chr, ?, ?,?,a.hjalririaid_chr
                                                    from t_bih_opr_putmeddetail a
                                                   where a.status_int = 1
                                                     and a.pchargeid_chr = ?
                                                     and a.hjalririaid_chr = ?";
                                // Unlike the charge insert, the amount is negated here in C#.
                                // Parameter order is get_dec, creator, refund count,
                                // returnmedbillno, returnmedbillno2, source charge, hjalriria.
                                objHRPSvc.CreateDatabaseParameter(7, ref objDbparameterArr);
                                // For RefAmount 3 the new detail gets get_dec -3, while
                                // refundcount_dec holds RefCount as given.
                                objDbparameterArr[0].Value = objValue.RefAmount * -1;
                                objDbparameterArr[1].Value = EmpID;
                                objDbparameterArr[2].Value = objValue.RefCount;
                                objDbparameterArr[2].DbType = DbType.Decimal;
                                // returnmedbillno gets the per-execution value from pdic or the
                                // fallback time, and returnmedbillno2 gets the withdrawal header
                                // ID. This is the same pairing as parameters [10] and [11] of the
                                // charge insert.
                                objDbparameterArr[3].Value = strOrderExectime;
                                objDbparameterArr[4].Value = strOperationID;
                                objDbparameterArr[5].Value = objValue.PChargeID;
                                objDbparameterArr[6].Value = p_strHjalririaID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRtn, objDbparameterArr);
                            }
                        }

                        //插入负划价
                        if (m_BillingMerger == "1")
                        {
                            // The two charge statements differ only in orderexectype_int: this one
                            // keeps the source row's value, and the other writes a fixed 9. In
                            // both, active_dat and dayaccountid_chr are null, and create, modify,
                            // refund and charge-active dates are sysdate. activatetype_int is 2,
                            // acctmoney_dec is 0, and totaldiffcostmoney_dec is negated, with null
                            // counted as 0. pchargeidorg_chr links back to the source charge.
                            strSql = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                              select ?, ta.patientid_chr,
                                      ta.registerid_chr, null, nvl (orderid_chr, ?), ta.orderexectype_int,
                                      ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                      ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                      ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                      ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                      sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                      ta.status_int, ? , ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                      2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                      ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                      ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                      ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                      round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                      ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and not exists (
                                         select 1
                                           from dual
                                          where ? > ta.amount_dec + (
                                                 select sum(tb.amount_dec)
                                                   from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.status_int=1
                                                    and tb.hjalririaid_chr = ?))
                                  and ta.hjalririaid_chr = ?";
                        }
                        else
                        {
                            strSql = @"insert into t_opr_bih_patientcharge
                                    (pchargeid_chr, patientid_chr, registerid_chr, active_dat,
                                     orderid_chr, orderexectype_int, orderexecid_chr, clacarea_chr,
                                     createarea_chr, calccateid_chr, invcateid_chr, chargeitemid_chr,
                                     chargeitemname_chr, unit_vchr, unitprice_dec, amount_dec,
                                     discount_dec, ismepay_int, des_vchr, createtype_int, creator_chr,
                                     create_dat, operator_chr, modify_dat, deactivator_chr,
                                     deactivate_dat, status_int, pstatus_int, chearaccount_dat,
                                     dayaccountid_chr, paymoneyid_chr, activator_chr,
                                     activatetype_int, isrich_int, isconfirmrefundment,
                                     refundmentchecker, refundmentdate, bmstatus_int, curareaid_chr,
                                     curbedid_chr, doctorid_chr, doctor_vchr, doctorgroupid_chr,
                                     needconfirm_int, confirmerid_chr, confirmer_vchr, confirm_dat,
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                              select ?, ta.patientid_chr,
                                      ta.registerid_chr, null, nvl (orderid_chr, ?), 9,
                                      ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                      ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                      ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                      ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                      sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                      ta.status_int, ? , ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                      2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                      ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                      ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                      ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                      round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                      ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and not exists (
                                         select 1
                                           from dual
                                          where ? > ta.amount_dec + (
                                                 select sum(tb.amount_dec)
                                                   from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.status_int=1
                                                    and tb.hjalririaid_chr = ?))
                                  and ta.hjalririaid_chr = ?";
                        }
                        // The mapping is: [0] new charge ID, [1] fallback for a null orderid_chr,
                        // [2] amount (negated in SQL), [3]-[4] creator and operator, [5]
                        // pstatus_int, [6]-[7] activator and refund checker, [8] amount for
                        // totalmoney_dec, [9] pchargeidorg_chr, [10] returnmedbillno, [11]
                        // returnmedbillno2, [12] source charge, [13] amount for the not-exists
                        // test, [14]-[15] hjalriria.
                        objHRPSvc.CreateDatabaseParameter(16, ref objDbparameterArr);
                        objDbparameterArr[0].DbType = DbType.String;
                        // A charge ID is the reserved sequence value left-padded with zeros to 18
                        // characters, so sequence 52 becomes sixteen zeros followed by 52. The
                        // same string is added to p_glstRefPChargeID when the insert succeeds.
                        objDbparameterArr[0].Value = lngSeqids[i].ToString().PadLeft(18, '0');
                        objDbparameterArr[1].DbType = DbType.String;
                        // This value is bound to the nvl fallback for orderid_chr, so a source
                        // charge without an order ID gets this timestamp string as its order ID.
                        objDbparameterArr[1].Value = strReturnmedbillno2;
                        objDbparameterArr[2].DbType = DbType.Decimal;
                        objDbparameterArr[2].Value = objValue.RefAmount;
                        objDbparameterArr[3].DbType = DbType.String;
                        objDbparameterArr[3].Value = EmpID;
                        objDbparameterArr[4].DbType = DbType.String;
                        objDbparameterArr[4].Value = EmpID;
                        objDbparameterArr[5].DbType = DbType.String;
                        // pstatus_int of the new charge comes from the input object, while
                        // status_int and bmstatus_int are copied from the source row.
                        objDbparameterArr[5].Value = objValue.m_intPStatus;
                        objDbparameterArr[6].DbType = DbType.String;
                        objDbparameterArr[6].Value = EmpID;
                        objDbparameterArr[7].DbType = DbType.String;
                        objDbparameterArr[7].Value = EmpID;
                        objDbparameterArr[8].DbType = DbType.Decimal;
                        // totalmoney_dec is computed in SQL as round(RefAmount * unitprice_dec,
                        // 2), then negated. For example, amount 3 at unit price 1.255 gives 3.765,
                        // which rounds to 3.77 and is stored as -3.77.
                        objDbparameterArr[8].Value = objValue.RefAmount;
                        objDbparameterArr[9].DbType = DbType.String;
                        objDbparameterArr[9].Value = objValue.PChargeID;
                        objDbparameterArr[10].DbType = DbType.String;
                        objDbparameterArr[10].Value = strOrderExectime;
                        objDbparameterArr[11].DbType = DbType.String;
                        objDbparameterArr[11].Value = strOperationID;

                        objDbparameterArr[12].DbType = DbType.String;
                        objDbparameterArr[12].Value = objValue.PChargeID;
                        objDbparameterArr[13].DbType = DbType.String;
                        objDbparameterArr[13].Value = objValue.RefAmount;
                        objDbparameterArr[14].DbType = DbType.String;
                        objDbparameterArr[14].Value = p_strHjalririaID;
                        objDbparameterArr[15].DbType = DbType.String;
                        // The not-exists guard skips the insert when the active reversals of this
                        // charge together leave less than the requested amount. For example,
                        // original 10 with a reversal of -8 leaves 2, so a request for 3 inserts
                        // nothing.
                        objDbparameterArr[15].Value = p_strHjalririaID;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngRtn, objDbparameterArr);
                        // A negative result aborts and returns the code, without adding this
                        // charge to the error list.
                        if (lngRes < 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                        // A successful call with lngRtn below 1 is treated as no row inserted, for
                        // instance when the guard rejects the amount. The charge goes into
                        // p_glsErrorPchargeID, the batch is aborted, and the positive lngRes is
                        // returned, so callers must read the error list, not only the sign. IDs
                        // already in p_glstRefPChargeID belong to rows rolled back with it.
                        if (lngRes > 0 && lngRtn < 1)
                        {
                            ContextUtil.SetAbort();
                            p_glsErrorPchargeID.Add(objValue.PChargeID);
                            return lngRes;
                        }
                        p_glstRefPChargeID.Add(lngSeqids[i].ToString().PadLeft(18, '0'));
                    }
                }
                // Set only after the loop completes, so early returns leave it null. It is the
                // withdrawal header ID that is also stored in returnmedbillno2.
                p_strReturnmedbillno2 = strOperationID;
            }
            catch (Exception err)
            {
                // The exception is logged and not rethrown. The caller receives -1.
                clsLogText objLogger = new clsLogText();
                // The exception is logged and swallowed here, so SetAbort is what marks the
                // transaction for rollback, since nothing propagates out of the AutoComplete
                // method.
                objLogger.LogDetailError(err, true);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                // Disposes the table service on every path that entered the try block, including
                // the early returns made inside it.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns the last lngRes. On success that is the positive result of the final charge
            // insert, or, when every row is skipped, the result of the setting query. After an
            // exception it is -1.
            return lngRes;
        }

        #endregion

    }
}
