/*
 * Shows a patient record in the registration form's patient list and input controls, and fills the
 * form from a health card, an ID card or an automatically issued card number. SetListview builds
 * one list row from a patient value object and puts it first in lsvPatientA with the object as its
 * Tag. It then calls m_mthFillTextBox, so the list and the form show the same patient, and the
 * save button switches to modify text. m_mthFillTextBox writes the edit controls from the object,
 * looks up the pay type and identity number, draws the health-card QR code, and ends by calling
 * m_mthCopyTo on the object with m_PatientVO. The health card and ID card methods fill only
 * identity and contact boxes and leave the age to m_blnIDCardToAge, while m_lngGetAutoCard asks
 * the patient service for a new number and converts it by a system setting.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Barcode;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.Control;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Interface;
using jalmeDor.HealthCard;
using jalmeDor.Pub.ReadCard;
using System.Drawing;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 业务逻辑类
    ///
    /// SetListview：设置 Listview
    /// m_mthFillTextBox: 填充文本框
    /// m_HealthFillTextBox:
    /// m_IDCardFillTextBox:
    /// m_lngGetAutoCard:
    ///
    /// </summary>
    public partial class clsController_Patient : clsController_Base
    {
        /// <summary>
        /// Set the Listview information.
        /// </summary>
        public void SetListview(IPrincipal p_objPrincipal,
            jalmeDor.Opd.ValueObject.clsPatient_VO objPatienVO, jalmeDor.Opd.ValueObject.clsclsPatientIdxVO objPatienIdxVO, jalmeDor.Opd.ValueObject.clsPatientCardVO objPatienCardVO)
        {
            // The order of the Add calls below fixes which column each value lands in; adding or
            // removing one shifts every later column by one.
            ListViewItem objSelectListViewItem = new ListViewItem();
            objSelectListViewItem.Text = objPatienVO.m_strPATIENTID_CHR;
            // PatientID is kept on the controller because m_mthFillTextBox, called at the end of
            // this method, passes it to m_strGetpatientidentityno.
            PatientID = objPatienVO.m_strPATIENTID_CHR;
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strPatientCardID);

            objSelectListViewItem.SubItems.Add(objPatienVO.m_strFIRSTNAME_VCHR);
    
            // The mobile box as typed on the form wins over the stored home phone, so this column
            // can show a number that is not in the value object.
            if (!string.IsNullOrEmpty(m_objViewer.txtMobile.Text.Trim()))
            {
                objSelectListViewItem.SubItems.Add(m_objViewer.txtMobile.Text.Trim());
            }
            else
            {
                objSelectListViewItem.SubItems.Add(objPatienVO.m_strHOMEPHONE_VCHR);
            }
           
          
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strHOMEADDRESS_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strINPATIENTID_CHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strIDCARD_CHR);
            // Text that Convert.ToDateTime cannot parse, such as a stored age, is shown as
            // stored.
            string strBirthText = objPatienVO.m_strBIRTH_DAT;
            try
            {
                strBirthText = Convert.ToDateTime(objPatienVO.m_strBIRTH_DAT).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (FormatException)
            { }
            objSelectListViewItem.SubItems.Add(strBirthText);
            // 年龄用准确的出生日期和系统时间来获取
            string m_strAge = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objSelectListViewItem.SubItems.Add(m_strAge);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strMARRIED_CHR);  
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strBIRTHPLACE_VCHR);
            // An empty first-visit date gives an empty cell; a non-empty value must be text that
            // Convert.ToDateTime accepts.
            if (!string.IsNullOrEmpty(objPatienVO.m_strFIRSTDATE_DAT))
                objSelectListViewItem.SubItems.Add(Convert.ToDateTime(objPatienVO.m_strFIRSTDATE_DAT).ToShortDateString());
            else
                objSelectListViewItem.SubItems.Add("");

            objSelectListViewItem.SubItems.Add(objPatienVO.strPatType);
           
            // The status number is compared as text: 1 shows valid, 0 invalid, -1 history, and any
            // other value an empty cell, so the column count stays the same in every case.
            switch (objPatienVO.m_intSTATUS_INT.ToString().Trim())
            {
                case "1":
                    objSelectListViewItem.SubItems.Add("有效");// 病人的状态
                    break;
                case "0":
                    objSelectListViewItem.SubItems.Add("无效");// 病人的状态
                    break;
                case "-1":
                    objSelectListViewItem.SubItems.Add("历史");// 病人的状态
                    break;
                default:
                    objSelectListViewItem.SubItems.Add("");
                    break;
            }
            // One column holds the first non-empty of the difficulty, government card and
            // insurance numbers, in that order; for example, with no difficulty value but a
            // government card number, the card number is shown and the insurance number is
            // ignored.
            if (objPatienVO.m_strDIFFICULTY_VCHR != "" && objPatienVO.m_strDIFFICULTY_VCHR != null)
                objSelectListViewItem.SubItems.Add(objPatienVO.m_strDIFFICULTY_VCHR);
            else if (objPatienVO.m_strGOVCARD_CHR != "" && objPatienVO.m_strGOVCARD_CHR != null)
                objSelectListViewItem.SubItems.Add(objPatienVO.m_strGOVCARD_CHR);
            else if (objPatienVO.m_strINSURANCEID_VCHR != "" && objPatienVO.m_strINSURANCEID_VCHR != null)
                objSelectListViewItem.SubItems.Add(objPatienVO.m_strINSURANCEID_VCHR);
            else
                objSelectListViewItem.SubItems.Add("");


            objSelectListViewItem.SubItems.Add(objPatienVO.m_strSEX_CHR);

            objSelectListViewItem.SubItems.Add(objPatienVO.m_strMODIFY_DAT);

          

            // Only an employee flag of 1 shows yes; 0 or any other value shows no.
            if (objPatienVO.m_intISEMPLOYEE_INT.ToString().Trim() == "1")
                objSelectListViewItem.SubItems.Add("是");
            else
                objSelectListViewItem.SubItems.Add("否");
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strEMAIL_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strNATIONALITY_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strCONTACTPERSONADDRESS_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strCONTACTPERSONPHONE_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strCONTACTPERSONPC_CHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strPATIENTRELATION_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strHOMEPC_CHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strOFFICEPC_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strMOBILE_CHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strOFFICEADDRESS_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strOFFICEPHONE_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strEMPLOYER_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strRACE_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strNATIVEPLACE_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strOCCUPATION_VCHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strSalesmanName);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strSourceChannelName);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strDEACTIVATE_DAT);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strOPERATORNAME_CHR);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strRegistertime_dat);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strRegisterName_vchr);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strModifytime_dat);
            objSelectListViewItem.SubItems.Add(objPatienVO.m_strModifyName_vchr);
          
            if (objPatienVO.m_blnIsVip)
                objSelectListViewItem.SubItems.Add("是"); 
            else 
                objSelectListViewItem.SubItems.Add("否");
              objSelectListViewItem.SubItems.Add(objPatienVO.m_strPatientCategory);

          
            // The new row goes to the top of the list; the list is not cleared, so rows added
            // earlier stay below it.
            m_objViewer.lsvPatientA.Items.Insert(0, objSelectListViewItem);
            // IndexOf finds the row just inserted, at position 0; the Tag then holds the whole
            // value object so it travels with the row.
            int i = m_objViewer.lsvPatientA.Items.IndexOf(objSelectListViewItem);
            m_objViewer.lsvPatientA.Items[i].Tag = objPatienVO;
            m_objViewer.lsvPatientA.Items[i].Selected = true;
            m_objViewer.lsvPatientA.Items[i].Focused = true;

            // The form is filled after the row is selected, keeping the list and the edit controls
            // on the same patient; the button text then switches to the modify caption.
            m_mthFillTextBox(objPatienVO);
            m_objViewer.btnSave.Text = "修改 F2";

          
            // The Tag keeps the name as it stood right after filling, separate from any later edit
            // in the box.
            m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
        }

        /// <summary>
        /// 填充每个TextBox
        /// </summary>
        /// <param name="objPatienVO"></param>
        public void m_mthFillTextBox(jalmeDor.Opd.ValueObject.clsPatient_VO objPatienVO)
        {
            // The flag is set before the null check, so it is true even when the method returns
            // without filling anything.
            m_objViewer.m_blnFlag = true;
            // 先判断病人号是否为空，若不空，则填充文本框，否则不再执行
            if (objPatienVO.m_strPatientCardID == null)
            {
                // Only a null card number stops here; an empty string still fills the whole form.
                return;
            }
            m_objViewer.chkPCardEnable.Checked = true;
            m_objViewer.txtPatientid.Text = objPatienVO.m_strPatientCardID;
            m_objViewer.txtPatientName.Text = objPatienVO.m_strFIRSTNAME_VCHR;
            
            m_objViewer.txtPhone.Text = objPatienVO.m_strHOMEPHONE_VCHR;
            m_objViewer.txtAddress.Text = objPatienVO.m_strHOMEADDRESS_VCHR;
            m_objViewer.chkIsVIP.Checked = objPatienVO.m_blnIsVip;
            m_objViewer.txtIDCard.Text = objPatienVO.m_strIDCARD_CHR;
            m_objViewer.m_ImgEmpFingerprint.Image = objPatienVO.m_imgFingerprint;
            m_objViewer.m_ImgEmpFingerprint.Tag = objPatienVO.m_byteFinger ;
            DateTime dtNow = clsOpdPublic.m_dtGetCurrentTime();
            try
            {
                // Assigning the stored birth text to the picker throws if it is not a date, which
                // sends control to the catch branch that treats the text as an age in years.
                m_objViewer.m_dtpBirthDate.Text = objPatienVO.m_strBIRTH_DAT;
                int m_intYear = dtNow.Year - m_objViewer.m_dtpBirthDate.Value.Year;
                m_objViewer.m_Age.Text = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT, clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);

                // Strips a midnight time part so the picker text shows only the date; a value
                // ending in 00:00:00 loses that suffix.
                m_objViewer.m_dtpBirthDate.Text = m_objViewer.m_dtpBirthDate.Text.Replace(" 00:00:00", "").Replace("00:00", "");

            }
            catch
            {
                // Here the stored value is read as a whole number of years: an age of 30 gives a
                // birth date on the first of January, 30 years before the current year, and the
                // age box shows the stored 30.
                m_objViewer.m_Age.Text = objPatienVO.m_strBIRTH_DAT;
                int m_intYear = dtNow.Year - Convert.ToInt32(m_objViewer.m_Age.Text.Trim());

                string m_strYear = m_intYear.ToString() + "-01-01 ";
                m_objViewer.m_dtpBirthDate.Text = m_strYear;
            }

            m_objViewer.cobMarried.Text = objPatienVO.m_strMARRIED_CHR;
            m_objViewer.txtBirthPlace.txtValuse = objPatienVO.m_strBIRTHPLACE_VCHR;
            m_objViewer.dtpFirstDate.Text = objPatienVO.m_strFIRSTDATE_DAT;
           
            m_objViewer.cobPaytypeid.txtValuse = objPatienVO.strPatType;

            m_objViewer.cobRegisterTypeID.txtValuse = objPatienVO.m_strRegisterTypeName;

            // Order matters: the pay type combo is set first, selectType then yields the pay type
            // ID, and that ID with PatientID chooses which identity number fills the insurance
            // box.
            m_SetcobPaytypeid(objPatienVO.strPatType);

            m_strPayTypeID = selectType();

            // PatientID is the value SetListview sets before calling this method; when this method
            // is called directly, it holds whatever was set last.
            m_objViewer.txtInsuranceID.Text = m_strGetpatientidentityno(PatientID, m_strPayTypeID);
         

            m_objViewer.cboPatientSource.SelectedValue = objPatienVO.m_strOPDPATIENTSOURCES_CHR;
         
            // The sex text is turned into the combo's key by m_strGetSexId before it is selected.
            m_objViewer.cboSex.SelectedValue = m_strGetSexId(objPatienVO.m_strSEX_CHR);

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
            m_objViewer.txtRelation.Text = objPatienVO.m_strPATIENTRELATION_VCHR;
            m_objViewer.txtHomepc.Text = objPatienVO.m_strHOMEPC_CHR;
            m_objViewer.txtMobile.Text = objPatienVO.m_strMOBILE_CHR;
            m_objViewer.txtOfficeAddress.Text = objPatienVO.m_strOFFICEADDRESS_VCHR;
            m_objViewer.txtOfficephone.Text = objPatienVO.m_strOFFICEPHONE_VCHR;
            m_objViewer.txtEmployer.Text = objPatienVO.m_strEMPLOYER_VCHR;
            m_objViewer.m_txtRace.txtValuse = objPatienVO.m_strRACE_VCHR;
            m_objViewer.m_txtNativeplace.txtValuse = objPatienVO.m_strNATIVEPLACE_VCHR;
            m_objViewer.m_txtOccupation.Text = objPatienVO.m_strOCCUPATION_VCHR;
            m_objViewer.txtDeactivateDate.Text = objPatienVO.m_strDEACTIVATE_DAT;
            m_objViewer.txtOperatorid.Text = objPatienVO.m_strSalesmanName;
            m_objViewer.txtOperatorid.Tag = objPatienVO.m_strSalesmanId;
            m_objViewer.strSelectedOperatorId = objPatienVO.m_strSalesmanId;
            m_objViewer.strSelectedOperatorName = objPatienVO.m_strSalesmanName;


            m_objViewer.txtSource.Tag = objPatienVO.m_strSourceChannelId;
            m_objViewer.txtSource.Text = objPatienVO.m_strSourceChannelName;
            m_objViewer.strSelectedSourceId = objPatienVO.m_strSourceChannelId;
            m_objViewer.strSelectedSourceName = objPatienVO.m_strSourceChannelName;

            m_objViewer.cmbRQFL.txtValuse = objPatienVO.m_strPatientCategory;
            // With strSet equal to 1 the blood type text is written as is; otherwise it is mapped
            // to a fixed index. The field is trimmed in both branches, so it must not be null.
            if (m_objViewer.strSet=="1")
                m_objViewer.comBloodType.Text = objPatienVO.m_strBLOODTYPE_CHR.Trim();
            else
            {
                // Index 0 is the empty entry, then A, B, AB, O and unknown at 1 to 5, so the combo
                // items must be in this order; a value not listed leaves the current selection
                // unchanged.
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

            // Allergy flag 1 shows present, 0 shows none found, and any other number shows not
            // known.
            if (objPatienVO.m_intIFALLERGIC_INT.ToString() == "1")
                m_objViewer.comIFALLERGIC.Text = "有";
            else if (objPatienVO.m_intIFALLERGIC_INT.ToString() == "0")
                m_objViewer.comIFALLERGIC.Text = "未发现";
            else
                m_objViewer.comIFALLERGIC.Text = "不知道";

            m_objViewer.ALLERGICDESC.Text = objPatienVO.m_strALLERGICDESC_VCHR;
            

            // 读取图像
            m_objViewer.picImage = objPatienVO.m_imgPatient;
            
            ListViewItem objSelectedItem = null;
            // The loop checks the first row whose first column equals the district and stops
            // there; rows before it are unchecked, and rows after it keep their earlier check
            // state.
            for (int i = 0; i < m_objViewer.m_lsvDistrict.Items.Count; i++)
            {
                objSelectedItem = m_objViewer.m_lsvDistrict.Items[i];
                if (string.Equals(objSelectedItem.SubItems[0].Text, objPatienVO.m_strDistrict))
                {
                    objSelectedItem.Checked = true;
                    break;
                }
                objSelectedItem.Checked = false;
            }
            m_objViewer.lblDistrict.Text = objPatienVO.m_strDistrict;
            // The government organisation code is filled only for this hjalriria when that derived
            // version is off, and only if the box exists and is visible.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.三九第二附属医院 && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.门综病历GZBLY))
            {
                if (m_objViewer.txtGovOrgCode != null && m_objViewer.txtGovOrgCode.Visible)
                {
                    m_objViewer.txtGovOrgCode.Text = objPatienVO.m_strGovOrgCode;
                }
            }

            // The street is filled only when the combo is visible and the record has a street ID;
            // otherwise the combo keeps what it showed before.
            if (m_objViewer.m_cobStreetInfo.Visible)
            {
                if (!string.IsNullOrEmpty(objPatienVO.m_strStreetInfoID))
                {
                    m_objViewer.m_cobStreetInfo.txtValuse = objPatienVO.m_strStreetName; ;
                    m_objViewer.m_cobStreetInfo.Tag = objPatienVO.m_strStreetInfoID;
                }
            }
            // 发证机关
            m_objViewer.m_txtIDCarAuthorOrg.Text = objPatienVO.m_strIDCarAuthorOrg;
            
            // 显示健康卡二维码
            if (!string.IsNullOrWhiteSpace(objPatienVO.m_strERHCQrCode))
            {
                try
                {
                    // A 200 by 200 QR bitmap is built from the stored code; any failure while
                    // building it falls back to the no-barcode image, as does a blank code.
                    clsQRcode ercodeBarCode = new clsQRcode(200, 200, objPatienVO.m_strERHCQrCode);
                    Image erBarCodeimage = ercodeBarCode.CreatQRcodeBitmap();
                    m_objViewer.picQRCode.Image = erBarCodeimage;
                }
                catch
                {
                    m_objViewer.picQRCode.Image = Opd.Register.Gui.Properties.Resources.NoBarCode;//显示红色的叉叉图片
                }
            }
            else
            {
                m_objViewer.picQRCode.Image = Opd.Register.Gui.Properties.Resources.NoBarCode;//显示红色的叉叉图片
            }
            // Runs last, after every control is set, calling m_mthCopyTo on the shown record with
            // the controller's m_PatientVO.
            objPatienVO.m_mthCopyTo(m_PatientVO);
            
            
        }
   
        /// <summary>
        /// Get the information of HealthCard
        /// </summary>
        /// <param name="p_HealthCard"></param>
        public void m_HealthFillTextBox(clsHealthCardVO p_HealthCard)
        {
            // The card's mobile number is used both as the patient card number and as the mobile,
            // so both boxes show the same value.
            m_objViewer.txtPatientid.Text = p_HealthCard.mphone;

            m_objViewer.txtMobile.Text = p_HealthCard.mphone;
            m_objViewer.txtPatientName.Text = p_HealthCard.name;
            m_objViewer.txtPhone.Text = p_HealthCard.phone;
            m_objViewer.txtAddress.Text = p_HealthCard.address;
            m_objViewer.txtIDCard.Text = p_HealthCard.idCard;
            DateTime dtNow = clsOpdPublic.m_dtGetCurrentTime();


            try
            {
             
                // The age comes from the ID number just written to txtIDCard; any exception is
                // swallowed so the occupation below is still filled.
                this.m_blnIDCardToAge();
            }
            catch
            { }
            m_objViewer.m_txtOccupation.Text = p_HealthCard.occupationalCategory;
        }

        /// <summary>
        /// Get the information of IDCard
        /// </summary>
        /// <param name="p_IDCard"></param>
        public void m_IDCardFillTextBox(jalmeDor.Opd.ValueObject.clsPatient_VO p_IDCard)
        {
            // Each field is trimmed, so name, race, address and ID number must be non-null here.
            m_objViewer.txtPatientName.Text = p_IDCard.m_strFIRSTNAME_VCHR.Trim();
            m_objViewer.m_txtRace.txtValuse = p_IDCard.m_strRACE_VCHR.Trim();
            m_objViewer.txtAddress.Text = p_IDCard.m_strHOMEADDRESS_VCHR.Trim();
            m_objViewer.txtIDCard.Text = p_IDCard.m_strIDCARD_CHR.Trim();
            DateTime dtNow = clsOpdPublic.m_dtGetCurrentTime();

            try
            {
            
                // The age is again derived from the ID number box, and any exception from it is
                // ignored.
                this.m_blnIDCardToAge();
            }
            catch
            { }

           
            
        }

        /// <summary>
        /// 【m_lngGetAutoCard】
        /// 自动生成病历号
        /// </summary>
        public void m_lngGetAutoCard()
        {
            // Starts empty so that if the service call fails, the conversion below still runs,
            // with an empty number.
            string strPatientID = "";
            Inf_clsPatientSvc objInf_clsPatientSvc = null;
            try
            {
                objInf_clsPatientSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                // The new card number comes back through the out parameter.
                objInf_clsPatientSvc.m_mthGetCardNO(out strPatientID);
            }
            catch (Exception ex)
            {
                // Errors are only written to the log; nothing is shown to the user and the method
                // carries on to the conversion.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件Inf_clsPatientSvc.m_mthGetCardNO)操作异常，" + ex.ToString());
            }
            finally
            {
                if (objInf_clsPatientSvc != null)
                {
                    // This only clears the local reference; no close or dispose call is made on
                    // the proxy here.
                    objInf_clsPatientSvc = null;
                }
            }

            // 对自动生成的病人号进行转换
            string strRealPatientID = clsAotoPatientCard.m_strConvertAutoCardNo(clsGlobalParameterSettingTool.s_strGetSysSettingValue("0000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1", strPatientID);
            // The conversion is switched by system setting 0000 for the current hjalriria: a value
            // of 1 passes true to m_strConvertAutoCardNo, anything else false, and the result
            // replaces the patient number box.
            m_objViewer.txtPatientid.Text = strRealPatientID;
        }
    }
}
