/*
 * A modal dialog that works in one of five modes, chosen by an integer passed to its constructor:
 * look up the clinic card for a VIP card, create, read, report lost or unreport a health card. The
 * constructor changes the title, labels and password box to suit the mode. btnOK_Click branches on
 * the same mode, loads patient rows or calls the patient service and the health card manager, and
 * then writes its results to the public fields PatientCard, Cardpsw, OutHealthCard and lngRes.
 * Pressing Enter, or filling the card box to its maximum length, runs the same submit path. The
 * caller reads those fields after the dialog closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.HealthCard;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmReadVIPCard : Form
    {
        #region 自定义变量
        /// <summary>
        /// 输出就诊卡号(VIP卡对应的就诊卡)，如果通过就诊卡号找到与VIP卡对应的就诊卡，则退出时值不为空
        /// 如果该VIP卡号在iCare中不存在对应的就诊卡，则退出时为空
        /// </summary>
        public string PatientCard = "";
        /// <summary>
        /// 健康卡密码
        /// </summary>
        public string Cardpsw = "";

        /// <summary>
        /// 健康卡信息
        /// </summary>
        public clsHealthCardVO OutHealthCard = null;
        /// <summary>
        /// 0 读取VIP卡,1 新建健康卡,2 读取健康卡,3 挂失健康卡 ,4 解挂健康卡
        /// </summary>
        Int32 Healthflag = 0;
        /// <summary>
        /// Patient key passed to the patient service in modes 1, 3 and 4 to load the row that fills
        /// the card request.
        /// </summary>
        string m_PatientID = "";
        /// <summary>
        /// Copied into each request's departmentcode and passed to the card lookup in mode 2.
        /// </summary>
        string m_strDepartmentID = "";
        /// <summary>
        /// Holds the return value of the last card manager call in modes 1 to 4; mode 0 never sets
        /// it.
        /// </summary>
        public long lngRes = 0;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmReadVIPCard()
        {
            // Leaves Healthflag at 0, so the dialog opens in VIP card mode with the password row
            // hidden.
            InitializeComponent();
        }
        /// <summary>
        /// p_strHealthID is used only in modes 3 and 4; any other intHealth value keeps the VIP
        /// card layout from the designer.
        /// </summary>
        public frmReadVIPCard(int intHealth, string strPatientID, string p_strDepartmentID, string p_strHealthID)
        {
            InitializeComponent();
            Healthflag = intHealth;
            m_PatientID = strPatientID;
            m_strDepartmentID = p_strDepartmentID;
            // Creating a card shows the password box so the user can choose a password; if it is
            // left blank, one is derived from the ID number on submit.
            if (Healthflag == 1)
            {
                this.Text = "新建健康卡";
                label1.Text = "健康卡号:";
                btnOK.Text = "提交";
                label2.Visible = true;
                txtHealthpsw.Visible = true;
                txtVIPCard.Enabled = true;
            }
            else if (Healthflag == 2)
            {
                // Reading a card needs only the card number, so the password row stays hidden.
                this.Text = "读取健康卡";
                label1.Text = "健康卡号:";
                txtVIPCard.Enabled = true;
            }
            else if (Healthflag == 3)
            {
                this.Text = "挂失健康卡";
                label1.Text = "健康卡号:";
                btnOK.Text = "提交";
                // In modes 3 and 4 the card number is filled in and locked, so the user only types
                // the password.
                PatientCard = p_strHealthID;
                txtVIPCard.Text = PatientCard;
                txtVIPCard.Enabled = false;
                label2.Visible = true;
                txtHealthpsw.Visible = true;
            }
            else if (Healthflag == 4)
            {
                this.Text = "解挂健康卡";
                label1.Text = "健康卡号:";
                btnOK.Text = "提交";
                PatientCard = p_strHealthID;
                txtVIPCard.Text = PatientCard;
                txtVIPCard.Enabled = false;
                label2.Visible = true;
                txtHealthpsw.Visible = true;
            }
        }
        /// <summary>
        /// 显示完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmReadVIPCard_Shown(object sender, EventArgs e)
        {
            // Focus goes to the card box so that a reader typing into the keyboard buffer lands
            // there at once.
            txtVIPCard.Focus();
        }
        #region 界面业务方法
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 处理事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing the outputs first means every early return below leaves PatientCard and
            // Cardpsw empty, not holding values from an earlier attempt.
            PatientCard = "";
            Cardpsw = "";
            if (Healthflag == 1)
            {
                if (txtVIPCard.Text.Trim() == "")
                {
                    clsMessageBox.Show("请输入健康卡号！");
                    txtVIPCard.Focus();
                    return;
                }
                System.Data.DataTable dtblPatient = null;
                Inf_clsPatientSvc clsPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                clsHealthCardVO HealthCard = new clsHealthCardVO();
                clsHealthCardManager HealthCardManager = new clsHealthCardManager();
                // The return code is not checked; a null or empty table skips the whole fill
                // block, and HealthCard keeps whatever defaults its constructor gave it.
                clsPatientSvc.m_lngGetPatientInfo(m_PatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblPatient);

                if ((dtblPatient) != null && (dtblPatient.Rows.Count > 0)) //病历查询
                {
                    HealthCard.departmentcode = m_strDepartmentID;
                    HealthCard.username = HealthCard.unitcode + "_001";
                    HealthCard.password = "<service-password>";
                    HealthCard.name = System.Convert.ToString(dtblPatient.Rows[0]["lastname_vchr"]);
                    // Sex text maps to codes: 男 becomes "1", 女 becomes "2", and anything else,
                    // including empty, becomes "9".
                    if (System.Convert.ToString(dtblPatient.Rows[0]["sex_chr"]) == "男")
                    {
                        HealthCard.sex = "1";
                    }
                    else if (System.Convert.ToString(dtblPatient.Rows[0]["sex_chr"]) == "女")
                    {
                        HealthCard.sex = "2";
                    }
                    else
                    {
                        HealthCard.sex = "9";
                    }
                    HealthCard.idCard = System.Convert.ToString(dtblPatient.Rows[0]["idcard_chr"]);
                    // A blank ID number stops the submit before any card service is called.
                    if (String.IsNullOrEmpty(System.Convert.ToString(dtblPatient.Rows[0]["idcard_chr"]).Trim()))
                    {
                        MessageBox.Show("健康卡病人证件号码不能为空，请到病人资料登记界面补充完整病人资料");
                        return;
                    }
                    // With no stored ID type, the type is inferred from length: a trimmed number
                    // of 15 or 18 characters gives "01", and any other length, for example 9,
                    // gives "99".
                    if (String.IsNullOrEmpty(System.Convert.ToString(dtblPatient.Rows[0]["idtype"])))
                    {
                        if (dtblPatient.Rows[0]["idcard_chr"].ToString().Trim().Length == 15 || dtblPatient.Rows[0]["idcard_chr"].ToString().Trim().Length == 18)
                        {
                            HealthCard.idtype = "01";
                        }
                        else
                        {
                            HealthCard.idtype = "99";
                        }
                    }
                    else
                    {
                        HealthCard.idtype = dtblPatient.Rows[0]["idtype"].ToString().Trim();
                    }
                    // An empty or DBNull birth date becomes "", which cannot be read as a date, so
                    // it stops here before any card service call.
                    DateTime dtBirth;
                    if (!DateTime.TryParse(dtblPatient.Rows[0]["birth_dat"].ToString(), out dtBirth))
                    {
                        MessageBox.Show("健康卡病人出生日期不能为空，请到病人资料登记界面补充完整病人资料");
                        return;
                    }
                    HealthCard.birthday = dtBirth.Date;
                    HealthCard.phone = System.Convert.ToString(dtblPatient.Rows[0]["homephone_vchr"]);
                    HealthCard.mphone = System.Convert.ToString(dtblPatient.Rows[0]["mobile_chr"]);
                    HealthCard.address = System.Convert.ToString(dtblPatient.Rows[0]["homeaddress_vchr"]);
                    HealthCard.occupationalCategory = System.Convert.ToString(dtblPatient.Rows[0]["occupation_vchr"]);
                    HealthCard.createcardunit = HealthCard.unitcode;
                    // Stored as an eight-digit year, month and day string, not as a DateTime like
                    // the birthday.
                    HealthCard.createcardtime = System.DateTime.Now.ToString("yyyyMMdd");
                    HealthCard.cardtype = "0";
                    HealthCard.cardnumber = txtVIPCard.Text.Trim();
                    // A typed password wins; otherwise the last six characters of the ID number
                    // are used, so an 18-character ID ending in 123456 yields "123456", and an ID
                    // of six characters or fewer leaves cardpassword unset.
                    if (txtHealthpsw.Text.Trim() != "")
                    {
                        HealthCard.cardpassword = txtHealthpsw.Text.Trim();
                    }
                    else
                    {
                        if (HealthCard.idCard.Length > 6)
                        {
                            HealthCard.cardpassword = HealthCard.idCard.Substring(HealthCard.idCard.Length - 6, 6);
                        }
                    }
                    // The address is cut at the first 省, then 市, then 县 or 区; for example
                    // 广东省广州市天河区某路 gives province 广东, city 广州 and county 天河.
                    if ((dtblPatient.Rows[0]["homeaddress_vchr"]) != null && System.Convert.ToString(dtblPatient.Rows[0]["homeaddress_vchr"]) != "")
                    {
                        string str = System.Convert.ToString(dtblPatient.Rows[0]["homeaddress_vchr"]);
                        String[] strs = str.Split('省');
                        String[] strss = null;
                        String[] strsss = null;
                        // With no 省 in the address, strs has one element, so province receives the
                        // whole address and city and county are not set.
                        if (strs.Length > 1)
                        {
                            strss = strs[1].Split('市');
                        }
                        if (strss != null && strss.Length > 1)
                        {
                            strsss = strss[1].Split('县');
                            // If 县 does not occur, the split is retried on 区; if neither occurs,
                            // county receives everything after 市.
                            if (strsss.Length <= 1)
                            {
                                strsss = strss[1].Split('区');
                            }
                        }
                        if (strs.Length > 0)
                        {
                            HealthCard.province = strs[0];
                        }
                        if (strss != null && strss.Length > 0)
                        {
                            HealthCard.city = strss[0];
                        }
                        if (strsss != null && strsss.Length > 0)
                        {
                            HealthCard.county = strsss[0];
                        }

                    }
                }
                StringBuilder upload_key = new StringBuilder();
                StringBuilder cardnumber = new StringBuilder();
                // A return of 4 means the patient already has a card, whose number comes back in
                // cardnumber; any other value goes on to creation.
                long lngHadCard = HealthCardManager.m_lngGetHadcard(HealthCard, out upload_key, out cardnumber);
                if (lngHadCard == 4)
                {
                    System.Windows.Forms.MessageBox.Show("已存在健康卡，卡号为："+cardnumber);
                    return;
                }
                // The dialog closes with OK whatever this call returns, so callers must check
                // lngRes to learn whether the card was created.
                lngRes = HealthCardManager.m_lngDoCreatecard(HealthCard);
                PatientCard = txtVIPCard.Text.Trim();
                // Passes back the password actually sent, whether typed or derived from the ID
                // number.
                Cardpsw = HealthCard.cardpassword;
            }
            else if (Healthflag == 2)
            {
                long lngInt = 0;
                Inf_clsPatientSvc clsInf_PatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // A count above zero means the card number is already registered in the local
                // system, so it is not read again from the card service.
                lngInt = clsInf_PatientSvc.m_lngGetPatientcardtype(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, txtVIPCard.Text.Trim());
                if (lngInt > 0)
                {
                    MessageBox.Show("His系统已经存在此健康卡！");
                    return;
                }
                // This first instance only supplies unitcode for the username and the call; the
                // out parameter then replaces OutHealthCard with the card service's result.
                OutHealthCard = new clsHealthCardVO();
                clsHealthCardManager HealthCardManager = new clsHealthCardManager();
                string username = OutHealthCard.unitcode + "_001";
                lngRes = HealthCardManager.m_lngGetPatientinfo(OutHealthCard.unitcode, m_strDepartmentID, username, "<service-password>", "0", txtVIPCard.Text.Trim(), out OutHealthCard);
                // Set even when lngRes reports a failed lookup, so callers should check lngRes and
                // OutHealthCard too.
                PatientCard = txtVIPCard.Text.Trim();
            }
            else if (Healthflag == 3)
            {
                // Reporting loss and unreporting both require the card password, checked before
                // any service call.
                if (txtHealthpsw.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请输入密码！");
                    return;
                }
                System.Data.DataTable dtblPatient = null;
                Inf_clsPatientSvc clsPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                clsPatientSvc.m_lngGetPatientInfo(m_PatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblPatient);
                clsHealthCardVO HealthCard = new clsHealthCardVO();
                clsHealthCardManager HealthCardManager = new clsHealthCardManager();
                HealthCard.departmentcode = m_strDepartmentID;
                HealthCard.username = HealthCard.unitcode + "_001";
                HealthCard.password = "<service-password>";
                HealthCard.cardtype = "0";
                HealthCard.cardnumber = txtVIPCard.Text.Trim();
                HealthCard.cardpassword = txtHealthpsw.Text.Trim();
                if ((dtblPatient) != null && (dtblPatient.Rows.Count > 0)) //病历查询
                {
                    HealthCard.name = System.Convert.ToString(dtblPatient.Rows[0]["lastname_vchr"]);
                    HealthCard.idCard = System.Convert.ToString(dtblPatient.Rows[0]["idcard_chr"]);
                    // Unlike creation, the ID type here is fixed at "01" without checking the ID
                    // length; lostcardtype is sent as "99".
                    HealthCard.idtype = "01";
                    HealthCard.lostcardtype = "99";
                }
                else
                {
                    // Without a patient row the request cannot carry name and ID, so the submit
                    // stops and lngRes keeps its previous value.
                    MessageBox.Show("没有病人信息！");
                    return;
                }
                // The dialog closes with OK whatever this returns; lngRes carries the outcome.
                lngRes = HealthCardManager.m_lngLostcard(HealthCard);
            }
            else if (Healthflag == 4)
            {
                if (txtHealthpsw.Text.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("请输入密码！");
                    return;
                }
                System.Data.DataTable dtblPatient = null;
                Inf_clsPatientSvc clsPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                clsPatientSvc.m_lngGetPatientInfo(m_PatientID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtblPatient);
                clsHealthCardVO HealthCard = new clsHealthCardVO();
                clsHealthCardManager HealthCardManager = new clsHealthCardManager();
                HealthCard.departmentcode = m_strDepartmentID;
                HealthCard.username = HealthCard.unitcode + "_001";
                HealthCard.password = "<service-password>";
                HealthCard.cardtype = "0";
                HealthCard.cardnumber = txtVIPCard.Text.Trim();
                // Builds the same request as mode 3, but without lostcardtype.
                HealthCard.cardpassword = txtHealthpsw.Text.Trim();
                if ((dtblPatient) != null && (dtblPatient.Rows.Count > 0)) //病历查询
                {
                    HealthCard.name = System.Convert.ToString(dtblPatient.Rows[0]["lastname_vchr"]);
                    HealthCard.idCard = System.Convert.ToString(dtblPatient.Rows[0]["idcard_chr"]);
                    HealthCard.idtype = "01";
                }
                else
                {
                    MessageBox.Show("没有病人信息！");
                    return;
                }
                // As in mode 3, success is shown only by lngRes and not by the dialog result.
                lngRes = HealthCardManager.m_lngUnlostcard(HealthCard);
            }
            else
            {
                // 判断VIP卡号输入正确性
                if (txtVIPCard.Text.Trim() == "")
                {
                    clsMessageBox.Show("请读取VIP卡。");
                    txtVIPCard.Focus();
                    return;
                }

                // 检测VIP卡与就诊卡的对应关系
                Inf_clsRegister_SupportedSvc objRegisterSupportedSvcObj = clsServiceProxyFactory.Create<Inf_clsRegister_SupportedSvc>();
                // The service writes the matching clinic card number into PatientCard; an empty
                // value means no mapping was found.
                objRegisterSupportedSvcObj.m_lngFindPatientByVipCard(txtVIPCard.Text.Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out PatientCard);
                if (PatientCard == "")
                {
                    // Selecting the text lets the next swipe or typed number replace the wrong
                    // one.
                    clsMessageBox.Show("VIP卡不正确或该VIP卡在iCare中未有对应的就诊卡号。");
                    txtVIPCard.Focus();
                    txtVIPCard.SelectAll();
                    return;
                }
            }
            // Reached only when a branch got through its checks; each early return above leaves
            // the dialog open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// VIP卡按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVIPCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Shared by the card box and the password box; btnOK_Click ignores its arguments,
                // so passing nulls is harmless.
                btnOK_Click(null, null);
            }
        }
        /// <summary>
        /// 文本框变动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVIPCard_TextChanged(object sender, EventArgs e)
        {
            // Submits automatically once the trimmed card number reaches MaxLength (20), so a full
            // card number needs no Enter; the password box uses this handler too, but it tests
            // only the card box length.
            if (txtVIPCard.Text.Trim().Length == txtVIPCard.MaxLength)
            {
                btnOK_Click(null, null);
            }
        }
        /// <summary>
        /// 健康卡按键事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtVIPCard_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only numeric characters and backspace (char 8) get through; any other key is
            // swallowed by setting Handled, so card numbers stay digits only.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        private void txtHealthpsw_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same digits-and-backspace filter to the password box, so passwords are
            // digits only.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        #endregion
    }
}
