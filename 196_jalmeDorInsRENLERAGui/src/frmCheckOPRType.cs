/*
 * Builds a form that gets a patient's insurance identity and shows it. The patient is found in one
 * of three ways: a provincial card read through sei.CoClass_com4his (initialize, then readcard), a
 * city card read through ei.CoClass_com4his (init, then readcardmz), or a no-card lookup through
 * clsCtl_OPMainControl. Each path fills the shared objPatient and passes its vshbzhm to the
 * controller's m_mthGetPatientDataByIdCard. Only when that returns true are the fields copied to
 * the screen by fillUIData. Registering and cancelling are left to the controller, which
 * CreateController builds and gives this form.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Ins.RENLERA.Gui.Controller;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Pub.Utility;
using sei;
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.RENLERA.Gui
{
    public partial class frmCheckOPRType : frmMDI_Child_Base
    {

        /// <summary>
        /// Every handler below casts objController to clsCtl_CheckOPRTypeControl, so the controller
        /// created here must stay of that type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_CheckOPRTypeControl();
            objController.Set_GUI_Apperance(this);
        }
        
        /// <summary>
        /// Holds the cmbType key ("6" or "4") chosen at read time; it becomes the first argument of
        /// readcard and of the no-card lookup.
        /// </summary>
        public string strRes { get; set; }
        public string strCardType { get; set; }
        /// <summary>
        /// Filled by the constructor from parameter 9903; entries 0 to 3 are placed after gzrybh#,
        /// yybm#, passwd# and syzhlx# in the initialize string.
        /// </summary>
        public string[] arrParams { get; set; }
        public string[] InnerarrParams { get; set; }
        /// <summary>
        /// Shared patient record that the read paths fill and fillUIData displays;
        /// btnReadCards_Click replaces it with a new instance before each card read.
        /// </summary>
        public clsSDJNMZ_patient objPatient= new clsSDJNMZ_patient();
        clsCtl_OPMainControl objOPmainControl = new clsCtl_OPMainControl();
        /// <summary>
        /// Result of m_lngGetPaytypeID in the Load handler; a value above zero together with at
        /// least one returned row counts as success.
        /// </summary>
        public long lngRes = -1;
        public DataTable dtbPatient = new DataTable();
        public clsJNMZ_patient objJNMZ_Patient = new clsJNMZ_patient();
        /// <summary>
        /// button3_Click saves only when this is non-blank; btnReadCards_Click resets it to empty
        /// before every read.
        /// </summary>
        public string strPatientId = string.Empty;
        /// <summary>
        /// Set only in the Load handler, alongside the radio button it checks; changing the radio
        /// buttons later does not update it.
        /// </summary>
        public int iIDType { get; set; } //0 --省医保 1 --市医保
        public frmCheckOPRType()
        {
            InitializeComponent();

            // 获取州对接系统参数
            string str9903 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9903", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Splits on ';', so a value such as "p0;p1;p2;p3" gives the four entries the
            // initialize string needs.
            arrParams = str9903.Split(';');
            // 获取域名端口
            string str9905 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9905", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            InnerarrParams = str9905.Split(';');
        }

        #region 窗体加载 +frmCheckOPRType_Load(object sender, EventArgs e)
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCheckOPRType_Load(object sender, EventArgs e)
        {
            // Binds the two data-source options to cmbInfoType, which the designer keeps hidden
            // together with its label.
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("key");
            dt1.Columns.Add("value");
            DataRow dr1 = dt1.NewRow();
            dr1["key"] = "1";
            dr1["value"] = "读卡服务";
            dt1.Rows.Add(dr1);

            DataRow dr2 = dt1.NewRow();
            dr2["key"] = "2";
            dr2["value"] = "无卡服务";
            dt1.Rows.Add(dr2);
            this.cmbInfoType.DataSource = dt1;
            this.cmbInfoType.DisplayMember = "value";
            this.cmbInfoType.ValueMember = "key";

            // Outpatient types are keyed "6" and "4"; the key, not the display text, is what the
            // read paths send on as strRes.
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("key");
            dt2.Columns.Add("value");
            DataRow dr3 = dt2.NewRow();
            dr3["key"] = "6";
            dr3["value"] = "普通门诊";
            dt2.Rows.Add(dr3);

            DataRow dr4 = dt2.NewRow();
            dr4["key"] = "4";
            dr4["value"] = "大病门诊";
            dt2.Rows.Add(dr4);
            cmbType.DataSource = dt2;
            cmbType.DisplayMember = "value";
            cmbType.ValueMember = "key";


            // The card-type keys "1" to "3" decide which branch shengYBReadCard takes.
            DataTable dt3 = new DataTable();
            dt3.Columns.Add("key");
            dt3.Columns.Add("value");
            DataRow dr5 = dt3.NewRow();
            dr5["key"] = "1";
            dr5["value"] = "省直";
            dt3.Rows.Add(dr5);

            DataRow dr6 = dt3.NewRow();
            dr6["key"] = "2";
            dr6["value"] = "市内医保";
            dt3.Rows.Add(dr6);

            DataRow dr7 = dt3.NewRow();
            dr7["key"] = "3";
            dr7["value"] = "异地跨省";
            dt3.Rows.Add(dr7);

            cmb_cardType.DataSource = dt3;
            cmb_cardType.DisplayMember = "value";
            cmb_cardType.ValueMember = "key";

            // txb_IdCard is internal, so a caller can fill it before the form is shown; Load then
            // chooses the insurance type from the stored pay type instead of the default.
            if (!string.IsNullOrWhiteSpace(txb_IdCard.Text))
            {
                lngRes = objOPmainControl.m_lngGetPaytypeID(txb_IdCard.Text.Trim(), out dtbPatient);
                if (lngRes > 0 && dtbPatient.Rows.Count > 0)
                {
                    // Checking a radio button raises its CheckedChanged event, so choosing the
                    // provincial branch also shows panelShengGroup through
                    // rboShengYB_CheckedChanged.
                    if (dtbPatient.Rows[0]["paytypeid_chr"].ToString() == "0410" || dtbPatient.Rows[0]["paytypeid_chr"].ToString() == "0415")
                    {//市医保
                        rboShiYB.Checked = true;
                        iIDType = 1;
                    }
                    else
                    {
                        rboShengYB.Checked = true;
                        iIDType = 0;
                    }
                }
                else
                {
                    // On this path no radio button is checked, so btnReadCards_Click does nothing
                    // until the user picks an insurance type.
                    MessageBox.Show("获取医保身份失败！", "康达提示！");
                    return;
                }
            }
            else
            {
                // With no ID entered, the form opens on the city card path.
                rboShiYB.Checked = true;
                iIDType = 1;
            }
        }
        #endregion
        #region  省医保去读卡信息 +ShengYBReadCard()
        /// <summary>
        /// 省医保去读卡信息
        /// </summary>
        private void shengYBReadCard()
        {
            // The outpatient type is captured first, so it is passed on even if the parameter
            // check below stops the read.
            strRes = cmbType.SelectedValue.ToString();
            // Stops before m_mthReadCard, which indexes arrParams[0] to [3] directly.
            if (arrParams.Length < 4)
            {
                MessageBox.Show("9903系统设置不正确，请联系管理员配置正确的参数。", "系统提示");
                return;
            }
            // The three branches make the same call and differ only in strInsType; a key outside
            // "1" to "3" skips the card read, and the controller lookup below still runs.
            if (cmb_cardType.SelectedValue.ToString() == "1")
            {//省直
                m_mthReadCard(strRes, "1", objPatient);//智能卡读卡
            }
            else if (cmb_cardType.SelectedValue.ToString() == "2")
            {//市内医保
                m_mthReadCard(strRes, "2", objPatient);//智能卡读卡
            }
            else if (cmb_cardType.SelectedValue.ToString() == "3")
            {//异地医保 
                m_mthReadCard(strRes, "3", objPatient);//智能卡读卡
            }
            // objPatient is a new instance made by btnReadCards_Click, so after a failed read its
            // vshbzhm holds no read value, and the controller lookup decides whether anything is
            // shown.
            if (objPatient != null)
            {
                if (((clsCtl_CheckOPRTypeControl)objController).m_mthGetPatientDataByIdCard(objPatient.vshbzhm))
                {
                    fillUIData(objPatient);
                }
            }
            else
            {
                MessageBox.Show("数据异常，请检查！", "康达提示！");
                return;
            }
        }
        #endregion
        #region 调用对接库读卡 +m_mthReadCard(string strRes,string strInsType, clsSDJNMZ_patient objSDJN_Patient)
        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="strRes"></param>
        /// <param name="objSDJN_Patient"></param>
        internal void m_mthReadCard(string strRes,string strInsType, clsSDJNMZ_patient objSDJN_Patient)
        {
            // Gets the read result by logging in, reading the card, and copying named result
            // fields into the record the caller passes in.
            int ret = -1;
            CoClass_com4his sei1 = new CoClass_com4his();
            clsLogText loguse = new clsLogText();
            // The log line masks the password as ******, while the real arrParams[2] goes into the
            // initialize call below.
            loguse.LogError("[ YB ]-> initialize" + Environment.NewLine +
                   "参数-> " + "gzrybh#" + arrParams[0] + "|" +
                   "yybm#" + arrParams[1] + "|" +
                   "passwd#" + "******" + "|" +
                   "syzhlx#" + arrParams[3] + "|");
            ret = sei1.initialize("gzrybh#" + arrParams[0] + "|" +
                                  "yybm#" + arrParams[1] + "|" +
                                  "passwd#" + arrParams[2] + "|" +
                                  "syzhlx#" + arrParams[3] + "|");
            // Any return value other than zero means login failed; the method returns with
            // objSDJN_Patient left unchanged.
            if (ret != 0)
            {
                MessageBox.Show("登陆结算系统数据库失败，" + sei1.get_errtext(), "系统提示");
                return;
            }
            loguse.LogError("[ YB ]-> readcard" + Environment.NewLine +
                    "参数-> " + "readcard(\"" + strRes + "\", \"\")");
            // Reads the card for the given outpatient type; the second argument is passed as an
            // empty string.
            ret = sei1.readcard(strRes,"");

            loguse.LogError("[ YB ]-> readcard" + Environment.NewLine +
                    "返回值-> " + "iReadResult:" + ret.ToString());
            #region 读卡
            // On success only these ten fields are set; fields such as vye or vdwmc keep whatever
            // the record already held.
            if (ret == 0)
            {
                objSDJN_Patient.vylzbh = sei1.result_s("ylzbh");
                objSDJN_Patient.vxm = sei1.result_s("xm");
                objSDJN_Patient.vxb = sei1.result_s("xb");
                objSDJN_Patient.vshbzhm = sei1.result_s("shbzhm");
                objSDJN_Patient.vylrylb = sei1.result_s("ylrylb");
                objSDJN_Patient.vjbbms = sei1.result_s("mzdbjbs");
                objSDJN_Patient.vsbjbm = sei1.result_s("sbjbm");
                objSDJN_Patient.sbjglx = sei1.result_s("sbjglx");
                objSDJN_Patient.cbdsbh = sei1.result_s("cbdsbh");
                objSDJN_Patient.cbjgmc = sei1.result_s("cbjgmc");
            }
            else
            {//读卡失败
                MessageBox.Show(sei1.get_errtext());
            }
            #endregion
        }
        #endregion
        #region 填充界面数据 +fillUIData(clsSDJNMZ_patient p_objPatient)
        /// <summary>
        /// 填充界面数据
        /// </summary>
        internal void fillUIData(clsSDJNMZ_patient p_objPatient)
        {
            // Copies each patient field into its text box, so an empty property clears the box it
            // feeds.
            if (p_objPatient == null)
                return;
            // The social security number is shown in two boxes, the ID box and tx_insCard.
            txb_IdCard.Text = p_objPatient.vshbzhm;
            tx_insCode.Text = p_objPatient.vsbjbm;
            tx_account.Text = p_objPatient.vye;
            txt_name.Text = p_objPatient.vxm;
            txtYfdxbz.Text = p_objPatient.vyfdxbz;
            txtYfdxrylb.Text = p_objPatient.vyfdxlb;
            txtMzjslx.Text = p_objPatient.vmzjslx;
            txtBcrylb.Text = p_objPatient.vbcrylb;
            txtMzddbz.Text = p_objPatient.vmzddbz;
            txtMzddsm.Text = p_objPatient.vmzddsm;
            tx_birth.Text = p_objPatient.csrq;
            tx_sex.Text = p_objPatient.vxb;
            tx_YBCard.Text = p_objPatient.vylzbh;
            tx_insCard.Text = p_objPatient.vshbzhm;
            tx_isWhiteFlag.Text = p_objPatient.vzfbz;
            tx_isWhiteDesc.Text = p_objPatient.vzfsm;
            tx_CompanyName.Text = p_objPatient.vdwmc;
            tx_personType.Text = p_objPatient.vylrylb;
            tx_isOutPlace.Text = p_objPatient.vydbz;
            tx_disease.Text = p_objPatient.vjbbms;
            tx_bigDesease.Text = p_objPatient.vmzdbvz;
            tx_15Record.Text = p_objPatient.vzhzybz;
            tx_15RecordDesc.Text = p_objPatient.vzhzysm;
            tx_turnOutHjalririaName.Text = p_objPatient.zcyymc;
            tx_turnOutDat.Text = p_objPatient.Zccyrq;
            tx_groupType.Text = p_objPatient.sbjglx;
            tx_insCityNum.Text = p_objPatient.cbdsbh;
            tx_insGroupName.Text = p_objPatient.cbjgmc;
            // Maps vxzbz to the cmbxzbz item order C, D, E; for example "D" gives index 1, and any
            // other value clears the selection with -1.
            if (p_objPatient.vxzbz == "C")
            {
                cmbxzbz.SelectedIndex = 0; 
            }
            else
            if (p_objPatient.vxzbz == "D")
            {
                cmbxzbz.SelectedIndex = 1;
            }
            else
            if (p_objPatient.vxzbz == "E")
            {
                cmbxzbz.SelectedIndex = 2;
            }
            else
            {
                cmbxzbz.SelectedIndex =-1;
            }
        }
        #endregion
        #region 取消医保信息登记 +button2_Click(object sender, EventArgs e)
        /// <summary>
        /// 取消医保信息登记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            ((clsCtl_CheckOPRTypeControl)objController).m_mthCancelYBInfo();
        }
        #endregion
        #region cmbInfoType_SelectedIndexChanged
        private void cmbInfoType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region 获取无卡信息 + btn_NoCardInfo_Click(object sender, EventArgs e)
        /// <summary>
        /// 无卡查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_NoCardInfo_Click(object sender, EventArgs e)
        {
            // Enabled only while rboNoCard is checked, so the no-card lookup runs without the
            // provincial panel showing.
            strRes = cmbType.SelectedValue.ToString();
            clsCtl_OPMainControl objOPmainContro = new clsCtl_OPMainControl();
            // Logs into the single shared SDYB instance with the same key#value string as
            // m_mthReadCard, before the lookup below runs.
            clsCtl_SDYBController.m_objSingle().objSei.initialize("gzrybh#" + arrParams[0] + "|" +
                                  "yybm#" + arrParams[1] + "|" +
                                  "passwd#" + arrParams[2] + "|" +
                                  "syzhlx#" + arrParams[3] + "|");
            // Looks up the patient from the typed ID, name and social insurance office code;
            // objPatient is passed by ref and may be replaced by the call.
            objOPmainContro.m_mthNoCardReadPatientInfo(strRes, txb_IdCard.Text, this.txt_name.Text, tx_insCode.Text, ref objPatient);
            if (objPatient != null)
            {
                if (((clsCtl_CheckOPRTypeControl)objController).m_mthGetPatientDataByIdCard(objPatient.vshbzhm))
                {
                    fillUIData(objPatient);
                }
            }
        }
        #endregion
        #region 保存医保登记信息 +button3_Click(object sender, EventArgs e)
        /// <summary>
        /// 保存医保登记信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // Both a patient record and a patient id must be present before the controller saves.
            if (objPatient != null && !string.IsNullOrWhiteSpace(strPatientId))
            {
                ((clsCtl_CheckOPRTypeControl)objController).m_mthSaveYbInfo();
            }
            else
            {
                MessageBox.Show("病人信息获取失败！", "康达提示！");
                return;
            }
        }
        #endregion
        #region 读市医保卡 + cityReadCard()
        /// <summary>
        /// 读市医保卡
        /// </summary>
        private void cityReadCard()
        {
            //参保单位编码，机构编码，ICCE读卡器端口号
            ei.CoClass_com4his sei1 = new ei.CoClass_com4his();
            // Logs in through the city interface with three arguments; on failure both a fixed
            // message and the interface's own error text are shown.
            int initResult = sei1.init("0001", "ORG_CODE", "");
            if (initResult != 0)
            {
                MessageBox.Show("登录失败");
                MessageBox.Show(sei1.get_errtext());
                return;
            }

            // Reads the outpatient card; a non-zero result stops here and leaves objPatient empty.
            int readresult = sei1.readcardmz();
            if (readresult != 0)
            {
                MessageBox.Show("读卡失败");
                MessageBox.Show(sei1.get_errtext());
                return;
            }
            objPatient.vshbzhm = sei1.result_s("shbzhm");
            objPatient.vylzbh = sei1.result_s("ylzbh");
            objPatient.vsbjbm = sei1.result_s("sbjbm");
            objPatient.vdwmc = sei1.result_s("dwmc");
            objPatient.vylrylb = sei1.result_s("ylrylb");
            // Balance comes from the numeric result_n accessor and is stored as text for
            // tx_account.
            objPatient.vye = sei1.result_n("ye").ToString(); //账户余额
            objPatient.vxm = sei1.result_s("xm");
            objPatient.vxb = sei1.result_s("xb");
            objPatient.vyfdxbz = sei1.result_s("yfdxbz");
            objPatient.vyfdxlb = sei1.result_s("yfdxlb");
            objPatient.sbjglx = sei1.result_s("sbjglx");
            objPatient.vmzjslx = sei1.result_s("mzjslx");
            objPatient.vbcrylb = sei1.result_s("bcrylb");
            objPatient.vmzddbz = sei1.result_s("mzddbz");
            objPatient.vmzddsm = sei1.result_s("mzddsm");
            // The screen is filled only if the controller finds patient data for the card's social
            // security number.
            if (((clsCtl_CheckOPRTypeControl)objController).m_mthGetPatientDataByIdCard(objPatient.vshbzhm))
            {
              fillUIData(objPatient);
            }
        }
        #endregion
        #region 清空界面数据 + clearUI()
        /// <summary>
        /// 清空界面数据
        /// </summary>
        private void clearUI()
        {
            // Empties every text box that fillUIData writes; the combo boxes and cmbxzbz keep
            // their selections.
            tx_birth.Text = "";
            tx_sex.Text = "";
            tx_YBCard.Text = "";
            tx_insCard.Text = "";
            tx_isWhiteFlag.Text = "";
            tx_isWhiteDesc.Text = "";
            tx_CompanyName.Text = "";
            tx_personType.Text = "";
            tx_isOutPlace.Text = "";
            tx_disease.Text = "";
            tx_bigDesease.Text = "";
            tx_15Record.Text = "";
            tx_15RecordDesc.Text = "";
            tx_turnOutHjalririaName.Text = "";
            tx_turnOutDat.Text = "";
            tx_groupType.Text = "";
            tx_insCityNum.Text = "";
            tx_insGroupName.Text = "";
            tx_insCode.Text = "";
            tx_account.Text = "";
            txb_IdCard.Text = "";
            txt_name.Text = "";
            txtYfdxbz.Text = "";
            txtYfdxrylb.Text = "";
            txtMzjslx.Text = "";
            txtBcrylb.Text = "";
            txtMzddbz.Text = "";
            txtMzddsm.Text = "";
        }
        #endregion
        #region 读卡 + btnReadCards_Click(object sender, EventArgs e)
        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReadCards_Click(object sender, EventArgs e)
        {
            // Reset comes before dispatch, so nothing from an earlier patient can survive a failed
            // read. The radio buttons share groupBox2, so at most one branch runs, and with rboMG
            // or rboNoCard checked neither runs.
            strPatientId = "";
            this.objPatient = new clsSDJNMZ_patient();
            clearUI();
            if (rboShengYB.Checked)//省医保
            {
                shengYBReadCard();
            }
            if (rboShiYB.Checked)//市医保
            {
                cityReadCard();
            }

        }
        #endregion

        #region 事件 rboShengYB_CheckedChanged
        /// <summary>
        /// The card-type and outpatient-type choices are visible only for the provincial type.
        /// </summary>
        private void rboShengYB_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rboShengYB.Checked)
            {
                this.panelShengGroup.Visible = true;
            }
            else
            {
                this.panelShengGroup.Visible = false;
            }
        }
        #endregion
        #region 事件 rboNoCard_CheckedChanged
        /// <summary>
        /// Keeps the two read buttons mutually exclusive: no-card mode enables only the no-card
        /// button.
        /// </summary>
        private void rboNoCard_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rboNoCard.Checked)
            {
                this.btnReadCards.Enabled = false;
                this.btn_NoCardInfo.Enabled = true;
            }
            else
            {
                this.btnReadCards.Enabled = true;
                this.btn_NoCardInfo.Enabled = false;
            }
        }
        #endregion

        #region txb_IdCard_KeyDown
        /// <summary>
        /// Pressing Enter in the ID box starts the controller's patient lookup by card number.
        /// </summary>
        private void txb_IdCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ((clsCtl_CheckOPRTypeControl)objController).m_mhtGetPatientInfoByCardNo();
            }
        }
        #endregion

    }
}
