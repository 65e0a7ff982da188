/*
 * Lets the user browse a tree of infection diagnosis standards and, if the login belongs to a
 * manager, add, edit and delete its entries. Load builds the domain object and fills the tree;
 * expanding a node asks the domain to fill that node, and selecting one loads its explanation rows
 * into either the summary box (directory nodes) or the three detail boxes (standard nodes). Each
 * node's Tag holds a clsHjalririaInfectionStandardValue whose m_strInfection_Desc tells the two
 * kinds apart, "0" being a directory. After each add, edit or delete, the view is refreshed by
 * re-raising the tree events instead of rebuilding it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Pub.DictionaryTool.Gui
{
    /// <summary>
    /// 医院感染诊断标准
    /// </summary>
    public partial class frmHjalririaInfectionStandard : frmMDI_Child_Base, iLoginInfo
    {
        /// <summary>
        /// Created in the Load handler and used by every tree event and button handler, so none of
        /// them may run before Load.
        /// </summary>
        private clsHjalririaInfectionStandardDomain m_objHjalririaInfectionStandardDomain;//医院感染诊断标准业务层

        /// <summary>
        /// Must be assigned through LoginInfo before the form loads, because Load reads its
        /// employee ID for the manager check.
        /// </summary>
        private clsLoginInfo m_objLoginInfo;

        public frmHjalririaInfectionStandard()
        {
            InitializeComponent();
        }

        private void frmHjalririaInfectionStandard_Load(object sender, EventArgs e)//窗体加载事件
        {
            // Show is called before the tree is filled so the window is already on screen while
            // the wait cursor is shown.
            this.Cursor = Cursors.WaitCursor;
            this.Show();

            // Must exist before the tree is filled, since selecting a node below raises
            // AfterSelect, which calls into this object.
            m_objHjalririaInfectionStandardDomain = new clsHjalririaInfectionStandardDomain();

            //显示医院感染诊断标准分类目录
            m_objHjalririaInfectionStandardDomain.m_lngShowHjalririaInfectionStandardTreeStructure(m_trvHjalririaInfeStd);

            // Selecting the first root raises AfterSelect to show its explanation, and expanding
            // it raises AfterExpand to load its children.
            if (m_trvHjalririaInfeStd.Nodes.Count > 0)
            {
                m_trvHjalririaInfeStd.SelectedNode = m_trvHjalririaInfeStd.Nodes[0];
                m_trvHjalririaInfeStd.SelectedNode.Expand();
            }

            // Users who are not managers get a read-only view: all four edit buttons are hidden
            // and only Close stays.
            if (!m_objHjalririaInfectionStandardDomain.m_blnIsManager(LoginInfo.m_strEmpID))//医院感染诊断标准管理员
            {
                m_cmdDelete.Visible = false;
                m_cmdNew.Visible = false;
                m_cmdNewDir.Visible = false;
                m_cmEdit.Visible = false;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs for every expansion, including the ones forced in m_mthNew and the delete handler,
        /// which rely on it to reload a node's children.
        /// </summary>
        private void m_trvHjalririaInfeStd_AfterExpand(object sender, TreeViewEventArgs e)//节点展开事件，加载子节点
        {
            //显示医院感染诊断标准分类目录
            m_objHjalririaInfectionStandardDomain.m_lngShowHjalririaInfectionStandardTreeStructure(e.Node);
        }

        /// <summary>
        /// 显示医院感染诊断选中记录的解释说明
        /// </summary>
        /// <param name="p_trnNode">选中节点</param>
        public void m_mthShowHjalririaInfectionExplainData(TreeNode p_trnNode)
        {
            // Filled by the domain call through the ref parameter; it may still be null
            // afterwards, which the checks below handle.
            DataTable dtbTable = null;
            //取得解释
            m_objHjalririaInfectionStandardDomain.m_lngGetHjalririaInfectionExplainData(((clsHjalririaInfectionStandardValue)p_trnNode.Tag).m_strInfection_ID, ref dtbTable);

            // The Tag is cast directly, so every node in the tree must carry a
            // clsHjalririaInfectionStandardValue or this throws an InvalidCastException.
            if (((clsHjalririaInfectionStandardValue)p_trnNode.Tag).m_strInfection_Desc == "0")//目录
            {
                m_gpbsm.Visible = true;
                pnlDetail.Visible = false;

                // Text is shown only when exactly one explanation row comes back; zero or several
                // rows leave the summary empty.
                if (dtbTable != null && dtbTable.Rows.Count == 1)
                {
                    m_txtSummarize.Text = dtbTable.Rows[0]["EXPLAIN_VCHR"].ToString();
                }
                else
                {
                    m_txtSummarize.Text = "";
                }
            }
            else
            {
                m_gpbsm.Visible = false;
                pnlDetail.Visible = true;

                // The boxes are cleared first so that a node without exactly one row does not keep
                // the previous node's text.
                m_txtClinicDiag.Text = "";
                m_txtPathDiag.Text = "";
                m_txtEXPLAIN.Text = "";

                if (dtbTable != null && dtbTable.Rows.Count == 1)
                {
                    // Runs once, because the condition above allows only a single row.
                    for (int i = 0; i < dtbTable.Rows.Count; i++)
                    {
                        m_txtClinicDiag.Text = dtbTable.Rows[i]["CLINIC_DIAGNOSES"].ToString();
                        m_txtPathDiag.Text = dtbTable.Rows[i]["PATHOGENY_DIAGNOSES"].ToString();
                        m_txtEXPLAIN.Text = dtbTable.Rows[i]["EXPLAIN_VCHR"].ToString();
                    }
                }
            }

            
        }

        private void m_trvHjalririaInfeStd_AfterSelect(object sender, TreeViewEventArgs e)//节点选中事件
        {
            //选中节点，显示当前选中记录对应的解释
            m_mthShowHjalririaInfectionExplainData(e.Node);
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 新一行
        /// </summary>
        /// <param name="p_intType">1：科室类 0 :目录 ; 其他：系统出错</param>
        private void m_mthNew(int p_intType)
        {
            // An empty tree has nothing to attach to, so the first record becomes a root with sort
            // order "0" and parent ID "0".
            if (m_trvHjalririaInfeStd.Nodes.Count == 0)
            {
                using (frmEdit frmEdit = new frmEdit(p_intType, ""))
                {
                    if (frmEdit.ShowDialog(this) == DialogResult.OK)
                    {
                        #region 组织传入参数

                        // Class values are ordered as name, sort order, type, parent ID; the
                        // explanation array holds clinical diagnosis, pathogen diagnosis and
                        // remark.
                        string[] strClassValue = new string[] { frmEdit.m_StrValues[0],
                                                                      "0",
                                                                      p_intType.ToString(),
                                                                      "0"};//名称 排序 类型（0：目录，1：科室） 父节点ID 
                        string[] strExpValue = new string[] { frmEdit.m_StrValues[1],//临床诊断
                                                              frmEdit.m_StrValues[2],//病原学诊断
                                                              frmEdit.m_StrValues[3],//说明
                                                            };

                        #endregion

                        long lngRes = m_objHjalririaInfectionStandardDomain.m_lngAddHjalririaInfection(strClassValue,
                                                                                                    strExpValue);

                        // A non-positive result from the domain counts as failure; tooltips appear
                        // at the hidden, zero-size label4, which serves only as an anchor, and
                        // vanish after 3000 ms.
                        if (lngRes <= 0)
                        {
                            toolTip1.Show("添加失败！", this, label4.Left, label4.Top, 3000);
                        }
                        else
                        {
                            toolTip1.Show("添加成功！", this, label4.Left, label4.Top, 3000);
                            //更新树结构
                            m_objHjalririaInfectionStandardDomain.m_lngShowHjalririaInfectionStandardTreeStructure(m_trvHjalririaInfeStd);
                        }
                    }
                }
            }
            else
            {
                // With a non-empty tree and nothing selected, the method does nothing and shows no
                // message.
                if (m_trvHjalririaInfeStd.SelectedNode != null)
                {
                    TreeNode treNode_Select = m_trvHjalririaInfeStd.SelectedNode;
                    clsHjalririaInfectionStandardValue objvalue_Select = treNode_Select.Tag as clsHjalririaInfectionStandardValue;

                    //标准下不能再添加
                    if (objvalue_Select.m_strInfection_Desc == "1")
                    {
                        toolTip1.Show("不能在标准下添加目录！", this, label4.Left, label4.Top, 3000);
                    }
                    else
                    {
                        // The selected node's text is passed to the edit dialog, apparently as the
                        // parent caption.
                        using (frmEdit frmEdit = new frmEdit(p_intType, treNode_Select.Text))
                        {
                            if (frmEdit.ShowDialog(this) == DialogResult.OK)
                            {
                                #region 组织传入参数

                                // The sort order is the count of children currently loaded under
                                // the parent, e.g. a directory showing 3 children gives the new
                                // entry order "3".
                                string[] strClassValue = new string[] { frmEdit.m_StrValues[0],
                                                                      treNode_Select.Nodes.Count.ToString(),//信息排序
                                                                      p_intType.ToString(),
                                                                      objvalue_Select.m_strInfection_ID};//名称 排序 类型（0：目录，1：科室） 父节点ID 
                                string[] strExpValue = new string[] { frmEdit.m_StrValues[1],//临床诊断
                                                              frmEdit.m_StrValues[2],//病原学诊断
                                                              frmEdit.m_StrValues[3],//说明
                                                                    };

                                #endregion

                                long lngRes = m_objHjalririaInfectionStandardDomain.m_lngAddHjalririaInfection(strClassValue,
                                                                                                            strExpValue);

                                if (lngRes <= 0)
                                {
                                    toolTip1.Show("添加失败！", this, label4.Left, label4.Top, 3000);
                                }
                                else
                                {
                                    toolTip1.Show("添加成功！", this, label4.Left, label4.Top, 3000);
                                    //更新树结构
                                    if (treNode_Select.Nodes.Count == 0)
                                        treNode_Select.Nodes.Add("虚拟节点");
                                    // Expand raises AfterExpand only on a collapsed node that has
                                    // children, so the node is collapsed if open, and a leaf first
                                    // gets a placeholder child, which ensures the reload runs.
                                    if (treNode_Select.IsExpanded)
                                        treNode_Select.Collapse();
                                    treNode_Select.Expand();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            //科室
            m_mthNew(1);
        }

        private void m_cmdNewDir_Click(object sender, EventArgs e)
        {
            //目录
            m_mthNew(0);
        }

        private void m_cmEdit_Click(object sender, EventArgs e)
        {
            m_mthModify();
        }

        /// <summary>
        /// Edits the selected node's name and explanation, pre-filling the dialog from the text
        /// boxes that AfterSelect last filled.
        /// </summary>
        private void m_mthModify()//修改信息
        {
            if (m_trvHjalririaInfeStd.SelectedNode != null)
            {
                TreeNode treNode_Select = m_trvHjalririaInfeStd.SelectedNode;
                clsHjalririaInfectionStandardValue objvalue_Select = treNode_Select.Tag as clsHjalririaInfectionStandardValue;

                string[] strShowValue = null;
                if (objvalue_Select.m_strInfection_Desc == "0")//目录 总纲
                {
                    strShowValue = new string[] { m_txtSummarize.Text };
                }
                else
                {
                    strShowValue = new string[] { m_txtClinicDiag.Text,
                                                  m_txtPathDiag.Text,
                                                  m_txtEXPLAIN.Text};
                }

                // The node kind ("0" or "1") is converted to an int for the dialog, and a root
                // node passes an empty parent caption.
                using (frmEdit frmEdit = new frmEdit(strShowValue, Convert.ToInt32(objvalue_Select.m_strInfection_Desc), treNode_Select.Parent==null?"":treNode_Select.Parent.Text, treNode_Select.Text))
                {
                    if (frmEdit.ShowDialog(this) == DialogResult.OK)
                    {
                        #region 组织传入参数

                        // Modify takes the ID plus the new name, and separately the ID plus the
                        // three explanation texts, all taken from the dialog's values by position.
                        string[] strClassValue = new string[] { objvalue_Select.m_strInfection_ID,//ID
                                                                  frmEdit.m_StrValues[0] };//名称

                        string[] strExpValue = new string[] { objvalue_Select.m_strInfection_ID,
                                                              frmEdit.m_StrValues[1],//临床诊断
                                                              frmEdit.m_StrValues[2],//病原学诊断
                                                              frmEdit.m_StrValues[3]//说明
                                                            };

                        #endregion

                        long lngRes = m_objHjalririaInfectionStandardDomain.m_lngModifyHjalririaInfection(strClassValue, strExpValue);

                        if (lngRes <= 0)
                        {
                            toolTip1.Show("修改失败！", this, label4.Left, label4.Top, 3000);
                        }
                        else
                        {
                            toolTip1.Show("修改成功！", this, label4.Left, label4.Top, 3000);

                            //更新树节点显示的内容
                            if (frmEdit.m_StrValues[0] != treNode_Select.Text)
                                treNode_Select.Text = frmEdit.m_StrValues[0];

                            //刷新树节点
                            m_trvHjalririaInfeStd.SelectedNode = null;
                            m_trvHjalririaInfeStd.SelectedNode = treNode_Select;

                        }
                    }
                }
            }
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            if (m_trvHjalririaInfeStd.SelectedNode != null)
            {
                TreeNode treNode_Select = m_trvHjalririaInfeStd.SelectedNode;
                clsHjalririaInfectionStandardValue objvalue_Select = treNode_Select.Tag as clsHjalririaInfectionStandardValue;


                bool blnResult = true;

                // The warning depends on the children currently loaded in the tree; an unexpanded
                // directory may still have children in the store yet get the shorter prompt.
                if (treNode_Select.Nodes.Count > 0)
                {
                    if (MessageBox.Show(this, "当前所选项目还有子项，删除此项会连带删除所有的子项，删除后将不能恢复，是否继续？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        blnResult = false;
                    }
                }
                else
                {
                    if (MessageBox.Show(this, "删除后将不能恢复，是否继续？", "删除", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        blnResult = false;
                    }
                }

                if (blnResult)
                {
                    long lngRes = m_objHjalririaInfectionStandardDomain.m_lngDeleteHjalririaInfection(objvalue_Select.m_strInfection_ID);

                    if (lngRes > 0)
                    {
                        toolTip1.Show("删除成功！", this, label4.Left, label4.Top, 3000);

                        //有父节点的
                        if (treNode_Select.Parent != null)
                        {
                            TreeNode treNode_Parent = treNode_Select.Parent;
                            if (treNode_Parent.IsExpanded)
                                treNode_Parent.Collapse();
                            treNode_Parent.Expand();
                        }
                        else
                            treNode_Select.Remove();

                        // All four boxes are cleared because the deleted node's text may be in
                        // either the summary or the detail boxes.
                        m_txtClinicDiag.Clear();
                        m_txtEXPLAIN.Clear();
                        m_txtPathDiag.Clear();
                        m_txtSummarize.Clear();
                    }
                    else
                    {
                        toolTip1.Show("删除失败！", this, label4.Left, label4.Top, 3000);
                    }
                }
            }
        }

        #region iLoginInfo 成员

        /// <summary>
        /// Implements iLoginInfo by plainly storing the value; Load reads m_strEmpID from it, so it
        /// must not be null by then.
        /// </summary>
        public clsLoginInfo LoginInfo
        {
            get
            {
                return m_objLoginInfo;
            }
            set
            {
                m_objLoginInfo = value;
            }
        }
        #endregion
    }
}
