/*
 * Lists outpatient records that match one diagnosis text over a date range. After
 * Set_GUI_Apperance attaches the frmOutpatientSingleDisStat form, m_lngFindOutPatintSingleDisStat
 * reads the filters and queries the report service through a proxy. The filters are the dates as
 * yyyy-MM-dd strings, the diagnosis text and the match-mode radio. Each returned row's name, sex,
 * address, phone, doctor, two diagnoses and record date are then copied into the
 * DataWindowControl. The header shows the date span, the diagnosis text and the name from
 * m_strGetHjalririaName. Service errors are logged and rethrown to a message box, and the cursor
 * is reset in every case.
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
   

    //单病种统计
    public class clsCtl_Report_SingeDisStat:clsController_Base
    {
         private frmOutpatientSingleDisStat m_objectViewer = null; 

        public clsCtl_Report_SingeDisStat()
        {
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if a different form type is passed, so every later field access
            // assumes frmOutpatientSingleDisStat.
            m_objectViewer = (frmOutpatientSingleDisStat)frmMDI_Child_Base_in;
        }

        public void m_lngFindOutPatintSingleDisStat(string p_strEmpName)
        {
            try
            {
                m_objectViewer.Cursor = Cursors.WaitCursor;
                string strDateBegin = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strDateEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
                // The match mode is sent as a string flag, "1" when m_rdbConditionEqual is checked
                // and "0" otherwise. How each flag filters is up to the service.
                string isFullyMatch = m_objectViewer.m_rdbConditionEqual.Checked ? "1" : "0";
                // Trimmed once here, so the same trimmed text goes both to the service and into
                // the t_bz header.
                string strDia = m_objectViewer.m_txtDia.Text.Trim();

                //医院名称

                var strHjalririaName = clsOpdPublic.m_strGetHjalririaName(m_objectViewer.LoginInfo.m_strHjalririaId);

                System.Data.DataTable dt = null;
                long lngRes = 0;
                Inf_clsSvc_DoctorReport_Query clsMedicalrecordsService = null;
                try
                {
                    clsMedicalrecordsService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    // The dates come first here, followed by the match flag and the diagnosis
                    // text, then the global m_strHJALRIRIAID_CHR.
                    lngRes = clsMedicalrecordsService.m_lngFindOutPatintSingleDisStat(strDateBegin, strDateEnd, isFullyMatch,
                        strDia, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                }
                catch (Exception ex)
                {
                    jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                    clsLog.LogError("连接中间件 jalmeDor.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
                    // Rethrown to the outer catch, which shows the message while the finally block
                    // resets the cursor.
                    throw;
                }
                finally
                {
                    if (clsMedicalrecordsService!=null)
                    {
                        clsMedicalrecordsService=null;
                    }
                }

                if (lngRes > 0)
                {
                    if (dt != null)
                    {
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        // Reset drops rows from an earlier query before the header labels are
                        // rewritten.
                        m_objectViewer.DataWindowControl.Reset();
                        m_objectViewer.DataWindowControl.Modify("t_tjsj.text = '" + strDateBegin + "至" + strDateEnd + "'");
                        // The t_bz label shows the diagnosis text exactly as it was sent, which is
                        // empty when the box was left blank.
                        m_objectViewer.DataWindowControl.Modify("t_bz.text = '" + strDia + "'");
                        m_objectViewer.DataWindowControl.Modify("t_title.text = '" + strHjalririaName + "'");
                        int row = 0;
                        // Unlike a capped top-N list, every returned row becomes one display row,
                        // in the service's order.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow inf = dt.Rows[i];
                            row = m_objectViewer.DataWindowControl.InsertRow();
                            m_objectViewer.DataWindowControl.SetItemString(row, "lastname", inf["lastname_vchr"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "sex", inf["sex_chr"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "address", inf["homeaddress_vchr"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "tel", inf["homephone_vchr"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "doctor", inf["doctor"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "first", inf["firstdia"].ToString());
                            m_objectViewer.DataWindowControl.SetItemString(row, "second", inf["secdia"].ToString());
                            // Every column, the record date included, is written as text through
                            // ToString, so a DBNull cell becomes an empty string.
                            m_objectViewer.DataWindowControl.SetItemString(row, "date", inf["recorddate_dat"].ToString());

                        }

                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        // This box appears only when the status is positive but the table is null.
                        // A status of zero or below shows nothing.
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
