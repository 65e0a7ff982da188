/*
 * Builds a per-doctor outpatient cost report over a date range. Set_GUI_Apperance attaches the
 * frmOprDrugPercent form. m_lngGetOPDrugPercentRpt then reads the type combo, the date pickers,
 * the form's strCatIDs and the cbo_sel mode, calls the report service through a proxy, and writes
 * one DataWindowControl row per returned row. For each row it parses the visit count, recipe
 * count, total amount and drug amount, and derives four averages from them, using 0 whenever the
 * divisor is not positive. A progress window stays up for the whole run and is hidden in the
 * finally block along with the cursor reset, and errors end in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Opd.Doctor.Rpt.Gui;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    //药占比统计
    public class clsCtl_Report_OPDrugPercent : clsController_Base
    {
        private frmOprDrugPercent m_objectViewer = null;
        private string m_strTypeID = string.Empty;
        public clsCtl_Report_OPDrugPercent()
        {
          
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objectViewer = (frmOprDrugPercent)frmMDI_Child_Base_in;
        }

        public void m_lngGetOPDrugPercentRpt()
        {
            // The progress window is shown before the try, so the finally block always has a
            // window to hide, even when reading the form fails.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                m_objectViewer.Cursor = Cursors.WaitCursor;
                string strHjalririaType = string.Empty;
                if (m_objectViewer.cmbHjalririaType.SelectedValue != null)
                {
                    strHjalririaType = m_objectViewer.cmbHjalririaType.SelectedValue.ToString().Trim();
                }
                // Full DateTime values are passed here, time of day included, rather than
                // date-only strings.
                DateTime dateBegin = m_objectViewer.dtpStart.Value;
                DateTime dateEnd = m_objectViewer.dtpEnd.Value;

                System.Data.DataTable dt = null;
                long lngRes = 0;
                Inf_clsSvc_DoctorReport_Query clsWorkQueryService = null;
                try
                {
                    clsWorkQueryService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    // The mode flag sent to the service is 0 when the cbo_sel text contains 按日结
                    // anywhere, and 1 otherwise.
                    if (m_objectViewer.cbo_sel.Text.Contains("按日结"))
                    {
                        lngRes = clsWorkQueryService.m_lngGetOPDrugPercentRpt(0, strHjalririaType, m_objectViewer.strCatIDs, dateBegin, dateEnd, out dt);
                    }
                    else
                    {
                        lngRes = clsWorkQueryService.m_lngGetOPDrugPercentRpt(1, strHjalririaType, m_objectViewer.strCatIDs, dateBegin, dateEnd, out dt);
                    }
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                    clsLog.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
                    // Rethrown so the outer catch shows the message and the finally block still
                    // hides the progress window.
                    throw;
                }
                finally
                {
                    if (clsWorkQueryService != null)
                    {
                        clsWorkQueryService = null;
                    }
                }

                if (lngRes > 0)
                {
                    if (dt != null)
                    {
                        int row = 0;
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        // Reset clears the rows from any earlier run, so repeated queries replace
                        // the report instead of appending to it.
                        m_objectViewer.DataWindowControl.Reset();

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow inf = dt.Rows[i];
                            row = m_objectViewer.DataWindowControl.InsertRow();
                            m_objectViewer.DataWindowControl.SetItemString(row, "deptname", inf["deptname_chr"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "name", inf["doctorname_chr"].ToString());

                            //门诊量
                            decimal invsum_int = 0;
                            // TryParse leaves 0 when the cell text is empty or not a number, and a
                            // DBNull cell converts to an empty string. Such a cell counts as zero
                            // instead of stopping the report.
                            decimal.TryParse(inf["invsum_int"].ToString().Trim(), out invsum_int);
                            m_objectViewer.DataWindowControl.SetItemDecimal(row, "mzl", invsum_int);

                            //处方数
                            decimal recipesum_int = 0;
                            decimal.TryParse(inf["recipesum_int"].ToString().Trim(), out recipesum_int);
                            m_objectViewer.DataWindowControl.SetItemDecimal(row, "cfs", recipesum_int);

                            //合计金额
                            decimal totalsum_mny = 0;
                            decimal.TryParse(inf["totalsum_mny"].ToString().Trim(), out totalsum_mny);
                            m_objectViewer.DataWindowControl.SetItemDecimal(row, "hjje", totalsum_mny);

                            //药品总金额
                            decimal wmsum_mny = 0;
                            decimal.TryParse(inf["wmsum_mny"].ToString().Trim(), out wmsum_mny);
                            m_objectViewer.DataWindowControl.SetItemDecimal(row, "catmny", wmsum_mny);

                            //每门诊费用
                            if (invsum_int > decimal.Zero)
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mmz", totalsum_mny / invsum_int);
                            }
                            else
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mmz", 0);
                            }

                            //每门诊药品金额
                            if (invsum_int > decimal.Zero)
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mmzy", wmsum_mny / invsum_int);
                            }
                            else
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mmzy", 0);
                            }

                            //每处方费用
                            if (recipesum_int > decimal.Zero)
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mcf", totalsum_mny / recipesum_int);
                            }
                            else
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mcf", 0);
                            }

                            //每处方药金额
                            if (recipesum_int > decimal.Zero)
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mcfy", wmsum_mny / recipesum_int);
                            }
                            else 
                            {
                                m_objectViewer.DataWindowControl.SetItemDecimal(row, "mcfy", 0);
                            }
                        }

                        // Sort runs once, after every row is inserted, so the ordering is applied
                        // to the full set before redraw is turned back on.
                        m_objectViewer.DataWindowControl.Sort();
                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        // A null table with a positive status gives this box. An empty but
                        // non-null table just clears the window and shows no message.
                        MessageBox.Show(m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(m_objectViewer, exc.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_objectViewer.Cursor = Cursors.Default;
                // Hidden in the finally block, so the progress window closes on success, on an
                // empty result and on any exception.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }
    }
}
