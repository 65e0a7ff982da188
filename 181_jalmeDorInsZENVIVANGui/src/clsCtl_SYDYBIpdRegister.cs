/*
 * Drives an insurance inpatient admission form: it fills the form's pickers and fields from
 * dictionaries and the inpatient record, checks the patient's insurance identity, and sends
 * admission registration, correction and cancellation requests to the insurance web service,
 * mirroring registration and cancellation in the local database through the domain object.
 * Set_GUI_ApperanceEx must run first because every other method reads m_objViewer, and m_mthInit
 * loads the picker data that m_mthLoadInfo later selects values in. Values pass between the steps
 * through the form's otransid, aka130 and txtJYDJH and through the blPatient_KS field. Remote
 * calls run inside WaittingUI.WaittingForWork, and their results reach the controls through
 * RequireUIThread, BeginInvoke or the context's Send.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.ZENVIVAN.Gui.Models;
using jalmeDor.Ipd.Patient.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Controller for frmYBIpdRegister_SYDYB; it keeps no data of its own beyond the form
    /// reference, the domain object, a cached department mapping and the card-holder flag.
    /// </summary>
    public class clsCtl_SYDYBIpdRegister : clsController_Base
    {
        /// <summary>
        /// 界面对象
        /// </summary>
        frmYBIpdRegister_SYDYB m_objViewer = null;
        /// <summary>
        /// 领域层对象
        /// </summary>
        clsDcl_ZENVIVANDomain m_objDomain = null;
    
        /// <summary>
        /// Cache of HIS-to-insurance department codes filled lazily by m_mthConvert_Dept; while it
        /// stays null or empty it is fetched again on each conversion.
        /// </summary>
        DataTable m_InsDept = null;
        /// <summary>
        /// Set at the end of m_mthLoadInfo from the inpatient pay type; the register, correct and
        /// cancel methods send aac043 "90" when it is true and "01" otherwise.
        /// </summary>
        bool blPatient_KS = false;
        /// <summary>
        /// All database reads and writes in this controller go through the domain object created
        /// here.
        /// </summary>
        public clsCtl_SYDYBIpdRegister()
            : base()
        {
            this.m_objDomain = new clsDcl_ZENVIVANDomain();
        }
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the attached form is of any other type, so
            // this controller only works with frmYBIpdRegister_SYDYB.
            this.m_objViewer = (frmYBIpdRegister_SYDYB)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            // Shows a placeholder page until an identity query or a saved registration replaces it
            // through m_mthDisplayYBPatInfo.
            this.m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "待获取病人身份信息");
            if (this.m_objViewer.m_objInsOutChargeVO != null)
            {
                // The admission number, name and admission date come from the charge object, while
                // the ID card number comes from the patient object.
                this.m_objViewer.txtZYH.Text = this.m_objViewer.m_objInsOutChargeVO.m_strZyh;
                this.m_objViewer.txtName.Text = this.m_objViewer.m_objInsOutChargeVO.m_strPatientName;
                this.m_objViewer.txtIDCard.Text = this.m_objViewer.m_objInsPatientVO.m_strIDCardNO;
                this.m_objViewer.txtInpatDat.Text = this.m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToString("yyyy-MM-dd");
            }
            // Both combos bind dictionary tables by their "code" and "name" columns; the
            // registration methods later read SelectedItemValue from them.
            this.m_objViewer.cboBZLX.DataSource = clsPublic.GetYBDic_YKC680();
            this.m_objViewer.cboBZLX.DisplayMember = "name";
            this.m_objViewer.cboBZLX.ValueMember = "code";
            this.m_objViewer.cboZYYY.DataSource = clsPublic.GetYBDic_YKC679();
            this.m_objViewer.cboZYYY.DisplayMember = "name";
            this.m_objViewer.cboZYYY.ValueMember = "code";
            //填充科室
            DataTable dtDep = new DataTable();
            // The department picker lists the insurance "YBDEPT" dictionary, keyed by
            // insdeptcode_vchr; m_mthFillInptientInfo and m_mthConvert_Dept choose values from the
            // same code space.
            this.m_objDomain.m_lngGetYBDicInfo("YBDEPT", out dtDep);
            this.m_objViewer.ucRyDeptSelect.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptcode_vchr", "科室编码", 100),
                   new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptname_vchr", "科室名称", 120),
                });
            this.m_objViewer.ucRyDeptSelect.ValueMember = "insdeptcode_vchr";
            this.m_objViewer.ucRyDeptSelect.DisplayMember = "insdeptname_vchr";
            this.m_objViewer.ucRyDeptSelect.DataSource = dtDep;
            this.m_objViewer.ucRyDeptSelect.IsEnterShow = true;
            if (!dtDep.isNullOrEmpty())
            {
                this.m_objViewer.ucCbdSelect.SelectedValue = dtDep.Rows[0]["insdeptcode_vchr"].ToString();
            }
            DataTable dt = new DataTable();
            // The second picker lists the "YBCBD" dictionary with the same column names; its
            // selected value is sent as aab301 in every insurance request.
            this.m_objDomain.m_lngGetYBDicInfo("YBCBD", out dt);
            this.m_objViewer.ucCbdSelect.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[] { new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptcode_vchr", "编码", 100),
                   new ctlTextBoxItemSelected.TextBoxFilterColumn("insdeptname_vchr", "名称", 120),
                });
            this.m_objViewer.ucCbdSelect.ValueMember = "insdeptcode_vchr";
            this.m_objViewer.ucCbdSelect.DisplayMember = "insdeptname_vchr";
            this.m_objViewer.ucCbdSelect.DataSource = dt;
            this.m_objViewer.ucCbdSelect.IsEnterShow = true;
            if (!dt.isNullOrEmpty())
            {
                // A fixed default code is selected only when the dictionary has rows; a card read
                // or a saved registration can replace it later.
                this.m_objViewer.ucCbdSelect.SelectedValue = "441800";
            }
        }
        /// <summary>
        /// 科室转换
        /// </summary>
        /// <param name="p_strHisDept"></param>
        /// <returns></returns>
        private string m_mthConvert_Dept(string p_strHisDept)
        {
            // Loads the mapping once for the configured hjalriria. Returns "" when there is no
            // mapping table or no matching HIS department.
            if (m_InsDept.isNullOrEmpty())
            {
                // The mapping is looked up by the value of system parameter "1000", read with the
                // current hjalriria id from the global settings.
                string strHjalririaId = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                this.m_objDomain.m_lngMatchedYBDic(strHjalririaId, "YBDEPT", out  m_InsDept);
                if (m_InsDept.isNullOrEmpty())
                {
                    return "";
                }
            }
            // Single quotes are doubled so the value can sit inside the filter literal: a HIS code
            // O'K becomes hiscode='O''K'. A null code is treated as "". Only the first matching
            // row's ybcode is used.
            DataRow[] d = m_InsDept.Select("hiscode='" + (p_strHisDept ?? "").Replace("'", "''") + "'");
            if (d != null && d.Length > 0)
            {
                return d[0]["ybcode"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 加载信息
        /// </summary>
        public void m_mthLoadInfo()
        {
            // Lets pending window messages run before the database lookups below.
            Application.DoEvents();
            DataTable dt = null;
            DataTable dt2 = null;
            // The inpatient row supplies diagnosis, ICD, bed and HIS department; the department is
            // converted to its insurance code before it is selected.
            this.m_objDomain.m_lngGetInpatientInfo(this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dt2);
            if (!dt2.isNullOrEmpty())
            {
                this.m_mthFillInptientInfo(dt2.Rows[0], null);
            }
            // A saved insurance registration for this register id means the patient is already
            // registered: the buttons switch to the registered state and the saved values
            // overwrite the form fields.
            this.m_objDomain.m_lngYBRegInfoByRegisterId(this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dt);
            if (!dt.isNullOrEmpty())
            {
                this.m_mthSetControlEnable(1);
                DataRow dr = dt.Rows[0];
                this.m_mthFillInptientInfo(null, dr);
                // The saved registration row holds the same identity columns the remote query
                // returns, so the summary can be shown without calling the service again.
                this.m_mthDisplayYBPatInfo(dr);
            }
            else
            {
                // With no saved registration, the identity query runs live, which may read the
                // social security card first.
                m_mthCBRInfo();
            }
            string strPatType = string.Empty;
            DataTable dtReg;
            // The pay type is read again here so the field is also set when a saved registration
            // was found and m_mthCBRInfo did not run.
            this.m_objDomain.m_lngGetInpatientInfo(this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dtReg);
            if (!dtReg.isNullOrEmpty())
                strPatType = dtReg.Rows[0]["paytypeid_chr"].ToString();
            // The pay type counts as listed when the parameter "0052" text holds it as a whole id.
            // An empty pay type, when no inpatient row is found, is never listed.
            blPatient_KS = clsPublic.m_blnIsListedIn0052(strPatType);
        }
        /// <summary>
        /// 显示医保人员信息
        /// </summary>
        /// <param name="drPatInfo"></param>
        private void m_mthDisplayYBPatInfo(DataRow drPatInfo)
        {
            // Three codes are turned into display text through dictionary helpers, and the other
            // values are shown as stored. Each key is a label on the rendered page.
            NameValueCollection dataCollection = new NameValueCollection
            {
                { "人员类别", clsPublic.DictConvert_YKC021(drPatInfo["ykc021"].ToString()) },
                { "人群类别", clsPublic.DictConvert_YKC300(drPatInfo["ykc300"].ToString()) },
                { "参加公务员医疗补助标志", clsPublic.DictConvert_AKC026(drPatInfo["akc026"].ToString()) },
                { "实际年龄", drPatInfo["akc023"].ToString() },
                { "累计缴费年限", drPatInfo["aae379"].ToString() },
                { "医保个人帐户余额", drPatInfo["akc252"].ToString() },
                { "单位编号", drPatInfo["aab001"].ToString() },
                { "组织机构代码", drPatInfo["aab003"].ToString() },
                { "单位名称", drPatInfo["aab004"].ToString() },
                { "起付线累计", drPatInfo["yka116"].ToString() },
                { "基本医疗本次支付限额", drPatInfo["yka119"].ToString() },
                { "大病医疗本次支付限额", drPatInfo["yka121"].ToString() },
                { "公务员本次支付限额", drPatInfo["yka123"].ToString() },
                { "本年度基本医疗保险统筹基金累计支付金额", drPatInfo["ake092"].ToString() },
                { "大病医疗统筹累计", drPatInfo["yka437"].ToString() },
                { "本年度住院次数", drPatInfo["akc200"].ToString() }
            };
            // Marshalled because m_mthCBRInfo calls this from the WaittingForWork worker.
            m_objViewer.RequireUIThread(() =>
            {
                m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(dataCollection, 3);
            });
        }
        /// <summary>
        /// 填充就诊信息
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="drYb"></param>
        private void m_mthFillInptientInfo(DataRow dr, DataRow drYb)
        {
            // Both blocks are queued with BeginInvoke and run on the UI thread in the order
            // queued. When m_mthLoadInfo passes the inpatient row first and the saved registration
            // second, the saved department and ICD overwrite the HIS values.
            if (dr != null)
            {
                this.m_objViewer.BeginInvoke(new Action(()=>
                {
                    this.m_objViewer.txtRYZD.Text = dr["MZDIAGNOSE_VCHR"].ToString();
                    this.m_objViewer.txtICD.Text = dr["DIAGNOSEID_CHR"].ToString();
                    this.m_objViewer.txtZYH.Tag = dr["BEDID_CHR"].ToString();
                    // The department conversion runs inside the queued action, so its first
                    // database lookup runs on the UI thread.
                    this.m_objViewer.ucRyDeptSelect.SelectedValue = m_mthConvert_Dept(dr["DEPTID_CHR"].ToString());
                }));

               
            }
            if (drYb != null)
            {
                this.m_objViewer.BeginInvoke(new Action(() =>
                {
                    // ykc700, otransid and aka130 restored here are the values cancellation and
                    // correction need; without them m_mhtCancelYBReg refuses to run.
                    this.m_objViewer.txtJYDJH.Text = drYb["YKC700"].ToString();
                    this.m_objViewer.ucRyDeptSelect.SelectedValue = drYb["ADMISSIONDEPPARTMENT"].ToString();
                    this.m_objViewer.txtICD.Text = drYb["RYZDICD10"].ToString();
                    this.m_objViewer.ucCbdSelect.SelectedValue = drYb["aab301"].ToString();
                    this.m_objViewer.cboBZLX.SelectedValue = drYb["GRANTSTYPE"].ToString();
                    this.m_objViewer.cboZYYY.SelectedValue = drYb["REASON"].ToString();
                    this.m_objViewer.otransid = drYb["TRANSID"].ToString();
                    this.m_objViewer.aka130 = drYb["aka130"].ToString();
                }));

            }
        }
        /// <summary>
        /// 选择患者诊断
        /// </summary>
        public void m_mthSelectICD()
        {
            // The dialog is modal; the code and name are copied only when it closes with OK, so
            // cancelling leaves the current diagnosis in place.
            frmICD10Dic frmICD10DicGlobal = new frmICD10Dic("");
            frmICD10DicGlobal.Refresh();
            if (frmICD10DicGlobal.ShowDialog() == DialogResult.OK)
            {
                this.m_objViewer.txtICD.Text = frmICD10DicGlobal.strICD10Code;
                this.m_objViewer.txtRYZD.Text = frmICD10DicGlobal.strICDName;
            }
        }
        /// <summary>
        /// 获取病人身份信息
        /// </summary>
        public void m_mthCBRInfo()
        {
            // Whether the card reader is used depends on this method's own flag, worked out the
            // same way m_mthLoadInfo works out the field: the pay type is looked up in parameter
            // "0052".
            string strPatType = string.Empty;
            DataTable dtReg;
            this.m_objDomain.m_lngGetInpatientInfo(this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID, out dtReg);
            if (!dtReg.isNullOrEmpty())
                strPatType = dtReg.Rows[0]["paytypeid_chr"].ToString();
            bool blPatient_KS = clsPublic.m_blnIsListedIn0052(strPatType);
            if (blPatient_KS)
            {
                StringBuilder ReadMsg = new StringBuilder(1024);
                long result = -99999;
                // Step 1 reads the card into ReadMsg as '|'-separated text; any nonzero result
                // shows the code and message and ends the method before the identity query.
                result = ReadCardHelper.iReadCardBas_HSM_Step1(4, ReadMsg);
                if (result == 0)
                {
                    //解析输出串
                    var readcard = ReadMsg.ToString().Split('|');
                    //人员、卡、人证检查支持
                    if (readcard.Length > 8)
                    {
                        string otherinfo = string.Empty;
                        SYDYB1903_vo vo1903 = new SYDYB1903_vo();
                        vo1903.sign = "";
                        vo1903.transid = "";
                        vo1903.aab299 = "440600";
                        vo1903.yab600 = "";
                        vo1903.aab301 = readcard[0];
                        vo1903.yab060 = "";
                        vo1903.aac002 = "";
                        vo1903.aaz507 = readcard[1];
                        vo1903.aaa254 = readcard[2];
                        vo1903.aaz501 = readcard[3];
                        vo1903.aaa311 = readcard[4];
                        vo1903.aaa312 = readcard[5];
                        vo1903.aaa313 = readcard[6];
                        vo1903.aaa314 = readcard[7];
                        // The 1903 call returns aaa315 and aaa316, which are joined as
                        // "aaa315|aaa316|" and passed to step 2 of the card reader. With values A
                        // and B the input is "A|B|".
                        var iren = WebServiceHelper.Invoke(vo1903, "output");
                        if (!iren.IsSuccess)
                        {
                            clsPublic.ShowWarn("持卡库内部认证出错" + iren.ErrorMessage);
                            return;
                        }
                        otherinfo = iren.Content.Rows[0]["aaa315"].ToString() + '|' + iren.Content.Rows[0]["aaa316"].ToString() + '|';
                        StringBuilder inreturn = new StringBuilder(otherinfo);
                        result = ReadCardHelper.iReadCardBas_HSM_Step2(inreturn, ReadMsg);
                        // Step 2 is judged only by ReadMsg holding non-blank text; its fields are
                        // read as center id, name, credential number, person id and gender at
                        // indexes 0 to 4.
                        if (!string.IsNullOrWhiteSpace(ReadMsg.ToString()))
                        {
                            var ins = ReadMsg.ToString().Split('|');
                            string p_strCredentialNo = ins[2] == null ? "" : ins[2].ToString();
                            string p_strPersonName = ins[1] == null ? "" : ins[1].ToString();
                            string p_strGender = ins[4] == null ? "" : ins[4].ToString();
                            string p_strPersonID = ins[3] == null ? "" : ins[3].ToString();
                            string p_strCenterID = ins[0] == null ? "" : ins[0].ToString();
                            // The center id from the card is selected at once, then replaced by
                            // the aab301 the 1904 response returns.
                            this.m_objViewer.ucCbdSelect.SelectedValue = p_strCenterID;
                            SYDYB1904_vo vo1904 = new SYDYB1904_vo();
                            vo1904.sign = "";
                            vo1904.transid = "";
                            vo1904.aab299 = "440600";
                            vo1904.yab600 = "";
                            vo1904.aab301 = p_strCenterID;
                            vo1904.yab060 = "";
                            vo1904.aac002 = p_strPersonName;
                            vo1904.aaz500 = p_strCredentialNo;
                            vo1904.aaz501 = p_strPersonID;
                            vo1904.aac003 = p_strGender;
                            // A failed 1904 call shows the service's message and stops before the
                            // identity query.
                            var irenshen = WebServiceHelper.Invoke(vo1904, "output");
                            if (!irenshen.IsSuccess) { clsPublic.ShowWarn(irenshen.ErrorMessage); return; }
                            this.m_objViewer.ucCbdSelect.SelectedValue = irenshen.Content.Rows[0]["aab301"].ToString();//解决重新读卡后中心编码未刷新问题
                            clsPublic.ShowOk("卡鉴权成功");
                        }

                    }
                }
                else
                {
                    blPatient_KS = false;
                    MessageBox.Show("读卡失败：[" + result + "] " + ReadMsg);
                    return;
                }
            }
            clsGetCurrentTime objTime = new clsGetCurrentTime();
            // The query date is taken from the database clock, not the local machine.
            DateTime time = objTime.m_dtmDateTimeNowFromDB();

            SYDYB0211_vo vo0211 = new SYDYB0211_vo();
            vo0211.sign = "";
            vo0211.transid = "";
            vo0211.aab299 = HjalririaConfig.aab299;
            vo0211.yab600 = HjalririaConfig.yab600;
            vo0211.akb026 = HjalririaConfig.akb026;
            // The center code and ID card text on the form at this point, including any value the
            // card read just selected, decide whose identity is queried.
            vo0211.aab301 = this.m_objViewer.ucCbdSelect.SelectedValue.ToString();
            vo0211.yab060 = "";
            vo0211.aac002 = this.m_objViewer.txtIDCard.Text;
            if (blPatient_KS)
            {
                vo0211.aac043 = "90";
            }
            else
            {
                vo0211.aac043 = "01";
            }
            vo0211.aac044 = this.m_objViewer.txtIDCard.Text;
            vo0211.ake007 = time.ToString("yyyyMMdd");
            // The remote query runs on a worker under a wait dialog. A success with rows shows the
            // summary and keeps aka130 on the form for the registration and correction requests. A
            // success with no rows changes nothing.
            WaittingUI.WaittingForWork(o =>
            {
                var uploadResult = WebServiceHelper.Invoke(vo0211, "output");
                if (uploadResult.IsSuccess)
                {
                    if (!uploadResult.Content.isNullOrEmpty())
                    {
                        DataRow dr = uploadResult.Content.Rows[0];
                        this.m_mthDisplayYBPatInfo(dr);
                        this.m_objViewer.aka130 = dr["aka130"].ToString();
                    }

                }
                else
                {
                    // The failure branch posts back through the worker's synchronization context
                    // to restore a placeholder page and warn.
                    o.Context.Send(t =>
                    {
                        this.m_objViewer.webChargeInfo.DocumentText = DataTableDisplayHelper.ConvertToHtmlforDataSet(null, "获取病人身份信息失败");
                        clsPublic.ShowWarn(uploadResult.ErrorMessage);
                    }, null);
                }
            }, null, "", "正在调用身份识别接口,请稍候...");
        }
        /// <summary>
        /// 居民住院登记
        /// </summary>
        public void m_mthYBReg()
        {
            // Builds the admission request from the configured institution values, the form's
            // fields and the charge object. The selected department code goes in both akf001 and
            // yzz018 and its name in yzz019.
            SYDYB0212_vo vo0212 = new SYDYB0212_vo();
            vo0212.sign = "";
            vo0212.transid = "";
            vo0212.aab299 = HjalririaConfig.aab299;
            vo0212.yab600 = HjalririaConfig.yab600;
            vo0212.akb026 = HjalririaConfig.akb026;
            vo0212.akb021 = HjalririaConfig.akb021;
            vo0212.aab301 = this.m_objViewer.ucCbdSelect.SelectedValue;
            vo0212.yab060 = "";
            vo0212.aac002 = this.m_objViewer.txtIDCard.Text;
            if (blPatient_KS)
            {
                vo0212.aac043 = "90";
            }
            else
            {
                vo0212.aac043 = "01";
            }
            vo0212.aac044 = this.m_objViewer.txtIDCard.Text;
            vo0212.aka130 = this.m_objViewer.aka130;
            vo0212.ykc009 = this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID;
            vo0212.akc190 = this.m_objViewer.m_objInsOutChargeVO.m_strZyh;
            vo0212.akf001 =this.m_objViewer.ucRyDeptSelect.SelectedValue;
            vo0212.yzz018 = this.m_objViewer.ucRyDeptSelect.SelectedValue;
            vo0212.yzz019 = this.m_objViewer.ucRyDeptSelect.SelectedText;
            // The bed id stored in txtZYH.Tag by m_mthFillInptientInfo is sent as ykc012, or null
            // when no inpatient row filled it.
            vo0212.ykc012 = this.m_objViewer.txtZYH.Tag== null ? null : this.m_objViewer.txtZYH.Tag.ToString();
            vo0212.akc050 = this.m_objViewer.txtRYZD.Text;
            // Empty combo selections are sent as "" rather than null.
            vo0212.ykc679 = this.m_objViewer.cboZYYY.SelectedItemValue == null ? "" : this.m_objViewer.cboZYYY.SelectedItemValue;
            vo0212.ykc680 = this.m_objViewer.cboBZLX.SelectedItemValue == null ? "" : this.m_objViewer.cboBZLX.SelectedItemValue;
            vo0212.akc193 = this.m_objViewer.txtICD.Text;
            vo0212.ykc601 = "";
            vo0212.ykc602 = "";
            vo0212.akc056 = "";
            vo0212.ake022 = "";
            vo0212.ykc701 = this.m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToString("yyyyMMdd");
            vo0212.aae011 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            // The registration date here comes from the local clock, unlike the database time used
            // by the identity query.
            vo0212.aae036 = DateTime.Now.ToString("yyyyMMdd");
            vo0212.aae004 = "";
            vo0212.aae005 = "";
            vo0212.aae013 = "";
            // The department name and code are read here on the UI thread so the worker below does
            // not read controls.
            string deptName = this.m_objViewer.ucRyDeptSelect.SelectedText;
            string deptId = this.m_objViewer.ucRyDeptSelect.SelectedValue;
            WaittingUI.WaittingForWork(o =>
            {
                var uploadResult = WebServiceHelper.Invoke(vo0212);//医保入参
                if (uploadResult.IsSuccess)
                {
                    // The returned transaction id and ykc700 are what m_mhtCancelYBReg later
                    // requires; ykc700 is also shown in txtJYDJH.
                    this.m_objViewer.otransid = uploadResult.Transid;
                    string strYkc700 = uploadResult.Content.Rows[0]["ykc700"].ToString();
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        this.m_objViewer.txtJYDJH.Text = strYkc700;
                    });

                    // Three columns are added to the response table before it is saved locally;
                    // they carry the names m_mthFillInptientInfo reads back from a saved
                    // registration.
                    uploadResult.Content.Columns.Add("transid");
                    uploadResult.Content.Columns.Add("aka130");
                    uploadResult.Content.Columns.Add("RYZDICD10");

                    uploadResult.Content.Rows[0]["transid"] = uploadResult.Transid;
                    uploadResult.Content.Rows[0]["aka130"] = this.m_objViewer.aka130;
                    uploadResult.Content.Rows[0]["RYZDICD10"] = vo0212.akc193;
                    long result = m_objDomain.m_lngSaveTheRegistration(vo0212.aab301, deptId, vo0212.ykc679, vo0212.ykc680, deptName, uploadResult.Content, this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID);
                    // The buttons switch to the registered state whenever the remote call
                    // succeeded, whatever count the local save returned; only the message differs.
                    m_mthSetControlEnable(1);
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        if (result > 0)
                        {
                            clsPublic.ShowOkTips(this.m_objViewer, "入院登记成功");
                        }
                        else
                        {
                            clsPublic.ShowWarn("登记信息保存失败");
                        }
                    });
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(uploadResult.ErrorMessage);
                    });
                }
            }, null, "", "正在调用医保登记接口，请稍候...");

        }
        /// <summary>
        /// 取消入院登记
        /// </summary>
        public void m_mhtCancelYBReg()
        {
            // Cancelling needs both the ykc700 number and the registration transaction id, which
            // come only from a successful registration or a saved one loaded by m_mthLoadInfo.
            if (string.IsNullOrWhiteSpace(this.m_objViewer.txtJYDJH.Text) || string.IsNullOrWhiteSpace(this.m_objViewer.otransid))
            {
                clsPublic.ShowWarn("就医流水号为空或者入院登记的交易流水号为空，请刷新界面重试");
                return;
            }
            SYDYB0214_vo vo0214 = new SYDYB0214_vo();
            vo0214.sign = "";
            vo0214.transid = "";
            // otransid refers the cancellation to the original registration transaction.
            vo0214.otransid = this.m_objViewer.otransid;
            vo0214.aab299 = HjalririaConfig.aab299;
            vo0214.yab600 = HjalririaConfig.yab600;
            vo0214.akb026 = HjalririaConfig.akb026;
            vo0214.akb021 = "";
            vo0214.ykc700 = this.m_objViewer.txtJYDJH.Text;
            vo0214.aab301 = this.m_objViewer.ucCbdSelect.SelectedValue;
            vo0214.yab060 = "";
            vo0214.aac002 = this.m_objViewer.txtIDCard.Text;
            if (blPatient_KS)
            {
                vo0214.aac043 = "90";
            }
            else
            {
                vo0214.aac043 = "01";
            }
            vo0214.aac044 = this.m_objViewer.txtIDCard.Text;
            vo0214.aae011 = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo;
            vo0214.aae036 = DateTime.Now.ToString("yyyyMMdd");
            WaittingUI.WaittingForWork(o =>
            {
                var uploadResult = WebServiceHelper.Invoke(vo0214);//医保入参
                // The local registration is cancelled only after the insurance side succeeds. If
                // the local step returns zero or less, the warning says so and the number and
                // buttons stay as they were.
                if (uploadResult.IsSuccess)
                {
                    long result = m_objDomain.m_lngCancelYBReg(this.m_objViewer.m_objInsOutChargeVO.m_strRegisterID);
                    if (result > 0)
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            // Clearing the number makes the guard above reject a second
                            // cancellation until a new registration fills it again.
                            this.m_objViewer.txtJYDJH.Text = "";
                            this.m_mthSetControlEnable(2);
                            clsPublic.ShowOkTips(this.m_objViewer, "撤销医保入院登记成功");
                        });
                    }
                    else
                    {
                        this.m_objViewer.RequireUIThread(() =>
                        {
                            clsPublic.ShowWarn("医保已撤销入院登记，但本地登记信息撤销失败");
                        });
                    }
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(uploadResult.ErrorMessage);
                    });
                }

            }, null, "", "正在撤销医保入院登记，请稍候...");


        }
        /// <summary>
        /// 住院登记信息更正
        /// </summary>
        public void m_mthModifyYBReg()
        {
            // Builds the correction from trimmed form values; yzz018, yzz019 and ykc012 are sent
            // blank, and the operator and time come from HjalririaConfig instead of the login and
            // clock.
            SYDYB0213_vo vo0213 = new SYDYB0213_vo();
            vo0213.sign = "";
            vo0213.transid = "";
            vo0213.aab299 = HjalririaConfig.aab299;
            vo0213.yab600 = HjalririaConfig.yab600;
            vo0213.akb026 = HjalririaConfig.akb026;
            vo0213.akb021 = HjalririaConfig.akb021;
            vo0213.aab301 = this.m_objViewer.ucCbdSelect.SelectedValue.ToString();
            vo0213.ykc700 = this.m_objViewer.txtJYDJH.Text.Trim();
            vo0213.yab060 = "";
            vo0213.aac002 = this.m_objViewer.txtIDCard.Text.Trim();
            if (blPatient_KS)
            {
                vo0213.aac043 = "90";
            }
            else
            {
                vo0213.aac043 = "01";
            }
            vo0213.aac044 = this.m_objViewer.txtIDCard.Text.Trim();
            vo0213.aka130 = this.m_objViewer.aka130;
            vo0213.akc190 = this.m_objViewer.m_objInsOutChargeVO.m_strZyh;
            vo0213.akf001 = this.m_objViewer.ucRyDeptSelect.SelectedValue.ToString();
            vo0213.yzz018 = "";
            vo0213.yzz019 = "";
            vo0213.ykc012 = "";
            vo0213.akc050 = this.m_objViewer.txtRYZD.Text.Trim();
            vo0213.ykc679 = this.m_objViewer.cboZYYY.SelectedItemValue;
            vo0213.ykc680 = this.m_objViewer.cboBZLX.SelectedItemValue;
            vo0213.akc193 = this.m_objViewer.txtICD.Text.Trim();
            vo0213.ykc601 = "";
            vo0213.ykc602 = "";
            vo0213.akc056 = "";
            vo0213.ake022 = "";
            vo0213.ykc701 = this.m_objViewer.m_objInsOutChargeVO.m_datInHjalririaDate.ToString("yyyyMMdd");
            vo0213.aae011 = HjalririaConfig.JBR;
            vo0213.aae036 = HjalririaConfig.JBSJ;
            vo0213.aae004 = "";
            vo0213.aae005 = "";
            vo0213.aae013 = "";
            // A successful correction only shows a message; nothing is written to the local
            // database and the buttons keep their state.
            WaittingUI.WaittingForWork(o =>
            {
                var uploadResult = WebServiceHelper.Invoke(vo0213);//医保入参
                if (uploadResult.IsSuccess)
                {
                    clsPublic.ShowOkTips(this.m_objViewer, "更新入院登记信息成功");
                }
                else
                {
                    this.m_objViewer.RequireUIThread(() =>
                    {
                        clsPublic.ShowWarn(uploadResult.ErrorMessage);
                    });
                }

            }, null, "", "正在调用接口更新就诊登记信息，请稍候...");
        }
        /// <summary>
        /// 设置控件可用状态
        /// 1 已登记  2 未登记
        /// </summary>
        /// <param name="type"></param>
        private void m_mthSetControlEnable(int type)
        {
            // Runs through RequireUIThread so worker code such as m_mthYBReg can call it. Types 0
            // and 2 both enable only registration, type 1 enables only correction and
            // cancellation, and any other value leaves the buttons unchanged.
            this.m_objViewer.RequireUIThread(() =>
            {
                if (type == 0)
                {
                    this.m_objViewer.btnReg.Enabled = true;
                    this.m_objViewer.btnModifyReg.Enabled = false;
                    this.m_objViewer.btnCancelReg.Enabled = false;
                }
                else if (type == 1)
                {//已登记
                    this.m_objViewer.btnReg.Enabled = false;
                    this.m_objViewer.btnModifyReg.Enabled = true;
                    this.m_objViewer.btnCancelReg.Enabled = true;
                }
                else if (type == 2)
                {//撤销
                    this.m_objViewer.btnReg.Enabled = true;
                    this.m_objViewer.btnModifyReg.Enabled = false;
                    this.m_objViewer.btnCancelReg.Enabled = false;
                }
            });
        }
    }
}
