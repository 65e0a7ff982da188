namespace jalmeDor.Base.BaseInfo.Gui
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The employee screen's event handlers: each hands the user's action to clsCtl_Employee.
    /// </summary>
    partial class frmEmployeeManage
    {
        private clsCtl_Employee Controller
        {
            get { return (clsCtl_Employee)this.objController; }
        }

        /// <summary>
        /// 员工列表的状态颜色: 离职的员工标红; p_strEmpNo 不为空时选中该工号的员工。
        /// Marks resigned employees (status text 离职, column 3) in red. A non-empty employee number
        /// selects that employee's row and brings it into view.
        /// </summary>
        internal void m_mthSetDepartEmpStatusColor(string p_strEmpNo)
        {
            foreach (ListViewItem item in this.m_lsvEmployee.Items)
            {
                if (item.SubItems.Count > 3 && item.SubItems[3].Text.Trim() == "离职")
                    item.ForeColor = Color.Red;
                else
                    item.ForeColor = Color.Black;
                if (!string.IsNullOrEmpty(p_strEmpNo) && item.SubItems.Count > 1 && item.SubItems[1].Text.Trim() == p_strEmpNo.Trim())
                {
                    item.Selected = true;
                    item.EnsureVisible();
                }
            }
        }

        private void frmEmployeeManage_Load(object sender, EventArgs e)
        {
            Controller.m_FillComboBox();
            if (this.intFlag == 0)
            {
                Controller.fillDepartTree();
                Controller.m_mthCheckCanAccess(this.LoginInfo.m_strEmpID, out this.m_blnCanAccess);
            }
            Controller.checkStatus();
        }

        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.treeNodeAfterSelect(e.Node);
        }

        /// <summary>
        /// 姓名离开时由姓名生成拼音码 (as 部门维护 does for the department name); 保存 stores it with the employee.
        /// </summary>
        private void txt_lastname_Leave(object sender, EventArgs e)
        {
            if (this.txt_lastname.Text.Trim() != string.Empty)
                this.txt_pycode.Text = new jalmeDor.Pub.Utility.clsCreateChinaCode().m_strCreateChinaPinyinCode(this.txt_lastname.Text.Trim()).Trim();
        }

        private void btn_Search_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode != null)
                Controller.findByName();
        }

        private void txt_searchName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btn_Search_Click(sender, e);
        }

        private void btn_reload_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode != null)
                Controller.treeNodeAfterSelect(this.tv1.SelectedNode);
        }

        private void m_lsvEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lsvEmployee.SelectedItems.Count == 0)
                return;
            Controller.lsvIndexChanged(this.m_lsvEmployee.SelectedItems[0]);
            Controller.AddListGroupEmp();
            Controller.checkStatus();
        }

        #region 基本信息
        private void btn_addItem_Click(object sender, EventArgs e)
        {
            Controller.m_Clear();
            Controller.checkStatus();
            this.tabControl1.SelectedTab = this.tabPage2;
            this.txt_empno.Focus();
        }

        private void btn_saveItem_Click(object sender, EventArgs e)
        {
            if (this.txt_empno.Text.Trim() == string.Empty)
            {
                MessageBox.Show("员工工号不能为空！");
                return;
            }
            if (Controller.isExistEmpNo())
            {
                MessageBox.Show("此工号已存在,请重新输入!");
                return;
            }
            if (this.rdo_addStatus.Checked)
                Controller.addItem();
            else
                Controller.updItem();
        }

        private void btn_delItem_Click(object sender, EventArgs e)
        {
            Controller.delItem();
        }

        private void m_BtnBrowse_Click(object sender, EventArgs e)
        {
            if (this.m_DlgFile.ShowDialog(this) != DialogResult.OK)
                return;
            this.m_txtFileName.Text = this.m_DlgFile.FileName;
            this.m_picture.Image = Image.FromFile(this.m_DlgFile.FileName);
            this.m_picture.Visible = true;
        }

        private void btnDele_Click(object sender, EventArgs e)
        {
            Controller.m_mthDeleteImg(this.lbl_Id.Text.Trim(), 0);
        }

        private void btnDele1_Click(object sender, EventArgs e)
        {
            Controller.m_mthDeleteImg(this.lbl_Id.Text.Trim(), 1);
        }

        private void btnTSSC_Click(object sender, EventArgs e)
        {
            Controller.m_dtEmployee();
        }

        private void btnModiy_Click(object sender, EventArgs e)
        {
            Controller.m_dtEmployeeModiy();
        }

        private void btnZX_Click(object sender, EventArgs e)
        {
            Controller.m_dtEmployeeDe(1);
        }

        private void btnUploadCancel_Click(object sender, EventArgs e)
        {
            Controller.m_dtEmployeeDe(2);
        }

        private void btn_addExtendInfo_Click(object sender, EventArgs e)
        {
            Controller.m_mthAddEmrExtrendInfo();
        }

        private void btnKZSX_Click(object sender, EventArgs e)
        {
            Controller.m_mthOpenTableColumnExtend();
        }
        #endregion

        #region 所属科室
        private void m_cboHjalriria_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_cboHjalriria.SelectedValue != null)
                Controller.bindMapToListView(this.m_cboHjalriria.SelectedValue.ToString().Trim());
        }

        private void txt_SelDept_Enter(object sender, EventArgs e)
        {
            if (this.tvDept.Tag == null || this.tvDept.Tag.ToString() != this.m_strCurrentHjalririaID)
            {
                Controller.fillDeptEmpTree(this.m_strCurrentHjalririaID);
                this.tvDept.Tag = this.m_strCurrentHjalririaID;
            }
            Controller.txt_selDept_Enter();
            this.panelChooseDept.BringToFront();
        }

        private void tvDept_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
                Controller.treeView1_AfterSelect(e.Node);
        }

        private void btnCancelDeptPanel_Click(object sender, EventArgs e)
        {
            this.panelChooseDept.Visible = false;
        }

        private void btn_AddDept_Click(object sender, EventArgs e)
        {
            Controller.addMap();
            this.panelChooseDept.Visible = false;
        }

        private void btn_delDept_Click(object sender, EventArgs e)
        {
            Controller.delMap();
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
                Controller.m_mthSetDefDepartment(1);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
                Controller.m_mthSetDefDepartment(2);
        }

        private void miNurseUnit_Click(object sender, EventArgs e)
        {
            if (this.listView2.SelectedItems.Count > 0)
                Controller.m_mthSetDefDepartment(3);
        }
        #endregion

        #region 角色
        private void m_txtRoleChoose_Enter(object sender, EventArgs e)
        {
            Controller.m_mthInitRoles();
            this.panelChooseRole.Visible = true;
            this.panelChooseRole.BringToFront();
        }

        private void m_txtRoleChoose_TextChanged(object sender, EventArgs e)
        {
            Controller.m_mthRolesFilter(this.m_txtRoleChoose.Text.Trim());
        }

        private void btnCancelRolePanel_Click(object sender, EventArgs e)
        {
            this.panelChooseRole.Visible = false;
        }

        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            Controller.addnewroletoemap();
            this.panelChooseRole.Visible = false;
        }

        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            Controller.deleterole();
        }
        #endregion

        #region 专业组
        private void m_txtFindGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.m_txtFindGroup.Tag = null;
                Controller.fillGroup();
                this.m_lsvGroup.BringToFront();
            }
        }

        private void m_lsvGroup_DoubleClick(object sender, EventArgs e)
        {
            if (this.m_lsvGroup.SelectedItems.Count == 0)
                return;
            DataRow drGroup = this.m_lsvGroup.SelectedItems[0].Tag as DataRow;
            if (drGroup == null)
                return;
            // The group picked here is what AddNewGroupEmp reads from the text box's Tag.
            this.m_txtFindGroup.Text = drGroup["groupname_vchr"].ToString().Trim();
            this.m_txtFindGroup.Tag = drGroup["groupid_chr"].ToString().Trim();
            this.m_lsvGroup.Visible = false;
        }

        private void m_cmdAddGroup_Click(object sender, EventArgs e)
        {
            Controller.AddNewGroupEmp();
        }

        private void m_cmdDelGroup_Click(object sender, EventArgs e)
        {
            Controller.DelGroupEmp();
        }
        #endregion
    }
}
