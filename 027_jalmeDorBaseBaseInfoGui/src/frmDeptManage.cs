using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 部门(科室)维护
    /// Department maintenance: the left tree holds each hjalriria with its departments, the right
    /// side the selected department. clsCtl_Department reads and fills the controls below.
    /// </summary>
    public partial class frmDeptManage : frmMDI_Child_Base
    {
        internal TreeView tv1;
        internal Label lbl_Id;
        internal UCComboBoxEx m_cboHjalriria;
        internal UCTextBoxEx txt_parentName;
        internal UCTextBoxEx txtCode;
        internal UCTextBoxEx txt_shortNo;
        internal UCTextBoxEx txt_deptName;
        internal UCTextBoxEx txt_pyCode;
        internal UCComboBoxEx cbo_category;
        internal UCComboBoxEx cbo_inpat;
        internal UCComboBoxEx cbo_attribute;
        internal UCTextBoxEx m_txtBedCount;
        internal UCCheckBoxEx m_ckPutMedcine;
        internal UCTextBoxEx txt_address;
        internal UCTextBoxEx txt_deptinfo;
        internal UCRadioButtonEx rdo_addItem;
        internal UCRadioButtonEx rdo_updItem;
        internal UCButtonEx btn_save;
        internal UCButtonEx btn_del;
        internal UCButtonEx btnStop;
        internal UCButtonEx btnYBUpload;
        internal UCButtonEx btnExtend;
        internal UCButtonEx btnExit;

        public frmDeptManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Department();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Department Controller
        {
            get { return (clsCtl_Department)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.tv1 = new TreeView();
            this.lbl_Id = new Label();
            this.m_cboHjalriria = new UCComboBoxEx();
            this.txt_parentName = new UCTextBoxEx();
            this.txtCode = new UCTextBoxEx();
            this.txt_shortNo = new UCTextBoxEx();
            this.txt_deptName = new UCTextBoxEx();
            this.txt_pyCode = new UCTextBoxEx();
            this.cbo_category = new UCComboBoxEx();
            this.cbo_inpat = new UCComboBoxEx();
            this.cbo_attribute = new UCComboBoxEx();
            this.m_txtBedCount = new UCTextBoxEx();
            this.m_ckPutMedcine = new UCCheckBoxEx();
            this.txt_address = new UCTextBoxEx();
            this.txt_deptinfo = new UCTextBoxEx();
            this.rdo_addItem = new UCRadioButtonEx();
            this.rdo_updItem = new UCRadioButtonEx();
            this.btn_save = new UCButtonEx();
            this.btn_del = new UCButtonEx();
            this.btnStop = new UCButtonEx();
            this.btnYBUpload = new UCButtonEx();
            this.btnExtend = new UCButtonEx();
            this.btnExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlMode = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // tv1
            // 
            this.tv1.Dock = DockStyle.Left;
            this.tv1.HideSelection = false;
            this.tv1.Name = "tv1";
            this.tv1.Width = 280;
            this.tv1.AfterSelect += new TreeViewEventHandler(this.tv1_AfterSelect);
            // 
            // lbl_Id
            // 
            this.lbl_Id.Name = "lbl_Id";
            this.lbl_Id.Visible = false;
            // 
            // mode
            // 
            this.rdo_addItem.AutoSize = true;
            this.rdo_addItem.Name = "rdo_addItem";
            this.rdo_addItem.Text = "添加子部门";
            this.rdo_addItem.CheckedChanged += new EventHandler(this.rdo_CheckedChanged);
            this.rdo_updItem.AutoSize = true;
            this.rdo_updItem.Checked = true;
            this.rdo_updItem.Name = "rdo_updItem";
            this.rdo_updItem.Text = "修改部门";
            this.rdo_updItem.CheckedChanged += new EventHandler(this.rdo_CheckedChanged);
            pnlMode.AutoSize = true;
            pnlMode.Controls.Add(this.rdo_updItem);
            pnlMode.Controls.Add(this.rdo_addItem);
            // 
            // detail
            // 
            this.m_cboHjalriria.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboHjalriria.Name = "m_cboHjalriria";
            this.txt_parentName.Name = "txt_parentName";
            this.txt_parentName.ReadOnly = true;
            this.txt_parentName.Tag = "";
            this.txtCode.Name = "txtCode";
            this.txt_shortNo.Name = "txt_shortNo";
            this.txt_deptName.Name = "txt_deptName";
            this.txt_deptName.Leave += new EventHandler(this.txt_deptName_Leave);
            this.txt_pyCode.Name = "txt_pyCode";
            this.cbo_category.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_category.Name = "cbo_category";
            this.cbo_inpat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_inpat.Name = "cbo_inpat";
            this.cbo_attribute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbo_attribute.Name = "cbo_attribute";
            this.m_txtBedCount.Name = "m_txtBedCount";
            this.m_ckPutMedcine.AutoSize = true;
            this.m_ckPutMedcine.Name = "m_ckPutMedcine";
            this.m_ckPutMedcine.Text = "摆药";
            this.txt_address.Name = "txt_address";
            this.txt_deptinfo.Multiline = true;
            this.txt_deptinfo.Name = "txt_deptinfo";
            this.txt_deptinfo.Height = 80;
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddRow(tblDetail, "", pnlMode);
            m_mthAddRow(tblDetail, "所属医院:", this.m_cboHjalriria);
            m_mthAddRow(tblDetail, "上级部门:", this.txt_parentName);
            m_mthAddRow(tblDetail, "部门编码:", this.txtCode);
            m_mthAddRow(tblDetail, "门诊编号:", this.txt_shortNo);
            m_mthAddRow(tblDetail, "部门名称:", this.txt_deptName);
            m_mthAddRow(tblDetail, "拼 音 码:", this.txt_pyCode);
            m_mthAddRow(tblDetail, "类    别:", this.cbo_category);
            m_mthAddRow(tblDetail, "门诊住院:", this.cbo_inpat);
            m_mthAddRow(tblDetail, "属    性:", this.cbo_attribute);
            m_mthAddRow(tblDetail, "床 位 数:", this.m_txtBedCount);
            m_mthAddRow(tblDetail, "", this.m_ckPutMedcine);
            m_mthAddRow(tblDetail, "地    址:", this.txt_address);
            m_mthAddRow(tblDetail, "科室简介:", this.txt_deptinfo);
            // 
            // buttons
            // 
            m_mthSetButton(this.btn_save, "btn_save", "保存(&S)", new EventHandler(this.btn_save_Click));
            m_mthSetButton(this.btn_del, "btn_del", "删除(&D)", new EventHandler(this.btn_del_Click));
            m_mthSetButton(this.btnStop, "btnStop", "停用", new EventHandler(this.btnStop_Click));
            m_mthSetButton(this.btnYBUpload, "btnYBUpload", "科室信息上传", new EventHandler(this.btnYBUpload_Click));
            m_mthSetButton(this.btnExtend, "btnExtend", "扩展信息", new EventHandler(this.btnExtend_Click));
            m_mthSetButton(this.btnExit, "btnExit", "退出(&E)", new EventHandler(this.btnExit_Click));
            this.btnYBUpload.Width = 120;
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 84;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnExit, this.btnExtend, this.btnYBUpload, this.btnStop, this.btn_del, this.btn_save });
            // 
            // frmDeptManage
            // 
            this.ClientSize = new Size(860, 600);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.tv1);
            this.Controls.Add(this.lbl_Id);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmDeptManage";
            this.Text = "部门维护";
            this.Load += new EventHandler(this.frmDeptManage_Load);
            this.ResumeLayout(false);
        }

        private static void m_mthAddRow(TableLayoutPanel p_tbl, string p_strCaption, System.Windows.Forms.Control p_ctl)
        {
            int intRow = p_tbl.RowCount++;
            p_tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Label lbl = new Label();
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Left;
            lbl.Text = p_strCaption;
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            p_tbl.Controls.Add(lbl, 0, intRow);
            p_tbl.Controls.Add(p_ctl, 1, intRow);
        }

        private static void m_mthSetButton(UCButtonEx p_btn, string p_strName, string p_strText, EventHandler p_evt)
        {
            p_btn.Name = p_strName;
            p_btn.Text = p_strText;
            p_btn.Size = new Size(90, 32);
            p_btn.Click += p_evt;
        }
        #endregion

        #region 事件
        private void frmDeptManage_Load(object sender, EventArgs e)
        {
            // The hjalriria table that the tree's first level is built from is loaded with the
            // combo boxes, so they come first.
            Controller.m_FillComboBox();
            Controller.fillDepartTree();
        }

        private void tv1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.m_mthSetHjalririaEnabled(e.Node);
            Controller.m_mthAddSubDeptEnabled(e.Node);
            Controller.m_mthSetModifyEnabled(e.Node, this.rdo_addItem.Checked);
            Controller.treeNodeAfterSelect(e.Node);
        }

        private void rdo_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked || this.tv1.SelectedNode == null)
                return;
            tv1_AfterSelect(this.tv1, new TreeViewEventArgs(this.tv1.SelectedNode));
        }

        private void txt_deptName_Leave(object sender, EventArgs e)
        {
            if (this.txt_deptName.Text.Trim() != string.Empty)
                Controller.m_lngGetpy();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode == null)
            {
                MessageBox.Show("请先选择部门！", this.Text);
                return;
            }
            if (!Controller.validSave())
                return;
            if (this.rdo_addItem.Checked)
                Controller.addItem();
            else
                Controller.updItem();
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode != null)
                Controller.delItem();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode != null)
                Controller.stopItem();
        }

        private void btnYBUpload_Click(object sender, EventArgs e)
        {
            if (this.tv1.SelectedNode != null)
                Controller.m_mthDepartYBUpload();
        }

        private void btnExtend_Click(object sender, EventArgs e)
        {
            Controller.m_mthOpenTableColumnExtend();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
