using System;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤医保住院登记: 按身份证/个人电脑号查参保信息, 选待遇类别、就诊类型、入院方式/情况、科室床位、入院诊断后登记,
    /// 可修改、撤销登记. 由 clsCtl_Api_ZYRegisterController 驱动; 调用方给 strRegisterId(住院登记ID).
    /// </summary>
    public class frmYB_GDSGS_Api_ZYRegister : frmMDI_Ixdelio_lorbeTo
    {
        public string strRegisterId = string.Empty;
        public clsBihPatient_VO mPatient_VO;
        public string baa027 = string.Empty;
        public string strBizTypeCode = string.Empty;
        public string strTreatMentCode = string.Empty;
        public string strYBICD = string.Empty;

        internal TextBox txtZYH;
        internal TextBox txtName;
        internal TextBox txtSex;
        internal TextBox txtIDCard;
        internal TextBox txtInid_id;
        internal TextBox txtBaa027;
        internal TextBox txtJYDJH;
        internal TextBox txtBizTypeCode;
        internal TextBox txtTreatMentCode;
        internal TextBox txtICD_dec;
        internal TextBox txtRemark;
        internal ctlTextBoxItemSelected txtDept;
        internal ctlTextBoxItemSelected txtBedNo;
        internal ComboBox cboRYFS;
        internal ComboBox cboRYQK;
        internal LinkLabel linkBiztype;
        internal LinkLabel linkTreatCode;
        internal LinkLabel linkLabel3;
        internal LinkLabel linkUnRegister;
        internal Button btnYBReg;
        internal Button btnYBModifyReg;

        public frmYB_GDSGS_Api_ZYRegister()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Api_ZYRegisterController();
            this.objController.Set_GUI_ApperanceEx(this);
        }

        private clsCtl_Api_ZYRegisterController m_objCtl
        {
            get { return (clsCtl_Api_ZYRegisterController)this.objController; }
        }

        private static LinkLabel m_lnkNew(string p_strText, LinkLabelLinkClickedEventHandler p_evt)
        {
            LinkLabel lnk = new LinkLabel();
            lnk.Text = p_strText;
            lnk.AutoSize = true;
            lnk.Margin = new Padding(6, 8, 0, 0);
            lnk.LinkClicked += p_evt;
            return lnk;
        }

        private void InitializeComponent()
        {
            txtZYH = new TextBox();
            txtName = new TextBox();
            txtSex = new TextBox();
            txtIDCard = new TextBox();
            txtInid_id = new TextBox();
            txtBaa027 = new TextBox();
            txtJYDJH = new TextBox();
            txtBizTypeCode = new TextBox();
            txtTreatMentCode = new TextBox();
            txtICD_dec = new TextBox();
            txtRemark = new TextBox();
            txtDept = new ctlTextBoxItemSelected();
            txtBedNo = new ctlTextBoxItemSelected();
            cboRYFS = new ComboBox();
            cboRYQK = new ComboBox();
            cboRYFS.DropDownStyle = ComboBoxStyle.DropDownList;
            cboRYQK.DropDownStyle = ComboBoxStyle.DropDownList;
            txtZYH.ReadOnly = true;
            txtName.ReadOnly = true;
            txtSex.ReadOnly = true;
            txtJYDJH.ReadOnly = true;
            txtBizTypeCode.ReadOnly = true;
            txtTreatMentCode.ReadOnly = true;
            txtICD_dec.ReadOnly = true;
            linkBiztype = m_lnkNew("待遇类别", new LinkLabelLinkClickedEventHandler(linkBiztype_LinkClicked));
            linkTreatCode = m_lnkNew("就诊类型", new LinkLabelLinkClickedEventHandler(linkTreatCode_LinkClicked));
            linkLabel3 = m_lnkNew("入院诊断", new LinkLabelLinkClickedEventHandler(linkLabel3_LinkClicked));
            linkUnRegister = m_lnkNew("撤销登记", new LinkLabelLinkClickedEventHandler(linkUnRegister_LinkClicked));
            linkUnRegister.Enabled = false;
            btnYBReg = clsFormLayout.Button("医保登记", new EventHandler(btnYBReg_Click));
            btnYBModifyReg = clsFormLayout.Button("修改登记", new EventHandler(btnYBModifyReg_Click));
            btnYBModifyReg.Enabled = false;

            FlowLayoutPanel pnlInfo = clsFormLayout.Panel(DockStyle.Fill, 0);
            clsFormLayout.Add(pnlInfo, "住院号", txtZYH, 110);
            clsFormLayout.Add(pnlInfo, "姓名", txtName, 90);
            clsFormLayout.Add(pnlInfo, "性别", txtSex, 40);
            clsFormLayout.Add(pnlInfo, "身份证号", txtIDCard, 160);
            clsFormLayout.Add(pnlInfo, "个人电脑号", txtInid_id, 120);
            pnlInfo.Controls.Add(clsFormLayout.Button("查参保信息", new EventHandler(btnQueryPerson_Click)));
            clsFormLayout.Add(pnlInfo, "参保地", txtBaa027, 80);
            clsFormLayout.Add(pnlInfo, "就医登记号", txtJYDJH, 140);
            pnlInfo.Controls.Add(linkBiztype);
            txtBizTypeCode.Width = 120;
            pnlInfo.Controls.Add(txtBizTypeCode);
            pnlInfo.Controls.Add(linkTreatCode);
            txtTreatMentCode.Width = 120;
            pnlInfo.Controls.Add(txtTreatMentCode);
            clsFormLayout.Add(pnlInfo, "入院方式", cboRYFS, 90);
            clsFormLayout.Add(pnlInfo, "入院情况", cboRYQK, 90);
            clsFormLayout.Add(pnlInfo, "科室", txtDept, 140);
            clsFormLayout.Add(pnlInfo, "床号", txtBedNo, 80);
            pnlInfo.Controls.Add(linkLabel3);
            txtICD_dec.Width = 260;
            pnlInfo.Controls.Add(txtICD_dec);
            clsFormLayout.Add(pnlInfo, "备注", txtRemark, 300);

            FlowLayoutPanel pnlButtons = clsFormLayout.Panel(DockStyle.Bottom, 36);
            pnlButtons.Controls.Add(btnYBReg);
            pnlButtons.Controls.Add(btnYBModifyReg);
            pnlButtons.Controls.Add(linkUnRegister);
            pnlButtons.Controls.Add(clsFormLayout.Button("关闭", new EventHandler(btnClose_Click)));

            this.Controls.Add(pnlInfo);
            this.Controls.Add(pnlButtons);
            this.ClientSize = new System.Drawing.Size(820, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(frm_Load);
            this.Text = "工伤医保住院登记";
        }

        private void frm_Load(object sender, EventArgs e)
        {
            // 调用方只给住院登记ID; 病人资料没有另外的来源时只带登记ID.
            if (mPatient_VO == null)
            {
                mPatient_VO = new clsBihPatient_VO();
                mPatient_VO.RegisterID = strRegisterId;
            }
            m_objCtl.m_mthInit();
        }

        private void btnQueryPerson_Click(object sender, EventArgs e) { m_objCtl.m_mthGetPatientYBinfo(); }
        private void btnYBReg_Click(object sender, EventArgs e) { m_objCtl.m_mthYBRegister(); }
        private void btnYBModifyReg_Click(object sender, EventArgs e) { m_objCtl.m_mthModifyYBRegister(); }
        private void linkUnRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { m_objCtl.m_mthUnYBRegister(); }
        private void linkBiztype_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { m_objCtl.m_mthShowChooseType(); }
        private void linkTreatCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { m_objCtl.m_mthSelectBizType(); }
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) { m_objCtl.m_mthSelectRYZDICD(); }
        private void btnClose_Click(object sender, EventArgs e) { this.Close(); }
    }

    /// <summary>
    /// 商保住院结算里打开的住院登记: 与工伤医保住院登记同一界面.
    /// </summary>
    public class frmYB_DORVEVEX_Api_ZYRegister : frmYB_GDSGS_Api_ZYRegister
    {
    }
}
