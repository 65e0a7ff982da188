/*
 * Lets a user pick a nursing form visible to the current employee and edit that form's column
 * tree: add root columns, add child columns under a selected column, rename or resize a column,
 * and void leaf columns. Picking a form rebuilds the TreeView from the column rows returned for
 * that form, then puts the editor into add-root mode. s_intMode holds the pending action (0 add
 * root, 1 add child, 2 edit); the add buttons and node selection set it, and the save button acts
 * on it. s_strLastSortId is computed when an add is prepared and is used later by the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 功能说明:表结构设置
    /// </summary>
    public partial class frmCustomColnumSet : jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo
    {
        private clsCFPublicMethod MethodDomian = new clsCFPublicMethod();//方法接口
        private clsDcl_NursingFormBatch BatchDomian = new clsDcl_NursingFormBatch();//批次护理接口
        /// <summary>
        /// Read once when the form is constructed, so the form list reflects the employee logged in
        /// at that moment.
        /// </summary>
        private string s_strEmpId = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;//员工id
        private int s_intMode = 0;//0:新增根节点，1：新增子节点，2：修改
        /// <summary>
        /// Set by s_strGetSortId when an add mode is entered and consumed by ucBtnSave_Click; if
        /// the tree changes in between, the saved value reflects the tree at preparation time.
        /// </summary>
        private string s_strLastSortId = string.Empty;//中间变量，保存操作对应的节点的所以一
        private clsCustomColumnDetiaVo selectedVo = null;//当前选中节点

        public frmCustomColnumSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载表单列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCustomColnumSet_Load(object sender, EventArgs e)
        {
            // The tree sits inside the shadow panel's 6-pixel padding; subtracting 18 keeps it
            // inside the padded area. The same sizing is repeated on every Resize.
            this.ucTreeViewEx1.Height = this.ucShadowPanelEx1.Height - 18;
            this.ucTreeViewEx1.Width = this.ucShadowPanelEx1.Width - 18;

            clsCustom_SubmitValue[] p_objListOut;
            MethodDomian.m_lngGetSubmitFormsEmpCanSee(s_strEmpId, out p_objListOut);
            if (p_objListOut != null && p_objListOut.Length > 0)
            {
                // The two-column table exists only to bind the combo box: the form name is
                // displayed and the form ID becomes SelectedItemValue, which later calls pass as
                // the form key.
                DataTable dt = new DataTable();
                dt.Columns.Add("cusFromId");
                dt.Columns.Add("cusFromName");
                for (int i = 0; i < p_objListOut.Length; i++)
                {
                    DataRow row = dt.NewRow();
                    row["cusFromId"] = p_objListOut[i].m_intFormID;
                    row["cusFromName"] = p_objListOut[i].m_strFormName;
                    dt.Rows.Add(row);
                }
                
                ucCoboCustom.DataSource = dt;
                ucCoboCustom.DisplayMember = "cusFromName";
                ucCoboCustom.ValueMember = "cusFromId";
                ucCoboCustom.SelectedIndex = 0;

                // Called explicitly so that, once binding is done, the tree for the first form is
                // loaded and add-root mode is set, whether or not the bound SelectedIndex change
                // raised the event.
                ucCoboCustom_SelectedIndexChanged(null, null);
            }
            else
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("未查询到可见护理表单列表", "提示", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// 重置树所在窗体大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucShadowPanelEx1_Resize(object sender, EventArgs e)
        {
            this.ucTreeViewEx1.Height = this.ucShadowPanelEx1.Height - 18;
            this.ucTreeViewEx1.Width = this.ucShadowPanelEx1.Width - 18;
        }

        #region 表单选中后加载树
        /// <summary>
        /// 表单选中加载树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucCoboCustom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tree is cleared before the index check, so an empty selection leaves an empty
            // tree.
            ucTreeViewEx1.Nodes.Clear();//移除节点
            if (ucCoboCustom.SelectedIndex < 0)
                return;
            string p_strFormId = ucCoboCustom.SelectedItemValue;
            s_mthCreatTree(p_strFormId);
            // Reuses the add-root handler to reset the editor fields and compute the next root
            // sort ID from the freshly built tree.
            this.ucBtnAddMain_Click(null, null);
        }

        /// <summary>
        /// 创建树
        /// </summary>
        /// <param name="p_strFormId"></param>
        private void s_mthCreatTree(string p_strFormId)
        {
            List<clsCustomColumnDetiaVo> lstColumns = null;
            BatchDomian.m_lngGetCustomColumnDetial(p_strFormId, out lstColumns);
            if (lstColumns != null)
                lstColumns.Sort(new ColumnCompare());//根据父子节点顺序进行排序
            if (lstColumns != null && lstColumns.Count > 0)
            {
                ucTreeViewEx1.Nodes.AddRange(s_lstGetTreeList(lstColumns).ToArray());
            }
        }

        /// <summary>
        /// 获取树的列表
        /// </summary>
        /// <param name="lstColumns"></param>
        /// <returns></returns>
        private List<TreeNode> s_lstGetTreeList(List<clsCustomColumnDetiaVo> lstColumns)
        {
            List<TreeNode> lstReturn = new List<TreeNode>();
            for(int i = 0; i < lstColumns.Count; i++)
            {
                clsCustomColumnDetiaVo vo = lstColumns[i];
                // Rows with an empty fatherId become roots. A row whose fatherId matches no loaded
                // ColumnNum is attached nowhere and never appears in the tree.
                if (string.IsNullOrEmpty(vo.fatherId))
                {
                    TreeNode node = new TreeNode();
                    node.Name = vo.ColumnNum;
                    node.Text = vo.ColumnName;
                    node.Tag = vo;
                    // isRead marks a row as already placed, and s_lstGetChildList skips such rows,
                    // so a row can be placed only once even if the parent links form a loop.
                    vo.isRead = true;

                    // Only rows flagged "N" are searched for children. Children of a row flagged
                    // anything other than "N" are never shown.
                    if (vo.Isleaf == "N")
                    {
                        // Children are linked by ColumnNum: a child row's fatherId must equal its
                        // parent's ColumnNum, which is also the TreeNode.Name.
                        node.Nodes.AddRange(s_lstGetChildList(vo.ColumnNum, lstColumns).ToArray());
                    }

                    lstReturn.Add(node);
                }
            }

            return lstReturn;
        }

        /// <summary>
        /// 获取对应父节点的子节点的列表
        /// </summary>
        /// <param name="p_strFatherId"></param>
        /// <param name="lstColumns"></param>
        /// <returns></returns>
        private List<TreeNode> s_lstGetChildList(string p_strFatherId, List<clsCustomColumnDetiaVo> lstColumns)
        {
            List<TreeNode> lstReturn = new List<TreeNode>();
            // Scans the whole list on each call, and the calls recurse, so the build takes
            // quadratic time in the number of columns. The list order is kept within each level.
            foreach (clsCustomColumnDetiaVo vo in lstColumns)
            {
                if (vo.isRead)
                    continue;

                if (vo.fatherId == p_strFatherId)
                {
                    TreeNode node = new TreeNode();
                    node.Name = vo.ColumnNum;
                    node.Text = vo.ColumnName;
                    node.Tag = vo;
                    vo.isRead = true;
                    if (vo.Isleaf == "N")
                    {
                        node.Nodes.AddRange(s_lstGetChildList(vo.ColumnNum, lstColumns).ToArray());
                    }

                    lstReturn.Add(node);
                }
            }

            return lstReturn;
        }
        #endregion

        #region 新增、保存、作废
        /// <summary>
        /// 新增根节点（准备操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBtnAddMain_Click(object sender, EventArgs e)
        {
            s_intMode = 0;
            this.ucBtnSave.Text = "保存根列信息";
            this.ucBtnDel.Enabled = false;
            this.ucTxtFa.Text = string.Empty;
            this.ucTxtName.Text = string.Empty;
            this.ucTxtName.Tag = string.Empty;
            this.ucTxtWidth.Text = string.Empty;
            this.ucTxtColIndex.Text = string.Empty;
            this.ucRYes.Checked = true;

            // Passing null asks for the next root-level sort ID.
            s_strLastSortId = s_strGetSortId(null);
        }

        /// <summary>
        /// 新增子节点（准备操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBtnAddLeaf_Click(object sender, EventArgs e)
        {
            if (ucTreeViewEx1.SelectedNode == null)
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("请选择父列节点！", "提示", MessageBoxButtons.OK);
                return;
            }

            // ucTxtFa holds the parent's name for display and its ColumnNum in Tag. The save path
            // takes fatherId from SelectedNode.Name, which holds the same ColumnNum.
            this.ucTxtFa.Text = (ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo).ColumnName;//父节点名称
            this.ucTxtFa.Tag = (ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo).ColumnNum;//父节点id
            this.ucTxtName.Text = string.Empty;
            this.ucTxtWidth.Text = string.Empty;
            this.ucTxtColIndex.Text = string.Empty;
            // The Yes/No radios are disabled in the designer, so the user cannot choose; new
            // columns are always saved as leaves ("Y").
            this.ucRYes.Checked = true;//不可选择时默认为默认值
            // Mode 1 stays in effect only while this node remains selected, because any new
            // selection raises AfterSelect, which switches to mode 2.
            s_intMode = 1;//这里填1则是将数据作为节点
            this.ucBtnSave.Text = "保存子列信息";
            this.ucBtnDel.Enabled = false;
            s_strLastSortId = s_strGetSortId(ucTreeViewEx1.SelectedNode);
        }

        /// <summary>
        /// 获取当前要生成的id
        /// </summary>
        /// <param name="p_node"></param>
        /// <returns></returns>
        private string s_strGetSortId(TreeNode p_node)
        {
            // Root IDs are plain integers; child IDs append "-n" to the parent's sortId. int.Parse
            // throws if a stored sortId is not in that form.
            if (p_node == null)//新增根节点
            {
                if (this.ucTreeViewEx1.Nodes.Count > 0)//根节点原本有，排后面
                {
                    // Takes the last root, not a scan for the maximum. Example: roots with sortIds
                    // "1", "2", "3" give "4".
                    string sortId = (this.ucTreeViewEx1.Nodes[this.ucTreeViewEx1.Nodes.Count - 1].Tag as clsCustomColumnDetiaVo).sortId;
                    return (int.Parse(sortId) + 1).ToString();
                }
                else//根节点原本没有
                {
                    return "1";
                }
            }
            else
            {
                if (p_node.Nodes.Count < 1)//该节点未曾生成子节点
                {
                    string p_strFatherId = (p_node.Tag as clsCustomColumnDetiaVo).sortId;
                    // Example: the first child of a node with sortId "2" gets "2-1".
                    return p_strFatherId + "-1";
                }
                else
                {
                    string p_strFatherId = (p_node.Tag as clsCustomColumnDetiaVo).sortId;
                    string childMaxSortId = (p_node.Nodes[p_node.Nodes.Count - 1].Tag as clsCustomColumnDetiaVo).sortId;
                    // Takes the digits after the last '-' of the last child's ID. Example: parent
                    // "2", last child "2-3", suffix 3 + 1 = 4, result "2-4".
                    int mod = int.Parse(childMaxSortId.Substring(childMaxSortId.LastIndexOf('-') + 1)) + 1;
                    return p_strFatherId + "-" + mod.ToString();
                }
            }
        }
        #endregion

        #region 点击树的节点
        /// <summary>
        /// 节点选中后显示节点详细信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucTreeViewEx1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (ucTreeViewEx1.SelectedNode == null)
                return;

            // Tag holds the same clsCustomColumnDetiaVo object that was loaded or inserted, so
            // edits to it also change what the tree node refers to.
            selectedVo = ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo;
            if (ucTreeViewEx1.SelectedNode.Parent != null)
            {
                this.ucTxtFa.Text = ucTreeViewEx1.SelectedNode.Parent.Text;
                // The parent's Name is its ColumnNum, so ucTxtFa.Tag holds the same key as in
                // ucBtnAddLeaf_Click.
                this.ucTxtFa.Tag = ucTreeViewEx1.SelectedNode.Parent.Name;
            }
            else
            {
                this.ucTxtFa.Text = string.Empty;
                this.ucTxtFa.Tag = string.Empty;
            }
            this.ucTxtName.Text = selectedVo.ColumnName;
            this.ucTxtWidth.Text = selectedVo.ColumnWidth;
            this.ucTxtColIndex.Text = selectedVo.ColumnIndex;
            // Voiding is enabled only for leaves, so a column with children cannot be voided from
            // here. An Isleaf value other than "Y" or "N" leaves the radios and the void button as
            // they were.
            if (selectedVo.Isleaf == "Y")
            {
                this.ucRYes.Checked = true;
                this.ucBtnDel.Enabled = true;
            }
                
            if (selectedVo.Isleaf == "N")
            {
                this.ucRNo.Checked = true;
                this.ucBtnDel.Enabled = false;
            }

            // Every selection, including the programmatic selection after a successful insert,
            // turns the next save into an edit of the selected column.
            s_intMode = 2;
            this.ucBtnSave.Text = "修改信息";
        }
        #endregion

        #region 操作
        /// <summary>
        /// 检查数据合法性
        /// </summary>
        /// <returns></returns>
        private bool s_bnlCheckData()
        {
            // The checks run in order and stop at the first failure, focusing the field at fault.
            // The parsed numbers are discarded, and the text is saved as typed.
            if (string.IsNullOrWhiteSpace(this.ucTxtName.Text))
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("名称不能为空！", "提示", MessageBoxButtons.OK);
                this.ucTxtName.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.ucTxtColIndex.Text))
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("索引不能为空！", "提示", MessageBoxButtons.OK);
                this.ucTxtColIndex.Focus();
                return false;
            }

            int i = 0;
            // int.TryParse accepts a leading sign and surrounding spaces, so values such as "-5"
            // or " 12 " pass.
            if (!int.TryParse(this.ucTxtColIndex.Text, out i))
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("索引必须填写数字！", "提示", MessageBoxButtons.OK);
                this.ucTxtColIndex.Focus();
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.ucTxtWidth.Text))
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("列宽不能为空！", "提示", MessageBoxButtons.OK);
                this.ucTxtWidth.Focus();
                return false;
            }

            int w = 0;
            if (!int.TryParse(this.ucTxtWidth.Text, out w))
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("列宽必须填写数字！", "提示", MessageBoxButtons.OK);
                this.ucTxtWidth.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBtnSave_Click(object sender, EventArgs e)
        {
            if (!s_bnlCheckData())
                return;

            if (s_intMode == 0)//1、新增根节点
            {
                clsCustomColumnDetiaVo vo = new clsCustomColumnDetiaVo();
                vo.ColumnName = this.ucTxtName.Text;
                vo.ColumnIndex = this.ucTxtColIndex.Text;
                vo.ColumnWidth = this.ucTxtWidth.Text;
                vo.Isleaf = "Y";
                vo.sortId = s_strLastSortId;
                vo.FormId = ucCoboCustom.SelectedItemValue;
                string outColumnNum = string.Empty;
                // outColumnNum is assigned to the vo even when the insert fails, but the vo is
                // then dropped because no node is created.
                long outLng = BatchDomian.m_lngInsertCustomColnum(vo, out outColumnNum);
                vo.ColumnNum = outColumnNum;
                if (outLng > 0)
                {
                    TreeNode node = new TreeNode();
                    node.Name = vo.ColumnNum;
                    node.Text = vo.ColumnName;
                    node.Tag = vo;
                    this.ucTreeViewEx1.Nodes.Add(node);
                    // Selecting the new node raises AfterSelect, which loads its fields and
                    // switches to edit mode, so pressing save again updates this column instead of
                    // inserting a copy.
                    this.ucTreeViewEx1.SelectedNode = node;
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("添加成功！", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("添加失败！", "提示", MessageBoxButtons.OK);
                }
            }
            else if (s_intMode == 1)//2、新增子节点
            {
                clsCustomColumnDetiaVo vo = new clsCustomColumnDetiaVo();
                vo.ColumnName = this.ucTxtName.Text;
                vo.ColumnIndex = this.ucTxtColIndex.Text;
                vo.ColumnWidth = this.ucTxtWidth.Text;
                vo.Isleaf = "Y";
                vo.sortId = s_strLastSortId;
                vo.FormId = ucCoboCustom.SelectedItemValue;
                // The selected node is still the parent chosen in ucBtnAddLeaf_Click, because any
                // other selection would have left mode 1. Its Name is the parent's ColumnNum.
                vo.fatherId = this.ucTreeViewEx1.SelectedNode.Name;
                string outColumnNum = string.Empty;
                long outLng = BatchDomian.m_lngInsertCustomColnum(vo, out outColumnNum);
                vo.ColumnNum = outColumnNum;
                if (outLng > 0)
                {
                    TreeNode node = new TreeNode();
                    node.Name = vo.ColumnNum;
                    node.Text = vo.ColumnName;
                    node.Tag = vo;
                    (ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo).Isleaf = "N";
                    this.ucTreeViewEx1.SelectedNode.Nodes.Add(node);
                    this.ucTreeViewEx1.SelectedNode = node;
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("添加成功！", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("添加失败！", "提示", MessageBoxButtons.OK);
                }
            }
            else if (s_intMode == 2)//修改
            {
                if (this.ucTreeViewEx1.SelectedNode == null)
                {
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("请选择列节点！", "提示", MessageBoxButtons.OK);
                    return;
                }
                // Edits the vo in place; Isleaf, sortId and fatherId keep their values, so an edit
                // cannot move a column or change its leaf state.
                clsCustomColumnDetiaVo vo = this.ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo;
                vo.ColumnName = this.ucTxtName.Text;
                vo.ColumnIndex = this.ucTxtColIndex.Text;
                vo.ColumnWidth = this.ucTxtWidth.Text;
                vo.FormId = ucCoboCustom.SelectedItemValue;
                long outLng = BatchDomian.m_lngModifyCustomColnum(vo);
                if (outLng > 0)
                {
                    this.ucTreeViewEx1.SelectedNode.Text = vo.ColumnName;
                    // Tag already holds this same object; the assignment leaves the node
                    // unchanged.
                    this.ucTreeViewEx1.SelectedNode.Tag = vo;
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("修改成功！", "提示", MessageBoxButtons.OK);
                }
                else
                {
                    jalmeDor.Base.Control.UCMessageBoxEx.Show("修改失败！", "提示", MessageBoxButtons.OK);
                }
            }
        }
        #endregion

        #region 作废
        /// <summary>
        /// 作废列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucBtnDel_Click(object sender, EventArgs e)
        {
            if (ucTreeViewEx1.SelectedNode == null)
                return;

            clsCustomColumnDetiaVo vo = ucTreeViewEx1.SelectedNode.Tag as clsCustomColumnDetiaVo;
            vo.FormId = ucCoboCustom.SelectedItemValue;
            //作废的数据分两类，一种是有父节点的，一种是根节点的
            //如果是有父节点的，需要在作废的时候查询它的父节点是否有别的子节点，如果有，说明父节点不变，如果没有，需要把父节点所对应的
            //isleaf变为Y，表示可以拖数据
            //如果是根节点，则不需要进行这一步的查询
            string ownerColumn = string.Empty;
            if (ucTreeViewEx1.SelectedNode.Parent != null)
            {
                // A count of 1 means the node being voided is the parent's only child. The
                // parent's ColumnNum is then passed so the call receives the parent that will have
                // no children left; otherwise an empty string is passed.
                if (ucTreeViewEx1.SelectedNode.Parent.Nodes.Count == 1)
                {
                    ownerColumn = (ucTreeViewEx1.SelectedNode.Parent.Tag as clsCustomColumnDetiaVo).ColumnNum;
                }
            }

            // Only leaf nodes can be voided, because AfterSelect disables the button for "N"
            // nodes.
            long outLng = BatchDomian.m_lngDelCustomColnum(vo, ownerColumn);

            if (outLng > 0)
            {
                if (ucTreeViewEx1.SelectedNode.Parent != null)
                {
                    // The count is checked before Remove: once the node is removed the count would
                    // be 0 and the parent would no longer be reset to a leaf.
                    if (ucTreeViewEx1.SelectedNode.Parent.Nodes.Count == 1)
                        (ucTreeViewEx1.SelectedNode.Parent.Tag as clsCustomColumnDetiaVo).Isleaf = "Y";
                    ucTreeViewEx1.SelectedNode.Parent.Nodes.Remove(ucTreeViewEx1.SelectedNode);
                }
                else
                {
                    // After a node is removed, s_strLastSortId is not recomputed; the next add
                    // button press computes a new ID from the updated tree.
                    ucTreeViewEx1.Nodes.Remove(ucTreeViewEx1.SelectedNode);
                }
                jalmeDor.Base.Control.UCMessageBoxEx.Show("作废成功！", "提示", MessageBoxButtons.OK);
            }
            else
            {
                jalmeDor.Base.Control.UCMessageBoxEx.Show("作废失败！", "提示", MessageBoxButtons.OK);
            }

        }
        #endregion
    }
}
