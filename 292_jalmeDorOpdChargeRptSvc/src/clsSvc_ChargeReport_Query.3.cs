/*
 * Runs five queries for one employee within one hjalriria id and fills five out tables: charge
 * rows, invoice numbers, payment totals, report-group totals and item-category totals. IsRec and
 * RecTimeArr choose among three filter sets. Reckoned charges are matched to exact reckoning
 * times. Unreckoned charges are taken either with no time limit or with a cutoff drawn from the
 * first time. Every query goes through one clsHRPTableService instance with positional ?
 * parameters, and their values must be bound in the order the marks appear in the final SQL text.
 * Any exception is logged and swallowed, so the caller always gets a long back and never a thrown
 * error.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.EnterpriseServices;
using System.Data;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    public partial class clsSvc_ChargeReport_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// 导入收费明细
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="EmpID"></param>
        /// <param name="IsRec"></param>
        /// <param name="RecTimeArr">(IsRec=true:结算时间;IsRec=false:截止日期)</param>
        /// <param name="RptID">结算报表ID</param>
        /// <param name="dtCharge"></param>
        /// <param name="dtInvoice"></param>
        /// <param name="dtPayment"></param>
        /// <param name="dtChargeCat"></param>
        /// <param name="dtChargeCat2"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDayReckoning(string p_strHjalririaId, string EmpID, bool IsRec, List<string> RecTimeArr, string RptID, out  DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtChargeCat, out DataTable dtChargeCat2)
        {
            // strWhere starts empty because the reckoned branch appends one clause per reckoning
            // time and trims the trailing operator afterwards; the unreckoned branches never touch
            // it.
            long lngRes = 0;
            string strWhere = "";
            string strSql = "";
            // All five out tables are created before the try block, so even when the first query
            // throws the caller gets empty, non-null tables; C# also requires every out parameter
            // to be assigned on every return path.
            dtCharge = new DataTable();
            dtInvoice = new DataTable();
            dtPayment = new DataTable();
            dtChargeCat = new DataTable();
            dtChargeCat2 = new DataTable();
            try
            {
                // One service instance carries all five queries of whichever branch runs; it is
                // released at the end of the try block.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Replaced by each CreateDatabaseParameter call, so every query gets a fresh array
                // sized to its own count of ? marks.
                IDataParameter[] objParams = null;

                

                // IsRec picks between charges already reckoned (recflag_int = 1, matched on
                // recemp_chr and exact reckoning times) and charges not yet reckoned (recflag_int
                // = 0, matched on operemp_chr with an optional cutoff).
                if (IsRec)
                //【已结算】
                {
                    #region 获取查询条件

                    // Every entry in RecTimeArr becomes one equality test against a.recdate_dat,
                    // and the tests are joined by or, so a charge matches if it was reckoned at
                    // any of the listed times.
                    for (int i = 0; i < RecTimeArr.Count; i++)
                    {
                        // Times are spliced into the SQL as literals rather than bound, with each
                        // single quote doubled so it stays inside the Oracle string, and each must
                        // fit the yyyy-mm-dd hh24:mi:ss mask or to_date fails in the database. For
                        // entries T1 and T2 the loop yields " a.recdate_dat = to_date('T1',
                        // 'yyyy-mm-dd hh24:mi:ss') or a.recdate_dat = to_date('T2', 'yyyy-mm-dd
                        // hh24:mi:ss') or".
                        strWhere = strWhere + " a.recdate_dat = to_date('" + RecTimeArr[i].ToString().Replace("'", "''") + "', 'yyyy-mm-dd hh24:mi:ss') or";
                    }
                    // Drops the last two characters, the final or, and wraps the rest as " and (
                    // ... ) " so it can follow any other condition. For an empty list the length
                    // is 0 and Substring gets a length of -2, which throws
                    // ArgumentOutOfRangeException into the catch block; a null list throws at the
                    // loop instead.
                    strWhere = " and (" + strWhere.Substring(0, strWhere.Length - 2) + ") ";

                    #endregion

                    #region 收费明细

                    // Joins each reckoned charge to its invoices through t_opr_chargedefinv and
                    // keeps only invoices whose total equals the charge total, reporting that
                    // invoice's record time as invotime. distinct collapses repeated identical
                    // rows from the join. strWhere adds no ? marks, so the parameter count stays
                    // at four.
                    strSql = @"select distinct a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                   to_char(c.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny, a.arrearagesum_mny
                              from t_opr_charge a ,t_opr_outpatientrecipeinv c, t_opr_chargedefinv b2
                             where a.recflag_int = 1                               
                               and a.status_int = 1
                                and a.chargeno_chr = b2.chargeno_chr
                                and b2.invoiceno_vchr = c.invoiceno_vchr
                                and a.totalsum_mny = c.totalsum_mny
                               and a.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and b2.hjalririaid_chr = ?
                               and a.recemp_chr = ?" + strWhere;
                    // The four values follow the marks in text order: hjalriria for a, c and b2,
                    // then EmpID for recemp_chr.
                    objHRPServ.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = EmpID;

                    // The status is kept in lngRes but is not checked, so the later queries run
                    // whatever this one returns.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtCharge, objParams);

                    #endregion

                    #region 发票明细

                    // Four branches are stacked with union all, so rows are not deduplicated
                    // across them; flag carries the charge type (1, 2 or 4) for the first three
                    // and 999 for reprinted invoices, letting the caller split them within one
                    // table. The reprint branch aliases its own table as a, so the strWhere
                    // appended there tests t_opr_invoicerepeatprint.recdate_dat, not the charge
                    // table's.
                    strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr " + strWhere + @"
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 1
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.recemp_chr = ?  
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr  " + strWhere + @"   
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 2
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.recemp_chr = ?                       
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr " + strWhere + @"
                               and a.recflag_int = 1
                               and a.status_int = 1
                               and a.type_int = 4
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.recemp_chr = ?  

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.hjalririaid_chr = ?
                              and a.printemp_chr = ?" + strWhere;

                    // That makes 14 values. Each of the three charge branches takes three hjalriria
                    // values plus EmpID, and the reprint branch takes hjalriria and EmpID. Adding a
                    // ? to one branch shifts every later index.
                    objHRPServ.CreateDatabaseParameter(14, out objParams);
                    // Indexes 0-3, 4-7 and 8-11 serve the type 1, 2 and 4 branches in that order,
                    // and 12-13 the reprint branch; strWhere is repeated in every branch but
                    // carries no marks of its own.
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = EmpID;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = p_strHjalririaId;
                    objParams[7].Value = EmpID;
                    objParams[8].Value = p_strHjalririaId;
                    objParams[9].Value = p_strHjalririaId;
                    objParams[10].Value = p_strHjalririaId;
                    objParams[11].Value = EmpID;
                    objParams[12].Value = p_strHjalririaId;
                    objParams[13].Value = EmpID;

                    // Fills dtInvoice and overwrites lngRes from the charge query.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtInvoice, objParams);

                    #endregion

                    #region 结算支付明细

                    // Nets each payment row as paysum_mny minus refusum_mny and sums per
                    // paytype_int, prefixing the type with # so a type of 3 comes back as the
                    // string "#3". Payments are tied to charges through
                    // t_opr_payment.chargeno_vchr, and strWhere again filters on the charge's
                    // recdate_dat.
                    strSql = @"select '#' || b.paytype_int as paytype,
                                   sum(b.paysum_mny - b.refusum_mny) as paysum
                              from t_opr_charge a, t_opr_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.recflag_int = 1
                               and a.status_int = 1 
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and a.recemp_chr = ? " + strWhere + @" 
                             group by b.paytype_int";
                    // Values in text order: hjalriria for a, hjalriria for b, then EmpID.
                    objHRPServ.CreateDatabaseParameter(3, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = EmpID;

                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtPayment, objParams);

                    #endregion

                    #region 费用汇总

                    // Sums detail fees (tolfee_mny) into the report groups defined for RptID. The
                    // inner query tb lists each group with the item types mapped to it; the outer
                    // (+) join on itemcatid_chr keeps detail rows whose category is absent from
                    // tb, and those land in one row whose group id and name are null.
                    strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                 from t_opr_charge a,
                                      t_opr_outpatientrecipesumde b,
                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                        where a.rptid_chr = ?
                                          and a.rptid_chr = b.rptid_chr
                                          and b.rptid_chr = c.rptid_chr
                                          and b.groupid_chr = c.groupid_chr(+)
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?) tb
                                where a.chargeno_chr = b.chargeno_chr
                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                  and a.recflag_int = 1
                                  and a.status_int = 1 
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and a.recemp_chr = ? " + strWhere + @" 
                                group by tb.groupid_chr, tb.groupname_chr";
                    // RptID and three hjalriria values belong to tb, which comes first in the
                    // text; then hjalriria for a, hjalriria for b and EmpID.
                    objHRPServ.CreateDatabaseParameter(7, out objParams);
                    objParams[0].Value = RptID;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = p_strHjalririaId;
                    objParams[3].Value = p_strHjalririaId;
                    objParams[4].Value = p_strHjalririaId;
                    objParams[5].Value = p_strHjalririaId;
                    objParams[6].Value = EmpID;

                    // Fills dtChargeCat; dtChargeCat2 below summarises the same fees by raw
                    // category instead of report group.
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat, objParams);

                    // t1 sums fees per itemcatid_chr, t2 supplies names and sort codes from active
                    // (flag_int = 1) category types, and the (+) join keeps categories with no
                    // active type, naming them with the fixed nvl fallback label. Oracle places
                    // null sort codes last in ascending order, so those unnamed categories come at
                    // the end.
                    strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                              from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                      from t_opr_charge a, t_opr_outpatientrecipesumde b
                                     where a.chargeno_chr = b.chargeno_chr
                                       and a.recflag_int = 1
                                       and a.status_int = 1
                                       and a.hjalririaid_chr = ?
                                       and b.hjalririaid_chr = ?
                                       and a.recemp_chr = ? " + strWhere + @" 
                                     group by b.itemcatid_chr) t1,
                                   (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                      from t_bse_chargeitemextype t
                                     where t.flag_int = 1
                                       and t.hjalririaid_chr = ?) t2
                             where t1.itemcatid_chr = t2.typeid_chr(+)
                             order by t2.sortcode_int";
                    // The last value is the hjalriria for t2, which comes after EmpID in the text.
                    objHRPServ.CreateDatabaseParameter(4, out objParams);
                    objParams[0].Value = p_strHjalririaId;
                    objParams[1].Value = p_strHjalririaId;
                    objParams[2].Value = EmpID;
                    objParams[3].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, objParams);

                    #endregion
                }
                else 
                //[未结算]
                {
                    #region 获取查询条件

                    // With no cutoff given, the unreckoned queries take every unreckoned charge of
                    // the employee with no time limit; the null test comes first so Count is never
                    // read on a null list.
                    if (RecTimeArr == null || RecTimeArr.Count == 0)
                    {
                        #region 收费明细

                        // Same shape as the reckoned charge query but filtered on recflag_int = 0
                        // and operemp_chr, and without distinct, so identical joined rows are all
                        // returned.
                        strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                   to_char(b1.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                   a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny, a.arrearagesum_mny
                              from t_opr_charge a ,t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                 where a.recflag_int = 0                               
                                   and a.status_int = 1
                                   and a.chargeno_chr = b2.chargeno_chr
                                   and b2.invoiceno_vchr = b1.invoiceno_vchr
                                   and a.totalsum_mny = b1.totalsum_mny
                               and a.hjalririaid_chr = ?
                               and b1.hjalririaid_chr = ?
                               and b2.hjalririaid_chr = ?
                               and a.operemp_chr = ?";
                        // Four values in text order: hjalriria for a, b1 and b2, then EmpID.
                        objHRPServ.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtCharge, objParams);

                        #endregion

                        #region 发票明细

                        // Mirrors the reckoned invoice union with recflag_int = 0 and operemp_chr
                        // in each charge branch; the reprint branch keeps only reprints whose
                        // recdate_dat is still null.
                        strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 1
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ? 
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 2
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ?                          
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 4
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ? 

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.recdate_dat is null
                              and a.hjalririaid_chr = ?
                              and a.printemp_chr = ?";

                        // Same layout of 14 values as the reckoned invoice query: four per charge
                        // branch, then two for the reprint branch.
                        objHRPServ.CreateDatabaseParameter(14, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = EmpID;
                        objParams[4].Value = p_strHjalririaId;
                        objParams[5].Value = p_strHjalririaId;
                        objParams[6].Value = p_strHjalririaId;
                        objParams[7].Value = EmpID;
                        objParams[8].Value = p_strHjalririaId;
                        objParams[9].Value = p_strHjalririaId;
                        objParams[10].Value = p_strHjalririaId;
                        objParams[11].Value = EmpID;
                        objParams[12].Value = p_strHjalririaId;
                        objParams[13].Value = EmpID;

                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtInvoice, objParams);

                        #endregion

                        #region 结算支付明细

                        // Payment totals per type for the employee's unreckoned charges, netting
                        // refunds the same way as the reckoned branch.
                        strSql = @"select '#' || b.paytype_int as paytype,
                                   sum(b.paysum_mny - b.refusum_mny) as paysum
                              from t_opr_charge a, t_opr_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                               and a.operemp_chr = ?
                             group by b.paytype_int";
                        // hjalriria for a, hjalriria for b, then EmpID.
                        objHRPServ.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtPayment, objParams);

                        #endregion

                        #region 费用汇总

                        // Group totals for RptID over unreckoned charges; apart from recflag_int =
                        // 0, the operemp_chr filter replaces recemp_chr and strWhere.
                        strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                 from t_opr_charge a,
                                      t_opr_outpatientrecipesumde b,
                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                        where a.rptid_chr = ?
                                          and a.rptid_chr = b.rptid_chr
                                          and b.rptid_chr = c.rptid_chr
                                          and b.groupid_chr = c.groupid_chr(+)
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?
                                          and c.hjalririaid_chr = ?) tb
                                where a.chargeno_chr = b.chargeno_chr
                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                  and a.recflag_int = 0
                                  and a.status_int = 1 
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and a.operemp_chr = ?
                                group by tb.groupid_chr, tb.groupname_chr";
                        // RptID plus three hjalririas for tb, then hjalriria for a and b and
                        // EmpID, matching the reckoned branch.
                        objHRPServ.CreateDatabaseParameter(7, out objParams);
                        objParams[0].Value = RptID;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = p_strHjalririaId;
                        objParams[5].Value = p_strHjalririaId;
                        objParams[6].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat, objParams);

                        // Category totals for unreckoned charges, named and ordered as in the
                        // reckoned branch.
                        strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                                  from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                          from t_opr_charge a, t_opr_outpatientrecipesumde b
                                         where a.chargeno_chr = b.chargeno_chr
                                           and a.recflag_int = 0
                                           and a.status_int = 1
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                           and a.operemp_chr = ?
                                         group by b.itemcatid_chr) t1,
                                       (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                          from t_bse_chargeitemextype t
                                         where t.flag_int = 1
                                           and t.hjalririaid_chr = ?) t2
                                 where t1.itemcatid_chr = t2.typeid_chr(+)
                                 order by t2.sortcode_int";
                        // Same order as the reckoned category query, with t2's hjalriria bound
                        // last.
                        objHRPServ.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = p_strHjalririaId;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = EmpID;
                        objParams[3].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, objParams);

                        #endregion
                    }
                    else
                    {
                        // Only the first entry is used as the cutoff; further entries are ignored.
                        // It stays a string and is converted at each binding by
                        // Convert.ToDateTime, which parses with the current culture and throws
                        // FormatException on text it cannot read, sending control to the catch
                        // block.
                        string invotime = RecTimeArr[0].ToString();

                        // A charge passes this filter if any of its invoices was recorded at or
                        // before the cutoff. It carries three marks (cutoff, hjalriria, hjalriria),
                        // so every query that splices it in needs those three values at the point
                        // where it sits in the text.
                        string strWhere2 = @"exists(select 1 from t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                                where a.chargeno_chr = b2.chargeno_chr
                                                and b2.invoiceno_vchr = b1.invoiceno_vchr
                                                and b1.recorddate_dat <=?
                                                and b1.hjalririaid_chr = ? 
                                                and b2.hjalririaid_chr = ? )";


                        #region 收费明细

                        // Keeps only invoice rows recorded at or before the cutoff, so a charge
                        // with invoices on both sides of the cutoff contributes just the earlier
                        // ones that also match its total.
                        strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.type_int,
                                       to_char(b1.recorddate_dat, 'yyyy-mm-dd hh24:mi:ss') as invotime,
                                       a.totalsum_mny, a.sbsum_mny, a.acctsum_mny, a.loveheartacctsum_mny, a.arrearagesum_mny
                                  from t_opr_charge a, t_opr_outpatientrecipeinv b1, t_opr_chargedefinv b2
                                 where a.recflag_int = 0                               
                                   and a.status_int = 1
                                   and a.chargeno_chr = b2.chargeno_chr
                                   and b2.invoiceno_vchr = b1.invoiceno_vchr
                                   and b1.recorddate_dat <=?
                                   and a.totalsum_mny = b1.totalsum_mny
                                   and a.hjalririaid_chr = ?
                                   and b1.hjalririaid_chr = ?
                                   and b2.hjalririaid_chr = ?
                                   and a.operemp_chr = ?";
                        // Five values: the cutoff for b1.recorddate_dat, hjalriria for a, b1 and
                        // b2, then EmpID.
                        objHRPServ.CreateDatabaseParameter(5, out objParams);
                        // Bound as a DateTime so the database compares dates, not text.
                        objParams[0].Value = System.Convert.ToDateTime(invotime);
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtCharge, objParams);

                        #endregion

                        #region 发票明细

                        // Each charge branch adds c.recorddate_dat <= ? ahead of its hjalriria
                        // marks, and the reprint branch adds printdate_dat <= ?, so every branch
                        // takes one more value than in the no-cutoff case.
                        strSql = @"select 1 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and c.recorddate_dat <= ?
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 1                              
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ? 
                                    
                            union all   

                            select 2 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and c.recorddate_dat <= ? 
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 2
                             
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ?                          
                            
                            union all

                            select 4 as flag, c.invoiceno_vchr as invono, a.operemp_chr as empid, '' as orginvono
                              from t_opr_charge a, t_opr_chargedefinv b, t_opr_outpatientrecipeinv c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and c.recorddate_dat <= ?
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and a.type_int = 4
                              
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               and a.operemp_chr = ? 

                            union all                                

                            select distinct 999 as flag, a.repprninvono_vchr as invono, a.printemp_chr as empid, a.sourceinvono_vchr as orginvono
                             from t_opr_invoicerepeatprint  a
                            where a.type_chr = '1'
                              and a.recdate_dat is null
                              and a.printdate_dat <= ?  
                              and a.hjalririaid_chr = ?
                              and a.printemp_chr = ?";

                        // 18 values: the type 1, 2 and 4 branches each take cutoff, three
                        // hjalririas and EmpID (indexes 0-4, 5-9, 10-14), and the reprint branch
                        // takes cutoff, hjalriria and EmpID (15-17).
                        objHRPServ.CreateDatabaseParameter(18, out objParams);
                        objParams[0].Value = System.Convert.ToDateTime(invotime);
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = System.Convert.ToDateTime(invotime);
                        objParams[6].Value = p_strHjalririaId;
                        objParams[7].Value = p_strHjalririaId;
                        objParams[8].Value = p_strHjalririaId;
                        objParams[9].Value = EmpID;
                        objParams[10].Value = System.Convert.ToDateTime(invotime);
                        objParams[11].Value = p_strHjalririaId;
                        objParams[12].Value = p_strHjalririaId;
                        objParams[13].Value = p_strHjalririaId;
                        objParams[14].Value = EmpID;
                        objParams[15].Value = System.Convert.ToDateTime(invotime);
                        objParams[16].Value = p_strHjalririaId;
                        objParams[17].Value = EmpID;

                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtInvoice, objParams);

                        #endregion

                        #region 结算支付明细

                        // The cutoff is applied through strWhere2's exists test rather than by
                        // joining the invoice tables, so each payment row is counted once even
                        // when its charge has several invoices before the cutoff; a join would
                        // repeat the row per matching invoice and inflate the sums.
                        strSql = @"select '#' || b.paytype_int as paytype,
                                   sum(b.paysum_mny - b.refusum_mny) as paysum
                              from t_opr_charge a, t_opr_payment b
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.recflag_int = 0
                               and a.status_int = 1
                               and " + strWhere2 + @"
                               and a.hjalririaid_chr = ?  
                               and b.hjalririaid_chr = ? 
                               and a.operemp_chr = ?
                             group by b.paytype_int";

                        // The values follow the text: the strWhere2 triple comes first, then the
                        // hjalriria for a, the hjalriria for b, and EmpID.
                        objHRPServ.CreateDatabaseParameter(6, out objParams);
                        objParams[0].Value = System.Convert.ToDateTime(invotime);
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = p_strHjalririaId;
                        objParams[5].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtPayment, objParams);

                        #endregion

                        #region 费用汇总

                        // Group totals for RptID limited by strWhere2; because the exists test is
                        // spliced between tb's marks and the a and b marks, its three values sit
                        // in the middle of the array.
                        strSql = @"select tb.groupid_chr, tb.groupname_chr, sum(b.tolfee_mny) as catsum
                                 from t_opr_charge a,
                                      t_opr_outpatientrecipesumde b,
                                      (select b.groupid_chr, b.groupname_chr, c.typeid_chr
                                         from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
                                        where a.rptid_chr = ?
                                          and a.rptid_chr = b.rptid_chr
                                          and b.rptid_chr = c.rptid_chr
                                          and b.groupid_chr = c.groupid_chr(+)
                                          and a.hjalririaid_chr = ?
                                          and b.hjalririaid_chr = ?   
                                          and c.hjalririaid_chr = ? ) tb
                                where a.chargeno_chr = b.chargeno_chr
                                  and b.itemcatid_chr = tb.typeid_chr(+)
                                  and a.recflag_int = 0
                                  and a.status_int = 1 
                                  and " + strWhere2 + @"
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?      
                                  and a.operemp_chr = ?
                                group by tb.groupid_chr, tb.groupname_chr";
                        // The values follow the text. RptID and three hjalririas for the tb
                        // subquery come first, then the strWhere2 triple, then the hjalririas for a
                        // and b and EmpID.
                        objHRPServ.CreateDatabaseParameter(10, out objParams);
                        objParams[0].Value = RptID;
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = System.Convert.ToDateTime(invotime);
                        objParams[5].Value = p_strHjalririaId;
                        objParams[6].Value = p_strHjalririaId;
                        objParams[7].Value = p_strHjalririaId;
                        objParams[8].Value = p_strHjalririaId;
                        objParams[9].Value = EmpID;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat, objParams);

                        // Category totals limited by strWhere2; here the exists test comes first
                        // in the text and t2's hjalriria comes last.
                        strSql = @"select nvl(t2.typename_vchr, '未注明') as catname, t1.catsum
                                  from (select b.itemcatid_chr, sum(b.tolfee_mny) as catsum
                                          from t_opr_charge a, t_opr_outpatientrecipesumde b
                                         where a.chargeno_chr = b.chargeno_chr
                                           and a.recflag_int = 0
                                           and a.status_int = 1
                                           and " + strWhere2 + @"
                                           and a.hjalririaid_chr = ? 
                                           and b.hjalririaid_chr = ?  
                                           and a.operemp_chr = ?
                                         group by b.itemcatid_chr) t1,
                                       (select t.typeid_chr, t.typename_vchr, t.sortcode_int
                                          from t_bse_chargeitemextype t
                                         where t.flag_int = 1
                                           and t.hjalririaid_chr = ?) t2
                                 where t1.itemcatid_chr = t2.typeid_chr(+)
                                 order by t2.sortcode_int";
                        // Seven values: the strWhere2 triple of cutoff and two hjalririas (0-2),
                        // hjalriria for a and b (3-4), EmpID (5), and hjalriria for t2 (6).
                        objHRPServ.CreateDatabaseParameter(7, out objParams);
                        objParams[0].Value = System.Convert.ToDateTime(invotime);
                        objParams[1].Value = p_strHjalririaId;
                        objParams[2].Value = p_strHjalririaId;
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = p_strHjalririaId;
                        objParams[5].Value = EmpID;
                        objParams[6].Value = p_strHjalririaId;
                        lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtChargeCat2, objParams);

                        #endregion
                    }
                    #endregion
                }
               
                // Reached only when no query, parse or string step threw.
                objHRPServ.Dispose();
            }
            catch (Exception objEx)
            {
                // Any exception ends the remaining queries, is written to the log through
                // clsLogText, and is not rethrown.
                string strErrMsg = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText objLogTxt = new jalmeDor.Pub.Utility.clsLogText();
                bool blnRes = objLogTxt.LogError(objEx);
            }
            
            // After an exception this is the status of the last query that finished before it, or
            // 0 if none did; tables for the failed and later queries stay empty.
            return lngRes;
        }

    }
}
