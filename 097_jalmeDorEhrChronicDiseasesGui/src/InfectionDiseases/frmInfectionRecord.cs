using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ehr.InfectionDiseases.Gui
{
    /// <summary>
    /// 传染病报告卡(由 Ehr.Interface clsEHRInterface 打开: 上报传染病、补报疑似病例、修正未上报的疑似记录)
    /// 上报(新增)或更新后 DialogResult 为 Yes。保存经 Inf_clsInfectionRecordServ (Ehr.InfectionDiseases.Svc)。
    /// </summary>
    public class frmInfectionRecord : frmMDI_Child_Base
    {
        #region 控件
        private TableLayoutPanel m_tlpMain;
        private TextBox m_txtPatientName, m_txtParentName, m_txtIdCard, m_txtWorkPlace, m_txtPhone, m_txtCareer;
        private ComboBox m_cboSex, m_cboBeyond, m_cboIllType1, m_cboIllType2;
        private DateTimePicker m_dtpBirthday, m_dtpIllDate, m_dtpExamineDate, m_dtpDieDate, m_dtpReportDate;
        private CheckBox m_chkDie;
        private TextBox m_txtProvince, m_txtCity, m_txtCounty, m_txtTown, m_txtVillage, m_txtRoad;
        private TextBox m_txtInfection, m_txtICD, m_txtIllName, m_txtBackCard;
        private TextBox m_txtOrganize, m_txtHospitalPhone, m_txtReportDoctor, m_txtRemark;
        private Button m_cmdSave, m_cmdClose;
        #endregion

        /// <summary>
        /// 报告卡记录(新卡时由病人信息生成)
        /// </summary>
        private clsInfectionRecord_VO m_objRecord;
        private clsInfectPatientInfo_VO m_objPatientInfo;

        public frmInfectionRecord()
        {
            InitializeComponent();
            m_objRecord = new clsInfectionRecord_VO();
            m_dtpReportDate.Value = DateTime.Now;
            m_txtReportDoctor.Text = LoginInfo == null ? "" : LoginInfo.m_strEmpName;
        }

        /// <summary>
        /// 新报告卡: 病人信息与所报疾病(m_strDeseaseDict 传染病ID, m_strDeseaseICD)
        /// </summary>
        public frmInfectionRecord(clsInfectPatientInfo_VO p_objPatientInfo)
            : this()
        {
            m_objPatientInfo = p_objPatientInfo;
            if (p_objPatientInfo == null)
            {
                return;
            }
            m_objRecord.m_strPatientID_chr = p_objPatientInfo.m_strPatientId;
            m_objRecord.m_strPatientCard = p_objPatientInfo.m_strPatientCardId;
            m_objRecord.m_strInPatientID = p_objPatientInfo.m_strInPatientId;
            m_objRecord.m_strPatientName_vchr = p_objPatientInfo.m_strPatientName;
            m_objRecord.m_strPatientSex = p_objPatientInfo.m_strSex;
            m_objRecord.m_intPatientSex_int = p_objPatientInfo.m_strSex == "女" ? 2 : 1;
            m_objRecord.m_strIdCard_vchr = p_objPatientInfo.m_strIDCard;
            DateTime dtmBirth;
            if (DateTime.TryParse(p_objPatientInfo.m_strBirthDay_Dat, out dtmBirth))
            {
                m_objRecord.m_dtmBirthday_dat = dtmBirth;
            }
            m_objRecord.m_strWorkPlace_vchr = p_objPatientInfo.m_strWorkPlace;
            m_objRecord.m_strPatientLinkPhone_vchr = p_objPatientInfo.m_strPhone;
            m_objRecord.m_strPatientCareer = p_objPatientInfo.m_strOccupation;
            m_objRecord.m_strInfectionICD = p_objPatientInfo.m_strDeseaseICD;
            int intInfection;
            if (int.TryParse(p_objPatientInfo.m_strDeseaseDict, out intInfection))
            {
                m_objRecord.m_intInfectioncontent_int = intInfection;
            }
            m_objRecord.m_strDeptID = p_objPatientInfo.m_strDeptID;
            m_objRecord.m_strDeptName = p_objPatientInfo.m_strDeptName;
            m_objRecord.m_strInOutPatient = p_objPatientInfo.m_strInOutPatient;
            m_objRecord.m_intOPFurtherDiag = p_objPatientInfo.m_intOPFurtherDiag;
            m_mthSetViewByVO(m_objRecord);
        }

        /// <summary>
        /// 已有的疑似记录(该病人该传染病), 补报时打开修改
        /// </summary>
        public frmInfectionRecord(clsInfectionRecord_VO p_objRecord, string p_strInfectionID)
            : this()
        {
            if (p_objRecord == null)
            {
                return;
            }
            m_objRecord = p_objRecord;
            int intInfection;
            if (m_objRecord.m_intInfectioncontent_int <= 0 && int.TryParse(p_strInfectionID, out intInfection))
            {
                m_objRecord.m_intInfectioncontent_int = intInfection;
            }
            m_mthSetViewByVO(m_objRecord);
            m_cmdSave.Text = "更新";
        }

        /// <summary>
        /// 已有记录(修正未上报的疑似记录)
        /// </summary>
        /// <param name="p_blnCanEdit">能否编辑 true:能 false:不能</param>
        public frmInfectionRecord(clsInfectionRecord_VO p_objRecord, bool p_blnCanEdit)
            : this()
        {
            if (p_objRecord != null)
            {
                m_objRecord = p_objRecord;
                m_mthSetViewByVO(m_objRecord);
            }
            m_cmdSave.Enabled = p_blnCanEdit;
            m_cmdSave.Text = "更新";
        }

        #region 界面
        private void InitializeComponent()
        {
            this.SuspendLayout();
            m_tlpMain = new TableLayoutPanel();
            m_tlpMain.Dock = DockStyle.Fill;
            m_tlpMain.ColumnCount = 4;
            m_tlpMain.AutoScroll = true;
            m_tlpMain.Padding = new Padding(8);
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 96F));
            m_tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));

            m_mthAddTitle("患者信息");
            m_mthAddRow("患者姓名：", m_txtPatientName = new TextBox(), "家长姓名：", m_txtParentName = new TextBox());
            m_cboSex = m_cboNew("男", "女");
            m_mthAddRow("性别：", m_cboSex, "出生日期：", m_dtpBirthday = m_dtpNew());
            m_mthAddRow("身份证号：", m_txtIdCard = new TextBox(), "联系电话：", m_txtPhone = new TextBox());
            m_mthAddRow("工作单位：", m_txtWorkPlace = new TextBox(), "职业：", m_txtCareer = new TextBox());
            m_cboBeyond = m_cboNew("本县区", "本市其他县区", "本省其它地市", "外省", "港澳台", "外籍");
            m_mthAddRow("病人属于：", m_cboBeyond, "省：", m_txtProvince = new TextBox());
            m_mthAddRow("市：", m_txtCity = new TextBox(), "县(区)：", m_txtCounty = new TextBox());
            m_mthAddRow("乡(镇、街道)：", m_txtTown = new TextBox(), "村：", m_txtVillage = new TextBox());
            m_mthAddRow("门牌号：", m_txtRoad = new TextBox(), "", null);

            m_mthAddTitle("疾病信息");
            m_mthAddRow("传染病：", m_txtInfection = new TextBox(), "ICD编码：", m_txtICD = new TextBox());
            m_txtInfection.ReadOnly = true;
            m_cboIllType1 = m_cboNew("疑似病例", "临床诊断病例", "实验室确诊病例", "病原携带者");
            m_cboIllType2 = m_cboNew("急性", "慢性");
            m_mthAddRow("病例分类：", m_cboIllType1, "病程：", m_cboIllType2);
            m_mthAddRow("发病日期：", m_dtpIllDate = m_dtpNew(), "诊断日期：", m_dtpExamineDate = m_dtpNew());
            m_chkDie = new CheckBox();
            m_chkDie.Text = "死亡";
            m_chkDie.CheckedChanged += delegate { m_dtpDieDate.Enabled = m_chkDie.Checked; };
            m_dtpDieDate = m_dtpNew();
            m_dtpDieDate.Enabled = false;
            m_mthAddRow("", m_chkDie, "死亡日期：", m_dtpDieDate);
            m_mthAddRow("订正病名：", m_txtIllName = new TextBox(), "退卡原因：", m_txtBackCard = new TextBox());

            m_mthAddTitle("报告信息");
            m_mthAddRow("报告单位：", m_txtOrganize = new TextBox(), "联系电话：", m_txtHospitalPhone = new TextBox());
            m_mthAddRow("报告医生：", m_txtReportDoctor = new TextBox(), "填卡日期：", m_dtpReportDate = m_dtpNew());
            m_txtReportDoctor.ReadOnly = true;
            m_mthAddRow("备注：", m_txtRemark = new TextBox(), "", null);

            FlowLayoutPanel palButton = new FlowLayoutPanel();
            palButton.Dock = DockStyle.Bottom;
            palButton.FlowDirection = FlowDirection.RightToLeft;
            palButton.Height = 40;
            m_cmdClose = new Button();
            m_cmdClose.Text = "关闭";
            m_cmdClose.Click += delegate { this.Close(); };
            m_cmdSave = new Button();
            m_cmdSave.Text = "上报";
            m_cmdSave.Click += new EventHandler(m_cmdSave_Click);
            palButton.Controls.Add(m_cmdClose);
            palButton.Controls.Add(m_cmdSave);

            this.Controls.Add(m_tlpMain);
            this.Controls.Add(palButton);
            this.ClientSize = new Size(720, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "中华人民共和国传染病报告卡";
            this.ResumeLayout(false);
        }

        private static ComboBox m_cboNew(params string[] p_strItems)
        {
            ComboBox cbo = new ComboBox();
            cbo.DropDownStyle = ComboBoxStyle.DropDownList;
            cbo.Items.AddRange(p_strItems);
            return cbo;
        }

        private static DateTimePicker m_dtpNew()
        {
            DateTimePicker dtp = new DateTimePicker();
            dtp.Format = DateTimePickerFormat.Custom;
            dtp.CustomFormat = "yyyy-MM-dd";
            return dtp;
        }

        private void m_mthAddTitle(string p_strTitle)
        {
            Label lbl = new Label();
            lbl.Text = p_strTitle;
            lbl.AutoSize = true;
            lbl.Font = new Font(this.Font, FontStyle.Bold);
            lbl.Margin = new Padding(3, 10, 3, 3);
            m_tlpMain.Controls.Add(lbl);
            m_tlpMain.SetColumnSpan(lbl, 4);
        }

        private void m_mthAddRow(string p_strLabel1, System.Windows.Forms.Control p_ctl1, string p_strLabel2, System.Windows.Forms.Control p_ctl2)
        {
            m_mthAddCell(p_strLabel1, p_ctl1);
            m_mthAddCell(p_strLabel2, p_ctl2);
        }

        private void m_mthAddCell(string p_strLabel, System.Windows.Forms.Control p_ctl)
        {
            Label lbl = new Label();
            lbl.Text = p_strLabel;
            lbl.AutoSize = true;
            lbl.Anchor = AnchorStyles.Right;
            m_tlpMain.Controls.Add(lbl);
            if (p_ctl == null)
            {
                m_tlpMain.Controls.Add(new Label());
                return;
            }
            p_ctl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            m_tlpMain.Controls.Add(p_ctl);
        }
        #endregion

        #region 记录与界面
        private static void m_mthSetDate(DateTimePicker p_dtp, DateTime p_dtm)
        {
            if (p_dtm > p_dtp.MinDate && p_dtm < p_dtp.MaxDate)
            {
                p_dtp.Value = p_dtm;
            }
        }

        private void m_mthSetViewByVO(clsInfectionRecord_VO p_objRecord)
        {
            m_txtPatientName.Text = p_objRecord.m_strPatientName_vchr;
            m_txtParentName.Text = p_objRecord.m_strPatientParentName_vchr;
            m_cboSex.SelectedIndex = p_objRecord.m_intPatientSex_int == 2 || p_objRecord.m_strPatientSex == "女" ? 1 : 0;
            m_mthSetDate(m_dtpBirthday, p_objRecord.m_dtmBirthday_dat);
            m_txtIdCard.Text = p_objRecord.m_strIdCard_vchr;
            m_txtPhone.Text = p_objRecord.m_strPatientLinkPhone_vchr;
            m_txtWorkPlace.Text = p_objRecord.m_strWorkPlace_vchr;
            m_txtCareer.Text = p_objRecord.m_strPatientCareer;
            if (p_objRecord.m_intPatientBeyond_int >= 1 && p_objRecord.m_intPatientBeyond_int <= m_cboBeyond.Items.Count)
            {
                m_cboBeyond.SelectedIndex = p_objRecord.m_intPatientBeyond_int - 1;
            }
            m_txtProvince.Text = p_objRecord.m_strPatientAddressProvice_vchr;
            m_txtCity.Text = p_objRecord.m_strPatientAddressCity_vchr;
            m_txtCounty.Text = p_objRecord.m_strPatientAddressCounty_vchr;
            m_txtTown.Text = p_objRecord.m_strPatientAddressTown_vchr;
            m_txtVillage.Text = p_objRecord.m_strPatientAddressVillage_vchr;
            m_txtRoad.Text = p_objRecord.m_strPatientAddressRoad_vchr;
            m_txtInfection.Text = string.IsNullOrEmpty(p_objRecord.m_strInfectioncontent)
                ? (p_objRecord.m_intInfectioncontent_int > 0 ? p_objRecord.m_intInfectioncontent_int.ToString() : "")
                : p_objRecord.m_strInfectioncontent;
            m_txtICD.Text = p_objRecord.m_strInfectionICD;
            if (p_objRecord.m_intIllType1_int >= 1 && p_objRecord.m_intIllType1_int <= 4)
            {
                m_cboIllType1.SelectedIndex = p_objRecord.m_intIllType1_int - 1;
            }
            if (p_objRecord.m_intIllType2_int >= 1 && p_objRecord.m_intIllType2_int <= 2)
            {
                m_cboIllType2.SelectedIndex = p_objRecord.m_intIllType2_int - 1;
            }
            m_mthSetDate(m_dtpIllDate, p_objRecord.m_dtmIllDate_dat);
            m_mthSetDate(m_dtpExamineDate, p_objRecord.m_dtmExamineDate_dat);
            m_chkDie.Checked = p_objRecord.m_dtmDieDate_dat > m_dtpDieDate.MinDate && p_objRecord.m_dtmDieDate_dat < m_dtpDieDate.MaxDate;
            m_mthSetDate(m_dtpDieDate, p_objRecord.m_dtmDieDate_dat);
            m_txtIllName.Text = p_objRecord.m_strIllName_vchr;
            m_txtBackCard.Text = p_objRecord.m_strBackCard_vchr;
            m_txtOrganize.Text = p_objRecord.m_strRepordOrganize_vchr;
            m_txtHospitalPhone.Text = p_objRecord.m_strHosptialLinkPhone_vchar;
            if (!string.IsNullOrEmpty(p_objRecord.m_strReportDoctorName))
            {
                m_txtReportDoctor.Text = p_objRecord.m_strReportDoctorName;
            }
            m_mthSetDate(m_dtpReportDate, p_objRecord.m_dtmReportdate_dat);
            m_txtRemark.Text = p_objRecord.m_strReMark_vchr;
        }

        private void m_mthGetVOFromView(clsInfectionRecord_VO p_objRecord)
        {
            p_objRecord.m_strPatientName_vchr = m_txtPatientName.Text.Trim();
            p_objRecord.m_strPatientParentName_vchr = m_txtParentName.Text.Trim();
            p_objRecord.m_intPatientSex_int = m_cboSex.SelectedIndex + 1;
            p_objRecord.m_strPatientSex = m_cboSex.Text;
            p_objRecord.m_dtmBirthday_dat = m_dtpBirthday.Value.Date;
            p_objRecord.m_strIdCard_vchr = m_txtIdCard.Text.Trim();
            p_objRecord.m_strPatientLinkPhone_vchr = m_txtPhone.Text.Trim();
            p_objRecord.m_strWorkPlace_vchr = m_txtWorkPlace.Text.Trim();
            p_objRecord.m_strPatientCareer = m_txtCareer.Text.Trim();
            p_objRecord.m_intPatientBeyond_int = m_cboBeyond.SelectedIndex + 1;
            p_objRecord.m_strPatientAddressProvice_vchr = m_txtProvince.Text.Trim();
            p_objRecord.m_strPatientAddressCity_vchr = m_txtCity.Text.Trim();
            p_objRecord.m_strPatientAddressCounty_vchr = m_txtCounty.Text.Trim();
            p_objRecord.m_strPatientAddressTown_vchr = m_txtTown.Text.Trim();
            p_objRecord.m_strPatientAddressVillage_vchr = m_txtVillage.Text.Trim();
            p_objRecord.m_strPatientAddressRoad_vchr = m_txtRoad.Text.Trim();
            p_objRecord.m_strInfectionICD = m_txtICD.Text.Trim();
            p_objRecord.m_intIllType1_int = m_cboIllType1.SelectedIndex + 1;
            p_objRecord.m_intIllType2_int = m_cboIllType2.SelectedIndex + 1;
            p_objRecord.m_dtmIllDate_dat = m_dtpIllDate.Value.Date;
            p_objRecord.m_dtmExamineDate_dat = m_dtpExamineDate.Value.Date;
            p_objRecord.m_dtmDieDate_dat = m_chkDie.Checked ? m_dtpDieDate.Value.Date : DateTime.MinValue;
            p_objRecord.m_strIllName_vchr = m_txtIllName.Text.Trim();
            p_objRecord.m_strBackCard_vchr = m_txtBackCard.Text.Trim();
            p_objRecord.m_strRepordOrganize_vchr = m_txtOrganize.Text.Trim();
            p_objRecord.m_strHosptialLinkPhone_vchar = m_txtHospitalPhone.Text.Trim();
            p_objRecord.m_dtmReportdate_dat = m_dtpReportDate.Value;
            p_objRecord.m_strReMark_vchr = m_txtRemark.Text.Trim();
            if (LoginInfo != null)
            {
                if (string.IsNullOrEmpty(p_objRecord.m_strReportDoctor_chr))
                {
                    p_objRecord.m_strReportDoctor_chr = LoginInfo.m_strEmpID;
                    p_objRecord.m_strReportDoctorName = LoginInfo.m_strEmpName;
                }
                p_objRecord.m_strModifyID = LoginInfo.m_strEmpID;
                p_objRecord.m_strModifyName = LoginInfo.m_strEmpName;
            }
            p_objRecord.m_strModifyDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
        #endregion

        /// <summary>
        /// 上报(新卡)或更新(已有记录)
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtPatientName.Text.Trim() == "")
            {
                MessageBox.Show("请输入患者姓名！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtPatientName.Focus();
                return;
            }
            if (m_cboIllType1.SelectedIndex < 0)
            {
                MessageBox.Show("请选择病例分类！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_cboIllType1.Focus();
                return;
            }
            m_mthGetVOFromView(m_objRecord);
            string strHjalririaId = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            long lngRes = -1;
            try
            {
                Inf_clsInfectionRecordServ objSvc = clsServiceProxyFactory.Create<Inf_clsInfectionRecordServ>();
                if (m_objRecord.m_lngSeqId_int > 0)
                {
                    lngRes = objSvc.m_lngUpdateReport(null, m_objRecord, strHjalririaId);
                }
                else
                {
                    m_objRecord.m_intStatus_int = 1;
                    m_objRecord.m_strRecordDate_dat = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    long lngSeqId;
                    lngRes = objSvc.m_lngSaveReport(null, m_objRecord, strHjalririaId, out lngSeqId);
                    if (lngRes > 0)
                    {
                        m_objRecord.m_lngSeqId_int = lngSeqId;
                    }
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
            }
            if (lngRes > 0)
            {
                MessageBox.Show("传染病报告卡已保存！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
            else
            {
                MessageBox.Show("保存传染病报告卡失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
