/*
 * Runs two inpatient-charging report queries, each returning its rows through an out DataTable and
 * a long status code. Both follow the same sequence. First they check the caller's privilege with
 * m_lngCheckCallPrivilege and return -1 if it fails. Then they double any single quotes in
 * p_strHjalririaID so it can be spliced into quoted SQL literals. Finally they build an Oracle
 * query whose "?" placeholders are filled in order by parameters from clsHRPTableService, and run
 * it with lngGetDataTableWithParameters. m_lngRptInvoiceClassify totals one invoice's charge
 * amounts per invoice category; m_lngRptEveryDayBillEntryByRptID_obdatix lists one day's charge
 * lines by area, by registration IDs or by inpatient ID, then sorts them by bed.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Charge.Svc
{
    public partial class clsReport : clsMiddleTierBase
    {
        /// <summary>
        /// 发票与收费大类关系表
        /// </summary>
        /// <param name="p_objPrincipal">安全认证</param>
        /// <param name="InvoiceNO">发票号</param>
        /// <param name="p_dtbInoiveclassify">收费项目大类关系</param>
        /// <returns>大于0成功，小于0失败</returns>
        [AutoComplete]
        public long m_lngRptInvoiceClassify( IPrincipal p_objPrincipal, String InvoiceNO, out DataTable p_dtbInoiveclassify, String p_strHjalririaID )
        {
            // Holds the privilege-check result first and is then overwritten by the query result;
            // this is the value the method returns.
            long l_lngRes;
            String SQL;
            // The out table is assigned before the privilege check because C# requires out
            // parameters to be assigned on every path, including the early return of -1.
            p_dtbInoiveclassify = new DataTable();
            // The privilege check is keyed by the full class name and this method's name; a
            // negative result means the caller may not run the report.
            l_lngRes = m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport",
                "m_lngRptInvoiceClassify" );
            //验证访问许可
            if ( l_lngRes < 0 )
            {
                return -1;
            }

            // A null ID is left as is; concatenating a null string in C# adds empty text, so every
            // hjalririaid literal in the SQL becomes ''.
            if ( p_strHjalririaID != null )
            {
                // Doubling quotes keeps the value inside its literal: an ID such as O'X is spliced
                // as 'O''X', which Oracle reads back as O'X.
                p_strHjalririaID = p_strHjalririaID.Replace( "'", "''" );
            }

            try
            {
                // A fresh table service is created for this call, used to build the parameters and
                // run the query, and disposed once the query returns.
                clsHRPTableService tmpClsTableService = new clsHRPTableService();
                IDataParameter[] l_objParams = null;

                // Subquery f collects charge records with status_int = 1 in two ways joined by
                // union all: those linked to the given invoice number directly, and those whose
                // invoice is the source bill of a reprint row whose reprint bill number equals the
                // given number. The outer query sums totalmoney_dec of charge-item entries per
                // invoice category, keeps only categories whose t_bse_chargeitemextype row has
                // flag_int = 4, and orders by their sort code. Because f.sbsum_mny and
                // f.acctsum_mny are grouped too, a category yields one row per distinct pair of
                // those sums among the matched charges.
                SQL = "select a.invcateid_chr,\r\n" +
                    "       sum(a.totalmoney_dec) as totalmny,\r\n" +
                    "       g.typename_vchr,\r\n" +
                    "       f.sbsum_mny,\r\n" +
                    "       f.acctsum_mny\r\n" +
                    "  from t_opr_bih_chargeitementry a,\r\n" +
                    "       (select c.chargeno_chr as chargeno,\r\n" +
                    "               c.registerid_chr,\r\n" +
                    "               c.totalsum_mny,\r\n" +
                    "               c.sbsum_mny,\r\n" +
                    "               c.acctsum_mny\r\n" +
                    "          from t_opr_bih_invoice2     a,\r\n" +
                    "               t_opr_bih_chargedefinv b,\r\n" +
                    "               t_opr_bih_charge       c\r\n" +
                    "         where a.invoiceno_vchr = b.invoiceno_vchr\r\n" +
                    "           and b.chargeno_chr = c.chargeno_chr\r\n" +
                    "           and c.status_int = 1\r\n" +
                    "           and a.invoiceno_vchr = ?\r\n" +
                    "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and b.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and c.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "        union all\r\n" +
                    "        select c.chargeno_chr as chargeno,\r\n" +
                    "               c.registerid_chr,\r\n" +
                    "               c.totalsum_mny,\r\n" +
                    "               c.sbsum_mny,\r\n" +
                    "               c.acctsum_mny\r\n" +
                    "          from t_opr_bih_invoice2        a,\r\n" +
                    "               t_opr_bih_chargedefinv    b,\r\n" +
                    "               t_opr_bih_charge          c,\r\n" +
                    "               t_opr_bih_billrepeatprint d\r\n" +
                    "         where a.invoiceno_vchr = b.invoiceno_vchr\r\n" +
                    "           and a.invoiceno_vchr = d.sourcebillno_vchr\r\n" +
                    "           and b.chargeno_chr = c.chargeno_chr\r\n" +
                    "           and c.status_int = 1\r\n" +
                    "           and d.repprnbillno_vchr = ?\r\n" +
                    "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and b.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and c.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and d.hjalririaid_chr = '" + p_strHjalririaID + "') f,\r\n" +
                    "       t_bse_chargeitemextype g\r\n" +
                    " where g.flag_int = 4\r\n" +
                    "   and a.invcateid_chr = g.typeid_chr\r\n" +
                    "   and a.registerid_chr = f.registerid_chr\r\n" +
                    "   and a.chargeno_chr = f.chargeno\r\n" +
                    "   and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and g.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    " group by a.invcateid_chr,\r\n" +
                    "          g.typename_vchr,\r\n" +
                    "          f.acctsum_mny,\r\n" +
                    "          f.sbsum_mny,\r\n" +
                    "          g.sortcode_int\r\n" +
                    " order by g.sortcode_int";

                // Two positional parameters, one per "?" in the text: the first sits in the
                // direct-invoice branch, the second in the reprint branch.
                tmpClsTableService.CreateDatabaseParameter( 2, out l_objParams );
                // Both placeholders get the same number, so one call finds the charges whether the
                // caller passes an original invoice number or a reprint bill number.
                l_objParams[0].Value = InvoiceNO;
                l_objParams[1].Value = InvoiceNO;


                // The service's return code becomes the method's result and the rows come back
                // through the out table.
                l_lngRes = tmpClsTableService.lngGetDataTableWithParameters( SQL, out p_dtbInoiveclassify, l_objParams );
                tmpClsTableService.Dispose();
                tmpClsTableService = null;
            }

            catch ( Exception exc )
            {
                string str = exc.Message;
                // The exception is written to the log through clsLogText and not rethrown, so the
                // method still returns normally.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError( exc );
            }
            return l_lngRes;
        }

        /// <summary>

        /// 每日清单初始化

        /// </summary>

        /// <param name="p_objPrincipal"></param>

        /// <param name="ID">科室ID或者“00”或病人</param>

        /// <param name="BillDate">日期</param>

        /// <param name="Type">Id的类型，1科室,2病人</param>

        /// <param name="ItemCodeType">0类型表示使用ItemOpCode，1类型表示使用ItemCode</param>

        /// <param name="p_strRptID">单据ID</param>

        /// <param name="p_intInpatientCount">住院次数</param>

        /// <param name="dt">返回结果集</param>

        /// <returns></returns>

        [AutoComplete]

        //修改这个函数使得：支持多个病人ID的处理
        public long m_lngRptEveryDayBillEntryByRptID_obdatix( System.Security.Principal.IPrincipal p_objPrincipal, string ID, string BillDate, int Type, int ItemCodeType, string p_strRptID, int p_intInpatientCount, out DataTable dt, String p_strHjalririaID )
        {
            // strSql starts empty and is filled by whichever Type branch runs; lngRes carries the
            // privilege result and then the query result.
            long lngRes; string strSql = "";
            dt = new DataTable( );
            // One service instance both creates the parameter array in the chosen branch and runs
            // the query afterwards.
            clsHRPTableService tmpClsTableService = new clsHRPTableService( );

            // Each branch replaces this with an array sized to the number of "?" placeholders in
            // its SQL.
            IDataParameter[] l_objParams = null;

            // Same privilege check as the invoice report, keyed by this method's name; a negative
            // result returns -1 before any SQL is built.
            lngRes = m_lngCheckCallPrivilege( p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngRptEveryDayBillEntryByRptID_obdatix" );
            if ( lngRes < 0 ) { return -1; }

            if ( p_strHjalririaID != null )
            {
                // Quotes are doubled so the ID can sit inside the many '...' literals spliced into
                // the SQL below.
                p_strHjalririaID = p_strHjalririaID.Replace( "'", "''" );
            }

            #region 按组织机构统计
            // Type 1 selects by hospital area: ID is either "00" for all areas or one area ID.
            if ( Type == 1 )
            {
                // strExWhere is appended right after the date range, so when used, its "?" is the
                // last placeholder in the text and needs the last parameter.
                string strExWhere = "";

                // "00" adds no area filter, leaving three placeholders: the report ID inside
                // subquery k, then the start and end of the day.
                if ( ID == "00" )
                {
                    tmpClsTableService.CreateDatabaseParameter( 3, out l_objParams );
                    l_objParams[0].Value = p_strRptID;
                    // BillDate must be in yyyy-mm-dd form, because the concatenated value is
                    // parsed with the mask 'yyyy-mm-dd hh24:mi:ss'; the two bounds cover the whole
                    // day to the second, inclusive.
                    l_objParams[1].Value = BillDate + " 00:00:00";
                    l_objParams[2].Value = BillDate + " 23:59:59";
                }
                else
                {
                    // An area filter on the registration row adds a fourth placeholder, placed
                    // after the two dates.
                    strExWhere = " and c.areaid_chr = ? ";
                    tmpClsTableService.CreateDatabaseParameter( 4, out l_objParams );
                    l_objParams[0].Value = p_strRptID;
                    l_objParams[1].Value = BillDate + " 00:00:00";
                    l_objParams[2].Value = BillDate + " 23:59:59";
                    // The area ID goes last to match the position of strExWhere in the SQL text.
                    l_objParams[3].Value = ID;
                }

                // Joins charge lines a (status_int = 1, pstatus_int 1 or 2) to registration c,
                // which only in this branch must also have pstatus_int 1 or 4. Subquery k maps
                // invoice categories to the groups of report p_strRptID (flag_int '4'); its inner
                // join keeps only lines whose category belongs to one of those groups. b, f and i
                // are Oracle (+) outer joins, and their hjalririaid conditions carry (+) too, so a
                // line without a bed or insurance type still appears with nulls there. There is no
                // order by; rows are sorted after the query.
                strSql = "select a.registerid_chr,\r\n" +
                    "       d.lastname_vchr,\r\n" +
                    "       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n" +
                    "       c.inpatientid_chr,\r\n" +
                    "       e.deptname_vchr,\r\n" +
                    "       [ ITEMCODETYPE ],\r\n" +
                    "       a.clacarea_chr,\r\n" +
                    "       a.chargeitemname_chr,\r\n" +
                    "       a.spec_vchr,\r\n" +
                    "       a.unit_vchr,\r\n" +
                    "       a.unitprice_dec,\r\n" +
                    "       a.invcateid_chr,\r\n" +
                    "       a.orderexectype_Int,\r\n" +
                    "       (case\r\n" +
                    "         when a.discountflag = 1 then\r\n" +
                    "          a.newdiscount_dec\r\n" +
                    "         when a.pstatus_int = 2 then\r\n" +
                    "          a.discount_dec\r\n" +
                    "         else\r\n" +
                    "          h.precent_dec\r\n" +
                    "       end) as precent_dec,\r\n" +
                    "       f.code_chr,\r\n" +
                    "       f.bed_no,\r\n" +
                    "       sum(a.amount_dec) as amount_dec,\r\n" +
                    "       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n" +
                    "       (case a.pstatus_int\r\n" +
                    "         when 2 then\r\n" +
                    "          '√已交费'\r\n" +
                    "         else\r\n" +
                    "          ''\r\n" +
                    "       end) as des_vchr,\r\n" +
                    "       g.typename_vchr as ipinvoname,\r\n" +
                    "       g.sortcode_int,\r\n" +
                    "       k.groupid_chr,\r\n" +
                    "       k.groupname_chr,\r\n" +
                    "       a.discountflag,\r\n" +
                    "       i.typename_vchr as ybname,\r\n" +
                    "       a.chargeactive_dat\r\n" +
                    "  from t_opr_bih_patientcharge a,\r\n" +
                    "       t_bse_chargeitem b,\r\n" +
                    "       t_opr_bih_register c,\r\n" +
                    "       t_opr_bih_registerdetail d,\r\n" +
                    "       t_aid_inschargeitem h,\r\n" +
                    "       t_bse_deptdesc e,\r\n" +
                    "       t_bse_bed f,\r\n" +
                    "       t_bse_chargeitemextype g,\r\n" +
                    "       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n" +
                    "          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n" +
                    "         where a.flag_int = '4'\r\n" +
                    "           and a.rptid_chr = b.rptid_chr\r\n" +
                    "           and a.groupid_chr = b.groupid_chr\r\n" +
                    "           and a.rptid_chr = ?\r\n" +
                    "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k,\r\n" +
                    "       t_aid_zalranextype i\r\n" +
                    " where a.invcateid_chr = k.typeid_chr\r\n" +
                    "   and c.paytypeid_chr = h.copayid_chr\r\n" +
                    "   and b.itemid_chr = h.itemid_chr\r\n" +
                    "   and a.chargeitemid_chr = b.itemid_chr(+)\r\n" +
                    "   and a.registerid_chr = c.registerid_chr\r\n" +
                    "   and a.registerid_chr = d.registerid_chr\r\n" +
                    "   and a.createarea_chr = e.deptid_chr\r\n" +
                    "   and a.registerid_chr = f.bihregisterid_chr(+)\r\n" +
                    "   and b.inpinsurancetype_vchr = i.typeid_chr(+)\r\n" +
                    "   and a.invcateid_chr = g.typeid_chr\r\n" +
                    "   and a.status_int = 1\r\n" +
                    "   and a.pstatus_int in (1, 2)\r\n" +
                    "   and (c.pstatus_int = 1 or c.pstatus_int = 4)\r\n" +
                    "   and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and c.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and d.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and e.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and g.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and h.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                    "       to_date(?, 'yyyy-mm-dd hh24:mi:ss') " + strExWhere + "\r\n" +
                    " group by a.registerid_chr,\r\n" +
                    "          d.lastname_vchr,\r\n" +
                    "          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),\r\n" +
                    "          c.inpatientid_chr,\r\n" +
                    "          e.deptname_vchr,\r\n" +
                    "          [ ITEMCODETYPE ],\r\n" +
                    "          a.clacarea_chr,\r\n" +
                    "          a.chargeitemname_chr,\r\n" +
                    "          a.spec_vchr,\r\n" +
                    "          a.unit_vchr,\r\n" +
                    "          a.invcateid_chr,\r\n" +
                    "          a.orderexectype_Int,\r\n" +
                    "          g.typename_vchr,\r\n" +
                    "          a.newdiscount_dec,\r\n" +
                    "          a.discount_dec,\r\n" +
                    "          a.discountflag,\r\n" +
                    "          h.precent_dec,\r\n" +
                    "          g.sortcode_int,\r\n" +
                    "          a.unitprice_dec,\r\n" +
                    "          a.pstatus_int,\r\n" +
                    "          f.code_chr,\r\n" +
                    "          f.bed_no,\r\n" +
                    "          k.groupid_chr,\r\n" +
                    "          k.groupname_chr,\r\n" +
                    "          i.typename_vchr,\r\n" +
                    "          a.chargeactive_dat\r\n";
            }
            #endregion
            #region 按病人统计
            else if ( Type == 2 )
            {
                // An ID without ';' is a single registration ID compared with "=", otherwise ID is
                // treated as a ';'-separated list.
                if ( ID.IndexOf( ";" ) == -1 )
                {
                    // Same select list as the area branch. precent_dec takes newdiscount_dec when
                    // discountflag = 1, else discount_dec when pstatus_int = 2, else the insurance
                    // percentage h.precent_dec for the patient's pay type. totalmoney rounds each
                    // line before summing: price 1.005 × amount 3 = 3.015 becomes 3.02, so two
                    // such lines give 6.04. des_vchr marks lines with pstatus_int = 2. Lines merge
                    // only when every grouped column matches, including the full chargeactive_dat
                    // timestamp, so charges at different times stay separate rows.
                    strSql = "select a.registerid_chr,\r\n" +
                        "       d.lastname_vchr,\r\n" +
                        "       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n" +
                        "       c.inpatientid_chr,\r\n" +
                        "       e.deptname_vchr,\r\n" +
                        "       [ ITEMCODETYPE ],\r\n" +
                        "       a.clacarea_chr,\r\n" +
                        "       a.chargeitemname_chr,\r\n" +
                        "       a.spec_vchr,\r\n" +
                        "       a.unit_vchr,\r\n" +
                        "       a.unitprice_dec,\r\n" +
                        "       a.invcateid_chr,\r\n" +
                        "       a.orderexectype_Int,\r\n" +
                        "       (case\r\n" +
                        "         when a.discountflag = 1 then\r\n" +
                        "          a.newdiscount_dec\r\n" +
                        "         when a.pstatus_int = 2 then\r\n" +
                        "          a.discount_dec\r\n" +
                        "         else\r\n" +
                        "          h.precent_dec\r\n" +
                        "       end) as precent_dec,\r\n" +
                        "       f.code_chr,\r\n" +
                        "       f.bed_no,\r\n" +
                        "       sum(a.amount_dec) as amount_dec,\r\n" +
                        "       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n" +
                        "       (case a.pstatus_int\r\n" +
                        "         when 2 then\r\n" +
                        "          '√已交费'\r\n" +
                        "         else\r\n" +
                        "          ''\r\n" +
                        "       end) as des_vchr,\r\n" +
                        "       g.typename_vchr as ipinvoname,\r\n" +
                        "       g.sortcode_int,\r\n" +
                        "       k.groupid_chr,\r\n" +
                        "       k.groupname_chr,\r\n" +
                        "       a.discountflag,\r\n" +
                        "       i.typename_vchr as ybname,\r\n" +
                        "       a.chargeactive_dat\r\n" +
                        "  from t_opr_bih_patientcharge a,\r\n" +
                        "       t_bse_chargeitem b,\r\n" +
                        "       t_opr_bih_register c,\r\n" +
                        "       t_opr_bih_registerdetail d,\r\n" +
                        "       t_aid_inschargeitem h,\r\n" +
                        "       t_bse_deptdesc e,\r\n" +
                        "       t_bse_bed f,\r\n" +
                        "       t_bse_chargeitemextype g,\r\n" +
                        "       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n" +
                        "          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n" +
                        "         where a.flag_int = '4'\r\n" +
                        "           and a.rptid_chr = b.rptid_chr\r\n" +
                        "           and a.groupid_chr = b.groupid_chr\r\n" +
                        "           and a.rptid_chr = ?\r\n" +
                        "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k,\r\n" +
                        "       t_aid_zalranextype i\r\n" +
                        " where a.invcateid_chr = k.typeid_chr\r\n" +
                        "   and c.paytypeid_chr = h.copayid_chr\r\n" +
                        "   and b.itemid_chr = h.itemid_chr\r\n" +
                        "   and a.chargeitemid_chr = b.itemid_chr(+)\r\n" +
                        "   and a.registerid_chr = c.registerid_chr\r\n" +
                        "   and a.registerid_chr = d.registerid_chr\r\n" +
                        "   and a.createarea_chr = e.deptid_chr\r\n" +
                        "   and a.registerid_chr = f.bihregisterid_chr(+)\r\n" +
                        "   and b.inpinsurancetype_vchr = i.typeid_chr(+)\r\n" +
                        "   and a.invcateid_chr = g.typeid_chr\r\n" +
                        "   and a.status_int = 1\r\n" +
                        "   and a.pstatus_int in (1, 2)\r\n" +
                        "   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "       to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                        "   and a.registerid_chr = ?\r\n" +
                        "   and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        "   and c.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and d.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and e.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        "   and g.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and h.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        " group by a.registerid_chr,\r\n" +
                        "          d.lastname_vchr,\r\n" +
                        "          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),\r\n" +
                        "          c.inpatientid_chr,\r\n" +
                        "          e.deptname_vchr,\r\n" +
                        "          [ ITEMCODETYPE ],\r\n" +
                        "          a.clacarea_chr,\r\n" +
                        "          a.chargeitemname_chr,\r\n" +
                        "          a.spec_vchr,\r\n" +
                        "          a.unit_vchr,\r\n" +
                        "          a.invcateid_chr,\r\n" +
                        "          a.orderexectype_Int,\r\n" +
                        "          g.typename_vchr,\r\n" +
                        "          a.newdiscount_dec,\r\n" +
                        "          a.discount_dec,\r\n" +
                        "          a.discountflag,\r\n" +
                        "          h.precent_dec,\r\n" +
                        "          g.sortcode_int,\r\n" +
                        "          a.unitprice_dec,\r\n" +
                        "          a.pstatus_int,\r\n" +
                        "          f.code_chr,\r\n" +
                        "          f.bed_no,\r\n" +
                        "          k.groupid_chr,\r\n" +
                        "          k.groupname_chr,\r\n" +
                        "          i.typename_vchr,\r\n" +
                        "          a.chargeactive_dat";
                    // Four parameters in text order: report ID in k, day start, day end, then the
                    // registration ID.
                    tmpClsTableService.CreateDatabaseParameter( 4, out l_objParams );
                    l_objParams[0].Value = p_strRptID;
                    l_objParams[1].Value = BillDate + " 00:00:00";
                    l_objParams[2].Value = BillDate + " 23:59:59";
                    l_objParams[3].Value = ID;
                }
                else
                {
                    // The list is expected to end with ';': "R1;R2;R3;" splits into R1, R2, R3 and
                    // a final empty entry.
                    String[] strIDs = ID.Split( ';' );
                    // lstIDs holds the values that will be bound, in the same order as the "?"
                    // marks added to strBuilder.
                    List<string> lstIDs = new List<string>( );
                    // The capacity is only a size hint for the builder and does not limit how many
                    // IDs it can hold.
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder( strIDs.Length * 15 );
                    // The loop stops two entries before the end, leaving the trailing empty entry
                    // and the last real ID; with "R1;R2;R3;" it runs for i = 0 and 1 and produces
                    // "?,?,".
                    for ( int i = 0; i < strIDs.Length - 2; i++ )
                    {
                        // Empty entries, as produced by ";;", get no placeholder and no value.
                        if ( !String.IsNullOrEmpty( strIDs[i] ) )
                        {
                            // Each "?," is paired with one Add, so placeholders and values stay
                            // equal in number.
                            strBuilder.Append( "?," );
                            lstIDs.Add( strIDs[i] );
                        }
                    }
                    // The last ID is added without a trailing comma; for "R1;R2;R3;" the list
                    // becomes "?,?,?" with values R1, R2, R3, and for "R1;" it is a single "?"
                    // with R1.
                    strBuilder.Append( "?" );
                    lstIDs.Add( strIDs[strIDs.Length - 2] );
                    // Same query as the single-ID case, except that the registration filter is an
                    // IN list built from the placeholders, placed after the two dates.
                    strSql = "select a.registerid_chr,\r\n" +
                        "       d.lastname_vchr,\r\n" +
                        "       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n" +
                        "       c.inpatientid_chr,\r\n" +
                        "       e.deptname_vchr,\r\n" +
                        "       [ ITEMCODETYPE ],\r\n" +
                        "       a.clacarea_chr,\r\n" +
                        "       a.chargeitemname_chr,\r\n" +
                        "       a.spec_vchr,\r\n" +
                        "       a.unit_vchr,\r\n" +
                        "       a.unitprice_dec,\r\n" +
                        "       a.invcateid_chr,\r\n" +
                        "       a.orderexectype_Int,\r\n" +
                        "       (case\r\n" +
                        "         when a.discountflag = 1 then\r\n" +
                        "          a.newdiscount_dec\r\n" +
                        "         when a.pstatus_int = 2 then\r\n" +
                        "          a.discount_dec\r\n" +
                        "         else\r\n" +
                        "          h.precent_dec\r\n" +
                        "       end) as precent_dec,\r\n" +
                        "       f.code_chr,\r\n" +
                        "       f.bed_no,\r\n" +
                        "       sum(a.amount_dec) as amount_dec,\r\n" +
                        "       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n" +
                        "       (case a.pstatus_int\r\n" +
                        "         when 2 then\r\n" +
                        "          '√已交费'\r\n" +
                        "         else\r\n" +
                        "          ''\r\n" +
                        "       end) as des_vchr,\r\n" +
                        "       g.typename_vchr as ipinvoname,\r\n" +
                        "       g.sortcode_int,\r\n" +
                        "       k.groupid_chr,\r\n" +
                        "       k.groupname_chr,\r\n" +
                        "       a.discountflag,\r\n" +
                        "       i.typename_vchr as ybname,\r\n" +
                        "       a.chargeactive_dat\r\n" +
                        "  from t_opr_bih_patientcharge a,\r\n" +
                        "       t_bse_chargeitem b,\r\n" +
                        "       t_opr_bih_register c,\r\n" +
                        "       t_opr_bih_registerdetail d,\r\n" +
                        "       t_aid_inschargeitem h,\r\n" +
                        "       t_bse_deptdesc e,\r\n" +
                        "       t_bse_bed f,\r\n" +
                        "       t_bse_chargeitemextype g,\r\n" +
                        "       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n" +
                        "          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n" +
                        "         where a.flag_int = '4'\r\n" +
                        "           and a.rptid_chr = b.rptid_chr\r\n" +
                        "           and a.groupid_chr = b.groupid_chr\r\n" +
                        "           and a.rptid_chr = ?\r\n" +
                        "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k,\r\n" +
                        "       t_aid_zalranextype i\r\n" +
                        " where a.invcateid_chr = k.typeid_chr\r\n" +
                        "   and c.paytypeid_chr = h.copayid_chr\r\n" +
                        "   and b.itemid_chr = h.itemid_chr\r\n" +
                        "   and a.chargeitemid_chr = b.itemid_chr(+)\r\n" +
                        "   and a.registerid_chr = c.registerid_chr\r\n" +
                        "   and a.registerid_chr = d.registerid_chr\r\n" +
                        "   and a.createarea_chr = e.deptid_chr\r\n" +
                        "   and a.registerid_chr = f.bihregisterid_chr(+)\r\n" +
                        "   and b.inpinsurancetype_vchr = i.typeid_chr(+)\r\n" +
                        "   and a.invcateid_chr = g.typeid_chr\r\n" +
                        "   and a.status_int = 1\r\n" +
                        "   and a.pstatus_int in (1, 2)\r\n" +
                        "   and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        "   and c.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and d.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and e.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        "   and g.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and h.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                        "   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                        "   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "       to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                        "   and a.registerid_chr in (" + strBuilder.ToString() + ")\r\n" +
                        " group by a.registerid_chr,\r\n" +
                        "          d.lastname_vchr,\r\n" +
                        "          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),\r\n" +
                        "          c.inpatientid_chr,\r\n" +
                        "          e.deptname_vchr,\r\n" +
                        "          [ ITEMCODETYPE ],\r\n" +
                        "          a.clacarea_chr,\r\n" +
                        "          a.chargeitemname_chr,\r\n" +
                        "          a.spec_vchr,\r\n" +
                        "          a.unit_vchr,\r\n" +
                        "          a.invcateid_chr,\r\n" +
                        "          a.orderexectype_Int,\r\n" +
                        "          g.typename_vchr,\r\n" +
                        "          a.newdiscount_dec,\r\n" +
                        "          a.discount_dec,\r\n" +
                        "          a.discountflag,\r\n" +
                        "          h.precent_dec,\r\n" +
                        "          g.sortcode_int,\r\n" +
                        "          a.unitprice_dec,\r\n" +
                        "          a.pstatus_int,\r\n" +
                        "          f.code_chr,\r\n" +
                        "          f.bed_no,\r\n" +
                        "          k.groupid_chr,\r\n" +
                        "          k.groupname_chr,\r\n" +
                        "          i.typename_vchr,\r\n" +
                        "          a.chargeactive_dat";
                    // Three fixed parameters plus one per ID; "R1;R2;R3;" gives six.
                    tmpClsTableService.CreateDatabaseParameter( 3 + lstIDs.Count, out l_objParams );
                    // Fixed parameters come first because the report ID and the dates precede the
                    // IN list in the SQL text.
                    l_objParams[0].Value = p_strRptID;
                    l_objParams[1].Value = BillDate + " 00:00:00";
                    l_objParams[2].Value = BillDate + " 23:59:59";
                    for ( int i = 0; i < lstIDs.Count; i++ )
                    {
                        // IDs fill positions 3 onward in the order they were split, matching the
                        // "?" marks of the IN list.
                        l_objParams[3 + i].Value = lstIDs[i];
                    }
                    strBuilder = null;
                    strIDs = null;
                }
            }
            #endregion
            #region 按住院次数统计
            else if ( Type == 3 )
            {
                // Type 3 selects by inpatient ID: c is a subquery over t_opr_bih_register whose
                // filter is the token [ strInpatienCountFile ], replaced below, and the outer
                // query keeps rows with c.inpatientid_chr = ID. The hjalririaid condition for c is
                // applied inside the subquery rather than in the outer where.
                strSql = "select a.registerid_chr,\r\n" +
                    "       d.lastname_vchr,\r\n" +
                    "       to_char(a.chargeactive_dat, 'yyyy-mm-dd') as chargedate,\r\n" +
                    "       c.inpatientid_chr,\r\n" +
                    "       e.deptname_vchr,\r\n" +
                    "       [ ITEMCODETYPE ],\r\n" +
                    "       a.clacarea_chr,\r\n" +
                    "       a.chargeitemname_chr,\r\n" +
                    "       a.spec_vchr,\r\n" +
                    "       a.unit_vchr,\r\n" +
                    "       a.unitprice_dec,\r\n" +
                    "       a.invcateid_chr,\r\n" +
                    "       a.orderexectype_Int,\r\n" +
                    "       (case\r\n" +
                    "         when a.discountflag = 1 then\r\n" +
                    "          a.newdiscount_dec\r\n" +
                    "         when a.pstatus_int = 2 then\r\n" +
                    "          a.discount_dec\r\n" +
                    "         else\r\n" +
                    "          h.precent_dec\r\n" +
                    "       end) as precent_dec,\r\n" +
                    "       f.code_chr,\r\n" +
                    "       f.bed_no,\r\n" +
                    "       sum(a.amount_dec) as amount_dec,\r\n" +
                    "       sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney,\r\n" +
                    "       (case a.pstatus_int\r\n" +
                    "         when 2 then\r\n" +
                    "          '√已交费'\r\n" +
                    "         else\r\n" +
                    "          ''\r\n" +
                    "       end) as des_vchr,\r\n" +
                    "       g.typename_vchr as ipinvoname,\r\n" +
                    "       g.sortcode_int,\r\n" +
                    "       k.groupid_chr,\r\n" +
                    "       k.groupname_chr,\r\n" +
                    "       a.discountflag,\r\n" +
                    "       i.typename_vchr as ybname,\r\n" +
                    "       a.chargeactive_dat\r\n" +
                    "  from t_opr_bih_patientcharge a,\r\n" +
                    "       t_bse_chargeitem b,\r\n" +
                    "       (select tb1.registerid_chr,\r\n" +
                    "               tb1.modify_dat,\r\n" +
                    "               tb1.patientid_chr,\r\n" +
                    "               tb1.isbooking_int,\r\n" +
                    "               tb1.inpatientid_chr,\r\n" +
                    "               tb1.inpatient_dat,\r\n" +
                    "               tb1.deptid_chr,\r\n" +
                    "               tb1.areaid_chr,\r\n" +
                    "               tb1.bedid_chr,\r\n" +
                    "               tb1.type_int,\r\n" +
                    "               tb1.diagnose_vchr,\r\n" +
                    "               tb1.limitrate_mny,\r\n" +
                    "               tb1.inpatientcount_int,\r\n" +
                    "               tb1.state_int,\r\n" +
                    "               tb1.status_int,\r\n" +
                    "               tb1.operatorid_chr,\r\n" +
                    "               tb1.pstatus_int,\r\n" +
                    "               tb1.casedoctor_chr,\r\n" +
                    "               tb1.inpatientnotype_int,\r\n" +
                    "               tb1.des_vchr,\r\n" +
                    "               tb1.inareadate_dat,\r\n" +
                    "               tb1.mzdoctor_chr,\r\n" +
                    "               tb1.mzdiagnose_vchr,\r\n" +
                    "               tb1.diagnoseid_chr,\r\n" +
                    "               tb1.icd10diagid_vchr,\r\n" +
                    "               tb1.icd10diagtext_vchr,\r\n" +
                    "               tb1.isfromclinic,\r\n" +
                    "               tb1.clinicsayprepay,\r\n" +
                    "               tb1.paytypeid_chr,\r\n" +
                    "               tb1.bornnum_int,\r\n" +
                    "               tb1.relateregisterid_chr,\r\n" +
                    "               tb1.feestatus_int,\r\n" +
                    "               tb1.extendid_vchr,\r\n" +
                    "               tb1.nursing_class,\r\n" +
                    "               tb1.casedoctordept_chr,\r\n" +
                    "               tb1.cancelerid_chr,\r\n" +
                    "               tb1.cancel_dat,\r\n" +
                    "               tb1.outdiagnose_vchr,\r\n" +
                    "               tb1.insuredsum_mny\r\n" +
                    "          from t_opr_bih_register tb1\r\n" +
                    "         where [ strInpatienCountFile\r\n" +
                    "         ]\r\n" +
                    "           and tb1.hjalririaid_chr = '" + p_strHjalririaID + "') c,\r\n" +
                    "       t_opr_bih_registerdetail d,\r\n" +
                    "       t_aid_inschargeitem h,\r\n" +
                    "       t_bse_deptdesc e,\r\n" +
                    "       t_bse_bed f,\r\n" +
                    "       t_bse_chargeitemextype g,\r\n" +
                    "       (select a.groupid_chr, a.typeid_chr, b.groupname_chr\r\n" +
                    "          from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b\r\n" +
                    "         where a.flag_int = '4'\r\n" +
                    "           and a.rptid_chr = b.rptid_chr\r\n" +
                    "           and a.groupid_chr = b.groupid_chr\r\n" +
                    "           and a.rptid_chr = ?\r\n" +
                    "           and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "           and b.hjalririaid_chr = '" + p_strHjalririaID + "') k,\r\n" +
                    "       t_aid_zalranextype i\r\n" +
                    " where a.invcateid_chr = k.typeid_chr\r\n" +
                    "   and c.paytypeid_chr = h.copayid_chr\r\n" +
                    "   and b.itemid_chr = h.itemid_chr\r\n" +
                    "   and a.chargeitemid_chr = b.itemid_chr(+)\r\n" +
                    "   and a.registerid_chr = c.registerid_chr\r\n" +
                    "   and a.registerid_chr = d.registerid_chr\r\n" +
                    "   and a.createarea_chr = e.deptid_chr\r\n" +
                    "   and a.registerid_chr = f.bihregisterid_chr(+)\r\n" +
                    "   and b.inpinsurancetype_vchr = i.typeid_chr(+)\r\n" +
                    "   and a.invcateid_chr = g.typeid_chr\r\n" +
                    "   and a.status_int = 1\r\n" +
                    "   and a.pstatus_int in (1, 2)\r\n" +
                    "   and a.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and b.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and d.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and e.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and f.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and g.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and h.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                    "   and i.hjalririaid_chr(+) = '" + p_strHjalririaID + "'\r\n" +
                    "   and a.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                    "       to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                    "   and c.inpatientid_chr = ?\r\n" +
                    " group by a.registerid_chr,\r\n" +
                    "          d.lastname_vchr,\r\n" +
                    "          to_char(a.chargeactive_dat, 'yyyy-mm-dd'),\r\n" +
                    "          c.inpatientid_chr,\r\n" +
                    "          e.deptname_vchr,\r\n" +
                    "          [ ITEMCODETYPE ],\r\n" +
                    "          a.clacarea_chr,\r\n" +
                    "          a.chargeitemname_chr,\r\n" +
                    "          a.spec_vchr,\r\n" +
                    "          a.unit_vchr,\r\n" +
                    "          a.invcateid_chr,\r\n" +
                    "          a.orderexectype_Int,\r\n" +
                    "          g.typename_vchr,\r\n" +
                    "          a.newdiscount_dec,\r\n" +
                    "          a.discount_dec,\r\n" +
                    "          a.discountflag,\r\n" +
                    "          h.precent_dec,\r\n" +
                    "          g.sortcode_int,\r\n" +
                    "          a.unitprice_dec,\r\n" +
                    "          a.pstatus_int,\r\n" +
                    "          f.code_chr,\r\n" +
                    "          f.bed_no,\r\n" +
                    "          k.groupid_chr,\r\n" +
                    "          k.groupname_chr,\r\n" +
                    "          i.typename_vchr,\r\n" +
                    "          a.chargeactive_dat";

                // This text replaces the token inside subquery c, so it must be a complete
                // condition on tb1.
                string strInpatienCountWhere = "";
                // A positive count selects that admission: 2 gives "tb1.inpatientcount_int=2"; the
                // int is concatenated as digits only, so no quoting is needed.
                if ( p_intInpatientCount > 0 )
                {
                    strInpatienCountWhere = " tb1.inpatientcount_int=" + p_intInpatientCount;
                }
                else
                {
                    // When the count is zero or negative, each register row is kept only if its
                    // registerid_chr equals the greatest registerid_chr among rows sharing its
                    // inpatientid_chr, so each inpatient keeps a single registration.
                    strInpatienCountWhere = "exists (select 1\r\n" +
                                            "                                                   from (select max(tb2.registerid_chr) as registerid_chr\r\n" +
                                            "                                                           from t_opr_bih_register tb2 where tb2.hjalririaid_chr = '" + p_strHjalririaID + "'\r\n" +
                                            "                                                           group by tb2.inpatientid_chr) tb2\r\n" +
                                            "                                                   where tb1.registerid_chr = tb2.registerid_chr)";
                }

                // The search text must match the SQL literal character for character, including
                // the line break and the nine spaces before "]"; if the SQL layout changes, the
                // token is left in place and the query will not parse.
                strSql = strSql.Replace( "[ strInpatienCountFile\r\n         ]", strInpatienCountWhere );

                // Four parameters in text order: report ID in k, day start, day end, then the
                // inpatient ID for c.inpatientid_chr.
                tmpClsTableService.CreateDatabaseParameter( 4, out l_objParams );
                l_objParams[0].Value = p_strRptID;
                l_objParams[1].Value = BillDate + " 00:00:00";
                l_objParams[2].Value = BillDate + " 23:59:59";
                l_objParams[3].Value = ID;
            }
            #endregion

            // Replace changes every occurrence, so the select list and the group by get the same
            // column, as Oracle requires for a non-aggregated selected expression.
            if ( ItemCodeType == 0 )
            {
                //使用OP编码
                strSql = strSql.Replace( "[ ITEMCODETYPE ]", "b.itemopcode_chr" );
            }

            else
            {
                // Any ItemCodeType other than 0 selects b.itemcode_vchr.
                strSql = strSql.Replace( "[ ITEMCODETYPE ]", "b.itemcode_vchr" );
            }
            try
            {

                // The filled SQL and the positional parameters from the chosen branch are run
                // together; the status and rows come back from the service.
                lngRes = tmpClsTableService.lngGetDataTableWithParameters( strSql, out dt, l_objParams );

                // Setting the sort on DefaultView and then calling ToTable returns a new table
                // whose rows are ordered by bed_no and then code_chr, replacing the unsorted
                // result in dt.
                dt.DefaultView.Sort = "bed_no,code_chr";
                dt = dt.DefaultView.ToTable( );
            }
            catch ( Exception exc )
            {
                string s = exc.Message;
                clsLogText objLogText = new clsLogText( );
                objLogText.LogError( exc );
                // Any failure while querying or sorting is logged, and the caller receives -1.
                lngRes = -1;
            }
            return lngRes;

        }
    }
}
