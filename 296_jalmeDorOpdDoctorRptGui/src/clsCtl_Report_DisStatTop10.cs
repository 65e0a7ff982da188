/*
 * Fills a report window with the most frequent outpatient diagnoses over a date range.
 * Set_GUI_Apperance attaches the form and must run before m_lngFindOutPatintDisStatTop10, because
 * that method reads every filter and writes every result through m_objectViewer. The query takes
 * the type combo, the dates as yyyy-MM-dd strings and the global m_strHJALRIRIAID_CHR, and calls
 * the report service through a proxy. It then writes at most ten result rows into the
 * DataWindowControl, two results per display row. Service errors are logged and rethrown to the
 * outer handler, which shows them in a message box, and the cursor is reset in every case.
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
    //====================门诊科室疾病统计
    public class clsCtl_Report_DisStatTop10 : clsController_Base
    {
        private frmOutpatientDisStatTop10 m_objectViewer = null;

        public clsCtl_Report_DisStatTop10()
        {
         
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if any other form type is passed in, so this
            // controller only works with frmOutpatientDisStatTop10.
            m_objectViewer = (frmOutpatientDisStatTop10)frmMDI_Child_Base_in;
        }

        public void m_lngFindOutPatintDisStatTop10(string p_strEmpName)
        {
            try
            {
                m_objectViewer.Cursor = Cursors.WaitCursor;
                string strHjalririaType = string.Empty;
                // SelectedValue is null when nothing is selected, and the type filter is then sent
                // as an empty string.
                if (m_objectViewer.cmbHjalririaType.SelectedValue != null)
                {
                    strHjalririaType = m_objectViewer.cmbHjalririaType.SelectedValue.ToString().Trim();
                }
                // Date-only strings drop any time of day on the pickers, and the same strings are
                // reused for the header text below.
                string strDateBegin = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strDateEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");

                //医院名称
                var strHjalririaName = clsOpdPublic.m_strGetHjalririaName(m_objectViewer.LoginInfo.m_strHjalririaId);

                System.Data.DataTable dt = null;
                long lngRes = 0;
                Inf_clsSvc_DoctorReport_Query clsMedicalrecordsService = null;
                try
                {
                    clsMedicalrecordsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    lngRes = clsMedicalrecordsService.m_lngFindOutPatintDisStatTop10(strHjalririaType, strDateBegin,
                        strDateEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                    clsLog.LogError("连接中间件Inf_clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
                    // A bare throw keeps the original stack trace and hands the exception to the
                    // outer catch, which shows exc.Message to the user.
                    throw;
                }
                finally
                {
                    if (clsMedicalrecordsService!=null)
                    {
                        clsMedicalrecordsService=null;
                    }
                }

                // A status of zero or below leaves the window as it was and shows no message.
                if (lngRes > 0)
                {
                    if (dt != null)
                    {
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        m_objectViewer.DataWindowControl.Reset();
                        // The header text becomes the start date, the character 至, then the end
                        // date.
                        m_objectViewer.DataWindowControl.Modify("t_tjsj.text = '" + strDateBegin + "至" + strDateEnd + "'");
                        m_objectViewer.DataWindowControl.Modify("t_title.text = '" + strHjalririaName + "'");
                        int row = 0;
                        // Caps output at ten results. A table of 13 rows gives count 10, and a
                        // table of 4 rows gives 4.
                        int count = (dt.Rows.Count >= 10 ? 10 : dt.Rows.Count);

                        for (int i = 0; i < count; i++)
                        {
                            // Even indexes insert a new display row and fill the left pair of
                            // columns, and odd indexes fill the right pair of that same row. With
                            // count 5, indexes 0/1, 2/3 and 4 give three display rows, and the
                            // last one has blank right columns.
                            if (i % 2 == 0)
                            {
                                row = m_objectViewer.DataWindowControl.InsertRow();
                                DataRow inf = dt.Rows[i];
                                m_objectViewer.DataWindowControl.SetItemString(row, "disease1", inf["diag_vchr"].ToString());
                                m_objectViewer.DataWindowControl.SetItemString(row, "count1", inf["count"].ToString());

                            }
                            else
                            {
                                DataRow inf = dt.Rows[i];
                                // row still holds the display row inserted for index i-1.
                                m_objectViewer.DataWindowControl.SetItemString(row, "disease2", inf["diag_vchr"].ToString());
                                m_objectViewer.DataWindowControl.SetItemString(row, "count2", inf["count"].ToString());
                            }
                        }

                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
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
            }
        }
    }
}
