/*
 * Runs the outpatient refund detail report. The range comes from the bound form's two date pickers
 * and the id from the optional selection in ctlHospSelected. The stats collections service returns
 * a table for these, which is loaded into the form's DataWindowControl. Set_GUI_Apperance must run
 * first, because it stores the form that every later step reads. m_lngFindModeName is a separate
 * lookup that shares only the service type with the report.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    internal class clsCtl_Report_OutPatientRefundmentde : jalmeDor.Base.Gui.clsController_Base
    {
        frmOutPatientRefundmentde m_objectViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form passed in is of another type, and the report
            // method depends on this field being set.
            m_objectViewer = (frmOutPatientRefundmentde)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计门诊病人退费明细报表
        /// </summary>
        public void m_lngFindOutPatintRefundmentde()
        {
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计门诊病人退费明细信息，请稍候...");
            try
            {
                Inf_clsStatCollectionsSvc m_objStatCollectionsSvc = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                
                m_objectViewer.Cursor = Cursors.WaitCursor;

                // Only the date part of each picker is kept, so the range covers whole days:
                // picking the same day in both pickers gives 00:00:00 through 23:59:59 of that
                // day.
                DateTime dtmStartTime = Convert.ToDateTime(m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00");
                DateTime dtmEndTime = Convert.ToDateTime(m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");

                // An empty id is passed when nothing, or only whitespace, is selected.
                string p_strHjalririaID = string.Empty;
                if (m_objectViewer.ctlHospSelected.SelectedValue != null && m_objectViewer.ctlHospSelected.SelectedValue.ToString().Trim() != "")
                {
                    p_strHjalririaID = m_objectViewer.ctlHospSelected.SelectedValue.ToString().Trim();
                }

                System.Data.DataTable p_dtbInvoiceInfo;
                // Only a positive return code leads to display; zero or a negative code leaves the
                // grid as it was and shows no message.
                if (m_objStatCollectionsSvc.m_lngGetOutPatientRefundmentde(dtmStartTime, dtmEndTime, p_strHjalririaID, out p_dtbInvoiceInfo) > 0)
                {
                    if (p_dtbInvoiceInfo != null)
                    {
                        // Redraw is off while the grid is reset, filled, sorted and grouped, then
                        // turned back on and refreshed, so the steps appear as one update; Reset
                        // first keeps rows from an earlier run out of the new result.
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        m_objectViewer.DataWindowControl.Reset();
                        m_objectViewer.DataWindowControl.Retrieve( p_dtbInvoiceInfo);
                        m_objectViewer.DataWindowControl.Sort();
                        m_objectViewer.DataWindowControl.CalculateGroups();
                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Returning here still runs the finally block, so the cursor and progress
                        // bar are restored.
                        return;
                    }
                }
              
            }
            catch (Exception objEx)
            {
                // Any exception, including one from creating the service proxy, is shown here with
                // its message text.
                MessageBox.Show(m_objectViewer, objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                m_objectViewer.Cursor = Cursors.Default;
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        private string m_strTypeID = string.Empty;
        /// <summary>
        /// Fetches a form name for the class name and operation way. It is scoped to the logged-in
        /// hjalriria, not the campus picked on screen. A failure is logged, not shown, and 0 is
        /// returned.
        /// </summary>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            // The form name starts empty so a caller has a defined value even when the lookup
            // throws before filling it.
            p_strFormName = string.Empty;
            this.m_strTypeID = p_strTypeID;
            long intRes = 0;
            Inf_clsStatCollectionsSvc objStatCollections = null;
            try
            {
                objStatCollections = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                intRes = objStatCollections.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName); ;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objStatCollections != null)
                {
                    objStatCollections = null;
                }
            }
            return intRes;
        }
    }
}
