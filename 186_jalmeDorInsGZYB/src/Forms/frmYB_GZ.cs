// 本窗体不在树中, 按其控制器 clsCtl_InsGZYB 与调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_MZ) 写出: 广州市医保门诊费用上传与接收.
// 载入时取就医登记号并把收费项目按医保编码合并列入 dtItem; "上传" 写医保中间库, "接收" 取回医保统筹金 (YBVal, YBFlag),
// 确定后调用方以 JYDJH/strFypc 回写导入标志.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 广州市医保门诊结算
    /// </summary>
    public class frmYB_GZ : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        /// <summary>
        /// 1 市医保门诊, 2 市医保住院, 5 职工医保
        /// </summary>
        public int YBType = 1;
        public ArrayList ChargeItemArr = null;
        public jalmeDor.Ins.ValueObject.clsYBConnectParm_VO YBConnParm_VO = null;
        /// <summary>
        /// 病人身份证号
        /// </summary>
        public string IDCardNo = string.Empty;
        /// <summary>
        /// 病人卡号 (住院查询时作住院号)
        /// </summary>
        public string CardNO = string.Empty;
        internal string m_strPatientId = string.Empty;
        /// <summary>
        /// 是否已接收医保统筹金
        /// </summary>
        public bool YBFlag = false;
        /// <summary>
        /// 医保统筹金
        /// </summary>
        public decimal YBVal = 0;
        /// <summary>
        /// 费用批次
        /// </summary>
        public string strFypc = string.Empty;
        /// <summary>
        /// 四舍五入项目 (系统参数 0016)
        /// </summary>
        public string RoundingCode = string.Empty;

        /// <summary>
        /// 就医登记号
        /// </summary>
        public string JYDJH
        {
            get { return lblJYDJH.Text; }
        }
        #endregion

        #region 控件
        internal TextBox txtIDCardNo;
        internal Button btnGetJYDJH;
        internal Label lblCardNo;
        internal Label lblName;
        internal Label lblSex;
        internal Label lblBirthday;
        internal Label lblLnc;
        internal Label lblJYDJH;
        internal DataGridView dtItem;
        internal Button btnUp;
        internal Button btnReceive;
        internal Button btnClose;
        internal Label lblSuccess;
        internal PictureBox picSuccess;
        #endregion

        public frmYB_GZ()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_InsGZYB();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InsGZYB m_objCtl
        {
            get { return (clsCtl_InsGZYB)objController; }
        }

        private Label m_lblNew(string p_strText, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.Location = new Point(p_intX, p_intY);
            lbl.Size = new Size(p_intWidth, 20);
            this.Controls.Add(lbl);
            return lbl;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_lblNew("身份证号:", 12, 15, 70);
            this.txtIDCardNo = new TextBox();
            this.txtIDCardNo.Location = new Point(82, 12);
            this.txtIDCardNo.Size = new Size(180, 23);
            this.txtIDCardNo.KeyDown += new KeyEventHandler(this.txtIDCardNo_KeyDown);
            this.Controls.Add(this.txtIDCardNo);
            this.btnGetJYDJH = new Button();
            this.btnGetJYDJH.Text = "获取登记号";
            this.btnGetJYDJH.Location = new Point(270, 10);
            this.btnGetJYDJH.Size = new Size(90, 28);
            this.btnGetJYDJH.Click += new EventHandler(this.btnGetJYDJH_Click);
            this.Controls.Add(this.btnGetJYDJH);
            m_lblNew("就医登记号:", 380, 15, 80);
            this.lblJYDJH = m_lblNew("", 460, 15, 200);

            m_lblNew("卡号:", 12, 46, 40);
            this.lblCardNo = m_lblNew("", 52, 46, 120);
            m_lblNew("姓名:", 180, 46, 40);
            this.lblName = m_lblNew("", 220, 46, 100);
            m_lblNew("性别:", 328, 46, 40);
            this.lblSex = m_lblNew("", 368, 46, 50);
            m_lblNew("出生日期:", 426, 46, 70);
            this.lblBirthday = m_lblNew("", 496, 46, 100);
            m_lblNew("单位:", 12, 72, 40);
            this.lblLnc = m_lblNew("", 52, 72, 600);

            this.dtItem = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).BeginInit();
            this.dtItem.Location = new Point(12, 98);
            this.dtItem.Size = new Size(760, 330);
            this.dtItem.AllowUserToAddRows = false;
            this.dtItem.AllowUserToDeleteRows = false;
            this.dtItem.ReadOnly = true;
            this.dtItem.RowHeadersVisible = false;
            this.dtItem.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            string[,] arrCol = new string[,] { { "colXmxh", "NO" }, { "colXmbh", "项目编号" }, { "colXmmc", "项目名称" }, { "colGg", "规格" },
                                               { "colJx", "剂型" }, { "colDj", "单价" }, { "colSl", "数量" }, { "colJe", "金额" } };
            for (int i = 0; i < arrCol.GetLength(0); i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = arrCol[i, 0];
                col.HeaderText = arrCol[i, 1];
                col.Width = (i == 2) ? 200 : 80;
                this.dtItem.Columns.Add(col);
            }
            ((System.ComponentModel.ISupportInitialize)(this.dtItem)).EndInit();
            this.Controls.Add(this.dtItem);

            this.picSuccess = new PictureBox();
            this.picSuccess.Location = new Point(12, 440);
            this.picSuccess.Size = new Size(24, 24);
            this.picSuccess.BackColor = Color.LimeGreen;
            this.picSuccess.Visible = false;
            this.picSuccess.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            this.Controls.Add(this.picSuccess);
            this.lblSuccess = m_lblNew("费用上传成功, 请在医保系统结算后接收。", 42, 444, 360);
            this.lblSuccess.Visible = false;
            this.lblSuccess.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

            this.btnUp = new Button();
            this.btnUp.Text = "上传(&U)";
            this.btnUp.Location = new Point(512, 438);
            this.btnUp.Size = new Size(80, 30);
            this.btnUp.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            this.Controls.Add(this.btnUp);
            this.btnReceive = new Button();
            this.btnReceive.Text = "接收(&R)";
            this.btnReceive.Location = new Point(602, 438);
            this.btnReceive.Size = new Size(80, 30);
            this.btnReceive.Enabled = false;
            this.btnReceive.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnReceive.Click += new EventHandler(this.btnReceive_Click);
            this.Controls.Add(this.btnReceive);
            this.btnClose = new Button();
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Location = new Point(692, 438);
            this.btnClose.Size = new Size(80, 30);
            this.btnClose.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);

            this.ClientSize = new Size(784, 480);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "广州市医保";
            this.Load += new EventHandler(this.frmYB_GZ_Load);
            this.ResumeLayout(false);
        }

        private void frmYB_GZ_Load(object sender, EventArgs e)
        {
            this.RoundingCode = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0016", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            txtIDCardNo.Text = IDCardNo;
            m_objCtl.m_mthYB_GZReady();
        }

        private void txtIDCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnGetJYDJH_Click(sender, e);
            }
        }

        private void btnGetJYDJH_Click(object sender, EventArgs e)
        {
            string strIDCardNo = txtIDCardNo.Text.Trim();
            if (strIDCardNo == string.Empty)
            {
                MessageBox.Show("请输入身份证号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                m_objCtl.m_mthYB_GZGetJYDJH(strIDCardNo, 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取就医登记号失败: " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            if (lblJYDJH.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请先获取就医登记号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (m_objCtl.m_lngCheckHadSend(lblJYDJH.Text.Trim(), YBType))
            {
                if (MessageBox.Show("该就医登记号已上传过费用, 是否删除后重新上传?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                m_objCtl.m_mthYB_GZDelShareData(lblJYDJH.Text.Trim(), YBType);
            }
            btnUp.Enabled = false;
            m_objCtl.m_mthYB_GZSendData();
        }

        private void btnReceive_Click(object sender, EventArgs e)
        {
            string strFypcTemp;
            if (m_objCtl.m_blnYB_GZReceiveData(lblJYDJH.Text.Trim(), YBType, out strFypcTemp))
            {
                strFypc = strFypcTemp;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
