/*
 * Event handlers and helpers for the inhabitant health-record form, part of a partial user control
 * that hands persistence to m_objController. m_mthGetInfoFromView copies every form field into a
 * clsInhabitantRecord_VO and turns checked radio buttons into numeric codes. m_blnCheckedNullValue
 * checks required input in a fixed order and returns true at the first failure. The save click
 * runs that check and calls the controller's save only when it returns false. NewMember and the
 * add-family click start a new entry through the controller and then overwrite creator, entry
 * person and date fields with the logged-in employee and today's date.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
    public partial class ctlInhabitantHealthRecords : ctlCSBaseControl, IWorkItem
    {
        #region 方法（除事件外的所有方法）
        /// <summary>
        /// Fills the caller's record object in place from the controls; it only writes fields and
        /// never reads them back. Many text boxes are copied untrimmed while others are trimmed, so
        /// stored values keep whatever spacing the control held. Dates use the blank date-mask text
        /// "    年  月  日" to mean no date, which becomes DateTime.MinValue.
        /// </summary>
        internal void m_mthGetInfoFromView(ref clsInhabitantRecord_VO p_objRecord)
        {
            p_objRecord.m_intSTATUS_INT                 = 1;
            // The community code comes from the controller's current choice, not from any control
            // on this form, so the record follows m_strChooseCS at the moment of the call.
            p_objRecord.m_strCOMMUNITYCODE_CHR          = m_objController.m_strChooseCS;
            // The old code lets the record carry the code of the inhabitant loaded before editing;
            // with nothing loaded it is the empty string.
            if (m_objCurrentInhabitant != null)
            {
                p_objRecord.m_strOldINHABITANTCODE_CHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            }
            else
            {
                p_objRecord.m_strOldINHABITANTCODE_CHR = "";
            }
            p_objRecord.m_strINHABITANTNAME_VCHR        = m_txtName.Text.Trim();
            p_objRecord.m_strINHABITANTCODE_CHR         = m_txtInhabitantCode.Text;
            p_objRecord.m_strIDCARD_VCHR                = m_txtIDCard.Text.Trim();
            // Only non-blank text reaches Convert.ToDateTime, which throws FormatException on text
            // it can't parse; blank text gives DateTime.MinValue.
            p_objRecord.m_dtmENABLEDDATE_DAT            = m_dtpActiveDate.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(m_dtpActiveDate.Text);
            p_objRecord.m_dtmDISABLEDDATE_DAT           = m_dtpLostDate.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(m_dtpLostDate.Text);
            p_objRecord.m_strISSUEORGAN_VCHR            = m_txtIssueOrgan.Text.Trim();
            p_objRecord.m_strSEX_VCHR                   = m_txtListSex.Text;
            p_objRecord.m_strREHOUSEHOLDER_VCHR         = m_txtListReHousehold.Text;
            // Unlike the other dates, birth date is converted with no blank-mask check, so this
            // line throws on the blank mask; m_blnCheckedNullValue reports a blank birth date as
            // missing.
            p_objRecord.m_dtmBIRTHDATE_DAT              = Convert.ToDateTime(m_dtpBirthDat.Text);
            p_objRecord.m_strWORKPLACE_VCHR             = m_txtCompanyName.Text.Trim();
            p_objRecord.m_strPHONENUMBER_VCHR           = m_txtPhoneNumber.Text.Trim();
            p_objRecord.m_strLINKMANNAME_VCHR           = m_txtLinkman.Text.Trim();
            p_objRecord.m_strLINKMANPHONENUMBER_VCHR    = m_txtLinkmanPhoneNumber.Text.Trim();
            p_objRecord.m_strRESIDENTTYPE_VCHR          = m_txtResidentType.Text;//form
            p_objRecord.m_strNATIONALITY_VCHR           = m_txtNationality.Text;//form
            p_objRecord.m_strNATION_VCHR                = m_txtListNation.Text;
            p_objRecord.m_strBLOODTYPE_VCHR             = m_txtBloodType.Text;
            p_objRecord.m_strRHFEMININE_VCHR            = m_txtRHFeminine.Text;//form
            p_objRecord.m_strCULTURE_VCHR               = m_txtListCulture.Text;
            p_objRecord.m_strCAREER_VCHR                = m_txtListCareer.Text;
            p_objRecord.m_strMARRIAGE_VCHR              = m_txtListMarriage.Text;
            p_objRecord.m_strFEETYPE_VCHR               = m_txtDgvFee.Text;//form
            p_objRecord.m_strHOMEADDRESS_VCHR           = m_txtHomeAddress.Text;
            p_objRecord.m_strADDRESSPROVINCE_VCHR       = m_txtAddressProvince.Text.Trim();
            p_objRecord.m_strADDRESSCITY_VCHR           = m_txtAddressCity.Text.Trim();
            p_objRecord.m_strADDRESSCOUNTY_VCHR         = m_txtAddressCounty.Text.Trim();
            p_objRecord.m_strADDRESSVILLAGE_VCHR        = m_txtAddressVillage.Text.Trim();
            p_objRecord.m_strADDRESSHAMLET_VCHR         = m_txtAddressHamlet.Text.Trim();
            p_objRecord.m_strADDRESSDOORPLATE_VCHR      = m_txtAddressDoorPlate.Text.Trim();
            p_objRecord.m_strADDJZSX_VCHR               = this.cmbJZSX.Text.Trim();
            p_objRecord.m_strDoorPlateNum_vchr          = this.m_txtDoorplate.Text.Trim();
            p_objRecord.m_strPOSTALCODE_VCHR            = m_txtPostalCode.Text ;
            // Falls back in two steps. If m_txtBelongToCS has a Tag, its ToString() is used.
            // Otherwise the controller's m_strCurrentCSCode is used, and a null or empty code
            // becomes string.Empty.
            p_objRecord.m_strREGIONALISM_VCHR         = this.m_txtBelongToCS.Tag == null ? (string.IsNullOrEmpty(m_objController.m_strCurrentCSCode) ? string.Empty : m_objController.m_strCurrentCSCode) : this.m_txtBelongToCS.Tag.ToString();//form
            p_objRecord.m_dtmWORKDATE_DAT               = m_dtpWorkDate.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(m_dtpWorkDate.Text);
            p_objRecord.m_strEMAILADDRESS_VCHR          = m_txtEmailAddress.Text ;
            p_objRecord.m_strCREATEDOCTORNAME_VCHR      = m_txtListCreateDoc.Text;
            p_objRecord.m_strCREATEDOCTORID_CHR         = m_txtListCreateDoc.Value;
            // The entry person depends on the label's current text: when it reads "完善医生:" the
            // logged-in employee is recorded. Otherwise the id and name chosen in m_txtEntryPerson
            // are used.
            if (m_lbEntryPerson.Text == "完善医生:")
            {
                p_objRecord.m_strENTRYPERSONID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                p_objRecord.m_strENTRYPERSONNAME_VCHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            }
            else {
                p_objRecord.m_strENTRYPERSONNAME_VCHR = m_txtEntryPerson.Text;
                p_objRecord.m_strENTRYPERSONID_CHR = m_txtEntryPerson.Value;
            }
            // This value is overwritten further down by the employee id from m_ObjGlobalEmployee,
            // so that later assignment is the one the record keeps.
            p_objRecord.m_strMODIFYUSERID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objRecord.m_strPATIENTCARDID_CHR          = m_txtTreatCode.Text ;
            // When m_blnCreateDoctorIsNull is set, the create date is the current time and the
            // date picker is ignored; otherwise the picker text is parsed and must hold a valid
            // date.
            if (m_blnCreateDoctorIsNull == true)
                p_objRecord.m_dtmCREATEDATE_DAT = DateTime.Now;
            else
                p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(m_dtpCreateDat.Text);
            p_objRecord.m_strDEFORMITYCASE_VCHR         = m_txtDeformityCase.Text ;
            p_objRecord.m_strGENETICDISEASEHISTORY_VCHR = m_txtGeneticDiseaseHistory.Text;
            // The checked status radio button sets the string status and the integer flag to the
            // same code: moved out 2, death 1, log off 3, empty hang 4, in 0. With none checked
            // both are 0. Example: m_rdbLogOff checked gives "3" and 3.
            if (this.m_rdbMoveOut.Checked == true)
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "2";
                p_objRecord.m_intDEATH_INT = 2;
            }
            else if (this.m_rdbDeath_Yes.Checked == true)
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "1";
                p_objRecord.m_intDEATH_INT = 1;
            }
            else if (this.m_rdbLogOff.Checked == true)
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "3";
                p_objRecord.m_intDEATH_INT = 3;
            }
            else if (this.m_rdbEmptyHang.Checked == true)
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "4";
                p_objRecord.m_intDEATH_INT = 4;
            }
            else if (this.m_rdbIn.Checked == true)
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "0";
                p_objRecord.m_intDEATH_INT = 0;
            }
            else
            {
                p_objRecord.m_strARCHIVESSTATUS_INT = "0";
                p_objRecord.m_intDEATH_INT = 0;
            }
            // Death date is stored whenever the picker holds a date, whatever status button is
            // checked.
            p_objRecord.m_dtmDEATHDATE_DAT = this.m_dtpDeathDate.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(m_dtpDeathDate.Text);
            p_objRecord.m_strCREATEUNIT_VCHR = this.m_txtCreateUnit.Text;
            p_objRecord.m_strNATIVE_VCHR = this.m_txtListNativeP.Text;
            p_objRecord.m_strCENSUSTYPE_VCHR = this.m_txtListResType.Text;
            p_objRecord.m_strMEMBERTYPE_VCHR = this.m_txtListMemberType.Text;
            p_objRecord.m_strREGISTADDRESS_VCHR = this.m_txtNativateAdd.Text;
            p_objRecord.m_strBIDECASE_VCHR = this.m_txtListBideCase.Text;
            p_objRecord.m_strFATHERNAME_VCHR = this.m_txtFatherName.Text;
            p_objRecord.m_strFATHERCODE_VCHR = this.m_txtFatherCode.Text;
            p_objRecord.m_strMOTHERNAME_VCHR = this.m_txtMotherName.Text;
            p_objRecord.m_strMOTHERCODE_VCHR = this.m_txtMotherCode.Text;
            // Only the "yes" button counts; "no" and nothing checked both store 0.
            p_objRecord.m_intPINGZHONG_INT = this.m_rdbPingZhong_Yes.Checked == true ? 1 : 0;
            p_objRecord.m_dtmRECORDDATE_DAT = this.m_dtRecordDate.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(m_dtRecordDate.Text);
            if (m_rdbCompleteNo.Checked == true)//完整度：1，非完整；2，完整；0，未知
                p_objRecord.m_intComplete = 1;
            else if (m_rdbCompleteYes.Checked == true)
                p_objRecord.m_intComplete = 2;
            else
                p_objRecord.m_intComplete = 0;
            p_objRecord.m_strRESIDENTCARD_VCHR = this.m_txtResidentCard.Text.Trim();//居住证卡号
            p_objRecord.m_strHOMEPHONE_VCHR = this.m_txtHomePhone.Text.Trim();
            p_objRecord.m_strEXTENDID_VCHR = this.m_txtOldInhabitantCode.Text.Trim();
            #region 添加病假离开，意外离开属性
            // Each leave checkbox stores "1" plus its date when checked. When unchecked it stores
            // "0" with DateTime.MinValue, so any date left in the picker is dropped.
            if (this.chkYJZK.Checked)
            {
                p_objRecord.m_strManageLeave1_VCHR = "1";
                p_objRecord.m_strManageLeave1_Date = this.m_dtpYJZK.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(this.m_dtpYJZK.Text);
            }
            else {
                p_objRecord.m_strManageLeave1_VCHR = "0";
                p_objRecord.m_strManageLeave1_Date = DateTime.MinValue;
            }
            if (this.chkEJZK.Checked)
            {
                p_objRecord.m_strManageLeave2_VCHR = "1";
                p_objRecord.m_strManageLeave2_Date = this.m_dtpEJZK.Text == "    年  月  日" ? DateTime.MinValue : Convert.ToDateTime(this.m_dtpEJZK.Text);
            }
            else
            {
                p_objRecord.m_strManageLeave2_VCHR = "0";
                p_objRecord.m_strManageLeave2_Date = DateTime.MinValue;
            }
            // A selected item is stored as its ToString() text; with no selection the field
            // becomes the empty string.
            if (this.cmbZXGL.SelectedItem!=null&&this.cmbZXGL.SelectedItem != "")
            {
                p_objRecord.ZXGL_VCHR = this.cmbZXGL.SelectedItem.ToString();
            }
            else
                p_objRecord.ZXGL_VCHR = "";
            #endregion
            p_objRecord.m_strRemarks = this.m_txtRemark.Text;
            // This line replaces the modifier id assigned earlier from m_ObjGlobalLoginInfo.
            p_objRecord.m_strMODIFYUSERID_CHR = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            p_objRecord.m_strExpose = this.m_cmbExpose.Text;
            #region 获取居家环境设备
            // Each home-environment group below maps its checked radio button to a 1-based code in
            // the order tested and uses 0 when none is checked. For example, m_rdbRLLX_TRQ checked
            // gives 3.
            if (this.m_rdbCFPF_W.Checked)
            {
                p_objRecord.m_intenvironment_CFPF = 1;
            }
            else if (this.m_rdbCFPF_YYJ.Checked)
            {
                p_objRecord.m_intenvironment_CFPF = 2;
            }
            else if (this.m_rdbCFPF_HQC.Checked)
            {
                p_objRecord.m_intenvironment_CFPF = 3;
            }
            else if (this.m_rdbCFPF_YC.Checked)
            {
                p_objRecord.m_intenvironment_CFPF = 4;
            }
            else
                p_objRecord.m_intenvironment_CFPF = 0;

            // Fuel type uses codes 1 to 6 in the order of these buttons.
            if (this.m_rdbRLLX_YHQ.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 1;
            }
            else if (this.m_rdbRLLX_M.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 2;
            }
            else if (this.m_rdbRLLX_TRQ.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 3;
            }
            else if (this.m_rdbRLLX_ZQ.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 4;
            }
            else if (this.m_rdbRLLX_CH.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 5;
            }
            else if (this.m_rdbRLLX_QT.Checked)
            {
                p_objRecord.m_intenvironment_RLLX = 6;
            }
            else
                p_objRecord.m_intenvironment_RLLX = 0;

            // Water source uses codes 1 to 6 in the order of these buttons.
            if (this.m_rdbYS_ZLS.Checked)
            {
                p_objRecord.m_intenvironment_YS = 1;
            }
            else if (this.m_rdbYS_GLS.Checked)
            {
                p_objRecord.m_intenvironment_YS = 2;
            }
            else if (this.m_rdbYS_JS.Checked)
            {
                p_objRecord.m_intenvironment_YS = 3;
            }
            else if (this.m_rdbYS_HHS.Checked)
            {
                p_objRecord.m_intenvironment_YS = 4;
            }
            else if (this.m_rdbYS_TS.Checked)
            {
                p_objRecord.m_intenvironment_YS = 5;
            }
            else if (this.m_rdbYS_QT.Checked)
            {
                p_objRecord.m_intenvironment_YS = 6;
            }
            else
                p_objRecord.m_intenvironment_YS = 0;

            // Toilet type uses codes 1 to 5 in the order of these buttons.
            if (this.m_rdbCS_WSCS.Checked)
            {
                p_objRecord.m_intenvironment_CS = 1;
            }
            else if (this.m_rdbCS_FCS.Checked)
            {
                p_objRecord.m_intenvironment_CS = 2;
            }
            else if (this.m_rdbCS_MT.Checked)
            {
                p_objRecord.m_intenvironment_CS = 3;
            }
            else if (this.m_rdbCS_LTFK.Checked)
            {
                p_objRecord.m_intenvironment_CS = 4;
            }
            else if (this.m_rdbCS_JYCP.Checked)
            {
                p_objRecord.m_intenvironment_CS = 5;
            }
            else
                p_objRecord.m_intenvironment_CS = 0;

            // This group writes m_intenvironment_QCL from the m_rdbQXL_ buttons, with codes 1 to
            // 3.
            if (this.m_rdbQXL_DS.Checked)
            {
                p_objRecord.m_intenvironment_QCL = 1;
            }
            else if (this.m_rdbQXL_SN.Checked)
            {
                p_objRecord.m_intenvironment_QCL = 2;
            }
            else if (this.m_rdbQXL_SW.Checked)
            {
                p_objRecord.m_intenvironment_QCL = 3;
            }
            else
                p_objRecord.m_intenvironment_QCL = 0;
            #endregion
        }
        /// <summary>
        /// Returns true when input is invalid and false when it may be saved. Checks run in a fixed
        /// order; the first failure shows a warning, usually moves focus to the offending control,
        /// and stops. Only one problem is reported per call.
        /// </summary>
        internal Boolean m_blnCheckedNullValue()
        {
            if (string.IsNullOrEmpty(m_objController.m_strChooseCS))
            {
                MessageBox.Show("请选择所在社区！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtBelongToCS.Focus(); return true;
            }
            // Narrows the controller's community table view to rows whose parent is the chosen
            // community. The filter is set on the shared DefaultView, so it stays on that view
            // after this method returns.
            m_objController.m_dtCurrentCS.DefaultView.RowFilter = "parentcommunity_chr = '" + m_objController.m_strChooseCS + "'";
            DataTable dt = m_objController.m_dtCurrentCS.DefaultView.ToTable();
            // A chosen community that has child rows is rejected, so only a community with no
            // children below it passes this check.
            if (dt != null && dt.Rows.Count > 0)
            {
                MessageBox.Show("请选择所在社区！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtBelongToCS.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtHomePhone.Text.Trim()))
            {
                MessageBox.Show("请输入家庭电话！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtHomePhone.Focus(); return true;
            }

            if ((string.IsNullOrEmpty(m_txtResidentType.Text.Trim())))
            {
                MessageBox.Show("请选择常住类型！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtResidentType.Focus(); return true;
            }
            if ((string.IsNullOrEmpty(m_txtListNation.Text.Trim())))
            {
                MessageBox.Show("请选择民族！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListNation.Focus(); return true;
            }
            if ((string.IsNullOrEmpty(m_txtBloodType.Text.Trim())))
            {
                MessageBox.Show("请选择血型！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtBloodType.Focus(); return true;
            }
            if ((string.IsNullOrEmpty(m_txtListCulture.Text.Trim())))
            {
                MessageBox.Show("请选择文化程度！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListCulture.Focus(); return true;
            }
            if ((string.IsNullOrEmpty(m_txtListCareer.Text.Trim())))
            {
                MessageBox.Show("请选择职业！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListCareer.Focus(); return true;
            }
            if ((string.IsNullOrEmpty(m_txtListMarriage.Text.Trim())))
            {
                MessageBox.Show("请选择婚姻状况！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListMarriage.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtName.Text.Trim()))
            {
                MessageBox.Show("请输入姓名！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtName.Focus(); return true;
            }
            // Sex is tested untrimmed, so text of only spaces passes here.
            if (string.IsNullOrEmpty(m_txtListSex.Text))
            {
                MessageBox.Show("请选择性别！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListSex.Focus(); return true;
            }
            // The death check applies only when m_intAddFamilyORMember is 2 or 3; for other values
            // a record with the death button checked passes.
            if (m_intAddFamilyORMember == 2 || m_intAddFamilyORMember == 3)
            {
                if (this.m_rdbDeath_Yes.Checked == true)
                {
                    MessageBox.Show("不能增加已死亡的居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            // A blank birth date is reported here as missing, the blank-mask text that
            // m_mthGetInfoFromView converts without checking.
            if (m_dtpBirthDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入出生日期！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_dtpBirthDat.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtCompanyName.Text.Trim()))
            {
                MessageBox.Show("请输入工作单位！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtCompanyName.Focus(); return true;
            }
            
            if (string.IsNullOrEmpty(m_txtPhoneNumber.Text.Trim()))
            {
                MessageBox.Show("请输入本人电话！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtPhoneNumber.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtLinkman.Text.Trim()))
            {
                MessageBox.Show("请输入联系人！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtLinkman.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtLinkmanPhoneNumber.Text.Trim()))
            {
                MessageBox.Show("请输入联系电话！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtLinkmanPhoneNumber.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtListCreateDoc.Text))
            {
                MessageBox.Show("请选择建档医生！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtListCreateDoc.Focus(); return true;
            }
            // The entry person is required only when m_intModifyCreateDoctor equals 1.
            if (m_intModifyCreateDoctor == 1)
            {
                if (string.IsNullOrEmpty(m_txtEntryPerson.Text))
                {
                    MessageBox.Show("请选择录入医生！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_txtEntryPerson.Focus(); return true;
                }
            }
            if (m_dtpCreateDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入建档日期！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_dtpCreateDat.Focus(); return true;
            }
            if (string.IsNullOrEmpty(m_txtCreateUnit.Text))
            {
                MessageBox.Show("请选择建档单位！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_txtCreateUnit.Focus(); return true;
            }
            // The ID card number is checked last, and a result of 0 from m_intAscertainByIDCard
            // counts as invalid. The text is then selected so the user can retype it at once.
            if (m_intAscertainByIDCard(m_txtIDCard.Text.Trim()) == 0)
            {
                MessageBox.Show("身份证输入有误，请重新输入。", "居民健康档案");
                this.m_txtIDCard.Focus();
                this.m_txtIDCard.SelectAll();
                return true;
            }
            return false;
        }
        internal void tabControl1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (m_objCurrentInhabitant == null || string.IsNullOrEmpty(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR))
            {
                return;
            }
            Color WINDOWS = SystemColors.Info;
            Color COLOR = SystemColors.Control;
        }
        private void m_dtpBirthDat_Leave(object sender, EventArgs e)
        {
            if (m_dtpBirthDat.Text!="    年  月  日")
            {
            }
        }
        /// <summary>
        /// Sets Enabled on each control in the array to the same value; a null array does nothing.
        /// </summary>
        internal void m_mthSetControlEnbale(System.Windows.Forms.Control[] p_ctlArr, bool p_blnEnbal)
        {
            if (p_ctlArr != null)
            {
                for (int i = 0; i < p_ctlArr.Length; i++)
                {
                    p_ctlArr[i].Enabled = p_blnEnbal;
                }
            }
        }
        /// <summary>
        /// Starts a family entry through the controller, then sets creating and entry doctor to the
        /// logged-in employee and the create date to today. It formats the date to match the
        /// picker's year-month-day text. Unlike NewMember it neither checks for a chosen community
        /// nor clears the code or sets the create unit.
        /// </summary>
        private void m_cmdAddFamily_Click(object sender, System.EventArgs e)
        {
            m_objController.m_mthStartAddFamily();
            m_txtListCreateDoc.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListCreateDoc.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            this.m_txtEntryPerson.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_txtEntryPerson.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_dtpCreateDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
        }
        private void m_cmdNewMember_Click(object sender, System.EventArgs e)
        {
            NewMember();
        }
        /// <summary>
        /// 供外部调用的新建功能
        /// </summary>
        public void NewMember()
        {
            // Without a chosen community nothing is started and only a warning is shown.
            if (string.IsNullOrEmpty(m_objController.m_strChooseCS))
            {
                MessageBox.Show("请先选择居民所属社区！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The defaults below are set after the controller call, so the logged-in employee,
            // today's date and the hjalriria name replace whatever that call left in these fields.
            m_objController.m_mthStartAddMember();
            // The inhabitant code is cleared so the new member starts without the previous
            // record's code.
            m_txtInhabitantCode.Text = "";
            m_txtListCreateDoc.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            m_txtListCreateDoc.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            this.m_txtEntryPerson.Value = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_txtEntryPerson.Text = Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            m_dtpCreateDat.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            // The create unit defaults to the name held in the global m_OblGlobalHjalriria object.
            m_txtCreateUnit.Text = Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // Moves the second tab control back to its first page so the new entry starts there.
            if (this.tabControl2.SelectedIndex != 0)
                this.tabControl2.SelectedIndex = 0;
            //添加用户所属地区的信息
            m_txtAddressHamlet.Text = m_txtBelongToCS.Text.Trim();
            //清空与体检和数据表现输出界面
            tabPage11.Controls.Clear();
            // The controls hosted on these pages and the result list are removed. Until new
            // results are loaded for the new member they show nothing.
            tabPage13.Controls.Clear();
            tabPage14.Controls.Clear();
            m_lvResult_Show.Items.Clear();
            // Clears every radio button that is a direct child of panels 18 to 22. The exact-type
            // test skips subclasses of RadioButton, and buttons nested inside child containers are
            // not reached.
            foreach (Control ctr in panel18.Controls)
            {
                if (ctr.GetType() == typeof(RadioButton))
                {
                    RadioButton item =ctr as RadioButton;
                    item.Checked = false;
                }
            }
            foreach (Control ctr in panel19.Controls)
            {
                if (ctr.GetType() == typeof(RadioButton))
                {
                    RadioButton item = ctr as RadioButton;
                    item.Checked = false;
                }
            }
            foreach (Control ctr in panel20.Controls)
            {
                if (ctr.GetType() == typeof(RadioButton))
                {
                    RadioButton item = ctr as RadioButton;
                    item.Checked = false;
                }
            }
            foreach (Control ctr in panel21.Controls)
            {
                if (ctr.GetType() == typeof(RadioButton))
                {
                    RadioButton item = ctr as RadioButton;
                    item.Checked = false;
                }
            }
            foreach (Control ctr in panel22.Controls)
            {
                if (ctr.GetType() == typeof(RadioButton))
                {
                    RadioButton item = ctr as RadioButton;
                    item.Checked = false;
                }
            }
        }
        /// <summary>
        /// Saving is gated by the validation: m_blnCheckedNullValue returns true on the first
        /// invalid field, and the controller save runs only when it returns false.
        /// </summary>
        private void m_cmdSave_Click(object sender, System.EventArgs e)
        {
            if (m_blnCheckedNullValue() == true)
                return;
            m_objController.m_mthSave();
        }
        private void m_tsmiModifyHabit_Click(object sender, EventArgs e)
        {
            m_objController.m_mthEditHabit();
        }
        /// <summary>
        /// Deletes the first selected habit row only when it has a Tag. Its Tag is read as a
        /// clsHabitRecord_VO, and its sequence id is passed to the controller.
        /// </summary>
        private void m_tsmiDelHabit_Click(object sender, EventArgs e)
        {
            if (m_lsvHabit.SelectedItems != null && m_lsvHabit.SelectedItems.Count > 0
                && m_lsvHabit.SelectedItems[0].Tag != null)
            {
                // The confirmation box defaults to the second button, No, so pressing Enter does
                // not delete.
                if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    m_objController.m_mthDelHabit((m_lsvHabit.SelectedItems[0].Tag as clsHabitRecord_VO).m_lngSeqId_int);
                }
            }
            else
            {
                MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void m_tsmiModify_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
