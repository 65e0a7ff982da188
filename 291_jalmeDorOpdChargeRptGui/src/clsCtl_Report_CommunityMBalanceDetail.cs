/*
 * Runs a statistics query through a service and loads the returned table into the bound
 * frmCommunityMBalanceDetail form's DataWindow. m_lngFindModeName must run before the query,
 * because it stores the type id that the query refuses to work without and passes on to the
 * service. The query reads which check box is on and which combo item is chosen, and turns them
 * into a report index. The two m_chk_CheckedChanged overloads keep those controls in step. The
 * check-box overload makes the two boxes exclusive and clears the other combo, and the combo
 * overload picks the DataWindow object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 社区医保病人统计查询
    /// 社区医保病人统计查询
    /// </summary>
    internal class clsCtl_Report_CommunityMBalanceDetail : clsController_Base
    {
        /// <summary>
        /// 本窗口类的社区医保窗口对象
        /// </summary>
        private frmCommunityMBalanceDetail m_objectViewer;

        /// <summary>
        /// Set by m_lngFindModeName. While it is empty the query shows a message and returns;
        /// otherwise it goes to the service as the statistic's type id.
        /// </summary>
        private string m_strTypeID = string.Empty;
        /// <summary>
        /// 本类的构造函数
        /// </summary>
        public clsCtl_Report_CommunityMBalanceDetail()
        {
        }
        /// <summary>
        /// 设置窗口关联关系
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">社区医保窗口</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // Every other method reads the form's controls through this field, so this must run
            // before them.
            this.m_objectViewer = (frmCommunityMBalanceDetail)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 查找面板调用的窗口相关参数
        /// </summary>
        /// <param name="p_strTypeID">类型</param>
        /// <param name="p_strFullClassName">窗口对象类全名</param>
        /// <param name="p_strOpeWay">窗口操作类型</param>
        /// <param name="p_strFormName">窗口名称</param>
        /// <returns>查询是否成功</returns>
        internal long m_lngFindModeName(string p_strTypeID, string p_strFullClassName, string p_strOpeWay, out string p_strFormName)
        {
            p_strFormName = null;
            p_strFormName = string.Empty;
            // Storing the type id here is what lets m_lngFindCommunityMBalanceDetail run. It is
            // stored even if the service call below fails.
            m_strTypeID = p_strTypeID;
            // lngRes stays 0 if the proxy or the call throws, and the error is only logged.
            long lngRes = 0;
            Inf_clsStatCollectionsSvc ojbStatClient = null;
            try
            {
                ojbStatClient = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                // The hjalriria id sent here comes from the global hjalriria object, not from an
                // argument.
                lngRes = ojbStatClient.m_lngFindModeName(p_strFullClassName, p_strOpeWay, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strFormName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                // This only clears the local reference to the proxy.
                if (ojbStatClient != null)
                {
                    ojbStatClient = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 社区医保病人统计查询方法
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_strEmpName">操作员</param>
        public void m_lngFindCommunityMBalanceDetail(string p_strHjalririaId, string p_strEmpName)
        {
            // The method stops here when m_lngFindModeName has not stored a type id, before any
            // control or service is touched.
            if (string.IsNullOrEmpty(m_strTypeID))
            {
                MessageBox.Show("请在窗体启动参数中设置要统计的ID，如社区医保：0011");
                return;
            }
            // -1 means no report is chosen. With the community box on, the combo index is sent as
            // it is, so item 1 sends 1. With the employee box on, 2 is added, so employee item 0
            // sends 2 and item 1 sends 3.
            int iSelectIndex = -1;
            if (m_objectViewer.m_chkCommunity.Checked)
            {
                iSelectIndex = m_objectViewer.m_cboCommunity.SelectedIndex;
            }
            // The employee box is read after the community box, so if both were checked, the
            // employee combo would decide.
            if (m_objectViewer.m_chkemployee.Checked)
            {
                iSelectIndex = m_objectViewer.m_cboEmployee.SelectedIndex < 0 ? -1 : m_objectViewer.m_cboEmployee.SelectedIndex+2;//员工医保统计->详细信息打印->医生明细对应为4
            }
            // This catches the case where neither box is checked, or the checked box has no item
            // selected.
            if (iSelectIndex == -1)//没选中时
            {
                MessageBox.Show("请选择合适的报表类型!", "示例系统", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The hjalriria header is written before the query, so it changes even when the
                // query then fails.
                m_objectViewer.DataWindowControl.Modify("t_2.text = '医院：" + this.m_objectViewer.ctlHospSelected.Text + "'");
                this.m_objectViewer.Cursor = Cursors.WaitCursor;
                // Only the date part of each picker goes to the service, as yyyy-MM-dd strings.
                string strStart = m_objectViewer.dtpStart.Value.ToString("yyyy-MM-dd");
                string strEnd = m_objectViewer.dtpEnd.Value.ToString("yyyy-MM-dd");
                DataTable dtbResult = null;
                long lngRes = 0;
                Inf_clsStatCollectionsSvc ojbStatClient = null;
                // A service failure is caught here and only logged. lngRes then stays 0, and since
                // the display code needs lngRes above 0, the DataWindow is left as it was and no
                // message is shown.
                try
                {
                    ojbStatClient = clsServiceProxyFactory.Create<Inf_clsStatCollectionsSvc>();
                    lngRes = ojbStatClient.m_lngFindCommunityMBalanceDetail(p_strHjalririaId, iSelectIndex, m_strTypeID, strStart, strEnd, out dtbResult);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsStatCollectionsSvc)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (ojbStatClient != null)
                    {
                        ojbStatClient = null;
                    }
                }
                // A positive result with a non-null table fills the DataWindow. A non-null table
                // with no rows still resets the control and shows an empty report, while a null
                // table gets the no-result message.
                if (lngRes > 0)
                {
                    if (dtbResult != null)
                    {
                        // Redraw is off during the reset, the header changes and the loading, and
                        // it comes back on only after grouping.
                        this.m_objectViewer.DataWindowControl.SetRedrawOff();
                        this.m_objectViewer.DataWindowControl.Reset();
                        this.m_objectViewer.DataWindowControl.Modify("t_fromdate.text = '" + strStart + "'");
                        this.m_objectViewer.DataWindowControl.Modify("t_todate.text = '" + strEnd + "'");
                        // t_zbr takes the operator name as the caller passed it.
                        this.m_objectViewer.DataWindowControl.Modify("t_zbr.text = '" + p_strEmpName + "'");
                        // Rows come from the returned table, not from SQL, and this class never
                        // binds a transaction to the DataWindow.
                        this.m_objectViewer.DataWindowControl.Retrieve(dtbResult);
                        this.m_objectViewer.DataWindowControl.Sort();
                        // Groups are computed after Sort, so group totals follow the sorted rows.
                        this.m_objectViewer.DataWindowControl.CalculateGroups();
                        this.m_objectViewer.DataWindowControl.SetRedrawOn();
                        this.m_objectViewer.DataWindowControl.Refresh();
                    }
                    else
                    {
                        MessageBox.Show(this.m_objectViewer, "没有查到任何结果", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors outside the service call, such as in Modify or Retrieve, reach this box.
                // Service errors were already caught and logged above.
                MessageBox.Show(this.m_objectViewer, e.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.m_objectViewer.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// 统计方式日期变化事件
        /// </summary>
        /// <param name="objBox"></param>
        internal void m_chk_CheckedChanged(CheckBox objBox)
        {
            // A null box changes nothing.
            if (objBox == null)
            {
                return;
            }
            //添加句柄类型按钮响应

            switch (objBox.Name.Trim())
            {
                // The box is matched by its trimmed Name. A box with any other name falls through
                // and changes nothing.
                case "m_chkCommunity":
                    {
                        // Checking this box turns the employee box off and clears its combo, so
                        // the query reads one combo. The community combo is enabled but keeps its
                        // current item.
                        if (objBox.Checked)
                        {
                            m_objectViewer.m_cboCommunity.Enabled = true;
                            m_objectViewer.m_chkemployee.Checked = false;
                            m_objectViewer.m_cboEmployee.SelectedIndex = -1;
                        }
                        else
                        {
                            // Unchecking clears and disables this combo, so with neither box
                            // checked the query finds -1 and asks for a report type.
                            m_objectViewer.m_cboCommunity.SelectedIndex = -1;
                            m_objectViewer.m_cboCommunity.Enabled = false;
                        }
                        return;
                    }


                case "m_chkemployee":
                    {
                        // This mirrors the community case with the two boxes swapped.
                        if (objBox.Checked)
                        {
                            m_objectViewer.m_cboEmployee.Enabled = true;
                            m_objectViewer.m_chkCommunity.Checked = false;

                            m_objectViewer.m_cboCommunity.SelectedIndex = -1;
                        }
                        else
                        {
                            m_objectViewer.m_cboEmployee.SelectedIndex = -1;
                            m_objectViewer.m_cboEmployee.Enabled = false;
                        }
                        return;
                    }
            }
        }
        /// <summary>
        /// Picks the DataWindow object from the combo's index. Items 0 and 1 of each combo map to a
        /// stat and a detail object. Any other index, including -1 after a clear, leaves the
        /// current object in place.
        /// </summary>
        internal void m_chk_CheckedChanged(ComboBox objBox)
        {
            if (objBox == null)
            {
                return;
            }

            switch (objBox.Name.Trim())
            {
                case "m_cboEmployee":
                    {
                        if (objBox.SelectedIndex == 0)
                        {
                            m_objectViewer.DataWindowObject = "d_opr_empzalranexfee_stat";
                        }
                        else if (objBox.SelectedIndex == 1)
                        {
                            m_objectViewer.DataWindowObject = "d_opr_empzalranexfee_detail";
                        }
                        
                        return;
                    }
                case "m_cboCommunity":
                    {
                        if (objBox.SelectedIndex == 0)
                        {
                            m_objectViewer.DataWindowObject = "d_opr_communityinsure_stat";
                        }
                        else if (objBox.SelectedIndex == 1)
                        {
                            m_objectViewer.DataWindowObject = "d_opr_communityinsure_detail";
                        }

                        return;
                    }
            }
        }


    }
}
