/*
 * Drives the community dictionary form: it loads dictionary records from the domain object into
 * tree views, saves, updates, deletes and re-codes the selected node, and keeps an infection-alias
 * table bound to a grid. Set_GUI_Apperance must run before any method that touches the form,
 * because it stores the form reference that every UI update goes through. Alias rows are added and
 * removed in memory in m_dtInfecAlias, and m_blnSaveInfectionAlais later sends the rows in Deleted
 * and Added state to the domain and accepts them. m_mthSave calls that alias save after each
 * successful dictionary save, and m_strAliasType tags every alias row it creates.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunitySystem
{
    internal class clsCtl_CommunityDict : clsController_Base
    {        
        private frmCommunityDict m_objFrmViewer;
        private clsDcl_CommunityDict m_objDomain;
        /// <summary>
        /// Alias table loaded by m_mthGetInfectionAlias and bound to the alias grid; its key is
        /// infectionid, aliasname and diseasetype, and row changes stay pending until
        /// m_blnSaveInfectionAlais accepts them.
        /// </summary>
        internal DataTable m_dtInfecAlias;
        /// <summary>
        /// Disease type written into new alias rows and used in the duplicate check and the delete
        /// filter; nothing in this class assigns it.
        /// </summary>
        internal string m_strAliasType;
        //设置界面效果
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmCommunityDict.
            m_objFrmViewer = (frmCommunityDict)frmMDI_Child_Base_in;
        }

        public clsCtl_CommunityDict()
        {
            m_objDomain = new clsDcl_CommunityDict();
        }

        /// <summary>
        /// 获取传染病别名
        /// </summary>
        internal void m_mthGetInfectionAlias()
        {
            // A result of zero or less counts as failure; the warning is shown but execution
            // continues, so any non-null table the out parameter returned is still bound below.
            if (m_objDomain.m_lngGetInfectionAlias(out m_dtInfecAlias) <= 0)
            {
                MessageBox.Show("获取传染病别名失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (m_dtInfecAlias != null)
            {
                // The composite key makes the table reject a second row with the same infection,
                // alias name and disease type.
                m_dtInfecAlias.PrimaryKey = new DataColumn[] { m_dtInfecAlias.Columns["infectionid"],
                    m_dtInfecAlias.Columns["aliasname"], m_dtInfecAlias.Columns["diseasetype"]};
                // Marking the loaded rows Unchanged means only later additions and deletions show
                // up in GetChanges during the alias save.
                m_dtInfecAlias.AcceptChanges();
                m_objFrmViewer.m_dgvInfectionAlias.DataSource = m_dtInfecAlias;
            }
        }

        /// <summary>
        /// 增加新行
        /// </summary>
        internal void m_mthAddNewDataRow(clsInfectionAlias_VO p_objRecord)
        {
            // Single quotes in the alias are doubled for the filter expression, so O'Neil becomes
            // 'O''Neil', and a null alias becomes an empty string through the + "". The match uses
            // alias and type only, so the same alias under a different infection still counts as a
            // duplicate.
            DataRow[] drs = m_dtInfecAlias.Select("aliasname = '" + (p_objRecord.m_strInfectionAlias + "").Replace("'", "''") + "' and diseasetype = '" + m_strAliasType + "'");
            if (drs != null && drs.Length != 0)
            {
                MessageBox.Show("已存在相同的别名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The new row is in Added state, so the next alias save sends it to
                // m_lngSaveInfectionAlias.
                DataRow dr = m_dtInfecAlias.NewRow();
                dr["infectionid"] = p_objRecord.m_lngInfectionID;
                dr["aliasname"] = p_objRecord.m_strInfectionAlias;
                dr["infectionname"] = p_objRecord.m_strInfectionName;
                dr["diseasetype"] = m_strAliasType;
                m_dtInfecAlias.Rows.Add(dr);
            }
        }

        /// <summary>
        /// 获取总的树
        /// </summary>
        internal void m_mthGetMainDictSetTV()
        {
            clsCommunityDict_VO [] p_objRecordArr = null;
            // The tree is refreshed only on a positive result; otherwise it keeps its current
            // nodes.
            if (m_objDomain.m_lngGetMainDict(out p_objRecordArr) > 0)
            {
                m_mthAddMainTreeNode(m_objFrmViewer.m_trvCommunityDict, p_objRecordArr);                               
            }
        }

        /// <summary>
        /// 把记录集加载到treeview中
        /// </summary>
        /// <param name="p_trvDict">树</param>
        /// <param name="p_objRecordArr">要加载的记录集</param>
        internal void m_mthAddMainTreeNode(TreeView p_trvDict, clsCommunityDict_VO[] p_objRecordArr)
        {
            // Clearing before the empty check means a null or empty array leaves the tree empty.
            p_trvDict.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length == 0) return;

            TreeNode[] nodeArr = new TreeNode[p_objRecordArr.Length];
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                // Each top node gets one blank child so the tree shows an expand marker before its
                // real children are loaded; m_mthAddTNToTreeNode clears that placeholder when they
                // arrive.
                nodeArr[i] = new TreeNode(p_objRecordArr[i].m_strCommunityDictName, new TreeNode[] { new TreeNode()});
                nodeArr[i].Tag = p_objRecordArr[i];
                // The sequence id as Name lets Nodes.Find locate this node by key later.
                nodeArr[i].Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
            }
            p_trvDict.Nodes.AddRange(nodeArr);
            p_trvDict.CollapseAll();
        }

        /// <summary>
        /// 加载国标字典到树上
        /// </summary>
        internal void m_mthGetGBDictSetTV()
        {
            clsCommunityDict_VO[] p_objRecordArr = null;
            if (m_objDomain.m_lngGetGBDict(out p_objRecordArr) > 0)
            {
                m_mthAddMainTreeNode(m_objFrmViewer.m_trvDictGB, p_objRecordArr);
            }
        }

        /// <summary>
        /// 第二级节点赋值
        /// </summary>
        /// <param name="p_tnNode">父节点</param>
        /// <param name="p_objRecordArr">要赋值的记录集</param>
        internal void m_mthAddTNToTreeNode(TreeNode p_tnNode, clsCommunityDict_VO[] p_objRecordArr)
        {
            // Removes the placeholder child along with any children already loaded.
            p_tnNode.Nodes.Clear();
            if (p_objRecordArr == null || p_objRecordArr.Length == 0) return;

            TreeNode[] findnodeArr = null;
            TreeNode treenode = null;
            for (int i = 0; i < p_objRecordArr.Length; i++)
            {
                treenode = new TreeNode(p_objRecordArr[i].m_strCommunityDictName);
                treenode.Tag = p_objRecordArr[i];
                treenode.Name = p_objRecordArr[i].m_intCommunityDictSeq.ToString();
                // Find searches the whole subtree for a node whose Name equals the record's kind.
                // With exactly one match the record nests under it, for example kind 12 attaches
                // under the node named "12"; with zero or several matches it goes directly under
                // the parent. Records are handled in array order, so a child listed before its own
                // parent lands at the parent level.
                findnodeArr = p_tnNode.Nodes.Find(p_objRecordArr[i].m_intCommunityDictKind.ToString(), true);
                if (findnodeArr != null && findnodeArr.Length ==1)
                {
                    findnodeArr[0].Nodes.Add(treenode);
                }
                else
                {
                    p_tnNode.Nodes.Add(treenode);
                }
            }
        }

        /// <summary>
        /// 将TreeNode赋值
        /// </summary>
        /// <param name="p_intKind">父节点ID</param>
        /// <param name="p_TN">TreeNode对象</param>
        internal void m_mthGetSelectSubNode(int p_intKind, TreeNode p_TN)
        {
            clsCommunityDict_VO[] p_objRecordArr = null;
            if (m_objDomain.m_lngGetSelectDictSet(p_intKind, out p_objRecordArr) > 0)
            {
                m_mthAddTNToTreeNode(p_TN, p_objRecordArr);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="p_intFlag">保存类型0修改1保存大类2节点</param>
        /// <param name="p_objRecord">对象</param>
        internal void m_mthSave(int p_intFlag, clsCommunityDict_VO p_objRecord)
        {
            // Flag 0 updates the selected node in place, 1 adds a top-level node, 2 adds a child
            // under the selected node; any other value saves but adds no node.
            if (p_intFlag == 0)         //当字典模块为保存时
            {
                if (m_objDomain.m_lngUpdateDict(p_objRecord) > 0)
                {
                    // Needs a selected node in the main tree; its Tag and text are replaced with
                    // the saved record.
                    m_objFrmViewer.m_trvCommunityDict.SelectedNode.Tag = p_objRecord;
                    m_objFrmViewer.m_trvCommunityDict.SelectedNode.Text = p_objRecord.m_strCommunityDictName;
                    m_objFrmViewer.cmdAlter.Enabled = true;
                    m_objFrmViewer.m_txtDictCode.Enabled = false;   //不能用
                }
                else
                {
                    MessageBox.Show("保存失败!", "提示");
                    // Returning here skips the alias save and the success message.
                    return;
                }
            }
            else
            {
                // The new sequence id is written straight into the record through the out argument
                // and then used as the node's Name.
                if (m_objDomain.m_lngSaveDict(p_objRecord, out p_objRecord.m_intCommunityDictSeq) > 0)
                {
                    m_objFrmViewer.cmdAlter.Enabled = true;
                    m_objFrmViewer.m_txtDictCode.Enabled = false;
                    TreeNode treenode = new TreeNode(p_objRecord.m_strCommunityDictName);
                    treenode.Tag = p_objRecord;
                    treenode.Name = p_objRecord.m_intCommunityDictSeq.ToString();
                    if (p_intFlag == 1)     //当字典模块为大类时
                    {
                        m_objFrmViewer.m_trvCommunityDict.Nodes.Add(treenode);
                        m_objFrmViewer.flag = 0;
                        m_objFrmViewer.cmdAlter.Enabled = true;
                        m_objFrmViewer.m_txtDictCode.Enabled = false;
                        m_objFrmViewer.m_txtDictCode.Text = "";
                    }
                    else if (p_intFlag == 2)
                    {
                        m_objFrmViewer.m_trvCommunityDict.SelectedNode.Nodes.Add(treenode);
                        m_objFrmViewer.flag = 0;
                        m_objFrmViewer.cmdAlter.Enabled = true;
                        m_objFrmViewer.m_txtDictCode.Enabled = false;
                        m_objFrmViewer.m_txtDictCode.Text = "";
                    }
                }
                else
                {
                    MessageBox.Show("保存失败!", "提示");
                    return;
                }
            }
            //如果保存成功则保存传染病别名
            if (m_blnSaveInfectionAlais())
            {
                MessageBox.Show("保存成功!", "提示");
            }
        }

        /// <summary>
        /// 删除字典
        /// </summary>
        internal void m_mthDelDict(TreeView p_trvCommunityDict)
        {
            // Needs a selected node whose Tag is a clsCommunityDict_VO.
            clsCommunityDict_VO p_objRecord = m_objFrmViewer.m_trvCommunityDict.SelectedNode.Tag as clsCommunityDict_VO;
            if (m_objDomain.m_lngDelDict(p_objRecord.m_intCommunityDictSeq) > 0)
            {
                clsCommunityDict_VO p_objVO = p_trvCommunityDict.SelectedNode.Tag as clsCommunityDict_VO;
                // Alias rows whose infectionid equals the deleted node's sequence id and whose
                // type matches m_strAliasType are taken out of the table; for id 5 the filter
                // reads infectionid = '5' and diseasetype = '...'.
                DataRow[] drs = m_dtInfecAlias.Select("infectionid = '" + 
                    p_objVO.m_intCommunityDictSeq.ToString() + "' and diseasetype = '" + m_strAliasType + "'");
                if (drs != null && drs.Length != 0)
                {
                    foreach (DataRow dr in drs)
                        m_dtInfecAlias.Rows.Remove(dr);
                }
                m_objFrmViewer.m_trvCommunityDict.SelectedNode.Remove();
                MessageBox.Show("删除成功!", "提示");
            }
            else
            {
                MessageBox.Show("删除失败!", "提示");
            }
        }

        /// <summary>
        /// 初始化TreeView总结点和大类
        /// </summary>
        public void BindTreeView()
        {
            // A new domain object replaces the one made in the constructor.
            m_objDomain = new clsDcl_CommunityDict();
            DataTable dt = new DataTable();
            long lResult = 0;
            lResult = m_objDomain.m_lngGetCommunityDictNodes(out dt);
            //判断是否在删除后没有数据了
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    TreeNode tn;
                    DataView dvTemp = dt.DefaultView;
                    //给树形赋加大类值显示
                    dvTemp.RowFilter = "dictkind_chr=" + 0.ToString();
                    foreach (DataRowView dr in dvTemp)
                    {
                        tn = new TreeNode();
                        // Tag holds the id string here, unlike the other tree methods that store a
                        // clsCommunityDict_VO, so code casting Tag with "as" gets null for these
                        // nodes.
                        tn.Tag = dr["dictseqid_chr"].ToString();
                        tn.Text = dr.Row["dictname_vchr"].ToString();
                        // A category is skipped when a top-level node with the same text already
                        // exists, so repeated calls add no duplicate categories and do not refresh
                        // the children of existing ones.
                        if (!IsExistTreeNode(tn, m_objFrmViewer.m_trvCommunityDict))
                        {
                            DataRow[] drTemp = dt.Select("dictkind_chr=" + dr["dictseqid_chr"].ToString());
                            foreach (DataRow tempRow in drTemp)
                            {
                                TreeNode tnTemp = new TreeNode();
                                tnTemp.Tag = tempRow["dictseqid_chr"].ToString();
                                tnTemp.Text = tempRow["dictname_vchr"].ToString();
                                tn.Nodes.Add(tnTemp);
                            }
                            m_objFrmViewer.m_trvCommunityDict.Nodes.Add(tn);
                        }
                    }
                    // Sorts the nodes alphabetically by their text.
                    m_objFrmViewer.m_trvCommunityDict.Sort();   //对节点按字母顺序进行排序
                    if (m_objFrmViewer.m_trvCommunityDict.SelectedNode != null)
                    {
                        m_objFrmViewer.m_trvCommunityDict.SelectedNode.Expand();
                    }
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError(ex);
                }
            }
        }

        /// <summary>
        /// 判断treeview中是否存在相同的文本项
        /// </summary>
        /// <param name="treenode">TreeNode节点对象</param>
        /// <param name="tv">TreeView控件对象</param>
        /// <returns>True－存在相同文件的节点False-不存在</returns>
        public bool IsExistTreeNode(TreeNode treenode, TreeView tv)
        {
            // Compares only top-level nodes, by exact text.
            for (int i = 0; i < tv.Nodes.Count; i++)
            {
                if (tv.Nodes[i].Text == treenode.Text)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 选择字典条目显示字典编码、名称、助记码等
        /// </summary>
        /// <param name="NodeID">中间结点ID</param>
        public void BindTreeNodesToTextBox(int NodeID)
        {
            // Reloads the whole node table on every call and shows the first row whose
            // dictseqid_chr equals NodeID.
            m_objDomain = new clsDcl_CommunityDict();
            DataTable dt = new DataTable();
            long lResult = 0;
            lResult = m_objDomain.m_lngGetCommunityDictNodes(out dt);
            if (dt != null && dt.Rows.Count > 0)
            {
                //筛选出当前节点条目的数据
                DataRow[] drTemp = dt.Select("dictseqid_chr=" + NodeID.ToString());
                m_objFrmViewer.txtDictDefineCode.Text = drTemp[0]["dictdefinecode_vchr"].ToString();
                m_objFrmViewer.txtDictName.Text = drTemp[0]["dictname_vchr"].ToString();
                m_objFrmViewer.txtJXCode.Text = drTemp[0]["jxcode_chr"].ToString(); ;
                m_objFrmViewer.txtPYCode.Text = drTemp[0]["pycode_chr"].ToString(); ;
                m_objFrmViewer.txtWBCode.Text = drTemp[0]["wbcode_chr"].ToString(); ;
            }
        }

        /// <summary>
        /// Returns true with nothing to do when the table is null or empty. Deletions are sent
        /// before additions. On any failure it returns false before AcceptChanges, so all pending
        /// rows, including deletions that already went through, are sent again on the next call.
        /// </summary>
        internal bool m_blnSaveInfectionAlais()
        {
            if (m_dtInfecAlias == null || ! (m_dtInfecAlias.Rows.Count > 0))
            {
                return true;
            }

            #region  获取本次所需要的数据
            DataTable p_dtInfac = null;

            clsInfectionAlias_VO[] p_objRecordArr = null;
            clsInfectionAlias_VO p_objVO = null;
            DataRow dr = null;

            // GetChanges returns a copy holding only deleted rows, or null when there are none.
            p_dtInfac = m_dtInfecAlias.GetChanges(DataRowState.Deleted);
            if (p_dtInfac != null && p_dtInfac.Rows.Count > 0)
            {
                p_objRecordArr = new clsInfectionAlias_VO[p_dtInfac.Rows.Count];
                for (int i = 0; i < p_dtInfac.Rows.Count; i++)
                {
                    dr = p_dtInfac.Rows[i];
                    p_objVO = new clsInfectionAlias_VO();
                    // Deleted rows have no current values, so the original version is read.
                    p_objVO.m_lngInfectionID = Convert.ToInt32(dr["infectionid", DataRowVersion.Original]);
                    p_objVO.m_strInfectionAlias = dr["aliasname", DataRowVersion.Original].ToString().Trim();
                    p_objVO.m_strAliasType = dr["diseasetype", DataRowVersion.Original].ToString().Trim();
                    p_objRecordArr[i] = p_objVO;
                }
                if (p_objRecordArr != null && p_objRecordArr.Length != 0)
                {
                    if (m_objDomain.m_lngDelInfectionAlias(p_objRecordArr) <= 0)
                    {
                        MessageBox.Show("删除传染病别名失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            p_dtInfac = m_dtInfecAlias.GetChanges(DataRowState.Added);
            if (p_dtInfac != null && p_dtInfac.Rows.Count > 0)
            {
                p_objRecordArr = new clsInfectionAlias_VO[p_dtInfac.Rows.Count];
                for (int i = 0; i < p_dtInfac.Rows.Count; i++)
                {
                    dr = p_dtInfac.Rows[i];
                    p_objVO = new clsInfectionAlias_VO();
                    p_objVO.m_lngInfectionID = Convert.ToInt64(dr["infectionid"]);
                    p_objVO.m_strInfectionAlias = dr["aliasname"].ToString();
                    p_objVO.m_strAliasType = dr["diseasetype"].ToString();
                    p_objRecordArr[i] = p_objVO;
                }
                if (p_objRecordArr != null && p_objRecordArr.Length != 0)
                {
                    if (m_objDomain.m_lngSaveInfectionAlias(p_objRecordArr) <= 0)
                    {
                        MessageBox.Show("保存传染病别名失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // Accepting clears the Added and Deleted states so the same rows are not sent twice.
            m_dtInfecAlias.AcceptChanges();
            #endregion
            return true;
        }

        /// <summary>
        /// 修正字典代号
        /// </summary>
        /// <param name="p_strDictCode">字典代号</param>
        internal void m_mthAlterDictCode(string p_strDictCode)
        {
            bool p_blnExist = false;
            // Only p_blnExist decides the branch below.
            long p_lngRes = m_objDomain.m_lngDictCodeIsExist(p_strDictCode , out p_blnExist);

            // Nodes built by BindTreeView hold a string Tag, so the cast yields null and the
            // method then does nothing, not even resetting the code box.
            clsCommunityDict_VO p_objRecord = m_objFrmViewer.m_trvCommunityDict.SelectedNode.Tag as clsCommunityDict_VO;
            if (p_objRecord != null)
            {
                if (p_blnExist)
                {
                    MessageBox.Show("此字典代号已经存在，修正社区字典失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    int p_intID = p_objRecord.m_intCommunityDictSeq;
                    p_lngRes = m_objDomain.m_lngAlterDictCode(p_strDictCode, p_intID);
                    if (p_lngRes <= 0)
                    {
                        MessageBox.Show("修正社区字典代号失败！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("修正社区字典代号成功！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        p_objRecord.m_strCommunityDictCode = p_strDictCode;
                        m_objFrmViewer.m_trvCommunityDict.SelectedNode.Tag = p_objRecord;
                    }
                }
                // In every branch the box is locked, the button label reset and the box refilled
                // with the record's code, which is still the old one when the change was refused
                // or failed.
                m_objFrmViewer.m_txtDictCode.Enabled = false;
                m_objFrmViewer.cmdAlter.Text = "修正";
                m_objFrmViewer.m_txtDictCode.Text = p_objRecord.m_strCommunityDictCode;
            }
        }
    }
}
