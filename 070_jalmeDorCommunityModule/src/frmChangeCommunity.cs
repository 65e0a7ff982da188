using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民社区变动登记: no file held this view; written plainly from its callers. clsCtl_InhabitantHealthRecord opens it
    /// when a resident's community code is changed on save (new frmChangeCommunity(当前居民, 新社区编码)), and takes
    /// DialogResult.Yes as "registered"; clsCtl_ChangeCommunity reads its fields and stores the change.
    /// </summary>
    public class frmChangeCommunity : Form
    {
        private clsCtl_ChangeCommunity m_objController;
        internal TextBox m_txtMemberId;
        internal TextBox m_txtMemberName;
        internal TextBox m_txtOldCommunityId;
        internal TextBox m_txtNewCommunityId;
        internal jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab m_dtpModifyDate;
        internal ComboBox m_cboChangeReason;
        internal Button m_cmdSave;
        internal Button m_cmdExit;

        public frmChangeCommunity()
        {
            InitializeComponent();
            m_objController = new clsCtl_ChangeCommunity(this);
        }

        /// <param name="p_objInhabitant">当前居民</param>
        /// <param name="p_strNewCSCode">新社区编码</param>
        public frmChangeCommunity(clsInhabitantRecord_VO p_objInhabitant, string p_strNewCSCode)
            : this()
        {
            m_txtMemberId.Text = p_objInhabitant.m_strINHABITANTCODE_CHR;
            m_txtMemberName.Text = p_objInhabitant.m_strINHABITANTNAME_VCHR;
            m_txtMemberName.Tag = p_objInhabitant;
            m_txtOldCommunityId.Text = p_objInhabitant.m_strCOMMUNITYCODE_CHR;
            m_txtNewCommunityId.Text = p_strNewCSCode;
            m_dtpModifyDate.m_mthSetValue(DateTime.Now);
        }

        private void InitializeComponent()
        {
            m_txtMemberId = new TextBox();
            m_txtMemberName = new TextBox();
            m_txtOldCommunityId = new TextBox();
            m_txtNewCommunityId = new TextBox();
            m_dtpModifyDate = new jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab();
            m_cboChangeReason = new ComboBox();
            m_cmdSave = new Button();
            m_cmdExit = new Button();
            this.SuspendLayout();
            Control[] l_ctlArr = { m_txtMemberId, m_txtMemberName, m_txtOldCommunityId, m_txtNewCommunityId, m_dtpModifyDate, m_cboChangeReason };
            string[] l_strCaptionArr = { "居民编码", "居民姓名", "原社区", "新社区", "变动日期", "变动原因" };
            for (int i = 0; i < l_ctlArr.Length; i++)
            {
                Label l_lbl = new Label();
                l_lbl.Text = l_strCaptionArr[i];
                l_lbl.AutoSize = true;
                l_lbl.Location = new Point(12, 17 + i * 32);
                this.Controls.Add(l_lbl);
                l_ctlArr[i].Location = new Point(90, 14 + i * 32);
                l_ctlArr[i].Size = new Size(200, 23);
                this.Controls.Add(l_ctlArr[i]);
            }
            m_txtMemberId.Name = "m_txtMemberId";
            m_txtMemberId.ReadOnly = true;
            m_txtMemberName.Name = "m_txtMemberName";
            m_txtMemberName.ReadOnly = true;
            m_txtOldCommunityId.Name = "m_txtOldCommunityId";
            m_txtOldCommunityId.ReadOnly = true;
            m_txtNewCommunityId.Name = "m_txtNewCommunityId";
            m_txtNewCommunityId.ReadOnly = true;
            m_dtpModifyDate.Name = "m_dtpModifyDate";
            m_cboChangeReason.Name = "m_cboChangeReason";
            m_cmdSave.Name = "m_cmdSave";
            m_cmdSave.Text = "保存(&S)";
            m_cmdSave.Location = new Point(90, 14 + 6 * 32);
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            m_cmdExit.Name = "m_cmdExit";
            m_cmdExit.Text = "退出(&X)";
            m_cmdExit.Location = new Point(215, 14 + 6 * 32);
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);
            this.Controls.Add(m_cmdSave);
            this.Controls.Add(m_cmdExit);
            this.ClientSize = new Size(310, 260);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmChangeCommunity";
            this.Text = "居民社区变动登记";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_objController.m_blnSave())
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
