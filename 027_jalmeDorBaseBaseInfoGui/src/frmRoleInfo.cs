using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 角色信息
    /// Add/modify dialog of frmRoleManage: the role's name and description, and its modules (menu
    /// rights) as a checked tree. m_objSetRoleInfo shows the dialog and returns the saved role, or
    /// null when nothing was saved.
    /// </summary>
    public class frmRoleInfo : Form
    {
        private UCTextBoxEx m_txtRoleName;
        private UCTextBoxEx m_txtRoleDesc;
        private UCTreeViewEx m_tvwModule;
        private UCButtonEx m_cmdOK;
        private UCButtonEx m_cmdCancel;

        private string m_strDeptID;
        private clsRole_VO m_objRole;
        private clsEmployee m_objCurrentUser;
        private string m_strHjalririaID;
        private clsRole_VO m_objResult = null;

        /// <param name="p_strDeptID">角色所属部门</param>
        /// <param name="p_objRole">要修改的角色, null 为新增</param>
        /// <param name="p_objCurrentUser">当前用户(决定可分配的模块)</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        public frmRoleInfo(string p_strDeptID, clsRole_VO p_objRole, clsEmployee p_objCurrentUser, string p_strHjalririaID)
        {
            m_strDeptID = p_strDeptID;
            m_objRole = p_objRole;
            m_objCurrentUser = p_objCurrentUser;
            m_strHjalririaID = p_strHjalririaID;
            InitializeComponent();
            if (m_objRole != null)
            {
                this.Text = "修改角色";
                m_txtRoleName.Text = m_objRole.m_strRoleName;
                m_txtRoleDesc.Text = m_objRole.m_strRoleDesc;
            }
        }

        private void InitializeComponent()
        {
            this.m_txtRoleName = new UCTextBoxEx();
            this.m_txtRoleDesc = new UCTextBoxEx();
            this.m_tvwModule = new UCTreeViewEx();
            this.m_cmdOK = new UCButtonEx();
            this.m_cmdCancel = new UCButtonEx();
            TableLayoutPanel tblRole = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            Label lblName = new Label();
            Label lblDesc = new Label();
            Label lblModule = new Label();
            this.SuspendLayout();
            lblName.AutoSize = true;
            lblName.Anchor = AnchorStyles.Left;
            lblName.Text = "角色名称:";
            lblDesc.AutoSize = true;
            lblDesc.Anchor = AnchorStyles.Left;
            lblDesc.Text = "角色描述:";
            lblModule.AutoSize = true;
            lblModule.Anchor = AnchorStyles.Left;
            lblModule.Text = "模块权限:";
            this.m_txtRoleName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_txtRoleName.Name = "m_txtRoleName";
            this.m_txtRoleDesc.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.m_txtRoleDesc.Name = "m_txtRoleDesc";
            tblRole.ColumnCount = 2;
            tblRole.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblRole.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblRole.Dock = DockStyle.Top;
            tblRole.Height = 96;
            tblRole.Padding = new Padding(8);
            tblRole.RowCount = 3;
            tblRole.Controls.Add(lblName, 0, 0);
            tblRole.Controls.Add(this.m_txtRoleName, 1, 0);
            tblRole.Controls.Add(lblDesc, 0, 1);
            tblRole.Controls.Add(this.m_txtRoleDesc, 1, 1);
            tblRole.Controls.Add(lblModule, 0, 2);
            this.m_tvwModule.CheckBoxes = true;
            this.m_tvwModule.Dock = DockStyle.Fill;
            this.m_tvwModule.Name = "m_tvwModule";
            this.m_tvwModule.AfterCheck += new TreeViewEventHandler(this.m_tvwModule_AfterCheck);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Size = new Size(90, 32);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Size = new Size(90, 32);
            this.m_cmdCancel.Text = "取消(&C)";
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(this.m_cmdCancel);
            pnlButtons.Controls.Add(this.m_cmdOK);
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(480, 560);
            this.Controls.Add(this.m_tvwModule);
            this.Controls.Add(tblRole);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("宋体", 10.5F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRoleInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增角色";
            this.Load += new EventHandler(this.frmRoleInfo_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示角色编辑窗口, 返回保存后的角色; 未保存返回 null
        /// </summary>
        public clsRole_VO m_objSetRoleInfo()
        {
            this.ShowDialog();
            return m_objResult;
        }

        private void frmRoleInfo_Load(object sender, EventArgs e)
        {
            clsModule[] arrModule = null;
            clsModule[] arrRoleModule = null;
            Inf_clsRoleManageSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc>();
                // An administrator may hand out every module, anyone else the modules of his own
                // roles.
                if (m_objCurrentUser != null && m_objCurrentUser.IsAdministrator)
                    objSvc.m_lngGetAllSysModule(m_strHjalririaID, out arrModule);
                else
                    objSvc.m_lngGetCanAssignModule(m_objCurrentUser == null ? "" : m_objCurrentUser.m_strEmpID, m_strHjalririaID, out arrModule);
                if (m_objRole != null)
                    objSvc.m_lngGetRoleModule(m_objRole.m_strRoleID, m_strHjalririaID, out arrRoleModule);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRoleManageSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (arrModule == null)
                arrModule = new clsModule[0];
            this.m_tvwModule.Nodes.AddRange(new clsTreeStruct(arrModule).m_mthGetRootNode());
            if (arrRoleModule != null && arrRoleModule.Length > 0)
            {
                List<clsModule> lstRoleModule = new List<clsModule>(arrRoleModule);
                foreach (TreeNode objNode in clsTreeTool.s_arrGetAllNodes(this.m_tvwModule))
                {
                    if (objNode.Tag is clsModule && lstRoleModule.Contains((clsModule)objNode.Tag))
                        objNode.Checked = true;
                }
            }
            this.m_tvwModule.ExpandAll();
        }

        private void m_tvwModule_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Changes made by the rule itself arrive with TreeViewAction.Unknown.
            if (e.Action != TreeViewAction.Unknown)
                clsTreeTool.s_mthSetCheckedRule(e.Node);
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_txtRoleName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(this, "请输入角色名称!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtRoleName.Focus();
                return;
            }
            clsRole_VO objRole = new clsRole_VO();
            if (m_objRole != null)
                objRole.m_strRoleID = m_objRole.m_strRoleID;
            objRole.m_strRoleName = m_txtRoleName.Text.Trim();
            objRole.m_strRoleDesc = m_txtRoleDesc.Text.Trim();
            objRole.m_strDeptID = m_strDeptID == null ? "" : m_strDeptID;

            List<clsModule> lstModule = new List<clsModule>();
            foreach (TreeNode objNode in clsTreeTool.s_arrGetCheckedNodes(this.m_tvwModule))
            {
                if (objNode.Tag is clsModule)
                    lstModule.Add((clsModule)objNode.Tag);
            }

            long lngRes = 0;
            Inf_clsRoleManageSvc_Modify objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRoleManageSvc_Modify>();
                if (m_objRole == null)
                    lngRes = objSvc.m_lngCreateRole(m_strHjalririaID, ref objRole);
                else
                    lngRes = objSvc.m_lngModifyRole(objRole, m_strHjalririaID);
                if (lngRes > 0)
                    lngRes = objSvc.m_lngSetRoleModule(objRole.m_strRoleID, lstModule.ToArray(), m_strHjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRoleManageSvc_Modify)操作异常，" + objEx.Message);
            }
            finally
            {
                objSvc = null;
            }
            if (lngRes > 0)
            {
                m_objResult = objRole;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(this, "保存角色失败!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
