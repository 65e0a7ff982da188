/*
 * Drives the outpatient patient-registration form (frmPatient). It reads the form's controls into
 * patient, index and card value objects and sends them to the patient service to register a new
 * patient or change a card. It also searches patients by name and decrypts their stored phone
 * numbers, and it sets up the insurance-number box to match the chosen patient type.
 * Set_GUI_Apperance must run before anything else, because every method reads or writes the form
 * through m_objViewer. selectType and SetPatientVO both resolve the pay type by filtering the
 * DataView kept in lblDistrict.Tag, and the Tag that selectType puts on txtInsuranceID decides
 * which field SetPatientVO fills with the insurance number.
 */
using System.Windows.Forms;
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.BLL.Interfaces.Operation.OpdBase;
using System.Security.Cryptography;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 病人信息控制器
    /// </summary>
    public partial class clsController_Patient : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 病人修改信息
        /// </summary>
        private jalmeDor.Opd.ValueObject.clsPatient_VO[] patientvalue;
        #region 属性
        /// <summary>
        /// 是否是免费挂号类型
        /// </summary>
        public bool isGH = false;
        /// <summary>
        /// 是否新发证件号
        /// </summary>
        public bool m_blNewCare;
        /// <summary>
        /// 是否可以更改手机号
        /// </summary>
        public bool m_bolIsChangePhoNum = true;
        #endregion

        #region 变量
        /// <summary>
        /// 主窗体
        /// </summary>
        private frmRegister m_frmRegister = new frmRegister();
        /// <summary>
        /// 存储病人信息DataTable
        /// </summary>
        public DataTable m_dtbPatient = new DataTable();
        /// <summary>
        /// 病人信息
        /// </summary>
        private DataTable objTable;
        /// <summary>
        /// 界面容器
        /// </summary>
        private frmPatient m_objViewer = null;
        /// <summary>
        /// 病人类别名称
        /// </summary>
        public string[] Paytypeid;
        /// <summary>
        /// 病人类别FLAG
        /// </summary>
        public double[] Paytype;
        /// <summary>
        /// 病人类型VO
        /// </summary>
        private clstPatientPaytype_VO PatienVO = null;
        /// <summary>
        /// Patient ID that selectType uses to prefill the identity number for the chosen pay type;
        /// an empty string skips that lookup.
        /// </summary>
        internal string PatientID = "";
        /// <summary>
        /// 挂号类型
        /// </summary>
        internal string m_strPayTypeID = string.Empty;
        internal clsPatient_VO m_PatientVO = new clsPatient_VO();
        /// <summary>
        /// 存储病人医保信息自由表
        /// </summary>
        private clsPatientPayTypeVO[] objPatientTypeVO = new clsPatientPayTypeVO[0];
        /// <summary>
        /// 数据字典(系治疗)
        /// </summary>
        private DataTable m_dtbDict;
        /// <summary>
        /// 数据字典(省治疗)
        /// </summary>
        private DataTable m_csdtbDict;
        #endregion

        public clsController_Patient()
        {
        }
        /// <summary>
        /// Binds the controller to its form; the cast needs the passed child form to be a
        /// frmPatient, otherwise an InvalidCastException is thrown and the viewer stays unset.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmPatient)frmMDI_Child_Base_in;
        }

        #region 方法
        #region 挂号登记

        /// <summary>
        /// 新病人登记（保存病人登记信息）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="objPatienVO">[0]病人登记时的基本信息,[1]索引表参数</param>
        /// <returns></returns>
        public long AddNewPatientR(System.Security.Principal.IPrincipal p_objPrincipal,
            out clsPatient_VO objPatienVO, out clsclsPatientIdxVO objPatienIdxVO, out clsPatientCardVO objPatienCardVO)
        {
            #region 设置参数 & 验证数据
            // SetPatientVO both fills the three out objects from the form and validates them. On
            // false, for example a district-funded pay type with no district checked, nothing is
            // sent and -1 is returned.
            if (!SetPatientVO(out objPatienVO, out objPatienIdxVO, out objPatienCardVO))
            {
                return -1;
            }
            #endregion

            // Both are filled by the service with the card number and the patient ID it assigns.
            string p_strCardNo = "";
            string PatientId = "";

            //病人登记
            long p_lngRes = 0;
            Inf_clsPatientSvc Inf_clsPatientSvc_Client = null;
            try
            {
                // A new service proxy is created for each call and only released by dropping the
                // reference in finally.
                Inf_clsPatientSvc_Client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.BLL.Interfaces.Operation.OpdBase.Inf_clsPatientSvc>();
                string p_strMessage = string.Empty;
                string p_strOther = string.Empty;
                // Saves the patient, index and card records in one service call for the current
                // hospital ID; a positive result means success.
                p_lngRes = Inf_clsPatientSvc_Client.m_lngPatientAffair(p_objPrincipal, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                       out p_strMessage, out p_strOther, objPatienIdxVO, objPatienVO, objPatienCardVO, out p_strCardNo, out PatientId);
                // SetPatientVO leaves PATIENTID null, so the ID produced by the service is copied
                // into both objects here. If the call throws, these lines are skipped and both IDs
                // stay null.
                objPatienIdxVO.m_strPATIENTID_CHR = PatientId;
                objPatienVO.m_strPATIENTID_CHR = PatientId;
            }
            catch (Exception exp)
            {
                // The exception is only logged; p_lngRes stays 0, so the code below treats the
                // save as failed.
                clsLogText s_objLogText = new clsLogText();
                s_objLogText.LogError("连接中间件Inf_clsPatientSvc.m_lngPatientAffair)操作异常，" + exp.ToString());
            }
            finally
            {
                if (Inf_clsPatientSvc_Client != null)
                {
                    Inf_clsPatientSvc_Client = null;
                }
            }

            // When the form was opened with argument "1", a successful save sets DialogResult to
            // OK, which closes the form if it is shown modally.
            if (m_objViewer.m_strArg == "1" && p_lngRes > 0)
            {
                ((Form)m_objViewer).DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            #region 修改模式中设置参数
            if (p_lngRes > 0)
            {
                // The form and the VO take the card number returned by the service rather than the
                // typed one, and SetListview is then called with the saved objects.
                m_objViewer.m_strPatientCardID = p_strCardNo;
                objPatienVO.m_strPatientCardID = p_strCardNo;
                SetListview(p_objPrincipal, objPatienVO, objPatienIdxVO, objPatienCardVO);
            }
            else
            {
                // Reached whenever p_lngRes is 0 or below, which covers both a service failure and
                // a logged exception.
                MessageBox.Show("保存病人信息失败！", "尚医云", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            #endregion
            return p_lngRes;
        }
        /// <summary>
        /// 模糊查找病人信息
        /// </summary>
        /// <param name="m_strPatientName"></param>
        /// <param name="m_objTable"></param>
        /// <returns></returns>
        public long m_mthGetPatientInformation(string m_strPatientName, out DataTable m_objTable)
        {
            // The out table starts as null and stays null if the service call throws before
            // filling it, so callers must handle null.
            m_objTable = null;
            long p_lngRes = 0;
            Inf_clsPatient_Supported_Svc s_Inf_clsPatient_Supported_Svc_Client = null;
            try
            {
                s_Inf_clsPatient_Supported_Svc_Client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.BLL.Interfaces.Operation.OpdBase.Inf_clsPatient_Supported_Svc>();

                // Fuzzy search by patient name within the current hospital ID.
                p_lngRes = s_Inf_clsPatient_Supported_Svc_Client.m_lngGetPatientInformation(m_strPatientName,
                                                                                            jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                                                                                            out m_objTable);
                #region 对加密的电话号码进行解密
                // Local alias of the out table that hides the field of the same name; the
                // decryption below changes the returned rows in place.
                DataTable objTable = m_objTable;
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        // A phone cell is skipped if its column is absent, DBNull, or blank after
                        // trimming. It is replaced by its decrypted value only when isEncrypt
                        // reports the trimmed text as encrypted, so plain numbers pass through
                        // unchanged.
                        if (objTable.Columns.Contains("homephone_vchr"))
                        {
                            if (objTable.Rows[i]["homephone_vchr"] != System.DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim())
                                    && clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }

                        // Office phone column, handled by the same rule as the home phone.
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (objTable.Rows[i]["officephone_vchr"] != System.DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim())
                                    && clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }

                        // Mobile column, handled by the same rule as the home phone.
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (objTable.Rows[i]["mobile_chr"] != System.DBNull.Value)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim())
                                    && clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception exp)
            {
                // Only the message is logged. p_lngRes keeps any value the search already
                // returned, so an exception during decryption can still give a positive result
                // with a partly decrypted table.
                clsLogText s_objLogText = new clsLogText();
                s_objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (s_Inf_clsPatient_Supported_Svc_Client != null)
                {
                    s_Inf_clsPatient_Supported_Svc_Client = null;
                }
            }
            return p_lngRes;
        }
        /// <summary>
        /// 新建病人卡
        /// </summary>
        public void AddNewPatientCard()
        {
            // No principal is passed to the card service call below.
            System.Security.Principal.IPrincipal p = null;
            clsPatientCardInfoVO p_objPatientCardVO = new clsPatientCardInfoVO();
            // The patient ID comes from the first column of the selected row in lsvPatientA.
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
                p_objPatientCardVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.SelectedItems[0].SubItems[0].Text.Trim();
            else
            {
                // Fallback scan of all rows for a Selected flag; if several rows match, the last
                // one wins.
                for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
                {
                    if (m_objViewer.lsvPatientA.Items[i].Selected == true)
                    {
                        p_objPatientCardVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim();
                    }
                }
            }
            // With no row chosen, the patient ID held by the form is used instead.
            if (p_objPatientCardVO.m_strPATIENTID_CHR == null || p_objPatientCardVO.m_strPATIENTID_CHR == "")
            {
                p_objPatientCardVO.m_strPATIENTID_CHR = m_objViewer.m_strPatientID;

            }
            // The card number is the text typed in txtPatientid.
            p_objPatientCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();
            Inf_clsPatientSvc  Inf_clsPatientSvc_Client = null;
            try
            {
                Inf_clsPatientSvc_Client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.BLL.Interfaces.Operation.OpdBase.Inf_clsPatientSvc>();
                // The issue date is the client's current time, written in the current culture's
                // default string form.
                p_objPatientCardVO.m_strISSUE_DATE = DateTime.Now.ToString();

                // The returned value is not read; exceptions are logged and go no further.
                Inf_clsPatientSvc_Client.m_lngModifyPatientCard(p, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objPatientCardVO);
            }
            catch (Exception exp)
            {
                clsLogText s_objLogText = new clsLogText();
                s_objLogText.LogError("连接中间件Inf_clsPatientSvc.m_lngModifyPatientCard)操作异常，" + exp.ToString());
            }
            finally
            {
                if (Inf_clsPatientSvc_Client != null)
                {
                    Inf_clsPatientSvc_Client = null;
                }
            }
        }
        /// <summary>
        /// 判断病人类别
        /// </summary>
        public string selectType()
        {
            string str = string.Empty;
            System.Security.Principal.IPrincipal objPricipal = null;
            // lblDistrict.Tag holds the pay-type DataView. Setting RowFilter changes that shared
            // view, and SetPatientVO filters it again in the same way.
            DataView dataview = ((DataView)m_objViewer.lblDistrict.Tag);
            dataview.RowFilter = "paytypename_vchr = '" +m_objViewer.cobPaytypeid.txtValuse + "'";
            int strPayType = 0;
            string PayTypeFlagid = "";
            // The rownum of the matching pay-type name becomes the index into Paytypeid. With no
            // match the index stays 0 and PayTypeFlagid stays empty, so Paytypeid[0] is returned.
            if (dataview.Count >0)
            {
                strPayType = int.Parse(dataview[0]["rownum"].ToString());
                PayTypeFlagid = dataview[0]["paytypeid"].ToString();
            }
            long p_lngRes = 0;
            Inf_clsPatient_Supported_Svc Inf_clsPatient_Supported_Svc_Client = null;
            try
            {
                Inf_clsPatient_Supported_Svc_Client = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<jalmeDor.BLL.Interfaces.Operation.OpdBase.Inf_clsPatient_Supported_Svc>();
                // Looks up the internal flag of the pay type into the PatienVO field.
                p_lngRes = Inf_clsPatient_Supported_Svc_Client.m_lngGetPatTypeFLAG(objPricipal, PayTypeFlagid, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out PatienVO);

            }
            catch (Exception exp)
            {
                clsLogText s_objLogText = new clsLogText();
                s_objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (Inf_clsPatient_Supported_Svc_Client != null)
                {
                    Inf_clsPatient_Supported_Svc_Client = null;
                }
            }
            // INTERNALFLAG sets the label and the Tag that SetPatientVO reads later: 1 fills
            // GOVCARD, 3 fills DIFFICULTY, and 2, 4 and 5 fill INSURANCEID. Flag 6 shows a generic
            // label but sets Tag 2, so its number is saved as an insurance ID. Any other flag
            // disables the box and clears the Tag, so no number is saved.
            if (PatienVO != null)
                switch (PatienVO.m_intINTERNALFLAG_INT)
                {
                    case 1:
                        {
                            m_objViewer.lbInsuranceID.Text = "公费编号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 1;
                            break;
                        }
                    case 2:
                        {
                            m_objViewer.lbInsuranceID.Text = "医保编号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 2;
                            break;
                        }
                    case 3:
                        {
                            m_objViewer.lbInsuranceID.Text = "特困编号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 3;
                            break;
                        }
                    case 5:
                        {
                            m_objViewer.lbInsuranceID.Text = "医疗证号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 5;
                            break;
                        }
                    case 4:
                        {
                            m_objViewer.lbInsuranceID.Text = "离休编号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 4;
                            break;
                        }
                    case 6:
                        {
                            m_objViewer.lbInsuranceID.Text = "编号：";
                            m_objViewer.txtInsuranceID.Enabled = true;
                            m_objViewer.txtInsuranceID.Tag = 2;
                            break;
                        }
                    default:
                        {
                            m_objViewer.lbInsuranceID.Text = "医保编号：";
                            m_objViewer.txtInsuranceID.Enabled = false;
                            m_objViewer.txtInsuranceID.Tag = null;
                            break;
                        }
                }
            // Employer becomes editable by default; only unit-account pay types below lock it
            // again.
            m_objViewer.txtEmployer.ReadOnly = false;
            // Paytypeid needs an entry at every rownum the view can produce, otherwise this line
            // throws IndexOutOfRangeException.
            str = Paytypeid[strPayType];
            // For a known patient, the identity number stored for this pay type is prefilled; a
            // null or blank result leaves the box as it was.
            if (PatientID.Trim() != "")
            {
                string YibaoID = m_strGetpatientidentityno(PatientID, str);
                if (YibaoID != null)
                    if (YibaoID.Trim() != string.Empty)
                    {
                        m_objViewer.txtInsuranceID.Text = YibaoID;
                    }
            }
            // Unit-account pay types override the flag-based setup. The box is relabelled for the
            // billing unit, its Tag is cleared so SetPatientVO saves no insurance number from it,
            // and the employer field becomes read-only.
            if (m_objViewer.m_objUnitAcctPayTypeArr.IndexOf(str) >= 0)
            {
                m_objViewer.lbInsuranceID.Text = "记帐单位";
                m_objViewer.txtInsuranceID.Enabled = true;
                m_objViewer.txtInsuranceID.Tag = null;
                m_objViewer.txtEmployer.ReadOnly = true;
                
            }

            return str;//插入病人的病人类别id

        }
        /// <summary>
        /// ntxt类数据转入值对象
        /// </summary>
        /// <returns></returns>
        public bool SetPatientVO(out clsPatient_VO objPatienVO, out clsclsPatientIdxVO objPatienIdxVO, out clsPatientCardVO objPatienCardVO)
        {
            #region 设置病人登记基本信息参数
            // The card ID is the typed card number, or the mobile number when that box is blank;
            // the card VO below uses the same rule. Example: blank card box and mobile 12345 gives
            // card ID 12345.
            objPatienVO = new clsPatient_VO();

            if (!string.IsNullOrEmpty(m_objViewer.txtPatientid.Text.Trim()))
            {
                objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text.Trim();      
            }
            else
            {
                objPatienVO.m_strPatientCardID = m_objViewer.txtMobile.Text.Trim();
            }
            #endregion
            #region 设置索引表参数
            objPatienIdxVO = new clsclsPatientIdxVO();
            objPatienCardVO = new clsPatientCardVO();
            if (!string.IsNullOrEmpty(m_objViewer.txtPatientid.Text.Trim()))
            {
                objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();           
            }
            else
            {
                objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtMobile.Text.Trim();
            }
            string str;
            // The chained assignments copy one form value into both the index VO and the patient
            // VO; str just takes the same value.
            objPatienIdxVO.m_strNAME_VCHR = objPatienVO.m_strNAME_VCHR = str = m_objViewer.txtPatientName.Text.Trim();
            objPatienIdxVO.m_strSEX_CHR = objPatienVO.m_strSEX_CHR = str = m_strGetSexName(m_objViewer.cboSex.SelectedValue);
            // The birth date is stored as yyyy-MM-dd text, which is the form passed to m_strCalAge
            // together with the current time and the hospital mode.
            objPatienIdxVO.m_strBIRTH_DAT = objPatienVO.m_strBIRTH_DAT = str = m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd");
            objPatienVO.m_strAge = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT,
                                      clsOpdPublic.m_dtGetCurrentTime(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

            objPatienIdxVO.m_strHOMEADDRESS_VCHR = objPatienVO.m_strHOMEADDRESS_VCHR = str =
                                                   m_objViewer.txtAddress.Text.ToString().Trim();
            // Only the index VO gets the mobile number here; the patient VO's mobile is set
            // further down.
            objPatienIdxVO.m_strCellPhoneNum = m_objViewer.txtMobile.Text.Trim();
            objPatienVO.m_blnIsVip = m_objViewer.chkIsVIP.Checked;
            // The home phone falls back to the mobile number when it is blank, in both VOs.
            if (!string.IsNullOrEmpty(m_objViewer.txtPhone.Text.ToString().Trim()))
            {
                objPatienIdxVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
                objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
            }
            else
            {
                objPatienIdxVO.m_strHOMEPHONE_VCHR = m_objViewer.txtMobile.Text.ToString().Trim();
                objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtMobile.Text.ToString().Trim();
            }
            //如果是医院,才会有区的信息
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.YES
                && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.MailModule) == false)
            {
                // GovOrgCode is read only in hospital mode without the MailModule derived version,
                // and only when the box exists and is visible; otherwise it is left unset.
                if (m_objViewer.txtGovOrgCode != null && m_objViewer.txtGovOrgCode.Visible == true)
                {
                    objPatienVO.m_strGovOrgCode = m_objViewer.txtGovOrgCode.Text.ToString().Trim();
                }
            }
            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text.Trim();

            // Fingerprint and photo bytes come from each picture box's Tag, which must hold a
            // byte[]. With no Tag, both the image and its bytes are null.
            if (m_objViewer.m_ImgEmpFingerprint.Tag != null)
            {
                objPatienVO.m_imgFingerprint = m_objViewer.m_ImgEmpFingerprint.Image;
                objPatienVO.m_byteFinger = (byte[])m_objViewer.m_ImgEmpFingerprint.Tag;
            }
            else
            {
                objPatienVO.m_imgFingerprint = null;
                objPatienVO.m_byteFinger = null;
            }
            if (m_objViewer.m_Image.Tag != null)
            {
                objPatienVO.m_imgPatient = m_objViewer.m_Image.Image;
                objPatienVO.m_byteImg = (byte[])m_objViewer.m_Image.Tag;
            }
            else
            {
                objPatienVO.m_imgPatient = null;
                objPatienVO.m_byteImg = null;
            }
            //如果过敏描述不为空的话填充过敏信息
            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text.Trim();
            // IFALLERGIC is 1 exactly when the trimmed allergy text is non-empty, else 0.
            if (!string.IsNullOrEmpty(objPatienVO.m_strALLERGICDESC_VCHR))
            {
                objPatienVO.m_intIFALLERGIC_INT = 1;
            }
            else
            {
                objPatienVO.m_intIFALLERGIC_INT = 0;
            }
            objPatienIdxVO.m_strIDCARD_CHR = objPatienVO.m_strIDCARD_CHR = str =
                                             m_objViewer.txtIDCard.Text.ToString().Trim();
            // The patient ID is left null for a new registration; AddNewPatientR copies in the ID
            // returned by the service.
            objPatienIdxVO.m_strPATIENTID_CHR = objPatienVO.m_strPATIENTID_CHR = str = null;
            // First and last name both take the full name text, and the contact person's names
            // below are filled the same way.
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strLASTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text.Trim();//存储文本即可
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse;
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;
            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse.Trim();
            // Salesman and source channel are set only when their boxes carry an ID in Tag;
            // otherwise those VO fields keep their defaults.
            if (m_objViewer.txtOperatorid.Tag != null)
            {
                objPatienVO.m_strSalesmanId = m_objViewer.txtOperatorid.Tag.ToString();
                objPatienVO.m_strSalesmanName = m_objViewer.txtOperatorid.Text.Trim();
            }
            if (m_objViewer.txtSource.Tag != null)
            {
                objPatienVO.m_strSourceChannelId = m_objViewer.txtSource.Tag.ToString();
                objPatienVO.m_strSourceChannelName = m_objViewer.txtSource.Text.Trim();
            }
            // The Tag set by selectType routes the number: 2, 4 and 5 go to INSURANCEID, 1 goes to
            // GOVCARD, and 3 goes to DIFFICULTY. The cast needs the Tag to be a boxed int. A null
            // Tag or blank text saves nothing.
            if (m_objViewer.txtInsuranceID.Tag != null && m_objViewer.txtInsuranceID.Text.Trim() != "")
            {
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                {
                  
                        objPatienIdxVO.m_strINSURANCEID_VCHR = objPatienVO.m_strINSURANCEID_VCHR = str =
                                                               m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                {
                    
                        objPatienIdxVO.m_strINSURANCEID_VCHR = objPatienVO.m_strINSURANCEID_VCHR = str =
                                                               m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                {
                    
                        objPatienIdxVO.m_strGOVCARD_CHR = objPatienVO.m_strGOVCARD_CHR = str =
                                                          m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                {
                   
                        objPatienIdxVO.m_strDIFFICULTY_VCHR = objPatienVO.m_strDIFFICULTY_VCHR = str =
                                                              m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                if ((int)m_objViewer.txtInsuranceID.Tag == 4)
                {
                   
                        objPatienIdxVO.m_strINSURANCEID_VCHR = objPatienVO.m_strINSURANCEID_VCHR = str =
                                                               m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
            }
            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse.Trim();
            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text.Trim();
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text.Trim();
            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text.Trim();//手机号码
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text.Trim();
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text.Trim();
            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text.Trim();
            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text.Trim();
            objPatienVO.m_strCONTACTPERSONFIRSTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text.Trim();
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text.Trim();
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim();
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Value.ToShortDateString();
            // The employee flag is 1 only when the combo text is exactly 是 after trimming.
            if (m_objViewer.cboIsemployee.Text.Trim() == "是")
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            else
                objPatienVO.m_intISEMPLOYEE_INT = 0;
            // The deactivation date is copied as raw text; the catch sets it to null if reading
            // the box throws.
            try
            {
                objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text.Trim();
            }
            catch
            {
                objPatienVO.m_strDEACTIVATE_DAT = null;
            }
            objPatienVO.m_strMODIFY_DAT = DateTime.Now.Date.ToString("yyyy-MM-dd").Trim();
            // Same pay-type lookup as in selectType: a name with no match resolves to index 0 of
            // Paytypeid.
            DataView dataview = ((DataView)m_objViewer.lblDistrict.Tag);
            dataview.RowFilter = "paytypename_vchr = '" +m_objViewer.cobPaytypeid.txtValuse + "'";
            int strPayType = 0;
            if (dataview.Count > 0)
            {
                strPayType = int.Parse(dataview[0]["rownum"].ToString());
            }
            objPatienVO.m_strPAYTYPEID_CHR = Paytypeid[strPayType];
            // The register type is read only for the free registration type. cobRegisterTypeID.Tag
            // must then be non-null, or ToString throws.
            if (isGH)
            {
                objPatienVO.m_strREGISTERTYPEID_CHR = m_objViewer.cobRegisterTypeID.Tag.ToString();
            }
            // The register time joins the local short date and long time strings, so its format
            // follows the current culture.
            objPatienVO.m_strRegistertime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strRegisterman_vchr = m_objViewer.LoginInfo.m_strEmpID;
            // Only the first checked district is stored; with none checked the district is null.
            if (m_objViewer.m_lsvDistrict.CheckedItems.Count > 0)
            {
                objPatienVO.m_strDistrict = m_objViewer.m_lsvDistrict.CheckedItems[0].Text;
            }
            else
            {
                objPatienVO.m_strDistrict = null;
            }

            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim();
            objPatienVO.m_intSTATUS_INT = 1;
            objPatienVO.m_strHjalririaID = m_objViewer.LoginInfo.m_strHjalririaId;
            // Card status is 3 when automatic card ID is checked, otherwise 1.
            if (m_objViewer.m_cmbAutoGetCardID.Checked)
            {
                objPatienCardVO.m_intSTATUS_INT = 3;
            }
            else
            {
                objPatienCardVO.m_intSTATUS_INT = 1;
            }

            objPatienCardVO.m_strISSUE_DATE = DateTime.Now.Date.ToShortDateString();
            objPatienCardVO.m_strCellNum = m_objViewer.txtMobile.Text.Trim();
            // Pay types listed in m_hasGZGfPayTypeID need a district. Without one, the user is
            // told, the district list is shown and focused, and false is returned with the out
            // objects already filled.
            if (m_objViewer.m_hasGZGfPayTypeID.Contains(objPatienVO.m_strPAYTYPEID_CHR))
            {
                if (objPatienVO.m_strDistrict == null || objPatienVO.m_strDistrict.Trim() == string.Empty)
                {
                    MessageBox.Show("区公费病人请选择所在城区。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_lsvDistrict.Visible = true;
                    m_objViewer.m_lsvDistrict.BringToFront();
                    m_objViewer.m_lsvDistrict.Focus();
                    return false;
                }
            }
            // The street ID is looked up only when the street box is visible and the DataView in
            // lblStreet.Tag has rows. The filter matches POSITION_CHR against the typed text, and
            // with no match the street ID stays unset.
            if (m_objViewer.m_cobStreetInfo.Visible)
            {
                DataView dv = (m_objViewer.lblStreet.Tag as DataView);
                if (dv != null && dv.Count > 0)
                {
                    dv.RowFilter = "POSITION_CHR = '" + m_objViewer.m_cobStreetInfo.txtValuse.Trim() + "'";
                    if (dv.Count > 0)
                    {
                        objPatienVO.m_strStreetInfoID = dv[0]["streetinfoid_chr"].ToString();
                    }
                }
            }
            objPatienVO.m_strIDCarAuthorOrg = m_objViewer.m_txtIDCarAuthorOrg.Text.Trim();
            //病人来源
            if (m_objViewer.cboPatientSource.SelectedValue == null || m_objViewer.cboPatientSource.SelectedValue == "")
            {
                objPatienVO.m_strOPDPATIENTSOURCES_CHR = "";//病人来源外键
            }
            else
            {
                objPatienVO.m_strOPDPATIENTSOURCES_CHR = m_objViewer.cboPatientSource.SelectedValue.ToString().Trim();
            }
            objPatienVO.m_strPatientCategory = m_objViewer.cmbRQFL.txtValuse;

            #endregion

            // Reaching here means the district check passed and all three out objects are ready to
            // send.
            return true;

        }
        #endregion
        #endregion
    }
}
