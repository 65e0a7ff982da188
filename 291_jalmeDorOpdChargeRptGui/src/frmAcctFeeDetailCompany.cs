/*
 * Shows charge totals per account unit for a chosen campus and date range, with fee-group rows
 * beside each unit. A caller may pass the dynamic column, column count, start number and report id
 * through m_mthShow, which then shows the form. Load binds the DataWindow library and object and
 * initialises the campus picker. Each query click reloads the DataWindow object, opens a fresh
 * transaction, sets the title and runs m_lngFindGreenChannelDetail. That method builds the SQL,
 * retrieves and groups the rows, and disconnects and disposes the transaction in its finally
 * block.
 */
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using System;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmAcctFeeDetailCompany : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        private Transaction m_objTransation;

        int m_intStartMun = 4;
        int m_intColum = 7;
        string m_strColumnName = "tolfee_mny_t";
      /// <summary>
      /// Report id matched against the report group definitions in the query; it stays empty unless
      /// m_mthShow sets it.
      /// </summary>
      string m_strReportID = string.Empty;
        public frmAcctFeeDetailCompany()
        {
            InitializeComponent();
        }

        public void m_mthShow(string p_strDynamicColumnName, string p_ColNum, string p_StartNum,string p_strReportID)
        {
            m_strColumnName = p_strDynamicColumnName;
            // int.Parse throws FormatException on non-numeric text, so Show is never reached and
            // the form does not appear.
            m_intColum = int.Parse(p_ColNum);
            m_intStartMun = int.Parse(p_StartNum);
            m_strReportID = p_strReportID;
            this.Show();
        }

        private void frmAcctFeeDetailCompany_Load(object sender, EventArgs e)
        {
            LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            DataWindowObject = "d_opr_acctcompany";
            this.ctlHospSelected.m_mthInit();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            string p_hosption = this.ctlHospSelected.SelectedHjalririaId;
            // Clearing the object first makes the reassignment load it afresh, dropping earlier
            // Modify edits such as the previous title.
            DataWindowControl.DataWindowObject = null;
            DataWindowControl.DataWindowObject = "d_opr_acctcompany";
            // A new transaction is needed for every query because the query method disconnects and
            // disposes the previous one in its finally block.
            m_mthInitTransation();
            DataWindowControl.Modify("t_2.text = '" + this.ctlHospSelected.SelectedHjalririaName + "门诊记账病人明细报表(按单位汇总)'");
            this.m_lngFindGreenChannelDetail(p_hosption, this.LoginInfo.m_strEmpName,m_strReportID);
        }

        private void m_mthInitTransation()
        {
            m_objTransation = jalmeDor.Base.Rpt.Gui.clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                // The connection is opened before it is handed to the control, so the later
                // Retrieve has a live connection to use.
                m_objTransation.Connect();
                DataWindowControl.SetTransaction(m_objTransation);
            }
        }

        public void m_lngFindGreenChannelDetail(string p_strHjalririaId, string p_strEmpName,string p_strReportID)
        {
            //显示等待框
            DataWindowControl dwcOprHoper = DataWindowControl;
            // Returning here, before the progress bar is shown, leaves nothing on screen that
            // would need hiding.
            if (dwcOprHoper == null)
            {
                return;
            }
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");

            try
            {
                // Only the date part is kept; the SQL adds 00:00:00 to the start and 23:59:59 to
                // the end, so both end days count in full and equal dates cover one whole day.
                string p_StartDate = dtpStart.Value.ToString("yyyy-MM-dd");
                string p_EndDate = dtpEnd.Value.ToString("yyyy-MM-dd");

                //医分区查询
                string filterHos = string.Empty;
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // Single quotes are doubled so the id stays inside the SQL string literal.
                    filterHos += " and t.hjalririaid_chr = '" + p_strHjalririaId.Replace("'", "''") + "' ";
                }
                // A null report id is treated as empty, and quotes are doubled as for the campus
                // id.
                string strReportID = (p_strReportID ?? string.Empty).Replace("'", "''");
                // Subquery aa sums totalsum_mny per unit. Subquery dd lists each unit's fee
                // amounts with the group names defined for the report. The (+) outer join keeps
                // units that have no group rows, and nvl labels them '新' with a null fee.
                string p_Date_msg = " select aa.idno_vchr," +
                                  "         aa.unitname_vchr," +
                                  "         aa.xiaoji," +
                                  "         nvl(dd.groupname_chr, '新') as groupname_chr," +
                                  "         dd.tolfee_mny" +
                                  "    from (select a.idno_vchr, b.unitname_vchr, sum(t.totalsum_mny) as xiaoji" +
                                  "            from t_opr_charge t, t_bse_patientidentityno a, t_bse_acctunits b" +
                                  "           where t.paytypeid_chr = '0005'" +
                                  "             and a.idno_vchr = b.unitcode_vchr" +
                                  "             and t.patientid_chr = a.patientid_chr" +
                                  "             and t.recdate_dat between" +
                                  "                 to_date('"+p_StartDate+" 00:00:00', 'yyyy-mm-dd HH24:mi:ss') and" +
                                  "         to_date('"+p_EndDate+" 23:59:59', 'yyyy-mm-dd HH24:mi:ss')" +
                                      "{0}"+
                                  "           group by a.idno_vchr, b.unitname_vchr) aa," +
                                  "         (select mm.idno_vchr, mm.tolfee_mny, mm.groupname_chr" +
                                  "            from (select a.idno_vchr, c.tolfee_mny, d.groupname_chr" +
                                  "                    from t_opr_charge                t," +
                                  "                         t_bse_patientidentityno     a," +
                                  "                         t_opr_outpatientrecipesumde c," +
                                  "                         t_aid_rpt_gop_def           d," +
                                  "                         t_aid_rpt_gop_rla           e" +
                                  "                   where t.patientid_chr = a.patientid_chr" +
                                  "                     and d.groupid_chr = e.groupid_chr" +
                                  "                     and e.typeid_chr = c.itemcatid_chr" +
                                  "                     and d.rptid_chr = e.rptid_chr" +
                                  "             and d.rptid_chr = '" + strReportID + "'"+
                                  "                     and t.chargeno_chr = c.chargeno_chr"+
                                  "                     and t.paytypeid_chr='0005'"+
                                  "                     and t.recdate_dat between"+
                                  "                         to_date('"+p_StartDate+" 00:00:00', 'yyyy-mm-dd HH24:mi:ss') and" +
                                  "            to_date('"+p_EndDate+" 23:59:59', 'yyyy-mm-dd HH24:mi:ss')"+
                                  "             "+
                                  "             {0} ) mm) dd"+
                                  "   where aa.idno_vchr = dd.idno_vchr(+) ";
                // Both {0} placeholders get the same filter, so the unit totals and the fee-group
                // rows cover the same campus. An empty hjalriria id adds no condition. Literal
                // braces in the SQL would make Format throw.
                p_Date_msg = string.Format(p_Date_msg, filterHos);
                // Redraw stays off while rows are reset, retrieved, sorted and grouped, and is
                // turned back on only after grouping.
                dwcOprHoper.SetRedrawOff();
                dwcOprHoper.Reset();
                // Header texts are set after Reset and before Retrieve, and show the queried range
                // and the operator.
                dwcOprHoper.Modify("t_date.text = '" + p_StartDate + " 到 " + p_EndDate + "'");
                dwcOprHoper.Modify("t_oprname.text = '" + p_strEmpName + "'");
                dwcOprHoper.SetSqlSelect(p_Date_msg);
                dwcOprHoper.Retrieve();
                // Sort and CalculateGroups apply the DataWindow's own sort and grouping to the
                // retrieved rows.
                dwcOprHoper.Sort();
                dwcOprHoper.CalculateGroups();

                //绘制
                dwcOprHoper.SetRedrawOn();
                dwcOprHoper.Refresh();

                // The SQL is logged only when retrieval succeeds, since any exception jumps
                // straight to the catch block.
                clsOpdPublic.m_mthWriteSQLLog("记账病人门诊费用明细报表(按单位汇总)", p_Date_msg);
            }
            catch (Exception objEx)
            {
                // The error is shown to the user and not rethrown; the finally block still runs.
                clsMessageBox.Show(objEx.Message);
            }
            finally
            {
                // Runs on success and on failure alike: the progress bar is hidden and any open
                // transaction is closed.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                //断开数据库连接
                if (m_objTransation != null)
                {
                    m_objTransation.Disconnect();
                    m_objTransation.Dispose();
                }
            }
        }
    }
}
