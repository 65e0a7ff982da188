/*
 * Reverses inpatient charges for a list of refund entries inside one COM+ transaction. After a
 * privilege check it may mark attach relations and common applies as received. It then reserves
 * one new charge id per entry and, for each entry, adjusts the drug dispensing detail rows and
 * inserts a negative copy of the original charge row. The server time read at the start, the new
 * ids and a return bill number looked up per order execution id are shared by each entry's
 * statements. Created reversal ids and failed entries go back through the two out lists. Each
 * early exit after the privilege check, and the exception handler, calls SetAbort so the call's
 * writes are rolled back together.
 */
#region using

using System;
using System.Collections;
using System.Data;
using System.Text;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;
using System.Security.Principal;
using System.EnterpriseServices;
using System.EnterpriseServices.CompensatingResourceManager;

#endregion

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// 住院费用服务类
    /// </summary>
    public partial class clsCharge : clsMiddleTierBase
    {
        
        ///<summary>
        /// 药品冲销操作（绑定住院的服务）
        /// 先检查配药状态，再对冲销的病人费用进行计费
        /// <summary>
        /// <param name="p_objPrincipal">授权用户</param>
        /// <param name="ChargeIDArr">病人费用信息</param>
        /// <param name="EmpID">医生或护士ID</param>
        /// <param name="EmpName">医生或护士姓名</param>
        /// <returns>权限检查失败或配药数据已变动返回-1,其他情况返回最后一次数据库操作的结果</returns>
        [AutoComplete]
        public long m_lngPatchRefundment(IPrincipal p_objPrincipal, ArrayList ChargeIDArr,
            string EmpID, string EmpName, List<string> p_glsApplyID, List<string> p_glsRelationID, out List<string> p_glsErrorPchargeID, 
            bool blnStopOrder, out List<string> p_glstRefPChargeID,bool p_blnIsApplyComfirm,DataTable p_dtbApplyComfirm,string p_strHjalririaID)
        {
            // lngRes holds the result of the most recent database call assigned to it, and that is
            // the value returned on the normal path. lngResult receives affected-row counts from
            // executes and, near the end, the confirmation service's result. Because the method
            // carries AutoComplete, a normal return votes to commit unless SetAbort was called
            // first.
            long lngRes = 0;
            long lngResult = 0;
            // Both out lists are set to null first because C# requires them assigned before any
            // return. A caller stopped by the privilege check or by a failed status update gets
            // both back as null.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                 "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchRefundment");
            // A failed privilege check returns -1 before any database work, so no SetAbort is
            // needed here.
            if (lngRes < 0) { return -1; }
            string strSql = "";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                int i = 0;
                int j = 0;
                IDataParameter[] objParam = null;
                // The database clock, not the application server's, supplies every timestamp
                // string built below. It is read once, so all entries of one call share the same
                // time value.
                strSql = "select sysdate from dual";
                DataTable dtbCurrentTime = null;
                lngRes = objHRPSvc.DoGetDataTable(strSql, ref dtbCurrentTime);
                DateTime dtServerTime = Convert.ToDateTime(dtbCurrentTime.Rows[0][0]);
                // This is the default value for the return bill number. Inside the loop it is
                // overwritten for each entry, either with a looked-up bill number or with this
                // same second-precision timestamp.
                string strPChargeIDDateFlag = dtServerTime.ToString("yyyyMMddHHmmss");

                //申请标记为接收
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    // Each trimmed relation id is set to status 2 for the given hjalriria id. If
                    // any single update returns zero or less, the whole call is aborted and that
                    // value is returned, so the apply updates that follow are never attempted.
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ? and hjalririaid_chr = ?";
                    for (i = 0; i < p_glsRelationID.Count;i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = p_glsRelationID[i].Trim();
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    // Apply ids are marked with charge status 3 the same way. Here too, a result
                    // of zero or less from one row ends the call before any charge work begins.
                    strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";
                    for (j = 0; j < p_glsApplyID.Count; j++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = p_glsApplyID[j].Trim();
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
                // Assigning null here clears only the method's own parameter variables. The
                // caller's lists stay as they were.
                p_glsApplyID = null;
                p_glsRelationID = null;

                // The error list is created only at this point. A caller stopped by an earlier
                // return therefore receives null rather than an empty list.
                p_glsErrorPchargeID = new List<string>();
                long[] lngPchargeid = null;
                int intChargeIDCount = ChargeIDArr.Count;

                objHRPSvc = new clsHRPTableService();
                // One sequence value is reserved per refund entry, and entry i later takes
                // lngPchargeid[i] as its new charge id. If the call fails, returns nothing, or
                // returns a different count, the transaction is aborted and the sequence call's
                // result is returned. This happens before any charge row is written.
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", intChargeIDCount, ref lngPchargeid);
                if (lngRes <= 0 || lngPchargeid == null || lngPchargeid.Length <= 0 || lngPchargeid.Length != intChargeIDCount)
                {    
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                // This flag is set for an entry once a partial dispensing copy has been inserted.
                // It decides which pair of charge insert texts is used for that entry.
                bool blnIsHaveRefByMed = false;

                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);
                List<string> orderExecIDArr = new List<string>(p_glstRefPChargeID.Count);
                //收集不重复的执行单号
                for (int k = 0; k < ChargeIDArr.Count; k++)
                {
                    // Each entry is cast with as, so every item of ChargeIDArr is expected to be a
                    // clsBihRefCharge_VO. The list keeps each order execution id once, in
                    // first-seen order, and is the key set passed to the bill number lookup.
                    clsBihRefCharge_VO objBihRefData = ChargeIDArr[k] as clsBihRefCharge_VO;
                    if (!orderExecIDArr.Contains(objBihRefData.m_strOrderExecID))
                    {
                        orderExecIDArr.Add(objBihRefData.m_strOrderExecID);
                    }
                }
                orderExecIDArr.TrimExcess();
                Dictionary<string, string> htbOrderExecandReturnBillMed = null;
                clsBIHCommonInfo_Svc objBIHCommInfoSvc = new clsBIHCommonInfo_Svc();
                // The lookup fills a dictionary that maps an order execution id to a return bill
                // number for this hjalriria id. It is read once per entry below. The service
                // object is disposed straight after the call.
                lngRes = objBIHCommInfoSvc.m_lngGetReturnMedBillNO(p_objPrincipal, orderExecIDArr.ToArray(), out htbOrderExecandReturnBillMed,p_strHjalririaID);
                objBIHCommInfoSvc.Dispose();
                objBIHCommInfoSvc = null;

                // Setting 1137 is read for this hjalriria id. If the query fails or finds no row,
                // the value stays "0". Any value other than "1" selects the insert variants that
                // write 9 as the order execution type instead of copying it.
                string strCanCommGUnitMerge = "0";
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and hjalririaid_chr = ?";
                DataTable dtbSetting = new DataTable();
                objParam = null;
                objHRPSvc.CreateDatabaseParameter(1,ref objParam);
                objParam[0].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbSetting,objParam);
                if (lngRes > 0 && dtbSetting.Rows.Count > 0)
                {
                    strCanCommGUnitMerge = dtbSetting.Rows[0]["setstatus_int"].ToString();
                }

                // Entries are handled in list order, and entry i pairs with sequence value i. A
                // charge insert that writes nothing for one entry does not stop the loop or abort
                // the transaction; it is only reported in the error list.
                for (i = 0; i < intChargeIDCount;i++ )
                {
                    // This string is formatted from the fixed server time, so every entry gets the
                    // same value. It is bound as the fallback order id, which the insert uses
                    // through nvl when the original charge has no order id.
                    string strRefDataFlag = dtServerTime.ToString("yyyyMMddHHmmssffff");
                    clsBihRefCharge_VO objBihRefData = ChargeIDArr[i] as clsBihRefCharge_VO;
                    blnIsHaveRefByMed = false;

                    // If the entry's order execution id has a return bill number, that number is
                    // written to returnmedbillno. Otherwise the 14-digit server timestamp is
                    // written there instead.
                    if (htbOrderExecandReturnBillMed.ContainsKey(objBihRefData.m_strOrderExecID))
                    {
                        strPChargeIDDateFlag = htbOrderExecandReturnBillMed[objBihRefData.m_strOrderExecID];
                    }
                    else 
                    {
                        strPChargeIDDateFlag = dtServerTime.ToString("yyyyMMddHHmmss");
                    }


                // Only entries whose m_blnStatus is true are processed. Other entries are skipped
                // without being added to either out list.
                if (objBihRefData.m_blnStatus)
                {
                  
                    //对药品需要进行退药状态或配药状态的判断
                    if (objBihRefData.m_intPutMedicineFlag == 1)
                    {
                        // This block runs only for drug entries (m_intPutMedicineFlag 1).
                        // blnIsHaveRefMed starts true, meaning the dispensing detail is still
                        // undispensed and can be closed and replaced in place. It turns false when
                        // the drug has already been dispensed, which leads to the negative-copy
                        // insert further down.
                        bool blnIsHaveRefMed = true;
                        string strPchargeID = string.Empty;
                        string strPutMedDetailID = string.Empty;
                        strSql = @"select a.pchargeid_chr,a.status_int,isput_int,a.putmeddetailid_chr
                                      from t_bih_opr_putmeddetail a
                                     where a.pchargeid_chr = ? 
                                       and a.status_int = 1 
                                       and a.hjalririaid_chr = ?";
                        // The entry's own charge id must have at least one active (status 1)
                        // dispensing row for this hjalriria id. Otherwise the transaction is
                        // aborted and -1 is returned. dtbCurrentTime is reused here as a plain
                        // result table.
                        objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                        objParam[0].Value = objBihRefData.PChargeID;
                        objParam[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbCurrentTime, objParam);
                        if (lngRes < 0 || dtbCurrentTime.Rows.Count < 1)
                        {
                            //冲销重算计费，给单行药品状态判断数据时0~n行冲销数据
                            ContextUtil.SetAbort();
                            return -1;
                        }

                        // Only the first returned row is examined. Its detail id is kept so the
                        // partial-refund insert can select exactly the row that the update below
                        // closes.
                        DataRow drMedCharge = dtbCurrentTime.Rows[0];
                        strPutMedDetailID = drMedCharge["putmeddetailid_chr"].ToString();
                        // isput_int 0 means the row can still be edited in place. Any other value
                        // clears the flag and sends the entry to the negative copy.
                        if (int.Parse(drMedCharge["isput_int"].ToString()) == 0)
                        {
                            if (int.Parse(drMedCharge["status_int"].ToString()) == 1)
                            {
                                // With an active undispensed row, the entry's own charge id
                                // becomes the target of both the closing update and the
                                // replacement insert.
                                strPchargeID = objBihRefData.PChargeID;
                            }
                            else if (objBihRefData.m_glsRefPChargeID != null
                                && objBihRefData.m_glsRefPChargeID.Count > 0)
                            {
                                  //按行统计配药并进行状态审核
                                int k = 0;
                                // One placeholder is built per related charge id. For example, 3
                                // ids give "?,?,?", and the hjalriria id is bound last at index
                                // Count.
                                StringBuilder strBuilder
                                    = new StringBuilder(21 * objBihRefData.m_glsRefPChargeID.Count);
                                for (k = 0; k < objBihRefData.m_glsRefPChargeID.Count - 1; k++)
                                {
                                    strBuilder.Append("?,");
                                }
                                strBuilder.Append("?");
                                strSql = @"select a.pchargeid_chr,a.isput_int
                                              from t_bih_opr_putmeddetail a
                                             where a.pchargeid_chr in (" + strBuilder.ToString().Trim() + @")
                                               and a.status_int = 1 
                                               and a.hjalririaid_chr = ?";
                                strBuilder = null;
                                objParam = null;
                                objHRPSvc.CreateDatabaseParameter(objBihRefData.m_glsRefPChargeID.Count + 1, ref objParam);
                                for (k = 0; k < objBihRefData.m_glsRefPChargeID.Count; k++)
                                {
                                    objParam[k].Value = objBihRefData.m_glsRefPChargeID[k].ToString();
                                }
                                objParam[objBihRefData.m_glsRefPChargeID.Count].Value = p_strHjalririaID;
                                // Exactly one active row must be found among the related charge
                                // ids. Zero rows or several rows abort the whole call with -1. If
                                // that single row is already dispensed (isput_int 1), the flag is
                                // cleared so a negative copy is written, but the target charge id
                                // is still the entry's own.
                                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbCurrentTime, objParam);
                                //配药单行数据变动,我们需要重新计费
                                if (lngRes > 0 && dtbCurrentTime.Rows.Count == 1)
                                {
                                    if (int.Parse(dtbCurrentTime.Rows[0]["isput_int"].ToString()) == 1)
                                    {
                                        blnIsHaveRefMed = false;
                                    }
                                    strPchargeID = objBihRefData.PChargeID;
                                }
                                else
                                {
                                    //期间数据库事物在进行操作
                                    ContextUtil.SetAbort();
                                    return -1;
                                }
                            }
                        }
                        else
                        {
                            // A dispensed row is not edited. The reversal is recorded as a new
                            // negative dispensing row instead.
                            blnIsHaveRefMed = false;
                        }
                        if (blnIsHaveRefMed)
                        {
                            // This update closes every active, undispensed dispensing row of the
                            // target charge by setting status_int to 0. The partial-refund insert
                            // below copies from a row with status 0, so this update must run
                            // before it.
                            strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0
                                   and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(2, ref objParam);
                            objParam[0].Value = strPchargeID;
                            objParam[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                            //生成冲销配药单数据
                            if (objBihRefData.m_intRefAllFlag == 0)
                            {
                                // For a partial refund (m_intRefAllFlag 0), a new active row
                                // replaces the closed one and carries the remaining quantity. For
                                // example, get_dec 10 with RefAmount 3 gives a new row with
                                // get_dec 7 and status 1. For any other flag value no new row is
                                // made, so the closed row stands alone.
                                strSql = @"insert into t_bih_opr_putmeddetail
                                              (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                               orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int, dosage_dec,
                                               dosageunit_vchr, chargeitemid_chr, medid_chr, medname_vchr, isrich_int,
                                               dosetypeid_chr, execfreqid_chr, exectimes_int, execdays_int,
                                               unitprice_mny, unit_vchr, get_dec, pchargeid_chr, creator_chr, create_dat,
                                               isput_int, puttype_int, putmedreqid_chr, exectime_vchr, pubdate_dat,
                                               needconfirm_int, activatetype_int, isrecruit_int, areaseq_int,
                                               outgetmeddays_int, medstoreid_chr, medicnetype_int, putmedtype_int,
                                               bedid_chr, examreturnmed_int, examreturnmed_dat, status_int,
                                               nurserexecorder_dat, nurserexecbillno_chr, deptid_chr,hjalririaid_chr)
                                              select lpad(seq_putmeddetail.nextval, 18, '0'), a.areaid_chr,
                                                     a.paientid_chr, a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                                     a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                                     a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                                     a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                                     a.execdays_int, a.unitprice_mny, a.unit_vchr, a.get_dec - ?, ?, ?,
                                                     sysdate, a.isput_int, a.puttype_int, a.putmedreqid_chr,
                                                     a.exectime_vchr, a.pubdate_dat, a.needconfirm_int,
                                                     a.activatetype_int, a.isrecruit_int, a.areaseq_int,
                                                     a.outgetmeddays_int, a.medstoreid_chr, a.medicnetype_int,
                                                     a.putmedtype_int, a.bedid_chr, a.examreturnmed_int,
                                                     a.examreturnmed_dat, 1, a.nurserexecorder_dat,
                                                     a.nurserexecbillno_chr, a.deptid_chr,a.hjalririaid_chr
                                                from t_bih_opr_putmeddetail a
                                               where a.pchargeid_chr = ?
                                                 and a.status_int = 0
                                                 and isput_int = 0
                                                 and a.hjalririaid_chr = ?
                                                 and a.putmeddetailid_chr = ?";
                                // The bind order follows the placeholders: the quantity to
                                // subtract, the new row's charge id, the creator, the charge id
                                // for the source row, the hjalriria id and the row just closed.
                                objHRPSvc.CreateDatabaseParameter(6, ref objParam);
                                objParam[0].Value = objBihRefData.RefAmount;
                                objParam[1].Value = strPchargeID;
                                objParam[2].Value = EmpID;
                                objParam[3].Value = strPchargeID;
                                objParam[4].Value = p_strHjalririaID;
                                objParam[5].Value = strPutMedDetailID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                                // blnIsHaveRefByMed is reset for each entry, so only this
                                // entry uses the two inserts in the else branch below.
                                blnIsHaveRefByMed = true;
                            }
                        }
                        else
                        {
                            // Used when the drug is already dispensed. Each active dispensing row
                            // of the entry's charge id is copied with get_dec set to the negated
                            // refund quantity, status_int 2, and originalputmeddetailid_chr
                            // pointing at its source row. The source rows are left unchanged. For
                            // example, RefAmount 3 writes get_dec -3.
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
                                           iprealgross_vchr, doctorid_chr, originalputmeddetailid_chr, deptid_chr,hjalririaid_chr)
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
                                                 a.doctorid_chr, a.putmeddetailid_chr, a.deptid_chr,a.hjalririaid_chr
                                            from t_bih_opr_putmeddetail a
                                           where a.status_int = 1
                                             and a.pchargeid_chr = ?
                                             and a.hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter(4, ref objParam);
                            // Here the refund amount is negated in C# by multiplying with decimal
                            // -1. The charge inserts below instead negate inside SQL with "* -1".
                            objParam[0].Value = objBihRefData.RefAmount * new decimal(-1);
                            objParam[1].Value = EmpID;
                            objParam[2].Value = objBihRefData.PChargeID;
                            objParam[3].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                        }
                    }
                    // The four inserts differ only in two ways. When setting 1137 is "1",
                    // orderexectype_int is copied from the original row; otherwise 9 is written.
                    // For an entry whose partial dispensing copy has been made, attachorderid_vchr
                    // is null and putmedicineflag_int is -1.
                    if (!blnIsHaveRefByMed)
                    {
                        //特殊处理是否CIS医生进行申请
                        //检查是否提交冲销申请
                        if (strCanCommGUnitMerge == "1")
                        {
                            // These rules hold for all four charge inserts. amount_dec is the
                            // refund quantity negated, and totalmoney_dec is round(quantity × unit
                            // price, 2) negated. acctmoney_dec is 0, totaldiffcostmoney_dec is the
                            // original value negated with null read as 0, and pchargeidorg_chr
                            // links the new row back to the original. Example: quantity 3 at unit
                            // price 1.25 gives amount_dec -3 and totalmoney_dec -3.75.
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
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,newdiscount_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr,discountflag, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), ta.orderexectype_int,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0,ta.newdiscount_dec, attachorderid_vchr, null, ta.spec_vchr,
                                  ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr,ta.discountflag, ?, ?, ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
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
                        }
                        else
                        {
                            // The not exists guard blocks the insert when the refund quantity is
                            // larger than the original quantity plus the sum of all rows already
                            // linked to it. Example: an original of 10 with earlier reversals
                            // totalling -4 leaves 6. A refund of 6 is inserted, since 6 > 6 is
                            // false, but a refund of 7 inserts nothing and is then reported as an
                            // error.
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
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,newdiscount_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr,discountflag, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0,ta.newdiscount_dec, attachorderid_vchr, null, ta.spec_vchr,
                                  ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr,ta.discountflag, ?, ?, ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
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
                        }
                    }
                    else 
                    {
                        //特殊处理是否CIS医生进行申请
                        //检查是否提交冲销申请
                        if (strCanCommGUnitMerge == "1")
                        {
                            // In every variant, pstatus_int is written as 1 and activatetype_int
                            // as 2. The activation, creation and refund dates come from sysdate,
                            // and dayaccountid_chr is written as null rather than copied from the
                            // original.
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
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,newdiscount_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr,discountflag, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?),ta.orderexectype_int,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0,ta.newdiscount_dec, null, null, ta.spec_vchr,
                                  -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr,ta.discountflag, ?, ?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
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
                        }
                        else 
                        {
                            // This variant combines the fixed order execution type 9 with the null
                            // attach order id and putmedicineflag_int -1.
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
                                     chargeactive_dat, totalmoney_dec, acctmoney_dec,newdiscount_dec,
                                     attachorderid_vchr, attachorderbasenum_dec, spec_vchr,
                                     putmedicineflag_int, chargedoctorid_chr, chargedoctor_vchr,
                                     chargedoctorgroupid_chr,discountflag, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,totaldiffcostmoney_dec,hjalririaid_chr)
                           select ?, ta.patientid_chr,
                                  ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                  ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                  ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                  ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                  ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                  sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                  ta.status_int, 1, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                  2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                  ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                  ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                  ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                  round (? * ta.unitprice_dec, 2) * -1, 0,ta.newdiscount_dec, null, null, ta.spec_vchr,
                                  -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr,ta.discountflag, ?, ?,ta.itemchargetype_vchr,nvl(ta.totaldiffcostmoney_dec,0)*-1,ta.hjalririaid_chr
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
                        }
                    }
                    // The fourteen values are shared by all four charge inserts and are bound by
                    // position, so any edit to one SQL text must keep this order: new id, fallback
                    // order id, amount, creator, operator, activator, refund checker, amount for
                    // the total, original charge id, return bill number, charge id in the where
                    // clause, guard threshold, then the hjalriria id for the subquery and for the
                    // outer query.
                    objHRPSvc.CreateDatabaseParameter(14, ref objParam);
                    // Example: sequence value 12345 becomes "000000000000012345", which is 18
                    // characters. The same padded string is added to the created list, so callers
                    // see the id exactly as stored. RefAmount is bound three times: for
                    // amount_dec, for the money total and as the guard threshold.
                    objParam[0].Value = lngPchargeid[i].ToString().PadLeft(18, '0');
                    objParam[1].Value = strRefDataFlag;
                    objParam[2].Value = objBihRefData.RefAmount;
                    objParam[3].Value = EmpID;
                    objParam[4].Value = EmpID;
                    objParam[5].Value = EmpID;
                    objParam[6].Value = EmpID;
                    objParam[7].Value = objBihRefData.RefAmount;
                    objParam[8].Value = objBihRefData.PChargeID;
                    objParam[9].Value = strPChargeIDDateFlag;
                    objParam[10].Value = objBihRefData.PChargeID;
                    objParam[11].Value = objBihRefData.RefAmount;
                    objParam[12].Value = p_strHjalririaID;
                    objParam[13].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngResult, objParam);
                    // If the execute fails or inserts no row (the guard blocked the reversal or
                    // no original charge matched), the caller's charge id is reported as an
                    // error. Otherwise the new padded id is reported as created.
                    if (lngRes <= 0 || lngResult < 1)
                    {
                        //解决如果以前有冲销则不进行计费情况
                        p_glsErrorPchargeID.Add(objBihRefData.PChargeID);
                    }
                    else
                    {
                        p_glstRefPChargeID.Add(lngPchargeid[i].ToString().PadLeft(18, '0'));
                    }
                }}

                //申请的确认操作
                if (p_blnIsApplyComfirm && p_dtbApplyComfirm != null && p_dtbApplyComfirm.Rows.Count > 0)
                {
                    // Confirmation runs only when p_blnIsApplyComfirm is true, and only the first
                    // row of the table is read. A level or result that does not parse as an
                    // integer is passed as 0, because TryParse leaves its output at 0 on failure.
                    DataRow row = p_dtbApplyComfirm.Rows[0];
                    string applyid = row["applyid_chr"].ToString().Trim();
                    int comfirmlevel = 0;
                    int.TryParse(row["comfirmlevel"].ToString().Trim(), out comfirmlevel);
                    int result = 0;
                    int.TryParse(row["result"].ToString().Trim(), out result);
                    string remark = row["remark"].ToString().Trim();
                    string operempid = row["operempid"].ToString().Trim();
                    //业务处理
                    clsSvc_ItemReturnComfirm_Update svc_up = new clsSvc_ItemReturnComfirm_Update();
                    // The confirmation is written through a separate service with the same
                    // principal and hjalriria id, after all charge rows. Its result replaces
                    // lngResult but not lngRes, so on success the value returned is unaffected by
                    // it.
                    lngResult = svc_up.m_lngInsertInvoiceReturnComfirm(p_objPrincipal, applyid, comfirmlevel,
                        result, remark, operempid,p_strHjalririaID);
                    svc_up.Dispose();
                    svc_up = null;

                    // A negative result aborts the whole transaction, including the charge rows
                    // written above, and is returned.
                    if (lngResult < 0)
                    {
                        ContextUtil.SetAbort();
                        return lngResult;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged here and not rethrown; the transaction is aborted and
                // the caller receives -1.
                clsLogText objLogError = new clsLogText();
                // The exception is written through clsLogText before lngRes is set to -1. The loop
                // stops at whichever entry raised it.
                objLogError.LogError(ex);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                // The table service disposed here is the instance created just before the sequence
                // call. The finally block also runs on the early returns inside the try block.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // This line is reached after the loop and confirmation, or after the catch block. On
            // the normal path, AutoComplete commits the transaction when the method returns
            // without SetAbort having been called.
            return lngRes;
        }
    }
}
