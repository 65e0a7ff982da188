/*
 * Builds and runs an outpatient report of each doctor's charges by department and hospital area,
 * split by the fee groups of one report, with the share that a chosen set of groups makes of the
 * doctor's total. m_mthQuery escapes the caller's filters through m_strEscapeSql and
 * m_strBuildInList and inlines them into one Oracle SQL string. It then loads the
 * d_chargedoctormed DataWindow object and sets its title and date text. It binds a connection from
 * clsRptTransaction, logs the SQL, and retrieves, sorts and regroups the rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
   public  class clsCtl_RptChargeDoctorMed:clsController_Base
    {
       /// <summary>
       /// 查询工作量的SQL语句
       /// </summary>
       /// <param name="strHosId">院区ID</param>
       /// <param name="strHosName">院区名称</param>
       /// <param name="dw">DataWindow控件</param>
       /// <param name="strRptId">报表ID</param>
       /// <param name="strMedTypeId">需要统计的款项ID，多个用逗号分隔</param>
       /// <param name="strStart">统计开始日期YYYY-MM-DD</param>
       /// <param name="strEnd">统计结束日期YYYY-MM-DD</param>
       /// <param name="p_strDept">科室</param>
       /// <param name="m_objTransation">数据库连接</param>
       public void m_mthQuery(string strHosId, string strHosName, DataWindowControl dw, string strRptId, string strMedTypeId, string strStart, string strEnd, string p_strDept, Transaction m_objTransation)
       {
           string m_strSQL = string.Empty;
           string m_strHosWhere = string.Empty;
           //院区判断
           if (!string.IsNullOrEmpty(strHosId))
           {
               // Alias a is the charge table inside each of the three subqueries below, so this
               // filter is pasted into all three where clauses. A null or empty hospital id leaves
               // every area in.
               m_strHosWhere = " and a.hjalririaid_chr = '"+m_strEscapeSql(strHosId)+"' ";
           }

           string m_strDeptId = string.Empty;
           if (p_strDept == null)
           {
               p_strDept = "";
           }
           // "0000000" means all departments and adds no filter. Any other value filters aa's
           // department id, including a null that was turned into an empty string above. A doctor
           // with no department mapping carries the text 'null' as that id.
           if (p_strDept != "0000000")
           {
               m_strDeptId = " and aa.deptid_chr = '" + m_strEscapeSql(p_strDept) + "' ";
           }
           // The dates go into to_date calls with 00:00:00 and 23:59:59 appended, so both ends are
           // whole days. A start and end on the same day covers exactly that day.
           string m_strSqlStart = m_strEscapeSql(strStart);
           string m_strSqlEnd = m_strEscapeSql(strEnd);
           string m_strSqlRptId = m_strEscapeSql(strRptId);
           // The group ids become a quoted in-list used only by the ee subquery, while dd still
           // returns every group of the report.
           string m_strSqlMedTypeId = m_strBuildInList(strMedTypeId);
           // The query joins three subqueries to aa by doctor, department and area with Oracle (+)
           // outer joins. aa sums totalsum_mny of charges with status_int = 1 in the range. dd
           // sums detail tolfee_mny per fee group of strRptId, so aa's total repeats on each group
           // row. ee sums only the chosen groups. bl is ee's sum over aa's total times 100, with a
           // zero total treated as 1: a total of 200 with 50 in chosen groups gives 0.25 * 100 =
           // 25. A doctor with no grouped detail gets one row named '新'.
           dw.DataWindowObject = null;
           //获取SQL语句，查询不同款项大类、科室的及其总和
           m_strSQL = @"select aa.deptname_vchr as deptid_chr,
       aa.doctorname,
       aa.alltotalsum_mny,
       nvl(dd.groupname_chr, '新') as groupname_chr,
       cast(dd.tolfee_mny as number(10, 2)) tolfee_mny,
        cast(ee.medfee / decode(aa.alltotalsum_mny,0,1,aa.alltotalsum_mny) as number(10, 4))*100 bl
  from (select deptname_vchr,
               deptid_chr,
               doctorid_chr,
               doctorname,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr, '未明科室') as deptname_vchr,
                       nvl(e.deptid_chr, 'null') as deptid_chr,
                       a.doctorid_chr,
                       f.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                  left outer join t_bse_doctorvsdept e
                    on a.doctorid_chr = e.docotorid_chr
                   and e.hjalririaid_chr = a.hjalririaid_chr
                  left outer join t_bse_employee f
                    on a.doctorid_chr = f.empid_chr
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strSqlStart + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strSqlEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')
                   " + m_strHosWhere + @")
         group by hjalririaid_chr, deptid_chr, deptname_vchr, doctorid_chr, doctorname) aa,
       (select mm.deptname_vchr,
               mm.deptid_chr,
               mm.doctorid_chr,
               mm.groupname_chr,
               mm.groupid_chr,
               sum(mm.tolfee_mny) tolfee_mny,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr, '未明科室') as deptname_vchr,
                       nvl(e.deptid_chr, 'null') as deptid_chr,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b
                    on a.chargeno_chr = b.chargeno_chr
                  left outer join t_bse_doctorvsdept e
                    on a.doctorid_chr = e.docotorid_chr
                   and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla d
                    on b.itemcatid_chr = d.typeid_chr
                 inner join t_aid_rpt_gop_def f
                    on f.groupid_chr = d.groupid_chr
                   and f.rptid_chr = d.rptid_chr
                   and f.rptid_chr = '" + m_strSqlRptId + @"'
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strSqlStart + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strSqlEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')
                    " + m_strHosWhere + @") mm
         group by mm.deptid_chr,
                  mm.deptname_vchr,
                  mm.groupname_chr,
                  mm.doctorid_chr,
                  mm.groupid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr, mm.groupid_chr) dd,
         (  select mm.deptname_vchr,
               mm.deptid_chr,
               mm.doctorid_chr,
               nvl(sum(mm.tolfee_mny),0) medfee,
               mm.hjalririaid_chr
          from (select nvl(e.deptname_vchr, '未明科室') as deptname_vchr,
                       nvl(e.deptid_chr, 'null') as deptid_chr,
                       f.groupid_chr,
                       a.doctorid_chr,
                       rtrim(f.groupname_chr) groupname_chr,
                       b.tolfee_mny tolfee_mny,
                       a.hjalririaid_chr,b.chargeno_chr,b.seqid_chr
                  from t_opr_charge a
                 inner join t_opr_outpatientrecipesumde b
                    on a.chargeno_chr = b.chargeno_chr
                  left outer join t_bse_doctorvsdept e
                    on a.doctorid_chr = e.docotorid_chr
                   and e.hjalririaid_chr = a.hjalririaid_chr
                 inner join t_aid_rpt_gop_rla d
                    on b.itemcatid_chr = d.typeid_chr
                 inner join t_aid_rpt_gop_def f
                    on f.groupid_chr = d.groupid_chr
                   and f.rptid_chr = d.rptid_chr
                   and f.groupid_chr in (" + m_strSqlMedTypeId + @")
                   and f.rptid_chr = '" + m_strSqlRptId + @"'
                 where a.status_int = 1
                   and a.recdate_dat between
                       to_date('" + m_strSqlStart + @" 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and
                       to_date('" + m_strSqlEnd + @" 23:59:59', 'yyyy-mm-dd hh24:mi:ss')
                    " + m_strHosWhere + @") mm
         group by mm.deptid_chr,
                  mm.deptname_vchr,
                  mm.doctorid_chr,
                  mm.hjalririaid_chr
         order by mm.hjalririaid_chr)ee
 where aa.doctorid_chr = dd.doctorid_chr(+)
   and aa.deptid_chr = dd.deptid_chr(+)
   and aa.hjalririaid_chr = dd.hjalririaid_chr(+)
   and aa.doctorid_chr = ee.doctorid_chr(+)
   and aa.deptid_chr = ee.deptid_chr(+)
   and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
   " + m_strDeptId + @"
 order by aa.hjalririaid_chr, dd.groupid_chr";

           dw.DataWindowObject = "d_chargedoctormed";
           //模板标题
           string m_strWhere = dw.Describe("t_title.text");
           // The hospital name is put in front of the template's title text; for a template title
           // T the result is strHosName followed by T.
           dw.Modify("t_title.text='" + strHosName + m_strWhere + "'");
           //开始日期结束日期
           dw.Modify("t_date.text = '" + strStart + " 至 " + strEnd + "'");
           //是否预览报表
           dw.PrintProperties.Preview = false;
           //绑定DataWindow
           dw.SetRedrawOff();
           // The connection always comes from clsRptTransaction and overwrites the transaction
           // passed in. If it returns null, no transaction is set here before Retrieve.
           m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
           if (m_objTransation != null)
           {
               m_objTransation.Connect();
               dw.SetTransaction(m_objTransation);
           }

           clsOpdPublic.m_mthWriteSQLLog("医生药物构成比(门诊)", m_strSQL);

           // The built SQL replaces the object's own select, so the object's columns have to line
           // up with the six columns the query returns.
           dw.SetSqlSelect(m_strSQL);
           dw.Retrieve();
           // Sort applies the object's own sort criteria, and CalculateGroups rebuilds group
           // breaks on the sorted rows, so it must come after Sort.
           dw.Sort();
           dw.CalculateGroups();
           dw.Refresh();
           // Redraw was switched off before binding so that retrieve, sort and regrouping paint
           // once, and the final Refresh repaints with redraw back on.
           dw.SetRedrawOn();
           dw.Refresh();
       }

       /// <summary>
       /// Doubles single quotes so a value stays inside its SQL literal: it's becomes it''s. A null
       /// input returns null, which then concatenates as an empty string.
       /// </summary>
       private static string m_strEscapeSql(string p_strValue)
       {
           return p_strValue == null ? null : p_strValue.Replace("'", "''");
       }

       /// <summary>
       /// Turns a comma list into a quoted in-list. Each item is trimmed, one pair of outer quotes
       /// is removed and its doubled quotes undone, and empty items are dropped. The rest are
       /// re-escaped and quoted, so bare and pre-quoted input give the same result: " 01,'02',
       /// ,'a''b'" gives '01','02','a''b'. Null gives an empty string.
       /// </summary>
       private static string m_strBuildInList(string p_strValues)
       {
           if (p_strValues == null)
           {
               return string.Empty;
           }
           return string.Join(",", p_strValues.Split(',')
               .Select(s => s.Trim())
               .Select(s => s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'") ? s.Substring(1, s.Length - 2).Replace("''", "'") : s)
               .Where(s => s.Length > 0)
               .Select(s => "'" + m_strEscapeSql(s) + "'")
               .ToArray());
       }
    }
}
