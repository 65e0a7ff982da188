/*
 * Shows a checklist dialog for picking departments, diagnosis/treatment items or charge items,
 * depending on the flag passed to the constructor (0, 1 or 2). On Load it creates the controller
 * and fills the list from it, ticking rows whose id is already in the caller's matching list. The
 * item modes load entries only for the departments already in the department list. The 全选 and 反选
 * boxes tick all rows or invert the ticks, and 设置 opens a category form and reloads the list after
 * a save. On OK the ticked rows' ids and names are gathered into the public lists and the dialog
 * result is set to OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Login;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public partial class frmAidChooseAllDept : frmMDI_Child_Base
    {
        /// <summary>
        /// Created in Load rather than in the constructor, so every loader that uses it runs only
        /// after Load.
        /// </summary>
        clsCtl_DeptOrderdicWorkLoad m_objManager;

        /// <summary>
        /// 呼叫的类型:0,科室;1,诊疗项目;2,收费项目
        /// </summary>
        private int m_intOpenFlag = 0;

        /// <summary>
        /// Taken from the base form's login info; passed to the item queries and to the settings
        /// form.
        /// </summary>
        private string m_strEmpID = string.Empty;
        /// <summary>
        /// 选择的列表
        /// </summary>
        public System.Collections.Generic.List<string> m_lstSelectedItem;
        private System.Collections.Generic.List<string> m_lstSelectedOrderdic;
        public System.Collections.Generic.List<string> m_lstSelectedChargeItem;
        public System.Collections.Generic.List<string> m_lstSelectedDeptName;

        /// <summary>
        /// Public so the caller can set it before showing the form; the department query and the
        /// settings form both use it, and it starts empty.
        /// </summary>
        public string m_strHjalririaId = string.Empty;
        /// <summary>
        /// The three lists are kept by reference and used to pre-tick rows; lstDept also supplies
        /// the departments whose entries are loaded in modes 1 and 2.
        /// </summary>
        public frmAidChooseAllDept(int flag, List<string> lstDept, List<string> lstOrderdic, List<string> lstChargeItem)
        {
            InitializeComponent();
            this.m_intOpenFlag = flag;
            this.m_strEmpID = base.LoginInfo.m_strEmpID;
            this.m_lstSelectedItem = lstDept;
            this.m_lstSelectedOrderdic = lstOrderdic;
            this.m_lstSelectedChargeItem = lstChargeItem;
        }

        private void frmAidChooseForm_Load(object sender, EventArgs e)
        {
            this.m_objManager = new clsCtl_DeptOrderdicWorkLoad();
            this.m_mthIntial();
        }

        #region 初始化窗体
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void m_mthIntial()
        {
            // A flag other than 0, 1 or 2 leaves the list empty. Only the item modes show the
            // settings button.
            switch (m_intOpenFlag)
            {
                case 0://科室
                    this.m_mthLoadDeptByEmpId();
                    break;
                case 1://诊疗项目
                    this.btnSetting.Visible = true;
                    this.m_mthLoadOrderDic();
                    break;
                case 2://收费项目
                    this.btnSetting.Visible = true;
                    this.m_mthLoadChargeItem();
                    break;

            }
        }
        #endregion

        #region 加载科室
        /// <summary>
        /// 加载科室
        /// </summary>
        private void m_mthLoadDeptByEmpId()
        {
            this.listView1.Items.Clear();
            DataTable dtbDept = null;
            // A return value above zero counts as success; otherwise the list stays empty and a
            // message is shown.
            if (this.m_objManager.m_lngGetDeptList(this.m_strHjalririaId, ref dtbDept) > 0)
            {

                DataRow drwDept = null;

                for (int i = 0; i < dtbDept.Rows.Count; i++)
                {
                    drwDept = dtbDept.Rows[i];
                    ListViewItem litDept = new ListViewItem("");

                    litDept.SubItems.Add(drwDept["code_vchr"].ToString());
                    litDept.SubItems.Add(drwDept["deptname_vchr"].ToString());
                    // Column 4 has width 0, so the id is stored in the row but not visible;
                    // btnOK_Click reads it back as SubItems[3].
                    litDept.SubItems.Add(drwDept["deptid_chr"].ToString());//隐藏列
                    // A department is pre-ticked when its id is already in the caller's list, so
                    // reopening the dialog restores the earlier choice.
                    if (this.m_lstSelectedItem.IndexOf(drwDept["deptid_chr"].ToString()) >= 0)
                    {
                        litDept.Checked = true;
                    }

                    this.listView1.Items.Add(litDept);
                }
            }
            else
            {
                MessageBox.Show("获取科室列表失败!", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }
        #endregion

        #region 加载诊疗项目
        /// <summary>
        /// 加载诊疗项目
        /// </summary>
        private void m_mthLoadOrderDic()
        {
            this.listView1.Items.Clear();

            DataTable dtbOrderdic = null;
            this.lblTitle.Text = "请选择要统计的诊疗项目：";
            // In the item modes the second visible column shows the department name instead of a
            // code.
            this.listView1.Columns[1].Text = "科室";

            // Entries are fetched per department, so with no department chosen the message is
            // shown and the list stays empty.
            if (this.m_lstSelectedItem.Count == 0)
            {
                MessageBox.Show("项目没显示! 请选择至少一个科室", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                // The last argument selects the kind of entry (1 here, 2 for charge items); on a
                // non-positive return nothing is listed and no message is shown.
                if (this.m_objManager.m_lngGetEntry(this.m_lstSelectedItem, ref dtbOrderdic, this.m_strEmpID, 1) > 0)
                {
                    DataRow drwOrderdic = null;
                    for (int i = 0; i < dtbOrderdic.Rows.Count; i++)
                    {
                        drwOrderdic = dtbOrderdic.Rows[i];
                        ListViewItem litOrderdic = new ListViewItem("");

                        litOrderdic.SubItems.Add(drwOrderdic["deptname_vchr"].ToString());
                        litOrderdic.SubItems.Add(drwOrderdic["name_chr"].ToString());
                        litOrderdic.SubItems.Add(drwOrderdic["orderdicid_chr"].ToString());
                        if (this.m_lstSelectedOrderdic.IndexOf(drwOrderdic["orderdicid_chr"].ToString()) >= 0)
                        {
                            litOrderdic.Checked = true;
                        }

                        this.listView1.Items.Add(litOrderdic);
                    }
                }

                // With no earlier item choice every row starts ticked; setting ckbAll.Checked
                // raises its CheckedChanged handler, which does the ticking.
                if (this.m_lstSelectedOrderdic.Count == 0)
                {
                    ckbAll.Checked = true;
                }

            }



        }

        /// <summary>
        /// 加载收费项目
        /// </summary>
        private void m_mthLoadChargeItem()
        {
            this.listView1.Items.Clear();

            DataTable dtbChargeItem = null;

            this.lblTitle.Text = "请选择要统计的收费项目：";
            this.listView1.Columns[1].Text = "科室";

            if (this.m_lstSelectedItem.Count == 0)
            {
                MessageBox.Show("收费项目没显示! 请选择至少一个科室", "示例平台", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                if (this.m_objManager.m_lngGetEntry(this.m_lstSelectedItem, ref dtbChargeItem, this.m_strEmpID, 2) > 0)
                {
                    DataRow drwChargeItem = null;
                    for (int i = 0; i < dtbChargeItem.Rows.Count; i++)
                    {
                        drwChargeItem = dtbChargeItem.Rows[i];
                        ListViewItem litChargeItem = new ListViewItem("");

                        litChargeItem.SubItems.Add(drwChargeItem["deptname_vchr"].ToString());
                        litChargeItem.SubItems.Add(drwChargeItem["name_chr"].ToString());
                        // Charge item rows read their id from the same orderdicid_chr column as
                        // diagnosis rows.
                        litChargeItem.SubItems.Add(drwChargeItem["orderdicid_chr"].ToString());
                        if (this.m_lstSelectedChargeItem.IndexOf(drwChargeItem["orderdicid_chr"].ToString()) >= 0)
                        {
                            litChargeItem.Checked = true;
                        }

                        this.listView1.Items.Add(litChargeItem);
                    }
                }

                if (this.m_lstSelectedChargeItem.Count == 0)
                {
                    ckbAll.Checked = true;
                }
            }

        }


        #endregion

        /// <summary>
        /// Every row takes the state of the box, so unticking it clears all rows. Ticking it also
        /// clears 反选; chkNot's handler is bound to Click, not CheckedChanged, so clearing it here
        /// does not invert the rows again.
        /// </summary>
        private void ckbAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count > 0)
            {
                foreach (ListViewItem item in this.listView1.Items)
                {
                    item.Checked = this.ckbAll.Checked;
                }
            }
            if (this.ckbAll.Checked)
            {
                this.chkNot.Checked = false;
            }
        }

        /// <summary>
        /// Bound to chkNot's Click. When the click leaves the box ticked, each row's tick is
        /// flipped: rows A ticked and B unticked become A unticked and B ticked.
        /// </summary>
        private void chkNot_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkNot.Checked)
            {
                if (this.listView1.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.listView1.Items)
                    {
                        item.Checked = (!item.Checked ? true : false);
                    }
                }
            }
            else if (this.ckbAll.Checked)
            {
                // When 反选 is cleared while 全选 is ticked, all rows are ticked first, then 全选 is
                // cleared, which runs its handler again with the unticked state.
                this.ckbAll_CheckedChanged(sender, null);
                this.ckbAll.Checked = false;
            }
        }

        /// <summary>
        /// The settings form gets the mode, employee id and hjalriria id; the list is rebuilt only
        /// when that form reports a save, and the rebuild re-applies the earlier ticks.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            frmDeptOrderdicCat frmDDCat = new frmDeptOrderdicCat(this.m_intOpenFlag, this.m_strEmpID, this.m_strHjalririaId);
            frmDDCat.ShowDialog();
            if (frmDDCat.m_blnIsSaved)
            {
                m_mthIntial();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // New lists are created instead of clearing the ones passed in, so the caller must
            // read these fields after the dialog returns OK.
            this.m_lstSelectedItem = new System.Collections.Generic.List<string>();

            this.m_lstSelectedDeptName = new System.Collections.Generic.List<string>();

            foreach (ListViewItem lvi in this.listView1.Items)
            {
                if (lvi.Checked)
                {
                    // In every mode column 3 holds the row's id and column 2 its name, so in the
                    // item modes these lists hold item ids and item names.
                    this.m_lstSelectedItem.Add(lvi.SubItems[3].Text);
                    this.m_lstSelectedDeptName.Add(lvi.SubItems[2].Text);
                }
            }
            // Setting DialogResult closes a form shown with ShowDialog; the button itself has
            // DialogResult None.
            DialogResult = DialogResult.OK;
        }




    }
}
