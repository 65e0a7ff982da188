/*
 * Reverses a settled outpatient charge and maintains outpatient recipe records, with each method
 * running under the COM+ AutoComplete attribute. The reversal method copies the original invoice,
 * payment, charge and relation rows as negated rows under a newly built charge number. It then
 * marks dispensing records, refund requests, recipes and linked exam and lab applications as
 * returned. Several failure points call ContextUtil.SetAbort before returning, so the writes
 * already made are rolled back with the transaction. Recipe saving clears any existing rows for a
 * supplied recipe ID, or builds a time-based ID, before inserting the main row, and each statement
 * filters on or writes the caller's hjalririaid_chr value.
 */
using System;
using System.Collections;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ins.ValueObject;
using Mkt.Tool.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
using jalmeDor.Opd.Pharmacy.Utility;
namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Update : clsMiddleTierBase
    {       
        //撤销处方
        [AutoComplete]
        public long m_lngReturnTicket(System.Security.Principal.IPrincipal p_objPrincipal,int flag, 
            string p_strChargeNo,string  p_strINVOICENO_VCHR, string p_strOPREMP_CHR,string p_strHjalririaID, ref string Seqid ,string ReturnType,Hashtable ReturnPayModeArr ,enmHjalriria p_enmHjalriria)
        {
            // When flag is 0 this runs the full money reversal: payments, charge, relations,
            // predeposit, VIP balance and the summary tables. Any other flag writes only the
            // negated invoice, the dispensing and refund-request updates, and the recipe and
            // application status changes. Returns -1 on privilege failure or exception, and -5,
            // -100 or -198 for the explicit aborts. Otherwise it returns the result of whichever
            // statement ran last.
            long lngRes = 0; //define service return result
            // A negative privilege result returns -1 before any database work, so Seqid is left as
            // the caller passed it.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.LIS.clsLisDeviceSvc", "m_lngReturnTicket");
            if (lngRes < 0)
            {
                return -1; //no such privilege
            }
            try
            {
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string strSql;
            long lngEffectRows = -1;
            // One database timestamp is read once and reused for the new IDs and the invoice
            // dates, so all rows written in this reversal share it.
            DateTime datOPCurTime = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
            // Seqid is the database time plus 10 seconds as 14 digits, followed by four characters
            // of the operator ID. Example: operator "ABC1234XYZ" gives the 14-digit stamp followed
            // by "1234", which is 18 characters. It is an out value, so the caller receives the
            // seqid of the negated invoice.
            Seqid = datOPCurTime.AddSeconds(10).ToString("yyyyMMddHHmmss") + p_strOPREMP_CHR.Substring(3, 4);
            string strTmpStr = "22";
            // The new charge number is a 14-digit yyMMddHHmmssff stamp, the same four operator
            // characters and the fixed suffix "22". That makes 20 characters, for example the
            // stamp followed by "123422". Substring(3, 4) needs an operator ID of at least 7
            // characters; a shorter one throws into the catch and the method returns -1.
            string strReturnChargeNo = datOPCurTime.ToString("yyMMddHHmmssff") + p_strOPREMP_CHR.Substring(3, 4) + strTmpStr;
            //费用发票表新增冲红发票                         
            strSql = @"insert into t_opr_outpatientrecipeinv
                                          (invoiceno_vchr, outpatrecipeid_chr, invdate_dat, acctsum_mny,
                                           sbsum_mny, opremp_chr, recordemp_chr, recorddate_dat, status_int,
                                           seqid_chr, totalsum_mny, paytype_int, patientid_chr,
                                           patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                           doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                           baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr)
                                 select invoiceno_vchr, outpatrecipeid_chr,
                                        to_date (?, 'yyyy-mm-dd hh24:mi:ss'), -acctsum_mny, -sbsum_mny,
                                        ?, ?,
                                        to_date (?, 'yyyy-mm-dd hh24:mi:ss'), '2',
                                        ?, -totalsum_mny, paytype_int, patientid_chr,
                                        patientname_chr, deptid_chr, deptname_chr, doctorid_chr,
                                        doctorname_chr, confirmemp_chr, paytypeid_chr, internalflag_int,
                                        baseseqid_chr, groupid_chr, confirmdeptid_chr, split_int, -loveheartacctsum_mny, hjalririaid_chr,freemedicalno_vchr
                                   from t_opr_outpatientrecipeinv
                                  where seqid_chr = ? and hjalririaid_chr = ?";
            // The insert copies every invoice row whose seqid_chr equals the p_strINVOICENO_VCHR
            // argument. It keeps the invoice number, negates the three money columns, stamps the
            // database time and operator, sets status 2 and gives the copy the new Seqid.
            // Parameter 5 is therefore matched against seqid_chr, not invoiceno_vchr.
            objHRPSvc.CreateDatabaseParameter(7, out objParams);
            objParams[0].Value = datOPCurTime.ToString("yyyy-MM-dd HH:mm:ss");
            objParams[1].Value = p_strOPREMP_CHR;
            objParams[2].Value = p_strOPREMP_CHR;
            objParams[3].Value = datOPCurTime.ToString("yyyy-MM-dd HH:mm:ss");
            objParams[4].Value = Seqid;
            objParams[5].Value = p_strINVOICENO_VCHR;
            objParams[6].Value = p_strHjalririaID;
            // This result is not checked; lngRes is overwritten by the next statement.
            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);

            if (flag == 0)
            {                
                        #region 撤销，按原先结费的支付方式退给病人
                // ReturnType is swapped before it is stored in t_opr_charge.type_int below. An
                // input of "2" is written as 4, and any other input is written as 2.
                if (ReturnType == "2")//个人结款撤销
                {
                    ReturnType = "4";
                    strSql = @"insert into t_opr_payment(chargeno_vchr,paytype_int,paycardtype_int,
                                                             paycardno_vchr,paysum_mny,refusum_mny,hjalririaid_chr)
                                                    select  ?,
                                                            paytype_int,
                                                            paycardtype_int,
                                                            paycardno_vchr,
                                                            -paysum_mny,
                                                            -refusum_mny ,hjalririaid_chr
                                                     from t_opr_payment where t_opr_payment.chargeno_vchr=? and hjalririaid_chr = ?";

                    // Each original payment row is copied one for one under the new charge number,
                    // with paysum and refusum negated and the card type and number kept.
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = strReturnChargeNo;
                    objParams[1].Value = p_strChargeNo;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                }
                else//记账结费撤销
                {
                    // This path merges payment rows by pay type instead of copying them. Card type
                    // is forced to -1 and card number to null.
                    ReturnType = "2";
                    strSql = @"insert into t_opr_payment
                                        (chargeno_vchr,
                                        paytype_int,
                                        paycardtype_int,
                                        paycardno_vchr,
                                        paysum_mny,
                                        refusum_mny,hjalririaid_chr)
                                        select ?,
                                        paytype_int,
                                        -1,
                                        null,
                                        t.paysum,
                                        t.refusum_mny,?
                                        from (select t2.paytype_int,
                                                        sum(-paysum_mny) as paysum,
                                                        sum(-refusum_mny) as refusum_mny
                                                    from (select {0} as paytype_int,
                                                                paysum_mny,
                                                                refusum_mny
                                                            from t_opr_payment t1
                                                            where t1.chargeno_vchr = ? and t1.hjalririaid_chr = ?) t2 " +
                                                    @"  group by t2.paytype_int) t ";
                    // The {0} slot picks the grouping key. Example: original payments of type 1 =
                    // 100, type 2 = 50 and type 8 = 30. For beldano this yields three rows: 1 =
                    // -100, 2 = -50, 8 = -30. For any other value, decode keeps 8 and folds the
                    // rest into 0, giving 0 = -150 and 8 = -30.
                    if (p_enmHjalriria == enmHjalriria.beldano)
                    {
                        strSql = string.Format(strSql, " t1.paytype_int ");
                    }
                    else {
                        strSql = string.Format(strSql, " decode(t1.paytype_int, 8, 8, 0) ");
                    }
 
                    // The parameter order follows the placeholders: the new charge number and
                    // hjalririaid in the select list, then the original charge number and
                    // hjalririaid in the inner query.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strReturnChargeNo;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strChargeNo;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                }
                //编辑收费表                
                strSql = @"insert into t_opr_charge(chargeno_chr, patientid_chr, paytypeid_chr, totalsum_mny,
                                sbsum_mny, acctsum_mny, operemp_chr, operdate_dat, recflag_int,
                                recemp_chr, recdate_dat, type_int, status_int, doctorid_chr,
                                deptid_chr, groupid_chr, note_vchr, ybtype_vchr, loveheartacctsum_mny, hjalririaid_chr)
                                select ?, patientid_chr, paytypeid_chr, -totalsum_mny, -sbsum_mny,
                                    -acctsum_mny, ?, sysdate, 0, null,
                                    null, ?, 1, doctorid_chr, deptid_chr,
                                    groupid_chr, note_vchr, ybtype_vchr, -loveheartacctsum_mny, hjalririaid_chr 
                                from t_opr_charge
                                where t_opr_charge.chargeno_chr = ? and hjalririaid_chr = ?";

                // The negated charge row takes ReturnType as type_int, status 1 and recflag 0,
                // with the receiver fields null. operdate uses the database sysdate rather than
                // datOPCurTime, so it can differ slightly from the invoice dates.
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = strReturnChargeNo;
                objParams[1].Value = p_strOPREMP_CHR;
                objParams[2].Value = ReturnType;//撤销
                objParams[3].Value = p_strChargeNo;
                objParams[4].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                 
                strSql = @"select a.seqid, a.outpatrecipeid_chr 
                                  from t_opr_reciperelation a
                                 where a.gchargeno_chr is not null
                                   and a.chargeno_chr = ? and hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                DataTable dataTableTemp = null;
                // This looks for relation rows of the original charge that carry a gchargeno_chr.
                // Their presence decides between re-pointing an existing placeholder row and
                // copying the relation rows.
                objHRPSvc.lngGetDataTableWithParameters(strSql, out dataTableTemp, objParams);
                // Only the first returned row is used. Its seqid and recipe ID select a relation
                // row whose chargeno_chr is the literal '**', and that row is re-pointed to the
                // new charge number. If no such placeholder exists, the update changes nothing.
                if (dataTableTemp != null && dataTableTemp.Rows.Count > 0)
                {
                    strSql = @"update t_opr_reciperelation a set a.chargeno_chr =  ? where a.chargeno_chr = '**' and a.seqid = ? and a.outpatrecipeid_chr = ? and hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strReturnChargeNo;
                    objParams[1].Value = dataTableTemp.Rows[0]["seqid"].ToString();
                    objParams[2].Value = dataTableTemp.Rows[0]["outpatrecipeid_chr"].ToString();
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                }
                else
                {
                    // This branch runs when no gchargeno row exists. Every relation row of the
                    // original charge is duplicated under the new charge number, with the other
                    // columns unchanged.
                    strSql = @"insert into t_opr_reciperelation
                                                    (seqid, outpatrecipeid_chr, billno_chr, mcflag_int, chargeno_chr, gchargeno_chr,hjalririaid_chr)
                                        select seqid, outpatrecipeid_chr, billno_chr, mcflag_int, ?, gchargeno_chr ,hjalririaid_chr
                                        from t_opr_reciperelation
                                        where chargeno_chr = ? and hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = strReturnChargeNo;
                    objParams[1].Value = p_strChargeNo;
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                }

                //编辑费用挂钩表
                strSql = @"insert into t_opr_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr)
                                            select ?, invoiceno_vchr,hjalririaid_chr
                                            from t_opr_chargedefinv
                                            where chargeno_chr = ? and hjalririaid_chr = ?";
                // The charge-to-invoice links are duplicated so the new charge number points at
                // the same invoice numbers as the original.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = strReturnChargeNo;
                objParams[1].Value = p_strChargeNo;
                objParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);

                //预交撤销
                strSql = @" select 1
                              from t_opr_payment t
                             where t.paytype_int = 6
                               and t.chargeno_vchr = ? and hjalririaid_chr = ?";
                // Pay type 6 on the original charge triggers the predeposit reversal. Only the
                // existence of such a row matters, not its amount.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                dataTableTemp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dataTableTemp, objParams);
                if (dataTableTemp != null && dataTableTemp.Rows.Count > 0)
                {
                    strSql = @"insert into t_opr_predeposit (patientid_chr, dealno_chr, cardno_vchr, regno_vchr, dealmoney_dec, dealdate_date,
                                                              chargeno_chr, type_int, operid_chr, operdate_date, comment_vchr,hjalririaid_chr) 
                                                       select patientid_chr, lpad(seq_predepositdealno.nextval, 14, '0'), cardno_vchr, regno_vchr, -dealmoney_dec, sysdate,
                                                              ?, -2, ?, sysdate, '[撤销]' ,hjalririaid_chr
                                                         from t_opr_predeposit 
                                                        where chargeno_chr = ? and hjalririaid_chr = ?";
                    // Each predeposit row of the original charge is copied with dealmoney negated
                    // and type -2. Its deal number comes from the sequence, left-padded to 14
                    // digits, so a sequence value of 123 becomes "00000000000123".
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = strReturnChargeNo;
                    objParams[1].Value = p_strOPREMP_CHR;
                    objParams[2].Value = p_strChargeNo;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                }
                
                //会员卡充值余额减退款金额
                strSql = @"select a.patientid_chr, sum(t.paysum_mny - t.refusum_mny) as vippaysum_mny
  from t_opr_payment t, t_opr_charge a
 where t.chargeno_vchr = a.chargeno_chr
   and t.paytype_int = 8
   and t.chargeno_vchr = ? and t.hjalririaid_chr = ?" +
                 " and a.hjalririaid_chr = ?" +
                @" group by a.patientid_chr";
                // This sums (paysum - refusum) over pay type 8 rows of the original charge, per
                // patient. Example: paysum 100 and refusum 20 give 80.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strChargeNo;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                DataTable objDataTableTemp = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTableTemp, objParams);
                if (objDataTableTemp != null && objDataTableTemp.Rows.Count > 0)
                {
                    // Only the first patient row is read; the query groups by patient for a single
                    // charge number.
                    decimal decVipPayMny = clsCommon.ConvertObjToDecimal(objDataTableTemp.Rows[0]["vippaysum_mny"]);
                    // A net of zero skips the card-balance call entirely.
                    if (decVipPayMny != 0)
                    {
                        // The net amount is passed with true to m_lngAddVipBank_CostLog for the
                        // charge's patient.
                        lngRes = m_lngAddVipBank_CostLog(objDataTableTemp.Rows[0]["patientid_chr"].ToString().Trim(), true, decVipPayMny, p_strOPREMP_CHR, p_strHjalririaID);
                        // A result of zero or less aborts the whole transaction and returns -198,
                        // undoing every reversal row written above.
                        if(lngRes<=0)
                        {
                            ContextUtil.SetAbort();
                            return -198;
                        }
                    }
                }
                #endregion
            }
            // Each entry's key is a recipe ID and its value is a dispensing-status string. The
            // loop runs for every flag value, so dispensing is reverted even when the money
            // reversal was skipped.
            foreach (DictionaryEntry de in ReturnPayModeArr)
            {
                //处方全退(-1)时按退药类型更新发药状态，否则按配药状态更新
                strSql = @"update t_opr_recipesend t
   set t.orgpstatus_int = t.pstatus_int, t.pstatus_int = -2
 where t.sid_int in (select a.sid_int
                       from t_opr_recipesendentry a
                      where a.sid_int = t.sid_int
                        and (t.pstatus_int = ? or t.pstatus_int = 0 or t.pstatus_int = -1)
                        and a.outpatrecipeid_chr=?    
   and t.hjalririaid_chr = ?" +
                      @"   and a.hjalririaid_chr = ?)"; //处方配药状态置为已退药
                // This variant is used for a value of "-1" (whole recipe returned). It matches on
                // returnmedtype_int instead of the current status. Both variants save the old
                // pstatus_int into orgpstatus_int and then set pstatus_int to -2.
                string strReturnMedSql =
@"update t_opr_recipesend t
   set t.orgpstatus_int = t.pstatus_int, t.pstatus_int = -2
 where t.sid_int in (select a.sid_int
                       from t_opr_recipesendentry a
                      where a.sid_int = t.sid_int
                        and t.returnmedtype_int = ?
                        and a.outpatrecipeid_chr=?
   and t.hjalririaid_chr = ?" +
                  @"   and a.hjalririaid_chr = ?)";

                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                // For a value of "-1" the first parameter becomes "1", so returnmedtype_int = 1 is
                // matched. For any other value, say "3", a send record is updated when its
                // pstatus_int is 3, 0 or -1.
                objParams[0].Value = (de.Value.ToString() == "-1" ? "1" : de.Value.ToString());
                objParams[1].Value = de.Key.ToString(); ;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                long lngEffectedRows = -1;
                // Both statements take the same four parameters in the same order, so one
                // parameter array serves either branch.
                if (de.Value.ToString() == "-1")
                {
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strReturnMedSql, out lngEffectedRows, objParams); 
                }
                else
                { 
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectedRows, objParams); 
                }
 
                //检查处方退药后的发药状态
                if (lngRes > 0 && lngEffectedRows >= 1)
                {
                    // After a successful update, the recipe's send status is read back. If the
                    // first row's pstatus_int is null, the transaction is aborted with -5.
                    strSql = @"select t.pstatus_int
  from t_opr_recipesendentry a,t_opr_recipesend t
 where a.sid_int = t.sid_int
   and a.outpatrecipeid_chr = ?
   and t.hjalririaid_chr = ?" +
                      @"   and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = de.Key.ToString(); 
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    DataTable objTmpDataTable = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objTmpDataTable, objParams);
                    if (lngRes > 0 && objTmpDataTable != null && objTmpDataTable.Rows.Count > 0)
                    {
                        if (string.IsNullOrEmpty(objTmpDataTable.Rows[0][0].ToString()) == true)
                        {
                            ContextUtil.SetAbort();
                            return -5;
                        }
                    }
                    objTmpDataTable.Dispose();
                    objTmpDataTable = null;
                }
                else
                {
                    // If the update failed or touched no send record, the whole reversal aborts
                    // with -100. An entry whose status does not match therefore blocks the entire
                    // ticket.
                    ContextUtil.SetAbort();
                    return -100;
                }
                #region 取消处方退费通知单
                // Every refund request for this recipe is set to status 1, whatever its current
                // status.
                strSql = @"update t_opr_refundrequest t
                                   set t.status_int = 1
                                 where t.refund_recipeid_vchr =?    
                                   and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = de.Key.ToString(); 
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectedRows, objParams);
                // The abort requires both a negative result and a negative row count; an update
                // that touches no request rows is accepted.
                if (lngRes < 0 && lngEffectedRows < 0)
                {
                    ContextUtil.SetAbort();
                    return -100;
                }
                #endregion
            }
            //修改处方状态，置为已退
                strSql = @"update t_opr_outpatientrecipe
                           set pstauts_int = -2
                         where outpatrecipeid_chr in (
                                  select a.outpatrecipeid_chr
                                    from t_opr_reciperelation a, t_opr_outpatientrecipeinv b
                                   where a.seqid = b.outpatrecipeid_chr
                                     and b.seqid_chr = ?
                                     and a.hjalririaid_chr = ?" +
                               @"    and b.hjalririaid_chr = ?)" +
                                     @"    and hjalririaid_chr = ?";
                // Recipes are found through relation rows whose seqid equals the invoice's
                // outpatrecipeid_chr, for invoice rows with seqid_chr equal to the argument. They
                // are then set to pstauts_int -2. The negated invoice inserted above carries the
                // new Seqid, so only the original invoice rows match here.
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strINVOICENO_VCHR;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);

                // The invoice details, summary tables and application updates run only if the
                // recipe status update reported success.
                if (lngRes > 0)
                {
                    //冲红发票费用明细
                    strSql = @"insert into t_opr_outpatientrecipeinvde
                                      (itemcatid_chr, tolfee_mny, invoiceno_vchr, seqid_chr, sbsum_mny,hjalririaid_chr)
                                      select a.itemcatid_chr,
                                             -a.tolfee_mny,
                                             a.invoiceno_vchr,
                                             a.seqid_chr,
                                             -a.sbsum_mny,hjalririaid_chr
                                        from t_opr_outpatientrecipeinvde a
                                       where a.seqid_chr = ? and hjalririaid_chr = ?";
                    // Detail rows are copied with fees negated, but they keep the original invoice
                    // number and seqid_chr, not the new Seqid.
                    objHRPSvc.CreateDatabaseParameter(2, out objParams);
                    objParams[0].Value = p_strINVOICENO_VCHR;
                    objParams[1].Value = p_strHjalririaID;
                    long lngEffectRow = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRow, objParams);


                    // The summary copies are written only for the full money reversal.
                    if (flag == 0)
                    {
                        #region 新增门诊处方收费费用汇总表
                        strSql = @"insert into t_opr_outpatientrecipesumde(itemcatid_chr, tolfee_mny, invoiceno_vchr, 
                                                                    seqid_chr, sbsum_mny, chargeno_chr, deptid_chr, loveheartacctsum_mny,hjalririaid_chr)
                                             select itemcatid_chr, -tolfee_mny, invoiceno_vchr, ?, -sbsum_mny,
                                                    ?, deptid_chr, -loveheartacctsum_mny,hjalririaid_chr
                                             from t_opr_outpatientrecipesumde
                                             where chargeno_chr = ? and hjalririaid_chr = ?";
                        // Summary rows of the original charge are negated and tied to both the new
                        // Seqid and the new charge number.
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = Seqid;
                        objParams[1].Value = strReturnChargeNo;
                        objParams[2].Value = p_strChargeNo;
                        objParams[3].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                        //完全冲红收费的基础上新增一张费用汇总
                        strSql = @"insert into t_opr_chargecat_plus(chargeno_chr, itemcatid_chr, totalsum_mny, acctsum_mny, medoverstepflag_int,hjalririaid_chr) 
                                                            select ?, itemcatid_chr, -totalsum_mny, -acctsum_mny, medoverstepflag_int  ,hjalririaid_chr
                                                              from t_opr_chargecat_plus 
                                                             where chargeno_chr = ? and hjalririaid_chr = ?";
                        // The per-category totals of the original charge are negated under the new
                        // charge number; medoverstepflag_int is copied unchanged.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = strReturnChargeNo;
                        objParams[1].Value = p_strChargeNo;
                        objParams[2].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);
                        #endregion
                    }

                    strSql = @"update t_opr_attachrelation 
									set status_int = 2 
								where sourceitemid_vchr in (
															select a.outpatrecipeid_chr
															  from t_opr_reciperelation a, t_opr_outpatientrecipeinv b
															 where a.seqid = b.outpatrecipeid_chr
															   and b.seqid_chr = ?
                                                               and a.hjalririaid_chr = ?" +
                               @"                              and b.hjalririaid_chr = ?)" +
                               @"                              and hjalririaid_chr = ?";
                    // Attached items of the same recipes, found through the same
                    // invoice-to-relation join, are set to status 2.
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strINVOICENO_VCHR;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);

                    #region 取消病理预约    
                    // Setting 6020 switches the pathology-booking cancellation on or off for this
                    // hjalririaid value.
                    strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '6020' and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    DataTable  objDataTable = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, objParams);
                    // Only a setstatus_int of exactly "1" enables the update. A missing row or any
                    // other value skips it.
                    if (objDataTable != null && objDataTable.Rows.Count > 0
                        && objDataTable.Rows[0][0].ToString().Equals("1"))
                    {
                        // Matching apply rows get coststatus_int 2, using the same recipe join as
                        // above.
                        strSql = @"update t_gtpacs_apply 
                                        set coststatus_int = 2 
                                    where sourceitemid_vchr in (
															select a.outpatrecipeid_chr
															  from t_opr_reciperelation a, t_opr_outpatientrecipeinv b
															 where a.seqid = b.outpatrecipeid_chr
															   and b.seqid_chr = ?
                                                               and a.hjalririaid_chr = ?" +
                               @"                              and b.hjalririaid_chr = ?)" +
                               @"            and hjalririaid_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = p_strINVOICENO_VCHR;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);//取消病理预约
                    }
					#endregion
                    #region 取消检验申请
                    // Lab applications are reached through the attachid_vchr of the temporary test
                    // recipe details for the same recipes. Their chargestatus_int is set to 3, and
                    // distinct removes duplicate attach IDs.
                    strSql = @"update ar_common_apply 
								set chargestatus_int = 3 
								where applyid in (										
													select distinct c.attachid_vchr
													  from t_opr_reciperelation a, 
                                                           t_opr_outpatientrecipeinv b,
                                                           t_tmp_outpatienttestrecipede c
													 where a.seqid = b.outpatrecipeid_chr
													   and a.outpatrecipeid_chr = c.outpatrecipeid_chr
													   and b.seqid_chr = ?
                                                       and a.hjalririaid_chr = ?" +
                               @"                              and b.hjalririaid_chr = ?)" +
                               @"        and hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strINVOICENO_VCHR;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngEffectRows, objParams);//取消申请
                    #endregion
                }
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception, including a short operator ID or a null ReturnPayModeArr, is
                // logged. The transaction is then aborted and -1 returned.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
                ContextUtil.SetAbort();
                lngRes = -1;
            }
            // On the normal path this is the result of the last statement executed, not a summary
            // of all of them.
            return lngRes;
        }
        //删除处方明细
        [AutoComplete]
        public long m_mthDeleteRecipeDetail(string ID, string p_strHjalririaID)
        {
            // Deletes one recipe's main row and its six detail tables. There is no privilege check
            // and no transaction abort. ret holds only the last delete's result, and an exception
            // is logged and turned into -1, so the method still returns normally.
            long ret = 0;

            string sqlstr = string.Empty;
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objParams = null;
            long lngEffectedRow = -1;
            try
            {
                // The service is created inside the try, so a failure here reaches the finally
                // with a null reference.
                objHRPTableService = new clsHRPTableService();
                //处方主表
                sqlstr = "delete from t_opr_outpatientrecipe where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                // The main recipe row is removed as well as the details, so m_mthAddRecipeMain can
                // insert it again under the same ID.
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                // Each delete overwrites ret, so a failed earlier delete is not reported if a
                // later one succeeds.
                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //西药/中成药处方
                sqlstr = "delete from t_opr_outpatientpwmrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //中药处方
                sqlstr = "delete from t_opr_outpatientcmrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //检查处方
                sqlstr = "delete from t_opr_outpatientchkrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //检验处方
                sqlstr = "delete from t_opr_outpatienttestrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //手术处方
                sqlstr = "delete from t_opr_outpatientopsrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);
                //其他处方
                sqlstr = "delete from t_opr_outpatientothrecipede where outpatrecipeid_chr = ? and hjalririaid_chr = ?";

                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = ID;
                objParams[1].Value = p_strHjalririaID;

                ret = objHRPTableService.lngExecuteParameterSQL(sqlstr, out lngEffectedRow, objParams);

            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(e);
                ret = -1;
            }
            finally
            {
                // The service is disposed whether or not a delete threw.
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return ret;
        }
        //添加处方主表
        [AutoComplete]
		public long m_mthAddRecipeMain(System.Security.Principal.IPrincipal objPri,string p_strHjalririaId,clsOutPatientRecipe_VO clsVO,string p_strHjalririaID, out string p_strID)
		{
            // p_strID is cleared first, so a caller rejected by the privilege check receives an
            // empty ID.
            p_strID = string.Empty;
            long ret = 0; //define service return result
            long lngEffectRow = 0;
            // The check uses a different service name than the reversal method. Its negative
            // result is returned unchanged.
            ret = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS", "m_mthAddRecipeMain");
            if (ret < 0)
            {
                return ret; //no such privilege
            }
            // The service is created before the try so the finally can always dispose it.
            clsHRPTableService objHRPTableService = new clsHRPTableService();
			try
			{
                //先删掉
                if (clsVO.m_strOutpatRecipeID.Trim() != "")
                {
                    // A non-blank recipe ID means an edit: the old main and detail rows are
                    // deleted and the same ID is reused for the insert. The delete's return value
                    // is not checked.
                    m_mthDeleteRecipeDetail(clsVO.m_strOutpatRecipeID.Trim(), p_strHjalririaID);
                    p_strID = clsVO.m_strOutpatRecipeID;
                }
                else
                {
                    DateTime dtmSysTime = objHRPTableService.m_mthGetDateCurrentTimeByDataBase();
                    //生成处方ID
                    p_strID = dtmSysTime.ToString("yyyyMMddHHmmssffff");
                    // The generated ID is written back into the value object as well as returned
                    // through p_strID.
                    clsVO.m_strOutpatRecipeID = p_strID;
                }

                IDataParameter[] parms = null;

                string strSQL = @"insert into t_opr_outpatientrecipe
  (outpatrecipeid_chr,patientid_chr,createdate_dat,registerid_chr,diagdr_chr,
   diagdept_chr,recordemp_chr,recorddate_dat,pstauts_int,paytypeid_chr,
   recipeflag_int,recipeorgdate_dat,wmisused_int,hjalririaid_chr,barcode_chr)
values
  (?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,?,to_date(?, 'yyyy-mm-dd hh24:mi:ss'),?,?,
   ?,sysdate,?,?,seq_barcode.nextval)";

                // There are 13 parameters for 13 placeholders. recipeorgdate_dat comes from
                // sysdate and barcode_chr from seq_barcode.nextval, so neither is passed in.
                objHRPTableService.CreateDatabaseParameter(13, out parms);
                parms[0].Value = clsVO.m_strOutpatRecipeID;
                parms[1].Value = clsVO.m_strPatientID;
                // m_strCreateDate and m_strRecordDate go through to_date with 'yyyy-mm-dd
                // hh24:mi:ss', so the strings must be in that form or the insert fails.
                parms[2].Value = clsVO.m_strCreateDate;
                parms[3].Value = clsVO.m_strRegisterID;
                parms[4].Value = clsVO.m_strDoctorID;
                parms[5].Value = clsVO.m_strDepID;
                parms[6].Value = clsVO.m_strOperatorID;
                parms[7].Value = clsVO.m_strRecordDate;
                parms[8].Value = clsVO.m_intPStatus;
                parms[9].Value = clsVO.m_strPatientType;
                parms[10].Value = clsVO.m_intType;
                // The boolean is stored as 1 or 0 in wmisused_int.
                parms[11].Value = clsVO.m_blnWmIsUse ? 1 : 0;
                // The insert writes p_strHjalririaId (first string parameter), while the delete
                // above filters on p_strHjalririaID (fourth parameter). Both must hold the same
                // value for an edit to replace the same row.
                parms[12].Value = p_strHjalririaId;
                ret = objHRPTableService.lngExecuteParameterSQL(strSQL, out lngEffectRow, parms);

            }
            catch (Exception ex)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(ex);
                // An exception is logged and turned into -2, which keeps it apart from the -1 of
                // the detail delete. The transaction is not explicitly aborted.
                ret = -2;
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
			return ret;

		}

    }

}
