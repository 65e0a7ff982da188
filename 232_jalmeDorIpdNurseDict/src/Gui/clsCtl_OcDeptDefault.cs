/*
 * Controller for a form that picks, for one ward department and one order perform category, which
 * of that category's perform departments is the default. The constructor loads the full department
 * table once, and FillDepartTree turns it into the department tree. FillPerformCateCmb binds the
 * category combo and records the first category. Selecting a department or a category stores its
 * id and calls ReflashOcDeptList, which rebuilds the grid and flags the row that matches the
 * stored default. DefaultPerformDeptChanged handles edits to that flag column. Set_GUI_Apperance
 * must run before any method that touches the viewer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    internal class clsCtl_OcDeptDefault : jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_OcDeptDefault m_objDomain;
        private frmOcDeptDefault m_objViewer;
        /// <summary>
        /// Id of the selected perform category. It stays "" until the combo is bound, and while it
        /// is "" ReflashOcDeptList shows nothing.
        /// </summary>
        private string m_orderCateId;
        /// <summary>
        /// DEPTID_CHR of the selected tree node. A value of "" or "root" keeps the grid empty.
        /// </summary>
        private string m_deptId;
        /// <summary>
        /// Department rows with parentId, DEPTID_CHR, DEPTNAME_VCHR and shortNo_chr columns, which
        /// CreateTree reads.
        /// </summary>
        DataTable dtAllDeptList;

        public clsCtl_OcDeptDefault()
        {
            this.m_objDomain = new clsDcl_OcDeptDefault();
            dtAllDeptList = new System.Data.DataTable();
            // Fetched once here, so later changes to departments are not seen by this instance.
            this.m_objDomain.GetAllDept(out dtAllDeptList);
            m_orderCateId = "";
            m_deptId = "";
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The viewer must be a frmOcDeptDefault, otherwise the cast throws
            // InvalidCastException.
            this.m_objViewer = (jalmeDor.Ipd.Nurse.Dict.Gui.frmOcDeptDefault)(frmMDI_Child_Base_in);
        }

        /// <summary>
        /// Builds the tree depth-first. With pId "" it adds one root node, then recurses. Otherwise
        /// it adds every row whose parentId equals pId under pNode and recurses into each child.
        /// Example: root A has parentId '0', and B and C have parentId A; the tree is A, then B's
        /// whole subtree, then C's.
        /// </summary>
        private void CreateTree(string pId, TreeNode pNode)
        {
            string tId = "", tDeptName = "", DeptId = "", DeptName = "";
            TreeNode tn = null;
            DataView dv = new DataView(dtAllDeptList);
            if (pId == "")
            {
                dv.RowFilter = "parentId='0'";
                // Only the first row with parentId '0' becomes the root, even if several rows
                // match.
                DeptId = dv[0]["DEPTID_CHR"].ToString();
                DeptName = dv[0]["DEPTNAME_VCHR"].ToString();
                tn = new TreeNode(DeptName);
                tn.Tag = DeptId;
                this.m_objViewer.m_tvDept.Nodes.Add(tn);
                CreateTree(DeptId, tn);
            }
            else
            {
                dv.RowFilter = "parentId='" + pId + "'";
                // Siblings are ordered by shortNo_chr.
                dv.Sort = "shortNo_chr";
                foreach (DataRowView dr in dv)
                {
                    tId = dr["DEPTID_CHR"].ToString();
                    tDeptName = dr["DEPTNAME_VCHR"].ToString();
                    TreeNode tnTemp = new TreeNode(tDeptName);
                    tnTemp.Tag = tId;
                    pNode.Nodes.Add(tnTemp);
                    CreateTree(tId, tnTemp);
                }
            }
        }
        public void FillDepartTree()
        {
            // An empty table leaves the tree empty, so Nodes[0] below is never read.
            if (dtAllDeptList.Rows.Count < 1)
                return;

            CreateTree("", null);
            this.m_objViewer.m_tvDept.Nodes[0].Expand();
        }

        public void DetpTNAfterSelect(TreeNode tn)
        {
            // The Tag holds the DEPTID_CHR that CreateTree stored on the node.
            m_deptId = tn.Tag.ToString();
            ReflashOcDeptList();
        }

        public void FillPerformCateCmb()
        {
            long lngRes = 0;
            DataTable l_dt = new DataTable();
            lngRes = this.m_objDomain.GetOrderPerformCate(out l_dt);
            // The combo is bound only when the call returns a positive result and at least one
            // row. Otherwise m_orderCateId stays "" and the grid stays empty.
            if (lngRes > 0 && l_dt.Rows.Count > 0)
            {
                this.m_objViewer.m_cmbPerformCate.DataSource = l_dt;
                this.m_objViewer.m_cmbPerformCate.DisplayMember = "ordercatename_vchr";
                this.m_objViewer.m_cmbPerformCate.ValueMember = "ordercateid_chr";
                this.m_objViewer.m_cmbPerformCate.SelectedIndex = 0;
                m_orderCateId = this.m_objViewer.m_cmbPerformCate.SelectedValue.ToString();
            }
        }
        public void OrderCateIdChanged()
        {
            m_orderCateId = this.m_objViewer.m_cmbPerformCate.SelectedValue.ToString();
            ReflashOcDeptList();
        }
        public void ReflashOcDeptList()
        {
            this.m_objViewer.m_dtgOcDeptList.Rows.Clear();
            // Clearing the grid first means each early return leaves it empty rather than stale.
            if (m_deptId.Trim() == "" || m_deptId.Trim() == "root" || m_orderCateId.Trim() == "")
                return;

            long lngRes = 0;
            DataTable dt = new DataTable();
            lngRes = this.m_objDomain.GetPerformDeptByOcId(m_orderCateId, out dt);
            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                //得到默认的执行科室
                string clac_Area;
                DataTable dtDefaultDept = new DataTable();
                // Only exactly one default record counts. On failure, or on zero or several rows,
                // clac_Area is "" and no row is matched against a real default.
                lngRes = this.m_objDomain.GetDefaultPerformDeptBy(m_deptId, m_orderCateId, out dtDefaultDept);
                if (lngRes < 0 || dtDefaultDept.Rows.Count != 1)
                {
                    clac_Area = "";
                }
                else
                { 
                    clac_Area = dtDefaultDept.Rows[0]["clacarea_chr"].ToString();
                }

                DataView dv = new DataView(dt);
                dv = dt.DefaultView;
                foreach (DataRowView drv in dv)
                {
                    // Grid columns are code, name, category id, perform department id, ward
                    // department id, the default record's seq, and the default flag "1" or "0".
                    string[] strRows = new string[7];
                    strRows[0] = drv["strDeptCode"].ToString();
                    strRows[1] = drv["strDeptName"].ToString();
                    strRows[2] = drv["strOrdercateId"].ToString();
                    strRows[3] = drv["strClacArea"].ToString();
                    strRows[4] = m_deptId;
                    if (strRows[3].Equals(clac_Area))
                    {
                        // The matching row carries the default record's seq_int, so
                        // DefaultPerformDeptChanged can later remove that record by seq. The seq
                        // "0" means the row has no record.
                        strRows[5] = dtDefaultDept.Rows[0]["seq_int"].ToString();
                        strRows[6] = "1";
                    }
                    else
                    {
                        strRows[5] = "0";
                        strRows[6] = "0";
                    }
                    this.m_objViewer.m_dtgOcDeptList.Rows.Add(strRows);
                }
            }
        }

        public void DefaultPerformDeptChanged(DataGridViewCellEventArgs e)
        {
            int iRow = e.RowIndex;
            int iCol = e.ColumnIndex;

            // Reacts only to the flag column (index 6) on data rows; header cells report RowIndex
            // -1.
            if (iRow > -1 && iCol == 6)
            {               
                string l_strEdit = this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells[iCol].Value.ToString();
                string l_strCalcArea = this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["strClacAreaId"].Value.ToString();
                string l_strDepartName = this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["strDepartName"].Value.ToString();
                string l_intSeq = this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["strSeq"].Value.ToString();
                //处理数据
                if (l_strEdit == "0")
                {
                    if (MessageBox.Show("将科室 '" + l_strDepartName + "' 设为默认执行科室吗？", "提示",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                                    == DialogResult.No)
                    {
                        // On No, "0" is written back into the cell, so the row stays non-default.
                        this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells[iCol].Value = "0";
                        return;
                    }
                    //先删除原来的
                    string l_intRemove;
                    // Every row whose seq is not "0" has its default record deleted and its flag
                    // cleared. After this, only the new row below is flagged in the grid.
                    for (int i = 0; i < this.m_objViewer.m_dtgOcDeptList.Rows.Count; i++)
                    {
                        l_intRemove = this.m_objViewer.m_dtgOcDeptList.Rows[i].Cells["strSeq"].Value.ToString();
                        if (l_intRemove != "0")
                        {
                            int l_setSeq = Convert.ToInt32(l_intRemove);
                            m_objDomain.RemoveOcDeptDefault(l_setSeq);
                            this.m_objViewer.m_dtgOcDeptList.Rows[i].Cells["ifDefault"].Value = "0";
                        }
                    }
                    //再添加
                    m_objDomain.CreateOcDeptDefault(this.m_orderCateId, l_strCalcArea, this.m_deptId, out l_intSeq);
                    this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["strSeq"].Value = l_intSeq;
                    this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["ifDefault"].Value = "1";
                }
                else if (l_strEdit == "1")
                {
                    if (MessageBox.Show("确认要撤销默认执行科室 '" + l_strDepartName + "' 吗？", "提示",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                                    == DialogResult.No)
                    {
                        return;
                    }

                    // Revoking deletes by the seq held in the row's strSeq cell.
                    int l_setSeq = Convert.ToInt32(l_intSeq);
                    m_objDomain.RemoveOcDeptDefault(l_setSeq);
                    this.m_objViewer.m_dtgOcDeptList.Rows[iRow].Cells["ifDefault"].Value = "0";
                }
            }
        }
    }
}
