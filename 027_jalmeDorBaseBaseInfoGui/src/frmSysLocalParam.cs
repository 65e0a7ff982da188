using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.BaseInfo.Gui.Controller;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 本机参数设置
    /// The parameters of this machine (by MAC) as a tree; the selected parameter's code, name,
    /// descriptions and value are shown on the right, and type 1 values can be saved.
    /// clsCtl_SysLocalParam fills and reads the controls below.
    /// </summary>
    public partial class frmSysLocalParam : frmMDI_Child_Base
    {
        internal UCTreeViewEx tvParams;
        internal UCTextBoxEx txtSearchValue;
        internal UCButtonEx btnSearch;
        internal UCButtonEx btnNext;
        internal Label lblcount;
        internal Label lblMac;
        internal Label lblSetCode;
        internal Label lblSetName;
        internal RichTextBox rtSetDes;
        internal RichTextBox rtSetValueDes;
        internal RichTextBox rtValue;
        internal UCButtonEx btnSaveValue;
        internal UCButtonEx btnExit;

        public frmSysLocalParam()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_SysLocalParam();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_SysLocalParam Controller
        {
            get { return (clsCtl_SysLocalParam)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.tvParams = new UCTreeViewEx();
            this.txtSearchValue = new UCTextBoxEx();
            this.btnSearch = new UCButtonEx();
            this.btnNext = new UCButtonEx();
            this.lblcount = new Label();
            this.lblMac = new Label();
            this.lblSetCode = new Label();
            this.lblSetName = new Label();
            this.rtSetDes = new RichTextBox();
            this.rtSetValueDes = new RichTextBox();
            this.rtValue = new RichTextBox();
            this.btnSaveValue = new UCButtonEx();
            this.btnExit = new UCButtonEx();
            Panel pnlLeft = new Panel();
            FlowLayoutPanel pnlSearch = new FlowLayoutPanel();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // search
            // 
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Width = 150;
            this.txtSearchValue.KeyDown += new KeyEventHandler(this.txtSearchValue_KeyDown);
            m_mthSetButton(this.btnSearch, "btnSearch", "查找", new EventHandler(this.btnSearch_Click));
            m_mthSetButton(this.btnNext, "btnNext", "下一个", new EventHandler(this.btnNext_Click));
            this.btnSearch.Width = 60;
            this.btnNext.Enabled = false;
            this.btnNext.Width = 70;
            this.lblcount.AutoSize = true;
            this.lblcount.Name = "lblcount";
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Height = 66;
            pnlSearch.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtSearchValue, this.btnSearch, this.btnNext, this.lblcount });
            // 
            // tvParams
            // 
            this.tvParams.Dock = DockStyle.Fill;
            this.tvParams.HideSelection = false;
            this.tvParams.Name = "tvParams";
            this.tvParams.AfterSelect += new TreeViewEventHandler(this.tvParams_AfterSelect);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Width = 340;
            pnlLeft.Controls.Add(this.tvParams);
            pnlLeft.Controls.Add(pnlSearch);
            // 
            // detail
            // 
            this.lblMac.AutoSize = true;
            this.lblMac.Name = "lblMac";
            this.lblSetCode.AutoSize = true;
            this.lblSetCode.Name = "lblSetCode";
            this.lblSetName.AutoSize = true;
            this.lblSetName.Name = "lblSetName";
            this.rtSetDes.Height = 90;
            this.rtSetDes.Name = "rtSetDes";
            this.rtSetDes.ReadOnly = true;
            this.rtSetValueDes.Height = 90;
            this.rtSetValueDes.Name = "rtSetValueDes";
            this.rtSetValueDes.ReadOnly = true;
            this.rtValue.Height = 60;
            this.rtValue.Name = "rtValue";
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(10);
            m_mthAddRow(tblDetail, "本机MAC:", this.lblMac);
            m_mthAddRow(tblDetail, "参数编码:", this.lblSetCode);
            m_mthAddRow(tblDetail, "参数名称:", this.lblSetName);
            m_mthAddRow(tblDetail, "参数说明:", this.rtSetDes);
            m_mthAddRow(tblDetail, "取值说明:", this.rtSetValueDes);
            m_mthAddRow(tblDetail, "参 数 值:", this.rtValue);
            // 
            // buttons
            // 
            m_mthSetButton(this.btnSaveValue, "btnSaveValue", "保存(&S)", new EventHandler(this.btnSaveValue_Click));
            m_mthSetButton(this.btnExit, "btnExit", "退出(&E)", new EventHandler(this.btnExit_Click));
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(this.btnExit);
            pnlButtons.Controls.Add(this.btnSaveValue);
            // 
            // frmSysLocalParam
            // 
            this.ClientSize = new Size(860, 560);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Controls.Add(pnlLeft);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmSysLocalParam";
            this.Text = "本机参数设置";
            this.Load += new EventHandler(this.frmSysLocalParam_Load);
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
        private void frmSysLocalParam_Load(object sender, EventArgs e)
        {
            Controller.LoadSysLocalParam();
        }

        private void tvParams_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Controller.SelectChange();
        }

        private void txtSearchValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Controller.SearchInfo();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Controller.SearchInfo();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Controller.GotoNextSearchNode();
        }

        private void btnSaveValue_Click(object sender, EventArgs e)
        {
            Controller.SaveParam();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
