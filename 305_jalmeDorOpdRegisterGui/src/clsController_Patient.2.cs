/*
 * Moves patient data between the registration form and patient value objects for the outpatient
 * patient controller. SetPatientVOUpdate reads the form's controls into a patient object, a
 * patient index object and a patient card object. It resolves pay type and street IDs through
 * DataViews kept in label Tags, and it can refuse with a prompt when a district is required.
 * m_ViewRecord fetches the selected patient through the patient service proxy, hands it to
 * m_mthFillTextBox and switches the form into edit mode. m_mthModifyVo builds a lighter patient
 * object from the raw control text, and m_mthCompare checks a patient object field by field
 * against the stored m_PatientVO.
 */
using jalmeDor.Opd.ValueObject;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Register.Gui
{
    public partial class clsController_Patient : clsController_Base
    {
        /// <summary>
        /// All three out objects are created before any check, so on a false return the caller
        /// still gets partly filled objects and must rely on the bool. The only false return is the
        /// district check near the end; every other path returns true.
        /// </summary>
        public bool SetPatientVOUpdate(out clsPatient_VO objPatienVO, out clsclsPatientIdxVO objPatienIdxVO, out clsPatientCardVO objPatienCardVO)
        {
            objPatienVO = new clsPatient_VO();
            // The patient ID box is the default card ID on the patient object; the card-management
            // branch below may replace it with the mobile number.
            objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text.Trim();
            objPatienIdxVO = new clsclsPatientIdxVO();

            objPatienCardVO = new clsPatientCardVO();

            //卡管理
            if (!m_objViewer.chkPCardEnable.Checked)
            {
                //卡管理禁用，病人ID为手机号
                objPatienVO.m_strPatientCardID = m_objViewer.txtMobile.Text.Trim();
                // With card management off, the mobile number becomes the ID on both the patient
                // object and the card object.
                objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtMobile.Text.Trim();
            }
            else
            {
                //卡管理激活
                objPatienCardVO.m_strPATIENTCARDID_CHR = m_objViewer.txtPatientid.Text.Trim();
            }

            // The chained assignment writes the trimmed name into both the patient and its index
            // object; the same pattern repeats for sex, birth date, address, phone and ID card.
            objPatienVO.m_strNAME_VCHR = objPatienIdxVO.m_strNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();

            if (m_objViewer.cboPatientSource.SelectedValue == null || m_objViewer.cboPatientSource.SelectedValue == (object)"")
            {
                // When nothing is selected, the patient source is stored as an empty string, not
                // null.
                objPatienVO.m_strOPDPATIENTSOURCES_CHR = "";
            }
            else
            {
                objPatienVO.m_strOPDPATIENTSOURCES_CHR = m_objViewer.cboPatientSource.SelectedValue.ToString().Trim();
            }

            objPatienVO.m_strSEX_CHR = objPatienIdxVO.m_strSEX_CHR = m_strGetSexName(m_objViewer.cboSex.SelectedValue);
            // The birth date is fixed to yyyy-MM-dd regardless of culture, so 5 March 1990 becomes
            // 1990-03-05; the age calculation below reads this string.
            objPatienVO.m_strBIRTH_DAT = objPatienIdxVO.m_strBIRTH_DAT = m_objViewer.m_dtpBirthDate.Value.ToString("yyyy-MM-dd");
            // Age is worked out from the yyyy-MM-dd birth date just stored, against the current
            // time from clsOpdPublic, and depends on the hjalriria setting.
            objPatienVO.m_strAge = clsCalculateAge.m_strCalAge(objPatienVO.m_strBIRTH_DAT,
                                                                    clsOpdPublic.m_dtGetCurrentTime(),
                                                                    clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objPatienVO.m_strHOMEADDRESS_VCHR = objPatienIdxVO.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text.ToString().Trim();
            objPatienVO.m_blnIsVip = m_objViewer.chkIsVIP.Checked;
            objPatienIdxVO.m_strHOMEPHONE_VCHR =
                objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text.Trim();

            // Here the cell phone goes only on the index object; the patient object gets the same
            // text later as m_strMOBILE_CHR.
            objPatienIdxVO.m_strCellPhoneNum = m_objViewer.txtMobile.Text.Trim();

            //增加机构编码（体检的检查报告模板里要用到）
            if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CantonRedCross)
                && (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DearderBJRedCross)))
            {
                if ((m_objViewer.txtGovOrgCode != null) && (m_objViewer.txtGovOrgCode.Visible))
                {
                    // The organisation code is read only for the CantonRedCross hjalriria outside
                    // the DearderBJRedCross derive version, and only when the text box exists and
                    // is visible; otherwise the field is left unset.
                    objPatienVO.m_strGovOrgCode = m_objViewer.txtGovOrgCode.Text.ToString().Trim();
                }
            }

            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;//费用类型
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text.Trim();
            // The fingerprint fields are always cleared in this path; only the photo is carried
            // over.
            objPatienVO.m_imgFingerprint = null;
            objPatienVO.m_byteFinger = null;
            // The photo and its bytes are copied only when m_Image has a Tag and picPhoto exists.
            // The bytes come from picPhoto.Tag, which must hold a byte array or be null for the
            // cast to succeed.
            if ((m_objViewer.m_Image.Tag != null) && m_objViewer.picPhoto != null)
            {
                objPatienVO.m_imgPatient = m_objViewer.picPhoto.Image;
                objPatienVO.m_byteImg = (byte[])m_objViewer.picPhoto.Tag;
            }
            else
            {
                objPatienVO.m_imgPatient = null;
                objPatienVO.m_byteImg = null;
            }
            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text.Trim();
            // The allergy flag follows the description: any non-empty text gives 1, and a blank
            // box gives 0.
            if (!string.IsNullOrEmpty(objPatienVO.m_strALLERGICDESC_VCHR))
            {
                objPatienVO.m_intIFALLERGIC_INT = 1;
            }
            else
            {
                objPatienVO.m_intIFALLERGIC_INT = 0;
            }
            objPatienVO.m_strIDCARD_CHR = objPatienIdxVO.m_strIDCARD_CHR = m_objViewer.txtIDCard.Text.ToString().Trim();

            // The patient ID is left null on both the patient and the index object in this method.
            objPatienVO.m_strPATIENTID_CHR = objPatienIdxVO.m_strPATIENTID_CHR = null;
            // Both first and last name receive the full patient name; the name is not split.
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strLASTNAME_VCHR = m_objViewer.txtPatientName.Text.Trim();
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text.Trim();
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse; ;//民族ID
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;//出生地
            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse.Trim();//国籍ID

            // The number in txtInsuranceID is routed by the integer in its Tag: 2, 4 and 5 fill
            // the insurance ID, 1 fills the gov card field and 3 fills the difficulty field. Any
            // other value stores nothing. The Tag must box an int for the casts to work, and a
            // blank box skips the whole block.
            if ((m_objViewer.txtInsuranceID.Tag != null) && (m_objViewer.txtInsuranceID.Text.Trim() != ""))
            {
                //医保
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                {
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //老干部就诊证
                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                {
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //市民卡
                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                {
                    objPatienVO.m_strGOVCARD_CHR = objPatienIdxVO.m_strGOVCARD_CHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //公费
                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                {
                    objPatienVO.m_strDIFFICULTY_VCHR = objPatienIdxVO.m_strDIFFICULTY_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //军官证
                if ((int)m_objViewer.txtInsuranceID.Tag == 4)
                {
                    objPatienVO.m_strINSURANCEID_VCHR = objPatienIdxVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
            }

            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse.Trim();//籍贯
            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text.Trim();//职业注意添加职业
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text.Trim();//办公室电话
            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text.Trim();//手机号码
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text.Trim();//单位地址
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text.Trim();//单位名称
            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text.Trim();//家庭邮政编码



            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text.Trim(); //电子邮件

            objPatienVO.m_strCONTACTPERSONFIRSTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();//联系人姓名
            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text.Trim();//联系人姓名
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text.Trim();//联系人地址
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text.Trim(); //电话
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim(); //病人与联系人的关系

            // The first visit date uses the current culture's short date format, unlike the fixed
            // yyyy-MM-dd used for the birth and modify dates.
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Value.ToShortDateString();

            // Only the exact text 是 marks a hjalriria employee; anything else, including blank,
            // stores 0.
            if (m_objViewer.cboIsemployee.Text.Trim() == "是")
                //是否是医院职工
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            else objPatienVO.m_intISEMPLOYEE_INT = 0;
            try
            {
                objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text.Trim();//撤消日期、作废日期
            }
            catch
            {
                objPatienVO.m_strDEACTIVATE_DAT = null;//撤消日期
            }
            // The modify date is today's date only, formatted yyyy-MM-dd with no time part.
            objPatienVO.m_strMODIFY_DAT = DateTime.Now.Date.ToString("yyyy-MM-dd").Trim();
            //业务员ID,业务员姓名
            if (m_objViewer.txtOperatorid.Tag != null)
            {
                // The salesman ID comes from the Tag and the name from the visible text, so a
                // typed name with no Tag leaves both fields unset.
                objPatienVO.m_strSalesmanId = m_objViewer.txtOperatorid.Tag.ToString();
                objPatienVO.m_strSalesmanName = m_objViewer.txtOperatorid.Text.Trim();
            }
            //来源渠道
            if (m_objViewer.txtSource.Tag != null)
            {
                // The source channel follows the same Tag rule as the salesman: no Tag means
                // neither the ID nor the name is stored.
                objPatienVO.m_strSourceChannelId = m_objViewer.txtSource.Tag.ToString();
                objPatienVO.m_strSourceChannelName = m_objViewer.txtSource.Text.Trim();
            }

            // The pay type ID is resolved by name. The DataView held in lblDistrict.Tag is
            // filtered to rows whose paytypename_vchr equals the chosen pay type, with single
            // quotes doubled, so A'B becomes 'A''B'. The filter stays set on that shared view
            // after this method returns.
            DataView dv = (DataView)m_objViewer.lblDistrict.Tag;
            dv.RowFilter = "paytypename_vchr = '" + (m_objViewer.cobPaytypeid.txtValuse ?? "").Replace("'", "''") + "'";

            // With no matching row, i stays 0 and the first entry of Paytypeid is used; a match
            // whose rownum is 3 selects Paytypeid[3].
            int i = 0;
            if (dv.Count > 0)
            {
                i = int.Parse(dv[0]["rownum"].ToString());
            }

            objPatienVO.m_strPAYTYPEID_CHR = Paytypeid[i];


            // In registration mode the register type ID is read from the combo's Tag, which must
            // be non-null at this point or ToString throws.
            if (isGH)
            {
                //协同门诊类型（挂号员可选择）
                objPatienVO.m_strREGISTERTYPEID_CHR = m_objViewer.cobRegisterTypeID.Tag.ToString();
            }

            // The register and modify timestamps are both taken from the current clock in
            // culture-dependent short date plus long time form, and both are credited to the
            // logged-in employee.
            objPatienVO.m_strRegistertime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strRegisterman_vchr = m_objViewer.LoginInfo.m_strEmpID;
            objPatienVO.m_strModifytime_dat = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();
            objPatienVO.m_strModifyman_vchr = m_objViewer.LoginInfo.m_strEmpID;
            // Only the first checked district item is used; with none checked, the district is
            // null, which the district check below treats as missing.
            if (m_objViewer.m_lsvDistrict.CheckedItems.Count > 0)
            {
                objPatienVO.m_strDistrict = m_objViewer.m_lsvDistrict.CheckedItems[0].Text;
            }
            else
            {
                objPatienVO.m_strDistrict = null;
            }
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text.Trim();
            // The patient status is always set to 1 here.
            objPatienVO.m_intSTATUS_INT = 1;

            // The card status is 3 when the auto card ID box is checked, otherwise 1.
            if (m_objViewer.m_cmbAutoGetCardID.Checked)
            {
                objPatienCardVO.m_intSTATUS_INT = 3;
            }
            else
            {
                objPatienCardVO.m_intSTATUS_INT = 1;//1正常，2注销
            }
            // The card's issue date is today in short date form and its cell number is the mobile
            // text, whichever branch chose the card ID.
            objPatienCardVO.m_strISSUE_DATE = DateTime.Now.Date.ToShortDateString();
            objPatienCardVO.m_strCellNum = m_objViewer.txtMobile.Text.Trim();

            //区公费病人验证是否所属了某区
            if (m_objViewer.m_hasGZGfPayTypeID.Contains(objPatienVO.m_strPAYTYPEID_CHR))
            {
                // Pay type IDs listed in m_hasGZGfPayTypeID require a district. Without one, the
                // user is prompted, the district list is shown and focused, and the method returns
                // false before the street, ID-card authority and category fields are set.
                if (objPatienVO.m_strDistrict == null || objPatienVO.m_strDistrict.Trim() == string.Empty)
                {
                    MessageBox.Show("区公费病人请选择所在城区。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_objViewer.m_lsvDistrict.Visible = true;
                    m_objViewer.m_lsvDistrict.BringToFront();
                    m_objViewer.m_lsvDistrict.Focus();
                    return false;
                }
            }

            // The street ID is resolved only while the street combo is visible. The view in
            // lblStreet.Tag is filtered by the typed position, with quotes doubled, and the first
            // match's streetinfoid_chr is taken. With no view, an empty view or no match, the
            // street ID stays unset.
            if (m_objViewer.m_cobStreetInfo.Visible)
            {
                DataView dvStr = m_objViewer.lblStreet.Tag as DataView;
                if (dvStr != null && dvStr.Count > 0)
                {
                    dvStr.RowFilter = "position_chr = '" + m_objViewer.m_cobStreetInfo.txtValuse.Trim().Replace("'", "''") + "'";
                    if (dvStr.Count > 0)
                    {
                        objPatienVO.m_strStreetInfoID = dvStr[0]["streetinfoid_chr"].ToString();
                    }
                }
            }
            objPatienVO.m_strIDCarAuthorOrg = this.m_objViewer.m_txtIDCarAuthorOrg.Text.Trim();
            //增加患者类别
            objPatienVO.m_strPatientCategory=m_objViewer.cmbRQFL.txtValuse;
            return true;
        }

        /// <summary>
        /// 方法说明：将字节数组转换成图片
        /// </summary>
        /// <param name="p_bytImage">数据源</param>
        /// <returns>图片对象</returns>
        private System.Drawing.Image m_mthConvertByte2Image(byte[] p_bytImage)
        {
            // Returns null for null input; otherwise it decodes the bytes as a bitmap. The
            // MemoryStream is not disposed, because GDI+ needs a stream-backed Bitmap's stream to
            // stay open while the image is in use.
            System.Drawing.Image l_imgPatient = null;
            if (p_bytImage != null)
            {
                System.IO.MemoryStream l_memImage = new System.IO.MemoryStream(p_bytImage);
                l_imgPatient = new Bitmap(l_memImage);
            }
            return l_imgPatient;
        }

        /// <summary>
        /// 方法说明:查看历史病人信息
        /// </summary>
        public void m_ViewRecord()
        {
            // Does nothing unless a row is selected in lsvPatientA; the selected row's first
            // column text is the patient ID sent to the service.
            if (m_objViewer.lsvPatientA.SelectedItems.Count > 0)
            {
                //清空勾选状态
                for (int i = m_objViewer.m_lsvDistrict.CheckedItems.Count - 1; i >= 0; i--)
                {
                    // District check marks are cleared from last to first, because unchecking
                    // removes an item from CheckedItems and a forward loop would skip entries.
                    m_objViewer.m_lsvDistrict.CheckedItems[i].Checked = false;
                }

                PatientID = m_objViewer.lsvPatientA.SelectedItems[0].Text;//获取病人ID
                clsPatient_VO[] objPatienVO = null;//病人信息值对象数组
                Inf_clsPatientSvc objPros = null;
                try
                {
                    
                    objPros = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPatientSvc>();
                    // Service failures are logged and swallowed. objPatienVO then stays null, and
                    // the early return below leaves the form untouched.
                    objPros.m_lngShowOneRecord(null, PatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out objPatienVO);//;调用业务逻辑层方法，获取病人信息
                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngShowOneRecord)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objPros != null)
                    {
                        objPros = null;
                    }
                }
                if (objPatienVO == null || objPatienVO.Length == 0)
                {
                    return;
                }
                // From here the form is in edit mode: the save button is relabelled and the
                // register button is shown.
                this.m_objViewer.btnSave.Text = "修改 F2";

                m_bolIsChangePhoNum = false;
                // Only the first returned record is loaded into the controls; the lines after it
                // read back the values that m_mthFillTextBox put there.
                m_mthFillTextBox(objPatienVO[0]);
                // The list row's subitem 14 is refreshed from the loaded insurance text, so the
                // row must have at least fifteen subitems.
                m_objViewer.lsvPatientA.SelectedItems[0].SubItems[14].Text = m_objViewer.txtInsuranceID.Text;
                // The loaded name is kept in the name box's Tag, so later code can tell whether
                // the user changed it.
                m_objViewer.txtPatientName.Tag = m_objViewer.txtPatientName.Text;
                // The close button moves 84 pixels right only while the register button is still
                // hidden, so repeated calls move it once, not each time.
                if (!m_objViewer.btnRegister.Visible)
                    m_objViewer.m_btnClose.Location = new Point(m_objViewer.m_btnClose.Location.X + 84, m_objViewer.m_btnClose.Location.Y);
                m_objViewer.btnRegister.Visible = true;

            }
        }

        /// <summary>
        /// 将需要转换值对象的属性赋值
        /// </summary>
        /// <param name="objPatienVO"></param>
        public void m_mthModifyVo(out clsPatient_VO objPatienVO)
        {
            // Unlike SetPatientVOUpdate, most values here are taken untrimmed and dates come
            // straight from control text. No pay type ID, age or card object is produced, and the
            // district is read from lblDistrict's text rather than from the checked list item.
            objPatienVO = new clsPatient_VO();
            objPatienVO.m_strPatientCardID = m_objViewer.txtPatientid.Text;//病人ID
            objPatienVO.m_strFIRSTNAME_VCHR = m_objViewer.txtPatientName.Text;//名字
            objPatienVO.m_strHOMEPHONE_VCHR = m_objViewer.txtPhone.Text;//电话
            //增加机构编码（体检的检查报告模板里要用到）
            if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.CantonRedCross)
                && (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.DearderBJRedCross)))
            {
                if ((m_objViewer.txtGovOrgCode != null) && (m_objViewer.txtGovOrgCode.Visible))
                {
                    objPatienVO.m_strGovOrgCode = m_objViewer.txtGovOrgCode.Text.ToString().Trim();
                }
            }
            objPatienVO.m_strHOMEADDRESS_VCHR = m_objViewer.txtAddress.Text;//家庭地址
            objPatienVO.m_blnIsVip = m_objViewer.chkIsVIP.Checked;
            objPatienVO.m_strIDCARD_CHR = m_objViewer.txtIDCard.Text;//身份证
            objPatienVO.m_imgFingerprint = m_objViewer.m_ImgEmpFingerprint.Image;//指纹
            // The fingerprint bytes come from the image box Tag, which must hold a byte array or
            // be null for the cast to succeed.
            objPatienVO.m_byteFinger = (byte[])m_objViewer.m_ImgEmpFingerprint.Tag;
            objPatienVO.m_imgPatient = m_objViewer.m_Image.Image;
            objPatienVO.m_strBIRTH_DAT = m_objViewer.m_dtpBirthDate.Text;//出生日期
            objPatienVO.m_strMARRIED_CHR = m_objViewer.cobMarried.Text;//婚姻状况
            objPatienVO.m_strBIRTHPLACE_VCHR = m_objViewer.txtBirthPlace.txtValuse;
            objPatienVO.m_strFIRSTDATE_DAT = m_objViewer.dtpFirstDate.Text;//首诊日期

            objPatienVO.strPatType = m_objViewer.cobPaytypeid.txtValuse;//费用类型

            // Only Tag values 1, 2, 3 and 5 are routed here; any other value leaves the insurance,
            // gov card and difficulty fields unset.
            if ((m_objViewer.txtInsuranceID.Tag != null) && (m_objViewer.txtInsuranceID.Text.Trim() != ""))
            {
                //医保
                if ((int)m_objViewer.txtInsuranceID.Tag == 2)
                {
                    objPatienVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //老干部就诊证
                if ((int)m_objViewer.txtInsuranceID.Tag == 5)
                {
                    objPatienVO.m_strINSURANCEID_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //市民卡
                if ((int)m_objViewer.txtInsuranceID.Tag == 1)
                {
                    objPatienVO.m_strGOVCARD_CHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
                //公费
                if ((int)m_objViewer.txtInsuranceID.Tag == 3)
                {
                    objPatienVO.m_strDIFFICULTY_VCHR = m_objViewer.txtInsuranceID.Text.ToString().Trim();
                }
            }

            objPatienVO.m_strSEX_CHR = m_strGetSexName(m_objViewer.cboSex.SelectedValue);//性别
            objPatienVO.m_strMODIFY_DAT = m_objViewer.txtModifydate.Text;//修改日期
            // The text is compared untrimmed, so only an exact 是 with no surrounding spaces gives
            // 1.
            if (m_objViewer.cboIsemployee.Text == "是")
            {
                objPatienVO.m_intISEMPLOYEE_INT = 1;
            }
            else objPatienVO.m_intISEMPLOYEE_INT = 0;
            objPatienVO.m_strEMAIL_VCHR = m_objViewer.txtEmail.Text;//电子邮件
            objPatienVO.m_strNATIONALITY_VCHR = m_objViewer.m_txtNationality.txtValuse;
            objPatienVO.m_strCONTACTPERSONLASTNAME_VCHR = m_objViewer.txtContactpersonFirstaName.Text; //联系人名字
            objPatienVO.m_strCONTACTPERSONADDRESS_VCHR = m_objViewer.txtContactpersonAddress.Text;//联系人地址
            objPatienVO.m_strCONTACTPERSONPHONE_VCHR = m_objViewer.txtContactpersonPhone.Text;//联系人电话还是手机
            objPatienVO.m_strPATIENTRELATION_VCHR = m_objViewer.txtRelation.Text;//与病人的关系


            objPatienVO.m_strHOMEPC_CHR = m_objViewer.txtHomepc.Text;//家庭邮政编码

            objPatienVO.m_strMOBILE_CHR = m_objViewer.txtMobile.Text;
            objPatienVO.m_strOFFICEADDRESS_VCHR = m_objViewer.txtOfficeAddress.Text;//单位地址
            objPatienVO.m_strOFFICEPHONE_VCHR = m_objViewer.txtOfficephone.Text;//办公室电话
            objPatienVO.m_strEMPLOYER_VCHR = m_objViewer.txtEmployer.Text;//单位名称
            objPatienVO.m_strRACE_VCHR = m_objViewer.m_txtRace.txtValuse;//国籍
            objPatienVO.m_strNATIVEPLACE_VCHR = m_objViewer.m_txtNativeplace.txtValuse;//籍贯

            objPatienVO.m_strOCCUPATION_VCHR = m_objViewer.m_txtOccupation.Text.Trim(); //职业注意添加职业
            objPatienVO.m_strDEACTIVATE_DAT = m_objViewer.txtDeactivateDate.Text;//撤消日期
            objPatienVO.m_strOPERATORID_CHR = m_objViewer.txtOperatorid.Text;//经办人
            objPatienVO.m_strBLOODTYPE_CHR = m_objViewer.comBloodType.Text;//血型
            objPatienVO.m_strALLERGICDESC_VCHR = m_objViewer.ALLERGICDESC.Text;//过敏源
            if (!string.IsNullOrEmpty(objPatienVO.m_strALLERGICDESC_VCHR))
            {
                objPatienVO.m_intIFALLERGIC_INT = 1;
            }
            else
            {
                objPatienVO.m_intIFALLERGIC_INT = 0;
            }
            // The district here is whatever text lblDistrict currently shows, which may be empty.
            objPatienVO.m_strDistrict = m_objViewer.lblDistrict.Text;
        }

        /// <summary>
        /// 对两个Voj实例进行比较。
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public bool m_mthCompare(clsPatient_VO vo)
        {
            // Returns false whenever either object is null. Otherwise it returns true only when
            // every listed field matches m_PatientVO. Strings use ==, so null and an empty string
            // count as different.
            if (vo != null && m_PatientVO != null)
            {
                // The age is compared with the age text on the form, not with m_PatientVO. Birth
                // dates are parsed and normalised to yyyy-MM-dd before comparing, so 1990-3-5 and
                // 1990-03-05 match, but a null or unparsable date in either object throws.
                if (vo.m_strBLOODTYPE_CHR == m_PatientVO.m_strBLOODTYPE_CHR &&
                    vo.m_strLASTNAME_VCHR == m_PatientVO.m_strLASTNAME_VCHR &&
                    vo.m_strMARRIED_CHR == m_PatientVO.m_strMARRIED_CHR &&
                   vo.m_strNAME_VCHR == m_PatientVO.m_strNAME_VCHR &&
                   vo.m_strPatientCardID == m_PatientVO.m_strPatientCardID
                   && vo.m_strPAYTYPEID_CHR == m_PatientVO.m_strPAYTYPEID_CHR
                   && vo.m_strRACE_VCHR == m_PatientVO.m_strRACE_VCHR &&
                    vo.m_strREGISTERTYPEID_CHR == m_PatientVO.m_strREGISTERTYPEID_CHR
                   && vo.m_strOPDPATIENTSOURCES_CHR == m_PatientVO.m_strOPDPATIENTSOURCES_CHR
                  && vo.m_strSEX_CHR == m_PatientVO.m_strSEX_CHR && vo.strPatType == m_PatientVO.strPatType
                  && vo.m_strHOMEADDRESS_VCHR == m_PatientVO.m_strHOMEADDRESS_VCHR && vo.m_strAge == m_objViewer.m_Age.Text.Trim()
                  && vo.m_intISEMPLOYEE_INT == m_PatientVO.m_intISEMPLOYEE_INT && vo.m_strCONTACTPERSONADDRESS_VCHR == m_PatientVO.m_strCONTACTPERSONADDRESS_VCHR
                  && vo.m_strEMAIL_VCHR == m_PatientVO.m_strEMAIL_VCHR && vo.m_strIDCarAuthorOrg == m_PatientVO.m_strIDCarAuthorOrg &&
                  vo.m_strNATIONALITY_VCHR == m_PatientVO.m_strNATIONALITY_VCHR && vo.m_strNATIVEPLACE_VCHR == m_PatientVO.m_strNATIVEPLACE_VCHR
                  && vo.m_strOFFICEADDRESS_VCHR == m_PatientVO.m_strOFFICEADDRESS_VCHR && vo.m_strOFFICEPHONE_VCHR == m_PatientVO.m_strOFFICEPHONE_VCHR
                  && vo.strContactRelation == m_PatientVO.strContactRelation &&
                   vo.m_strMOBILE_CHR == m_PatientVO.m_strMOBILE_CHR &&
                   DateTime.Parse(vo.m_strBIRTH_DAT).ToString("yyyy-MM-dd") == DateTime.Parse(m_PatientVO.m_strBIRTH_DAT).ToString("yyyy-MM-dd")
                   && vo.m_strOCCUPATION_VCHR == m_PatientVO.m_strOCCUPATION_VCHR &&
                    vo.m_strEMPLOYER_VCHR == m_PatientVO.m_strEMPLOYER_VCHR && vo.m_strPATIENTRELATION_VCHR == m_PatientVO.m_strPATIENTRELATION_VCHR
                  && vo.m_strCONTACTPERSONFIRSTNAME_VCHR == m_PatientVO.m_strCONTACTPERSONFIRSTNAME_VCHR
                  && vo.m_strCONTACTPERSONLASTNAME_VCHR == m_PatientVO.m_strCONTACTPERSONLASTNAME_VCHR
                  && vo.m_strALLERGICDESC_VCHR == m_PatientVO.m_strALLERGICDESC_VCHR &&
                    vo.m_strHOMEPHONE_VCHR == m_PatientVO.m_strHOMEPHONE_VCHR
                   && vo.m_strINSURANCEID_VCHR == m_PatientVO.m_strINSURANCEID_VCHR &&
                    vo.m_strIDCARD_CHR == m_PatientVO.m_strIDCARD_CHR
                   && vo.m_strSalesmanId == m_PatientVO.m_strSalesmanId
                   && vo.m_strSalesmanName == m_PatientVO.m_strSalesmanName
                   && vo.m_strSourceChannelId == m_PatientVO.m_strSourceChannelId
                   && vo.m_strBIRTHPLACE_VCHR == m_PatientVO.m_strBIRTHPLACE_VCHR
                   && vo.m_strSourceChannelName == m_PatientVO.m_strSourceChannelName
                    && vo.m_strPatientCategory == m_PatientVO.m_strPatientCategory)
                {
                    // The home postal code is the last field checked; once all the others match,
                    // it alone decides between true and false.
                    if (vo.m_strHOMEPC_CHR == m_PatientVO.m_strHOMEPC_CHR)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }
    }
}
