/*
 * Builds Oracle SQL for outpatient charge-income reports chosen by a string index, then shows the
 * rows either in a Sybase DataWindow or, when the viewer's m_strParam1152 is "1", as a reshaped
 * table on the viewer's web page. Set_GUI_Apperance must run first, because it stores the viewer
 * that the web path reads, and m_mthGetDeptEmp may then fill four department filters that later
 * queries splice in. m_mthDepttotalQuery and m_mthDepttotalQuery_CP pass their SQL to
 * blGetOperationRoomCostsWeb, whereas m_mthDepttotalQuery_CPA retrieves into the DataWindow
 * itself. The other methods forward income-saving and history-time requests to middleware
 * services, logging any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sybase.DataWindow;
using jalmeDor;
using jalmeDor.Pub;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// The controller keeps only two kinds of state between calls: the viewer form captured by
    /// Set_GUI_Apperance and the four department filter fragments. None of the query methods clears
    /// or rebuilds the fragments. A filter written by m_mthGetDeptEmp therefore stays in force for
    /// every later query on the same controller instance, whichever report index is chosen. It
    /// changes only when another lookup returns at least one department. A controller that never
    /// runs the lookup queries with all four fragments empty.
    /// </summary>
    public class clsContrlRptTotal_gy : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 一簇交易变量定义
        /// </summary>
        internal string m_strRptID1_sql = string.Empty;
        /// <summary>
        /// m_strRptID2_sql is spliced only into the cc block of index 2, which is the block that
        /// drives the outer joins. It therefore narrows the set of output rows. The visit-count,
        /// group-fee and drug-fee blocks stay unfiltered and only attach to rows that survive. Each
        /// of the four fragments is either empty or has the form " and a.deptid_chr in (...)". That
        /// form needs a table aliased a, with a deptid_chr column, in every block where the
        /// fragment is inserted.
        /// </summary>
        internal string m_strRptID2_sql = string.Empty;
        /// <summary>
        /// m_strRptID3_sql goes into the charge-total block of the non-CK index 3 query in every
        /// query method. In the _CP and _CPA variants it also goes into index 6. The CK branch of
        /// the first method builds its own SQL without it. The history queries read
        /// his_rpt_docincome_cp and never include it, so in history mode the department list has no
        /// effect on indexes 3 and 6.
        /// </summary>
        internal string m_strRptID3_sql = string.Empty;
        /// <summary>
        /// m_strRptID4_sql feeds the non-CK index 4 query in every query method and, in the _CP and
        /// _CPA variants, index 5 as well. It is placed after the date and hjalriria conditions
        /// inside the block that drives the outer joins. Charges outside the listed departments
        /// therefore drop out before any grouping. A doctor left with no charge in those
        /// departments has no output row at all, even if other blocks hold recipe counts or fees
        /// for that doctor.
        /// </summary>
        internal string m_strRptID4_sql = string.Empty;
        /// <summary>
        /// 报表传输对象
        /// </summary>
        private Sybase.DataWindow.Transaction m_objTransation;

        /// <summary>
        /// Assigned only in Set_GUI_Apperance. blGetOperationRoomCostsWeb reads m_strParam1152 from
        /// it as its very first step, before its try block, with no null check. Any query method
        /// that reaches the web step on a controller whose Set_GUI_Apperance has not run will
        /// therefore raise a NullReferenceException to its own caller. That covers
        /// m_mthDepttotalQuery always and m_mthDepttotalQuery_CP always. m_mthDepttotalQuery_CPA
        /// never touches the viewer.
        /// </summary>
        private frmRptGYOutpbillIncome m_objViewer;

        /// <summary>
        /// The base class setup runs first, so everything it prepares on the form is in place
        /// before this controller keeps its own typed reference. The order matters to anyone
        /// overriding further: base.Set_GUI_Apperance is not skipped, and the typed reference is
        /// the only addition.
        /// </summary>
        public override void  Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
	    {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // A direct cast, not an as-cast. A form of any other type throws InvalidCastException
            // at this point, after the base setup has already run. The cast itself lets null
            // through, which would leave m_objViewer null for the web step.
            m_objViewer = (frmRptGYOutpbillIncome)frmMDI_Child_Base_in;
	    }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeSql(string p_strValue)
        {
            // Doubles every single quote so the value can sit inside an Oracle string literal:
            // O'Neil becomes O''Neil, and a value made of two quotes becomes four. No other
            // character is changed. Null is returned as null, and C# concatenation treats a null
            // string as nothing, so a null argument adds no characters to the SQL where it is
            // spliced in. Every method here that builds SQL runs its string inputs through this
            // helper first.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 根据人登录的人获取该人下所属的人
        /// </summary>
        /// <param name="m_strDocID"></param>
        public void m_mthGetDeptEmp(string m_strDocID)
        {
            //1.声明内存变量并赋空
            List<clsDepartmentVO> objRtn_Dpt = null;
            // Looks up the departments of m_strDocID in the logged-in hjalriria and turns them into
            // one department filter shared by all four report queries. If the service fails or
            // returns no departments, the four filters keep their earlier values. On a fresh
            // controller that means empty, which puts no department restriction on the queries;
            // otherwise it is the list from a previous call.
            Inf_clsSvc_OutpBillIncome_CP myInf_mdb = null;
            // The factory call and the service call share one try block. A failure in either lands
            // in the same catch and is logged the same way. The loop below then sees objRtn_Dpt as
            // the call left it. When the throw came from the factory, it is still null.
            try
            {
                myInf_mdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                // The hjalriria id comes from the global hjalriria setting, not from any report
                // argument.
                myInf_mdb.m_lngGetDeptEmp(m_strDocID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objRtn_Dpt);
            }
            catch (Exception ex)
            {
                // Only ex.Message is written, together with the middleware class name. The method
                // does not rethrow, so the caller cannot tell from this method that the lookup
                // failed. It carries on to build the filter from whatever list it has, and with no
                // list the four fragments keep their earlier values.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + ex.Message);
            }
            finally
            {
                if (myInf_mdb != null)
                {
                    // Setting the local to null only drops this method's reference to the proxy.
                    // The same create, call, log and null-out pattern closes every middleware call
                    // in this class, including the history-time lookups and the doctor-share
                    // export.
                    myInf_mdb = null;
                }
            }

            // The id list is built as one string of quoted ids, each followed by a comma and a
            // space. For departments D1 and O'K the loop gives 'D1', 'O''K', with a trailing comma
            // and space. The trim below then removes those last two characters to leave 'D1',
            // 'O''K'. Ids are quote-doubled one by one, so a quote inside an id cannot end its
            // literal early.
            string strDeptListExpress = String.Empty;
            // The null test sits in the loop condition rather than in an if before it. A null list
            // and an empty list both skip the body and leave the text empty. Each department adds
            // one entry, so a department returned twice by the service appears twice in the
            // in-list, which leaves the filter's result unchanged.
            for (int i = 0; objRtn_Dpt != null && i < objRtn_Dpt.Count; i++)
            {
                strDeptListExpress = strDeptListExpress + "'" + m_strEscapeSql(objRtn_Dpt[i].strDeptID) + "', ";
            }
            if (strDeptListExpress != "")
            {
                // Length - 2 removes exactly the ", " added after the last id. With a single id X
                // the text 'X', followed by a space becomes 'X'. This step runs only when the text
                // is non-empty, so Substring always gets a length of at least three characters
                // here.
                strDeptListExpress = strDeptListExpress.Substring(0, strDeptListExpress.Length - 2);
                // All four fragments receive the same text in one step, so after a successful
                // lookup every report index filters on the same department set. They test
                // a.deptid_chr. In every query in this class they are placed in a block whose
                // alias a is t_opr_charge, so they filter on the charge's own department, not on
                // the department of the recipe line or of the doctor.
                m_strRptID1_sql = " and a.deptid_chr in (" + strDeptListExpress + ")";
                m_strRptID2_sql = " and a.deptid_chr in (" + strDeptListExpress + ")";
                m_strRptID3_sql = " and a.deptid_chr in (" + strDeptListExpress + ")";
                m_strRptID4_sql = " and a.deptid_chr in (" + strDeptListExpress + ")";
            }

        }

        /// <summary>
        /// 门诊金额统计及图表数据输出
        /// </summary>
        /// <param name="p_strHjalririaId">医院编码</param>
        /// <param name="dw">表格控件对象</param>
        /// <param name="str_index">当前统计类型</param>
        /// <param name="str_strRptID">当前统计类型科室ID</param>
        /// <param name="str_group">科室下面的组</param>
        /// <param name="m_strDateBegin">统计开始时间</param>
        /// <param name="m_strDateEnd">统计结束时间</param>
        public virtual void m_mthDepttotalQuery(string p_strHjalririaId, DataWindowControl dw, string str_index, string str_strRptID, string str_group, string m_strDateBegin, string m_strDateEnd,Transaction m_objTransation)
        {
            // Escaping happens before any SQL is assembled and reassigns the parameters, so every
            // later concatenation in this method uses the quote-doubled values. str_index is left
            // alone because it is only compared with "1" to "4" and never spliced into SQL. The
            // date strings must already carry a time of day, because they go straight into to_date
            // with the mask 'yyyy-mm-dd hh24:mi:ss'.
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);
            str_strRptID = m_strEscapeSql(str_strRptID);
            // After quotes are doubled, str_group always lands as one literal inside in ('...'). A
            // caller passing A','B gets the single value A'',''B. The dd drug-fee block of indexes
            // 2 and 3 can therefore select one group id per call, never a list of several.
            str_group = m_strEscapeSql(str_group);
            m_strDateBegin = m_strEscapeSql(m_strDateBegin);
            m_strDateEnd = m_strEscapeSql(m_strDateEnd);
            //1.把数据从DataWindow控件中清出来
            dw.DataWindowObject = null;
            //2.声明局部变量
            string sql_main = "";
           
                // Only "1" to "4" build SQL. The comparisons are ordinal string equality, so " 1"
                // or "01" match nothing. Any other value leaves sql_main empty and the DataWindow
                // object cleared, and the empty text is still passed to blGetOperationRoomCostsWeb
                // at the end.
                if (str_index == "1")
                {
                    // Sums t_opr_outpatientrecipesumde.tolfee_mny for each pair of departments:
                    // the charge's department, named through c, and the line's own department,
                    // named through d. c is matched on the charge's id and hjalriria, and d on the
                    // line's id and hjalriria. The inner select groups by b.deptid_chr as well as
                    // both names, so two departments sharing a name still give separate rows. The
                    // outer order follows b.deptid_chr, not the names shown. m_strRptID1_sql is
                    // appended after the hjalriria test on b and restricts the charge departments.
                    sql_main = "select nvl(aa.dept_id, '充公') dept_name,\r\n" +
                           "       nvl(aa.exec_dept_id, '充公') execdept_name,\r\n" +
                           "       round(aa.tolfee_mny, 2) tolfee_mny\r\n" +
                           "  from (select c.deptname_vchr dept_id,\r\n" +
                           "               d.deptname_vchr exec_dept_id,\r\n" +
                           "               b.deptid_chr,\r\n" +
                           "               sum(b.tolfee_mny) tolfee_mny\r\n" +
                           "          from t_opr_charge                a,\r\n" +
                           "               t_opr_outpatientrecipesumde b,\r\n" +
                           "               t_bse_deptdesc              c,\r\n" +
                           "               t_bse_deptdesc              d\r\n" +
                           "         where a.chargeno_chr = b.chargeno_chr\r\n" +
                           "           and a.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                           "           and d.deptid_chr = b.deptid_chr\r\n" +
                           "           and d.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                           "           and c.deptid_chr = a.deptid_chr\r\n" +
                           "           and a.status_int = 1\r\n" +
                           "           and a.recdate_dat between\r\n" +
                           "               to_date('" + m_strDateBegin + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "               to_date('" + m_strDateEnd + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                           "           and a.hjalririaid_chr in(  '" + p_strHjalririaId + "') \r\n" +
                           "           and b.hjalririaid_chr in(  '" + p_strHjalririaId + "')" + m_strRptID1_sql + "\r\n" +
                           "         group by b.deptid_chr, c.deptname_vchr, d.deptname_vchr) aa\r\n" +
                           " order by aa.deptid_chr";
                    // d_chargedepttodept is named after the SQL is built, but this method never
                    // binds sql_main to the control. The text only reaches
                    // blGetOperationRoomCostsWeb. There, the radBtn_1 branch reads exactly the
                    // three columns this select produces: it spreads execdept_name, uses
                    // tolfee_mny as the value, merges on dept_name and then renames dept_name for
                    // display.
                    dw.DataWindowObject = "d_chargedepttodept";
                }
                else if (str_index == "2")
                {

                    // Combines four blocks keyed on department name. aa counts visits per
                    // department: charge type 1 or 3 adds one, 2 or 4 subtracts one, any other
                    // type adds zero, so types 1, 1 and 2 give 1 + 1 - 1 = 1. bb sums line fees
                    // per department and report group of str_strRptID. cc sums
                    // t_opr_charge.totalsum_mny per department and alone carries m_strRptID2_sql.
                    // dd sums the fees of group str_group. cc drives the (+) joins, so each
                    // department with a charge in range appears once per bb group, or once with
                    // null group columns.
                    sql_main = "select aa.deptid_chr deptid_chr,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       cc.alltotalsum_mny,\r\n" +
                               "       dd.yptolfee_mny,\r\n" +
                               "       decode(cc.alltotalsum_mny,\r\n" +
                               "              0,\r\n" +
                               "              0,\r\n" +
                               "              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,\r\n" +
                               "       bb.groupname_chr,\r\n" +
                               "       bb.groupid_chr,\r\n" +
                               "       round(bb.tolfee_mny, 2) tolfee_mny\r\n" +
                               "  from (select a.deptid_chr, sum(a.zfs) zfs\r\n" +
                               "          from (select nvl (g.deptname_vchr, ' 充公') deptid_chr,\r\n" +
                               "                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs\r\n" +
                               "                  from t_opr_charge           a,\r\n" +
                               "                       t_opr_reciperelation   f,\r\n" +
                               "                       t_opr_outpatientrecipe c,t_bse_deptdesc g\r\n" +
                               "                 where a.chargeno_chr = f.chargeno_chr and a.hjalririaid_chr = f.hjalririaid_chr\r\n" +
                               "                   and a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr= a.hjalririaid_chr\r\n" +
                               "                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr and c.hjalririaid_chr = f.hjalririaid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                               "                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "')  \r\n" +
                               "                   and f.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + "')) a\r\n" +
                               "         group by a.deptid_chr) aa,\r\n" +
                               "       (select dept_id deptid_chr,\r\n" +
                               "               groupname_chr,\r\n" +
                               "               groupid_chr,\r\n" +
                               "               sum(tolfee_mny) tolfee_mny\r\n" +
                               "          from (select nvl(rtrim(g.deptname_vchr),' 充公') dept_id,\r\n" +
                               "                       c.groupid_chr,                       \r\n" +
                               "                       rtrim(c.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny\r\n" +
                               "                  from t_opr_charge                a,\r\n" +
                               "                       t_opr_outpatientrecipesumde b,\r\n" +
                               "                       t_aid_rpt_gop_def           c,\r\n" +
                               "                       t_aid_rpt_gop_rla           d,t_bse_deptdesc g\r\n" +
                               "                 where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                               "                   and a.status_int = 1 and  g.deptid_chr = a.deptid_chr and g.hjalririaid_chr= a.hjalririaid_chr\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr and c.hjalririaid_chr = d.hjalririaid_chr\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr and c.hjalririaid_chr = d.hjalririaid_chr\r\n" +
                               "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                   and d.typeid_chr = b.itemcatid_chr and d.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                               "                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and b.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and d.hjalririaid_chr in(  '" + p_strHjalririaId + "'))\r\n" +
                               "        \r\n" +
                               "         group by groupid_chr, dept_id, groupname_chr\r\n" +
                               "         order by groupid_chr) bb,\r\n" +
                               "       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny\r\n" +
                               "          from (select nvl(g.deptname_vchr,' 充公') deptid_chr,\r\n" +
                               "                       a.totalsum_mny\r\n" +
                               "                  from t_opr_charge a,t_bse_deptdesc g\r\n" +
                               "                 where a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr= a.hjalririaid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                               "                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "') " + m_strRptID2_sql + ")\r\n" +
                               "         group by deptid_chr) cc,\r\n" +
                               "       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny\r\n" +
                               "          from (select nvl(g.deptname_vchr,' 充公') deptid_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny\r\n" +
                               "                  from t_opr_charge                a,\r\n" +
                               "                       t_opr_outpatientrecipesumde b,\r\n" +
                               "                       t_aid_rpt_gop_def           c,\r\n" +
                               "                       t_aid_rpt_gop_rla           d,t_bse_deptdesc g\r\n" +
                               "                 where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                               "                   and a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr= a.hjalririaid_chr\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr and c.hjalririaid_chr = d.hjalririaid_chr\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr and c.hjalririaid_chr = d.hjalririaid_chr\r\n" +
                               "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                   and c.groupid_chr in ('" + str_group + "')\r\n" +
                               "                   and d.typeid_chr = b.itemcatid_chr and d.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + "', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + "', 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                               "                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and b.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + "')\r\n" +
                               "                   and d.hjalririaid_chr in(  '" + p_strHjalririaId + "'))\r\n" +
                               "         group by deptid_chr) dd\r\n" +
                               " where cc.deptid_chr = aa.deptid_chr(+)\r\n" +
                               "   and cc.deptid_chr = bb.deptid_chr(+)\r\n" +
                               "   and cc.deptid_chr = dd.deptid_chr(+)";
                    // percent_yp is dd over cc in percent, rounded to two places, and decode
                    // returns 0 when the total is exactly 0: a drug fee of 50 on a total of 200
                    // gives 25.00. When dd has no row for the department, yptolfee_mny is null and
                    // so is the percentage. The web method's radBtn_2 branch renames deptid_chr,
                    // zfs, yptolfee_mny, percent_yp and alltotalsum_mny and removes GROUPID_CHR,
                    // which are the names this select returns.
                    dw.DataWindowObject = "d_chargedeptincome";
                }
                else if (str_index == "3")
                {
                    // Hjalririas of type enmHjalriria.CK get their own SQL and DataWindow objects
                    // for index 3 and 4.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CK)
                    {
                        // This branch uses neither str_strRptID nor str_group nor m_strRptID3_sql;
                        // the report id is always '1013'. It reaches item detail through
                        // t_opr_chargedefinv, t_opr_outpatientrecipeinv and t_opr_oprecipeitemde,
                        // each with (+). The tests on f, deleted_int = 0 and itemopcalctype_chr =
                        // b.itemcatid_chr, carry no (+), so a charge whose chain reaches no f row
                        // drops out. Quantities and amounts come from e, not from b. The hjalriria
                        // condition applies to the charge alone, written with = rather than in.
                        sql_main = @"select bb.deptname_vchr deptid_chr,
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
                        // The outer select joins the department table bb on department id alone
                        // and regroups by name and code. Departments sharing a name and code
                        // therefore merge into one row. A department id with several
                        // t_bse_deptdesc rows of the same name and code has its amounts added once
                        // per matching row. The result is ordered by department code, then by
                        // group id within each department.
                        dw.DataWindowObject = "d_chargedeptincome_sollavio";
                    }
                    else
                    {
                        // Same four-block shape as the department query, but keyed on department
                        // name and doctor. doctor_type is '退休' for doctor ids ending in a
                        // lowercase t and '在职' otherwise, since LIKE is case-sensitive in Oracle.
                        // lastname_vchr is a scalar lookup, so a doctor id with two employee rows
                        // in the hjalriria raises a single-row subquery error. cc drives the (+)
                        // joins and is the only block that carries m_strRptID3_sql.
                        sql_main = @"select aa.deptid_chr deptid_chr,
       (select rtrim(ff.lastname_vchr)
          from t_bse_employee ff
         where ff.empid_chr = aa.doctorid_chr
           and ff.hjalririaid_chr in( '" + p_strHjalririaId + @"')) lastname_vchr,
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
       bb.tolfee_mny tolfee_mny
  from (select a.deptid_chr, a.doctorid_chr, sum(a.zfs) zfs
          from (select nvl(g.deptname_vchr,' 充公') deptid_chr,
                       a.doctorid_chr,
                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs
                  from t_opr_charge           a,
                       t_opr_reciperelation   f,
                       t_opr_outpatientrecipe c,t_bse_deptdesc g
                 where a.chargeno_chr = f.chargeno_chr and a.hjalririaid_chr = f.hjalririaid_chr
                   and a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr = a.hjalririaid_chr
                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr and c.hjalririaid_chr = f.hjalririaid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and f.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + @"')) a
         group by a.deptid_chr, doctorid_chr) aa,
       (select dept_id deptid_chr,
               doctorid_chr,
               groupname_chr,
               groupid_chr,
               sum(tolfee_mny) tolfee_mny
          from (select nvl(rtrim(g.deptname_vchr),' 充公') dept_id,
                       a.doctorid_chr,
                       rtrim(c.groupname_chr) groupname_chr,
                       c.groupid_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d,t_bse_deptdesc g
                 where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr
                   and a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr = a.hjalririaid_chr
                   and c.rptid_chr = d.rptid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                   and c.groupid_chr = d.groupid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and d.typeid_chr = b.itemcatid_chr and d.hjalririaid_chr = b.hjalririaid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and b.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and d.hjalririaid_chr in(  '" + p_strHjalririaId + @"'))
         group by groupid_chr, dept_id, groupname_chr, doctorid_chr
         order by groupid_chr) bb,
       (select deptid_chr, doctorid_chr, sum(totalsum_mny) alltotalsum_mny
          from (select nvl(g.deptname_vchr,' 充公') deptid_chr,
                       a.doctorid_chr,
                       a.totalsum_mny
                  from t_opr_charge a, t_bse_deptdesc g
                 where a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr = a.hjalririaid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "') " + m_strRptID3_sql + @")
         group by deptid_chr, doctorid_chr) cc,
       (select deptid_chr deptid_chr,
               doctorid_chr,
               sum(tolfee_mny) yptolfee_mny
          from (select nvl(g.deptname_vchr,' 充公') deptid_chr,
                       a.doctorid_chr,
                       b.tolfee_mny tolfee_mny
                  from t_opr_charge                a,
                       t_opr_outpatientrecipesumde b,
                       t_aid_rpt_gop_def           c,
                       t_aid_rpt_gop_rla           d, t_bse_deptdesc g
                 where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr
                   and a.status_int = 1 and g.deptid_chr = a.deptid_chr and g.hjalririaid_chr = a.hjalririaid_chr
                   and c.rptid_chr = d.rptid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                   and c.groupid_chr = d.groupid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                   and c.rptid_chr = '" + str_strRptID + @"'
                   and c.groupid_chr in ('" + str_group + @"')
                   and d.typeid_chr = b.itemcatid_chr and d.hjalririaid_chr = b.hjalririaid_chr
                   and a.recdate_dat between
                       to_date('" + m_strDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strDateEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and b.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and c.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
                   and d.hjalririaid_chr in(  '" + p_strHjalririaId + @"'))
         group by deptid_chr, doctorid_chr) dd
 where cc.deptid_chr = aa.deptid_chr(+)
   and cc.deptid_chr = bb.deptid_chr(+)
   and cc.deptid_chr = dd.deptid_chr(+)
   and cc.doctorid_chr = aa.doctorid_chr(+)
   and cc.doctorid_chr = bb.doctorid_chr(+)
   and cc.doctorid_chr = dd.doctorid_chr(+)";
                        // The non-CK index 4 query below names this same DataWindow object. Both
                        // selects return deptid_chr, lastname_vchr, doctor_type, zfs,
                        // alltotalsum_mny, groupname_chr, groupid_chr and tolfee_mny. The web
                        // method's radBtn_3 and radBtn_4 branches sort on deptid_chr and
                        // lastname_vchr and rename doctor_type, all of which these two selects
                        // provide.
                        dw.DataWindowObject = "d_chargedeptdocotr";
                    }
                }
                else if (str_index == "4")
                {
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CK)
                    {
                        // Follows the same item-detail path as the CK index 3 query, with report
                        // id '1012' and the doctor kept in the grouping. Doctor names come from
                        // t_bse_employee, joined on employee id alone and with no (+), so charges
                        // whose doctor has no employee row are left out. Because the outer group
                        // by uses the department name and lastname_vchr rather than ids, two
                        // doctors with the same lastname_vchr in one department end up on one row.
                        sql_main = @"select bb.deptname_vchr,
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
                        // The CK select returns its department column as deptname_vchr rather than
                        // deptid_chr and has no doctor_type or zfs columns. Its row set is
                        // therefore shaped differently from the non-CK branch that shares index 4.
                        dw.DataWindowObject = "d_chargedeptdocotr_sollavio";
                    }
                    else
                    {
                        // Keyed on doctor only. The department shown comes from a scalar lookup of
                        // the doctor's t_bse_deptemp row flagged default_dept_int = 1. rownum = 1
                        // keeps a single one when several exist, with no order given. With none,
                        // nvl shows '充公'. lastname_vchr and doctor_type follow the same pattern as
                        // in the index 3 query. cc sums t_opr_charge.totalsum_mny per doctor and
                        // drives the (+) joins. aa adds the signed visit count, and bb adds the
                        // fee per report group, rounded to two places.
                        sql_main = @"select nvl((select h.deptname_vchr
            from t_bse_deptemp k, t_bse_deptdesc h
           where k.deptid_chr = h.deptid_chr(+) and k.hjalririaid_chr = h.hjalririaid_chr(+)
             and k.default_dept_int = 1
             and aa.doctorid_chr = k.empid_chr(+)
and k.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and h.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
             and rownum = 1),
          '充公') deptid_chr,
      (select rtrim(ff.lastname_vchr)
         from t_bse_employee ff
        where ff.empid_chr = aa.doctorid_chr
and ff.hjalririaid_chr in(  '" + p_strHjalririaId + @"')) lastname_vchr,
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
                where a.chargeno_chr = f.chargeno_chr and a.hjalririaid_chr = f.hjalririaid_chr
                  and a.status_int = 1
                  and c.outpatrecipeid_chr = f.outpatrecipeid_chr and c.hjalririaid_chr = f.hjalririaid_chr
                  and a.recdate_dat between
                      to_date('" + m_strDateBegin + @"',
                              'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @"',
                              'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and f.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and c.hjalririaid_chr in(  '" + p_strHjalririaId + @"')) z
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
                where a.chargeno_chr = b.chargeno_chr and a.hjalririaid_chr = b.hjalririaid_chr
                  and a.status_int = 1
                  and c.rptid_chr = d.rptid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                  and c.groupid_chr = d.groupid_chr and c.hjalririaid_chr = d.hjalririaid_chr
                  and c.rptid_chr = '" + str_strRptID + @"'
                  and d.typeid_chr = b.itemcatid_chr and d.hjalririaid_chr = b.hjalririaid_chr
                  and a.recdate_dat between
                      to_date('" + m_strDateBegin + @"',
                              'yyyy-mm-dd hh24:mi:ss') and
                      to_date('" + m_strDateEnd + @"',
                              'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and b.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and c.hjalririaid_chr in(  '" + p_strHjalririaId + @"')
and d.hjalririaid_chr in(  '" + p_strHjalririaId + @"'))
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
                              'yyyy-mm-dd hh24:mi:ss')
                   and a.hjalririaid_chr in(  '" + p_strHjalririaId + "') " + m_strRptID4_sql + @")
        group by doctorid_chr) cc
where cc.doctorid_chr = aa.doctorid_chr(+)
  and cc.doctorid_chr = bb.doctorid_chr(+)";
                        // Index 3 and index 4 name the same DataWindow object and return the same
                        // column names. The department column, however, means different things. In
                        // index 3 it is the charge department's name. Here it is the doctor's
                        // default department, so the same doctor can appear under different
                        // department labels in the two reports.
                        dw.DataWindowObject = "d_chargedeptdocotr";
                    }
                }
                // The boolean result is not read, and sql_main is never bound to dw in this
                // method. The rows appear only if the web path runs and succeeds. With the web
                // switch off, the method ends having named a DataWindow object and built SQL that
                // nothing executes.
                blGetOperationRoomCostsWeb(sql_main, m_strDateBegin, m_strDateEnd);
        }

        /// <summary>
        /// Variant of m_mthDepttotalQuery that reads whole days and can leave the hjalriria open. It
        /// adds the doctor, professional-group and doctor-share reports (index 3 to 6), a history
        /// mode and a patient-type filter. It builds sql_main and sets the DataWindow object name.
        /// The rows then reach the user only through the web view, and for index 6 also through
        /// p_dtbResultForExport.
        /// </summary>
        public void m_mthDepttotalQuery_CP(string p_strHjalririaId, string strHjalririaTitle,DataWindowControl dw, string str_index, string str_strRptID, string str_group, string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation, int p_intHistory, int intcmbType, out DataTable p_dtbResultForExport)
        {
            // Uses the same quote doubling as the first method. Here the date strings must be
            // date-only 'yyyy-mm-dd' values, because each query appends ' 00:00:00' to the begin
            // and ' 23:59:59' to the end. A begin of B and an end of E therefore cover every
            // second from the start of day B to the last second of day E, both days included. A
            // begin value that already holds a time would produce text that does not fit the mask.
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);
            str_strRptID = m_strEscapeSql(str_strRptID);
            str_group = m_strEscapeSql(str_group);
            m_strDateBegin = m_strEscapeSql(m_strDateBegin);
            m_strDateEnd = m_strEscapeSql(m_strDateEnd);
            #region 为查询SQL语句Hjalririaid添加限制条件
            string strHjalririaidParamPrevious = string.Empty;
            string strHjalririaidParamLast = string.Empty;
            // An empty hjalriria id adds no hjalriria condition, so every hjalriria is read. For this
            // reason every block also carries hjalririaid_chr in its select list, its group by and
            // its join keys, which keeps each hjalriria's figures apart.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                // Previous tests alias a and Last tests alias c. With hjalriria id H1 they become
                // " and a.hjalririaid_chr = 'H1' " and " and c.hjalririaid_chr = 'H1' ", each with
                // its own leading and trailing space. The recipe-driven blocks cc and ee use Last,
                // because their driving table is the recipe aliased c. The charge-driven blocks
                // use Previous, even in index 2, where c is a report-group table.
                strHjalririaidParamPrevious = " and a.hjalririaid_chr = '" + p_strHjalririaId + "' ";
                strHjalririaidParamLast = " and c.hjalririaid_chr = '" + p_strHjalririaId + "' ";
            }
            #endregion  

            //1.把数据从DataWindow控件中清出来
            dw.DataWindowObject = null;
            // The export table is cleared on entry. Every path that does not reach the index 6
            // service call therefore leaves it null: any other index, an early return after the
            // web view succeeds, or an exception in the export call. Callers have to accept null
            // as a normal result.
            p_dtbResultForExport = null;
            string sql_main = "";
                // Compared with the first method, the branches here use whole-day dates, an
                // optional hjalriria condition and hjalririaid_chr carried through every block,
                // and they add indexes 5 and 6. There is no CK-specific branch, so every hjalriria
                // type gets the same SQL. A value outside "1" to "6" builds no SQL and sets no
                // DataWindow object.
                if (str_index == "1")
                {
                    // The department names come from scalar subqueries with no hjalriria condition.
                    // A department id with description rows in two hjalririas therefore raises a
                    // single-row subquery error. A missing description gives null, which shows as
                    // '充公'.
                    sql_main = "select nvl(aa.dept_id, '充公') dept_name,\r\n" +
                               "       nvl(aa.exec_dept_id, '充公') execdept_name,\r\n" +
                               "       round(aa.tolfee_mny, 2) tolfee_mny\r\n" +
                               "  from (select (select c.deptname_vchr\r\n" +
                               "                  from t_bse_deptdesc c\r\n" +
                               "                 where c.deptid_chr = a.deptid_chr) dept_id,\r\n" +
                               "               (select d.deptname_vchr\r\n" +
                               "                  from t_bse_deptdesc d\r\n" +
                               "                 where d.deptid_chr = b.deptid_chr) exec_dept_id,\r\n" +
                               "               b.deptid_chr,\r\n" +
                               "               sum(b.tolfee_mny) tolfee_mny,\r\n" +
                               "                a.hjalririaid_chr\r\n" +
                               "          from t_opr_charge a, t_opr_outpatientrecipesumde b\r\n" +
                               "         where a.chargeno_chr = b.chargeno_chr\r\n" +
                               "           and a.status_int = 1\r\n" +
                               "           and a.recdate_dat between\r\n" +
                               "               to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "               to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID1_sql + "\r\n" +
                               "         group by a.hjalririaid_chr, a.deptid_chr, b.deptid_chr) aa\r\n" +
                               " order by aa.deptid_chr";
                    // The grouping is by hjalriria, charge department and line department. When no
                    // hjalriria id is given, the same department pair in two hjalririas therefore
                    // shows as two rows carrying the same names. m_strRptID1_sql follows the
                    // optional hjalriria condition, so both narrow the same set of charge rows.
                    dw.DataWindowObject = "d_chargedepttodept";
                }
                else if (str_index == "2")
                {

                    // Keeps the four blocks of the first method's index 2, with two differences.
                    // Department names are now scalar lookups in t_bse_deptdesc. The joins between
                    // charge, recipe and report tables no longer compare hjalriria ids; only the
                    // charge's hjalriria is filtered, and only when an id is given. When a
                    // department has no bb row, groupid_chr falls back to the group id named
                    // 'X光材料费', searched in every report definition, and the group name stays null.
                    // The cc joins also match hjalriria ids, so hjalririas never combine.
                    sql_main = "select aa.deptid_chr deptid_chr,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       cc.alltotalsum_mny,\r\n" +
                               "       dd.yptolfee_mny,\r\n" +
                               "       decode(cc.alltotalsum_mny,\r\n" +
                               "              0,\r\n" +
                               "              0,\r\n" +
                               "              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,\r\n" +
                               "       bb.groupname_chr,\r\n" +
                               "              nvl(bb.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = 'X光材料费')) as groupid_chr,\r\n" +
                               "       round(bb.tolfee_mny, 2) tolfee_mny\r\n" +
                               "  from (select a.deptid_chr, sum(a.zfs) zfs,a.hjalririaid_chr\r\n" +
                               "          from (select nvl((select g.deptname_vchr\r\n" +
                               "                             from t_bse_deptdesc g\r\n" +
                               "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                               "                           ' 充公') deptid_chr,\r\n" +
                               "                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge           a,\r\n" +
                               "                       t_opr_reciperelation   f,\r\n" +
                               "                       t_opr_outpatientrecipe c\r\n" +
                               "                 where a.chargeno_chr = f.chargeno_chr\r\n" +
                               "                   and a.status_int = 1\r\n" +
                               "                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  ) a\r\n" +
                               "         group by a.hjalririaid_chr, a.deptid_chr) aa,\r\n" +
                               "       (select dept_id deptid_chr,\r\n" +
                               "               groupname_chr,\r\n" +
                               "               groupid_chr,\r\n" +
                               "               sum(tolfee_mny) tolfee_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl((select rtrim(g.deptname_vchr)\r\n" +
                               "                             from t_bse_deptdesc g\r\n" +
                               "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                               "                           ' 充公') dept_id,\r\n" +
                               "                       c.groupid_chr,\r\n" +
                               "                       \r\n" +
                               "                       rtrim(c.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge                a,\r\n" +
                               "                       t_opr_outpatientrecipesumde b,\r\n" +
                               "                       t_aid_rpt_gop_def           c,\r\n" +
                               "                       t_aid_rpt_gop_rla           d\r\n" +
                               "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                   and a.status_int = 1\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr\r\n" +
                               "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  )\r\n" +
                               "        \r\n" +
                               "         group by hjalririaid_chr, groupid_chr, dept_id, groupname_chr\r\n" +
                               "         order by hjalririaid_chr, groupid_chr) bb,\r\n" +
                               "       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny, hjalririaid_chr\r\n" +
                               "          from (select nvl((select g.deptname_vchr\r\n" +
                               "                             from t_bse_deptdesc g\r\n" +
                               "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                               "                           ' 充公') deptid_chr,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 where a.status_int = 1\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + m_strRptID2_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr) cc,\r\n" +
                               "       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny,hjalririaid_chr\r\n" +
                               "          from (select nvl((select g.deptname_vchr\r\n" +
                               "                             from t_bse_deptdesc g\r\n" +
                               "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                               "                           ' 充公') deptid_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge                a,\r\n" +
                               "                       t_opr_outpatientrecipesumde b,\r\n" +
                               "                       t_aid_rpt_gop_def           c,\r\n" +
                               "                       t_aid_rpt_gop_rla           d\r\n" +
                               "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                   and a.status_int = 1\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr\r\n" +
                               "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                   and c.groupid_chr in ('" + str_group + "')\r\n" +
                               "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  )\r\n" +
                               "         group by hjalririaid_chr, deptid_chr) dd\r\n" +
                               " where cc.deptid_chr = aa.deptid_chr(+)\r\n" +
                               "   and cc.deptid_chr = bb.deptid_chr(+)\r\n" +
                               "   and cc.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and cc.hjalririaid_chr= aa.hjalririaid_chr(+)\r\n" +
                               "   and cc.hjalririaid_chr = bb.hjalririaid_chr(+)\r\n" +
                               "   and cc.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "  order by cc.hjalririaid_chr, bb.groupid_chr";
                    // Rows come ordered by hjalriria and then by bb.groupid_chr, so one
                    // hjalriria's rows stay together. Within it, the rows of each report group sit
                    // side by side. Departments with no group row come last within their hjalriria
                    // under Oracle's default ordering of nulls, because their group id in the
                    // order key is null.
                    dw.DataWindowObject = "d_chargedeptincome";
                }
                else if (str_index == "3")
                {
                    // p_intHistory 0 computes the doctor figures live from the charge and recipe
                    // tables. Any other value reads the stored his_rpt_docincome_cp rows instead.
                    // That stored path has no [patienttype] marker and no m_strRptID3_sql, so
                    // neither the patient type nor the department list affects it.
                    if (p_intHistory == 0)
                    {

                    // aa gives one row per hjalriria, department and doctor, carrying the charge
                    // total. cc, ee and dd are joined to it with (+), so a doctor with charges but
                    // no recipes, or no grouped fee, still appears with nulls. All four blocks key
                    // the department on the doctor's t_bse_doctorvsdept name, falling back to
                    // '未明科室', rather than on the charge's own department, so the keys line up. aa
                    // and dd take the doctor from the charge (a.doctorid_chr), while cc and ee
                    // take it from the recipe (c.diagdr_chr). A charge whose recipe names another
                    // doctor therefore adds its money to one row and its visit count to another.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a \r\n" +
                               "                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                  [patienttype]\r\n" +
                               "                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr\r\n" +
                               "                 where a.status_int = 1  \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID3_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                 c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "          [patienttype]\r\n" +
                               "         where  d.recdate_dat between to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "               c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1\r\n" +
                               "         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         [patienttype]\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 [patienttype]\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                 and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + " ) mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by aa.hjalririaid_chr, dd.groupid_chr";
                        // [patienttype] appears in all four live blocks, and Replace substitutes
                        // every occurrence at once. Type 1 inner-joins each block's department
                        // mapping e to t_bse_deptdesc rows with inpatientoroutpatient_int = 0, and
                        // type 2 to rows with 1. The join needs e.deptid_chr, so rows whose doctor
                        // has no t_bse_doctorvsdept entry, the ones labelled '未明科室', disappear
                        // whenever a type is chosen.
                        if (intcmbType == 1)
                        {
                            // The inserted join uses alias g, which none of the four blocks uses
                            // for anything else, so it adds a table without clashing. Each block
                            // then carries its own copy of the join, tied to that block's e.
                            sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                        }
                        else if (intcmbType == 2)
                        {
                            sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                        }
                        else
                        {
                            // Any intcmbType other than 1 or 2, including 0 and negative values,
                            // blanks the marker and keeps every department. The marker has to be
                            // replaced in every branch, because the bracketed text left in place
                            // would not be valid Oracle SQL.
                            sql_main = sql_main.Replace("[patienttype]", "  ");
                        }
                    }
                    else
                    {
                        // Reads the stored per-doctor totals. select distinct runs before the sum,
                        // so two stored rows that agree on every listed column, recdate_dat
                        // included, count once. The outer aa regroups by hjalriria, doctor, name
                        // and department. dd is not grouped: each stored fee row mapped to a group
                        // of this report gives its own output row, with the doctor's totals
                        // repeated on it. The join to dd has no (+), so a doctor with no mapped
                        // fee row is left out. zlrs and zfs both come from recipecount_int.
                        sql_main = "select  aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zlrs,\r\n" +
                               "       aa.ffs,\r\n" +
                               "       aa.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                               "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                               "               aa.deptid_chr,\r\n" +
                               "               aa.doctorname,\r\n" +
                               "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                               "               sum(aa.zfs) as zfs,\r\n" +
                               "               sum(aa.zlrs) as zlrs,\r\n" +
                               "               sum(aa.ffs) as ffs,\r\n" +
                               "               sum(aa.zlrc) as zlrc,\r\n" +
                               "               aa.hjalririaid_chr\r\n" +
                               "          from (select distinct a.diagdr_chr,\r\n" +
                               "                                a.deptname_vchr as deptid_chr,\r\n" +
                               "                                a.doctorname_chr as doctorname,\r\n" +
                               "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                               "                                a.recipecount_int as zfs,\r\n" +
                               "                                a.recipecount_int as zlrs,\r\n" +
                               "                                a.recipenum_int as ffs,\r\n" +
                               "                                a.diagtimes as zlrc,\r\n" +
                               "                                a.recdate_dat,\r\n" +
                               "                                a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a\r\n" +
                               "                 where a.recdate_dat between\r\n" +
                               "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                               "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                               "       (select mm.doctorid_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                               "                       a.diaggroupname_vchr,\r\n" +
                               "                       c.groupid_chr,\r\n" +
                               "                       c.groupname_chr,\r\n" +
                               "                       a.tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a,\r\n" +
                               "                       t_aid_rpt_gop_def    c,\r\n" +
                               "                       t_aid_rpt_gop_rla    d\r\n" +
                               "                 where a.typeid_chr = d.typeid_chr\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr\r\n" +
                               "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                               " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                               "order by dd.groupid_chr";
                    }
                    // One DataWindow object serves both modes, so the live and history selects
                    // keep the same twelve columns in the same order. Each returns department,
                    // doctor id, doctor name and total, zfs twice, zlrs, ffs and zlrc, then group
                    // id, group name and fee.
                    dw.DataWindowObject = "d_chargedeptdocotr_tmp";
                }
                else if (str_index == "4")
                {
                    // Index 4 has the same live shape as index 3 but no [patienttype] marker, so
                    // intcmbType has no effect here; it filters with m_strRptID4_sql.
                    // t_bse_doctorvsdept is left-joined on doctor and hjalriria only. A doctor
                    // mapped to two departments therefore has each charge counted under both, with
                    // the full amount in each.
                    if (p_intHistory == 0)
                    {

                    // In cc, zfs counts recipes with recipeflag_int 1 and ffs counts those with 2.
                    // For each, a charge of type 1 or 3 adds 1 and a charge of type 2 or 4 adds
                    // -1; other types give null, which sum skips. In ee, zlrc adds 1 for type 1,
                    // -1 for type 2 or 4 and 0 otherwise, so type 3 counts in zfs but not in zlrc.
                    // Example: flag-1 recipes on charges of types 1, 3 and 2 give zfs 1 + 1 - 1 =
                    // 1 and zlrc 1 + 0 - 1 = 0.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a \r\n" +
                               "                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + m_strRptID4_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "                nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr  and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "                nvl(e.deptname_vchr , '未明科室') as diagdept_chr, \r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "               c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(mm.tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr =\r\n" +
                               "                                                             b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by aa.hjalririaid_chr, dd.groupid_chr";
                    }
                    else
                    {
                        // This history query has the same text as the index 3 history query; only
                        // the DataWindow object differs. In history mode, picking index 3 or 4
                        // therefore changes the layout but not the rows, and m_strRptID4_sql is
                        // not applied.
                        sql_main = "select  aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zlrs,\r\n" +
                               "       aa.ffs,\r\n" +
                               "       aa.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                               "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                               "               aa.deptid_chr,\r\n" +
                               "               aa.doctorname,\r\n" +
                               "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                               "               sum(aa.zfs) as zfs,\r\n" +
                               "               sum(aa.zlrs) as zlrs,\r\n" +
                               "               sum(aa.ffs) as ffs,\r\n" +
                               "               sum(aa.zlrc) as zlrc,\r\n" +
                               "               aa.hjalririaid_chr\r\n" +
                               "          from (select distinct a.diagdr_chr,\r\n" +
                               "                                a.deptname_vchr as deptid_chr,\r\n" +
                               "                                a.doctorname_chr as doctorname,\r\n" +
                               "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                               "                                a.recipecount_int as zfs,\r\n" +
                               "                                a.recipecount_int as zlrs,\r\n" +
                               "                                a.recipenum_int as ffs,\r\n" +
                               "                                a.diagtimes as zlrc,\r\n" +
                               "                                a.recdate_dat,\r\n" +
                               "                                a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a\r\n" +
                               "                 where a.recdate_dat between\r\n" +
                               "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                               "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                               "       (select mm.doctorid_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                               "                       a.diaggroupname_vchr,\r\n" +
                               "                       c.groupid_chr,\r\n" +
                               "                       c.groupname_chr,\r\n" +
                               "                       a.tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a,\r\n" +
                               "                       t_aid_rpt_gop_def    c,\r\n" +
                               "                       t_aid_rpt_gop_rla    d\r\n" +
                               "                 where a.typeid_chr = d.typeid_chr\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr\r\n" +
                               "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                               " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                               "order by dd.groupid_chr";
                    }
                    // Index 4 names this object in both modes. Index 3 names
                    // d_chargedeptdocotr_tmp, although the two indexes return the same column
                    // list, so the layouts can differ while the data shapes match.
                    dw.DataWindowObject = "d_chargedept_new";
                }
                else if (str_index == "5")
                {
                    // Adds a professional-group name to the key. aa and dd take it from the
                    // charge's groupid_chr, while cc and ee take it from the groupid_chr of the
                    // charge d that pays each recipe. Missing names become ' 充公', with a leading
                    // space. cc, ee and dd join aa with (+) on department, doctor, group name and
                    // hjalriria. Index 5 has no history variant and no [patienttype] marker, so
                    // p_intHistory and intcmbType change nothing. m_strRptID4_sql filters aa.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.progroupname_chr,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               progroupname_chr,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       nvl((select g.groupname_vchr\r\n" +
                               "                             from t_bse_groupdesc g\r\n" +
                               "                            where g.groupid_chr = a.groupid_chr),\r\n" +
                               "                           ' 充公') progroupname_chr,\r\n" +
                               "                           a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID4_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname, progroupname_chr) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               nvl((select g.groupname_vchr\r\n" +
                               "                     from t_bse_groupdesc g\r\n" +
                               "                    where g.groupid_chr = d.groupid_chr),\r\n" +
                               "                   ' 充公') progroupname_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                          c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr, \r\n" +
                               "               nvl((select g.groupname_vchr\r\n" +
                               "                     from t_bse_groupdesc g\r\n" +
                               "                    where g.groupid_chr = d.groupid_chr),\r\n" +
                               "                   ' 充公') progroupname_chr,\r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "                   c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.progroupname_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(mm.tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       nvl((select g.groupname_vchr\r\n" +
                               "                             from t_bse_groupdesc g\r\n" +
                               "                            where g.groupid_chr = a.groupid_chr),\r\n" +
                               "                           ' 充公') progroupname_chr,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + " ) mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.progroupname_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.progroupname_chr = cc.progroupname_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.progroupname_chr = ee.progroupname_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.progroupname_chr = dd.progroupname_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by aa.hjalririaid_chr, dd.groupid_chr";
                    // The select inserts progroupname_chr right after doctorname, so every later
                    // column sits one place further along than in indexes 3 and 4. The rows are
                    // ordered by hjalriria and then by group id.
                    dw.DataWindowObject = "d_chargeprogroupdocotr_new";
                }
                else if (str_index == "6")
                {
                    if (p_intHistory == 0)
                    {

                    // The index 3 live query plus a score per report group. score_chr is looked up
                    // in t_aid_gydoctorworkscore by group id alone, with 0 when no row exists.
                    // sumtolfee is that score times the fee after the cast to two decimals: a
                    // score of 0.5 on 240.00 gives 120.00. A null tolfee_mny makes sumtolfee null.
                    // Unlike index 3, rows are ordered by group id only, so rows from different
                    // hjalririas interleave when no hjalriria id is given.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny,\r\n" +
                               "       (nvl((select gg.score_chr\r\n" +
                               "             from t_aid_gydoctorworkscore gg\r\n" +
                               "            where gg.groupid_chr = dd.groupid_chr),\r\n" +
                               "           0)*cast(dd.tolfee_mny as number(10, 2))) as sumtolfee\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a \r\n" +
                               "                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                  [patienttype]\r\n" +
                               "                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID3_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                          c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "          [patienttype]\r\n" +
                               "         where  d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "                   c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         [patienttype]\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(mm.tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 [patienttype]\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                 and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "    ) mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by dd.groupid_chr";

                        // Same substitution as in index 3. Here too the marker sits in aa, cc, ee
                        // and dd, so choosing a type can remove whole doctor rows, not only their
                        // counts and fees.
                        if (intcmbType == 1)
                        {
                            sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                        }
                        else if (intcmbType == 2)
                        {
                            sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                        }
                        else
                        {
                            // The marker is blanked when no type is chosen. The text that reaches
                            // the web service or the doctor-share export below never contains the
                            // bracketed placeholder.
                            sql_main = sql_main.Replace("[patienttype]", "  ");
                        }
                    }
                    else
                    {
                        // The history form of index 6 returns score_chr but no sumtolfee column.
                        // The layout and the export therefore see one column fewer than in live
                        // mode. As in index 3, dd is the ungrouped stored fee rows, joined without
                        // (+).
                        sql_main = "select  aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zfs,\r\n" +
                               "       aa.zlrs,\r\n" +
                               "       aa.ffs,\r\n" +
                               "       aa.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                               "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                               "               aa.deptid_chr,\r\n" +
                               "               aa.doctorname,\r\n" +
                               "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                               "               sum(aa.zfs) as zfs,\r\n" +
                               "               sum(aa.zlrs) as zlrs,\r\n" +
                               "               sum(aa.ffs) as ffs,\r\n" +
                               "               sum(aa.zlrc) as zlrc,\r\n" +
                               "               aa.hjalririaid_chr\r\n" +
                               "          from (select distinct a.diagdr_chr,\r\n" +
                               "                                a.deptname_vchr as deptid_chr,\r\n" +
                               "                                a.doctorname_chr as doctorname,\r\n" +
                               "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                               "                                a.recipecount_int as zfs,\r\n" +
                               "                                a.recipecount_int as zlrs,\r\n" +
                               "                                a.recipenum_int as ffs,\r\n" +
                               "                                a.diagtimes as zlrc,\r\n" +
                               "                                a.recdate_dat,\r\n" +
                               "                                a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a\r\n" +
                               "                 where a.recdate_dat between\r\n" +
                               "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                               "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                               "       (select mm.doctorid_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                               "                       a.diaggroupname_vchr,\r\n" +
                               "                       c.groupid_chr,\r\n" +
                               "                       c.groupname_chr,\r\n" +
                               "                       a.tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from his_rpt_docincome_cp a,\r\n" +
                               "                       t_aid_rpt_gop_def    c,\r\n" +
                               "                       t_aid_rpt_gop_rla    d\r\n" +
                               "                 where a.typeid_chr = d.typeid_chr\r\n" +
                               "                   and c.rptid_chr = d.rptid_chr\r\n" +
                               "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                               "                   and c.groupid_chr = d.groupid_chr\r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                               " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                               "order by dd.groupid_chr";
                    }
                    // The same object name is used for both modes. Only index 6 also goes on to
                    // build the export table below.
                    dw.DataWindowObject = "d_doctorshare";
                }
                // True means the viewer's web page has been handed a table. The method then
                // returns before the export call, leaving p_dtbResultForExport null. False comes
                // either from the web switch being off or from an exception inside the web method,
                // and in both cases index 6 goes on to the export.
                if (blGetOperationRoomCostsWeb(sql_main, m_strDateBegin, m_strDateEnd))
                {
                    return;
                }
                // Only index 6 runs anything further. For the other indexes, with the web view
                // off, the method ends with the SQL built and the object name set, and nothing
                // executes the SQL.
                if (str_index == "6")
                {
                    Inf_clsSvc_OutpBillIncome_CP InfMdb = null;
                    try
                    {
                        InfMdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                        // The service runs sql_main and fills the export table. It receives the
                        // logged-in hjalriria id from clsGlobalValueTool, not p_strHjalririaId. On
                        // any exception the error is logged and the table stays null, so callers
                        // must accept a null export.
                        InfMdb.m_lngGetDoctorShare(sql_main, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultForExport);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (InfMdb != null)
                        {
                            InfMdb = null;
                        }
                    }
                }
        }

        /// <summary>
        /// 把计算后的数据写入到数据库
        /// </summary>
        /// <param name="p_dtbBegin"></param>
        /// <param name="p_dtbEnd"></param>
        /// <returns></returns>
        public long m_lngSaveDoctorIncome(string p_strHjalririaId,DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strRptID)
        {
            // Asks the middleware to compute and store doctor income for the hjalriria, period and
            // report id. Returns the service's code, or 0 when the call throws. The exception is
            // only logged, so a failure cannot be told apart from a service result of 0.
            long lngRes = 0;
            Inf_clsSvc_OutpBillIncome_req_CP objInfMdb = null;
            try
            {
                objInfMdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_req_CP>();
                // The arguments go to the service unchanged. No SQL text is built in this method,
                // so the quote doubling used by the query methods does not apply here. Any
                // interpretation of the hjalriria id, the period and the report id is left to the
                // service.
                lngRes = objInfMdb.m_lngSaveDoctorIncome(p_strHjalririaId, p_dtmBegin, p_dtmEnd, p_strRptID);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OutpBillIncome_req_CP)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfMdb != null)
                {
                    objInfMdb = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获得历史计算时间点
        /// </summary>
        /// <returns></returns>
        public DateTime[] m_dtmGetDoctorIncome_historyTime(string p_strHjalririaId)
        {
            // Starts as null and stays null if the factory or the call throws. Callers therefore
            // have to handle a null array as well as whatever array the service returns.
            DateTime[] dtmResult = null;

            Inf_clsSvc_OutpBillIncome_CP objInfMdb = null;
            try
            {
                objInfMdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                // Only the out array is used. The long the service returns is discarded, so a
                // failure the service reports through that code while leaving the array null looks
                // the same to callers as an exception.
                objInfMdb.m_lngGetDoctorIncome_historyTime(p_strHjalririaId, out dtmResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfMdb != null)
                {
                    objInfMdb = null;
                }
            }

            return dtmResult;
        }

        /// <summary>
        /// 获得科室历史计算时间点
        /// </summary>
        /// <returns></returns>
        public DateTime[] m_dtmGetDeptIncome_historyTime(string p_strHjalririaId)
        {
            // Follows the pattern of m_dtmGetDoctorIncome_historyTime and makes the same service
            // call, m_lngGetDoctorIncome_historyTime. For a given hjalriria id the two methods
            // therefore return the same time points.
            DateTime[] dtmResult = null;

            Inf_clsSvc_OutpBillIncome_CP objInfMdb = null;
            try
            {
                objInfMdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                objInfMdb.m_lngGetDoctorIncome_historyTime(p_strHjalririaId, out dtmResult);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInfMdb != null)
                {
                    objInfMdb = null;
                }
            }

            return dtmResult;
        }

        /// <summary>
        /// A variant of m_mthDepttotalQuery_CP with the same six indexes, history switch,
        /// patient-type switch and whole-day dates. In live mode it limits indexes 3 and 4 to the
        /// departments of employee m_strEmpid and index 5 to the employee's open groups. It binds
        /// the SQL to dw and retrieves here instead of using the web view. ReportName labels the
        /// SQL log entry, and the DataWindow title receives strHjalririaTitle as a prefix. Index 6
        /// again fills p_dtbResultForExport through the doctor-share service.
        /// </summary>
        public void m_mthDepttotalQuery_CPA(string p_strHjalririaId, string strHjalririaTitle, DataWindowControl dw, string str_index, string str_strRptID, string str_group, string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation, int p_intHistory,int intcmbType,string m_strEmpid, out DataTable p_dtbResultForExport)
        {
            p_strHjalririaId = m_strEscapeSql(p_strHjalririaId);
            str_strRptID = m_strEscapeSql(str_strRptID);
            str_group = m_strEscapeSql(str_group);
            m_strDateBegin = m_strEscapeSql(m_strDateBegin);
            m_strDateEnd = m_strEscapeSql(m_strDateEnd);
            // m_strEmpid enters the employee subqueries of indexes 3, 4 and 5 and is quote-doubled
            // like the other strings. It is not used by indexes 1, 2 and 6, nor by any history
            // query.
            m_strEmpid = m_strEscapeSql(m_strEmpid);
            #region 为查询SQL语句Hjalririaid添加限制条件
            string strHjalririaidParamPrevious = string.Empty;
            string strHjalririaidParamLast = string.Empty;
            // Same optional hjalriria condition as in the _CP method: a null or empty id leaves
            // both fragments empty, and every hjalriria is read.
            if (!string.IsNullOrEmpty(p_strHjalririaId))
            {
                strHjalririaidParamPrevious = " and a.hjalririaid_chr = '" + p_strHjalririaId + "' ";
                strHjalririaidParamLast = " and c.hjalririaid_chr = '" + p_strHjalririaId + "' ";
            }
            #endregion  

            //1.把数据从DataWindow控件中清出来
            dw.DataWindowObject = null;
            // Cleared first, so any index other than 6, and any export failure, hands back null.
            p_dtbResultForExport = null;
            string sql_main = "";
            // ReportName stays empty for an index outside "1" to "6", and that empty label is what
            // m_mthWriteSQLLog then receives.
            string ReportName = "";
            if (str_index == "1")
            {
                // The same text as index 1 of the _CP method. No employee restriction applies to
                // this index.
                sql_main = "select nvl(aa.dept_id, '充公') dept_name,\r\n" +
                           "       nvl(aa.exec_dept_id, '充公') execdept_name,\r\n" +
                           "       round(aa.tolfee_mny, 2) tolfee_mny\r\n" +
                           "  from (select (select c.deptname_vchr\r\n" +
                           "                  from t_bse_deptdesc c\r\n" +
                           "                 where c.deptid_chr = a.deptid_chr) dept_id,\r\n" +
                           "               (select d.deptname_vchr\r\n" +
                           "                  from t_bse_deptdesc d\r\n" +
                           "                 where d.deptid_chr = b.deptid_chr) exec_dept_id,\r\n" +
                           "               b.deptid_chr,\r\n" +
                           "               sum(b.tolfee_mny) tolfee_mny,\r\n" +
                           "                a.hjalririaid_chr\r\n" +
                           "          from t_opr_charge a, t_opr_outpatientrecipesumde b\r\n" +
                           "         where a.chargeno_chr = b.chargeno_chr\r\n" +
                           "           and a.status_int = 1\r\n" +
                           "           and a.recdate_dat between\r\n" +
                           "               to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "               to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID1_sql + "\r\n" +
                           "         group by a.hjalririaid_chr, a.deptid_chr, b.deptid_chr) aa\r\n" +
                           " order by aa.deptid_chr";
                // Each branch loads its DataWindow object before the shared steps at the end.
                // Describe, Modify and SetSqlSelect there act on whichever object is loaded at
                // that moment.
                dw.DataWindowObject = "d_chargedepttodept";
                // ReportName is used only as the label passed, with the final SQL, to
                // clsOpdPublic.m_mthWriteSQLLog before retrieval.
                ReportName = "门诊金额统计报表(按病人明细)";
            }
            else if (str_index == "2")
            {

                // The same as index 2 of the _CP method, including the 'X光材料费' fallback for
                // departments without a group row. No employee restriction applies.
                sql_main = "select aa.deptid_chr deptid_chr,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       cc.alltotalsum_mny,\r\n" +
                           "       dd.yptolfee_mny,\r\n" +
                           "       decode(cc.alltotalsum_mny,\r\n" +
                           "              0,\r\n" +
                           "              0,\r\n" +
                           "              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,\r\n" +
                           "       bb.groupname_chr,\r\n" +
                           "              nvl(bb.groupid_chr,\r\n" +
                           "           (select distinct a.groupid_chr\r\n" +
                           "              from t_aid_rpt_gop_def a\r\n" +
                           "             where a.groupname_chr = 'X光材料费')) as groupid_chr,\r\n" +
                           "       round(bb.tolfee_mny, 2) tolfee_mny\r\n" +
                           "  from (select a.deptid_chr, sum(a.zfs) zfs,a.hjalririaid_chr\r\n" +
                           "          from (select nvl((select g.deptname_vchr\r\n" +
                           "                             from t_bse_deptdesc g\r\n" +
                           "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                           "                           ' 充公') deptid_chr,\r\n" +
                           "                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge           a,\r\n" +
                           "                       t_opr_reciperelation   f,\r\n" +
                           "                       t_opr_outpatientrecipe c\r\n" +
                           "                 where a.chargeno_chr = f.chargeno_chr\r\n" +
                           "                   and a.status_int = 1\r\n" +
                           "                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  ) a\r\n" +
                           "         group by a.hjalririaid_chr, a.deptid_chr) aa,\r\n" +
                           "       (select dept_id deptid_chr,\r\n" +
                           "               groupname_chr,\r\n" +
                           "               groupid_chr,\r\n" +
                           "               sum(tolfee_mny) tolfee_mny,\r\n" +
                           "               hjalririaid_chr\r\n" +
                           "          from (select nvl((select rtrim(g.deptname_vchr)\r\n" +
                           "                             from t_bse_deptdesc g\r\n" +
                           "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                           "                           ' 充公') dept_id,\r\n" +
                           "                       c.groupid_chr,\r\n" +
                           "                       \r\n" +
                           "                       rtrim(c.groupname_chr) groupname_chr,\r\n" +
                           "                       b.tolfee_mny tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge                a,\r\n" +
                           "                       t_opr_outpatientrecipesumde b,\r\n" +
                           "                       t_aid_rpt_gop_def           c,\r\n" +
                           "                       t_aid_rpt_gop_rla           d\r\n" +
                           "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                           "                   and a.status_int = 1\r\n" +
                           "                   and c.rptid_chr = d.rptid_chr\r\n" +
                           "                   and c.groupid_chr = d.groupid_chr\r\n" +
                           "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                           "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  )\r\n" +
                           "        \r\n" +
                           "         group by hjalririaid_chr, groupid_chr, dept_id, groupname_chr\r\n" +
                           "         order by hjalririaid_chr, groupid_chr) bb,\r\n" +
                           "       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny, hjalririaid_chr\r\n" +
                           "          from (select nvl((select g.deptname_vchr\r\n" +
                           "                             from t_bse_deptdesc g\r\n" +
                           "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                           "                           ' 充公') deptid_chr,\r\n" +
                           "                       a.totalsum_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge a\r\n" +
                           "                 where a.status_int = 1\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + m_strRptID2_sql + ")\r\n" +
                           "         group by hjalririaid_chr, deptid_chr) cc,\r\n" +
                           "       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny,hjalririaid_chr\r\n" +
                           "          from (select nvl((select g.deptname_vchr\r\n" +
                           "                             from t_bse_deptdesc g\r\n" +
                           "                            where g.deptid_chr = a.deptid_chr),\r\n" +
                           "                           ' 充公') deptid_chr,\r\n" +
                           "                       b.tolfee_mny tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge                a,\r\n" +
                           "                       t_opr_outpatientrecipesumde b,\r\n" +
                           "                       t_aid_rpt_gop_def           c,\r\n" +
                           "                       t_aid_rpt_gop_rla           d\r\n" +
                           "                 where a.chargeno_chr = b.chargeno_chr\r\n" +
                           "                   and a.status_int = 1\r\n" +
                           "                   and c.rptid_chr = d.rptid_chr\r\n" +
                           "                   and c.groupid_chr = d.groupid_chr\r\n" +
                           "                   and c.rptid_chr = '" + str_strRptID + "'\r\n" +
                           "                   and c.groupid_chr in ('" + str_group + "')\r\n" +
                           "                   and d.typeid_chr = b.itemcatid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "  )\r\n" +
                           "         group by hjalririaid_chr, deptid_chr) dd\r\n" +
                           " where cc.deptid_chr = aa.deptid_chr(+)\r\n" +
                           "   and cc.deptid_chr = bb.deptid_chr(+)\r\n" +
                           "   and cc.deptid_chr = dd.deptid_chr(+)\r\n" +
                           "   and cc.hjalririaid_chr= aa.hjalririaid_chr(+)\r\n" +
                           "   and cc.hjalririaid_chr = bb.hjalririaid_chr(+)\r\n" +
                           "   and cc.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                           "  order by cc.hjalririaid_chr, bb.groupid_chr";
                dw.DataWindowObject = "d_chargedeptincome";
                ReportName = "门诊金额统计报表(按科室)";
            }
            else if (str_index == "3")
            {
                // History mode is the same stored-table query as in the _CP method and is not
                // limited by m_strEmpid. It can therefore show doctors outside the employee's
                // departments, whom live mode would hide.
                if (p_intHistory == 0)
                {

                    // aa uses old-style joins. e has (+), but e.deptid_chr = bb.deptid_chr has
                    // none, so only charges whose doctor maps to one of m_strEmpid's t_bse_deptemp
                    // departments remain, and '未明科室' cannot occur in aa. f has no (+) either, so a
                    // doctor without an employee row is dropped. The subquery bb has no hjalriria
                    // condition. If the employee is listed twice for one department, or a doctor
                    // maps to two of the employee's departments, charges count once per matching
                    // pair.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a,\r\n" +
                               "                       t_bse_doctorvsdept e,\r\n" +
                               "                       t_bse_employee f,\r\n" +
                               "                       (select b.deptid_chr from t_bse_deptemp b where b.empid_chr = '"+m_strEmpid+"') bb        \r\n" +
                               "                 where a.doctorid_chr = e.docotorid_chr(+)\r\n" +
                               "                   and a.hjalririaid_chr = e.hjalririaid_chr(+)\r\n" +
                               "                   and e.deptid_chr = bb.deptid_chr\r\n" +
                               "                   and a.doctorid_chr = f.empid_chr\r\n" +
                               "                   and a.status_int = 1  \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID3_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                 c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "          [patienttype]\r\n" +
                               "         where  d.recdate_dat between to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "               c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr and d.status_int = 1\r\n" +
                               "         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         [patienttype]\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 [patienttype]\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                 and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + " ) mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by aa.hjalririaid_chr, dd.groupid_chr";
                    // In this method [patienttype] sits only in cc, ee and dd, not in aa. The type
                    // filter therefore trims visit counts and group fees but never removes a
                    // doctor row that aa produced, which differs from index 3 of the _CP method.
                    if (intcmbType == 1)
                    {
                        sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        sql_main = sql_main.Replace("[patienttype]", "  ");
                    }
                }
                else
                {
                    sql_main = "select  aa.deptid_chr,\r\n" +
                           "       aa.doctorid_chr,\r\n" +
                           "       aa.doctorname,\r\n" +
                           "       aa.alltotalsum_mny,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zlrs,\r\n" +
                           "       aa.ffs,\r\n" +
                           "       aa.zlrc,\r\n" +
                           "       nvl(dd.groupid_chr,\r\n" +
                           "           (select distinct a.groupid_chr\r\n" +
                           "              from t_aid_rpt_gop_def a\r\n" +
                           "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                           "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                           "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                           "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                           "               aa.deptid_chr,\r\n" +
                           "               aa.doctorname,\r\n" +
                           "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                           "               sum(aa.zfs) as zfs,\r\n" +
                           "               sum(aa.zlrs) as zlrs,\r\n" +
                           "               sum(aa.ffs) as ffs,\r\n" +
                           "               sum(aa.zlrc) as zlrc,\r\n" +
                           "               aa.hjalririaid_chr\r\n" +
                           "          from (select distinct a.diagdr_chr,\r\n" +
                           "                                a.deptname_vchr as deptid_chr,\r\n" +
                           "                                a.doctorname_chr as doctorname,\r\n" +
                           "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                           "                                a.recipecount_int as zfs,\r\n" +
                           "                                a.recipecount_int as zlrs,\r\n" +
                           "                                a.recipenum_int as ffs,\r\n" +
                           "                                a.diagtimes as zlrc,\r\n" +
                           "                                a.recdate_dat,\r\n" +
                           "                                a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a\r\n" +
                           "                 where a.recdate_dat between\r\n" +
                           "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                           "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                           "       (select mm.doctorid_chr,\r\n" +
                           "               mm.groupid_chr,\r\n" +
                           "               mm.groupname_chr,\r\n" +
                           "               mm.tolfee_mny,\r\n" +
                           "               mm.hjalririaid_chr\r\n" +
                           "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                           "                       a.diaggroupname_vchr,\r\n" +
                           "                       c.groupid_chr,\r\n" +
                           "                       c.groupname_chr,\r\n" +
                           "                       a.tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a,\r\n" +
                           "                       t_aid_rpt_gop_def    c,\r\n" +
                           "                       t_aid_rpt_gop_rla    d\r\n" +
                           "                 where a.typeid_chr = d.typeid_chr\r\n" +
                           "                   and c.rptid_chr = d.rptid_chr\r\n" +
                           "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                           "                   and c.groupid_chr = d.groupid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                           " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                           "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                           "order by dd.groupid_chr";
                }
                dw.DataWindowObject = "d_chargedeptdocotr_tmp";
                // This label goes to the SQL log for index 3. Index 6 below is given the same
                // label, so the two cannot be told apart by label alone in the log.
                ReportName = "门诊金额统计报表(按身份)";
            }
            else if (str_index == "4")
            {
                // As in index 3, history mode ignores both m_strEmpid and m_strRptID4_sql.
                if (p_intHistory == 0)
                {

                    // Applies the same t_bse_deptemp restriction as index 3, but there is no
                    // [patienttype] marker, so intcmbType changes nothing for index 4.
                    // m_strRptID4_sql follows the hjalriria condition in aa. cc, ee and dd read
                    // every doctor in range and contribute only where aa has a matching row, so
                    // doctors outside the employee's departments never surface through them.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                   from t_opr_charge a,\r\n" +
                               "                       t_bse_doctorvsdept e,\r\n" +
                               "                       t_bse_employee f,\r\n" +
                               "                       (select b.deptid_chr from t_bse_deptemp b where b.empid_chr = '"+m_strEmpid+"') bb        \r\n" +
                               "                 where a.doctorid_chr = e.docotorid_chr(+)\r\n" +
                               "                   and a.hjalririaid_chr = e.hjalririaid_chr(+)\r\n" +
                               "                   and e.deptid_chr = bb.deptid_chr\r\n" +
                               "                   and a.doctorid_chr = f.empid_chr\r\n" +
                               "                   and a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + m_strRptID4_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "                nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr  and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "                nvl(e.deptname_vchr , '未明科室') as diagdept_chr, \r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "               c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr =\r\n" +
                               "                                                             b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss') " + strHjalririaidParamPrevious + ") mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by aa.hjalririaid_chr, dd.groupid_chr";
                }
                else
                {
                    sql_main = "select  aa.deptid_chr,\r\n" +
                           "       aa.doctorid_chr,\r\n" +
                           "       aa.doctorname,\r\n" +
                           "       aa.alltotalsum_mny,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zlrs,\r\n" +
                           "       aa.ffs,\r\n" +
                           "       aa.zlrc,\r\n" +
                           "       nvl(dd.groupid_chr,\r\n" +
                           "           (select distinct a.groupid_chr\r\n" +
                           "              from t_aid_rpt_gop_def a\r\n" +
                           "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                           "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                           "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                           "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                           "               aa.deptid_chr,\r\n" +
                           "               aa.doctorname,\r\n" +
                           "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                           "               sum(aa.zfs) as zfs,\r\n" +
                           "               sum(aa.zlrs) as zlrs,\r\n" +
                           "               sum(aa.ffs) as ffs,\r\n" +
                           "               sum(aa.zlrc) as zlrc,\r\n" +
                           "               aa.hjalririaid_chr\r\n" +
                           "          from (select distinct a.diagdr_chr,\r\n" +
                           "                                a.deptname_vchr as deptid_chr,\r\n" +
                           "                                a.doctorname_chr as doctorname,\r\n" +
                           "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                           "                                a.recipecount_int as zfs,\r\n" +
                           "                                a.recipecount_int as zlrs,\r\n" +
                           "                                a.recipenum_int as ffs,\r\n" +
                           "                                a.diagtimes as zlrc,\r\n" +
                           "                                a.recdate_dat,\r\n" +
                           "                                a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a\r\n" +
                           "                 where a.recdate_dat between\r\n" +
                           "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                           "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                           "       (select mm.doctorid_chr,\r\n" +
                           "               mm.groupid_chr,\r\n" +
                           "               mm.groupname_chr,\r\n" +
                           "               mm.tolfee_mny,\r\n" +
                           "               mm.hjalririaid_chr\r\n" +
                           "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                           "                       a.diaggroupname_vchr,\r\n" +
                           "                       c.groupid_chr,\r\n" +
                           "                       c.groupname_chr,\r\n" +
                           "                       a.tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a,\r\n" +
                           "                       t_aid_rpt_gop_def    c,\r\n" +
                           "                       t_aid_rpt_gop_rla    d\r\n" +
                           "                 where a.typeid_chr = d.typeid_chr\r\n" +
                           "                   and c.rptid_chr = d.rptid_chr\r\n" +
                           "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                           "                   and c.groupid_chr = d.groupid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                           " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                           "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                           "order by dd.groupid_chr";
                }
                dw.DataWindowObject = "d_chargedept_new";
                ReportName = "门诊金额统计报表(按收费科室)";
            }
            else if (str_index == "5")
            {
                // The restriction here is by professional group: the charge's groupid_chr must be
                // one of m_strEmpid's t_bse_groupemp groups with a null end_dat. With no open
                // membership the subquery is empty, and so is the report. The employee table f
                // again needs a matching row. Group names, join keys and the use of
                // m_strRptID4_sql in aa follow index 5 of the _CP method, and as there
                // p_intHistory and intcmbType have no effect.
                sql_main = "select aa.deptid_chr,\r\n" +
                           "       aa.doctorid_chr,\r\n" +
                           "       aa.doctorname,\r\n" +
                           "       aa.progroupname_chr,\r\n" +
                           "       aa.alltotalsum_mny,\r\n" +
                           "       cc.zfs,\r\n" +
                           "       cc.zfs,\r\n" +
                           "       cc.zfs as zlrs,\r\n" +
                           "       cc.ffs,\r\n" +
                           "       ee.zlrc,\r\n" +
                           "       nvl(dd.groupid_chr,\r\n" +
                           "           (select distinct a.groupid_chr\r\n" +
                           "              from t_aid_rpt_gop_def a\r\n" +
                           "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                           "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                           "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny\r\n" +
                           "  from (select deptid_chr,\r\n" +
                           "               doctorid_chr,\r\n" +
                           "               doctorname,\r\n" +
                           "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                           "               progroupname_chr,\r\n" +
                           "               hjalririaid_chr\r\n" +
                           "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                           "                       a.doctorid_chr,\r\n" +
                           "                       f.lastname_vchr as doctorname,\r\n" +
                           "                       a.totalsum_mny,\r\n" +
                           "                       nvl((select g.groupname_vchr\r\n" +
                           "                             from t_bse_groupdesc g\r\n" +
                           "                            where g.groupid_chr = a.groupid_chr),\r\n" +
                           "                           ' 充公') progroupname_chr,\r\n" +
                           "                           a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge a,\r\n" +
                           "                       t_bse_doctorvsdept e,\r\n" +
                           "                       t_bse_employee f,\r\n" +
                           "                       (select b.groupid_chr from t_bse_groupemp  b where b.empid_chr =  '"+m_strEmpid+"' and end_dat is null ) bb        \r\n" +
                           "                 where a.doctorid_chr = e.docotorid_chr(+)\r\n" +
                           "                   and a.hjalririaid_chr = e.hjalririaid_chr(+)\r\n" +
                           "                   and a.groupid_chr = bb.groupid_chr\r\n" +
                           "                   and a.doctorid_chr = f.empid_chr\r\n" +
                           "                   and a.status_int = 1 \r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID4_sql + ")\r\n" +
                           "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname, progroupname_chr) aa,\r\n" +
                           "       (select c.diagdr_chr,\r\n" +
                           "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                           "               nvl((select g.groupname_vchr\r\n" +
                           "                     from t_bse_groupdesc g\r\n" +
                           "                    where g.groupid_chr = d.groupid_chr),\r\n" +
                           "                   ' 充公') progroupname_chr,\r\n" +
                           "               sum(decode(c.recipeflag_int,\r\n" +
                           "                          1,\r\n" +
                           "                          case d.type_int\r\n" +
                           "                            when 1 then\r\n" +
                           "                             1\r\n" +
                           "                            when 3 then\r\n" +
                           "                             1\r\n" +
                           "                            when 2 then\r\n" +
                           "                             -1\r\n" +
                           "                            when 4 then\r\n" +
                           "                             -1\r\n" +
                           "                          end,\r\n" +
                           "                          0)) as zfs,\r\n" +
                           "               sum(decode(c.recipeflag_int,\r\n" +
                           "                          2,\r\n" +
                           "                          case d.type_int\r\n" +
                           "                            when 1 then\r\n" +
                           "                             1\r\n" +
                           "                            when 3 then\r\n" +
                           "                             1\r\n" +
                           "                            when 2 then\r\n" +
                           "                             -1\r\n" +
                           "                            when 4 then\r\n" +
                           "                             -1\r\n" +
                           "                          end,\r\n" +
                           "                          0)) as ffs,\r\n" +
                           "                          c.hjalririaid_chr\r\n" +
                           "          from t_opr_outpatientrecipe c\r\n" +
                           "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                           "                                              f.outpatrecipeid_chr\r\n" +
                           "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                           "                                  and d.status_int = 1\r\n" +
                           "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                           "         where d.recdate_dat between\r\n" +
                           "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                           "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) cc,\r\n" +
                           "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                           "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr, \r\n" +
                           "               nvl((select g.groupname_vchr\r\n" +
                           "                     from t_bse_groupdesc g\r\n" +
                           "                    where g.groupid_chr = d.groupid_chr),\r\n" +
                           "                   ' 充公') progroupname_chr,\r\n" +
                           "               sum(case d.type_int\r\n" +
                           "                     when 1 then\r\n" +
                           "                      1\r\n" +
                           "                     when 2 then\r\n" +
                           "                      -1\r\n" +
                           "                     when 4 then\r\n" +
                           "                      -1\r\n" +
                           "                     else\r\n" +
                           "                      0\r\n" +
                           "                   end) as zlrc,\r\n" +
                           "                   c.hjalririaid_chr\r\n" +
                           "          from t_opr_outpatientrecipe c\r\n" +
                           "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                           "                                              f.outpatrecipeid_chr\r\n" +
                           "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                           "                                  and d.status_int = 1\r\n" +
                           "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                           "         where d.recdate_dat between\r\n" +
                           "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                           "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr, d.groupid_chr) ee,\r\n" +
                           "       (select mm.dept_id deptid_chr,\r\n" +
                           "               mm.progroupname_chr,\r\n" +
                           "               mm.doctorid_chr,\r\n" +
                           "               mm.groupname_chr,\r\n" +
                           "               mm.groupid_chr,\r\n" +
                           "               sum(mm.tolfee_mny) tolfee_mny,\r\n" +
                           "               mm.hjalririaid_chr\r\n" +
                           "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                           "                       nvl((select g.groupname_vchr\r\n" +
                           "                             from t_bse_groupdesc g\r\n" +
                           "                            where g.groupid_chr = a.groupid_chr),\r\n" +
                           "                           ' 充公') progroupname_chr,\r\n" +
                           "                       f.groupid_chr,\r\n" +
                           "                       a.doctorid_chr,\r\n" +
                           "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                           "                       b.tolfee_mny tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from t_opr_charge a\r\n" +
                           "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                           "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                           "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                           "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                           "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                           "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                           "                 where a.status_int = 1 \r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + " ) mm\r\n" +
                           "         group by mm.dept_id,\r\n" +
                           "                  mm.groupname_chr,\r\n" +
                           "                  mm.doctorid_chr,\r\n" +
                           "                  mm.groupid_chr,\r\n" +
                           "                  mm.progroupname_chr,\r\n" +
                           "                  mm.hjalririaid_chr\r\n" +
                           "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                           " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                           "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                           "   and aa.progroupname_chr = cc.progroupname_chr(+)\r\n" +
                           "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                           "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                           "   and aa.progroupname_chr = ee.progroupname_chr(+)\r\n" +
                           "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                           "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                           "   and aa.progroupname_chr = dd.progroupname_chr(+)\r\n" +
                           "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                           "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                           "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                           "order by aa.hjalririaid_chr, dd.groupid_chr";
                dw.DataWindowObject = "d_chargeprogroupdocotr_new";
                ReportName = "专业组门诊金额统计报表(按专业组)";
            }
            else if (str_index == "6")
            {
                // Index 6 is not limited by m_strEmpid in either mode. Its SQL matches index 6 of
                // the _CP method.
                if (p_intHistory == 0)
                {

                    // The live doctor-share query: the index 3 shape plus score_chr and sumtolfee,
                    // with [patienttype] in all four blocks and ordering by group id only.
                    sql_main = "select aa.deptid_chr,\r\n" +
                               "       aa.doctorid_chr,\r\n" +
                               "       aa.doctorname,\r\n" +
                               "       aa.alltotalsum_mny,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs,\r\n" +
                               "       cc.zfs as zlrs,\r\n" +
                               "       cc.ffs,\r\n" +
                               "       ee.zlrc,\r\n" +
                               "       nvl(dd.groupid_chr,\r\n" +
                               "           (select distinct a.groupid_chr\r\n" +
                               "              from t_aid_rpt_gop_def a\r\n" +
                               "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                               "       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,\r\n" +
                               "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                               "       cast(dd.tolfee_mny as number(10, 2))  tolfee_mny,\r\n" +
                               "       (nvl((select gg.score_chr\r\n" +
                               "             from t_aid_gydoctorworkscore gg\r\n" +
                               "            where gg.groupid_chr = dd.groupid_chr),\r\n" +
                               "           0)*cast(dd.tolfee_mny as number(10, 2))) as sumtolfee\r\n" +
                               "  from (select deptid_chr,\r\n" +
                               "               doctorid_chr,\r\n" +
                               "               doctorname,\r\n" +
                               "               sum(totalsum_mny) alltotalsum_mny,\r\n" +
                               "               hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as deptid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       f.lastname_vchr as doctorname,\r\n" +
                               "                       a.totalsum_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a \r\n" +
                               "                  left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                  [patienttype]\r\n" +
                               "                  left outer join t_bse_employee f on a.doctorid_chr = f.empid_chr\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                   and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + m_strRptID3_sql + ")\r\n" +
                               "         group by hjalririaid_chr, deptid_chr, doctorid_chr, doctorname) aa,\r\n" +
                               "       (select c.diagdr_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          1,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as zfs,\r\n" +
                               "               sum(decode(c.recipeflag_int,\r\n" +
                               "                          2,\r\n" +
                               "                          case d.type_int\r\n" +
                               "                            when 1 then\r\n" +
                               "                             1\r\n" +
                               "                            when 3 then\r\n" +
                               "                             1\r\n" +
                               "                            when 2 then\r\n" +
                               "                             -1\r\n" +
                               "                            when 4 then\r\n" +
                               "                             -1\r\n" +
                               "                          end,\r\n" +
                               "                          0)) as ffs,\r\n" +
                               "                          c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "          [patienttype]\r\n" +
                               "         where  d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) cc,\r\n" +
                               "       (select c.diagdr_chr as doctorid_chr,\r\n" +
                               "               nvl(e.deptname_vchr , '未明科室') as diagdept_chr,\r\n" +
                               "               sum(case d.type_int\r\n" +
                               "                     when 1 then\r\n" +
                               "                      1\r\n" +
                               "                     when 2 then\r\n" +
                               "                      -1\r\n" +
                               "                     when 4 then\r\n" +
                               "                      -1\r\n" +
                               "                     else\r\n" +
                               "                      0\r\n" +
                               "                   end) as zlrc,\r\n" +
                               "                   c.hjalririaid_chr\r\n" +
                               "          from t_opr_outpatientrecipe c\r\n" +
                               "         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =\r\n" +
                               "                                              f.outpatrecipeid_chr\r\n" +
                               "         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr\r\n" +
                               "                                  and d.status_int = 1\r\n" +
                               "         left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                               "         [patienttype]\r\n" +
                               "         where d.recdate_dat between\r\n" +
                               "                to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                         to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamLast + "\r\n" +
                               "         group by c.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr) ee,\r\n" +
                               "       (select mm.dept_id deptid_chr,\r\n" +
                               "               mm.doctorid_chr,\r\n" +
                               "               mm.groupname_chr,\r\n" +
                               "               mm.groupid_chr,\r\n" +
                               "               sum(mm.tolfee_mny) tolfee_mny,\r\n" +
                               "               mm.hjalririaid_chr\r\n" +
                               "          from (select nvl(e.deptname_vchr , '未明科室') as dept_id,\r\n" +
                               "                       f.groupid_chr,\r\n" +
                               "                       a.doctorid_chr,\r\n" +
                               "                       rtrim(f.groupname_chr) groupname_chr,\r\n" +
                               "                       b.tolfee_mny tolfee_mny,\r\n" +
                               "                       a.hjalririaid_chr\r\n" +
                               "                  from t_opr_charge a\r\n" +
                               "                 inner join t_opr_outpatientrecipesumde b on a.chargeno_chr = b.chargeno_chr\r\n" +
                               "                 left outer join t_bse_doctorvsdept e on a.doctorid_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                               "                 [patienttype]\r\n" +
                               "                 inner join t_aid_rpt_gop_rla  d on  b.itemcatid_chr = d.typeid_chr  \r\n" +
                               "                 inner join t_aid_rpt_gop_def  f on  f.groupid_chr = d.groupid_chr\r\n" +
                               "                                                         and f.rptid_chr = d.rptid_chr\r\n" +
                               "                                                         and f.rptid_chr = '" + str_strRptID + "'\r\n" +
                               "                 where a.status_int = 1 \r\n" +
                               "                 and a.recdate_dat between\r\n" +
                               "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                               "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + "    ) mm\r\n" +
                               "         group by mm.dept_id,\r\n" +
                               "                  mm.groupname_chr,\r\n" +
                               "                  mm.doctorid_chr,\r\n" +
                               "                  mm.groupid_chr,\r\n" +
                               "                  mm.hjalririaid_chr\r\n" +
                               "         order by mm.hjalririaid_chr, mm.groupid_chr) dd\r\n" +
                               " where aa.deptid_chr = cc.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = cc.diagdr_chr(+)\r\n" +
                               "   and aa.deptid_chr = ee.diagdept_chr(+)\r\n" +
                               "   and aa.doctorid_chr = ee.doctorid_chr(+)\r\n" +
                               "   and aa.doctorid_chr = dd.doctorid_chr(+)\r\n" +
                               "   and aa.deptid_chr = dd.deptid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = cc.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)\r\n" +
                               "   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)\r\n" +
                               "order by dd.groupid_chr";

                    // Unlike index 3 of this method, the marker here also sits in aa. A chosen
                    // type can therefore remove doctor rows whose mapped department has the other
                    // inpatientoroutpatient_int value or no mapping at all.
                    if (intcmbType == 1)
                    {
                        sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 0");
                    }
                    else if (intcmbType == 2)
                    {
                        sql_main = sql_main.Replace("[patienttype]", @"inner join t_bse_deptdesc g
                                                            on e.deptid_chr = g.deptid_chr
                                                           and g.inpatientoroutpatient_int = 1");
                    }
                    else
                    {
                        sql_main = sql_main.Replace("[patienttype]", "  ");
                    }
                }
                else
                {
                    // The history form, returning score_chr but no sumtolfee, exactly as in the
                    // _CP method.
                    sql_main = "select  aa.deptid_chr,\r\n" +
                           "       aa.doctorid_chr,\r\n" +
                           "       aa.doctorname,\r\n" +
                           "       aa.alltotalsum_mny,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zfs,\r\n" +
                           "       aa.zlrs,\r\n" +
                           "       aa.ffs,\r\n" +
                           "       aa.zlrc,\r\n" +
                           "       nvl(dd.groupid_chr,\r\n" +
                           "           (select distinct a.groupid_chr\r\n" +
                           "              from t_aid_rpt_gop_def a\r\n" +
                           "             where a.groupname_chr = '新' and a.rptid_chr = '" + str_strRptID + "')) as groupid_chr,\r\n" +
                           "       nvl((select gg.score_chr from t_aid_gydoctorworkscore gg where gg.groupid_chr=dd.groupid_chr),0) as score_chr,\r\n" +
                           "       nvl(dd.groupname_chr, '新') as groupname_chr,\r\n" +
                           "       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny\r\n" +
                           "  from (select aa.diagdr_chr as doctorid_chr,\r\n" +
                           "               aa.deptid_chr,\r\n" +
                           "               aa.doctorname,\r\n" +
                           "               sum(aa.alltotalsum_mny) as alltotalsum_mny,\r\n" +
                           "               sum(aa.zfs) as zfs,\r\n" +
                           "               sum(aa.zlrs) as zlrs,\r\n" +
                           "               sum(aa.ffs) as ffs,\r\n" +
                           "               sum(aa.zlrc) as zlrc,\r\n" +
                           "               aa.hjalririaid_chr\r\n" +
                           "          from (select distinct a.diagdr_chr,\r\n" +
                           "                                a.deptname_vchr as deptid_chr,\r\n" +
                           "                                a.doctorname_chr as doctorname,\r\n" +
                           "                                a.doctol_mny as alltotalsum_mny,\r\n" +
                           "                                a.recipecount_int as zfs,\r\n" +
                           "                                a.recipecount_int as zlrs,\r\n" +
                           "                                a.recipenum_int as ffs,\r\n" +
                           "                                a.diagtimes as zlrc,\r\n" +
                           "                                a.recdate_dat,\r\n" +
                           "                                a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a\r\n" +
                           "                 where a.recdate_dat between\r\n" +
                           "                      to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                      to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") aa\r\n" +
                           "         group by aa.hjalririaid_chr, aa.diagdr_chr, aa.doctorname, aa.deptid_chr) aa,\r\n" +
                           "       (select mm.doctorid_chr,\r\n" +
                           "               mm.groupid_chr,\r\n" +
                           "               mm.groupname_chr,\r\n" +
                           "               mm.tolfee_mny,\r\n" +
                           "               mm.hjalririaid_chr\r\n" +
                           "          from (select a.diagdr_chr as doctorid_chr,\r\n" +
                           "                       a.diaggroupname_vchr,\r\n" +
                           "                       c.groupid_chr,\r\n" +
                           "                       c.groupname_chr,\r\n" +
                           "                       a.tolfee_mny,\r\n" +
                           "                       a.hjalririaid_chr\r\n" +
                           "                  from his_rpt_docincome_cp a,\r\n" +
                           "                       t_aid_rpt_gop_def    c,\r\n" +
                           "                       t_aid_rpt_gop_rla    d\r\n" +
                           "                 where a.typeid_chr = d.typeid_chr\r\n" +
                           "                   and c.rptid_chr = d.rptid_chr\r\n" +
                           "                   and c.rptid_chr =  '" + str_strRptID + "'\r\n" +
                           "                   and c.groupid_chr = d.groupid_chr\r\n" +
                           "                   and a.recdate_dat between\r\n" +
                           "                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                           "                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')" + strHjalririaidParamPrevious + ") mm) dd\r\n" +
                           " where aa.doctorid_chr = dd.doctorid_chr\r\n" +
                           "   and aa.hjalririaid_chr = dd.hjalririaid_chr\r\n" +
                           "order by dd.groupid_chr";
                }
                dw.DataWindowObject = "d_doctorshare";
                ReportName = "门诊金额统计报表(按身份)";
            }
            // The title is read from the DataWindow object just assigned, so the hjalriria prefix
            // is added once per call rather than stacking up on repeated queries.
            string strName = dw.Describe("t_title.text");
            // Describe returns the title text stored in the object that was just loaded. Modify
            // writes back strHjalririaTitle followed by that text, so a stored title T with prefix
            // P reads PT.
            dw.Modify("t_title.text='" + strHjalririaTitle + strName + "'");
            // t_date shows the begin and end strings joined by ' 至 ', as passed after quote
            // doubling and without the times the SQL appends.
            dw.Modify("t_date.text = '" + m_strDateBegin + " 至 " + m_strDateEnd + "'");

            // Preview is switched off, so the control shows the retrieved rows in normal mode
            // rather than as a print preview.
            dw.PrintProperties.Preview = false;
            // Redraw stays off through connecting, retrieving, sorting and group calculation, and
            // is switched back on only afterwards. The control therefore paints the final rows
            // once instead of repainting on each step.
            dw.SetRedrawOff();
            // The transaction comes from clsRptTransaction on each call, not from the caller. The
            // assignment goes to the parameter named m_objTransation, which hides the field of the
            // same name. When it returns null, no transaction is set here, and Retrieve uses
            // whatever transaction the control already holds.
            m_objTransation = jalmeDor.Base.Rpt.Gui.clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                // Connect runs on every query before SetTransaction attaches the transaction. On
                // this path the control is never handed a transaction that has not been asked to
                // connect.
                m_objTransation.Connect();
                dw.SetTransaction(m_objTransation);
            }
            //23.设置其Sql语句
            clsOpdPublic.m_mthWriteSQLLog(ReportName, sql_main);
            // SetSqlSelect runs after the object assignment, because loading an object brings in
            // its stored select; the text built above replaces that select for this retrieval. The
            // new select has to fit the columns of the loaded object. That is why each index keeps
            // the same column list in live and history modes.
            dw.SetSqlSelect(sql_main);
            // Retrieve takes no arguments, because every value is already written inline into the
            // select text.
            dw.Retrieve();
            // Sort with no new criteria applies the sort defined in the loaded object.
            // CalculateGroups then rebuilds the group breaks for that order, which is why it
            // follows the sort.
            dw.Sort();
            dw.CalculateGroups();
            dw.Refresh();
            dw.SetRedrawOn();
            dw.Refresh();
            // For index 6 the doctor-share service runs the same SQL a second time to build the
            // export table, after the DataWindow already holds the rows. It receives the logged-in
            // hjalriria id from clsGlobalValueTool, not p_strHjalririaId.
            if (str_index == "6")
            {

                Inf_clsSvc_OutpBillIncome_CP InfMdb = null;
                try
                {
                    InfMdb = clsServiceProxyFactory.Create<Inf_clsSvc_OutpBillIncome_CP>();
                    InfMdb.m_lngGetDoctorShare(sql_main, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultForExport);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_OutpBillIncome_CP)操作异常，" + ex.Message);
                }
                finally
                {
                    if (InfMdb != null)
                    {
                        InfMdb = null;
                    }
                }
            
            }
        }
        /// <summary>
        /// 通过web浏览器查看手术室统计数据
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private bool blGetOperationRoomCostsWeb(string strSql, string beginDate, string endDate)
        {
            // The first read of m_objViewer comes before the try block, so a call made before
            // Set_GUI_Apperance throws to the caller. Any value other than the exact string "1"
            // turns the web view off, records that on the viewer and returns false without
            // contacting any service.
            if (m_objViewer.m_strParam1152 != "1")
            {
                m_objViewer.BlpalyByWebBrowser = false;
                return false;
            }
            // The viewer is marked for web display before the service is called. It stays marked
            // even when the catch below returns false.
            m_objViewer.BlpalyByWebBrowser = true;
            System.Data.DataTable dtSourceSql = null;
            try
            {
                // m_lngGetDataByWebDisplay runs the prepared SQL and returns the rows through
                // dtSourceSql. The proxy is created and used within this try block, so a failure
                // in either step ends in the same catch.
                Inf_clsSvc_GroupWorkLoadReportcs inf = clsServiceProxyFactory.Create<Inf_clsSvc_GroupWorkLoadReportcs>();
                // Reshaping runs only when the service returns a code above 0 and a table with at
                // least one row. Otherwise the steps are skipped, and the table, which may be null
                // or empty, goes to the viewer as it is.
                if (inf.m_lngGetDataByWebDisplay(strSql, out dtSourceSql) > 0 && dtSourceSql != null && dtSourceSql.Rows.Count >0)
                {
                    // lstAddColName is filled by m_dtRowConversionColumn with the columns it
                    // added, and the merge step receives that list. The spread must therefore come
                    // before the merge in every branch.
                    List<string> lstAddColName = null;
                    clsDataSetHelper datasetHelper = new clsDataSetHelper();
                    ////把横排金额转换为列
                    if (m_objViewer.radBtn_1.Checked)
                    {
                        // For radBtn_1, execdept_name is passed as the column to spread and
                        // tolfee_mny as the value. The helper returns a new table, which replaces
                        // dtSourceSql.
                        dtSourceSql = datasetHelper.m_dtRowConversionColumn(dtSourceSql, "execdept_name", "tolfee_mny",out lstAddColName);
                        // Merges rows on dept_name over the added columns, with the flag passed as
                        // true. dept_name is renamed for display only afterwards, because the
                        // merge still refers to it by its original name.
                        dtSourceSql = datasetHelper.m_dtbMergerGroup(dtSourceSql, "dept_name", lstAddColName, true);
                        dtSourceSql.Columns["dept_name"].ColumnName = "开单科室-执行科室(—)";
                    }
                    else if ( m_objViewer.radBtn_2.Checked)
                    {
                        // For radBtn_2, groupname_chr is spread with tolfee_mny as the value, and
                        // rows are merged per deptid_chr before any renaming.
                        dtSourceSql = datasetHelper.m_dtRowConversionColumn(dtSourceSql, "groupname_chr", "tolfee_mny", out lstAddColName);
                        dtSourceSql = datasetHelper.m_dtbMergerGroup(dtSourceSql, "deptid_chr", lstAddColName, true);
                        // Columns.Remove throws ArgumentException when the name is missing, and a
                        // rename through the indexer on a missing name throws
                        // NullReferenceException. A table lacking any of these names therefore
                        // ends in the catch below and a false return.
                        dtSourceSql.Columns.Remove("合计");
                        dtSourceSql.Columns["deptid_chr"].ColumnName = "开单科室";
                        dtSourceSql.Columns["zfs"].ColumnName = "诊次";
                        dtSourceSql.Columns["yptolfee_mny"].ColumnName = "药品";
                        dtSourceSql.Columns["percent_yp"].ColumnName = "药品比例";
                        dtSourceSql.Columns["alltotalsum_mny"].ColumnName = "总计";
                        // Removed by this spelling. DataColumnCollection falls back to a
                        // case-insensitive lookup when no exact name matches, so a lowercase
                        // groupid_chr column is matched as well.
                        dtSourceSql.Columns.Remove("GROUPID_CHR");
                        // When the merged table has a 合计（不含膳食） column, it is moved to the last
                        // position. SetOrdinal with Count - 1 puts it after every other column: in
                        // a table of 10 columns it becomes column index 9.
                        if (dtSourceSql.Columns.Contains("合计（不含膳食）"))
                        {
                            dtSourceSql.Columns["合计（不含膳食）"].SetOrdinal(dtSourceSql.Columns.Count - 1);
                        }
                    }
                    else if ( m_objViewer.radBtn_3.Checked)
                    {
                        // For radBtn_3, the rows are first sorted through the default view by
                        // deptid_chr and then lastname_vchr, ascending. ToTable copies them into a
                        // new table in that order before the spread. The sort string needs both
                        // columns, and a result without them throws here and returns false through
                        // the catch.
                        DataView dv_6 = dtSourceSql.DefaultView;
                        dv_6.Sort = "deptid_chr, lastname_vchr ASC";
                        dtSourceSql = dv_6.ToTable();
                        dtSourceSql = datasetHelper.m_dtRowConversionColumn(dtSourceSql, "groupname_chr", "tolfee_mny", out lstAddColName);
                        dtSourceSql = datasetHelper.m_dtbMergerGroup(dtSourceSql, "deptid_chr", lstAddColName, true);
                        dtSourceSql.Columns.Remove("合计");
                        dtSourceSql.Columns["deptid_chr"].ColumnName = "开单科室";
                        dtSourceSql.Columns["lastname_vchr"].ColumnName = "医生名称";
                        // This branch also renames doctor_type and lastname_vchr. It has no drug
                        // column, so yptolfee_mny and percent_yp are never touched here.
                        dtSourceSql.Columns["doctor_type"].ColumnName = "类型";
                        dtSourceSql.Columns["zfs"].ColumnName = "诊次";
                        dtSourceSql.Columns["alltotalsum_mny"].ColumnName = "总计";
                        dtSourceSql.Columns.Remove("GROUPID_CHR");
                        if (dtSourceSql.Columns.Contains("合计（不含膳食）"))
                        {
                            dtSourceSql.Columns["合计（不含膳食）"].SetOrdinal(dtSourceSql.Columns.Count - 1);
                        }
                    }
                    else if (m_objViewer.radBtn_4.Checked)
                    {
                        // radBtn_4 repeats the radBtn_3 steps line for line. The two branches
                        // produce tables of the same shape and differ only in the title set below.
                        DataView dv_6 = dtSourceSql.DefaultView;
                        dv_6.Sort = "deptid_chr, lastname_vchr ASC";
                        dtSourceSql = dv_6.ToTable();

                        dtSourceSql = datasetHelper.m_dtRowConversionColumn(dtSourceSql, "groupname_chr", "tolfee_mny", out lstAddColName);
                        dtSourceSql = datasetHelper.m_dtbMergerGroup(dtSourceSql, "deptid_chr", lstAddColName, true);
                        dtSourceSql.Columns.Remove("合计");
                        dtSourceSql.Columns["deptid_chr"].ColumnName = "开单科室";
                        dtSourceSql.Columns["lastname_vchr"].ColumnName = "医生名称";
                        dtSourceSql.Columns["doctor_type"].ColumnName = "类型";
                        dtSourceSql.Columns["zfs"].ColumnName = "诊次";
                        dtSourceSql.Columns["alltotalsum_mny"].ColumnName = "总计";
                        dtSourceSql.Columns.Remove("GROUPID_CHR");
                        if (dtSourceSql.Columns.Contains("合计（不含膳食）"))
                        {
                            dtSourceSql.Columns["合计（不含膳食）"].SetOrdinal(dtSourceSql.Columns.Count - 1);
                        }
                    }
                }
                // The title is chosen by the checked radio button and prefixed with the full
                // hjalriria name. With no button checked, the title keeps its previous value.
                string hjalririaAllName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                if (m_objViewer.radBtn_1.Checked)
                {
                    m_objViewer.objWebInfo.Title = hjalririaAllName + "经济收入统计报表（门诊二）";
                }
                else if (m_objViewer.radBtn_2.Checked)
                {
                    m_objViewer.objWebInfo.Title = hjalririaAllName + "医生门诊收入统计报表";
                }
                else if (m_objViewer.radBtn_3.Checked)
                {
                    m_objViewer.objWebInfo.Title = hjalririaAllName + "门诊收入统计表（开单科室）";
                }
                else if (m_objViewer.radBtn_4.Checked)
                {
                    m_objViewer.objWebInfo.Title = hjalririaAllName + "门诊收入统计表（开单医生科室）";
                }
                // QueryDate shows the strings the caller passed, after quote doubling, joined by
                // ~. The _CP method passes date-only values, and the first method passes values
                // that include a time of day.
                m_objViewer.objWebInfo.QueryDate = "统计时间：" + beginDate + "~" + endDate;
                // PrintDate uses DateTime.Now with the default ToString, so its format follows the
                // current culture of the running thread.
                m_objViewer.objWebInfo.PrintDate = "打印时间：" + DateTime.Now.ToString();
                // The viewer receives the table even when no reshaping ran. It may get raw service
                // columns, an empty table or null.
                m_objViewer.m_setWebPage(dtSourceSql);
            }
            catch (Exception ex)
            {
                // Any exception from the service or from reshaping is logged with the exception
                // object and reported as false. The viewer's web-display flag set above stays
                // true.
                new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
                return false;
            }
            // True means the viewer was handed a table and a title, even when the table is empty
            // or null. m_mthDepttotalQuery_CP uses true to skip the doctor-share export.
            return true;
        }
    }
}
