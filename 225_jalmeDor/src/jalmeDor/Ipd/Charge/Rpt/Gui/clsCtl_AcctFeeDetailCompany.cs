/*
 * Builds and shows a report of green-channel patient charges for the chosen date range, with a
 * subtotal for each charge number and each patient's employer unit. The host form is attached
 * through Set_GUI_Apperance, and m_mthInitTransation binds a connected DataWindow transaction to
 * its grid. m_lngFindGreenChannelDetail then loads SQL into that grid, retrieves it and logs it.
 * In every case it disconnects and disposes the transaction when it finishes, so the transaction
 * lasts only one query. m_lngFindModeName passes a form-name lookup to the domain object.
 */
using System;
using System.Windows.Forms;

using jalmeDor.Base.Gui;  
using Sybase.DataWindow;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_AcctFeeDetailCompany : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance; the query methods read the date pickers and the m_dwShow grid
        /// through it.
        /// </summary>
        frmAcctFeeDetailCompany m_objectViewer;
        private clsDcl_ReportZY objDomain;
        /// <summary>
        /// Holds the type ID last passed to m_lngFindModeName.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// Created and connected in m_mthInitTransation, then disconnected and disposed in the
        /// finally block of m_lngFindGreenChannelDetail.
        /// </summary>
        private Transaction m_objTransation;

        public clsCtl_AcctFeeDetailCompany()
        {
            objDomain = new clsDcl_ReportZY();
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The 'as' cast gives null when the form is of another type, and later members use
            // this field without a null check.
            m_objectViewer = frmMDI_Child_Base_in as frmAcctFeeDetailCompany;
        }

        internal void m_mthInitTransation()
        {
            // When the shared factory returns null, the grid is not given a transaction here.
            m_objTransation = clsRptTransaction.m_objGetDwcTransaction();
            if (m_objTransation != null)
            {
                // The connection is opened before the transaction is handed to the grid, so a
                // later Retrieve has a live connection.
                m_objTransation.Connect();
                m_objectViewer.m_dwShow.SetTransaction(m_objTransation);
            }
        }

        /// <summary>
        /// 查询绿色通道病人费用按单位汇总明细
        /// </summary>        
        public void m_lngFindGreenChannelDetail(string p_strEmpName, string p_strReportID)
        {
            try
            {
                ((Form)m_objectViewer).Cursor = Cursors.WaitCursor;

                // Only the day part is kept; the SQL adds 00:00:00 to the start and 23:59:59 to
                // the end, so the whole end day is included.
                string strStartDate = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEndDate = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

                // Subquery a sums totalsum_mny for each charge number and report group, mapping
                // item categories to groups through t_aid_rpt_gop_rla for report '9005'. Subquery
                // h adds those sums again per charge number to give xiaoji, the subtotal. The
                // outer join (+) on unit code keeps rows whose employer code has no match in
                // t_bse_acctunits, with a null unit name. p_strReportID is compared with the pay
                // type after its quotes are doubled, so O'Neil becomes O''Neil.
                string strSql = "select g.empdeptid_vchr as idno_vchr,\r\n"
                + "                                           f.unitname_vchr,a.chargeno_chr,\r\n"
                + "                                           h.xiaoji,\r\n"
                + "                                           a.groupname_chr,\r\n"
                + "                                           a.tolfee_mny\r\n"
                + "                                      from (select a.chargeno_chr,\r\n"
                + "                                                   sum(a.totalsum_mny) tolfee_mny,\r\n"
                + "                                                   b.groupname_chr\r\n"
                + "                                              from t_opr_bih_chargecat a,\r\n"
                + "                                                   t_aid_rpt_gop_def b,\r\n"
                + "                                                   (select groupid_chr, typeid_chr\r\n"
                + "                                                      from t_aid_rpt_gop_rla\r\n"
                + "                                                     where rptid_chr = '9005') c\r\n"
                + "                                             where a.itemcatid_chr = c.typeid_chr\r\n"
                + "                                               and b.groupid_chr = c.groupid_chr\r\n"
                + "                                              and b.rptid_chr = '9005'\r\n"
                + "                                             group by b.groupname_chr, a.chargeno_chr\r\n"
                + "                                             order by a.chargeno_chr) a,\r\n"
                + "                                           t_opr_bih_charge b,\r\n"
                + "                                           t_opr_bih_register c,\r\n"
                + "                                           t_bse_patient d,\r\n"
                + "                                           t_opr_bih_registerdetail g,\r\n"
                + "                                           t_bse_acctunits f,\r\n"
                + "                                           (select chargeno_chr, sum(totalsum) xiaoji\r\n"
                + "                                              from (select a.chargeno_chr,\r\n"
                + "                                                           sum(a.totalsum_mny) totalsum,\r\n"
                + "                                                           b.groupname_chr\r\n"
                + "                                                      from t_opr_bih_chargecat a,\r\n"
                + "                                                           t_aid_rpt_gop_def b,\r\n"
                + "                                                           (select groupid_chr, typeid_chr\r\n"
                + "                                                              from t_aid_rpt_gop_rla\r\n"
                + "                                                             where rptid_chr = '9005') c\r\n"
                + "                                                     where a.itemcatid_chr = c.typeid_chr\r\n"
                + "                                                       and b.groupid_chr = c.groupid_chr\r\n"
                + "                                                          and b.rptid_chr = '9005'\r\n"
                + "                                                     group by b.groupname_chr, a.chargeno_chr\r\n"
                + "                                                     order by a.chargeno_chr)\r\n"
                + "                                             group by chargeno_chr) h\r\n"
                + "                                     where a.chargeno_chr = b.chargeno_chr\r\n"
                + "                                       and b.registerid_chr = c.registerid_chr\r\n"
                + "                                       and c.registerid_chr = g.registerid_chr\r\n"
                + "                                       and d.patientid_chr = c.patientid_chr\r\n"
                + "                                       and g.empdeptid_vchr = f.unitcode_vchr(+)\r\n"
                + "                                       and a.chargeno_chr = h.chargeno_chr\r\n"
                + "                                       and c.paytypeid_chr = '" + (p_strReportID == null ? null : p_strReportID.Replace("'", "''")) + "'\r\n"
                + "                                       and g.empdeptid_vchr is not null\r\n"
                + "                                       and b.status_int = 1\r\n"
                + "                                       and b.operdate_dat between\r\n"
                + "                                           to_date('" + strStartDate + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and\r\n"
                + "                                           to_date('" + strEndDate + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')";

                // Redraw stays off while the grid is reset, re-queried, sorted and regrouped, so
                // the rows are not repainted at each step.
                m_objectViewer.m_dwShow.SetRedrawOff();
                m_objectViewer.m_dwShow.Reset();
                // The report header text t_date shows the two dates joined by 到.
                m_objectViewer.m_dwShow.Modify("t_date.text = '" + strStartDate + " 到 " + strEndDate + "'");
                m_objectViewer.m_dwShow.SetSqlSelect(strSql);
                m_objectViewer.m_dwShow.Retrieve();
                // Sorting runs before CalculateGroups so that group breaks and group totals follow
                // the sorted row order.
                m_objectViewer.m_dwShow.Sort();
                m_objectViewer.m_dwShow.CalculateGroups();
                m_objectViewer.m_dwShow.SetRedrawOn();
                ((System.Windows.Forms.Control)m_objectViewer.m_dwShow).Refresh();
                //(日志)
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog("住院记账病人统计报表(按单位汇总)", strSql);
            }
            catch (Exception error)
            {
                // Any failure in building, retrieving or logging is shown as an error box owned by
                // the viewer form. The rest of the method is skipped.
                MessageBox.Show(m_objectViewer, error.Message, "系统提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                ((Form)m_objectViewer).Cursor = Cursors.Default;

                // This runs after both success and failure, so each call closes the transaction
                // opened by m_mthInitTransation.
                if (m_objTransation != null)
                {
                    m_objTransation.Disconnect();
                    m_objTransation.Dispose();
                }
            }
        }
        /// <summary>
        /// Remembers p_strTypeID in m_strTypeID, then returns the domain object's result code and
        /// form name unchanged.
        /// </summary>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            long ret = 0;
            p_strFormName = string.Empty;
            m_strTypeID = p_strTypeID;
            ret = objDomain.m_lngFindModeName(p_strFullClassName, p_strOpeWay, out p_strFormName);
            return ret;
        }
    }
}
