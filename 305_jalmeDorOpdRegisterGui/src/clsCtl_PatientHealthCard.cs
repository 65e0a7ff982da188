/*
 * Backs the patient registration form frmPatientHealthCard. It copies form controls into patient,
 * index and card value objects, sends them to Inf_clsHealthCardSvc or Inf_clsPatient_Supported_Svc
 * through clsServiceProxyFactory, and writes the results back into the lsvPatientA rows and the
 * form's boxes. Set_GUI_Apperance must run first, because it stores the form in m_objViewer and
 * creates objDomain, which most members dereference. The dictionary initialisers, m_lngGetPaytype
 * and m_GetPatientPayType fill shared state that later calls depend on: lookup tables, a pay type
 * DataView kept on lblDistrict.Tag, and the Paytypeid array indexed by that view's rownum. Service
 * exceptions are logged through clsLogText and swallowed, so callers usually see 0 or a null out
 * value instead. Other paths read the external health card manager, a card reader control or an ID
 * card number to fill the form.
 */
using System;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.Ins.ValueObject;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;
using jalmeDor.Pub.ReadCard;
using AxCRWLib;
using jalmeDor.Pub.ThirdPartyPayment;
using jalmeDor.HealthCard;
using System.Collections;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    public class clsCtl_PatientHealthCard : clsController_Base
    {
        /// <summary>
        /// Set by the IPrincipal overload of m_lngEditPatient to the array the service returned for
        /// the requested patient ID. It is assigned only when the service call itself did not
        /// throw.
        /// </summary>
        private clsPatientVO[] patientvalue;
        /// <summary>
        /// Holds the table from the last m_SetDatagrid query. Its columns have been renamed to
        /// display headers by m_strLoadField, and its sequence, card type and ID type cells are
        /// filled per row. The grid binds to the DefaultView of the same table.
        /// </summary>
        public DataTable m_dtbPatient = new DataTable();
        /// <summary>
        /// Created in Set_GUI_Apperance. The health card lookups use it to turn the login
        /// department ID into a department code, and m_setPatientInfoByIDCard uses it to check
        /// whether a chosen card already exists.
        /// </summary>
        private clsDomainControl_HealthCard objDomain = null;
        /// <summary>
        /// Written by m_QulForCare and m_QulWithInsuranceID. It is true when their lookup returned
        /// no row and false when a row exists. m_blnLoadHzylInfo reads it after a Reset to choose
        /// between the save and edit captions.
        /// </summary>
        public bool m_blNewCare ;
        /// <summary>
        /// Shared result of the last card or insurance number lookup (m_QulForCare,
        /// m_QulForCareCur, m_QulWithInsuranceID). m_Orientation reads row 0's PATIENTID_CHR from
        /// it, so one of those lookups must have run before m_Orientation is called.
        /// </summary>
        DataTable objTable;
        /// <summary>
        /// Manager object for the external health card calls: card status, person lookup, card
        /// creation and person update. It is created with the controller and shared by every method
        /// that reaches those calls.
        /// </summary>
        jalmeDor.HealthCard.clsHealthCardManager clsManager = new HealthCard.clsHealthCardManager();
        /// <summary>
        /// The form this controller drives. It stays null until Set_GUI_Apperance runs, and nearly
        /// every public method dereferences it.
        /// </summary>
        frmPatientHealthCard m_objViewer = null;
        /// <summary>
        /// Pay type flag record last fetched by selectType. The m_GetPatienVO property exposes it.
        /// Its m_intINTERNALFLAG_INT decides the label, enabled state and Tag of the insurance
        /// number box.
        /// </summary>
        clstPatientPaytype_VO PatienVO = null;
        /// <summary>
        /// Filled by m_GetPatientPayType, parallel to objPatientTypeVO. Callers index it with the
        /// rownum stored in the pay type DataView, which m_lngGetPaytype has already lowered by
        /// one.
        /// </summary>
        public string[] Paytypeid;//费用类别ID组
        /// <summary>
        /// Filled alongside Paytypeid with each pay type's m_dblMEDLIMIT_DEC value, at the same
        /// index.
        /// </summary>
        public double[] Paytype;//限额
        /// <summary>
        /// Patient ID of the record last shown (m_ViewRecord) or added (SetListview). selectType
        /// and m_mthFillTextBox pass it to m_strGetpatientidentityno. Reset sets it to empty, which
        /// makes selectType skip that lookup.
        /// </summary>
        internal string PatientID = "";//用于查找医保类型
        /// <summary>
        /// Dictionary table filled by m_mthInitPublicDICT. m_mthGetSelectedDict filters it by
        /// DICTKIND_CHR, mostly on the branches taken when strSet is not "1".
        /// </summary>
        private DataTable m_dtbDict;
        /// <summary>
        /// Dictionary table filled by m_csmthInitPublicDICT. m_mthGetSelectedcsDict and the
        /// occupation loader filter it by DICTKIND_CHR.
        /// </summary>
        private DataTable m_csdtbDict;
        /// <summary>
        /// Dictionary table filled by m_mthInitPublicCSDict. It backs m_mthGetcsDict,
        /// m_strGetNameByCode and m_strGetCodeByName. When it is null or empty, those return null
        /// or empty strings, and every name/code conversion in this file yields blanks.
        /// </summary>
        private DataTable m_csDictForHealthCard; // 使用共同字典 2014-12-4
        /// <summary>
        /// Pay type ID returned by selectType during m_mthFillTextBox. The identity number lookup
        /// for the loaded patient uses it.
        /// </summary>
        internal string m_strPayTypeID = string.Empty;

        /// <summary>
        /// 医院病人类型数组
        /// </summary>
        private clsPatientPayTypeVO[] objPatientTypeVO = new clsPatientPayTypeVO[0];

        #region 抽象方法重写
        /// <summary>
        /// Must be the first call on this controller. The cast throws InvalidCastException if the
        /// child form is not frmPatientHealthCard, and objDomain is created only here.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmPatientHealthCard)(frmMDI_Child_Base_in);
            objDomain = new clsDomainControl_HealthCard();
        }
        #endregion
        #region  添加病人信息

        /// <summary>
        /// Registers a new patient. SetPatientVO builds the three value objects; when it returns
        /// false (district missing), the method returns -1 without calling the service, although
        /// the out objects are already filled. Otherwise m_lngPatientAffair saves them. A positive
        /// result adds a list row through SetListview; anything else, including 0 after a logged
        /// exception, shows the save failure warning.
        /// </summary>
        public long AddNewPatientR(IPrincipal p_objPrincipal,out clsPatientVO objPatienVO,out clsclsPatientIdxVO objPatienIdxVO,out clsPatientCardInfoVO objPatienCardVO)
        {
            if (!SetPatientVO(out objPatienVO, out objPatienIdxVO,out objPatienCardVO))
            {
                return -1;
            }

            string status = "";
            string new_patient = "";
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService =null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                string patientcardtypeid = string.Empty;
                string patientcardtype = string.Empty;
                // new_patient receives the ID the service assigned, and status receives the card
                // number stored below on success. Both are copied before the result is checked, so
                // on a failed save the objects carry whatever the service left in those out
                // values.
                l_lngRes = objService.m_lngPatientAffair(p_objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out patientcardtypeid, out patientcardtype, objPatienIdxVO, objPatienVO, objPatienCardVO, out status, out new_patient);
                objPatienIdxVO.m_strPATIENTID_CHR = new_patient;
                objPatienVO.m_strPATIENTID_CHR = new_patient;

            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }

            // DialogResult is set before l_lngRes is examined, so with m_strArg "1" the form
            // reports OK whether or not the save succeeded.
            if (m_objViewer.m_strArg == "1")//调用诊疗界面
            {
                m_objViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            // l_lngRes stays 0 when the service threw, so a lost connection ends in the failure
            // message branch.
            if (l_lngRes > 0)
            {
                // The status out value is used as the patient card number, both on the form and in
                // the value object whose m_strPatientCardID SetListview shows in column 1.
                m_objViewer.m_strPatientCardID = status;
                objPatienVO.m_strPatientCardID = status;
                SetListview(p_objPrincipal, objPatienVO,objPatienIdxVO,objPatienCardVO);
            }
            else
            {
                MessageBox.Show("保存病人信息失败！", "门诊登记", MessageBoxButtons.OK, MessageBoxIcon.Warning); 

                
            }
            return l_lngRes;

        }
       
        #endregion
        #region 根据姓名获取病人信息列表
        /// <summary>
        /// 通过姓名获取病人信息列表
        /// </summary>
        /// <param name="m_strPatientName"></param>
        /// <param name="m_objTable"></param>
        /// <returns></returns>
        public long  m_mthGetPatientInformation(string m_strPatientName, out DataTable m_objTable)
        {
            m_objTable = null;
            long l_lngRes = 0;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                l_lngRes = objService.m_lngGetPatientInformation(m_strPatientName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_objTable);

                #region 解密
                // Each of homephone_vchr, officephone_vchr and mobile_chr is decrypted only when
                // the column exists, the cell is not DBNull, the trimmed text is non-empty and
                // clsEncryptCommon.isEncrypt accepts it. Plain values pass through unchanged, and
                // a decrypted value replaces the cell.
                if (m_objTable != null && m_objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < m_objTable.Rows.Count; i++)
                    {
                        if (m_objTable.Columns.Contains("homephone_vchr"))
                        {
                            if (m_objTable.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(m_objTable.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(m_objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    m_objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(m_objTable.Rows[i]["homephone_vchr"].ToString().Trim());

                                }
                            }
                        }
                        if (m_objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (m_objTable.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(m_objTable.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(m_objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    m_objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(m_objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (m_objTable.Columns.Contains("mobile_chr"))
                        {
                            if (m_objTable.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(m_objTable.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(m_objTable.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    m_objTable.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(m_objTable.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }
                    }
                } 
                #endregion
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }

        #endregion
        #region 添加病人卡类型
        /// <summary>
        /// 添加一活跃患者卡
        /// </summary>
        public void AddNewPatientCard()
        {
            IPrincipal objPrincipal=null;
            //病人卡信息值对象
            clsPatientCardInfoVO objPatientVO = new clsPatientCardInfoVO();

            // SelectedItems is tried first. When it is empty, the loop over Items takes the last
            // row whose Selected flag is set. If both give nothing, the form's m_strPatientID is
            // used below.
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
                objPatientVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.SelectedItems[0].SubItems[0].Text.Trim();
            else
            {
                for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
                {
                    if (m_objViewer.lsvPatientA.Items[i].Selected == true)
                    {

                        objPatientVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim();
                    }
                }
            }
            if (objPatientVO.m_strPATIENTID_CHR == null || objPatientVO.m_strPATIENTID_CHR == "")
            {
                objPatientVO.m_strPATIENTID_CHR = m_objViewer.m_strPatientID;
            }
            objPatientVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();
            // Dictionary kind 1006813 is the one this file uses for card types. m_strGetCodeByName
            // turns the card type name shown in the combo into its standard code, or into an empty
            // string when no row matches.
            objPatientVO.m_strPatientCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());

            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                // The issue date is the local DateTime.Now in the current culture's default string
                // format, not the server time used elsewhere through clsOpdPublic.
                objPatientVO.m_strISSUE_DATE = DateTime.Now.ToString();
                objService.m_lngModifyPatientCard(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPatientVO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
        }
        #endregion
        #region  选择费用类型

        /// <summary>
        /// Finds the selected pay type in the DataView kept on lblDistrict.Tag, fetches that type's
        /// flag record, and sets the insurance number box's label, enabled state and Tag from the
        /// flag. It returns the pay type ID at Paytypeid[rownum]. The Tag set here later decides
        /// which value object field SetPatientVO and SetPatientVOUpdate store the number in.
        /// </summary>
        public string selectType()
        {
            //添加病人费用类型、费用金额及地区
            string result = string.Empty;
            IPrincipal objPrincipal=null;
            
            // lblDistrict.Tag holds the DataView built by m_lngGetPaytype. If that has not run,
            // the cast gives null and the RowFilter assignment throws NullReferenceException.
            DataView objDataView = (DataView)m_objViewer.lblDistrict.Tag;

            objDataView.RowFilter = "paytypename_vchr = '" + m_objViewer.cobPaytypeid.txtValuse + "'";
            int result1 = 0;
            string result2 = "";
            // Without a matching row, result1 stays 0 and result2 stays empty. Paytypeid[0] is
            // then returned and the flag lookup runs with an empty pay type ID. With rownum 3 in
            // the matching row, Paytypeid[3] is returned.
            if (objDataView.Count > 0)
            {
                result1 = int.Parse(objDataView[0]["rownum"].ToString());
                result2 = objDataView[0]["paytypeid"].ToString();

            }
            long l_LngRes = 0;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                // PatienVO is a field, so when this call throws it keeps the record from the
                // previous call, and the switch below configures the box from that older record.
                l_LngRes = objService.m_lngGetPatTypeFLAG(objPrincipal, result2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out PatienVO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }

            #region 根据病人类型的内部标志确定编号输入方式

            if (PatienVO != null)
            {
                // Flags 1 to 5 store their own number in Tag. Flag 6 stores Tag 2, so its number
                // is saved as an insurance ID. Any other flag disables the box and clears Tag, so
                // no number is saved. Example: flag 3 enables the box with Tag 3, and SetPatientVO
                // writes the text to m_strDIFFICULTY_VCHR.
                switch (PatienVO.m_intINTERNALFLAG_INT)
                {
                    //控制公费编码输入
                    case 1:
                        m_objViewer.lbInsuranceID.Text = "公费编号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 1;
                        break;
                    case 2:
                        m_objViewer.lbInsuranceID.Text = "医保编号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 2;
                        break;
                    case 3:
                        m_objViewer.lbInsuranceID.Text = "特困编号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 3;
                        break;
                    case 5:
                        m_objViewer.lbInsuranceID.Text = "医疗证号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 5;
                        break;
                    case 4:
                        m_objViewer.lbInsuranceID.Text = "离休编号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 4;
                        break;
                    case 6:
                        m_objViewer.lbInsuranceID.Text = "编号";
                        m_objViewer.txtInsuranceID.Enabled = true;
                        m_objViewer.txtInsuranceID.Tag = 2;
                        break;
                    default:
                        m_objViewer.lbInsuranceID.Text = "普通";
                        m_objViewer.txtInsuranceID.Enabled = false;
                        m_objViewer.txtInsuranceID.Tag = null;
                        break;
                }
            }

            #endregion

            // The employer box is made editable on every call and is locked again below only for
            // account-unit pay types.
            m_objViewer.txtEmployer.ReadOnly = false;
            // Needs Paytypeid to hold at least rownum + 1 entries. Before m_GetPatientPayType has
            // filled it, this line throws.
            result = Paytypeid[result1];//费用类型ID

            //查找病人是否存在该医保类型，存在自动带出其对应医保编号信息。
            if (PatientID.Trim() != "")
            {
                // Runs only when a patient is loaded. A stored identity number for this patient
                // and pay type replaces the box text; a null or blank result leaves the text as it
                // was.
                string idological = m_strGetpatientidentityno(PatientID, result);
                if (idological != null && idological.Trim() != string.Empty)
                {
                    m_objViewer.txtInsuranceID.Text = idological;
                }
            }

            //判断是否记账单位
            if (m_objViewer.m_objUnitAcctPayTypeArr.IndexOf(result) >= 0)
            {
                // Pay types listed in m_objUnitAcctPayTypeArr override the flag settings: the
                // label changes, the box is enabled, Tag becomes null so no insurance field
                // receives the text, and the employer box becomes read-only.
                m_objViewer.lbInsuranceID.Text = "记帐单位";
                m_objViewer.txtInsuranceID.Enabled = true;
                m_objViewer.txtInsuranceID.Tag = null;
                m_objViewer.txtEmployer.ReadOnly = true;
            }


            return result;
        }

        #endregion
        #region VO赋值

        /// <summary>
        /// Copies the form into three new value objects for a new registration, trimming text. It
        /// returns false only when the pay type is in m_hasGZGfPayTypeID and no district is
        /// checked. The patient ID is left null for the service to assign. As a side effect it also
        /// shows or hides the photo and fingerprint placeholder pictures.
        /// </summary>
        public bool SetPatientVO(out clsPatientVO objPatienVO, out clsclsPatientIdxVO objPatienIdxVO, out clsPatientCardInfoVO objPatienCardVO)
        {

            objPatienVO = new clsPatientVO();
            objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text.Trim();
            // The card type code goes into both the patient object and the card object, so the
            // card object reuses the value looked up here.
            objPatienVO.m_strPatientCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());

            //病人归集表值对象

            objPatienIdxVO = new clsclsPatientIdxVO();

            //病人卡信息值对象
            objPatienCardVO = new clsPatientCardInfoVO();
            objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();
            objPatienCardVO.m_strPatientCardType = objPatienVO.m_strPatientCardType;

            // The full name goes to the patient and index objects, and further down the first name
            // and last name fields also receive the same full name.
            objPatienVO.m_strNAME_VCHR = objPatienIdxVO.m_strNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            // m_strGetSex maps the combo index to a text whose set depends on strSet. Index 0
            // gives the male text and 1 the female text in both modes; other indexes differ by
            // mode.
            objPatienVO.m_strSEX_CHR = objPatienIdxVO.m_strSEX_CHR = m_strGetSex(m_objViewer.cboSex.SelectedIndex); // 1-男 2-女


            // The birth date is stored as text with a 24-hour clock. The age is then computed from
            // that text against the server time and the hjalriria setting passed to
            // clsCalculateAge.
            objPatienVO.m_strBIRTH_DAT = objPatienIdxVO.m_strBIRTH_DAT = m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objPatienVO.m_strAge = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objPatienVO.m_strHOMEADDRESS_VCHR = objPatienIdxVO.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text.ToString().Trim();

            objPatienIdxVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
            objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text.Trim();


            // The image control's Tag carries the raw bytes. A null Tag means nothing was
            // captured, so both the image and the bytes are cleared even if the control still
            // displays something.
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
            // picPhoto and picFinger act as placeholders. They are shown and brought to the front
            // when there is no image and hidden when there is one.
            if (objPatienVO.m_imgPatient != null)
            {
                m_objViewer.picPhoto.Visible = false;

            }
            else
            {
                m_objViewer.picPhoto.Visible = true;
                m_objViewer.picPhoto.BringToFront();

            }
            if (objPatienVO.m_imgFingerprint != null)
            {
                m_objViewer.picFinger.Visible = false;
            }
            else
            {
                m_objViewer.picFinger.Visible = true;
                m_objViewer.picFinger.BringToFront();

            }
            // Allergy text maps to 1 for yes, 0 for not found and 2 for unknown. Any other text
            // leaves m_intIFALLERGIC_INT at the value object's default.
            switch (m_objViewer.comIFALLERGIC.Text.Trim())
            {
                case "有":
                    objPatienVO.m_intIFALLERGIC_INT = 1;
                    break;
                case "未发现":
                    objPatienVO.m_intIFALLERGIC_INT = 0;
                    break;
                case "不知道":
                    objPatienVO.m_intIFALLERGIC_INT = 2;
                    break;
                default:
                    break;
            }

            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text.Trim();
            objPatienVO.m_strIDCARD_CHR = objPatienIdxVO.m_strIDCARD_CHR = m_objViewer.txtIDCard.Text.ToString().Trim();
            // The ID type code is looked up only when an ID number was entered; otherwise
            // m_strCARDTYPE_CHR keeps the value object's default.
            if (!string.IsNullOrEmpty(objPatienVO.m_strIDCARD_CHR))
            {
                objPatienVO.m_strCARDTYPE_CHR = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());
            }


            // A null patient ID marks the record as new for the save call. AddNewPatientR writes
            // the assigned ID back afterwards.
            objPatienIdxVO.m_strPATIENTID_CHR = objPatienVO.m_strPATIENTID_CHR = null;
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strLASTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text.Trim();
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse;
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;
            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse.Trim();

            // Runs only when Tag is set and the text is non-blank. Tags 2, 4 and 5 fill the
            // insurance ID, 1 the government card field, and 3 the hardship number field. Each
            // cast assumes Tag holds an int, as selectType stores.
            if (m_objViewer.txtInsuranceID.Tag != null && m_objViewer.txtInsuranceID.Text.Trim() != "")
            {
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();


                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                    objPatienVO.m_strGOVCARD_CHR = objPatienIdxVO.m_strGOVCARD_CHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                    objPatienVO.m_strDIFFICULTY_VCHR = objPatienIdxVO.m_strDIFFICULTY_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 4)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
            }

            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse.Trim();
            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text.Trim();
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text.Trim();
            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text.Trim();
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text.Trim();
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text.Trim();
            objPatienVO.m_strOFFICEPC_VCHR = m_objViewer.txtOfficepc.Text.Trim();
            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text.Trim();
            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text.Trim();
            objPatienVO.m_strCONTACTPERSONFIRSTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            // Both parts of the contact name take the same text from txtContactpersonFirstaName.
            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text.Trim();
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text.Trim();
            objPatienVO.m_strCONTACTPERSONPC_CHR = m_objViewer.txtContactpersonpc.Text.Trim();
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim();
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Value.ToShortDateString();

            if (m_objViewer.cboIsemployee.Text.Trim() == "是")
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            else
                objPatienVO.m_intISEMPLOYEE_INT = 0;

            try
            {
                objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text.Trim();
            }
            catch
            {
                objPatienVO.m_strDEACTIVATE_DAT = null;
            }
            objPatienVO.m_strOPERATORID_CHR = m_objViewer.txtOperatorid.Text.Trim();

            // The modify date keeps only the local date, formatted as year-month-day.
            objPatienVO.m_strMODIFY_DAT = DateTime.Now.Date.ToString("yyyy-MM-dd").Trim();
            // Repeats selectType's lookup: the selected pay type name picks a rownum from the
            // DataView, and Paytypeid[rownum] becomes the stored pay type ID. A name not found in
            // the view falls back to index 0.
            DataView objDataView = (DataView)m_objViewer.lblDistrict.Tag;
            objDataView.RowFilter = "paytypename_vchr = '" + m_objViewer.cobPaytypeid.txtValuse + "'";
            int result1 = 0;
            if (objDataView.Count > 0)
            {
                result1 = int.Parse(objDataView[0]["rownum"].ToString());
            }
            objPatienVO.m_strPAYTYPEID_CHR = Paytypeid[result1];
            // The registration time joins the short date and long time strings of the current
            // culture, so its format follows the machine's regional settings.
            objPatienVO.m_strRegistertime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strRegisterman_vchr = m_objViewer.LoginInfo.m_strEmpID;

            // Only the first checked district is stored. With none checked the district is null,
            // which the check below rejects for the listed pay types.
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

            //病人卡信息值对象
            objPatienCardVO.m_intSTATUS_INT = 1;
            objPatienCardVO.m_strISSUE_DATE = System.DateTime.Now.Date.ToShortDateString();
            //判断是否是公费病人，如果是公费病人则区必须填写
            if (m_objViewer.m_hasGZGfPayTypeID.Contains(objPatienVO.m_strPAYTYPEID_CHR))
            {
                // This check runs after every field and placeholder has been set. On failure the
                // district list is made visible, brought to the front and focused, and the caller
                // gets false together with fully built objects.
                if (objPatienVO.m_strDistrict == null || (objPatienVO.m_strDistrict.Trim() == string.Empty))
                {
                    MessageBox.Show("区公费病人请选择所在城区。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.m_lsvDistrict.Visible = true;
                    m_objViewer.m_lsvDistrict.BringToFront();
                    m_objViewer.m_lsvDistrict.Focus();
                    return false;
                }
            }
            return true;

        }
        /// <summary>
        /// Same form-to-object mapping as SetPatientVO, used for an edit. The differences: the ID
        /// type code is looked up even with no ID number, modify time and modifier come from the
        /// login, and the hjalriria ID is not set. SetPatientA replaces the null patient ID
        /// afterwards with the selected row's ID.
        /// </summary>
        public bool SetPatientVOUpdate(out clsPatientVO objPatienVO, out clsclsPatientIdxVO objPatienIdxVO, out clsPatientCardInfoVO objPatienCardVO)
        {

            objPatienVO = new clsPatientVO();
            objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text.Trim();

            //病人归集表值对象

            objPatienIdxVO = new clsclsPatientIdxVO();

            //病人卡信息值对象
            objPatienCardVO = new clsPatientCardInfoVO();
            objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();
            objPatienCardVO.m_strPatientCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());

            objPatienVO.m_strNAME_VCHR = objPatienIdxVO.m_strNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strSEX_CHR = objPatienIdxVO.m_strSEX_CHR = m_strGetSex(m_objViewer.cboSex.SelectedIndex); // 1-男 2-女


            objPatienVO.m_strBIRTH_DAT = objPatienIdxVO.m_strBIRTH_DAT = m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            objPatienVO.m_strAge = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objPatienVO.m_strHOMEADDRESS_VCHR = objPatienIdxVO.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text.ToString().Trim();

            objPatienIdxVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
            objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.ToString().Trim();
            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text.Trim();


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
            if (objPatienVO.m_imgPatient != null)
            {
                m_objViewer.picPhoto.Visible = false;

            }
            else
            {
                m_objViewer.picPhoto.Visible = true;
                m_objViewer.picPhoto.BringToFront();

            }
            if (objPatienVO.m_imgFingerprint != null)
            {
                m_objViewer.picFinger.Visible = false;
            }
            else
            {
                m_objViewer.picFinger.Visible = true;
                m_objViewer.picFinger.BringToFront();

            }
            switch (m_objViewer.comIFALLERGIC.Text.Trim())
            {
                case "有":
                    objPatienVO.m_intIFALLERGIC_INT = 1;
                    break;
                case "未发现":
                    objPatienVO.m_intIFALLERGIC_INT = 0;
                    break;
                case "不知道":
                    objPatienVO.m_intIFALLERGIC_INT = 2;
                    break;
                default:
                    break;
            }

            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text.Trim();
            objPatienVO.m_strIDCARD_CHR = objPatienIdxVO.m_strIDCARD_CHR = m_objViewer.txtIDCard.Text.ToString().Trim();

            // Unlike SetPatientVO, this lookup does not depend on an ID number being present, so
            // an empty ID still gets the code of the selected ID type.
            objPatienVO.m_strCARDTYPE_CHR = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());
            objPatienVO.m_strPatientCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            objPatienIdxVO.m_strPATIENTID_CHR = objPatienVO.m_strPATIENTID_CHR = null;
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strLASTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text.Trim();
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse;
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;
            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse.Trim();

            if (m_objViewer.txtInsuranceID.Tag != null && m_objViewer.txtInsuranceID.Text.Trim() != "")
            {
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                    objPatienVO.m_strGOVCARD_CHR = objPatienIdxVO.m_strGOVCARD_CHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                    objPatienVO.m_strDIFFICULTY_VCHR = objPatienIdxVO.m_strDIFFICULTY_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 4)
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
            }

            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse.Trim();
            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text.Trim();
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text.Trim();
            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text.Trim();
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text.Trim();
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text.Trim();
            objPatienVO.m_strOFFICEPC_VCHR = m_objViewer.txtOfficepc.Text.Trim();
            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text.Trim();
            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text.Trim();
            objPatienVO.m_strCONTACTPERSONFIRSTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text.Trim();
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text.Trim();
            objPatienVO.m_strCONTACTPERSONPC_CHR = m_objViewer.txtContactpersonpc.Text.Trim();
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim();
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Value.ToShortDateString();

            if (m_objViewer.cboIsemployee.Text.Trim() == "是")
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            else
                objPatienVO.m_intISEMPLOYEE_INT = 0;

            try
            {
                objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text.Trim();
            }
            catch
            {
                objPatienVO.m_strDEACTIVATE_DAT = null;
            }
            objPatienVO.m_strOPERATORID_CHR = m_objViewer.txtOperatorid.Text.Trim();

            objPatienVO.m_strMODIFY_DAT = DateTime.Now.Date.ToString("yyyy-MM-dd").Trim();
            DataView objDataView = (DataView)m_objViewer.lblDistrict.Tag;

            objDataView.RowFilter = "paytypename_vchr = '" + m_objViewer.cobPaytypeid.txtValuse + "'";
            int result1 = 0;
            if (objDataView.Count > 0)
            {
                result1 = int.Parse(objDataView[0]["rownum"].ToString());
            }
            objPatienVO.m_strPAYTYPEID_CHR = Paytypeid[result1];
            objPatienVO.m_strRegistertime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strRegisterman_vchr = m_objViewer.LoginInfo.m_strEmpID;

            // The modify time and modifier use the same login employee and timestamp format as the
            // registration fields set just above.
            objPatienVO.m_strModifytime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strModifyman_vchr = m_objViewer.LoginInfo.m_strEmpID;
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

            //病人卡信息值对象
            if (m_objViewer.m_cmbAutoGetCardID.Checked == true)
            {
                // Card status is 1 whether or not automatic card numbering is checked.
                objPatienCardVO.m_intSTATUS_INT = 1;
            }
            else
            {
                objPatienCardVO.m_intSTATUS_INT = 1;
            }
            objPatienCardVO.m_strISSUE_DATE = System.DateTime.Now.Date.ToShortDateString();
            //判断是否是公费病人，如果是公费病人则区必须填写
            if (m_objViewer.m_hasGZGfPayTypeID.Contains(objPatienVO.m_strPAYTYPEID_CHR))
            {
                if (objPatienVO.m_strDistrict == null || (objPatienVO.m_strDistrict.Trim() == string.Empty))
                {
                    MessageBox.Show("区公费病人请选择所在城区。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_objViewer.m_lsvDistrict.Visible = true;
                    m_objViewer.m_lsvDistrict.BringToFront();
                    m_objViewer.m_lsvDistrict.Focus();
                    return false;
                }
            }
            return true;

        }
        #endregion

        #region 加载图片和指纹图片
        /// <summary>
        /// 加载图片和指纹图片
        /// </summary>
        /// <param name="p_bytImage"></param>
        /// <returns></returns>
        private Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            Image result = null;
            if (p_bytImage != null)
            {
                MemoryStream ms = new MemoryStream(p_bytImage);
                result = new Bitmap(ms);
            }
            return result;
        }
        #endregion
        #region 查看病人信息
        /// <summary>
        /// Acts only when a list item is selected. It returns early when the record lookup gives
        /// nothing; otherwise the lookup must return at least one patient, because m_patViewer[0]
        /// is read without a length check.
        /// </summary>
        public void m_ViewRecord()
        {
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
            {
                // District checks are removed before m_mthFillTextBox checks the district of the
                // patient being loaded.
                for (int i = 0; i < m_objViewer.m_lsvDistrict.CheckedItems.Count; i++)
                {
                    m_objViewer.m_lsvDistrict.CheckedItems[i].Checked = false;
                }
                // The first column of the selected row holds the patient ID. Storing it in
                // PatientID lets m_mthFillTextBox look up the identity number for this patient.
                PatientID = m_objViewer.lsvPatientA.SelectedItems[0].Text;
                clsPatientVO[] m_patViewer = null;

                    Inf_clsHealthCardSvc objService = null;
                    try
                    {
                        objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                        // The call passes a null principal and fills m_patViewer through its out
                        // parameter; on an exception the array stays null and the method returns
                        // below.
                        objService.m_lngShowOneRecord(null, PatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_patViewer);
                    }
                    catch (Exception exp)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
                    }
                    finally
                    {
                        if (objService != null)
                            objService = null;
                    }
                
                if (m_patViewer == null)
                    return;
                // The caption switch marks the form as editing an existing patient;
                // m_mthLoadOldSysPatintInfo refuses to run while the caption contains the edit
                // text.
                m_objViewer.btnSave.Text = "修改 F2";
                m_mthFillTextBox(m_patViewer[0]);
                // Column 16 is the insurance number column of m_strALoadField. It is refreshed
                // from the box that m_mthFillTextBox just filled through the identity number
                // lookup.
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[16].Text = m_objViewer.txtInsuranceID.Text;
                // The loaded name is kept in the name box's Tag, so later code can compare it with
                // the current text.
                m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;

            }
        }
        #endregion

        #region 保存前的赋值操作
        /// <summary>
        /// Builds a patient object from raw form text without trimming, for storing in a list row's
        /// Tag after an edit. Unlike SetPatientVO, it keeps the birth date as the picker text, maps
        /// any unknown allergy text to 2, reads the district from lblDistrict, and has no case for
        /// insurance Tag 4.
        /// </summary>
        public void m_mthModifyVo(out clsPatientVO objPatienVO)
        {
            objPatienVO = new clsPatientVO();

            objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text;
            objPatienVO.m_strPatientCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text;
            objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text;
            objPatienVO.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text;
            objPatienVO.m_strIDCARD_CHR = m_objViewer.txtIDCard.Text;
            objPatienVO.m_strCARDTYPE_CHR = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());
            objPatienVO.m_imgFingerprint = m_objViewer.m_ImgEmpFingerprint.Image;
            // The Tag cast gives null when no fingerprint bytes are held; any other object type in
            // Tag would make the cast throw.
            objPatienVO.m_byteFinger = (byte[])m_objViewer.m_ImgEmpFingerprint.Tag;
            objPatienVO.m_imgPatient = m_objViewer.m_Image.Image;
            objPatienVO.m_strBIRTH_DAT = m_objViewer.m_dtpBirthDate.Text;
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text;
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Text;
            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;
            if (m_objViewer.txtInsuranceID.Tag != null && m_objViewer.txtInsuranceID.Text.Trim() != "")
            {
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                    objPatienVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                    objPatienVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                    objPatienVO.m_strGOVCARD_CHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();

                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                    objPatienVO.m_strDIFFICULTY_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
            }



            objPatienVO.m_strSEX_CHR = m_strGetSex(m_objViewer.cboSex.SelectedIndex);
            objPatienVO.m_strMODIFY_DAT = m_objViewer.txtModifydate.Text;
            if (m_objViewer.cboIsemployee.Text == "是")
            {
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            }

            else
                    objPatienVO.m_intISEMPLOYEE_INT = 0;

            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text;
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse;

            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text;
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text;
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text;
            objPatienVO.m_strCONTACTPERSONPC_CHR = m_objViewer.txtContactpersonpc.Text;
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text;
            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text;
            objPatienVO.m_strOFFICEPC_VCHR = m_objViewer.txtOfficepc.Text;
            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text;
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text;
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text;
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text;

            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse;
            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse;
            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text;
            objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text;
            objPatienVO.m_strOPERATORID_CHR = m_objViewer.txtOperatorid.Text;
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text;


            // Any text other than the two known values, including an empty combo, becomes 2, the
            // unknown value.
            if (m_objViewer.comIFALLERGIC.Text == "有")
                objPatienVO.m_intIFALLERGIC_INT = 1;
            else if (m_objViewer.comIFALLERGIC.Text == "未发现")
                objPatienVO.m_intIFALLERGIC_INT = 0;
            else
                objPatienVO.m_intIFALLERGIC_INT = 2;

            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text;

            // The district is taken from the label text that m_mthFillTextBox set, not from the
            // checked list items.
            objPatienVO.m_strDistrict = m_objViewer.lblDistrict.Text;
        }
        #endregion
        #region 修改病人
        /// <summary>
        /// Rebuilds the value objects from the form through SetPatientVOUpdate, replacing the
        /// objects passed in. It sets the patient ID from the selected list row and calls
        /// m_lngModifyPatientAffair. It then copies the form text into that row and stores an
        /// m_mthModifyVo object in its Tag. It returns -1 with objPatienVO1 null when validation
        /// fails, otherwise the service result (0 if the call threw). The row is updated whatever
        /// the result.
        /// </summary>
        public long SetPatientA(IPrincipal p_objPrincipal,clsPatientVO objPatienVO, clsclsPatientIdxVO objPatienIdxVO, clsPatientCardInfoVO objPatienCardVO, out clsPatientVO objPatienVO1)
        {
            if (!SetPatientVOUpdate(out objPatienVO, out objPatienIdxVO,out objPatienCardVO ))
            {
                objPatienVO1 = null;
                return -1;

            }
            objPatienVO1 = objPatienVO;
            // The last row with Selected set wins. If no row is selected, all three patient IDs
            // stay null.
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
            {
                if (m_objViewer.lsvPatientA.Items[i].Selected == true)
                {
                    objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR = objPatienCardVO.m_strPATIENTID_CHR = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.ToString().Trim();
                }
            }

            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService =null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                // Only the index object and the patient object are sent. The card object is used
                // afterwards only for its card number in dialog mode.
                l_lngRes = objService.m_lngModifyPatientAffair(p_objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPatienIdxVO, objPatienVO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }



            // Column indexes follow m_strALoadField: 1 card number, 3 name, 16 insurance number,
            // 17 sex text, 40 and 41 modify time and modifier. Columns 6, 15, 38 and 39 keep their
            // previous text.
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
            {

                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[1].Text = m_objViewer.txtPatientid.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[2].Text = m_objViewer.cobCardType.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[3].Text = m_objViewer.txtPatientName.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[4].Text = m_objViewer.txtPhone.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[5].Text = m_objViewer.txtAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[7].Text = m_objViewer.txtIDCard.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[8].Text = m_objViewer.cobIDCardType.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[9].Text = m_objViewer.m_dtpBirthDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[10].Text = m_objViewer.m_Age.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[11].Text = m_objViewer.cobMarried.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[12].Text = m_objViewer.txtBirthPlace.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[13].Text = m_objViewer.dtpFirstDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[14].Text = m_objViewer.cobPaytypeid.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[16].Text = m_objViewer.txtInsuranceID.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[17].Text = m_strGetSex(m_objViewer.cboSex.SelectedIndex);
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[18].Text = m_objViewer.txtModifydate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[19].Text = m_objViewer.cboIsemployee.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[20].Text = m_objViewer.txtEmail.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[21].Text = m_objViewer.m_txtNationality.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[22].Text = m_objViewer.txtContactpersonFirstaName.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[23].Text = m_objViewer.txtContactpersonAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[24].Text = m_objViewer.txtContactpersonPhone.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[25].Text = m_objViewer.txtContactpersonpc.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[26].Text = m_objViewer.txtRelation.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[27].Text = m_objViewer.txtHomepc.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[28].Text = m_objViewer.txtOfficepc.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[29].Text = m_objViewer.txtMobile.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[30].Text = m_objViewer.txtOfficeAddress.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[31].Text = m_objViewer.txtOfficephone.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[32].Text = m_objViewer.txtEmployer.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[33].Text = m_objViewer.m_txtRace.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[34].Text = m_objViewer.m_txtNativeplace.txtValuse;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[35].Text = m_objViewer.m_txtOccupation.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[36].Text = m_objViewer.txtDeactivateDate.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[37].Text = m_objViewer.txtOperatorid.Text;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[40].Text = objPatienVO.m_strModifytime_dat;
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[41].Text = objPatienVO.m_strModifyman_vchr;
                clsPatientVO temp = null;
                m_mthModifyVo(out temp);
                m_objViewer.lsvPatientA.SelectedItems[0].Tag = temp;
            }
            else if (m_objViewer.lsvPatientA.Items.Count > 0)
            {
                // Runs when SelectedItems reports nothing. Rows whose Selected flag is set are
                // updated the same way, except that columns 40 and 41 are left alone and the new
                // object also goes to _PatientInfo.
                for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
                {
                    if (m_objViewer.lsvPatientA.Items[i].Selected == true)
                    {
                        m_objViewer.lsvPatientA.Items[i].SubItems[1].Text = m_objViewer.txtPatientid.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[2].Text = m_objViewer.cobCardType.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[3].Text = m_objViewer.txtPatientName.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[4].Text = m_objViewer.txtPhone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[5].Text = m_objViewer.txtAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[7].Text = m_objViewer.txtIDCard.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[8].Text = m_objViewer.cobIDCardType.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[9].Text = m_objViewer.m_dtpBirthDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[10].Text = m_objViewer.m_Age.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[11].Text = m_objViewer.cobMarried.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[12].Text = m_objViewer.txtBirthPlace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[13].Text = m_objViewer.dtpFirstDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[14].Text = m_objViewer.cobPaytypeid.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[16].Text = m_objViewer.txtInsuranceID.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[17].Text = m_strGetSex(m_objViewer.cboSex.SelectedIndex);
                        m_objViewer.lsvPatientA.Items[i].SubItems[18].Text = m_objViewer.txtModifydate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[19].Text = m_objViewer.cboIsemployee.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[20].Text = m_objViewer.txtEmail.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[21].Text = m_objViewer.m_txtNationality.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[22].Text = m_objViewer.txtContactpersonFirstaName.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[23].Text = m_objViewer.txtContactpersonAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[24].Text = m_objViewer.txtContactpersonPhone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[25].Text = m_objViewer.txtContactpersonpc.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[26].Text = m_objViewer.txtRelation.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[27].Text = m_objViewer.txtHomepc.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[28].Text = m_objViewer.txtOfficepc.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[29].Text = m_objViewer.txtMobile.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[30].Text = m_objViewer.txtOfficeAddress.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[31].Text = m_objViewer.txtOfficephone.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[32].Text = m_objViewer.txtEmployer.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[33].Text = m_objViewer.m_txtRace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[34].Text = m_objViewer.m_txtNativeplace.txtValuse;
                        m_objViewer.lsvPatientA.Items[i].SubItems[35].Text = m_objViewer.m_txtOccupation.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[36].Text = m_objViewer.txtDeactivateDate.Text;
                        m_objViewer.lsvPatientA.Items[i].SubItems[37].Text = m_objViewer.txtOperatorid.Text;                        
                        clsPatientVO temp = null;
                        m_mthModifyVo(out temp);
                        m_objViewer._PatientInfo = temp;
                        // SelectedItems can be empty on this path, so indexing [0] can throw. The
                        // empty catch lets the loop go on after that.
                        try
                        {
                            m_objViewer.lsvPatientA.SelectedItems[0].Tag = temp;
                        }
                        catch 
                        { }
                    }

                }

            }
            // In dialog mode the card number from the rebuilt card object is handed to the form
            // before it closes with OK; a null card number leaves the form's value unchanged.
            if (m_objViewer.m_strArg == "1")//调用诊疗界面
            {
                if (objPatienCardVO.m_strPATIENTCARDID_CHR != null) m_objViewer.m_strPatientCardID = objPatienCardVO.m_strPATIENTCARDID_CHR;

                m_objViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
            }

            // objPatienVO1 refers to the same object built by SetPatientVOUpdate, so the
            // placeholders follow the images that method read from the form.
            if (objPatienVO1.m_imgPatient != null)
            {
                m_objViewer.picPhoto.Visible = false;

            }
            else
            {
                m_objViewer.picPhoto.Visible = true;
                m_objViewer.picPhoto.BringToFront();

            }
            if (objPatienVO1.m_imgFingerprint != null)
            {
                m_objViewer.picFinger.Visible = false;
            }
            else
            {
                m_objViewer.picFinger.Visible = true;
                m_objViewer.picFinger.BringToFront();

            }

            return l_lngRes;
        }
        #endregion
        #region 删除病人
        /// <summary>
        /// Deletes a patient by ID with a null principal. It returns the service result, or 0 if
        /// the call threw.
        /// </summary>
        public long m_lngDeletePatient(string objPatientID)
        {
            IPrincipal objPrincipal = null;
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService =null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngDeletePatient(objPrincipal, objPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }
        #endregion
        #region 数据重置
        /// <summary>
        /// Restores the form to blank registration defaults. It clears the images with their Tags,
        /// the text boxes, the district checks, PatientID and OldPatient_VO, and sets default card
        /// type, ID type, nationality and race names. With UserFlag 0 the pay type becomes the
        /// first row of the combo's table.
        /// </summary>
        public void Reset()
        {

            m_objViewer.m_Image.Tag = null;
            m_objViewer.m_Image.Image = null;
            m_objViewer.m_ImgEmpFingerprint.Tag = null;
            m_objViewer.m_ImgEmpFingerprint.Image = null;
            m_objViewer.m_Age.Text = "";

            m_objViewer.cobCardType.txtValuse = "健康卡";
            // Index 3 is the allergy default. Blood type goes to index 0 when strSet is "1" (the
            // list from m_mthGetBloodType) and to index 5 otherwise, the same position
            // m_mthFillTextBox uses for the unknown entry.
            m_objViewer.comIFALLERGIC.SelectedIndex = 3;
            if (m_objViewer.strSet == "1")
                m_objViewer.comBloodType.SelectedIndex = 0;
            else
                m_objViewer.comBloodType.SelectedIndex = 5;
            m_objViewer.ALLERGICDESC.Text = "";

            m_objViewer.txtPatientName.Text = "";

            m_objViewer.txtPhone.Text = "";
            m_objViewer.txtAddress.Text = "";
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.txtIDCard.Text = "";
            m_objViewer.cobIDCardType.txtValuse = "居民身份证";
            // The birth date is reset to a fixed default timestamp, which also serves as the
            // fallback in m_mthLoadOldSysPatintInfo.
            m_objViewer.m_dtpBirthDate.Text = "1900-01-01 00:00:00";
            m_objViewer.cobMarried.Text = "其他";
            m_objViewer.txtBirthPlace.txtValuse = "";
            m_objViewer.dtpFirstDate.Value = System.DateTime.Now.Date;
            m_objViewer.cobPaytypeid.txtValuse = "";
            
            m_objViewer.cboSex.SelectedIndex = 0;
            // Selecting the last married item overrides the text assigned a few lines above.
            m_objViewer.cobMarried.SelectedIndex = m_objViewer.cobMarried.Items.Count - 1;

            if (m_objViewer.UserFlag == 0)
            {
                // Reads row 0 of the combo's table by its display column names. A null or empty
                // table throws here.
                m_objViewer.cobPaytypeid.txtValuse = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费    用    类    别"].ToString();
                m_objViewer.cobPaytypeid.Tag = m_objViewer.cobPaytypeid.m_GetDataTable.Rows[0]["费用类别ID"].ToString();
            }
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtInsuranceID.Text = "";
            m_objViewer.cboSex.Text = "";
            m_objViewer.txtModifydate.Text = "";
            m_objViewer.cboIsemployee.SelectedIndex = 1;
            m_objViewer.txtEmail.Text = "";
            m_objViewer.m_txtNationality.txtValuse = "中国";
            m_objViewer.txtContactpersonFirstaName.Text = "";
            m_objViewer.txtContactpersonAddress.Text = "";
            m_objViewer.txtContactpersonPhone.Text = "";
            m_objViewer.txtContactpersonpc.Text = "";
            m_objViewer.txtRelation.Text = "";
            m_objViewer.txtHomepc.Text = "";
            m_objViewer.txtOfficepc.Text = "";
            m_objViewer.txtMobile.Text = "";
            m_objViewer.txtOfficeAddress.Text = "";
            m_objViewer.txtOfficephone.Text = "";
            m_objViewer.txtEmployer.Text = "";
            m_objViewer.m_txtRace.txtValuse = "汉族";
            m_objViewer.m_txtNativeplace.txtValuse = "";
            m_objViewer.m_txtOccupation.Text = "";
            m_objViewer.txtDeactivateDate.Text = "";
            m_objViewer.txtOperatorid.Text = "";
            m_objViewer.btnSave.Text = "保存 F2";
            m_objViewer.picPhoto.Visible = true;
            m_objViewer.picPhoto.BringToFront();
            m_objViewer.picFinger.Visible = true;
            m_objViewer.picFinger.BringToFront();
            m_objViewer.lblDistrict.Text = "";

            for (int i = 0; i < m_objViewer.m_lsvDistrict.CheckedItems.Count; i++)
            {
                m_objViewer.m_lsvDistrict.CheckedItems[i].Checked = false;
            }
            // An empty PatientID makes selectType skip the identity number lookup until another
            // patient is shown.
            PatientID = string.Empty;
            m_objViewer.lbInsuranceID.Text = "普通";
            m_objViewer.OldPatient_VO = null;
        }
        #endregion
        #region 加载列表数据
        /// <summary>
        /// Builds a list row from a patient object in the column order of m_strALoadField and
        /// inserts it at the top. The object is stored in the row's Tag, and the row is selected,
        /// focused and loaded into the form through m_mthFillTextBox. It also sets PatientID, which
        /// m_mthFillTextBox uses for its identity number lookup. Some callers pass null for the
        /// index and card objects.
        /// </summary>
        public void SetListview(IPrincipal p_objPrincipal, clsPatientVO objPatienVO, clsclsPatientIdxVO objPatienIdxVO, clsPatientCardInfoVO objPatienCardVO)
        {
            ListViewItem objListView = new ListViewItem();
            string cardtype = string.Empty;
            objListView.Text = objPatienVO.m_strPATIENTID_CHR;
            PatientID = objPatienVO.m_strPATIENTID_CHR;
            objListView.SubItems.Add(objPatienVO.m_strPatientCardID);//[1]
            // The card type code is turned back into its name with kind 1006813; an unknown code
            // gives an empty cell.
            cardtype = m_strGetNameByCode(1006813, objPatienVO.m_strPatientCardType);
            objListView.SubItems.Add(cardtype);//[2]

            objListView.SubItems.Add(objPatienVO.m_strFIRSTNAME_VCHR);//[3]
            objListView.SubItems.Add(objPatienVO.m_strHOMEPHONE_VCHR);//[4]
            objListView.SubItems.Add(objPatienVO.m_strHOMEADDRESS_VCHR);//[5]
            objListView.SubItems.Add(objPatienVO.m_strINPATIENTID_CHR);//[6]
            objListView.SubItems.Add(objPatienVO.m_strIDCARD_CHR);//[7]

            cardtype = m_strGetNameByCode(1004027, objPatienVO.m_strCARDTYPE_CHR);
            objListView.SubItems.Add(cardtype);//[8]

            // Convert.ToDateTime throws FormatException when the birth date text is not a date,
            // which stops the row from being added.
            objListView.SubItems.Add(Convert.ToDateTime(objPatienVO.m_strBIRTH_DAT).ToString("yyyy-MM-dd HH:mm:ss"));//[9]

            string age = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objListView.SubItems.Add(age);//[10]

            objListView.SubItems.Add(objPatienVO.m_strMARRIED_CHR);//[11]
            objListView.SubItems.Add(objPatienVO.m_strBIRTHPLACE_VCHR);//[12]
            // The first visit date is shown only when present; an empty cell keeps the later
            // sub-items at their positions.
            if (!string.IsNullOrEmpty(objPatienVO.m_strFIRSTDATE_DAT))
                objListView.SubItems.Add(Convert.ToDateTime(objPatienVO.m_strFIRSTDATE_DAT).ToShortDateString());//[13]
            else
                objListView.SubItems.Add("");
            objListView.SubItems.Add(objPatienVO.strPatType);//[14]

            // Status 1 shows valid, 0 invalid, -1 history, and any other value an empty cell, so
            // column 15 is always added.
            switch (objPatienVO.m_intSTATUS_INT.ToString().Trim())
            {
                case "1":
                    objListView.SubItems.Add("有效");//[15]
                    break;
                case "0":
                    objListView.SubItems.Add("无效");//[15]
                    break;
                case "-1":
                    objListView.SubItems.Add("历史");//[15]
                    break;
                default:
                    objListView.SubItems.Add("");//[15]
                    break;
            }


            // Column 16 shows the first non-empty value among the hardship number, government card
            // and insurance ID, checked in that order.
            if (objPatienVO.m_strDIFFICULTY_VCHR != "" && objPatienVO.m_strDIFFICULTY_VCHR != null)
                objListView.SubItems.Add(objPatienVO.m_strDIFFICULTY_VCHR);//[16]
            else if (objPatienVO.m_strGOVCARD_CHR != "" && objPatienVO.m_strGOVCARD_CHR != null)
                objListView.SubItems.Add(objPatienVO.m_strGOVCARD_CHR);//[16]
            else if (objPatienVO.m_strINSURANCEID_VCHR != "" && objPatienVO.m_strINSURANCEID_VCHR != null)
                objListView.SubItems.Add(objPatienVO.m_strINSURANCEID_VCHR);//[16]
            else
                objListView.SubItems.Add("");//[16]

            objListView.SubItems.Add(objPatienVO.m_strSEX_CHR);//[17]

            objListView.SubItems.Add(objPatienVO.m_strMODIFY_DAT);//[18]
            // ISEMPLOYEE 1 shows the yes text; every other value shows no.
            if (objPatienVO.m_intISEMPLOYEE_INT.ToString().Trim() == "1")
                objListView.SubItems.Add("是");//[19]
            else
                objListView.SubItems.Add("否");//[19]

            objListView.SubItems.Add(objPatienVO.m_strEMAIL_VCHR);//[20]
            objListView.SubItems.Add(objPatienVO.m_strNATIONALITY_VCHR);//[21]
            objListView.SubItems.Add(objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR);//[22]
            objListView.SubItems.Add(objPatienVO.m_strCONTACTPERSONADDRESS_VCHR);//[23]
            objListView.SubItems.Add(objPatienVO.m_strCONTACTPERSONPHONE_VCHR);//[24]
            objListView.SubItems.Add(objPatienVO.m_strCONTACTPERSONPC_CHR);//[25]
            objListView.SubItems.Add(objPatienVO.m_strPATIENTRELATION_VCHR);//[26]
            objListView.SubItems.Add(objPatienVO.m_strHOMEPC_CHR);//[27]
            objListView.SubItems.Add(objPatienVO.m_strOFFICEPC_VCHR);//[28]
            objListView.SubItems.Add(objPatienVO.m_strMOBILE_CHR);//[29]
            objListView.SubItems.Add(objPatienVO.m_strOFFICEADDRESS_VCHR);//[30]
            objListView.SubItems.Add(objPatienVO.m_strOFFICEPHONE_VCHR);//[31]
            objListView.SubItems.Add(objPatienVO.m_strEMPLOYER_VCHR);//[32]
            objListView.SubItems.Add(objPatienVO.m_strRACE_VCHR);//[33]
            objListView.SubItems.Add(objPatienVO.m_strNATIVEPLACE_VCHR);//[34]
            objListView.SubItems.Add(objPatienVO.m_strOCCUPATION_VCHR);//[35]
            objListView.SubItems.Add(objPatienVO.m_strDEACTIVATE_DAT);//[36]
            objListView.SubItems.Add(objPatienVO.m_strOPERATORID_CHR);//[37]

            objListView.SubItems.Add(objPatienVO.m_strRegistertime_dat);//[38]
            objListView.SubItems.Add(objPatienVO.m_strRegisterman_vchr);//[39]
            objListView.SubItems.Add(objPatienVO.m_strModifytime_dat);//[40]
            objListView.SubItems.Add(objPatienVO.m_strModifyman_vchr);//[41]

            // k is the row's position after insertion. IndexOf finds it even if the list has
            // re-sorted it.
            m_objViewer.lsvPatientA.Items.Insert(0, objListView);
            int k = m_objViewer.lsvPatientA.Items.IndexOf(objListView);
            m_objViewer.lsvPatientA.Items[k].Tag = objPatienVO;
            //设置最新添加的这一项为选中状态
            m_objViewer.lsvPatientA.Items[k].Selected = true;

            m_objViewer.lsvPatientA.Items[k].Focused = true;
            m_mthFillTextBox(objPatienVO);
            m_objViewer.btnSave.Text = "修改 F2";
            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;


        }
        #endregion
        #region
        /// <summary>
        /// 把病人信息加载到界面各文本框
        /// </summary>
        /// <param name="objPatienVO"></param>
        public void m_mthFillTextBox(clsPatientVO objPatienVO)
        {
            // Loads a patient object into the form controls. m_blnFlag is raised on the form
            // before any control changes and is not reset in this method.
            m_objViewer.m_blnFlag = true;
            //读取数据，并显示在各文本框中
            m_objViewer.txtPatientid.Text = objPatienVO.m_strPatientCardID;
            m_objViewer.cobCardType.txtValuse = m_strGetNameByCode(1006813, objPatienVO.m_strPatientCardType);
            m_objViewer.txtPatientName.Text = objPatienVO.m_strFIRSTNAME_VCHR;
            m_objViewer.txtPhone.Text = objPatienVO.m_strHOMEPHONE_VCHR;
            m_objViewer.txtAddress.Text = objPatienVO.m_strHOMEADDRESS_VCHR;
            m_objViewer.txtIDCard.Text = objPatienVO.m_strIDCARD_CHR;
            m_objViewer.cobIDCardType.txtValuse = m_strGetNameByCode(1004027, objPatienVO.m_strCARDTYPE_CHR);
            m_objViewer.m_ImgEmpFingerprint.Image = objPatienVO.m_imgFingerprint;
            m_objViewer.m_ImgEmpFingerprint.Tag = objPatienVO.m_byteFinger;
            DateTime objSystemDate = clsOpdPublic.m_dtGetCurrentTime();
            // If the picker rejects m_strBIRTH_DAT, the catch treats the text as an age in years.
            // For example "30" gives January 1 of the server year minus 30. Non-numeric text makes
            // the catch itself throw.
            try
            {
                m_objViewer.m_dtpBirthDate.Text = objPatienVO.m_strBIRTH_DAT;
                int intAge = objSystemDate.Year - m_objViewer.m_dtpBirthDate.Value.Year;
                m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            }
            catch
            {
                m_objViewer.m_Age.Text = objPatienVO.m_strBIRTH_DAT;
                int year = objSystemDate.Year - System.Convert.ToInt32(m_objViewer.m_Age.Text.Trim());
                string time = year.ToString() + "-01-01 00:00:00";
                m_objViewer.m_dtpBirthDate.Text = time;

            }
            m_objViewer.cobMarried.Text = objPatienVO.m_strMARRIED_CHR;
            m_objViewer.txtBirthPlace.txtValuse = objPatienVO.m_strBIRTHPLACE_VCHR;
            m_objViewer.dtpFirstDate.Text = objPatienVO.m_strFIRSTDATE_DAT;
            // Sets the pay type by name and runs the combo's change handler. selectType then
            // configures the insurance box and returns the pay type ID that the identity number
            // lookup just below uses.
            m_SetcobPaytypeid(objPatienVO.strPatType);
            m_strPayTypeID = selectType();

            m_objViewer.m_Image.Image = objPatienVO.m_imgPatient;

            //查找病人是否存在该医保类型，存在自动带出其对应医保编号信息。
            m_objViewer.txtInsuranceID.Text = m_strGetpatientidentityno(PatientID, m_strPayTypeID);
            // m_intSetSex gives the index that matches the item numbering built by m_lngGetSex.
            m_objViewer.cboSex.SelectedIndex = m_intSetSex(objPatienVO.m_strSEX_CHR);
            m_objViewer.txtModifydate.Text = objPatienVO.m_strMODIFY_DAT;
            if (objPatienVO.m_intISEMPLOYEE_INT.ToString().Trim() == "1")
                m_objViewer.cboIsemployee.Text = "是";
            else
                m_objViewer.cboIsemployee.Text = "否";
            m_objViewer.txtEmail.Text = objPatienVO.m_strEMAIL_VCHR;
            m_objViewer.m_txtNationality.txtValuse = objPatienVO.m_strNATIONALITY_VCHR;

            m_objViewer.txtContactpersonFirstaName.Text = objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR;
            m_objViewer.txtContactpersonAddress.Text = objPatienVO.m_strCONTACTPERSONADDRESS_VCHR;
            m_objViewer.txtContactpersonPhone.Text = objPatienVO.m_strCONTACTPERSONPHONE_VCHR;
            m_objViewer.txtContactpersonpc.Text = objPatienVO.m_strCONTACTPERSONPC_CHR;
            m_objViewer.txtRelation.Text = objPatienVO.m_strPATIENTRELATION_VCHR;
            m_objViewer.txtHomepc.Text = objPatienVO.m_strHOMEPC_CHR;
            m_objViewer.txtOfficepc.Text = objPatienVO.m_strOFFICEPC_VCHR;
            m_objViewer.txtMobile.Text = objPatienVO.m_strMOBILE_CHR;
            m_objViewer.txtOfficeAddress.Text = objPatienVO.m_strOFFICEADDRESS_VCHR;
            m_objViewer.txtOfficephone.Text = objPatienVO.m_strOFFICEPHONE_VCHR;
            m_objViewer.txtEmployer.Text = objPatienVO.m_strEMPLOYER_VCHR;
            m_objViewer.m_txtRace.txtValuse = objPatienVO.m_strRACE_VCHR;
            m_objViewer.m_txtNativeplace.txtValuse = objPatienVO.m_strNATIVEPLACE_VCHR;
            m_objViewer.m_txtOccupation.Text = objPatienVO.m_strOCCUPATION_VCHR;
            m_objViewer.txtDeactivateDate.Text = objPatienVO.m_strDEACTIVATE_DAT;
            m_objViewer.txtOperatorid.Text = objPatienVO.m_strOPERATORID_CHR;
            // With strSet "1" the blood type text is assigned as it is. Otherwise known values
            // pick fixed positions (empty 0, A 1, B 2, AB 3, O 4, unknown 5), and other text
            // leaves the selection unchanged. A null blood type throws on Trim in both branches.
            if (m_objViewer.strSet == "1")
                m_objViewer.comBloodType.Text = objPatienVO.m_strBLOODTYPE_CHR.Trim();
            else
            {
                switch (objPatienVO.m_strBLOODTYPE_CHR.Trim())
                {
                    case "":
                        m_objViewer.comBloodType.SelectedIndex = 0;
                        break;
                    case "A型":
                        m_objViewer.comBloodType.SelectedIndex = 1;
                        break;
                    case "B型":
                        m_objViewer.comBloodType.SelectedIndex = 2;
                        break;
                    case "AB型":
                        m_objViewer.comBloodType.SelectedIndex = 3;
                        break;
                    case "O型":
                        m_objViewer.comBloodType.SelectedIndex = 4;
                        break;
                    case "未知":
                        m_objViewer.comBloodType.SelectedIndex = 5;
                        break;
                }
            }

            // Only 1 and 0 have their own texts; every other allergy value shows the unknown text.
            if (objPatienVO.m_intIFALLERGIC_INT.ToString() == "1")
                m_objViewer.comIFALLERGIC.Text = "有";
            else if (objPatienVO.m_intIFALLERGIC_INT.ToString() == "0")
                m_objViewer.comIFALLERGIC.Text = "未发现";
            else
                m_objViewer.comIFALLERGIC.Text = "不知道";
            m_objViewer.ALLERGICDESC.Text = objPatienVO.m_strALLERGICDESC_VCHR;
            if (m_objViewer.m_Image.Image != null)
            {
                m_objViewer.picPhoto.Visible = false;

            }
            else
            {
                m_objViewer.picPhoto.Visible = true;
                m_objViewer.picPhoto.BringToFront();

            }
            if (m_objViewer.m_ImgEmpFingerprint.Image != null)
            {
                m_objViewer.picFinger.Visible = false;
            }
            else
            {
                m_objViewer.picFinger.Visible = true;
                m_objViewer.picFinger.BringToFront();

            }
            // Checks the first district whose first column equals m_strDistrict and unchecks the
            // rows before it; rows after the match keep their state. A null district matches no
            // row, so every row is unchecked.
            ListViewItem district = null;
            for (int i = 0; i < m_objViewer.m_lsvDistrict.Items.Count; i++)
            {
                district = m_objViewer.m_lsvDistrict.Items[i];
                if (string.Equals(district.SubItems[0].Text, objPatienVO.m_strDistrict))
                {
                    district.Checked = true;
                    break;
                }
                else
                {
                    district.Checked = false;
                }
            }
            m_objViewer.lblDistrict.Text = objPatienVO.m_strDistrict;

        }
        #endregion
        #region
        /// <summary>
        /// 取得自动产生的卡号
        /// </summary>
        public void m_lngGetAutoCard()
        {
            // Gets the next card number from the service (empty if the call throws) and formats it
            // with clsAotoPatientCard. Whether system setting "0000" equals "1" is passed as that
            // conversion's first argument.
            string strCardNO = "";
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                objService.m_mthGetCardNO(out strCardNO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            string strPatientCardID = clsAotoPatientCard.m_strConvertAutoCardNo(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1", strCardNO);
            m_objViewer.txtPatientid.Text = strPatientCardID;
        }
        #endregion
        #region
        /// <summary>
        /// 模糊查询或精确查询时把获得的数据加载到隔离带和数据表格
        /// </summary>
        public long m_SetDatagrid(string Arg, string patienID)
        {
            // Builds condition/parameter pairs from the query mode Arg and the chosen field and
            // sends them to m_lngFindRow. It then decrypts the phone columns, renames columns to
            // display headers, fills the sequence, card type and ID type names, binds the grid and
            // sets column widths. An unknown mode or field sends an empty list.
            long l_lngRes = 0;
            string[] strTemp = new string[2];
            List<string[]> arlstTemp = new List<string[]>();
            switch (Arg)
            {
                // Fuzzy mode wraps the value in % for LIKE, while exact mode compares with =. For
                // example, the name field with "abc" gives "t1.name_vchr like ?" with "%abc%".
                case "模糊查询":
                    switch (m_objViewer.m_cobQry.Text)
                    {
                        case "病人姓名":
                            strTemp[0] = "t1.name_vchr like ?";
                            strTemp[1] = "%" + m_objViewer.m_txtFieltValue.Text + "%";
                            arlstTemp.Add(strTemp);
                            break;
                        case "诊疗卡号":
                            strTemp[0] = "t2.patientcardid_chr like ?";
                            strTemp[1] = "%" + m_objViewer.m_txtFieltValue.Text + "%";
                            arlstTemp.Add(strTemp);
                            break;
                        case "住院（病历）编号":
                            strTemp[0] = "t1.inpatientid_chr like ?";
                            strTemp[1] = "%" + m_objViewer.m_txtFieltValue.Text + "%";
                            arlstTemp.Add(strTemp);
                            break;
                        case "公费编号":
                            strTemp[0] = "t3.govcard_chr like ?";
                            strTemp[1] = "%" + m_objViewer.m_txtFieltValue.Text + "%";
                            arlstTemp.Add(strTemp);
                            break;
                        default:
                            break;
                    }
                    break;
                case "精确查询":
                    switch (m_objViewer.m_cobQry.Text)
                    {
                        case "病人姓名":
                            strTemp[0] = "t1.name_vchr = ?";
                            strTemp[1] = m_objViewer.m_txtFieltValue.Text;
                            arlstTemp.Add(strTemp);
                            break;
                        case "诊疗卡号":
                            strTemp[0] = "t2.patientcardid_chr = ?";
                            strTemp[1] = m_objViewer.m_txtFieltValue.Text;
                            arlstTemp.Add(strTemp);
                            break;
                        case "住院（病历）编号":
                            strTemp[0] = "t1.inpatientid_chr = ?";
                            strTemp[1] = m_objViewer.m_txtFieltValue.Text;
                            arlstTemp.Add(strTemp);
                            break;
                        case "公费编号":
                            strTemp[0] = "t3.govcard_chr = ?";
                            strTemp[1] = m_objViewer.m_txtFieltValue.Text;
                            arlstTemp.Add(strTemp);
                            break;
                        default:
                            break;
                    }
                    break;
                // Each checked radio adds a lower and an upper bound. The upper bound fragment
                // starts with "and", which joins it to the lower bound when the fragments are
                // concatenated.
                case "时间查询":
                    if (m_objViewer.m_rdbFirstDate.Checked == true)
                    {
                        strTemp[0] = "firstdate_dat>=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                        strTemp[1] = m_objViewer.dtpFromDat.Value.ToShortDateString();
                        arlstTemp.Add(strTemp);
                        strTemp = new string[2];
                        strTemp[0] = "and firstdate_dat<=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        strTemp[1] = m_objViewer.dtpToDat.Value.ToShortDateString();
                        arlstTemp.Add(strTemp);
                    }
                    if (m_objViewer.m_rdbLastDate.Checked == true)
                    {
                        strTemp[0] = "modify_dat>=to_date(?,'yyyy-mm-dd hh24:mi:ss') ";
                        strTemp[1] = m_objViewer.dtpFromDat.Value.ToShortDateString();
                        arlstTemp.Add(strTemp);
                        strTemp = new string[2];
                        strTemp[0] = "and modify_dat<=to_date(?,'yyyy-mm-dd hh24:mi:ss')";
                        strTemp[1] = m_objViewer.dtpToDat.Value.ToShortDateString();
                        arlstTemp.Add(strTemp);
                    }
                    break;
                // Fingerprint search ignores the form's search box and filters by the patienID
                // argument.
                case "指纹检索":
                    strTemp[0] = "t1.patientid_chr=?";
                    strTemp[1] = patienID;
                    arlstTemp.Add(strTemp);
                    break;
                default:
                    break;
            }
            DataTable result = new DataTable();
            IPrincipal objPrincipal=null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngFindRow(objPrincipal, arlstTemp, Arg, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out result);
                #region 邮件地址，办公电话，手机号解密
                if (result != null && result.Rows.Count > 0)
                {
                    for (int i = 0; i < result.Rows.Count; i++)
                    {
                        if (result.Columns.Contains("homephone_vchr"))
                        {
                            if (result.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(result.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(result.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    result.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(result.Rows[i]["homephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (result.Columns.Contains("officephone_vchr"))
                        {
                            if (result.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(result.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(result.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    result.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(result.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (result.Columns.Contains("mobile_chr"))
                        {
                            if (result.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(result.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(result.Rows[i]["mobile_chr"].ToString().Trim()))
                                {
                                    result.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(result.Rows[i]["mobile_chr"].ToString().Trim());
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            // If the service threw, result is the empty table made above, so the message shows and
            // the rename and fill loops run over nothing.
            m_dtbPatient = result;
            if (m_dtbPatient.Rows.Count == 0)
            {
                MessageBox.Show("没有您要查找的数据！");
            }

            for (int i = 0; i < m_dtbPatient.Columns.Count; i++)
            {
                // Each column gets the header m_strLoadField returns, so the fill loop and width
                // settings below address columns by display header.
                m_dtbPatient.Columns[i].ColumnName = m_strLoadField(m_dtbPatient.Columns[i].ColumnName);
            }

            for (int j = 0; j < m_dtbPatient.Rows.Count; j++)
            {
                // The sequence number is 1-based. Card type and ID type are read from columns 2
                // and 12 by position, so the service's column order must keep those two fields
                // there.
                m_dtbPatient.Rows[j]["序号"] = (j + 1).ToString();
                m_dtbPatient.Rows[j]["卡类型"] = m_strGetNameByCode(1006813, m_dtbPatient.Rows[j][2].ToString().Trim());
                m_dtbPatient.Rows[j]["证件类型"] = m_strGetNameByCode(1004027, m_dtbPatient.Rows[j][12].ToString().Trim());
            }
            m_objViewer.m_dtgPatient.SetDataBinding(result.DefaultView, null);

            m_objViewer.m_dtgPatient.m_SetDgrStyle();
            // Widths are set by header name, so each of these headers must exist in the style that
            // m_SetDgrStyle on the grid produced.
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["身份证号"].Width = 130;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["证件类型"].Width = 130;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["序号"].Width = 40;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["社保\\医保\\医疗证号"].Width = 140;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["公费编号"].Width = 100;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["诊疗卡号"].Width = 140;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["卡类型"].Width = 130;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["住址"].Width = 205;
            m_objViewer.m_dtgPatient.TableStyles[0].GridColumnStyles["性别"].Width = 42;

            return l_lngRes;
        }
        #endregion

        /// <summary>
        /// 用于动态创建DATAGRID
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="grid"></param>
        public void m_SetDgrStyle(DataTable dt, DataGrid grid)
        {
            // Takes every column except PATIENTID_CHR and replaces the grid's table styles with
            // one style built by CreateGridColumnStyles, with black lines and text, row headers
            // and sorting on.
            ArrayList colValue = new ArrayList();
            foreach (DataColumn col in dt.Columns)
            {
                if (col.ColumnName != "PATIENTID_CHR")
                {
                    colValue.Add(col.ColumnName);
                }
            }
            DataGridTableStyle tableStyle = new DataGridTableStyle();
            tableStyle = CreateGridColumnStyles(dt, colValue, 0, 0, 0, 0);
            grid.TableStyles.Clear();
            tableStyle.GridLineColor = System.Drawing.Color.Black;
            tableStyle.ForeColor = System.Drawing.Color.Black;
            tableStyle.RowHeadersVisible = true;
            tableStyle.AllowSorting = true;
            grid.TableStyles.Add(tableStyle);
        }

        /// <summary>
        /// Builds a table style mapped to dt.TableName with one column style per listed name.
        /// Boolean columns get a check box column showing null as false; others get a
        /// DataGridColorTextBoxColumn with empty null text. Each header comes from m_strLoadField
        /// applied to the caption, or to the column name when the caption is empty. A listed name
        /// missing from dt throws NullReferenceException.
        /// </summary>
        public DataGridTableStyle CreateGridColumnStyles(DataTable dt, ArrayList DisplayFieldName, int QuatiScale, int PriceScale, int MoneyScale, int OtherScale)
        {
            DataGridTableStyle SetStyle = new DataGridTableStyle();
            SetStyle.MappingName = dt.TableName;
            object obj = new object();
            for (int i = 0; i < DisplayFieldName.Count; i++)
            {
                obj = dt.Columns[DisplayFieldName[i].ToString()].DataType;
                if (obj.ToString() == "System.Boolean")
                {
                    DataGridBoolColumn boolCol = new DataGridBoolColumn();
                    boolCol.NullValue = false;
                    if (dt.Columns[DisplayFieldName[i].ToString()].Caption == "")
                    {
                        boolCol.HeaderText = m_strLoadField(DisplayFieldName[i].ToString());
                    }
                    else
                    {
                        boolCol.HeaderText = m_strLoadField(dt.Columns[DisplayFieldName[i].ToString()].Caption);
                    }
                    boolCol.MappingName = DisplayFieldName[i].ToString();
                    SetStyle.GridColumnStyles.Add(boolCol);
                }
                else
                {
                    DataGridColorTextBoxColumn TextCol = new DataGridColorTextBoxColumn(dt.DefaultView);
                    if (dt.Columns[DisplayFieldName[i].ToString()].Caption == "")
                    {
                        TextCol.HeaderText = m_strLoadField(DisplayFieldName[i].ToString());
                    }
                    else
                    {
                        TextCol.HeaderText = m_strLoadField(dt.Columns[DisplayFieldName[i].ToString()].Caption);
                    }
                    TextCol.MappingName = DisplayFieldName[i].ToString();
                    TextCol.NullText = "";
                    SetStyle.GridColumnStyles.Add(TextCol);
                }
            }
            return SetStyle;
        }

        #region 切换病人
        /// <summary>
        /// Selects the grid's current row whenever this handler runs.
        /// </summary>
        private void DataGridColorTextBoxColumn_Click(object sender, EventArgs e)
        {
            m_objViewer.m_dtgPatient.Select(m_objViewer.m_dtgPatient.CurrentRowIndex);
        }

        public void DataGridColorTextBox(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Passes a patient ID to m_lngcommPatient with a null principal and returns its result, or
        /// 0 if the call threw.
        /// </summary>
        public long m_lngqulbypID(string strPatientID)
        {
            IPrincipal objPrincipal=null;
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngcommPatient(objPrincipal, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }

        /// <summary>
        /// 根据病人ID进入编辑资料
        /// </summary>
        /// <param name="objPrincipal"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        public long m_lngEditPatient(IPrincipal objPrincipal, string strPatientID)
        {
            // Fetches the patient's records. If a list row already shows this ID, that row is
            // selected, shown through m_ViewRecord, and the method returns. Otherwise every
            // fetched record is added with SetListview, the record is shown and the first tab page
            // selected. The add loop needs the fetch to succeed: a null array makes it throw.
            clsPatientVO[] objPatientVO = null;
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngShowOneRecord(objPrincipal, strPatientID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientVO);//通过patientid指针获得数据

                patientvalue = objPatientVO;

            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            // Rows before the match are deselected; rows after it keep whatever selection they
            // had.
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
            {
                if (m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim() == strPatientID)
                {
                    m_objViewer.lsvPatientA.Items[i].Selected = true;
                    m_ViewRecord();
                    return l_lngRes;
                }
                else
                {
                    m_objViewer.lsvPatientA.Items[i].Selected = false;
                }
            }

            for (int i = 0; i < objPatientVO.Length; i++)
            {
                // Each record becomes a new top row; SetListview selects it and fills the form, so
                // the last record added ends up shown.
                SetListview(objPrincipal, objPatientVO[i], new clsclsPatientIdxVO(), new clsPatientCardInfoVO());
            }
            m_ViewRecord();
            m_objViewer.tCtPatient.SelectedIndex = 0;
            return l_lngRes;
        }

        /// <summary>
        /// Fetches the records for a patient ID with a null principal and adds only the first one
        /// to the list through SetListview, which also fills the form. A null array adds nothing,
        /// and an empty array throws inside the try and is logged. Returns the service result, or 0
        /// if the call threw.
        /// </summary>
        public long m_lngEditPatient(string strPatientID)
        {
            IPrincipal objPrincipal=null;
            clsPatientVO[] objPatientVO = null;
            long l_lngRes = 0;

            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngShowOneRecord(objPrincipal, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientVO);//通过patientid指针获得数据

                if (objPatientVO != null)
                {
                    SetListview(objPrincipal, objPatientVO[0], new clsclsPatientIdxVO(), new clsPatientCardInfoVO());
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }

        #region 查卡判断
        /// <summary>
        /// Looks up the card number in txtPatientid through m_lngFindRow in card mode, decrypts the
        /// phone columns and keeps the table in objTable for m_Orientation. The service result
        /// itself is not returned.
        /// </summary>
        public long m_QulForCare()
        {
            IPrincipal objPrincipal=null;
            string[] strTemp = new string[2];
            List<string[]> arlstTemp = new List<string[]>();
            strTemp[0] = "t2.patientcardid_chr = ?";
            strTemp[1] = m_objViewer.txtPatientid.Text;
            arlstTemp.Add(strTemp);

            objTable = new DataTable();
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngFindRow(objPrincipal, arlstTemp, "刷卡", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable);
                #region 解密
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        if (objTable.Columns.Contains("homephone_vchr"))
                        {
                            if (objTable.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());

                                }
                            }
                        }
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (objTable.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (objTable.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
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
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            // A found row means the card belongs to a registered patient: 0 is returned and
            // m_blNewCare cleared. No row gives 1 with m_blNewCare set.
            if (objTable.Rows.Count > 0)
            {
                m_blNewCare = false;
                return 0;
            }
            else
            {
                m_blNewCare = true;
                return 1;
            }
        }

        /// <summary>
        /// 判断是否已经刷过卡
        /// </summary>
        /// <returns>是-0 否-1</returns>
        public long m_QulForCareCur()
        {
            // Takes the patient ID of the last selected list row, or an empty string when none is
            // selected.
            IPrincipal objPrincipal=null;
            string patientid = "";
            for (int i = 0; i < m_objViewer.lsvPatientA.Items.Count; i++)
            {
                if (m_objViewer.lsvPatientA.Items[i].Selected)
                {
                    patientid = m_objViewer.lsvPatientA.Items[i].SubItems[0].Text.Trim();
                }
            }
            // The second condition excludes the current patient, so a returned row means the card
            // number belongs to someone else. m_blNewCare is not changed here.
            string[] strTemp = new string[2];
            List<string[]> arlstTemp = new List<string[]>();
            strTemp[0] = "t2.patientcardid_chr = ?";
            strTemp[1] = m_objViewer.txtPatientid.Text;
            arlstTemp.Add(strTemp);
            strTemp = new string[2];
            strTemp[0] = " and t2.patientid_chr<>?";
            strTemp[1] = patientid;
            arlstTemp.Add(strTemp);


            objTable = new DataTable();
            long l_lngRes = 0;

            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngFindRow(objPrincipal, arlstTemp, "刷卡", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable);
                #region 解密
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        if (objTable.Columns.Contains("homephone_vchr"))
                        {
                            if (objTable.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());

                                }
                            }
                        }
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (objTable.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (objTable.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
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
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            if (objTable.Rows.Count > 0)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// 判断医保病人是否已医保登记
        /// </summary>
        /// <returns></returns>
        public long m_QulWithInsuranceID(string payTypeid, string InsuranceID)
        {
            IPrincipal objPrincipal=null;
            objTable = new DataTable();
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngFindWithInsuranceID(objPrincipal, payTypeid, InsuranceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable);
                #region 解密
                if (objTable != null && objTable.Rows.Count > 0)
                {
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        if (objTable.Columns.Contains("homephone_vchr"))
                        {
                            if (objTable.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["homephone_vchr"].ToString().Trim());

                                }
                            }
                        }
                        if (objTable.Columns.Contains("officephone_vchr"))
                        {
                            if (objTable.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim()))
                                {
                                    objTable.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objTable.Rows[i]["officephone_vchr"].ToString().Trim());
                                }
                            }
                        }
                        if (objTable.Columns.Contains("mobile_chr"))
                        {
                            if (objTable.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                            {
                                if (!string.IsNullOrEmpty(objTable.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objTable.Rows[i]["mobile_chr"].ToString().Trim()))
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
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            // Same convention as m_QulForCare: 0 with m_blNewCare cleared when a row exists, 1
            // with m_blNewCare set when none does.
            if (objTable.Rows.Count > 0)
            {
                m_blNewCare = false;
                return 0;
            }
            else
            {
                m_blNewCare = true;
                return 1;
            }
        }
        #endregion

        #region 存在病人直接定位显示
        /// <summary>
        /// Uses objTable from the last lookup. With rows, it fetches the records for row 0's
        /// PATIENTID_CHR, selects list rows whose card number matches, adds unlisted records
        /// through SetListview, shows the selection with m_ViewRecord and focuses the card type
        /// box. With no rows it focuses the card number box.
        /// </summary>
        public void m_Orientation()
        {
            IPrincipal objLocalPrincipal=null;
            if (objTable.Rows.Count > 0)
            {
                clsPatientVO[] objPatientVO = null;
                long l_lngRes = 0;


                Inf_clsHealthCardSvc objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                    l_lngRes = objService.m_lngShowOneRecord(objPrincipal, objTable.Rows[0]["PATIENTID_CHR"].ToString(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientVO);//通过patientid指针获得数据
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objService != null)
                        objService = null;
                }
                if (objPatientVO != null)
                {
                    // k is never reset, so once any record matches a list row, later records in
                    // the array are not added even when they are absent from the list.
                    bool k = false;
                    for (int i = 0; i < objPatientVO.Length; i++)
                    {
                        // Records without a patient ID are skipped; they are neither matched nor
                        // added.
                        if (objPatientVO[i].m_strPATIENTID_CHR == null)
                        {
                            continue;
                        }
                        for (int j = 0; j < m_objViewer.lsvPatientA.Items.Count; j++)
                        {
                            if (m_objViewer.lsvPatientA.Items[j].SubItems[1].Text.Trim() == objPatientVO[i].m_strPatientCardID.Trim())
                            {
                                m_objViewer.lsvPatientA.Items[j].Selected = true;
                                k = true;
                            }
                            else
                            {
                                m_objViewer.lsvPatientA.Items[j].Selected = false;
                            }
                        }
                        if (k == false)
                        {
                            SetListview(objLocalPrincipal, objPatientVO[i], null, null);
                        }
                        else
                        {
                            continue;
                        }
                    }
                    m_ViewRecord();
                }
                m_objViewer.cobCardType.Select();
            }
            else
            {
                m_objViewer.txtPatientid.Select();
            }
        }
        #endregion

        #region 查看当天登记病人
        /// <summary>
        /// Lets m_lngGetTodayPatient fill the caller's table through the ref parameter for the
        /// current hjalriria. Returns its result, or 0 if the call threw.
        /// </summary>
        public long GetAllTodayPatient(ref DataTable dtbTodayPatient)
        {
            long result = 0;
            IPrincipal objPrincipal = null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                result = objService.m_lngGetTodayPatient(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref dtbTodayPatient);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return result;
        }

        #endregion
        #region 工具方法

        /// <summary>
        /// Returns 0 for any arguments.
        /// </summary>
        public long SetPatient(string strPatientID, string strPatientName, string strINPatientID,
            string strInsuranceID, string strSex, string strBirthday, string strPhone, string strIDCard,
            string strHomeAddress, string strfirstName, string strlastName, string strMarried, string strNationality,
            string strBirth, string strRace, string strNativeplace, string strOccupation, string strOfficePhone,
            string strMobile, string Officeaddress, string strEmployer, string strOffisepc, string strHomepc,
            string strEmail, string strContactpersonFName, string strContactpersonaddress, string strContactpersonPhone,
            string strContactpersonpc, string strPatiemtrelation, string strFirstdate, string strIsemployee,
            string strStatus, string strDeactivateDate, string strOperatorid, string strModify, string strPaytypeid, string strRelation)
        {
            return 0;
        }

        /// <summary>
        /// 删除病人
        /// </summary>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        public long DelPatient(string strPatientID)
        {
            // Deletes the patient's card rows first, and the index rows only when that returned a
            // positive count. The result is from the last call made, or 0 if the service threw.
            long l_lngRes = 0;
            IPrincipal objPrincipal=null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngDelPatientCardIDByPatientID(objPrincipal, strPatientID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (l_lngRes > 0) l_lngRes = objService.m_lngDelPatientidxByPatientID(objPrincipal, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }


            return l_lngRes;
        }
        #endregion
        #region 窗口查询
        /// <summary>
        /// Queries patients between the start of the from date and the end of the to date and
        /// rebuilds the given form's lsvPatient, one row per record with its DataRow in the Tag.
        /// The list is cleared only when the result is positive, so a failed query leaves the
        /// previous rows. The column order is fixed by the Add calls, with BIRTH_DAT added twice.
        /// </summary>
        public long QryPatientInfoByDat(frmPatientHealthCard infrmPatientHealthCard)
        {
            long lngRes = 0;
            // The bounds are short date strings with fixed times appended, so their format follows
            // the current culture's date pattern.
            string DateTimeA = infrmPatientHealthCard.dtpFromDat.Value.ToShortDateString() + " 00:00:01";
            string DateTimeB = infrmPatientHealthCard.dtpToDat.Value.ToShortDateString() + " 23:59:59";
            DataTable tmpDataTable = null;
            IPrincipal objPrincipal=null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                lngRes = objService.m_lngGetPatientInfoByDate(objPrincipal, DateTimeA, DateTimeB, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out tmpDataTable);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            if (lngRes > 0)
            {
                // The table is read only after a positive result, when the service is expected to
                // have set it.
                int intCount = tmpDataTable.Rows.Count;
                infrmPatientHealthCard.lsvPatient.Items.Clear();
                if (intCount > 0)
                {
                    for (int i = 0; i < intCount; i++)
                    {
                        ListViewItem objListView = new ListViewItem();
                        string birthday;
                        if (tmpDataTable.Rows[i]["BIRTH_DAT"].ToString().Trim() == "")
                        {
                            birthday = "";
                        }
                        else
                        {
                            birthday = System.DateTime.Parse(tmpDataTable.Rows[i]["BIRTH_DAT"].ToString().Trim()).ToShortDateString().Trim();
                        }
                        objListView.Text = tmpDataTable.Rows[i]["PATIENTID_CHR"].ToString().Trim();
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["INPATIENTID_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["INSURANCEID_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["NAME_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["SEX_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["BIRTH_DAT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["IDCARD_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["HOMEPHONE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["HOMEADDRESS_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["LASTNAME_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["MARRIED_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["BIRTHPLACE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["NATIONALITY_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["FIRSTNAME_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["BIRTH_DAT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["RACE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["NATIVEPLACE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["OCCUPATION_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["OFFICEPHONE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["MOBILE_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["OFFICEADDRESS_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["EMPLOYER_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["OFFICEPC_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["HOMEPC_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["EMAIL_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["CONTACTPERSONFIRSTNAME_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["CONTACTPERSONADDRESS_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["CONTACTPERSONPHONE_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["CONTACTPERSONPC_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["PATIENTRELATION_VCHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["FIRSTDATE_DAT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["ISEMPLOYEE_INT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["STATUS_INT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["DEACTIVATE_DAT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["OPERATORID_CHR"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["MODIFY_DAT"].ToString().Trim());
                        objListView.SubItems.Add(tmpDataTable.Rows[i]["PAYTYPEID_CHR"].ToString().Trim());
                        objListView.Tag = tmpDataTable.Rows[i];
                        infrmPatientHealthCard.lsvPatient.Items.Add(objListView);
                    }
                }
            }
            return lngRes;
        }

        #endregion


        #region 取得病人群体

        /// <summary>
        /// Exposes the record selectType last fetched; it is null before the first selectType call.
        /// </summary>
        public clstPatientPaytype_VO m_GetPatienVO
        {
            get { return PatienVO; }
        }

        /// <summary>
        /// Loads pay types with m_GetBIHPatientType when the form's m_intFlag is 1 and with
        /// m_GetPatientType otherwise. It then sizes Paytypeid and Paytype to match and copies each
        /// type's ID and limit into them.
        /// </summary>
        public long m_GetPatientPayType()
        {
            long returnValue = 0;
            IPrincipal objPrincipal=null;
            DataTable objTable = null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                if (m_objViewer.m_intFlag == 1)
                    returnValue = objService.m_GetBIHPatientType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatientTypeVO);
                else
                    returnValue = objService.m_GetPatientType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objTable, out objPatientTypeVO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }

            // A null objPatientTypeVO makes the sizing throw; the catch then resets all three
            // arrays to empty, so the copy loop runs zero times.
            try
            {
                Paytypeid = new string[objPatientTypeVO.Length];
                Paytype = new double[objPatientTypeVO.Length];
            }
            catch
            {
                Paytypeid = new string[0];
                Paytype = new double[0];
                objPatientTypeVO = new clsPatientPayTypeVO[0];
            }

            for (int i = 0; i < objPatientTypeVO.Length; i++)
            {
                Paytypeid[i] = objPatientTypeVO[i].m_strPAYTYPEID_CHR.ToString();
                Paytype[i] = objPatientTypeVO[i].m_dblMEDLIMIT_DEC;
            }

            return returnValue;
        }
        #endregion

        #region 获得各种字典
        /// <summary>
        /// 获取国籍
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPatientNationality()
        {
            // With strSet "1" kind 6093 is read from m_csdtbDict, otherwise kind 2 from m_dtbDict.
            // An empty result leaves the nationality box's table unchanged.
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(6093); // 2014-12-4 使用共同字典
            }
            else
            {
                objArrValue = m_mthGetSelectedDict(2);
            }


            //获取失败，直接返回。
            if (objArrValue == null || objArrValue.Length == 0)
                return;

            // Each row carries code, name, lower-cased pinyin code and wubi code, which the
            // nationality box uses for its lookup columns.
            DataTable objResult = new DataTable();
            objResult.Columns.Add("代码");
            objResult.Columns.Add("国    籍");
            objResult.Columns.Add("拼音码");
            objResult.Columns.Add("五笔码");

            for (int i = 0; i < objArrValue.Length; i++)
            {
                System.Data.DataRow objRow = objResult.NewRow();
                objRow["代码"] = objArrValue[i].m_strDICTID_CHR;
                objRow["国    籍"] = objArrValue[i].m_strDICTNAME_VCHR;
                objRow["拼音码"] = objArrValue[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objArrValue[i].m_strWBCODE_CHR;
                objResult.Rows.Add(objRow);
            }
            m_objViewer.m_txtNationality.m_GetDataTable = objResult;
        }

        /// <summary>
        /// 获得民族
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPatientRace()
        {
            // Same pattern as the nationality loader, with kind 14 from m_csdtbDict or kind 1 from
            // m_dtbDict, feeding the race box.
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(14);
            }
            else
            {
                objArrValue = m_mthGetSelectedDict(1);
            }

            //获取失败，直接返回。
            if (objArrValue == null || objArrValue.Length == 0)
                return;
            DataTable objResult = new DataTable();
            objResult.Columns.Add("代码");
            objResult.Columns.Add("民  族");
            objResult.Columns.Add("拼音码");
            objResult.Columns.Add("五笔码");

            for (int i = 0; i < objArrValue.Length; i++)
            {
                System.Data.DataRow objRow = objResult.NewRow();
                objRow["代码"] = objArrValue[i].m_strDICTID_CHR;
                objRow["民  族"] = objArrValue[i].m_strDICTNAME_VCHR;
                objRow["拼音码"] = objArrValue[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objArrValue[i].m_strWBCODE_CHR;
                objResult.Rows.Add(objRow);
            }
            m_objViewer.m_txtRace.m_GetDataTable = objResult;
        }

        /// <summary>
        /// 获得籍贯
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPatientNativeplace()
        {
            // Same pattern again, with kind 24 from m_csdtbDict or kind 3 from m_dtbDict, feeding
            // the native place box.
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(24);
            }
            else
            {
                objArrValue = m_mthGetSelectedDict(3);
            }

            //获取失败，直接返回。
            if (objArrValue == null || objArrValue.Length == 0)
                return;
            DataTable objResult = new DataTable();
            objResult.Columns.Add("代码");
            objResult.Columns.Add("籍        贯");
            objResult.Columns.Add("拼音码");
            objResult.Columns.Add("五笔码");

            for (int i = 0; i < objArrValue.Length; i++)
            {
                System.Data.DataRow objRow = objResult.NewRow();
                objRow["代码"] = objArrValue[i].m_strDICTID_CHR;
                objRow["籍        贯"] = objArrValue[i].m_strDICTNAME_VCHR;
                objRow["拼音码"] = objArrValue[i].m_strPYCODE_CHR.ToLower();
                objRow["五笔码"] = objArrValue[i].m_strWBCODE_CHR;
                objResult.Rows.Add(objRow);
            }
            m_objViewer.m_txtNativeplace.m_GetDataTable = objResult;

        }
        /// <summary>
        /// 获得所有职业
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPatienttxtOccupation()
        {
            // For the hjalriria enum value checked here, an int column dictdefine_int is added to
            // m_csdtbDict: 0 for blank codes, otherwise the code parsed as an int. A non-numeric
            // code throws FormatException.
            DataTable dtbResult = null;
            // 2014-12-4 
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.省肿瘤医院)
            {
                // 虚拟一列用于排序
                m_csdtbDict.Columns.Add("dictdefine_int", typeof(int));
                for (int i = 0; i < m_csdtbDict.Rows.Count; i++)
                {
                    if (m_csdtbDict.Rows[i]["dictdefinecode_vchr"].ToString() == "")
                    {
                        m_csdtbDict.Rows[i]["dictdefine_int"] = 0;
                    }
                    else
                        m_csdtbDict.Rows[i]["dictdefine_int"] = Convert.ToInt32(m_csdtbDict.Rows[i]["dictdefinecode_vchr"].ToString());
                }

            }
            DataView dta = new DataView(m_csdtbDict);
            if (m_objViewer.strSet == "1")
            {
                // With strSet "1" the filter keeps the listed dictionary kinds; otherwise it keeps
                // kind 9 only. Both branches read m_csdtbDict.
                dta.RowFilter = "DICTKIND_CHR = 17 or DICTKIND_CHR = 103873 or DICTKIND_CHR = 1001260 or DICTKIND_CHR =1001401 or DICTKIND_CHR =1001613 or DICTKIND_CHR =1001670 or DICTKIND_CHR =1001817 or DICTKIND_CHR =1314 or DICTKIND_CHR =103854";
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.省肿瘤医院)
                {
                    // The numeric sort column exists only for the hjalriria enum value checked
                    // above, so the sort is applied only for it.
                    dta.Sort = "dictdefine_int";
                }
                dtbResult = dta.ToTable();
            }
            else
            {
                dta.RowFilter = "DICTKIND_CHR = 9";
                dtbResult = dta.ToTable();
            }

            if (m_csdtbDict != null)
            {
                // The occupation box gets four filter columns, code as value member and name as
                // display member, and shows its list on Enter. AddRange runs on every call.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] P_ATxtBoxFilterColumn = new ctlTextBoxItemSelected.TextBoxFilterColumn[] 
                {
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("dictdefinecode_vchr","编号",60),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("dictname_vchr","职业",200),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",70),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_chr","五笔",70)
                };
                m_objViewer.m_txtOccupation.Columns.AddRange(P_ATxtBoxFilterColumn);
                m_objViewer.m_txtOccupation.ValueMember = "dictdefinecode_vchr";
                m_objViewer.m_txtOccupation.DisplayMember = "dictname_vchr";
                m_objViewer.m_txtOccupation.DisplayMember = "dictname_vchr";
                m_objViewer.m_txtOccupation.DataSource = dtbResult;
                m_objViewer.m_txtOccupation.IsEnterShow = true;
            }
        }

        /// <summary>
        /// 获得亲属关系
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPatientRelation()
        {
            // Uses old dictionary kind 4 regardless of strSet, appending each name to
            // txtRelation's existing items.
            clsAIDDICT_VO[] objArrValue = null;
            objArrValue = m_mthGetSelectedDict(4);
            if (objArrValue == null || objArrValue.Length == 0)
                return;
            for (int i = 0; i < objArrValue.Length; i++)
            {
                m_objViewer.txtRelation.Items.Add(objArrValue[i].m_strDICTNAME_VCHR);

            }
        }

        /// <summary>
        /// 婚否
        /// </summary>
        /// <returns></returns>
        public void m_lngGetMarried()
        {
            // Kind 20 from m_csdtbDict or kind 5 from m_dtbDict, appended to the married combo's
            // existing items.
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(20);
            }
            else
            {
                objArrValue = m_mthGetSelectedDict(5);
            }

            if (objArrValue == null || objArrValue.Length == 0)
                return;
            for (int i = 0; i < objArrValue.Length; i++)
            {
                m_objViewer.cobMarried.Items.Add(objArrValue[i].m_strDICTNAME_VCHR);
            }
        }
        /// <summary>
        /// 婚姻状况 2014-12-4
        /// </summary>
        /// <returns></returns>
        public void m_lngGetCsMarried()
        {
            // Does anything only when strSet is "1": the names of common kind 1004690 are appended
            // to the married combo.
            clsCSDictVO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetcsDict(1004690);
            }
            if (objArrValue == null || objArrValue.Length == 0)
                return;
            for (int i = 0; i < objArrValue.Length; i++)
            {
                m_objViewer.cobMarried.Items.Add(objArrValue[i].m_strDictName);
            }

        }
        /// <summary>
        /// 性别
        /// </summary>
        /// <returns></returns>
        public void m_lngGetSex()
        {
            // Kind 12 from m_csdtbDict or kind 10 from m_dtbDict. Each item is the m_intSetSex
            // index plus one, a hyphen and the name; the male name gives "1-" followed by it, the
            // form mthSetSSCarderInfo assigns to cboSex.
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(12); // 2014-12-4
            }
            else
            {
                objArrValue = m_mthGetSelectedDict(10);
            }

            if (objArrValue == null || objArrValue.Length == 0)
                return;
            for (int i = 0; i < objArrValue.Length; i++)
            {
                m_objViewer.cboSex.Items.Add((m_intSetSex(objArrValue[i].m_strDICTNAME_VCHR) + 1).ToString() + "-" + objArrValue[i].m_strDICTNAME_VCHR);

            }
        }
        /// <summary>
        /// Only when strSet is "1": replaces the blood type items with the kind 18 names. An empty
        /// lookup leaves the existing items in place.
        /// </summary>
        internal void m_mthGetBloodType()
        {
            clsAIDDICT_VO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetSelectedcsDict(18);
            }
            if (objArrValue == null || objArrValue.Length == 0)
                return;
            m_objViewer.comBloodType.Items.Clear();
            for (int i = 0; i < objArrValue.Length; i++)
            {
                m_objViewer.comBloodType.Items.Add(objArrValue[i].m_strDICTNAME_VCHR);
            }
        }


        /// <summary>
        /// 读取村镇主板数据
        /// </summary>
        public void m_mthGetVillageBoard()
        {
            //获取是否从数据库取村镇信息，003为从数据库取
            string strGetDataFrom = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1000");
            // System parameter "1000" equal to "003" loads the village table from the service into
            // the birth place box; any other value disables that box.
            if (strGetDataFrom == "003")
            {
                DataTable objResult = new DataTable();
                Inf_clsPatient_Supported_Svc objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    objService.m_lngGetVillageBoard(strGetDataFrom, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult);
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objService != null)
                        objService = null;
                }
                m_objViewer.txtBirthPlace.m_GetDataTable = objResult;
            }
            else
            {
                m_objViewer.txtBirthPlace.Enabled = false;
            }
        }
        /// <summary>
        /// Only when strSet is "1": builds a code/name table from common kind 1006813 for the card
        /// type box. An empty lookup leaves the box unchanged.
        /// </summary>
        public void m_lngGetCardType()
        {
            clsCSDictVO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetcsDict(1006813); // 2014-12-4
            }
            if (objArrValue == null || objArrValue.Length == 0)
            {
                return;
            }

            DataTable objResult = new DataTable();
            objResult.Columns.Add("代码");
            objResult.Columns.Add("卡  类  型");
            for (int i = 0; i < objArrValue.Length; i++)
            {
                System.Data.DataRow objRow = objResult.NewRow();
                objRow["代码"] = objArrValue[i].m_strStandardCode;
                objRow["卡  类  型"] = objArrValue[i].m_strDictName;
                objResult.Rows.Add(objRow);
            }
            m_objViewer.cobCardType.m_GetDataTable = objResult;
        }

        /// <summary>
        /// 列出省卫生局证件类型
        /// </summary>
        public void m_lngGetIDCardType()
        {
            // Only when strSet is "1": fills the ID type box from common kind 1004027, dropping
            // five named entries.
            clsCSDictVO[] objArrValue = null;
            if (m_objViewer.strSet == "1")
            {
                objArrValue = m_mthGetcsDict(1004027); // 2014-12-4
            }

            if (objArrValue == null || objArrValue.Length == 0)
            {
                return;
            }

            DataTable objResult = new DataTable();
            objResult.Columns.Add("代码");
            objResult.Columns.Add("证  件  类  型");
            for (int i = 0; i < objArrValue.Length; i++)
            {
                if (objArrValue[i].m_strDictName != "家庭标识" && objArrValue[i].m_strDictName != "住院病案" && objArrValue[i].m_strDictName != "住院床位" && objArrValue[i].m_strDictName != "门诊病历" && objArrValue[i].m_strDictName != "死亡证明")
                {
                    System.Data.DataRow objRow = objResult.NewRow();
                    objRow["代码"] = objArrValue[i].m_strStandardCode;
                    objRow["证  件  类  型"] = objArrValue[i].m_strDictName;
                    objResult.Rows.Add(objRow);
                }
            }

            // The code column is untyped text, so the sort is by string: "10" comes before "9".
            DataView objDataView = new DataView(objResult);
            objDataView.Sort = "代码";
            m_objViewer.cobIDCardType.m_GetDataTable = objDataView.ToTable();
        }

        /// <summary>
        /// 取得病人区信息
        /// </summary>
        public void m_mthGetDistrict()
        {
            // Appends one item per district row, with the name as text and the code in Tag. Tags
            // are written by row index into Items, which lines up with the new items only when the
            // list starts empty.
            try
            {
                DataTable objDataTable = null;
                long lngRes = 0;

                Inf_clsHealthCardSvc objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                    lngRes = objService.m_lngGetDistrict(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objDataTable);
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objService != null)
                        objService = null;
                }
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    for (int index = 0; index < objDataTable.Rows.Count; index++)
                    {
                        m_objViewer.m_lsvDistrict.Items.Add(objDataTable.Rows[index]["pcqname_vchr"].ToString());
                        m_objViewer.m_lsvDistrict.Items[index].Tag = objDataTable.Rows[index]["pcqcode_vchr"].ToString();
                    }
                }
            }
            catch (Exception exp)
            {
                // Any failure after the service call, such as a positive result with a null table,
                // is rethrown with a fixed message prefix.
                throw new Exception("初始化病人费用类型地区列表失败！" + exp.Message);
            }
        }



        /// <summary>
        /// 得到系统病人群体
        /// </summary>
        /// <returns></returns>
        public void m_lngGetPaytype()
        {
            // Fetches pay types and builds two tables: PaytypeTable (number, name, ID) for the pay
            // type combo, and PaytypeTable_P, kept as a DataView on lblDistrict.Tag. selectType,
            // SetPatientVO and m_blnLoadHzylInfo filter that view by name. This also refreshes
            // objPatientTypeVO, but not Paytypeid.
            DataTable objResult = null;
            long l_lngRes = 0;
            IPrincipal objPrincipal=null;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_GetPatientType(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult, out objPatientTypeVO);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            // A missing or empty table leaves the pay type combo and lblDistrict.Tag as they
            // were.
            if (objResult == null || objResult.Rows.Count == 0)
                return;
            System.Data.DataTable PaytypeTable = new System.Data.DataTable();//本医院病人群体
            System.Data.DataTable PaytypeTable_P = new System.Data.DataTable();
            PaytypeTable.Columns.Add("编号");
            PaytypeTable.Columns.Add("费    用    类    别");
            PaytypeTable.Columns.Add("费用类别ID");
            PaytypeTable_P.Columns.Add("rownum");
            PaytypeTable_P.Columns.Add("paytypeid");
            PaytypeTable_P.Columns.Add("paytypeno_vchr");
            PaytypeTable_P.Columns.Add("paytypename_vchr");
            PaytypeTable_P.Columns.Add("payflag_dec");
            System.Data.DataRow OldRow_P = null;
            #region 初始化本医院病人群体
            for (int i = 0; i < objResult.Rows.Count; i++)
            {
                System.Data.DataRow objRow = PaytypeTable.NewRow();
                objRow["编号"] = objResult.Rows[i]["paytypeno_vchr"].ToString();
                objRow["费    用    类    别"] = objResult.Rows[i]["paytypename_vchr"].ToString();
                objRow["费用类别ID"] = objResult.Rows[i]["paytypeid_chr"].ToString();
                PaytypeTable.Rows.Add(objRow);
                OldRow_P = PaytypeTable_P.NewRow();
                OldRow_P = PaytypeTable_P.NewRow();
                // rownum is stored one lower than the service value; a service rownum of 1 becomes
                // 0. Other methods use the stored value as the Paytypeid index.
                OldRow_P["rownum"] = Convert.ToInt32(objResult.Rows[i]["rownum"]) - 1;
                OldRow_P["paytypeid"] = objResult.Rows[i]["paytypeid_chr"].ToString();
                OldRow_P["paytypeno_vchr"] = objResult.Rows[i]["paytypeno_vchr"].ToString();
                OldRow_P["paytypename_vchr"] = objResult.Rows[i]["paytypename_vchr"].ToString();
                OldRow_P["payflag_dec"] = objResult.Rows[i]["payflag_dec"].ToString();
                PaytypeTable_P.Rows.Add(OldRow_P);
            }
            #endregion
            //页面上可能用到病人群体的名称，rownum,和费用类别ID，故作为本医院病人群体控件的属性使用。
            PaytypeTable_P.AcceptChanges();
            DataView objDataView = new DataView(PaytypeTable_P);
            // The DataView is shared. Each reader sets its own RowFilter, and that filter stays on
            // the view after they return.
            m_objViewer.lblDistrict.Tag = objDataView;

            #region 本医院病人群体控件赋值
            m_objViewer.cobPaytypeid.m_GetDataTable = PaytypeTable;

            #endregion
        }
        #endregion
        #region LOAD DATAGRID
        /// <summary>
        /// Adds one 100-pixel column per entry of m_strALoadField, then hides column 0 (patient ID)
        /// with width 0 and widens the card number and ID type columns. Calling it twice adds the
        /// headers again.
        /// </summary>
        public void m_LoadListview()
        {

            //加载datagrid
            string[] strA_TableHead;
            strA_TableHead = m_strALoadField();
            for (int i = 0; i < strA_TableHead.Length; i++)
            {
                ColumnHeader objColHeader = new ColumnHeader();
                objColHeader.Text = strA_TableHead[i];
                objColHeader.Width = 100;
                m_objViewer.lsvPatientA.Columns.Add(objColHeader);
            }
            m_objViewer.lsvPatientA.Columns[0].Width = 0;
            m_objViewer.lsvPatientA.Columns[1].Width = 140;
            m_objViewer.lsvPatientA.Columns[8].Width = 140;




        }

        /// <summary>
        /// Returns the header texts of the patient list in the sub-item order SetListview and
        /// SetPatientA use. Index 0 is assigned twice and ends with the patient ID header. The
        /// array has 43 slots, and the last one stays null.
        /// </summary>
        public string[] m_strALoadField()
        {
            string[] strA_TableHead = new string[43];
            strA_TableHead[0] = "序号";
            strA_TableHead[1] = "诊疗卡号";
            strA_TableHead[2] = "卡类型";
            strA_TableHead[3] = "病人姓名";
            strA_TableHead[4] = "本人电话";
            strA_TableHead[5] = "住址";
            strA_TableHead[6] = "住院号";
            strA_TableHead[7] = "身份证号";
            strA_TableHead[8] = "证件类型";
            strA_TableHead[9] = "出生日期";
            strA_TableHead[10] = "年龄";
            strA_TableHead[11] = "婚否";
            strA_TableHead[12] = "出生地";
            strA_TableHead[13] = "初诊日期";
            strA_TableHead[14] = "费用类别";
            strA_TableHead[15] = "状态";
            strA_TableHead[16] = "社保\\医保\\医疗证号";
            strA_TableHead[17] = "性别";
            strA_TableHead[18] = "更新日期";
            strA_TableHead[19] = "是否员工";
            strA_TableHead[20] = "电子邮箱";
            strA_TableHead[21] = "国藉";
            strA_TableHead[22] = "联系人姓名";
            strA_TableHead[23] = "联系人地址";
            strA_TableHead[24] = "联系人电话";
            strA_TableHead[25] = "联系人邮编";
            strA_TableHead[26] = "关系";
            strA_TableHead[27] = "住址邮编";
            strA_TableHead[28] = "办公室邮编";
            strA_TableHead[29] = "移动电话";
            strA_TableHead[30] = "办公室地址";
            strA_TableHead[31] = "办公室电话";
            strA_TableHead[32] = "工作单位";
            strA_TableHead[33] = "民族";
            strA_TableHead[34] = "藉贯";
            strA_TableHead[35] = "职业";
            strA_TableHead[36] = "作废日期";
            strA_TableHead[37] = "操作人员";
            strA_TableHead[0] = "病人编号";
            strA_TableHead[38] = "登记时间";
            strA_TableHead[39] = "登记人";
            strA_TableHead[40] = "资料修改时间";
            strA_TableHead[41] = "资料修改人";
            return strA_TableHead;
        }
        /// <summary>
        /// datagrid表头字段转化
        /// </summary>
        /// <param name="Text"></param>
        /// <returns></returns>

        public string m_strLoadField(string Text)
        {
            // Maps a column name (upper case, exact match) to its display header. PATIENTID_CHR
            // keeps its own name, the one m_SetDgrStyle leaves out. NAME_VCHR and FIRSTNAME_VCHR
            // share one header, and unknown names give an empty string.
            string strTableHead = "";
            switch (Text)
            {
                case "ROWNO":
                    strTableHead = "序号";
                    break;
                case "PATIENTCARDID_CHR":
                    strTableHead = "诊疗卡号";
                    break;
                case "CARDTYPE_INT":
                    strTableHead = "卡类型";
                    break;
                case "NAME_VCHR":
                    strTableHead = "病人姓名";
                    break;
                case "FIRSTNAME_VCHR":
                    strTableHead = "病人姓名";
                    break;
                case "HOMEPHONE_VCHR":
                    strTableHead = "本人电话";
                    break;
                case "HOMEADDRESS_VCHR":
                    strTableHead = "住址";
                    break;
                case "INPATIENTID_CHR":
                    strTableHead = "住院号";
                    break;
                case "IDCARD_CHR":
                    strTableHead = "身份证号";
                    break;
                case "CARDTYPE_CHR":
                    strTableHead = "证件类型";
                    break;
                case "BIRTH_DAT":
                    strTableHead = "出生日期";
                    break;
                case "MARRIED_CHR":
                    strTableHead = "婚否";
                    break;
                case "BIRTHPLACE_VCHR":
                    strTableHead = "出生地";
                    break;
                case "FIRSTDATE_DAT":
                    strTableHead = "初诊日期";
                    break;
                case "PAYTYPEID_CHR":
                    strTableHead = "费用类别";
                    break;
                case "STATUS_INT":
                    strTableHead = "状态";
                    break;
                case "INSURANCEID_VCHR":
                    strTableHead = "社保\\医保\\医疗证号";
                    break;
                case "SEX_CHR":
                    strTableHead = "性别";
                    break;
                case "MODIFY_DAT":
                    strTableHead = "更新日期";
                    break;
                case "ISEMPLOYEE_INT":
                    strTableHead = "是否员工";
                    break;
                case "EMAIL_VCHR":
                    strTableHead = "电子邮箱";
                    break;
                case "NATIONALITY_VCHR":
                    strTableHead = "国藉";
                    break;
                case "CONTACTPERSONLASTNAME_VCHR":
                    strTableHead = "联系人姓名";
                    break;
                case "CONTACTPERSONADDRESS_VCHR":
                    strTableHead = "联系人地址";
                    break;
                case "CONTACTPERSONPHONE_VCHR":
                    strTableHead = "联系人电话";
                    break;
                case "CONTACTPERSONPC_CHR":
                    strTableHead = "联系人邮编";
                    break;
                case "PATIENTRELATION_VCHR":
                    strTableHead = "关系";
                    break;
                case "HOMEPC_CHR":
                    strTableHead = "住址邮编";
                    break;
                case "OFFICEPC_VCHR":
                    strTableHead = "办公室邮编";
                    break;
                case "MOBILE_CHR":
                    strTableHead = "移动电话";
                    break;
                case "OFFICEADDRESS_VCHR":
                    strTableHead = "办公室地址";
                    break;
                case "OFFICEPHONE_VCHR":
                    strTableHead = "办公室电话";
                    break;
                case "EMPLOYER_VCHR":
                    strTableHead = "工作单位";
                    break;
                case "RACE_VCHR":
                    strTableHead = "民族";
                    break;
                case "NATIVEPLACE_VCHR":
                    strTableHead = "藉贯";
                    break;
                case "OCCUPATION_VCHR":
                    strTableHead = "职业";
                    break;
                case "DEACTIVATE_DAT":
                    strTableHead = "作废日期";
                    break;
                case "OPERATORID_CHR":
                    strTableHead = "操作人员";
                    break;
                case "PATIENTID_CHR":
                    strTableHead = "PATIENTID_CHR";
                    break;
                case "PAYTYPENAME_VCHR":
                    strTableHead = "病人类型";
                    break;
                case "GOVCARD_CHR":
                    strTableHead = "公费编号";
                    break;

                default:
                    strTableHead = "";
                    break;
            }
            return strTableHead;
        }
        #endregion

        #region 撤消病人
        public void m_RevokeRecord()
        {
        }
        #endregion

        /// <summary>
        /// Asks the service for its max card flag. "4" checks the automatic card box and disables
        /// manual card entry; anything else unchecks it and enables entry. If the call throws,
        /// neither branch runs and the controls keep their state.
        /// </summary>
        public void m_AutoGetCardID()
        {
            IPrincipal objPrincipal=null;
            string flag = "1";
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngGetMaxCard(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out flag);
                if (flag == "4")
                {


                    m_objViewer.m_cmbAutoGetCardID.Checked = true;
                    m_objViewer.txtPatientid.Enabled = false;
                }
                else
                {
                    m_objViewer.m_cmbAutoGetCardID.Checked = false;
                    m_objViewer.txtPatientid.Enabled = true;
                }
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
        }




        /// <summary>
        /// 向诊疗保险相关表插入数据
        /// </summary>
        public long m_lngInsertPatientidentityno(string pid, string paytypeid, string idno)
        {
            // An empty pay type returns -1 before any call, and a blank identity number is sent as
            // a single space. A null argument throws NullReferenceException on Trim.
            if (paytypeid.Trim() == "")
            {
                return -1;
            }
            if (idno.Trim() == "")
            {
                idno = " ";
            }
            // Returns the service result, or 0 if the call threw.
            long l_lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                l_lngRes = objService.m_lngInsertPatientidentityno(pid, paytypeid, idno, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }

        /// <summary>
        /// 根据病人ID,取出病人医保编号,如果没有返回空
        /// </summary>
        /// <param name="pid">病人ID</param>
        /// <returns></returns>
        public string m_strGetpatientidentityno(string pid, string paytypeid)
        {
            // Returns the service's number for this patient and pay type, or null if the call
            // threw. selectType ignores null or blank values; m_mthFillTextBox assigns the result
            // directly, and a null shows as empty text.
            string identityno = null;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                identityno = objService.m_strGetpatientidentityno(pid, paytypeid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return identityno;
        }

        /// <summary>
        /// 初始化公用字典
        /// </summary>
        public void m_mthInitPublicDICT()
        {
            // Resets the field and lets clsDictTool fill it by reference. The filters treat null
            // or empty as having no dictionary.
            m_dtbDict = null;
            clsDictTool objClsDictTool = new clsDictTool();
            objClsDictTool.m_mthGetALLAID_DICT_InfoArr(ref m_dtbDict);
        }

        /// <summary>
        /// 初始化公用字典
        /// </summary>
        public void m_csmthInitPublicDICT()
        {
            // Same as m_mthInitPublicDICT, for m_csdtbDict. The occupation loader and
            // m_mthGetSelectedcsDict read the result.
            m_csdtbDict = null;
            clsDictTool objClsDictTool = new clsDictTool();
            objClsDictTool.m_mthGetALLAID_csDICT_InfoArr(ref m_csdtbDict);
        }

        /// <summary>
        /// 初始化使用共同字典 2014-12-4
        /// </summary>
        public void m_mthInitPublicCSDict()
        {
            // Loads the common dictionary from the health card service. If the call throws, the
            // field stays null and every name/code lookup through it returns empty.
            m_csDictForHealthCard = null;
            long lngRes = 0;
            Inf_clsHealthCardSvc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsHealthCardSvc>();
                lngRes = objService.m_lngGetcsDict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out m_csDictForHealthCard); 
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsHealthCardSvc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
        }

       

        /// <summary>
        /// 取出指定类别字典
        /// </summary>
        /// <param name="p_intCat">字典类别</param>
        /// <returns>返回clsAIDDICT_VO[]</returns>
        private clsAIDDICT_VO[] m_mthGetSelectedDict(int p_intCat)
        {
            // Returns null when the table is absent or empty. Otherwise it returns one value
            // object per row of the kind, which may be a zero-length array; callers check both
            // cases.
            clsAIDDICT_VO[] objArrResult = null;
            if (m_dtbDict == null || m_dtbDict.Rows.Count <= 0) return objArrResult;
            DataView objDataView = new DataView(m_dtbDict);
            objDataView.RowFilter = "DICTKIND_CHR = " + p_intCat.ToString();
            DataTable objTable = objDataView.ToTable();
            objArrResult = new clsAIDDICT_VO[objTable.Rows.Count];
            for (int i = 0; i < objArrResult.Length; i++)
            {
                objArrResult[i] = new clsAIDDICT_VO();
                objArrResult[i].m_strJXCODE_CHR = objTable.Rows[i]["JXCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strWBCODE_CHR = objTable.Rows[i]["WBCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strPYCODE_CHR = objTable.Rows[i]["PYCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTNAME_VCHR = objTable.Rows[i]["DICTNAME_VCHR"].ToString().Trim();
                objArrResult[i].m_strDICTID_CHR = objTable.Rows[i]["DICTID_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTKIND_CHR = objTable.Rows[i]["DICTKIND_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTSEQID_CHR = objTable.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTDEFINECODE_VCHR = objTable.Rows[i]["DICTDEFINECODE_VCHR"].ToString().Trim();
            }
            return objArrResult;
        }


        /// <summary>
        /// 取出指定类别字典(2014-11-7 共同字典
        /// </summary>
        /// <param name="p_intCat">字典类别</param>
        /// <returns>返回clsAIDDICT_VO[]</returns>
        private clsAIDDICT_VO[] m_mthGetSelectedcsDict(int p_intCat)
        {
            // Same as m_mthGetSelectedDict over m_csdtbDict, except that m_strDICTID_CHR is read
            // from DICTSEQID_CHR, so the code and the sequence ID are equal in the result.
            clsAIDDICT_VO[] objArrResult = null;
            if (m_csdtbDict == null || m_csdtbDict.Rows.Count <= 0) return objArrResult;
            DataView objDataView = new DataView(m_csdtbDict);
            objDataView.RowFilter = "DICTKIND_CHR = " + p_intCat.ToString();
            DataTable objTable = objDataView.ToTable();
            objArrResult = new clsAIDDICT_VO[objTable.Rows.Count];
            for (int i = 0; i < objArrResult.Length; i++)
            {
                objArrResult[i] = new clsAIDDICT_VO();
                objArrResult[i].m_strJXCODE_CHR = objTable.Rows[i]["JXCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strWBCODE_CHR = objTable.Rows[i]["WBCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strPYCODE_CHR = objTable.Rows[i]["PYCODE_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTNAME_VCHR = objTable.Rows[i]["DICTNAME_VCHR"].ToString().Trim();
                objArrResult[i].m_strDICTID_CHR = objTable.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTKIND_CHR = objTable.Rows[i]["DICTKIND_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTSEQID_CHR = objTable.Rows[i]["DICTSEQID_CHR"].ToString().Trim();
                objArrResult[i].m_strDICTDEFINECODE_VCHR = objTable.Rows[i]["DICTDEFINECODE_VCHR"].ToString().Trim();
            }
            return objArrResult;
        }

        /// <summary>
        /// 使用共同字典  2014-12-4
        /// </summary>
        /// <param name="p_intCat"></param>
        /// <returns></returns>
        private clsCSDictVO[] m_mthGetcsDict(int p_intCat)
        {
            // Filters the common dictionary by kind; each entry keeps sequence ID, name, kind and
            // standard code. Returns null when the table is absent or empty.
            clsCSDictVO[] objArrResult = null;
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0) return objArrResult;
            DataView objDataView = new DataView(m_csDictForHealthCard);
            objDataView.RowFilter = "DICTKIND_CHR = " + p_intCat.ToString();
            DataTable objTable = objDataView.ToTable();
            objArrResult = new clsCSDictVO[objTable.Rows.Count];
            for (int i = 0; i < objArrResult.Length; i++)
            {
                objArrResult[i] = new clsCSDictVO();
                objArrResult[i].m_strDictSeqId = objTable.Rows[i]["dictseqid_chr"].ToString().Trim();
                objArrResult[i].m_strDictName = objTable.Rows[i]["dictname_vchr"].ToString().Trim();
                objArrResult[i].m_strDictKind = objTable.Rows[i]["dictkind_chr"].ToString().Trim();
                objArrResult[i].m_strStandardCode = objTable.Rows[i]["standardcode_vchr"].ToString().Trim();
            }
            return objArrResult;
        }

        /// <summary>
        /// 证件号转年龄，性别
        /// </summary>
        public bool m_blnIDCardToAge()
        {
            // Blank input returns true with no changes. Lengths other than 15 or 18 show a message
            // at the box, focus it, select its text and return false.
            string pcode = m_objViewer.txtIDCard.Text.Trim();
            if (pcode != "")
            {
                if ((pcode.Length != 15) && (pcode.Length != 18))
                {
                    frmShowMessage_plus objMessagePlus = new frmShowMessage_plus();
                    objMessagePlus.m_mthShowByTextBox(m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                    m_objViewer.txtIDCard.Focus();
                    m_objViewer.txtIDCard.SelectAll();
                    return false;
                }
                DateTime minTime;//最小时间
                // For 15 characters, positions 6 to 11 are read as a two-digit year, month and
                // day, and "19" is prefixed to the year. The birth date box and age are set before
                // the date is validated.
                if (pcode.Length == 15)
                {
                    try
                    {
                        string strtemp = "";
                        strtemp = string.Format("19{0}-{1}-{2}", pcode.Substring(6, 2), pcode.Substring(8, 2), pcode.Substring(10, 2));
                        m_objViewer.m_dtpBirthDate.Text = strtemp + " 00:00";
                        m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(strtemp, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        minTime = Convert.ToDateTime(strtemp);
                        // The last character's parity sets sex: even selects index 1 and odd index
                        // 0. A non-digit last character leaves sex unchanged.
                        if (char.IsDigit(pcode, 14))
                        {
                            double number = double.Parse(pcode.Substring(14, 1));
                            if (Math.IEEERemainder(number, 2) == 0)
                            {
                                m_objViewer.cboSex.SelectedIndex = 1;
                            }
                            else
                            {
                                m_objViewer.cboSex.SelectedIndex = 0;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any parse failure, including a birth part that is not a valid date, is
                        // reported with the same message as a wrong length.
                        frmShowMessage_plus objMessagePlus = new frmShowMessage_plus();
                        objMessagePlus.m_mthShowByTextBox(m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                        m_objViewer.txtIDCard.Focus();
                        m_objViewer.txtIDCard.SelectAll();
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        string strtemp = "";
                        // For 18 characters, positions 6 to 13 are read as year, month and day,
                        // and the 17th character (index 16) gives the sex parity in the same way.
                        strtemp = string.Format("{0}-{1}-{2}", pcode.Substring(6, 4), pcode.Substring(10, 2), pcode.Substring(12, 2));
                        m_objViewer.m_dtpBirthDate.Text = strtemp + " 00:00";
                        m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(strtemp, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        minTime = Convert.ToDateTime(strtemp);
                        if (char.IsDigit(pcode, 16))
                        {
                            double number = double.Parse(pcode.Substring(16, 1));
                            if (Math.IEEERemainder(number, 2) == 0)
                            {
                                m_objViewer.cboSex.SelectedIndex = 1;
                            }
                            else
                            {
                                m_objViewer.cboSex.SelectedIndex = 0;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        frmShowMessage_plus objMessagePlus = new frmShowMessage_plus();
                        objMessagePlus.m_mthShowByTextBox(m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                        m_objViewer.txtIDCard.Focus();
                        m_objViewer.txtIDCard.SelectAll();
                        return false;
                    }
                }

                // A birth date later than the local current time is rejected with the same
                // message. The birth date and age boxes already hold the parsed values at that
                // point.
                if (minTime > DateTime.Now)
                {
                    frmShowMessage_plus objMessagePlus = new frmShowMessage_plus();
                    objMessagePlus.m_mthShowByTextBox(m_objViewer.txtIDCard, "身份证号输入不正确，请重新输入。");
                    m_objViewer.txtIDCard.Focus();
                    m_objViewer.txtIDCard.SelectAll();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断是否红岩村保险
        /// </summary>
        /// <returns></returns>
        public bool m_blnCheckhzylPayType(string strName, string strIdCard, out clsPatientHzyl_VO objVo)
        {
            // True only when the service returns a positive result and a non-null object. objVo
            // carries that object and stays null if the call threw.
            bool blIsHzylPat = false;
            long l_lngRes = 0;
            objVo = null;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                l_lngRes = objService.m_lngCheckhzylPayType(objPrincipal, strName, strIdCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objVo);
                if (l_lngRes > 0 && objVo != null)
                    blIsHzylPat = true;
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return blIsHzylPat;
        }

        /// <summary>
        /// 加载红岩村医保就诊卡（身份证）信息
        /// </summary>
        public bool m_blnLoadHzylInfo(string strIdcard)
        {
            // System parameter "0032" holds pay type IDs separated by semicolons. Only when the
            // current pay type's ID is among them is the ID number checked through
            // m_blnCheckhzylPayType.
            bool blNewProcedure = false;
            //红岩村医保，声明变量，将值先进行临时保存
            List<string> ListKeyID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,"0032"),';');
            // Same lookup as selectType: the selected pay type name gives a rownum, and
            // Paytypeid[rownum] is the ID compared with the list.
            DataView objDataView = (DataView)m_objViewer.lblDistrict.Tag;
            objDataView.RowFilter = "paytypename_vchr = '" + m_objViewer.cobPaytypeid.txtValuse + "'";
            int result1 = 0;
            if (objDataView.Count > 0)
            {
                result1 = int.Parse(objDataView[0]["rownum"].ToString());
            }
            string strPaytypid = Paytypeid[result1];//费用类型ID
            bool blReadSfz = false;
            foreach (string str in ListKeyID)
            {
                if (strPaytypid == str)
                {
                    blReadSfz = true;
                    break;
                }
            }
            //如果是红岩村保险，读取本地身份证，并比较当前姓名，如果不一样，则初始化界面
            if (blReadSfz)
            {
                string strSfz = m_objViewer.txtIDCard.Text.Trim();
                clsPatientHzyl_VO objVo = null;
                // The name argument is empty, so only the ID number identifies the person in this
                // check.
                if (m_blnCheckhzylPayType("", strSfz, out objVo))
                {
                    if (objVo != null)
                    {
                        //保存当前病人类型值，诊疗或者其他数据还要显示
                        string strTemp = m_objViewer.cobPaytypeid.txtValuse;
                        string strAge = m_objViewer.m_Age.Text;
                        string strDate = m_objViewer.m_dtpBirthDate.Text;

                        // When the returned name differs from the form, Reset clears the form and
                        // the method returns true. The save caption then follows m_blNewCare from
                        // the last card lookup.
                        if (!m_objViewer.txtPatientName.Text.Trim().Equals(objVo.m_strName))
                        {
                            blNewProcedure = true;
                            Reset();
                            if (!m_blNewCare)
                            {
                                m_objViewer.btnSave.Text = "修改 F2";
                                m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                            }
                            if (m_blNewCare)
                            {
                                m_objViewer.btnSave.Text = "保存 F2";
                            }
                        }
                        // The pay type, birth date and age saved before the possible Reset are put
                        // back. The returned object then fills name, sex, insurance number, ID
                        // number and birth place.
                        m_SetcobPaytypeid(strTemp);
                        m_objViewer.txtPatientName.Text = objVo.m_strName;
                        m_objViewer.cboSex.SelectedIndex = m_intSetSex(objVo.m_strSex);
                        m_objViewer.m_dtpBirthDate.Text = strDate;
                        m_objViewer.m_Age.Text = strAge;
                        m_objViewer.txtInsuranceID.Text = objVo.m_strInsuranceNo;
                        m_objViewer.txtIDCard.Text = objVo.m_strIdCardNo;
                        m_objViewer.txtBirthPlace.txtValuse = objVo.m_strVillageCode;
                    }
                }
            }
            return blNewProcedure;
        }


        /// <summary>
        /// 调用C/S医院信息
        /// </summary>
        public void m_mthLoadOldSysPatintInfo()
        {
            // Works only in save mode: a caption containing the edit text shows an error and
            // returns.
            if (m_objViewer.btnSave.Text.Contains("修改"))
            {
                System.Windows.Forms.MessageBox.Show("调历史病人资料必须是在【保存】状态。\r\n\r\n请点【清空】键", "警告", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            frmInputOldNo frmNo = new frmInputOldNo();
            if (frmNo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Row 0 of the dialog's record table is read by fixed column names; an empty table
                // throws here.
                DataRow dtRow = frmNo.m_dtPatRecord.Rows[0];
                m_objViewer.txtPatientName.Text = dtRow["name"].ToString().Trim();
                m_objViewer.cboSex.SelectedIndex = m_intSetSex(dtRow["sex"].ToString().Trim());
                if (dtRow["date_of_birth"].ToString().Trim() != string.Empty)
                {
                    // A present birth date is reformatted to minutes; a blank one gets the same
                    // default as Reset.
                    m_objViewer.m_dtpBirthDate.Text = Convert.ToDateTime(dtRow["date_of_birth"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
                }
                else
                { m_objViewer.m_dtpBirthDate.Text = "1900-01-01 00:00"; }
                m_objViewer.txtIDCard.Text = dtRow["id_no"].ToString().Trim();
                m_objViewer.txtAddress.Text = dtRow["mailing_address"].ToString().Trim();
                m_objViewer.txtPhone.Text = dtRow["phone_number_home"].ToString().Trim();
                m_objViewer.txtContactpersonFirstaName.Text = dtRow["next_of_kin"].ToString().Trim();

                m_objViewer.m_txtRace.Text = dtRow["nation"].ToString().Trim();//民族


                m_objViewer.txtHomepc.Text = dtRow["phone_number_home"].ToString().Trim();
                m_objViewer.txtOfficephone.Text = dtRow["phone_number_business"].ToString().Trim();

                m_objViewer.txtContactpersonPhone.Text = dtRow["next_of_kin_phone"].ToString().Trim();
                m_objViewer.txtContactpersonpc.Text = dtRow["next_of_kin_zip_code"].ToString().Trim();
                m_objViewer.txtContactpersonAddress.Text = dtRow["next_of_kin_addr"].ToString().Trim();
                // With an ID number, m_blnIDCardToAge overwrites birth date, age and sex from it.
                // Otherwise the age is computed from the birth date, and a failure there is
                // ignored.
                if (dtRow["id_no"].ToString().Trim() != string.Empty)
                {
                    m_blnIDCardToAge();
                }
                else
                {
                    if (dtRow["date_of_birth"].ToString().Trim() != string.Empty)
                    {
                        try
                        {
                            m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd HH:mm:ss"), clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                        catch { }
                    }
                }
                // OldPatient_VO records the old record's ID, name, pay type name and number. A
                // non-empty pay type name also selects the pay type and puts the number in the
                // insurance box.
                m_objViewer.OldPatient_VO = new clsOldPatient_VO();
                m_objViewer.OldPatient_VO.strPatientID = dtRow["patient_id"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPatientName = dtRow["name"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPayTypeName = dtRow["paytypeid_vchr"].ToString().Trim();
                m_objViewer.OldPatient_VO.strPayTypeNO = dtRow["paytypeno_vchr"].ToString().Trim();
                if (m_objViewer.OldPatient_VO.strPayTypeName != string.Empty)
                {
                    m_SetcobPaytypeid(m_objViewer.OldPatient_VO.strPayTypeName);
                    m_objViewer.txtInsuranceID.Text = m_objViewer.OldPatient_VO.strPayTypeNO;
                }
                m_objViewer.cobPaytypeid.Focus();
            }
        }

        /// <summary>
        /// 取得病人单位
        /// </summary>
        public long m_lngGetUnits(out DataTable dtResult)
        {
            // dtResult stays null unless the service sets it. Returns the service result, or 0 if
            // the call threw.
            dtResult = null;
            long l_lngRes = 0;
            Inf_clsPatient_Supported_Svc objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                l_lngRes = objService.m_lngGetAcctUnitsList(null, null, true, false, false, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception exp)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
            }
            finally
            {
                if (objService != null)
                    objService = null;
            }
            return l_lngRes;
        }

        /// <summary>
        /// 在界面上选费用类别
        /// </summary>
        /// <param name="p_strPaytypeName"></param>
        public void m_SetcobPaytypeid(string p_strPaytypeName)
        {
            // The form's change handler is called directly with null sender and arguments, right
            // after the text is set.
            m_objViewer.cobPaytypeid.txtValuse = p_strPaytypeName;
            m_objViewer.cobPaytypeid_m_evtChange(null,null);
        }
        /// <summary>
        /// 把VO值设置到页面
        /// </summary>
        /// <param name="p_objSSCarderVO"></param>
        public void mthSetSSCarderInfoToForm(clsSSCarder_VO p_objSSCarderVO)
        {
            // Null input does nothing. Sex code "0" maps to female, "1" to male, and anything else
            // to the unknown text, which m_intSetSex resolves to 2 in the old mode and 3 when
            // strSet is "1". A null sex code throws.
            if (p_objSSCarderVO == null)
                return;

            m_objViewer.txtPatientName.Text = p_objSSCarderVO.strSSCarderName;
            if (p_objSSCarderVO.strSSCarderSex.Equals("0"))
                m_objViewer.cboSex.SelectedIndex = m_intSetSex("女");
            else if (p_objSSCarderVO.strSSCarderSex.Equals("1"))
                m_objViewer.cboSex.SelectedIndex = m_intSetSex("男");
            else
                m_objViewer.cboSex.SelectedIndex = m_intSetSex("不详");
            m_objViewer.m_dtpBirthDate.Text = p_objSSCarderVO.strSSCarderBirthday;
            m_objViewer.txtIDCard.Text = p_objSSCarderVO.strSSCarderID;
            m_objViewer.txtAddress.Text = p_objSSCarderVO.strSSCarderHomePlace;


        }

        /// <summary>
        /// Converts a sex name to a cboSex index. When strSet is "1": male 0, female 1, the two
        /// unknown names 2 and 3, other text 3, null 4. Otherwise: male 0, female 1, anything else
        /// or null 2. m_lngGetSex adds one to these to number its items.
        /// </summary>
        internal int m_intSetSex(string p_strSex)
        {
            int n = 2;
            if (m_objViewer.strSet == "1")
            {
                if (p_strSex == null)
                {
                    return 4;
                }
                switch (p_strSex.Trim())
                {
                    case "男":
                        n = 0;
                        break;
                    case "女":
                        n = 1;
                        break;
                    case "未知性别":
                        n = 2;
                        break;
                    case "未说明的性别":
                        n = 3;
                        break;
                    default:
                        n = 3;
                        break;
                }
            }
            else
            {
                if (p_strSex == null)
                {
                    return n;
                }
                switch (p_strSex.Trim())
                {
                    case "男":
                        n = 0;
                        break;
                    case "女":
                        n = 1;
                        break;
                    default:
                        n = 2;
                        break;
                }
            }
            return n;

        }

        /// <summary>
        /// Reverse of m_intSetSex for the indexes it handles. Any other index, including -1 for no
        /// selection, gives the default unknown text.
        /// </summary>
        internal string m_strGetSex(int intIndex)
        {
            string strSex = "不详";
            if (m_objViewer.strSet == "1")
            {
                switch (intIndex)
                {
                    case 0:
                        strSex = "男";
                        break;
                    case 1:
                        strSex = "女";
                        break;
                    case 2:
                        strSex = "未知性别";//未知
                        break;
                    case 3:
                        strSex = "未说明的性别";
                        break;
                }
            }
            else
            {
                switch (intIndex)
                {
                    case 0:
                        strSex = "男";
                        break;
                    case 1:
                        strSex = "女";
                        break;
                }
            }
            return strSex;
        }


        /// <summary>
        /// Validates the ID box with m_blnIDCardToAge and stops if that fails. It then looks for
        /// patients already registered with the given ID number.
        /// </summary>
        public void m_lngGetYBPatientRegister(string p_strIDCard)
        {
            long l_lngRes = 0;
            bool m_blnSecceed = m_blnIDCardToAge();
            if (m_blnSecceed)
            {
                //清除参数
                DataTable objResult = null;
                Inf_clsPatient_Supported_Svc objService = null;

                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                    //通过身份证查询已登记的患者
                    l_lngRes = objService.m_lngGetPatientInformation2(p_strIDCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objResult);
                    #region 解密
                    if (objResult != null && objResult.Rows.Count > 0)
                    {
                        for (int i = 0; i < objResult.Rows.Count; i++)
                        {
                            if (objResult.Columns.Contains("homephone_vchr"))
                            {
                                if (objResult.Rows[i]["homephone_vchr"] != System.Convert.DBNull)
                                {
                                    if (!string.IsNullOrEmpty(objResult.Rows[i]["homephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objResult.Rows[i]["homephone_vchr"].ToString().Trim()))
                                    {
                                        objResult.Rows[i]["homephone_vchr"] = clsEncryptCommon.Decrypt(objResult.Rows[i]["homephone_vchr"].ToString().Trim());

                                    }
                                }
                            }
                            if (objResult.Columns.Contains("officephone_vchr"))
                            {
                                if (objResult.Rows[i]["officephone_vchr"] != System.Convert.DBNull)
                                {
                                    if (!string.IsNullOrEmpty(objResult.Rows[i]["officephone_vchr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objResult.Rows[i]["officephone_vchr"].ToString().Trim()))
                                    {
                                        objResult.Rows[i]["officephone_vchr"] = clsEncryptCommon.Decrypt(objResult.Rows[i]["officephone_vchr"].ToString().Trim());
                                    }
                                }
                            }
                            if (objResult.Columns.Contains("mobile_chr"))
                            {
                                if (objResult.Rows[i]["mobile_chr"] != System.Convert.DBNull)
                                {
                                    if (!string.IsNullOrEmpty(objResult.Rows[i]["mobile_chr"].ToString().Trim()) && clsEncryptCommon.isEncrypt(objResult.Rows[i]["mobile_chr"].ToString().Trim()))
                                    {
                                        objResult.Rows[i]["mobile_chr"] = clsEncryptCommon.Decrypt(objResult.Rows[i]["mobile_chr"].ToString().Trim());
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception exp)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + exp.Message);
                }
                finally
                {
                    if (objService != null)
                        objService = null;
                }
                // Found patients are shown in frmSameNameWarning. When the user picks a card
                // number different from the current one, that card is loaded through m_QulForCare
                // and m_Orientation, and a card that exists switches the form to edit mode.
                if (l_lngRes > 0 && objResult.Rows.Count > 0)
                {
                    //查询到患者 弹出窗体
                    frmSameNameWarning objSame = new frmSameNameWarning();
                    objSame.Text = "此身份证已经在HIS系统登记";
                    objSame.dataGridView1.DataSource = objResult;
                    objSame.dataGridView1.Refresh();
                    objSame.ShowDialog();

                    //从登记信息返回再通过  保险登记返回  同时满足返回的卡号不是原始卡号时才进行记载病人信息操作
                    if (objSame.strPatientCardNO != "" && objSame.strPatientCardNO != m_objViewer.txtPatientid.Text.Trim())
                    {
                        m_objViewer.txtPatientid.Text = objSame.strPatientCardNO;
                        long result = m_QulForCare();
                        m_Orientation();
                        //判断录入病人及医保卡有无相同病人（本医院病人）
                        if (result == 0)
                        {
                            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                            m_objViewer.btnSave.Text = "修改 F2";
                        }
                    }
                }
                else
                {
                    // The insurance register lookup runs only for city code "005" and only when
                    // the hjalriria has no patient with this ID.
                    if (m_objViewer.m_strYBCity == "005")
                    {
                        clsInsGZYBRegister_VO m_insVo = null;
                        string strEmpId = string.Empty;
                        clsInsInterface objInsInterface = new clsInsInterface();
                        // The clsInsInterface call gets an empty employee ID. A negative result or
                        // a null object shows a message and returns; otherwise name and employer
                        // are filled and focus moves to the pay type box.
                        l_lngRes = objInsInterface.m_lngGZYBMZGetRegisterInfo(strEmpId, p_strIDCard, 1, ref m_insVo);
                        if (l_lngRes < 0)
                        {
                            MessageBox.Show("连接医保系统信息失败，请联系管理员。", "门诊登记", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        if (m_insVo == null)
                        {
                            MessageBox.Show("获取医保系统信息失败，请先在医保系统登记。", "门诊登记", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        m_objViewer.txtPatientName.Text = m_insVo.XM;
                        m_objViewer.txtEmployer.Text = m_insVo.DWMC;
                        m_objViewer.cobPaytypeid.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// 根据代码获取名称
        /// </summary>
        /// <param name="p_intCat"></param>
        /// <param name="p_strCode"></param>
        /// <returns></returns>
        public string m_strGetNameByCode(int p_intCat, string p_strCode)
        {
            // Returns the trimmed name from the first common dictionary row of the kind whose
            // standard code equals the given text. An absent table or no match gives empty, and a
            // null code is compared as an empty literal.
            clsCSDictVO objVo = null;
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0) return "";
            DataView objDataView = new DataView(m_csDictForHealthCard);
            objDataView.RowFilter = " dictkind_chr = " + p_intCat.ToString() + " and standardcode_vchr ='" + p_strCode + "'";
            DataTable objTable = objDataView.ToTable();
            if (!(objTable.Rows.Count > 0))
            {
                return "";
            }
            objVo = new clsCSDictVO();
            objVo.m_strDictName = objTable.Rows[0]["dictname_vchr"].ToString().Trim();
            return objVo.m_strDictName;
        }

        /// <summary>
        /// 根据实物名称获取代码
        /// </summary>
        /// <param name="p_intCat"></param>
        /// <param name="p_strName"></param>
        /// <returns></returns>
        public string m_strGetCodeByName(int p_intCat, string p_strName)
        {
            // Reverse lookup: the name is matched with LIKE and the first row's standard code is
            // returned. Without wildcards LIKE acts as equality, while a * or % in the name acts
            // as a DataView wildcard.
            clsCSDictVO objVo = null;
            if (m_csDictForHealthCard == null || m_csDictForHealthCard.Rows.Count <= 0) return "";
            DataView objDataView = new DataView(m_csDictForHealthCard);
            objDataView.RowFilter = " dictkind_chr = " + p_intCat.ToString() + " and dictname_vchr like '" + p_strName + "'";
            DataTable objTable = objDataView.ToTable();
            if (!(objTable.Rows.Count > 0))
            {
                return "";
            }
            objVo = new clsCSDictVO();
            objVo.m_strDictName = objTable.Rows[0]["standardcode_vchr"].ToString().Trim();
            return objVo.m_strDictName;
        }
        /// <summary>
        /// 查询身份证和卡号状态,根据查询结果,调用建立新患者的卡接口.
        /// </summary>
        /// <param name="p_intPara">接口参数,1为通过卡号查询;2为 通过身份证查询;3为通过姓名查询</param>
        public void m_setPatientInfoByIDCard(int p_intPara)
        {
            // Mode 1 looks up by card number, after the card status check below passes. Mode 2
            // looks up by ID number, and mode 3 by name and phone. Matches are listed in
            // frmShowHealthCardInfo, and the row chosen there fills the form.
            long l_lngRes = 0;

            //患者基本信息
            List<clsHealthCardVO> healthCardVOList = null;
            //错误信息
            clsOperationErrorInfo objErrorInfo = null;

            //用户卡类型
            string strIDCardType = string.Empty;
            string strCardType = string.Empty;
            string strUserID = string.Empty;
            string strUserName = string.Empty;

            string strHjalririaID = string.Empty;
            string strHISUniqueID = string.Empty;
            string m_strCode = string.Empty;
            string strDepartmentCode = string.Empty;

            //得到卡类型的代码
            strIDCardType = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());
            strCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            strUserID = m_objViewer.LoginInfo.m_strEmpID;
            strUserName = m_objViewer.LoginInfo.m_strEmpName;
            strDepartmentCode = m_objViewer.LoginInfo.m_strDepartmentID;

            //获取医院hjalririaInfo.ini文件中的标准代码
            clsIniFile objIni = new clsIniFile(System.Windows.Forms.Application.StartupPath + "\\Hjalririainfo.ini");
            m_strCode = objIni.ReadString("hjalririainfo", "standardcode", "");
            // The standard code read from Hjalririainfo.ini is passed to every manager call. For
            // the three listed values, the department code comes from objDomain and the employee
            // number replaces the employee ID.
            if (m_strCode == "455369082" || m_strCode == "G34094304"||m_strCode=="455364169")
            {
                //根据营业厅的科室ID取科室代码,科室代码为省疾控的科室代码
                l_lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDepartmentCode);
                strUserID = m_objViewer.LoginInfo.m_strEmpNo;
            }


            //当用户通过卡号进行查询时调用
            if (p_intPara == 1)
            {
                clsCardInfo cardInfo = new clsCardInfo();
                // Unless the status call succeeds with status "0" and no error object, the method
                // returns without any message.
                l_lngRes = clsManager.m_lngSearchCardStatus(m_strCode, strDepartmentCode, strUserID, strUserName, strHjalririaID, strHISUniqueID, strCardType, m_objViewer.txtPatientid.Text.Trim(), ref objErrorInfo, ref cardInfo);

                //当不存在返回错误和病人卡信息时应该提示可重新发卡的信息
                if (l_lngRes <= 0 || cardInfo == null || cardInfo.m_strStatusCode != "0" || objErrorInfo != null)
                {
                    return;
                }

                //获取病人信息
                l_lngRes = clsManager.m_lngGetPersonInfo(m_objViewer.txtPatientid.Text.Trim(), strCardType, "", "", m_strCode, strDepartmentCode, strUserID, strUserName, strHjalririaID, strHISUniqueID, ref objErrorInfo, ref healthCardVOList);

            }
            //当用户通过身份证进行查询时调用
            else if (p_intPara == 2)
            {
                l_lngRes = clsManager.m_lngGetPersonInfo(m_objViewer.txtIDCard.Text.Trim(), strIDCardType, "", "", m_strCode, strDepartmentCode, strUserID, strUserName, strHjalririaID, strHISUniqueID, ref objErrorInfo, ref healthCardVOList);
            }

            //通过姓名和联系方式查询时调用
            else if (p_intPara == 3)
            {
                l_lngRes = clsManager.m_lngGetPersonInfo("", "", m_objViewer.txtPatientName.Text.Trim(), m_objViewer.txtPhone.Text.Trim(), m_strCode, strDepartmentCode, strUserID, strUserName, strHjalririaID, strHISUniqueID, ref objErrorInfo, ref healthCardVOList);
            }

            //如果返回0时,说明卡片无效,可以选择补卡,写新卡等操作
            if (l_lngRes <= 0 && objErrorInfo != null)
            {
                //弹出错误信息
                System.Windows.Forms.MessageBox.Show(objErrorInfo.m_strErrorContent);
                // A non-positive result with an error object shows and logs the message. An error
                // object with a positive result falls through to the list check.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objErrorInfo.m_strErrorContent);
              
            }
            else if (healthCardVOList != null && healthCardVOList.Count > 0)
            {
                //展示给用户查看信息
                frmShowHealthCardInfo objfrmShowHealthCardInfo = new frmShowHealthCardInfo();

                //设置列表的数据
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Clear();
                // Column order is card number, type, status, name, sex, ID number, ID type,
                // address. The selection code below reads sub-items 0 to 7 by these positions.
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("卡号", 140, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("卡类型", 90, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("卡状态", 70, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("姓名", 90, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("性别", 70, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("证件号码", 140, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("证件类型", 100, HorizontalAlignment.Center);
                objfrmShowHealthCardInfo.lvwPatientInfo.Columns.Add("家庭地址", 180, HorizontalAlignment.Center);

                //显示患者信息给用户选择
                for (int i = 0; i < healthCardVOList.Count; i++)
                {
                    // A person with no card list gets one row with blank card fields and the
                    // form's own ID number and ID type.
                    if (healthCardVOList[i].cardinfo == null)
                    {
                        string strSex = m_strGetNameByCode(1004689, healthCardVOList[i].sex);
                        string strStreet = healthCardVOList[i].province + healthCardVOList[i].city + healthCardVOList[i].county + healthCardVOList[i].town + healthCardVOList[i].village + healthCardVOList[i].houseNumber;
                        ListViewItem objLvi = new ListViewItem(new string[] { "", "", "", healthCardVOList[i].name, strSex, m_objViewer.txtIDCard.Text.Trim(), m_objViewer.cobIDCardType.txtValuse.Trim(), strStreet });
                        objLvi.Tag = healthCardVOList[i];
                        objfrmShowHealthCardInfo.lvwPatientInfo.Items.Add(objLvi);
                    }
                    else
                    {
                        bool bolIsNormal = false; //用于记录该卡身份证对应信息是否正常
                        for (int j = 0; j < healthCardVOList[i].cardinfo.Count; j++)
                        {
                            // Only cards of type "0" or "1" whose status is not the cancelled text
                            // produce rows. A person none of whose cards qualifies gets one
                            // blank-card row below.
                            if ((healthCardVOList[i].cardinfo[j].m_strType.Trim() == "0" || healthCardVOList[i].cardinfo[j].m_strType.Trim() == "1") && healthCardVOList[i].cardinfo[j].m_strStatus != "注销")
                            {
                                bolIsNormal = true;
                                //姓名调身份证号进行查询时的情况
                                if (p_intPara == 2)
                                {
                                    //用中间件返回的卡类型进行转换
                                    string strHealthCardName = m_strGetNameByCode(1006813, healthCardVOList[i].cardinfo[j].m_strType);
                                    string strSex = m_strGetNameByCode(1004689, healthCardVOList[i].sex);
                                    string strStreet = healthCardVOList[i].province + healthCardVOList[i].city + healthCardVOList[i].county + healthCardVOList[i].town + healthCardVOList[i].village + healthCardVOList[i].houseNumber;
                                    ListViewItem objLvi = new ListViewItem(new string[] { healthCardVOList[i].cardinfo[j].m_strNumber, strHealthCardName, healthCardVOList[i].cardinfo[j].m_strStatus, healthCardVOList[i].name, strSex, m_objViewer.txtIDCard.Text.Trim(), m_objViewer.cobIDCardType.txtValuse.Trim(), strStreet });
                                    objLvi.Tag = healthCardVOList[i];
                                    objfrmShowHealthCardInfo.lvwPatientInfo.Items.Add(objLvi);
                                }
                                //卡号进行查询或者通过姓名\联系方式进行查询时的情况
                                else if (p_intPara == 1 || p_intPara == 3)
                                {
                                    //用中间件返回的卡类型进行转换
                                    string strHealthCardName = m_strGetNameByCode(1006813, healthCardVOList[i].cardinfo[j].m_strType);
                                    string strSex = m_strGetNameByCode(1004689, healthCardVOList[i].sex);
                                    string strStreet = healthCardVOList[i].province + healthCardVOList[i].city + healthCardVOList[i].county + healthCardVOList[i].town + healthCardVOList[i].village + healthCardVOList[i].houseNumber;
                                    string strIDCardNumber = string.Empty;
                                    string strcardinfo = string.Empty;
                                    // In modes 1 and 3 the ID shown is the first entry's, or that
                                    // of the first entry of type "01" when one exists.
                                    if (healthCardVOList[i].idcardinfo != null && healthCardVOList[i].idcardinfo.Count > 0)
                                    {
                                        strIDCardNumber = healthCardVOList[i].idcardinfo[0].m_strNumber;
                                        strcardinfo = m_strGetNameByCode(1004027, healthCardVOList[i].idcardinfo[0].m_strType);
                                        for (int n = 0; n < healthCardVOList[i].idcardinfo.Count; n++)
                                        {
                                            if (healthCardVOList[i].idcardinfo[n].m_strType == "01")
                                            {
                                                strIDCardNumber = healthCardVOList[i].idcardinfo[n].m_strNumber;
                                                strcardinfo = m_strGetNameByCode(1004027, healthCardVOList[i].idcardinfo[n].m_strType);
                                                break;
                                            }
                                        }
                                    }
                                    ListViewItem objLvi = new ListViewItem(new string[] { healthCardVOList[i].cardinfo[j].m_strNumber, strHealthCardName, healthCardVOList[i].cardinfo[j].m_strStatus, healthCardVOList[i].name, strSex, strIDCardNumber, strcardinfo, strStreet });
                                    objLvi.Tag = healthCardVOList[i];
                                    objfrmShowHealthCardInfo.lvwPatientInfo.Items.Add(objLvi);
                                }
                            }
                        }
                        //处理卡状态为已注销的病人信息

                        //如果该卡身份证对应项不存在或者全是注销状态
                        if (!bolIsNormal)
                        {
                            string strSex = m_strGetNameByCode(1004689, healthCardVOList[i].sex);
                            string strStreet = healthCardVOList[i].province + healthCardVOList[i].city + healthCardVOList[i].county + healthCardVOList[i].town + healthCardVOList[i].village + healthCardVOList[i].houseNumber;
                            ListViewItem objLvi = new ListViewItem(new string[] { "", "", "", healthCardVOList[i].name, strSex, m_objViewer.txtIDCard.Text.Trim(), m_objViewer.cobIDCardType.txtValuse.Trim(), strStreet });
                            objLvi.Tag = healthCardVOList[i];
                            objfrmShowHealthCardInfo.lvwPatientInfo.Items.Add(objLvi);
                        }
                    }
                }
                //调用窗口展示信息

                //若有数据,显示窗口
                if (objfrmShowHealthCardInfo.lvwPatientInfo.Items.Count > 0)
                {
                    // ShowDialog blocks until the user closes the window; row 0 is selected only
                    // afterwards.
                    objfrmShowHealthCardInfo.ShowDialog();
                    //默认选中第一行
                    objfrmShowHealthCardInfo.lvwPatientInfo.Items[0].Selected = true;
                    //如果不为空,则有卡号或者身份证另外的查询,将卡信息填到页面上
                    if (objfrmShowHealthCardInfo.m_strPatientCardID != "" || objfrmShowHealthCardInfo.m_strIDCardNO != "")
                    {
                        for (int i = 0; i < objfrmShowHealthCardInfo.lvwPatientInfo.Items.Count; i++)
                        {
                            //如果点击确认按钮时,m_strPatientCardID 不为空,表示通过点击按钮确认时,可以根据卡号判断用户选择的这一行
                            //如果点击确认按钮时,m_strPatientCardID 为空,卡状态为“正常”下的条件判断
                                if ((objfrmShowHealthCardInfo.m_strPatientCardID == objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[0].Text.Trim() && objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[2].Text.Trim() == "正常") || (objfrmShowHealthCardInfo.m_strPatientCardID == "" && objfrmShowHealthCardInfo.m_strIDCardNO == objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[5].Text.Trim()))
                                {
            
                                    //取出行内的tag数据
                                    clsHealthCardVO h = (clsHealthCardVO)objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].Tag;
                                    // The row fills the form when its card number is the chosen
                                    // one with normal status, or, with no card chosen, when its ID
                                    // number is the chosen one. The loop does not stop, so a later
                                    // matching row overwrites an earlier one.
                                    m_objViewer.txtPatientid.Text = objfrmShowHealthCardInfo.m_strPatientCardID;
                                    m_objViewer.cobCardType.txtValuse = objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[1].Text.Trim();
                                    m_objViewer.txtIDCard.Text = objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[5].Text.Trim();
                                    m_objViewer.cobIDCardType.txtValuse = objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[6].Text.Trim();
                                    m_objViewer.txtPatientName.Text = objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[3].Text.Trim();


                                    //性别转化 0-男 1-女 2- 未知性别 3- 未说明的性别
                                    string strSex = string.Empty;
                                    // Sex names from dictionary kind 1004689 become the numbered
                                    // combo texts built by m_lngGetSex; an unmatched name sets an
                                    // empty text.
                                    if (objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[4].Text.Trim() == "男性")
                                    {
                                        strSex = "1-男";
                                    }
                                    else if (objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[4].Text.Trim() == "女性")
                                    {
                                        strSex = "2-女";
                                    }
                                    else if (objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[4].Text.Trim() == "未知的性别")
                                    {
                                        strSex = "3-未知性别";
                                    }
                                    else if (objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[4].Text.Trim() == "未说明的性别")
                                    {
                                        strSex = "4-未说明的性别";
                                    }
                                    m_objViewer.cboSex.Text = strSex;

                                    m_objViewer.m_dtpBirthDate.Text = h.birthday.ToString("yyyy-MM-dd hh:mm:ss");
                                    // Codes from the returned person are turned into names with
                                    // the common kinds for nationality, race, marital status and
                                    // occupation; unknown codes give empty boxes.
                                    m_objViewer.m_txtNationality.Text = m_strGetNameByCode(1004692, h.nationality);
                                    m_objViewer.m_txtRace.Text = m_strGetNameByCode(1004694, h.nation);
                                    m_objViewer.cobMarried.Text = m_strGetNameByCode(1004690, h.maritalStatus);
                                    m_objViewer.m_txtOccupation.Text = m_strGetNameByCode(1004696, h.occupationalCategory);

                                    //联系方式
                                    m_objViewer.txtPhone.Text = h.phone;
                                    m_objViewer.txtMobile.Text = h.mphone;
                                    m_objViewer.txtEmail.Text = h.email;

                                    //联系人信息及单位信息的填充 单位表里没有的值为空
                                    m_objViewer.txtAddress.Text = objfrmShowHealthCardInfo.lvwPatientInfo.Items[i].SubItems[7].Text.Trim();
                                    m_objViewer.txtContactpersonFirstaName.Text = h.m_strContactPersonName;//默认联系人
                                    m_objViewer.txtContactpersonPhone.Text = h.m_strContactTelePhone;
                                    m_objViewer.txtRelation.Text = h.m_strContactRelation;
                                    m_objViewer.txtContactpersonAddress.Text = h.m_strContactPersonAddress;
                                    m_objViewer.txtOfficephone.Text = h.m_strEmployerTelephone;
                                    m_objViewer.txtOfficeAddress.Text = h.m_strEmployerAddress;
                                    m_objViewer.txtEmployer.Text = h.m_strEmployerName;
                                    //判断加载病人是新病人还是已存在病人
                                    l_lngRes = objDomain.m_lngCheckPatientCard(objfrmShowHealthCardInfo.m_strPatientCardID);
                                    if (l_lngRes == 3)//存在 修改
                                    {
                                        m_objViewer.btnSave.Text = "修改 F2";
                                    }
                                    else// 不存在则保存
                                    {
                                        m_objViewer.btnSave.Text = "保存 F2";
                                    }
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 调用省疾控的接口进行建卡操作
        /// </summary>
        public void m_mthCreateNewCard()
        {
            // Prepares the same user and department values as m_setPatientInfoByIDCard, turns form
            // names into dictionary codes, and calls m_lngCreateNewCard with status "0", the
            // normal status text and both dates set to now. Exceptions and any returned error
            // object are shown in message boxes.
            long l_lngRes = 0;

            string strIDType = string.Empty;
            string strCardType = string.Empty;
            string strUserID = string.Empty;
            string strUserName = string.Empty;
            string strWrittenHjalririaCode = string.Empty;
            string strWrittenDepartmentCode = string.Empty;
            string m_strCode = string.Empty;
            string strDepartmentCode = string.Empty;

            string strSex = string.Empty;
            string strNationality = string.Empty;
            string strNation = string.Empty;
            string strMaritalStatus = string.Empty;
            string strOccupationalCategory = string.Empty;

            string strContactRelation = string.Empty;
            string strBirthday = string.Empty;

            //得到卡类型的代码
            strIDType = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());

            strCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            strUserID = m_objViewer.LoginInfo.m_strEmpID;
            strUserName = m_objViewer.LoginInfo.m_strEmpName;

            strDepartmentCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获取医院hjalririaInfo.ini文件中的标准代码
            clsIniFile objIni = new clsIniFile(System.Windows.Forms.Application.StartupPath + "\\Hjalririainfo.ini");
            m_strCode = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (m_strCode == "455369082" || m_strCode == "G34094304" || m_strCode == "455364169")
            {
                //根据营业厅的科室ID取科室代码,科室代码为省疾控的科室代码
                l_lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDepartmentCode);
                strUserID = m_objViewer.LoginInfo.m_strEmpNo;
            }


            string strSexForOne = "";
            // Matching uses Contains, so a numbered combo text such as "1-" followed by the male
            // name still maps, whatever prefix it carries.
            if (m_objViewer.cboSex.Text.Trim().Contains("男"))
            {//1-男
                strSexForOne = "男性";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("女"))
            {//2-女
                strSexForOne = "女性";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("未知性别"))
            {//3- 未知性别
                strSexForOne = "未知的性别";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("未说明的性别"))
            {//4- 未说明的性别
                strSexForOne = "未说明的性别";
            }

            strSex = m_strGetCodeByName(1004689, strSexForOne); //性别 0-男 1-女 2- 未知性别 3- 未说明的性别
            strNationality = m_strGetCodeByName(1004692, m_objViewer.m_txtNationality.Text.Trim());
            strNation = m_strGetCodeByName(1004694, m_objViewer.m_txtRace.Text.Trim());
            strMaritalStatus = m_strGetCodeByName(1004690, m_objViewer.cobMarried.Text.Trim());
            strOccupationalCategory = m_strGetCodeByName(1004696, m_objViewer.m_txtOccupation.Text.Trim());

            strContactRelation = m_strGetCodeByName(1004686, m_objViewer.txtRelation.Text.Trim());
            // The birth date text is reformatted and later parsed back to DateTime; both steps run
            // outside the try, so an invalid date throws to the caller.
            strBirthday = Convert.ToDateTime(m_objViewer.m_dtpBirthDate.Text).ToString("yyyy-MM-ddThh:mm:ssZ");

            //调用实际写入的方法
            clsOperationErrorInfo objErrorInfo = null;
            try
            {
                l_lngRes = clsManager.m_lngCreateNewCard(m_strCode, strDepartmentCode, strUserID, strUserName, strWrittenHjalririaCode, strWrittenDepartmentCode, strCardType, m_objViewer.txtPatientid.Text.Trim(), m_objViewer.txtVerfyNumber.Text.Trim(), m_strCode, "0", "正常", System.DateTime.Now, System.DateTime.Now, "", "", "", strIDType, m_objViewer.txtIDCard.Text.Trim(), m_objViewer.txtPatientName.Text, strSex, Convert.ToDateTime(strBirthday), m_objViewer.txtAddress.Text.Trim(), strNationality, strNation, strMaritalStatus, strOccupationalCategory, m_objViewer.txtPhone.Text.Trim(), m_objViewer.txtMobile.Text.Trim(), m_objViewer.txtEmail.Text, m_objViewer.txtContactpersonFirstaName.Text, "", strContactRelation, m_objViewer.txtEmployer.Text, m_objViewer.txtOfficephone.Text.Trim(), ref objErrorInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            //弹出错误信息
            if (objErrorInfo != null)
            {
                MessageBox.Show(objErrorInfo.m_strErrorContent);
            }
        }

        /// <summary>补卡后修改病人信息</summary>
        public void m_mthUpdatePatientInfo()
        {
            // Same preparation as m_mthCreateNewCard, then m_lngUpdatePersonInfo with an empty
            // verification number and the birth date picker text converted directly.
            long l_lngRes = 0;
            string strIDType = string.Empty;
            string strCardType = string.Empty;
            string strUserID = string.Empty;
            string strUserName = string.Empty;

            string strWrittenHjalririaCode = string.Empty;
            string strWrittenDepartmentCode = string.Empty;
            string m_strCode = string.Empty;
            string strDepartmentCode = string.Empty;
            string strSex = string.Empty;


            string strNationality = string.Empty;
            string strNation = string.Empty;
            string strMaritalStatus = string.Empty;
            string strOccupationalCategory = string.Empty;
            string strContactRelation = string.Empty;

            //得到卡类型的代码
            strIDType = m_strGetCodeByName(1004027, m_objViewer.cobIDCardType.txtValuse.Trim());

            strCardType = m_strGetCodeByName(1006813, m_objViewer.cobCardType.txtValuse.Trim());
            strUserID = m_objViewer.LoginInfo.m_strEmpID;
            strUserName = m_objViewer.LoginInfo.m_strEmpName;

            strDepartmentCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获取医院hjalririaInfo.ini文件中的标准代码
            clsIniFile objIni = new clsIniFile(System.Windows.Forms.Application.StartupPath + "\\Hjalririainfo.ini");
            m_strCode = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (m_strCode == "455369082" || m_strCode == "G34094304" || m_strCode == "455364169")
            {
                //根据营业厅的科室ID取科室代码,科室代码为省疾控的科室代码
                l_lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDepartmentCode);
                strUserID = m_objViewer.LoginInfo.m_strEmpNo;
            }


            string strSexForOne = "";
            if (m_objViewer.cboSex.Text.Trim().Contains("男"))
            {//1-男
                strSexForOne = "男性";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("女"))
            {//2-女
                strSexForOne = "女性";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("未知性别"))
            {//3- 未知性别
                strSexForOne = "未知的性别";
            }
            else if (m_objViewer.cboSex.Text.Trim().Contains("未说明的性别"))
            {//4- 未说明的性别
                strSexForOne = "未说明的性别";
            }
            strSex = m_strGetCodeByName(1004689, strSexForOne); //性别 0-男 1-女 2- 未知性别 3- 未说明的性别
            strNationality = m_strGetCodeByName(1004692, m_objViewer.m_txtNationality.Text.Trim());
            strNation = m_strGetCodeByName(1004694, m_objViewer.m_txtRace.Text.Trim());
            strMaritalStatus = m_strGetCodeByName(1004690, m_objViewer.cobMarried.Text.Trim());
            strOccupationalCategory = m_strGetCodeByName(1004696, m_objViewer.m_txtOccupation.Text.Trim());

            strContactRelation = m_strGetCodeByName(1004686, m_objViewer.txtRelation.Text.Trim());

            clsOperationErrorInfo objErrorInfo = null;
            try
            {
                l_lngRes = clsManager.m_lngUpdatePersonInfo(m_strCode, strDepartmentCode, strUserID, strUserName, strWrittenHjalririaCode, strWrittenDepartmentCode, strCardType, m_objViewer.txtPatientid.Text.Trim(), "", m_strCode, "0", "正常", System.DateTime.Now, System.DateTime.Now, "", "", "", strIDType, m_objViewer.txtIDCard.Text.Trim(), m_objViewer.txtPatientName.Text, strSex, Convert.ToDateTime(m_objViewer.m_dtpBirthDate.Text), m_objViewer.txtAddress.Text.Trim(), strNationality, strNation, strMaritalStatus, strOccupationalCategory, m_objViewer.txtPhone.Text.Trim(), m_objViewer.txtMobile.Text.Trim(), m_objViewer.txtEmail.Text, m_objViewer.txtContactpersonFirstaName.Text, "", strContactRelation, m_objViewer.txtEmployer.Text, m_objViewer.txtOfficephone.Text.Trim(), ref objErrorInfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            //弹出错误信息
            if (objErrorInfo != null)
            {
                MessageBox.Show(objErrorInfo.m_strErrorContent);
            }
        }


        /// <summary>
        /// Returns true when the person lookup for the card fails (non-positive result) or returns
        /// any person. It returns false only for a positive result with an empty list.
        /// </summary>
        public bool m_bolCardRegisted(string p_strPatientCardID, string p_strCardType)
        {
            long l_lngRes = 0;
            bool blnRegist = false;

            string strUserID = string.Empty;
            string strUserName = string.Empty;

            string strHjalririaID = string.Empty;
            string strHISUniqueID = string.Empty;
            string m_strCode = string.Empty;
            string strDepartmentCode = string.Empty;

            strUserID = m_objViewer.LoginInfo.m_strEmpID;
            strUserName = m_objViewer.LoginInfo.m_strEmpName;

            strDepartmentCode = m_objViewer.LoginInfo.m_strDepartmentID;
            //获取医院hjalririaInfo.ini文件中的标准代码
            clsIniFile objIni = new clsIniFile(System.Windows.Forms.Application.StartupPath + "\\Hjalririainfo.ini");
            m_strCode = objIni.ReadString("hjalririainfo", "standardcode", "");
            if (m_strCode == "455369082" || m_strCode == "G34094304" || m_strCode == "455364169")
            {
                //根据营业厅的科室ID取科室代码,科室代码为省疾控的科室代码
                l_lngRes = objDomain.m_lngGetDeptCodeByID(m_objViewer.LoginInfo.m_strDepartmentID.Trim(), out strDepartmentCode);
                strUserID = m_objViewer.LoginInfo.m_strEmpNo;
            }

            //获取病人信息
            List<clsHealthCardVO> healthCardVOList = new List<clsHealthCardVO>();
            //错误信息
            clsOperationErrorInfo objErrorInfo = null;
            l_lngRes = clsManager.m_lngGetPersonInfo(p_strPatientCardID, p_strCardType, "", "", m_strCode, strDepartmentCode, strUserID, strUserName, strHjalririaID, strHISUniqueID, ref objErrorInfo, ref healthCardVOList);

            if (l_lngRes <= 0)
            {
                blnRegist = true;
            }
            else
            {
                if (healthCardVOList.Count > 0)
                {
                    blnRegist = true;
                }
                else
                {
                    blnRegist = false;
                }
            }
            return blnRegist;
        }
        /// <summary>
        /// Sets the reader's Flag and runs it. On a zero return it extracts the text between
        /// p_strItem and its closing tag from Data; any other return gives an empty string.
        /// </summary>
        public string strGetSSCardInfo(AxCRW p_axCRW, string p_strFlag, string p_strItem)
        {
            string strValue = string.Empty;
            string strSSCardInfoItem = string.Empty;
            p_axCRW.Flag = p_strFlag;
            if (p_axCRW.Run() == 0)
            {
                strValue = p_axCRW.Data;
                strSSCardInfoItem = strGetSSCardInfoItem(strValue, p_strItem);
            }
            return strSSCardInfoItem;
        }
        private string strGetSSCardInfoItem(string p_strSSCardInfo, string p_strItem)
        {

            string strValue = string.Empty;
            int intPosition = 0;
            int intLength = 0;
            // Example: for the text "<1002><姓名>abc</姓名></1002>" and the item "<姓名>", the start is
            // just after the opening tag and the length ends at the closing tag, giving "abc". A
            // null p_strSSCardInfo throws.
            intPosition = p_strSSCardInfo.IndexOf(p_strItem, 0) + p_strItem.Length;
            // The closing tag is built by replacing "<" with "</", so p_strItem must be an opening
            // tag such as "<姓名>". If either tag is absent, IndexOf returns −1 and the length
            // comes out negative, in which case an empty string is returned.
            intLength = p_strSSCardInfo.IndexOf(p_strItem.Replace("<", "</"), 0) - intPosition;
            if (intLength < 0)
                return strValue;
            strValue = p_strSSCardInfo.Substring(intPosition, intLength).ToString().Trim();

            return strValue;
        }

        /// <summary>
        /// Reads three blocks from the reader (flags 1001, 1002 and 1040), each wrapped in its own
        /// tag. It fills card number, ID number, name, sex, race, birth place, birth date and
        /// address from tagged items inside them, and sets the card type to the fixed card name.
        /// </summary>
        public void mthSetSSCarderInfo(AxCRW p_axCRW)
        {
            string strCardInfo = strGetSSCardInfo(p_axCRW, "1001", "<1001>");
            string strPersonInfo = strGetSSCardInfo(p_axCRW, "1002", "<1002>");
            string strHomeInfo = strGetSSCardInfo(p_axCRW, "1040", "<1040>");
            m_objViewer.txtPatientid.Text = strGetSSCardInfoItem(strCardInfo, "<卡号>");
            m_objViewer.txtIDCard.Text = strGetSSCardInfoItem(strPersonInfo, "<公民身份号码>");
            m_objViewer.txtPatientName.Text = strGetSSCardInfoItem(strPersonInfo, "<姓名>");
            string strSex = strGetSSCardInfoItem(strPersonInfo, "<性别>");
            // The sex code goes through dictionary kind 1004689 to a name and then to the numbered
            // combo text; an unmatched name leaves cboSex unchanged.
            string strSexName = m_strGetNameByCode(1004689, strSex);
            // 1-男 2-女
            if (strSexName == "男性")
            {
                m_objViewer.cboSex.Text = "1-男";
            }
            else if (strSexName == "女性")
            {
                m_objViewer.cboSex.Text = "2-女";
            }
            else if (strSexName == "未知的性别")
            {
                m_objViewer.cboSex.Text = "3-未知性别";
            }
            else if (strSexName == "未说明的性别")
            {
                m_objViewer.cboSex.Text = "4-未说明的性别";
            }
            string strRace = strGetSSCardInfoItem(strPersonInfo, "<民族>");
            m_objViewer.m_txtRace.txtValuse = m_strGetNameByCode(1004694, strRace);
            m_objViewer.txtBirthPlace.txtValuse = strGetSSCardInfoItem(strPersonInfo, "<出生地>");
            string strBirthDay = strGetSSCardInfoItem(strPersonInfo, "<出生日期>");
            // The birth date is read as eight digits and rewritten as year-month-day; a non-empty
            // value shorter than eight characters throws ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(strBirthDay))
            {
                m_objViewer.m_dtpBirthDate.Text = strBirthDay.Substring(0, 4) + "-" + strBirthDay.Substring(4, 2) + "-" + strBirthDay.Substring(6, 2);
            }
            m_objViewer.txtAddress.Text = strGetSSCardInfoItem(strHomeInfo, "<住址>");
            m_objViewer.cobCardType.txtValuse = "市民卡";
        }

    }
}
