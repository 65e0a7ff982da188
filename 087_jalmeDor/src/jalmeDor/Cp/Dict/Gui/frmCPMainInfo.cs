/*
 * Maintains clinical path records for departments. The left side holds a department tree (TVSeach)
 * and a search grid, and the right side holds a panel that shows one settings control at a time,
 * chosen by ControlPanel's page index. Data access goes through clsCtl_CPMainInfo, created in
 * CreateController. Selecting a tree node resolves the department through a query service and
 * counts the logged-in employee's membership into In_DPNO. The add, edit and delete menu handlers
 * read In_DPNO, strID, strKSMC and strcolCPID, so they act on whatever the last tree selection
 * stored.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Cp.Dict.Gui.Controls;
using jalmeDor.Base.Global;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Doctor.Dict.Gui;
using jalmeDor.Ipd.Doctor.Gui; 
namespace jalmeDor.Cp.Dict.Gui
{
    public partial class frmCPMainInfo : frmMDI_Child_Base
    {
        /// <summary>
        /// Counts how many of the employee's department rows match the selected department ID, plus
        /// one when the status is "2"; stays 0 until a node is selected, and 0 makes add, edit and
        /// delete show a refusal message.
        /// </summary>
        private  int In_DPNO = 0;//判断当前登录用户是否属于该科室的操作员
        /// <summary>
        /// Set to 1 only when a child tree node is selected, passed to m_mthCpDel, then reset to 0
        /// after a delete.
        /// </summary>
        private  int inCheck = 0;//判断当前右边的panle是否有路径可选，无则不执行删除
        /// <summary>
        /// Created in CreateController and used by every data-loading handler; the Load handler
        /// calls it, so it must exist before Load runs.
        /// </summary>
        private clsCtl_CPMainInfo m_objController;
        /// <summary>
        /// Scroll value recorded after each wheel step; -1 initially, so the first downward step is
        /// never treated as already at the end.
        /// </summary>
        private int lastRightPanelHorizontalScrollValue = -1;
        public int m_intCpNode = 0;
        private string strKSMC = "";
        /// <summary>
        /// Department ID of the last selected node; it keeps its previous value when a root-node
        /// lookup returns no rows.
        /// </summary>
        public string strID = "";
        private string strKSstatue = "";
        /// <summary>
        /// Filled as an out value by m_mthInitCpContext1 and handed to m_mthCpDel on delete.
        /// </summary>
        public string strcolCPID = "";
        /// <summary>
        /// Path ID returned by the basic-info dialog; while empty, the edit menu does nothing.
        /// </summary>
        public string m_strCpId = string.Empty;

        public frmCPMainInfo()
        {
            InitializeComponent();
            // The wheel handler is attached here rather than in InitializeComponent.
            flowLayoutPanel1.MouseWheel += new MouseEventHandler(flowLayoutPanel1_MouseWheel);
            // Starts the 300 ms repaint timer; it is disposed in frmCPMainInfo_FormClosed.
            timer1.Start();
        }

        private void flowLayoutPanel1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Maps the mouse wheel onto horizontal scrolling of the right panel, and only while
            // its horizontal bar is visible.
            if (flowLayoutPanel1.HorizontalScroll.Visible)
            {
                if (flowLayoutPanel1.HorizontalScroll.Value == 0 && e.Delta > 0)
                {
                    return;
                }
                // If the value has not moved since the last step, for example because it was
                // clamped at Maximum, a further downward step is ignored.
                if (flowLayoutPanel1.HorizontalScroll.Value == lastRightPanelHorizontalScrollValue && e.Delta < 0)
                {
                    return;
                }
                // Each notch moves 10 regardless of delta size, clamped to Minimum..Maximum; for
                // example, value 50 with delta -120 becomes 60, and with delta +120 becomes 40.
                flowLayoutPanel1.HorizontalScroll.Value = Math.Max(flowLayoutPanel1.HorizontalScroll.Minimum, Math.Min(flowLayoutPanel1.HorizontalScroll.Maximum, flowLayoutPanel1.HorizontalScroll.Value + (e.Delta > 0 ? -10 : 10)));
                lastRightPanelHorizontalScrollValue = flowLayoutPanel1.HorizontalScroll.Value;
                // Forces an immediate repaint so the new scroll position shows without waiting for
                // the message loop.
                flowLayoutPanel1.Refresh();
                flowLayoutPanel1.Invalidate();
                flowLayoutPanel1.Update();
            }
        }
        private void flowLayoutPanel1_MouseClick(object sender, MouseEventArgs e)
        {
            flowLayoutPanel1.Focus();
        }
        public override void CreateController()
        {
            //实例化控制层
            m_objController = new clsCtl_CPMainInfo();
            // Stores the controller in both the typed field and the base objController, then hands
            // the form to the controller.
            this.objController = m_objController;
            this.objController.Set_GUI_Apperance(this);
        
        }

        private void frmCPMainInfo_Load(object sender,EventArgs e)
        {
            // Index 0 picks the first search class in the combo box; the tree is cleared before
            // the controller refills it.
            seachClass.SelectedIndex = 0;
            this.TVSeach.Nodes.Clear();
            this.m_objController.m_mthInitTVCpList();
        }
       
        private void btnClear_Click(object sender, EventArgs e)
        {

        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            frmCpEditOrder frmDel = new frmCpEditOrder();
            frmDel.m_strCpId = m_strCpId;;
            frmDel.ShowDialog();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            //加载数据
            this.m_objController.m_mthInitDgvCpList();
            // The grid is reloaded before the tree list.
            this.m_objController.m_mthInitTVCpList();
        }
        private void dgvSeach_CurrentCellChanged(object sender, EventArgs e)
        {
            //获得当前科室ID
            string departID = this.LoginInfo.m_strDepartmentID;
            // Combines strID from the last tree selection with the login user's department.
            this.m_objController.m_mthInitCpContext(strID, departID);
        }

        private void 新增ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
            string str = base.LoginInfo.m_strDepartmentID;
            // In_DPNO is 0 until a tree node has been selected, so adding is refused before any
            // selection.
            if (In_DPNO == 0)
            {
                MessageBox.Show("您不属于该科室的操作员没有权限新增！");
            }
            else
            {
                frmCpBasicInfo frmAdd = new frmCpBasicInfo(strKSMC,strID);
                if (frmAdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // On OK, the grid is reloaded, the new path's ID and node count are taken from
                    // the dialog, the nodes are created, and the tree is rebuilt.
                    m_objController.m_mthInitDgvCpList();
                    m_strCpId = frmAdd.m_strCpId;
                    m_intCpNode = frmAdd.m_intCpNode;
                    m_objController.m_mthCreatCpNode(m_intCpNode,frmAdd.dicCpNodeDec);//创建治疗方案
                    TVSeach.Nodes.Clear();
                    this.m_objController.m_mthInitTVCpList();
                    
                }
                
            }
        }

        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_strCpId == "") {
                return;
            }
            if (In_DPNO > 0)
            {
                frmCpBasicInfo frmEditBasic = new frmCpBasicInfo(m_strCpId);
                if (frmEditBasic.ShowDialog() == DialogResult.OK)
                {
                    m_strCpId = frmEditBasic.m_strCpId;
                    m_intCpNode = frmEditBasic.m_intCpNode;
                    // Uses the overload that takes the existing path ID, unlike the add handler.
                    m_objController.m_mthCreatCpNode(m_strCpId, m_intCpNode, frmEditBasic.dicCpNodeDec);//创建治疗方案
                }
            }
            else
            {
                MessageBox.Show("您不属于该科室的操作员没有权限修改！");
            }
        }
        private void 删除路径ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(In_DPNO>0)
            {
                    // Deletes using the values stored by the last child-node selection, then
                    // rebuilds the tree and empties the right panel.
                    this.m_objController.m_mthCpDel(inCheck,strcolCPID);
                    inCheck = 0;
                    TVSeach.Nodes.Clear();
                    this.m_objController.m_mthInitTVCpList();
                    flowLayoutPanel1.Controls.Clear();
            }
                else
                {
                    MessageBox.Show("没有权限删除！");
                }
            
        }

        private void 停用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
                // No permission check here; the controller decides which path is affected, and the
                // tree is rebuilt to show the new state.
                this.m_objController.m_mthCpStop();
                TVSeach.Nodes.Clear();
                this.m_objController.m_mthInitTVCpList();
        }

        private void 启用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.m_objController.m_mthCpUse();
            TVSeach.Nodes.Clear();
            this.m_objController.m_mthInitTVCpList();
        }

        /// <summary>
        /// Handles child nodes: it strips any "[停用]" suffix from the name, looks up status (column
        /// 0) and department ID (column 1) from the first result row, then counts the employee's
        /// matching departments.
        /// </summary>
        private void DisplayTreeViewRight(global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objServ,string KSMC)
        {

            inCheck = 1;
            System.Data.DataTable dtbResult = null;
            In_DPNO = 0;//判断当前登录用户是否属于该科室的操作员
            strKSMC = KSMC;
            // For example, "X[停用]" becomes "X" before the lookup.
            if (strKSMC.IndexOf("[停用]") >= 0)
            {
                strKSMC = strKSMC.Substring(0, strKSMC.IndexOf("[停用]"));
            }
            objServ.m_lngGetSata(strKSMC,out dtbResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //获取科室的状态
            strKSstatue = dtbResult.Rows[0][0].ToString();
            string strKSID = dtbResult.Rows[0][1].ToString();
            strID = dtbResult.Rows[0][1].ToString();
            //查询登录用户所属的所有科室
            System.Data.DataTable temp = null;
            string emply = base.LoginInfo.m_strEmpID;//工号
            objServ.m_lngGetDepID(emply,out temp,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //循环判断当前登录用户是否属于该科室的操作员
            for (int i = 0; i < temp.Rows.Count; i++)
            {
                if (temp.Rows[i][0].ToString() == strKSID)
                {
                    In_DPNO++;//判断当前登录用户是否属于该科室的操作员
                }
            }
            // Both branches call the same method; the only difference is the extra increment,
            // which makes In_DPNO positive for status "2" even when the employee is not a member.
            if (strKSstatue == "2")//护理科室
            {
                In_DPNO++;
                this.m_objController.m_mthInitCpContext1(strKSID, In_DPNO,strKSstatue, out strcolCPID);
            }
            else 
            {
                this.m_objController.m_mthInitCpContext1(strKSID, In_DPNO,strKSstatue, out strcolCPID);
            }
        }
        /// <summary>
        /// Creates a new service proxy on each selection. Child nodes go through
        /// DisplayTreeViewRight; root nodes look up the ID by name.
        /// </summary>
        private void DisplayNode(string KSMC,bool hasNodeParent)
        {
            //连接业务组件
            global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc objServ = null;
            objServ = clsServiceProxyFactory.Create<global::Cp.Dict.Svc.Inf_clsCpDictQuerySvc>();
            //根据科室名称获得科室编码
            if (hasNodeParent == true)
            {
                DisplayTreeViewRight(objServ, KSMC);
            }
            else
            {
                System.Data.DataTable dtbResult = null;
                In_DPNO = 0;//判断当前登录用户是否属于该科室的操作员
                strKSMC = KSMC;
                objServ.m_lngGetID(strKSMC,out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (dtbResult.Rows.Count > 0)
                {
                    strID = dtbResult.Rows[0][0].ToString();
                    //查询登录用户所属的所有科室
                    System.Data.DataTable temp = null;
                    string emply = base.LoginInfo.m_strEmpID;//工号
                    objServ.m_lngGetDepID(emply,  out temp, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    //循环判断当前登录用户是否属于该科室的操作员
                    for (int i = 0; i < temp.Rows.Count; i++)
                    {
                        if (temp.Rows[i][0].ToString() == strID)
                        {
                            In_DPNO++;//判断当前登录用户是否属于该科室的操作员
                        }
                    }
                }
                // strKSstatue is not refreshed on this path, so it carries the value from the last
                // child-node selection (empty at first).
                this.m_objController.m_mthInitCpContext1(strID, In_DPNO,strKSstatue, out strcolCPID);
            }
        }
        //节点单击事件
        private void TVSeach_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Routes on whether the node has a parent: child nodes carry a status lookup, root
            // nodes do not.
            string checkName = TVSeach.SelectedNode.Text.Trim();
            if (TVSeach.SelectedNode.Parent != null)
            {
                DisplayNode(checkName,true);
            }
            else
            {
                DisplayNode(checkName, false);
            }
        }

        private void TVSeach_Click(object sender, EventArgs e)
        {
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            // A width above 180 collapses to 0, and 0 restores 200; widths from 1 to 180 are left
            // unchanged.
            if (m_palLeft.Width > 180)
            {
                m_palLeft.Width = 0;
            }
            else
            {
                if (m_palLeft.Width == 0)
                {
                    m_palLeft.Width = 200;
                }
            }

        }

        private void splitter1_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Collapsing gives the left panel's 200 pixels to ControlPanel, and restoring takes
            // them back, keeping the total width constant.
            if (m_palLeft.Width > 180)
            {
                m_palLeft.Width = 0;
                this.ControlPanel.Width = this.ControlPanel.Width + 200;
            }
            else
            {
                m_palLeft.Width = 200;
                this.ControlPanel.Width = this.ControlPanel.Width - 200;
            }
        }

        private void txtCpName_TextChanged(object sender, EventArgs e)
        {

        }

        private void ControlPanel_SelectIndexChanged(object sender, int e)
        {
            // Every child is resized to the panel's current size before recentring; each child is
            // treated as a ctlCPSetting.
            for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
            {
                (flowLayoutPanel1.Controls[i] as ctlCPSetting).setAutoWidth(flowLayoutPanel1.Width, flowLayoutPanel1.Height);
            }
            setMiddleDisPlay();
        }

        public void setMiddleDisPlay()
        {
            if (flowLayoutPanel1.Controls.Count > 0)
            {
                // Left padding is half the free width; for example, a panel 886 wide with an
                // 600-wide page gives padding 143. SelectIndex must be below the child count.
                Point pot = new Point((int)(((double)flowLayoutPanel1.Width - (double)flowLayoutPanel1.Controls[ControlPanel.SelectIndex].Width) / 2.0),
                    flowLayoutPanel1.Controls[ControlPanel.SelectIndex].Location.Y);
                flowLayoutPanel1.Padding = new Padding(pot.X, 0, 0, 10);
                // Hides every page and then shows only the selected one, so the panel behaves as a
                // pager.
                for (int i = 0; i < flowLayoutPanel1.Controls.Count; i++)
                {
                    flowLayoutPanel1.Controls[i].Visible = false;
                }
                flowLayoutPanel1.Controls[ControlPanel.SelectIndex].Visible = true;
            }
        }
        private void flowLayoutPanel1_SizeChanged(object sender, EventArgs e)
        {
            setMiddleDisPlay();
        }

        private void flowLayoutPanel1_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Keeps ControlPanel's page count equal to the number of remaining settings controls.
            ControlPanel.PageCount = flowLayoutPanel1.Controls.Count;
        }

        private void txtQuery_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter; the query handler ignores its arguments, so null is passed.
            if (e.KeyChar == (char)13)//回车查询
            {
                btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Depth-first search by exact node text. Setting SelectedNode raises AfterSelect, which
        /// loads the right panel as a click would.
        /// </summary>
        private void SelectNodeByString(TreeView tv, TreeNodeCollection Nodes, string FindNodeStr)
        {
            foreach (TreeNode node in Nodes)
            {
                if (node.Text == FindNodeStr)
                {
                    tv.SelectedNode = node;
                    // Break ends only the current level; outer levels keep iterating over their
                    // siblings.
                    break;
                }
                SelectNodeByString(tv, node.Nodes, FindNodeStr);
            }
        }

        private void dgvSeach_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid allows a single full-row selection, so row 0 is the clicked row; its name
            // selects the matching tree node.
            if (dgvSeach.SelectedRows.Count > 0)
            {
                if (dgvSeach.SelectedRows[0].Cells["colName"].Value != null)
                {
                    string checkName = dgvSeach.SelectedRows[0].Cells["colName"].Value.ToString().Trim();
                    SelectNodeByString(TVSeach, TVSeach.Nodes, checkName);
                }
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Repaints the whole form on each tick.
            this.Invalidate();
        }

        private void frmCPMainInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Dispose();
        }
      
    
    }
}
