/*
 * Drives the inpatient insurance registration form: it fills the form's controls, reads the
 * insurance card, and submits a new or changed admission registration to the insurance platform
 * through YBProjectApiProvider. Set_GUI_ApperanceEx must run first because every other method
 * reads the form through m_objViewer, and m_mthInit must run before any call that uses
 * ybInterface. m_mhtLoadRegisterRecord restores an earlier registration and the patient fields.
 * Its button caption then steers m_mthRegister either to a new 2401 registration or to a 2403
 * change. Each platform success is mirrored into HIS through clsDcl_Common, and the card data kept
 * by m_mthReadCard is sent with a new registration.
 */
using System;
using System.Data;
using jalmeDor.Base.Global;
using System.Collections.Generic;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 住院医保登记控制类
    /// </summary>
    public class clsCtl_IpdRegister : jalmeDor.Base.Gui.clsController_Base
    {

        /// <summary>
        /// 这是设置GUI的一些属性
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">窗体指针</param>
        public override void Set_GUI_ApperanceEx(jalmeDor.Base.Gui.frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            // The base class applies its own appearance settings before the form reference is
            // captured here.
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            // The cast goes through object because the parameter's declared type is the base form,
            // and all later control access needs the concrete frmYBIpdRegister.
            this.m_objViewer = (frmYBIpdRegister)(object)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// Set only in Set_GUI_ApperanceEx; every other method dereferences it without a null
        /// check.
        /// </summary>
        private frmYBIpdRegister m_objViewer = null;
        /// <summary>
        /// Created in m_mthInit, so registering or reading a card before initialisation has no
        /// provider to call.
        /// </summary>
        internal YBProjectApiProvider ybInterface = null; //业务平台调用的接口
        /// <summary>
        /// Data access object for the HIS-side register tables, created once in the constructor and
        /// used by the save, modify and load methods.
        /// </summary>
        clsDcl_Common objDomain = null;
        /// <summary>
        /// Stays null until m_mthReadCard succeeds with a matching ID number; a new registration
        /// then sends null card buffers through the ?. operators.
        /// </summary>
        private CardInfo cardInfo = null;
        public clsCtl_IpdRegister()
        {
            // Built here rather than in m_mthInit so the load and save calls can use it even
            // before the provider exists.
            this.objDomain = new clsDcl_Common();
        }

        /// <summary>
        /// Creates the insurance provider and fills the certificate type list and the
        /// insured-region default, so it needs m_objViewer to be set already.
        /// </summary>
        public void m_mthInit()
        {
            ybInterface = new YBProjectApiProvider();

            // An in-memory two-column table pairs each certificate code with its display name, so
            // the combo box shows the name but yields the code.
            DataTable dt = new DataTable();
            dt.Columns.Add("code");
            dt.Columns.Add("name");
            dt.Rows.Add(new string[] { "01", "身份证" });
            dt.Rows.Add(new string[] { "90", "社会保障卡" });
            dt.Rows.Add(new string[] { "04", "香港特区护照" });
            dt.Rows.Add(new string[] { "05", "澳门特区护照" });
            dt.Rows.Add(new string[] { "17", "港澳台居民居住证" });
            dt.Rows.Add(new string[] { "06", "台湾居民来往大陆通行证" });
            m_objViewer.cmbCertType.DisplayMember = "name";
            m_objViewer.cmbCertType.ValueMember = "code";
            // DisplayMember and ValueMember are set before DataSource so the binding uses the
            // right columns from the start.
            m_objViewer.cmbCertType.DataSource = dt;
            // Preselects the first row, which makes code "01" the initial certificate type.
            m_objViewer.cmbCertType.SelectedIndex = 0;

            // The insured-region selector starts at the provider's medical-area code, so a patient
            // is treated as local until the user picks another region.
            m_objViewer.ucSelectCBD.SelectItemCode = ybInterface.mdtrtarea_admvs;
        }

        /// <summary>
        /// Entry point for the register button. It checks the three required inputs, copies the
        /// selections into shared state, and then routes by the button caption.
        /// </summary>
        public void m_mthRegister()
        {
            // Each missing value warns and stops before any platform call is made, so no partial
            // request is sent.
            if (string.IsNullOrWhiteSpace(m_objViewer.ucSelectYLLB.SelectItemCode))
            {
                UtilHelper.ShowWarn("医疗类别不能为空");
                return;
            }
            if (string.IsNullOrWhiteSpace(m_objViewer.ucSelectXZLB.SelectItemCode))
            {
                UtilHelper.ShowWarn("待遇类别不能为空");
                return;
            }
            if (string.IsNullOrWhiteSpace(m_objViewer.UserData.ICDCode))
            {
                UtilHelper.ShowWarn("医保诊断不能为空");
                return;
            }

            // The region picked in the selector replaces any region that a card read stored
            // earlier, so the selector always decides the insured place.
            ybInterface.insuplc_admdvs = m_objViewer.ucSelectCBD.SelectItemCode;
            // med_type is stored before either branch runs, because the patient lookup and the
            // later requests read it from UserData.
            m_objViewer.UserData.med_type = m_objViewer.ucSelectYLLB.SelectItemCode;

            // The caption must equal "入院登记" exactly to create a registration. Any caption
            // containing "修改" modifies the existing one, and any other caption makes the click do
            // nothing.
            if (m_objViewer.btnYBRegister.Text == "入院登记")
            {
                m_mthYBRegister();
            }
            else if (m_objViewer.btnYBRegister.Text.Contains("修改"))
            {
                m_mthModifyYBRegister();
            }
        }
        /// <summary>
        /// Sends a 2401 admission registration. On success it stores the returned treatment id in
        /// the form and in HIS, and switches the button into modify mode.
        /// </summary>
        private void m_mthYBRegister()
        {
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            DateTime dtSystemTime = objCurrentTime.m_dtmDateTimeNow();

            // The admission time is written into UserData before the patient lookup, so
            // GetYBPatientInfo already has it when it receives UserData by reference.
            m_objViewer.UserData.begntime = m_objViewer.txtInpatientDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Only the first four characters of the two region codes are compared. For example,
            // "440100" and "440106" share "4401" and count as the same area, while "440100" and
            // "450100" differ, so the typed name is copied in. Both codes need at least four
            // characters.
            if (ybInterface.mdtrtarea_admvs.Substring(0, 4) != ybInterface.insuplc_admdvs.Substring(0, 4))
            {
                m_objViewer.UserData.psn_name = m_objViewer.txtName.Text.Trim();
            }

            // A negative result from the lookup aborts the registration. m_mthUpdatePatientInfo is
            // passed in so the disease fields in UserData can be filled from the lookup's
            // response.
            if (ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, "", m_mthUpdatePatientInfo, true) < 0) return;
            // Checked after the lookup and before building the request, because the doctor's
            // national code below is looked up by DoctorID.
            if (m_objViewer.BihPatient_VO.DoctorID.IsNullOrEmpty())
            {
                UtilHelper.ShowWarn("主治医师为空");
                return;
            }

            //入院登记
            jalmeDor.Ins.GZYBProjectApi.ValueObject.RequestApi2401_Vo request2401 = new jalmeDor.Ins.GZYBProjectApi.ValueObject.RequestApi2401_Vo();
           
            // Most fields come either from the insurance lookup (UserData) or from the HIS
            // inpatient record (BihPatient_VO). The checkbox-like flags become "1" or "0" from
            // radio buttons, and fields the form does not collect are sent as empty strings.
            request2401.mdtrtinfo = new RequestApi2401_mdtrtinfo_Vo()
            {
                psn_no = m_objViewer.UserData.psn_no,
                insutype = m_objViewer.UserData.insutype,
                coner_name = m_objViewer.UserData.coner_name,
                tel = m_objViewer.UserData.tel,
                begntime = m_objViewer.txtInpatientDat.Value.ToString("yyyy-MM-dd HH:mm:ss"),
                mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type,
                mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no,
                med_type = m_objViewer.ucSelectYLLB.SelectItemCode,
                ipt_otp_no = m_objViewer.BihPatient_VO.Zyh,
                medrcdno = "",
                atddr_no = EmpNationalStaManage.Instance[m_objViewer.BihPatient_VO.DoctorID].Code,
                chfpdr_name = m_objViewer.BihPatient_VO.DoctorName,
                adm_diag_dscr = m_objViewer.BihPatient_VO.InDiagnos,
                adm_dept_codg = m_objViewer.BihPatient_VO.m_strCurrentDeptID,
                adm_dept_name = m_objViewer.BihPatient_VO.m_strCurrentDeptName,
                adm_bed = m_objViewer.BihPatient_VO.BedNO,
                dscg_maindiag_code = m_objViewer.UserData.ICDCode,
                dscg_maindiag_name = m_objViewer.UserData.ICDName,
                main_cond_desc = m_objViewer.BihPatient_VO.InDiagnos,
                clnc_flag = m_objViewer.rdoclnc_flagYes.Checked ? "1" : "0",
                er_flag = m_objViewer.rdoer_flagYes.Checked ? "1" : "0",
                dise_codg = m_objViewer.UserData.dise_codg,
                dise_name = m_objViewer.UserData.dise_name,

                oprn_oprt_code = "",
                oprn_oprt_name = "",
                fpsc_no = "",
                matn_type = "",
                birctrl_type = "",
                latechb_flag = "",
                geso_val = "",
                fetts = "",
                fetus_cnt = "",
                pret_flag = "",
                birctrl_matn_date = "",
                advpay = "",
                repeat_ipt_flag = m_objViewer.rdoRepeatInRegYes.Checked ? "1" : "0",
                hcard_basinfo = cardInfo?.pOutBuff,
                hcard_chkinfo = cardInfo?.pSignBuff,
                ttp_resp = m_objViewer.rdottp_respYes.Checked ? "1" : "0",
                merg_setl_flag = "0",
            };
            // Agent details are copied from UserData whatever the agent radio buttons show, so
            // empty values are sent when no agent was entered.
            request2401.agnterinfo = new RequestApi2401_agnterinfo_Vo()
            {
                agnter_name = m_objViewer.UserData.AgentUserName,
                agnter_rlts = m_objViewer.UserData.AgentUserRelation,
                agnter_cert_type = m_objViewer.UserData.AgentUserCertType,
                agnter_certno = m_objViewer.UserData.AgentUserIdCard,
                agnter_tel = m_objViewer.UserData.AgentUserPhone,
                agnter_addr = m_objViewer.UserData.AgentUserAddress,
                agnter_photo = m_objViewer.UserData.AgentUserPic
            };
            // Exactly one diagnosis is sent, marked as the main diagnosis with sort number "1". It
            // uses the insurance ICD code and the admission date as diagnosis time.
            request2401.diseinfo = new List<RequestApi2401_diseinfo_Vo>();
            RequestApi2401_diseinfo_Vo diseinfo = new RequestApi2401_diseinfo_Vo()
            {
                psn_no = m_objViewer.UserData.psn_no,
                maindiag_flag = "1",//主诊断标志
                diag_type = "1",
                diag_srt_no = "1",
                diag_code = m_objViewer.UserData.ICDCode,
                diag_name = m_objViewer.UserData.ICDName,
                adm_cond = "",
                diag_dept = m_objViewer.BihPatient_VO.m_strCurrentDeptID,
                dise_dor_no = EmpNationalStaManage.Instance[m_objViewer.BihPatient_VO.DoctorID].Code,
                dise_dor_name = m_objViewer.BihPatient_VO.DoctorName,
                diag_time = Convert.ToDateTime(m_objViewer.BihPatient_VO.InHjalririaDate).ToString("yyyy-MM-dd HH:mm:ss")
            };
            request2401.diseinfo.Add(diseinfo);


            // On failure the method returns before anything is saved, so the button keeps its
            // create caption and the user can retry.
            ResponseYBApiData<ResponseApi2401_Vo> response2401 = ybInterface.Excute<RequestApi2401_Vo, ResponseApi2401_Vo>(request2401);
            if (response2401.infcode != 0)
            {
                UtilHelper.ShowWarn(request2401.infno + "入院登记接口调用出错：" + response2401.err_msg);
                return;
            }
            else
            {
                // The treatment id is kept in UserData and shown in txtJYDJH, and
                // m_mthModifyYBRegister later reads it back from that text box.
                m_objViewer.UserData.mdtrt_id = response2401.output.result.mdtrt_id;
                m_objViewer.txtJYDJH.Text = response2401.output.result.mdtrt_id;

                //上传医保数据到HIS
                long lngRes = objDomain.m_lngSaveZYYBRegisterInfo(m_objViewer.BihPatient_VO.RegisterID, response2401.output.result.mdtrt_id, request2401, ybInterface.insuplc_admdvs);

                // The platform registration stands even when the HIS save fails. Only the message
                // differs, and the button still switches to modify mode.
                if (lngRes > 0)
                {
                    UtilHelper.ShowOk("医保入院登记成功！");
                }
                else
                {
                    UtilHelper.ShowWarn("医保入院登记成功，但保存HIS医保登记信息失败！");
                }
                // The caption changes once the platform accepted the registration. The new caption contains
                // "修改", so the next m_mthRegister call modifies this registration instead of
                // creating another.
                m_objViewer.btnYBRegister.Text = "修改登记修改";
            }

        }

        /// <summary>
        /// Callback given to GetYBPatientInfo. If the 1160 response carries no disease number, the
        /// disease code and name come from the disease selector. Otherwise the response's disease
        /// fills UserData and the selector is moved to match it.
        /// </summary>
        private void m_mthUpdatePatientInfo(ResponseApi1101_Vo resopnse1101, ResponseApi1160_Spinfo_Vo responseApi1160)
        {
            if (string.IsNullOrWhiteSpace(responseApi1160.dise_no))
            {
                m_objViewer.UserData.dise_codg = m_objViewer.ucSelectBZLB.SelectItemCode;
                m_objViewer.UserData.dise_name = m_objViewer.ucSelectBZLB.SelectItemName;
            }
            else
            {
                m_objViewer.UserData.dise_codg = responseApi1160.dise_no;
                m_objViewer.UserData.dise_name = responseApi1160.dise_name;
                m_objViewer.ucSelectBZLB.SelectItemCode = responseApi1160.dise_no;
            }
        }

        /// <summary>
        /// 修改入院登记信息
        /// </summary>
        private void m_mthModifyYBRegister()
        {
            // The patient lookup is repeated before a change, so the insurance fields in UserData
            // are refreshed before the 2403 request is built.
            if (ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, "", m_mthUpdatePatientInfo, true) < 0) return;
            // The treatment id is taken from the text box, which a load or a successful
            // registration filled. An empty box sends an empty id.
            m_objViewer.UserData.mdtrt_id = m_objViewer.txtJYDJH.Text;

            //修改入院登记信息接口
            jalmeDor.Ins.GZYBProjectApi.ValueObject.RequestApi2403_Vo request2403 = new RequestApi2403_Vo();
           
            // Mirrors the 2401 fields but adds mdtrt_id and names the condition field
            // main_cond_dscr. clnc_flag is fixed at "0" instead of being read from the radio
            // button.
            request2403.mdtrtinfo = new RequestApi2403_mdtrtinfo_Vo()
            {
                mdtrt_id = m_objViewer.UserData.mdtrt_id,
                psn_no = m_objViewer.UserData.psn_no,
                insutype = m_objViewer.UserData.insutype,
                coner_name = m_objViewer.UserData.coner_name,
                tel = m_objViewer.UserData.tel,
                mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type,
                mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no,
                med_type = m_objViewer.ucSelectYLLB.SelectItemCode,
                ipt_otp_no = m_objViewer.BihPatient_VO.Zyh,
                medrcdno = "",
                atddr_no = EmpNationalStaManage.Instance[m_objViewer.BihPatient_VO.DoctorID].Code,
                chfpdr_name = m_objViewer.BihPatient_VO.DoctorName,
                adm_diag_dscr = m_objViewer.BihPatient_VO.InDiagnos,
                adm_dept_codg = m_objViewer.BihPatient_VO.m_strCurrentDeptID,
                adm_dept_name = m_objViewer.BihPatient_VO.m_strCurrentDeptName,
                adm_bed = m_objViewer.BihPatient_VO.BedNO,
                dscg_maindiag_code = m_objViewer.UserData.ICDCode,
                dscg_maindiag_name = m_objViewer.UserData.ICDName,
                main_cond_dscr = m_objViewer.BihPatient_VO.InDiagnos,
                clnc_flag = "0",
                dise_codg = m_objViewer.UserData.dise_codg,
                dise_name = m_objViewer.UserData.dise_name,

                oprn_oprt_code = "",
                oprn_oprt_name = "",
                fpsc_no = "",
                matn_type = "",
                birctrl_type = "",
                latechb_flag = "",
                geso_val = "",
                fetts = "",
                fetus_cnt = "",
                pret_flag = "",
                birctrl_matn_date = "",
                advpay = ""
            };
            request2403.agnterinfo = new RequestApi2403_agnterinfo_Vo()
            {
                agnter_name = m_objViewer.UserData.AgentUserName,
                agnter_rlts = m_objViewer.UserData.AgentUserRelation,
                agnter_cert_type = m_objViewer.UserData.AgentUserCertType,
                agnter_certno = m_objViewer.UserData.AgentUserIdCard,
                agnter_tel = m_objViewer.UserData.AgentUserPhone,
                agnter_addr = m_objViewer.UserData.AgentUserAddress,
                agnter_photo = m_objViewer.UserData.AgentUserPic
            };
            // The diagnosis list again holds one main entry, here with vali_flag "1" and the
            // dise_* field names that 2403 uses.
            request2403.diseinfo = new List<RequestApi2403_diseinfo_Vo> {
                new RequestApi2403_diseinfo_Vo
                {
                    psn_no=m_objViewer.UserData.psn_no,
                    maindise_flag="1",
                    dise_type="1",
                    dise_srt_no="1",
                    dise_code=m_objViewer.UserData.ICDCode,
                    dise_name=m_objViewer.UserData.ICDName,
                    adm_cond="",
                    dise_dept=m_objViewer.BihPatient_VO.m_strCurrentDeptID,
                    dise_dor_no=EmpNationalStaManage.Instance[m_objViewer.BihPatient_VO.DoctorID].Code,
                    dise_dor_name=m_objViewer.BihPatient_VO.DoctorName,
                    dise_time=Convert.ToDateTime(m_objViewer.BihPatient_VO.InHjalririaDate).ToString("yyyy-MM-dd HH:mm:ss"),
                    vali_flag="1"
                }
            };
            // A failed call warns and stops without touching HIS.
            ResponseYBApiData<ResponseApi2403_Vo> response2403 = ybInterface.Excute<RequestApi2403_Vo, ResponseApi2403_Vo>(request2403);
            if (response2403.infcode != 0)
            {
                UtilHelper.ShowWarn(request2403.infno + "修改入院登记信息接口调用失败：" + response2403.err_msg);
                return;
            }

            // Only success is announced. A zero or negative HIS result produces no message.
            long lngRes = objDomain.m_lngModifyZYYBRegisterInfo(m_objViewer.BihPatient_VO.RegisterID, null);

            if (lngRes > 0)
            {
                UtilHelper.ShowOk("医保修改登记成功！");
            }
        }

        /// <summary>
        /// Restores a stored registration, fills the patient fields from BihPatient_VO, applies
        /// default selections, and derives an insurance diagnosis when none was stored.
        /// </summary>
        public void m_mhtLoadRegisterRecord()
        {
            //加载登记信息
            DataTable dtbRecord = null;
            // The first query reads earlier insurance registrations for this HIS register id.
            // Finding one fills the ICD, treatment id, person number, insurance type and disease,
            // and switches the button to modify mode.
            long lngRes = objDomain.m_lngGetGZApiRegisterRecord(m_objViewer.BihPatient_VO.RegisterID, out dtbRecord);
            if (dtbRecord != null && dtbRecord.Rows.Count > 0)
            {
                DataRow row = dtbRecord.Rows[0];
                // In this branch only rows with PSTATUS_INT equal to 1 count. If none match,
                // nothing is restored and the button keeps its create caption.
                if (UtilHelper.m_blKHXThjalriria())
                {

                    //广州销天登记不准确，需要核对一下再登记
                    DataRow[] rows = dtbRecord.Select("PSTATUS_INT = 1");
                    if (rows != null && rows.Length > 0)
                    {
                        row = rows[0];
                        m_objViewer.UserData.ICDCode = row["AKC193"].ToString();
                        m_objViewer.UserData.ICDName = row["AKC193_DEC"].ToString();
                        m_objViewer.txtICDTips.Text = m_objViewer.UserData.ICDCode + " " + m_objViewer.UserData.ICDName;
                        m_objViewer.txtJYDJH.Text = row["JYDJH_VCHR"].ToString();
                        m_objViewer.UserData.psn_no = row["AAC001"].ToString();
                        m_objViewer.btnYBRegister.Text = "医保登记修改";
                        m_objViewer.UserData.insutype = row["BKA006"].ToString();
                        m_objViewer.UserData.dise_codg = row["AAE011"].ToString();
                        m_objViewer.UserData.dise_name = row["BKA015"].ToString();
                    }
                }
                else
                {
                    // Outside NORVELIX the first row is used whatever its status.
                    m_objViewer.UserData.ICDCode = row["AKC193"].ToString();
                    m_objViewer.UserData.ICDName = row["AKC193_DEC"].ToString();
                    m_objViewer.txtICDTips.Text = m_objViewer.UserData.ICDCode + " " + m_objViewer.UserData.ICDName;
                    m_objViewer.txtJYDJH.Text = row["JYDJH_VCHR"].ToString();
                    m_objViewer.UserData.psn_no = row["AAC001"].ToString();
                    m_objViewer.btnYBRegister.Text = "医保登记修改";
                    m_objViewer.UserData.insutype = row["BKA006"].ToString();
                    m_objViewer.UserData.dise_codg = row["AAE011"].ToString();
                    m_objViewer.UserData.dise_name = row["BKA015"].ToString();
                }

            }
            dtbRecord = null;
            // The second query reads the HIS register data, which supplies the home phone and the
            // HIS diagnosis id through the first row.
            lngRes = objDomain.m_lngGetRegisterData(m_objViewer.BihPatient_VO.RegisterID, out dtbRecord);
            //加载患者信息
            m_objViewer.txtName.Text = m_objViewer.BihPatient_VO.Name;
            m_objViewer.txtSex.Text = m_objViewer.BihPatient_VO.Sex;
            m_objViewer.txtIDCardNo.Text = m_objViewer.BihPatient_VO.IdCard;
            m_objViewer.txtInPatientID.Text = m_objViewer.BihPatient_VO.Zyh;
            // InHjalririaDate is converted with Convert.ToDateTime, so the stored value must parse
            // as a date.
            m_objViewer.txtInpatientDat.Value = Convert.ToDateTime(m_objViewer.BihPatient_VO.InHjalririaDate);
            m_objViewer.txtInDept.Text = m_objViewer.BihPatient_VO.m_strCurrentDeptName;
            m_objViewer.txtInArea.Text = m_objViewer.BihPatient_VO.AreaName;
            m_objViewer.txtBedNo.Text = m_objViewer.BihPatient_VO.BedNO;
            // The ?. guards only a null table. A table with no rows would still need Rows[0].
            m_objViewer.UserData.tel = dtbRecord?.Rows[0]["homephone_vchr"].ToString();
            // The certificate number defaults to the HIS ID card number, whichever certificate
            // type the combo box shows.
            m_objViewer.UserData.mdtrt_cert_no = m_objViewer.BihPatient_VO.IdCard;
            // These defaults are applied on every load, after any earlier registration was read,
            // and replace whatever medical type the selector held. The NORVELIX branch also
            // replaces the admission time loaded above with the current clock time and leaves
            // ucSelectBZLB untouched.
            if (UtilHelper.m_blKHXThjalriria())
            {//医疗类别 常规业务字典 YIL_LB 14普通门诊
                m_objViewer.ucSelectYLLB.SelectItemCode = "14";
        
                m_objViewer.txtInpatientDat.Value = DateTime.Now;
            }
            else
            {//医疗类别 常规业务字典 YIL_LB 普通住院
                m_objViewer.ucSelectYLLB.SelectItemCode = "21";
                m_objViewer.ucSelectBZLB.SelectItemCode = "210";
            }
            //加载医保诊断
            if (string.IsNullOrEmpty(m_objViewer.UserData.ICDCode))
            {
                // An empty or missing diagnosis id skips the lookup, so the ICD fields stay empty
                // and m_mthRegister will refuse to register.
                string strDiagCode = dtbRecord?.Rows[0]["DIAGNOSEID_CHR"].ToString();
                if (!string.IsNullOrEmpty(strDiagCode))
                {
                    DataTable dtbData = null;
                    objDomain.m_lngGetInsICDInfo(strDiagCode, "0", out dtbData);
                    if (dtbData.Rows.Count > 0)
                    {
                        m_objViewer.UserData.ICDCode = dtbData.Rows[0]["ybcode"].ToString();
                        m_objViewer.UserData.ICDName = dtbData.Rows[0]["ybname"].ToString();
                        m_objViewer.txtICDTips.Text = m_objViewer.UserData.ICDCode + " " + m_objViewer.UserData.ICDName;
                    }
                }
            }

        }

        /// <summary>
        /// Reads the insurance card through the provider. The card is kept only if its ID number
        /// matches the one shown for the patient.
        /// </summary>
        public void m_mthReadCard()
        {
            ResponseYBApiData<CardInfo> cardReponse = ybInterface.YB_ReadCard();
            if (cardReponse.infcode == 0)
            {
                // A card with no ID number skips the comparison. A mismatch warns and returns
                // before cardInfo or the region is stored, so an earlier card's data stays in
                // effect.
                if (!string.IsNullOrEmpty(cardReponse.output.IDCard) && cardReponse.output.IDCard != m_objViewer.txtIDCardNo.Text)
                {
                    UtilHelper.ShowWarn("请注意，读卡的身份证号" + cardReponse.output.IDCard + "与HIS中维护的身份证号" + m_objViewer.txtIDCardNo.Text + "不一致，请确认");
                    return;
                }
                // Keeping the whole card result lets a later 2401 request send its basic-info and
                // signature buffers.
                cardInfo = cardReponse.output;
                m_objViewer.UserData.card_sn = cardReponse.output.Card_sn;
                m_objViewer.UserData.psn_name = m_objViewer.txtName.Text.Trim();
                // The card's region becomes the insured place for now, but m_mthRegister replaces
                // it with the selector value before registering.
                ybInterface.insuplc_admdvs = cardReponse.output.CBDBM;
                UtilHelper.ShowOk("读卡成功");
            }
            else
            {
                // A failed read shows the platform's error text to the user.
                UtilHelper.ShowOk(cardReponse.err_msg);
            }
        }

        /// <summary>
        /// 门诊挂号登记并上传就诊信息
        /// </summary>
        private long m_mthMZRegister_NORVELIX()
        {
            clsGetCurrentTime objCurrentTime = new clsGetCurrentTime();
            DateTime dtSystemTime = objCurrentTime.m_dtmDateTimeNow();

            if (ybInterface.GetYBPatientInfo(ref m_objViewer.UserData, "", m_mthUpdatePatientInfo, true) < 0) return -1;

            // The visit number is the system time as 16 digits: a four-digit year, then month,
            // day, hour, minute and second with two digits each, then hundredths of a second. It
            // serves both as the 2201 visit number and as the 2202 cancel key.
            m_objViewer.UserData.RecipeID = dtSystemTime.ToString("yyyyMMddHHmmssff");

            //门诊挂号
            RequestApi2201_Vo request2201 = new RequestApi2201_Vo();
            request2201.mdtrtinfo = new RequestApi2201_mdtrtinfo_Vo();
            request2201.mdtrtinfo.psn_no = m_objViewer.UserData.psn_no;
            request2201.mdtrtinfo.insutype = m_objViewer.UserData.insutype;
            request2201.mdtrtinfo.mdtrt_cert_type = m_objViewer.UserData.mdtrt_cert_type;
            request2201.mdtrtinfo.mdtrt_cert_no = m_objViewer.UserData.mdtrt_cert_no;
            request2201.mdtrtinfo.begntime = m_objViewer.txtInpatientDat.Value.ToString("yyyy-MM-dd HH:mm:ss");
            request2201.mdtrtinfo.ipt_otp_no = m_objViewer.UserData.RecipeID;
            request2201.mdtrtinfo.dept_code = m_objViewer.BihPatient_VO.m_strCurrentDeptID;
            request2201.mdtrtinfo.dept_name = m_objViewer.BihPatient_VO.m_strCurrentDeptName;
            // Unlike 2401, the doctor field here is the HIS DoctorID itself, not a code looked up
            // through EmpNationalStaManage.
            request2201.mdtrtinfo.atddr_no = m_objViewer.BihPatient_VO.DoctorID;
            request2201.mdtrtinfo.dr_name = m_objViewer.BihPatient_VO.DoctorName;
            request2201.agnterinfo = new RequestApi2201_agnterinfo_Vo();
            // The agent object is always sent but is filled only when the agent radio button is
            // checked. The certificate type is then fixed at "01", and the relation and address
            // are sent empty.
            if (m_objViewer.rdoAgent.Checked)
            {
                request2201.agnterinfo.agnter_name = m_objViewer.UserData.AgentUserName;
                request2201.agnterinfo.agnter_rlts = "";
                request2201.agnterinfo.agnter_cert_type = "01";
                request2201.agnterinfo.agnter_certno = m_objViewer.UserData.AgentUserIdCard;
                request2201.agnterinfo.agnter_tel = m_objViewer.UserData.AgentUserPhone;
                request2201.agnterinfo.agnter_addr = "";
                request2201.agnterinfo.agnter_photo = m_objViewer.UserData.AgentUserPic;
            }

            // Created beforehand because it is assigned inside the callback and read after
            // WaittingForWork returns.
            ResponseYBApiData<ResponseApi2201_Vo> response2201 = new ResponseYBApiData<ResponseApi2201_Vo>();
            WaittingUI.WaittingForWork("正在调用[" + request2201.infno + "]门诊登记挂号接口，请稍候...", (WaittingUI.WaittingForWorkObject o) =>
            {
                response2201 = ybInterface.Excute<RequestApi2201_Vo, ResponseApi2201_Vo>(request2201);
            }, (System.Windows.Forms.Form)null);

            if (response2201.infcode != 0)
            {
                UtilHelper.ShowWarn(request2201.infno + "接口调用出错：" + response2201.err_msg);
                return -1;
            }

            // 2201 returns its id under output.data, unlike the output.result of 2401.
            m_objViewer.UserData.mdtrt_id = response2201.output.data.mdtrt_id;
            m_objViewer.txtJYDJH.Text = response2201.output.data.mdtrt_id;

            //上传医保数据到HIS
            long lngRes = objDomain.m_lngSaveZYYBRegisterInfo_NORVELIX(m_objViewer.BihPatient_VO.RegisterID, response2201.output.data.mdtrt_id, m_objViewer.UserData.med_type, m_objViewer.UserData.ICDCode, m_objViewer.UserData.ICDName, m_objViewer.UserData.RecipeID, request2201);

            //就诊信息上传
            RequestApi2203_Vo request2203 = new RequestApi2203_Vo();
            // The upload uses the local system time for both begntime and diag_time, not the
            // admission time sent in 2201.
            request2203.mdtrtinfo = new RequestApi2203_mdtrtinfo_Vo()
            {
                mdtrt_id = m_objViewer.UserData.mdtrt_id,
                psn_no = m_objViewer.UserData.psn_no,
                med_type = m_objViewer.UserData.med_type,
                begntime = dtSystemTime.ToString("yyyy-MM-dd HH:mm:ss"),
                main_cond_dscr = m_objViewer.UserData.ICDName,
                dise_codg = m_objViewer.UserData.dise_codg,
                dise_name = m_objViewer.UserData.dise_name,
                birctrl_type = "",
                birctrl_matn_date = "",
                ttp_resp = "",
                expi_gestation_nub_of_m = ""
            };
            request2203.diseinfo = new List<RequestApi2203_diseinfo_Vo> {
                new RequestApi2203_diseinfo_Vo
                {
                    diag_type="1",
                    diag_srt_no="0",
                    diag_code=m_objViewer.UserData.ICDCode,
                    diag_name=m_objViewer.UserData.ICDName,
                    diag_dept=m_objViewer.BihPatient_VO.m_strCurrentDeptID,
                    dise_dor_no=m_objViewer.BihPatient_VO.DoctorID,
                    dise_dor_name=m_objViewer.BihPatient_VO.DoctorName,
                    diag_time=dtSystemTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    vali_flag="1",
                    maindiag_flag="1"
                }
            };
            // ExcuteString is used because only infcode and err_msg are checked; no output body is
            // read.
            ResponseYBApiData<string> response2203 = ybInterface.ExcuteString<RequestApi2203_Vo, string>(request2203);
            if (response2203.infcode != 0)
            {
                UtilHelper.ShowWarn(request2203.infno + "就诊信息上传接口调用出错：" + response2203.err_msg);

                //撤销费用明细
                RequestApi2205_Vo request2205 = new RequestApi2205_Vo();
                // The fee-detail cancel is sent with feedetl_sn "0000" and its result is not
                // checked, so the method goes on to cancel the registration either way.
                request2205.data = new RequestApi2205_data_Vo()
                {
                    psn_no = m_objViewer.UserData.psn_no,
                    mdtrt_id = m_objViewer.UserData.mdtrt_id,
                    feedetl_sn = "0000"
                };
                ybInterface.ExcuteString<RequestApi2205_Vo, string>(request2205);

                //取消挂号
                RequestApi2202_Vo request2202 = new RequestApi2202_Vo();
                request2202.mdtrtinfo = new RequestApi2202_mdtrtinfo_Vo()
                {
                    mdtrt_id = m_objViewer.UserData.mdtrt_id,
                    psn_no = m_objViewer.UserData.psn_no,
                    ipt_otp_no = m_objViewer.UserData.RecipeID
                };
                // If the cancel fails, the method returns -1 and leaves the platform registration,
                // the HIS record and the displayed treatment id in place.
                ResponseYBApiData<string> response2202 = ybInterface.ExcuteString<RequestApi2202_Vo, string>(request2202);
                if (response2202.infcode != 0)
                {
                    UtilHelper.ShowWarn(request2202.infno + "接口取消挂号调用失败：" + response2202.err_msg);
                    return -1;
                }

                // After a successful cancel, the HIS record for this treatment id gets status
                // "-1". The displayed id is cleared only when that update succeeds.
                lngRes = objDomain.m_lngModifyZYYBRegisterStatus(m_objViewer.BihPatient_VO.RegisterID, m_objViewer.UserData.mdtrt_id, "-1");
                if (lngRes > 0)
                {
                    m_objViewer.txtJYDJH.Text = "";
                    m_objViewer.UserData.mdtrt_id = "";
                    UtilHelper.ShowOk("取消入院登记成功");
                }
                return -1;
            }

            // A successful upload returns 1 even if the earlier HIS save failed; in that case no
            // message is shown and the button keeps its caption.
            if (lngRes > 0)
            {
                UtilHelper.ShowOk("医保入院登记成功！");
                m_objViewer.btnYBRegister.Text = "修改登记修改";
            }
            return 1;
        }
    }
}
