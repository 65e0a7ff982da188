/*
 * Builds the data sets for outpatient charge settlement reports from the charge, invoice, payment
 * and fee-category tables, with every query scoped to one hjalriria id. Each method first passes
 * the caller through the middle-tier privilege check. It then opens one clsHRPTableService, runs a
 * fixed sequence of parameterised queries into separate out tables, and disposes the service at
 * the end. One method limits its charge queries to a department by joining the recording employee
 * through t_bse_deptemp. The other reports the whole hjalriria from balanced invoice records. In
 * both, an internal flag of "-1" means no filter on that flag, and any other value is bound as an
 * extra condition.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
    //******************************************************************
    /// <summary>
    /// 类 <c>clsRegisterSvc</c> 实现 门诊挂号与门诊看诊（门诊挂号导诊的就诊状态在这里改） 建立挂号记录  建立挂号收费记录 建立挂号明细记录  的数据库存取。
    /// </summary>
    //*******************************************************************
    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Department-scoped report that fills five tables in order: fee categories, per-category
        /// totals, per-charge payment rows, invoice detail and cashiers. Each query runs in its own
        /// try block, so a failed query is logged and the rest still run. Its table can stay null,
        /// and the returned code is whichever lngGetDataTableWithParameters call last assigned
        /// lngRes. Under COM+ the AutoComplete attribute votes to complete the transaction when the
        /// method returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutBetOfDept(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtPayType,
            out DataTable p_dtRecipesumde, out DataTable p_dtPayment, out DataTable dtCheckOut, out DataTable dtEmp, string strINTERNALFLAG, string strDeptID,
            string p_strHjalririaID)
        {
            // The out tables are set to null up front because the early return on a failed
            // privilege check, and any query that throws, would otherwise leave them unassigned;
            // callers should test each table for null.
            dtEmp = null;
            dtPayType = null;
            p_dtRecipesumde = null;
            p_dtPayment = null;
            dtCheckOut = null;

            // The privilege check is keyed on the clsRegisterSvc class path and this method's
            // name; a negative result ends the call with -1 before any query runs.
            long lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutBetOfDept");
            if (lngRes < 0)
            {

                return -1;
            }
            else
            {
                // This one table service instance is shared by every query below and is disposed
                // only after the cashier query.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Fee categories of the hjalriria with flag_int '1', sorted by SORTCODE_INT. This
                // list is loaded whatever filters are passed.
                string strSql =
                    @"SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  FROM t_bse_chargeitemextype Where hjalririaid_chr = ? and flag_int='1' order by SORTCODE_INT";

                try
                {
                    #region "SQL"
                    IDataParameter[] objParams = null;
                    // CreateDatabaseParameter returns an array with one slot per placeholder;
                    // values bind by position, so the array length and the order of assignments
                    // must match the '?' marks in the SQL text.
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    #endregion

                    // The result code from the category list is overwritten by each later query,
                    // so a failure here shows only in the log and as a null dtPayType.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPayType, objParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }

                try
                {
                    #region "SQL"
                    // Totals tolfee_mny per fee category for charges recorded (recflag_int = 1)
                    // between the two dates by employees belonging to strDeptID. The department
                    // reaches the charge only through recemp_chr, t_bse_employee and
                    // t_bse_deptemp, so it is the recording employee's department. Categories here
                    // are not limited to flag_int '1', so a total may have no matching row in
                    // dtPayType.
                    strSql = @"select b.itemcatid_chr, c.typename_vchr, sum (b.tolfee_mny) as totmny
                             from t_opr_charge a,
                                  t_opr_outpatientrecipesumde b,
                                  t_bse_chargeitemextype c,
                                  t_bse_employee d,
                                  t_bse_deptdesc e,
                                  t_bse_deptemp f
                            where a.chargeno_chr = b.chargeno_chr
                              and a.recflag_int = 1
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                              and d.hjalririaid_chr = ?
                              and e.hjalririaid_chr = ?
                              and f.hjalririaid_chr = ?
                              and a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss')
                                                    and to_date (?,'yyyy-mm-dd hh24:mi:ss')
                              and b.itemcatid_chr = c.typeid_chr
                              and a.recemp_chr = d.empid_chr
                              and d.empid_chr = f.empid_chr
                              and f.deptid_chr = e.deptid_chr
                              and e.deptid_chr = ?
                         group by b.itemcatid_chr, c.typename_vchr
                         order by b.itemcatid_chr";
                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(9, out objParams);

                    // Indexes 0 to 5 fill the six hjalriria placeholders, one per joined table, in
                    // the order they appear in the WHERE clause.
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    // The dates are widened to whole days: the begin date gets 00:00:00 and the
                    // end date 23:59:59, so equal begin and end dates cover that one day. Both
                    // must already be in yyyy-mm-dd form to fit the to_date mask.
                    objParams[6].Value = (strBeginDate + " 00:00:00");
                    objParams[7].Value = (strEndDate + " 23:59:59");
                    // The department takes index 8 because 'e.deptid_chr = ?' is the last
                    // condition in the statement.
                    objParams[8].Value = strDeptID;
                    #endregion

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtRecipesumde, objParams);
                }
                catch (Exception e)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                }

                try
                {
                    #region "SQL"
                    // Returns one row per charge and payment line. A charge with several
                    // t_opr_payment rows appears once per row, each with its own paytype_int and a
                    // net amount sbmoney equal to paysum_mny minus refusum_mny. Rows are ordered
                    // by charge number, so lines of one charge are adjacent.
                    strSql = @"select a.chargeno_chr, a.paytypeid_chr, a.totalsum_mny, a.sbsum_mny,
                                  a.acctsum_mny, a.operemp_chr as opremp_chr, a.operdate_dat as recorddate_dat,
                                  a.recemp_chr as balanceemp_chr, a.type_int, a.status_int,
                                  b.internalflag_int, c.paytype_int,
                                  (c.paysum_mny - c.refusum_mny) as sbmoney
                             from t_opr_charge a,
                                  t_bse_patientpaytype b,
                                  t_opr_payment c,
                                  t_bse_employee d,
                                  t_bse_deptdesc e,
                                  t_bse_deptemp f
                            where a.paytypeid_chr = b.paytypeid_chr(+)
                              and a.chargeno_chr = c.chargeno_vchr
                              and a.recflag_int = 1
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and c.hjalririaid_chr = ?
                              and d.hjalririaid_chr = ?
                              and e.hjalririaid_chr = ?
                              and f.hjalririaid_chr = ?
                              and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                    and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                              and a.recemp_chr = d.empid_chr
                              and d.empid_chr = f.empid_chr
                              and f.deptid_chr = e.deptid_chr
                              and e.deptid_chr = ?
                         order by a.chargeno_chr";
                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(9, out objParams);

                    // The binding order matches the per-category query: six hjalriria ids, the two
                    // whole-day bounds, then the department.
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    objParams[6].Value = strBeginDate + " 00:00:00";
                    objParams[7].Value = strEndDate + " 23:59:59";
                    objParams[8].Value = strDeptID;
                    #endregion

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtPayment, objParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }

                // The invoice-detail statement and its parameters are built in one of two shapes
                // and run once further down. The parameter array is declared here so that the
                // shared execution step can use whichever shape the branch chose.
                IDataParameter[] objCheckOutParams = null;
                // Only the exact string "-1" skips the internal-flag filter; any other value,
                // including an empty string, is bound to c.internalflag_int.
                if (strINTERNALFLAG == "-1")
                {
                    #region "SQL"
                    // Joins each recorded charge to its invoice numbers in t_opr_chargedefinv and
                    // then to every invoice row with that number. A charge split across several
                    // invoices or sequence ids therefore yields one row per invoice row, ordered
                    // by charge, invoice and seqid_chr.
                    strSql = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr, a.sbsum_mny,
         a.acctsum_mny, a.hjalririaacctsum_mny, a.operemp_chr, a.operdate_dat,
         a.recflag_int, a.recemp_chr, a.recdate_dat, a.type_int, a.status_int,
         a.doctorid_chr, a.deptid_chr, a.groupid_chr, a.note_vchr,
         b.invoiceno_vchr, c.seqid_chr, c.balanceemp_chr, a.totalsum_mny
    from t_opr_charge a,
         t_opr_chargedefinv b,
         t_opr_outpatientrecipeinv c,
         t_bse_employee d,
         t_bse_deptdesc e,
         t_bse_deptemp f
   where a.chargeno_chr = b.chargeno_chr
     and b.invoiceno_vchr = c.invoiceno_vchr
     and a.recflag_int = 1
    and a.hjalririaid_chr = ?
    and b.hjalririaid_chr = ?
    and c.hjalririaid_chr = ?
    and d.hjalririaid_chr = ?
    and e.hjalririaid_chr = ?
    and f.hjalririaid_chr = ?
     and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
     and a.recemp_chr = d.empid_chr(+)
     and d.empid_chr = f.empid_chr
     and f.deptid_chr = e.deptid_chr
     and e.deptid_chr = ?
order by a.chargeno_chr, c.invoiceno_vchr, c.seqid_chr";
                    // There are nine slots: six hjalriria ids, two dates and the department.
                    objHRPSvc.CreateDatabaseParameter(9, out objCheckOutParams);

                    objCheckOutParams[0].Value = p_strHjalririaID;
                    objCheckOutParams[1].Value = p_strHjalririaID;
                    objCheckOutParams[2].Value = p_strHjalririaID;
                    objCheckOutParams[3].Value = p_strHjalririaID;
                    objCheckOutParams[4].Value = p_strHjalririaID;
                    objCheckOutParams[5].Value = p_strHjalririaID;
                    objCheckOutParams[6].Value = strBeginDate + " 00:00:00";
                    objCheckOutParams[7].Value = strEndDate + " 23:59:59";
                    objCheckOutParams[8].Value = strDeptID;
                    #endregion
                }
                else
                {
                    #region "SQL"
                    strSql = @"select a.chargeno_chr, a.patientid_chr, a.paytypeid_chr, a.sbsum_mny,
         a.acctsum_mny, a.hjalririaacctsum_mny, a.operemp_chr, a.operdate_dat,
         a.recflag_int, a.recemp_chr, a.recdate_dat, a.type_int, a.status_int,
         a.doctorid_chr, a.deptid_chr, a.groupid_chr, a.note_vchr,
         b.invoiceno_vchr, c.seqid_chr, c.balanceemp_chr, a.totalsum_mny
    from t_opr_charge a,
         t_opr_chargedefinv b,
         t_opr_outpatientrecipeinv c,
         t_bse_employee d,
         t_bse_deptdesc e,
         t_bse_deptemp f
   where a.chargeno_chr = b.chargeno_chr
     and b.invoiceno_vchr = c.invoiceno_vchr
     and a.recflag_int = 1
    and a.hjalririaid_chr = ?
    and b.hjalririaid_chr = ?
    and c.hjalririaid_chr = ?
    and d.hjalririaid_chr = ?
    and e.hjalririaid_chr = ?
    and f.hjalririaid_chr = ?
     and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
     and c.internalflag_int = ?
     and a.recemp_chr = d.empid_chr(+)
     and d.empid_chr = f.empid_chr
     and f.deptid_chr = e.deptid_chr
     and e.deptid_chr = ?
order by a.chargeno_chr, c.invoiceno_vchr, c.seqid_chr";

                    // In the flagged statement 'c.internalflag_int = ?' sits between the date
                    // range and the department, so the flag binds at index 8 and the department
                    // moves to index 9, for ten parameters in all.
                    objHRPSvc.CreateDatabaseParameter(10, out objCheckOutParams);

                    objCheckOutParams[0].Value = p_strHjalririaID;
                    objCheckOutParams[1].Value = p_strHjalririaID;
                    objCheckOutParams[2].Value = p_strHjalririaID;
                    objCheckOutParams[3].Value = p_strHjalririaID;
                    objCheckOutParams[4].Value = p_strHjalririaID;
                    objCheckOutParams[5].Value = p_strHjalririaID;
                    objCheckOutParams[6].Value = strBeginDate + " 00:00:00";
                    objCheckOutParams[7].Value = strEndDate + " 23:59:59";
                    objCheckOutParams[8].Value = strINTERNALFLAG;
                    objCheckOutParams[9].Value = strDeptID;
                    #endregion
                }

                try
                {
                    // Runs whichever statement and parameter array the branch above produced; the
                    // result becomes dtCheckOut.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCheckOut, objCheckOutParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }

                try
                {
                    #region "SQL"
                    IDataParameter[] objParams = null;
                    if (strINTERNALFLAG == "-1")
                    {
                        // Lists each distinct employee, with surname, who recorded a charge in the
                        // range and belongs to strDeptID; this variant limits the range on
                        // recdate_dat.
                        strSql =
                            @"select distinct a.recemp_chr, b.lastname_vchr
           from t_opr_charge a,
                t_bse_employee b,
                t_bse_deptdesc c,
                t_bse_deptemp d
          where a.recflag_int = 1
            and a.recemp_chr = b.empid_chr
            and c.deptid_chr = d.deptid_chr
            and b.empid_chr = d.empid_chr
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and c.deptid_chr = ?
            and a.recdate_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss') and to_date (?,'yyyy-mm-dd hh24:mi:ss')";

                        objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    }
                    else
                    {
                        // The flagged variant limits the range on balance_dat instead of
                        // recdate_dat, and tests internalflag_int on the charge table itself
                        // rather than on the invoice table used by the detail query.
                        strSql =
                            @"select distinct a.recemp_chr, b.lastname_vchr
           from t_opr_charge a,
                t_bse_employee b,
                t_bse_deptdesc c,
                t_bse_deptemp d
          where a.recflag_int = 1
            and a.recemp_chr = b.empid_chr
            and c.deptid_chr = d.deptid_chr
            and b.empid_chr = d.empid_chr
            and a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and c.deptid_chr = ?
            and a.balance_dat between to_date (?,'yyyy-mm-dd hh24:mi:ss') and to_date (?,'yyyy-mm-dd hh24:mi:ss')"
                            + " and a.internalflag_int = ?";

                        objHRPSvc.CreateDatabaseParameter(7, out objParams);
                        // Only this branch allocates seven slots, so the flag must be set inside
                        // it; the shared assignments that follow fill indexes 0 to 5 for both
                        // shapes.
                        objParams[6].Value = strINTERNALFLAG;
                    }

                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    // In this statement the department binds at index 3, ahead of the dates,
                    // because "c.deptid_chr = ?" comes before the date range in both variants.
                    // There are only three hjalriria placeholders here. When a flag is given, it is
                    // last, at index 6.
                    objParams[3].Value = strDeptID;
                    objParams[4].Value = strBeginDate + " 00:00:00";
                    objParams[5].Value = strEndDate + " 23:59:59";
                    #endregion

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtEmp, objParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
                // If every query threw, lngRes still holds the non-negative privilege-check
                // result, so a non-negative return does not by itself mean the tables were filled.
                return lngRes;
            }
        }

        /// <summary>
        /// Hjalriria-wide report with no department filter. Loads fee categories, balanced invoice
        /// detail and, when strCheckManName is null, the cashiers who balanced in the range.
        /// Returns -1 if the privilege check fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPayTypeAndCheckOutBetWeenDate(IPrincipal p_objPrincipal, string startDate, string EndDate, out DataTable dtPayType, out DataTable dtCheckOut,
            out DataTable dtEmp, string strINTERNALFLAG, string strCheckManName, string p_strHjalririaID)
        {
            dtEmp = null;
            dtPayType = null;
            dtCheckOut = null;

            // This is the same privilege check as in the department report, keyed on this method's
            // name; on failure all three out tables stay null.
            long lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPayTypeAndCheckOutBetWeenDate");
            if (lngRes < 0)
            {

                return -1;
            }
            else
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Loads the same fee-category list as the department report: rows with flag_int
                // '1' for the given hjalriria, in SORTCODE_INT order.
                string strSql =
                    @"SELECT typeid_chr, typename_vchr, flag_int, usercode_chr,
                                       sortcode_int, govtopcharge_mny, emrcat_vchr
                                  FROM t_bse_chargeitemextype  Where hjalririaid_chr = ? and flag_int='1' order by SORTCODE_INT";
                try
                {
                    #region "SQL"
                    IDataParameter[] objParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, out objParams);
                    objParams[0].Value = p_strHjalririaID;
                    #endregion

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtPayType, objParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }

                #region "SQL"
                // The test on "-1" chooses the statement without the internal-flag condition. The
                // parameter allocation further down repeats the same test, five slots against six,
                // and the two must stay in step.
                if (strINTERNALFLAG == "-1")
                {
                    // Reads balanced invoices (BALANCEFLAG_INT = 1) whose BALANCE_DAT falls in the
                    // range, joined to their summary detail on both INVOICENO_VCHR and SEQID_CHR.
                    // This gives one row per invoice sequence and fee category. The invoice-level
                    // ACCTSUM_MNY, SBSUM_MNY and TOTALSUM_MNY repeat on each detail row, so an
                    // invoice sequence with three fee categories shows its TOTALSUM_MNY three
                    // times.
                    strSql =
                        @"select a.INVOICENO_VCHR,a.RECORDDATE_DAT, a.SEQID_CHR,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,b.TOLFEE_MNY,b.ITEMCATID_CHR,c.INTERNALFLAG_INT,a.ACCTSUM_MNY,a.SBSUM_MNY,a.TOTALSUM_MNY
                    from t_opr_outpatientrecipeinv a,T_OPR_OUTPATIENTRECIPESUMDE b,t_bse_patientpaytype c
                    where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.INVOICENO_VCHR=b.INVOICENO_VCHR and a.SEQID_CHR=b.SEQID_CHR and  a.BALANCEFLAG_INT=1 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR(+) and a.BALANCE_DAT between To_Date(?,'yyyy-mm-dd HH24:mi:ss') and To_Date(?,'yyyy-mm-dd HH24:mi:ss') order by a.INVOICENO_VCHR,a.SEQID_CHR";

                }
                else
                {
                    // The flagged variant filters on the invoice's own INTERNALFLAG_INT (alias a),
                    // while the INTERNALFLAG_INT column it returns is taken from
                    // t_bse_patientpaytype (alias c).
                    strSql =
                        @"select a.INVOICENO_VCHR,a.RECORDDATE_DAT, a.SEQID_CHR,a.OPREMP_CHR,a.STATUS_INT,a.BALANCEEMP_CHR,a.PAYTYPE_INT,a.PAYTYPEID_CHR,b.TOLFEE_MNY,b.ITEMCATID_CHR,c.INTERNALFLAG_INT,a.ACCTSUM_MNY,a.SBSUM_MNY,a.TOTALSUM_MNY
                    from t_opr_outpatientrecipeinv a,T_OPR_OUTPATIENTRECIPESUMDE b,t_bse_patientpaytype c
                    where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and c.hjalririaid_chr = ? and a.INVOICENO_VCHR=b.INVOICENO_VCHR and a.SEQID_CHR=b.SEQID_CHR and  a.BALANCEFLAG_INT=1 and a.PAYTYPEID_CHR=c.PAYTYPEID_CHR(+) and a.BALANCE_DAT between To_Date(?,'yyyy-mm-dd HH24:mi:ss') and To_Date(?,'yyyy-mm-dd HH24:mi:ss') and a.INTERNALFLAG_INT=?"
                        + "  order by a.INVOICENO_VCHR,a.SEQID_CHR";
                }
                #endregion

                try
                {
                    IDataParameter[] objParams = null;
                    if (strINTERNALFLAG == "-1")
                    {
                        objHRPSvc.CreateDatabaseParameter(5, out objParams);
                    }
                    else
                    {
                        objHRPSvc.CreateDatabaseParameter(6, out objParams);
                        // In the filtered statement the flag is the last placeholder, after three
                        // hjalriria ids and two dates, so it takes index 5.
                        objParams[5].Value = strINTERNALFLAG;
                    }
                    objParams[0].Value = p_strHjalririaID;
                    objParams[1].Value = p_strHjalririaID;
                    objParams[2].Value = p_strHjalririaID;
                    // The range covers whole days: equal startDate and EndDate span 00:00:00 to
                    // 23:59:59 of that day, and both must fit the 'yyyy-mm-dd HH24:mi:ss' mask
                    // once the time is appended.
                    objParams[3].Value = startDate + " 00:00:00";
                    objParams[4].Value = EndDate + " 23:59:59";

                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtCheckOut, objParams);
                }
                catch (Exception e)
                {
                    string strEx = e.Message;
                    clsLogText objLogText = new clsLogText();
                    bool bl = objLogText.LogError(e);
                }


                // The cashier list is loaded only when strCheckManName is null. Any non-null
                // value, even an empty string, skips it and leaves dtEmp null; the string itself
                // is not used in any query.
                if (strCheckManName == null)
                {
                    #region "SQL"
                    if (strINTERNALFLAG == "-1")
                    {
                        // Selects distinct balancing employees with their surnames from balanced
                        // invoices in the same BALANCE_DAT range as the detail query, matched to
                        // t_bse_employee by BALANCEEMP_CHR.
                        strSql =
                "select distinct a.BALANCEEMP_CHR,b.LASTNAME_VCHR from t_opr_outpatientrecipeinv a,t_bse_employee b where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and BALANCEFLAG_INT=1 and BALANCE_DAT "
                        + "between To_Date(?,'yyyy-mm-dd HH24:mi:ss') and To_Date(?,'yyyy-mm-dd HH24:mi:ss') and a.BALANCEEMP_CHR=b.EMPID_CHR";
                    }
                    else
                    {
                        strSql =
                "select distinct a.BALANCEEMP_CHR,b.LASTNAME_VCHR from t_opr_outpatientrecipeinv a,t_bse_employee b where a.hjalririaid_chr = ? and b.hjalririaid_chr = ? and BALANCEFLAG_INT=1 and BALANCE_DAT "
                        + "between To_Date(?,'yyyy-mm-dd HH24:mi:ss') and To_Date(?,'yyyy-mm-dd HH24:mi:ss') and a.BALANCEEMP_CHR=b.EMPID_CHR and a.INTERNALFLAG_INT=?";


                    }
                    #endregion

                    try
                    {
                        IDataParameter[] objParams = null;
                        if (strINTERNALFLAG == "-1")
                        {
                            objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        }
                        else
                        {
                            objHRPSvc.CreateDatabaseParameter(5, out objParams);
                            // The flag is the last placeholder here, after two hjalriria ids and
                            // two dates, so it takes index 4.
                            objParams[4].Value = strINTERNALFLAG;
                        }
                        // Only two hjalriria ids come first here because this statement joins just
                        // the invoice and employee tables; the dates follow at indexes 2 and 3.
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = startDate + " 00:00:00";
                        objParams[3].Value = EndDate + " 23:59:59";

                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtEmp, objParams);
                    }
                    catch (Exception e)
                    {
                        string strEx = e.Message;
                        clsLogText objLogText = new clsLogText();
                        bool bl = objLogText.LogError(e);
                    }
                }
                // When the cashier list is skipped, the return code comes from the detail query.
                // If that query threw, it comes from the category query instead.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                return lngRes;
            }
        }

    }
}
