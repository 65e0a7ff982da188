/*
 * Manages registration discount time ranges and the departments each range applies to, on the
 * frmRegDiscountSetting form passed in through Set_GUI_Apperance. Ranges are read through the
 * clsDomainControl_RegisterDetail created in the constructor and shown in m_lsvDateScope. Each
 * range id gets one row with its begin and end time, a payment type label and up to three fees.
 * Each row's Tag holds the range id, which the delete and department methods read back.
 * m_mthGetDateScopeRelDept fills m_lsvDept with the departments of the selected range, and the
 * department add and delete methods update that list in place.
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
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    public class clsCtl_RegDiscountSetting : clsController_Base
    {

        clsDomainControl_RegisterDetail m_objDomain;
        /// <summary>
        /// Set only by Set_GUI_Apperance and read by every method below except m_lngGetOutPatDept,
        /// so the form has to be attached before those methods run.
        /// </summary>
        private frmRegDiscountSetting m_objViewer;
        public clsCtl_RegDiscountSetting()
        {
            m_objDomain = new clsDomainControl_RegisterDetail();
        }
        public override void Set_GUI_Apperance(Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmRegDiscountSetting)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 根据用户权限及程序参数 获取科室信息
        /// </summary>
        public void m_lngGetOutPatDept(out DataTable dtOpDept)
        {
            dtOpDept = null;
            this.m_objDomain.m_lngGetOutPatDept(out dtOpDept);
        }
        /// <summary>
        /// 获取时间段设置
        /// </summary>
        public void m_mthInitDateScope()
        {
            DataTable dtScope = new DataTable();
            dtScope = null;
            // The range table can hold several rows for one range id, each with its own chargeid
            // and chargemoney, and the loops below fold them into one list row per id.
            long lngRes = this.m_objDomain.m_lngGetRegDateScope(out dtScope);
            if (lngRes > 0 && dtScope != null)
            {
                // Collects each distinct trimmed id once. Because the view is sorted by id first,
                // the ids, and so the list rows, come out in that sort order.
                List<string> lstId = new List<string>();
                DataView dtv = dtScope.DefaultView;
                dtv.Sort = "id";
                foreach (DataRowView r in dtv)
                {
                    if (!lstId.Contains(r["id"].ToString().Trim()))
                    {
                        lstId.Add(r["id"].ToString().Trim());
                    }
                }
                foreach (string strId in lstId)
                {
                    // The filter quotes the id as a string literal, so each pass keeps only that
                    // range's rows. Sorting by chargeid then decides which fee lands in which
                    // column.
                    dtv.RowFilter = "id = '" + strId + "'";
                    dtv.Sort = "chargeid";
                    if (dtv.Count > 0)
                    {
                        // The item's own text stays empty. Begin, end, payment type and fees
                        // follow as subitems, which is the same layout m_mthAdd builds for a new
                        // range.
                        ListViewItem l = new ListViewItem();
                        // Dates and payment type are read from the first row of the group only.
                        // The other rows contribute just their chargemoney.
                        l.SubItems.Add(Convert.ToDateTime(dtv[0]["begindate_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"));
                        l.SubItems.Add(Convert.ToDateTime(dtv[0]["enddate_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm"));
                        string feetype = string.Empty;
                        // Payment type 1 shows 自费 and 2 shows 公费. Any other value, including an
                        // empty one, shows 全部.
                        switch (dtv[0]["feetype_int"].ToString().Trim())
                        {
                            case "1":
                                feetype = "自费 ";
                                break;
                            case "2":
                                feetype = "公费 ";
                                break;
                            default:
                                feetype = "全部 ";
                                break;
                        }
                        l.SubItems.Add(feetype);
                        l.SubItems.Add(dtv[0]["chargemoney"].ToString().Trim());
                        // A range with fewer than three charge rows gets fewer fee subitems. For
                        // example, a single row leaves the fifth and sixth fee positions absent
                        // rather than empty.
                        if (dtv.Count > 1)
                        {
                            l.SubItems.Add(dtv[1]["chargemoney"].ToString().Trim());
                        }
                        if (dtv.Count > 2)
                        {
                            l.SubItems.Add(dtv[2]["chargemoney"].ToString().Trim());
                        }
                        // The range id kept in Tag is what m_mthDel, m_mthAddScopeDept and
                        // m_mthGetDateScopeRelDept pass back to the domain layer.
                        l.Tag = dtv[0]["id"].ToString().Trim();
                        this.m_objViewer.m_lsvDateScope.Items.Add(l);
                    }
                }
 
            }

        }
        /// <summary>
        /// 添加时间段
        /// </summary>
        public void m_mthAdd()
        {
            // When m_blnIsObdatix is set, no payment type or fee is required, and all three fees are
            // saved as "0".
            if (!m_objViewer.m_blnIsObdatix)
            {
                // One payment option must be chosen and all three fee boxes filled. Fee text is
                // only trimmed and otherwise sent as typed, so a free item has to be entered as 0.
                if (!m_objViewer.m_rdbZf.Checked && !m_objViewer.m_rdbGf.Checked)
                {
                    MessageBox.Show("请选择自费或公费！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_objViewer.txtRegFee.Text.ToString().Trim() == string.Empty || m_objViewer.txtDiagFee.Text.ToString().Trim() == string.Empty || m_objViewer.txtGBFee.Text.ToString().Trim() == string.Empty)
                {
                    MessageBox.Show("挂号费、诊金或工本费不能为空，如免费请输入0！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // Both times are parsed from the pickers' display text with Convert.ToDateTime, so the
            // pickers must show a format that the current culture can read back.
            DateTime dtBegin = Convert.ToDateTime(m_objViewer.m_dtpStart.Text );
            DateTime dtEnd = Convert.ToDateTime(m_objViewer.m_dtpEnd.Text);
            string strId = string.Empty;
            // Each row pairs a charge code with its amount: row 0 is 001 with txtRegFee, row 1 is
            // 002 with txtDiagFee, and row 2 is 003 with txtGBFee.
            string[,] strArrRegFee = new string[3, 2];
            if (!m_objViewer.m_blnIsObdatix)
            {
                //将挂号费写入二维数组中
                strArrRegFee[0, 0] = "001";
                strArrRegFee[0, 1] = m_objViewer.txtRegFee.Text.ToString().Trim();
                strArrRegFee[1, 0] = "002";
                strArrRegFee[1, 1] = m_objViewer.txtDiagFee.Text.ToString().Trim();
                strArrRegFee[2, 0] = "003";
                strArrRegFee[2, 1] = m_objViewer.txtGBFee.Text.ToString().Trim();
            }
            else
            {
                //将挂号费写入二维数组中
                strArrRegFee[0, 0] = "001";
                strArrRegFee[0, 1] = "0";
                strArrRegFee[1, 0] = "002";
                strArrRegFee[1, 1] ="0";
                strArrRegFee[2, 0] = "003";
                strArrRegFee[2, 1] = "0";
            }
            // Neither option checked gives 0, which is shown as 全部. This can only happen when
            // m_blnIsObdatix is set, because otherwise the check above returns first.
            int intFeeType = 1;
            if (m_objViewer.m_rdbGf.Checked)
            {
                intFeeType = 2;
            }
            else if (m_objViewer.m_rdbZf.Checked)
            {
                intFeeType = 1;
            }
            else 
            {
                intFeeType = 0;
            }
            // The first argument is the literal "1". strId receives the new range id, which
            // becomes the row's Tag.
            long lngRes = this.m_objDomain.m_lngAddRegDateScope("1",dtBegin,dtEnd,strArrRegFee,intFeeType, out strId);

            //判断添加是否成功
            if (lngRes > 0)
            {
                // The new row is built from the values just sent rather than reloaded, so its fees
                // show the trimmed text exactly as entered.
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ListViewItem l = new ListViewItem();
                l.SubItems.Add(dtBegin.ToString("yyyy-MM-dd HH:mm"));
                l.SubItems.Add(dtEnd.ToString("yyyy-MM-dd HH:mm"));
                string feetype = string.Empty;
                switch (intFeeType.ToString().Trim())
                {
                    case "1":
                        feetype = "自费 ";
                        break;
                    case "2":
                        feetype = "公费 ";
                        break;
                    default:
                        feetype = "全部 ";
                        break;
                }
                l.SubItems.Add(feetype);
                l.SubItems.Add(strArrRegFee[0, 1].ToString().Trim());
                l.SubItems.Add(strArrRegFee[1, 1].ToString().Trim());
                l.SubItems.Add(strArrRegFee[2, 1].ToString().Trim());
                // Tagging the row with the returned id lets the range be deleted or given
                // departments without a reload.
                l.Tag = strId;
                this.m_objViewer.m_lsvDateScope.Items.Add(l);
                
                l.Selected = true;
                l.EnsureVisible();
            }
            else
            {
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            
        }
        /// <summary>
        /// 删除时间段
        /// </summary>
        public void m_mthDel()
        {
            if (this.m_objViewer.m_lsvDateScope.SelectedItems.Count <= 0)
            {
                return;
            }
            // Only the first selected row is used. A Tag holding an empty string is refused here
            // before any delete call is made.
            string strRunId = this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag.ToString();
            //判断是否选中记录
            if (strRunId == string.Empty)
            {
                MessageBox.Show("请选择你要删除的时间段", "提示");
                return;
            }
            //调用删除方法
            long lngRes = this.m_objDomain.m_lngDelRegDateScope(strRunId);
            //判断删除是否成功
            if (lngRes > 0)
            {
                // On success the range row is removed and m_lsvDept is cleared, since that list
                // was showing the removed range's departments. A failed delete shows no message
                // and changes nothing.
                MessageBox.Show("删除成功！", "提示");
                //移除删除项
                m_objViewer.m_lsvDateScope.Items.Remove(m_objViewer.m_lsvDateScope.SelectedItems[0]);
                //清出科室列表
                m_objViewer.m_lsvDept.Items.Clear();
            }
        }
        /// <summary>
        /// 添加有效科室
        /// </summary>
        public void m_mthAddScopeDept()
        {
            // This needs both a selected range and a department chosen in tlvDept, whose Tag
            // carries the department id. Without either, nothing happens.
            if (this.m_objViewer.m_lsvDateScope.SelectedItems.Count <= 0)
            {
                return;
            }
            if (this.m_objViewer.tlvDept.Tag == null)
            {
                return;
            }
            // A department already in m_lsvDept is skipped silently. This check is only meaningful
            // while m_lsvDept holds the selected range's departments, as loaded by
            // m_mthGetDateScopeRelDept.
            for (int i = 0; i < this.m_objViewer.m_lsvDept.Items.Count; i++)
            {
                if (this.m_objViewer.m_lsvDept.Items[i].Tag.ToString() == this.m_objViewer.tlvDept.Tag.ToString())
                {
                    return;
                }
            }
            string strRunID = this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag.ToString();
            string strDeptID = this.m_objViewer.tlvDept.Tag.ToString();
            string strDeptName = this.m_objViewer.tlvDept.txtValuse.ToString().Trim();
            long lngRes = m_objDomain.m_lngAddDateScopeDept(strRunID, strDeptID);
            //判断科室添加是否成功
            if (lngRes > 0)
            {
                // Same layout as m_mthGetDateScopeRelDept: the id as the text, the name as the one
                // subitem, and the id again in Tag for m_mthDelScopeRelDept.
                ListViewItem l = new ListViewItem(strDeptID);
                l.SubItems.Add(strDeptName);
                l.Tag = strDeptID;
                this.m_objViewer.m_lsvDept.Items.Add(l);
                
                l.Selected = true;
                l.EnsureVisible();
            }
        }
        /// <summary>
        /// 获取时间段相关科室
        /// </summary>
        public void m_mthGetDateScopeRelDept()
        {
            if (this.m_objViewer.m_lsvDateScope.SelectedItems.Count <= 0)
            {
                return;
            }
            // A range row without a Tag cannot be looked up, so the department list is left as it
            // was.
            if (this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag == null)
            {
                return;
            }
            string strId = this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag.ToString();
            DataTable dtReturn = new DataTable();
            dtReturn = null;
            long lngRes = this.m_objDomain.m_lngGetDateScopeRelDept(strId, out  dtReturn);
            //取出显示集合
            this.m_objViewer.m_lsvDept.Items.Clear();
            // The department list was already cleared above, so a failed lookup or a range with no
            // departments leaves it empty.
            if (lngRes > 0 && dtReturn.Rows.Count > 0)
            {
                for (int i = 0; i < dtReturn.Rows.Count;i++)
                {
                    DataRow r = dtReturn.Rows[i];
                    ListViewItem l = new ListViewItem(r["deptid_chr"].ToString().Trim());
                    l.SubItems.Add(r["deptname_vchr"].ToString().Trim());
                    l.Tag = r["deptid_chr"].ToString().Trim();
                    this.m_objViewer.m_lsvDept.Items.Add(l);
                }
            }
        }

        public void m_mthDelScopeRelDept()
        {
            // Removes the link between the first selected range and the first selected department,
            // and needs a selection in both lists. A failed delete is silent and leaves both lists
            // unchanged.
            if ((this.m_objViewer.m_lsvDateScope.SelectedItems.Count <= 0) || (this.m_objViewer.m_lsvDept.SelectedItems.Count <= 0))
            {
                return;
            }
            string strScopeId = this.m_objViewer.m_lsvDateScope.SelectedItems[0].Tag.ToString();
            string strDeptId = this.m_objViewer.m_lsvDept.SelectedItems[0].Tag.ToString();
            long lngRes = this.m_objDomain.m_lngDelDateScopeDept(strScopeId, strDeptId);
            if (lngRes > 0)
            {
                MessageBox.Show("删除成功！", "提示");
                this.m_objViewer.m_lsvDept.Items.Remove(this.m_objViewer.m_lsvDept.SelectedItems[0]);
            }
        }
    }
}
