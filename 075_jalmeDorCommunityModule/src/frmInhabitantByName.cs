using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 同名居民选择: 按姓名查到多位居民时列出, 选中的居民由 M_objReturnValue 返回(DialogResult.OK)。
    /// (no file held this dialog; written from its caller clsCtl_CreateMember.m_mthSelectInhabitantByName)
    /// </summary>
    public class frmInhabitantByName : Form
    {
        private clsInhabitantBaseInfo_VO m_objReturnValue;
        internal ListView m_lsvInhabitant;
        internal Button m_cmdOK, m_cmdCancel;

        /// <summary>
        /// 选中的居民
        /// </summary>
        public clsInhabitantBaseInfo_VO M_objReturnValue
        {
            get { return m_objReturnValue; }
        }

        public frmInhabitantByName(clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            InitializeComponent();
            if (p_objRecordArr == null)
                return;
            foreach (clsInhabitantBaseInfo_VO objRecord in p_objRecordArr)
            {
                if (objRecord == null)
                    continue;
                ListViewItem item = new ListViewItem(new string[] { objRecord.m_strInhabitantID, objRecord.m_strInhabitantName, objRecord.m_strSex,
                    objRecord.m_strBirthday, objRecord.m_strFamilyAddress });
                item.Tag = objRecord;
                m_lsvInhabitant.Items.Add(item);
            }
        }

        private void InitializeComponent()
        {
            this.Text = "选择居民";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(560, 320);
            m_lsvInhabitant = new ListView();
            m_lsvInhabitant.View = View.Details;
            m_lsvInhabitant.FullRowSelect = true;
            m_lsvInhabitant.MultiSelect = false;
            m_lsvInhabitant.HideSelection = false;
            m_lsvInhabitant.Columns.Add("档案编号", 100);
            m_lsvInhabitant.Columns.Add("姓名", 80);
            m_lsvInhabitant.Columns.Add("性别", 50);
            m_lsvInhabitant.Columns.Add("出生日期", 110);
            m_lsvInhabitant.Columns.Add("家庭住址", 200);
            m_lsvInhabitant.Location = new Point(0, 0);
            m_lsvInhabitant.Size = new Size(560, 275);
            m_lsvInhabitant.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            m_lsvInhabitant.DoubleClick += new EventHandler(m_cmdOK_Click);
            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(380, 285);
            m_cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(470, 285);
            m_cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_lsvInhabitant);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_lsvInhabitant.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一位居民！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objReturnValue = m_lsvInhabitant.SelectedItems[0].Tag as clsInhabitantBaseInfo_VO;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
