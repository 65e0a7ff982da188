/*
 * Queries outpatient antibiotic-use rows for the date range chosen on its form and shows up to ten
 * of them in the form's DataWindow. Set_GUI_Apperance stores the form and must run before the
 * query method, which reads the date pickers, the login info and the DataWindow through it.
 * Service errors are logged and rethrown to the method's outer catch, which shows them in a
 * message box, and the wait cursor is reset in every case.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 【类功能说明】
    /// 门诊抗菌药物报表控制器
    /// </summary>
    public class clsCtl_Report_Antibiotic : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 外部查看器
        /// </summary>
        private frmOutpatientAntibiotic m_objectViewer;//外部查看器
        /// <summary>
        /// 报表类型，区分总结还是单位
        /// </summary>
        private string m_strTypeID = string.Empty;//报表类型，区分总结还是单位

        #region 初始化
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_Report_Antibiotic()
        {
        }
        /// <summary>
        /// 解决不同的窗口控制冲突问题
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //获取外部查看器
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // This cast throws InvalidCastException if the hosting form is not a
            // frmOutpatientAntibiotic.
            m_objectViewer = (frmOutpatientAntibiotic)frmMDI_Child_Base_in;
        }

        #endregion

        #region 查看抗菌药物统计

        /// <summary>
        /// 查找门诊抗菌药物使用数据
        /// </summary>
        public void m_lngFindOutpatientAntibiotic(string p_strEmpName)
        {
            try
            {
                //等待光标
                m_objectViewer.Cursor = Cursors.WaitCursor;

                // Only the date part of each picker is sent, as yyyy-MM-dd text; the time of day
                // is dropped.
                string strStart = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
                // The title is looked up from the login's hjalriria ID, while the query below uses
                // the global hjalriria ID.
                string title = clsOpdPublic.m_strGetHjalririaName(m_objectViewer.LoginInfo.m_strHjalririaId);

                DataTable dtbtotal = null;//抗菌素药品统计结果
                long lngRes = 0;
                Inf_clsSvc_DoctorReport_Query qryService = null;
                try
                {
                    qryService = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                    //查找抗菌药物使用数据
                    lngRes = qryService.m_lngFindOutpatientAntibiotic(strStart, strEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbtotal);
                }
                catch (Exception err)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + err.Message);
                    // The rethrow keeps the stack trace and, after logging, hands the error to the
                    // outer catch, which shows it.
                    throw;
                }
                finally
                {
                    if (qryService != null)
                    {
                        qryService = null;
                    }
                }
                // A result of 0 or less returns without a message; the finally block still
                // restores the cursor.
                if (lngRes <= 0) { return; }

                //判断有结果
                if (dtbtotal != null)
                {
                    //清空报表数据
                    m_objectViewer.DataWindowControl.SetRedrawOff();
                    m_objectViewer.DataWindowControl.Reset();
                    // The range text is built from the same strings sent to the service, so the
                    // header matches the queried range.
                    m_objectViewer.DataWindowControl.Modify("t_tjsj.text = '" + strStart + "至" + strEnd + "'");
                    m_objectViewer.DataWindowControl.Modify("t_title.text = '" + title + "'");
                    
                    //报表赋值
                    int rowCnt = dtbtotal.Rows.Count >= 10 ? 10 : dtbtotal.Rows.Count;//只显示做比10个，后面的没有意义
                    int rowId = 0;
                    DataRow row;
                    for (int i = 0; i < rowCnt; ++i)
                    {
                        row = dtbtotal.Rows[i];
                        rowId = m_objectViewer.DataWindowControl.InsertRow();
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "doctor", row["doctor"].ToString());
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "cardid", row["cardid"].ToString());
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "name", row["name"].ToString());
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "diagnose", row["diagnose"].ToString());
                        // The report column date is filled from the result column date1.
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "date", row["date1"].ToString());
                        m_objectViewer.DataWindowControl.SetItemString(rowId, "recipe", row["recipe"].ToString());
                    }
                    m_objectViewer.DataWindowControl.SetRedrawOn();
                    m_objectViewer.DataWindowControl.Refresh();
                }
                else
                {
                    //提示：没有查到结果
                    MessageBox.Show(m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(m_objectViewer, error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_objectViewer.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
