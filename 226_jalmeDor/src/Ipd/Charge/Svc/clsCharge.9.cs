/*
 * Refunds a batch of inpatient charge items inside a COM+ context. After a privilege check it
 * reads the database clock. Depending on intFlag, it then updates status on t_opr_attachrelation
 * and ar_common_apply (3), t_patientandstudyinfo (4) or lis_getyz (2), each scoped to
 * p_strHjalririaID. It reserves one new charge ID per item from seq_pchargeid, looks up return
 * bill numbers for the items' order execution IDs, and reads setting 1137, which decides the
 * execution type written on offset rows. Items flagged for drug return have their undispensed
 * dispensing detail closed, and when m_intRefAllFlag is 0 that detail is copied with a reduced
 * quantity. Every item then gets a negative offset charge row, guarded so it cannot refund more
 * than remains, and items the guard blocks come back in p_glsErrorPchargeID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Text;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsCharge: clsMiddleTierBase
    {
        /// <summary>
        /// 按确认套餐退费,1.更新确认或退费状态,2.退药,3.退费记录
        /// </summary>
        /// <param name="p_objPrincipal">当前登录信息</param>
        /// <param name="ChargeIDArr">费用ID</param>
        /// <param name="EmpID">操作人ID</param>
        /// <param name="EmpName">操作人姓名</param>
        /// <param name="p_glsApplyID">确认要求性(套餐类型),退费类型(单项类型)</param>
        /// <param name="p_glsRelationID">确认要求性(套餐类型),退费ID(单项类型)</param>
        /// <param name="intFlag">1为单项退费,2为药品退费,3为套餐退费,4其他费用退费</param>
        /// <param name="p_glsErrorPchargeID">不能退款的费用ID</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngPatchRefundmentByConfirmCharge( IPrincipal p_objPrincipal,
                                                          ArrayList ChargeIDArr,
                                                          string EmpID,
                                                          string EmpName,
                                                          List<string> p_glsApplyID,
                                                          List<string> p_glsRelationID,
                                                          int intFlag,
                                                          out List<string> p_glsErrorPchargeID,string p_strHjalririaID)
        {
            // lngRes carries the status of the latest call and is what the method finally returns;
            // lngRowAffected is refilled by every execute but is only read after the offset insert
            // near the end of the loop.
            long lngRes = 0;
            long lngRowAffected = 0;
            // The out list starts null, so any return or exception before step two creates it
            // hands the caller null rather than an empty list.
            p_glsErrorPchargeID = null;
            string strSql = "";
            // The privilege check runs before any database access; a negative result ends the call
            // with -1 and no statement has been run.
            lngRes = this.m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsCharge", "m_lngPatchRefundmentByConfirmCharge" );
            if ( lngRes < 0 )
                return -1;
            // Any exception inside the block, including a failed cast or an index on an empty
            // table, lands in the catch below, which logs it, aborts the context and returns -1.
            try
            {
                // This service instance serves the server time query and every statement of step
                // one; step two replaces it with a new instance before asking for sequence values.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // objParams is rebuilt by CreateDatabaseParameter before each statement, sized to
                // the number of ? marks in that statement's SQL.
                IDataParameter[] objParams = null;

                //第一步:更新确认或退费状态


                //查询服务器时间作为退款时间
                strSql = "select sysdate from dual";
                DataTable dtTime = null;
                lngRes = objHRPSvc.DoGetDataTable( strSql, ref dtTime );
                // The database clock, not the application server's, supplies every timestamp the
                // method builds later: the fallback bill number and the orderid fallback. If the
                // query returns no rows, indexing Rows[0] throws and the catch returns -1.
                DateTime dtmServerTime = Convert.ToDateTime( dtTime.Rows[0][0] );
                //记账ID
                string strChearAccountID = dtmServerTime.ToString( "yyyyMMddHHmmss" );

                //确认类型:为3与团体退费的套餐,1:确认,2:退费同确认,-1:退费同医嘱	
                if ( intFlag == 3 )
                {
                    // For intFlag 3 both lists must be non-null and non-empty; otherwise step one
                    // does nothing and processing goes straight on to the refunds. The two lists
                    // are walked separately, so they need not have the same length.
                    if ( p_glsApplyID != null && p_glsApplyID.Count > 0
                        && p_glsRelationID != null && p_glsRelationID.Count > 0 )
                    {
                        // Sets status_int to 2 on each attach relation named in p_glsRelationID.
                        strSql =
                            @"update t_opr_attachrelation set status_int = 2 where attarelaid_chr = ?  and hjalririaid_chr = ?";

                        // Each ID is trimmed before matching, and every update is limited to the
                        // given hjalriria.
                        for ( int i = 0; i < p_glsRelationID.Count; i++ )
                        {

                            objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                            objParams[0].Value = p_glsRelationID[i].Trim();
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                            // Only lngRes is tested: an update that matches no rows still counts
                            // as success, because lngRowAffected is not looked at here.
                            if ( lngRes <= 0 )
                            {
                                // SetAbort marks the COM+ context to abort instead of commit, so
                                // work already done in it is not kept; the non-positive lngRes of
                                // the failed statement is returned as it is.
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }

                        //更新团体退费ID
                        strSql = @"update ar_common_apply set chargestatus_int = 3 where applyid = ? and hjalririaid_chr = ?";//

                        // Second pass, over p_glsApplyID, sets chargestatus_int to 3 on each
                        // apply, with the same trimming, hjalriria scope and abort-on-failure rule
                        // as the relation pass.
                        for ( int i = 0; i < p_glsApplyID.Count; i++ )
                        {
                            objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                            objParams[0].Value = p_glsApplyID[i].Trim();
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                            if ( lngRes <= 0 )
                            {
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }
                    }
                    // The lists are passed by value, so clearing them only drops this method's
                    // references; the caller's lists are unchanged.
                    p_glsApplyID = null;
                    p_glsRelationID = null;
                }
                //4为非药品费用退费
                else if ( intFlag == 4 )
                {
                    // For intFlag 4, each apply ID resets charged to 0 on the matching
                    // t_patientandstudyinfo row. A null p_glsApplyID throws at Count, and the
                    // catch returns -1.
                    strSql =
                        @"update t_patientandstudyinfo set charged = 0 where checkapply_vchr = ? and hjalririaid_chr = ?";
                    for ( int i = 0; i < p_glsApplyID.Count; i++ )
                    {
                        objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                        
                    }
                    //检验退费的修改状态
                }
                else if ( intFlag == 2 )
                {
                    // For intFlag 2, each ID in p_glsApplyID is matched against pat_yzh and its
                    // pat_sf_flag set to 2; a null list ends in the catch just as for intFlag 4.
                    strSql = @"update lis_getyz set pat_sf_flag = 2 where pat_yzh = ? and hjalririaid_chr = ?";
                    for ( int i = 0; i < p_glsApplyID.Count; i++ )
                    {
                        objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                        objParams[0].Value = p_glsApplyID[i].Trim();
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                        
                    }
                }

                //第二步:退药,退费;
                //退药
                //声明要返回的费用id
                p_glsErrorPchargeID = new List<string>();

                //第二步
                //开始退费,先根据退费传来的费用ID数量,向数据库序列表申请新费用ID号

                long[] lngNewPChargeID = null;
                // Step two runs for every intFlag; a value other than 2, 3 or 4, such as 1,
                // reaches here with no status change made. Each element of ChargeIDArr is read
                // with an as cast, so one of another type becomes null and throws at its first
                // member access.
                int intArrCount = ChargeIDArr.Count;
                objHRPSvc = new clsHRPTableService();
                // One new charge ID per item is requested in a single call, so item i later uses
                // lngNewPChargeID[i] as the ID of its offset row.
                lngRes = objHRPSvc.m_lngGetSequences( "seq_pchargeid", intArrCount, out lngNewPChargeID );

                // The returned count must match the item count exactly, since the loop indexes by
                // position. On a mismatch the context is aborted and lngRes is returned as it
                // stands, not forced to -1.
                if ( lngRes <= 0 || lngNewPChargeID == null || lngNewPChargeID.Length <= 0 || lngNewPChargeID.Length != intArrCount )
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                }
                bool blnRefundMentPut = false;
                // Collects each distinct order execution ID once, in first-seen order, so the bill
                // number lookup gets no duplicates; items with IDs A, B, A give [A, B].
                List<string> lis = new List<string>(intArrCount);
                for ( int i = 0; i < intArrCount; i++ )
                {
                    clsBihRefCharge_VO objChargeVo = ChargeIDArr[i] as clsBihRefCharge_VO;
                    if ( !lis.Contains( objChargeVo.m_strOrderExecID ) )
                    {
                        lis.Add( objChargeVo.m_strOrderExecID );
                    }
                }
                lis.TrimExcess();
                Dictionary<string, string> dic = null;
                clsBIHCommonInfo_Svc clsbc = new clsBIHCommonInfo_Svc();
                // The dictionary returned here maps an order execution ID to a return bill number;
                // the loop below looks each item up in it and falls back to a timestamp when its
                // ID has no entry.
                lngRes = clsbc.m_lngGetReturnMedBillNO( p_objPrincipal, lis.ToArray(), out dic, p_strHjalririaID);
                clsbc.Dispose();
                clsbc = null;
                // Defaults to "0", which selects the statements that write 9 as orderexectype_int;
                // only a setting value of exactly "1" keeps the source row's type.
                string retsetid = "0";
                //获取setting数据, 缺药退费计费模式 1042表示退药产生对冲记录； 1137 表示退药不产生对冲记录
                strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '1137' and hjalririaid_chr = ?";
                DataTable dtmp = new DataTable();
                
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter( 1, out objParams );
                    objParams[0].Value = p_strHjalririaID;
                    // dtmp is replaced by the query's table; the same variable is reused later for
                    // the dispensing detail queries.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters( strSql, out dtmp, objParams );
                
                // A failed query or a missing setting row leaves retsetid at "0".
                if ( lngRes > 0 && dtmp.Rows.Count > 0 )
                {
                    retsetid = dtmp.Rows[0]["setstatus_int"].ToString();
                }
                // Per item: choose the bill number, for drug returns adjust the dispensing detail,
                // then insert one negative offset charge row and record the item if the guard
                // rejects it.
                for ( int i = 0; i < intArrCount; i++ )
                {
                    string PChargeID = dtmServerTime.ToString( "yyyyMMddHHmmssffff" );
                    // Reset for each item, so a detail copy made for one item cannot steer another
                    // item to the copy-branch insert statements.
                    blnRefundMentPut = false;

                    //退费类型:0 - 医嘱划价 1 - 手工退费 2 - 药品出库 9 - 划价关闭
                    clsBihRefCharge_VO objChargeVo = ChargeIDArr[i] as clsBihRefCharge_VO;

                    //退药单号
                    if ( dic.ContainsKey( objChargeVo.m_strOrderExecID ) )
                    {
                        // Found: the return bill number from the lookup is written to
                        // returnmedbillno through parameter 9.
                        strChearAccountID = dic[objChargeVo.m_strOrderExecID];
                    }
                    else
                    {
                        // Not found: a 14-digit server timestamp from year to second is used
                        // instead; every item without an entry in this call shares that same
                        // value.
                        strChearAccountID = dtmServerTime.ToString( "yyyyMMddHHmmss" );
                    }
                    // Only items flagged 1 touch the dispensing detail table; all others go
                    // straight to the offset insert with blnRefundMentPut false.
                    if ( objChargeVo.m_intPutMedicineFlag == 1 )
                    {

                        // blnUpMedDetail decides whether detail rows are closed and possibly
                        // copied; it starts true and is cleared when the first row, or the related
                        // charge's row, is already dispensed.
                        bool blnUpMedDetail = true;
                        // strUpgid holds the charge ID that the update and the copy work on; it
                        // stays empty when no branch below sets it.
                        string strUpgid = string.Empty;
                        // strPutMedDetailID names the single detail row the partial copy reads
                        // from; it stays empty if no active undispensed row exists.
                        string strPutMedDetailID = string.Empty;
                        //退药判断是否已经退药
                        strSql =
                            @"select a.pchargeid_chr,a.status_int,isput_int,a.putmeddetailid_chr
                                      from t_bih_opr_putmeddetail a
                                     where a.pchargeid_chr = ? 
                                       and a.hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                        objParams[0].Value = objChargeVo.PChargeID;
                        objParams[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters( strSql, out dtmp, objParams );
                        // A failed query or no detail row for this charge is an error for the
                        // whole batch: the context is aborted and -1 returned, not just this item
                        // skipped.
                        if ( lngRes < 0 || dtmp.Rows.Count < 1 )
                        {
                            //发生错误
                            ContextUtil.SetAbort();
                            return -1;
                        }

                        // The checks below read only the first returned row; the query has no
                        // order by, so which row comes first is left to the database.
                        DataRow dr = dtmp.Rows[0];
                        // The active undispensed row is the one the update below closes and the
                        // copy below reduces.
                        foreach ( DataRow drPut in dtmp.Rows )
                        {
                            // When several rows are active and undispensed, the last one in the
                            // table wins, since each match overwrites strPutMedDetailID.
                            if ( drPut["status_int"].ToString() == "1" && drPut["isput_int"].ToString() == "0" )
                            {
                                strPutMedDetailID = drPut["putmeddetailid_chr"].ToString();
                            }
                        }
                        // First row not yet dispensed: if it is active (status 1) this charge's
                        // own rows are closed; otherwise the related charges in m_glsRefPChargeID
                        // decide.
                        if ( int.Parse( dr["isput_int"].ToString() ) == 0 )
                        {
                            if ( int.Parse( dr["status_int"].ToString() ) == 1 )
                            {
                                // Active and undispensed, so the update targets this item's charge
                                // ID directly.
                                strUpgid = objChargeVo.PChargeID;
                            }
                            else
                            {
                                // With no related charge IDs, strUpgid stays empty while
                                // blnUpMedDetail stays true, so the update and copy below run with
                                // an empty ID.
                                if ( objChargeVo.m_glsRefPChargeID != null && objChargeVo.m_glsRefPChargeID.Count > 0 )
                                {
                                    int j = 0;
                                    // Builds one ? per related ID, comma separated; a capacity of
                                    // 2 per ID fits each "?,". For three IDs the text is "?,?,?"
                                    // and the parameter array gets four slots.
                                    StringBuilder strSbRef = new StringBuilder( 2 * objChargeVo.m_glsRefPChargeID.Count );
                                    for ( j = 0; j < objChargeVo.m_glsRefPChargeID.Count - 1; j++ )
                                    {
                                        strSbRef.Append( "?," );
                                    }
                                    strSbRef.Append( "?" );
                                    // Looks for active detail rows among the related charges,
                                    // scoped to the hjalriria; the IN list length follows the
                                    // related ID count.
                                    strSql =
                                        @"select a.pchargeid_chr,a.isput_int
                                              from t_bih_opr_putmeddetail a
                                             where a.pchargeid_chr in (" + strSbRef.ToString().Trim() + @")
                                               and a.status_int = 1 
                                               and a.hjalririaid_chr = ?";
                                    strSbRef = null;
                                    objParams = null;
                                    // n placeholders for the IDs plus one for the hjalriria. The
                                    // hjalriria value goes last at index n, matching the order in
                                    // the SQL text.
                                    objHRPSvc.CreateDatabaseParameter( objChargeVo.m_glsRefPChargeID.Count + 1, out objParams );
                                    for ( j = 0; j < objChargeVo.m_glsRefPChargeID.Count; j++ )
                                    {
                                        objParams[j].Value = objChargeVo.m_glsRefPChargeID[j].ToString();
                                    }
                                    objParams[objChargeVo.m_glsRefPChargeID.Count].Value = p_strHjalririaID;
                                    lngRes = objHRPSvc.lngGetDataTableWithParameters( strSql, out dtmp, objParams );
                                    // Exactly one active row must come back; zero rows, several
                                    // rows or a failed query abort the context and return -1.
                                    if ( lngRes > 0 && dtmp.Rows.Count == 1 )
                                    {

                                        // If that related row is already dispensed, no detail
                                        // change is made for this item.
                                        if ( int.Parse( dtmp.Rows[0]["isput_int"].ToString() ) == 1 )
                                        {
                                            blnUpMedDetail = false;
                                        }
                                        // strUpgid is set to this item's own charge ID, not the
                                        // related one, so the update below keys on the item's
                                        // charge.
                                        strUpgid = objChargeVo.PChargeID;

                                    }
                                    else
                                    {
                                        // 病人账单计费, 逻辑错误, 发送错误
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // First row already dispensed: the detail table is left alone and
                            // blnRefundMentPut stays false, so the plain offset insert is used.
                            blnUpMedDetail = false;
                        }

                        // Close first, then copy: the update sets the active undispensed rows to
                        // status 0, and the insert below selects only a row with status 0, so
                        // swapping the two would leave the copy with no source row.
                        if ( blnUpMedDetail )
                        {

                            //更新已退药明细表
                            strSql =
                                @"update t_bih_opr_putmeddetail set status_int = 0
                                 where pchargeid_chr = ?
                                   and status_int = 1
                                   and isput_int = 0
                                   and hjalririaid_chr = ?";
                            objHRPSvc.CreateDatabaseParameter( 2, out objParams );
                            objParams[0].Value = strUpgid;
                            objParams[1].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );


                            //复制明细
                            if ( objChargeVo.m_intRefAllFlag == 0 )
                            {

                                // The replacement row copies the just-closed row named by
                                // strPutMedDetailID, with a new 18-character ID from
                                // seq_putmeddetail, status 1, creator EmpID and get_dec reduced by
                                // RefAmount. Example: get_dec 10 and RefAmount 3 give a new active
                                // row with get_dec 7.
                                strSql = 
                                                    @" insert into t_bih_opr_putmeddetail
                                            (putmeddetailid_chr, areaid_chr, paientid_chr, registerid_chr,
                                             orderid_chr, orderexecid_chr, orderexectype_int, recipeno_int,
                                             dosage_dec, dosageunit_vchr, chargeitemid_chr, medid_chr,
                                             medname_vchr, isrich_int, dosetypeid_chr, execfreqid_chr,
                                             exectimes_int, execdays_int, unitprice_mny, unit_vchr, get_dec,
                                             pchargeid_chr, creator_chr, create_dat, isput_int, puttype_int,
                                             putmedreqid_chr, exectime_vchr, pubdate_dat, needconfirm_int,
                                             activatetype_int, isrecruit_int, areaseq_int, outgetmeddays_int,
                                             medstoreid_chr, medicnetype_int, putmedtype_int, bedid_chr,
                                             examreturnmed_int, examreturnmed_dat, status_int,hjalririaid_chr)
                                   select lpad (seq_putmeddetail.nextval, 18, '0'), a.areaid_chr,
                                          a.paientid_chr, a.registerid_chr, a.orderid_chr, a.orderexecid_chr,
                                          a.orderexectype_int, a.recipeno_int, a.dosage_dec,
                                          a.dosageunit_vchr, a.chargeitemid_chr, a.medid_chr, a.medname_vchr,
                                          a.isrich_int, a.dosetypeid_chr, a.execfreqid_chr, a.exectimes_int,
                                          a.execdays_int, a.unitprice_mny, a.unit_vchr, a.get_dec - ?, ?, ?,
                                          sysdate, a.isput_int, a.puttype_int, a.putmedreqid_chr, a.exectime_vchr,
                                          a.pubdate_dat, a.needconfirm_int, a.activatetype_int,
                                          a.isrecruit_int, a.areaseq_int, a.outgetmeddays_int,
                                          a.medstoreid_chr, a.medicnetype_int, a.putmedtype_int, a.bedid_chr,
                                          a.examreturnmed_int, a.examreturnmed_dat, 1,hjalririaid_chr
                                     from t_bih_opr_putmeddetail a
                                    where a.pchargeid_chr = ? and a.hjalririaid_chr = ? and a.status_int = 0 and isput_int=0 and a.putmeddetailid_chr = ?";
                                // Six values in ? order: the amount to subtract, the new row's
                                // pchargeid, the creator, then the source charge ID, the hjalriria
                                // and the detail ID for the where clause.
                                objHRPSvc.CreateDatabaseParameter( 6, out objParams );
                                objParams[0].Value = objChargeVo.RefAmount;
                                objParams[1].Value = strUpgid;
                                objParams[2].Value = EmpID;
                                objParams[3].Value = strUpgid;
                                objParams[4].Value = p_strHjalririaID;
                                objParams[5].Value = strPutMedDetailID;
                                lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                                
                                // Set only after a copy; with any other m_intRefAllFlag the rows
                                // are closed but blnRefundMentPut stays false, so the statement
                                // without the null and -1 columns is used.
                                blnRefundMentPut = true;
                            }

                        }

                    }

                    //不进行退药
                    if ( !blnRefundMentPut )
                    {
                        // The four statements differ in two ways. retsetid "1" copies
                        // ta.orderexectype_int, anything else writes 9. This no-copy pair keeps
                        // attachorderid_vchr and ta.putmedicineflag_int, while the copy pair
                        // writes null and -1 for them.
                        if ( retsetid == "1" )  //退药的时候也生成对冲记录
                        {
                            // Offset row: amount is -RefAmount and totalmoney is -round(RefAmount
                            // * unitprice, 2); RefAmount 2 at 3.555 gives -2 and -7.11. The guard
                            // blocks the insert when RefAmount exceeds the original amount plus
                            // its existing offsets: original 5 with offsets -2 rejects 4 and
                            // accepts 3. With no offsets yet, SUM is NULL, the comparison is
                            // unknown and the guard does not block.
                            strSql =
                                @"insert into t_opr_bih_patientcharge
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
                                  ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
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
                            // Same offset as the branch above, except orderexectype_int is fixed
                            // at 9.
                            strSql =
                                @"insert into t_opr_bih_patientcharge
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
                                  ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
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
                        // A detail copy was made: this pair writes null for attachorderid_vchr and
                        // -1 for putmedicineflag_int, and retsetid "1" keeps the source
                        // orderexectype_int.
                        if ( retsetid == "1" )  //退药的时候也生成对冲记录
                        {
                            strSql =
                                 @"insert into t_opr_bih_patientcharge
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
                                  round (? * ta.unitprice_dec, 2) * -1, 0, null, null, ta.spec_vchr,
                                  -1, ta.chargedoctorid_chr, ta.chargedoctor_vchr,
                                  ta.chargedoctorgroupid_chr, ?, ?,ta.itemchargetype_vchr,ta.hjalririaid_chr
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
                            // Copy made and retsetid not "1": both differences apply, so the row
                            // gets type 9 as well as null and -1 in those two columns.
                            strSql =
                                @"insert into t_opr_bih_patientcharge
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

                    // The 14 values follow the order of the ? marks in the insert. They are the
                    // new ID, the orderid fallback, the negative amount, creator, operator,
                    // activator, refund checker, and the quantity for totalmoney. Then come
                    // pchargeidorg, the return bill number, the source charge ID, the quantity for
                    // the guard, and the hjalriria for tb and then for ta. Adding or moving a ? in
                    // any of the four statements shifts every later index.
                    objHRPSvc.CreateDatabaseParameter( 14, out objParams );
                    //退费ID
                    objParams[0].Value = lngNewPChargeID[i].ToString().PadLeft( 18, '0' );
                    //医嘱所属类别ID
                    objParams[1].Value = dtmServerTime.ToString( "yyyyMMddHHmmssffff" );
                    //收费数量
                    objParams[2].Value = objChargeVo.RefAmount;
                    //操作人
                    objParams[3].Value = EmpID;
                    //操作人
                    objParams[4].Value = EmpID;
                    //操作人
                    objParams[5].Value = EmpID;
                    //操作人 退款人
                    objParams[6].Value = EmpID;
                    //收费数量
                    objParams[7].Value = objChargeVo.RefAmount;
                    //对冲记录ID
                    objParams[8].Value = objChargeVo.PChargeID;
                    //退药单号
                    objParams[9].Value = strChearAccountID;
                    //原费用ID
                    objParams[10].Value = objChargeVo.PChargeID;
                    //退款收费数量
                    objParams[11].Value = objChargeVo.RefAmount;
                    objParams[12].Value = p_strHjalririaID;
                    objParams[13].Value = p_strHjalririaID;
                    // The new ID at index 0 is the sequence value left-padded with zeros to 18
                    // characters, so 123 becomes 000000000000000123. The fallback at index 1 is an
                    // 18-digit server timestamp down to ten-thousandths of a second, used only
                    // where the source row's orderid_chr is null.
                    lngRes = objHRPSvc.lngExecuteParameterSQL( strSql, out lngRowAffected, objParams );
                    // A failed execute aborts the context and returns -1 for the whole batch;
                    // offset rows already inserted for earlier items belong to the aborted work.
                    if ( lngRes <= 0 )
                    {
                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // Zero affected rows with a successful execute means the insert's guard
                    // matched nothing: either the original charge is not found for this hjalriria,
                    // or an earlier offset already covers it. Such charge IDs go back to the
                    // caller in p_glsErrorPchargeID. No exception is raised, and the loop goes on
                    // with the next item.
                    if ( lngRowAffected < 1 )
                    {
                        //退款所费用和退款数额大于原来的值
                        p_glsErrorPchargeID.Add( objChargeVo.PChargeID );
                    }
                }
            }
            catch ( Exception Err )
            {
                string strTemp = Err.Message;
                // The exception is written through clsLogText before the abort; the out list keeps
                // whatever it held, null if the failure came before step two.
                clsLogText objLogTextKS = new clsLogText();
                objLogTextKS.LogError( Err );
                ContextUtil.SetAbort();
                lngRes = -1;

            }
            // On success lngRes is the positive result of the last statement executed; guard
            // rejections do not change it, so callers must also read p_glsErrorPchargeID.
            return lngRes;
        }
    }
}
