/*
 * Handles outpatient charge-side database work through COM+ transactional methods: reversing a
 * green-channel charge, queuing recipes for pharmacy dispensing windows and renaming a bill
 * number, plus a decimal rounding helper. Each transactional method creates its own
 * clsHRPTableService, runs parameterized SQL through it, and disposes it in finally. The ?
 * placeholders are filled by position, so the order of parameters must follow the order of ? in
 * each statement. Exceptions are caught inside the methods, logged through clsLogText and reported
 * as return codes. The cancellation and dispensing methods also call ContextUtil.SetAbort on
 * failure. The cancellation path also calls pharmacy storage, LIS and RIS components to return
 * stock and withdraw orders.
 */
using System;
using System.Collections ;
using System.Data ;
using System.EnterpriseServices;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

using jalmeDor.Base.MiddleTier ;

using jalmeDor.Opd.ValueObject ;
using jalmeDor.Ins.ValueObject ;
using jalmeDor.Med.ValueObject ;
using jalmeDor.Pub.Utility ;
using jalmeDor.Lis.ValueObject ;
using jalmeDor.Pacs.ValueObject ;
using jalmeDor.Ris.ValueObject ;
using jalmeDor.Mt.Interface.Server;
using clsAppUnitOrderdicID_VO = jalmeDor.Lis.ValueObject.clsAppUnitOrderdicID_VO;
namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update:clsMiddleTierBase
    {
        /// <summary>
        /// 绿通取消方法公用方法
        /// 所属业务： 取消绿通处方
        /// </summary>
        /// <param name="p_strChargeNo">绿通单据</param>
        /// <param name="p_strOperID">操作者,科室收费员为YYKSAABBBBCC, 结帐收费员为YYJZAABBBBCCC,其中AA是机构编码，BBBB是部门编码,CC是操作员编码.</param>
        /// <param name="p_intDealType">处理类型，0-删除 1-审核 2-不审核</param>
        /// <param name="p_enmHjalriria">门诊住院标识 enmHjalriria.enmOPD-门诊 enmHjalriria.enmIPD -住院</param>
        /// <returns>小于0 未取消</returns>
        [AutoComplete]
        public long m_lngCancelGreenAcct(string p_strHjalririaId,string p_strChargeNo, string p_strOperID, int p_intDealType,
                                                                                   enmHjalriria p_enmHjalriria)
        {
            // Each statement that runs overwrites lngRes, so a normal finish returns the result of
            // the last database call made. Only the early returns (-1, -2) and the outer catch
            // (-2) replace it with a failure code.
            long lngRes = 0;
            long lngRowsAffected = 0;
            string strSQL = "";
            // One service instance carries every statement in this method. The finally block
            // disposes it, including when an early return leaves from inside the try.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
            // The time comes from the database server, not from this machine's clock, so the new
            // charge number follows server time.
            DateTime dtmCurrentDateTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
            // The reversal number is 14 digits of time (two-digit year through hundredths of a
            // second), then four characters of p_strOperID from index 3, then the suffix 22,
            // giving 20 characters. p_strOperID must be at least 7 characters long. A shorter or
            // null value throws inside the try and ends in the outer catch with -2. Two
            // cancellations by the same operator in the same hundredth of a second would produce
            // the same number.
            string newchargeno = dtmCurrentDateTime.ToString("yyMMddHHmmssff") + p_strOperID.Substring(3, 4) + "22";
                    //冲正绿通单据
                    strSQL = @"insert into t_opr_charge_green
                              (chargeno_chr,
                               patientid_chr,
                               paytypeid_chr,
                               totalsum_mny,
                               sbsum_mny,
                               acctsum_mny,
                               hjalririaacctsum_mny,
                               operemp_chr,
                               operdate_dat,
                               recflag_int,
                               recemp_chr,
                               recdate_dat,
                               type_int,
                               status_int,
                               note_vchr,
                               hjalririaid_chr)
                              select ?,
                                     t.patientid_chr,
                                     t.paytypeid_chr,
                                     -t.totalsum_mny,
                                     -t.sbsum_mny,
                                     -t.acctsum_mny,
                                     -t.hjalririaacctsum_mny,
                                     ?,
                                     sysdate,
                                     0,
                                     null,
                                     null,
                                     2,
                                     t.status_int,
                                     t.note_vchr,
                                     t.hjalririaid_chr
                                from t_opr_charge_green t
                               where t.chargeno_chr = ?
                                    and t.hjalririaid_chr = ?";
                    IDataParameter[] objParams = null;

                    // The reversal header copies the original with all four money columns negated,
                    // type_int 2 and recflag_int 0. If the charge number is not found for this
                    // hjalriria, no row is inserted and the method still goes on.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    // The new number fills the select list and the operator fills operemp_chr. The
                    // original charge number and the hjalriria then fill the two filter
                    // placeholders.
                    objParams[0].Value = newchargeno;
                    objParams[1].Value = p_strOperID;
                    objParams[2].Value = p_strChargeNo;
                    objParams[3].Value = p_strHjalririaId;
                    
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    // Item lines of the original charge are copied under the new number. The four
                    // amount and sum columns are negated, while unit prices and discount stay
                    // positive. For example, a line with amount 3 and sum 30 becomes -3 and -30 at
                    // the same price.
                    strSQL = @"insert into t_opr_chargeitementry
                          (chargeno_chr,
                           recipeid_chr,
                           billrowno_int,
                           orderdicid_chr,
                           orderdicname_vchr,
                           orderdicprice_dec,
                           orderdicamount_dec,
                           orderdicsum_dec,
                           itemid_chr,
                           itemname_vchr,
                           itemunit_vchr,
                           itemdiscount_dec,
                           itemprice_dec,
                           itemamount_dec,
                           itemsum_dec,
                           execdeptid_chr,
                           recipetype_chr,
                           itemcalctypeid_chr,hjalririaid_chr)
                          select ?,
                                 t.recipeid_chr,
                                 t.billrowno_int,
                                 t.orderdicid_chr,
                                 t.orderdicname_vchr,
                                 t.orderdicprice_dec,
                                 -t.orderdicamount_dec,
                                 -t.orderdicsum_dec,
                                 t.itemid_chr,
                                 t.itemname_vchr,
                                 t.itemunit_vchr,
                                 t.itemdiscount_dec,
                                 t.itemprice_dec,
                                 -t.itemamount_dec,
                                 -t.itemsum_dec,
                                 t.execdeptid_chr,
                                 t.recipetype_chr,
                                 t.itemcalctypeid_chr,hjalririaid_chr
                            from t_opr_chargeitementry t
                           where t.chargeno_chr = ? and t.hjalririaid_chr = ?";
                    // Three placeholders are bound: the new number for the select list, then the
                    // original charge number and the hjalriria for the filter.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = newchargeno;
                    objParams[1].Value = p_strChargeNo;
                    objParams[2].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    //更新绿通处方信息
                    if (p_intDealType == 1)
                    {
                        //审核
                        strSQL = @"update t_opr_outpatientrecipe t
                           set t.pstauts_int   = decode(t.createtype_int, 0, 4, 1, 1)
                         where t.greenflag_int = 1
                           and t.outpatrecipeid_chr in
                               (select a.outpatrecipeid_chr
                                  from t_opr_reciperelation a, t_opr_charge_green b
                                 where a.gchargeno_chr = b.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and b.chargeno_chr = ?
                                   and b.hjalririaid_chr = ? )
                                and t.hjalririaid_chr = ?";
                        // Audit branch (1) updates green-flagged recipes linked to the original
                        // charge through t_opr_reciperelation. They get pstauts_int 4 when
                        // createtype_int is 0 and 1 when it is 1; decode yields null for any other
                        // createtype_int. The first ? belongs to the relation table, so the
                        // hjalriria is bound first, then the charge number, then the hjalriria
                        // twice.
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strChargeNo;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                    else if (p_intDealType == 2)
                    {
                        //不审核
                        strSQL = @"update t_opr_outpatientrecipe t
                           set t.pstauts_int   = -1
                         where t.greenflag_int = 1
                           and t.outpatrecipeid_chr in
                               (select a.outpatrecipeid_chr
                                  from t_opr_reciperelation a, t_opr_charge_green b
                                 where a.gchargeno_chr = b.chargeno_chr
                                   and b.chargeno_chr = ?
                                   and b.hjalririaid_chr =  ?
                                   and a.hjalririaid_chr = ?)
                            and t.hjalririaid_chr = ?";
                        // The parameter order differs from the audit branch: the charge number
                        // comes first, then the hjalriria three times, following the order of ? in
                        // this statement.
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = p_strChargeNo;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        // Not-audited branch (2) marks the same linked green recipes with
                        // pstauts_int -1 and also limits the recipe rows to this hjalriria.
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                    else if (p_intDealType == 0)
                    {
                        //删除
                        strSQL = @"update t_opr_outpatientrecipe t
                           set t.pstauts_int   = -1
                         where t.greenflag_int = 1
                           and t.outpatrecipeid_chr in
                               (select a.outpatrecipeid_chr
                                  from t_opr_reciperelation a, t_opr_charge_green b
                                 where a.gchargeno_chr = b.chargeno_chr
                                   and a.hjalririaid_chr = ?
                                   and b.chargeno_chr = ?
                                   and b.hjalririaid_chr =  ?)";
                        // Delete branch (0) sets pstauts_int -1 on the linked green recipes. It
                        // then returns deducted stock to the pharmacy and withdraws LIS orders; a
                        // failure in either step returns early and skips the relation insert and
                        // RIS refunds below.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strChargeNo;
                        objParams[2].Value = p_strHjalririaId;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);


                        //退药归还药房库存开始2008.08.18
                        strSQL = @"select t.medseriesid_int,
                                   sum(t.opamount_dec) as opamount_dec,
                                   sum(t.ipamount_dec) as ipamount_dec
                              from t_opr_recipededuct t, t_opr_reciperelation r, t_opr_charge_green g
                             where t.outpatrecipeid_chr = r.outpatrecipeid_chr
                               and r.gchargeno_chr = g.chargeno_chr
                               and r.gchargeno_chr = ?
                               and g.hjalririaid_chr = ?
                               and t.hjalririaid_chr = ?
                               and r.hjalririaid_chr = ?
                               and g.hjalririaid_chr = ?
                             group by t.medseriesid_int";
                        // The charge number comes first, then the hjalriria four times. The query
                        // returns one row per medicine series, with outpatient and inpatient
                        // amounts summed across all linked recipes.
                        objHRPSvc.CreateDatabaseParameter(5, out objParams);
                        objParams[0].Value = p_strChargeNo;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = p_strHjalririaId;
                        DataTable dt = null;
                        // When dt is null or has no rows, the stock step is skipped entirely. A
                        // green charge with no deducted medicine therefore cancels without
                        // touching storage.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                        if (null != dt && dt.Rows.Count > 0)
                        {
                            int iLen = dt.Rows.Count;
                            clsDS_UpdateStorageInf_VO[] ojbDS_UpdateStorageInf_VOs =
                                new clsDS_UpdateStorageInf_VO[iLen];
                            // Builds one storage VO per medicine series returned by the grouped
                            // query, in row order.
                            for (int i = 0; i < iLen; i++)
                            {
                                DataRow drRow = dt.Rows[i];
                                ojbDS_UpdateStorageInf_VOs[i] = new clsDS_UpdateStorageInf_VO();
                                ojbDS_UpdateStorageInf_VOs[i].m_lngSERIESID_INT = long.Parse(drRow["medseriesid_int"].ToString().Trim());
                                // The inpatient sum goes to m_dblIPREALGROSS_INT and the
                                // outpatient sum to m_dblOPREALGROSS_INT, so the storage service
                                // receives both totals for the series.
                                ojbDS_UpdateStorageInf_VOs[i].m_dblIPREALGROSS_INT = Convert.ToDouble(drRow["ipamount_dec"].ToString().Trim());
                                ojbDS_UpdateStorageInf_VOs[i].m_dblOPREALGROSS_INT = Convert.ToDouble(drRow["opamount_dec"].ToString().Trim());
                                // Recipe, operator and department are set to empty strings. Each
                                // VO stands for a series summed across all linked recipes, not for
                                // a single recipe.
                                ojbDS_UpdateStorageInf_VOs[i].m_strRelateRecipeId = "";
                                ojbDS_UpdateStorageInf_VOs[i].m_strOperatorid = "";
                                ojbDS_UpdateStorageInf_VOs[i].m_strRelatedeptid = "";
                                ojbDS_UpdateStorageInf_VOs[i].m_strOPSOURCEFLAG_VCHR = "恢复理论库存-收费处取消绿通处方";

                            }
                            // 节点读取，是否启用 标准库存 设置
                            try
                            {
                                if (objHRPSvc == null)
                                {
                                    objHRPSvc = new clsHRPTableService();
                                }

                                bool bIsRealStorage = true ;
                                // Setting 0401 for this hjalriria chooses the storage method. Only
                                // the value 2 selects the all-storage update; any other value,
                                // including empty or null, keeps the available-storage update.
                                String strNodeSet = objHRPSvc.m_strGetSysSettingValue("0401", p_strHjalririaId);
                                if (strNodeSet == "2")
                                {// 如果节点设置为 2 ，启用 所有库存 ，所以设为false
                                    bIsRealStorage = false;
                                }


                                // 依据设置，返还药品库存
                                jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage objUpdStorage = new jalmeDor.Med.Pharmacy.Extra.SvcProvider.clsSVC_UpdateStorage();
                                string strErrInforUpdate = "";
                                long lngUpdateReturnValue = -1;
                                // Either service receives the whole VO array in one call. A
                                // negative return votes the COM+ transaction to abort and returns
                                // -2, and finally still disposes objHRPSvc.
                                if (bIsRealStorage)
                                {
                                    // 如果启用标准库存设置，则：调用 标准库存 更新方法
                                    lngUpdateReturnValue = objUpdStorage.m_lngAddAvailableStorageByMZ(ojbDS_UpdateStorageInf_VOs, out strErrInforUpdate, p_strHjalririaId);
                                    //如果更新错误，回滚且退出
                                    if (lngUpdateReturnValue < 0)
                                    {
                                            ContextUtil.SetAbort();
                                            return -2;
                                    }

                                }
                                else
                                {
                                    // 如果未启用标准库存设置，则：调用 所有库存 更新方法
                                    lngUpdateReturnValue = objUpdStorage.m_lngAddAllStorageByMZ(ojbDS_UpdateStorageInf_VOs, out strErrInforUpdate, p_strHjalririaId);
                                    if (lngUpdateReturnValue < 0)
                                    {
                                        ContextUtil.SetAbort();
                                        return -2;
                                    }
                                }



                            }
                            catch
                            {
                                // Any exception from reading the setting or from the storage
                                // service is turned here into the same abort and -2. It never
                                // reaches the outer catch, so nothing is logged for it.
                                ContextUtil.SetAbort();
                                return -2;
                            }
                            //退药归还药房库存结束2008.08.18                    
                        }

                        //处理门诊医嘱需要作废
                        strSQL = @"select a.outpatrecipeid_chr
                                  from t_opr_reciperelation a, t_opr_charge_green b
                                 where a.gchargeno_chr = b.chargeno_chr
                                   and b.chargeno_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and a.hjalririaid_chr = ?";
                        // Selects the recipe ids linked to the original charge. The charge number
                        // is bound first, then the hjalriria twice.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strChargeNo;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        // data starts as an empty table but is replaced by the out parameter of
                        // the query.
                        DataTable data = new DataTable();
                        objHRPSvc.lngGetDataTableWithParameters(strSQL, out data, objParams);
                         
                        if (data.Rows.Count > 0)
                        {
                            // If the LIS interface cannot be constructed, the error is swallowed
                            // and it stays null. Then b stays false for the first row, so the
                            // method logs an empty message, aborts and returns -1. Cancelling with
                            // linked recipes therefore depends on the LIS component being
                            // available.
                            clsLisInterface objLisInterface = null;
                            try
                            {
                                objLisInterface = new clsLisInterface();
                            }
                            catch
                            {
                            }
                            for (int i = 0; i < data.Rows.Count; i++)
                            {
                                String strMessageText = string.Empty;
                                clsAppUnitOrderdicID_VO[] objAppUnitOrderdicIDs = null;
                                bool b = false;
                                if (objLisInterface != null)
                                {
                                    // Each recipe's LIS orders are bounced by recipe id, with an
                                    // empty string for the medical-technology order id and the
                                    // caller's outpatient/inpatient flag.
                                    b = objLisInterface.m_blnBounceOrder(p_strOperID, data.Rows[i][0].ToString().Trim(), string.Empty/*医技医嘱ID*/, p_enmHjalriria, p_strHjalririaId, ref objAppUnitOrderdicIDs, out strMessageText);
                                }
                                // The first failed bounce stops the loop. Its message is logged,
                                // the transaction is voted to abort and -1 is returned, which
                                // distinguishes an LIS refusal from the -2 used for database and
                                // storage failures.
                                if (!b)
                                {
                                    clsLogText objLog = new clsLogText();
                                    objLog.LogError(strMessageText);
                                    ContextUtil.SetAbort();
                                    return -1;
                                }
                            }
                            objLisInterface = null;
                        }
                    }
                    //绿通退费单和原始退费单关系
                    strSQL = @"insert into t_opr_reciperelation
                                        (seqid, outpatrecipeid_chr, billno_chr, mcflag_int, chargeno_chr, gchargeno_chr,hjalririaid_chr)
                            select seqid, outpatrecipeid_chr, billno_chr, mcflag_int, '**', ? ,hjalririaid_chr
                              from t_opr_reciperelation
                             where gchargeno_chr = ? and hjalririaid_chr = ?";
                    // Copies the original relation rows for the reversal, with chargeno_chr set to
                    // the literal '**' and gchargeno_chr set to the new number. The reversal is
                    // thus linked to the same recipes and bill numbers; two relation rows under
                    // the original yield two new rows. Any p_intDealType other than 0, 1 or 2
                    // skips all status updates above yet still reaches this insert.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = newchargeno;
                    objParams[1].Value = p_strChargeNo;
                    objParams[2].Value = p_strHjalririaId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams); 
                    // Only deal types 0 and 2 notify RIS; audit (1) does not.
                    if (p_intDealType == 0 || p_intDealType == 2)
                    {
                        //删除或退费
                        strSQL = @"select distinct a.outpatrecipeid_chr
                                  from t_opr_reciperelation a, t_opr_charge_green b
                                 where a.gchargeno_chr = b.chargeno_chr
                                   and b.chargeno_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and a.hjalririaid_chr = ?";
                        // distinct keeps each recipe once even when it has several relation rows,
                        // so RIS is called once per recipe.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strChargeNo;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        DataTable data = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out data, objParams);

                        if (data != null && data.Rows.Count > 0)
                        {
                            clsRisInterface objRisInterface = null;
                            try
                            {
                                // As with LIS, a failed constructor is swallowed. Here a null
                                // interface simply skips the refunds, and the method still
                                // finishes normally.
                                objRisInterface = new clsRisInterface();
 
                            }
                            catch
                            {
                            }
                            for (int i = 0; i < data.Rows.Count; i++)
                            {
                                if (objRisInterface != null)
                                {
                                    // m_lngRefund receives the recipe id and 1, and its return
                                    // value is not used. lngRes keeps the result of the select
                                    // above, so a refund result does not change what this method
                                    // returns.
                                    objRisInterface.m_lngRefund(data.Rows[i]["outpatrecipeid_chr"].ToString(), 1);
                                }
                            }
                            objRisInterface = null;
                        }
                    }                
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller sees -2. SetAbort votes
                // against committing the COM+ transaction.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 发送毒麻处方
        /// </summary>
        [AutoComplete]
        public long m_lngSaveRecipeSend(string p_strPID, System.Collections.ArrayList p_objWMedicineSend, System.Collections.ArrayList p_objCMedicineSend,String p_strHjalririaID)
        {
            // If both lists are empty, lngRes stays 0. Otherwise it holds the result of the last
            // statement run, which may be a sequence query whose non-positive result caused that
            // entry to be skipped.
            long lngRes = 0;
            long lngRowsAffected = -1;
            string strSQL = String.Empty;
            string OUTPATIENTRECIPEID = String.Empty;
            string wsid = string.Empty;
            string sid = string.Empty;
            DataTable dt = new DataTable();
            clsHRPTableService objService = new clsHRPTableService();
            try
            {
                // The creation date is yyyy-MM-dd text from the database clock, shared by every
                // header this call inserts.
                string date = objService.m_mthGetDateCurrentTimeByDataBase().ToString("yyyy-MM-dd");
                //插入待方台信息
                IDataParameter[] objParams = null;
                //判断毒麻药如果有相同的药品则删除
                if (p_objCMedicineSend.Count >= 2)
                {
                    // Only the list passed as p_objCMedicineSend is de-duplicated, and only when
                    // it has two or more entries. An entry is dropped when an already kept entry
                    // has the same recipe id, medicine store id and window id. The first
                    // occurrence wins and order is kept: entries A(r1,s1,w1), B(r1,s1,w1),
                    // C(r1,s1,w2) leave A and C. A null list throws at the Count check and ends in
                    // the catch with -2.
                    ArrayList arylist = new ArrayList(); ;
                    bool blIsExist = false;
                    for (int i = 0; i < p_objCMedicineSend.Count; i++)
                    {
                        blIsExist = false;
                        jalmeDor.Opd.ValueObject.clsMedrecipesend_VO objSend = p_objCMedicineSend[i] as jalmeDor.Opd.ValueObject.clsMedrecipesend_VO;
                        if (i == 0)
                        {
                            // The first entry is kept unconditionally, so the inner scan for later
                            // entries always has at least one entry to compare against.
                            arylist.Add(objSend);
                        }
                        else
                        {
                            for (int a = 0; a < arylist.Count; a++)
                            {
                                jalmeDor.Opd.ValueObject.clsMedrecipesend_VO objSendList = arylist[a] as jalmeDor.Opd.ValueObject.clsMedrecipesend_VO;

                                if (objSendList.m_strOUTPATRECIPEID_CHR == objSend.m_strOUTPATRECIPEID_CHR &&
                                   objSendList.m_strMedstroeID_CHR == objSend.m_strMedstroeID_CHR &&
                                    objSendList.m_strWINDOWID_CHR == objSend.m_strWINDOWID_CHR)
                                {

                                    blIsExist = true;
                                    break;
                                }
                            }
                            if (!blIsExist)
                            {
                                arylist.Add(objSend);
                            }
                        }
                    }
                    // Reassigning the parameter swaps in the filtered copy only inside this
                    // method; the caller's ArrayList is not modified.
                    p_objCMedicineSend = arylist;
                }

                // Three rows are written for every entry: a send header, an entry row linking the
                // header to the recipe, and a dispensing-window queue row.
                foreach (jalmeDor.Opd.ValueObject.clsMedrecipesend_VO objCMedicineSend in p_objCMedicineSend)
                {
                    //生成SID
                    strSQL = "select seq_recipesendid.nextval from dual";
                    // Here sid holds the entry's recipe id, while outpatrecipeid below holds the
                    // new seq_recipesendid value.
                    sid = objCMedicineSend.m_strOUTPATRECIPEID_CHR;
                    lngRes = objService.lngGetDataTableWithoutParameters(strSQL, out dt);
                    // If the sequence query does not return a positive result, the entry is
                    // skipped without raising an error.
                    if (lngRes > 0)
                    {
                        string outpatrecipeid = dt.Rows[0][0].ToString();
                        strSQL = @"insert into t_opr_recipesend
                                                (sid_int, serno_chr, patientid_chr, createdate_chr,
                                                 medstoreid_chr, windowid_chr, pstatus_int, autoprint_int, sendwindowid_chr,recorddate_dat,hjalririaid_chr)
                                       select ?, substr (to_char(seq_recipesendnum.nextval), -4), ?, ?, ?, ?, 1, 0, ?,sysdate ,?
                                         from dual";//recipesend

                        // The header takes the sequence value as sid_int. serno_chr is the last
                        // four characters of the next seq_recipesendnum value, so 123456 gives
                        // 3456. pstatus_int is fixed at 1 and autoprint_int at 0.
                        objService.CreateDatabaseParameter(7, out objParams);
                        // The sequence value is read back as text and converted to a 64-bit
                        // integer for sid_int.
                        objParams[0].Value = Convert.ToInt64(outpatrecipeid);
                        objParams[1].Value = p_strPID;
                        objParams[2].Value = date;
                        objParams[3].Value = objCMedicineSend.m_strMedstroeID_CHR;
                        objParams[4].Value = objCMedicineSend.m_strWINDOWID_CHR;
                        objParams[5].Value = objCMedicineSend.m_strSendWINDOWID_CHR;
                        objParams[6].Value = p_strHjalririaID;
                        lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                        strSQL = "insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr, hjalririaid_chr) values (?, ? , ?)";//recipesend
                        // The entry row ties the header's sid_int to the recipe id held in sid.
                        objService.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = Convert.ToInt64(outpatrecipeid);
                        objParams[1].Value = sid;
                        objParams[2].Value = p_strHjalririaID;
                        lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);

                        strSQL = @"insert into t_opr_medstorewinque (seq_int, windowid_chr, windowtype_int, medstoreid_chr, outpatrecipeid_chr, recipetype_chr, order_int, sid_int,hjalririaid_chr) 
                                                                 values (seq_medstore.nextval, ?, ?, ?, ?, ?, ?, ?,?)";//medstorewinque               
                        // Sortno must convert to an int, or the exception ends the loop and
                        // returns -2. Rows already inserted for earlier entries are rolled back.
                        objService.CreateDatabaseParameter(8, out objParams);
                        objParams[0].Value = objCMedicineSend.m_strWINDOWID_CHR;
                        // windowtype_int is fixed at 1. The recipe id goes to outpatrecipeid_chr
                        // and the sequence text to sid_int, matching the header and entry rows.
                        objParams[1].Value = 1;
                        objParams[2].Value = objCMedicineSend.m_strMedstroeID_CHR;
                        objParams[3].Value = sid;
                        objParams[4].Value = objCMedicineSend.m_strRECIPETYPE_INT;
                        objParams[5].Value = Convert.ToInt32(objCMedicineSend.Sortno);
                        objParams[6].Value = outpatrecipeid;
                        objParams[7].Value = p_strHjalririaID;
                        lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                    }
                }
                // The second list follows the same three-insert pattern but without
                // de-duplication, so repeated entries there each get their own header, entry and
                // queue row.
                if (p_objWMedicineSend.Count > 0)
                {
                    foreach (jalmeDor.Opd.ValueObject.clsMedrecipesend_VO objCMedicineSend in p_objWMedicineSend)
                    {
                        //生成SID
                        strSQL = "select seq_recipesendid.nextval from dual";
                        sid = objCMedicineSend.m_strOUTPATRECIPEID_CHR;
                        lngRes = objService.lngGetDataTableWithoutParameters(strSQL, out dt);

                        if (lngRes > 0)
                        {
                            string outpatrecipeid = dt.Rows[0][0].ToString();

                            strSQL = @"insert into t_opr_recipesend
                                                (sid_int, serno_chr, patientid_chr, createdate_chr,
                                                 medstoreid_chr, windowid_chr, pstatus_int, autoprint_int, sendwindowid_chr,recorddate_dat,hjalririaid_chr)
                                       select ?, substr (to_char(seq_recipesendnum.nextval), -4), ?, ?, ?, ?, 1, 0, ?,sysdate,? 
                                         from dual";//recipesend
                            objService.CreateDatabaseParameter(7, out objParams);
                            objParams[0].Value = Convert.ToInt64(outpatrecipeid);
                            objParams[1].Value = p_strPID;
                            objParams[2].Value = date;
                            objParams[3].Value = objCMedicineSend.m_strMedstroeID_CHR;
                            objParams[4].Value = objCMedicineSend.m_strWINDOWID_CHR;
                            objParams[5].Value = objCMedicineSend.m_strSendWINDOWID_CHR;
                            objParams[6].Value = p_strHjalririaID;
                            lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                            strSQL = "insert into t_opr_recipesendentry (sid_int, outpatrecipeid_chr,hjalririaid_chr) values (?, ?,?)";
                            objService.CreateDatabaseParameter(3, out objParams);
                            objParams[0].Value = Convert.ToInt64(outpatrecipeid);
                            objParams[1].Value = sid;
                            objParams[2].Value = p_strHjalririaID;
                            lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                            strSQL = @"insert into t_opr_medstorewinque (seq_int, windowid_chr, windowtype_int, medstoreid_chr, outpatrecipeid_chr, recipetype_chr, order_int, sid_int,hjalririaid_chr) 
                                                                 values (seq_medstore.nextval, ?, ?, ?, ?, ?, ?, ?,?)";//medstorewinque                          
                            objService.CreateDatabaseParameter(8, out objParams);
                            objParams[0].Value = objCMedicineSend.m_strWINDOWID_CHR;
                            objParams[1].Value = 1;
                            objParams[2].Value = objCMedicineSend.m_strMedstroeID_CHR;
                            objParams[3].Value = sid;
                            objParams[4].Value = objCMedicineSend.m_strRECIPETYPE_INT;
                            // As in the first loop, a Sortno that cannot convert to an int throws
                            // here, and the call ends in the catch with -2.
                            objParams[5].Value = Convert.ToInt32(objCMedicineSend.Sortno);
                            objParams[6].Value = outpatrecipeid;
                            objParams[7].Value = p_strHjalririaID;
                            lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objParams);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are logged, the transaction is voted to abort, and -2 is returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
                ContextUtil.SetAbort();
                lngRes = -2;
            }
            finally
            {
                objService.Dispose();
                objService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Rounds d by formatting it as text. With decimals below 1, negatives included,
        /// Convert.ToInt32 rounds ties to the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
        /// Otherwise the format is '0.' plus that many zeros and the text is parsed back: decimals
        /// 2 builds 0.00 and 1.234 becomes 1.23.
        /// </summary>
        public decimal Round(decimal d, int decimals)
        {
            try
            {
                if (decimals < 1)
                {
                    return Convert.ToDecimal(Convert.ToInt32(d));
                }
                else
                {
                    string strDecimals = "0.";
                    for (int i = 0; i < decimals; i++)
                    {
                        strDecimals += "0";
                    }
                    // ToString and Convert.ToDecimal both use the current culture, so the decimal
                    // separator written is the one parsed.
                    return Convert.ToDecimal(d.ToString(strDecimals));
                }
            }
            catch
            {
                // Any failure returns d unrounded, for example a value beyond the Int32 range in
                // the whole-number branch.
                return d;
            }
        }


        /// <summary>
        /// 修改发票号
        /// </summary>
        /// <param name="OldBillNo">原发票号</param>
        /// <param name="NewBillNo">新发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>
        /// lngRes=1:修改成功.
        /// <0: 修改失败.
        /// </returns>
        [AutoComplete]
        public long m_lngModifyBillNo(string OldBillNo, string NewBillNo,string p_strHjalririaID)
        {
            // If an exception occurs before the update returns, lngRes stays 0, so such a failure
            // is reported as 0 rather than a negative code.
            long lngRes = 0;
            long lngRowsAffected = 0;
            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Every relation row in this hjalriria carrying the old bill number is renamed.
                // When no row matches, lngRes is whatever the executor returns for zero rows.
                string SQL = @"update t_opr_reciperelation set billno_chr = ? where billno_chr = ? and hjalririaid_chr = ?";

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = NewBillNo;
                objParams[1].Value = OldBillNo;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(SQL, out lngRowsAffected, objParams);


            }
            catch (Exception ex)
            {
                // Errors are only logged here. No SetAbort is called, and the method returns
                // normally with lngRes as it stood.
                string strErr = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;
        }
    }
}
