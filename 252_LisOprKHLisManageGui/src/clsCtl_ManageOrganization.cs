/*
 * Drives the organization maintenance form. It loads the organization and item lists, saves or
 * updates one organization together with its items, reloads the items when the selected
 * organization changes, and forwards deletes. Every server call goes through
 * clsDcl_ManageOrganization, and results above zero count as success. m_dtOrg is the table behind
 * the organization grid, so new and edited rows are written into it directly instead of being
 * reloaded from the server. Set_GUI_Apperance must run before any method that touches the form,
 * because those methods read controls from the stored form.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Lis.ValueObject;

namespace Lis.Opr.KHLisManage.Gui
{
    public class clsCtl_ManageOrganization : clsController_Base
    {
        frmManageOrganization m_objViewer;
        clsDcl_ManageOrganization m_objDomain;
        public DataTable m_dtOrg;
        public DataTable m_dtAllItem;
        System.Data.DataTable dtCurOrgItem;
        /// <summary>
        /// Never returns null. When the table is unset or has been set to null, the getter builds
        /// an empty table with the five item columns, so the item grid still has a schema to bind
        /// to. item_price_vchr holds int values.
        /// </summary>
        public DataTable m_dtOrgItem
        {
            get
            {
                if (dtCurOrgItem == null)
                {
                    dtCurOrgItem = new DataTable("dtCurOrgItem");
                    DataColumn[] dcs = new DataColumn[] {new DataColumn("itemid_vchr", typeof(string)),
                                                         new DataColumn("item_name_vchr", typeof(string)),
                                                         new DataColumn("item_price_vchr", typeof(int)),
                                                         new DataColumn("orgid_vchr", typeof(string)),
                                                         new DataColumn("hjalririaid_vchr", typeof(string))
                    };
                    dtCurOrgItem.Columns.AddRange(dcs);
                    dtCurOrgItem.AcceptChanges();
                }
                return dtCurOrgItem;
            }
            set
            {
                dtCurOrgItem = value;
            }
        }
        public clsCtl_ManageOrganization()
        {
            m_objDomain = new clsDcl_ManageOrganization();
        }
        /// <summary>
        /// 设置界面，作为控制器的入口
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmManageOrganization)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 获取初始界面信息
        /// </summary>
        public void m_mthGetInitInfo()
        {
            long lngRes = 0;
            // Fills both public tables. When the result is 0 or less, nothing on the form changes.
            lngRes = m_objDomain.m_lngGetInitInfo(out m_dtOrg, out m_dtAllItem);
            if (lngRes > 0)
            {
                if (m_dtOrg != null && m_dtOrg.Rows.Count > 0)
                {
                    m_objViewer.m_dgvOrg.DataSource = m_dtOrg;
                    // Sorting by id also fixes the order of the grid rows, which the save path
                    // allows for when it locates a newly added row.
                    m_dtOrg.DefaultView.Sort = "orgid_vchr";
                }
                else
                {
                    m_objViewer.m_cmdSaveOrg.Enabled = false;
                }
                if (m_dtAllItem != null && m_dtAllItem.Rows.Count > 0)
                {
                    m_objViewer.m_dgvAllItem.DataSource = m_dtAllItem;
                    m_objViewer.m_dgvAllItem.ClearSelection();
                }
            }
        }
        /// <summary>
        /// 保存机构信息及其项目
        /// </summary>
        public void m_lngSaveOrgInfo()
        {
            long lngRes = 0;
            clsOrg objOrg = null;
            clsOrgItem[] objOrgItemArr = null;
            // The form validates its input and builds the organization and its items. A false
            // result aborts the save without any server call.
            bool blResult = m_objViewer.m_blGetInfoFromView(out objOrg, out objOrgItemArr);
            if (!blResult) return;
            // An empty id means a new organization and takes the save branch; any other id takes
            // the update branch.
            if (objOrg.strOrgid == "") //保存机构
            {
                lngRes = m_objDomain.m_lngSaveOrgInfo(ref objOrg, objOrgItemArr);
                if (lngRes > 0)
                {
                    MessageBox.Show("保存成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //更新界面数据
                    if (m_dtOrg == null)
                    {
                        // m_dtOrg is still null here when the initial load left it null. A table
                        // with the same three columns and the same sort is built before the first
                        // row is added.
                        m_dtOrg = new DataTable();
                        m_dtOrg.Columns.Add("orgid_vchr", typeof(string));
                        m_dtOrg.Columns.Add("org_name_vchr", typeof(string));
                        m_dtOrg.Columns.Add("comment_vchr", typeof(string));
                        m_dtOrg.DefaultView.Sort = "orgid_vchr";
                    }
                    DataRow dr = m_dtOrg.NewRow();
                    // strOrgid is read from the object returned through ref.
                    // m_mthAppSelectionChange ignores any row whose id is empty.
                    dr["orgid_vchr"] = objOrg.strOrgid;
                    dr["org_name_vchr"] = objOrg.strOrgName;
                    dr["comment_vchr"] = objOrg.strComment;
                    m_dtOrg.Rows.Add(dr);
                    // AcceptChanges marks the row as unchanged, so the table does not carry it as
                    // a pending insert.
                    m_dtOrg.AcceptChanges();
                    m_objViewer.m_dgvOrg.DataSource = m_dtOrg;
                    if (m_objViewer.m_dgvOrg != null && m_objViewer.m_dgvOrg.Rows.Count > 0)
                    {
                         // Moves the current cell to the grid row bound to the new table row,
                         // and the call below loads that row's items.
                         int intIdx = m_dtOrg.Rows.Count - 1;
                         foreach (DataGridViewRow gvr in m_objViewer.m_dgvOrg.Rows)
                         {
                             DataRowView rv = gvr.DataBoundItem as DataRowView;
                             if (rv != null && rv.Row == dr)
                             {
                                 intIdx = gvr.Index;
                                 break;
                             }
                         }
                         // intIdx starts at the last table index as a fallback for when no bound
                         // grid row matches dr. For example, with three existing organizations
                         // plus the new one, Rows.Count is 4 and intIdx starts at 3.
                         m_objViewer.m_dgvOrg.CurrentCell = m_objViewer.m_dgvOrg.Rows[intIdx].Cells[0];
                    }
                    // Loads the new organization's items, fills the text boxes and sets the button
                    // caption, exactly as a manual selection would.
                    m_mthAppSelectionChange();
                    return;
                }
                else if (lngRes <= 0)
                {
                    MessageBox.Show("保存失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else //修改机构
            {
                lngRes = m_objDomain.m_lngUpdateOrgInfo(objOrg, objOrgItemArr);
                if (lngRes > 0)
                {
                    MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    //更新界面数据
                    DataRow[] drs = m_dtOrg.Select("orgid_vchr = '" + objOrg.strOrgid + "'");
                    if (drs != null && drs.Length > 0)
                    {
                        drs[0]["orgid_vchr"] = objOrg.strOrgid;
                        drs[0]["org_name_vchr"] = objOrg.strOrgName;
                        drs[0]["comment_vchr"] = objOrg.strComment;
                        m_dtOrg.AcceptChanges();
                    }
                }
                else if (lngRes <= 0)
                {
                    MessageBox.Show("修改失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
        }
        /// <summary>
        /// Rebinds the item grid and the text boxes to the organization in the grid's current row.
        /// It exits without changes when there is no current row, no bound row view, or the row's
        /// id is empty.
        /// </summary>
        internal void m_mthAppSelectionChange()
        {
            if (m_objViewer.m_dgvOrg.CurrentRow == null)
            {
                return;
            }
            DataRowView drv = (DataRowView)m_objViewer.m_dgvOrg.CurrentRow.DataBoundItem;
            if (drv == null)
            {
                return;
            }
            string strOrgid = drv["orgid_vchr"].ToString().Trim();
            string strOrgName = drv["org_name_vchr"].ToString().Trim();
            string strComment = drv["comment_vchr"].ToString().Trim();
            if (string.IsNullOrEmpty(strOrgid))
            {
                return;
            }
            DataTable dt = null;
            long lngRes = 0;
            lngRes = m_objDomain.m_lngGetOrgItemInfo(strOrgid, out dt);
            // Only a negative result is reported. A 0 from a logged exception falls through with
            // dt null; m_dtOrgItem then hands back its empty table, so the item grid shows no
            // rows.
            if (lngRes < 0)
            {
                MessageBox.Show("获取数据失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            m_dtOrgItem = dt;
            m_objViewer.m_txtOrgid.Text = strOrgid;
            m_objViewer.m_txtOrgName.Text = strOrgName;
            m_objViewer.m_txtOrgComment.Text = strComment;
            m_objViewer.m_dgvOrgItem.DataSource = m_dtOrgItem;
            m_objViewer.m_dgvOrgItem.ClearSelection();
            // The caption set here marks the form as editing an existing organization.
            m_objViewer.m_cmdSaveOrg.Text = "修改";
        }
        public long m_lngDelOrg(string strOrdid)
        {
            long lngRes = 0;
            // Neither m_dtOrg nor the grid is changed here; only the service result is returned.
            lngRes = m_objDomain.m_lngDelOrg(strOrdid);

            return lngRes;
        }
        
    }

    
}
