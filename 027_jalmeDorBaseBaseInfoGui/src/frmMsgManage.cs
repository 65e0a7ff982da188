using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 系统公告信息维护
    /// System notices: the list on the left holds the notices, the editor on the right the chosen
    /// notice and the roles (ticked) that see it. The notice being edited rides in
    /// m_txtMsgTitel.Tag; clsCtl_MsgManage saves and deletes through it.
    /// </summary>
    public partial class frmMsgManage : frmMDI_Ixdelio_lorbeTo
    {
        internal UCListViewEx m_lviSysMsg;
        internal UCListViewEx m_lviSysRole;
        internal UCTextBoxEx m_txtMsgTitel;
        internal UCTextBoxEx m_txtMsg;
        internal UCDateTimePickerEx m_dtpStartDate;
        internal UCDateTimePickerEx m_dtpEndDate;
        internal UCCheckBoxEx m_chkUsed;
        internal UCButtonEx m_cmdNew;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdDelete;
        internal UCButtonEx m_cmdSelectAllRole;
        internal UCButtonEx m_cmdExit;

        public frmMsgManage()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_MsgManage();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_MsgManage Controller
        {
            get { return (clsCtl_MsgManage)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_lviSysMsg = new UCListViewEx();
            this.m_lviSysRole = new UCListViewEx();
            this.m_txtMsgTitel = new UCTextBoxEx();
            this.m_txtMsg = new UCTextBoxEx();
            this.m_dtpStartDate = new UCDateTimePickerEx();
            this.m_dtpEndDate = new UCDateTimePickerEx();
            this.m_chkUsed = new UCCheckBoxEx();
            this.m_cmdNew = new UCButtonEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdDelete = new UCButtonEx();
            this.m_cmdSelectAllRole = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // m_lviSysMsg
            // 
            this.m_lviSysMsg.Columns.Add("公告标题", 260);
            this.m_lviSysMsg.Dock = DockStyle.Left;
            this.m_lviSysMsg.FullRowSelect = true;
            this.m_lviSysMsg.HideSelection = false;
            this.m_lviSysMsg.MultiSelect = false;
            this.m_lviSysMsg.Name = "m_lviSysMsg";
            this.m_lviSysMsg.View = View.Details;
            this.m_lviSysMsg.Width = 280;
            this.m_lviSysMsg.SelectedIndexChanged += new EventHandler(this.m_lviSysMsg_SelectedIndexChanged);
            // 
            // editor
            // 
            this.m_txtMsgTitel.Name = "m_txtMsgTitel";
            this.m_txtMsg.Height = 120;
            this.m_txtMsg.Multiline = true;
            this.m_txtMsg.Name = "m_txtMsg";
            this.m_txtMsg.ScrollBars = ScrollBars.Vertical;
            this.m_dtpStartDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpStartDate.Format = DateTimePickerFormat.Custom;
            this.m_dtpStartDate.Name = "m_dtpStartDate";
            this.m_dtpEndDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.m_dtpEndDate.Format = DateTimePickerFormat.Custom;
            this.m_dtpEndDate.Name = "m_dtpEndDate";
            this.m_chkUsed.AutoSize = true;
            this.m_chkUsed.Checked = true;
            this.m_chkUsed.Name = "m_chkUsed";
            this.m_chkUsed.Text = "启用";
            this.m_lviSysRole.CheckBoxes = true;
            this.m_lviSysRole.Columns.Add("角色", 240);
            this.m_lviSysRole.Height = 180;
            this.m_lviSysRole.Name = "m_lviSysRole";
            this.m_lviSysRole.View = View.Details;
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddRow(tblDetail, "标    题:", this.m_txtMsgTitel);
            m_mthAddRow(tblDetail, "内    容:", this.m_txtMsg);
            m_mthAddRow(tblDetail, "开始时间:", this.m_dtpStartDate);
            m_mthAddRow(tblDetail, "结束时间:", this.m_dtpEndDate);
            m_mthAddRow(tblDetail, "", this.m_chkUsed);
            m_mthAddRow(tblDetail, "接收角色:", this.m_lviSysRole);
            // 
            // buttons
            // 
            m_mthSetButton(this.m_cmdNew, "m_cmdNew", "新增(&N)", new EventHandler(this.m_cmdNew_Click));
            m_mthSetButton(this.m_cmdSave, "m_cmdSave", "保存(&S)", new EventHandler(this.m_cmdSave_Click));
            m_mthSetButton(this.m_cmdDelete, "m_cmdDelete", "删除(&D)", new EventHandler(this.m_cmdDelete_Click));
            m_mthSetButton(this.m_cmdSelectAllRole, "m_cmdSelectAllRole", "全选角色", new EventHandler(this.m_cmdSelectAllRole_Click));
            m_mthSetButton(this.m_cmdExit, "m_cmdExit", "退出(&E)", new EventHandler(this.m_cmdExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.m_cmdExit, this.m_cmdSelectAllRole, this.m_cmdDelete, this.m_cmdSave, this.m_cmdNew });
            // 
            // frmMsgManage
            // 
            this.ClientSize = new Size(820, 560);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(this.m_lviSysMsg);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmMsgManage";
            this.Text = "系统公告信息维护";
            this.Load += new EventHandler(this.frmMsgManage_Load);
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

        #region 供控制器调用
        /// <summary>
        /// 非空检查: true when the title or the content is missing (the caller then stops).
        /// </summary>
        internal bool m_mthCheckNotNull()
        {
            if (this.m_txtMsgTitel.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入公告标题！", Controller.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtMsgTitel.Focus();
                return true;
            }
            if (this.m_txtMsg.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入公告内容！", Controller.m_strMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.m_txtMsg.Focus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// 从界面获取公告信息
        /// </summary>
        internal void m_mthGetMsg(ref clsNoticeMessage_VO p_objMsg)
        {
            p_objMsg.m_strMESSAGETITLE_VCHR = this.m_txtMsgTitel.Text.Trim();
            p_objMsg.m_strMESSAGE_VCHR = this.m_txtMsg.Text.Trim();
            p_objMsg.m_strUSEDFLAG_CHR = this.m_chkUsed.Checked ? "1" : "0";
            p_objMsg.m_strSTARTDATE_DAT = this.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            p_objMsg.m_strENDDATE_DAT = this.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            List<string> lstRoleID = new List<string>();
            foreach (ListViewItem lviRole in this.m_lviSysRole.Items)
            {
                if (lviRole.Checked && lviRole.Tag != null)
                    lstRoleID.Add(lviRole.Tag.ToString().Trim());
            }
            p_objMsg.m_strROLEID_CHRArr = lstRoleID.ToArray();
        }

        /// <summary>
        /// 清空编辑区
        /// </summary>
        internal void m_mthClearMsg()
        {
            this.m_txtMsgTitel.Tag = null;
            this.m_txtMsgTitel.Text = string.Empty;
            this.m_txtMsg.Text = string.Empty;
            this.m_chkUsed.Checked = true;
            this.m_dtpStartDate.Value = DateTime.Now;
            this.m_dtpEndDate.Value = DateTime.Now;
            Controller.m_mthShowMsgRoles(this.m_lviSysRole, null);
        }

        private void m_mthShowMsgDetail(clsNoticeMessage_VO p_objMsg)
        {
            DateTime dtmValue;
            this.m_txtMsgTitel.Tag = p_objMsg;
            this.m_txtMsgTitel.Text = p_objMsg.m_strMESSAGETITLE_VCHR;
            this.m_txtMsg.Text = p_objMsg.m_strMESSAGE_VCHR;
            this.m_chkUsed.Checked = p_objMsg.m_strUSEDFLAG_CHR != "0";
            this.m_dtpStartDate.Value = DateTime.TryParse(p_objMsg.m_strSTARTDATE_DAT, out dtmValue) ? dtmValue : DateTime.Now;
            this.m_dtpEndDate.Value = DateTime.TryParse(p_objMsg.m_strENDDATE_DAT, out dtmValue) ? dtmValue : DateTime.Now;
            Controller.m_mthShowMsgRoles(this.m_lviSysRole, p_objMsg.m_strROLEID_CHRArr);
        }
        #endregion

        #region 事件
        private void frmMsgManage_Load(object sender, EventArgs e)
        {
            Controller.m_mthInitViewer();
        }

        private void m_lviSysMsg_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_lviSysMsg.SelectedItems.Count == 0)
                return;
            clsNoticeMessage_VO objMsg = this.m_lviSysMsg.SelectedItems[0].Tag as clsNoticeMessage_VO;
            if (objMsg != null)
                m_mthShowMsgDetail(objMsg);
        }

        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            this.m_lviSysMsg.SelectedItems.Clear();
            m_mthClearMsg();
            this.m_txtMsgTitel.Focus();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSave();
        }

        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            Controller.m_mthDelMsg();
        }

        private void m_cmdSelectAllRole_Click(object sender, EventArgs e)
        {
            Controller.m_mthSelectMsgRoles(this.m_lviSysRole);
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
