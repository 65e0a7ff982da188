using System;
using System.Collections.Generic;
using System.Text;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using System.Collections;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院退药相关服务
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsRefund : clsMiddleTierBase
    {
        /// <summary>
        /// Every public method runs inside the COM+ transaction that the class attributes require
        /// and is marked AutoComplete. A normal return therefore commits, and only an explicit
        /// ContextUtil.SetAbort rolls back. Each method catches and logs its own exceptions and
        /// then returns normally. Unless the catch block or earlier code called SetAbort, an error
        /// partway through leaves the earlier writes in the transaction. Instances are pooled, and the class
        /// keeps no per-call state in fields.
        /// </summary>
        public clsRefund() { }
        /// <summary>
        /// 退药
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="ChargeIDArr"></param>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="p_glsApplyID"></param>
        /// <param name="p_glsRelationID"></param>
        /// <param name="p_glsErrorPchargeID"></param>
        /// <param name="blnStopOrder"></param>
        /// <param name="p_glstRefPChargeID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngPatchRefundment(
            IPrincipal p_objPrincipal,
            ArrayList ChargeIDArr,
            String EmpID,
            String EmpName,
            List<String> p_glsApplyID,
            List<String> p_glsRelationID,
            out List<string> p_glsErrorPchargeID,
            bool blnStopOrder,
            out List<string> p_glstRefPChargeID,
            string p_strHjalririaID
            )
        {
            // lngRes carries the status of the latest database call and becomes the return value.
            // lngRtn is the count the execute calls hand back, and the code reads it as rows
            // affected. So a charge insert with lngRtn below 1 is treated as having written
            // nothing, and that is the only test that sends an item to the error list.
            long lngRes = 0, lngRtn = 0;
            // Any early return leaves null in whichever out list has not been created yet. The
            // error list exists from just after the application updates. The refunded list exists
            // only after the sequence check. Callers must therefore handle null as well as empty
            // lists.
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            string strSql = "";//查询或操作语句
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngPatchRefundment");
            // A negative privilege result returns -1 at once. No SetAbort is called here because
            // nothing has been written by this call yet.
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The time is read from the database clock, not the application server. The
                // bill-number fallback and the nvl order-id fallback built from dat therefore use
                // the same clock as the sysdate columns the inserts write.
                strSql = "select sysdate from dual";
                DataTable dtResult = null;
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                // Rows[0][0] is read without a row check. An empty result throws here, and the
                // catch block logs it, aborts and returns -1.
                DateTime dat = Convert.ToDateTime(dtResult.Rows[0][0]);
                String strDat = dat.ToString("yyyyMMddHHmmss");
                // Both lists must be non-empty for either update to run, so apply ids without
                // relation ids change neither table. Each id is trimmed before binding, and every
                // update is scoped to p_strHjalririaID.
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    //将退费申请关联单关联关系取消
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ? and hjalririaid_chr=?";
                    // The status test is on lngRes, not on lngRtn. A relation id that matches no
                    // row therefore passes without complaint, and only a failing call stops the
                    // loop. All relation rows are handled before any application row.
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsRelationID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            // AutoComplete would commit on a normal return, so SetAbort is what
                            // undoes this call's earlier updates. Example: with three relation ids
                            // and a failure on the second, the first id's status change is rolled
                            // back as well.
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    //将退费申请状态置为已清退费申请
                    strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr=? ";
                    // This loop is reached only when every relation update succeeded. As above, an
                    // apply id that matches no row is not an error, while a failing call aborts
                    // everything done so far in this call.
                    for (int i = 0; i < p_glsApplyID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
                // Setting the parameters to null only clears this method's copies of the
                // references. The caller's lists and their contents stay as they were.
                p_glsApplyID = null;
                p_glsRelationID = null;
                // The list is created before the sequence call. A sequence failure therefore
                // returns an empty error list while p_glstRefPChargeID is still null.
                p_glsErrorPchargeID = new List<string>();
                long[] p_lngPchargeIDArr = null;//SEQUENCE
                // ncount fixes the item count for both the sequence call and the main loop. A null
                // ChargeIDArr throws here, and the catch block logs it, aborts and returns -1.
                int ncount = ChargeIDArr.Count;
                objHRPSvc = new clsHRPTableService();
                // One id is reserved for each item up front, and item i always takes
                // p_lngPchargeIDArr[i]. An item skipped later because m_blnStatus is false leaves
                // its reserved id unwritten.
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", ncount, out p_lngPchargeIDArr);
                // An empty ChargeIDArr can never pass this test. A null or zero-length array fails
                // the first tests and any other length fails the count test, so the call aborts
                // and the application updates above roll back. Unless the sequence call throws,
                // the value returned is that call's own status, not -1.
                if (lngRes <= 0 || p_lngPchargeIDArr == null || p_lngPchargeIDArr.Length <= 0 || p_lngPchargeIDArr.Length != ncount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                bool blnPartRefund = false;

                // On a normal finish, every item with m_blnStatus true ends in exactly one of the
                // two out lists. This list gets the item's new 18-character charge id, and the
                // error list gets its original id.
                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                List<String> listExecID = new List<String>(p_glstRefPChargeID.Count);
                // Collects each distinct m_strOrderExecID in first-seen order. The as cast yields
                // null for an element of another type, and reading the property then throws into
                // the catch block. Contains is a linear scan, so this step grows with the square
                // of the item count.
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    clsBihRefCharge_VO objRefChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;
                    if (!listExecID.Contains(objRefChargeVO.m_strOrderExecID))
                    {
                        listExecID.Add(objRefChargeVO.m_strOrderExecID);
                    }
                }
                listExecID.TrimExcess();
                Dictionary<String, String> dicBillNO = null;
                clsBIHCommonInfo_Svc objcommonsvc = new clsBIHCommonInfo_Svc();
                // A single lookup returns the return bill numbers for all distinct execution ids
                // at once. The loop below reads the result by m_strOrderExecID and falls back to a
                // timestamp for any id the dictionary lacks.
                lngRes = objcommonsvc.m_lngGetReturnMedBillNO(p_objPrincipal, listExecID.ToArray(), out dicBillNO, p_strHjalririaID);
                objcommonsvc.Dispose();
                objcommonsvc = null;
                string strReturnBillNOType = "0";
                // Only this hjalriria's setting row is read. With no row, or a failed query, the
                // type stays "0", and the charge inserts then write orderexectype_int 9 instead of
                // copying the original value.
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and a.hjalririaid_chr=?";
                // The one marker is the hjalriria. The setting is looked up per hjalriria, so
                // different hjalriria ids in the same database can follow different rules here.
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // Only the exact text "1" selects the statements that copy orderexectype_int.
                    // Any other stored value, such as "2", leads to the statements that write 9,
                    // the same as a missing row.
                    strReturnBillNOType = dtbResult.Rows[0]["setstatus_int"].ToString();
                }
                for (int i = 0; i < ncount; i++)
                {
                    // This is recomputed from the same dat on every pass, so each item gets the
                    // same 18-digit value: the 14-digit timestamp plus four digits of
                    // ten-thousandths of a second. It is bound only as the nvl fallback for a
                    // source charge with no orderid_chr.
                    strDat = dat.ToString("yyyyMMddHHmmssffff");
                    clsBihRefCharge_VO objBIHChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;
                    string strBillNO;
                    // dicBillNO is keyed by execution id and is read with ContainsKey, so it must
                    // be a dictionary, not null. A null one throws into the catch block and the
                    // call aborts.
                    if (dicBillNO.ContainsKey(objBIHChargeVO.m_strOrderExecID))
                    {
                        strBillNO = dicBillNO[objBIHChargeVO.m_strOrderExecID];
                    }
                    else
                    {
                        // This fallback is used when the execution id had no bill number. Every
                        // such item in one call gets the same 14 digits, so their refund rows
                        // share one bill number.
                        strBillNO = dat.ToString("yyyyMMddHHmmss");
                    }
                    //单或配伍（按残留量计算）
                    if (objBIHChargeVO.m_blnStatus)
                    {
                        //退药执行单修改
                        blnPartRefund = false;
                        // Only m_intPutMedicineFlag 1 sends an item through the dispensing-detail
                        // work. Other flags go straight to the charge insert with blnPartRefund
                        // false. Items with m_blnStatus false skip this whole block, so nothing is
                        // written for them and their id appears in neither out list.
                        if (objBIHChargeVO.m_intPutMedicineFlag == 1)
                        {
                            // blnNotPut starts true and is cleared once the pending row turns out
                            // to be dispensed. tmppchargeid names the charge whose pending rows
                            // are cancelled on the not-dispensed path.
                            bool blnNotPut = true;
                            string tmppchargeid = string.Empty;
                            // 如果执行申请未发药，修改一条记录,否则增加一条冲退记录
                            strSql = @"select a.pchargeid_chr,a.status_int,isput_int,a.putmeddetailid_chr
                                      from t_bih_opr_putmeddetail a
                                     where a.pchargeid_chr = ? 
                                       and a.status_int = 1 and a.hjalririaid_chr=?";
                            // The two markers are the original charge id and the hjalriria. Only
                            // rows with status_int 1 are returned, so cancelled rows (0) and
                            // offset rows (2) never match.
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = objBIHChargeVO.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                            // A failed query or a missing pending row aborts the whole call with
                            // -1. Items already processed in this loop are rolled back too, and
                            // this charge never reaches the error list.
                            if (lngRes < 0 || dtbResult.Rows.Count < 1)
                            {
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            // Only the first row returned is used. With several pending rows for
                            // one charge and no order by clause, the database decides which one
                            // comes first. That row's putmeddetailid_chr later picks the row
                            // copied for a partial refund.
                            DataRow drowResult = dtbResult.Rows[0];
                            // isput_int 0 keeps blnNotPut true and leads to cancellation. Any
                            // other value leads to the offset-row insert instead.
                            if (int.Parse(drowResult["isput_int"].ToString()) == 0)
                            {
                                if (int.Parse(drowResult["status_int"].ToString()) == 1)
                                {
                                    // tmppchargeid stays empty unless one of these two branches
                                    // sets it. The offset path below binds
                                    // objBIHChargeVO.PChargeID directly and does not use it.
                                    tmppchargeid = objBIHChargeVO.PChargeID;
                                }
                                else if (objBIHChargeVO.m_glsRefPChargeID != null && objBIHChargeVO.m_glsRefPChargeID.Count > 0)
                                {
                                    // 多次拆零退药
                                    int i1 = 0;
                                    // Builds one marker per id in m_glsRefPChargeID. For three
                                    // ids, the loop appends "?," twice and the final Append adds
                                    // "?", which gives "?,?,?". With one id the loop adds nothing
                                    // and the text is just "?".
                                    StringBuilder strBufChargeID = new StringBuilder(2 * objBIHChargeVO.m_glsRefPChargeID.Count);
                                    for (i1 = 0; i1 < objBIHChargeVO.m_glsRefPChargeID.Count - 1; i1++)
                                    {
                                        strBufChargeID.Append("?,");
                                    }
                                    strBufChargeID.Append("?");

                                    strSql = @"select a.pchargeid_chr,a.isput_int
                                              from t_bih_opr_putmeddetail a
                                             where a.pchargeid_chr in (" + strBufChargeID.ToString().Trim() +
                                             @")
                                               and a.status_int = 1 and a.hjalririaid_chr=?";
                                    strBufChargeID = null;
                                    // The parameter array has Count + 1 entries: one per listed
                                    // id, in list order, then the hjalriria for the last marker.
                                    objHRPSvc.CreateDatabaseParameter(objBIHChargeVO.m_glsRefPChargeID.Count + 1, out objParams);
                                    for (i1 = 0; i1 < objBIHChargeVO.m_glsRefPChargeID.Count; i1++)
                                    {
                                        objParams[i1].Value = objBIHChargeVO.m_glsRefPChargeID[i1].ToString();
                                    }
                                    objParams[objBIHChargeVO.m_glsRefPChargeID.Count].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                                    // Exactly one matching pending row is required, and zero or
                                    // several rows abort the call with -1. Example: two listed ids
                                    // that both still have pending rows return two rows, and the
                                    // call aborts.
                                    if (lngRes > 0 && dtbResult.Rows.Count == 1)
                                    {
                                        if (int.Parse(dtbResult.Rows[0]["isput_int"].ToString()) == 1)
                                        {
                                            blnNotPut = false;
                                        }
                                        // The rows cancelled below belong to the item's own
                                        // PChargeID, not to the listed ids. The listed ids only
                                        // decide whether the not-dispensed path or the offset path
                                        // is taken.
                                        tmppchargeid = objBIHChargeVO.PChargeID;
                                    }
                                    else
                                    {
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                }
                            }
                            else
                            {
                                // A dispensed pending row always takes the offset path, whatever
                                // m_intRefAllFlag says, and blnPartRefund then stays false.
                                blnNotPut = false;
                            }
                            // On the not-dispensed path, the pending rows are cancelled, and for a
                            // partial refund a reduced copy is added back.
                            if (blnNotPut)
                            {
                                /*1.删除增加度量记录
                                 * 2.删除用户界面发药记录
                                 */
                                strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0 and hjalririaid_chr=?";
                                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                                objParams[0].Value = tmppchargeid;
                                objParams[1].Value = p_strHjalririaID;
                                // Cancels every pending, undispensed row of tmppchargeid, not only
                                // the row read above.
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                // m_intRefAllFlag 0 asks for a partial refund. Any other value
                                // stops after the cancellation, so a full refund of an undispensed
                                // item leaves no pending row behind.
                                if (objBIHChargeVO.m_intRefAllFlag == 0)
                                {
                                    //退药部分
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
                                                 and isput_int = 0 and a.hjalririaid_chr=?
                                                 and a.putmeddetailid_chr = ?";
                                    // The select needs the source row at status_int 0, so this
                                    // insert finds it only because the cancellation update above
                                    // has already run. Example: get_dec 10 with RefAmount 4 leaves
                                    // the old row cancelled at 10 and adds a new pending row of 6
                                    // under the same charge id.
                                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                                    objParams[0].Value = objBIHChargeVO.RefAmount;
                                    objParams[1].Value = tmppchargeid;
                                    objParams[2].Value = EmpID;
                                    objParams[3].Value = tmppchargeid;
                                    objParams[4].Value = p_strHjalririaID;
                                    objParams[5].Value = drowResult["putmeddetailid_chr"].ToString();
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                    // blnPartRefund is set whether or not the insert wrote a row.
                                    // It sends this item to the two partial charge statements
                                    // further down.
                                    blnPartRefund = true;
                                }
                            }
                            else
                            {
                                // On the dispensed path, the pending row is left as it is, and a
                                // status_int 2 row copies it with get_dec set to minus the refund
                                // quantity and originalputmeddetailid_chr pointing back to it. The
                                // select copies every pending row of the charge, so two pending
                                // rows would give two offset rows.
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
                                                 and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                                // The four markers are the negated quantity, the creator, the
                                // charge id and the hjalriria. Example: RefAmount 3 writes get_dec
                                // -3 on the offset row.
                                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                                objParams[0].Value = objBIHChargeVO.RefAmount * -1;
                                objParams[1].Value = EmpID;
                                objParams[2].Value = objBIHChargeVO.PChargeID;
                                objParams[3].Value = p_strHjalririaID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                            }
                        }
                        // blnPartRefund is cleared at the start of each item. Only an item that
                        // takes the partial not-yet-dispensed path uses the two inserts in the
                        // else branch. Those write null attachorderid_vchr and
                        // putmedicineflag_int -1 instead of copying them from the original charge.
                        // Inside each pair, the t_sys_setting value only decides whether
                        // orderexectype_int is copied from the original ("1") or written as 9.
                        if (!blnPartRefund)
                        {
                            // Charges written by this method carry pstatus_int 1 and have no
                            // returnmedbillno2 column. The first query of m_lngRepealRefundMed
                            // looks only for pstatus_int 0 charges, so it finds no row for them.
                            if (strReturnBillNOType == "1")
                            {
                                // The not exists clause refuses the insert when a refund already
                                // linked to this charge through pchargeidorg_chr leaves less than
                                // the requested quantity. Example: original amount_dec 10 and an
                                // earlier refund row of -8 give 10 + (-8) = 2. Asking for 3 gives
                                // 2 < 3, so nothing is inserted, lngRtn comes back 0 and the
                                // original id is reported as an error. Asking for 2 goes through.
                                // With no earlier refund rows the clause never blocks, and several
                                // earlier refund rows are added up before the comparison.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,hjalririaid_chr)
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
                                      round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                      ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?, ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                            }
                            else
                            {
                                // This is the same statement as the one above, except that
                                // orderexectype_int is written as 9. In both, amount_dec is the
                                // negated quantity and totalmoney_dec is the negated
                                // round(quantity × unitprice_dec, 2). Example: quantity 3 at 0.333
                                // gives round(0.999, 2) = 1.00, stored as -1.00. acctmoney_dec is
                                // 0 and dayaccountid_chr is null.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,hjalririaid_chr)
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
                                      round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                      ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?, ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                            }
                        }
                        else if (strReturnBillNOType == "1")
                        {
                            // nvl(orderid_chr, ?) keeps the source order id and uses strDat only
                            // when the source has none. Every column not fed by a marker or a
                            // constant is copied from the source charge ta, status_int included.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,hjalririaid_chr)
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
                                      round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                      -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                        }
                        else
                        {
                            // creator_chr, operator_chr, activator_chr and refundmentchecker all
                            // receive EmpID. create_dat, modify_dat and refundmentdate come from
                            // sysdate at execution, not from the dat read at the start.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,itemchargetype_vchr,hjalririaid_chr)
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
                                      round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                      -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                        }
                        // The fourteen markers are positional and must follow the order they
                        // appear in the SQL text. 0 is the new charge id, 1 the nvl fallback order
                        // id, 2 the refund quantity, 3 the creator, 4 the operator, 5 the
                        // activator and 6 the refund checker. 7 is the quantity for the money
                        // total, 8 the original charge id stored in pchargeidorg_chr and 9 the
                        // return-med bill number. 10 is the original charge id in the where
                        // clause, 11 the hjalriria of the source row, 12 the hjalriria in the
                        // earlier-refund subquery and 13 the quantity limit. All four insert texts
                        // above keep this marker order, which is why they share one binding block.
                        objHRPSvc.CreateDatabaseParameter(14, out objParams);
                        // The sequence value is left-padded to 18 characters, so 12345 becomes
                        // "000000000000012345". The same padded text is what goes into
                        // p_glstRefPChargeID.
                        objParams[0].Value = p_lngPchargeIDArr[i].ToString().PadLeft(18, '0');
                        // strDat is used only here, as the value nvl substitutes for a null
                        // orderid_chr on the source charge.
                        objParams[1].Value = strDat;
                        objParams[2].Value = objBIHChargeVO.RefAmount;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = EmpID;
                        objParams[6].Value = EmpID;
                        // RefAmount is bound three times: as the quantity, in the money total and
                        // as the limit. All three must be the same value for the guard to test the
                        // quantity that is actually written.
                        objParams[7].Value = objBIHChargeVO.RefAmount;
                        // The original charge id is stored in pchargeidorg_chr. The guard's
                        // subquery sums the rows linked through this column, so each refund
                        // written here counts against the next refund of the same charge.
                        objParams[8].Value = objBIHChargeVO.PChargeID;
                        // This is the order bill number from the lookup, or the call's timestamp
                        // fallback.
                        objParams[9].Value = strBillNO;
                        objParams[10].Value = objBIHChargeVO.PChargeID;
                        objParams[11].Value = p_strHjalririaID;
                        objParams[12].Value = p_strHjalririaID;
                        objParams[13].Value = objBIHChargeVO.RefAmount;
                        // One execute call runs per item, and nothing is batched. The result
                        // decides which out list receives the item.
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        // An insert that ran but wrote no row means the source charge was not
                        // found for this hjalriria or the earlier-refund check refused it. The
                        // original id is reported and the loop moves on without aborting, so the
                        // other items still commit.
                        if (lngRes > 0 && lngRtn < 1)
                        {
                            p_glsErrorPchargeID.Add(objBIHChargeVO.PChargeID);
                        }
                        else
                        {
                            // This branch covers every other outcome of the call, including one
                            // where lngRes is not positive.
                            p_glstRefPChargeID.Add(p_lngPchargeIDArr[i].ToString().PadLeft(18, '0'));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is logged and the transaction aborted. Rows written for earlier
                // items are discarded even though p_glstRefPChargeID may already list them, and
                // the method returns -1.
                String str = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                // The early returns inside try also pass through this finally, so the service is
                // disposed on every exit once the try has begun.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // The value is whatever the last database call returned, or -1 after a logged
            // exception. A positive result alone does not show that every item was refunded, so
            // p_glsErrorPchargeID has to be checked.
            return lngRes;
        }
        /// <summary>
        /// 退药(新)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_strexecDeptId"></param>
        /// <param name="p_strareaId"></param>
        /// <param name="p_strCurrentDeptId"></param>
        /// <param name="EmpID"></param>
        /// <param name="EmpName"></param>
        /// <param name="p_glsApplyID"></param>
        /// <param name="p_glsRelationID"></param>
        /// <param name="p_glsErrorPchargeID"></param>
        /// <param name="ChargeIDArr"></param>
        /// <param name="blnStopOrder"></param>
        /// <param name="p_glstRefPChargeID"></param>
        /// <param name="p_blnIsApplyComfirm"></param>
        /// <param name="p_dtbApplyComfirm"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngPatchRefundment(IPrincipal p_objPrincipal, ArrayList ChargeIDArr, String p_strRegisterId, String p_strexecDeptId,
          String p_strCurrentDeptId, String p_strAreaId,
          string EmpID,
          string EmpName,
          List<string> p_glsApplyID,
          List<string> p_glsRelationID,
          out List<string> p_glsErrorPchargeID,
          bool blnStopOrder,
          out List<string> p_glstRefPChargeID,
          out string p_strReturnmedbillno2,
          bool p_blnIsApplyComfirm,
            DataTable p_dtbApplyComfirm,
            string p_strHjalririaID
          )
        {
            // The result codes work as in the shorter overload. lngRes is the last call's status
            // and the return value, and lngRtn is the affected-row count the execute calls report.
            long lngRes = 0, lngRtn = 0;
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            // The slip number out parameter stays null on every early return and on an exception.
            // It is set only after the item loop has finished.
            p_strReturnmedbillno2 = null;
            string strSql = "";//查询或操作语句
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngPatchRefundment");
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                DataTable dtResult = null;
                strSql = "select sysdate from dual";
                // The database clock is read once. dat also supplies the yyMMdd prefix of the slip
                // number and the slip's creation time.
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                DateTime dat = Convert.ToDateTime(dtResult.Rows[0][0]);
                String strDat = dat.ToString("yyyyMMddHHmmss");
                //清退费申请状态：退药后修改申请状态为 已退药
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    //将退费申请关联单关联关系取消
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ? and hjalririaid_chr=?";
                    // Relation rows are closed before application rows. A failure in either loop
                    // aborts before the slip or any charge is written.
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsRelationID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    //将退费申请状态置为已清退费申请
                    strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr=?";
                    for (int i = 0; i < p_glsApplyID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
                p_glsApplyID = null;
                p_glsRelationID = null;
                // The error list exists from here on, so a failed sequence call returns it empty
                // while the refunded list and the slip number are still null.
                p_glsErrorPchargeID = new List<string>();
                long[] p_lngPchargeIDArr = null;//SEQUENCE
                int ncount = ChargeIDArr.Count;
                objHRPSvc = new clsHRPTableService();
                // Ids are reserved before the slip is created, so a failed sequence call aborts
                // without writing a slip row. An empty ChargeIDArr aborts at this point too.
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", ncount, out p_lngPchargeIDArr);
                if (lngRes <= 0 || p_lngPchargeIDArr == null || p_lngPchargeIDArr.Length <= 0 || p_lngPchargeIDArr.Length != ncount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                // The slip id comes from its own sequence. Rows[0][0] is read without a row check,
                // so an empty result throws into the catch block.
                strSql = "select seq_dwithdrawalid.nextval from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                string strDwithdrawalid = dtResult.Rows[0][0].ToString();


                String strReturnmedbillno = dat.ToString("yyMMdd");
                // The slip number is yyMMdd from dat plus the sequence value left-padded to four
                // digits. Example: value 57 adds "0057" and gives a ten-character number. PadLeft
                // never shortens, so 12345 gives eleven characters and the length is not fixed.
                strReturnmedbillno += strDwithdrawalid.PadLeft(4, '0');
                dtResult = null;
                strDwithdrawalid = null;

                // One slip row is written per call, before any item. p_strexecDeptId goes into
                // drugdeptid_chr, p_strCurrentDeptId into patientdeptid_chr, p_strAreaId into
                // patientareaid_chr, EmpID into operatorid_chr and p_strRegisterId into
                // registerid_chr.
                strSql = @"insert into t_opr_bih_drugwithdrawal
  (dwithdrawalid_chr,
   drugdeptid_chr,
   patientdeptid_chr,
   patientareaid_chr,
   creatdate_dat,
   operatorid_chr,
   registerid_chr,hjalririaid_chr)
   values(?,?,?,?,?,?,?,?)";

                objHRPSvc.CreateDatabaseParameter(8, out objParams);
                objParams[0].DbType = DbType.String;
                objParams[0].Value = strReturnmedbillno;
                objParams[1].DbType = DbType.String;
                objParams[1].Value = p_strexecDeptId;
                objParams[2].DbType = DbType.String;
                objParams[2].Value = p_strCurrentDeptId;
                objParams[3].DbType = DbType.String;
                objParams[3].Value = p_strAreaId;
                objParams[4].DbType = DbType.DateTime;
                // Formatting to seconds and parsing back drops the fraction of a second, so
                // creatdate_dat holds whole seconds.
                objParams[4].Value = System.Convert.ToDateTime(dat.ToString("yyyy-MM-dd HH:mm:ss"));
                objParams[5].DbType = DbType.String;
                objParams[5].Value = EmpID;
                objParams[6].DbType = DbType.String;
                objParams[6].Value = p_strRegisterId;
                objParams[7].Value = p_strHjalririaID;
                // The slip row stays even when no item later writes anything, for example when
                // every item has m_blnStatus false. Only an abort removes it, along with
                // everything else in the call.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);

                bool blnPartRefund = false;

                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                List<String> listExecID = new List<String>(p_glstRefPChargeID.Count);
                // foreach with a typed variable casts each element. An element of another type
                // therefore throws InvalidCastException here, and the catch block aborts, rather
                // than a null appearing later.
                foreach (clsBihRefCharge_VO objBIHChargeVO in ChargeIDArr)
                {
                    if (!listExecID.Contains(objBIHChargeVO.m_strOrderExecID))
                    {
                        listExecID.Add(objBIHChargeVO.m_strOrderExecID);
                    }

                }
                listExecID.TrimExcess();
                Dictionary<String, String> dicBillNO = null;
                clsBIHCommonInfo_Svc objcommonsvc = new clsBIHCommonInfo_Svc();
                // This is the same single lookup of return bill numbers as in the shorter
                // overload. It runs after the slip row has been written.
                lngRes = objcommonsvc.m_lngGetReturnMedBillNO(p_objPrincipal, listExecID.ToArray(), out dicBillNO, p_strHjalririaID);
                objcommonsvc.Dispose();
                objcommonsvc = null;
                string strReturnBillNOType = "0";
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and a.hjalririaid_chr=?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    strReturnBillNOType = dtbResult.Rows[0]["setstatus_int"].ToString();
                }
                // The loop runs to ChargeIDArr.Count rather than ncount. The two are equal because
                // ncount was taken from the same list, so item i still takes p_lngPchargeIDArr[i].
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    strDat = dat.ToString("yyyyMMddHHmmssffff");
                    clsBihRefCharge_VO objBIHChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;
                    string strBillNO;
                    if (dicBillNO.ContainsKey(objBIHChargeVO.m_strOrderExecID))
                    {
                        strBillNO = dicBillNO[objBIHChargeVO.m_strOrderExecID];
                    }
                    else
                    {
                        strBillNO = dat.ToString("yyyyMMddHHmmss");
                    }
                    //单或配伍（按残留量计算）
                    if (objBIHChargeVO.m_blnStatus)
                    {
                        //退药执行单修改
                        //单或配伍（按残留量计算）
                        blnPartRefund = false;
                        // Only items with m_intPutMedicineFlag 1 touch the dispensing rows. Unless
                        // the call aborts, the charge insert below follows for every item with
                        // m_blnStatus true.
                        if (objBIHChargeVO.m_intPutMedicineFlag == 1)
                        {
                            bool blnNotPut = true;
                            string tmppchargeid = string.Empty;
                            // 如果执行申请未发药，修改一条记录,否则增加一条冲退记录
                            strSql = @"select a.pchargeid_chr,a.status_int,isput_int,a.putmeddetailid_chr
                                      from t_bih_opr_putmeddetail a
                                     where a.status_int = 1 
                                       and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = objBIHChargeVO.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                            // Unlike the shorter overload, a failed query returns its own negative
                            // status rather than -1. An empty result is handled separately below.
                            if (lngRes < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                            // With no pending dispensing row for the charge, the method aborts
                            // and returns immediately, so the slip and the items already
                            // processed are rolled back, and the items after this one are not
                            // touched.
                            if (dtbResult.Rows.Count < 1)
                            {
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            DataRow drowResult = dtbResult.Rows[0];
                            // int.Parse runs on the ToString text, and a null column gives an
                            // empty string. That throws FormatException, which the catch block
                            // turns into an abort returning -1.
                            int tmpstatus = int.Parse(drowResult["status_int"].ToString());
                            int tmppisput = int.Parse(drowResult["isput_int"].ToString());
                            if (tmppisput == 0)
                            {
                                if (tmpstatus == 1)
                                {
                                    tmppchargeid = objBIHChargeVO.PChargeID;
                                }
                                else if (objBIHChargeVO.m_glsRefPChargeID != null && objBIHChargeVO.m_glsRefPChargeID.Count > 0)
                                {
                                    // 多次拆零退药
                                    int i1 = 0;
                                    // The marker list is built as in the shorter overload, one "?"
                                    // per listed id joined by commas. The hjalriria is bound after
                                    // the listed ids.
                                    StringBuilder strBufChargeID = new StringBuilder(2 * objBIHChargeVO.m_glsRefPChargeID.Count);
                                    for (i1 = 0; i1 < objBIHChargeVO.m_glsRefPChargeID.Count-1;i1++ )
                                    {
                                        strBufChargeID.Append("?,");
                                    }
                                    strBufChargeID.Append("?");
                                    
                                    strSql = @"select a.pchargeid_chr,a.isput_int
                                              from t_bih_opr_putmeddetail a
                                             where a.pchargeid_chr in (" + strBufChargeID.ToString().Trim() +
                                             @")
                                               and a.status_int = 1 and a.hjalririaid_chr=?";
                                    strBufChargeID = null;
                                    objHRPSvc.CreateDatabaseParameter(objBIHChargeVO.m_glsRefPChargeID.Count + 1, out objParams);
                                    for (i1 = 0; i1 < objBIHChargeVO.m_glsRefPChargeID.Count; i1++)
                                    {
                                        objParams[i1].Value = objBIHChargeVO.m_glsRefPChargeID[i1].ToString();
                                    }
                                    objParams[objBIHChargeVO.m_glsRefPChargeID.Count].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                                    // Exactly one row is required. If that row has isput_int 1,
                                    // the item takes the offset path, otherwise the cancellation
                                    // path, and both use the item's own PChargeID.
                                    if (lngRes > 0 && dtbResult.Rows.Count == 1)
                                    {

                                        if (int.Parse(dtbResult.Rows[0]["isput_int"].ToString()) == 1)
                                        {
                                            blnNotPut = false;
                                        }

                                        tmppchargeid = objBIHChargeVO.PChargeID;


                                    }
                                    else
                                    {
                                        // Zero rows or several rows abort with -1. A single listed
                                        // id whose row is no longer pending gives zero rows and
                                        // aborts.
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                }
                            }
                            else
                            {
                                blnNotPut = false;
                            }
                            // The not-dispensed path cancels the pending rows. It adds a reduced
                            // copy only for a partial refund.
                            if (blnNotPut)
                            {
                                /*1.删除增加度量记录
                                 * 2.删除用户界面发药记录
                                 */
                                strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0 and hjalririaid_chr=? ";
                                // Every pending, undispensed row of the charge is cancelled. These
                                // updated rows are not tagged with the slip, and
                                // m_lngRepealRefundMed only changes status_int 2 rows that carry
                                // the slip, so it leaves these alone.
                                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                                objParams[0].Value = tmppchargeid;
                                objParams[1].Value = p_strHjalririaID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                
                                // For a partial refund, a reduced pending copy is inserted. This
                                // method also stamps the order bill number and the slip number on
                                // it.
                                if (objBIHChargeVO.m_intRefAllFlag == 0 )  
                                {
                                    //退药部分

                                    //如果拆零发药又全部退药，执行申请单记录会不正确

                                    # region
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
                                               nurserexecorder_dat, nurserexecbillno_chr, deptid_chr,returnmedbillno, returnmedbillno2,hjalririaid_chr)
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
                                                     a.nurserexecbillno_chr, a.deptid_chr,?,?,a.hjalririaid_chr
                                                from t_bih_opr_putmeddetail a
                                               where a.pchargeid_chr = ?
                                                 and a.status_int = 0
                                                 and isput_int = 0 and a.hjalririaid_chr=?
                                                 and a.putmeddetailid_chr = ?";
                                    // Eight positional markers. 0 is the quantity to subtract, 1
                                    // the charge id of the new row, 2 the creator, 3 the order
                                    // bill number, 4 the slip number, 5 the source charge id, 6
                                    // the hjalriria and 7 the pending row just cancelled. Example:
                                    // get_dec 10 with RefAmount 3 gives a pending row of 7 that is
                                    // tagged with both numbers.
                                    objHRPSvc.CreateDatabaseParameter(8, out objParams);
                                    objParams[0].Value = objBIHChargeVO.RefAmount;
                                    objParams[1].Value = tmppchargeid;
                                    objParams[2].Value = EmpID;
                                    objParams[3].Value = strBillNO;
                                    objParams[4].Value = strReturnmedbillno;
                                    objParams[5].Value = tmppchargeid;
                                    objParams[6].Value = p_strHjalririaID;
                                    objParams[7].Value = drowResult["putmeddetailid_chr"].ToString();
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                    // blnPartRefund is set even if the insert wrote nothing. It
                                    // selects the partial charge statements below.
                                    blnPartRefund = true;
                                    #endregion
                                }
                            }
                            else
                            {
                                # region
                                // An offset row is written for an already dispensed charge, as in
                                // the shorter overload, but this one carries both bill numbers.
                                // This status_int 2 row with the slip number is what
                                // m_lngRepealRefundMed later resets to 0.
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
                                               iprealgross_vchr, doctorid_chr, originalputmeddetailid_chr, deptid_chr,returnmedbillno, returnmedbillno2,hjalririaid_chr)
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
                                                     a.doctorid_chr, a.putmeddetailid_chr, a.deptid_chr,?,?,a.hjalririaid_chr
                                                from t_bih_opr_putmeddetail a
                                               where a.status_int = 1
                                                 and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                                // Six positional markers. 0 is the negated quantity, 1 the
                                // creator, 2 the order bill number, 3 the slip number, 4 the
                                // charge id and 5 the hjalriria. The slip number is what lets the
                                // undo find this offset row.
                                objHRPSvc.CreateDatabaseParameter(6, out objParams);
                                objParams[0].Value = objBIHChargeVO.RefAmount * -1;
                                objParams[1].Value = EmpID;
                                objParams[2].Value = strBillNO;
                                objParams[3].Value = strReturnmedbillno;
                                objParams[4].Value = objBIHChargeVO.PChargeID;
                                objParams[5].Value = p_strHjalririaID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                # endregion
                            }

                        }
                        // blnPartRefund is cleared at the start of each item, as in the shorter
                        // overload. Charges here are written with pstatus_int 0, the value
                        // m_lngRepealRefundMed looks for, and both bill numbers are stored.
                        if (!blnPartRefund)
                        {
                            if (strReturnBillNOType == "1")
                            {
                                strSql = "";
                                // The guard sums every earlier refund linked through
                                // pchargeidorg_chr, whatever its status_int. A refund later reset
                                // by m_lngRepealRefundMed therefore still counts against the
                                // original. Example: amount 10 with a repealed -4 and a live -3
                                // leaves 3.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2,itemchargetype_vchr,hjalririaid_chr)
                                   select ?, ta.patientid_chr,
                                          ta.registerid_chr, sysdate, nvl (orderid_chr, ?),ta.orderexectype_int,
                                          ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                          ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                          ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                          ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                          sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                          ta.status_int, 0, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                          2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                          ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                          ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                          ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                          round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                          ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                          ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
                            }
                            else
                            {
                                // This is the orderexectype_int 9 version of the statement above.
                                // The hjalriria marker in the subquery means refunds recorded
                                // under another hjalriria do not count toward the limit.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2,itemchargetype_vchr,hjalririaid_chr)
                                   select ?, ta.patientid_chr,
                                          ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                          ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                          ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                          ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                          ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                          sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                          ta.status_int, 0, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                          2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                          ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                          ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                          ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                          round (? * ta.unitprice_dec, 2) * -1, 0, attachorderid_vchr, null, ta.spec_vchr,
                                          ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                          ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
                            }
                        }
                        else
                        {
                            // These are the partial-refund versions, with attachorderid_vchr null
                            // and putmedicineflag_int -1. They use the same markers as the full
                            // pair, so one binding block serves all four statements.
                            if (strReturnBillNOType == "1")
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,hjalririaid_chr)
                                   select ?, ta.patientid_chr,
                                          ta.registerid_chr, sysdate, nvl (orderid_chr, ?), ta.orderexectype_int,
                                          ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                          ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                          ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                          ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                          sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                          ta.status_int, 0, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                          2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                          ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                          ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                          ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                          round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                          -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                          ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
                            }
                            else
                            {
                                // chargeactive_dat takes sysdate here, whereas m_lngRefundmentMed
                                // writes null into it.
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,hjalririaid_chr)
                                   select ?, ta.patientid_chr,
                                          ta.registerid_chr, sysdate, nvl (orderid_chr, ?), 9,
                                          ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                          ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                          ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                          ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                          sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                          ta.status_int, 0, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                          2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                          ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                          ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                          ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, sysdate,
                                          round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                          -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                          ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
                            }
                        }
                        // Fifteen positional markers, in text order. 0 is the new charge id, 1 the
                        // nvl fallback order id, 2 the quantity, 3 the creator, 4 the operator, 5
                        // the activator, 6 the refund checker and 7 the quantity for the total. 8
                        // is the original id for pchargeidorg_chr, 9 the order bill number, 10 the
                        // slip number for returnmedbillno2 and 11 the original id in the where
                        // clause. 12 is the hjalriria of the source row, 13 the subquery hjalriria
                        // and 14 the quantity limit. All four insert texts above share this order.
                        objHRPSvc.CreateDatabaseParameter(15, out objParams);
                        objParams[0].Value = p_lngPchargeIDArr[i].ToString().PadLeft(18, '0');
                        // strDat fills only the nvl fallback. The source charge's orderid_chr is
                        // kept whenever it is not null.
                        objParams[1].Value = strDat;
                        objParams[2].Value = objBIHChargeVO.RefAmount;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = EmpID;
                        objParams[6].Value = EmpID;
                        objParams[7].Value = objBIHChargeVO.RefAmount;
                        objParams[8].Value = objBIHChargeVO.PChargeID;
                        objParams[9].Value = strBillNO;
                        // The slip number is stored on every charge row this call writes. It links
                        // those charges to the slip row and to the offset dispensing rows of the
                        // same call.
                        objParams[10].Value = strReturnmedbillno;
                        objParams[11].Value = objBIHChargeVO.PChargeID;
                        objParams[12].Value = p_strHjalririaID;
                        objParams[13].Value = p_strHjalririaID;
                        objParams[14].Value = objBIHChargeVO.RefAmount;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        // A refused insert is reported and skipped without aborting. As in the
                        // shorter overload, one call can therefore commit some items and report
                        // others.
                        if (lngRes > 0 && lngRtn < 1)
                        {
                            p_glsErrorPchargeID.Add(objBIHChargeVO.PChargeID);
                        }
                        else
                        {
                            p_glstRefPChargeID.Add(p_lngPchargeIDArr[i].ToString().PadLeft(18, '0'));
                        }
                    }
                }
                // m_lngRepealRefundMed takes this number as its p_strReturnmedbillno2 to find the
                // offset rows and charges this call wrote.
                p_strReturnmedbillno2 = strReturnmedbillno;
                //存数据到表t_opr_invoice_returncomfirm功能 开始 exec
                if (p_blnIsApplyComfirm && p_dtbApplyComfirm != null && p_dtbApplyComfirm.Rows.Count > 0)
                {
                    // Only the first row of p_dtbApplyComfirm is read. It must contain the columns
                    // applyid_chr, comfirmlevel, result, remark and operempid, or the indexer
                    // throws into the catch block. Level or result text that does not parse
                    // becomes 0 through TryParse.
                    DataRow dr = p_dtbApplyComfirm.Rows[0];
                    string strApplyId = dr["applyid_chr"].ToString().Trim();
                    int nLevel = 0;
                    int.TryParse(dr["comfirmlevel"].ToString().Trim(), out nLevel);
                    int nResult = 0;
                    int.TryParse(dr["result"].ToString().Trim(), out nResult);
                    string strRemark = dr["remark"].ToString().Trim();
                    string strOperempid = dr["operempid"].ToString().Trim();
                    clsSvc_ItemReturnComfirm_Update sv = new clsSvc_ItemReturnComfirm_Update();
                    // A negative result aborts the whole call, slip and items included. The value
                    // returned is still lngRes from the item loop.
                    long lngSave = sv.m_lngInsertInvoiceReturnComfirm(p_objPrincipal, strApplyId, nLevel, nResult, strRemark, strOperempid, p_strHjalririaID);
                    sv.Dispose();
                    sv = null;
                    if (lngSave < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
            }
            catch (Exception ex)
            {
                
                // The exception is logged and the call aborted, and -1 is returned.
                // p_strReturnmedbillno2 stays null when the exception came before the loop ended.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
                
            }
            return lngRes;
        }

        /// <summary>
        /// This slip-based refund keeps no part-refund bookkeeping. An undispensed pending row is
        /// simply cancelled, a dispensed one gets an offset row with refundcount_dec, and each item
        /// with m_blnStatus true gets a charge insert whose pstatus_int comes from the item. Any
        /// refused item aborts the whole call.
        /// </summary>
        [AutoComplete]
        public long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal,
          ArrayList ChargeIDArr,
          string p_strRegisterId,
          String p_strexecDeptId,
          string p_strCurrentDeptId,
          string p_strAreaId,
          string EmpID,
          string EmpName,
          List<string> p_glsApplyID,
          List<string> p_glsRelationID,
          out List<string> p_glsErrorPchargeID,
          bool blnStopOrder,
          out List<string> p_glstRefPChargeID,
          out string p_strReturnmedbillno2,
          bool p_blnIsApplyComfirm,
          DataTable p_dtbApplyComfirm,
          string p_strHjalririaID
          )
        {
            long lngRes = 0, lngRtn = 0;
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            p_strReturnmedbillno2 = null;
            string strSql = "";//查询或操作语句
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngPatchRefundment_Obverex");
            // Both _Obverex methods check the same method name in the privilege call. A negative
            // result returns -1 before anything is written.
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                DataTable dtResult = null;
                strSql = "select sysdate from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                // The cell goes through its string form before parsing, so dat keeps only the
                // precision that string shows. The last four digits of strDat depend on that.
                DateTime dat = Convert.ToDateTime(dtResult.Rows[0][0].ToString());

                String strDat = dat.ToString("yyyyMMddHHmmss");

                //将退费申请关联单关联关系取消
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ? and hjalririaid_chr=? ";
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsRelationID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    //将退费申请状态置为已清退费申请
                    strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr=? ";
                    for (int i = 0; i < p_glsApplyID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
                p_glsApplyID = null;
                p_glsRelationID = null;

                p_glsErrorPchargeID = new List<string>();
                long[] p_lngPchargeIDArr = null;//SEQUENCE
                objHRPSvc = new clsHRPTableService();
                int ncount = ChargeIDArr.Count;
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", ncount, out p_lngPchargeIDArr);
                if (lngRes <= 0 || p_lngPchargeIDArr == null || p_lngPchargeIDArr.Length <= 0 || p_lngPchargeIDArr.Length != ncount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                //获得退药标记
                strSql = "select seq_dwithdrawalid.nextval from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                string strDwithdrawalid = dtResult.Rows[0][0].ToString();

                // The slip number is built exactly as in the slip-based m_lngPatchRefundment:
                // yyMMdd plus the sequence value padded to at least four digits.
                String strReturnmedbillno = dat.ToString("yyMMdd");
                strReturnmedbillno += strDwithdrawalid.PadLeft(4, '0');
                dtResult = null;
                strDwithdrawalid = null;

                strSql = @"insert into t_opr_bih_drugwithdrawal
  (dwithdrawalid_chr,
   drugdeptid_chr,
   patientdeptid_chr,
   patientareaid_chr,
   creatdate_dat,
   operatorid_chr,
   registerid_chr,hjalririaid_chr)
   values(?,?,?,?,?,?,?,?)";

                objHRPSvc.CreateDatabaseParameter(8, out objParams);
                objParams[0].DbType = DbType.String;
                objParams[0].Value = strReturnmedbillno;
                objParams[1].DbType = DbType.String;
                objParams[1].Value = p_strexecDeptId;
                objParams[2].DbType = DbType.String;
                objParams[2].Value = p_strCurrentDeptId;
                objParams[3].DbType = DbType.String;
                objParams[3].Value = p_strAreaId;
                objParams[4].DbType = DbType.DateTime;
                // Here the full dat value is bound as creatdate_dat, not a copy cut to whole
                // seconds.
                objParams[4].Value = dat;
                objParams[5].DbType = DbType.String;
                objParams[5].Value = EmpID;
                objParams[6].DbType = DbType.String;
                objParams[6].Value = p_strRegisterId;
                objParams[7].Value = p_strHjalririaID;
                // The slip row is written before any item, and a later abort removes it with the
                // rest of the call.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);

                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                List<String> listExecID = new List<String>(p_glstRefPChargeID.Count);
                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    clsBihRefCharge_VO objRefChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;

                    if (!listExecID.Contains(objRefChargeVO.m_strOrderExecID))
                    {
                        listExecID.Add(objRefChargeVO.m_strOrderExecID);
                    }

                }
                listExecID.TrimExcess();
                Dictionary<String, String> dicBillNO = null;
                clsBIHCommonInfo_Svc objcommonSvc = new clsBIHCommonInfo_Svc();
                lngRes = objcommonSvc.m_lngGetReturnMedBillNO(p_objPrincipal, listExecID.ToArray(), out dicBillNO, p_strHjalririaID);
                objcommonSvc.Dispose();
                objcommonSvc = null;

                string strReturnBillNOType = "0";
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and a.hjalririaid_chr=?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    strReturnBillNOType = dtbResult.Rows[0]["setstatus_int"].ToString();

                }

                // No blnPartRefund is kept here. Every item with m_blnStatus true uses the same
                // charge statement, whatever its m_intRefAllFlag.
                for (int i = 0; i < ncount; i++)
                {
                    strDat = dat.ToString("yyyyMMddHHmmssffff");

                    clsBihRefCharge_VO objBIHChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;

                    string strBillNO;
                    if (dicBillNO.ContainsKey(objBIHChargeVO.m_strOrderExecID))
                    {
                        strBillNO = dicBillNO[objBIHChargeVO.m_strOrderExecID];
                    }
                    else
                    {
                        strBillNO = dat.ToString("yyyyMMddHHmmss");
                    }
                    //单或配伍（按残留量计算）
                    if (objBIHChargeVO.m_blnStatus)
                    {
                        //退药执行单修改
                        if (objBIHChargeVO.m_intPutMedicineFlag == 1)
                        {
                            // 如果执行申请未发药，修改一条记录,否则增加一条冲退记录
                            strSql = @"select a.pchargeid_chr,a.status_int,isput_int
                                      from t_bih_opr_putmeddetail a
                                     where a.status_int = 1 
                                       and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                            // Only isput_int is needed from the row. status_int is fixed by the
                            // filter, and no replacement row is built that would need the row id.
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = objBIHChargeVO.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                            // A failed query aborts with its own status. An empty result is not an
                            // error here and only skips the dispensing work for this item.
                            if (lngRes < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                            // With no pending row, the item still goes on to the charge insert
                            // below.
                            if (dtbResult.Rows.Count > 0)
                            {
                                DataRow drowResult = dtbResult.Rows[0];
                                // For an undispensed row, every pending, undispensed row of the
                                // charge is cancelled outright. This happens even when RefAmount
                                // is smaller than its get_dec, because no reduced copy is added
                                // back.
                                if (int.Parse(drowResult["isput_int"].ToString()) == 0)
                                {
                                    strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0 and hjalririaid_chr=?";
                                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                                    objParams[0].Value = objBIHChargeVO.PChargeID;
                                    objParams[1].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                }
                                else
                                {
                                    // For a dispensed row, the offset row carries get_dec as minus
                                    // the quantity, refundcount_dec from RefCount, and both bill
                                    // numbers. Its status_int 2 and the slip number let
                                    // m_lngRepealRefundMed find it.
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
                                                     and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                                    // Seven positional markers. 0 is the negated quantity, 1 the
                                    // creator, 2 refundcount_dec bound as a decimal, 3 the order
                                    // bill number, 4 the slip number, 5 the charge id and 6 the
                                    // hjalriria.
                                    objHRPSvc.CreateDatabaseParameter(7, out objParams);
                                    objParams[0].Value = objBIHChargeVO.RefAmount * -1;
                                    objParams[1].Value = EmpID;
                                    objParams[2].Value = objBIHChargeVO.RefCount;
                                    // DbType is set after Value, so RefCount is sent to the
                                    // provider as a decimal.
                                    objParams[2].DbType = System.Data.DbType.Decimal;
                                    objParams[3].Value = strBillNO;
                                    objParams[4].Value = strReturnmedbillno;
                                    objParams[5].Value = objBIHChargeVO.PChargeID;
                                    objParams[6].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                }
                            }
                        }
                        // The charge statement is chosen only by the setting. The item's
                        // dispensing state does not change it.
                        if (strReturnBillNOType == "1")
                        {
                            // active_dat is null, and pstatus_int is a marker. The guard sums only
                            // earlier refunds with status_int 1, so a refund reset by
                            // m_lngRepealRefundMed no longer counts. Example: amount 10 with a
                            // repealed -5 and a live -3 leaves 7 here, while the other patch
                            // methods would leave 2.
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
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,hjalririaid_chr)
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
                                      ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.status_int=1 and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                        }
                        else
                        {
                            // This is the orderexectype_int 9 version, with the same status_int 1
                            // filter in the guard.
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
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno,returnmedbillno2, itemchargetype_vchr,hjalririaid_chr)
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
                                      ta.chargedoctorgroupid_chr, ?, ?,?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                  and not exists (
                                         select 1
                                           from dual
                                          where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr
                                                    and tb.status_int=1 and tb.hjalririaid_chr=?)
                                            + ta.amount_dec < ?)";
                        }
                        // Sixteen positional markers. pstatus_int is a marker here, so every later
                        // position moves up by one. 0 is the new id, 1 the nvl fallback, 2 the
                        // quantity, 3 the creator, 4 the operator, 5 m_intPStatus, 6 the
                        // activator, 7 the refund checker and 8 the quantity for the total. 9 is
                        // the original id, 10 the order bill number, 11 the slip number, 12 the
                        // where id, 13 the source hjalriria, 14 the subquery hjalriria and 15 the
                        // limit.
                        objHRPSvc.CreateDatabaseParameter(16, out objParams);
                        objParams[0].Value = p_lngPchargeIDArr[i].ToString().PadLeft(18, '0');
                        objParams[1].Value = strDat;
                        objParams[2].Value = objBIHChargeVO.RefAmount;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = EmpID;
                        // The item decides pstatus_int. Only charges with pstatus_int 0 can be
                        // found by m_lngRepealRefundMed, whose first query starts from them.
                        objParams[5].Value = objBIHChargeVO.m_intPStatus;
                        objParams[6].Value = EmpID;
                        objParams[7].Value = EmpID;
                        objParams[8].Value = objBIHChargeVO.RefAmount;
                        objParams[9].Value = objBIHChargeVO.PChargeID;
                        objParams[10].Value = strBillNO;
                        objParams[11].Value = strReturnmedbillno;
                        objParams[12].Value = objBIHChargeVO.PChargeID;
                        objParams[13].Value = p_strHjalririaID;
                        objParams[14].Value = p_strHjalririaID;
                        objParams[15].Value = objBIHChargeVO.RefAmount;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);

                        // In apply-confirm calls, each item not flagged for dispensing has its new
                        // charge set to pstatus_int 1 straight away. If the insert above was
                        // refused, this update finds no row, and the call aborts with -1 before
                        // the id reaches p_glsErrorPchargeID.
                        if (p_blnIsApplyComfirm && objBIHChargeVO.m_intPutMedicineFlag != 1)
                        {
                            string sql = "update t_opr_bih_patientcharge t set t.pstatus_int = 1 where t.pchargeid_chr = ? and t.hjalririaid_chr=? ";
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = p_lngPchargeIDArr[i].ToString().PadLeft(18, '0');
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(sql, out lngRtn, objParams);
                            // Only the row count is tested, and any count below 1 aborts.
                            if (lngRtn < 1)
                            {
                                ContextUtil.SetAbort();
                                return -1;
                            }
                        }

                        // After the pstatus update has run, lngRtn holds that update's count,
                        // which is already known to be at least 1. Otherwise a refused insert adds
                        // the id and aborts the whole call. The positive lngRes of the insert is
                        // returned, so callers must check p_glsErrorPchargeID to see the rollback.
                        if (lngRes > 0 && lngRtn < 1)
                        {
                            ContextUtil.SetAbort();
                            p_glsErrorPchargeID.Add(objBIHChargeVO.PChargeID);
                            return lngRes;
                        }
                        else
                        {
                            p_glstRefPChargeID.Add(p_lngPchargeIDArr[i].ToString().PadLeft(18, '0'));
                        }
                    }
                }
                // This is reached only when no item was refused. The slip number is returned for a
                // later repeal.
                p_strReturnmedbillno2 = strReturnmedbillno;
                //存数据到表t_opr_invoice_returncomfirm功能 开始 exec
                if (p_blnIsApplyComfirm && p_dtbApplyComfirm != null && p_dtbApplyComfirm.Rows.Count > 0)
                {
                    // This is the same confirmation step as in the slip-based
                    // m_lngPatchRefundment. Only the first row is read, missing columns throw,
                    // text that does not parse becomes 0, and a negative result aborts.
                    DataRow dr = p_dtbApplyComfirm.Rows[0];
                    string strApplyId = dr["applyid_chr"].ToString().Trim();
                    int nLevel = 0;
                    int.TryParse(dr["comfirmlevel"].ToString().Trim(), out nLevel);
                    int nResult = 0;
                    int.TryParse(dr["result"].ToString().Trim(), out nResult);
                    string strRemark = dr["remark"].ToString().Trim();
                    string strOperempid = dr["operempid"].ToString().Trim();
                    clsSvc_ItemReturnComfirm_Update sv = new clsSvc_ItemReturnComfirm_Update();
                    long lngSave = sv.m_lngInsertInvoiceReturnComfirm(p_objPrincipal, strApplyId, nLevel, nResult, strRemark, strOperempid, p_strHjalririaID);
                    sv.Dispose();
                    sv = null;
                    if (lngSave < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }


            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // The error is logged through LogDetailError instead of LogError, and then the
                // call is aborted and returns -1.
                objLog.LogDetailError(ex, true);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same per-item logic as the slip-based m_lngPatchRefundment_Obverex, but with no slip, no
        /// approval record and no returnmedbillno2. A refused item aborts the whole transaction.
        /// </summary>
        [AutoComplete]
        public long m_lngPatchRefundment_Obverex(IPrincipal p_objPrincipal,
          ArrayList ChargeIDArr,
          string EmpID,
          string EmpName,
          List<string> p_glsApplyID,
          List<string> p_glsRelationID,
          out List<string> p_glsErrorPchargeID,
          bool blnStopOrder,
          out List<string> p_glstRefPChargeID,
          string p_strHjalririaID
          )
        {
            long lngRes = 0, lngRtn = 0;
            p_glsErrorPchargeID = null;
            p_glstRefPChargeID = null;
            string strSql = "";//查询或操作语句
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngPatchRefundment_Obverex");
            if (lngRes < 0)
                return -1;
            clsHRPTableService objHRPSvc = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                DataTable dtResult = null;
                strSql = "select sysdate from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtResult);
                // Unlike the slip-based _Obverex, the cell is converted directly, not through its
                // string form.
                DateTime dat = Convert.ToDateTime(dtResult.Rows[0][0]);

                String strDat = dat.ToString("yyyyMMddHHmmss");

                //将退费申请关联单关联关系取消
                if (p_glsApplyID != null && p_glsApplyID.Count > 0 && p_glsRelationID != null && p_glsRelationID.Count > 0)
                {
                    strSql = "update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ? and hjalririaid_chr=?";
                    for (int i = 0; i < p_glsRelationID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsRelationID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                    //将退费申请状态置为已清退费申请
                    strSql = "update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr=?";
                    for (int i = 0; i < p_glsApplyID.Count; i++)
                    {
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        if (lngRes <= 0)
                        {
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                    }
                }
                p_glsApplyID = null;
                p_glsRelationID = null;

                p_glsErrorPchargeID = new List<string>();
                long[] p_lngPchargeIDArr = null;//SEQUENCE
                int ncount = ChargeIDArr.Count;
                objHRPSvc = new clsHRPTableService();
                // An empty ChargeIDArr aborts here, which rolls back the application and relation
                // updates above.
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", ncount, out p_lngPchargeIDArr);
                if (lngRes <= 0 || p_lngPchargeIDArr == null || p_lngPchargeIDArr.Length <= 0 || p_lngPchargeIDArr.Length != ncount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }

                p_glstRefPChargeID = new List<string>(ChargeIDArr.Count);

                List<String> listExecID = new List<String>(p_glstRefPChargeID.Count);
                // The loop uses ncount as its bound, taken from the same list, so the order of
                // execution ids matches the item order.
                for (int i = 0; i < ncount; i++)
                {
                    clsBihRefCharge_VO objRefChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;

                    if (!listExecID.Contains(objRefChargeVO.m_strOrderExecID))
                    {
                        listExecID.Add(objRefChargeVO.m_strOrderExecID);
                    }

                }
                listExecID.TrimExcess();
                Dictionary<String, String> dicBillNO = null;
                clsBIHCommonInfo_Svc objcommonSvc = new clsBIHCommonInfo_Svc();
                lngRes = objcommonSvc.m_lngGetReturnMedBillNO(p_objPrincipal, listExecID.ToArray(), out dicBillNO, p_strHjalririaID);
                objcommonSvc.Dispose();
                objcommonSvc = null;

                string strReturnBillNOType = "0";
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and a.hjalririaid_chr=?";
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    strReturnBillNOType = dtbResult.Rows[0]["setstatus_int"].ToString();
                }

                for (int i = 0; i < ChargeIDArr.Count; i++)
                {
                    // Every item gets the same 18-digit value, used only as the nvl order-id
                    // fallback.
                    strDat = dat.ToString("yyyyMMddHHmmssffff");

                    clsBihRefCharge_VO objBIHChargeVO = ChargeIDArr[i] as clsBihRefCharge_VO;

                    string strBillNO;
                    if (dicBillNO.ContainsKey(objBIHChargeVO.m_strOrderExecID))
                    {
                        strBillNO = dicBillNO[objBIHChargeVO.m_strOrderExecID];
                    }
                    else
                    {
                        strBillNO = dat.ToString("yyyyMMddHHmmss");
                    }
                    //单或配伍（按残留量计算）
                    if (objBIHChargeVO.m_blnStatus)
                    {
                        //退药执行单修改
                        if (objBIHChargeVO.m_intPutMedicineFlag == 1)
                        {
                            // 如果执行申请未发药，修改一条记录,否则增加一条冲退记录
                            strSql = @"select a.pchargeid_chr,a.status_int,isput_int
                                      from t_bih_opr_putmeddetail a
                                     where a.status_int = 1 
                                       and a.pchargeid_chr = ? and a.hjalririaid_chr=? ";
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = objBIHChargeVO.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                            if (lngRes < 0)
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                            // With no pending row, the dispensing rows are not changed for this
                            // item, but its charge row is still inserted.
                            if (dtbResult.Rows.Count > 0)
                            {
                                DataRow drowResult = dtbResult.Rows[0];
                                // For an undispensed row, every pending, undispensed row of the
                                // charge is cancelled outright, with no reduced copy.
                                if (int.Parse(drowResult["isput_int"].ToString()) == 0)
                                {
                                    strSql = @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0 and hjalririaid_chr=? ";
                                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                                    objParams[0].Value = objBIHChargeVO.PChargeID;
                                    objParams[1].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                }
                                else
                                {
                                    // The offset row carries refundcount_dec and the order bill
                                    // number but no returnmedbillno2, so m_lngRepealRefundMed
                                    // cannot find it by slip.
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
                                                     and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
                                    // Six positional markers. 0 is the negated quantity, 1 the
                                    // creator, 2 refundcount_dec bound as a decimal, 3 the order
                                    // bill number, 4 the charge id and 5 the hjalriria. No slip
                                    // number is written here.
                                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                                    objParams[0].Value = objBIHChargeVO.RefAmount * -1;
                                    objParams[1].Value = EmpID;
                                    objParams[2].Value = objBIHChargeVO.RefCount;
                                    objParams[2].DbType = System.Data.DbType.Decimal;
                                    objParams[3].Value = strBillNO;
                                    objParams[4].Value = objBIHChargeVO.PChargeID;
                                    objParams[5].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                                }
                            }
                        }
                        // The choice between statements depends on the setting, as in the slip
                        // version. Here returnmedbillno2 is not written, and the guard sums
                        // earlier refunds whatever their status_int.
                        if (strReturnBillNOType == "1")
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno, itemchargetype_vchr,hjalririaid_chr)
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
                                          ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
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
                                         chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno, itemchargetype_vchr,hjalririaid_chr)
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
                                          ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                     from t_opr_bih_patientcharge ta
                                    where ta.pchargeid_chr = ? and ta.hjalririaid_chr=?
                                      and not exists (
                                             select 1
                                               from dual
                                              where (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                      where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=?)
                                                + ta.amount_dec < ?)";
                        }
                        // Fifteen positional markers. 0 is the new id, 1 the nvl fallback, 2 the
                        // quantity, 3 the creator, 4 the operator, 5 m_intPStatus, 6 the
                        // activator, 7 the refund checker and 8 the quantity for the total. 9 is
                        // the original id, 10 the bill number, 11 the where id, 12 the source
                        // hjalriria, 13 the subquery hjalriria and 14 the limit.
                        objHRPSvc.CreateDatabaseParameter(15, out objParams);
                        objParams[0].Value = p_lngPchargeIDArr[i].ToString().PadLeft(18, '0');
                        objParams[1].Value = strDat;
                        objParams[2].Value = objBIHChargeVO.RefAmount;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = EmpID;
                        // pstatus_int comes from the item, as in the slip version, but no
                        // apply-confirm update follows.
                        objParams[5].Value = objBIHChargeVO.m_intPStatus;
                        objParams[6].Value = EmpID;
                        objParams[7].Value = EmpID;
                        objParams[8].Value = objBIHChargeVO.RefAmount;
                        objParams[9].Value = objBIHChargeVO.PChargeID;
                        objParams[10].Value = strBillNO;
                        objParams[11].Value = objBIHChargeVO.PChargeID;
                        objParams[12].Value = p_strHjalririaID;
                        objParams[13].Value = p_strHjalririaID;
                        objParams[14].Value = objBIHChargeVO.RefAmount;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParams);
                        // One refused item aborts everything. The id is reported and the insert's
                        // positive status is returned, so a positive result can still mean nothing
                        // was kept.
                        if (lngRes > 0 && lngRtn < 1)
                        {
                            ContextUtil.SetAbort();
                            p_glsErrorPchargeID.Add(objBIHChargeVO.PChargeID);
                            return lngRes;
                        }
                        else
                        {
                            p_glstRefPChargeID.Add(p_lngPchargeIDArr[i].ToString().PadLeft(18, '0'));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged in detail, the call aborted and -1 returned. Out lists
                // created before the exception are still handed back.
                clsLogText objLog = new clsLogText();
                objLog.LogDetailError(ex, true);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Resets the rows of one slip-based refund. Each input id must be a pstatus_int 0 charge,
        /// and its order execution id widens the scope to every charge of that execution. Only rows
        /// carrying p_strReturnmedbillno2 change: offset dispensing rows go from status_int 2 to 0,
        /// and refund charges go from status_int 1 to 0 with the repealing employee and time
        /// recorded.
        /// </summary>
        [AutoComplete]
        public long m_lngRepealRefundMed(
            IPrincipal p_objPrincipal,
            string p_strEmpID,
            String[] strPchargeArr,
            string p_strReturnmedbillno2,
            string p_strHjalririaID)
        {
            // lngRes is returned as it stands. It holds the status of the last database call that
            // ran, and a logged exception does not change it to -1.
            long lngRes = 0;
            long lngRtn = 0;
            clsHRPTableService objHRPSvc = null;
            DataTable dtbIDCharge = null;
            DataTable dtbIDCharge2 = null;
            string strSql = "";
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngRepealRefundMed");
            // A negative privilege result returns -1 before any query runs.
            if (lngRes < 0)
                return -1;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                DataTable dtbResult = null;
                strSql = "select sysdate from dual";
                lngRes = objHRPSvc.DoGetDataTable(strSql, out dtbResult);
                // The database time, parsed from its string form, becomes repealrefundmeddate_dat
                // on every charge reset in this call.
                DateTime objCurrDateTime = Convert.ToDateTime(dtbResult.Rows[0][0].ToString());
               
                // Each id is handled on its own. A null array throws on Length and goes to the
                // catch block.
                for (int i = 0; i < strPchargeArr.Length; i++)
                {
                    strSql = @"select t.orderexecid_chr
                                  from t_opr_bih_patientcharge t
                                 where t.pchargeid_chr = ?
                                   and t.pstatus_int = 0 and t.hjalririaid_chr=? ";
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].DbType = System.Data.DbType.String;
                    objParam[0].Value = strPchargeArr[i];
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbIDCharge, objParam);
                    // Rows[0] is read without a count check. An id with no pstatus_int 0 charge
                    // row throws here, and updates already made for earlier ids stay in the
                    // transaction instead of being rolled back by this method.
                    string strOrderExetID = dtbIDCharge.Rows[0][0].ToString();
                    // This finds all charges of that execution with pstatus_int 1. Their ids key
                    // the dispensing rows reset in the first inner loop.
                    strSql = @"select t.pchargeid_chr
                                  from t_opr_bih_patientcharge t
                                 where t.orderexecid_chr = ?
                                   and t.pstatus_int = 1 and t.hjalririaid_chr=? ";
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].DbType = System.Data.DbType.String;
                    objParam[0].Value = strOrderExetID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbIDCharge, objParam);
                    // This finds the live (status_int 1) charges of the same execution with
                    // pstatus_int 0. The second inner loop resets those that carry the slip
                    // number.
                    strSql = @"select t.pchargeid_chr
                                  from t_opr_bih_patientcharge t
                                 where t.orderexecid_chr = ?
                                   and t.status_int=1
                                   and t.pstatus_int = 0 and t.hjalririaid_chr=?";
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].DbType = System.Data.DbType.String;
                    objParam[0].Value = strOrderExetID;
                    objParam[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbIDCharge2, objParam);
                    // Two input ids with the same execution id repeat these updates. The second
                    // pass changes nothing because the matching rows already have status_int 0.
                    for (int k = 0; k < dtbIDCharge.Rows.Count; k++)
                    {
                        // Only status_int 2 rows tagged with this slip are reset. Offset rows from
                        // other slips, and cancelled or pending rows, stay as they are.
                        strSql = @"update t_bih_opr_putmeddetail
                                           set status_int = 0
                                         where returnmedbillno2=?
                                           and pchargeid_chr = ?
                                           and status_int = 2 and hjalririaid_chr=?";
                        objHRPSvc.CreateDatabaseParameter(3, out objParam);
                        objParam[0].DbType = System.Data.DbType.String;
                        objParam[0].Value = p_strReturnmedbillno2;
                        objParam[1].Value = dtbIDCharge.Rows[k][0].ToString();
                        objParam[2].Value=p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParam);
                    } 
                    for (int h = 0; h < dtbIDCharge2.Rows.Count; h++)
                    {
                        // Sets status_int 0 and records who repealed the refund and when. The
                        // returnmedbillno2 filter limits the update to charges written under this
                        // slip, and other charges of the execution are left alone.
                        strSql = @"update t_opr_bih_patientcharge t
                                            set t.status_int =0,t.repealrefundmederid_vchr=?,t.repealrefundmeddate_dat=?
                                            where t.returnmedbillno2=?
                                            and t.pchargeid_chr = ?
                                            and t.status_int=1
                                            and t.pstatus_int = 0 and t.hjalririaid_chr=?";
                        objHRPSvc.CreateDatabaseParameter(5, out objParam);
                        objParam[0].DbType = System.Data.DbType.String;
                        objParam[0].Value = p_strEmpID;
                        objParam[1].DbType = System.Data.DbType.DateTime;
                        objParam[1].Value = objCurrDateTime;
                        objParam[2].DbType = System.Data.DbType.String;
                        objParam[2].Value = p_strReturnmedbillno2;
                        objParam[3].DbType = System.Data.DbType.String;
                        objParam[3].Value = dtbIDCharge2.Rows[h][0].ToString();
                        objParam[4].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRtn, objParam);
                    }
                }
            }
            catch (Exception EX)
            {
                // The catch block logs the error without calling SetAbort. Under AutoComplete the
                // updates made before the exception stay in the transaction, and lngRes keeps the
                // status of the last call before it.
                String str = EX.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(EX);
            }
            finally
            {
                // The service and both tables are released on every exit once the try has begun.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                dtbIDCharge = null;
                dtbIDCharge2 = null;
                
            }
            return lngRes;
        }

        /// <summary>
        /// 退药并登记停医嘱申请
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_glsRefCharge"></param>
        /// <param name="m_strEmpID"></param>
        /// <param name="strEmpName"></param>
        /// <param name="blnStopOrderFlag"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngRefundmentMed(IPrincipal p_objPrincipal, List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName, bool blnStopOrderFlag, string p_strHjalririaID)
        {
            // lngRes starts at -1, but the privilege check overwrites it at once. After the loop
            // it holds the status of the last statement executed.
            long lngRes = -1, lngRtn = -1;
            //权限检查
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Base.Svc.clsRefund", "m_lngRefundmentMed");
            if (lngRes < 0)
                return -1;

            // This is the negative charge copy for one item. orderexectype_int is always 9 because
            // the setting is not read here, active_dat and chargeactive_dat are null, pstatus_int
            // is 0, and attachorderid_vchr is null while putmedicineflag_int is copied.
            // returnmedbillno2 is not in the column list.
            string strSqlCharge = @"insert into t_opr_bih_patientcharge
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
                                     chargedoctorgroupid_chr, pchargeidorg_chr, returnmedbillno, itemchargetype_vchr,hjalririaid_chr)
                               select ?, ta.patientid_chr,
                                      ta.registerid_chr, null, nvl (orderid_chr, ?), 9,
                                      ta.orderexecid_chr, ta.clacarea_chr, ta.createarea_chr,
                                      ta.calccateid_chr, ta.invcateid_chr, ta.chargeitemid_chr,
                                      ta.chargeitemname_chr, ta.unit_vchr, ta.unitprice_dec, ? * -1,
                                      ta.discount_dec, ta.ismepay_int, ta.des_vchr, ta.createtype_int, ?,
                                      sysdate, ?, sysdate, ta.deactivator_chr, ta.deactivate_dat,
                                      ta.status_int, 0, ta.chearaccount_dat, null, ta.paymoneyid_chr, ?,
                                      2, ta.isrich_int, ta.isconfirmrefundment, ?, sysdate,
                                      ta.bmstatus_int, ta.curareaid_chr, ta.curbedid_chr, ta.doctorid_chr,
                                      ta.doctor_vchr, ta.doctorgroupid_chr, ta.needconfirm_int,
                                      ta.confirmerid_chr, ta.confirmer_vchr, ta.confirm_dat, null,
                                      round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                      ta.putmedicineflag_int, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                      ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
                                 from t_opr_bih_patientcharge ta
                                where ta.pchargeid_chr = ? and ta.hjalririaid_chr=? 
                                  and not exists (
                                         select 1
                                           from dual
                                          where ? > ta.amount_dec + (select sum(tb.amount_dec) from t_opr_bih_patientcharge tb
                                                  where ta.pchargeid_chr = tb.pchargeidorg_chr and tb.hjalririaid_chr=? ))";
            // This writes the offset dispensing row for a dispensed item: status_int 2, get_dec as
            // minus the quantity, refundpstatus_int 1, refundcount_dec from RefCount, and
            // returnmedbillno set to the call's timestamp. One row is written per pending row of
            // the charge.
            string strSqlPutMed = @"insert into t_bih_opr_putmeddetail
                                                (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                                 orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int,
                                                 dosage_dec, dosageunit_vchr, chargeitemid_chr, medid_chr,
                                                 medname_vchr, isrich_int, dosetypeid_chr, execfreqid_chr,
                                                 exectimes_int, execdays_int, unitprice_mny, unit_vchr, get_dec,
                                                 pchargeid_chr, creator_chr, create_dat, isput_int, puttype_int,
                                                 putmedreqid_chr, exectime_vchr, pubdate_dat, needconfirm_int,
                                                 activatetype_int, isrecruit_int, areaseq_int, outgetmeddays_int,
                                                 medstoreid_chr, medicnetype_int, putmedtype_int, bedid_chr,
                                                 repare_int, putmedmsg_vchr, seriesid_vchr, ipavailablegross_vchr,
                                                 examreturnmed_int, examreturnmed_dat, status_int,
                                                 dsseriesid_vchr, iprealgross_vchr, doctorid_chr,returnmedbillno,
                                                 refundpstatus_int, refundcount_dec, originalputmeddetailid_chr, deptid_chr,hjalririaid_chr)
                                       select lpad (seq_putmeddetail.nextval, 18, '0'), a.areaid_chr, a.paientid_chr,
                                              a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                              a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                              a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                              a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                              a.execdays_int, a.unitprice_mny, a.unit_vchr, ?,
                                              a.pchargeid_chr, ?, sysdate, a.isput_int,
                                              a.puttype_int, a.putmedreqid_chr, a.exectime_vchr, a.pubdate_dat,
                                              a.needconfirm_int, a.activatetype_int, a.isrecruit_int,
                                              a.areaseq_int, a.outgetmeddays_int, a.medstoreid_chr,
                                              a.medicnetype_int, a.putmedtype_int, a.bedid_chr, a.repare_int,
                                              a.putmedmsg_vchr, a.seriesid_vchr, a.ipavailablegross_vchr,
                                              a.examreturnmed_int, a.examreturnmed_dat, 2,
                                              a.dsseriesid_vchr, a.iprealgross_vchr, a.doctorid_chr, ?, 
                                              1, ?, a.putmeddetailid_chr, a.deptid_chr,a.hjalririaid_chr
                                         from t_bih_opr_putmeddetail a
                                        where a.status_int = 1
                                          and a.pchargeid_chr = ? and a.hjalririaid_chr=?";
            // Sets orderstopflag_int to 1 on the charge's pending rows. Rows already at 1 do not
            // match, so running it again changes nothing.
            string strSqlStopFlag = @"update t_bih_opr_putmeddetail set orderstopflag_int = 1
                                     where status_int = 1 and orderstopflag_int = 0 and pchargeid_chr = ? and hjalririaid_chr=?";
            // One request is written per refunded item, so two dispensed items of the same order
            // give two requests, each with that item's RefCount. If the order row is missing for
            // this hjalriria, the insert writes nothing.
            string strSqlStopApply = @"insert into t_opr_bih_orderstopapply
                                          (seriesid_int, orderid_chr, patientid_chr, registerid_chr,
                                           curnurseunit_vchr, curbedid_chr, refundcount_dec, apply_dat,
                                           stoporderid_vchr, latestputmedicine_dat,hjalririaid_chr)
                                          select seq_ds_bih_orderstopapply.nextval, a.orderid_chr, a.patientid_chr,
                                                 a.registerid_chr, a.curnurseunit_vchr, a.curbedid_chr, ?, sysdate,
                                                 a.assessoridforstop_chr, a.latestputmedicine_dat,a.hjalririaid_chr
                                            from t_opr_bih_order a
                                           where a.orderid_chr = ?  and a.hjalririaid_chr=?";
            // Sets refundmentflag_int to 1 for one order. An order already at 1 matches no row,
            // and the check below does not treat that as an error.
            string strSqlOrder = @"update t_opr_bih_order
                                        set refundmentflag_int = 1
                                      where refundmentflag_int = 0
                                        and orderid_chr = ? and hjalririaid_chr=?";
            // Holds the order ids already flagged in this call, so each order's update runs once
            // even when several items share that order.
            List<string> lstOrderID = new List<string>(p_glsRefCharge.Count);
            try
            {
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objParams = null;
                long[] p_lngPchargeIDArr = null;//SEQUENCE
                int ncount = p_glsRefCharge.Count;
                objHRPSvc = new clsHRPTableService();
                // One id is reserved per item, including items with RefAmount 0 that will not use
                // one. An empty list aborts here.
                lngRes = objHRPSvc.m_lngGetSequences("seq_pchargeid", ncount, out p_lngPchargeIDArr);
                if (lngRes <= 0 || p_lngPchargeIDArr == null || p_lngPchargeIDArr.Length <= 0 || p_lngPchargeIDArr.Length != ncount)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                // This 14-digit database timestamp is used in three places: as the nvl order-id
                // fallback, as returnmedbillno on the offset rows and as returnmedbillno on the
                // charge rows. All rows written in one call therefore share it.
                string strDat = Convert.ToDateTime(objHRPSvc.m_mthGetDateCurrentTimeByDataBase()).ToString("yyyyMMddHHmmss");
                // The service used for the sequence and the clock is released before the loop, and
                // each item then gets a new service.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // n counts only items with a non-zero RefAmount, so those items take the reserved
                // ids in order. Example: amounts 2, 0 and 1 give the first item id 0 and the third
                // item id 1, and id 2 is never written.
                int n = 0;
                foreach (clsBihRefCharge_VO objRefChargeVO in p_glsRefCharge)
                {
                    objHRPSvc = new clsHRPTableService();
                    //标记医嘱已退药
                    if (!lstOrderID.Contains(objRefChargeVO.m_strOrderID))
                    {
                        // The order is flagged the first time its id appears in this call. A
                        // negative status or count aborts the call, while zero rows, as for an
                        // order already flagged, is accepted.
                        objHRPSvc.CreateDatabaseParameter(2, out objParams);
                        objParams[0].Value = objRefChargeVO.m_strOrderID;
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlOrder, out lngRtn, objParams);
                        if (lngRtn < 0 || lngRes < 0)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                            ContextUtil.SetAbort();
                            return lngRes;
                        }
                        lstOrderID.Add(objRefChargeVO.m_strOrderID);
                    }
                    // An item with RefAmount 0 only takes part in the order flag above. It gets no
                    // dispensing row, no stop request and no charge row, and it uses no id.
                    if (objRefChargeVO.RefAmount != 0)
                    {
                        // Dispensing work is done only for items flagged m_intPutMedicineFlag 1,
                        // in a fixed order: the offset row, then the stop flag on the pending
                        // rows, then the stop request.
                        if (objRefChargeVO.m_intPutMedicineFlag == 1)
                        {
                            // Six positional markers. 0 is the negated quantity, 1 the creator, 2
                            // returnmedbillno set to strDat, 3 refundcount_dec, 4 the charge id
                            // and 5 the hjalriria. The row is stored with status_int 2 and
                            // refundpstatus_int 1.
                            objHRPSvc.CreateDatabaseParameter(6, out objParams);
                            objParams[0].Value = objRefChargeVO.RefAmount * -1;
                            objParams[1].Value = m_strEmpID;
                            objParams[2].Value = strDat;
                            objParams[3].Value = objRefChargeVO.RefCount;
                            objParams[4].Value = objRefChargeVO.PChargeID;
                            objParams[5].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlPutMed, out lngRtn, objParams);

                            // This runs after the offset insert. That insert reads the pending
                            // rows through status_int 1, so the flag set here does not affect it.
                            objHRPSvc.CreateDatabaseParameter(2, out objParams);
                            objParams[0].Value = objRefChargeVO.PChargeID;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlStopFlag, out lngRtn, objParams);

                            objHRPSvc.CreateDatabaseParameter(3, out objParams);
                            objParams[0].Value = objRefChargeVO.RefCount;
                            objParams[1].Value = objRefChargeVO.m_strOrderID;
                            objParams[2].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlStopApply, out lngRtn, objParams);
                        }
                        // Fourteen positional markers. Unlike the other methods, this statement
                        // puts the quantity limit before the subquery hjalriria. 0 is the new id, 1
                        // the nvl fallback (strDat), 2 the quantity, 3 the creator, 4 the
                        // operator, 5 the activator, 6 the refund checker and 7 the quantity for
                        // the total. 8 is the original id, 9 the return-med bill number (strDat),
                        // 10 the where id, 11 the source hjalriria, 12 the limit and 13 the
                        // subquery hjalriria.
                        objHRPSvc.CreateDatabaseParameter(14, out objParams);
                        objParams[0].Value = p_lngPchargeIDArr[n].ToString().PadLeft(18, '0');
                        objParams[1].Value = strDat;
                        objParams[2].Value = objRefChargeVO.RefAmount;
                        objParams[3].Value = m_strEmpID;
                        objParams[4].Value = m_strEmpID;
                        objParams[5].Value = m_strEmpID;
                        objParams[6].Value = m_strEmpID;
                        objParams[7].Value = objRefChargeVO.RefAmount;
                        objParams[8].Value = objRefChargeVO.PChargeID;
                        objParams[9].Value = strDat;
                        objParams[10].Value = objRefChargeVO.PChargeID;
                        objParams[11].Value = p_strHjalririaID;
                        objParams[12].Value = objRefChargeVO.RefAmount;
                        objParams[13].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSqlCharge, out lngRtn, objParams);
                        // If an item's charge insert writes no row, the whole call aborts with -1.
                        // Example: an original of 10, earlier refunds summing -7 and a request of
                        // 4 give 4 > 10 - 7 = 3, so nothing is inserted.
                        if (lngRtn < 1)
                        {
                            ContextUtil.SetAbort();
                            return -1;
                        }
                        // The service is released after each non-zero item's charge insert, and n
                        // then moves on to the next reserved id.
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                        n++;
                    }
                }
                // Clearing the parameter only drops this method's reference, and the caller's list
                // is unchanged.
                p_glsRefCharge = null;
                lstOrderID = null;
            }
            catch (Exception e)
            {
                // The error is logged, the call aborted and -1 returned. Order flags, stop
                // requests and charges written for earlier items are rolled back with the rest.
                String str = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            return lngRes;
        }
    }
}
