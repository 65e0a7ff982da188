/// <summary>
/// 功能：基础信息类通用类
/// </summary>
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.BaseInfo.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Gui 
{
    /// <summary>
    /// 生成通用树
    /// </summary>
    public class clsPubCreateTreeView
    {
        /// <summary>
        /// Hjalriria rows, one per top-level tree node. createTreeFirst reads their hjalririaid_chr
        /// and hjalriria_name_chr columns.
        /// </summary>
        private DataTable dtHjalriria = null;
        /// <summary>
        /// One department table per hjalriria. fillDepartTree matches each table to a top node by
        /// the hjalririaid_chr of that table's first row.
        /// </summary>
        private DataSet ds = null;

        /// <summary>
        /// The tree that actually receives nodes. It is the one given to the constructor.
        /// </summary>
        System.Windows.Forms.TreeView tv = null;

        /// <summary>
        /// Only stores the references; nothing is built until m_mthCreateTreeView is called. By
        /// then ds must be non-null, because fillDepartTree reads ds.Tables.Count.
        /// </summary>
        public clsPubCreateTreeView(DataTable dt,DataSet ds,TreeView tr)
        {
            this.dtHjalriria = dt;
            this.ds = ds;
            tv = tr;
        }




        /// <summary>
        /// 创建树
        /// </summary>
        /// <param name="tv"></param>
        public void m_mthCreateTreeView(TreeView tv)
        {
            // The tv argument is not used; nodes go into the constructor's tree. Nothing clears it
            // first, so a second call adds another set of top nodes.
            fillDepartTree();
        }


        /// <summary>
        /// Adds one top-level node per hjalriria row, after any nodes already in the tree.
        /// </summary>
        private void createTreeFirst()
        {
            if (dtHjalriria != null && dtHjalriria.Rows.Count > 0)
            {
                string strHjalririaID = "";
                string strHjalririaName = "";
                DataRow dr = null;
                NodeInfo node = null;
                for (int i = 0; i < dtHjalriria.Rows.Count; i++)
                {
                    dr = dtHjalriria.Rows[i];
                    strHjalririaID = dr["hjalririaid_chr"].ToString();
                    strHjalririaName = dr["hjalriria_name_chr"].ToString();

                    node = new NodeInfo();
                    // An empty tree node ID marks a node that stands for a hjalriria rather than a
                    // department. createChildTree replaces this Tag with the root department's
                    // info when a matching table has a root row.
                    node.strTreeNodeID = "";
                    node.strHjalririaID = strHjalririaID;

                    TreeNode tn = new TreeNode(strHjalririaName);
                    tn.Tag = node;
                    tv.Nodes.Add(tn);
                }
                
            }
        }

        //加载树view所有节点
        private void fillDepartTree()
        {
            // The top nodes must exist before the loop below, because department tables are
            // attached by searching tv.Nodes.
            createTreeFirst();
            // Each table goes to the first top node whose trimmed ID matches. The break stops the
            // search there, so a later node with the same ID gets nothing from that table. Null
            // tables, empty tables and unmatched tables are skipped.
            for (int i = 0; i < ds.Tables.Count; i++)
            {

                for (int j = 0; j < tv.Nodes.Count; j++)
                {
                    TreeNode tn = tv.Nodes[j];
                    if (tn.Tag != null)
                    {
                        NodeInfo node = tn.Tag as NodeInfo;
                        if (node != null)
                        {
                            if (ds.Tables[i] != null && ds.Tables[i].Rows.Count > 0)
                            {
                                // Both sides are trimmed here. The hjalriria ID stored in
                                // the node was taken from dtHjalriria as it stands.
                                if (node.strHjalririaID.ToString().Trim() ==
                                    ds.Tables[i].Rows[0]["hjalririaid_chr"].ToString().Trim())
                                {
                                    // The empty pId sends createChildTree into its root branch,
                                    // which looks for the row whose parentId is '0'.
                                    createChildTree(ds.Tables[i], "", tv.Nodes[j]);
                                    break;
                                }
                            }
                        }
                    }
                    
                }
            }

            if (tv.Nodes.Count > 0)
            {
                // Only the first hjalriria is expanded. The other hjalririas stay collapsed.
                tv.Nodes[0].Expand();
            }
        }

        //dt里的parentid,第一个为空
        private void createChildTree(DataTable dt, string pId, TreeNode pNode)
        {
            // Recursive builder. With an empty pId it takes the root department, stores its ID in
            // pNode.Tag without making a node for it, then recurses with that ID. The root is
            // therefore shown under the hjalriria's name. Example: rows A (parent 0), B (parent A)
            // and C (parent B) give hjalriria node > B > C.
            string strDeptId = "";
            string strDeptName = "";
            string sNoValue = "";
            string strCode = "";
            TreeNode treenode = null;
            DataView dvConditons = new DataView(dt);
            NodeInfo nodeInfo = null;

            if (pId == "")
            {
                // Only the first row with parentId '0' is used, and other such rows and their
                // subtrees are not added. If there is none, the node keeps its hjalriria-level Tag
                // and gets no children.
                dvConditons.RowFilter = "parentId='0'";
                if (dvConditons.Count>0)
                {
                    sNoValue = dvConditons[0]["DEPTID_CHR"].ToString();
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = sNoValue;
                    nodeInfo.strHjalririaID = dvConditons[0]["hjalririaid_chr"].ToString();
                    pNode.Tag = nodeInfo;
                    createChildTree(dt, sNoValue, pNode);
                }
            }
            else
            {
                dvConditons.RowFilter = "parentId='" + pId + "'";
                // Siblings are added in shortNo_chr order.
                dvConditons.Sort = "shortNo_chr";
                // Depth-first: each child is added, then filled before the next sibling. The
                // recursion stops at a department that no row names as parent.
                foreach (DataRowView dr in dvConditons)
                {
                    strDeptId = dr["DEPTID_CHR"].ToString();
                    strDeptName = dr["DEPTNAME_VCHR"].ToString();
                    TreeNode node = new TreeNode(strDeptName);
                    nodeInfo = new NodeInfo();
                    nodeInfo.strTreeNodeID = strDeptId;
                    nodeInfo.strHjalririaID = dr["hjalririaid_chr"].ToString();
                    node.Tag = nodeInfo;
                    pNode.Nodes.Add(node);
                    createChildTree(dt, strDeptId, node);
                }
            }
        }
    }

    /// <summary>
    /// 可登录科室类
    /// </summary>
    public class clsRoleArea
    {
        /// <summary>
        /// Sent to every service call. When it is empty, each public method shows a message and
        /// does nothing.
        /// </summary>
        private string m_strHjalririaID = "";
        //医院ID
        public clsRoleArea(string p_strHjalririaID)
        {
            m_strHjalririaID = p_strHjalririaID;
        }
        /// <summary>
        /// 填充类型
        /// </summary>
        /// <param name="tv">类型列表</param>
        public void FillArea(TreeView tv)
        { 
            // ds is null only for an empty ID. A failed service call still gives an empty table,
            // so the tree just gets no nodes. Nodes are appended, and the Tag holds the trimmed
            // DEPTID_CHR.
            DataSet ds = this.AllArea();
            if (ds == null)
            {
                return;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                TreeNode tn = new TreeNode(dr["DEPTNAME_VCHR"].ToString());
                tn.Tag = dr["DEPTID_CHR"].ToString().Trim();
                tv.Nodes.Add(tn);
            }
        }
        /// <summary>
        /// Returns null only when the hjalriria ID is empty. If the service call fails, the error is
        /// logged and a DataSet holding an empty table is still returned, so callers see zero
        /// departments.
        /// </summary>
        private DataSet AllArea()
        { 
            if(string.IsNullOrEmpty(m_strHjalririaID))
            {
                MessageBox.Show("医院ID错误，请联系维护人员 ");
                return null;
            }
            DataTable dt = new DataTable();
            Inf_clsDeptManageSvc serverDeptManage = null;
            try
            {
                // A new proxy is made on each call and dropped in finally. The long returned by
                // m_lngGetArea is not checked; only dt is used. If the call throws, dt stays the
                // empty table created above.
                serverDeptManage = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDeptManageSvc>();
                serverDeptManage.m_lngGetArea(m_strHjalririaID,out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsDeptManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (serverDeptManage != null)
                {
                    serverDeptManage = null;
                }
            }
            DataSet dsArea = new DataSet();
            dsArea.Tables.Add(dt);
            return dsArea;
        }
        /// <summary>
        /// 载入该角色已拥有权限类型
        /// </summary>
        /// <param name="tvAreaRights">权限类型显示列表</param>
        public void LoadRights(clsRole_VO curRole, TreeView tvAreaRights)
        {
            // A null role returns silently, and an empty hjalriria ID returns after a message.
            if (curRole == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(m_strHjalririaID))
            {
                MessageBox.Show("医院ID错误，请联系维护人员 ");
                return;
            }
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();
            Inf_clsRoleManageSvc serverRoleManage = null;
            try
            {
                serverRoleManage = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
                serverRoleManage.m_lngGetRights(curRole.m_strRoleID.Trim(), m_strHjalririaID, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRoleManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (serverRoleManage != null)
                {
                    serverRoleManage = null;
                }
            }
            ds.Tables.Add(dt);
            // Only the first rights row is read. Its RIGHTARY column holds comma-separated
            // department IDs.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow drRights = ds.Tables[0].Rows[0];
                // Example: "01,02,,03" splits into "01", "02", "" and "03". The loop adds 01 and
                // 02, then stops at the empty entry, so 03 is not loaded. A trailing comma, as in
                // "01,02,", just ends the loop.
                string[] strRightAry = drRights["RIGHTARY"].ToString().Split(new char[] { ',' });
                // dsArea is not null here, because the hjalriria ID was already checked above.
                DataSet dsArea = this.AllArea();
                foreach (string strDeptID in strRightAry)
                {
                    if (strDeptID.Trim() == "")
                    {
                        break;
                    }
                    // The entry goes into the Select expression as it is, with no quotes added
                    // here. IDs with no matching department are skipped.
                    DataRow[] drDept = dsArea.Tables[0].Select("DEPTID_CHR =" + strDeptID);
                    if (drDept.Length > 0)
                    {
                        TreeNode tn = new TreeNode(drDept[0]["DEPTNAME_VCHR"].ToString());
                        // Same Tag format as FillArea, a trimmed DEPTID_CHR string.
                        tn.Tag = drDept[0]["DEPTID_CHR"].ToString().Trim();
                        tvAreaRights.Nodes.Add(tn);
                    }
                }
            }
        }
        /// <summary>
        /// 保存权限
        /// </summary>
        /// <param name="tvAreaRights">权限类型显示列表</param>
        public void SaveRights(clsRole_VO curRole, TreeView tvAreaRights)
        {
            if (curRole == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(m_strHjalririaID))
            {
                MessageBox.Show("医院ID错误，请联系维护人员 ");
                return;
            }
            // Builds a quoted list such as 'A','B' for the service. Example: Tags "01" and "'02'"
            // give "'01','02'". Tags that already start with a quote are kept untrimmed. Every
            // node needs a non-null Tag, because ToString is called on it.
            string strAreaTag = "";
            foreach (TreeNode tn in tvAreaRights.Nodes)
            {
                string tag = tn.Tag.ToString();
                if (!tag.StartsWith("'"))
                {
                    tag = "'" + tag.Trim() + "'"; 
                }

                strAreaTag = strAreaTag + tag + ",";
            }
            // Drops the final comma. With no nodes the empty string is still sent.
            strAreaTag = strAreaTag.TrimEnd(new char[] { ',' });

            Inf_clsRoleManageSvc_Modify serverRoleManage = null;
            try
            {
                serverRoleManage = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsRoleManageSvc_Modify>();
                // Here the hjalriria ID is the last argument, unlike in m_lngGetRights.
                serverRoleManage.m_lngSaveRights(curRole.m_strRoleID.Trim(), strAreaTag, m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsRoleManageSvc_Modify)操作异常，" + objEx.Message);
                // Unlike the load methods, a save failure is shown to the user as well as logged.
                MessageBox.Show("保存权限失败：" + objEx.Message);
            }
            finally
            {
                if (serverRoleManage != null)
                {
                    serverRoleManage = null;
                }
            }
        }
    }
}
