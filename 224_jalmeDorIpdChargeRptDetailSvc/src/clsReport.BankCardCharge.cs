/*
 * Builds bank-card charge reports and resolves employee numbers for the clsReport middle-tier
 * component. m_lngGetBankCardChargeForCP first passes a privilege check. It then picks one of
 * twelve SQL texts from three choices: whether an employee ID was given, detail or totals, and
 * query type. It fills positional parameters in the same order as that SQL's placeholders and runs
 * the query through clsHRPTableService. m_lngGetEmployee maps an employee number to its ID and
 * name. Both methods return a long status, return -1 when the privilege check is negative, and log
 * exceptions instead of rethrowing them.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;
    using jalmeDor;
    using System.Linq;
    using jalmeDor.Pub.Utility;

    public partial class clsReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region source code
        /// <summary>
        /// Returns bank-card takings between two times, either one row per receipt (p_blnStatFlag
        /// false) or a single totals row (true). decScale is a rate that splits each amount into
        /// amount*decScale as shouxufei and amount*(1-decScale) as shishoujine, so a decScale of
        /// 0.006 on 500 gives 3 and 497. The return value is the query status, or -1 when the
        /// privilege check is negative.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBankCardChargeForCP(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime,
                                            string p_strEmpID, Int32 p_intQueryType, Boolean p_blnStatFlag, out DataTable p_dtbResult, decimal decScale, string p_strHjalririaID)
        {
            // An out parameter must be assigned before any return, so this covers the early exit
            // below; callers then receive null.
            p_dtbResult = null;

            long lngRes = 0;

            // A negative result stops the method before any SQL is built or any connection is
            // made.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetBankCardChargeForCP");
            if (lngRes < 0)
            {
                return -1;
            }

            // The hjalririaID is written straight into quoted SQL literals rather than bound as a
            // parameter, so it is prepared here first; a null value is left unchanged.
            if (p_strHjalririaID != null)
            {
                // Doubling each single quote keeps an apostrophe in the value from ending the SQL
                // literal early, e.g. O'B becomes O''B inside '...'.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }

            // Every one of the twelve branches below assigns this, so it is never run empty.
            string strSQLCommand = string.Empty;

            #region SQLs
            // With a non-empty employee ID, the prepay part filters on creatorid_chr and the
            // payment part filters on b.operemp_chr, adding one placeholder per part; a null or
            // empty ID drops both filters.
            if (!string.IsNullOrEmpty(p_strEmpID))//输入人员工号
            {
                // Detail queries return patient name, invoice number, invoice date, total, fee and
                // net columns for each receipt.
                if (!p_blnStatFlag)//明细查询
                {
                    // Type 0 joins prepay rows (t_opr_bih_prepay, cuycate_int 3) and payment rows
                    // (t_opr_bih_payment, paytype_int 3) with union all, so it needs two sets of
                    // parameters and keeps duplicate rows.
                    if (p_intQueryType == 0)//住院
                    {
                        // The (+) marks are Oracle outer joins; putting (+) on the hjalririaid
                        // filters for c to f as well keeps those joins outer, so a payment row
                        // still appears with null patient name or invoice fields when no matching
                        // register, patient or invoice row exists. Placeholders run: rate, net
                        // rate, employee, start, end for the prepay part, then the same five for
                        // the payment part.
                        strSQLCommand =
@"select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.creatorid_chr = ?
           and a.create_dat between ? and ?
        union all
        select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operemp_chr = ?
           and b.operdate_dat between ? and ?";
                    }
                    else if (p_intQueryType == 1)//预交金
                    {
                        // Prepay only; its five placeholders are rate, net rate, employee, start,
                        // end.
                        strSQLCommand =
@"select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.creatorid_chr = ?
           and a.create_dat between ? and ?";
                    }
                    else//收费员
                    {
                        // Payment only; it has the same five placeholders in the same order as the
                        // prepay-only text, which lets the parameter code below treat type 1 and
                        // all other types alike.
                        strSQLCommand =
@"select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operemp_chr = ?
           and b.operdate_dat between ? and ?";
                    }
                }
                else//统计查询
                {
                    // Totals queries wrap the matching detail select as subquery t and aggregate
                    // it into one row.
                    if (p_intQueryType == 0)//住院
                    {
                        // count skips null invoice numbers, so payment rows whose outer-joined
                        // invoice is missing add to the sums but not to fapiaosum. The outer
                        // shishoujine is computed as total minus fee, not from the inner column;
                        // with the rate split the two agree, e.g. 500 - 3 = 497.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.creatorid_chr = ?
           and a.create_dat between ? and ?
        union all
        select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operemp_chr = ?
           and b.operdate_dat between ? and ?) t";
                    }
                    else if (p_intQueryType == 1)//预交金
                    {
                        // Totals over prepay rows only, with the same five placeholders as the
                        // prepay detail text.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.creatorid_chr = ?
           and a.create_dat between ? and ?) t";
                    }
                    else//收费员
                    {
                        // Totals over payment rows only, with the same five placeholders as the
                        // payment detail text.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operemp_chr = ?
           and b.operdate_dat between ? and ?) t";
                    }
                }
            }
            else//未输入人员工号
            {
                // Without an employee the same query shapes are used minus the employee filter,
                // leaving four placeholders per part.
                if (!p_blnStatFlag)//明细查询
                {
                    // Type 0 again combines both sources; 1 is prepay only; any other value is
                    // payment only.
                    if (p_intQueryType == 0)//住院
                    {
                        // Eight placeholders: rate, net rate, start, end for the prepay part, then
                        // the same four for the payment part.
                        strSQLCommand =
@"select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.create_dat between ? and ?
        union all
        select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operdate_dat between ? and ?";
                    }
                    else if (p_intQueryType == 1)//预交金
                    {
                        // Four placeholders: rate, net rate, start, end.
                        strSQLCommand =
@"select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.create_dat between ? and ?";
                    }
                    else//收费员
                    {
                        // Four placeholders in the same order as the prepay-only text above.
                        strSQLCommand =
@"select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operdate_dat between ? and ?";
                    }
                }
                else//统计查询
                {
                    // Totals over the employee-free detail texts; BETWEEN includes both end times.
                    if (p_intQueryType == 0)//住院
                    {
                        // Same eight placeholders as the employee-free type 0 detail text.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.create_dat between ? and ?
        union all
        select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operdate_dat between ? and ?) t";
                    }
                    else if (p_intQueryType == 1)//预交金
                    {
                        // Four placeholders, as in the prepay-only detail text.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select a.patientname_chr,
               a.prepayinv_vchr as invoiceno_vchr,
               a.create_dat as invdate_dat,
               a.money_dec as totalsum_mny,
               a.money_dec * (?) as shouxufei,
               a.money_dec * (?) as shishoujine
          from t_opr_bih_prepay a
         where a.cuycate_int = 3 and a.hjalririaid_chr='" + p_strHjalririaID + @"'
           and a.create_dat between ? and ?) t";
                    }
                    else//收费员
                    {
                        // Four placeholders, as in the payment-only detail text.
                        strSQLCommand =
@"select count(t.invoiceno_vchr) fapiaosum,
       sum(t.totalsum_mny) totalsum,
       sum(t.shouxufei) as shouxufei,
       sum(t.totalsum_mny - t.shouxufei) as shishoujine
  from (select d.lastname_vchr as patientname_chr,
               f.invoiceno_vchr,
               f.invdate_dat,
               a.paysum_mny as totalsum_mny,
               a.paysum_mny * (?) as shouxufei,
               a.paysum_mny * (?) as shishoujine
          from t_opr_bih_payment      a,
               t_opr_bih_charge       b,
               t_opr_bih_register     c,
               t_bse_patient          d,
               t_opr_bih_chargedefinv e,
               t_opr_bih_invoice2     f
         where a.chargeno_vchr = b.chargeno_chr(+)
           and b.registerid_chr = c.registerid_chr(+)
           and c.patientid_chr = d.patientid_chr(+)
           and a.chargeno_vchr = e.chargeno_chr(+)
           and e.invoiceno_vchr = f.invoiceno_vchr(+)
           and a.paytype_int = 3
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr(+)='" + p_strHjalririaID + @"' 
 and f.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
           and b.operdate_dat between ? and ?) t";
                    }
                }
            }
            #endregion

            // The '?' placeholders are bound by position, so the count and order filled here must
            // match the SQL chosen above, or values land in the wrong slots.
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService myCls = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] spParams = null;

                #region odbc parameters
                // This branches only on employee and on type 0 versus others, because each detail
                // text and its totals version share the same placeholders.
                if (!string.IsNullOrEmpty(p_strEmpID))
                {
                    if (p_intQueryType == 0)
                    {

                        // Indexes 0–4 fill the prepay part and 5–9 the payment part, in the order
                        // the two selects appear in the union.
                        myCls.CreateDatabaseParameter(10, ref spParams);
                        spParams[0].Value = decScale;
                        // The net share; for decScale 0.006 this binds 0.994.
                        spParams[1].Value = Decimal.One - decScale;
                        spParams[2].Value = p_strEmpID;
                        // Date parameters get DbType.DateTime set before their values.
                        spParams[3].DbType = DbType.DateTime;
                        spParams[3].Value = p_dtmStartTime;
                        spParams[4].DbType = DbType.DateTime;
                        spParams[4].Value = p_dtmEndTime;

                        spParams[5].Value = decScale;
                        spParams[6].Value = Decimal.One - decScale;
                        spParams[7].Value = p_strEmpID;
                        spParams[8].DbType = DbType.DateTime;
                        spParams[8].Value = p_dtmStartTime;
                        spParams[9].DbType = DbType.DateTime;
                        spParams[9].Value = p_dtmEndTime;
                    }
                    else
                    {
                        // Covers type 1 and every other value: rate, net rate, employee, start,
                        // end.
                        myCls.CreateDatabaseParameter(5, ref spParams);
                        spParams[0].Value = decScale;
                        spParams[1].Value = Decimal.One - decScale;
                        spParams[2].Value = p_strEmpID;
                        spParams[3].DbType = DbType.DateTime;
                        spParams[3].Value = p_dtmStartTime;
                        spParams[4].DbType = DbType.DateTime;
                        spParams[4].Value = p_dtmEndTime;
                    }
                }
                else
                {
                    // No employee ID, so each part drops its employee slot.
                    if (p_intQueryType == 0)
                    {
                        // Indexes 0–3 fill the prepay part and 4–7 the payment part.
                        myCls.CreateDatabaseParameter(8, ref spParams);
                        spParams[0].Value = decScale;
                        spParams[1].Value = Decimal.One - decScale;
                        spParams[2].DbType = DbType.DateTime;
                        spParams[2].Value = p_dtmStartTime;
                        spParams[3].DbType = DbType.DateTime;
                        spParams[3].Value = p_dtmEndTime;

                        spParams[4].Value = decScale;
                        spParams[5].Value = Decimal.One - decScale;
                        spParams[6].DbType = DbType.DateTime;
                        spParams[6].Value = p_dtmStartTime;
                        spParams[7].DbType = DbType.DateTime;
                        spParams[7].Value = p_dtmEndTime;
                    }
                    else
                    {
                        // Four slots for the single-source texts: rate, net rate, start, end.
                        myCls.CreateDatabaseParameter(4, ref spParams);
                        spParams[0].Value = decScale;
                        spParams[1].Value = Decimal.One - decScale;
                        spParams[2].DbType = DbType.DateTime;
                        spParams[2].Value = p_dtmStartTime;
                        spParams[3].DbType = DbType.DateTime;
                        spParams[3].Value = p_dtmEndTime;
                    }
                }
                #endregion

                // Fills p_dtbResult through ref; the service's status becomes the method's return
                // value.
                lngRes = myCls.lngGetDataTableWithParameters(strSQLCommand, ref p_dtbResult, spParams);

                // Releases the service object once the query has run.
                myCls.Dispose();
                myCls = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the method returns the last value
                // lngRes held and p_dtbResult may still be null.
                string strMsg = objEx.Message;
                clsLogText objLogClass = new clsLogText();
                objLogClass.LogError(objEx);
            }

            return lngRes;
        }
        /// <summary>
        /// Looks up an employee by number within the given hjalririaID and returns the ID and name
        /// from the first matching row, or empty strings when no row matches or the query fails.
        /// Returns the query status, or -1 when the privilege check is negative.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployee(IPrincipal p_objPrincipal, String EmpNo, out String EmpID, out String EmpName, string p_strHjalririaID)
        {
            long lngRes = 0;

            // Created up front so the ref argument of the query call has a table to fill.
            DataTable dtbResult = new DataTable();

            // Unlike the report SQL, both the employee number and hjalririaID are bound as
            // parameters here.
            string strSQLCommand = @"select a.empid_chr, a.lastname_vchr
                             from t_bse_employee a 
                            where a.empno_chr = ? and a.hjalririaid_chr=?";

            // Set before the privilege check so that the early return satisfies the out-parameter
            // rule and callers get empty strings.
            EmpID = "";
            EmpName = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetEmployee");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService myCls = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] spParams = null;

                // Two slots, in placeholder order: employee number, then hjalririaID.
                myCls.CreateDatabaseParameter(2, ref spParams);
                spParams[0].Value = EmpNo;
                spParams[1].Value = p_strHjalririaID;

                lngRes = myCls.lngGetDataTableWithParameters(strSQLCommand, ref dtbResult, spParams);

                // Needs both a positive status and at least one row; if several rows match, only
                // the first is read.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    EmpID = dtbResult.Rows[0]["empid_chr"].ToString();
                    EmpName = dtbResult.Rows[0]["lastname_vchr"].ToString();
                }

                myCls.Dispose();
            }
            catch (Exception objEx)
            {
                // Logged and swallowed; EmpID and EmpName keep whatever they held when the
                // exception occurred.
                string strMsg = objEx.Message;
                clsLogText objLogClass = new clsLogText();
                objLogClass.LogError(objEx);
            }

            // Either the query status, or the privilege-check result if an exception occurred
            // before the query returned.
            return lngRes;
        }
        #endregion
    }
}
