using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 选择户主: no file held this view; written plainly from its callers. ctlFamilyHealthRecords (新增家庭) opens it and,
    /// on DialogResult.Yes, takes m_ObjCurrentInhabitantVO as the new family's householder; its controller
    /// clsCtl_SelectHousehold loads the communities the user may see (m_dtCurrentCS). The residents of the chosen community
    /// are listed through clsDcl_SelectHousehold (m_lngGetMinInhabitantList), and the chosen one is read in full
    /// (m_lngGetMinInhabitantInfo).
    /// </summary>
    public class frmSelectHousehold : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_SelectHousehold m_objController;
        private clsDcl_SelectHousehold m_objDomain;
        /// <summary>所选居民(户主)</summary>
        internal clsInhabitantRecord_VO m_ObjCurrentInhabitantVO;
        internal ComboBox m_cboCommunity;
        internal TextBox m_txtFindName;
        internal ListView m_lsvInhabitant;
        internal Button m_cmdOK;
        internal Button m_cmdExit;
        private DataTable m_dtInhabitant;

        public override void CreateController()
        {
            base.CreateController();
            m_objController = new clsCtl_SelectHousehold();
            m_objController.Set_GUI_Apperance(this);
        }

        public frmSelectHousehold()
        {
            m_objDomain = new clsDcl_SelectHousehold();
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            m_cboCommunity = new ComboBox();
            m_txtFindName = new TextBox();
            m_lsvInhabitant = new ListView();
            m_cmdOK = new Button();
            m_cmdExit = new Button();
            Panel l_pnlTop = new Panel();
            Panel l_pnlBottom = new Panel();
            this.SuspendLayout();
            Label l_lblCS = new Label();
            l_lblCS.Text = "社区";
            l_lblCS.AutoSize = true;
            l_lblCS.Location = new Point(8, 12);
            m_cboCommunity.Name = "m_cboCommunity";
            m_cboCommunity.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboCommunity.Location = new Point(50, 8);
            m_cboCommunity.Size = new Size(200, 23);
            m_cboCommunity.SelectedIndexChanged += new EventHandler(m_cboCommunity_SelectedIndexChanged);
            Label l_lblName = new Label();
            l_lblName.Text = "姓名";
            l_lblName.AutoSize = true;
            l_lblName.Location = new Point(265, 12);
            m_txtFindName.Name = "m_txtFindName";
            m_txtFindName.Location = new Point(305, 8);
            m_txtFindName.Size = new Size(120, 23);
            m_txtFindName.TextChanged += new EventHandler(m_txtFindName_TextChanged);
            l_pnlTop.Controls.AddRange(new Control[] { l_lblCS, m_cboCommunity, l_lblName, m_txtFindName });
            l_pnlTop.Dock = DockStyle.Top;
            l_pnlTop.Height = 40;
            m_lsvInhabitant.Name = "m_lsvInhabitant";
            m_lsvInhabitant.Dock = DockStyle.Fill;
            m_lsvInhabitant.View = View.Details;
            m_lsvInhabitant.FullRowSelect = true;
            m_lsvInhabitant.GridLines = true;
            m_lsvInhabitant.MultiSelect = false;
            m_lsvInhabitant.Columns.Add("居民编码", 160);
            m_lsvInhabitant.Columns.Add("姓名", 120);
            m_lsvInhabitant.Columns.Add("社区编码", 120);
            m_lsvInhabitant.DoubleClick += new EventHandler(m_cmdOK_Click);
            m_cmdOK.Name = "m_cmdOK";
            m_cmdOK.Text = "确定(&O)";
            m_cmdOK.Location = new Point(240, 8);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdExit.Name = "m_cmdExit";
            m_cmdExit.Text = "退出(&X)";
            m_cmdExit.Location = new Point(340, 8);
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);
            l_pnlBottom.Controls.AddRange(new Control[] { m_cmdOK, m_cmdExit });
            l_pnlBottom.Dock = DockStyle.Bottom;
            l_pnlBottom.Height = 42;
            this.Controls.Add(m_lsvInhabitant);
            this.Controls.Add(l_pnlTop);
            this.Controls.Add(l_pnlBottom);
            this.ClientSize = new Size(460, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmSelectHousehold";
            this.Text = "选择户主";
            this.Load += new EventHandler(frmSelectHousehold_Load);
            this.ResumeLayout(false);
        }

        private void frmSelectHousehold_Load(object sender, EventArgs e)
        {
            if (m_objController.m_dtCurrentCS == null)
            {
                MessageBox.Show("获取当前社区失败，请设置当前社区", "选择户主", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_cboCommunity.DisplayMember = "communityname_vchr";
            m_cboCommunity.ValueMember = "communitycode_chr";
            m_cboCommunity.DataSource = m_objController.m_dtCurrentCS;
            for (int i = 0; i < m_objController.m_dtCurrentCS.Rows.Count; i++)
            {
                if (m_objController.m_dtCurrentCS.Rows[i]["communitycode_chr"].ToString() == m_objController.m_strCurrentCSCode)
                {
                    m_cboCommunity.SelectedIndex = i;
                    break;
                }
            }
        }

        private void m_cboCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_dtInhabitant = null;
            if (m_cboCommunity.SelectedValue == null || m_cboCommunity.SelectedValue is DataRowView) return;
            m_objController.m_strChooseCS = m_cboCommunity.SelectedValue.ToString();
            if (m_objDomain.m_lngGetMinInhabitantList(m_objController.m_strChooseCS, out m_dtInhabitant) <= 0)
                MessageBox.Show("获取居民失败", "选择户主", MessageBoxButtons.OK, MessageBoxIcon.Information);
            m_mthShowInhabitant();
        }

        private void m_txtFindName_TextChanged(object sender, EventArgs e)
        {
            m_mthShowInhabitant();
        }

        private void m_mthShowInhabitant()
        {
            m_lsvInhabitant.BeginUpdate();
            m_lsvInhabitant.Items.Clear();
            if (m_dtInhabitant != null)
            {
                string l_strName = m_txtFindName.Text.Trim();
                foreach (DataRow l_dr in m_dtInhabitant.Rows)
                {
                    string l_strInhabitantName = l_dr["inhabitantname_vchr"].ToString();
                    if (l_strName != string.Empty && l_strInhabitantName.IndexOf(l_strName) < 0) continue;
                    ListViewItem l_item = new ListViewItem(new string[] { l_dr["inhabitantcode_chr"].ToString(), l_strInhabitantName, l_dr["communitycode_chr"].ToString() });
                    m_lsvInhabitant.Items.Add(l_item);
                }
            }
            m_lsvInhabitant.EndUpdate();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvInhabitant.SelectedItems.Count == 0) return;
            clsInhabitantRecord_VO l_objVO;
            if (m_objDomain.m_lngGetMinInhabitantInfo(m_lsvInhabitant.SelectedItems[0].Text, out l_objVO) <= 0 || l_objVO == null)
            {
                MessageBox.Show("获取居民信息失败", "选择户主", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_ObjCurrentInhabitantVO = l_objVO;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
