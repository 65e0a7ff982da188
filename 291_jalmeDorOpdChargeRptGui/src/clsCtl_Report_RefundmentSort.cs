/*
 * Produces the outpatient refund category report. The bound form supplies a whole-day date range
 * and an optional selection in ctlHospSelected, and the caller supplies the operator name. The
 * stats collections service returns a table for the form's DataWindowControl, whose header shows
 * the date range and operator before rows are retrieved. Set_GUI_Apperance must be called first to
 * store the form. m_lngFindModeName is a separate lookup that shares only the service type.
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
    public class clsCtl_Report_RefundmentSort:jalmeDor.Base.Gui.clsController_Base
    {
        frmRefundmentSortReport m_objectViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmRefundmentSortReport.
            m_objectViewer = (frmRefundmentSortReport)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计门诊退费分类报表
        /// </summary>
        public void m_lngFindOutPatintRefundmentSortDetail(string p_strEmpName)
        {
            // The progress bar is shown before the try and the wait cursor is set inside it; the
            // finally block resets both.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计门诊退费分类报表息，请稍候...");
            try
            {
                Inf_clsStatCollectionsSvc m_objStatCollectionsSvc = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();

                m_objectViewer.Cursor = Cursors.WaitCursor;

                // Times are set to 00:00:00 on the start day and 23:59:59 on the end day; with the
                // same day picked in both, the query covers that one day.
                DateTime dtmStartTime = Convert.ToDateTime(m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00");
                DateTime dtmEndTime = Convert.ToDateTime(m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59");

                string p_strHjalririaID = string.Empty;
                // Nothing selected, or a blank value, leaves the id empty.
                if (m_objectViewer.ctlHospSelected.SelectedValue != null && m_objectViewer.ctlHospSelected.SelectedValue.ToString().Trim() != "")
                {
                    p_strHjalririaID = m_objectViewer.ctlHospSelected.SelectedValue.ToString().Trim();
                }

                System.Data.DataTable p_dtbInvoiceInfo;
                // Results show only for a positive return code; any other code ends without a
                // message.
                if (m_objStatCollectionsSvc.m_lngGetOutPatientRefundmentSort(dtmStartTime, dtmEndTime, p_strHjalririaID, out p_dtbInvoiceInfo) > 0)
                {
                    if (p_dtbInvoiceInfo != null)
                    {
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        m_objectViewer.DataWindowControl.Reset();
                        // The date label is built from the adjusted times but formatted to date
                        // only, so it shows just the two days joined by a separator; the operator
                        // name goes into t_tjy.
                        m_objectViewer.DataWindowControl.Modify("t_tjrq.text='" + dtmStartTime.ToString("yyyy-MM-dd") + " 至 " + dtmEndTime.ToString("yyyy-MM-dd") + "'");
                        m_objectViewer.DataWindowControl.Modify("t_tjy.text = '" + p_strEmpName + "'");
                        // Data is retrieved after the header edits, then sorted and grouped while
                        // redraw is still off.
                        m_objectViewer.DataWindowControl.Retrieve( p_dtbInvoiceInfo);
                        m_objectViewer.DataWindowControl.Sort();
                        m_objectViewer.DataWindowControl.CalculateGroups();
                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

            }
            catch (Exception objEx)
            {
                // Any exception raised above, including from proxy creation, is shown with its
                // message.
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
        /// Failures are logged rather than shown, and the method then returns 0. The lookup uses
        /// the logged-in hjalriria, not the screen's campus.
        /// </summary>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            // The out value starts empty so callers read an empty form name if the call fails
            // before setting it.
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
