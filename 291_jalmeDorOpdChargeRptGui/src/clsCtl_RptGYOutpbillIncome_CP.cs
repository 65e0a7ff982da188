/*
 * Builds, runs and shows the SQL behind a family of outpatient charge income reports for a date
 * range. The reports cover billing against executing department, per department, per doctor, per
 * professional group and a scored doctor share. Each query method escapes its text inputs, picks
 * one SQL text and one DataWindow object by a string index, and splices in the department filters
 * that m_mthGetDeptEmp stores in four shared fields. So m_mthGetDeptEmp must run before a query
 * for its limit to apply, and Set_GUI_Apperance must run first so the web display has a form to
 * draw in. m_mthDepttotalQuery and m_mthDepttotalQuery_CP first try blGetOperationRoomCostsWeb and
 * return when it succeeds; m_mthDepttotalQuery then falls back to a DataWindow retrieve, while
 * m_mthDepttotalQuery_CPA always retrieves into the DataWindow. The service wrappers log and
 * swallow failures and hand back default values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;




using jalmeDor;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using Sybase.DataWindow;


using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for the report form. It keeps the form reference used by the web display and four
    /// department filter fragments that m_mthGetDeptEmp builds and the query methods append to
    /// their charge subqueries. Every query is assembled as text with values spliced in, and each
    /// spliced value is first passed through m_strSqlQuote or m_strSqlQuoteList. Any value added to
    /// a query later needs the same treatment, or a quote inside it ends the SQL literal early.
    /// </summary>
    public class clsCtl_RptGYOutpbillIncome_CP : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance. blGetOperationRoomCostsWeb reads its webBrowser3, so a
        /// query run before the form is attached throws inside that method. The exception is logged
        /// there and turns into a false result, so the calling query method carries on as if the
        /// web display had failed.
        /// </summary>
        private frmRptGYOutpbillIncome_CP m_objViewer = null;

        /// <summary>
        /// Each of the four fragments is either empty, meaning no department limit, or " and
        /// a.deptid_chr in (...)" with a leading space. That lets it be appended directly after
        /// another condition. All of them test alias a, which every query that uses them gives to
        /// the charge table. This one is used by every index "1" query.
        /// </summary>
        internal string m_strRptID1_sql = string.Empty;
        /// <summary>
        /// Used by the index "2" queries. It is appended only to the cc subquery, the one that
        /// drives the outer join. So it limits which department rows appear, while aa, bb and dd
        /// still read charges from every department and attach to the departments that cc keeps.
        /// </summary>
        internal string m_strRptID2_sql = string.Empty;
        /// <summary>
        /// Used by the live index "3" and "6" doctor queries in m_mthDepttotalQuery_CP and
        /// m_mthDepttotalQuery_CPA, and by the non-Hjalriria18 index "3" query of
        /// m_mthDepttotalQuery. In each case it goes into the subquery that drives the result, so
        /// it decides which department and doctor rows exist.
        /// </summary>
        internal string m_strRptID3_sql = string.Empty;

        /// <summary>
        /// Used by the live index "4" and index "5" queries of the two _CP methods and by the
        /// non-Hjalriria18 index "4" query of m_mthDepttotalQuery. It is always appended to the
        /// subquery that drives the outer joins.
        /// </summary>
        internal string m_strRptID4_sql = string.Empty;
        /// <summary>
        /// Nothing is set up here. The form reference arrives through Set_GUI_Apperance and the
        /// filters through m_mthGetDeptEmp, both after construction.
        /// </summary>
        public clsCtl_RptGYOutpbillIncome_CP()
        {
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The base class applies its settings first. The form reference is stored only after
            // that step returns.
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // This is a direct cast, so a form of any other type throws InvalidCastException here.
            // By then the base class has already applied its appearance settings to that form.
            m_objViewer = (frmRptGYOutpbillIncome_CP)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside a SQL string literal. For
        /// example, a'b becomes a''b, which the database reads back as a'b. Null stays null, and
        /// the callers then concatenate it as nothing, because C# string concatenation treats null
        /// as empty text.
        /// </summary>
        private static string m_strSqlQuote(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a list that callers have already joined with the separator "','", for use inside
        /// in ('...'). Quoting the whole string would also double the separator quotes and break
        /// the list. So it splits on the separator, escapes each item and joins again. Example:
        /// 01','0'2 splits into 01 and 0'2, which become 01 and 0''2, giving 01','0''2 and in
        /// ('01','0''2') in the query.
        /// </summary>
        private static string m_strSqlQuoteList(string p_strValue)
        {
            // A null list passes through as null, the same rule as m_strSqlQuote.
            if (p_strValue == null)
            {
                return null;
            }
            // StringSplitOptions.None keeps empty items, so adjacent separators produce empty
            // entries. Those entries are joined back in the same places, and the number of list
            // items does not change.
            string[] arrItems = p_strValue.Split(new string[] { "','" }, StringSplitOptions.None);
            for (int i = 0; i < arrItems.Length; i++)
            {
                arrItems[i] = m_strSqlQuote(arrItems[i]);
            }
            return string.Join("','", arrItems);
        }

        /// <summary>
        /// 获取科室人员
        /// </summary>
        /// <param name="m_strDocID"></param>
        public void m_mthGetDeptEmp(string m_strDocID)
        {
            // Loads the departments linked to m_strDocID in the current hjalriria and turns them
            // into the department filters used by the queries. It has to run before a query for
            // the filter to take effect. A service error is logged and swallowed.
            List<jalmeDor.Opd.ValueObject.clsDepartmentVO> m_lstEmpRole = null;
            // Each call creates its own proxy. The finally block below only clears this local
            // reference.
            Inf_clsSvc_OutpBillIncome_CP m_objSvc = null;
            // An exception while creating the proxy or calling it lands in the catch below, and
            // m_lstEmpRole then stays null.
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                // The departments come back through the out parameter. The hjalriria id sent is
                // the logged-in one from clsGlobalValueTool, not a report parameter, so the filter
                // follows the current login even when a query later reads another hjalriria or
                // every hjalriria.
                m_objSvc.m_lngGetDeptEmp(m_strDocID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_lstEmpRole);
            }
            catch (Exception objE)
            {
                // After logging, the method goes on with a null list. That leads to the no-change
                // path below, so the filters keep their previous values.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + objE.Message);
            }
            finally
            {
                if (null != m_objSvc)
                {
                    m_objSvc = null;
                }
            }
            // Builds a comma list of quoted ids. Each id is escaped with m_strSqlQuote before
            // being wrapped in quotes. Example: ids 01 and 0'2 give "'01', '0''2', " after the
            // loop.
            string m_strDocName = string.Empty;
            // The null check sits in the loop condition, so a null list and an empty list both
            // skip the loop and leave the text empty.
            for (int i = 0; m_lstEmpRole != null && i < m_lstEmpRole.Count; i++)
            {
                m_strDocName = m_strDocName + "'" + m_strSqlQuote(m_lstEmpRole[i].strDeptID) + "'" + ", ";
            }

            if (m_strDocName != "")
            {
                // Cuts the ", " that the loop always leaves after the last id, so the example
                // above becomes "'01', '0''2'". This runs only when at least one id was added, so
                // the text is at least two characters long here.
                m_strDocName = m_strDocName.Substring(0, m_strDocName.Length - 2);
            }

            // When no department was found, none of the four fields is touched. A filter built by
            // an earlier call therefore stays in force, because nothing in this class resets them
            // to empty.
            if (m_strDocName != "")
            {
                // All four fragments get the same department list. They differ only in which query
                // and subquery append them. Example: "'01', '02'" gives " and a.deptid_chr in
                // ('01', '02')".
                m_strRptID1_sql = " and a.deptid_chr in (" + m_strDocName + ")";
                m_strRptID2_sql = " and a.deptid_chr in (" + m_strDocName + ")";
                m_strRptID3_sql = " and a.deptid_chr in (" + m_strDocName + ")";
                m_strRptID4_sql = " and a.deptid_chr in (" + m_strDocName + ")";


            }
        }


        /// <summary>
        /// 金额统计查询
        /// </summary>
        /// <param name="dw"></param>
        /// <param name="m_strDateBegin"></param>
        /// <param name="m_strDateEnd"></param>
        public virtual void m_mthDepttotalQuery(string p_strHjalririaId, DataWindowControl dw, string str_index, string str_strRptID, string str_group,
            string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation)
        {
            // Builds one of four report queries for a single hjalriria and a date range, then
            // tries the web display and retrieves into dw only when that fails. Dates here must
            // carry a full time in 'yyyy-mm-dd hh24:mi:ss' form, because to_date uses them as
            // given; the _CP methods instead add the times themselves. Every text input is escaped
            // first. str_index is only compared and never spliced into the SQL.
            p_strHjalririaId = m_strSqlQuote(p_strHjalririaId);
            str_strRptID = m_strSqlQuote(str_strRptID);
            // str_group is a list joined beforehand, so it goes through the list escaper. Escaping
            // it with m_strSqlQuote would double its separators as well.
            str_group = m_strSqlQuoteList(str_group);
            m_strDateBegin = m_strSqlQuote(m_strDateBegin);
            m_strDateEnd = m_strSqlQuote(m_strDateEnd);

            // Clearing the object first means that an index matching no branch leaves dw without a
            // DataWindow object, instead of keeping the previous report's object.
            dw.DataWindowObject = null;
            string m_strSql = "";
            // Only the SQL log at the end reads this label. An unmatched index logs with an empty
            // label.
            string m_strModuleName = "";
            // Indexes are compared as strings, so "01" or " 1" match no branch. Any value other
            // than "1" to "4" leaves m_strSql empty, and that empty text still goes on to the web
            // display step.
            if (str_index == "1")
            {
                // Sums tolfee_mny per billing department (a.deptid_chr) and executing department
                // (b.deptid_chr). Names are looked up for this hjalriria, and a missing name shows
                // the fallback text. Rows sort by executing department id, and only
                // m_strRptID1_sql limits the departments.
                m_strSql = @"select nvl(aa.dept_id, '充公') dept_name,
       nvl(aa.exec_dept_id, '充公') execdept_name,
       round(aa.tolfee_mny, 2) tolfee_mny
  from (select (select c.deptname_vchr
                  from t_bse_deptdesc c
                 where c.deptid_chr = a.deptid_chr
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"') dept_id,
               (select d.deptname_vchr
                  from t_bse_deptdesc d
                 where d.deptid_chr = b.deptid_chr
                   and d.hjalririaid_chr = '" + p_strHjalririaId + @"') exec_dept_id,
               b.deptid_chr,
               sum(b.tolfee_mny) tolfee_mny
          from t_opr_charge a, t_opr_outpatientrecipesumde b
         where a.chargeno_chr = b.chargeno_chr
           and a.status_int = 1
           and a.recdate_dat between
               to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
           and a.hjalririaid_chr = '" + p_strHjalririaId + @"' 
           and b.hjalririaid_chr = '" + p_strHjalririaId + @"'" + m_strRptID1_sql + @"
         group by a.deptid_chr, b.deptid_chr) aa
 order by aa.deptid_chr";


                // The object is assigned after the SQL is built, so it pairs with this query's
                // three columns: dept_name, execdept_name and tolfee_mny. SetSqlSelect later
                // replaces the object's select, so the select list has to line up with the columns
                // of the object chosen here.
                dw.DataWindowObject = "d_chargedepttodept";
                // Only the SQL log uses this label.
                m_strModuleName = "门诊金额统计报表(按病人明细)";
            }
            else if (str_index == "2")
            {
                // Department summary built from four subqueries. Each one is keyed by department
                // name rather than id, because each maps the id through t_bse_deptdesc, with a
                // fallback text that starts with a space. cc, the total charge amount per
                // department, drives the outer join. aa adds a net recipe count, bb the fee per
                // report group and dd the fee inside the groups listed in str_group. zfs counts
                // type_int 1 and 3 as +1, 2 and 4 as -1 and any other value as 0, so charges of
                // types 1, 1 and 2 give 1.
                m_strSql = @"select aa.deptid_chr deptid_chr,
       aa.zfs,
       cc.alltotalsum_mny,
       dd.yptolfee_mny,
       decode(cc.alltotalsum_mny,
              0,
              0,
              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,
       bb.groupname_chr,
       bb.groupid_chr,
       round(bb.tolfee_mny, 2) tolfee_mny
  from (select a.deptid_chr, sum(a.zfs) zfs
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs
                  from t_opr_charge           a,
                       t_opr_reciperelation   f,
                       t_opr_outpatientrecipe c
                 where a.chargeno_chr = f.chargeno_chr
                   and a.status_int = 1
                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'  
                   and f.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"') a
         group by a.deptid_chr) aa,
       (select dept_id deptid_chr,
               groupname_chr,
               groupid_chr,
               sum(tolfee_mny) tolfee_mny
          from (select nvl((select rtrim(g.deptname_vchr)
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') dept_id,
                       c.groupid_chr,
                       
                       rtrim(c.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaId + @"')
        
         group by groupid_chr, dept_id, groupname_chr
         order by groupid_chr) bb,
       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       a.totalsum_mny
                  from t_opr_charge a
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + "' " + m_strRptID2_sql + @")
         group by deptid_chr) cc,
       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and c.groupid_chr in ('" + str_group + @"')
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaId + @"')
         group by deptid_chr) dd
 where cc.deptid_chr = aa.deptid_chr(+)
   and cc.deptid_chr = bb.deptid_chr(+)
   and cc.deptid_chr = dd.deptid_chr(+)";
                // percent_yp is dd over cc as a percentage: 250 of 1000 gives 25.00, a zero total
                // gives 0 and a department without dd rows gives null. bb has one row per
                // department and group, so a department with fees in three groups gives three
                // rows, each repeating zfs, alltotalsum_mny, yptolfee_mny and percent_yp. A
                // department with no bb rows gives one row with null group columns.
                dw.DataWindowObject = "d_chargedeptincome";
                // Label for the SQL log only.
                m_strModuleName = "门诊金额统计报表(按科室)";
            }
            else if (str_index == "3")
            {
                // Hjalriria18 gets its own queries and DataWindow objects for index "3". Every
                // other hjalriria uses the branch below.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Hjalriria18)
                {

                    // Sums quantity and price from the recipe item detail per department and
                    // report group, for the fixed report id shown. The detail is reached from the
                    // charge through the invoice tables. str_strRptID, str_group and
                    // m_strRptID3_sql are not spliced here. Only the charge row is limited to the
                    // hjalriria. The department join has neither a hjalriria condition nor (+), so
                    // a department id listed under several hjalririas multiplies its rows before
                    // the outer sum. The plain conditions on f keep only charges whose chain
                    // reaches a charge item with deleted_int 0, so the earlier (+) joins keep no
                    // unmatched charges. Rows sort by department code, then group.
                    m_strSql = @"select bb.deptname_vchr deptid_chr,
                       bb.code_vchr,
                       sum(aa.tolqty_dec) tolqty_dec,
                       sum(aa.tolfee_mny) tolfee_mny,
                       aa.groupname_chr,
                       aa.groupid_chr
                  from (select a.deptid_chr,
                               c.groupid_chr,
                               sum(e.qty_dec) tolqty_dec,
                               sum(e.tolprice_mny) tolfee_mny,
                               c.groupname_chr groupname_chr
                          from t_opr_charge                a,
                               t_opr_outpatientrecipesumde b,
                               t_aid_rpt_gop_def           c,
                               t_aid_rpt_gop_rla           d,
                               t_opr_oprecipeitemde        e,
                               t_bse_chargeitem            f,
                               t_opr_chargedefinv          gg,
                               t_opr_outpatientrecipeinv   h
                         where a.chargeno_chr = b.chargeno_chr
                           and a.status_int = 1  and f.deleted_int  = 0
                           and a.chargeno_chr = gg.chargeno_chr(+)
                           and gg.invoiceno_vchr = h.invoiceno_vchr(+)
                           and h.outpatrecipeid_chr = e.outpatrecipeid_chr(+)
                           and e.itemid_chr = f.itemid_chr(+)
                           and f.itemopcalctype_chr = b.itemcatid_chr
                           and c.rptid_chr = d.rptid_chr
                           and c.groupid_chr = d.groupid_chr
                           and c.rptid_chr = '1013'
                           and d.typeid_chr = b.itemcatid_chr
                           and a.recdate_dat between
                               to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                               to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                           and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                         group by a.deptid_chr, c.groupid_chr, c.groupname_chr) aa,
                       t_bse_deptdesc bb
                 where aa.deptid_chr = bb.deptid_chr
                 group by bb.deptname_vchr, bb.code_vchr, aa.groupname_chr, aa.groupid_chr
                 order by bb.code_vchr, aa.groupid_chr";
                    // The object pairs with the six columns of the query above, which differ from
                    // the other index "3" query.
                    dw.DataWindowObject = "d_chargedeptincome_sollavio";
                    // Both index "3" branches log under the same label.
                    m_strModuleName = "门诊金额统计报表(按身份)";
                }
                else
                {
                    // One row per department name, doctor and report group. aa counts net recipes
                    // per department and doctor, bb sums fees per group, and cc sums charge totals
                    // and drives the outer join, limited by m_strRptID3_sql. Doctor names are
                    // looked up for this hjalriria and are null when absent. doctor_type tests
                    // whether the doctor id ends in a lowercase t and picks the first label if so,
                    // the second otherwise. tolfee_mny is rounded to whole units here, while the
                    // other branches keep 2 decimals: 12.50 becomes 13.
                    m_strSql = @"select aa.deptid_chr deptid_chr,
       (select rtrim(ff.lastname_vchr)
          from t_bse_employee ff
         where ff.empid_chr = aa.doctorid_chr
           and ff.hjalririaid_chr = '" + p_strHjalririaId + @"') lastname_vchr,
       (case
         when (aa.doctorid_chr like '%t' or aa.doctorid_chr like '%t') then
          '退休'
         else
          '在职'
       end) doctor_type,
       aa.zfs,
       cc.alltotalsum_mny,
       bb.groupname_chr,
       bb.groupid_chr,
       round(bb.tolfee_mny, 0) tolfee_mny
  from (select a.deptid_chr, a.doctorid_chr, sum(a.zfs) zfs
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       a.doctorid_chr,
                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs
                  from t_opr_charge           a,
                       t_opr_reciperelation   f,
                       t_opr_outpatientrecipe c
                 where a.chargeno_chr = f.chargeno_chr
                   and a.status_int = 1
                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"',
                               'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"',
                               'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and f.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"') a
         group by a.deptid_chr, doctorid_chr) aa,
       (select dept_id deptid_chr,
               doctorid_chr,
               groupname_chr,
               groupid_chr,
               sum(tolfee_mny) tolfee_mny
          from (select nvl((select rtrim(g.deptname_vchr)
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') dept_id,
                       a.doctorid_chr,
                       rtrim(c.groupname_chr) groupname_chr,
                       c.groupid_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"',
                               'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"',
                               'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaId + @"')
         group by groupid_chr, dept_id, groupname_chr, doctorid_chr
         order by groupid_chr) bb,
       (select deptid_chr, doctorid_chr, sum(totalsum_mny) alltotalsum_mny
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       a.doctorid_chr,
                       a.totalsum_mny
                  from t_opr_charge a
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"',
                               'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"',
                               'yyyy-mm-dd hh24:mi:ss')"
                        + " and a.hjalririaid_chr = '" + p_strHjalririaId + "' "
                        + m_strRptID3_sql + @")
         group by deptid_chr, doctorid_chr) cc,
       (select deptid_chr deptid_chr,
               doctorid_chr,
               sum(tolfee_mny) yptolfee_mny
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr
                              and g.hjalririaid_chr = '" + p_strHjalririaId + @"'),
                           ' 充公') deptid_chr,
                       a.doctorid_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and c.groupid_chr in ('" + str_group + @"')
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"',
                               'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"',
                               'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and b.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and c.hjalririaid_chr = '" + p_strHjalririaId + @"'
                   and d.hjalririaid_chr = '" + p_strHjalririaId + @"')
         group by deptid_chr, doctorid_chr) dd
 where cc.deptid_chr = aa.deptid_chr(+)
   and cc.deptid_chr = bb.deptid_chr(+)
   and cc.deptid_chr = dd.deptid_chr(+)
   and cc.doctorid_chr = aa.doctorid_chr(+)
   and cc.doctorid_chr = bb.doctorid_chr(+)
   and cc.doctorid_chr = dd.doctorid_chr(+)";
                    // Both index "3" objects are chosen per hjalriria, so the column list of each
                    // query must keep matching its own object.
                    dw.DataWindowObject = "d_chargedeptdocotr";
                    // Shares its label with the Hjalriria18 branch.
                    m_strModuleName = "门诊金额统计报表(按身份)";
                }

            }
            else if (str_index == "4")
            {
                // Same hjalriria split as index "3".
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Hjalriria18)
                {
                    // Fixed report id, as in the index "3" query for this hjalriria. The department
                    // and employee joins have no (+), so charges whose department or doctor has no
                    // row there are left out. Rows sort by department name, doctor name and group.
                    m_strSql = @"select bb.deptname_vchr,
       cc.lastname_vchr,
       sum(aa.tolqty_dec) tolqty_dec,
       sum(aa.tolfee_mny) tolfee_mny,
       aa.groupname_chr,
       aa.groupid_chr

  from (select a.deptid_chr,
               a.doctorid_chr,
               c.groupid_chr,
               sum(e.qty_dec) tolqty_dec,
               sum(e.tolprice_mny) tolfee_mny,
               c.groupname_chr groupname_chr
          from t_opr_charge                a,
               t_opr_outpatientrecipesumde b,
               t_aid_rpt_gop_def           c,
               t_aid_rpt_gop_rla           d,
               t_opr_oprecipeitemde        e,
               t_bse_chargeitem            f,
               t_opr_chargedefinv          gg,
               t_opr_outpatientrecipeinv   h
         where a.chargeno_chr = b.chargeno_chr
           and a.status_int = 1  and f.deleted_int  = 0
           and a.chargeno_chr = gg.chargeno_chr(+)
           and gg.invoiceno_vchr = h.invoiceno_vchr(+)
           and h.outpatrecipeid_chr = e.outpatrecipeid_chr(+)
           and e.itemid_chr = f.itemid_chr(+)
           and f.itemopcalctype_chr = b.itemcatid_chr
           and c.rptid_chr = d.rptid_chr
           and c.groupid_chr = d.groupid_chr
           and c.rptid_chr = '1012'
           and d.typeid_chr = b.itemcatid_chr
           and a.recdate_dat between
               to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
           and a.hjalririaid_chr = '" + p_strHjalririaId + @"'
         group by a.deptid_chr,
                  a.doctorid_chr,
                  c.groupid_chr,
                  c.groupname_chr) aa,
       t_bse_deptdesc bb,
       t_bse_employee cc
 where aa.deptid_chr = bb.deptid_chr
   and aa.doctorid_chr = cc.empid_chr
 group by bb.deptname_vchr,
          cc.lastname_vchr,
          aa.groupname_chr,
          aa.groupid_chr
 order by bb.deptname_vchr, cc.lastname_vchr, aa.groupid_chr
";
                    // Pairs with the six columns above, in which the doctor's last name takes the
                    // place of the department code.
                    dw.DataWindowObject = "d_chargedeptdocotr_sollavio";
                    // Both index "4" branches log under the same label.
                    m_strModuleName = "门诊金额统计报表(按收费科室)";
                }
                else
                {
                    // One row per charging doctor and report group, with the department left out
                    // of every key. The department shown is looked up per doctor from the
                    // t_bse_deptemp entry with default_dept_int 1. rownum = 1 picks one when there
                    // are several, and the fallback text appears when there is none. cc drives and
                    // is limited by m_strRptID4_sql on the charge's department, so a doctor
                    // appears when any of their charges falls in those departments. aa and bb
                    // still count all of that doctor's charges, while alltotalsum_mny covers only
                    // the filtered ones.
                    m_strSql = @"select nvl((select h.deptname_vchr
            from t_bse_deptemp k, t_bse_deptdesc h
           where k.deptid_chr = h.deptid_chr(+)
             and k.default_dept_int = 1
             and aa.doctorid_chr = k.empid_chr(+)
             and rownum = 1),
          '充公') deptid_chr,
      (select rtrim(ff.lastname_vchr)
         from t_bse_employee ff
        where ff.empid_chr = aa.doctorid_chr) lastname_vchr,
      (case
        when (aa.doctorid_chr like '%t' or aa.doctorid_chr like '%t') then
         '退休'
        else
         '在职'
      end) doctor_type,
      aa.zfs,
      cc.alltotalsum_mny,
      bb.groupname_chr,
      bb.groupid_chr,
      round(bb.tolfee_mny, 2) tolfee_mny
 from (select z.doctorid_chr, sum(z.zfs) zfs
         from (select a.doctorid_chr, decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs
                 from t_opr_charge           a,
                      t_opr_reciperelation   f,
                      t_opr_outpatientrecipe c
                where a.chargeno_chr = f.chargeno_chr
                  and a.status_int = 1
                  and c.outpatrecipeid_chr = f.outpatrecipeid_chr
                  and a.recdate_dat between
                      to_date('" + m_strDateBegin + @"',
                              'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @"',
                              'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"') z
        group by z.doctorid_chr) aa,
      (select doctorid_chr,
              groupname_chr,
              groupid_chr,
              sum(tolfee_mny) tolfee_mny
         from (select a.doctorid_chr,
                      rtrim(c.groupname_chr) groupname_chr,
                      c.groupid_chr,
                      b.tolfee_mny tolfee_mny
                 from t_opr_charge                a,
                      t_opr_outpatientrecipesumde b,
                      t_aid_rpt_gop_def           c,
                      t_aid_rpt_gop_rla           d
                where a.chargeno_chr = b.chargeno_chr
                  and a.status_int = 1
                  and c.rptid_chr = d.rptid_chr
                  and c.groupid_chr = d.groupid_chr
                  and c.rptid_chr = '" + str_strRptID + @"'
                  and d.typeid_chr = b.itemcatid_chr
                  and a.recdate_dat between
                      to_date('" + m_strDateBegin + @"',
                              'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @"',
                              'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr = '" + p_strHjalririaId + @"')
        group by groupid_chr, groupname_chr, doctorid_chr
        order by groupid_chr) bb,
      (select doctorid_chr, sum(totalsum_mny) alltotalsum_mny
         from (select a.doctorid_chr, a.totalsum_mny
                 from t_opr_charge a
                where a.status_int = 1
                  and a.recdate_dat between
                      to_date('" + m_strDateBegin + @"',
                              'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @"',
                              'yyyy-mm-dd hh24:mi:ss')"
                       + " and a.hjalririaid_chr = '" + p_strHjalririaId + "' "
                       + m_strRptID4_sql + @")
        group by doctorid_chr) cc
where cc.doctorid_chr = aa.doctorid_chr(+)
  and cc.doctorid_chr = bb.doctorid_chr(+)";
                    // Same object as the non-Hjalriria18 index "3" branch, so both queries hand it
                    // the same eight columns in the same order.
                    dw.DataWindowObject = "d_chargedeptdocotr";
                    // Label shared with the Hjalriria18 index "4" branch.
                    m_strModuleName = "门诊金额统计报表(按收费科室)";
                }
            }

            // The web display runs first with the finished SQL. When it succeeds the method
            // returns here, so nothing is retrieved into dw and the SQL log below is not written.
            // The DataWindow path runs only when the web step throws and returns false.
            if (blGetOperationRoomCostsWeb(m_strSql, m_strDateBegin, m_strDateEnd))
            {
                return;
            }

            // Writes the range into the t_date text. This has to follow the DataWindowObject
            // assignment above, because assigning an object loads its texts fresh. The dates shown
            // are the escaped values, which match the given text unless it contains a quote.
            dw.Modify("t_date.text = '" + m_strDateBegin + " 至 " + m_strDateEnd + "'");
            // Preview is turned off so the control shows the rows as data rather than as a print
            // preview.
            dw.PrintProperties.Preview = false;
            // Redraw stays off through the retrieve and the group calculation, so the control
            // paints once with the final result instead of once per step.
            dw.SetRedrawOff();
            // The caller's transaction is used as given. This method never connects it, so it must
            // already be connected when the call is made.
            dw.SetTransaction(m_objTransation);
            // Replaces the object's stored select with the built SQL. A query whose column list
            // does not match the object fails at this step or at the retrieve.
            dw.SetSqlSelect(m_strSql);
            dw.Retrieve();
            // Group totals are recomputed only after every row has arrived.
            dw.CalculateGroups();

            // Refreshed before and again after redraw is turned back on, so the display shows the
            // final rows and group values.
            dw.Refresh();
            dw.SetRedrawOn();
            dw.Refresh();

            // The SQL is logged after the retrieve, under the label chosen by index. A retrieve
            // that throws skips this log.
            clsOpdPublic.m_mthWriteSQLLog(m_strModuleName, m_strSql);
        }

        /// <summary>
        /// p_intHistory 0 reads the live charge tables for indexes "3", "4" and "6". Any other
        /// value, negative ones included, reads the snapshot table his_rpt_docincome_cp. Indexes
        /// "1", "2" and "5" do not look at it. p_dtbResultForExport is set to null before any
        /// branch runs and is filled only for index "6", on the path reached after the web display
        /// returns false.
        /// </summary>
        public void m_mthDepttotalQuery_CP(string p_strHjalririaId, string strHjalririaTitle, DataWindowControl dw, string str_index, string str_strRptID, string str_group,
           string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation
           ,int p_intHistory, int intcmbType,out DataTable p_dtbResultForExport)
        {
            // Same report family as m_mthDepttotalQuery, with six indexes and options for all
            // hjalririas and snapshots. Dates here must be date only, 'yyyy-mm-dd'. The queries
            // append 00:00:00 and 23:59:59, so the last day is included up to its final second,
            // and a value that already carries a time makes to_date fail. intcmbType only affects
            // queries that hold [patienttype], which are the live index "3" and "6" queries. Every
            // value spliced into SQL is escaped first.
            p_strHjalririaId = m_strSqlQuote(p_strHjalririaId);
            str_strRptID = m_strSqlQuote(str_strRptID);
            str_group = m_strSqlQuoteList(str_group);
            m_strDateBegin = m_strSqlQuote(m_strDateBegin);
            m_strDateEnd = m_strSqlQuote(m_strDateEnd);

            // Both texts stay empty when no hjalriria id is given. resultHjalririaId is spliced
            // after the date range of every charge-based subquery, each of which aliases the
            // charge table as a.
            string resultHjalririaId = string.Empty;
            string m_tip = string.Empty;
            // An empty hjalriria id removes the hjalriria condition, so every hjalriria is read.
            // hjalririaid_chr stays in each grouping and join, so figures of different hjalririas
            // never merge.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                // The leading and trailing spaces let the condition go between other conditions
                // without words running together. Example: id 01 gives " and a.hjalririaid_chr =
                // '01' ".
                resultHjalririaId = " and a.hjalririaid_chr = '" + p_strHjalririaId + "' ";
               // m_tip names alias c because the recipe-count subqueries key on the recipe's
               // hjalriria and have no alias a.
               m_tip= "         and c.hjalririaid_chr = '" + p_strHjalririaId + @"'";
            }

            // Cleared before any branch, so an index matching no branch leaves dw without a
            // DataWindow object.
            dw.DataWindowObject = null;
            // Set to null up front, because an out parameter must be assigned on every path,
            // including the early return after a successful web display.
            p_dtbResultForExport = null;
            string m_strSql = "";
            // Same string comparison as in m_mthDepttotalQuery. An index outside "1" to "6" leaves
            // the SQL empty, and that empty text still goes to the web display.
            if (str_index == "1")
            {
                    // Department names here are looked up without a hjalriria condition. Grouping
                    // includes the hjalriria, so the same department pair can appear once per
                    // hjalriria.
                    m_strSql = @"select nvl(aa.dept_id, '充公') dept_name,
       nvl(aa.exec_dept_id, '充公') execdept_name,
       round(aa.tolfee_mny, 2) tolfee_mny
  from (select (select c.deptname_vchr
                  from t_bse_deptdesc c
                 where c.deptid_chr = a.deptid_chr) dept_id,
               (select d.deptname_vchr
                  from t_bse_deptdesc d
                 where d.deptid_chr = b.deptid_chr) exec_dept_id,
               b.deptid_chr,
               sum(b.tolfee_mny) tolfee_mny,
                a.hjalririaid_chr
          from t_opr_charge a, t_opr_outpatientrecipesumde b
         where a.chargeno_chr = b.chargeno_chr
           and a.status_int = 1
           and a.recdate_dat between
               to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID1_sql + @"
         group by a.hjalririaid_chr, a.deptid_chr, b.deptid_chr) aa
 order by aa.deptid_chr";


                    // Same object as index "1" of m_mthDepttotalQuery. This query adds
                    // a.hjalririaid_chr only inside its subquery, so the three outer columns stay
                    // the same.
                    dw.DataWindowObject = "d_chargedepttodept";
            }
            else if (str_index == "2")
            {
                // A row with no bb group takes the id of the group named 'X光材料费'. This lookup is
                // not limited to str_strRptID, so that name must map to one distinct id across all
                // reports, or the query fails. percent_yp works as in m_mthDepttotalQuery: 250 of
                // 1000 gives 25.00, a zero total gives 0 and a missing dd row gives null. cc
                // drives, limited by m_strRptID2_sql, and every join also matches hjalririaid_chr
                // so hjalririas stay apart.
                m_strSql = @"select aa.deptid_chr deptid_chr,
       aa.zfs,
       cc.alltotalsum_mny,
       dd.yptolfee_mny,
       decode(cc.alltotalsum_mny,
              0,
              0,
              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,
       bb.groupname_chr,
              nvl(bb.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = 'X光材料费')) as groupid_chr,
       round(bb.tolfee_mny, 2) tolfee_mny
  from (select a.deptid_chr, sum(a.zfs) zfs,a.hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs,
                       a.hjalririaid_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   f,
                       t_opr_outpatientrecipe c
                 where a.chargeno_chr = f.chargeno_chr
                   and a.status_int = 1
                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  ) a
         group by a.hjalririaid_chr, a.deptid_chr) aa,
       (select dept_id deptid_chr,
               groupname_chr,
               groupid_chr,
               sum(tolfee_mny) tolfee_mny,
               hjalririaid_chr
          from (select nvl((select rtrim(g.deptname_vchr)
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') dept_id,
                       c.groupid_chr,
                       
                       rtrim(c.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  )
        
         group by hjalririaid_chr, groupid_chr, dept_id, groupname_chr
         order by hjalririaid_chr, groupid_chr) bb,
       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny, hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + m_strRptID2_sql + @")
         group by hjalririaid_chr, deptid_chr) cc,
       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny,hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and c.groupid_chr in ('" + str_group + @"')
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  )
         group by hjalririaid_chr, deptid_chr) dd
 where cc.deptid_chr = aa.deptid_chr(+)
   and cc.deptid_chr = bb.deptid_chr(+)
   and cc.deptid_chr = dd.deptid_chr(+)
   and cc.hjalririaid_chr= aa.hjalririaid_chr(+)
   and cc.hjalririaid_chr = bb.hjalririaid_chr(+)
   and cc.hjalririaid_chr = dd.hjalririaid_chr(+)
  order by cc.hjalririaid_chr, bb.groupid_chr";
                // Same object as index "2" of m_mthDepttotalQuery, fed here with one set of
                // department rows per hjalriria.
                dw.DataWindowObject = "d_chargedeptincome";
            }
            else if (str_index == "3")
            {
                // 0 selects the live query below. Any other value selects the snapshot query in
                // the else branch.
                if (p_intHistory == 0)
                {
                    // Live doctor query. aa drives the result with one row per hjalriria,
                    // department name and charging doctor, limited by m_strRptID3_sql. cc and ee
                    // count recipes per diagnosing doctor and attach to the charging doctor
                    // through (+), so a doctor without recipes still appears, with null counts. dd
                    // is not summed again per doctor, so a doctor with charges in three groups
                    // gives three rows, each repeating the aa, cc and ee values. zfs counts
                    // recipes with recipeflag_int 1 and ffs those with 2, taking type_int 1 and 3
                    // as +1 and 2 and 4 as -1. zlrc takes 1 as +1, 2 and 4 as -1 and 3 as 0.
                    // Example: charges of types 1, 3 and 2 on flag-1 recipes give zfs 1 + 1 - 1 =
                    // 1 but zlrc 1 + 0 - 1 = 0. In cc and ffs, a type_int outside 1 to 4 falls
                    // through the case to null, which sum skips.
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a 
                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                  [patienttype]
                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1  
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID3_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                 c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr = f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
          [patienttype]
         where  d.recdate_dat between to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
               c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1
         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         [patienttype]
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 [patienttype]
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                 and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + @" ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                    // Types 1 and 2 insert an inner join to t_bse_deptdesc after the doctorvsdept
                    // left join in each of the four subqueries. It keeps rows whose doctor's
                    // department has inpatientoroutpatient_int 0 or 1 respectively. Because the
                    // join is inner and tests e.deptid_chr, rows with no doctorvsdept match, which
                    // would carry the fallback department name, are dropped as well.
                    // String.Replace changes every occurrence, so all four placeholders are
                    // handled at once.
                    if (intcmbType == 1)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        // Any other type removes the placeholders, so no department type filter
                        // applies.
                        m_strSql = m_strSql.Replace("[patienttype]", @"");
                    }
                }
           
                else
                {
                    // Snapshot doctor query. aa totals the stored figures per hjalriria, doctor,
                    // name and department over the stored dates. The distinct list leaves out
                    // typeid_chr and tolfee_mny, so stored rows that differ only in those columns
                    // count once. dd takes each stored row whose type id maps to a group of
                    // str_strRptID and does not sum them again, so one doctor can get several rows
                    // for the same group. The join from aa to dd has no (+), so doctors without a
                    // mapped stored row drop out. intcmbType and m_strRptID3_sql have no effect
                    // here.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";


                }

                // The live and snapshot index "3" queries share this object, so both return the
                // same twelve column names in the same order.
                dw.DataWindowObject = "d_chargedeptdocotr_tmp";
            }
            else if (str_index == "4")
            {
                // Same split as index "3": 0 reads live tables, any other value reads the
                // snapshot.
                if (p_intHistory == 0)
                {
                    // Live index "4" is the live index "3" query with two changes. aa is limited
                    // by m_strRptID4_sql instead of m_strRptID3_sql, and there is no [patienttype]
                    // placeholder, so intcmbType has no effect. Recipe counts, fallback names and
                    // the per-group repetition of the doctor totals work as described for index
                    // "3".
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a 
                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + m_strRptID4_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
                nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr  and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
                nvl(e.deptname_vchr , '未明科室') as diagdept_chr, 
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
               c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr =
                                                             b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                }
                else
                {
                    // The same text as the snapshot query of index "3". Its notes on the distinct
                    // list, the inner join to dd and the group rows that are not summed again
                    // apply here too.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";
                }

                // Shared by both index "4" queries, which return the same column names in the same
                // order.
                dw.DataWindowObject = "d_chargedept_new";
            }
            else if (str_index =="5")
            {
                // Index "5" adds a third key, the professional group name from t_bse_groupdesc,
                // with a fallback text that starts with a space. In aa and dd it comes from the
                // charge's groupid_chr. In cc and ee it comes from the group of charge d linked to
                // each recipe, so the recipe counts are split by that group too. Every join also
                // matches on this name, so a doctor's counts attach only to rows of the same
                // group. aa is limited by m_strRptID4_sql. p_intHistory and intcmbType are not
                // consulted, so this index always reads live tables.
                m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.progroupname_chr,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               progroupname_chr,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       nvl((select g.groupname_vchr
                             from t_bse_groupdesc g
                            where g.groupid_chr = a.groupid_chr),
                           ' 充公') progroupname_chr,
                           a.hjalririaid_chr
                  from t_opr_charge a
                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + m_strRptID4_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname, progroupname_chr) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               nvl((select g.groupname_vchr
                     from t_bse_groupdesc g
                    where g.groupid_chr = d.groupid_chr),
                   ' 充公') progroupname_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                          c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr, 
               nvl((select g.groupname_vchr
                     from t_bse_groupdesc g
                    where g.groupid_chr = d.groupid_chr),
                   ' 充公') progroupname_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
                   c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) ee,
       (select mm.dept_id deptid_chr,
               mm.progroupname_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       nvl((select g.groupname_vchr
                             from t_bse_groupdesc g
                            where g.groupid_chr = a.groupid_chr),
                           ' 充公') progroupname_chr,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + @" ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.progroupname_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.progroupname_chr = cc.progroupname_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.progroupname_chr = ee.progroupname_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.progroupname_chr = dd.progroupname_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                // The object expects the extra progroupname_chr column in fourth place, after the
                // doctor name.
                dw.DataWindowObject = "d_chargeprogroupdocotr_new";
            }
            else if (str_index == "6")
            {
                // 0 selects the live query, any other value the snapshot query.
                if (p_intHistory == 0)
                {
                    // Live index "6" is the live index "3" query plus two columns. score_chr is
                    // the score stored for the row's report group in t_aid_gydoctorworkscore, or 0
                    // when there is none. sumtolfee is that score times the fee: score 2 with fee
                    // 150.00 gives 300. The score lookup is a scalar subquery, so two score rows
                    // for one group make the whole query fail, and the text score is converted to
                    // a number for the product. A row without a group has a null fee, which gives
                    // a null sumtolfee. Rows sort only by group.
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny,
       (nvl((select gg.score_chr
             from t_aid_gydoctorworkscore gg
            where gg.groupid_chr = dd.groupid_chr),
           0)*cast(dd.tolfee_mny as number(10, 2))) as sumtolfee
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a 
                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                  [patienttype]
                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID3_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                          c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
          [patienttype]
         where  d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
                   c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         [patienttype]
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 [patienttype]
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                 and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"    ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by dd.groupid_chr";
                    // Same placeholder handling as live index "3": types 1 and 2 keep one
                    // department type and drop rows without a doctorvsdept match, and any other
                    // type removes the placeholders.
                    if (intcmbType == 1)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        m_strSql = m_strSql.Replace("[patienttype]", @"");
                    }
                }
          
                else
                {
                    // Snapshot index "6" is the snapshot index "3" query plus score_chr per group,
                    // looked up the same way as in the live query. Its columns end at tolfee_mny,
                    // with no sumtolfee, so the export table built from this SQL below has one
                    // column fewer than the live one.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";
                }

                // Used by both index "6" queries, live and snapshot.
                dw.DataWindowObject = "d_doctorshare";
            }

            // The same web step as in m_mthDepttotalQuery, and success returns at once. This
            // method has no DataWindow retrieve of its own, so after a failed web display dw holds
            // its object but no rows.
            if (blGetOperationRoomCostsWeb(m_strSql, m_strDateBegin, m_strDateEnd))
            {
                return;
            }

            // For index "6" the same SQL runs again through the service to build
            // p_dtbResultForExport. A failure is logged and leaves the table null. The service
            // receives the logged-in hjalriria id, not p_strHjalririaId.
            if (str_index == "6")
            {
                Inf_clsSvc_OutpBillIncome_CP m_objSvc = null;
                try
                {
                    m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                   // The export query is tied to the logged-in hjalriria id.
                   m_objSvc.m_lngGetDoctorShare(m_strSql, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultForExport);
                }
                catch (Exception objE)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + objE.Message);
                }
                finally
                {
                    if (null != m_objSvc)
                    {
                        m_objSvc = null;
                    }
                }
            }
        }


        /// <summary>
        /// Forwards to the request service and returns its result code. DateTime values travel as
        /// typed values, so no SQL escaping happens on this path. An exception is logged and the
        /// method returns the initial 0, so a result of 0 can also mean that the call failed.
        /// </summary>
        public long m_lngSaveDoctorIncome(string p_strHjalririaId, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strRptID)
        {
           long lngRes= 0;
            // A different service interface from the query methods, created and cleared per call.
            Inf_clsSvc_OutpBillIncome_req_CP m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_req_CP>();
                lngRes= m_objSvc.m_lngSaveDoctorIncome(p_strHjalririaId, p_dtmBegin, p_dtmEnd, p_strRptID);
               
            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_OutpBillIncome_req_CP)操作异常，" + objE.Message);
            }
            finally
            {
                if (null != m_objSvc)
                {
                    m_objSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the array that the service puts in its out parameter. The service's own long
        /// result is not read. null comes back when the call throws before assigning the array, and
        /// also when the service hands back null.
        /// </summary>
        public DateTime[] m_dtmGetDoctorIncome_historyTime(string p_strHjalririaId)
        {
            DateTime[] dtmResult =null;
            Inf_clsSvc_OutpBillIncome_CP m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                m_objSvc.m_lngGetDoctorIncome_historyTime(p_strHjalririaId,out dtmResult);

            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + objE.Message);
            }
            finally
            {
                if (null != m_objSvc)
                {
                    m_objSvc = null;
                }
            }
            return dtmResult;
        }

        /// <summary>
        /// Same shape as the method above, and it calls the same service method,
        /// m_lngGetDoctorIncome_historyTime, with the same id. Both methods therefore return the
        /// same dates for the same hjalriria.
        /// </summary>
        public DateTime[] m_dtmGetDeptIncome_historyTime(string p_strHjalririaId)
        {
            DateTime[] dtmResult = null;
            Inf_clsSvc_OutpBillIncome_CP m_objSvc = null;
            try
            {
                m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                m_objSvc.m_lngGetDoctorIncome_historyTime(p_strHjalririaId, out dtmResult);

            }
            catch (Exception objE)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + objE.Message);
            }
            finally
            {
                if (null != m_objSvc)
                {
                    m_objSvc = null;
                }
            }
            return dtmResult;
        }

        /// <summary>
        /// A variant of m_mthDepttotalQuery_CP that limits the live index "3" and "4" queries to
        /// the departments of employee m_strEmpid and index "5" to that employee's current
        /// professional groups. It always retrieves into dw and has no web display step. Indexes
        /// "1" and "2", every snapshot branch and live index "6" match m_mthDepttotalQuery_CP and
        /// ignore m_strEmpid. Dates must be date only, as there.
        /// </summary>
        public void m_mthDepttotalQuery_CPA(string p_strHjalririaId, string strHjalririaTitle, DataWindowControl dw, string str_index, string str_strRptID, string str_group,
           string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation
           , int p_intHistory, int intcmbType,string m_strEmpid,out DataTable p_dtbResultForExport)
        {
            p_strHjalririaId = m_strSqlQuote(p_strHjalririaId);
            str_strRptID = m_strSqlQuote(str_strRptID);
            str_group = m_strSqlQuoteList(str_group);
            m_strDateBegin = m_strSqlQuote(m_strDateBegin);
            m_strDateEnd = m_strSqlQuote(m_strDateEnd);
            // m_strEmpid is escaped like the other values, because it is spliced into the employee
            // and group subqueries.
            m_strEmpid = m_strSqlQuote(m_strEmpid);

            string resultHjalririaId = string.Empty;
            string m_tip = string.Empty;
            // Same rule as in m_mthDepttotalQuery_CP: an empty id drops every hjalriria condition,
            // while hjalririaid_chr stays in the groupings and joins.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                resultHjalririaId = " and a.hjalririaid_chr = '" + p_strHjalririaId + "' ";
                m_tip = "         and c.hjalririaid_chr = '" + p_strHjalririaId + @"'";
            }

            // Cleared first, so an index outside "1" to "6" leaves dw without an object. The
            // retrieve steps below still run against it with an empty SQL.
            dw.DataWindowObject = null;
            p_dtbResultForExport = null;
            string m_strSql = "";
            string m_strModuleName = "";
            // Each branch also sets m_strModuleName, which labels the SQL log written before the
            // retrieve.
            if (str_index == "1")
            {
                // Same query as index "1" in m_mthDepttotalQuery_CP, with department names looked
                // up without a hjalriria condition.
                m_strSql = @"select nvl(aa.dept_id, '充公') dept_name,
       nvl(aa.exec_dept_id, '充公') execdept_name,
       round(aa.tolfee_mny, 2) tolfee_mny
  from (select (select c.deptname_vchr
                  from t_bse_deptdesc c
                 where c.deptid_chr = a.deptid_chr) dept_id,
               (select d.deptname_vchr
                  from t_bse_deptdesc d
                 where d.deptid_chr = b.deptid_chr) exec_dept_id,
               b.deptid_chr,
               sum(b.tolfee_mny) tolfee_mny,
                a.hjalririaid_chr
          from t_opr_charge a, t_opr_outpatientrecipesumde b
         where a.chargeno_chr = b.chargeno_chr
           and a.status_int = 1
           and a.recdate_dat between
               to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID1_sql + @"
         group by a.hjalririaid_chr, a.deptid_chr, b.deptid_chr) aa
 order by aa.deptid_chr";


                dw.DataWindowObject = "d_chargedepttodept";
                m_strModuleName = "门诊金额统计报表(按病人明细)";
            }
            else if (str_index == "2")
            {
                // Same query as index "2" in m_mthDepttotalQuery_CP, including the 'X光材料费' group
                // fallback, the percent_yp rule and the hjalriria matching in every join.
                m_strSql = @"select aa.deptid_chr deptid_chr,
       aa.zfs,
       cc.alltotalsum_mny,
       dd.yptolfee_mny,
       decode(cc.alltotalsum_mny,
              0,
              0,
              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,
       bb.groupname_chr,
              nvl(bb.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = 'X光材料费')) as groupid_chr,
       round(bb.tolfee_mny, 2) tolfee_mny
  from (select a.deptid_chr, sum(a.zfs) zfs,a.hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs,
                       a.hjalririaid_chr
                  from t_opr_charge           a,
                       t_opr_reciperelation   f,
                       t_opr_outpatientrecipe c
                 where a.chargeno_chr = f.chargeno_chr
                   and a.status_int = 1
                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  ) a
         group by a.hjalririaid_chr, a.deptid_chr) aa,
       (select dept_id deptid_chr,
               groupname_chr,
               groupid_chr,
               sum(tolfee_mny) tolfee_mny,
               hjalririaid_chr
          from (select nvl((select rtrim(g.deptname_vchr)
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') dept_id,
                       c.groupid_chr,
                       
                       rtrim(c.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  )
        
         group by hjalririaid_chr, groupid_chr, dept_id, groupname_chr
         order by hjalririaid_chr, groupid_chr) bb,
       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny, hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + m_strRptID2_sql + @")
         group by hjalririaid_chr, deptid_chr) cc,
       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny,hjalririaid_chr
          from (select nvl((select g.deptname_vchr
                             from t_bse_deptdesc g
                            where g.deptid_chr = a.deptid_chr),
                           ' 充公') deptid_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d
                 where a.chargeno_chr = b.chargeno_chr
                   and a.status_int = 1
                   and c.rptid_chr = d.rptid_chr
                   and c.groupid_chr = d.groupid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and c.groupid_chr in ('" + str_group + @"')
                   and d.typeid_chr = b.itemcatid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"  )
         group by hjalririaid_chr, deptid_chr) dd
 where cc.deptid_chr = aa.deptid_chr(+)
   and cc.deptid_chr = bb.deptid_chr(+)
   and cc.deptid_chr = dd.deptid_chr(+)
   and cc.hjalririaid_chr= aa.hjalririaid_chr(+)
   and cc.hjalririaid_chr = bb.hjalririaid_chr(+)
   and cc.hjalririaid_chr = dd.hjalririaid_chr(+)
  order by cc.hjalririaid_chr, bb.groupid_chr";
                dw.DataWindowObject = "d_chargedeptincome";
                m_strModuleName = "门诊金额统计报表(按科室)";
            }
            else
            if (str_index == "3")
            {
                // 0 reads live tables limited to the employee. Any other value reads the snapshot,
                // which this method does not limit by employee.
                if (p_intHistory == 0)
                {
                    // In aa, e.deptid_chr = bb.deptid_chr and a.doctorid_chr = f.empid_chr have no
                    // (+). Only charges whose doctor has a doctorvsdept row in one of the
                    // employee's t_bse_deptemp departments, plus an employee row, remain, so the
                    // '未明科室' fallback cannot show in aa. A department listed twice for the
                    // employee joins each charge twice and doubles its total. cc, ee and dd are
                    // not limited by employee, but they attach to aa only through (+), so aa alone
                    // decides which doctors appear.
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                   from t_opr_charge a,
                       t_bse_doctorvsdept e,
                       t_bse_employee f,
                       (select b.deptid_chr from t_bse_deptemp b where b.empid_chr = '" + m_strEmpid + @"') bb        
                 where a.doctorid_chr = e.docotorid_chr(+)
                   and a.hjalririaid_chr = e.hjalririaid_chr(+)
                   and e.deptid_chr = bb.deptid_chr
                   and a.doctorid_chr = f.empid_chr
                   and a.status_int = 1  
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID3_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                 c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr = f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
          [patienttype]
         where  d.recdate_dat between to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
               c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1
         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         [patienttype]
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 [patienttype]
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                 and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + @" ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                    // aa here has no placeholder, so a type filter narrows the recipe counts and
                    // group fees in cc, ee and dd, but not which doctors appear. Types 1 and 2
                    // still drop rows without a doctorvsdept match in those three subqueries.
                    if (intcmbType == 1)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        m_strSql = m_strSql.Replace("[patienttype]", @"");
                    }
                }

                else
                {
                    // The same snapshot query as index "3" in m_mthDepttotalQuery_CP; m_strEmpid
                    // has no effect on it.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";


                }

                // Shared by both index "3" queries.
                dw.DataWindowObject = "d_chargedeptdocotr_tmp";
                m_strModuleName = "门诊金额统计报表(按身份)";
            }
            else
            if (str_index == "4")
            {
                // 0 reads live tables limited to the employee, and any other value the unlimited
                // snapshot.
                if (p_intHistory == 0)
                {
                    // Limited to the employee's departments in the same way as live index "3" of
                    // this method, through the plain joins on bb and f in aa. aa appends
                    // m_strRptID4_sql, and there is no type placeholder, so intcmbType has no
                    // effect.
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                   from t_opr_charge a,
                       t_bse_doctorvsdept e,
                       t_bse_employee f,
                       (select b.deptid_chr from t_bse_deptemp b where b.empid_chr = '" + m_strEmpid + @"') bb        
                 where a.doctorid_chr = e.docotorid_chr(+)
                   and a.hjalririaid_chr = e.hjalririaid_chr(+)
                   and e.deptid_chr = bb.deptid_chr
                   and a.doctorid_chr = f.empid_chr
                   and a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + m_strRptID4_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
                nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr  and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
                nvl(e.deptname_vchr , '未明科室') as diagdept_chr, 
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
               c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr =
                                                             b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                }
                else
                {
                    // The same snapshot query as index "4" in m_mthDepttotalQuery_CP, not limited
                    // by employee.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";
                }

                // Shared by both index "4" queries.
                dw.DataWindowObject = "d_chargedept_new";
                m_strModuleName = "门诊金额统计报表(按收费科室)";
            }
            else
            if (str_index == "5")
            {
                // bb lists the employee's t_bse_groupemp groups whose end_dat is null, and
                // a.groupid_chr = bb.groupid_chr keeps only charges in those groups. A group
                // listed twice for the employee doubles each of its charges in aa. The join on e
                // keeps its (+) and nothing else tests e, so a doctorvsdept row is not required,
                // but an employee row is. The plain string piece ends in spaces, so bb and where
                // stay apart when the next literal begins.
                m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.progroupname_chr,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               progroupname_chr,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       nvl((select g.groupname_vchr
                             from t_bse_groupdesc g
                            where g.groupid_chr = a.groupid_chr),
                           ' 充公') progroupname_chr,
                           a.hjalririaid_chr
                  from t_opr_charge a,
                       t_bse_doctorvsdept e,
                       t_bse_employee f,
                       (select b.groupid_chr from t_bse_groupemp  b where b.empid_chr =  '"+m_strEmpid+"' and end_dat is null ) bb        " +
               @" where a.doctorid_chr = e.docotorid_chr(+)
                   and a.hjalririaid_chr = e.hjalririaid_chr(+)
                   and a.groupid_chr = bb.groupid_chr
                   and a.doctorid_chr = f.empid_chr
                   and a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID4_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname, progroupname_chr) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               nvl((select g.groupname_vchr
                     from t_bse_groupdesc g
                    where g.groupid_chr = d.groupid_chr),
                   ' 充公') progroupname_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                          c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr, 
               nvl((select g.groupname_vchr
                     from t_bse_groupdesc g
                    where g.groupid_chr = d.groupid_chr),
                   ' 充公') progroupname_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
                   c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) ee,
       (select mm.dept_id deptid_chr,
               mm.progroupname_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       nvl((select g.groupname_vchr
                             from t_bse_groupdesc g
                            where g.groupid_chr = a.groupid_chr),
                           ' 充公') progroupname_chr,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + resultHjalririaId + @" ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.progroupname_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.progroupname_chr = cc.progroupname_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.progroupname_chr = ee.progroupname_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.progroupname_chr = dd.progroupname_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by aa.hjalririaid_chr, dd.groupid_chr";
                // The object expects progroupname_chr in fourth place, as in
                // m_mthDepttotalQuery_CP.
                dw.DataWindowObject = "d_chargeprogroupdocotr_new";
                m_strModuleName = "专业组门诊金额统计报表(按专业组)";
            }
            else
            if (str_index == "6")
            {
                // 0 reads live tables and any other value the snapshot. Neither path is limited by
                // employee.
                if (p_intHistory == 0)
                {
                 
                    // The same live index "6" query as in m_mthDepttotalQuery_CP, with score_chr
                    // and sumtolfee and the [patienttype] placeholder in all four subqueries.
                    // m_strEmpid does not limit it.
                    m_strSql = @"select aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       cc.zfs,
       cc.zfs,
       cc.zfs as zlrs,
       cc.ffs,
       ee.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny,
       (nvl((select gg.score_chr
             from t_aid_gydoctorworkscore gg
            where gg.groupid_chr = dd.groupid_chr),
           0)*cast(dd.tolfee_mny as number(10, 2))) as sumtolfee
  from (select deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a 
                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                  [patienttype]
                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1 
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + m_strRptID3_sql + @")
         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,
       (select c.diagdr_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(decode(c.recipeflag_int,
                          1,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as zfs,
               sum(decode(c.recipeflag_int,
                          2,
                          case d.type_int
                            when 1 then
                             1
                            when 3 then
                             1
                            when 2 then
                             -1
                            when 4 then
                             -1
                          end,
                          0)) as ffs,
                          c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
          [patienttype]
         where  d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,
       (select c.diagdr_chr as doctorid_chr,
               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,
               sum(case d.type_int
                     when 1 then
                      1
                     when 2 then
                      -1
                     when 4 then
                      -1
                     else
                      0
                   end) as zlrc,
                   c.hjalririaid_chr
          from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr
         [patienttype]
         where d.recdate_dat between
                to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                         to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + m_tip + @"
         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,
       (select mm.dept_id deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr
                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
                 [patienttype]
                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  
                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr
                                                         and f.rptid_chr = d.rptid_chr
                                                         and f.rptid_chr = '" + str_strRptID + @"'
                 where a.status_int = 1 
                 and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @"    ) mm
         group by mm.dept_id,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd
 where aa.deptid_chr = cc.diagdept_chr(+)
   and aa.doctorid_chr = cc.diagdr_chr(+)
   and aa.deptid_chr = ee.diagdept_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
order by dd.groupid_chr";
                    // Same placeholder handling as live index "3" of m_mthDepttotalQuery_CP,
                    // applied to all four subqueries.
                    if (intcmbType == 1)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        m_strSql = m_strSql.Replace("[patienttype]",
                                                    @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        m_strSql = m_strSql.Replace("[patienttype]", @"");
                    }
                }

                else
                {
                    // The same snapshot index "6" query as in m_mthDepttotalQuery_CP, ending at
                    // tolfee_mny without sumtolfee.
                    m_strSql = @"select  aa.deptid_chr,
       aa.doctorid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       aa.zfs,
       aa.zfs,
       aa.zlrs,
       aa.ffs,
       aa.zlrc,
       nvl(dd.groupid_chr,
           (select distinct a.groupid_chr
              from t_aid_rpt_gop_def a
             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + @"')) as groupid_chr,
       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny
  from (select aa.diagdr_chr as doctorid_chr,
               aa.deptid_chr,
               aa.doctorname,
               sum(aa.alltotalsum_mny) as alltotalsum_mny,
               sum(aa.zfs) as zfs,
               sum(aa.zlrs) as zlrs,
               sum(aa.ffs) as ffs,
               sum(aa.zlrc) as zlrc,
               aa.hjalririaid_chr
          from (select distinct a.diagdr_chr,
                                a.deptname_vchr as deptid_chr,
                                a.doctorname_chr as doctorname,
                                a.doctol_mny as alltotalsum_mny,
                                a.recipecount_int as zfs,
                                a.recipecount_int as zlrs,
                                a.recipenum_int as ffs,
                                a.diagtimes as zlrc,
                                a.recdate_dat,
                                a.hjalririaid_chr
                  from his_rpt_docincome_cp a
                 where a.recdate_dat between
                      to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") aa
         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,
       (select mm.doctorid_chr,
               mm.groupid_chr,
               mm.groupname_chr,
               mm.tolfee_mny,
               mm.hjalririaid_chr
          from (select a.diagdr_chr as doctorid_chr,
                       a.diaggroupname_vchr,
                       c.groupid_chr,
                       c.groupname_chr,
                       a.tolfee_mny,
                       a.hjalririaid_chr
                  from his_rpt_docincome_cp a,
                       t_aid_rpt_gop_def    c,
                       t_aid_rpt_gop_rla    d
                 where a.typeid_chr = d.typeid_chr
                   and c.rptid_chr = d.rptid_chr
                   and c.rptid_chr =  '" + str_strRptID + @"'
                   and c.groupid_chr = d.groupid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + resultHjalririaId + @") mm) dd
 where aa.doctorid_chr = dd.doctorid_chr
   and aa.hjalririaid_chr = dd.hjalririaid_chr
order by dd.groupid_chr";
                }

                // Shared by both index "6" queries.
                dw.DataWindowObject = "d_doctorshare";
                m_strModuleName = "门诊金额统计报表(按身份)";
            }
            // Reads the title stored in the object just assigned and prefixes the hjalriria title.
            // The object was cleared and reassigned above, so each call starts from the stored
            // title rather than adding the prefix again.
            string strtitle = dw.Describe("t_title.text");
            
           dw.Modify("t_title.text='" + strHjalririaTitle + strtitle + "'");
           // The caption shows the escaped dates as 'yyyy-mm-dd', without the times that the
           // queries add to them.
           dw.Modify("t_date.text = '" + m_strDateBegin + " 至 " + m_strDateEnd + "'");
           // Preview off, so rows show as data; redraw then stays off until retrieve, sort and
           // group calculation are done.
           dw.PrintProperties.Preview = false;
           dw.SetRedrawOff();
           // The transaction passed in is replaced on every call by one from clsRptTransaction.
           // When that returns null, no transaction is set and dw keeps whichever one it had
           // before. Connect runs on every call before SetTransaction.
           m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
           if (null != m_objTransation)
           {
               m_objTransation.Connect();
               dw.SetTransaction(m_objTransation);
           }

           // Logged before the retrieve, so the SQL is recorded even when the retrieve fails. The
           // label is empty for an index outside "1" to "6".
           clsOpdPublic.m_mthWriteSQLLog(m_strModuleName, m_strSql);
           // The new select has to match the columns of the object chosen in the branch above.
           dw.SetSqlSelect(m_strSql);
           dw.Retrieve();
           // With no argument, Sort applies the sort criteria stored in the DataWindow object, so
           // the displayed order can differ from the order by in the SQL.
           dw.Sort();
           // Groups are calculated after the sort, so group breaks follow the sorted rows.
           dw.CalculateGroups();
           
           dw.Refresh();
           dw.SetRedrawOn();
           dw.Refresh();
           // Unlike m_mthDepttotalQuery_CP, the index "6" export is built after the display on
           // every call. It uses the same service method and the logged-in hjalriria id. A failure
           // is logged and leaves p_dtbResultForExport null, even though the report is already
           // shown.
           if (str_index == "6")
           {
               Inf_clsSvc_OutpBillIncome_CP m_objSvc = null;
               try
               {
                   m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                   m_objSvc.m_lngGetDoctorShare(m_strSql, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultForExport);
               }
               catch (Exception objE)
               {
                   clsLogText objLogText = new clsLogText();
                   objLogText.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + objE.Message);
               }
               finally
               {
                   if (null != m_objSvc)
                   {
                       m_objSvc = null;
                   }
               }
           }
        }
      

        

        /// <summary>
        /// 通过web报表显示查询结果
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        private bool blGetOperationRoomCostsWeb(string strSql, string beginDate, string endDate)
        {
            // Runs strSql through a service that returns a DataTable, then hands that table to a
            // web printer that renders into the form's webBrowser3. Returns true when every step
            // completes without throwing and false otherwise. Both query methods that call it use
            // that result to decide whether to stop at once. An empty strSql is still sent to the
            // service.
            try
            {
                // A new proxy on each call. It lives only as this local variable.
                Inf_clsSvc_GroupWorkLoadReportcs m_objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_GroupWorkLoadReportcs>();

                DataTable dtTemp = null;
                // Only the out table is used; the service's long result is not read. So dtTemp can
                // reach the printer as null without this method returning false.
                m_objSvc.m_lngGetDataByWebDisplay(strSql, out dtTemp);

                // The web print base address comes from a system parameter of the logged-in
                // hjalriria, not of the report's hjalriria.
                string rootPath = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                
                jalmeDor.Pub.Utility.clsWebPrint webPrinter = new jalmeDor.Pub.Utility.clsWebPrint();
                // Uses the base address read just above. An empty or unusable value ends in false
                // only if a later step throws.
                webPrinter.WebUri = rootPath;
                // The period caption uses the dates exactly as the caller passed them after
                // escaping: full timestamps from m_mthDepttotalQuery and dates only from
                // m_mthDepttotalQuery_CP.
                webPrinter.PageJson.QueryDate = "统计时间：" + beginDate + "~" + endDate;
                // DateTime.Now.ToString() uses the current culture's format, so the print time
                // text follows the machine's regional settings.
                webPrinter.PageJson.PrintDate = "打印时间：" + System.DateTime.Now.ToString();
                // Draws into the form's browser control, so Set_GUI_Apperance must have run. When
                // m_objViewer is null this line throws, and the exception turns into a false
                // result below.
                webPrinter.WebPrintEntrance(m_objViewer.webBrowser3, "sssss", dtTemp);
            }
            catch (Exception e)
            {
                // Any exception from the service, the parameter lookup or the printer ends here.
                // It is logged in full, and the caller then continues with its own handling.
                clsLogText logErr = new clsLogText();
                logErr.LogError(e);
                return false;
            }
            // Reached only when every step above completed without an exception.
            return true;
        }
    }
}
