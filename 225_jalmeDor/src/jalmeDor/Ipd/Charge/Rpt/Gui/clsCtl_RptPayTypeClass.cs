/*
 * Builds the SQL text for a per-patient receipts report and runs it through the caller's
 * DataWindowControl. For each register it gets the total of charges with status 1 in the date
 * range and the sum for each item category. These are joined to the patient name and the category
 * name, and the SQL text is written to the log. The pay-type condition and the optional department
 * filter are put into both subqueries, so the totals and the category sums cover the same charges.
 */
using System;
using System.Data;
using System.Windows.Forms ;

using Sybase.DataWindow ;

using jalmeDor.Base.Gui ;
using jalmeDor.Base.Global ;
using jalmeDor.Pub.Utility ;
using System.Collections;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    internal class clsCtl_RptPayTypeClass : clsController_Base
    {
        private frmRptPayTypeClass m_objViewer;
        private clsDcl_RptPayTypeClass m_objDomain;
        private string hospname = "";
        /// <summary>
        /// 医院名
        /// </summary>
        public string HjalririaName
        {
            get { return hospname; }
            set { hospname = value; }
        }
        public clsCtl_RptPayTypeClass()
        {

            m_objDomain = new clsDcl_RptPayTypeClass();
            // The hospital name comes from global settings; this class only stores it and does not
            // use it in the query.
            hospname = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmRptPayTypeClass)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null stays null.
        /// </summary>
        private static string m_strEscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 身份实收统计报表
        /// </summary>
        public void m_mthRptPayTypeClass(string BeginDate, string EndDate, string SubPayType, ArrayList DeptIDArr, DataWindowControl dwRep)
        {
            dwRep.Modify("t_date.text = '统计时间： 从 " + BeginDate + " 到 " + EndDate + "'");
            // The dates are compared as 'yyyy-mm-dd' strings, which sort in date order only if
            // BeginDate and EndDate use the same format. SubPayType is added as SQL text exactly
            // as given, so it must be empty or begin with its own " and ...".
            string sqlSelect = "select ta.registerid_chr, c.lastname_vchr, ta.totalsum, tb.itemcatid_chr,\r\n                                 d.typename_vchr, tb.catsum\r\n                            from (select a.registerid_chr, sum(a.totalsum_mny) as totalsum\r\n                                    from t_opr_bih_charge a,\r\n                                         t_opr_bih_register c    \r\n                                   where a.registerid_chr = c.registerid_chr \r\n                                     and a.status_int = 1 \r\n                                     and (to_char(a.operdate_dat, 'yyyy-mm-dd') between '" + m_strEscapeSql(BeginDate) + "' and '" + m_strEscapeSql(EndDate) + "') " + SubPayType;
            string strSQLDeptName = "";
            if ((DeptIDArr != null) && (DeptIDArr.Count > 0))
            {
                string strDeptName = "";
                for (int i = 0; i < DeptIDArr.Count; i++)
                {
                    // Alias c here is t_opr_bih_register inside the subqueries, not the
                    // registerdetail table that c names in the outer query.
                    strDeptName = strDeptName + "c.areaid_chr = '" + m_strEscapeSql(DeptIDArr[i].ToString()) + "' or ";
                }
                // Example: IDs A and B give "c.areaid_chr = 'A' or c.areaid_chr = 'B' or ". Trim
                // removes the last space, and cutting two characters drops the final "or", which
                // gives " and (c.areaid_chr = 'A' or c.areaid_chr = 'B' )".
                strDeptName = strDeptName.Trim();
                strSQLDeptName = strSQLDeptName + " and (" + strDeptName.Substring(0, strDeptName.Length - 2) + ")";
            }
            // The (+) marks are Oracle outer joins, so a register with no detail row or a category
            // with no type name still appears, with those columns empty.
            sqlSelect = string.Concat(new object[] { sqlSelect, strSQLDeptName, " \r\n                                  group by a.registerid_chr) ta,\r\n                                 (select a.registerid_chr, b.itemcatid_chr,\r\n                                         sum(b.totalsum_mny) as catsum\r\n                                    from t_opr_bih_charge a, t_opr_bih_chargecat b, t_opr_bih_register c \r\n                                   where a.chargeno_chr = b.chargeno_chr \r\n                                     and a.registerid_chr = c.registerid_chr\r\n                                     and a.status_int = 1 \r\n                                     and (to_char(a.operdate_dat, 'yyyy-mm-dd') between '", m_strEscapeSql(BeginDate), "' and '", m_strEscapeSql(EndDate), "') ", SubPayType, strSQLDeptName, " \r\n                                  group by a.registerid_chr, b.itemcatid_chr) tb,\r\n                                 t_opr_bih_registerdetail c,\r\n                                 t_bse_chargeitemextype d\r\n                           where ta.registerid_chr = tb.registerid_chr\r\n                             and ta.registerid_chr = c.registerid_chr(+)\r\n                             and tb.itemcatid_chr = d.typeid_chr(+)\r\n                        order by c.lastname_vchr" });

            dwRep.SetRedrawOff();
            // Replaces the report's own SELECT; Retrieve then runs the built query.
            dwRep.SetSqlSelect(sqlSelect);
            dwRep.Retrieve();
            dwRep.Refresh();
            dwRep.SetRedrawOn();

            clsBIHPublic.WriteSQLLog("身份实收", sqlSelect);
        }

        /// <summary>
        /// 取得身份信息
        /// </summary>
        public long m_lngGetPayTypeInfo(out DataTable dt)
        {
            long ret = new clsDcl_AidChoosePayType().m_lngGetPayTypeInfo(out dt);

            return ret;

        }
    }
}
