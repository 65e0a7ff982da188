// 护理表单模板维护 (clsCtl_Template 的界面): 左侧模板树(右键: 新建/预览/删除), 右侧子模板的数据元(可添加、排序、保存).
// No file of the part held it; written from the controller's uses.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.Util;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Gui
{
    public class frmTemplate : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        internal TreeView tvTemplate;
        internal DataGridView dgvTempElment;
        internal ToolStripMenuItem 新建ToolStripMenuItem;
        internal ToolStripMenuItem toolStripMenuItem1;
        internal ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip cmsTemplate;
        private ComboBox cboDataElement;
        private Button btnAddElement;
        private Button btnRemoveElement;
        private Button btnSave;
        private Panel pnlTop;
        private SplitContainer splMain;

        public frmTemplate()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_Template();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Template Controller
        {
            get { return (clsCtl_Template)objController; }
        }

        private void InitializeComponent()
        {
            this.tvTemplate = new TreeView();
            this.dgvTempElment = new DataGridView();
            this.cmsTemplate = new ContextMenuStrip();
            this.新建ToolStripMenuItem = new ToolStripMenuItem("新建表单");
            this.toolStripMenuItem1 = new ToolStripMenuItem("预览");
            this.toolStripMenuItem2 = new ToolStripMenuItem("删除");
            this.cboDataElement = new ComboBox();
            this.btnAddElement = new Button();
            this.btnRemoveElement = new Button();
            this.btnSave = new Button();
            this.pnlTop = new Panel();
            this.splMain = new SplitContainer();
            // 模板树
            this.cmsTemplate.Items.AddRange(new ToolStripItem[] { this.新建ToolStripMenuItem, this.toolStripMenuItem1, this.toolStripMenuItem2 });
            this.新建ToolStripMenuItem.Click += new EventHandler(this.新建ToolStripMenuItem_Click);
            this.toolStripMenuItem1.Click += (s, e) => Controller.m_mthPreviewTemplate();
            this.toolStripMenuItem2.Click += (s, e) =>
            {
                if (MessageBox.Show("确定删除该表单？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    Controller.m_mthDeleteTemplate();
            };
            this.tvTemplate.Dock = DockStyle.Fill;
            this.tvTemplate.HideSelection = false;
            this.tvTemplate.FullRowSelect = true;
            this.tvTemplate.ContextMenuStrip = this.cmsTemplate;
            this.tvTemplate.AfterSelect += (s, e) => Controller.m_mthSelectTemplate();
            this.tvTemplate.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) this.tvTemplate.SelectedNode = e.Node; };
            // 数据元
            this.dgvTempElment.Dock = DockStyle.Fill;
            this.dgvTempElment.AllowUserToAddRows = false;
            this.dgvTempElment.RowHeadersVisible = false;
            this.dgvTempElment.BackgroundColor = Color.White;
            this.dgvTempElment.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTempElment.Columns.Add(new DataGridViewTextBoxColumn { Name = "deid", HeaderText = "数据元ID", ReadOnly = true, FillWeight = 20 });
            this.dgvTempElment.Columns.Add(new DataGridViewTextBoxColumn { Name = "dename", HeaderText = "数据元名称", ReadOnly = true, FillWeight = 60 });
            this.dgvTempElment.Columns.Add(new DataGridViewTextBoxColumn { Name = "sortid", HeaderText = "排序", FillWeight = 20 });
            this.cboDataElement.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDataElement.SetBounds(6, 7, 240, 24);
            this.btnAddElement.Text = "添加数据元";
            this.btnAddElement.SetBounds(252, 4, 90, 28);
            this.btnAddElement.Click += new EventHandler(this.btnAddElement_Click);
            this.btnRemoveElement.Text = "移除";
            this.btnRemoveElement.SetBounds(348, 4, 60, 28);
            this.btnRemoveElement.Click += (s, e) => { if (this.dgvTempElment.CurrentRow != null) this.dgvTempElment.Rows.Remove(this.dgvTempElment.CurrentRow); };
            this.btnSave.Text = "保存";
            this.btnSave.SetBounds(414, 4, 60, 28);
            this.btnSave.Click += (s, e) => Controller.m_mthSaveTemplateElement();
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 36;
            this.pnlTop.Controls.AddRange(new Control[] { this.cboDataElement, this.btnAddElement, this.btnRemoveElement, this.btnSave });
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.SplitterDistance = 260;
            this.splMain.Panel1.Controls.Add(this.tvTemplate);
            this.splMain.Panel2.Controls.Add(this.dgvTempElment);
            this.splMain.Panel2.Controls.Add(this.pnlTop);
            this.ClientSize = new Size(1000, 640);
            this.Controls.Add(this.splMain);
            this.Font = new Font("微软雅黑", 9F);
            this.Name = "frmTemplate";
            this.Text = "护理表单模板维护";
            this.Load += new EventHandler(this.frmTemplate_Load);
        }

        private void frmTemplate_Load(object sender, EventArgs e)
        {
            Controller.m_mthGetTemplate();
            DataTable dtElement;
            new clsDcl_Common().m_lngGetDataElement(string.Empty, string.Empty, out dtElement);
            if (!dtElement.IsNullOrEmpty())
            {
                this.cboDataElement.DisplayMember = "dename";
                this.cboDataElement.ValueMember = "deid";
                this.cboDataElement.DataSource = dtElement;
            }
        }

        private void btnAddElement_Click(object sender, EventArgs e)
        {
            DataRow drTemp;
            DataRowView drv = this.cboDataElement.SelectedItem as DataRowView;
            if (drv == null || !Controller.IsTreeNode(out drTemp)) return;
            string strDeid = drv["deid"].ToString();
            foreach (DataGridViewRow row in this.dgvTempElment.Rows)
            {
                if (row.Cells["deid"].Value != null && row.Cells["deid"].Value.ToString() == strDeid) return;
            }
            this.dgvTempElment.Rows.Add(strDeid, drv["dename"].ToString(), (this.dgvTempElment.Rows.Count + 1).ToString());
        }

        /// <summary>
        /// 在选中的分类下新建表单(名称、对应的平台表名)
        /// </summary>
        private void 新建ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataRow drRoot = this.tvTemplate.SelectedNode == null ? null : this.tvTemplate.SelectedNode.Tag as DataRow;
            if (drRoot == null) return;
            string strName = Microsoft.VisualBasic.Interaction.InputBox("表单名称：", "新建表单", string.Empty);
            if (string.IsNullOrEmpty(strName.Trim())) return;
            string strTable = Microsoft.VisualBasic.Interaction.InputBox("对应平台表名：", "新建表单", string.Empty);
            long lngRes = new clsDcl_Common().m_lngAddTemplate(strName.Trim(), drRoot["temptype"].ToString(), drRoot["tempid"].ToString(), strTable.Trim());
            if (lngRes > 0)
            {
                Controller.m_mthGetTemplate();
            }
            else
            {
                UtilHelper.ShowWarn("新建失败");
            }
        }
    }
}
