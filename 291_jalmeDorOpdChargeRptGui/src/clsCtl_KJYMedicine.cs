/*
 * Runs a drug-quantity report in a DataWindow using hand-built Oracle SQL over a transaction that
 * Set_GUI_Apperance opens and stores, so that method must run before either query.
 * m_mthQueryKJYMedicine restricts medicines to the pharma types in the form's m_strPharmaidArr,
 * while m_mthQueryKJYMedicine_NEW instead keeps medicines flagged antibiotics_int = 1. Both read
 * the date range and login name from the form, load d_op_kjymedicinereport, set its header texts,
 * replace its SQL, retrieve, regroup and write the SQL to the log.
 */
using System;
using System.Linq;
using System.Text;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_KJYMedicine : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Shared by both query methods; it is connected once when the form is attached and reused
        /// for every retrieve.
        /// </summary>
        private Transaction m_objTransation;
        private frmOpdKJYMedicineReport m_objViewer;

        public clsCtl_KJYMedicine()
            : base()
        { }
        /// <summary>
        /// 设置窗体显示格式
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体</param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmOpdKJYMedicineReport)frmMDI_Child_Base_in;
            // If no transaction is returned, Connect is skipped and the null value is later passed
            // to SetTransaction.
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string m_strEscapeSqlValue(string strValue)
        {
            // Doubles each single quote so a value stays inside its SQL literal, e.g. ab'c becomes
            // ab''c; null passes through unchanged.
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        public void m_mthQueryKJYMedicine()
        {
            // The period keeps the pickers' full time of day, and the SQL range below uses these
            // exact times rather than widening them to whole days.
            string strRecDate = "统计时间: " + m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + " 至 " + m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strStartDate = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndDate = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strStatEmp = "统计人: " + m_objViewer.LoginInfo.m_strEmpName;
            string strReportName = m_objViewer.strReportName;

            // Builds a quoted, comma-separated IN list: every entry but the last gets a trailing
            // comma and the last is appended alone, so 01 and 02 give '01','02'. The array needs
            // at least one entry, because the final index read is Length - 1.
            StringBuilder sbPharmaid = new StringBuilder(m_objViewer.m_strPharmaidArr.Length * 10);
            for (int i = 0; i < m_objViewer.m_strPharmaidArr.Length - 1; i++)
            {
                //转判断条件时加上 ' '
                sbPharmaid.Append("'" + m_strEscapeSqlValue(m_objViewer.m_strPharmaidArr[i]) + "',");
            }
            sbPharmaid.Append("'" + m_strEscapeSqlValue(m_objViewer.m_strPharmaidArr[m_objViewer.m_strPharmaidArr.Length - 1]) + "'");

            // The inner query signs each quantity with decode: charge types 1 and 3 count as
            // positive and every other type as negative, so a type-1 row of 10 and a type-2 row of
            // 10 net to 0 in the sum. The (+) outer join keeps medicines with no matching pharma
            // type row, and only charges with status_int = 1 on undeleted items and medicines
            // count. Grouping also on pharmaname_vchr, which is not selected, gives one row per
            // pharma type within each department and medicine, ordered by that name.
            string strSql = @"select t.deptname_vchr,
       t.medicinename_vchr,
       t.medicinepreptypename_vchr,
       t.medspec_vchr,
       t.unitid_chr,
       sum(t.tolqty_dec) tolqty_dec
  from (select j.deptname_vchr,
               c.outpatrecipedeid_chr,
               e.medicinename_vchr,
               g.medicinepreptypename_vchr,
               e.medspec_vchr,
               h.pharmaname_vchr,
               (decode(a.type_int, 1, 1, 3, 1, -1) * c.tolqty_dec) tolqty_dec,
               c.unitid_chr
          from t_opr_charge                a,
               t_opr_reciperelation        b,
               t_opr_outpatientpwmrecipede c,
               t_opr_outpatientrecipe      cc,
               t_bse_chargeitem            d,
               t_bse_medicine              e,
               t_aid_medicinepreptype      g,
               t_bse_deptdesc              j,
               T_BSE_PHARMATYPE            h
         where a.chargeno_chr = b.chargeno_chr
           and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
           and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
           and c.itemid_chr = d.itemid_chr
           and d.itemsrcid_vchr = e.medicineid_chr
           and cc.diagdept_chr = j.deptid_chr
           and e.medicinepreptype_chr = g.medicinepreptype_chr
           and e.pharmaid_chr = h.pharmaid_chr(+)
           and e.pharmaid_chr in (" + sbPharmaid + @")
           and a.status_int = 1  and d.deleted_int  = 0  and e.deleted_int  = 0
           and a.recdate_dat between
               to_date('" + strStartDate + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strEndDate + @"', 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.deptname_vchr,
          t.medicinename_vchr,
          t.medicinepreptypename_vchr,
          t.medspec_vchr,
          t.pharmaname_vchr,
          t.unitid_chr
 order by t.pharmaname_vchr";

            // Clearing the object before naming it again makes the DataWindow load
            // d_op_kjymedicinereport afresh, so the texts and SQL set below start from the stored
            // definition.
            m_objViewer.DataWindowControl.DataWindowObject = null;
            m_objViewer.DataWindowControl.DataWindowObject = "d_op_kjymedicinereport";
            m_objViewer.DataWindowControl.Modify("t_title.text = '" + strReportName + "'");
            m_objViewer.DataWindowControl.Modify("t_date.text = '" + strRecDate + "'");
            m_objViewer.DataWindowControl.Modify("t_emp.text = '" + strStatEmp + "'");
            m_objViewer.DataWindowControl.PrintProperties.Preview = false;
            // SetSqlSelect then replaces the report's stored SELECT, and Retrieve runs it on the
            // transaction bound here.
            m_objViewer.DataWindowControl.SetTransaction(m_objTransation);
            m_objViewer.DataWindowControl.SetRedrawOff();
            m_objViewer.DataWindowControl.SetSqlSelect(strSql);
            m_objViewer.DataWindowControl.Retrieve();
            // Groups are recalculated after Retrieve so that group breaks and subtotals match the
            // new rows; redraw is switched back on only once the data is in place.
            m_objViewer.DataWindowControl.CalculateGroups();
            m_objViewer.DataWindowControl.Refresh();
            m_objViewer.DataWindowControl.SetRedrawOn();
            m_objViewer.DataWindowControl.Refresh();
            // The exact SQL text is logged after each run.
            clsOpdPublic.m_mthWriteSQLLog("药物使用量统计", strSql);
        }

        /// <summary>
        /// Same steps as m_mthQueryKJYMedicine, but the medicine filter is e.antibiotics_int = 1
        /// instead of the pharma-type IN list, and the deleted_int checks sit on the item join
        /// line.
        /// </summary>
        public void m_mthQueryKJYMedicine_NEW()
        {
            string strRecDate = "统计时间: " + m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss") + " 至 " + m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strStartDate = m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEndDate = m_objViewer.m_datEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strStatEmp = "统计人: " + m_objViewer.LoginInfo.m_strEmpName;
            string strReportName = m_objViewer.strReportName;
            string strSql = "";

            StringBuilder sbPharmaid = new StringBuilder(m_objViewer.m_strPharmaidArr.Length * 10);
            for (int i = 0; i < m_objViewer.m_strPharmaidArr.Length - 1; i++)
            {
                //转判断条件时加上 ' '
                sbPharmaid.Append("'" + m_objViewer.m_strPharmaidArr[i] + "',");
            }
            sbPharmaid.Append("'" + m_objViewer.m_strPharmaidArr[m_objViewer.m_strPharmaidArr.Length - 1] + "'");

            strSql = @"select t.deptname_vchr,
       t.medicinename_vchr,
       t.medicinepreptypename_vchr,
       t.medspec_vchr,
       t.unitid_chr,
       sum(t.tolqty_dec) tolqty_dec
  from (select j.deptname_vchr,
               c.outpatrecipedeid_chr,
               e.medicinename_vchr,
               g.medicinepreptypename_vchr,
               e.medspec_vchr,
               h.pharmaname_vchr,
               (decode(a.type_int, 1, 1, 3, 1, -1) * c.tolqty_dec) tolqty_dec,
               c.unitid_chr
          from t_opr_charge                a,
               t_opr_reciperelation        b,
               t_opr_outpatientpwmrecipede c,
               t_opr_outpatientrecipe      cc,
               t_bse_chargeitem            d,
               t_bse_medicine              e,
               t_aid_medicinepreptype      g,
               t_bse_deptdesc              j,
               T_BSE_PHARMATYPE            h
         where a.chargeno_chr = b.chargeno_chr
           and b.outpatrecipeid_chr = cc.outpatrecipeid_chr
           and cc.outpatrecipeid_chr = c.outpatrecipeid_chr
           and c.itemid_chr = d.itemid_chr  and d.deleted_int  = 0  and e.deleted_int  = 0
           and d.itemsrcid_vchr = e.medicineid_chr
           and cc.diagdept_chr = j.deptid_chr
           and e.medicinepreptype_chr = g.medicinepreptype_chr
           and e.pharmaid_chr = h.pharmaid_chr(+)
           and e.antibiotics_int = 1
           and a.status_int = 1
           and a.recdate_dat between
               to_date('" + strStartDate + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strEndDate + @"', 'yyyy-mm-dd hh24:mi:ss')) t
 group by t.deptname_vchr,
          t.medicinename_vchr,
          t.medicinepreptypename_vchr,
          t.medspec_vchr,
          t.pharmaname_vchr,
          t.unitid_chr
 order by t.pharmaname_vchr";

            m_objViewer.DataWindowControl.DataWindowObject = null;
            m_objViewer.DataWindowControl.DataWindowObject = "d_op_kjymedicinereport";
            m_objViewer.DataWindowControl.Modify("t_title.text = '" + strReportName + "'");
            m_objViewer.DataWindowControl.Modify("t_date.text = '" + strRecDate + "'");
            m_objViewer.DataWindowControl.Modify("t_emp.text = '" + strStatEmp + "'");
            m_objViewer.DataWindowControl.PrintProperties.Preview = false;
            m_objViewer.DataWindowControl.SetTransaction(m_objTransation);
            m_objViewer.DataWindowControl.SetRedrawOff();
            m_objViewer.DataWindowControl.SetSqlSelect(strSql);
            m_objViewer.DataWindowControl.Retrieve();
            m_objViewer.DataWindowControl.CalculateGroups();
            m_objViewer.DataWindowControl.Refresh();
            m_objViewer.DataWindowControl.SetRedrawOn();
            m_objViewer.DataWindowControl.Refresh();
            clsOpdPublic.m_mthWriteSQLLog("药物使用量统计", strSql);
        }
    }
}
