/*
 * Drives a ward-level settings form that marks items under a chosen nursing order as either
 * specially displayed or filtered. The user picks a ward from a lookup list, which is narrowed to
 * the wards the logged-in user may use. Choosing a ward stores its ID in the text box's Tag and
 * reloads the grid through m_lngGetData. Add, alter and delete send that Tag, the selected item
 * and the selected nursing order to the order-booking service, then reload the grid on success.
 * Set_GUI_Apperance must run first, since most methods reach the form's controls through
 * m_objViewer, and each remote call logs any exception and leaves its result at 0, which callers
 * treat as failure.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.Collections;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using Ipd.Nurse.Record.Gui;


namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public class clsCtl_SpecialShowNurseDocumentsSet : clsController_Base
    {
        /// <summary>
        /// The form this controller reads and writes; it is assigned only in Set_GUI_Apperance.
        /// </summary>
        private frmSpecialShowNurseDocumentsSet m_objViewer;
        public clsCtl_SpecialShowNurseDocumentsSet()
        {
        }
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast expects the child form to be a frmSpecialShowNurseDocumentsSet, because
            // later methods use its specific controls.
            m_objViewer = (frmSpecialShowNurseDocumentsSet)frmMDI_Child_Base_in;
        }
        public void m_txtAreaInitListView(ListView lvwList)
        {
            // Zero width hides the code column. The code is still each item's Text, while the
            // visible second column shows the ward name.
            lvwList.Columns.Add("病区编号", 0, HorizontalAlignment.Left);
            lvwList.Columns.Add("病区名称", 170, HorizontalAlignment.Left);

            // With no header, the list width matches the single visible 170-pixel column.
            lvwList.HeaderStyle = ColumnHeaderStyle.None;
            lvwList.Width = 170;
        }
        /// <summary>
        /// 查询病区
        /// </summary>
        //查询病区处理
        public void m_txtAreaFindItem(string strFindCode, ListView lvwList)
        {
            clsBIHArea[] objSampleItemVo = null;
            long lngReVal = 0;
            Inf_clsReport_d_bihSvc objRemotingMediService = null;
            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsReport_d_bihSvc>();
                // Fills objSampleItemVo with wards matching strFindCode. If this throws, lngReVal
                // stays 0 and nothing is added to the list.
                lngReVal = objRemotingMediService.m_lngFindArea(objPrincipal, strFindCode, out objSampleItemVo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReport_d_bihSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            // Items are appended and the list is not cleared here, so a positive result with no
            // wards adds nothing.
            if (lngReVal > 0)
            {
                if (objSampleItemVo != null && objSampleItemVo.Length > 0)
                {
                    //处理权限
                    if (m_objViewer.LoginInfo != null)
                    {
                        // Only reached when LoginInfo exists; without it, every returned ward is
                        // listed unfiltered.
                        IList i_list = m_objViewer.LoginInfo.m_ilUsableAreaID;
                        objSampleItemVo = (clsBIHArea[])GetUsableAreaObject(objSampleItemVo, i_list).ToArray(typeof(clsBIHArea));
                    }
                    for (int i = 0; i < objSampleItemVo.Length; i++)
                    {
                        // Text holds the ward code in the hidden column, SubItems[1] the name, and
                        // Tag the ward ID that m_txtAreaSelectItem copies to the text box.
                        ListViewItem item = lvwList.Items.Add(objSampleItemVo[i].code);
                        item.SubItems.Add(objSampleItemVo[i].m_strAreaName);
                        item.Tag = objSampleItemVo[i].m_strAreaID;
                    }
                }
            }
        }
        /// <summary>
        /// 病区选中项
        /// </summary>
        public void m_txtAreaSelectItem(ListViewItem lviSelected)
        {
            if (lviSelected != null)
            {
                // SubItems[1] is the name column built in m_txtAreaFindItem. The Tag carries the
                // ward ID that m_lngGetData and the edit methods send to the service.
                m_objViewer.m_txtArea.Text = lviSelected.SubItems[1].Text;
                m_objViewer.m_txtArea.Tag = lviSelected.Tag;
                // Selecting a ward immediately reloads the grid for that ward and the current
                // nursing order.
                m_lngGetData();
            }
        }
        /// <summary>
        /// Keeps wards whose trimmed m_strAreaID appears in p_ilUsableAreaID. For example, IDs "A1
        /// " and "B2" checked against a list holding only "A1" keep just the first ward, because
        /// the trailing space is trimmed before the lookup.
        /// </summary>
        public ArrayList GetUsableAreaObject(clsBIHArea[] p_objArea, IList p_ilUsableAreaID)
        {
            ArrayList l_al = new ArrayList();
            // Null or empty input returns an empty list rather than null, so the caller's ToArray
            // still yields an empty array.
            if (p_objArea == null || p_objArea.Length == 0) return l_al;

            for (int i = 0; i < p_objArea.Length; i++)
            {
                // Null entries are skipped, and the Contains check on l_al stops the same ward
                // object from being added twice.
                if (p_objArea[i] != null && (p_ilUsableAreaID.Contains(p_objArea[i].m_strAreaID.Trim())) && (!l_al.Contains(p_objArea[i])))
                {
                    l_al.Add(p_objArea[i]);
                }

            }
            return l_al;
        }

        /// <summary>
        /// 加载项目下拉列表
        /// </summary>
        public long m_lngGetItemData(out DataTable p_dtbResult)
        {
            // The out table starts as null, so it stays null if the proxy call throws, and 0 is
            // returned.
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsOrderBookingSvc objRemotingMediService = null;
            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // The service result is passed back unchanged, and the caller decides what a
                // positive value means.
                lngRes = objRemotingMediService.m_lngGetItemData(objPrincipal, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 加载护理医嘱下拉列表
        /// </summary>
        public long m_lngGetNurseOrder(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsOrderBookingSvc objRemotingMediService = null;

            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // Same pattern as m_lngGetItemData, but it loads the nursing-order list that
                // m_ctlNurseOrder's SelectedValue comes from.
                lngRes = objRemotingMediService.m_lngGetNurseOrder(objPrincipal, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            return lngRes;
        }

        internal void m_lngGetData()
        {
            // The grid is cleared first, so a failed or empty load leaves it blank instead of
            // showing rows from the previous ward.
            m_objViewer.m_lvw.Items.Clear();

            long lngRes = 0;
            DataTable dtbData = null;
            Inf_clsOrderBookingSvc objRemotingMediService = null;

            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // Needs a ward already chosen, so that m_txtArea.Tag is set, and a nursing order
                // selected in m_ctlNurseOrder.
                lngRes = objRemotingMediService.m_lngGetSpecialShowData(objPrincipal, m_objViewer.m_txtArea.Tag.ToString(), m_objViewer.m_ctlNurseOrder.SelectedValue.ToString(), out dtbData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            // Rows are added only when the service reports a positive result and returns at least
            // one row.
            if (lngRes > 0 && dtbData.Rows.Count > 0)
            {
                ListViewItem item;
                for (int i = 0; i < dtbData.Rows.Count; i++)
                {
                    // Sub-items are added in this order: ward ID, department name, order
                    // dictionary ID, name, order ID, then the status label. m_lvw's columns must
                    // follow the same order.
                    item= new ListViewItem(dtbData.Rows[i]["areaid_chr"].ToString());
                    item.SubItems.Add(dtbData.Rows[i]["deptname_vchr"].ToString());
                    item.SubItems.Add(dtbData.Rows[i]["orderdicid_chr"].ToString());
                    item.SubItems.Add(dtbData.Rows[i]["name_chr"].ToString());
                    item.SubItems.Add(dtbData.Rows[i]["orderid_vchr"].ToString());
                    //特显和过滤的状态.isfilter=0为特显，其它为过滤
                    if (dtbData.Rows[i]["isfilter"].ToString() == "0")
                    {
                        // Only the exact text "0" gives the special-display label. Any other
                        // value, including an empty cell, is shown as filtered.
                        item.SubItems.Add("特显");
                    }
                    else
                    {
                        item.SubItems.Add("过滤");
                    }
                    m_objViewer.m_lvw.Items.Add(item);
                }
            }
        }
        public void AddSpecialShowItem()
        {
            long lngRes = 0;
            int status = 0;
            //特显或者过滤
            if (m_objViewer.chkFilter.Checked == true)
            {
                // A ticked chkFilter sends 1 (filter) and an unticked one sends 0 (special
                // display), the same convention m_lngGetData reads back from isfilter.
                status = 1;
            }
            else
            {
                status = 0;
            }
            Inf_clsOrderBookingSvc objRemotingMediService = null;

            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // Sends the ward ID, the item's value and display text, the nursing order and the
                // status.
                lngRes = objRemotingMediService.m_lngAddSpecialShowItem(objPrincipal, m_objViewer.m_txtArea.Tag.ToString(), m_objViewer.m_ctlTBFindItem.SelectedValue.ToString(), m_objViewer.m_ctlTBFindItem.SelectedText.ToString(), m_objViewer.m_ctlNurseOrder.SelectedValue.ToString(), status, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            if (lngRes > 0)
            {
                // A result of 2 means the item already exists. The grid is not reloaded and only a
                // message is shown.
                if (lngRes == 2)
                {
                    MessageBox.Show(m_objViewer.m_ctlTBFindItem.SelectedText.ToString() + "已经存在！");
                    return;
                }
                else
                {
                    // Reloading before the message lets the new row appear in the grid as the user
                    // is told it was saved.
                    m_lngGetData();
                    MessageBox.Show("保存成功！");
                }
            }
            else
            {
                // Also reached after a logged exception, because lngRes then stays 0.
                MessageBox.Show("保存失败！");
            }
        }

        public void DeleteSpecialShowItem()
        {
            long lngRes = 0;
            Inf_clsOrderBookingSvc objRemotingMediService = null;

            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // Identifies the row by ward, item value and text, and nursing order. No status is
                // sent.
                lngRes = objRemotingMediService.m_lngDeleteSpecialShowItem(objPrincipal, m_objViewer.m_txtArea.Tag.ToString(), m_objViewer.m_ctlTBFindItem.SelectedValue.ToString(), m_objViewer.m_ctlTBFindItem.SelectedText.ToString(), m_objViewer.m_ctlNurseOrder.SelectedValue.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            if (lngRes > 0)
            {
                // The grid is reloaded so the deleted row disappears before the confirmation is
                // shown.
                m_lngGetData();
                MessageBox.Show("删除成功！");
            }
            else
            {
                MessageBox.Show("删除失败！");
            }
        }

        public void AlterSpecialShowItem()
        {
            long lngRes = 0;
            int status = 0;
            //特显或者过滤
            if (m_objViewer.chkFilter.Checked == true)
            {
                // Same status mapping as AddSpecialShowItem: 1 for filter and 0 for special
                // display.
                status = 1;
            }
            else
            {
                status = 0;
            }
            Inf_clsOrderBookingSvc objRemotingMediService = null;

            try
            {
                objRemotingMediService = clsServiceProxyFactory.Create<Inf_clsOrderBookingSvc>();
                // Sends the same key fields as AddSpecialShowItem except the item text, plus the
                // new status.
                lngRes = objRemotingMediService.m_lngAlterSpecialShowItem(objPrincipal, m_objViewer.m_txtArea.Tag.ToString(), m_objViewer.m_ctlTBFindItem.SelectedValue.ToString(), m_objViewer.m_ctlNurseOrder.SelectedValue.ToString(), status, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsOrderBookingSvc)操作异常，" + objEx.Message);

            }
            finally
            {
                if (objRemotingMediService != null) objRemotingMediService = null;
            }
            // Any positive result counts as success here, so unlike add there is no separate
            // duplicate case.
            if (lngRes > 0)
            {
                m_lngGetData();
                MessageBox.Show("修改成功！");
            }
            else
            {
                MessageBox.Show("修改失败！");
            }
        }

    }
}
