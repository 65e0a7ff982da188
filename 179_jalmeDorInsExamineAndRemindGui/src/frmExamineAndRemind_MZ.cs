using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 医保智能审核 -- 门诊就诊提醒 (3163): 门诊病历树菜单单击时由 clsInsExamineAndRemindPublic.m_mthRemindOpdPatientInfo_MZ 打开.
    /// 写法同住院提醒 frmExamineAndRemind_ZY (3165): 调用成功后保存入参 (m_lngSaveMZData), 有违规时弹出 ResultShow.
    /// </summary>
    public class frmExamineAndRemind_MZ : Form
    {
        public UserSettlementData UserData;

        /// <summary>
        /// 当前门诊病人
        /// </summary>
        public ctlPatientBasicInfo m_PatInfo = null;

        private YBProjectApiProvider ybInterface;
        clsDcl_Common objCom = new clsDcl_Common();

        internal TextBox lblName;
        internal TextBox lblIndiId;
        internal ComboBox cmbCertType;
        internal TextBox txtIDCardNo;
        internal TextBox textLSH;
        private UCYBDictItemSelect MED_TYPE;
        private UCYBDictItemSelect insutype;
        private CheckBox checkYD;
        internal Button btnMZ;
        internal Button btnCancel;

        public frmExamineAndRemind_MZ()
        {
            InitializeComponent();
            UserData = new UserSettlementData();
        }

        private TextBox m_txtNew(string p_strTitle, int p_intX, int p_intY)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            lbl.Location = new Point(p_intX, p_intY + 4);
            TextBox txt = new TextBox();
            txt.Location = new Point(p_intX + 75, p_intY);
            txt.Width = 170;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = "门诊就诊提醒";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(540, 200);
            lblName = m_txtNew("姓名：", 12, 12);
            Label lblCert = new Label() { Text = "证件类型：", AutoSize = true, Location = new Point(270, 16) };
            this.Controls.Add(lblCert);
            cmbCertType = new ComboBox();
            cmbCertType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCertType.Items.AddRange(new object[] { "身份证", "社保卡" });
            cmbCertType.Location = new Point(345, 12);
            cmbCertType.Width = 170;
            this.Controls.Add(cmbCertType);
            txtIDCardNo = m_txtNew("证件号码：", 12, 44);
            lblIndiId = m_txtNew("人员编号：", 270, 44);
            textLSH = m_txtNew("就诊流水号：", 12, 76);
            checkYD = new CheckBox() { Text = "异地医保", AutoSize = true, Location = new Point(345, 78) };
            this.Controls.Add(checkYD);
            MED_TYPE = new UCYBDictItemSelect();
            MED_TYPE.Name = "MED_TYPE";
            MED_TYPE.LeftTitle = "医疗类别：";
            MED_TYPE.LeftTitleWidth = 75;
            MED_TYPE.YBDictType = "MED_TYPE";
            MED_TYPE.Location = new Point(12, 108);
            MED_TYPE.Size = new Size(250, 29);
            insutype = new UCYBDictItemSelect();
            insutype.Name = "insutype";
            insutype.LeftTitle = "险种类型：";
            insutype.LeftTitleWidth = 75;
            insutype.YBDictType = "insutype";
            insutype.Location = new Point(270, 108);
            insutype.Size = new Size(250, 29);
            this.Controls.Add(MED_TYPE);
            this.Controls.Add(insutype);
            btnMZ = new Button() { Text = "提醒", Location = new Point(345, 160) };
            btnMZ.Click += new EventHandler(btnMZ_Click);
            btnCancel = new Button() { Text = "取消", Location = new Point(440, 160), DialogResult = DialogResult.Cancel };
            this.Controls.Add(btnMZ);
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
            this.Load += new EventHandler(frmExamineAndRemind_MZ_Load);
            this.ResumeLayout(false);
        }

        private void frmExamineAndRemind_MZ_Load(object sender, EventArgs e)
        {
            if (m_PatInfo != null)
            {
                YBClassEnum enumType = App.BuildYBClassEnum(m_PatInfo.PayTypeID);
                if (enumType == YBClassEnum.ShengFenvelioYiBao)
                {
                    this.Text = "【省直】" + this.Text;
                }
                ybInterface = YBProjectApiProvider.Build(enumType, "3163");
                cmbCertType.SelectedIndex = 0;
                txtIDCardNo.Text = m_PatInfo.IDcard;
                lblName.Text = m_PatInfo.PatientName;
                textLSH.Text = m_PatInfo.RegisterID;
                lblIndiId.Text = m_PatInfo.IDcard;
                MED_TYPE.SelectItemCode = "11";
            }
        }

        private void btnMZ_Click(object sender, EventArgs e)
        {
            if (m_PatInfo == null || ybInterface == null)
                return;
            if (cmbCertType.SelectedIndex == 0)
                UserData.mdtrt_cert_type = "02";
            else
                UserData.mdtrt_cert_type = "03";
            UserData.mdtrt_cert_no = txtIDCardNo.Text;
            UserData.psn_name = lblName.Text;
            UserData.med_type = "1";
            if (checkYD.Checked) ybInterface.IsYD = true;
            if (m_PatInfo.PatientSex == "男")
                UserData.sex = "1";
            else if (m_PatInfo.PatientSex == "女")
                UserData.sex = "2";
            else
                UserData.sex = "0";

            string mdtrt_sn = string.IsNullOrEmpty(textLSH.Text) ? DateTime.Now.ToString("yyyyMMddHHmmss") + (new Random()).Next(100, 9999).ToString() : textLSH.Text;
            string strDoctorCard = string.Empty;
            objCom.m_lngGetDoctorIDCard(m_PatInfo.CurrentDoctorID, out strDoctorCard);
            if (string.IsNullOrEmpty(strDoctorCard))
                strDoctorCard = m_PatInfo.CurrentDoctorID;

            RequestApi3163_Vo vo = new RequestApi3163_Vo();
            vo.content = new RequestApi3163_Data_Vo()
            {
                mdtrt_cert_type = UserData.mdtrt_cert_type,
                mdtrt_cert_no = txtIDCardNo.Text,
                mdtrt_code = "1",
                mdtrt_sn = mdtrt_sn,
                med_type = MED_TYPE.SelectItemCode,
                psn_no = App.BuildYBClassEnum(m_PatInfo.PayTypeID) == YBClassEnum.ShengFenvelioYiBao ? "" : lblIndiId.Text,
                patn_name = lblName.Text,
                gend = UserData.sex,
                brdy = "",
                insutype = insutype.SelectItemCode,
                dr_codg = strDoctorCard,
                dr_certno = strDoctorCard,
                dr_name = m_PatInfo.CurrentDoctorName,
                hi_dept_codg = m_PatInfo.CurrentDeptID,
                hi_dept_name = m_PatInfo.CurrentDeptName,
                hosp_dept_codg = m_PatInfo.CurrentDeptID,
                hosp_dept_name = m_PatInfo.CurrentDeptName
            };

            ResponseYBApiData<ResponseApi_Vo> ret = ybInterface.Excute<RequestApi3163_Vo, ResponseApi_Vo>(vo);
            if (ret.infcode != 0)
            {
                UtilHelper.ShowWarn(vo.info + "门诊提醒接口调用出错：" + ret.err_msg, "医保智能监管系统提示");
                return;
            }
            objCom.m_lngSaveMZData(vo.content, m_PatInfo.PatientID);
            if (ret.output.result == null || ret.output.result.Count == 0)
            {
                UtilHelper.ShowOk("门诊提醒无违规信息", "医保智能监管系统提示");
                this.DialogResult = DialogResult.OK;
                return;
            }
            ResultShow frmResult = new ResultShow(m_PatInfo.PayTypeID);
            frmResult.mReturnData = ret.output;
            frmResult.ShowDialog();
        }
    }
}
