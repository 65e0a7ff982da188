using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童接种信息(日常接种管理): 按身份证编码/儿童姓名/家庭住址查找儿童, 显示其接种记录;
    /// 由计免儿童综合查询(ctlInoculateIntegrateSelect)双击打开, 多个儿童时由 frmChildInfo 选择。
    /// 界面按控制类 clsCtl_ChildInoculateInfo 所用的成员写成(原界面文件不在源码中)。
    /// </summary>
    public class ctlChildInoculateInfo : UserControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 成员变量
        private clsCtl_ChildInoculateInfo m_objController = null;
        /// <summary>
        /// 疫苗、接种单位字典是否已读取
        /// </summary>
        private bool m_blnDictLoaded = false;

        internal ListView m_lsvInoculate;
        private ColumnHeader m_colBacterinCode;
        private ColumnHeader m_colBacterinName;
        private ColumnHeader m_colIsFirst;
        private ColumnHeader m_colAcusCount;
        private ColumnHeader m_colInoculateDat;
        private ColumnHeader m_colInoculateAddress;
        private ColumnHeader m_colRemark;
        private Panel m_pnlTop;
        private ComboBox m_cboFindKind;
        private TextBox m_txtCondition;
        private Button m_cmdFind;
        private Button m_cmdQuery;
        private Button m_cmdInhabitant;
        private Label m_lblChild;
        #endregion

        public ctlChildInoculateInfo()
        {
            InitializeComponent();
            m_objController = new clsCtl_ChildInoculateInfo(this);
        }

        /// <summary>
        /// 当前儿童: 设置后在激活时显示其接种记录
        /// </summary>
        public clsChildBaseMinInfo_VO M_objCurrentChild
        {
            get { return m_objController.m_objCurrentChild; }
            set { m_objController.m_objCurrentChild = value; }
        }

        private void InitializeComponent()
        {
            this.m_pnlTop = new Panel();
            this.m_cboFindKind = new ComboBox();
            this.m_txtCondition = new TextBox();
            this.m_cmdFind = new Button();
            this.m_cmdQuery = new Button();
            this.m_cmdInhabitant = new Button();
            this.m_lblChild = new Label();
            this.m_lsvInoculate = new ListView();
            this.m_colBacterinCode = new ColumnHeader();
            this.m_colBacterinName = new ColumnHeader();
            this.m_colIsFirst = new ColumnHeader();
            this.m_colAcusCount = new ColumnHeader();
            this.m_colInoculateDat = new ColumnHeader();
            this.m_colInoculateAddress = new ColumnHeader();
            this.m_colRemark = new ColumnHeader();
            this.m_pnlTop.SuspendLayout();
            this.SuspendLayout();
            // m_cboFindKind: 1:身份证编码；2:儿童姓名；3:家庭住址
            this.m_cboFindKind.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboFindKind.Items.AddRange(new object[] { "身份证编码", "儿童姓名", "家庭住址" });
            this.m_cboFindKind.Location = new Point(8, 8);
            this.m_cboFindKind.Size = new Size(100, 20);
            this.m_cboFindKind.SelectedIndex = 1;
            // m_txtCondition
            this.m_txtCondition.Location = new Point(114, 8);
            this.m_txtCondition.Size = new Size(160, 21);
            this.m_txtCondition.KeyDown += new KeyEventHandler(this.m_txtCondition_KeyDown);
            // m_cmdFind
            this.m_cmdFind.Location = new Point(280, 6);
            this.m_cmdFind.Size = new Size(70, 24);
            this.m_cmdFind.Text = "查找(&F)";
            this.m_cmdFind.Click += new EventHandler(this.m_cmdFind_Click);
            // m_cmdQuery
            this.m_cmdQuery.Location = new Point(356, 6);
            this.m_cmdQuery.Size = new Size(100, 24);
            this.m_cmdQuery.Text = "综合查询(&Q)";
            this.m_cmdQuery.Click += new EventHandler(this.m_cmdQuery_Click);
            // m_cmdInhabitant
            this.m_cmdInhabitant.Location = new Point(462, 6);
            this.m_cmdInhabitant.Size = new Size(100, 24);
            this.m_cmdInhabitant.Text = "居民档案(&R)";
            this.m_cmdInhabitant.Click += new EventHandler(this.m_cmdInhabitant_Click);
            // m_lblChild
            this.m_lblChild.AutoSize = true;
            this.m_lblChild.Location = new Point(8, 38);
            // m_pnlTop
            this.m_pnlTop.Controls.Add(this.m_cboFindKind);
            this.m_pnlTop.Controls.Add(this.m_txtCondition);
            this.m_pnlTop.Controls.Add(this.m_cmdFind);
            this.m_pnlTop.Controls.Add(this.m_cmdQuery);
            this.m_pnlTop.Controls.Add(this.m_cmdInhabitant);
            this.m_pnlTop.Controls.Add(this.m_lblChild);
            this.m_pnlTop.Dock = DockStyle.Top;
            this.m_pnlTop.Height = 60;
            // m_lsvInoculate
            this.m_colBacterinCode.Text = "疫苗编码";
            this.m_colBacterinCode.Width = 80;
            this.m_colBacterinName.Text = "疫苗名称";
            this.m_colBacterinName.Width = 150;
            this.m_colIsFirst.Text = "首次";
            this.m_colIsFirst.Width = 50;
            this.m_colAcusCount.Text = "针次";
            this.m_colAcusCount.Width = 50;
            this.m_colInoculateDat.Text = "接种日期";
            this.m_colInoculateDat.Width = 90;
            this.m_colInoculateAddress.Text = "接种单位";
            this.m_colInoculateAddress.Width = 150;
            this.m_colRemark.Text = "备注";
            this.m_colRemark.Width = 200;
            this.m_lsvInoculate.Columns.AddRange(new ColumnHeader[] {
                this.m_colBacterinCode, this.m_colBacterinName, this.m_colIsFirst, this.m_colAcusCount,
                this.m_colInoculateDat, this.m_colInoculateAddress, this.m_colRemark });
            this.m_lsvInoculate.Dock = DockStyle.Fill;
            this.m_lsvInoculate.FullRowSelect = true;
            this.m_lsvInoculate.GridLines = true;
            this.m_lsvInoculate.View = View.Details;
            // ctlChildInoculateInfo
            this.Controls.Add(this.m_lsvInoculate);
            this.Controls.Add(this.m_pnlTop);
            this.AccessibleDescription = "儿童接种信息";
            this.Name = "ctlChildInoculateInfo";
            this.Size = new Size(800, 500);
            this.m_pnlTop.ResumeLayout(false);
            this.m_pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        #region 事件
        private void m_cmdFind_Click(object sender, EventArgs e)
        {
            if (m_txtCondition.Text.Trim().Length == 0) return;
            m_mthLoadDict();
            m_objController.m_mthFindChild(m_cboFindKind.SelectedIndex + 1, m_txtCondition.Text.Trim());
        }

        private void m_txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) m_cmdFind_Click(sender, EventArgs.Empty);
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            m_objController.m_mthShowQuery();
        }

        private void m_cmdInhabitant_Click(object sender, EventArgs e)
        {
            m_objController.m_mthShowChildInfo();
        }
        #endregion

        /// <summary>
        /// 读取疫苗和接种单位字典(只读一次)
        /// </summary>
        private void m_mthLoadDict()
        {
            if (m_blnDictLoaded) return;
            m_objController.m_mthGetMinBacterins();
            m_objController.m_mthGetHjalririaInfo();
            m_blnDictLoaded = true;
        }

        #region IWorkItem 成员
        public string Title
        {
            get { return this.AccessibleDescription; }
        }

        public string ItemName
        {
            get { return this.Name; }
        }

        /// <summary>
        /// 显示当前儿童及其接种记录
        /// </summary>
        public void Activate()
        {
            m_mthLoadDict();
            clsChildBaseMinInfo_VO objChild = m_objController.m_objCurrentChild;
            m_lblChild.Text = objChild == null ? "" :
                "儿童: " + objChild.m_strChildName_vchr + "  编码: " + objChild.m_strChildCode_vchr + "  出生日期: " + objChild.m_strBirthDay_dat;
            if (objChild == null)
            {
                m_lsvInoculate.Items.Clear();
                return;
            }
            m_objController.m_mthGetChildInoculateInfo();
        }

        public void Save()
        {
        }

        public void Clear()
        {
            m_objController.m_objCurrentChild = null;
            m_txtCondition.Clear();
            Activate();
        }

        public void Delete()
        {
        }

        public void Exit()
        {
            Form frm = this.FindForm();
            if (frm != null) frm.Controls.Remove(this);
            this.Dispose();
        }

        public void Print()
        {
        }
        #endregion
    }
}
