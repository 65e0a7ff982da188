/*
 * Reverses the inpatient charges behind a refund application when that application is cancelled,
 * inside one COM+ transaction. After a privilege check it reads the database time, sets the given
 * attach relations to status 2 and the applications to charge status 3. It then reserves one new
 * charge ID per entry of ChargeIDArr. Each clsBihRefCharge_VO entry whose m_blnStatus is set gets
 * its dispensing details voided or negated and a negative charge row copied from the original,
 * with setting 1137 choosing between two versions of that insert. Financial return bill numbers,
 * looked up per order execution ID, tag these rows, and an optional confirmation row is recorded
 * at the end, while failed updates, inserts, ID reservation or confirmation call
 * ContextUtil.SetAbort and return at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Charge.Svc
{
	public partial class clsCharge : clsMiddleTierBase 
	{
        /// <summary>
        /// 退费申请单作废时，退费申请单相关的费用单退费
        /// </summary>
        /// <param name="p_objPrincipal">当前客户端平台上的用户安全对象</param>
        /// <param name="ChargeIDArr">费用IDArrayList</param>
        /// <param name="EmpID">操作员</param>
        /// <param name="EmpName">操作员姓名</param>
        /// <param name="p_glsApplyID">取消医生开退费申请ID</param>
        /// <param name="p_glsRelationID">取消医生开退费申请的费用申请关系ID</param>
        /// <param name="p_glsErrorPchargeID">退费失败的单据ID</param>
        /// <param name="blnStopOrder">是否停此医嘱</param>
        /// <param name="p_glstRefPChargeID">申请的退费单产生的退费单ID</param>
        /// <param name="p_blnIsApplyComfirm">是否申请确认</param>
        /// <param name="p_dtbApplyComfirm">申请确认对象</param>
        /// <param name="p_strHjalririaID">院区ID</param>
        /// <returns>长整数。 大于等于１成功。</returns>
        [AutoComplete]
        public long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, bool blnStopOrder, out List<string> p_glstRefPChargeID, bool p_blnIsApplyComfirm, DataTable p_dtbApplyComfirm, string p_strHjalririaID)
        {
            // lngRes carries the status code of the latest call and becomes the return value;
            // lngAffectedRow is shared by every SQL execution, so it only reflects the most recent
            // statement.
            long lngRes = 0;
            long lngAffectedRow = 0;
            // Both out lists start as null, so a return before they are created further down, such
            // as after a failed privilege check or a failed status update, leaves them null for
            // the caller.
            p_glsErrorPchargeID = null;

            p_glstRefPChargeID = null;

            string strSQL = "";
            clsHRPTableService clsHRP = null;

            // The privilege check runs before any database work; a negative result returns -1
            // without calling SetAbort.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchRefundment_Obverex");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                clsHRP = new clsHRPTableService();

                IDataParameter[] objParameter = null;

                DataTable dtbRes = null;

                //取系统时间
                strSQL = "select sysdate from dual";
                // The database clock, not the application server's, supplies dtmSysDate; every
                // timestamp and fallback bill number below comes from this single read, so all
                // entries in one call share it.
                lngRes = clsHRP.DoGetDataTable(strSQL, ref dtbRes);
                DateTime dtmSysDate = Convert.ToDateTime(dtbRes.Rows[0][0]);

                //当前时间格式化为：yyyyMMddHHmmss
                string p_strActive_Dat = dtmSysDate.ToString("yyyyMMddHHmmss");

                #region  取消医生对应的费用申请单变成已冲帐，与退费申请的关系失效
                //取消医生开退费申请
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    // Each relation ID is trimmed and scoped to p_strHjalririaID. Both update
                    // blocks run only when both lists are non-empty, so a call that supplies just
                    // one of them skips both.
                    strSQL = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ?  and hjalririaid_chr = ?";
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        // CreateDatabaseParameter is called on every pass, giving a fresh
                        // two-element parameter array for each execution.
                        clsHRP.CreateDatabaseParameter(2, ref objParameter);

                        objParameter[0].Value = p_glsRelationID[i].Trim();
                        objParameter[1].Value = p_strHjalririaID;
                        lngRes = clsHRP.lngExecuteParameterSQL(strSQL, ref lngAffectedRow, objParameter);
                        // A result of 0 counts as failure as well as negative values; the first
                        // failing ID stops the loop, so later IDs are left unchanged.
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }

                    //将退费申请单变成已退费状态
                    strSQL = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";
                    // This loop walks p_glsApplyID on its own, separately from the relation loop,
                    // so the two lists are not paired by index and may differ in length.
                    for (int i = 0; i < p_glsApplyID.Count; i++)
                    {
                        clsHRP.CreateDatabaseParameter(2, ref objParameter);

                        objParameter[0].Value = p_glsApplyID[i].Trim();
                        objParameter[1].Value = p_strHjalririaID;
                        lngRes = clsHRP.lngExecuteParameterSQL(strSQL, ref lngAffectedRow, objParameter);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }

                //清空
                p_glsApplyID = null;
                // Both lists are passed by value, so setting them to null here affects only this
                // method's references, not the caller's lists.
                p_glsRelationID = null;
                #endregion
                #region 相关退费操作
                // The error list is created only after the status updates have passed; from here
                // on it is non-null on every return.
                p_glsErrorPchargeID = new List<string>();

                long[] glngNewID = null;

                // lngCount counts every ChargeIDArr entry, including entries later skipped because
                // m_blnStatus is false, so one ID is reserved for each of them.
                int lngCount = ChargeIDArr.Count;

                clsHRP = new clsHRPTableService();
                // m_lngGetSequences reserves lngCount values from seq_pchargeid in one call; for
                // three refund entries it must return an array of exactly three IDs.
                lngRes = clsHRP.m_lngGetSequences("seq_pchargeid", lngCount, ref glngNewID);

                //如果生成序列失败
                if (lngRes <= 0 || glngNewID == null || glngNewID.Length <= 0 || glngNewID.Length != lngCount)
                {
                    // An empty ChargeIDArr always ends here, because a null or empty array fails
                    // the length checks and any other array differs from a count of zero.
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // Capacity is the number of entries, the most IDs that can be added, one per
                // successfully reversed entry.
                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                #region [获取相关就诊流水账]

                //保存申请单账目
                List<string> glstApplyID = new List<string>(p_glstRefPChargeID.Count);

                #region 获取相关就诊流水账
                // Collects the distinct order execution IDs; entries from executions A, A and B
                // give the list A, B, so the bill-number lookup asks for each ID once.
                for (int lngIdx = 0; lngIdx < ChargeIDArr.Count; lngIdx++)
                {
                    // The cast uses as, so an element that is not a clsBihRefCharge_VO becomes
                    // null and the field access throws, which ends in the catch block.
                    clsBihRefCharge_VO objRefund1 = ChargeIDArr[lngIdx] as clsBihRefCharge_VO;

                    if (!glstApplyID.Contains(objRefund1.m_strOrderExecID))
                    {
                        glstApplyID.Add(objRefund1.m_strOrderExecID);
                    }
                }
                // TrimExcess drops unused capacity before the list becomes the array passed to
                // m_lngGetReturnMedBillNO.
                glstApplyID.TrimExcess();

                /* 获取财务退费业务流水账户 */

                //清除数据
                Dictionary<string, string> dicReturnMedBillNO = null;

                //新建对象
                clsBIHCommonInfo_Svc objBIHCommonInfo_Svc = new clsBIHCommonInfo_Svc();

                //取财务流水账
                lngRes = objBIHCommonInfo_Svc.m_lngGetReturnMedBillNO(p_objPrincipal, glstApplyID.ToArray(), out dicReturnMedBillNO, p_strHjalririaID);

                //释放对象
                objBIHCommonInfo_Svc.Dispose();
                // dicReturnMedBillNO, filled by the call above, maps an order execution ID to its
                // financial return bill number; IDs missing from it fall back to a timestamp in
                // the loop below.
                objBIHCommonInfo_Svc = null;

                #endregion

                #endregion

                // The default "0" stays when setting 1137 has no row or its query fails; only the
                // exact string "1" selects the insert that keeps the original order execution
                // type.
                string strIsPutReturnGetMed = "0";//病区退药是否退非药品要求退预配单设置
                strSQL = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and hjalririaid_chr = ?"; //1137病区退药是否退非药品要求退预配单
                DataTable dtSetting = new DataTable();
                objParameter = null;

                // The single parameter scopes the setting to p_strHjalririaID, so each hospital
                // area reads its own row.
                clsHRP.CreateDatabaseParameter(1, ref objParameter);
                objParameter[0].Value = p_strHjalririaID;
                #region 查询系统设置
                lngRes = clsHRP.lngGetDataTableWithParameters(strSQL, ref dtSetting, objParameter);
                // Only the first returned row is read; a failed query or an empty result keeps the
                // default without aborting.
                if (lngRes > 0 && dtSetting.Rows.Count > 0)
                {
                    strIsPutReturnGetMed = dtSetting.Rows[0]["setstatus_int"].ToString();
                }
                #endregion

                //依次循环，按照退费明细生成负的费用划价记录，插入数据
                for (int i = 0; i < lngCount; i++)
                {
                    // strActiveDat comes from the fixed dtmSysDate, so every entry gets the same
                    // 18-character value, 14 date-time digits plus four fractional digits; it is
                    // bound as the fallback in nvl(orderid_chr, ?) when the source charge has no
                    // order ID.
                    string strActiveDat = dtmSysDate.ToString("yyyyMMddHHmmssffff");
                    #region 退费操作
                    // i indexes both ChargeIDArr and glngNewID, so the nth entry always uses the
                    // nth reserved ID.
                    clsBihRefCharge_VO objRefund = ChargeIDArr[i] as clsBihRefCharge_VO;

                    //取财务退费流水号，没有则按当前时间生成
                    if (dicReturnMedBillNO.ContainsKey(objRefund.m_strOrderExecID))
                    {
                        // p_strActive_Dat is reset for each entry: a known bill number for the
                        // entry's order execution ID is used as is, otherwise the 14-digit
                        // yyyyMMddHHmmss form of dtmSysDate. It fills returnmedbillno in both the
                        // negative dispensing rows and the negative charge row.
                        p_strActive_Dat = dicReturnMedBillNO[objRefund.m_strOrderExecID];
                    }
                    else
                    {
                        p_strActive_Dat = dtmSysDate.ToString("yyyyMMddHHmmss");
                    }

                    // Entries with m_blnStatus false are skipped entirely: their reserved ID stays
                    // unused and nothing is added to either out list.
                    if (objRefund.m_blnStatus)
                    {
                        // Dispensing details are handled only when m_intPutMedicineFlag is exactly
                        // 1, and before the charge reversal, so a failure here aborts before any
                        // negative charge row for this entry is written.
                        if (objRefund.m_intPutMedicineFlag == 1)
                        {
                            //查询有效的摆药明细
                            strSQL = @"select a.pchargeid_chr,a.status_int,isput_int
                                      from t_bih_opr_putmeddetail a
                                     where a.status_int = 1 
                                       and a.pchargeid_chr = ?
                                       and a.hjalririaid_chr = ?";
                            // The lookup considers only details with status_int 1 for this charge
                            // and hospital area; a negative result aborts, while an empty result
                            // skips the dispensing step and goes on to the charge reversal.
                            clsHRP.CreateDatabaseParameter(2, ref objParameter);
                            objParameter[0].Value = objRefund.PChargeID;
                            objParameter[1].Value = p_strHjalririaID;
                            lngRes = clsHRP.lngGetDataTableWithParameters(strSQL, ref dtbRes, objParameter);
                            if (lngRes < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }

                            if (dtbRes.Rows.Count > 0)
                            {
                                DataRow drPutMed = dtbRes.Rows[0];
                                // Only the first active row's isput_int decides the branch: 0
                                // voids the details, any other value writes negative copies.
                                // int.Parse throws on a null or non-numeric value, which lands in
                                // the catch block.
                                if (int.Parse(drPutMed["isput_int"].ToString()) == 0)
                                {
                                    //未摆药则作废摆药明细
                                    strSQL = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0
                                   and hjalririaid_chr = ?";
                                    // The update sets status_int to 0 on every active, undispensed
                                    // detail of this charge, so no negative copy is written for
                                    // them.
                                    clsHRP.CreateDatabaseParameter(2, ref objParameter);
                                    objParameter[0].Value = objRefund.PChargeID;
                                    objParameter[1].Value = p_strHjalririaID;
                                    lngRes = clsHRP.lngExecuteParameterSQL(strSQL, ref lngAffectedRow, objParameter);
                                }
                                else
                                {
                                    //已摆药则生成负的摆药明细
                                    strSQL = @"insert into t_bih_opr_putmeddetail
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
                                                   refundcount_dec, returnmedbillno,hjalririaid_chr)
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
                                                         a.doctorid_chr, a.putmeddetailid_chr, a.deptid_chr, ?, ?,a.hjalririaid_chr
                                                    from t_bih_opr_putmeddetail a
                                                   where a.status_int = 1
                                                     and a.pchargeid_chr = ?
                                                     and a.hjalririaid_chr = ?";
                                    // The insert copies every active detail of the charge with a
                                    // new ID from seq_putmeddetail padded to 18 characters,
                                    // status_int 2, the source detail ID in
                                    // originalputmeddetailid_chr and sysdate as create_dat. The
                                    // six values fill, in order, get_dec, creator_chr,
                                    // refundcount_dec, returnmedbillno and the two WHERE
                                    // conditions.
                                    clsHRP.CreateDatabaseParameter(6, ref objParameter);
                                    // get_dec receives the refund amount negated, so a refund of 4
                                    // gives -4 in each copied row.
                                    objParameter[0].Value = objRefund.RefAmount * -1;
                                    objParameter[1].Value = EmpID;
                                    objParameter[2].Value = objRefund.RefCount;
                                    objParameter[2].DbType = DbType.Decimal;
                                    objParameter[3].Value = p_strActive_Dat;
                                    objParameter[4].Value = objRefund.PChargeID;
                                    objParameter[5].Value = p_strHjalririaID;
                                    lngRes = clsHRP.lngExecuteParameterSQL(strSQL, ref lngAffectedRow, objParameter);
                                }
                                // Both branches share this check; an update or insert result of 0
                                // or less aborts and is returned.
                                if (lngRes <= 0)
                                {
                                    ContextUtil.SetAbort();
                                    return lngRes;
                                }
                            }
                        }

                        // When setting 1137 is "1", orderexectype_int is copied from the original
                        // charge; any other value writes 9 instead. Apart from that column the two
                        // statements are identical and bind the same 15 parameters, so they have
                        // to be changed together.
                        if (strIsPutReturnGetMed == "1")
                        {
                            #region 生成依据补记价格的原始收费明细(不能修改状态为已冲正，否则该医嘱产生的所有收费明细都不能更改单价)

                            // This insert reverses the original charge. It copies the charge row
                            // with a negative amount and a negative total, stamps activatetype 2
                            // and the refund time, and stores the original ID in pchargeidorg_chr.
                            // The not exists guard drops the row when the earlier rows that point
                            // at this charge together leave less than RefAmount. For example, an original
                            // of 5 with an earlier refund of -3 leaves 2, so a refund of 3 inserts
                            // nothing. The check is made against the sum of the earlier rows.
                            strSQL = @"insert into t_opr_bih_patientcharge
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
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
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
                                      ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and not exists (
                                         select 1
                                           from dual
                                          where ? > ta.amount_dec + (
                                                 select sum(tb.amount_dec)
                                                   from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.hjalririaid_chr = ?))
                                  and ta.hjalririaid_chr = ?";
                            #endregion
                        }
                        else
                        {
                            #region 生成依据补记价格的原始收费明细(不能修改状态为已冲正，否则该医嘱产生的所有收费明细都不能更改单价)

                            // When no earlier row points at the original charge, the SUM yields
                            // null, the comparison in the guard is unknown, the guard subquery
                            // returns no row, and the insert goes ahead whatever RefAmount is.
                            strSQL = @"insert into t_opr_bih_patientcharge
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
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno, itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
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
                                      ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ?
                                  and not exists (
                                         select 1
                                           from dual
                                          where ? > ta.amount_dec + (
                                                 select sum(tb.amount_dec)
                                                   from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.hjalririaid_chr = ?))
                                  and ta.hjalririaid_chr = ?";
                            #endregion
                        }

                        // The 15 values are bound by position, in the order the ? markers appear.
                        // Those are: new ID, order ID fallback, amount, creator, operator,
                        // pstatus, activator, refund checker, amount for the total, original ID,
                        // return bill number, source charge ID, guard amount, guard hjalriria and
                        // source hjalriria. Reordering the SQL requires reordering these.
                        clsHRP.CreateDatabaseParameter(15, ref objParameter);
                        // The sequence number is left-padded with zeros to 18 characters, so 12345
                        // becomes 000000000000012345; the same string goes into p_glstRefPChargeID
                        // on success.
                        objParameter[0].Value = glngNewID[i].ToString().PadLeft(18, '0');
                        // Index 1 is the fallback for orderid_chr, not an active date;
                        // strActiveDat fills it.
                        objParameter[1].Value = strActiveDat;
                        objParameter[2].Value = objRefund.RefAmount;
                        objParameter[3].Value = EmpID;
                        objParameter[4].Value = EmpID;
                        objParameter[5].Value = objRefund.m_intPStatus;
                        objParameter[6].Value = EmpID;
                        objParameter[7].Value = EmpID;
                        // This amount is multiplied by unitprice_dec before rounding to two
                        // places: a RefAmount of 3 at 1.255 gives round(3.765, 2) = 3.77, stored
                        // as -3.77.
                        objParameter[8].Value = objRefund.RefAmount;
                        objParameter[9].Value = objRefund.PChargeID;
                        // Index 10 receives the same p_strActive_Dat as the dispensing insert, so
                        // the charge row and its dispensing rows carry the same bill number.
                        objParameter[10].Value = p_strActive_Dat;
                        objParameter[11].Value = objRefund.PChargeID;
                        objParameter[12].Value = objRefund.RefAmount;
                        objParameter[13].Value = p_strHjalririaID;
                        objParameter[14].Value = p_strHjalririaID;

                        // The statement text chosen by setting 1137 is executed with the
                        // parameters bound above.
                        lngRes = clsHRP.lngExecuteParameterSQL(strSQL, ref lngAffectedRow, objParameter);
                        // The insert can succeed yet affect no row, either because the guard
                        // rejected the amount or because no source row matches the charge ID and
                        // hospital area; lngAffectedRow below 1 treats both as failure.
                        if (lngRes <= 0 || lngAffectedRow < 1)
                        {
                            //出错则回滚
                            ContextUtil.SetAbort();
                            // The failing charge ID is recorded just before the return, so the
                            // error list holds at most one ID, the entry that stopped processing.
                            p_glsErrorPchargeID.Add(objRefund.PChargeID);
                            return lngRes;
                        }
                        else
                        {
                            //存储产生的退费明细ID
                            p_glstRefPChargeID.Add(glngNewID[i].ToString().PadLeft(18, '0'));
                        }
                    }

                    #endregion
                }

                #region 申请退费确认功能
                // Confirmation is recorded only when p_blnIsApplyComfirm is set and
                // p_dtbApplyComfirm has a row; it runs after all entries, so an earlier failure
                // has already returned.
                if (p_blnIsApplyComfirm && p_dtbApplyComfirm != null && p_dtbApplyComfirm.Rows.Count > 0)
                {

                    // Only the first row is used; it needs the columns applyid_chr, comfirmlevel,
                    // result, remark and operempid, because the DataRow indexer throws on a
                    // missing column and the catch block then handles it.
                    DataRow drApplyComfirm = p_dtbApplyComfirm.Rows[0];

                    //退费申请单号
                    string strApplyID = drApplyComfirm["applyid_chr"].ToString().Trim();
                    // TryParse leaves 0 in intComfirmLevel or intResult when the text is empty or
                    // not an integer, so a blank level is passed on as 0.
                    int intComfirmLevel = 0; int.TryParse(drApplyComfirm["comfirmlevel"].ToString().Trim(), out intComfirmLevel);
                    int intResult = 0; int.TryParse(drApplyComfirm["result"].ToString().Trim(), out intResult);
                    string strRemark = drApplyComfirm["remark"].ToString().Trim();
                    string strEmpID = drApplyComfirm["operempid"].ToString().Trim();

                    //根据审核结果,更新收费退费记录表信息

                    clsSvc_ItemReturnComfirm_Update objComfirm_Update = new clsSvc_ItemReturnComfirm_Update();
                    // The confirmation uses strEmpID from the row, not the EmpID parameter used
                    // for the charge and dispensing rows.
                    long lngComfirmRes = objComfirm_Update.m_lngInsertInvoiceReturnComfirm(p_objPrincipal, strApplyID, intComfirmLevel, intResult, strRemark, strEmpID, p_strHjalririaID);
                    objComfirm_Update.Dispose();
                    objComfirm_Update = null;

                    // Only a negative result aborts here, while the SQL steps also fail on 0;
                    // lngRes is not touched, so a successful confirmation leaves the return value
                    // as before.
                    if (lngComfirmRes < 0)
                    {
                        ContextUtil.SetAbort();
                        return lngComfirmRes;
                    }
                }
                #endregion

                #endregion

            }
            catch (Exception err)
            {
                // Exceptions are logged here and not rethrown, so the caller sees only lngRes.
                // The transaction is aborted and lngRes is set to -1.
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(err, true);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                // The finally block runs on every path once the try has started, including the
                // early returns inside it.
                clsHRP.Dispose();
                clsHRP = null;
            }

            // On success lngRes holds the code of the last stored call, normally the last negative
            // charge insert; if every entry had m_blnStatus false, it is the result of the
            // settings query.
            return lngRes;

        }
    }
}
