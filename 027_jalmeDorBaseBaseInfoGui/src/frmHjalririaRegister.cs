using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// 注册医院
    /// New-hjalriria registration, opened by name from the login (clsInitLogin.m_mthCreateNewHjalriria).
    /// clsCtl_HjalririaRegister reads the fields below and saves them as a new hjalriria.
    /// </summary>
    public partial class frmHjalririaRegister : frmMDI_Child_Base
    {
        internal UCTextBoxEx m_txtHosp_RealName;
        internal UCTextBoxEx m_txtHosp_ShowName;
        internal UCTextBoxEx m_txtHosp_PhoneNumber;
        internal UCTextBoxEx m_txtHosp_PhoneNumber2;
        internal UCTextBoxEx m_txtHosp_Zip;
        internal UCTextBoxEx m_txtHosp_Address;
        internal UCTextBoxEx m_txtHosp_Memo;
        internal UCButtonEx m_cmdSave;
        internal UCButtonEx m_cmdExit;

        public frmHjalririaRegister()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_HjalririaRegister();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_HjalririaRegister Controller
        {
            get { return (clsCtl_HjalririaRegister)this.objController; }
        }

        #region 界面
        private void InitializeComponent()
        {
            this.m_txtHosp_RealName = new UCTextBoxEx();
            this.m_txtHosp_ShowName = new UCTextBoxEx();
            this.m_txtHosp_PhoneNumber = new UCTextBoxEx();
            this.m_txtHosp_PhoneNumber2 = new UCTextBoxEx();
            this.m_txtHosp_Zip = new UCTextBoxEx();
            this.m_txtHosp_Address = new UCTextBoxEx();
            this.m_txtHosp_Memo = new UCTextBoxEx();
            this.m_cmdSave = new UCButtonEx();
            this.m_cmdExit = new UCButtonEx();
            TableLayoutPanel tblDetail = new TableLayoutPanel();
            FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            this.m_txtHosp_RealName.Name = "m_txtHosp_RealName";
            this.m_txtHosp_ShowName.Name = "m_txtHosp_ShowName";
            this.m_txtHosp_PhoneNumber.Name = "m_txtHosp_PhoneNumber";
            this.m_txtHosp_PhoneNumber2.Name = "m_txtHosp_PhoneNumber2";
            this.m_txtHosp_Zip.Name = "m_txtHosp_Zip";
            this.m_txtHosp_Address.Name = "m_txtHosp_Address";
            this.m_txtHosp_Memo.Name = "m_txtHosp_Memo";
            tblDetail.ColumnCount = 2;
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tblDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDetail.Dock = DockStyle.Fill;
            tblDetail.Padding = new Padding(12);
            m_mthAddRow(tblDetail, "医院名称:", this.m_txtHosp_RealName);
            m_mthAddRow(tblDetail, "显示名称:", this.m_txtHosp_ShowName);
            m_mthAddRow(tblDetail, "电    话:", this.m_txtHosp_PhoneNumber);
            m_mthAddRow(tblDetail, "电 话 2:", this.m_txtHosp_PhoneNumber2);
            m_mthAddRow(tblDetail, "邮    编:", this.m_txtHosp_Zip);
            m_mthAddRow(tblDetail, "地    址:", this.m_txtHosp_Address);
            m_mthAddRow(tblDetail, "备    注:", this.m_txtHosp_Memo);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Size = new Size(90, 32);
            this.m_cmdSave.Text = "保存(&S)";
            this.m_cmdSave.Click += new EventHandler(this.m_cmdSave_Click);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new Size(90, 32);
            this.m_cmdExit.Text = "退出(&E)";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 46;
            pnlButtons.Padding = new Padding(6);
            pnlButtons.Controls.Add(this.m_cmdExit);
            pnlButtons.Controls.Add(this.m_cmdSave);
            this.ClientSize = new Size(460, 340);
            this.Controls.Add(tblDetail);
            this.Controls.Add(pnlButtons);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "frmHjalririaRegister";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "注册医院";
            this.Shown += new EventHandler(this.frmHjalririaRegister_Shown);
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
        #endregion

        #region 事件
        private void frmHjalririaRegister_Shown(object sender, EventArgs e)
        {
            Controller.m_mthShownView();
        }

        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            Controller.m_mthSaveDetail();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
