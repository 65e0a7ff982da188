/*
 * Manages templates in a three-pane window: a form tree, a tree of template paths and sets for the
 * chosen form, and an editor for one set. Construction resolves user and department names, fills
 * the department list, loads the form tree through the nested clsFormTree, wires the template and
 * drag helpers, and reads role flags. The Load handler adds the template list. Picking a form
 * loads its paths and sets, and picking a set shows it through m_mthShowTemplateSet. Edits raise
 * m_blnIsChanged, which BeforeSelect checks before letting the selection move. Drags are saved at
 * once, while up/down moves are recorded and written when the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;

using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.Template.Gui
{
    public partial class frmManageTemplate : frmMDI_Ixdelio_lorbeTo
    {
        /// <summary>
        /// Wraps m_tvwTemplateSet. m_mthReset fills it, it raises m_evtTemplateNodeSelected when a
        /// set is chosen, and it maps nodes back to their clsTemplatePath or clsTemplateSet for
        /// dragging, deleting and reordering.
        /// </summary>
        private clsTemplateTree m_objTemplateTree;
        /// <summary>
        /// Editable list of the current set's templates. It is created in the Load handler and
        /// docked into panel1, so code that can run before Load must null-check it.
        /// </summary>
        private ctlTextList m_lstTemplate;
        /// <summary>
        /// Adds dragging to m_tvwTemplateSet; its prepare and drop events go to
        /// m_tvwTemplate_PrepareToDrag and m_tvwTemplate_DragNode.
        /// </summary>
        private clsDragTreeView m_objDragTree;

        /// <summary>
        /// Entry form ID from the five-argument constructor. Together with m_strSetID it decides in
        /// m_mthLoadFormTree whether the form tree is narrowed to that form; empty means the full
        /// tree.
        /// </summary>
        private string m_strFormID = "";
        /// <summary>
        /// Semicolon-separated IDs whose last character is read as a count; m_mthLoadFormTree
        /// describes the layout it expects.
        /// </summary>
        private string m_strSetID = "";
        /// <summary>
        /// These four values are filled by m_mthInit: the IDs from the constructor arguments, the
        /// names from the template service.
        /// </summary>
        private string m_strEmployeeName = "";
        private string m_strEmployeeID = "";
        private string m_strDepartmentID = "";
        private string m_strDepartmentName = "";

        /// <summary>
        /// When true, save and delete are limited to the creator or a super user, and set dragging
        /// to the creator. When false, m_mthShowTemplateModifyControl leaves the buttons as they
        /// are and every set may be dragged.
        /// </summary>
        private bool m_blnOnlyCanModifyByCreator = true;
        /// <summary>
        /// 重载函数，设置当前操作员构造方法 
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="arrDept"></param>
        internal frmManageTemplate(string strEmpID, string strDeptID, clsDeptItem[] arrDept)
        {
            // InitializeComponent must run first because m_mthInit writes to m_lblCurUser,
            // m_lstDept and the tree controls it creates.
            InitializeComponent();
            // The two name lists are static and shared by every instance. Clearing them here stops
            // root names from an earlier window being listed again when clsFormTree appends to
            // them.
            TemplateParentList.Clear();
            TemplateChildList.Clear();
            m_mthInit(strEmpID, strDeptID, arrDept);
            // Setting this placeholder raises DeptNames_TextChanged, which sees the placeholder
            // text and returns without filtering.
            DeptNames.Text = "输入关键字进行筛选";
        }
        /// <summary>
        /// 重载函数，设置当前操作员和表单号构造方法
        /// </summary>
        /// <param name="strFormID"></param>
        /// <param name="strEmpID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="arrDept"></param>
        internal frmManageTemplate(string strFormID, string strSetID, string strEmpID, string strDeptID, clsDeptItem[] arrDept)
        {
            InitializeComponent();
            TemplateParentList.Clear();
            TemplateChildList.Clear();
            // Both values must be set before m_mthInit, because m_mthInit calls m_mthLoadFormTree,
            // which reads them to choose the narrowed form tree.
            m_strFormID = strFormID;
            m_strSetID = strSetID;
            m_mthInit(strEmpID, strDeptID, arrDept);
            DeptNames.Text = "输入关键字进行筛选";
        }
        /// <summary>
        /// Set by m_mthMoveUpDown: the first flag for moved path nodes, the second for moved set
        /// nodes. If either is true at closing, the form offers to save the new order through
        /// m_blnUpdateNodeOrder.
        /// </summary>
        private bool m_blnIsMoveParentNode = false;
        private bool m_blnIsMoveSubNode = false;


        /// <summary>
        /// 保存第二级节点在不停移动过程中产生的的节点
        /// </summary>
        private ArrayList m_MoveSubNodeArr = new ArrayList();

        /// <summary>
        /// Becomes true when the user changes the name, visibility, departments or pause box.
        /// m_tvwTemplateSet_BeforeSelect reads it together with m_lstTemplate.IsChanged to ask
        /// about saving. It is cleared after a set is shown or saved.
        /// </summary>
        private bool m_blnIsChanged = false;

        /// <summary>
        /// Set in m_mthInit when the user holds the role named "编辑公用模板". It is passed to the
        /// template service queries, and in the Load handler it enables the public and department
        /// radio buttons.
        /// </summary>
        private bool isPublic = false;

        /// <summary>
        /// 实例化时候，启动的一个构造方法
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="arrDept"></param>
        /// <param name="p_blnIsEMRManager">病历维护调用</param>
        internal frmManageTemplate(string strEmpID, string strDeptID, clsDeptItem[] arrDept, bool p_blnIsEMRManager)
        {
            InitializeComponent();
            // Assigned before m_mthInit because m_mthLoadFormTree reads it to fetch the
            // per-employee form list instead of the full one.
            m_blnIsEMRManager = p_blnIsEMRManager;
            m_mthInit(strEmpID, strDeptID, arrDept);
        }

        /// <summary>
        /// The set shown in the editing panel. It is null when nothing is selected, and then save
        /// and delete return at once. m_blnSave updates this cached object after each service call
        /// that succeeds.
        /// </summary>
        clsTemplateSet m_objCurTemplateSet = null;
        /// <summary>
        /// Set from the "模板维护" role in m_mthInit. With it, m_mthLoadTemplateSetTree fetches every
        /// set and path for the form instead of the employee's filtered view.
        /// </summary>
        bool m_blnHasMaintenanceRight = false;
        bool m_blnIsEMRManager = false;

        /// <summary>
        /// Cache for m_blnIsSuperUser: -1 means not yet computed, 0 means no, 1 means yes.
        /// </summary>
        private int m_intIsSuperUser = -1;
        #region 初始构造函数
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="strEmpID"></param>
        /// <param name="strDeptID"></param>
        /// <param name="arrDept"></param>
        void m_mthInit(string strEmpID, string strDeptID, clsDeptItem[] arrDept)
        {
            Inf_clsTemplateSvc svcTemplate;
            #region 得到当前员工的姓名和科室姓名
            m_strEmployeeID = strEmpID;
            svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            // The employee and department names are looked up once here and kept for the life of
            // the form.
            m_strEmployeeName = svcTemplate.m_strGetEmployeeName(strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_strDepartmentID = strDeptID;
            m_strDepartmentName = svcTemplate.m_strGetDeparementName(strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            m_lblCurUser.Text = m_strEmployeeName;
            #endregion 得到当前员工的姓名和科室姓名
            #region 绑定全院科室信息
            // The department items become the choices of the checked list. m_arrDept later casts
            // checked items back to clsDeptItem, so only clsDeptItem values should be added.
            m_lstDept.Items.AddRange(arrDept);
            #endregion 绑定全院科室信息

            // Must exist before any form or set is chosen, because m_mthLoadTemplateSetTree and
            // the drag, delete and reorder code all call into it.
            m_objTemplateTree = new clsTemplateTree(m_tvwTemplateSet, m_strEmployeeID);

            // Choosing a set node in the template tree ends in m_mthShowTemplateSet through this
            // handler.
            m_objTemplateTree.m_evtTemplateNodeSelected += new EventHandler(m_mthTemplateNodeSelected);

            #region 加载全局表单数据
            // Fills m_tvwForm and appends root form names to the static TemplateParentList.
            m_mthLoadFormTree();
            #endregion 加载全局表单数据
            m_objDragTree = new clsDragTreeView(m_tvwTemplateSet);
            m_objDragTree.m_evtDragNode += new EventHandler(m_tvwTemplate_DragNode);
            m_objDragTree.m_evtPrepareToDrag += new EventHandler(m_tvwTemplate_PrepareToDrag);

            // Role names are compared exactly. Neither check stops the loop, so both flags are
            // found in one pass over the roles.
            if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole != null)
            {
                clsGlobalRoleVO[] arrRole = clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;
                for (int i = 0; i < arrRole.Length; i++)
                {
                    if (arrRole[i].m_strNAME_VCHR == "编辑公用模板")
                    {
                        isPublic = true;
                    }
                    if (arrRole[i].m_strNAME_VCHR == "模板维护")
                    {
                        m_blnHasMaintenanceRight = true;
                    }
                }
            }
             
        }
        #endregion 
        #region 初始化模板表单
        /// <summary>
        /// 加载表单的选中节点
        /// </summary>
        public void m_mthSetCurrentForm(string strFormID)
        {
            // Searches every root subtree. A match returns only from its own call, so the search
            // goes on; if several nodes carry the same form ID, the last one visited stays
            // selected.
            for (int i = 0; i < m_tvwForm.Nodes.Count; i++)
            {
                m_mthFindFormNode(m_tvwForm.Nodes[i], strFormID);
            }
        }
        /// <summary>
        /// 加载设置表单的选中节点
        /// </summary>
        /// <param name="objNode"></param>
        /// <param name="strID"></param>
        private void m_mthFindFormNode(TreeNode objNode, string strFormID)
        {
            // Depth-first search: a matching node is selected and its children are not searched;
            // otherwise each child subtree is searched in turn.
            if (objNode == null) return;
            //这个查询到了表单节点
            if (objNode.Tag != null)
            {
                clsForm objForm = objNode.Tag as clsForm;
                if (objForm != null && objForm.m_strFormID == strFormID)
                {
                    //如果查询到了+开始显示表单的树
                    m_tvwForm.SelectedNode = objNode;
                    return;
                }
            }
            if (objNode.Nodes.Count > 0)
            {
                foreach (TreeNode n in objNode.Nodes)
                    m_mthFindFormNode(n, strFormID);
            }
        }
        /// <summary>
        /// Filters m_tvwForm by the first two characters of the trimmed text. It rebuilds the tree
        /// from the static TemplateParentList as bare nodes with no Tag, so m_tvwForm_AfterSelect
        /// ignores them. Example: typing "心内科" keeps only root names containing "心内"; a single
        /// character shows all roots.
        /// </summary>
        private void DeptNames_TextChanged(object sender, EventArgs e)
        {
            string strKeyWord = DeptNames.Text.Trim();

            // Empty text is replaced with the placeholder. That assignment re-enters this handler,
            // where the next check catches it, while this call goes on with the empty keyword and
            // lists all roots.
            if (strKeyWord.Length == 0)
                DeptNames.Text = "输入关键字进行筛选";
            if (strKeyWord.CompareTo("输入关键字进行筛选") == 0)
                return;
            // If the user typed into the placeholder, the text is cut back to what comes before
            // it. The assignment raises this handler again with the shorter text.
            if (strKeyWord.Contains("输入关键字进行筛选"))
                DeptNames.Text = strKeyWord.Substring(0, strKeyWord.IndexOf("输入关键字进行筛选"));
            m_tvwForm.Nodes.Clear();
            // With fewer than two characters no filtering is done.
            if (strKeyWord.Length < 2)
            {
                for (int i = 0; i < TemplateParentList.Count; i++)
                {
                    TreeNode newTn = new TreeNode(TemplateParentList[i], 0, 1);
                    m_tvwForm.Nodes.Add(newTn);
                }
                return;
            }

            string keyWord = strKeyWord.Substring(0,2);
            for (int i = 0; i < TemplateParentList.Count; i++)
            {
                string strInfo = TemplateParentList[i];
                if (string.IsNullOrEmpty(strInfo))
                    continue;
                if (!strInfo.Contains(keyWord))
                    continue;
                TreeNode newTn = new TreeNode(TemplateParentList[i], 0, 1);
                m_tvwForm.Nodes.Add(newTn);
            }
        }

        private void DeptNames_Click(object sender, EventArgs e)
        {
            DeptNames.Focus();
            DeptNames.SelectAll();
        }
        private void DeptNames_DoubleClick(object sender, EventArgs e)
        {
            DeptNames.Focus();
            DeptNames.SelectAll();
        }
        /// <summary>
        /// Root form names in load order, appended by clsFormTree.m_mthLoadRoot and used as the
        /// source for the DeptNames filter; static, so shared by all instances.
        /// </summary>
        private static List<string> TemplateParentList = new List<string>();
        private static List<string> TemplateChildList = new List<string>();
        /// <summary>
        /// 表单树加载内部类
        /// </summary>
        private class clsFormTree
        {
            /// <summary>
            /// 全部表单组成的clsForm[] 数组
            /// </summary>
            clsForm[] m_arrForm = null;
            //记录已加载到树节点上的表单，值为1表示已加载
            int[] m_arrFlag = null;

            // 表单树管理
            TreeView m_tvwForm;
            /// <summary>
            /// Image list indexes for form nodes in their normal and selected states.
            /// </summary>
            private int c_intImageIndex = 0; // 表单树图标图像列表中图标的索引 
            private int c_intSelectedImageIndex = 1; //表单树图标选中时的图标的索引 
            /// <summary>
            /// 入口选择的表单号
            /// </summary>
            private string m_strFormID = "";
            /// <summary>
            /// Set IDs passed in from the entry form; m_mthLoadRoot only uses them to check that
            /// they contain m_strFormID.
            /// </summary>
            private string m_settingID = "";
            #region 构造函数
            public clsFormTree(clsForm[] arrForm, TreeView tvwForm)
            {
                // m_arrFlag runs parallel to m_arrForm. A 1 marks a form already placed in the
                // tree, so each form appears at most once even if parent links form a cycle.
                m_arrForm = arrForm;
                m_tvwForm = tvwForm;
                m_arrFlag = new int[m_arrForm.Length];
                for (int i = 0; i < m_arrFlag.Length; i++) m_arrFlag[i] = 0;
                // Loading starts in the constructor, so creating the object is enough to fill the
                // tree; callers do not keep the instance.
                m_mthLoadRoot();               
            }
            /// <summary>
            /// 重新构造，设置表单的时候需要需要
            /// </summary>
            /// <param name="arrForm"></param>
            /// <param name="tvwForm"></param>
            public clsFormTree(string curFormID, string settingID, clsForm[] arrForm, TreeView tvwForm)
            {
                this.m_arrForm = arrForm;
                this.m_tvwForm = tvwForm;
                this.m_arrFlag = new int[m_arrForm.Length];
                for (int i = 0; i < m_arrFlag.Length; i++) m_arrFlag[i] = 0;
                this.m_strFormID = curFormID;
                this.m_settingID = settingID;
                this.m_mthLoadRoot();
            }
            #endregion            

            #region 方法
            /// <summary>
            /// 加载根节点
            /// </summary>
            private void m_mthLoadRoot()
            {
                // Root forms are those whose m_intParentID is 0.
                int intParentFormID = 0;
                for (int i = 0; i < m_arrForm.Length; i++)
                {
                    if (m_arrFlag[i] == 1)
                        continue;
                    string strFormName = m_arrForm[i].m_strFormDesc.Trim();
                    if (string.IsNullOrEmpty(strFormName))
                        continue;
                    // In narrowed mode only the form whose ID equals m_strFormID may become a
                    // root. Its descendants are still loaded by m_mthLoadSubNode without this
                    // filter.
                    if (!string.IsNullOrEmpty(this.m_strFormID) && this.m_settingID.Contains(m_strFormID))
                    {
                        string tmpFormID = m_arrForm[i].m_strFormID.Trim();
                        if (tmpFormID.CompareTo(m_strFormID) != 0)
                        {
                            continue;
                        }
                    }

                    if (m_arrForm[i].m_intParentID == intParentFormID)
                    {
                        TreeNode tn = new TreeNode(m_arrForm[i].m_strFormDesc, c_intImageIndex, c_intSelectedImageIndex);
                        tn.Tag = (object)m_arrForm[i];
                        m_tvwForm.Nodes.Add(tn);
                        m_arrFlag[i] = 1;
                        // Only root names go into the static list used by the DeptNames filter.
                        TemplateParentList.Add(strFormName);
                        // Children are loaded at once, depth first, before the next root is
                        // examined.
                        m_mthLoadSubNode(tn);
                    }
                }
            }

            /// <summary>
            /// 加载子节点
            /// </summary>
            /// <param name="objNode"></param>
            private void m_mthLoadSubNode(TreeNode objNode)
            {
                // Finds unplaced forms whose m_intParentID equals this node's m_intID and recurses
                // into each. Every level scans the whole array, so loading time grows with the
                // square of the form count. Forms with blank descriptions are skipped at every
                // level, and their subtrees with them.
                if (objNode == null) return;
                clsForm objForm = objNode.Tag as clsForm;
                if (objForm == null) return;
                int intParentFormID = objForm.m_intID;

                for (int i = 0; i < m_arrForm.Length; i++)
                {
                    if (m_arrFlag[i] == 1)
                        continue;
                    string strFormName = m_arrForm[i].m_strFormDesc.Trim();
                    if (string.IsNullOrEmpty(strFormName))
                        continue;
                    if (m_arrForm[i].m_intParentID == intParentFormID)
                    {
                        TreeNode tn = new TreeNode(m_arrForm[i].m_strFormDesc, c_intImageIndex, c_intSelectedImageIndex);
                        tn.Tag = (object)m_arrForm[i];
                        objNode.Nodes.Add(tn);
                        m_arrFlag[i] = 1;
                        m_mthLoadSubNode(tn);
                    }
                }
            }
            #endregion 方法
        }

        /// <summary>
        /// Fetches the per-employee list in EMR manager mode and the full list otherwise. A service
        /// result of 0 or less leaves the form tree empty.
        /// </summary>
        private void m_mthLoadFormTree()
        {
            Inf_clsTemplateSvc svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsForm[] arrForm;
            long lngRev = 0;
            if (m_blnIsEMRManager)
            {
                lngRev = svcTemplate.m_lngGetFormListByEmployee(m_strEmployeeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrForm);
            }
            else
            {
                lngRev = svcTemplate.m_lngGetFormList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrForm);
            }
            if (lngRev > 0)
            {
                string tmpStuff = this.m_strSetID;
                // Narrowed mode needs the entry form ID to appear inside m_strSetID. The last
                // character of m_strSetID is parsed as the number of IDs to read, so it must be a
                // digit, or int.Parse throws.
                if (!string.IsNullOrEmpty(this.m_strFormID) && tmpStuff.Contains(this.m_strFormID))
                {
                    string strCount = tmpStuff.Substring(tmpStuff.Length - 1);
                    int count = int.Parse(strCount);
                    clsForm[] tmpForms = new clsForm[count];
                    // Takes one ID per pass: the text before the first ';' becomes a new clsForm
                    // with that ID and a fixed description. Example: "A;B;2" gives count 2 and the
                    // forms "A" and "B", leaving "2". Each ID needs a following ';', because a
                    // missing one makes IndexOf return -1 and Substring throw.
                    for (int i = 0; i < count; i++)
                    {
                        if (string.IsNullOrEmpty(tmpStuff))
                        {
                            break;
                        }
                        string tmpid = tmpStuff.Substring(0, tmpStuff.IndexOf(';'));
                        tmpStuff = tmpStuff.Substring(tmpStuff.IndexOf(';') + 1);
                        tmpForms[i] = new clsForm();
                        tmpForms[i].m_strFormID = tmpid;
                        tmpForms[i].m_strFormDesc = "当前模版表单";
                    }
                    List<clsForm> Forms = new List<clsForm>();
                    List<int> ids = new List<int>();
                    // Collects the server forms and their numeric IDs. The last server form's
                    // m_intID is the base for the added forms' IDs, so an empty server list makes
                    // ids[ids.Count - 1] throw.
                    foreach (clsForm item in arrForm)
                    {
                        Forms.Add(item);
                        ids.Add(item.m_intID);
                    }
                    foreach (clsForm item in tmpForms)
                    {
                        // count keeps rising in this loop, so each added form gets a distinct
                        // m_intID. Example: a last server m_intID of 100 and count 2 give
                        // 100+9527+2 = 9629, then 9630.
                        item.m_intID = ids[(ids.Count - 1)] + 9527 + count++;
                        Forms.Add(item);
                    }
                    arrForm = Forms.ToArray();
                    //强制调用带参数的方法，获取树节点
                    new clsFormTree(this.m_strFormID, this.m_strSetID, arrForm, m_tvwForm);
                }
                else
                    new clsFormTree(arrForm, m_tvwForm);
            }
        }
        #endregion

        #region 初始化模板树
        /// <summary>
        /// Clears the editing panel first, then fetches the sets and paths for the form and passes
        /// both to m_objTemplateTree.m_mthReset, which rebuilds m_tvwTemplateSet. The maintenance
        /// role gets every set and path; other users get the view filtered by employee, department
        /// and isPublic.
        /// </summary>
        void m_mthLoadTemplateSetTree(string strFormID)
        {
            m_mthShowTemplateSet(null);

            clsTemplateSet[] arrTemplateSet = null;
            long lngRev = 0;
            Inf_clsTemplateSvc svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            if (m_blnHasMaintenanceRight)
            {
                lngRev = svcTemplate.m_lngGetAllTemplateSetList(strFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplateSet);
            }
            else
            {   
                lngRev = svcTemplate.m_lngGetTemplateSetList(strFormID, m_strEmployeeID, m_strDepartmentID, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplateSet,isPublic);
            }

            clsTemplatePath[] arrTemplatePath = null;
            long lngRev2 = 0;
            if (m_blnHasMaintenanceRight)
            {
                lngRev2 = svcTemplate.m_lngGetAllTemplatePath(strFormID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplatePath);
            }
            else
            {                
                lngRev2 = svcTemplate.m_lngGetTemplatePath(strFormID, m_strEmployeeID, m_strDepartmentID, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplatePath, isPublic);
            }
            m_objTemplateTree.m_mthReset(arrTemplateSet, arrTemplatePath, true);
        }
        /// <summary>
        /// Shows a set, or clears the panel for null. A set's templates, and through
        /// m_mthShowTemplateVisiblity its departments, are fetched once and cached on the set
        /// object, so showing it again needs no service call.
        /// </summary>
        void m_mthShowTemplateSet(clsTemplateSet objTemplateSet)
        {
            m_objCurTemplateSet = objTemplateSet;
            if (objTemplateSet == null)
            {
                m_txtTemplateSetName.Text = "";
                m_txtTemplateSetPath.Text = "";
                m_lblCreator.Text = "";
                m_chkPauseTemplate.Checked = false;

                // m_lstTemplate stays null until the Load handler runs, which matters if this
                // method is reached before the form is shown.
                if (m_lstTemplate != null) m_lstTemplate.m_mthClearItems();

            }
            else
            { 
                Inf_clsTemplateSvc svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();

                m_txtTemplateSetName.Text = objTemplateSet.m_strSetName;
                m_txtTemplateSetPath.Text = objTemplateSet.m_strKeyword;
                m_lblCreator.Text = svcTemplate.m_strGetEmployeeName(objTemplateSet.m_strEmployeeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The checkbox means paused, so it shows the inverse of m_blnIsValid.
                m_chkPauseTemplate.Checked = !objTemplateSet.m_blnIsValid;

                // This branch expects the Load handler to have created m_lstTemplate already.
                m_lstTemplate.m_mthClearItems();

                if (objTemplateSet.m_arrTemplate == null)
                {
                    clsTemplate[] arrTemplate = null;
                    long lngRev = svcTemplate.m_lngGetTemplateArr(objTemplateSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate);
                    // On failure the method returns here, before visibility, modify rights and the
                    // change flags are refreshed.
                    if (lngRev <= 0)
                    {
                        clsTemplateClient.m_mthShowMessage("加载模板信息失败!");
                        return;
                    }
                    objTemplateSet.m_arrTemplate = arrTemplate;
                }
                for (int i = 0; i < objTemplateSet.m_arrTemplate.Length; i++)
                {
                    // Each item keeps its clsTemplate as the tag; m_blnSave reads the tag and the
                    // edited content back by index.
                    m_lstTemplate.m_intAddItem(objTemplateSet.m_arrTemplate[i].m_strTemplateID, objTemplateSet.m_arrTemplate[i].m_strControlDesc, objTemplateSet.m_arrTemplate[i].m_strContent,objTemplateSet.m_arrTemplate[i].m_strContentXml,objTemplateSet.m_arrTemplate[i]);
                }
            }
            m_mthShowTemplateVisiblity(objTemplateSet);
            m_mthShowTemplateModifyControl(objTemplateSet);

            // Filling the name box and radio buttons above raises handlers that set
            // m_blnIsChanged. The flags are therefore reset last, so the set shows as unmodified.
            m_blnIsChanged = false;
            if (m_lstTemplate != null) m_lstTemplate.IsChanged = false;
        }



        /// <summary>
        /// Resets every visibility control, then maps m_intVisiblityLevel 0, 1 and 2 to private,
        /// public and department. Any other level leaves all radios unchecked, so
        /// m_intVisiblityLevel reads -1 and saving is refused until the user picks one.
        /// </summary>
        void m_mthShowTemplateVisiblity(clsTemplateSet objSet)
        {
            m_rdbPrivate.Checked = false;
            m_rdbPublic.Checked = false;
            m_rdbDepartment.Checked = false;

            this.m_cmdSetTemplateDept.Enabled = false;//设置科室按钮
            m_pnlDeptList.Visible = false;//设置科室列表 在模板保存并且获取新的科室之前应该设置不可用
            for (int i = 0; i < m_lstDept.Items.Count; i++)
            {
                m_lstDept.SetItemChecked(i, false);
            }

            if (objSet == null) return;
            if (objSet.m_intVisiblityLevel == 0)
            {
                m_rdbPrivate.Checked = true;
            }
            else if (objSet.m_intVisiblityLevel == 1)
            {
                m_rdbPublic.Checked = true;
            }
            else if (objSet.m_intVisiblityLevel == 2)
            {
                m_rdbDepartment.Checked = true;
                this.m_cmdSetTemplateDept.Enabled = true;//设置科室按钮
                //当编辑的模板是一个指定了查看科室的模板时
                if (objSet.m_arrDepartment == null)
                {
                    Inf_clsTemplateSvc svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
                    clsDepartment[] arrDepts = null;
                    long lngRev = svcTemplate.m_lngGetTemplateSetDepartment(objSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrDepts);
                    if (lngRev > 0)
                    {
                        objSet.m_arrDepartment = arrDepts;
                    }
                    else
                    {
                        clsTemplateClient.m_mthShowMessage("获取模板科室信息失败!");
                        return;
                    }
                }
                // A list entry is checked when its m_strDeptID appears among the set's
                // departments. The nested scan costs the list size times the department count.
                for (int i = 0; i < m_lstDept.Items.Count; i++)
                {
                    clsDeptItem currentListItem = m_lstDept.Items[i] as clsDeptItem;
                    if (currentListItem == null) continue;
                    bool blnFind = false;
                    for (int j = 0; j < objSet.m_arrDepartment.Length; j++)
                    {
                        if (objSet.m_arrDepartment[j].m_strDeptID == currentListItem.m_strDeptID)
                        {
                            blnFind = true;
                            break;
                        }
                    }
                    if (blnFind) m_lstDept.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// On first read, checks whether any role of the global employee is named "最高权限"; later
        /// reads use the cached m_intIsSuperUser, so the answer is fixed for the life of the form.
        /// </summary>
        bool m_blnIsSuperUser
        { 
            get
            {
                if (m_intIsSuperUser == -1)
                {
                    m_intIsSuperUser = 0;
                    if (clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole != null)
                    {
                        clsGlobalRoleVO[] arrRole = clsGlobalValueTool.m_ObjGlobalEmployee.m_objRole;
                        for (int i = 0; i < arrRole.Length; i++)
                        {
                            //如果有最高权限 ，就变成可以修改的。
                            if (arrRole[i].m_strNAME_VCHR == "最高权限")
                            {
                                m_intIsSuperUser = 1;
                                break;
                            }
                        }
                    }
                }
                return m_intIsSuperUser == 1;
            }
        }

        /// <summary>
        /// 模板SET只有本人/超级用户可以修改!
        /// </summary>
        /// <param name="objSet"></param>
        void m_mthShowTemplateModifyControl(clsTemplateSet objSet)
        {
            // With the flag off, save and delete keep whatever enabled state they already had.
            if (!m_blnOnlyCanModifyByCreator) return;

            // Save and delete are enabled only for the set's creator or a super user, and disabled
            // when no set is shown. m_tvwTemplateSet_BeforeSelect reads m_cmdSave.Enabled to skip
            // its save prompt for sets the user may not change.
            bool blnCanModify = false;
            if (objSet == null)
            {
                blnCanModify = false;
            }
            else
            {
                //自己创建的模板,或者有最高权限(超级管理员)的人，
                //如果不是拥有最高权限的人是不能修改其模板设定的科室的
                if (objSet.m_strEmployeeID == m_strEmployeeID || m_blnIsSuperUser)
                {
                    blnCanModify = true;
                }
                else
                {
                    blnCanModify = false;
                }
            }
            m_cmdSave.Enabled = blnCanModify;
            m_cmdDelete.Enabled = blnCanModify;
        }

        void m_mthTemplateNodeSelected(object sender, EventArgs e)
        {
            clsTemplateTreeNodeArgs objArgs = e as clsTemplateTreeNodeArgs;
            if (e == null) return;
            // Passes the set carried by the tree's event args on to m_mthShowTemplateSet.
            m_mthShowTemplateSet(objArgs.m_objTemplateSet);
        }
        private void m_tvwForm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only nodes tagged with a clsForm whose ID is not blank load templates. Group nodes
            // and the Tag-less nodes made by the DeptNames filter do nothing.
            if (e.Node == null) return;
            clsForm objForm = e.Node.Tag as clsForm;
            if (objForm == null) return;
            if (objForm.m_strFormID.Trim() == "") return;
            m_mthLoadTemplateSetTree(objForm.m_strFormID);
        }
        #endregion

        #region 科室对话框
        private void m_cmdSetTemplateDept_Click(object sender, EventArgs e)
        {
            // m_lstDept sits inside m_pnlDeptList, so its Visible reads false while the panel is
            // hidden; that makes this a toggle. Both opening and closing mark the set as changed.
            if (m_lstDept.Visible)
            {
                m_pnlDeptList.Visible = false;
            }
            else
            {
                m_pnlDeptList.Visible = true;
                m_pnlDeptList.BringToFront();
                m_lstDept.Focus();
            }
            m_blnIsChanged = true;
        }
        private void m_lstDept_Leave(object sender, EventArgs e)
        {
            // Hides the picker as soon as focus leaves the list, so clicking elsewhere closes it.
            m_pnlDeptList.Visible = false;
        }
        private void m_rdbDepartment_CheckedChanged(object sender, EventArgs e)
        {
            // This handler is wired to all three visibility radios. The set-departments link can
            // be used only while the department radio is checked. Any change, including those made
            // by m_mthShowTemplateVisiblity, marks the set as changed.
            if (m_rdbDepartment.Checked)
            {
                m_cmdSetTemplateDept.Enabled = true;
                m_cmdSetTemplateDept.ForeColor = Color.Blue;
            }
            else
            {
                m_cmdSetTemplateDept.Enabled = false;
                m_cmdSetTemplateDept.ForeColor = Color.Black;
            }

            m_blnIsChanged = true;
        }
        #endregion

        #region 保存模板,删除模板
        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            bool blnRev = m_blnSave();
            // The flags clear only on success, so a failed save still counts as unsaved at the
            // next selection.
            if (blnRev)
            {
                m_blnIsChanged = false;
                m_lstTemplate.IsChanged = false;
            }
        }
        /// <summary>
        /// 保存模板中的数据
        /// </summary>
        /// <returns></returns>
        private bool m_blnSave()
        {
            // With no set selected there is nothing to save, and true is returned so callers clear
            // their change flags.
            if (m_objCurTemplateSet == null) return true;
            Inf_clsTemplateSvc_Modify svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
            long lngRev = 0;
            if (m_txtTemplateSetName.Text.Trim() == "")
            {
                clsTemplateClient.m_mthShowMessage("请指定模板名称!");
                m_txtTemplateSetName.Focus();
                return false;
            }
            else if (m_intVisiblityLevel < 0 || (m_intVisiblityLevel == 2 && m_arrDept == null))
            {
                // A department level with no departments checked still passes this check, because
                // m_arrDept then returns an empty array, not null.
                clsTemplateClient.m_mthShowMessage("请设置模板的使用范围!");
                return false;
            }
            else
            {
                // The server receives a clone, and the cached set is updated only after the call
                // succeeds, so a failed call leaves the shown set as it was.
                clsTemplateSet objSet = m_objCurTemplateSet.Clone() as clsTemplateSet;
                objSet.m_strSetName = m_txtTemplateSetName.Text.Trim();
                objSet.m_intVisiblityLevel = m_intVisiblityLevel;
                lngRev = svcTemplate.m_lngModifyTemplateSet(objSet, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRev > 0)
                {
                    m_objCurTemplateSet.m_strSetName = objSet.m_strSetName;
                    m_objCurTemplateSet.m_intVisiblityLevel = objSet.m_intVisiblityLevel;

                    // Renames the selected node in the template tree, which is the node of
                    // m_objCurTemplateSet while it is being edited.
                    m_tvwTemplateSet.SelectedNode.Text = m_objCurTemplateSet.m_strSetName;

                }
                else
                {
                    clsTemplateClient.m_mthShowMessage("保存模板信息失败!");
                    return false;
                }
                //如果设置了查看科室
                //模板的查看科室，只有选择了 模板集，才能进行设置
                lngRev = svcTemplate.m_lngSetTemplateSetDepartment(m_objCurTemplateSet.m_strSetID, m_arrDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // Departments are replaced for every visibility level; for private and public sets
                // m_arrDept is null.
                if (lngRev <= 0)
                {
                    clsTemplateClient.m_mthShowMessage("保存模板科室信息失败!");
                    return false;
                }
                m_objCurTemplateSet.m_arrDepartment = m_arrDept;

                //保存模板内容
                for (int i = 0; i < m_lstTemplate.m_intItemsCount; i++)
                {
                    // Items whose tag is not a clsTemplate are skipped. The other templates are
                    // saved in list order, and the first failure stops the loop and returns false.
                    // Steps that already succeeded, such as the set fields, the departments and
                    // earlier templates, stay saved.
                    clsTemplate objTemplate = m_lstTemplate.m_objGetTag(i) as clsTemplate;
                    if (objTemplate == null) continue;
                    clsTemplate objTemp = objTemplate.Clone() as clsTemplate;
                    objTemp.m_strContent = m_lstTemplate.m_strGetContent(i);
                    objTemp.m_strContentXml = m_lstTemplate.m_strGetContentXml(i);
                    //保存一个模板集里面的所有模板
                    lngRev = svcTemplate.m_lngModifyTemplate(objTemp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngRev > 0)
                    {
                        objTemplate.m_strContent = objTemp.m_strContent;
                        objTemplate.m_strContentXml = objTemp.m_strContentXml;
                    }
                    else
                    {
                        clsTemplateClient.m_mthShowMessage("保存模板内容失败!");
                        return false;
                    }
                }
                // Checked means paused while m_blnIsValid means usable, so equal values mean the
                // box differs from the stored state. Example: a valid set (true) with the box now
                // checked (true) is paused with 0. An unchanged valid set compares true with false
                // and is skipped. A failure here shows no message, and the save still returns
                // true.
                if (m_chkPauseTemplate.Checked == m_objCurTemplateSet.m_blnIsValid)
                {
                    if (m_chkPauseTemplate.Checked)
                    {
                        lngRev = svcTemplate.m_lngSetTemplateSetValidDate(m_objCurTemplateSet.m_strSetID, 0, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (lngRev > 0) m_objCurTemplateSet.m_blnIsValid = false;
                    }
                    else
                    {
                        lngRev = svcTemplate.m_lngSetTemplateSetValidDate(m_objCurTemplateSet.m_strSetID, 120, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (lngRev > 0) m_objCurTemplateSet.m_blnIsValid = true;
                    }
                }

                m_mthShowTipInfo("保存成功!");
                return true;
            }
        }
        /// <summary>
        /// 删除模板事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // Deletion takes three service steps: the set's templates, its department links, then
            // the set itself. A failure in the first or last step shows a message and stops.
            if (m_objCurTemplateSet == null) return;
            Inf_clsTemplateSvc_Modify svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
            string strSetID = m_objCurTemplateSet.m_strSetID;
            if (MessageBox.Show(this, "您确认要删除模板:" + m_objCurTemplateSet.m_strSetName + "吗?", "模板管理", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            //删除模板项目
            long lngRev = svcTemplate.m_lngDeleteTemplate(strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRev <= 0)
            {
                clsTemplateClient.m_mthShowMessage("删除模板项目失败!");
                return;
            }
            // The result of the department call is not tested; deletion goes on to the set itself.
            lngRev = svcTemplate.m_lngSetTemplateSetDepartment(strSetID, null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //删除模板
            lngRev = svcTemplate.m_lngDeleteTemplateSet(strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRev <= 0)
            {
                clsTemplateClient.m_mthShowMessage("删除模板失败!");
                return;
            }
            // The selected node is the one for m_objCurTemplateSet. After it is removed, its
            // parent path node is removed as well if it has no children left.
            TreeNode objParentNode = m_tvwTemplateSet.SelectedNode.Parent;
            m_tvwTemplateSet.SelectedNode.Remove();
            if (objParentNode.Nodes.Count <= 0) m_mthDeletePathNode(objParentNode);
        }
        /// <summary>
        /// Deletes an empty path node on the server and from the tree, then moves up to its parent
        /// and repeats while each level is left empty. Example: path A holding only path B, which
        /// held only the deleted set, loses B and then A. A node that still has children, a node
        /// that is not a path, or a server failure stops the climb.
        /// </summary>
        void m_mthDeletePathNode(TreeNode objPathNode)
        {
            if (objPathNode == null) return;
            if (objPathNode.Nodes.Count > 0) return;
            Inf_clsTemplateSvc svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            TreeNode objParent = objPathNode.Parent;
            clsTemplatePath objPath = m_objTemplateTree.m_objGetPathByNode(objPathNode);
            svcTemplate = null;
            if (objPath == null) return;
            Inf_clsTemplateSvc_Modify svcTemplateFail = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
            long lngRev = svcTemplateFail.m_lngDeletePath(objPath.m_intPathID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (lngRev > 0)
            {
                objPathNode.Remove();
                if (objParent != null && objParent.Nodes.Count <= 0)
                {
                    m_mthDeletePathNode(objParent);
                }
            }
        }
        #endregion

        #region 关闭窗体
        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            // Closing raises frmManageTemplate_FormClosing, which may offer to save moved nodes.
            Close();
        }
        #endregion

        #region 暂停模板事件
        private void m_chkPauseTemplate_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the pause box in red while paused.
            if (m_chkPauseTemplate.Checked)
            {
                this.m_chkPauseTemplate.ForeColor = Color.Red;

            }
            else
            {
                this.m_chkPauseTemplate.ForeColor = Color.Black;
            }
        }
        private void m_txtTemplateSetName_Enter(object sender, EventArgs e)
        {
            // The name box gets the window color while focused and the control color after focus
            // leaves.
            m_txtTemplateSetName.BackColor = SystemColors.Window;
        }

        private void m_txtTemplateSetName_Leave(object sender, EventArgs e)
        {
            m_txtTemplateSetName.BackColor = SystemColors.Control;
        }
        #endregion

        private void m_chkPauseTemplate_Click(object sender, EventArgs e)
        {
            // Click comes after the box has toggled, so a checked box here is a new pause request,
            // and answering No unchecks it. Either way the set is marked changed. With no set
            // shown, the click does nothing more.
            if (m_objCurTemplateSet == null) return;
            if (m_chkPauseTemplate.Checked)
            {
                if (MessageBox.Show(this, "您真的要停用该模板吗?", "模板管理", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    m_chkPauseTemplate.Checked = false;
                }
            }
            m_blnIsChanged = true;
        }

        private void m_txtTemplateSetName_TextChanged(object sender, EventArgs e)
        {
            // Also fires when m_mthShowTemplateSet fills the name, which is why that method clears
            // the flag afterwards.
            m_blnIsChanged = true;
        }

        #region Load事件
        private void frmManageTemplate_Load(object sender, EventArgs e)
        {
            // Creates the template list if needed and docks it into panel1. Users without the
            // maintenance or public-edit role can choose only private visibility. The private
            // radio is checked by default in both cases.
            if (m_lstTemplate == null) m_lstTemplate = new ctlTextList();
            m_lstTemplate.HaveContextMenu = true;
                

            if (m_blnHasMaintenanceRight || isPublic)
            {
                m_rdbPublic.Enabled = true;
                m_rdbDepartment.Enabled = true;
                m_rdbPrivate.Checked = true;//默认选中
            }
            else
            {
                m_rdbPublic.Enabled = false;
                m_rdbDepartment.Enabled = false;
                m_rdbPrivate.Checked = true;
            }
            m_lstTemplate.ContentReadOnly = false;
            panel1.Controls.Add(m_lstTemplate);
            m_lstTemplate.Dock = DockStyle.Fill;
        }
        #endregion
        #region 模板权限可见
        /// <summary>
        /// Visibility code read from the radios: private 0, public 1, department 2, and -1 when
        /// none is checked. These are the same codes m_mthShowTemplateVisiblity reads from
        /// clsTemplateSet.m_intVisiblityLevel.
        /// </summary>
        int m_intVisiblityLevel
        {
            get
            {
                if (m_rdbPrivate.Checked) return 0;
                else if (m_rdbPublic.Checked) return 1;
                else if (m_rdbDepartment.Checked) return 2;
                else return -1;
            }
        }
        /// <summary>
        /// Builds a new array of the checked departments on every read, or returns null when the
        /// level is not department. An empty array means department visibility with nothing
        /// checked.
        /// </summary>
        clsDepartment[] m_arrDept
        {
            get
            {
                if (m_intVisiblityLevel == 2)
                {
                    clsDepartment[] arrDept = new clsDepartment[m_lstDept.CheckedItems.Count];
                    for (int i = 0; i < m_lstDept.CheckedItems.Count; i++)
                    {
                        arrDept[i] = new clsDepartment();
                        arrDept[i].m_strDeptID = (m_lstDept.CheckedItems[i] as clsDeptItem).m_strDeptID;
                        arrDept[i].m_strDeptName = (m_lstDept.CheckedItems[i] as clsDeptItem).m_strDeptName;
                    }
                    return arrDept;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion 模板权限可见
        #region 模板树节点拖动事件
        /// <summary>
        /// 模板树节点拖动完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tvwTemplate_DragNode(object sender, EventArgs e)
        {
            clsDragTreeArgs objArgs = e as clsDragTreeArgs;
            if (objArgs == null) return;
            // The dragged node's type decides the action: path nodes are only reordered, set nodes
            // are moved on the server.
            clsTemplatePath objSourPath = m_objTemplateTree.m_objGetPathByNode(objArgs.m_objSourNode);
            clsTemplateSet objSourSet = m_objTemplateTree.m_objGetSetByNode(objArgs.m_objSourNode);

            clsTemplatePath objDestPath = m_objTemplateTree.m_objGetPathByNode(objArgs.m_objDestNode);
            clsTemplateSet objDestSet = m_objTemplateTree.m_objGetSetByNode(objArgs.m_objDestNode);

            if (objSourPath != null)
            {
                // Path nodes move only among siblings and land just after the drop target.
                // Example: siblings P0, P1, P2 with P0 dropped on P2; removal leaves P1, P2, P2's
                // index is 1, so P0 goes to 2, giving P1, P2, P0. Drops across parents are
                // ignored. m_mthRefreshOrder then writes the new order.
                if (objArgs.m_objSourNode.Parent == objArgs.m_objDestNode.Parent)
                {
                    objArgs.m_objSourNode.Remove();
                    if (objArgs.m_objDestNode.Parent == null) m_tvwTemplateSet.Nodes.Insert(objArgs.m_objDestNode.Index + 1, objArgs.m_objSourNode);
                    else objArgs.m_objDestNode.Parent.Nodes.Insert(objArgs.m_objDestNode.Index + 1, objArgs.m_objSourNode);
                    m_mthRefreshOrder(objArgs.m_objSourNode.Parent);
                }
            }
            else if (objSourSet != null)
            {
                TreeNode objPathNode = objArgs.m_objSourNode.Parent;
                Inf_clsTemplateSvc_Modify svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
                // Dropped on a path: the set moves there on the server, is placed first among that
                // path's children, and its old path is removed if left empty.
                if (objDestPath != null)
                {
                    long lngRev = svcTemplate.m_lngMoveTemplateSet(objSourSet.m_strSetID, objDestPath.m_intPathID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (lngRev > 0)
                    {
                        objArgs.m_objSourNode.Remove();
                        objArgs.m_objDestNode.Nodes.Insert(0, objArgs.m_objSourNode);
                        m_mthRefreshOrder(objArgs.m_objDestNode);

                        m_mthDeletePathNode(objPathNode);
                    }
                }
                else
                {
                    // Dropped on another set: the set moves to that set's parent path and lands
                    // just after the target. The tree changes only after the server move succeeds.
                    TreeNode objParentNode = objArgs.m_objDestNode.Parent;
                    clsTemplatePath objParentPath = m_objTemplateTree.m_objGetPathByNode(objParentNode);
                    if (objParentPath != null)
                    {
                        long lngRev = svcTemplate.m_lngMoveTemplateSet(objSourSet.m_strSetID, objParentPath.m_intPathID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (lngRev > 0)
                        {
                            objArgs.m_objSourNode.Remove();
                            objParentNode.Nodes.Insert(objArgs.m_objDestNode.Index + 1, objArgs.m_objSourNode);
                            m_mthRefreshOrder(objParentNode);
                            m_mthDeletePathNode(objPathNode);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 模板树节点开始拖动前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_tvwTemplate_PrepareToDrag(object sender, EventArgs e)
        {
            // Decides before a drag starts. Path nodes can always be dragged. While
            // m_blnOnlyCanModifyByCreator is on, set nodes can be dragged only by their creator or
            // when the creator ID is "0001". Any other node is refused.
            clsDragTreeArgs objArgs = e as clsDragTreeArgs;
            if (objArgs == null) return;
            clsTemplatePath objPath = m_objTemplateTree.m_objGetPathByNode(objArgs.m_objSourNode);
            clsTemplateSet objSet = m_objTemplateTree.m_objGetSetByNode(objArgs.m_objSourNode);
            if (objPath != null)
            {
                objArgs.m_blnCancel = false;
            }
            else if (objSet != null)
            {
                if (m_blnOnlyCanModifyByCreator)
                {
                    if (objSet.m_strEmployeeID == m_strEmployeeID || objSet.m_strEmployeeID.Trim() == "0001")
                    {
                        objArgs.m_blnCancel = false;
                    }
                    else
                    {
                        objArgs.m_blnCancel = true;
                    }
                }
                else
                {
                    objArgs.m_blnCancel = false;
                }
            }
            else
            {
                objArgs.m_blnCancel = true;
            }
        }

        void m_tvwTemplate_DragOver(object sender, EventArgs e)
        {
            // Drop rule while hovering: a path node may only target a node with the same parent,
            // and a set node may target any node.
            clsDragTreeArgs objArgs = e as clsDragTreeArgs;
            if (objArgs == null) return;
            clsTemplatePath objSource = m_objTemplateTree.m_objGetPathByNode(objArgs.m_objSourNode);
            clsTemplateSet objSet = m_objTemplateTree.m_objGetSetByNode(objArgs.m_objSourNode);

            if (objSource != null)
            {
                if (objArgs.m_objSourNode.Parent == objArgs.m_objDestNode.Parent) objArgs.m_blnCancel = false;
                else objArgs.m_blnCancel = true;
            }
            else if (objSet != null)
            {
                objArgs.m_blnCancel = false;
            }
            else
            {
                objArgs.m_blnCancel = true;
            }
        }
        #endregion 模板树节点拖动事件
        #region 更新排列顺序
        /// <summary>
        /// Saves the order of one level, numbering paths and sets separately from 1 in tree order.
        /// Example: children path X, set S, path Y give X=1, Y=2 and S=1. A null parent means the
        /// root level.
        /// </summary>
        void m_mthRefreshOrder(TreeNode objParentNode)
        {
            int intPathOrderNo = 1;
            int intSetOrderNo = 1;
            Inf_clsTemplateSvc_Modify svcTemplate = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();
            TreeNodeCollection objChildNodes;
            if (objParentNode == null) objChildNodes = m_tvwTemplateSet.Nodes;
            else objChildNodes = objParentNode.Nodes;
            for (int i = 0; i < objChildNodes.Count; i++)
            {
                TreeNode objTempChildNode = objChildNodes[i];

                clsTemplatePath objTempChildPath = m_objTemplateTree.m_objGetPathByNode(objTempChildNode);
                clsTemplateSet objTempChildSet = m_objTemplateTree.m_objGetSetByNode(objTempChildNode);
                if (objTempChildPath != null)
                {
                    long lngRev = svcTemplate.m_lngSetPathOrderNo(objTempChildPath.m_intPathID, intPathOrderNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    intPathOrderNo++;
                }
                else if (objTempChildSet != null)
                {
                    long lngRev = svcTemplate.m_lngSetTemplateSetOrderNo(objTempChildSet.m_strSetID, intSetOrderNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    intSetOrderNo++;
                }
            }
        }
        #endregion 更新排列顺序
        /// <summary>
        /// 选中后进行检验,假如此时文件发生改变则进行保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tvwTemplateSet_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!m_cmdSave.Enabled)//模板是公用的，不是本人创建的，按钮为不可用状态，这时不允许保存
            {
            }
            else if (m_objCurTemplateSet != null)
            {
                // With unsaved edits, Yes cancels the selection so the edited set stays selected
                // and is saved; No lets the selection go ahead without saving.
                if (m_blnIsChanged || m_lstTemplate.IsChanged)
                {
                    if (MessageBox.Show(this, "模板:" + m_txtTemplateSetName.Text + "内容已被改变,是否保存?", "模板管理", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        e.Cancel = true;//选择保存时，在此处将事件进行截取.
                        bool blnRev = m_blnSave();
                        if (blnRev)
                        {
                            m_blnIsChanged = false;
                            m_lstTemplate.IsChanged = false;
                        }
                    }
                }
            }
        }
        #region 显示状态信息

        /// <summary>
        /// 显示时间很短的消息事件
        /// </summary>
        /// <param name="strMessage"></param>
        private void m_mthShowTipInfo(string strMessage)
        {
            m_lblMessage.Text = strMessage;
            m_lblMessage.Visible = true;
            // The message hides on the next tick of m_timMessage.
            m_timMessage.Enabled = true;
        }
        private void m_timMessage_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off, so it fires once per message; InitializeComponent sets
            // its interval to 1000 ms.
            m_timMessage.Enabled = false;
            m_lblMessage.Visible = false;
            m_lblMessage.Text = "";
        }
        #endregion
        //移动模板
        private void btnMoveUp_Click(object sender, EventArgs e)
        {

            m_mthMoveUpDown(0);//上移
        }
        private void m_mthMoveUpDown(int p_intOrientation)
        {
            // Moves the selected node one place up (0) or down (any other value) among its
            // siblings, in the tree only; the server receives the new order when the form closes.
            // The first node cannot move up and the last cannot move down.
            if (m_tvwTemplateSet.Nodes.Count == 0)
                return;
            if (m_tvwTemplateSet.SelectedNode == null)
                return;
            TreeNodeCollection objSiblings = m_tvwTemplateSet.SelectedNode.Parent == null ? m_tvwTemplateSet.Nodes : m_tvwTemplateSet.SelectedNode.Parent.Nodes;
            int intTarget = m_tvwTemplateSet.SelectedNode.Index + (p_intOrientation == 0 ? -1 : 1);
            if (intTarget < 0 || intTarget >= objSiblings.Count)
                return;
            // Both select handlers are detached so the remove, insert and reselect below neither
            // ask to save nor reload the set; they are attached again at the end. Removing with a
            // new delegate works because delegates for the same method and target compare equal.
            m_tvwTemplateSet.BeforeSelect -= new TreeViewCancelEventHandler(m_tvwTemplateSet_BeforeSelect);
            m_tvwTemplateSet.AfterSelect -= new TreeViewEventHandler(m_objTemplateTree.m_tvwTemplate_AfterSelect);

            // Example: a node at index 2 moving up is removed and put back at index 1.
            int index = m_tvwTemplateSet.SelectedNode.Index;
            TreeNode prenode = m_tvwTemplateSet.SelectedNode;
            // Path nodes are reinserted among their own siblings.
            if ((m_tvwTemplateSet.SelectedNode as clsDirNode).m_blnIsPath)//移动父节点
            {
                m_tvwTemplateSet.SelectedNode.Remove();
                if (p_intOrientation == 0)
                    objSiblings.Insert(index - 1, prenode);
                else
                    objSiblings.Insert(index + 1, prenode);

                m_blnIsMoveParentNode = true;
            }
            else//移动子节点
            {
                TreeNode tntemp = m_tvwTemplateSet.SelectedNode.Parent;
                m_tvwTemplateSet.SelectedNode.Remove();
                if (p_intOrientation == 0)
                    tntemp.Nodes.Insert(index - 1, prenode);
                else
                    tntemp.Nodes.Insert(index + 1, prenode);

                m_blnIsMoveSubNode = true;
                // The parent is remembered for renumbering at close. Moving within the same parent
                // twice adds it twice, which only repeats the same writes.
                m_MoveSubNodeArr.Add(tntemp);
            }
            //重新选取树形控件的当前节点
            m_tvwTemplateSet.SelectedNode = prenode;
            // Focus returns to the tree so the moved node still shows as selected.
            m_tvwTemplateSet.Focus();

            m_tvwTemplateSet.BeforeSelect += new TreeViewCancelEventHandler(m_tvwTemplateSet_BeforeSelect);
            m_tvwTemplateSet.AfterSelect += new TreeViewEventHandler(m_objTemplateTree.m_tvwTemplate_AfterSelect);

        }
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            m_mthMoveUpDown(1);//下移
        }
        private void frmManageTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs only when nodes were moved. Yes writes the order and errors are shown. The form
            // closes in every case, since e.Cancel is never set.
            if (!(m_blnIsMoveSubNode || m_blnIsMoveParentNode))
                return;
            if (MessageBox.Show("模板节点有移动，是否更新模板?", "更新提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    m_blnUpdateNodeOrder();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "更新模板序列时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Cursor = Cursors.Default;
            }
        }
        #region 维护树节点排序
        /// <summary>
        /// Writes zero-based node indexes as order numbers, while m_mthRefreshOrder starts at 1.
        /// Top-level nodes are renumbered as paths, and the children of each remembered parent as
        /// sets, with every node cast to clsDirNode. Any exception shows a message and returns
        /// false.
        /// </summary>
        bool m_blnUpdateNodeOrder()
        {
            try
            {
                Inf_clsTemplateSvc_Modify m_svcTemplateModify = clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>();

                //处理移动父节点而引起序列改变的情况
                if (m_blnIsMoveParentNode)
                {
                    int temID;
                    foreach (TreeNode node in m_tvwTemplateSet.Nodes)
                    {
                        temID = ((clsDirNode)node).m_objTemplatePath.m_intPathID;
                        m_svcTemplateModify.m_lngSetPathOrderNo(temID, node.Index, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }

                //处理移动子结点而引起序列改变的情况
                string tem;
                TreeNode treenode;
                for (int i = 0; i < m_MoveSubNodeArr.Count; i++)
                {
                    treenode = (TreeNode)m_MoveSubNodeArr[i];
                    foreach (TreeNode node in treenode.Nodes)
                    {
                        tem = ((clsDirNode)node).m_objTemplateSet.m_strSetID;
                        m_svcTemplateModify.m_lngSetTemplateSetOrderNo(tem, node.Index, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "更新节点序列时错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        #endregion

    }
}
