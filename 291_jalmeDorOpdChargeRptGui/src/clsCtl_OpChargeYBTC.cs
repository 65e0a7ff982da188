/*
 * Runs a doctor-level insurance charge statistic through a Sybase DataWindow, using SQL built in
 * code. Set_GUI_Apperance must run first: it binds the form and opens the report transaction that
 * m_mthQueryOpChargeYBTC later passes to the DataWindow. The query method builds header texts and
 * an IN list from the form's selected pay types and assembles an Oracle SELECT. It swaps that SQL
 * into a freshly loaded DataWindow object, retrieves and regroups the rows, then writes the SQL to
 * the log.
 */
using System;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 职工医疗统计
    /// </summary>
    public class clsCtl_OpChargeYBTC : clsController_Base
    {
        /// <summary>
        /// Shared by every query of this controller and opened once, when the form is attached.
        /// </summary>
        private Sybase.DataWindow.Transaction m_objTransation;

        public clsCtl_OpChargeYBTC()
        {
        }

        private frmRptOpChargeYBTC m_objViewer;

        /// <summary>
        /// 设置界面信息
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptOpChargeYBTC)frmMDI_Child_Base_in;
            this.m_objTransation = clsRptTransaction.m_objGetDwcTransaction();

            // The connection is opened only when a transaction object was returned.
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public void m_mthQueryOpChargeYBTC()
        {
            //查询条件
            string strState = "统计时间: " + this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") +
                              " 至 " + this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strStart = this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEnd = this.m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");

            string strEmp = "统计人: " + ((jalmeDor.Base.Gui.frmMDI_Child_Base)this.m_objViewer).LoginInfo.m_strEmpName;
            // The title is the hospital name followed by the t_title text of the DataWindow object
            // loaded at this moment.
            string strTitle = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR +
                              this.m_objViewer.DataWindowControl.Describe("t_title.text");

            #region 设置医保费别
            string strPayTypeList = string.Empty;
            if (this.m_objViewer.m_lstYBTCPayType.Count > 0)
            {
                foreach (string strPayType in this.m_objViewer.m_lstYBTCPayType)
                {
                    // Each pay type is wrapped in quotes, embedded quotes are doubled and null
                    // becomes an empty string. Example: A and B'C give " 'A',  'B''C', ", which
                    // the Trim and TrimEnd below turn into "'A',  'B''C'".
                    strPayTypeList = strPayTypeList + " '" + (strPayType ?? string.Empty).Replace("'", "''") + "', ";
                }

                strPayTypeList = strPayTypeList.Trim().TrimEnd(',');
            }
            else
            {
                // With no pay types the IN list becomes '', so the SQL stays valid; Oracle treats
                // '' as null, so no charge rows match.
                strPayTypeList = "''";
            }
            #endregion

            #region 统计SQL

            // t1 sums account and total amounts per doctor. t2 counts prescriptions per doctor,
            // adding 1 for type_int 1 or 3 and subtracting 1 for 2 or 4. t3 sums fees per doctor
            // and item category where flag_int is 2. The (+) outer joins keep doctors who have t1
            // rows but no t2 or t3 rows, and t1's figures repeat on each category row from t3.
            string strSql = @"select t4.lastname_vchr,
       t2.cfs,
       t1.acctsum_mny,
       t1.totalsum_mny,
       t3.typename_vchr,
       t3.tolfee_mny
  from (select a.doctorid_chr,
               sum(a.acctsum_mny) as acctsum_mny,
               sum(a.totalsum_mny) as totalsum_mny
          from t_opr_charge a
         where a.paytypeid_chr in (" + strPayTypeList + @")
           and a.recdate_dat between
               to_date('" + strStart + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
         group by a.doctorid_chr) t1,
       (select a.doctorid_chr,
               sum(decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0)) as cfs
          from t_opr_charge           a,
               t_opr_reciperelation   f1,
               t_opr_outpatientrecipe a1
         where a.chargeno_chr = f1.chargeno_chr
           and f1.outpatrecipeid_chr = a1.outpatrecipeid_chr
           and a.paytypeid_chr in (" + strPayTypeList + @")
           and a.recdate_dat between
               to_date('" + strStart + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
         group by a.doctorid_chr) t2,
       (select a.doctorid_chr,
               c.itemcatid_chr,
               d.typename_vchr,
               sum(c.tolfee_mny) as tolfee_mny
          from t_opr_charge                a,
               t_opr_chargedefinv          b,
               t_opr_outpatientrecipeinvde c,
               t_bse_chargeitemextype      d
         where a.chargeno_chr = b.chargeno_chr
           and b.invoiceno_vchr = c.invoiceno_vchr
           and c.itemcatid_chr = d.typeid_chr
           and d.flag_int = 2
           and a.paytypeid_chr in (" + strPayTypeList + @")
           and a.recdate_dat between
               to_date('" + strStart + @"', 'yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strEnd + @"', 'yyyy-mm-dd hh24:mi:ss')
         group by c.itemcatid_chr, d.typename_vchr, a.doctorid_chr) t3,
       t_bse_employee t4
 where t1.doctorid_chr = t4.empid_chr
   and t1.doctorid_chr = t2.doctorid_chr(+)
   and t1.doctorid_chr = t3.doctorid_chr(+)
   order by t4.lastname_vchr ";
            #endregion

            // Clearing the object and setting its name again reloads the DataWindow definition,
            // dropping earlier SQL and title edits before the new ones are applied.
            this.m_objViewer.DataWindowControl.DataWindowObject = null;
            this.m_objViewer.DataWindowControl.DataWindowObject = "d_op_chargeybtc_sollavio";
            this.m_objViewer.DataWindowControl.Modify("t_title.text = '" + strTitle + "'");
            this.m_objViewer.DataWindowControl.Modify("t_date.text = '" + strState + "'");
            this.m_objViewer.DataWindowControl.Modify("t_emp.text = '" + strEmp + "'");

            #region 数据库、DW设置

            this.m_objViewer.DataWindowControl.PrintProperties.Preview = false;
            this.m_objViewer.DataWindowControl.SetTransaction(m_objTransation);
            // Redraw stays off while the SQL is swapped and rows are retrieved, and is turned back
            // on before the final refresh.
            this.m_objViewer.DataWindowControl.SetRedrawOff();

            // SetSqlSelect replaces the object's own SELECT, so the result columns must match
            // those in the DataWindow definition.
            this.m_objViewer.DataWindowControl.SetSqlSelect(strSql);

            this.m_objViewer.DataWindowControl.Retrieve();
            this.m_objViewer.DataWindowControl.CalculateGroups();
            this.m_objViewer.DataWindowControl.Refresh();
            this.m_objViewer.DataWindowControl.SetRedrawOn();
            this.m_objViewer.DataWindowControl.Refresh();
            #endregion

            // The assembled SQL text is logged after retrieval, under a fixed label.
            clsOpdPublic.m_mthWriteSQLLog("药物使用量统计", strSql);
        }
    }
}
