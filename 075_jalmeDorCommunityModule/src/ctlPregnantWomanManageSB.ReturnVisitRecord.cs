/*
 * Moves prenatal follow-up records between value objects and the form's controls, and handles
 * choosing which inhabitant the form works on. The setters turn stored codes into control states:
 * "1"/"2"/"3" strings pick radio buttons, fixed-length strings of '1'/'0' tick checkboxes by
 * position, and blank-date masks stand in for empty dates. The getter does the reverse and sets
 * its out value to null when a numeric field does not parse. Each setter parks its value object in
 * a Tag (tabControl2 or m_dtpCQFZ_SFRQ), and m_mthGetAgainInterviewRecordVO reads the sequence ID
 * back from that Tag. Selecting a new inhabitant clears those Tags, the record lists and the
 * controls before loading.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;


namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageSB : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// 将首次访视对象值设置到控件上
        /// </summary>
        internal void m_mthSetFirstInterviewRecord(clsFirstInterviewRecord_VO p_objVO)
        {
            // A null record leaves every control as it is. Most branches below only ever set a
            // radio or checkbox to true, and none untick one, so the controls are expected to be
            // cleared before this runs.
            if (p_objVO == null)
                return;
            m_txtZFXM.Text = p_objVO.m_strZFXM_VCHR;
            // A husband's age of 0 is shown as an empty box rather than "0".
            m_txtZFNL.Text = p_objVO.m_intZFNL_INT == 0 ? "" : p_objVO.m_intZFNL_INT.ToString();
            m_txtZFDH.Text = p_objVO.m_strZFDH_VCHR;
            m_cboCHXYD.Text = p_objVO.m_strRESTPLACE_VCHR;
            // Codes other than "1", "2" or "3" match no branch, so no radio in the group is
            // checked by this call.
            if (p_objVO.m_strREASONABLEGENERATION_CHR == "1") m_rdbHLSY_Y.Checked = true;
            else if (p_objVO.m_strREASONABLEGENERATION_CHR == "2") m_rdbHLSY_N.Checked = true;
            else if (p_objVO.m_strREASONABLEGENERATION_CHR == "3") m_rdbHLSY_BX.Checked = true;

            if (p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "1") m_rdbYJL_D.Checked = true;
            else if (p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "2") m_rdbYJL_Z.Checked = true;
            else if (p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR == "3") m_rdbYJL_S.Checked = true;
            // Here the codes are "1" for the first radio and "2" for the second; any other value
            // leaves both untouched.
            if (p_objVO.m_strALGOMENORRHEA_CHR == "1") m_rdbTJ_W.Checked = true;
            if (p_objVO.m_strALGOMENORRHEA_CHR == "2") m_rdbTJ_Y.Checked = true;
            // A cycle length of 0 leaves the text box as it was instead of writing "0".
            if (p_objVO.m_intMENSTRUALCYCLE_INT != 0) m_txtYJZQ.Text = p_objVO.m_intMENSTRUALCYCLE_INT.ToString();

            m_txtPregWeekCount.Text = p_objVO.m_strYZ_VCHR;
            // Unlike the husband's age, pregnancy and birth counts are written even when 0, so a
            // stored 0 shows as "0".
            m_txtPregCount.Text = p_objVO.m_intYC_INT.ToString();
            m_txtBirthCount.Text = p_objVO.m_intCC_INT.ToString();
            // A stored text of "0001年01月01日" is the minimum date, i.e. no date; it is replaced by
            // the empty mask "    年  月  日" that the validation and getter also treat as blank.
            m_dtpLastYJDate.Text = p_objVO.m_strMCYJ_DAT == "0001年01月01日" ? "    年  月  日" : p_objVO.m_strMCYJ_DAT;
            m_dtpExpChildBirth.Text = p_objVO.m_strYCQ_DAT == "0001年01月01日" ? "    年  月  日" : p_objVO.m_strYCQ_DAT;

            // The past-history string must be exactly 16 characters, one flag per checkbox in this
            // fixed order; any other length skips every box. For example "1000000000000001" ticks
            // the first box and the last ("other") box, and the last also fills the free-text
            // combo.
            if (p_objVO.m_strJWS_VCHR.Length == 16)
            {
                if (p_objVO.m_strJWS_VCHR[0] == '1') m_chkJWBS_W.Checked = true;
                if (p_objVO.m_strJWS_VCHR[1] == '1') m_chkJWBS_XZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[2] == '1') m_chkJWBS_SZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[3] == '1') m_chkJWBS_GZB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[4] == '1') m_chkJWBS_GXY.Checked = true;
                if (p_objVO.m_strJWS_VCHR[5] == '1') m_chkJWBS_PX.Checked = true;
                if (p_objVO.m_strJWS_VCHR[6] == '1') m_chkJWBS_TNB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[7] == '1') m_chkJWBS_FJH.Checked = true;
                if (p_objVO.m_strJWS_VCHR[8] == '1') m_chkJWBS_XYB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[9] == '1') m_chkJWBS_FXB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[10] == '1') m_chkJWBS_JK.Checked = true;
                if (p_objVO.m_strJWS_VCHR[11] == '1') m_chkJWBS_YWGM.Checked = true;
                if (p_objVO.m_strJWS_VCHR[12] == '1') m_chkJWBS_JSB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[13] == '1') m_chkJWBS_XB.Checked = true;
                if (p_objVO.m_strJWS_VCHR[14] == '1') m_chkJWBS_FKZL.Checked = true;
                if (p_objVO.m_strJWS_VCHR[15] == '1')
                {
                    m_chkJWBS_QT.Checked = true;
                    m_cboJWBS_QT.Text = p_objVO.m_strJWSQT_VCHR;
                }
            }
            // Family history uses the same scheme with 3 positions. The third position is "other"
            // and also copies its text.
            if (p_objVO.m_strJZS_VCHR.Length == 3)
            {
                if (p_objVO.m_strJZS_VCHR[0] == '1') m_chkJZS_YCXJBS.Checked = true;
                if (p_objVO.m_strJZS_VCHR[1] == '1') m_chkJZS_JSJBS.Checked = true;
                if (p_objVO.m_strJZS_VCHR[2] == '1')
                {
                    m_chkJZS_QT.Checked = true;
                    m_cboJZSQT.Text = p_objVO.m_strJZSQT_VCHR;
                }
            }
            // An integer 1 selects the first radio and 2 the second and also shows the surgery
            // text. Other values, including 0, select nothing.
            if (p_objVO.m_intSSS_INT == 1) m_rdbFKSSS_W.Checked = true;
            else if (p_objVO.m_intSSS_INT == 2) { m_rdbFKSSS_Y.Checked = true; m_cboSSS.Text = p_objVO.m_strSSS_VCHR; }

            // Childbearing history: 6 positional flags, the sixth being "other" with its own text.
            // Any other length leaves all six boxes unchanged.
            if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR.Length == 6)
            {
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[0] == '1') { m_chkYCS_ZRLC.Checked = true; }
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[1] == '1') { m_chkYCS_ST.Checked = true; }
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[2] == '1') { m_chkYCS_SC.Checked = true; }
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[3] == '1') { m_chkYCS_XSESW.Checked = true; }
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[4] == '1') { m_chkYCS_JT.Checked = true; }
                if (p_objVO.m_strCHILDBEARINGHISOTRY_CHR[5] == '1') { m_chkYCS_QT.Checked = true; m_cboYCS_QT.Text = p_objVO.m_strCHILDBEARINGHISOTRYOTHER_VCHR; }
            }
            // Pregnancy abnormality: 5 positional flags, the fifth being "other" with its own
            // text.
            if (p_objVO.m_strPREGNANCYABNORMALITY_CHR.Length == 5)
            {
                if (p_objVO.m_strPREGNANCYABNORMALITY_CHR[0] == '1') { m_chkBYYCQK_W.Checked = true; }
                if (p_objVO.m_strPREGNANCYABNORMALITY_CHR[1] == '1') { m_chkBYYCQK_GR.Checked = true; }
                if (p_objVO.m_strPREGNANCYABNORMALITY_CHR[2] == '1') { m_chkBYYCQK_XZLC.Checked = true; }
                if (p_objVO.m_strPREGNANCYABNORMALITY_CHR[3] == '1') { m_chkBYYCQK_ZJWJCS.Checked = true; }
                if (p_objVO.m_strPREGNANCYABNORMALITY_CHR[4] == '1') { m_chkBYYCQK_QT.Checked = true; m_cboBYYCQK_QT.Text = p_objVO.m_strPREGNANCYABNORMALITYOTHER_VCHR; }
            }
            
            //体征
            m_txtSG.Text = p_objVO.m_strSG_VCHR;
            m_txtTZ.Text = p_objVO.m_strTZ_VCHR;
            m_txtTZZS.Text = p_objVO.m_strTZZS_VCHR;
            m_txtXY.Text = p_objVO.m_strXY_VCHR;
            // Each exam item below follows one pattern: 1 checks the first radio of the pair, 2
            // checks the second and also copies the item's abnormality description. Any other
            // value leaves both radios and the combo alone.
            if (p_objVO.m_intXZ_INT == 1) m_rdbXZ_WJYC.Checked = true;
            else if (p_objVO.m_intXZ_INT == 2) { m_rdbXZ_YC.Checked = true; m_cboXZYC.Text = p_objVO.m_strXZYC_VCHR; }
            if (p_objVO.m_intFB_INT == 1) m_rdbFB_WJYC.Checked = true;
            else if (p_objVO.m_intFB_INT == 2) { m_rdbFB_YC.Checked = true; m_cboFBYC.Text = p_objVO.m_strFBYC_VCHR; }
            if (p_objVO.m_intWY_INT == 1) m_rdbWY_WJYC.Checked = true;
            else if (p_objVO.m_intWY_INT == 2) { m_rdbWY_YC.Checked = true; m_cboWYYC.Text = p_objVO.m_strWYYC_VCHR; }
            if (p_objVO.m_intYD_INT == 1) m_rdbYD_WJYC.Checked = true;
            else if (p_objVO.m_intYD_INT == 2) { m_rdbYD_YC.Checked = true; m_cboYDYC.Text = p_objVO.m_strYDYC_VCHR; }
            if (p_objVO.m_intGJ_INT == 1) m_rdbGJ_WJYC.Checked = true;
            else if (p_objVO.m_intGJ_INT == 2) { m_rdbGJ_YC.Checked = true; m_cboGJYC.Text = p_objVO.m_strGJYC_VCHR; }
            if (p_objVO.m_intZG_INT == 1) m_rdbZG_WJYC.Checked = true;
            else if (p_objVO.m_intZG_INT == 2) { m_rdbZG_YC.Checked = true; m_cboZGYC.Text = p_objVO.m_strZGYC_VCHR; }
            if (p_objVO.m_intFJ_INT == 1) m_rdbFJ_WJYC.Checked = true;
            else if (p_objVO.m_intFJ_INT == 2) { m_rdbFJ_YC.Checked = true; m_cboFJYC.Text = p_objVO.m_strFJYC_VCHR; }
            m_cboXCG_XHDBZ.Text = p_objVO.m_strXHDBZ_VCHR;
            // Mean red cell volume is an integer where 0 is shown as empty, unlike the
            // string-valued lab fields around it.
            m_cboXCG_MCV.Text = p_objVO.m_intMEANVOLUMOFREDBLOODCELL_INT == 0 ? "" : p_objVO.m_intMEANVOLUMOFREDBLOODCELL_INT.ToString();
            m_cboXCG_QT.Text = p_objVO.m_strXCGQT_VCHR;
            m_cboNCG_NDB.Text = p_objVO.m_strNDB_VCHR;
            m_cboNCG_NT.Text = p_objVO.m_strNT_VCHR;
            m_cboNCG_NTT.Text = p_objVO.m_strNTT_VCHR;
            m_cboNCG_NQX.Text = p_objVO.m_strNQX_VCHR;
            m_cboNCG_QT.Text = p_objVO.m_strNCGQT_VCHR;
            m_cboGGN_XQGBZAM.Text = p_objVO.m_strXQGBZAM_VCHR;
            m_cboGGN_XQGCZAM.Text = p_objVO.m_strXQGCZAM_VCHR;
            m_cboGGN_BDB.Text = p_objVO.m_strBDB_VCHR;
            m_cboGGN_ZDHS.Text = p_objVO.m_strZDHS_VCHR;
            m_cboGGN_JHDHS.Text = p_objVO.m_strJHDHS_VCHR;
            m_cboSGN_XQJG.Text = p_objVO.m_strSQJG_VCHR;
            m_cboSGN_XNSD.Text = p_objVO.m_strXNSD_VCHR;
            m_cboSGN_XJND.Text = p_objVO.m_strXJND_VCHR;
            m_cboSGN_XNND.Text = p_objVO.m_strXNND_VCHR;
            m_cboYDFMW_QT.Text = p_objVO.m_strYDFMWQT_VCHR;
            if (p_objVO.m_intMDXQXSY_INT == 1) m_rdbMDXQXSY_1.Checked = true;
            else if (p_objVO.m_intMDXQXSY_INT == 2) m_rdbMDXQXSY_2.Checked = true;
            else if (p_objVO.m_intMDXQXSY_INT == 3) m_rdbMDXQXSY_3.Checked = true;
            if (p_objVO.m_intHIVKTJC_INT == 1) m_rdbHIV_1.Checked = true;
            else if (p_objVO.m_intHIVKTJC_INT == 2) m_rdbHIV_2.Checked = true;
            else if (p_objVO.m_intHIVKTJC_INT == 3) m_rdbHIV_3.Checked = true;
            if (p_objVO.m_intZTPG_INT == 1) m_rdbZTPG_WJYC.Checked = true;
            else if (p_objVO.m_intZTPG_INT == 2) { m_rdbZTPG_YC.Checked = true; m_cboZTPGYC.Text = p_objVO.m_strZTPGYC_VCHR; }
            if (p_objVO.m_intZZ_INT == 1) m_rdbZZ_W.Checked = true;
            else if (p_objVO.m_intZZ_INT == 2) { m_rdbZZ_Y.Checked = true; m_cboZZYY.Text = p_objVO.m_strZZYY_VCHR; m_cboZZJGJKS.Text = p_objVO.m_strZZJG_VCHR; }
            // Urine test codes: "1", "2" and "3" map to the three radios in that order; other
            // values check none.
            if (p_objVO.m_strURINEHCG_CHR == "1") m_rdbNHCG_Negative.Checked = true;
            else if (p_objVO.m_strURINEHCG_CHR == "2") m_rdbNHCG_Positive.Checked = true;
            else if (p_objVO.m_strURINEHCG_CHR == "3") m_rdbNHCG_WZ.Checked = true;
            // Blood type uses four codes, "1" through "4", in the order of the four radios.
            if (p_objVO.m_strBLOODTYPE_CHR == "1") m_rdbXX_A.Checked = true;
            else if (p_objVO.m_strBLOODTYPE_CHR == "2") m_rdbXX_B.Checked = true;
            else if (p_objVO.m_strBLOODTYPE_CHR == "3") m_rdbXX_AB.Checked = true;
            else if (p_objVO.m_strBLOODTYPE_CHR == "4") m_rdbXX_O.Checked = true;
            // An empty code skips the group. Non-empty codes other than "1" to "3" also check
            // nothing.
            if (p_objVO.m_strHBSAG_CHR != "")
            {
                if (p_objVO.m_strHBSAG_CHR == "1") m_rdbHBsAg_1.Checked = true;
                else if (p_objVO.m_strHBSAG_CHR == "2") m_rdbHBsAg_2.Checked = true;
                else if (p_objVO.m_strHBSAG_CHR == "3") m_rdbHBsAg_3.Checked = true;
            }
            if (p_objVO.m_strHIGHRISK_CHR == "1") m_rdbJCGW_W.Checked = true;
            else if (p_objVO.m_strHIGHRISK_CHR == "2") m_rdbJCGW_YB.Checked = true;
            else if (p_objVO.m_strHIGHRISK_CHR == "3") m_rdbJCGW_YZ.Checked = true;
            m_cboGWYS.Text = p_objVO.m_strHIGHRISKFACTOR_VCHR;
            // A value of 0 is shown as empty, as with the other integer fields.
            m_cboZJYZ.Text = p_objVO.m_intZJYZ_INT == 0 ? "" : p_objVO.m_intZJYZ_INT.ToString();
            m_cboJCYZ.Text = p_objVO.m_strJCYZ_INT;
            m_lsvSFDXQM.Text = p_objVO.m_strFOLLOWUPPEOPLE_VCHR;
            // Dates are written in the "yyyy年MM月dd日" form that the date controls' Text uses
            // elsewhere in this class.
            m_dtpXCSFRQ.Text = p_objVO.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");
            m_lsvSFYS.Value = p_objVO.m_strINTERVIEWDOCTORID_CHR;
            m_lsvSFYS.Text = p_objVO.m_strINTERVIEWDOCTORNAME_VCHR;
            // Once a saved record is shown, the doctor picker is locked, so its ID and name stay
            // as stored.
            m_lsvSFYS.Enabled = false;
            m_dtpTBRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            // Stores the displayed record on the tab control; selecting a new inhabitant sets this
            // Tag back to null.
            tabControl2.Tag = p_objVO;
        }
        /// <summary>
        /// 选择居民并加载其信息
        /// </summary>
        private void m_lblInhabitantCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The inhabitant query form is loaded by reflection from a DLL next to the executable.
            // LoadFrom throws if the file is absent; CreateInstance returns null if the type name
            // is not found, which the check below handles by doing nothing.
            Assembly MyAssembly =
              Assembly.LoadFrom(Application.StartupPath + "\\CommunityModule_HealthRecord.dll");
            Form frm;
            frm = (Form)MyAssembly.CreateInstance(
              "jalmeDor.CommunityModule.frmInhabitantQuery");
            if (frm == null)
            {
                return;
            }
            // The type property is set only if the form exposes it. Its absence is tolerated and
            // the form then opens with its own default.
            PropertyInfo objPropertyInfo = frm.GetType().GetProperty("M_intInhabitantType");
            if (objPropertyInfo != null)
                objPropertyInfo.SetValue(frm, 2, null);
            // Only a DialogResult of Yes counts as a selection. Any other result leaves the
            // current inhabitant and all fields unchanged.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                //清空
                m_objCurrentInhabitant = null;
                // All state tied to the previous inhabitant is dropped before the new ID is
                // loaded: the current object, both record lists, the first tab's controls, the
                // stored first-visit record and the combo boxes. Because the setters mostly only
                // tick boxes, leftover state would otherwise mix with the new inhabitant's data.
                m_lstAgainInterviewRecord.Clear();
                m_lstPostpartumInterviewRecord.Clear();
                m_mthClearAll(tabControl1);
                tabControl2.Tag = null;
                m_mthClearCboBox();

                // The query form returns the chosen inhabitant's ID through its
                // AccessibleDescription property.
                m_strCurrentInhabitantID = frm.AccessibleDescription;
                m_objController.m_mthGetInhabitantInfo(m_strCurrentInhabitantID);
                m_blnNewInhabitant = false;
                // The fields are filled, and GetPrengnancyno is called, only when
                // M_objCurrentInhabitant is non-null after the controller call. Otherwise the form
                // stays cleared.
                if (M_objCurrentInhabitant != null)
                {
                    m_mthSetInhabitantInfo();
                    GetPrengnancyno();
                }
            }
        }
        /// <summary>
        /// 验证孕产妇再次随访记录必填项
        /// </summary>
        private bool m_blnValideNotNullAgainInterview()
        {
            // The checks run in this order and stop at the first failure, which shows a message
            // and returns false. The getter converts the pregnancy count and both dates without
            // checking them, so those fields must pass here first.
            if (m_cmbPregCount.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("孕次不能为空，请先填写产前初诊记录。", "孕产妇管理");
                return false;
            }
            // "    年  月  日" is the date control's empty mask, meaning no date was entered.
            if (m_dtpCQFZ_SFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写随访日期。", "孕产妇管理");
                m_dtpCQFZ_SFRQ.Focus();
                return false;
            }
            if (m_lsvCQSF_SFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");
                m_lsvCQSF_SFYS.Focus();
                return false;
            }
            if (m_dtpCQFZ_XCSFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");
                m_dtpCQFZ_XCSFRQ.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取再次访视对象值
        /// </summary>
        internal void m_mthGetAgainInterviewRecordVO(out clsAgainInterviewRecord_VO p_objVO)
        {
            // The out value starts as a fresh object and is reset to null if a numeric field fails
            // to parse, so callers must check it for null before use.
            p_objVO = new clsAgainInterviewRecord_VO();

            // A null Tag means no saved record is on screen, and the sequence ID is set to -1.
            // Otherwise the ID is taken from the record that m_mthSetAgainInterviewRecord stored
            // in the Tag.
            if (m_dtpCQFZ_SFRQ.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((clsAgainInterviewRecord_VO)m_dtpCQFZ_SFRQ.Tag).m_lngSEQID_INT;
            }

            // Requires a selected inhabitant; m_objCurrentInhabitant is dereferenced here without
            // a check.
            p_objVO.m_strINHABITANTCODE_VCHR = m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(m_dtpCQFZ_SFRQ.Text);
            // The pregnancy count must fit Convert.ToInt16. The validation method only checks that
            // it is not empty.
            p_objVO.m_intYC_INT = Convert.ToInt16(m_cmbPregCount.Text);
            p_objVO.m_strYZ_VCHR = m_txtCQFZ_YZ.Text;
            // If no follow-up method radio is checked, the field keeps whatever the new object was
            // created with.
            if (m_rdbSFFS_MZ.Checked)
            {
                p_objVO.m_strFOLLOWUPMETHOD_VCHR = "1";
            }
            else if (m_rdbSFFS_JT.Checked)
            {
                p_objVO.m_strFOLLOWUPMETHOD_VCHR = "2";
            }
            else if (m_rdbSFFS_DH.Checked)
            {
                p_objVO.m_strFOLLOWUPMETHOD_VCHR = "3";
            }
            //产检信息
            if (!String.IsNullOrEmpty(m_txtLJCJCS.Text.Trim()))
            {
                // A non-empty count that m_blnIsNUmber rejects shows a message, moves focus to the
                // box, nulls the out value and returns early, so the fields after this point are
                // not read.
                if (!m_blnIsNUmber(m_txtLJCJCS.Text.Trim()))
                {
                    MessageBox.Show("请输入有效的累计产检次数！", "累计产检次数", MessageBoxButtons.OK);
                    p_objVO = null;
                    m_txtLJCJCS.Focus();
                    return;
                }
                else
                {
                    p_objVO.m_intTIMESOFANTEPARTUMSCREENING_INT = Convert.ToInt32(m_txtLJCJCS.Text.Trim());
                }
            }
            p_objVO.m_strPLACEOFLASTANTEPARTUMSCREENING = m_cboCJDD.Text.Trim();
            // A blank date becomes DateTime.MinValue, which m_mthSetAgainInterviewRecord turns
            // back into the empty mask.
            if (m_dtpCJDate.Text != "    年  月  日")
            {
                p_objVO.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT = Convert.ToDateTime(m_dtpCJDate.Text);
            }
            else
                p_objVO.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT = DateTime.MinValue;

            // Each screening group is saved as "1", "2" or "3" for its first, second or third
            // radio. If none is checked, the field is not assigned.
            if (m_rdbHIVSC_1.Checked)
                p_objVO.m_strHIVSCREENING_CHR = "1";
            else if (m_rdbHIVSC_2.Checked)
                p_objVO.m_strHIVSCREENING_CHR = "2";
            else if (m_rdbHIVSC_3.Checked)
                p_objVO.m_strHIVSCREENING_CHR = "3";

            if (m_rdbMDSC_1.Checked)
                p_objVO.m_strSYPHILISSCREENING_CHR = "1";
            else if (m_rdbMDSC_2.Checked)
                p_objVO.m_strSYPHILISSCREENING_CHR = "2";
            else if (m_rdbMDSC_3.Checked)
                p_objVO.m_strSYPHILISSCREENING_CHR = "3";

            if (m_rdbCQFZ_HBsAg_1.Checked)
                p_objVO.m_strHBSAGSCREENING_CHR = "1";
            else if (m_rdbCQFZ_HBsAg_2.Checked)
                p_objVO.m_strHBSAGSCREENING_CHR = "2";
            else if (m_rdbCQFZ_HBsAg_3.Checked)
                p_objVO.m_strHBSAGSCREENING_CHR = "3";

            if (m_rdbCQSC_1.Checked)
                p_objVO.m_strANTENATALSCREENING_CHR = "1";
            else if (m_rdbCQSC_2.Checked)
                p_objVO.m_strANTENATALSCREENING_CHR = "2";
            else if (m_rdbCQSC_3.Checked)
                p_objVO.m_strANTENATALSCREENING_CHR = "3";
            p_objVO.m_strQTJC_VCHR = m_txtCQFZ_QTJC.Text.Trim();

            p_objVO.m_strQTJC_VCHR = m_txtCQFZ_QTJC.Text.Trim();
            

            // The code is 1 for the first radio, 2 for the second, and 0 when neither is checked.
            // The description text is saved whatever the choice.
            if (m_rdbCQFZ_FLWJYC.Checked)
                p_objVO.m_intFL_INT = 1;
            else
                if (m_rdbCQFZ_FLYC.Checked)
                    p_objVO.m_intFL_INT = 2;
                else
                    p_objVO.m_intFL_INT = 0;
            p_objVO.m_strFLYC_VCHR = m_cboCQFZ_FLYC.Text.Trim();

            // Seven checkbox states are packed into a flag string in a fixed order, '1' for
            // checked and '0' for unchecked. For example, only the first and last boxes ticked
            // gives "1000001". m_mthSetAgainInterviewRecord unpacks the same order.
            string p_strBuffer = string.Empty;
            if (m_chkCQFZ_GRWS.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_SS.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_XL.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_YD.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_ZWJH.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_MRWY.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            if (m_chkCQFZ_FMZB.Checked) p_strBuffer = p_strBuffer + "1"; else p_strBuffer = p_strBuffer + "0";
            p_objVO.m_strZD_VCHR = p_strBuffer;

            // Same three-way coding as above; the reason and result texts are saved whatever the
            // choice.
            if (m_rdbCQFZ_ZZW.Checked)
                p_objVO.m_intZZ_INT = 1;
            else
                if (m_rdbCQFZ_ZZY.Checked)
                    p_objVO.m_intZZ_INT = 2;
                else
                    p_objVO.m_intZZ_INT = 0;
            p_objVO.m_strZZYY_VCHR = m_cboCQFZ_ZZYY.Text.Trim();
            p_objVO.m_strZZJG_VCHR = m_cboCQFZ_ZZJG.Text.Trim();
            
            // Parsed without a check; m_blnValideNotNullAgainInterview rejects the empty mask
            // beforehand.
            p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(m_dtpCQFZ_XCSFRQ.Text);
            p_objVO.m_strINTERVIEWDOCTORID_CHR = m_lsvCQSF_SFYS.Value;
            p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = m_lsvCQSF_SFYS.Text;
            // Both the creator and the last modifier are set to the logged-in employee.
            p_objVO.m_strCREATEDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;

            p_objVO.m_strFOLLOWUPPEOPLE_VCHR = m_txtCQFZ_SFDXQM.Text.Trim();
            // A blank follow-up time leaves the field unset. Text that is not a whole number makes
            // the out value null, as for the screening count.
            if (this.m_txtFollowUpTime.Text.Trim() != "")
            {
                int intFollowUpTime;
                if (!int.TryParse(m_txtFollowUpTime.Text.Trim(), out intFollowUpTime))
                {
                    MessageBox.Show("请输入有效的随访时间！", "随访时间", MessageBoxButtons.OK);
                    p_objVO = null;
                    m_txtFollowUpTime.Focus();
                    return;
                }
                // Reached only when the text parsed as an int; a blank box leaves the field at its
                // initial value.
                p_objVO.m_intFollowUpTime_int = intFollowUpTime;
            }
        }
        /// <summary>
        /// 将再次访视对象值设置到控件上
        /// </summary>
        internal void m_mthSetAgainInterviewRecord(clsAgainInterviewRecord_VO p_objVO)
        {
            // A null record leaves every control unchanged.
            if (p_objVO == null)
                return;
            m_dtpCQFZ_SFRQ.Text = p_objVO.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            if (p_objVO.m_strFOLLOWUPMETHOD_VCHR == "1")
            {
                m_rdbSFFS_MZ.Checked = true;
            }
            else if (p_objVO.m_strFOLLOWUPMETHOD_VCHR == "2")
            {
                m_rdbSFFS_JT.Checked = true;
            }
            else if (p_objVO.m_strFOLLOWUPMETHOD_VCHR == "3")
            {
                m_rdbSFFS_DH.Checked = true;
            }
            m_txtCQFZ_YZ.Text = p_objVO.m_strYZ_VCHR;
            // Unlike most integer fields in this class, a count of 0 is shown as "0" rather than
            // left empty.
            m_txtLJCJCS.Text = p_objVO.m_intTIMESOFANTEPARTUMSCREENING_INT.ToString();
            m_cboCJDD.Text = p_objVO.m_strPLACEOFLASTANTEPARTUMSCREENING;
            // DateTime.MinValue, which the getter writes for a blank date, is shown as the empty
            // mask.
            m_dtpCJDate.Text = p_objVO.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT == DateTime.MinValue ? "    年  月  日" : p_objVO.m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT.ToString("yyyy年MM月dd日");

            // Unrecognised codes check no radio, and radios already checked in the group are not
            // cleared.
            if (p_objVO.m_strHIVSCREENING_CHR == "1")
            {
                m_rdbHIVSC_1.Checked = true;
            }
            else if (p_objVO.m_strHIVSCREENING_CHR == "2")
            {
                m_rdbHIVSC_2.Checked = true;
            }
            else if (p_objVO.m_strHIVSCREENING_CHR == "3")
            {
                m_rdbHIVSC_3.Checked = true;
            }

            if (p_objVO.m_strSYPHILISSCREENING_CHR == "1")
            {
                m_rdbMDSC_1.Checked = true;
            }
            else if (p_objVO.m_strSYPHILISSCREENING_CHR == "2")
            {
                m_rdbMDSC_2.Checked = true;
            }
            else if (p_objVO.m_strSYPHILISSCREENING_CHR == "3")
            {
                m_rdbMDSC_3.Checked = true;
            }

            if (p_objVO.m_strHBSAGSCREENING_CHR == "1")
            {
                m_rdbCQFZ_HBsAg_1.Checked = true;
            }
            else if (p_objVO.m_strHBSAGSCREENING_CHR == "2")
            {
                m_rdbCQFZ_HBsAg_2.Checked = true;
            }
            else if (p_objVO.m_strHBSAGSCREENING_CHR == "3")
            {
                m_rdbCQFZ_HBsAg_3.Checked = true;
            }

            if (p_objVO.m_strANTENATALSCREENING_CHR == "1")
            {
                m_rdbCQSC_1.Checked = true;
            }
            else if (p_objVO.m_strANTENATALSCREENING_CHR == "2")
            {
                m_rdbCQSC_2.Checked = true;
            }
            else if (p_objVO.m_strANTENATALSCREENING_CHR == "3")
            {
                m_rdbCQSC_3.Checked = true;
            }
            m_txtCQFZ_QTJC.Text = p_objVO.m_strQTJC_VCHR;
            // 1 selects the first radio; 2 selects the second and restores the abnormality text.
            if (p_objVO.m_intFL_INT == 1) m_rdbCQFZ_FLWJYC.Checked = true;
            else if (p_objVO.m_intFL_INT == 2) { m_rdbCQFZ_FLYC.Checked = true; m_cboCQFZ_FLYC.Text = p_objVO.m_strFLYC_VCHR; }

            // When the flag string has exactly 7 characters, each box is set on or off from its
            // position, so earlier ticks are overwritten. With any other length all seven boxes
            // keep their state.
            if (p_objVO.m_strZD_VCHR.Length == 7)
            {
                if (p_objVO.m_strZD_VCHR[0] == '1') m_chkCQFZ_GRWS.Checked = true; else m_chkCQFZ_GRWS.Checked = false;
                if (p_objVO.m_strZD_VCHR[1] == '1') m_chkCQFZ_SS.Checked = true; else m_chkCQFZ_SS.Checked = false;
                if (p_objVO.m_strZD_VCHR[2] == '1') m_chkCQFZ_XL.Checked = true; else m_chkCQFZ_XL.Checked = false;
                if (p_objVO.m_strZD_VCHR[3] == '1') m_chkCQFZ_YD.Checked = true; else m_chkCQFZ_YD.Checked = false;
                if (p_objVO.m_strZD_VCHR[4] == '1') m_chkCQFZ_ZWJH.Checked = true; else m_chkCQFZ_ZWJH.Checked = false;
                if (p_objVO.m_strZD_VCHR[5] == '1') m_chkCQFZ_MRWY.Checked = true; else m_chkCQFZ_MRWY.Checked = false;
                if (p_objVO.m_strZD_VCHR[6] == '1') m_chkCQFZ_FMZB.Checked = true; else m_chkCQFZ_FMZB.Checked = false;
            }
            // 1 selects the first radio; 2 selects the second and restores both the reason and
            // result texts.
            if (p_objVO.m_intZZ_INT == 1) m_rdbCQFZ_ZZW.Checked = true; else if (p_objVO.m_intZZ_INT == 2) { m_rdbCQFZ_ZZY.Checked = true; m_cboCQFZ_ZZYY.Text = p_objVO.m_strZZYY_VCHR; m_cboCQFZ_ZZJG.Text = p_objVO.m_strZZJG_VCHR; }
            
            m_txtCQFZ_SFDXQM.Text = p_objVO.m_strFOLLOWUPPEOPLE_VCHR;
            m_dtpCQFZ_XCSFRQ.Text = p_objVO.m_dtmXCSFRQ_DAT.ToString("yyyy年MM月dd日");
            m_lsvCQSF_SFYS.Value = p_objVO.m_strINTERVIEWDOCTORID_CHR;
            m_lsvCQSF_SFYS.Text = p_objVO.m_strINTERVIEWDOCTORNAME_VCHR;
            // The doctor picker is locked once a saved record is displayed.
            m_lsvCQSF_SFYS.Enabled = false;
            // A stored follow-up time of 0 leaves the text box as it was.
            if (p_objVO.m_intFollowUpTime_int != 0)
            {
                this.m_txtFollowUpTime.Text = p_objVO.m_intFollowUpTime_int.ToString();
            }
            // The record is kept in the Tag so that a later m_mthGetAgainInterviewRecordVO call
            // copies its sequence ID instead of using -1.
            m_dtpCQFZ_SFRQ.Tag = p_objVO;
        }
    }
}
