using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Nurse.Evaluate.Gui
{
    /// <summary>
    /// 儿科住院病人入院评估: 构造、记录与界面之间的转换、各选项的联动.
    /// 编码与打印工具 clsChildInpatienteValuatePrintTool 所读的一致: 多选为每项一位的 "0"/"1" 串;
    /// 有/无 等两项单选 "0"(第一项)/"1"(第二项); 其余单选从 "1" 起按项序; 未选为空.
    /// </summary>
    public partial class frmChildInpatienteValuate
    {
        private clsEmrSignToolCollection m_objSign = null;

        public frmChildInpatienteValuate()
        {
            InitializeComponent();
            this.m_mthSetRichTextBoxAttribInControl(this);
            m_objSign = new clsEmrSignToolCollection();
            string strEmpID = clsGlobalValueTool.m_ObjGlobalEmployee == null ? null : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            m_objSign.m_mthBindEmployeeSign(m_cmdSign, m_txtNurseSign, 3, false, strEmpID);
            m_objSign.m_mthBindEmployeeSign(m_cmdMasterNurse, m_txtMasterNurse, 3, true, strEmpID);
            clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtNurseSign);
        }

        #region 编码
        private static string s_strGetChecks(params CheckBox[] p_chkArr)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (CheckBox chk in p_chkArr)
            {
                sb.Append(chk.Checked ? "1" : "0");
            }
            return sb.ToString();
        }

        private static void s_mthSetChecks(string p_strValue, params CheckBox[] p_chkArr)
        {
            for (int i = 0; i < p_chkArr.Length; i++)
            {
                p_chkArr[i].Checked = p_strValue != null && i < p_strValue.Length && p_strValue[i] == '1';
            }
        }

        /// <summary>
        /// 选中项的序号(从 p_intBase 起), 未选为空
        /// </summary>
        private static string s_strGetRadio(int p_intBase, params RadioButton[] p_rdbArr)
        {
            for (int i = 0; i < p_rdbArr.Length; i++)
            {
                if (p_rdbArr[i].Checked)
                {
                    return (i + p_intBase).ToString();
                }
            }
            return string.Empty;
        }

        private static void s_mthSetRadio(string p_strValue, int p_intBase, params RadioButton[] p_rdbArr)
        {
            int intIndex;
            if (!int.TryParse(p_strValue, out intIndex))
            {
                intIndex = -100;
            }
            for (int i = 0; i < p_rdbArr.Length; i++)
            {
                p_rdbArr[i].Checked = (i + p_intBase) == intIndex;
            }
        }
        #endregion

        public override string m_strReloadFormTitle()
        {
            return "儿科住院病人入院评估";
        }

        protected override clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
        {
            return new clsDiseaseTrackDomain(enmDiseaseTrackType.GENERALINPATIENTVALUATE);
        }

        protected override infPrintRecord m_objGetPrintTool()
        {
            return new clsChildInpatienteValuatePrintTool();
        }

        protected override void m_mthClearRecordInfo()
        {
            m_mthSetGUIFromContent(new clsChildInpatienteValuate_VO());
            m_txtMasterNurse.Clear();
            m_txtMasterNurse.Tag = null;
            m_dtmMasterNurseSignDate.Value = DateTime.Now;
            clsEmrPublicMethod.m_mthSetDefaulEmployee(m_txtNurseSign);
        }

        protected override void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
        {
            clsChildInpatienteValuate_VO objContent = p_objContent as clsChildInpatienteValuate_VO;
            if (objContent == null)
            {
                return;
            }
            s_mthSetChecks(objContent.m_strINHJALRIRIAMETHOD, m_chkInHjalririaMethod1, m_chkInHjalririaMethod2, m_chkInHjalririaMethod3, m_chkInHjalririaMethod4, m_chkInHjalririaMethod5, m_chkInHjalririaMethod6, m_chkInHjalririaMethod7, m_chkInHjalririaMethod8);
            m_txtInHjalririaDiagnose.Text = objContent.m_strINHJALRIRIADIAGNOSE;
            s_mthSetRadio(objContent.m_strSENSITIVEHISTORY, 0, m_rdbSensitiveHistory1, m_rdbSensitiveHistory2);
            m_txtSensitiveBy.Text = objContent.m_strSENSITIVEBY;
            m_txtSymptom.Text = objContent.m_strSYMPTOM;
            m_chkSymptomN.Checked = string.IsNullOrEmpty(objContent.m_strSYMPTOM) && objContent.m_dtmCreateDate != DateTime.MinValue;
            s_mthSetRadio(objContent.m_strEDUCATIONDEGREE, 1, m_rdbEducationDegree1, m_rdbEducationDegree2, m_rdbEducationDegree3);
            s_mthSetRadio(objContent.m_strINFOSOURCE, 1, m_rdbInfoSource1, m_rdbInfoSource2, m_rdbInfoSource3, m_rdbInfoSource4);
            m_txtInfoSourceOther.Text = objContent.m_strINFOSOURCE_OTHER;

            s_mthSetChecks(objContent.m_strBITESUP, m_chkBitesup1, m_chkBitesup2, m_chkBitesup3, m_chkBitesup4, m_chkBitesup5, m_chkBitesup6);
            s_mthSetRadio(objContent.m_strAPPETITE, 1, m_rdbAppetite1, m_rdbAppetite2, m_rdbAppetite3);
            s_mthSetRadio(objContent.m_strMANDUCATIONDIFF, 0, m_rdbManduCationDiff1, m_rdbManduCationDiff2);
            s_mthSetRadio(objContent.m_strORALMUCOSA, 1, m_rdbOralMucosa1, m_rdbOralMucosa2, m_rdbOralMucosa3, m_rdbOralMucosa4);
            s_mthSetRadio(objContent.m_strDEGLUTITIONDIFF, 0, m_rdbDeglutitionDiff1, m_rdbDeglutitionDiff2);
            s_mthSetChecks(objContent.m_strSKIN, m_chkSkin1, m_chkSkin2, m_chkSkin3, m_chkSkin4, m_chkSkin5, m_chkSkin6, m_chkSkin7, m_chkSkin8, m_chkSkin9, m_chkSkin10, m_chkSkin11, m_chkSkin12);
            m_txtSkin_Ohter.Text = objContent.m_strSKIN_OTHER;
            m_rdbWound.Checked = !string.IsNullOrEmpty(objContent.m_strWOUNDPOSITION) || !string.IsNullOrEmpty(objContent.m_strWOUNDRANG);
            m_txtWoundPosition.Text = objContent.m_strWOUNDPOSITION;
            m_txtWoundRang.Text = objContent.m_strWOUNDRANG;
            m_rdbBedsord.Checked = !string.IsNullOrEmpty(objContent.m_strBEDSOREPOSITION) || !string.IsNullOrEmpty(objContent.m_strBEDSORERANG);
            m_txtBedsorePosition.Text = objContent.m_strBEDSOREPOSITION;
            m_txtBedsoreRange.Text = objContent.m_strBEDSORERANG;
            m_rdbDrainType2.Checked = !string.IsNullOrEmpty(objContent.m_strDRAINTYPE);
            m_rdbDrainType1.Checked = string.IsNullOrEmpty(objContent.m_strDRAINTYPE) && objContent.m_dtmCreateDate != DateTime.MinValue;
            m_txtDrainType.Text = objContent.m_strDRAINTYPE;
            m_txtDrainPosition.Text = objContent.m_strDRAINPOSITION;

            s_mthSetRadio(objContent.m_strCOUGHACHE, 0, m_rdbCoughAche1, m_rdbCoughAche2);
            s_mthSetRadio(objContent.m_strRUNNINGNOSE, 0, m_rdbRuningNose1, m_rdbRuningNose2);
            s_mthSetRadio(objContent.m_strSNUFFLE, 0, m_rdbSnuffle1, m_rdbSnuffle2);
            s_mthSetRadio(objContent.m_strTHREEDEPRESSIONSSIGN, 0, m_rdbThreeDepressionsSign1, m_rdbThreeDepressionsSign2);
            m_rdbPhlegm_yes.Checked = objContent.m_strPHLEGM == "0" || objContent.m_strPHLEGM == "1";
            m_rdbPhlegm_no.Checked = !m_rdbPhlegm_yes.Checked && objContent.m_dtmCreateDate != DateTime.MinValue;
            s_mthSetRadio(objContent.m_strPHLEGM, 0, m_rdbPhlegm1, m_rdbPhlegm2);
            s_mthSetRadio(objContent.m_strPHLEGMISWATERY, 0, m_rdbPhlegmisWatery1, m_rdbPhlegmisWatery2);
            m_txtPhlegmcolor.Text = objContent.m_strPHLEGMCOLOR;

            s_mthSetChecks(objContent.m_strMICTURATE, m_chkMicturate1, m_chkMicturate2, m_chkMicturate3, m_chkMicturate4, m_chkMicturate5, m_chkMicturate6, m_chkMicturate7, m_chkMicturate8, m_chkMicturate9);
            m_txtMicturateOther.Text = objContent.m_strMICTURATE_OTHER;
            s_mthSetRadio(objContent.m_strMICTURATEMEASURE, 1, MictuarteMeasure1, MictuarteMeasure2, MictuarteMeasure3);
            m_txtDefecateTimes.Text = objContent.m_strDEFECATETIMES;
            m_txtDefecateByTimes.Text = objContent.m_strDEFECATEBYTIMES;
            m_txtDefecateByDays.Text = objContent.m_strDEFECATEBYDAYS;
            m_txtDejectaquale.Text = objContent.m_strDEJECTAQUALE;
            s_mthSetRadio(objContent.m_strDEJECTYPE, 1, m_rdbDejecType1, m_rdbDejecType2);

            s_mthSetRadio(objContent.m_strSELFSOLVE, 1, m_rdbSelfSolve1, m_rdbSelfSolve2, m_rdbSelfSolve3);
            s_mthSetRadio(objContent.m_strANHELATIONAFTERSPORT, 0, m_rdbAnhelationAfterSport1, m_rdbAnhelationAfterSport2);
            s_mthSetRadio(objContent.m_strLANGUOR, 0, m_rdbLanguor1, m_rdbLanguor2);
            s_mthSetChecks(objContent.m_strLIMBSACTIVITY, m_chkLimbsactivity1, m_chkLimbsactivity2, m_chkLimbsactivity3, m_chkLimbsactivity4, m_chkLimbsactivity5, m_chkLimbsactivity6);
            m_txtLimbsactivity_Position.Text = objContent.m_strLIMBSACTIVITY_POSITION;
            s_mthSetRadio(objContent.m_strSLEEP, 1, m_rdbSleep1, m_rdbSleep2, m_rdbSleep3);
            m_txtWeight.Text = objContent.m_strWEIGHT;
            m_txtHeight.Text = objContent.m_strHEIGHT;

            s_mthSetRadio(objContent.m_strCONSCIOUSNESS, 0, m_rdbConsciousness1, m_rdbConsciousness2);
            m_rdbAche2.Checked = !string.IsNullOrEmpty(objContent.m_strACHEPOSITION);
            m_rdbAche1.Checked = string.IsNullOrEmpty(objContent.m_strACHEPOSITION) && objContent.m_dtmCreateDate != DateTime.MinValue;
            m_txtAchePosition.Text = objContent.m_strACHEPOSITION;
            s_mthSetRadio(objContent.m_strACHEFORLONG, 0, m_rdbAcheLong1, m_rdbAcheLong2);
            m_rdbTwitch2.Checked = !string.IsNullOrEmpty(objContent.m_strTWITCHPOSITION);
            m_rdbTwitch1.Checked = string.IsNullOrEmpty(objContent.m_strTWITCHPOSITION) && objContent.m_dtmCreateDate != DateTime.MinValue;
            m_txtTwitchPosition.Text = objContent.m_strTWITCHPOSITION;
            m_txtOther.Text = objContent.m_strOTHER;

            if (objContent.m_dtmMMASTERNURSESIGNDATE != DateTime.MinValue)
            {
                m_dtmMasterNurseSignDate.Value = objContent.m_dtmMMASTERNURSESIGNDATE;
            }
            if (objContent.objSignerArr != null)
            {
                foreach (clsEmrSigns_VO objSign in objContent.objSignerArr)
                {
                    if (objSign == null || objSign.objEmployee == null)
                    {
                        continue;
                    }
                    TextBox txtSign = objSign.controlName == "m_txtMasterNurse" ? m_txtMasterNurse : (objSign.controlName == "m_txtNurseSign" ? m_txtNurseSign : null);
                    if (txtSign != null)
                    {
                        txtSign.Text = objSign.objEmployee.m_strGetTechnicalRankAndName.Trim();
                        txtSign.Tag = objSign.objEmployee;
                    }
                }
            }
        }

        protected override clsTrackRecordContent m_objGetContentFromGUI()
        {
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return null;
            }
            clsEmrEmployeeBase_VO objNurse = m_txtNurseSign.Tag as clsEmrEmployeeBase_VO;
            if (objNurse == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请护士签名");
                return null;
            }
            clsChildInpatienteValuate_VO objContent = new clsChildInpatienteValuate_VO();
            objContent.m_dtmRecordDate = m_dtpCreateDate.Value;
            objContent.m_dtmModifyDate = DateTime.Now;
            objContent.m_strCreateUserID = objNurse.m_strEMPNO_CHR;
            objContent.m_strModifyUserID = objNurse.m_strEMPNO_CHR;

            objContent.m_strINHJALRIRIAMETHOD = s_strGetChecks(m_chkInHjalririaMethod1, m_chkInHjalririaMethod2, m_chkInHjalririaMethod3, m_chkInHjalririaMethod4, m_chkInHjalririaMethod5, m_chkInHjalririaMethod6, m_chkInHjalririaMethod7, m_chkInHjalririaMethod8);
            objContent.m_strINHJALRIRIADIAGNOSE = m_txtInHjalririaDiagnose.Text;
            objContent.m_strSENSITIVEHISTORY = s_strGetRadio(0, m_rdbSensitiveHistory1, m_rdbSensitiveHistory2);
            objContent.m_strSENSITIVEBY = m_txtSensitiveBy.Text;
            objContent.m_strSYMPTOM = m_chkSymptomN.Checked ? string.Empty : m_txtSymptom.Text;
            objContent.m_strEDUCATIONDEGREE = s_strGetRadio(1, m_rdbEducationDegree1, m_rdbEducationDegree2, m_rdbEducationDegree3);
            objContent.m_strINFOSOURCE = s_strGetRadio(1, m_rdbInfoSource1, m_rdbInfoSource2, m_rdbInfoSource3, m_rdbInfoSource4);
            objContent.m_strINFOSOURCE_OTHER = m_txtInfoSourceOther.Text;

            objContent.m_strBITESUP = s_strGetChecks(m_chkBitesup1, m_chkBitesup2, m_chkBitesup3, m_chkBitesup4, m_chkBitesup5, m_chkBitesup6);
            objContent.m_strAPPETITE = s_strGetRadio(1, m_rdbAppetite1, m_rdbAppetite2, m_rdbAppetite3);
            objContent.m_strMANDUCATIONDIFF = s_strGetRadio(0, m_rdbManduCationDiff1, m_rdbManduCationDiff2);
            objContent.m_strORALMUCOSA = s_strGetRadio(1, m_rdbOralMucosa1, m_rdbOralMucosa2, m_rdbOralMucosa3, m_rdbOralMucosa4);
            objContent.m_strDEGLUTITIONDIFF = s_strGetRadio(0, m_rdbDeglutitionDiff1, m_rdbDeglutitionDiff2);
            objContent.m_strSKIN = s_strGetChecks(m_chkSkin1, m_chkSkin2, m_chkSkin3, m_chkSkin4, m_chkSkin5, m_chkSkin6, m_chkSkin7, m_chkSkin8, m_chkSkin9, m_chkSkin10, m_chkSkin11, m_chkSkin12);
            objContent.m_strSKIN_OTHER = m_txtSkin_Ohter.Text;
            objContent.m_strWOUNDPOSITION = m_rdbWound.Checked ? m_txtWoundPosition.Text : string.Empty;
            objContent.m_strWOUNDRANG = m_rdbWound.Checked ? m_txtWoundRang.Text : string.Empty;
            objContent.m_strBEDSOREPOSITION = m_rdbBedsord.Checked ? m_txtBedsorePosition.Text : string.Empty;
            objContent.m_strBEDSORERANG = m_rdbBedsord.Checked ? m_txtBedsoreRange.Text : string.Empty;
            objContent.m_strDRAINTYPE = m_rdbDrainType2.Checked ? m_txtDrainType.Text : string.Empty;
            objContent.m_strDRAINPOSITION = m_rdbDrainType2.Checked ? m_txtDrainPosition.Text : string.Empty;

            objContent.m_strCOUGHACHE = s_strGetRadio(0, m_rdbCoughAche1, m_rdbCoughAche2);
            objContent.m_strRUNNINGNOSE = s_strGetRadio(0, m_rdbRuningNose1, m_rdbRuningNose2);
            objContent.m_strSNUFFLE = s_strGetRadio(0, m_rdbSnuffle1, m_rdbSnuffle2);
            objContent.m_strTHREEDEPRESSIONSSIGN = s_strGetRadio(0, m_rdbThreeDepressionsSign1, m_rdbThreeDepressionsSign2);
            objContent.m_strPHLEGM = m_rdbPhlegm_yes.Checked ? s_strGetRadio(0, m_rdbPhlegm1, m_rdbPhlegm2) : string.Empty;
            objContent.m_strPHLEGMISWATERY = m_rdbPhlegm_yes.Checked ? s_strGetRadio(0, m_rdbPhlegmisWatery1, m_rdbPhlegmisWatery2) : string.Empty;
            objContent.m_strPHLEGMCOLOR = m_rdbPhlegm_yes.Checked ? m_txtPhlegmcolor.Text : string.Empty;

            objContent.m_strMICTURATE = s_strGetChecks(m_chkMicturate1, m_chkMicturate2, m_chkMicturate3, m_chkMicturate4, m_chkMicturate5, m_chkMicturate6, m_chkMicturate7, m_chkMicturate8, m_chkMicturate9);
            objContent.m_strMICTURATE_OTHER = m_txtMicturateOther.Text;
            objContent.m_strMICTURATEMEASURE = s_strGetRadio(1, MictuarteMeasure1, MictuarteMeasure2, MictuarteMeasure3);
            objContent.m_strDEFECATETIMES = m_txtDefecateTimes.Text;
            objContent.m_strDEFECATEBYTIMES = m_txtDefecateByTimes.Text;
            objContent.m_strDEFECATEBYDAYS = m_txtDefecateByDays.Text;
            objContent.m_strDEJECTAQUALE = m_txtDejectaquale.Text;
            objContent.m_strDEJECTYPE = s_strGetRadio(1, m_rdbDejecType1, m_rdbDejecType2);

            objContent.m_strSELFSOLVE = s_strGetRadio(1, m_rdbSelfSolve1, m_rdbSelfSolve2, m_rdbSelfSolve3);
            objContent.m_strANHELATIONAFTERSPORT = s_strGetRadio(0, m_rdbAnhelationAfterSport1, m_rdbAnhelationAfterSport2);
            objContent.m_strLANGUOR = s_strGetRadio(0, m_rdbLanguor1, m_rdbLanguor2);
            objContent.m_strLIMBSACTIVITY = s_strGetChecks(m_chkLimbsactivity1, m_chkLimbsactivity2, m_chkLimbsactivity3, m_chkLimbsactivity4, m_chkLimbsactivity5, m_chkLimbsactivity6);
            objContent.m_strLIMBSACTIVITY_POSITION = m_txtLimbsactivity_Position.Text;
            objContent.m_strSLEEP = s_strGetRadio(1, m_rdbSleep1, m_rdbSleep2, m_rdbSleep3);
            objContent.m_strWEIGHT = m_txtWeight.Text;
            objContent.m_strHEIGHT = m_txtHeight.Text;

            objContent.m_strCONSCIOUSNESS = s_strGetRadio(0, m_rdbConsciousness1, m_rdbConsciousness2);
            objContent.m_strACHEPOSITION = m_rdbAche2.Checked ? m_txtAchePosition.Text : string.Empty;
            objContent.m_strACHEFORLONG = s_strGetRadio(0, m_rdbAcheLong1, m_rdbAcheLong2);
            objContent.m_strTWITCHPOSITION = m_rdbTwitch2.Checked ? m_txtTwitchPosition.Text : string.Empty;
            objContent.m_strOTHER = m_txtOther.Text;

            if (m_txtMasterNurse.Tag is clsEmrEmployeeBase_VO)
            {
                objContent.m_dtmMMASTERNURSESIGNDATE = m_dtmMasterNurseSignDate.Value;
            }
            this.strUserIDList = "";
            this.strUserNameList = "";
            this.m_mthGetSignArr(new System.Windows.Forms.Control[] { m_txtNurseSign, m_txtMasterNurse }, ref objContent.objSignerArr, ref this.strUserIDList, ref this.strUserNameList);
            return objContent;
        }

        #region 选项联动
        private static void s_mthEnableText(bool p_blnEnable, params TextBox[] p_txtArr)
        {
            foreach (TextBox txt in p_txtArr)
            {
                if (!p_blnEnable)
                {
                    txt.Text = "";
                }
                txt.Enabled = p_blnEnable;
            }
        }

        private static void s_mthExclusive(CheckBox p_chkFirst, TextBox p_txtOther, params CheckBox[] p_chkOthers)
        {
            foreach (CheckBox chk in p_chkOthers)
            {
                if (p_chkFirst.Checked)
                {
                    chk.Checked = false;
                }
                chk.Enabled = !p_chkFirst.Checked;
            }
            if (p_txtOther != null)
            {
                s_mthEnableText(!p_chkFirst.Checked, p_txtOther);
            }
        }

        //引流管
        private void m_rdbDrainType2_CheckedChanged(object sender, EventArgs e)
        {
            s_mthEnableText(m_rdbDrainType2.Checked, m_txtDrainType, m_txtDrainPosition);
        }

        //褥疮
        private void m_rdbBedsord_CheckedChanged(object sender, EventArgs e)
        {
            s_mthEnableText(m_rdbBedsord.Checked, m_txtBedsorePosition, m_txtBedsoreRange);
        }

        //伤口
        private void m_rdbWound_CheckedChanged(object sender, EventArgs e)
        {
            s_mthEnableText(m_rdbWound.Checked, m_txtWoundPosition, m_txtWoundRang);
        }

        //皮肤完整: 与其他各项互斥
        private void m_chkSkin1_CheckedChanged(object sender, EventArgs e)
        {
            s_mthExclusive(m_chkSkin1, m_txtSkin_Ohter, m_chkSkin2, m_chkSkin3, m_chkSkin4, m_chkSkin5, m_chkSkin6, m_chkSkin7, m_chkSkin8, m_chkSkin9, m_chkSkin10, m_chkSkin11, m_chkSkin12);
        }

        //排尿正常: 与其他各项互斥
        private void m_chkMicturate1_CheckedChanged(object sender, EventArgs e)
        {
            s_mthExclusive(m_chkMicturate1, m_txtMicturateOther, m_chkMicturate2, m_chkMicturate3, m_chkMicturate4, m_chkMicturate5, m_chkMicturate6, m_chkMicturate7, m_chkMicturate8, m_chkMicturate9);
        }

        //资料来源: 其他
        private void m_rdbInfoSource4_CheckedChanged(object sender, EventArgs e)
        {
            s_mthEnableText(m_rdbInfoSource4.Checked, m_txtInfoSourceOther);
        }

        //症状不明确
        private void m_chkSymptomN_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkSymptomN.Checked)
            {
                m_txtSymptom.Text = "";
            }
        }

        private void m_txtSymptom_TextChanged(object sender, EventArgs e)
        {
            if (m_txtSymptom.Text.Length > 0)
            {
                m_chkSymptomN.Checked = false;
            }
        }

        //过敏史
        private void m_rdbSensitiveHistory2_CheckedChanged(object sender, EventArgs e)
        {
            s_mthEnableText(m_rdbSensitiveHistory2.Checked, m_txtSensitiveBy);
        }

        private void m_rdbSensitiveHistory1_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbSensitiveHistory1.Checked)
            {
                s_mthEnableText(false, m_txtSensitiveBy);
            }
        }

        //痰液
        private void m_rdbPhlegm_yes_CheckedChanged(object sender, EventArgs e)
        {
            bool blnYes = m_rdbPhlegm_yes.Checked;
            foreach (RadioButton rdb in new RadioButton[] { m_rdbPhlegm1, m_rdbPhlegm2, m_rdbPhlegmisWatery1, m_rdbPhlegmisWatery2 })
            {
                if (!blnYes)
                {
                    rdb.Checked = false;
                }
                rdb.Enabled = blnYes;
            }
            s_mthEnableText(blnYes, m_txtPhlegmcolor);
        }
        #endregion
    }
}
