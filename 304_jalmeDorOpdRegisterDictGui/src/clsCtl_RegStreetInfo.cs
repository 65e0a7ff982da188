/*
 * Maintains the street dictionary shown in m_lvwShow: loading, adding, editing, stopping or
 * restoring entries, and deleting them by sending status INT_DELETE through
 * clsDomainControl_RegDefine. Each list row holds id, number, name, an in-use label and the raw
 * status digit in columns 0 to 4, with the id also in Tag. The methods read and rewrite those
 * columns directly instead of reloading. Two pieces of form state steer the flow: m_txtName.Tag
 * holds the id of the entry being edited, or null for a new one. m_btnStopUse.Tag holds "0" while
 * the selected entry is in use and "1" while it is stopped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.ComponentModel.Design;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    public class clsCtl_RegStreetInfo : clsController_Base
    {
        /// <summary>
        /// Status values sent to the domain layer. In-use and stopped rows carry the matching
        /// digit, 1 or 0, in column 4.
        /// </summary>
        private const int INT_STOP = 0;
        private const int INT_USE = 1;
        private const int INT_DELETE = -1;

        private frmRegStreetInfo m_objViewer = null;
        private clsDomainControl_RegDefine m_objDomain = null;
        public clsCtl_RegStreetInfo()
        {
            m_objDomain = new clsDomainControl_RegDefine();    
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRegStreetInfo)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 保存街道信息
        /// </summary>
        public void m_mthSavaStreetInfo()
        {                         
             // The name is checked before the number, so only the first empty field gets the error
             // mark and the focus, and nothing is saved.
             if (m_objViewer.m_txtName.Text.Trim() == "" )
            {
                m_ephHandler.m_mthAddControl(m_objViewer.m_txtName);
                m_ephHandler.m_mthShowControlsErrorProvider();
                m_ephHandler.m_mthClearControl();
                m_objViewer.m_txtName.Focus();
            }
             else  if (m_objViewer.m_txtNumber.Text.Trim() == "" )
            {
                m_ephHandler.m_mthAddControl(m_objViewer.m_txtNumber);
                m_ephHandler.m_mthShowControlsErrorProvider();
                m_ephHandler.m_mthClearControl();
                m_objViewer.m_txtNumber.Focus();
            }
            else
            {
                long lngRes = 0;
                string strID = "";
                clsRegStreetInfo_VO objValue = new clsRegStreetInfo_VO();
                // New and edited entries are both sent with a fresh creation time. New entries are
                // sent with INT_USE; an edited entry keeps the status shown in its row.
                objValue.m_intStatus = INT_USE;
                objValue.m_dtmCreate = new clsGetCurrentTime().m_dtmDateTimeNow();
                // The position holds the street name and is compared against column 2. The number
                // is compared against column 1.
                objValue.m_strPosition = m_objViewer.m_txtName.Text.Trim();
                objValue.m_strNumber = m_objViewer.m_txtNumber.Text.Trim();
                
                
                if (m_objViewer.m_txtName.Tag == null)
                {
                    // For a new entry, both name and number must be unused among the listed rows.
                    // They are compared after trimming with exact case, and the first clash found
                    // stops the save.
                    for (int i = 0; i < m_objViewer.m_lvwShow.Items.Count; i++)
                    {
                        if (m_objViewer.m_lvwShow.Items[i].SubItems[2].Text.Trim() == m_objViewer.m_txtName.Text.Trim())
                        { 
                            MessageBox.Show("该街道已存在！","提示");
                            m_ephHandler.m_mthAddControl(m_objViewer.m_txtName);
                            m_ephHandler.m_mthShowControlsErrorProvider();
                            m_ephHandler.m_mthClearControl();
                            m_objViewer.m_txtName.Focus();
                            m_objViewer.m_txtName.SelectAll();
                            return;
                        }
                        if (m_objViewer.m_lvwShow.Items[i].SubItems[1].Text.Trim() == m_objViewer.m_txtNumber.Text.Trim())
                        {
                            MessageBox.Show("该编号已存在！", "提示");
                            m_ephHandler.m_mthAddControl(m_objViewer.m_txtNumber);
                            m_ephHandler.m_mthShowControlsErrorProvider();
                            m_ephHandler.m_mthClearControl();
                            m_objViewer.m_txtNumber.Focus();
                            m_objViewer.m_txtNumber.SelectAll();
                            return;
                        }
                    }
                    lngRes = m_objDomain.m_lngDoAddNewStreetInfo(objValue,out strID);
                    // Read before the add, the count equals the index the new row will get; with 5
                    // existing rows, index 5 is selected.
                    int i1 = m_objViewer.m_lvwShow.Items.Count;
                    if (lngRes > 0)
                    {
                        ListViewItem item = new ListViewItem();
                        item.SubItems[0].Text = strID;
                        item.SubItems.Add(objValue.m_strNumber);
                        item.SubItems.Add(objValue.m_strPosition);
                        // Because new entries carry INT_USE, this branch shows 是 and column 4
                        // holds 1.
                        if (objValue.m_intStatus == INT_USE)
                            item.SubItems.Add("是");
                        else
                            item.SubItems.Add("否");
                        item.SubItems.Add( objValue.m_intStatus.ToString());
                        item.Tag = strID;
                        m_objViewer.m_lvwShow.Items.Add(item);
                        m_objViewer.m_lvwShow.Items[i1].Selected = true;
                    }
                    else
                    {
                        MessageBox.Show("保存失败！", "提示");
                    }
                }
                else
                {
                    // Editing needs a selected row. The id sent comes from the name box's Tag
                    // while the results are written to the selected row, so the two must refer to
                    // the same entry.
                    if(m_objViewer.m_lvwShow.SelectedItems.Count < 1)return;

                    for (int i = 0; i < m_objViewer.m_lvwShow.Items.Count; i++)
                    {
                        // Only the name is checked for clashes, skipping the row being edited. A
                        // number already used by another row is accepted.
                        if(i == m_objViewer.m_lvwShow.SelectedItems[0].Index )
                            continue;
                        if (m_objViewer.m_lvwShow.Items[i].SubItems[2].Text.Trim() == m_objViewer.m_txtName.Text.Trim())
                        {
                            MessageBox.Show("该挂号种类已存在！","提示");
                            m_ephHandler.m_mthAddControl(m_objViewer.m_txtName);
                            m_ephHandler.m_mthShowControlsErrorProvider();
                            m_ephHandler.m_mthClearControl();
                            m_objViewer.m_txtName.Focus();
                            m_objViewer.m_txtName.SelectAll();
                            return;
                        }
                    }
                    objValue.m_strStreetID = m_objViewer.m_txtName.Tag.ToString();
                    // Status is taken from column 4 so an edit does not change whether the entry
                    // is stopped. Column 4 must hold an integer for Convert.ToInt32.
                    objValue.m_intStatus = Convert.ToInt32(m_objViewer.m_lvwShow.SelectedItems[0].SubItems[4].Text);
                    lngRes = m_objDomain.m_lngDoUpdStreetInfoByID(objValue);
                    if (lngRes > 0)
                    {
                        MessageBox.Show("修改成功","提示");
                        m_objViewer.m_lvwShow.SelectedItems[0].SubItems[1].Text = objValue.m_strNumber;
                        m_objViewer.m_lvwShow.SelectedItems[0].SubItems[2].Text = objValue.m_strPosition;
                        // Column 4 is rewritten as 1 or 0, so any status other than INT_USE is
                        // shown as stopped.
                        if (objValue.m_intStatus == INT_USE)
                        {
                            m_objViewer.m_lvwShow.SelectedItems[0].SubItems[3].Text = "是";
                            m_objViewer.m_lvwShow.SelectedItems[0].SubItems[4].Text = "1";
                        }
                        else
                        {
                            m_objViewer.m_lvwShow.SelectedItems[0].SubItems[3].Text = "否";
                            m_objViewer.m_lvwShow.SelectedItems[0].SubItems[4].Text = "0";
                        }
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "提示");
                    }
                }

                // This runs on both paths once validation has passed, even if the save failed. The
                // boxes are emptied and the Tag is reset so the next save counts as a new entry.
                m_objViewer.m_txtName.Text = "";
                m_objViewer.m_txtNumber.Text = "";
                m_objViewer.m_txtName.Tag = null;
                m_objViewer.m_txtName.Focus();
            }
        }
        /// <summary>
        /// 停用
        /// </summary>
        public void m_mthStopUse()
        {
            // The button Tag drives the toggle: "0" sends INT_STOP, and any other value sends
            // INT_USE. A selected row is required.
            if (m_objViewer.m_btnStopUse.Tag == null)return;

            clsRegStreetInfo_VO objValue = new clsRegStreetInfo_VO();
            if (m_objViewer.m_btnStopUse.Tag.ToString() == "0")
            {
                objValue.m_intStatus = INT_STOP;
            }
            else
            {
                objValue.m_intStatus = INT_USE;
            }
            objValue.m_strStreetID = m_objViewer.m_lvwShow.SelectedItems[0].Tag.ToString();
            long lngRes = m_objDomain.m_lngIsEditStreetInfo(objValue);
            if (lngRes > 0)
            {
                if(m_objViewer.m_btnStopUse.Tag.ToString() == "0")
                {
                    MessageBox.Show("停用成功！");
                    m_objViewer.m_lblIsStopUse.Text = "已停用";
                    m_objViewer.m_btnStopUse.Text = "恢复";
                    // Column 4 gets the old Tag before it is flipped because the old Tag equals
                    // the new status. Stopping with Tag "0" writes 0, then the Tag becomes "1" so
                    // the next press restores the entry.
                    m_objViewer.m_lvwShow.SelectedItems[0].SubItems[4].Text = m_objViewer.m_btnStopUse.Tag.ToString();//0
                    m_objViewer.m_lvwShow.SelectedItems[0].SubItems[3].Text = "否";
                    m_objViewer.m_lvwShow.SelectedItems[0].BackColor = System.Drawing.Color.Red;
                    m_objViewer.m_btnStopUse.Tag = "1";

                }
                else if (m_objViewer.m_btnStopUse.Tag.ToString() == "1")
                {
                    MessageBox.Show("恢复成功！");
                    m_objViewer.m_lblIsStopUse.Text = "正常";
                    m_objViewer.m_btnStopUse.Text = "停用";
                    m_objViewer.m_lvwShow.SelectedItems[0].SubItems[4].Text = m_objViewer.m_btnStopUse.Tag.ToString();//1
                    m_objViewer.m_lvwShow.SelectedItems[0].SubItems[3].Text = "是";
                    m_objViewer.m_lvwShow.SelectedItems[0].BackColor = System.Drawing.Color.White;
                    m_objViewer.m_btnStopUse.Tag = "0";
                }
            }
            else
            {
                // A failed call leaves the row, label and button unchanged; only the message
                // differs.
                if(m_objViewer.m_btnStopUse.Tag.ToString() == "0")
                 MessageBox.Show("停用失败！");
                else if (m_objViewer.m_btnStopUse.Tag.ToString() == "1")
                 MessageBox.Show("恢复失败！");
            }
        }
        /// <summary>
        /// 删除 
        /// </summary>
        public void m_mthDelete()
        {
            // With no selection, an empty list or a row without a Tag, nothing happens.
            if (m_objViewer.m_lvwShow.SelectedItems.Count <= 0)
            {
                return;
            }
            if (m_objViewer.m_lvwShow.Items.Count == 0 || m_objViewer.m_lvwShow.SelectedItems == null)
            {
                return;
            }
            if (m_objViewer.m_lvwShow.SelectedItems[0].Tag == null)
            {
                return;
            }
            bool blnUse = true;
            // Only a successful check that reports the street as referenced blocks deletion. In
            // every other case the code goes straight to the delete confirmation.
            long lngRes = m_objDomain.m_lngRegisterStreetIsUse(m_objViewer.m_lvwShow.SelectedItems[0].Tag.ToString(), out blnUse);
            if (lngRes > 0 && blnUse)
            {
                // A referenced street that is in use can be stopped instead by answering Yes. A
                // referenced street that is already stopped is simply refused.
                if (m_objViewer.m_btnStopUse.Tag.ToString() == "0")
                {
                    if (MessageBox.Show("该街道信息已被引用，不可删除，是否停用？", "提示",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                    m_mthStopUse();
                    return;
                }
                else if (m_objViewer.m_btnStopUse.Tag.ToString() == "1")
                {
                    MessageBox.Show("该街道信息已被引用，不可删除！", "提示");
                    return;
                }
            }
            // No is the default button, so pressing Enter cancels the delete.
            if (MessageBox.Show("确认删除该项吗？", "提示",
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Asterisk,
              MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            // Deletion is a status change to INT_DELETE, sent through the same call used for stop
            // and restore.
            clsRegStreetInfo_VO objValue = new clsRegStreetInfo_VO();
            objValue.m_intStatus = INT_DELETE;
            objValue.m_strStreetID = m_objViewer.m_lvwShow.SelectedItems[0].Tag.ToString();
            lngRes = m_objDomain.m_lngIsEditStreetInfo(objValue);
            // The index is read before removal so that a neighbour can be selected. Removing index
            // 3 selects index 2, and removing index 0 selects the row that moves into index 0.
            // This also runs when the delete failed, and then the previous row or the same row is
            // selected.
            int inti = this.m_objViewer.m_lvwShow.SelectedIndices[0];
            if (lngRes > 0)
            {
                m_objViewer.m_lvwShow.Items.Remove(m_objViewer.m_lvwShow.SelectedItems[0]);
            }
            if (m_objViewer.m_lvwShow.Items.Count > 0)
            {
                if (inti > 0)
                    m_objViewer.m_lvwShow.Items[inti - 1].Selected = true;
                else
                    m_objViewer.m_lvwShow.Items[inti].Selected = true;
            }
        }
        /// <summary>
        /// 显示所有的街道信息
        /// </summary>
        public void m_mthGetAllStreet()
        {
            // The list is cleared first, so a failed or empty load leaves it empty.
            m_objViewer.m_lvwShow.Items.Clear();
            DataTable dtbValue = null;
            long lngRes = m_objDomain.m_lngGetAllStreetInfo(out dtbValue);
            if (lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0)
            {
                ListViewItem item ;
                DataRow dr;

                for (int i = 0; i < dtbValue.Rows.Count; i++)
                {
                    item = new ListViewItem();
                    dr = dtbValue.Rows[i];
                    item.SubItems[0].Text = dr["streetinfoid_chr"].ToString();
                    item.SubItems.Add(dr["number_chr"].ToString());
                    item.SubItems.Add(dr["position_chr"].ToString());
                    // Status is compared as text with "1". Only in-use rows are white; every other
                    // status shows 否 on red.
                    if (dr["status_int"].ToString() == INT_USE.ToString())
                    {
                        item.SubItems.Add("是");
                        item.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        item.SubItems.Add("否");
                        item.BackColor = System.Drawing.Color.Red;
                    }
                    // Column 4 keeps the raw status so that an edit in m_mthSavaStreetInfo can
                    // carry it over unchanged.
                    item.SubItems.Add(dr["status_int"].ToString());
                    item.Tag = dr["streetinfoid_chr"].ToString();
                    m_objViewer.m_lvwShow.Items.Add(item);
                }
            }
            // The first row is selected after loading whenever the list is not empty.
            if (m_objViewer.m_lvwShow.Items.Count > 0)
            {
                m_objViewer.m_lvwShow.Items[0].Selected = true;
            }
        }
    }
}
