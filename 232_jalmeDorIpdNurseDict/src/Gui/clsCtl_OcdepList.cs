/*
 * Controller for a form that maintains order perform categories and maps each category to perform
 * departments. m_GetClinicItem builds a category tree with one fixed node tagged "root", whose
 * children are the categories. The context menu, label editing and up/down moves change those
 * nodes and write names and sort positions through the domain object. Selecting a category loads
 * its mapped departments into the grid. Selecting a node in the department tree only records its
 * id; AddOcDeptMaping then maps that department to the selected category, and RemoveOcDeptMaping
 * deletes the selected grid row. The shared state is the selected category id, the selected
 * department id and the pending new tree node.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
namespace jalmeDor.Ipd.Nurse.Dict.Gui
{
    internal class clsCtl_OcdepList : jalmeDor.Base.Gui.clsController_Base
    {
        private clsDcl_OcdeptList m_objDomain;
        private frmOcdeptList m_objViewer;
        /// <summary>
        /// Tag of the selected category node. A value of "" or "root" means no category is
        /// selected.
        /// </summary>
        private string m_orderCateId;
        /// <summary>
        /// Department id set by DetpTNAfterSelect. AddOcDeptMaping refuses to add while it is
        /// empty.
        /// </summary>
        private string m_deptId;
        /// <summary>
        /// Loaded once in the constructor. It feeds the department tree and supplies the code and
        /// name when a mapping is added.
        /// </summary>
        DataTable dtAllDeptList;
        /// <summary>
        /// Node created by CreateOrderPerformCate, which gets its database id in
        /// TvOrderCate_AfterLabelEdit. Each new node overwrites the field, so only the latest
        /// pending node is tracked.
        /// </summary>
        private TreeNode m_treeNode;

        public clsCtl_OcdepList()
        {
            this.m_objDomain = new clsDcl_OcdeptList();
            dtAllDeptList = new System.Data.DataTable();
            this.m_objDomain.GetAllDept(out dtAllDeptList);
            m_orderCateId = "";
            m_deptId = "";
        }
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (jalmeDor.Ipd.Nurse.Dict.Gui.frmOcdeptList)(frmMDI_Child_Base_in);
        }

        public void m_GetClinicItem()
        {
            // The "root" tag marks the fixed top node, and several methods test for it.
            string l_strId = "root";
            string l_strName = "执行类别列表";
            TreeNode folderNode = new TreeNode(l_strName);
            folderNode.Tag = l_strId;
            folderNode.ImageIndex = 0;
            folderNode.SelectedImageIndex = 0;
            this.m_objViewer.m_tvOrderPerformCate.Nodes.Add(folderNode);
            
            long lngRes = 0;
            DataTable l_dt = new DataTable();
            lngRes = this.m_objDomain.GetOrderPerformCate(out l_dt);
            // Categories are added only when the lookup succeeds and returns rows. Otherwise the
            // root stands alone and the tree is not expanded.
            if (lngRes > 0 && l_dt.Rows.Count > 0)
            {
                string l_strOrderCateId = "";
                string l_strOrderCateName = "";
                for (int i = 0; i < l_dt.Rows.Count; i++)
                {
                    l_strOrderCateId = l_dt.Rows[i]["ORDERCATEID_CHR"].ToString();
                    l_strOrderCateName = l_dt.Rows[i]["ORDERCATENAME_VCHR"].ToString();
                    TreeNode fileNode = new TreeNode(l_strOrderCateName);
                    fileNode.Tag = l_strOrderCateId;
                    fileNode.ImageIndex = 0;
                    // Category nodes use image 0 normally and image 1 when selected. The root uses
                    // image 0 for both.
                    fileNode.SelectedImageIndex = 1;
                    folderNode.Nodes.Add(fileNode);
                }
                this.m_objViewer.m_tvOrderPerformCate.ExpandAll();
            }
        }

        public void OrderCateTNAfterSelect(TreeNode tn)
        {
            m_orderCateId = tn.Tag.ToString();
            // Selecting the root, or a node with an empty tag, clears the grid instead of
            // querying.
            if (m_orderCateId.Trim() == "" || m_orderCateId.ToLower() == "root")
            {
                this.m_objViewer.m_dtgOcDeptList.Rows.Clear();
                return;
            }
            GetDeptMapedByOcId(m_orderCateId);            
        }

        public void TvContextMenuStrip_Opened()
        {
            string l_nodeId = this.m_objViewer.m_tvOrderPerformCate.SelectedNode.Tag.ToString();
            if (l_nodeId == "root")
            {
                // A category cannot be modified or deleted while the root is selected.
                this.m_objViewer.m_TvContextMenuStrip.Items["ModToolStripMenuItem"].Enabled = false;
                this.m_objViewer.m_TvContextMenuStrip.Items["DelToolStripMenuItem"].Enabled = false;
            }
            else
            {
                this.m_objViewer.m_TvContextMenuStrip.Items["ModToolStripMenuItem"].Enabled = true;
                this.m_objViewer.m_TvContextMenuStrip.Items["DelToolStripMenuItem"].Enabled = true;
            }
        }

        /// <summary>
        /// Inserts a blank node tagged "new" just after the selected node's position among the
        /// root's children, then starts label editing. TvOrderCate_AfterLabelEdit saves it.
        /// Example: the selected category is at index 2, so the new node goes in at index 3. If the
        /// root is selected, its Index is 0, so the new node goes in at 1.
        /// </summary>
        public void CreateOrderPerformCate()
        {
            this.m_objViewer.m_tvOrderPerformCate.LabelEdit = true;
            m_treeNode = new TreeNode("");
            m_treeNode.Tag = "new";
            m_treeNode.ImageIndex = 0;
            m_treeNode.SelectedImageIndex = 1;
            int l_intSelectIndex = this.m_objViewer.m_tvOrderPerformCate.SelectedNode.Index;
            this.m_objViewer.m_tvOrderPerformCate.Nodes[0].Nodes.Insert(l_intSelectIndex + 1, m_treeNode);
            // Only the root has children here, so this expands the list when the root is selected.
            if (this.m_objViewer.m_tvOrderPerformCate.SelectedNode.Nodes.Count > 0)
            {
                this.m_objViewer.m_tvOrderPerformCate.SelectedNode.Expand();
            }
            // Editing needs LabelEdit, which was turned on above; it is turned off again once a
            // save succeeds.
            m_treeNode.BeginEdit();
        }

        public void ModifyOrderPerformCate()
        {
            this.m_objViewer.m_tvOrderPerformCate.LabelEdit = true;
            this.m_objViewer.m_tvOrderPerformCate.SelectedNode.BeginEdit();
        }

        public void DeleteOrderPerformCate()
        {
            TreeNode modNode = new TreeNode();
            modNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode;
            // The delete needs the user to confirm first.
            if (MessageBox.Show("你确定要删除医嘱执行分类 '" + modNode.Text + "' 吗？", "警告",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) 
                                    == DialogResult.No)
            {
                return;
            }
            long lngres = 0;
            lngres = m_objDomain.DeleteOrderPerformCate(modNode.Tag.ToString());
            // The node leaves the tree only when the delete returns a positive result.
            if (lngres <= 0)
            {
                MessageBox.Show("出错!,删除医嘱执行分类时出错", "提示");
                return;
            }
            this.m_objViewer.m_tvOrderPerformCate.Nodes.Remove(modNode);
        }	
        
        /// <summary>
        /// In WinForms, e.Label is null when the user cancels the edit or leaves the text
        /// unchanged. A node tagged "new" is saved as a new category, and any other node is renamed
        /// by its id.
        /// </summary>
        public void TvOrderCate_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string strEditId = e.Node.Tag.ToString();
            if (strEditId == "new")
            {
                // A new node with no text is discarded entirely, not saved with a blank name.
                if (e.Label == null)
                {
                    MessageBox.Show("医嘱执行分类的名称不能为空", "提示");
                    e.CancelEdit = true;
                    e.Node.Remove();
                    return;
                }

                long lngres = 0;
                lngres = m_objDomain.CreateOrderPerformCate(e.Label.ToString(), out strEditId);
                if (lngres <= 0)
                {
                    MessageBox.Show("出错!,新增的医嘱执行分类无法保存到数据库", "提示");
                    // On failure the node stays in the tree tagged "new", and label editing stays
                    // on.
                    return;
                }

                // The tag becomes the database id, and the node is selected so
                // InsertOrderPerformCateSort renumbers from it onward.
                m_treeNode.Tag = strEditId;
                this.m_objViewer.m_tvOrderPerformCate.SelectedNode = m_treeNode;
                InsertOrderPerformCateSort();
            }
            else
            {
                // An unchanged or cancelled rename saves nothing and leaves LabelEdit on.
                if (e.Label == null)
                    return; //名称不能为空
                long lngres = 0;
                lngres = m_objDomain.UpdateOrderPerformCate(e.Label.ToString(), e.Node.Tag.ToString());
                if (lngres <= 0)
                {
                    MessageBox.Show("出错!,修改的医嘱执行分类无法保存到数据库", "提示");
                    return;
                }
            } 
            this.m_objViewer.m_tvOrderPerformCate.LabelEdit = false;
        }

        /// <summary>
        /// Same depth-first build as the department tree on the default-department form. The first
        /// row with parentId '0' becomes the root, and children are sorted by shortNo_chr under
        /// each parent.
        /// </summary>
        private void CreateTree(string pId, TreeNode pNode)
        {
            string tId = "", tDeptName = "", DeptId = "", DeptName = "";
            TreeNode tn = null;
            DataView dv = new DataView(dtAllDeptList);
            if (pId == "")
            {
                dv.RowFilter = "parentId='0'";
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
        /// <summary>
        /// An empty department table leaves the tree empty, so Nodes[0] is never read.
        /// </summary>
        public void FillDepartTree()
        {
            if (dtAllDeptList.Rows.Count < 1)
                return;

            CreateTree("", null);
            this.m_objViewer.m_tvDept.Nodes[0].Expand();
        }

        public void DetpTNAfterSelect(TreeNode tn)
        {
            // Only records the department; the grid is not refreshed until a mapping is added.
            m_deptId = tn.Tag.ToString();
        }

        public void GetDeptMapedByOcId(string orderCateId)
        {
            // Grid columns are code, name, category id, perform department id and seq. The seq is
            // the key that RemoveOcDeptMaping deletes by.
            this.m_objViewer.m_dtgOcDeptList.Rows.Clear();
            DataTable dt = new DataTable();
            // All mappings are fetched on every call, then filtered in memory to the one category.
            this.m_objDomain.GetAllOcDeptMaping(out dt);
            if (dt.Rows.Count > 0)
            {
                DataView dv = new DataView(dt);
                dv = dt.DefaultView;
                dv.RowFilter = "strOrdercateId = '" + orderCateId +"'";
                
                foreach (DataRowView drv in dv)
                {
                    string[] strRows = new string[5];
                    strRows[0] = drv["strDeptCode"].ToString();
                    strRows[1] = drv["strDeptName"].ToString();
                    strRows[2] = drv["strOrdercateId"].ToString();
                    strRows[3] = drv["strClacArea"].ToString();
                    strRows[4] = drv["intSeq"].ToString();
                    this.m_objViewer.m_dtgOcDeptList.Rows.Add(strRows);
                }
            }
        }

        public void AddOcDeptMaping()
        {
            //校验是否选择诊疗项目
            string l_orderCateId = m_orderCateId.Trim();
            // A category must be selected, and the root does not count.
            if(l_orderCateId == "" || l_orderCateId.ToLower() == "root")
            {
                MessageBox.Show("你尚未选择诊疗项目类型", "提示");
                return;
            }
            string l_execDepartId = m_deptId.Trim();
            if (l_execDepartId == "")
            {
                MessageBox.Show("你尚未选择要添加的执行科室", "提示");
                return;
            }
            //是否存在相同值记录
            int j;
            // The grid holds only the selected category's mappings, so matching the department id
            // against strClacAreaId finds a duplicate for this category. The existing row is then
            // selected instead of being added again.
            for (j = 0; j < this.m_objViewer.m_dtgOcDeptList.Rows.Count; j++)
            {
                if (this.m_objViewer.m_dtgOcDeptList.Rows[j].Cells["strClacAreaId"].Value.ToString() == l_execDepartId)
                {
                    MessageBox.Show("已存在相同的记录", "提示");
                    this.m_objViewer.m_dtgOcDeptList.Rows[j].Selected = true;
                    return;
                }
            }
            //不始终打开科室表
            DataView dv = new DataView(dtAllDeptList);
            // Code and name come from the in-memory department table, not from a new query.
            dv.RowFilter="DEPTID_CHR='" + l_execDepartId + "'";
            string l_depart_code = dv[0]["CODE_VCHR"].ToString();
            string l_depart_name = dv[0]["DEPTNAME_VCHR"].ToString();
            //增加科室对应
            long lngRes = 0;
            string l_intSeq = string.Empty;
            lngRes = this.m_objDomain.AddOcDeptMaping(l_orderCateId, l_execDepartId, out l_intSeq);
            // Only a negative result counts as failure; a result of 0 still adds the row.
            if (lngRes < 0)
            {
                MessageBox.Show("添加执行科室失败", "提示");
                return;
            }
            string[] strRows = new string[5];
            strRows[0] = l_depart_code;
            strRows[1] = l_depart_name;
            strRows[2] = l_orderCateId;
            strRows[3] = l_execDepartId;
            strRows[4] = l_intSeq;
            //增加到显示表格中
            j = this.m_objViewer.m_dtgOcDeptList.Rows.Add(strRows);
            this.m_objViewer.m_dtgOcDeptList.Rows[j].Selected = true;
        }

        public void RemoveOcDeptMaping()
        {
            // An empty grid returns silently, while a grid with no selected row shows a message.
            if (this.m_objViewer.m_dtgOcDeptList.Rows.Count == 0)
            {
                return ;
            }
            if (this.m_objViewer.m_dtgOcDeptList.SelectedRows.Count == 0)
            {
                MessageBox.Show("你尚未选择要删除的执行科室", "提示");
                return;
            }
            //主键1(流水码)
            string l_intSeq = this.m_objViewer.m_dtgOcDeptList.SelectedRows[0].Cells["strSeq"].Value.ToString();
            // An empty seq and a seq of 0 are both treated as a missing key. For example, ""
            // becomes 0, the message shows, and nothing is deleted.
            int l_seq = l_intSeq == "" ? 0 : Convert.ToInt32(l_intSeq);
            if (l_intSeq == "" || l_seq == 0)
            {
                MessageBox.Show("无法取到流水号，请确认你是否已经选中了要删除的执行科室", "提示");
                return;
            }
            //执行科室Id
            string l_execDepartId = this.m_objViewer.m_dtgOcDeptList.SelectedRows[0].Cells["strClacAreaId"].Value.ToString();
            //医嘱类别Id
            string l_orderCateId = this.m_objViewer.m_dtgOcDeptList.SelectedRows[0].Cells["strOrderCateId"].Value.ToString();
            long lngRes = 0;
            // The delete is keyed by seq, perform department id and category id, all read from the
            // selected row.
            lngRes = this.m_objDomain.RemoveOcDeptMaping(l_seq, l_execDepartId, l_orderCateId);
            if (lngRes < 0)
            {
                MessageBox.Show("删除执行科室失败", "提示");
                return;
            }
            this.m_objViewer.m_dtgOcDeptList.Rows.RemoveAt(this.m_objViewer.m_dtgOcDeptList.SelectedRows[0].Index);            
        }

        /// <summary>
        /// Walks from the selected node through its following siblings and writes each node's Index
        /// as its sort value. It stops at the first negative result. Example: a new node lands at
        /// index 3 of 6, so the nodes at indexes 3, 4 and 5 are rewritten and the earlier ones are
        /// unchanged.
        /// </summary>
        public void InsertOrderPerformCateSort()
        {
            TreeNode changeNode = new TreeNode();
            changeNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode;
            for (; changeNode != null; )
            {
                string nodeId = changeNode.Tag.ToString();
                long lngres = 0;
                lngres = m_objDomain.UpdateOrderPerformCateSort(nodeId, changeNode.Index);
                if (lngres < 0)
                {
                    return;
                }
                else
                    changeNode = changeNode.NextNode;
            }
        }

        /// <summary>
        /// Moves a category up by swapping Text and Tag with its previous sibling. The node objects
        /// stay in place, so each position keeps its Index. Both new sort values are then saved.
        /// Example: A is at 1 and B at 2, with B selected; position 1 now holds B's id with sort 1,
        /// and position 2 holds A's id with sort 2.
        /// </summary>
        public void UpTreeNode()
        {
            TreeNode modNode = new TreeNode();
            modNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode;
            string strNodeText = modNode.Text;
            string strNodeId = modNode.Tag.ToString();
            TreeNode upNode = new TreeNode();
            upNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode.PrevNode;
            if (upNode == null)
            {
                MessageBox.Show("已经到达最顶端，不能再上移了。", "提示");
                return;
            }
            string strUpNodeText = upNode.Text;
            string strUpNodeId = upNode.Tag.ToString();
            modNode.Tag = strUpNodeId;
            modNode.Text = strUpNodeText;
            upNode.Tag = strNodeId;
            upNode.Text = strNodeText;
            long lngres = 0;
            lngres = m_objDomain.UpdateOrderPerformCateSort(modNode.Tag.ToString(), modNode.Index);
            if (lngres < 0)
            {
                return;
            }
            lngres = m_objDomain.UpdateOrderPerformCateSort(upNode.Tag.ToString(), upNode.Index);
            if (lngres < 0)
            {
                return;
            }
            // The selection follows the moved category, but only when both writes succeed.
            this.m_objViewer.m_tvOrderPerformCate.SelectedNode = upNode;
        }

        /// <summary>
        /// Mirror of UpTreeNode: it swaps Text and Tag with the next sibling and saves both
        /// positions.
        /// </summary>
        public void DownTreeNode()
        {
            TreeNode modNode = new TreeNode();
            modNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode;
            string strNodeText = modNode.Text;
            string strNodeId = modNode.Tag.ToString();
            TreeNode downNode = new TreeNode();
            downNode = this.m_objViewer.m_tvOrderPerformCate.SelectedNode.NextNode;
            if (downNode == null)
            {
                MessageBox.Show("已经到达最底端，不能再下移了。", "提示");
                return;
            }
            string strDownNodeText = downNode.Text;
            string strDownNodeId = downNode.Tag.ToString();
            modNode.Tag = strDownNodeId;
            modNode.Text = strDownNodeText;
            downNode.Tag = strNodeId;
            downNode.Text = strNodeText;
            long lngres = 0;
            lngres = m_objDomain.UpdateOrderPerformCateSort(modNode.Tag.ToString(), modNode.Index);
            if (lngres < 0)
            {
                return;
            }
            lngres = m_objDomain.UpdateOrderPerformCateSort(downNode.Tag.ToString(), downNode.Index);
            if (lngres < 0)
            {
                return;
            }
            // The selection follows the moved category, but only when both writes succeed.
            this.m_objViewer.m_tvOrderPerformCate.SelectedNode = downNode;
        }
    }
}
