/*
 * Runs an outpatient charge report on a PowerBuilder DataWindow, filtered by date range, operator
 * and pay type. Set_GUI_Apperance must run first: it binds the viewer form and opens the
 * DataWindow transaction that the other methods use. The two list loaders fill the operator and
 * pay-type combo boxes from the report service. Each one also fills a dictionary that maps the
 * shown name to its id. m_mthStat then turns the form's choices into SQL filters, builds the
 * report query, retrieves it into the DataWindow and writes the query text to a log file.
 */
using System;
using System.Collections.Generic;
using Sybase.DataWindow;
using System.Windows.Forms;
using System.Data;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Controller for frmMZGongfeijizhang_selbezo; holds the form, the database transaction and the
    /// name-to-id lookups shared between the loaders and m_mthStat.
    /// </summary>
    public class clsCtl_MZGongfeijizhang_selbezo : clsController_Base
    {
        /// <summary>
        /// Comes from clsRptTransaction in Set_GUI_Apperance and is handed to the DataWindow before
        /// each retrieve; it stays null if that factory returns null.
        /// </summary>
        private Transaction m_objTransation;
        private frmMZGongfeijizhang_selbezo m_objViewer;
        /// <summary>
        /// Trimmed operator name shown in cboEmp mapped to its OPEREMP_CHR id; m_mthStat reads it
        /// to turn the chosen name back into an id.
        /// </summary>
        private Dictionary<string, string> dicEmpList = new Dictionary<string, string>();
        /// <summary>
        /// Trimmed pay-type name shown in cboPayType mapped to its paytypeid_chr, read the same way
        /// by m_mthStat.
        /// </summary>
        private Dictionary<string, string> dicPayTypeList = new Dictionary<string, string>();

        public clsCtl_MZGongfeijizhang_selbezo()
        { 
        
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            // The cast throws if the child form is any other type; every later method uses
            // m_objViewer, so this call must come first.
            m_objViewer = (frmMZGongfeijizhang_selbezo)frmMDI_Child_Base_in;

            m_objTransation = new Transaction();

            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            // Connects only when the factory returned a transaction; otherwise the DataWindow gets
            // a null transaction in m_mthStat.
            if (m_objTransation != null)
            {
                m_objTransation.Connect();
            }
        }

        #region 获取划价员的信息
        /// <summary>
        /// 门诊收费信息
        /// </summary>
        public void m_mthGetChargeEmpList()
        {
            // If creating the proxy or calling the service throws, the error is only logged and
            // the method goes on with whatever table it holds, so the combo box may stay empty.
            DataTable dataTable = new DataTable();
            Inf_clsReport_Svc objInf_clsReport_Svc = null;
            try
            {
                objInf_clsReport_Svc = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                objInf_clsReport_Svc.m_lngGetChargeEmpList(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dataTable);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsReport_Svc != null)
                {
                    objInf_clsReport_Svc = null;
                }
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                int intnum = dataTable.Rows.Count;
                DataRow dtmp = null;
                for (int i = 0; i < intnum; i++)
                {
                    dtmp = dataTable.Rows[i];
                    // Names are trimmed before the check, so rows whose names differ only by
                    // spaces count as one: the first row's id is kept and the name is added once.
                    // The combo box and the dictionary stay in step.
                    if (!dicEmpList.ContainsKey(dtmp["lastname_vchr"].ToString().Trim()))
                    {
                        m_objViewer.cboEmp.Items.Add(dtmp["lastname_vchr"].ToString().Trim());
                        dicEmpList.Add(dtmp["lastname_vchr"].ToString().Trim(), dtmp["OPEREMP_CHR"].ToString().Trim());
                    }
                }
            }
        }
        #endregion

        #region 获取政策类型列表

        public void m_mthGetGovPayTypelist() {
            DataTable dataTable = new DataTable();

            // The form's pay-type setting is a '*'-separated id list; for example "01*02" is sent
            // as {"01","02"}. An empty setting gives one empty element.
            string[] payType = m_objViewer.strPayType.Split('*');

            Inf_clsReport_Svc objInf_clsReport_Svc = null;
            try
            {
                objInf_clsReport_Svc = clsServiceProxyFactory.Create<Inf_clsReport_Svc>();
                objInf_clsReport_Svc.m_lngGetGovPayTypelist(payType,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dataTable);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objInf_clsReport_Svc != null)
                {
                    objInf_clsReport_Svc = null;
                }
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                int intnum = dataTable.Rows.Count;
                DataRow dtmp = null;
                for (int i = 0; i < intnum; i++)
                {
                    dtmp = dataTable.Rows[i];
                    // Same first-wins rule as the operator list, keyed by trimmed pay-type name.
                    if (!dicPayTypeList.ContainsKey(dtmp["paytypename_vchr"].ToString().Trim()))
                    {
                        m_objViewer.cboPayType.Items.Add(dtmp["paytypename_vchr"].ToString().Trim());
                        dicPayTypeList.Add(dtmp["paytypename_vchr"].ToString().Trim(), dtmp["paytypeid_chr"].ToString().Trim());
                    }
                }
            }
        }
        #endregion

        #region 数据统计

        public void m_mthStat() {

            m_objViewer.m_dwShow.DataWindowObject = null;
            // The DataWindow object must be assigned before the Modify calls below, because they
            // set text objects inside this layout.
            m_objViewer.m_dwShow.DataWindowObject = "d_op_gongfeijizhang_selbezo";

            m_objViewer.m_dwShow.Modify("t_date.text = '" + m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + "至" + m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + "'");


            string paytype = string.Empty;
            if (m_objViewer.strPayType != string.Empty)
            {
                // Builds a quoted SQL list: quotes are doubled first, then each '*' becomes a
                // separator, so 01*02 becomes '01','02'. An empty setting leaves paytype empty and
                // adds no list filter.
                paytype = "'" + m_objViewer.strPayType.Replace("'", "''").Replace("*", "','") + "'";
            }


            // Times are added so the range covers both end days completely.
            string strdatestart = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strdateend = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            string strEmpCHR = string.Empty;
            string strPayTypeCHR = string.Empty;

            //操作员
            if (m_objViewer.cboEmp.Text.Trim() != string.Empty && m_objViewer.cboEmp.Text.Trim() != "全部")
            {
                if (dicEmpList.ContainsKey(m_objViewer.cboEmp.Text.Trim()))
                {
                    strEmpCHR = dicEmpList[m_objViewer.cboEmp.Text.Trim()].ToString();
                }
                m_objViewer.m_dwShow.Modify("t_emp.text = '" + m_objViewer.cboEmp.Text.Trim() + "'");
            }
            else
            {
                m_objViewer.m_dwShow.Modify("t_emp.text = '全部'");
            }

            if (m_objViewer.cboPayType.Text.Trim() != string.Empty && m_objViewer.cboPayType.Text.Trim() != "全部")
            {
                if (dicPayTypeList.ContainsKey(m_objViewer.cboPayType.Text.Trim()))
                {
                    strPayTypeCHR = dicPayTypeList[m_objViewer.cboPayType.Text.Trim()].ToString();
                }
                m_objViewer.m_dwShow.Modify("t_paytype.text = '" + m_objViewer.cboPayType.Text.Trim() + "'");
            }
            else
            {
                m_objViewer.m_dwShow.Modify("t_paytype.text = '全部'");
            }


            // strEmp and strPayChr are added both in subquery n and in the outer where clause.
            // Subquery m is not filtered by them, so its account and total sums cover every charge
            // of that patient and pay type in the range.
            string strEmp = string.Empty;
            if (strEmpCHR != string.Empty)
            {
                strEmp = "and g.operemp_chr = '" + strEmpCHR.Replace("'", "''") + "'";
            }

            // A chosen pay type narrows the report to that one id. Otherwise the report is limited
            // to the whole configured list built above, when that list is not empty.
            string strPayChr = string.Empty;
            if (strPayTypeCHR != string.Empty)
            {
                strPayChr = "and g.paytypeid_chr = '" + strPayTypeCHR.Replace("'", "''") + "'";
            }
            else if (paytype != string.Empty) {
                strPayChr = "and g.paytypeid_chr in ("+paytype+")";
            }

            // One row per pay type, card, patient and report group. n.renci counts the patient's
            // charges with type_int 1 or 3, and tolfee_mny sums recipe fees whose item category
            // belongs to that group in report 9001's group definitions.
            string strSql = @"select d.paytypename_vchr,
       c.patientcardid_chr,
       b.lastname_vchr,
       b.idcard_chr,
       n.renci,
       e.groupname_chr,
       m.acctsum_mny,
       m.totalsum_mny,
       sum(a.tolfee_mny) as tolfee_mny
  from t_opr_outpatientrecipesumde a,
       t_bse_patient b,
       t_bse_patientcard c,
       t_bse_patientpaytype d,
       t_aid_rpt_gop_def e,
       t_aid_rpt_gop_rla f,
       t_opr_charge g,
       (select sum(g.acctsum_mny) as acctsum_mny,
               sum(g.totalsum_mny) as totalsum_mny,
               g.patientid_chr,
               g.paytypeid_chr
          from t_opr_charge g
         where g.operdate_dat between to_date('" + strdatestart + @"','yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strdateend + @"','yyyy-mm-dd hh24:mi:ss')
         group by g.patientid_chr, g.paytypeid_chr) m,
      (select count(1) renci, g.patientid_chr, g.paytypeid_chr
          from t_opr_charge g
         where g.type_int in (1, 3)
         " + strEmp + " " + strPayChr + @"
           and g.operdate_dat between to_date('" + strdatestart + @"','yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strdateend + @"','yyyy-mm-dd hh24:mi:ss')
         group by g.patientid_chr, g.paytypeid_chr)n
 where a.chargeno_chr = g.chargeno_chr
   and g.patientid_chr = b.patientid_chr
   and b.patientid_chr = c.patientid_chr
   and g.paytypeid_chr = d.paytypeid_chr
   and e.rptid_chr = f.rptid_chr
   and e.groupid_chr = f.groupid_chr
   and f.rptid_chr = '9001'
   and f.typeid_chr = a.itemcatid_chr
   and m.patientid_chr = b.patientid_chr
   and n.patientid_chr = b.patientid_chr
   and m.paytypeid_chr = d.paytypeid_chr
   and n.paytypeid_chr = d.paytypeid_chr
" + strEmp + strPayChr + @"
   and g.operdate_dat between to_date('" + strdatestart + @"','yyyy-mm-dd hh24:mi:ss') and
               to_date('" + strdateend + @"','yyyy-mm-dd hh24:mi:ss')
 group by d.paytypename_vchr,
          c.patientcardid_chr,
          b.lastname_vchr,
          b.idcard_chr,
          e.groupname_chr,
          n.renci,
          m.acctsum_mny,
          m.totalsum_mny
";

            m_objViewer.m_dwShow.PrintProperties.Preview = false;
            m_objViewer.m_dwShow.SetTransaction(m_objTransation);
            // Redraw stays off while the SQL is swapped and rows are retrieved, so the control is
            // drawn once after the groups are worked out.
            m_objViewer.m_dwShow.SetRedrawOff();
            m_objViewer.m_dwShow.SetSqlSelect(strSql);

            m_objViewer.m_dwShow.Retrieve();

            // Group values are recalculated after Retrieve so they reflect the new rows.
            m_objViewer.m_dwShow.CalculateGroups();
            m_objViewer.m_dwShow.Refresh();
            m_objViewer.m_dwShow.SetRedrawOn();
            m_objViewer.m_dwShow.Refresh();

            clsLogText objLog = new clsLogText();
            // Every run appends the full query text, including the chosen filters, to a fixed file
            // path.
            objLog.Log2File(@"d:\code\log.txt", strSql);
        }
        #endregion
    }
}
