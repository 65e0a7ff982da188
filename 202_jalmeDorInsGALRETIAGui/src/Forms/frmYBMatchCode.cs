using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    /// <summary>
    /// 医保目录对照(frmYBMatchCode): no file of the tree held this screen; written plainly from what clsCtl_YBMatchCode uses:
    /// the controls and values it reads and sets, one button per action of the controller, the controller's
    /// load on Load.
    /// </summary>
    public class frmYBMatchCode : frmMDI_Child_Base
    {
        internal jalmeDor.Base.Control.UCComboBoxEx cboType;
        internal System.Windows.Forms.DataGridView m_ItemInfo;
        internal jalmeDor.Base.Control.exComboBox m_cmbType;
        internal System.Windows.Forms.DataGridView m_girdExamine;
        internal System.Windows.Forms.DataGridView m_gridItems;
        internal System.Windows.Forms.RadioButton m_rbtDone;
        internal System.Windows.Forms.RadioButton m_rbtNotDone;
        internal jalmeDor.Base.Control.UCTextBoxEx m_txtContent;
        internal jalmeDor.Base.Control.UCComboBoxEx ucComboBoxEx1;

        public frmYBMatchCode()
        {
            InitializeComponent();
        }

        //创建Controller
        public override void CreateController()
        {
            this.objController = new clsCtl_YBMatchCode();
            this.objController.Set_GUI_Apperance(this);
        }

        private void frmYBMatchCode_Load(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthFillCat();
        }

        private void btn_m_mthFillCat_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthFillCat();
        }

        private void btn_m_mthFindChargeItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthFindChargeItem();
        }

        private void btn_m_mthItemsCharge_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthItemsCharge();
        }

        private void btn_m_mthAddItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthAddItem();
        }

        private void btn_m_mthModifyItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthModifyItem();
        }

        private void btn_m_mthStopUseItem_Click(object sender, EventArgs e)
        {
            ((clsCtl_YBMatchCode)this.objController).m_mthStopUseItem();
        }

        private void InitializeComponent()
        {
            FlowLayoutPanel pnlInput = new FlowLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.cboType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "目录类型", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.cboType);
            this.m_ItemInfo = new System.Windows.Forms.DataGridView();
            this.m_ItemInfo.Name = "m_ItemInfo";
            this.m_ItemInfo.Dock = DockStyle.Fill;
            this.m_ItemInfo.AllowUserToAddRows = false;
            this.m_ItemInfo.ReadOnly = false;
            this.m_cmbType = new jalmeDor.Base.Control.exComboBox();
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "项目分类", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_cmbType);
            this.m_girdExamine = new System.Windows.Forms.DataGridView();
            this.m_girdExamine.Name = "m_girdExamine";
            this.m_girdExamine.Dock = DockStyle.Fill;
            this.m_girdExamine.AllowUserToAddRows = false;
            this.m_girdExamine.ReadOnly = false;
            this.m_gridItems = new System.Windows.Forms.DataGridView();
            this.m_gridItems.Name = "m_gridItems";
            this.m_gridItems.Dock = DockStyle.Fill;
            this.m_gridItems.AllowUserToAddRows = false;
            this.m_gridItems.ReadOnly = false;
            this.m_rbtDone = new System.Windows.Forms.RadioButton();
            this.m_rbtDone.Name = "m_rbtDone";
            this.m_rbtDone.Text = "已对照";
            this.m_rbtDone.AutoSize = true;
            pnlInput.Controls.Add(this.m_rbtDone);
            this.m_rbtNotDone = new System.Windows.Forms.RadioButton();
            this.m_rbtNotDone.Name = "m_rbtNotDone";
            this.m_rbtNotDone.Text = "未对照";
            this.m_rbtNotDone.AutoSize = true;
            pnlInput.Controls.Add(this.m_rbtNotDone);
            this.m_txtContent = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "检索", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.m_txtContent);
            this.ucComboBoxEx1 = new jalmeDor.Base.Control.UCComboBoxEx();
            this.ucComboBoxEx1.Name = "ucComboBoxEx1";
            this.ucComboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ucComboBoxEx1.Items.AddRange(new object[] { "药品", "诊疗项目", "医用耗材" });
            this.ucComboBoxEx1.Size = new Size(140, 23);
            pnlInput.Controls.Add(new Label() { Text = "对码类别", AutoSize = true, Margin = new Padding(3, 6, 0, 0) });
            pnlInput.Controls.Add(this.ucComboBoxEx1);
            UCButtonEx btn_m_mthFillCat = new UCButtonEx();
            btn_m_mthFillCat.Text = "刷新类型";
            btn_m_mthFillCat.Size = new Size(110, 28);
            btn_m_mthFillCat.Click += new EventHandler(this.btn_m_mthFillCat_Click);
            pnlButtons.Controls.Add(btn_m_mthFillCat);
            UCButtonEx btn_m_mthFindChargeItem = new UCButtonEx();
            btn_m_mthFindChargeItem.Text = "查询";
            btn_m_mthFindChargeItem.Size = new Size(110, 28);
            btn_m_mthFindChargeItem.Click += new EventHandler(this.btn_m_mthFindChargeItem_Click);
            pnlButtons.Controls.Add(btn_m_mthFindChargeItem);
            UCButtonEx btn_m_mthItemsCharge = new UCButtonEx();
            btn_m_mthItemsCharge.Text = "理论价格";
            btn_m_mthItemsCharge.Size = new Size(110, 28);
            btn_m_mthItemsCharge.Click += new EventHandler(this.btn_m_mthItemsCharge_Click);
            pnlButtons.Controls.Add(btn_m_mthItemsCharge);
            UCButtonEx btn_m_mthAddItem = new UCButtonEx();
            btn_m_mthAddItem.Text = "新增对码";
            btn_m_mthAddItem.Size = new Size(110, 28);
            btn_m_mthAddItem.Click += new EventHandler(this.btn_m_mthAddItem_Click);
            pnlButtons.Controls.Add(btn_m_mthAddItem);
            UCButtonEx btn_m_mthModifyItem = new UCButtonEx();
            btn_m_mthModifyItem.Text = "修改对码";
            btn_m_mthModifyItem.Size = new Size(110, 28);
            btn_m_mthModifyItem.Click += new EventHandler(this.btn_m_mthModifyItem_Click);
            pnlButtons.Controls.Add(btn_m_mthModifyItem);
            UCButtonEx btn_m_mthStopUseItem = new UCButtonEx();
            btn_m_mthStopUseItem.Text = "停用对码";
            btn_m_mthStopUseItem.Size = new Size(110, 28);
            btn_m_mthStopUseItem.Click += new EventHandler(this.btn_m_mthStopUseItem_Click);
            pnlButtons.Controls.Add(btn_m_mthStopUseItem);
            pnlInput.Dock = DockStyle.Top;
            pnlInput.AutoSize = true;
            pnlButtons.Dock = DockStyle.Top;
            pnlButtons.AutoSize = true;
            TableLayoutPanel pnlGrids = new TableLayoutPanel();
            pnlGrids.Dock = DockStyle.Fill;
            pnlGrids.ColumnCount = 1;
            pnlGrids.RowCount = 3;
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_ItemInfo, 0, 0);
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_girdExamine, 0, 1);
            pnlGrids.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            pnlGrids.Controls.Add(this.m_gridItems, 0, 2);
            this.Controls.Add(pnlGrids);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlInput);
            this.ClientSize = new Size(960, 640);
            this.Name = "frmYBMatchCode";
            this.Text = "医保目录对照";
            this.Load += new EventHandler(this.frmYBMatchCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
