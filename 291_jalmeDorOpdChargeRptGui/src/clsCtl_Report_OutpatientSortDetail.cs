/*
 * Builds the outpatient category detail report from an id and operator name supplied by the
 * caller, plus the date pickers and a radio button on the bound form. The stats collections
 * service returns a table, which is loaded into the form's DataWindowControl after its header
 * labels are filled in. Set_GUI_Apperance has to run before the report method, because it stores
 * the form that method reads. m_lngFindModeName is a separate form-name lookup through the same
 * service type.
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
    public class clsCtl_Report_OutpatientSortDetail : jalmeDor.Base.Gui.clsController_Base
    {
        frmOutpatientSortDetail m_objectViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the child form is not a frmOutpatientSortDetail.
            m_objectViewer = (frmOutpatientSortDetail)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计门诊分类明细报表
        /// </summary>
        public void m_lngFindOutPatintSortDetail(string p_strHjalririaId, string p_strEmpName)
        {
            // Cursor and progress bar are set before the try, and the finally block undoes both
            // however the method exits.
            m_objectViewer.Cursor = Cursors.WaitCursor;
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("数据查询", "正在查询数据，请稍候...");
            try
            {
                Inf_clsStatCollectionsSvc m_objStatCollectionsSvc = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();

                // The dates go to the service as plain yyyy-MM-dd strings with no time part, so
                // any bounding of the end day is left to the service.
                string p_strFromDate = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string p_strEndDate = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
                // The checked state of rdbInvoDate is passed to the service as a boolean, false
                // when unchecked.
                bool p_blnInvoDate = m_objectViewer.rdbInvoDate.Checked;

                System.Data.DataTable p_dtblist = null;
                // A return code of zero or less skips both the display and the no-results message.
                if (m_objStatCollectionsSvc.m_lngFindOutPatintSortDetail(p_strHjalririaId, p_strFromDate, p_strEndDate, p_blnInvoDate,
                                                out p_dtblist) > 0)
                {
                    if (p_dtblist != null)
                    {
                        m_objectViewer.DataWindowControl.SetRedrawOff();
                        m_objectViewer.DataWindowControl.Reset();
                        //设置统计表头信息，统计日期、统计人
                        m_objectViewer.DataWindowControl.Modify("t_fromdate.text = '" + p_strFromDate + "'");
                        m_objectViewer.DataWindowControl.Modify("t_todate.text = '" + p_strEndDate + "'");
                        m_objectViewer.DataWindowControl.Modify("t_oprname.text = '" + p_strEmpName + "'");
                        m_objectViewer.DataWindowControl.Modify("t_printdate.text = '" + DateTime.Now.ToString("yyyy-MM-dd") + "'");
                        m_objectViewer.DataWindowControl.Retrieve( p_dtblist);
                        m_objectViewer.DataWindowControl.Sort();
                        m_objectViewer.DataWindowControl.CalculateGroups();
                        m_objectViewer.DataWindowControl.SetRedrawOn();
                        m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The return still passes through finally.
                        return;
                    }
                }

            }
            catch (Exception objEx)
            {
                MessageBox.Show(m_objectViewer, objEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                m_objectViewer.Cursor = Cursors.Default;
            }
        }

        private string m_strTypeID = string.Empty;
        /// <summary>
        /// Records the type id in m_strTypeID, asks the service for the form name matching the
        /// class name and operation way, and returns the service's code; an exception is logged,
        /// not shown, and leaves the result at 0.
        /// </summary>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = string.Empty;
            this.m_strTypeID = p_strTypeID;
            long intRes = 0;
            Inf_clsStatCollectionsSvc objStatCollections = null;
            try
            {
                objStatCollections = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The hjalriria comes from the global login, not the campus argument used for the
                // report.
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
