/*
 * Shows a borderless dialog with a template tree on the left and, on the right, the templates of
 * the set picked in that tree. The constructors store the template sets and paths, build a
 * clsTemplateTree over the tree view and subscribe to its selected and confirmed events. Selecting
 * a set fills m_lstTemplate, fetching the set's templates from the service on first use.
 * Confirming records m_objSelectedTemplateSet, sets DialogResult and calls the caller's callback.
 * The search box highlights matching leaf nodes, and the form is moved by sending a Win32 system
 * move command from the header or from a held press on the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Pub.Template.Gui
{
    public partial class frmUseTemplate : Form
    {
        //拖动窗体用 
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern int ReleaseCapture();

        /// <summary>
        /// Declared with int handle and parameters, so the window handle is passed through ToInt32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Standard Win32 message number for a system menu command.
        /// </summary>
        private static int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE plus HTCAPTION gives 0xF012, which makes the system start moving the window as
        /// though its caption were being dragged.
        /// </summary>
        private static int SC_MOVE = 0xF010;
        private static int HTCAPTION = 0x0002;


        /// <summary>
        /// 窗体拖动
        /// </summary>
        private void m_mthStartDragForm()
        {
            Cursor.Current = Cursors.SizeAll;
            // The clicked control holds the mouse capture; releasing it lets the system's move
            // loop take over the mouse.
            ReleaseCapture();
            // SendMessage does not return until the user drops the window, so the move finishes
            // before this method returns.
            SendMessage(this.Handle.ToInt32(), WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        //模板集数组
        clsTemplateSet[] m_arrTemplateSet = null;
        //模板分类数组
        clsTemplatePath[] m_arrTemplatePath = null;
        //选中的模板集
        public clsTemplateSet m_objSelectedTemplateSet = null;
        //模板树控件对象
        clsTemplateTree m_objTemplateTree;
        //点击位置
        Point m_ptLocation;
        //用于鼠标控件拖动窗体
        System.Windows.Forms.Timer m_timMoveForm;
        //窗体关闭回调事件
        EventHandler m_funFormClose;

        //是否是病历内使用的模板，将会对界面元素某些内容进行调整。
        public bool m_blnIsEMRForm = true;
        //职工ID
        string m_strEmpId;
        //搜索结果节点列表
        List<TreeNode> m_trnResultList = new List<TreeNode>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="arrTemplateSet">模板集合集</param>
        /// <param name="arrTemplatePath">模板树形结构集合</param>
        /// <param name="ptLocation">显示位置</param>
        /// <param name="funFormClose">窗体关闭回调事件</param>
        /// <param name="p_strEmpId">职工ID</param>
        public frmUseTemplate(clsTemplateSet[] arrTemplateSet, clsTemplatePath[] arrTemplatePath, Point ptLocation, EventHandler funFormClose, string p_strEmpId)
        {
            //界面初始化
            InitializeComponent();

            //以下数据项顺序不能乱，因有个setepnode的关联在里面
            //客户端本地模板加载
            m_arrTemplateSet = arrTemplateSet;
            //客户端本地模板分类
            m_arrTemplatePath = arrTemplatePath;

            m_ptLocation = ptLocation;
            m_funFormClose = funFormClose;
            m_strEmpId = p_strEmpId;
            // Built only after InitializeComponent has created m_tvwTemplate and after m_strEmpId
            // is set. The events are subscribed after m_mthReset, so anything raised during the
            // reset reaches no handler of this form.
            m_objTemplateTree = new clsTemplateTree(m_tvwTemplate, m_strEmpId);
            //重置模板树
            m_objTemplateTree.m_mthReset(m_arrTemplateSet, m_arrTemplatePath, true);
            //选择节点响应事件
            m_objTemplateTree.m_evtTemplateNodeSelected += new EventHandler(m_tvwTemplate_NodeSelected);
            //确定选择响应事件
            m_objTemplateTree.m_evtTemplateNodeConfirmed += new EventHandler(m_tvwTemplate_NodeConfirmed);
        }
        /// <summary>
        /// Copies the stored state of another instance and builds a new tree on this form's own
        /// tree view. The arrays are shared references, so templates cached into a set by one form
        /// are seen by the other.
        /// </summary>
        public frmUseTemplate(frmUseTemplate frmTemp)
        {
            //界面初始化
            InitializeComponent();

            //以下数据项顺序不能乱，因有个setepnode的关联在里面
            //客户端本地模板加载
            m_arrTemplateSet = frmTemp.m_arrTemplateSet;
            //客户端本地模板分类
            m_arrTemplatePath = frmTemp.m_arrTemplatePath;

            m_ptLocation = frmTemp.m_ptLocation;
            m_funFormClose = frmTemp.m_funFormClose;
            m_strEmpId = frmTemp.m_strEmpId;
            m_objTemplateTree = new clsTemplateTree(m_tvwTemplate, m_strEmpId);
            //重置模板树
            m_objTemplateTree.m_mthReset(m_arrTemplateSet, m_arrTemplatePath, true);
            //选择节点响应事件
            m_objTemplateTree.m_evtTemplateNodeSelected += new EventHandler(m_tvwTemplate_NodeSelected);
            //确定选择响应事件
            m_objTemplateTree.m_evtTemplateNodeConfirmed += new EventHandler(m_tvwTemplate_NodeConfirmed);
        }

        /// <summary>
        /// 模板树选择节点响应事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_tvwTemplate_NodeSelected(object sender, EventArgs e)
        {
            //选择节点的参数
            clsTemplateTreeNodeArgs objEvent = (clsTemplateTreeNodeArgs)e;
            //如果没有选中任何set
            if (objEvent.m_objTemplateSet == null)
            {
                //清除模板
                m_lstTemplate.m_mthClearItems();
                // A node that carries no set leaves the list empty.
                return;
            }

            //获取到set节点
            clsTemplateSet objSet = objEvent.m_objTemplateSet;

            //set中模板不存在
            if (objSet.m_arrTemplate==null) {
                //模板明细获取服务端调用
                Inf_clsTemplateSvc objSvcTmp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
                // The set's templates are fetched only once; the result is stored on the set
                // object, so the next selection of the same set skips the service call.
                clsTemplate[] arrTemplate = null;
                //获取数据成功，则重新对模板进行赋值
                if (objSvcTmp.m_lngGetTemplateArr(objSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate) <= 0)
                {
                    MessageBox.Show("加载模板信息失败!");
                    // On failure the list is not cleared yet, so it keeps the items of the
                    // previously shown set.
                    return;
                }
                objSet.m_arrTemplate = arrTemplate;
            }

            //加载模板列表
            m_lstTemplate.m_mthClearItems();
            clsTemplate objTemplate;
            for (int i = 0; i < objSet.m_arrTemplate.Length; i++)
            {
                objTemplate = objSet.m_arrTemplate[i];
                // Passes the template's ID, description, content text and XML, and the template
                // object itself, one list item per template, in array order.
                m_lstTemplate.m_intAddItem(objTemplate.m_strTemplateID, objTemplate.m_strControlDesc, objTemplate.m_strContent, objTemplate.m_strContentXml, objTemplate);
            }
        }

        /// <summary>
        /// 模板树确认节点响应事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_tvwTemplate_NodeConfirmed(object sender, EventArgs e)
        {
            //选择节点的参数
            clsTemplateTreeNodeArgs objEvent = (clsTemplateTreeNodeArgs)e;
            //如果没有选中任何set
            if (objEvent.m_objTemplateSet == null)
                return;
            //选中的set
            clsTemplateSet objSelectedSet = objEvent.m_objTemplateSet;

            //set中模板不存在
            if (objSelectedSet.m_arrTemplate == null)
            {
                //模板明细获取服务端调用
                Inf_clsTemplateSvc objSvcTmp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
                clsTemplate[] arrTemplate = null;
                //获取数据成功，则重新对模板进行赋值
                if (objSvcTmp.m_lngGetTemplateArr(objSelectedSet.m_strSetID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate) <= 0)
                {
                    MessageBox.Show("加载模板信息失败!");
                    // Nothing is recorded and the form stays open when the fetch fails.
                    return;
                }
                // The fetched result is stored only when the call reported success.
                objSelectedSet.m_arrTemplate = arrTemplate;
            }
            //记录当前选中的模板集
            m_objSelectedTemplateSet = objSelectedSet;
                    
            // Set before the callback, so the callback can read DialogResult.OK from the sender.
            // For a form shown with ShowDialog, this assignment alone also closes it.
            this.DialogResult = DialogResult.OK;
            if(m_funFormClose!=null)m_funFormClose(this,e);
            // When m_blnIsEMRForm is false no explicit Close is made, so a form shown without
            // ShowDialog stays open after confirmation.
            if(m_blnIsEMRForm)Close();
        }

        /// <summary>
        /// 模板对话框加载
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void frmUseTemplate_Load(object sender, EventArgs e)
        {
            m_lstTemplate.TitleReadOnly = true;
            m_lstTemplate.ContentReadOnly = true;
            // Makes the template list view-only and removes its context menu at load time, in case
            // the designer values were changed.
            m_lstTemplate.HaveContextMenu = false;


            Inf_clsTemplateSvc objInfsvcTemp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            //是否显示常用模板
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("2351", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
            {
                //选择常用的模板
                if (m_tvwTemplate.Nodes.Count > 0)
                {
                    // Expanded first so that highlighted matches deep in the tree are visible.
                    m_tvwTemplate.ExpandAll();

                    //查找用户不是最近1次使用的模板
                    string strSetID = "";
                    // Receives a count from the service but is not read afterwards.
                    int iCount = 0;
                    //查找是否包含数组对象
                    if (m_arrTemplateSet != null && m_arrTemplateSet.Length > 0)
                    {
                        // The query uses the form ID of the first set only. With no sets, strSetID
                        // stays empty, and the search below then matches nothing.
                        objInfsvcTemp.m_lngTemplateGetPoint(m_arrTemplateSet[0].m_strFormID, m_strEmpId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strSetID, out iCount);
                    }

                    //搜索串
                    m_txtSearch.Text = strSetID;
                    // Called directly because assigning Text raises TextChanged only when the
                    // value changes. A second run is harmless since the search first resets
                    // earlier highlights.
                    m_txtSearch_TextChanged(sender, e);
                }
            }
        }

        private void frmUseTemplate_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 模板窗口去活动
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void frmUseTemplate_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 模板树控件鼠标事件处理
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_tvwTemplate_MouseDown(object sender, MouseEventArgs e)
        {
            //鼠标按下，鼠标容器接受鼠标输入响应
            m_tvwTemplate.Capture = true;

            //客户端刚加载时，使用计时器才能实现拖动，如果直接进行拖动，则必须单击一次窗体才能拖动
            m_timMoveForm.Enabled = true;
        }

        /// <summary>
        /// 模板树控件鼠标事件处理
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_tvwTemplate_MouseUp(object sender, MouseEventArgs e)
        {
            // Stops a pending drag, so a press released within the 150 ms timer interval acts as a
            // normal click on a node.
            m_timMoveForm.Enabled = false;
            m_tvwTemplate.Capture = false;
        }

        /// <summary>
        /// 计时器超时拖动事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_timMoveForm_Tick(object sender, EventArgs e)
        {
            // Disabled first so each press starts at most one drag.
            m_timMoveForm.Enabled = false;
            m_mthStartDragForm();
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void frmUseTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Esc closes the form even while a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// 搜索串改变事件，用于查找对应的内容并定位
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_txtSearch_TextChanged(object sender, EventArgs e)
        {
            //首先还原结果列表中的颜色
            if (m_trnResultList.Count > 0)
            {
                foreach (TreeNode trnNode in m_trnResultList)
                {
                    // Restores earlier hits to the tree's own colour before a new search colours
                    // its matches blue.
                    trnNode.ForeColor = m_tvwTemplate.ForeColor;
                }
            }
            m_trnResultList.Clear();

            if (m_tvwTemplate.Nodes.Count == 0)
            {
                return;
            }

            // Each root is searched in order, so results are collected depth first in tree order.
            for (int i = 0; i < m_tvwTemplate.Nodes.Count; i++)
            {
                m_mthSearchNodes(m_tvwTemplate.Nodes[i], m_txtSearch.Text);
            }

            //如果有搜索结果，则显示并选中第一个结果
            if (m_trnResultList.Count > 0)
            {
                m_trnResultList[0].EnsureVisible();
                // The first hit in tree order becomes the selected node.
                m_tvwTemplate.SelectedNode = m_trnResultList[0];
            }
        }

        /// <summary>
        /// 递归搜索节点（需是叶子节点）
        /// </summary>
        /// <param name="p_trnCurrent">当前节点</param>
        /// <param name="p_strSearchText">搜索字符串</param>
        private void m_mthSearchNodes(TreeNode p_trnCurrent, string p_strSearchText)
        {
            //只查找叶子节点
            if (p_trnCurrent == null || string.IsNullOrEmpty(p_strSearchText))
            {
                // Empty search text ends every branch at once, so nothing is highlighted. Text
                // made only of spaces passes this check but trims to "" below, and Contains("") is
                // true, so every leaf matches.
                return;
            }
            else if (p_trnCurrent.Nodes.Count == 0)//如果是叶子节点
            {
                // The comparison is case-sensitive. For example, "abc" does not match a node whose
                // text is "ABC report".
                if (p_trnCurrent.Text.Contains(p_strSearchText.Trim()))
                {
                    // EnsureVisible expands the node's ancestors so the hit can be seen.
                    p_trnCurrent.EnsureVisible();
                    p_trnCurrent.ForeColor = Color.Blue;
                    m_trnResultList.Add(p_trnCurrent);
                    return;
                }
                else {
                    return;
                }
            }

            //查找节点
            for (int i = 0; i < p_trnCurrent.Nodes.Count; i++)
            {
                // Nodes that have children are never matched themselves; only their leaf
                // descendants are.
                m_mthSearchNodes(p_trnCurrent.Nodes[i], p_strSearchText);
            }
            return;
        }

        /// <summary>
        /// 调用模板
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_lblUse_Click(object sender, EventArgs e)
        {
            // Confirmation is left to m_objTemplateTree. The form reacts through the
            // m_evtTemplateNodeConfirmed handler subscribed in the constructor.
            m_objTemplateTree.m_mthConfirmedTemplate();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">响应事件参数</param>
        private void m_lblExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 选择模板集
        /// </summary>
        /// <param name="setID">模板集ID</param>
        private void SelectTemplate(int setID)
        {
            // An ID of 0 is ignored.
            if (setID == 0) return;
            // A fresh set whose only filled member is m_arrTemplate; it is not taken from
            // m_arrTemplateSet.
            clsTemplateSet objSet = new clsTemplateSet();
            Inf_clsTemplateSvc objSvcTmp = clsServiceProxyFactory.Create<Inf_clsTemplateSvc>();
            clsTemplate[] arrTemplate = null;
            //获取数据成功，则重新对模板进行赋值
            if (objSvcTmp.m_lngGetTemplateArr(setID.ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out arrTemplate) <= 0)
            {
                MessageBox.Show("加载模板信息失败!");
                // On failure both m_objSelectedTemplateSet and the list keep their earlier
                // contents.
                return;
            }
            // Unlike the tree handlers, this path records the selection and fills the list but
            // sets no DialogResult and does not close the form.
            objSet.m_arrTemplate = arrTemplate;

            //记录当前选中的模板集
            m_objSelectedTemplateSet = objSet;
            //加载模板列表
            m_lstTemplate.m_mthClearItems();
            clsTemplate objTemplate;
            for (int i = 0; i < objSet.m_arrTemplate.Length; i++)
            {
                objTemplate = objSet.m_arrTemplate[i];
                m_lstTemplate.m_intAddItem(objTemplate.m_strTemplateID, objTemplate.m_strControlDesc, objTemplate.m_strContent, objTemplate.m_strContentXml, objTemplate);
            }
        }

        //窗体拖动
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            //调用API 函数实现窗体拖动
            m_mthStartDragForm();
        }
    }
}
