// 医保目录对照(院内收费项目上传医保并对照): 原窗体设计文件缺失, 按控制器 clsCtl_YBCatalogMatch 所用的控件写出.
using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public partial class frmYBCatalogMatch : frmMDI_Child_Base
    {
        internal YBClassEnum ybEnum = YBClassEnum.ShiYiBao;
        internal exComboBox m_cmbType = new exComboBox();
        internal TextBox m_txtContent = new TextBox();
        internal RadioButton m_rbtAll = new RadioButton();
        internal RadioButton m_rbtDone = new RadioButton();
        internal RadioButton m_rbtNotDone = new RadioButton();
        internal DataGridView dgvHISChargeItems = new DataGridView();

        public frmYBCatalogMatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 省直医保入口 (菜单以此方法打开时按省直医保对照).
        /// </summary>
        public void ShowShengFenvelio()
        {
            ybEnum = YBClassEnum.ShengFenvelioYiBao;
            this.Show();
        }

        public override void CreateController()
        {
            objController = new clsCtl_YBCatalogMatch();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_YBCatalogMatch Controller
        {
            get { return (clsCtl_YBCatalogMatch)objController; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Text = "医保目录对照";

            FlowLayoutPanel flpTop = new FlowLayoutPanel() { Dock = DockStyle.Top, AutoSize = true };
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Width = 160;
            this.m_txtContent.Name = "m_txtContent";
            this.m_txtContent.Width = 160;
            this.m_rbtAll.Text = "全部";
            this.m_rbtAll.AutoSize = true;
            this.m_rbtAll.Checked = true;
            this.m_rbtDone.Text = "已对照";
            this.m_rbtDone.AutoSize = true;
            this.m_rbtNotDone.Text = "未对照";
            this.m_rbtNotDone.AutoSize = true;
            Button btnQuery = new Button() { Text = "查询", AutoSize = true };
            btnQuery.Click += (s, e) => Controller.m_mthQueryHISChargeItem();
            Button btnMatch = new Button() { Text = "上传对照", AutoSize = true };
            btnMatch.Click += (s, e) =>
            {
                // Mono 的复选框单元格勾选后存 bool 而不存 TrueValue; 换成 "T"/"F", 控制器按 "T" 取选中行.
                this.dgvHISChargeItems.EndEdit();
                foreach (DataGridViewRow row in this.dgvHISChargeItems.Rows)
                {
                    if (row.Cells[0].Value is bool)
                        row.Cells[0].Value = (bool)row.Cells[0].Value ? "T" : "F";
                }
                Controller.m_mthMatchItemConfrim();
            };
            Button btnClose = new Button() { Text = "关闭", AutoSize = true };
            btnClose.Click += (s, e) => this.Close();
            flpTop.Controls.Add(new Label() { Text = "类别", AutoSize = true });
            flpTop.Controls.Add(this.m_cmbType);
            flpTop.Controls.Add(new Label() { Text = "检索", AutoSize = true });
            flpTop.Controls.Add(this.m_txtContent);
            flpTop.Controls.Add(this.m_rbtAll);
            flpTop.Controls.Add(this.m_rbtDone);
            flpTop.Controls.Add(this.m_rbtNotDone);
            flpTop.Controls.Add(btnQuery);
            flpTop.Controls.Add(btnMatch);
            flpTop.Controls.Add(btnClose);

            // 第 0 列为选择列: 选中为 "T" (控制器按 Cells[0] == "T" 取选中行).
            DataGridViewCheckBoxColumn colSelect = new DataGridViewCheckBoxColumn() { Name = "colSelect", HeaderText = "选择", TrueValue = "T", FalseValue = "F", Width = 40 };
            this.dgvHISChargeItems.Name = "dgvHISChargeItems";
            this.dgvHISChargeItems.Dock = DockStyle.Fill;
            this.dgvHISChargeItems.AllowUserToAddRows = false;
            this.dgvHISChargeItems.Columns.Add(colSelect);

            this.Controls.Add(this.dgvHISChargeItems);
            this.Controls.Add(flpTop);
            this.Load += (s, e) => Controller.m_mthInit();
            this.ResumeLayout(false);
        }
    }
}
