/*
 * Builds the printable line list for one inpatient invoice and stamps a charge date range onto the
 * first line. m_lngRptInvoiceEntry2 checks the caller's privilege, then picks a line query by
 * hjalriria. The HP_SYBEBEX path first reads the invoice's pay type and may substitute prices from
 * t_bse_bed_glyb. The HP_SOLTAVAN path can widen the join to related registrations, and every
 * other hjalriria uses a default query. Every line query binds its placeholders by position
 * through one clsHRPTableService, and a follow-up query fills startdate and enddate on row 0 only.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Collections;
using System.EnterpriseServices;
using System.Security.Principal;
 
//公共模块
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

//数据集通用模块
using System.Data;

//其他通用模块
using jalmeDor.Base.Global.Data;


namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        //获取住院发票项目表
        [AutoComplete]
        public long m_lngRptInvoiceEntry2(IPrincipal p_objPrincipal, string InvoiceNO, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID)
        {
            // Loads the charge lines of one invoice for printing into dt. InvoiceNO may be an
            // original invoice number or a reprint number. Reprints resolve through
            // t_opr_bih_billrepeatprint back to the source invoice. The column set depends on the
            // hjalriria: only the HP_SOLTAVAN queries add itemopcode_chr. The return value is the
            // result of the last query run, so a later step's result replaces an earlier one's.
            long lngRes = 0;
            string strSql = "";

            // dt is created before the privilege check, so a caller refused with -1 still gets an
            // empty, non-null table.
            dt = new DataTable();
            // The permission target is this class and method by full name. Any negative answer
            // stops the call before a query is built.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngRptInvoiceEntry2");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                // One service object runs every query in the method. objParams is rebuilt before
                // each query, so the array size must always equal the number of ? placeholders in
                // the SQL it goes with.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Left null until a branch or the shared binding step fills it, because the
                // parameter count is only known once a query is chosen.
                IDataParameter[] objParams = null;
                // Counts the hjalriria-id placeholders in the outer WHERE of the line query: a, b,
                // c, d, g and h. The third-party query has one more (e), so it raises this to 7.
                int intOuterHjalririaParams = 6;

                // HP_SYBEBEX takes two steps: it finds the invoice's pay type, then chooses
                // between the price-substituting query and the plain one. intOuterHjalririaParams
                // must be raised to 7 only when the substituting query is chosen.
                if (p_enmHjalriria == enmHjalriria.HP_SYBEBEX)
                {
                    //第三方收费项目
                    DataTable dtSysStting = new DataTable();
                    string strPayType = string.Empty;   //第三方医保类型
                    string strPayFilter = string.Empty; //第三方医保类型(用于IN语句)
                    ArrayList arlPayKind = new ArrayList();
                    // Reads system parameter 0027 for this hjalriria as a semicolon-separated list
                    // of pay-type ids. The same text feeds both the SQL IN list and the in-memory
                    // list below.
                    strPayType = objHRPSvc.m_strGetSysParaValue("0027",p_strHjalririaID); //从参数获取支付方式
                    // Each semicolon becomes a quote-comma-quote break. For example, "A;B" becomes
                    // 'A','B', ready to drop into the IN clauses of the third-party query.
                    strPayFilter = "'" + strPayType.Replace(";", "','") + "'";
                    // Split keeps the entries exactly as written, so the parameter must not put
                    // spaces around the semicolons. "A; B" would store " B", which never equals a
                    // pay type of "B".
                    arlPayKind.AddRange(strPayType.Split(';'));
                    //获取发票支付方式
                    DataTable dtPZPayKind = new DataTable();
                    string strPayKind = string.Empty;  //发票支付方式
                    // The first branch matches an original invoice number and the second a reprint
                    // number. The placeholders bind by position: invoice, invoice, then four
                    // hjalriria ids, matching objParams below.
                    string sqlKind = @"select c.paytypeid_chr
                                              from t_opr_bih_invoice2 a, t_opr_bih_chargedefinv b, t_opr_bih_charge c
                                             where a.invoiceno_vchr = b.invoiceno_vchr
                                               and b.chargeno_chr = c.chargeno_chr
                                               and c.status_int = 1
                                               and a.invoiceno_vchr = ?
                                            union all
                                            select c.paytypeid_chr
                                              from t_opr_bih_invoice2        a,
                                                   t_opr_bih_chargedefinv    b,
                                                   t_opr_bih_charge          c,
                                                   t_opr_bih_billrepeatprint d
                                             where a.invoiceno_vchr = b.invoiceno_vchr
                                               and a.invoiceno_vchr = d.sourcebillno_vchr
                                               and b.chargeno_chr = c.chargeno_chr
                                               and c.status_int = 1
                                               and d.repprnbillno_vchr = ?
                                               and a.hjalririaid_chr = ? 
                                               and b.hjalririaid_chr = ? 
                                               and c.hjalririaid_chr = ? 
                                               and d.hjalririaid_chr= ?
";
                    // Six placeholders: invoice, then reprint number, then the four hjalriria ids
                    // of the reprint branch. The first union branch has no hjalriria filter of its
                    // own.
                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = InvoiceNO;
                    objParams[1].Value = InvoiceNO;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    // There is no ORDER BY, so when an invoice's charges carry more than one pay
                    // type, the first row returned decides the branch. This result is later
                    // overwritten by the line query's result.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(sqlKind, out dtPZPayKind, objParams);
                    // When no charge matches, strPayKind keeps its initial value and no row is
                    // read.
                    if (dtPZPayKind != null && dtPZPayKind.Rows.Count > 0)
                    {
                        // Trimmed because ArrayList.IndexOf below uses exact, case-sensitive
                        // string equality. A padded value would not match its list entry.
                        strPayKind = dtPZPayKind.Rows[0][0].ToString().Trim();
                    }
                    //处理显示原价还是现价（如果第三方,显示原价）
                    if (arlPayKind.IndexOf(strPayKind) >= 0)
                    {
                        // The extra placeholder is e.hjalririaid_chr(+), from the tsclbl lookup
                        // this query adds.
                        intOuterHjalririaParams = 7;
                        // Lines whose registration pay type (c is t_opr_bih_register here) is in
                        // the list and that have a t_bse_bed_glyb price show that price. They also
                        // take ybself_scale as the percentage and price times amount as the total.
                        // For example, a price of 12.5 and an amount of 4 give totalmoney 50.
                        // Other lines keep the charge's own price, discount and total. tsclbl
                        // comes from t_aid_zalranextype only when teshucailiao is '1', and is 0
                        // otherwise.
                        strSql
                            = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       case
         when c.paytypeid_chr in ({0}) and h.itemprice_mny is not null then
          h.ybself_scale
         else
          a.discount_dec
       end as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       case
         when c.paytypeid_chr in ({0}) and h.itemprice_mny is not null then
          h.itemprice_mny
         else
          a.unitprice_dec
       end as unitprice_dec,
       a.amount_dec as amount_dec,
       case
         when c.paytypeid_chr in ({0}) and h.itemprice_mny is not null then
          h.itemprice_mny * a.amount_dec
         else
          a.totalmoney_dec
       end as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       decode(a.teshucailiao, '1', nvl(e.tsclbl, 0), 0) as tsclbl,
       e.typename_vchr as ybtypename
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype e,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g,
       t_bse_bed_glyb h
 where b.inpinsurancetype_vchr = e.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.registerid_chr = f.registerid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.chargeitemid_chr = h.itemid_chr(+)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr(+) = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ?";
                        // All three {0} markers receive the same quoted list. The SQL text
                        // contains no other braces, so string.Format leaves the rest unchanged.
                        strSql = string.Format(strSql, strPayFilter);

                    }
                    else
                    {
                        //非第三方收费项目
                        strSql = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       a.discount_dec as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec as amount_dec,
       a.totalmoney_dec as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       0 as tsclbl,
       h.typename_vchr as ybtypename
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype h,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g
 where b.inpinsurancetype_vchr = h.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.registerid_chr = f.registerid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ? ";
                    }
                }
                else if (p_enmHjalriria == enmHjalriria.HP_SOLTAVAN)
                {
                    // Setting 1119 is read per hjalriria. Only the exact string "1" turns on the
                    // related-registration check. Any other value, including a missing one, goes
                    // straight to the plain HP_SOLTAVAN query.
                    string _Settingvalue = objHRPSvc.m_strGetSysSettingValue("1119", p_strHjalririaID);
                    if (_Settingvalue == "1")
                    {
                        // This probe asks whether any registration names the invoiced charge's
                        // registration as its relateregisterid_chr. It matches the invoice number
                        // directly, never a reprint number. So a reprint number finds no rows here
                        // and takes the plain query.
                        strSql = @"select 1
                              from t_opr_bih_chargedefinv a, t_opr_bih_charge b, t_opr_bih_register c
                             where a.chargeno_chr = b.chargeno_chr
                               and b.registerid_chr = c.relateregisterid_chr
                               and b.status_int = 1
                               and a.invoiceno_vchr = ? 
                               and a.hjalririaid_chr = ? 
                               and b.hjalririaid_chr = ? 
                               and c.hjalririaid_chr = ? ";

                        // Four placeholders: the invoice number, then the hjalriria id for a, b
                        // and c in that order.
                        objHRPSvc.CreateDatabaseParameter(4, out objParams);
                        objParams[0].Value = InvoiceNO;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = p_strHjalririaID;
                        objParams[3].Value = p_strHjalririaID;
                        DataTable dtChaild = new DataTable();
                        // lngRes is overwritten here and again by the line query, so this probe's
                        // result never reaches the caller unless a later step fails.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtChaild, objParams);
                        // Both a positive result and at least one row are required. A failed probe
                        // falls back to the plain query instead of aborting.
                        if (lngRes > 0 && dtChaild.Rows.Count > 0)
                        {
                            // Each line's own registration c must either be the invoiced charge's
                            // registration or name it in relateregisterid_chr. So lines from
                            // related registrations print on the same invoice. a.paymoneyid_chr =
                            // f.chargeno still ties every line to a charge on this invoice. The
                            // outer hjalriria filters stay at six.
                            strSql = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       a.discount_dec as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec as amount_dec,
       a.totalmoney_dec as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       0 as tsclbl,
       h.typename_vchr as ybtypename,
       b.itemopcode_chr
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype h,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g
 where b.inpinsurancetype_vchr = h.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and ((a.registerid_chr = c.registerid_chr and
       c.registerid_chr = f.registerid_chr) or
       (a.registerid_chr = c.registerid_chr and
       c.relateregisterid_chr = f.registerid_chr))
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ? ";
                        }
                        else
                        {
                            // Same as the related-registration query, minus the OR join. It still
                            // returns itemopcode_chr so HP_SOLTAVAN callers always get that
                            // column.
                            strSql = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       a.discount_dec as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec as amount_dec,
       a.totalmoney_dec as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       0 as tsclbl,
       h.typename_vchr as ybtypename,
       b.itemopcode_chr
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype h,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g
 where b.inpinsurancetype_vchr = h.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.registerid_chr = f.registerid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ? ";
                        }
                    }
                    else
                    {

                        // Taken when setting 1119 is not "1". It returns the same columns as the
                        // other HP_SOLTAVAN queries, including itemopcode_chr, with the direct
                        // registration join.
                        strSql = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       a.discount_dec as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec as amount_dec,
       a.totalmoney_dec as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       0 as tsclbl,
       h.typename_vchr as ybtypename,
       b.itemopcode_chr
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype h,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g
 where b.inpinsurancetype_vchr = h.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.registerid_chr = f.registerid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ? ";
                    }
                }
                else
                {
                    // Default layout for all other hjalririas, without itemopcode_chr.
                    strSql = @"select a.registerid_chr,
       a.orderexectype_int as executetype_int,
       d.lastname_vchr,
       c.inpatientid_chr,
       b.itemcode_vchr,
       a.clacarea_chr,
       a.chargeitemname_chr,
       a.invcateid_chr,
       a.discount_dec as precent_dec,
       a.spec_vchr itemspec_vchr,
       a.unit_vchr,
       a.unitprice_dec,
       a.amount_dec as amount_dec,
       a.totalmoney_dec as totalmoney,
       g.typename_vchr,
       g.sortcode_int,
       '' as startdate,
       '' as enddate,
       f.sbsum_mny,
       f.acctsum_mny,
       0 as tsclbl,
       h.typename_vchr as ybtypename
  from t_opr_bih_patientcharge a,
       t_bse_chargeitem b,
       t_opr_bih_register c,
       t_bse_patient d,
       t_aid_zalranextype h,
       (select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2     a,
               t_opr_bih_chargedefinv b,
               t_opr_bih_charge       c
         where a.invoiceno_vchr = b.invoiceno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and a.invoiceno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
        union all
        select c.chargeno_chr as chargeno,
               c.registerid_chr,
               c.sbsum_mny,
               c.acctsum_mny
          from t_opr_bih_invoice2        a,
               t_opr_bih_chargedefinv    b,
               t_opr_bih_charge          c,
               t_opr_bih_billrepeatprint d
         where a.invoiceno_vchr = b.invoiceno_vchr
           and a.invoiceno_vchr = d.sourcebillno_vchr
           and b.chargeno_chr = c.chargeno_chr
           and c.status_int = 1
           and d.repprnbillno_vchr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and c.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?) f,
       t_bse_chargeitemextype g
 where b.inpinsurancetype_vchr = h.typeid_chr(+)
   and c.patientid_chr = d.patientid_chr
   and a.registerid_chr = c.registerid_chr
   and a.chargeitemid_chr = b.itemid_chr
   and g.flag_int = 4
   and a.invcateid_chr = g.typeid_chr
   and a.registerid_chr = f.registerid_chr
   and a.paymoneyid_chr = f.chargeno
   and a.pstatus_int in (1, 2, 3)
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and g.hjalririaid_chr = ?
   and h.hjalririaid_chr(+) = ? ";
                }
                // The 9 fixed placeholders all sit in subquery f. The first union branch takes the
                // invoice plus three hjalriria ids (4). The reprint branch takes the reprint number
                // plus four hjalriria ids (5). The outer WHERE adds intOuterHjalririaParams more.
                objHRPSvc.CreateDatabaseParameter(9 + intOuterHjalririaParams, out objParams);
                // Layout of the 15 or 16 values: index 0 is the invoice number and 1-3 are the ids
                // of the first union branch. Index 4 is the reprint number and 5-8 are the ids of
                // the reprint branch. Index 9 onward holds the outer filters. For example, the
                // third-party query needs 9 + 7 = 16 values, so the loop fills indexes 5 to 15.
                objParams[0].Value = InvoiceNO;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = InvoiceNO;
                // Every remaining placeholder is a hjalriria id, so one loop covers both the 6 and
                // 7 outer counts.
                for (int intIndex = 5; intIndex < objParams.Length; intIndex++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                // dt is replaced by the line query's table. Its startdate and enddate columns come
                // from '' literals, so they are string columns that the date step writes into.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, objParams);
                // The date range is only looked up when there is a line to write it on. A failed
                // query or zero lines leaves dt as returned.
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    // Ordered by chargeactive_dat, so the first row is the earliest charge and the
                    // last row the latest. This query matches c.invoiceno_vchr directly or, for a
                    // reprint number, the source invoice from billrepeatprint.
                    strSql = @"select a.chargeactive_dat,
                                   a.chargeitemname_chr,
                                   b.operdate_dat,
                                   b.class_int
                              from t_opr_bih_patientcharge a,
                                   t_opr_bih_charge        b,
                                   t_opr_bih_chargedefinv  c
                             where a.paymoneyid_chr = b.chargeno_chr
                               and b.chargeno_chr = c.chargeno_chr
                               and a.pstatus_int in (1,2,3)
                               and (c.invoiceno_vchr = ? or
                                    c.invoiceno_vchr in
                                    (select d.sourcebillno_vchr
                                       from t_opr_bih_billrepeatprint d
                                      where d.repprnbillno_vchr = ?
                                        and d.hjalririaid_chr = ?))
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                               order by a.chargeactive_dat";

                    // Placeholder order: invoice number, reprint number, the hjalriria id for d,
                    // then the hjalriria id for a, b and c.
                    objHRPSvc.CreateDatabaseParameter(6, out objParams);
                    objParams[0].Value = InvoiceNO;
                    objParams[1].Value = InvoiceNO;
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    objParams[5].Value = p_strHjalririaID;
                    DataTable dtStartEnd = new DataTable();
                    // No pay-type or hjalriria branch applies here: this query is the same for
                    // every path, so the date range does not depend on which line query ran.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtStartEnd, objParams);
                    // When the date query matches nothing, startdate and enddate stay as the empty
                    // strings from the line query.
                    if (dtStartEnd.Rows.Count > 0)
                    {
                        // Only row 0 of dt receives the range, so readers of the other lines see
                        // empty date columns.
                        DataRow drS = dtStartEnd.Rows[0];
                        // The date is written as DataRow text via ToString, so its format follows
                        // the server's current culture settings.
                        dt.Rows[0]["startdate"] = drS["chargeactive_dat"].ToString();
                        // When the earliest charge row has class_int "2", its operdate_dat ends
                        // the range. Otherwise the latest charge's chargeactive_dat does. For
                        // example, with charges at t1 < t2 < t3, a class 2 first row gives start
                        // t1 and end at that row's operdate_dat, and any other class gives start
                        // t1 and end t3. A single non-class-2 row gives the same start and end.
                        if (drS["class_int"].ToString() == "2")
                        {
                            dt.Rows[0]["enddate"] = drS["operdate_dat"].ToString();
                        }
                        else
                        {
                            // Rows.Count is at least 1 here, so the last index is never negative.
                            drS = dtStartEnd.Rows[dtStartEnd.Rows.Count - 1];
                            dt.Rows[0]["enddate"] = drS["chargeactive_dat"].ToString();
                        }
                    }

                }

            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLog = new clsLogText();
                // The exception is logged and not rethrown, so callers see only the returned code.
                // That code is whatever lngRes held from the last query that finished before the
                // failure, and dt may already hold lines without dates.
                objLog.LogError(objEx);
            }

            // A positive code with an empty dt means the line query ran but matched no charges. -1
            // comes from the privilege refusal.
            return lngRes;
        }
    }
}
