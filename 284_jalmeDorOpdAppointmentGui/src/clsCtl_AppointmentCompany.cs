/*
 * Maintains the list of reservation companies in an appointment form: it loads them once into a
 * cached DataTable, shows them in a filterable ListView, and edits the selected one through detail
 * controls. Each list item keeps its source DataRow in Tag, so save and delete can reach the
 * cached row directly. The m_blnIsNew flag, set by the show, new and bind steps, decides whether a
 * save inserts or updates. Set_GUI_Apperance must run first, since every other method uses the
 * bound form. m_mthShownView must then run before filtering or saving, because those use the
 * cached table.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Appointment.Gui
{
    public class clsCtl_AppointmentCompany : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// Bound form whose list, text boxes and check box are read and written by every method
        /// below; it stays null until Set_GUI_Apperance runs.
        /// </summary>
        private frmAppointmentCompany m_objViewer = null;
        /// <summary>
        /// Domain object that does all loading, existence checks, inserts, updates and deletes;
        /// results above zero count as success.
        /// </summary>
        private clsDcl_AppointmentNoSetting m_objDomain = null;
       
        /// <summary>
        /// Cached copy of all companies; list item Tags point at its rows, so editing a row here
        /// changes what a later filter rebuild shows.
        /// </summary>
        private System.Data.DataTable m_dtbCompany = null;
        /// <summary>
        /// True means the next save inserts a new company, false means it updates the one selected
        /// in the list.
        /// </summary>
        private bool m_blnIsNew = false;

        public clsCtl_AppointmentCompany()
        {
            m_objDomain = new clsDcl_AppointmentNoSetting();
           
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws unless the child form is a frmAppointmentCompany.
            m_objViewer = (frmAppointmentCompany)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        internal void m_mthShownView()
        {
            // Fills the cache that the filter and save steps depend on.
            m_objDomain.m_lngGetReserveCompany(true, out m_dtbCompany);
            m_mthFilterDiease();

            // With no rows, or none kept by the filter, nothing is selected, so the form starts in
            // add mode with the name box focused.
            if (m_objViewer.m_lsvSpecialDisease.SelectedItems.Count == 0)
            {
                m_blnIsNew = true;
                m_objViewer.m_txtName.Focus();
            }
        }

        /// <summary>
        /// 过滤预约网列表
        /// </summary>
        internal void m_mthFilterDiease()
        {
            // The list is rebuilt from the cache on every call, so items added or removed earlier
            // only survive because the cache was updated too.
            m_objViewer.m_lsvSpecialDisease.Items.Clear();
            // Pinyin and wubi codes are matched by prefix after upper-casing both sides, so "ab"
            // finds "ABC". The name is matched by prefix without upper-casing.
            string filter = m_objViewer.m_txtFilter.Text.Trim().ToUpper();

            List<ListViewItem> lvwItemList = new List<ListViewItem>();
            ListViewItem lvwListItem = null;

            if (filter != string.Empty)
            {
                foreach (DataRow drwRow in m_dtbCompany.Rows)
                {
                    if (drwRow["pycode_vchr"].ToString().Trim().ToUpper().StartsWith(filter) ||
                        drwRow["wbcode_vchr"].ToString().Trim().ToUpper().StartsWith(filter) ||
                        drwRow["companyname_vchr"].ToString().Trim().StartsWith(filter))
                    {
                        // The new item already owns an empty first column, so the id, name and
                        // order flag land in SubItems 1, 2 and 3. Save writes back to those same
                        // indices.
                        lvwListItem = new ListViewItem();
                        lvwListItem.SubItems.Add(drwRow["companyid_chr"].ToString().Trim());
                        lvwListItem.SubItems.Add(drwRow["companyname_vchr"].ToString().Trim());
                        lvwListItem.SubItems.Add(drwRow["ordernoflag_chr"].ToString().Trim());
                        lvwListItem.Tag = drwRow;
                        lvwItemList.Add(lvwListItem);
                    }
                }
            }
            else
            {
                foreach (DataRow drwRow in m_dtbCompany.Rows)
                {
                    lvwListItem = new ListViewItem();
                    lvwListItem.SubItems.Add(drwRow["companyid_chr"].ToString().Trim());
                    lvwListItem.SubItems.Add(drwRow["companyname_vchr"].ToString().Trim());
                    lvwListItem.SubItems.Add(drwRow["ordernoflag_chr"].ToString().Trim());
                    lvwListItem.Tag = drwRow;
                    lvwItemList.Add(lvwListItem);
                }
            }

            if (lvwItemList.Count > 0)
            {
                m_objViewer.m_lsvSpecialDisease.Items.AddRange(lvwItemList.ToArray());
                // The first match is selected and its details are bound at once, so the detail
                // panel always shows a listed company or is cleared.
                m_objViewer.m_lsvSpecialDisease.Items[0].Selected = true;
                m_mthDataBindDetail();
            }
            else
            {
                m_mthClearDetail();
            }
        }

        /// <summary>
        /// 显示所选预约网明细
        /// </summary>
        internal void m_mthDataBindDetail()
        {
            // With nothing selected, the detail fields and the m_blnIsNew flag stay as they are.
            if (m_objViewer.m_lsvSpecialDisease.SelectedItems.Count == 0)
            {
                return;
            }
            // Selecting any item, even after New was pressed, switches the form back to update
            // mode.
            m_blnIsNew = false;
            ListViewItem lvwItem = m_objViewer.m_lsvSpecialDisease.SelectedItems[0];

            if (lvwItem.Tag != null)
            {
                DataRow drwSource = lvwItem.Tag as DataRow;
                m_mthFillDetail(drwSource);
            }
            else
            {
                m_mthClearDetail();
            }
        }

        private void m_mthClearDetail()
        {
            m_objViewer.m_lblPayManId.Text = string.Empty;
            m_objViewer.m_txtCode.Text = string.Empty;
            m_objViewer.m_txtName.Text = string.Empty;
             m_objViewer.m_txtPyCode.Text = string.Empty;
            m_objViewer.m_txtWbCode.Text = string.Empty;
            m_objViewer.m_chkIsStop.Checked = false;
        }

        private void m_mthFillDetail(DataRow p_dtrSource)
        {
            m_objViewer.m_lblPayManId.Text = p_dtrSource["companyid_chr"].ToString().Trim();
            m_objViewer.m_txtCode.Text = p_dtrSource["ordernoflag_chr"].ToString().Trim();
            m_objViewer.m_txtName.Text = p_dtrSource["companyname_vchr"].ToString().Trim();
             m_objViewer.m_txtPyCode.Text = p_dtrSource["pycode_vchr"].ToString().Trim();
            m_objViewer.m_txtWbCode.Text = p_dtrSource["wbcode_vchr"].ToString().Trim();
            // The check box is ticked only when the stored value reads exactly "1"; any other
            // value, including an empty one, leaves it clear.
            m_objViewer.m_chkIsStop.Checked = (p_dtrSource["isstop_int"].ToString().Trim() == "1");
        }    

        /// <summary>
        /// 新增明细
        /// </summary>
        internal void m_mthNewDetail()
        {
            // Clears the fields, including the id label, so a save after this calls the insert
            // path and the id comes back from the domain.
            m_blnIsNew = true;
            m_mthClearDetail();
            m_objViewer.m_txtName.Focus();
        }

        private void m_mthGetSpecialPayManVO(out DataRow p_dtrDest)
        {
            // The row is detached from m_dtbCompany. It joins the table only after a successful
            // insert. For an edit its values are copied into the cached row.
            p_dtrDest = m_dtbCompany.NewRow();

            p_dtrDest["companyid_chr"] = m_objViewer.m_lblPayManId.Text.Trim();
            p_dtrDest["ordernoflag_chr"] = m_objViewer.m_txtCode.Text.Trim();
            p_dtrDest["companyname_vchr"] = m_objViewer.m_txtName.Text.Trim();
             p_dtrDest["pycode_vchr"] = m_objViewer.m_txtPyCode.Text.Trim();
            p_dtrDest["wbcode_vchr"] = m_objViewer.m_txtWbCode.Text.Trim();
            // The stop flag is stored as 1 or 0, and later checks compare its string form with
            // "1".
            p_dtrDest["isstop_int"] = m_objViewer.m_chkIsStop.Checked?1:0;

        }

        /// <summary>
        /// 保存明细
        /// </summary>
        internal void m_mthSaveDetail()
        {
            if (!m_blnDetailValidate())
            {
                return;
            }
            DataRow drwSaveData = null;
            m_mthGetSpecialPayManVO(out drwSaveData);
            if (drwSaveData == null)
            {
                return;
            }

            // Stopping a company needs confirmation, with No as the default button, because the
            // message says its reserved appointment-number settings will be cleared.
            if (drwSaveData["isstop_int"].ToString().Trim() == "1")
            {
                if (System.Windows.Forms.MessageBox.Show("停用预约网将清空该预约网的预留预约号设置，是否继续?", "操作询问",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2)
                    == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            long lngRes = 0;
            if (m_blnIsNew)
            {
                // Only inserts check the order-number flag for duplicates; an update sends the
                // flag unchanged to the domain.
                if (m_objDomain.m_blnIsExistOrderNoFlag(drwSaveData["ordernoflag_chr"].ToString().Trim()))
                {
                    m_mthShowMsg("此订单号标识已被占用！");
                    m_objViewer.m_txtCode.Focus();
                    m_objViewer.m_txtCode.SelectAll();
                    return;
                }

                string strReserveCompany = string.Empty;
                lngRes = m_objDomain.m_lngAddReserveCompany(
                        drwSaveData["companyname_vchr"].ToString().Trim(),
                        drwSaveData["ordernoflag_chr"].ToString().Trim(),
                        drwSaveData["pycode_vchr"].ToString().Trim(),
                        drwSaveData["wbcode_vchr"].ToString().Trim(),
                        drwSaveData["isstop_int"].ToString().Trim() == "1" ? 1 : 0,
                        out strReserveCompany);
                // The id generated by the insert goes into the row before the row is added to the
                // cache and the list, so later updates and deletes use it.
                drwSaveData["companyid_chr"] = strReserveCompany;

            }
            else
            {
                lngRes = m_objDomain.m_lngUpdateReserveCompany(
                      drwSaveData["companyid_chr"].ToString().Trim(),
                      drwSaveData["companyname_vchr"].ToString().Trim(),
                      drwSaveData["ordernoflag_chr"].ToString().Trim(),
                      drwSaveData["pycode_vchr"].ToString().Trim(),
                      drwSaveData["wbcode_vchr"].ToString().Trim(),
                      drwSaveData["isstop_int"].ToString().Trim() == "1" ? 1 : 0);
            }

            if (lngRes > 0)
            {
                if (m_blnIsNew)
                {
                    //修改数据集
                    m_dtbCompany.Rows.Add(drwSaveData);
                    // Marks the new row unchanged, so the cache holds no pending edits after a
                    // save.
                    m_dtbCompany.AcceptChanges();

                    // 修改lsv列表
                    ListViewItem drwListItem = new ListViewItem();
                    drwListItem.SubItems.Add(drwSaveData["companyid_chr"].ToString().Trim());
                    drwListItem.SubItems.Add(drwSaveData["companyname_vchr"].ToString().Trim());
                    drwListItem.SubItems.Add(drwSaveData["ordernoflag_chr"].ToString().Trim());
                    drwListItem.Tag = drwSaveData;
                    m_objViewer.m_lsvSpecialDisease.Items.Add(drwListItem);

                    drwListItem.Selected = true;
                    m_blnIsNew = false;
                }
                else
                {
                    // An update reaches the list and cache only through the selected item; if the
                    // selection was lost, the database change is made but the screen is not
                    // refreshed.
                    if (m_objViewer.m_lsvSpecialDisease.SelectedItems.Count > 0)
                    {
                        m_objViewer.m_lsvSpecialDisease.SelectedItems[0].SubItems[1].Text = drwSaveData["companyid_chr"].ToString().Trim();
                        m_objViewer.m_lsvSpecialDisease.SelectedItems[0].SubItems[2].Text = drwSaveData["companyname_vchr"].ToString().Trim();
                        m_objViewer.m_lsvSpecialDisease.SelectedItems[0].SubItems[3].Text = drwSaveData["ordernoflag_chr"].ToString().Trim();
                        DataRow drwCached = m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Tag as DataRow;
                        if (drwCached != null)
                        {
                            // Values are copied into the cached row because the row built for
                            // saving is detached, and the cache and later filters must see the
                            // change.
                            foreach (string strCol in new string[] { "companyid_chr", "ordernoflag_chr", "companyname_vchr", "pycode_vchr", "wbcode_vchr", "isstop_int" })
                            {
                                drwCached[strCol] = drwSaveData[strCol];
                            }
                            drwCached.AcceptChanges();
                        }
                        else
                        {
                            // With no cached row in Tag, the detached save row is used instead, so
                            // the item still has data for later binds.
                            m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Tag = drwSaveData;
                        }
                    }
                }
                m_mthShowMsg("保存成功！");
            }
            else
            {
                m_mthShowMsg("保存失败！");
            }
        }



        /// <summary>
        /// 删除所选预约网
        /// </summary>
        internal void m_mthDeleteDetail()
        {
            // Does nothing unless a selected item carries a source row.
            if (m_objViewer.m_lsvSpecialDisease.SelectedItems.Count > 0
                && m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Tag != null)
            {
                if (System.Windows.Forms.MessageBox.Show("是否删除所选的预约网?", "操作询问",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button2)
                    == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                DataRow drwGetPayMan = m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Tag as DataRow;
                long lngRes = m_objDomain.m_lngDeleteReserveCompany(drwGetPayMan["companyid_chr"].ToString().Trim());
                if (lngRes > 0)
                {
                    m_mthShowMsg("删除成功！");
                    // The row is removed from the cache too, otherwise the next filter rebuild
                    // would show the deleted company again.
                    m_dtbCompany.Rows.Remove(drwGetPayMan);
                    int intIndex = m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Index;
                    m_objViewer.m_lsvSpecialDisease.SelectedItems[0].Remove();
                    // Picks the neighbour of the deleted item. With 3 items and the last one
                    // (index 2) deleted, Count becomes 2, so index 1 is selected. If the only item
                    // is deleted, the index becomes -1 and nothing is selected.
                    if (intIndex > m_objViewer.m_lsvSpecialDisease.Items.Count - 1)
                    {
                        intIndex = m_objViewer.m_lsvSpecialDisease.Items.Count - 1;
                    }
                    if (intIndex >= 0) m_objViewer.m_lsvSpecialDisease.Items[intIndex].Selected = true;
                }
                else
                {
                    m_mthShowMsg("删除失败！");
                }
            }
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns>返回真假值</returns>
        private bool m_blnDetailValidate()
        {
            // The order-number flag is checked before the name, so only the first missing field is
            // reported and focused.
            if (m_objViewer.m_txtCode.Text.Trim() == string.Empty)
            {
                m_mthShowMsg("请输入订单号标识！");
                m_objViewer.m_txtCode.Focus();
                return false;
            }
            else if (m_objViewer.m_txtName.Text.Trim() == string.Empty)
            {
                m_mthShowMsg("请输入预约网名称！");
                m_objViewer.m_txtName.Focus();
                return false;
            }

            return true;
        }

        private void m_mthShowMsg(string p_strMsg)
        {
            System.Windows.Forms.MessageBox.Show(p_strMsg, "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        //生成拼音码和五笔码
        internal void m_mthMakeChinaCode()
        {
            // The generated codes fill the boxes that the list filter matches against, so a
            // renamed company should have them regenerated before saving.
            clsCreateChinaCode objCreateChinaCode = new clsCreateChinaCode();
            m_objViewer.m_txtPyCode.Text = objCreateChinaCode.m_strCreateChinaPinyinCode(m_objViewer.m_txtName.Text.Trim());
            m_objViewer.m_txtWbCode.Text = objCreateChinaCode.m_strCreateChinaWubiCode(m_objViewer.m_txtName.Text.Trim());
        }
    }

}
