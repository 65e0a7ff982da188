/*
 * Reverses a stored charge by copying its rows in the charge, category, payment and item tables
 * under a new number with the money columns negated, then undoing linked state in invoice, prepay,
 * day-account, register and leave tables. Every statement is scoped by the same hjalriria id and
 * runs through one clsHRPTableService instance, and each one gets a parameter array built just
 * before it, in placeholder order. The database clock supplies the new charge number and every
 * timestamp written, so all rows from one call share one time. For ChargeType 1, 2 and 3, a
 * clsBIHCommonInfo_Svc is created and disposed inside each branch, and m_lngSaveTransferDetail is
 * called on it. Three system parameters, each matched against the register's pay type, decide
 * whether to run further bursary, railway and insure-charge statements.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.Base.Svc;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc
{
	public partial class clsCharge : jalmeDor.Base.MiddleTier.clsMiddleTierBase 
	{
        /// <summary>
        /// 取消操作
        /// </summary>
        [AutoComplete]
        public long m_lngRefundment(IPrincipal p_objPrincipal, string ChargeNo, 
                                    string Invono, string EmpID, 
                                    int ChargeType, int PayMode, int p_intType,string p_strHjalririaID)
        {
            // Reverses charge ChargeNo within hjalriria p_strHjalririaID under a new charge number.
            // It writes negated charge, category, item and payment rows and an invoice link, and
            // changes the invoice status. Further steps are then chosen by ChargeType (1, 2, 3, 4
            // or 5, 6, or any other value) and by whether the register's pay type appears in three
            // system parameters.
            long lngRes = 0;
            // Passed by ref to every execute call, so each call overwrites it with its own count.
            long lngAffectedRow = 0;
            // One SQL buffer is reused for every statement. Each statement's parameters must be
            // created after it is assigned and before it runs, because the next step replaces it.
            string strSql = "";
            // This first service instance is used only to read the database time. All reads and
            // writes below go through a second instance.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
            // The time comes from the database rather than the local machine. This one value is
            // written as operdate, recdate, confirmdate, deactivate_dat and createdate. It is also
            // the source of the new charge number, so every row from one call carries the same
            // instant.
            DateTime dtmDateTime = objHRPServ.m_mthGetDateCurrentTimeByDataBase();
            // The format gives 20 digits: four for the year, two each for month, day, hour, minute
            // and second, and six sub-second digits. A time of 09:07:03.000250 makes the number
            // end in 090703000250. The original ChargeNo is never reused.
            String strNewCharegeNo = dtmDateTime.ToString("yyyyMMddHHmmssffffff");
            //权限检查
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
                                                  "jalmeDor.Ipd.Charge.Svc.clsCharge",
                                                  "m_lngRefundment");
            // The privilege check runs before the try block. A negative result returns -1 before
            // any row is written, and an exception thrown here is not caught by this method.
            if (lngRes < 0) return -1;
            try
            {
                // Every statement in the reversal runs through this instance, in the order written
                // below. It is disposed at the end of the try block.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ1 = new jalmeDor.Base.HRPService.clsHRPTableService();                
                // Replaced before each statement by CreateDatabaseParameter with a count that
                // matches the placeholders in that statement's SQL.
                IDataParameter[] objParms = null;                
                // ChargeType 3 and 6 write the reversal row with recflag_int 1, and with the
                // recorder and record date set to EmpID and the current time. Every other type
                // writes recflag_int 0 and leaves the recorder and record date null.
                if ((ChargeType == 3) || (ChargeType == 6))
                {                    
                    // Copies the original charge row under the new number. totalsum, sbsum,
                    // acctsum and discar are negated, type_int is fixed at 2 and status_int at 1.
                    // class, bill number, area, arrearage type and the hjalriria id are kept. If
                    // no row matches ChargeNo and the hjalriria id, nothing is inserted and the
                    // later steps still run.
                    strSql = "insert into t_opr_bih_charge(chargeno_chr, registerid_chr, paytypeid_chr, patienttype_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, \r\n" +
                             "                                                     operdate_dat, recflag_int, recemp_chr, recdate_dat, class_int, type_int, status_int, billno_int, areaid_chr,discar_mny,arrearagetype_int,hjalririaid_chr)\r\n" +
                             "                                             select ?, \r\n" +
                             "                                                    registerid_chr,  \r\n" +
                             "                                                    paytypeid_chr,                             \r\n" +
                             "                                                    patienttype_chr,\r\n" +
                             "                                                    -totalsum_mny,\r\n" +
                             "                                                    -sbsum_mny,\r\n" +
                             "                                                    -acctsum_mny, ?, \r\n" +
                             "                                                    ?,\r\n" +
                             "                                                    1,\r\n" +
                             "                                                    ?,\r\n" +
                             "                                                    ?,\r\n" +
                             "                                                    class_int,\r\n" +
                             "                                                    2,\r\n" +
                             "                                                    1,\r\n" +
                             "                                                    billno_int,\r\n" +
                             "                                                    areaid_chr,\r\n" +
                             "                                                    -discar_mny,\r\n" +
                             "                                                    arrearagetype_int,\r\n" +
                             "                                                    hjalririaid_chr\r\n" +
                             "                                               from t_opr_bih_charge \r\n" +
                             "                                              where chargeno_chr = ?\r\n" +
                             "                                                and hjalririaid_chr = ?";                                        
                             // Seven values bind in placeholder order: new number, operator,
                             // operate time, recorder, record time, original number and hjalriria
                             // id. Swapping any two would write a value into the wrong column or
                             // match the wrong row.
                             objHRPServ1.CreateDatabaseParameter(7, ref objParms);
                             // The first placeholder of the select list becomes chargeno_chr of
                             // the new row.
                             objParms[0].Value = strNewCharegeNo;
                             objParms[1].Value = EmpID;    
                             objParms[2].Value = dtmDateTime;
                             objParms[3].Value = EmpID;
                             objParms[4].Value = dtmDateTime;
                             // The last two values feed the WHERE clause that picks the source
                             // row.
                             objParms[5].Value = ChargeNo;
                             objParms[6].Value = p_strHjalririaID;

                             // The result replaces lngRes. Later steps overwrite it again.
                             lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                }
                else
                {
                    // Same copy as the recorded form, but recflag_int is the literal 0 and the
                    // recorder and record-date columns are literal nulls. That leaves five
                    // placeholders instead of seven.
                    strSql = "insert into t_opr_bih_charge(chargeno_chr, registerid_chr, paytypeid_chr, patienttype_chr, totalsum_mny, sbsum_mny, acctsum_mny, operemp_chr, \r\n" +
                             "                                                     operdate_dat, recflag_int, recemp_chr, recdate_dat, class_int, type_int, status_int, billno_int, areaid_chr,discar_mny,arrearagetype_int,hjalririaid_chr)\r\n" +
                             "                                             select ?, \r\n" +
                             "                                                    registerid_chr,  \r\n" +
                             "                                                    paytypeid_chr,                             \r\n" +
                             "                                                    patienttype_chr,\r\n" +
                             "                                                    -totalsum_mny,\r\n" +
                             "                                                    -sbsum_mny,\r\n" +
                             "                                                    -acctsum_mny, ?, \r\n" +
                             "                                                    ?,\r\n" +
                             "                                                    0,\r\n" +
                             "                                                    null,\r\n" +
                             "                                                    null,\r\n" +
                             "                                                    class_int,\r\n" +
                             "                                                    2,\r\n" +
                             "                                                    1,\r\n" +
                             "                                                    billno_int,\r\n" +
                             "                                                    areaid_chr,\r\n" +
                             "                                                    -discar_mny,\r\n" +
                             "                                                    arrearagetype_int,\r\n" +
                             "                                                    hjalririaid_chr\r\n" +
                             "                                               from t_opr_bih_charge \r\n" +
                             "                                              where chargeno_chr = ?\r\n" +
                             "                                                and hjalririaid_chr = ?";      
                             // Five values for the unrecorded form: new number, employee, time,
                             // original number and hjalriria. The recorder and record-date
                             // placeholders of the other branch are literal nulls here.
                             objHRPServ1.CreateDatabaseParameter(5, ref objParms);
                             objParms[0].Value = strNewCharegeNo;
                             objParms[1].Value = EmpID;    
                             objParms[2].Value = dtmDateTime;
                             objParms[3].Value = ChargeNo;
                             objParms[4].Value = p_strHjalririaID;

                             // Writes the unrecorded reversal row for every ChargeType other than
                             // 3 and 6.
                             lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);
                }
                
                // Copies every category row of the original charge, one per department and item
                // category, under the new number with totalsum and acctsum negated. A charge with
                // three category rows produces three negative rows, so the category totals of the
                // two charges cancel.
                strSql = "insert into t_opr_bih_chargecat(chargeno_chr, deptid_chr, itemcatid_chr, totalsum_mny, acctsum_mny, hjalririaid_chr) \r\n" +
                         "                                                 select ?, \r\n" +
                         "                                                        deptid_chr,\r\n" +
                         "                                                        itemcatid_chr,\r\n" +
                         "                                                        -totalsum_mny,\r\n" +
                         "                                                        -acctsum_mny,\r\n" +
                         "                                                        hjalririaid_chr\r\n" +
                         "                                                   from t_opr_bih_chargecat \r\n" +
                         "                                                  where chargeno_chr = ?\r\n" +
                         "                                                    and hjalririaid_chr = ?";

                         // Three values: new number for the select list, then original number and
                         // hjalriria id for the WHERE clause.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = strNewCharegeNo;
                         objParms[1].Value = ChargeNo; 
                         objParms[2].Value = p_strHjalririaID;

                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                // Links the new charge to the invoice number passed in as Invono. The number is
                // not read from the original charge, so the caller decides which invoice the
                // reversal is attached to.
                strSql = "insert into t_opr_bih_chargedefinv(chargeno_chr, invoiceno_vchr,hjalririaid_chr) values(?, ?,?)";
                        objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                        objParms[0].Value = strNewCharegeNo;
                        objParms[1].Value = Invono;
                        objParms[2].Value = p_strHjalririaID;

                        // Runs for every ChargeType, before the invoice status changes.
                        lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                //更新发票状态有效或无效
                if (p_intType == 0)
                {
                    // When p_intType is 0 the invoice status is set to 2; any other value sets it
                    // to 0. Both forms record EmpID and the current time as the confirming
                    // employee and date.
                    strSql = "update t_opr_bih_invoice2\r\n" +
                             "                            set status_int = 2,\r\n" +
                             "                                confirmemp_chr = ?,\r\n" +
                             "                                confirmdate_dat = ? \r\n" +
                             "                          where invoiceno_vchr = ?\r\n                            and hjalririaid_chr = ?";
                }
                else
                {
                    // Same statement as the p_intType 0 form except for the status value, so both
                    // share one parameter list.
                    strSql = "update t_opr_bih_invoice2\r\n" +
                             "                            set status_int = 0,\r\n" +
                             "                                confirmemp_chr = ?,\r\n" +
                             "                                confirmdate_dat = ? \r\n" +
                             "                          where invoiceno_vchr = ?\r\n                            and hjalririaid_chr = ?";
                }                
                        // Four values in placeholder order: employee, time, invoice number and
                        // hjalriria id. Only the invoice named by Invono is changed, not every
                        // invoice of the charge.
                        objHRPServ1.CreateDatabaseParameter(4, ref objParms);
                        objParms[0].Value = EmpID;
                        objParms[1].Value = dtmDateTime;
                        objParms[2].Value = Invono;
                        objParms[3].Value = p_strHjalririaID;

                        lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                //插入病人支付记录
                if (PayMode > 0)
                {
                    // With a positive PayMode, all payment rows of the original charge collapse
                    // into one row of pay type PayMode, with card fields null. That row's paysum
                    // is the negated sum of each row's paysum minus refusum. For rows of 100/0 and
                    // 50/10 it is -(100-0) + -(50-10) = -140. With no source rows the grouped
                    // select yields no row, so nothing is inserted.
                    strSql = "insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr)\r\n" +
                             "                                               select ?, \r\n" +
                             "                                                      ?,\r\n" +
                             "                                                      null,\r\n" +
                             "                                                      null,    \r\n" +
                             "                                                      sum(-(paysum_mny-refusum_mny)) as paysum_mny,\r\n" +
                             "                                                      0 as refusum_mny,\r\n" +
                             "                                                      hjalririaid_chr\r\n" +
                             "                                                 from t_opr_bih_payment \r\n" +
                             "                                                where chargeno_vchr = ?\r\n" +
                             "                                                  and hjalririaid_chr = ?\r\n" +
                             "                                             group by chargeno_vchr, hjalririaid_chr";
                            // Four values: new number, PayMode as the pay type, original number
                            // and hjalriria id. The statement runs after both branches, once.
                            objHRPServ1.CreateDatabaseParameter(4, ref objParms);
                            objParms[0].Value = strNewCharegeNo;
                            objParms[1].Value = PayMode;
                            objParms[2].Value = ChargeNo; 
                            objParms[3].Value = p_strHjalririaID;
                }
                else
                {
                    // With PayMode 0 or below, each payment row is copied one for one. Pay type
                    // and card data are kept, paysum becomes -(paysum - refusum) and refusum
                    // becomes 0. A row of 80 paid and 20 refunded gives -60 paid and 0 refunded.
                    strSql = "insert into t_opr_bih_payment(chargeno_vchr, paytype_int, paycardtype_int, paycardno_vchr, paysum_mny, refusum_mny,hjalririaid_chr)\r\n" +
                             "                                               select ?, \r\n" +
                             "                                                      paytype_int,\r\n" +
                             "                                                      paycardtype_int,\r\n" +
                             "                                                      paycardno_vchr,    \r\n" +
                             "                                                      -(paysum_mny-refusum_mny),\r\n" +
                             "                                                      0,\r\n" +
                             "                                                      hjalririaid_chr\r\n" +
                             "                                                from  t_opr_bih_payment \r\n" +
                             "                                               where  chargeno_vchr = ?\r\n" +
                             "                                                 and  hjalririaid_chr = ?";
                            // Only three values here, because this form takes the pay type from
                            // the source rows instead of a placeholder.
                            objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                            objParms[0].Value = strNewCharegeNo;
                            objParms[1].Value = ChargeNo;
                            objParms[2].Value = p_strHjalririaID;
                }
                         // A single execute serves both payment forms. It must follow the branch,
                         // because each branch sets both the SQL and a parameter array sized to
                         // its own placeholders.
                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                //插入发票明细
                strSql = "insert into t_opr_bih_chargeitementry (sid_int, chargeno_chr, operdate_dat, pchargeid_chr, registerid_chr, createarea_chr, clacarea_chr, curareaid_chr, \r\n" +
                         "                                                               curbedid_chr, doctorid_chr, doctorgroupid_chr, calccateid_chr, invcateid_chr, chargeitemid_chr, chargeitemname_chr, \r\n" +
                         "                                                               unit_vchr, spec_vchr, unitprice_dec, amount_dec, totalmoney_dec, discount_dec, newdiscount_dec, acctmoney_dec, \r\n" +
                         "                                                               chargedoctorid_chr, chargedoctorgroupid_chr,hjalririaid_chr)\r\n" +
                         "                                                        select seq_chargeitementry.NEXTVAL,\r\n" +
                         "                                                               ?,\r\n" +
                         "                                                               ?,\r\n" +
                         "                                                               pchargeid_chr,\r\n" +
                         "                                                               registerid_chr,\r\n" +
                         "                                                               createarea_chr,  \r\n" +
                         "                                                               clacarea_chr,\r\n" +
                         "                                                               curareaid_chr,\r\n" +
                         "                                                               curbedid_chr,\r\n" +
                         "                                                               doctorid_chr,\r\n" +
                         "                                                               doctorgroupid_chr,\r\n" +
                         "                                                               calccateid_chr,\r\n" +
                         "                                                               invcateid_chr,\r\n" +
                         "                                                               chargeitemid_chr,\r\n" +
                         "                                                               chargeitemname_chr,\r\n" +
                         "                                                               unit_vchr,\r\n" +
                         "                                                               spec_vchr,\r\n" +
                         "                                                               unitprice_dec,\r\n" +
                         "                                                               -amount_dec,\r\n" +
                         "                                                               -totalmoney_dec,\r\n" +
                         "                                                               discount_dec,\r\n" +
                         "                                                               newdiscount_dec,\r\n" +
                         "                                                               -acctmoney_dec,\r\n" +
                         "                                                               chargedoctorid_chr,\r\n" +
                         "                                                               chargedoctorgroupid_chr,\r\n" +
                         "                                                               hjalririaid_chr\r\n" +
                         "                                                          from t_opr_bih_chargeitementry \r\n" +
                         "                                                         where chargeno_chr = ?\r\n" +
                         "                                                           and hjalririaid_chr = ?\r\n";
                         // The item copy takes each sid from seq_chargeitementry and stamps
                         // operdate with the current time. amount, totalmoney and acctmoney are
                         // negated, while unit price and both discounts are copied as they are. An
                         // item of price 12.5, amount 4 and total 50 gives price 12.5, amount -4
                         // and total -50.
                         objHRPServ1.CreateDatabaseParameter(4, ref objParms);
                         // Four values: new number, time, original number and hjalriria id.
                         objParms[0].Value = strNewCharegeNo;
                         objParms[1].Value = dtmDateTime;
                         objParms[2].Value = ChargeNo; 
                         objParms[3].Value = p_strHjalririaID;

                         // Runs for every ChargeType. The type-specific branches below only change
                         // state and add no more money rows, except the railway and insure-charge
                         // inserts further down.
                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);


                //退预交金或退欠费
                if ((ChargeType == 4) || (ChargeType == 5))
                {
                    //退回交款记录
                    strSql = "update t_opr_bih_patientcharge\r\n" +
                             "                               set status_int = 0,\r\n" +
                             "                                   chearaccount_dat = null,\r\n" +
                             "                                   paymoneyid_chr = null                                 \r\n" + 
                             "                             where paymoneyid_chr = ?\r\n                               and hjalririaid_chr = ?";
                             // For ChargeType 4 and 5, every patientcharge row whose
                             // paymoneyid_chr is the original charge gets status_int 0 and loses
                             // its clearing date and charge link. Those rows are then no longer
                             // tied to any charge.
                             objHRPServ1.CreateDatabaseParameter(2, ref objParms);
                             objParms[0].Value = ChargeNo; 
                             objParms[1].Value = p_strHjalririaID;
                             // Runs only for ChargeType 4 and 5. All other types take the
                             // day-account path instead.
                             lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);
                }
                else
                {
                    // For each day account referenced by status-1 patientcharge rows of the
                    // original charge, the statement subtracts totalmny = sum of
                    // round(price*amount, 2) and sbmny = sum of round(price*amount*discount/100,
                    // 2). The remainder goes to clearchgofhe, and both dates are nulled. Price 10,
                    // amount 3, discount 80 gives total 30, sb 24 and other 6. The EXISTS clause
                    // limits the update to matched accounts, because the correlated subquery
                    // returns nulls for any account it does not match.
                    strSql = "update t_opr_bih_dayaccount ta\r\n" +
                             "                           set (ta.clearchg_dec, ta.clearchgofme_dec, ta.clearchgofhe_dec,\r\n" +
                             "                                ta.chearmp_dat, ta.clearhp_dat) =\r\n" +
                             "                                  (select ta.clearchg_dec - tb.totalmny,\r\n" +
                             "                                          ta.clearchgofme_dec - tb.sbmny,\r\n" +
                             "                                          ta.clearchgofhe_dec - (tb.totalmny - tb.sbmny), null, null\r\n" +
                             "                                     from (select   a.dayaccountid_chr,\r\n" +
                             "                                                    sum (round (a.unitprice_dec * a.amount_dec, 2)\r\n" +
                             "                                                        ) as totalmny,\r\n" +
                             "                                                    sum (round (  a.unitprice_dec\r\n" +
                             "                                                                * a.amount_dec\r\n" +
                             "                                                                * a.discount_dec\r\n" +
                             "                                                                / 100,\r\n" +
                             "                                                                2\r\n" +
                             "                                                               )\r\n" +
                             "                                                        ) as sbmny\r\n" +
                             "                                               from t_opr_bih_patientcharge a\r\n" +
                             "                                              where a.status_int = 1 and a.paymoneyid_chr = ? and a.hjalririaid_chr = ?\r\n" +
                             "                                           group by a.dayaccountid_chr) tb\r\n" +
                             "                                    where ta.dayaccountid_chr = tb.dayaccountid_chr)\r\n" +
                             "                         where exists (select 1\r\n" +
                             "                                         from (select distinct a.dayaccountid_chr\r\n" +
                             "                                                          from t_opr_bih_patientcharge a\r\n" +
                             "                                                         where a.status_int = 1 and a.paymoneyid_chr = ? and a.hjalririaid_chr = ?) tb\r\n" +
                             "                                        where ta.dayaccountid_chr = tb.dayaccountid_chr)";
                            // Four values: charge number and hjalriria id for the subquery that
                            // computes the amounts, then the same pair again for the EXISTS
                            // filter.
                            objHRPServ1.CreateDatabaseParameter(4, ref objParms);
                            objParms[0].Value = ChargeNo; 
                            objParms[1].Value = p_strHjalririaID;
                            objParms[2].Value = ChargeNo;
                            objParms[3].Value = p_strHjalririaID;
                            // This must run before the next statement. That statement nulls
                            // paymoneyid_chr on the same patientcharge rows, after which neither
                            // subquery here would find anything to subtract.
                            lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    // Unlike the ChargeType 4 and 5 form, this sets pstatus_int to 1 and leaves
                    // status_int as it is. It clears the clearing date and the link to the
                    // original charge in the same way.
                    strSql = "update t_opr_bih_patientcharge\r\n" +
                             "                               set pstatus_int = 1,\r\n" +
                             "                                   chearaccount_dat = null,\r\n" +
                             "                                   paymoneyid_chr = null                                 \r\n" +
                             "                             where paymoneyid_chr = ?\r\n                               and hjalririaid_chr = ?";
                            // Two values: original number and hjalriria id.
                            objHRPServ1.CreateDatabaseParameter(2, ref objParms);
                            objParms[0].Value = ChargeNo;
                            objParms[1].Value = p_strHjalririaID;
                            lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    //退回预交金
                    bool Isnormal = true;
                    // Filled with the operator of the original charge when a prepay row is linked
                    // to it. The prepay reset below compares it with EmpID.
                    string clearcreatemp = "";

                    // Finds prepay rows cleared by the original charge, but only when that charge
                    // row has recflag_int 0. The newly inserted reversal row carries the new
                    // number, so the filter on ChargeNo never selects it.
                    strSql = "select a.chargeno_chr ,b.operemp_chr\r\n" +
                             "                              from t_opr_bih_prepay a, t_opr_bih_charge b\r\n" +
                             "                             where a.chargeno_chr = b.chargeno_chr\r\n" +
                             "                               and b.recflag_int = 0\r\n" +
                             "                               and b.chargeno_chr = ?\r\n" +
                             "                               and a.hjalririaid_chr = ?\r\n" +
                             "                               and b.hjalririaid_chr = ?";

                    // Holds at most the rows linked to one charge. Only the first row is read.
                    DataTable dtbPrepay = new DataTable();

                            objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                            objParms[0].Value = ChargeNo; 
                            objParms[1].Value = p_strHjalririaID; 
                            objParms[2].Value = p_strHjalririaID; 

                            // The same hjalriria id fills both table filters, so a prepay row and
                            // its charge must belong to the same hjalriria to match.
                            lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref dtbPrepay, objParms);


                    // All three conditions must hold: a positive result, at least one row, and a
                    // non-blank first column (the prepay's charge number). The checks run left to
                    // right, so Rows[0] is only read once a row is known to exist.
                    if (lngRes > 0 && dtbPrepay.Rows.Count > 0 && dtbPrepay.Rows[0][0].ToString().Trim() != "")
                    {
                        Isnormal = false;
                        // The employee who entered the original charge. The reset below is allowed
                        // only when that employee is the one making this call.
                        clearcreatemp = dtbPrepay.Rows[0]["operemp_chr"].ToString();
                    }
                    // == binds tighter than &, so this reads (!Isnormal) & (clearcreatemp ==
                    // EmpID). Both sides are evaluated because & does not short-circuit. With
                    // EmpID "E1", an original operator "E1" resets the prepay rows and "E2" leaves
                    // them cleared.
                    if (!Isnormal & clearcreatemp == EmpID)
                    {
                        // Returns the prepay rows to an uncleared state, with isclear_int 0 and
                        // both chargeno_chr and origchargeno_chr set to null.
                        strSql = "update t_opr_bih_prepay set isclear_int = 0, chargeno_chr = null, origchargeno_chr = null where chargeno_chr = ? and hjalririaid_chr = ?";
                                  objHRPServ1.CreateDatabaseParameter(2, ref objParms);
                                  objParms[0].Value = ChargeNo; 
                                  objParms[1].Value = p_strHjalririaID;

                                  // Runs only inside the non-4/5 branch, after the day-account and
                                  // patientcharge updates.
                                  lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);


                    }
                }

                //退费
                if (ChargeType == 1)
                {
                    //取病人床位信息
                    strSql = "select a.registerid_chr, a.deptid_chr, a.areaid_chr, a.bedid_chr\r\n" +
                             "  from t_opr_bih_register a\r\n" +
                             " where a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                             from t_opr_bih_charge b\r\n" +
                             "                            where b.chargeno_chr = ?\r\n                              and b.hjalririaid_chr = ?)\r\n" +
                             "  and a.hjalririaid_chr = ?";

                             objParms = null;
                             // The register is found through the original charge row. The "="
                             // subquery needs ChargeNo to match at most one charge row in the
                             // hjalriria, otherwise the database raises an error.
                             objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                             objParms[0].Value = ChargeNo; 
                             objParms[1].Value = p_strHjalririaID;
                             objParms[2].Value = p_strHjalririaID;

                    DataTable objDataTable = new DataTable();
                    // Reads the register's current department, area and bed for ChargeType 1.
                    lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref objDataTable, objParms);

                    // With no register row, no transfer record is saved and the method goes on to
                    // the other steps.
                    if (objDataTable.Rows.Count > 0)
                    {
                        // Needs no DBNull check: the row was found by registerid_chr, so it is not
                        // null here.
                        String registerid = objDataTable.Rows[0]["registerid_chr"].ToString();
                        string srcdeptid = string.Empty;
                        string srcareaid = string.Empty;
                        string srcbedid = string.Empty;
                        // Each location field stays an empty string when the database holds null,
                        // so the transfer call always gets non-null strings.
                        if (objDataTable.Rows[0]["deptid_chr"] != DBNull.Value)
                        {
                            srcdeptid = objDataTable.Rows[0]["deptid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["areaid_chr"] != DBNull.Value)
                        {
                            srcareaid = objDataTable.Rows[0]["areaid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["bedid_chr"] != DBNull.Value)
                        {
                            srcbedid = objDataTable.Rows[0]["bedid_chr"].ToString();
                        }
                        clsBIHCommonInfo_Svc objService = new clsBIHCommonInfo_Svc();
                        // Saves a CancelTransferBed transfer through m_lngSaveTransferDetail. The
                        // current department, area and bed are passed as both the source and the
                        // target, with DateTime.MinValue as the time and the same hjalriria id.
                        lngRes = objService.m_lngSaveTransferDetail(p_objPrincipal, registerid, (int)enmTransferType.CancelTransferBed, EmpID, srcdeptid, srcareaid, srcbedid, srcdeptid, srcareaid, srcbedid, DateTime.MinValue, String.Empty, p_strHjalririaID);
                        // The service is created and disposed inside this branch, so the instance
                        // is not shared with the ChargeType 2 or 3 branches.
                        objService.Dispose();
                        objService = null;
                    }
                }
              

                //退预交金，预约费，住院费应退还转床费
                if (ChargeType == 2)
                {
                    //退预交金，预约费，住院费时清除病人离院标志
                    strSql = "update t_opr_bih_register a\r\n" +
                             "                               set a.pstatus_int = 2,\r\n" +
                             "                                   a.feestatus_int = 1 \r\n" +
                             "                             where a.registerid_chr = (\r\n" +
                             "                                                      select b.registerid_chr\r\n" +
                             "                                                        from t_opr_bih_charge b \r\n" +
                             "                                                       where b.chargeno_chr = ?\r\n" +
                             "                                                         and b.hjalririaid_chr = ?\r\n" +
                             "                                                      )\r\n" +
                             "                                and a.hjalririaid_chr = ?";

                         // For ChargeType 2, sets the register of the original charge to
                         // pstatus_int 2 and feestatus_int 1. The register is found through the
                         // charge row.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = ChargeNo; 
                         objParms[1].Value = p_strHjalririaID; 
                         objParms[2].Value = p_strHjalririaID;

                         // The register, leave and patientcharge updates of this branch all find
                         // the register through the same charge-row subquery, so they affect the
                         // same patient record.
                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    strSql = "update t_opr_bih_leave a\r\n" +
                             "                               set a.pstatus_int = 0 \r\n" +
                             "                             where a.registerid_chr = (\r\n" +
                             "                                                      select b.registerid_chr\r\n" +
                             "                                                        from t_opr_bih_charge b \r\n" +
                             "                                                       where b.chargeno_chr = ? \r\n" +
                             "                                                         and b.hjalririaid_chr = ?\r\n" +
                             "                                                      )\r\n" +
                             "                                and a.hjalririaid_chr = ?";

                         // Sets pstatus_int to 0 on the leave rows of that register within the
                         // hjalriria.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = ChargeNo; 
                         objParms[1].Value = p_strHjalririaID; 
                         objParms[2].Value = p_strHjalririaID;

                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    strSql = "update t_opr_bih_patientcharge a\r\n" +
                             "                                   set a.inhosflag_int = 1\r\n" +
                             "                                 where a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                                                             from t_opr_bih_charge b\r\n" +
                             "                                                            where b.chargeno_chr = ?\r\n" +
                             "                                                              and b.hjalririaid_chr = ?)\r\n" +
                             "                                    and a.hjalririaid_chr = ?";

                         // Sets inhosflag_int to 1 on every patientcharge row of the register in
                         // the hjalriria, not only on rows linked to this charge.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = ChargeNo; 
                         objParms[1].Value = p_strHjalririaID; 
                         objParms[2].Value = p_strHjalririaID;
                         // Runs before the transfer lookup, which reads only register and
                         // transfer-detail tables and does not depend on these flags.
                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    //退转床费时新增出院转床记录
                    strSql = "select a.registerid_chr,\r\n" +
                             "                                   a.deptid_chr,\r\n" +
                             "                                   a.areaid_chr,\r\n" +
                             "                                   a.bedid_chr,\r\n" +
                             "                                   b.operatedate_dat\r\n" +
                             "                              from t_opr_bih_register a,\r\n" +
                             "                                   (select d.registerid_vchr, d.operatedate_dat,d.hjalririaid_chr\r\n" +
                             "                                      from t_opr_bih_transferdetail d\r\n" +
                             "                                     where d.transferid_vchr in\r\n" +
                             "                                           (select max(c.transferid_vchr) as transferid_vchr\r\n" +
                             "                                              from t_opr_bih_transferdetail c\r\n" +
                             "                                             where c.type_int = 7\r\n" +
                             "                                               and c.hjalririaid_chr = ?\r\n" +
                             "                                             group by c.registerid_vchr)\r\n" +
                             "                                       and d.hjalririaid_chr = ?) b\r\n" +
                             "                             where a.registerid_chr = b.registerid_vchr(+)\r\n" +
                             "                               and a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                                                         from t_opr_bih_charge b\r\n" +
                             "                                                        where b.chargeno_chr = ?\r\n" +
                             "                                                          and b.hjalririaid_chr = ?)\r\n" +
                             "                               and a.hjalririaid_chr = ?\r\n" +
                             "                               and b.hjalririaid_chr(+) = ?\r\n" +
                             "                               and a.status_int = 1";

                            objParms = null;
                            // The latest transfer of type_int 7 for each register is the one with
                            // the greatest transferid_vchr. The outer join keeps the register row
                            // when there is none; operatedate_dat is then null and operatedate
                            // stays DateTime.MinValue. Only a register with status_int 1 returns a
                            // row, so for any other status no transfer records are written. The
                            // six values follow the placeholder order: two hjalriria ids, the
                            // charge number, then three hjalriria ids.
                            objHRPServ1.CreateDatabaseParameter(6, ref objParms);
                            objParms[0].Value = p_strHjalririaID; 
                            objParms[1].Value = p_strHjalririaID; 
                            objParms[2].Value = ChargeNo; 
                            objParms[3].Value = p_strHjalririaID; 
                            objParms[4].Value = p_strHjalririaID;
                            objParms[5].Value = p_strHjalririaID;
                            // Declared in each branch's own scope, so the ChargeType 1, 2 and 3
                            // branches each hold a separate table.
                            DataTable objDataTable = new DataTable();
                            lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref objDataTable, objParms);

                    // Rows come back only for a register with status_int 1. Otherwise neither
                    // transfer record below is written.
                    if (objDataTable.Rows.Count > 0)
                    {
                        String registerid = objDataTable.Rows[0]["registerid_chr"].ToString();

                        string srcdeptid = string.Empty;
                        string srcareaid = string.Empty;
                        string srcbedid = string.Empty;
                        // Stays DateTime.MinValue when the outer join found no type 7 transfer.
                        // That value is then passed as the time of the TransferBed record.
                        DateTime operatedate = DateTime.MinValue;
                        if (objDataTable.Rows[0]["deptid_chr"] != DBNull.Value)
                        {
                            srcdeptid = objDataTable.Rows[0]["deptid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["areaid_chr"] != DBNull.Value)
                        {
                            srcareaid = objDataTable.Rows[0]["areaid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["bedid_chr"] != DBNull.Value)
                        {
                            srcbedid = objDataTable.Rows[0]["bedid_chr"].ToString();
                        }
                        // A null operatedate_dat means the register had no matching transfer row.
                        // The check avoids passing DBNull to Convert.ToDateTime.
                        if (objDataTable.Rows[0]["operatedate_dat"] != DBNull.Value)
                        {
                            operatedate = Convert.ToDateTime(objDataTable.Rows[0]["operatedate_dat"]);
                        }
                        // Two records are saved in order with the same location as both source and
                        // target: CancelDischargeCharge with DateTime.MinValue, then TransferBed
                        // with the time of the latest type 7 transfer.
                        clsBIHCommonInfo_Svc objService = new clsBIHCommonInfo_Svc();
                        //取消出院
                        lngRes = objService.m_lngSaveTransferDetail(p_objPrincipal, registerid, (int)enmTransferType.CancelDischargeCharge, EmpID, srcdeptid, srcareaid, srcbedid, srcdeptid, srcareaid, srcbedid, DateTime.MinValue, String.Empty, p_strHjalririaID);
                        //转床
                        lngRes = objService.m_lngSaveTransferDetail(p_objPrincipal, registerid, (int)enmTransferType.TransferBed, EmpID, srcdeptid, srcareaid, srcbedid, srcdeptid, srcareaid, srcbedid, operatedate, String.Empty, p_strHjalririaID);
                        // Disposed after both calls, so the two records are saved through one
                        // service instance.
                        objService.Dispose();
                        objService = null;
                    }
                }

                //退转床费
                if (ChargeType == 3)
                {
                    //退转床费时清除病人离院标志
                    strSql = "update t_opr_bih_register a\r\n" +
                             "                                   set a.pstatus_int = 2, a.feestatus_int = 1\r\n" +
                             "                                 where a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                                                             from t_opr_bih_charge b\r\n" +
                             "                                                            where b.chargeno_chr = ?\r\n" +
                             "                                                              and b.hjalririaid_chr = ?)\r\n" +
                             "                                   and a.hjalririaid_chr = ?";

                            // For ChargeType 3, sets the register to pstatus_int 2 and
                            // feestatus_int 1, the same as for ChargeType 2.
                            objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                            objParms[0].Value = ChargeNo; 
                            objParms[1].Value = p_strHjalririaID; 
                            objParms[2].Value = p_strHjalririaID;
                            // ChargeType 3 has already passed through the day-account and prepay
                            // branch above, because it is neither 4 nor 5.
                            lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    strSql = "update t_opr_bih_leave a\r\n" +
                             "                               set a.pstatus_int = 0 \r\n" +
                             "                             where a.registerid_chr = (\r\n" +
                             "                                                      select b.registerid_chr\r\n" +
                             "                                                        from t_opr_bih_charge b \r\n" +
                             "                                                       where b.chargeno_chr = ? \r\n" +
                             "                                                         and b.hjalririaid_chr = ?\r\n" +
                             "                                                      )\r\n" +
                             "                              and a.hjalririaid_chr = ?";

                            // Sets pstatus_int to 0 on the leave rows of the register, as for
                            // ChargeType 2.
                            objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                            objParms[0].Value = ChargeNo; 
                            objParms[1].Value = p_strHjalririaID; 
                            objParms[2].Value = p_strHjalririaID;
                            lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    // This form sets isclear_int to 0 and overwrites chargeno_chr with a string
                    // literal, leaving origchargeno_chr alone. If the prepay reset earlier in this
                    // call already ran, chargeno_chr is null, so this WHERE matches no rows.
                    strSql = "update t_opr_bih_prepay a set a.isclear_int = 0 ,a.chargeno_chr=''  where a.chargeno_chr = ? and a.hjalririaid_chr = ?";
                                 objHRPServ1.CreateDatabaseParameter(2, ref objParms);
                                 objParms[0].Value = ChargeNo; 
                                 objParms[1].Value = p_strHjalririaID;

                                 // Runs for every ChargeType 3 call, whether or not the earlier
                                 // prepay reset ran.
                                 lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);


                    strSql = "update t_opr_bih_patientcharge a\r\n" +
                             "                                   set a.inhosflag_int = 1\r\n" +
                             "                                 where a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                                                             from t_opr_bih_charge b\r\n" +
                             "                                                            where b.chargeno_chr = ?\r\n" +
                             "                                                              and b.hjalririaid_chr = ?)\r\n" +
                             "                                   and a.hjalririaid_chr = ?";

                         // Sets inhosflag_int to 1 on every patientcharge row of the register, as
                         // in the ChargeType 2 branch.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = ChargeNo; 
                         objParms[1].Value = p_strHjalririaID; 
                         objParms[2].Value = p_strHjalririaID;

                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                    //退转床费时新增出院转床记录
                    strSql = "select a.registerid_chr,\r\n" +
                             "                                   a.deptid_chr,\r\n" +
                             "                                   a.areaid_chr,\r\n" +
                             "                                   a.bedid_chr,\r\n" +
                             "                                   b.operatedate_dat\r\n" +
                             "                              from t_opr_bih_register a,\r\n" +
                             "                                   (select d.registerid_vchr, d.operatedate_dat,d.hjalririaid_chr\r\n" +
                             "                                      from t_opr_bih_transferdetail d\r\n" +
                             "                                     where d.transferid_vchr in\r\n" +
                             "                                           (select max(c.transferid_vchr) as transferid_vchr\r\n" +
                             "                                              from t_opr_bih_transferdetail c\r\n" +
                             "                                             where c.type_int = 7\r\n" +
                             "                                               and c.hjalririaid_chr = ?\r\n" +
                             "                                             group by c.registerid_vchr)\r\n" +
                             "                                       and d.hjalririaid_chr = ?) b\r\n" +
                             "                             where a.registerid_chr = b.registerid_vchr(+)\r\n" +
                             "                               and a.registerid_chr = (select b.registerid_chr\r\n" +
                             "                                                         from t_opr_bih_charge b\r\n" +
                             "                                                        where b.chargeno_chr = ?\r\n" +
                             "                                                          and b.hjalririaid_chr = ?)\r\n" +
                             "                               and a.hjalririaid_chr = ?\r\n" +
                             "                               and b.hjalririaid_chr(+) = ?\r\n" +
                             "                               and a.status_int = 1";

                            // Same lookup and same six parameters as in the ChargeType 2 branch:
                            // the latest type 7 transfer, kept by outer join, for a register with
                            // status_int 1.
                            objParms = null;
                            objHRPServ1.CreateDatabaseParameter(6, ref objParms);
                            objParms[0].Value = p_strHjalririaID; 
                            objParms[1].Value = p_strHjalririaID;
                            objParms[2].Value = ChargeNo; 
                            objParms[3].Value = p_strHjalririaID;
                            objParms[4].Value = p_strHjalririaID;
                            objParms[5].Value = p_strHjalririaID;
                            DataTable objDataTable = new DataTable();
                            // Fills a table local to this branch.
                            lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref objDataTable, objParms);

                    // With no row, neither of the two transfer records below is saved.
                    if (objDataTable.Rows.Count > 0)
                    {
                        String registerid = objDataTable.Rows[0]["registerid_chr"].ToString();

                        string srcdeptid = string.Empty;
                        string srcareaid = string.Empty;
                        string srcbedid = string.Empty;
                        DateTime operatedate = DateTime.MinValue;
                        if (objDataTable.Rows[0]["deptid_chr"] != DBNull.Value)
                        {
                            srcdeptid = objDataTable.Rows[0]["deptid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["areaid_chr"] != DBNull.Value)
                        {
                            srcareaid = objDataTable.Rows[0]["areaid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["bedid_chr"] != DBNull.Value)
                        {
                            srcbedid = objDataTable.Rows[0]["bedid_chr"].ToString();
                        }
                        if (objDataTable.Rows[0]["operatedate_dat"] != DBNull.Value)
                        {
                            // Without a matching transfer, operatedate stays DateTime.MinValue,
                            // and that value is then passed as the TransferBed time.
                            operatedate = Convert.ToDateTime(objDataTable.Rows[0]["operatedate_dat"]);
                        }

                        // Saves CancelPreDischarge with DateTime.MinValue, then TransferBed with
                        // the latest type 7 transfer time. Source and target are both the
                        // register's current location.
                        clsBIHCommonInfo_Svc objService = new clsBIHCommonInfo_Svc();
                        //撤销预出院
                        lngRes = objService.m_lngSaveTransferDetail(p_objPrincipal, registerid, (int)enmTransferType.CancelPreDischarge, EmpID, srcdeptid, srcareaid, srcbedid, srcdeptid, srcareaid, srcbedid, DateTime.MinValue, String.Empty, p_strHjalririaID);
                        //转床
                        lngRes = objService.m_lngSaveTransferDetail(p_objPrincipal, registerid, (int)enmTransferType.TransferBed, EmpID, srcdeptid, srcareaid, srcbedid, srcdeptid, srcareaid, srcbedid, operatedate, String.Empty, p_strHjalririaID);
                        // The service instance is released after both records are saved.
                        objService.Dispose();
                        objService = null;
                    }
                }

                //退挂账费
                if (ChargeType == 6)
                {
                    strSql = "update t_opr_bih_register a\r\n" +
                             "                               set a.feestatus_int = 4 \r\n" +
                             "                             where a.registerid_chr = (\r\n" +
                             "                                                      select b.registerid_chr\r\n" +
                             "                                                        from t_opr_bih_charge b \r\n" +
                             "                                                       where b.chargeno_chr = ? \r\n" +
                             "                                                         and b.hjalririaid_chr = ?\r\n" +
                             "                                                      )\r\n" +
                             "                               and a.hjalririaid_chr = ?";

                         // For ChargeType 6, sets feestatus_int on the register to 4 and changes
                         // nothing else there.
                         objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                         objParms[0].Value = ChargeNo; 
                         objParms[1].Value = p_strHjalririaID; 
                         objParms[2].Value = p_strHjalririaID;
                         // The recorded reversal row written for ChargeType 6 comes from the first
                         // branch at the top of the method.
                         lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                }

                // The pay type comes from the register rather than from the charge row. All three
                // system-parameter checks below compare against it.
                string PayTypeCode = "";
                // Joins the original charge to its register to read the register's paytypeid_chr.
                // This runs for every ChargeType.
                strSql = "select b.paytypeid_chr\r\n" +
                         "                                      from t_opr_bih_charge a, t_opr_bih_register b\r\n" +
                         "                                     where a.registerid_chr = b.registerid_chr\r\n" +
                         "                                       and a.chargeno_chr = ?\r\n" +
                         "                                       and a.hjalririaid_chr = ?\r\n" +
                         "                                       and b.hjalririaid_chr = ?";
                            // Three values: original number, then the hjalriria id for both
                            // tables.
                            objHRPServ1.CreateDatabaseParameter(3, ref objParms);
                            objParms[0].Value = ChargeNo;
                            objParms[1].Value = p_strHjalririaID;
                            objParms[2].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref dt, objParms);
                // If the join returns no row, Rows[0] throws an exception. The catch block then
                // logs it, calls SetAbort and returns -1.
                PayTypeCode = dt.Rows[0]["paytypeid_chr"].ToString();

                //取系统参数 当前医保类型
                strSql = "select parmvalue_vchr\r\n" +
                         "                                 from t_bse_sysparm \r\n" +
                         "                                where status_int = 1 \r\n" +
                         "                                  and parmcode_chr = 3013\r\n" +
                         "                                  and hjalririaid_chr = ?";

                // The same table variable is passed to all three parameter reads below.
                DataTable dtbSysParm = new DataTable();

                            objParms = null;
                            objHRPServ1.CreateDatabaseParameter(1, ref objParms);
                            objParms[0].Value = p_strHjalririaID;
                            lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref dtbSysParm, objParms);

                // With no active parameter row, the related update is skipped.
                int rowCount = dtbSysParm.Rows.Count;
                string parmValue = "";
                if (rowCount > 0)
                {
                    parmValue = dtbSysParm.Rows[0]["parmvalue_vchr"].ToString();
                    // Contains is a substring test on the raw parameter text. A value of "01;12"
                    // contains both "01" and "1".
                    if (parmValue.Contains(PayTypeCode))
                    {
                        // ChargeType 3 resets the bursary rows to be pre-settled again. Every
                        // other ChargeType deactivates them.
                        if (ChargeType != 3)
                        {
                            //药品类预结退费，更新药品划价表中收费状态和挂账时间。
                            strSql = "update t_opr_bih_bursarypatientcharge a\r\n" +
                                     "                                           set a.status_int = 0, a.deactivator_chr = ?, a.deactivate_dat = ?\r\n" +
                                     "                                         where a.chargeno_chr = ?\r\n" +
                                     "                                           and a.hjalririaid_chr = ?";


                                    // Sets status_int to 0 and records EmpID and the current time
                                    // as deactivator and deactivate date on the bursary rows of
                                    // the original charge. Four values bind in that order.
                                    objHRPServ1.CreateDatabaseParameter(4, ref objParms);
                                    objParms[0].Value = EmpID;
                                    objParms[1].Value = dtmDateTime;
                                    objParms[2].Value = ChargeNo;
                                    objParms[3].Value = p_strHjalririaID;
                                    lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);
                        }
                        else
                        {
                            //退转床费，重置药品划价中的预结状态为0
                            strSql = "update t_opr_bih_bursarypatientcharge a\r\n" +
                                     "                                           set a.pstatus_int = 0, a.chargeno_chr = null\r\n" +
                                     "                                         where a.chargeno_chr = ?\r\n" +
                                     "                                           and a.hjalririaid_chr = ?";
                                    // Clears pstatus_int and the charge link on the bursary rows,
                                    // leaving status_int unchanged. Only the original number and
                                    // the hjalriria id bind.
                                    objHRPServ1.CreateDatabaseParameter(2, ref objParms);
                                    objParms[0].Value = ChargeNo;
                                    objParms[1].Value = p_strHjalririaID;
                                    lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);

                        }
                    }
                }

                // Second parameter check. Its value must contain the pay type before the
                // railway-charge reversal is inserted.
                strSql = "select parmvalue_vchr\r\n" +
                         "                                 from t_bse_sysparm \r\n" +
                         "                                where status_int = 1 \r\n" +
                         "                                  and parmcode_chr = 0036\r\n" +
                         "                                  and hjalririaid_chr = ?";
                // Reset and rebuilt with a single value: the hjalriria id.
                objParms = null;
                objHRPServ1.CreateDatabaseParameter(1, ref objParms);
                objParms[0].Value = p_strHjalririaID;
                lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref dtbSysParm, objParms);
                // Reread from the table returned by this query, not from the earlier parameter
                // read.
                rowCount = dtbSysParm.Rows.Count;
                if (rowCount > 0)
                {
                    parmValue = dtbSysParm.Rows[0]["parmvalue_vchr"].ToString();
                    // Same substring match as in the first parameter check.
                    if (parmValue.Contains(PayTypeCode))
                    {

                        // Copies each railway-charge row of the original charge under the new
                        // number, taking recorkid from seq_railwaychargeinfo. totalsum, acctsum,
                        // accountpay and cashpay are negated. balance_mny, status_int,
                        // chargeflag_int and serialno_vchr are copied as they are.
                        strSql = "insert into t_opr_bih_railwaychargeinfo\r\n" +
                                 "                                                  (recorkid,\r\n" +
                                 "                                                   chargeno_chr,\r\n" +
                                 "                                                   registerid_chr,\r\n" +
                                 "                                                   totalsum_mny,\r\n" +
                                 "                                                   acctsum_mny,\r\n" +
                                 "                                                   accountpay_mny,\r\n" +
                                 "                                                   cashpay_mny,\r\n" +
                                 "                                                   balance_mny,\r\n" +
                                 "                                                   createemp_chr,\r\n" +
                                 "                                                   createdate_dat,\r\n" +
                                 "                                                   operemp_chr,\r\n" +
                                 "                                                   operdate_dat,\r\n" +
                                 "                                                   status_int,\r\n" +
                                 "                                                   chargeflag_int,\r\n" +
                                 "                                                   serialno_vchr,\r\n" +
                                 "                                                   hjalririaid_chr)\r\n" +
                                 "                                                  select seq_railwaychargeinfo.nextval,\r\n" +
                                 "                                                         ?,\r\n" +
                                 "                                                         a.registerid_chr,\r\n" +
                                 "                                                         -a.totalsum_mny,\r\n" +
                                 "                                                         -a.acctsum_mny,\r\n" +
                                 "                                                         -a.accountpay_mny,\r\n" +
                                 "                                                         -a.cashpay_mny,\r\n" +
                                 "                                                         a.balance_mny,\r\n" +
                                 "                                                         ?,\r\n" +
                                 "                                                         ?,\r\n" +
                                 "                                                         ?,\r\n" +
                                 "                                                         ?,\r\n" +
                                 "                                                         a.status_int,\r\n" +
                                 "                                                         a.chargeflag_int,\r\n" +
                                 "                                                         serialno_vchr,\r\n" +
                                 "                                                         a.hjalririaid_chr\r\n" +
                                 "                                                    from t_opr_bih_railwaychargeinfo a\r\n" +
                                 "                                                   where a.chargeno_chr = ?\r\n" +
                                 "                                                     and a.hjalririaid_chr = ?";

                                // Seven values bind in placeholder order: new number, then
                                // employee and time for both creator and operator, then original
                                // number and hjalriria.
                                objHRPServ1.CreateDatabaseParameter(7, ref objParms);
                            objParms[0].Value = strNewCharegeNo;
                            objParms[1].Value =  EmpID;    
                            objParms[2].Value = dtmDateTime;
                            objParms[3].Value = EmpID;
                            objParms[4].Value = dtmDateTime;
                            objParms[5].Value = ChargeNo;
                            objParms[6].Value = p_strHjalririaID;
                        // Runs only when the second parameter matches the pay type.
                        lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);
                    }
                }

                // Third parameter check. Its value must contain the pay type before the
                // insure-charge reversal is inserted.
                strSql = "select parmvalue_vchr\r\n" +
                         "                                 from t_bse_sysparm \r\n" +
                         "                                where status_int = 1 \r\n" +
                         "                                  and parmcode_chr = 0038\r\n" +
                         "                                  and hjalririaid_chr = ?";
                            objParms = null;
                            objHRPServ1.CreateDatabaseParameter(1, ref objParms);
                            objParms[0].Value = p_strHjalririaID;
                            // Reuses the same parameter table for this read.
                            lngRes = objHRPServ1.lngGetDataTableWithParameters(strSql, ref dtbSysParm, objParms);

                // No active parameter row means no insure-charge copy is made.
                rowCount = dtbSysParm.Rows.Count;
                if (rowCount > 0)
                {
                    parmValue = dtbSysParm.Rows[0]["parmvalue_vchr"].ToString();
                    if (parmValue.Contains(PayTypeCode))
                    {
                        // Copies each insure-charge row under the new number. Most money columns
                        // are negated, but startpay_mny is kept as it is. status_int is the
                        // literal 1 and insuretype the literal 0, while insuredate_dat and the
                        // hjalriria id are copied.
                        strSql = "insert into t_opr_bih_insurechargeinfo\r\n" +
                                 "                                          (chargeno_chr,\r\n" +
                                 "                                           registerid_chr,\r\n" +
                                 "                                           totalsum_mny,\r\n" +
                                 "                                           acctsum_mny,\r\n" +
                                 "                                           accountpay_mny,\r\n" +
                                 "                                           partitempay_mny,\r\n" +
                                 "                                           startpay_mny,\r\n" +
                                 "                                           oneselftpay_mny,\r\n" +
                                 "                                           oneselftburden_mny,\r\n" +
                                 "                                           overplan_mny,\r\n" +
                                 "                                           partake_mny,\r\n" +
                                 "                                           operemp_chr,\r\n" +
                                 "                                           operdate_dat,\r\n" +
                                 "                                           status_int,\r\n" +
                                 "                                           oneselftexpenses,\r\n" +
                                 "                                           insuretype,\r\n" +
                                 "                                           insuredate_dat,\r\n" +
                                 "                                           hjalririaid_chr)\r\n" +
                                 "                                          select ?,\r\n" +
                                 "                                                 a.registerid_chr,\r\n" +
                                 "                                                 -a.totalsum_mny,\r\n" +
                                 "                                                 -a.acctsum_mny,\r\n" +
                                 "                                                 -a.accountpay_mny,\r\n" +
                                 "                                                 -a.partitempay_mny,\r\n" +
                                 "                                                 a.startpay_mny,\r\n" +
                                 "                                                 -a.oneselftpay_mny,\r\n" +
                                 "                                                 -a.oneselftburden_mny,\r\n" +
                                 "                                                 -a.overplan_mny,\r\n" +
                                 "                                                 -a.partake_mny,\r\n" +
                                 "                                                 ?,\r\n" +
                                 "                                                 ?,\r\n" +
                                 "                                                 1,\r\n" +
                                 "                                                 -a.oneselftexpenses,\r\n" +
                                 "                                                 0,\r\n" +
                                 "                                                 insuredate_dat,\r\n" +
                                 "                                                 a.hjalririaid_chr\r\n" +
                                 "                                            from t_opr_bih_insurechargeinfo a\r\n" +
                                 "                                           where a.chargeno_chr = ?\r\n" +
                                 "                                             and a.hjalririaid_chr = ?";

                             // Five values: new number, operator, operate time, then original
                             // number and hjalriria id for the WHERE clause.
                             objHRPServ1.CreateDatabaseParameter(5, ref objParms);
                             objParms[0].Value = strNewCharegeNo;
                             objParms[1].Value = EmpID;    
                             objParms[2].Value = dtmDateTime;
                             objParms[3].Value = ChargeNo;
                             objParms[4].Value = p_strHjalririaID;

                             // The last database write on the normal path. Its result is the value
                             // returned if no exception occurs.
                             lngRes = objHRPServ1.lngExecuteParameterSQL(strSql, ref lngAffectedRow, objParms);
                    }
                }
                // Reached only when every step finished without an exception.
                objHRPServ1.Dispose();
                objHRPServ1 = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged through clsLogText and is not rethrown. The caller sees
                // only the -1 result.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);                
                lngRes = -1;
                // Marks the COM+ context of this [AutoComplete] method with SetAbort once any step
                // fails.
                ContextUtil.SetAbort();
            }           
    
            // The value returned is the result of the last statement or call that ran, not a
            // combination of all steps, or -1 when a step throws.
            return lngRes;
        }              
        
	}
}
