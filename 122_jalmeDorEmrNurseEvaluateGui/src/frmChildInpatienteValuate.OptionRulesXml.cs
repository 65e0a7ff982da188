/*
 * Keeps the paediatric inpatient admission assessment form's linked controls consistent, and
 * builds the XML strings used for its digital signature. The CheckedChanged handlers for limb
 * activity, twitch, ache and skin each enable or disable the controls that depend on one option,
 * and clear them when that option is turned off. m_mthInitSignDataXML overrides the base hook,
 * casts the record content, and calls m_strGetRecordContentXML twice. The first call uses the real
 * record and the second uses a freshly constructed VO, filling m_strDigitalSignDataXML and
 * m_strDigitalSignDataXML_Struct. Both strings share one fixed element layout, so a field added to
 * the builder appears in both.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Emr.Nurse.Evaluate.Gui
{
    /// <summary>
    /// 儿科住院病人入院评估
    /// </summary>
    public partial class frmChildInpatienteValuate : jalmeDor.Emr.Base.Gui.frmDiseaseTrackBase
    {
        //四肢活动
        private void m_chkLimbsactivity1_CheckedChanged(object sender, EventArgs e)
        {
            // Option 1 excludes options 2 to 6 and the position text. Checking it clears them
            // first, so the form can never hold option 1 together with another limb option.
            if (m_chkLimbsactivity1.Checked)
            {
                m_chkLimbsactivity2.Checked = false;
                m_chkLimbsactivity3.Checked = false;
                m_chkLimbsactivity4.Checked = false;
                m_chkLimbsactivity5.Checked = false;
                m_chkLimbsactivity6.Checked = false;

                // After clearing, the other options and the position box are locked so the user
                // cannot pick them again while option 1 stays checked.
                m_chkLimbsactivity2.Enabled = false;
                m_chkLimbsactivity3.Enabled = false;
                m_chkLimbsactivity4.Enabled = false;
                m_chkLimbsactivity5.Enabled = false;
                m_chkLimbsactivity6.Enabled = false;
                m_txtLimbsactivity_Position.Enabled = false;

                // The position text is emptied after the box is disabled, so no hidden text is
                // left behind to be saved with option 1.
                m_txtLimbsactivity_Position.Text = "";
            }
            else
            {
                // Unchecking option 1 only unlocks the controls. Options and text cleared earlier
                // are not restored and have to be entered again.
                m_chkLimbsactivity2.Enabled = true;
                m_chkLimbsactivity3.Enabled = true;
                m_chkLimbsactivity4.Enabled = true;
                m_chkLimbsactivity5.Enabled = true;
                m_chkLimbsactivity6.Enabled = true;
                m_txtLimbsactivity_Position.Enabled = true;
            }
        }


        private void m_rdbTwitch2_CheckedChanged(object sender, EventArgs e)
        {
            // The twitch position box is editable only while option 2 is selected. Any other
            // choice empties it and then locks it, so a position is never kept without option 2.
            if (m_rdbTwitch2.Checked)
            {
                m_txtTwitchPosition.Enabled = true;
            }
            else
            {
                m_txtTwitchPosition.Text = "";
                m_txtTwitchPosition.Enabled = false;
            }
 
  
        }//抽搐症状结束

        private void m_rdbAche2_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting ache option 2 opens the ache position box and both duration radio buttons.
            if (m_rdbAche2.Checked)
            {
                m_txtAchePosition.Enabled = true;
                m_rdbAcheLong1.Enabled = true;
                m_rdbAcheLong2.Enabled = true;

            }
            else
            {
                // Leaving option 2 empties the position text and clears both duration radios, so
                // no duration remains recorded for a choice that no longer applies.
                m_txtAchePosition.Text = "";
                m_rdbAcheLong1.Checked = false;
                m_rdbAcheLong2.Checked = false;

                // The duration radios are disabled only after they are unchecked, so the user
                // cannot reselect one until option 2 is chosen again.
                m_rdbAcheLong1.Enabled = false;
                m_rdbAcheLong2.Enabled = false;
            }
        }//疼痛症状结束

        //皮肤开始
        private void m_chkSkin12_CheckedChanged(object sender, EventArgs e)
        {
            // Skin option 12 controls the free-text "other" box. The box is usable only while this
            // option is checked and is emptied when it is unchecked.
            if (m_chkSkin12.Checked)
            {
                m_txtSkin_Ohter.Enabled = true;
            }
            else
            {
                m_txtSkin_Ohter.Enabled = false;
                m_txtSkin_Ohter.Text = "";
            }
        }//皮肤结束

        /// <summary>
        /// Called through the base class with generic record content. It prepares the signed data
        /// XML and a structure-only XML built from the same layout.
        /// </summary>
        protected override void m_mthInitSignDataXML(ValueObject.clsTrackRecordContent p_objContent)
        {

            // The as-cast yields null for any other content type. In that case the method returns
            // early and leaves both XML fields unchanged.
            clsChildInpatienteValuate_VO objContent = p_objContent as clsChildInpatienteValuate_VO;
            if (objContent == null)
            {
                return;
            }

            // The XML of the actual record is the data that gets signed.
            this.m_strDigitalSignDataXML = m_strGetRecordContentXML(objContent);
            // A new, empty VO is passed through the same builder. The result has identical tags
            // but holds only the default values of a freshly constructed object, giving the
            // structure of the record without its content.
            this.m_strDigitalSignDataXML_Struct = m_strGetRecordContentXML(new clsChildInpatienteValuate_VO());

        }//初始化模版初始内容

        #region 拼接XML串
        /// <summary>
        /// Builds the XML by plain string concatenation in a fixed element order. A null argument
        /// skips all of the appends and returns an empty string.
        /// </summary>
        private string m_strGetRecordContentXML(clsChildInpatienteValuate_VO p_objContent)
        {
            System.Text.StringBuilder sbPar = new System.Text.StringBuilder();

            if (p_objContent != null)
            {
                // The patient element reads the current patient and the patient session. Both must
                // be set before this runs, or dereferencing them throws a NullReferenceException.
                sbPar.Append("<EMR>");
                // The name, sex and register id are inserted between single quotes exactly as
                // stored. Unlike the table fields below, they are not passed through
                // m_strReplaceMark.
                sbPar.Append("<PATIENT NAME='");
                sbPar.Append(this.m_ObjCurrentEmrPatient.m_strNAME_VCHR);
                sbPar.Append("' SEX='");
                sbPar.Append(this.m_ObjCurrentEmrPatient.m_strSEX_CHR);
                sbPar.Append("' REGISTERID_CHR='");
                sbPar.Append(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                sbPar.Append("'/>");

                // Every record field goes inside one TABLE element whose NAME attribute is a fixed
                // constant.
                sbPar.Append("<TABLE NAME='CONSULTATIONRECORDCONTENT'>");

                //记录时间．创建者
                sbPar.Append("<CREATEDATE>");
                // The creation time is written with a four-digit year, two-digit month and day
                // separated by the Chinese 年, 月 and 日 markers, and 24-hour time to the minute
                // only.
                sbPar.Append(p_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日 HH:mm"));
                sbPar.Append("</CREATEDATE>");

                sbPar.Append("<CREATEUSERID>");
                // From here on, each string field of the VO is passed through
                // clsXmlConverter.m_strReplaceMark and wrapped in an element named after the
                // field. Adding a field means adding one such block, and its position fixes where
                // it appears in both generated strings.
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strCreateUserID));
                sbPar.Append("</CREATEUSERID>");

                sbPar.Append("<INHJALRIRIAMETHOD>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strINHJALRIRIAMETHOD));
                sbPar.Append("</INHJALRIRIAMETHOD>");

                sbPar.Append("<INHJALRIRIADIAGNOSE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strINHJALRIRIADIAGNOSE));
                sbPar.Append("</INHJALRIRIADIAGNOSE>");

                sbPar.Append("<SENSITIVEHISTORY>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSENSITIVEHISTORY));
                sbPar.Append("</SENSITIVEHISTORY>");

                sbPar.Append("<SENSITIVEBY>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSENSITIVEBY));
                sbPar.Append("</SENSITIVEBY>");

                sbPar.Append("<SYMPTOM>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSYMPTOM));
                sbPar.Append("</SYMPTOM>");

                sbPar.Append("<EDUCATIONDEGREE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strEDUCATIONDEGREE));
                sbPar.Append("</EDUCATIONDEGREE>");

                sbPar.Append("<PAYMENTMETHOD>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strPAYMENTMETHOD));
                sbPar.Append("</PAYMENTMETHOD>");

                sbPar.Append("<INFOSOURCE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strINFOSOURCE));
                sbPar.Append("</INFOSOURCE>");

                sbPar.Append("<INFOSOURCE_OTHER>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strINFOSOURCE_OTHER));
                sbPar.Append("</INFOSOURCE_OTHER>");

                // The nutrition and oral section fields follow.
                sbPar.Append("<BITESUP>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strBITESUP));
                sbPar.Append("</BITESUP>");

                sbPar.Append("<APPETITE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strAPPETITE));
                sbPar.Append("</APPETITE>");

                sbPar.Append("<ORALMUCOSA>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strORALMUCOSA));
                sbPar.Append("</ORALMUCOSA>");

                // SKIN holds the skin options, and SKIN_OTHER holds the text entered in the box
                // controlled by skin option 12.
                sbPar.Append("<SKIN>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSKIN));
                sbPar.Append("</SKIN>");

                sbPar.Append("<SKIN_OTHER>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSKIN_OTHER));
                sbPar.Append("</SKIN_OTHER>");

                sbPar.Append("<WOUNDPOSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strWOUNDPOSITION));
                sbPar.Append("</WOUNDPOSITION>");

                sbPar.Append("<WOUNDRANG>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strWOUNDRANG));
                sbPar.Append("</WOUNDRANG>");

                sbPar.Append("<BEDSOREPOSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strBEDSOREPOSITION));
                sbPar.Append("</BEDSOREPOSITION>");

                sbPar.Append("<BEDSORERANG>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strBEDSORERANG));
                sbPar.Append("</BEDSORERANG>");

                sbPar.Append("<DRAINTYPE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDRAINTYPE));
                sbPar.Append("</DRAINTYPE>");

                sbPar.Append("<DRAINPOSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDRAINPOSITION));
                sbPar.Append("</DRAINPOSITION>");

                sbPar.Append("<COUGHACHE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strCOUGHACHE));
                sbPar.Append("</COUGHACHE>");

                sbPar.Append("<RUNNINGNOSE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strRUNNINGNOSE));
                sbPar.Append("</RUNNINGNOSE>");

                sbPar.Append("<SNUFFLE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSNUFFLE));
                sbPar.Append("</SNUFFLE>");

                sbPar.Append("<THREEDEPRESSIONSSIGN>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strTHREEDEPRESSIONSSIGN));
                sbPar.Append("</THREEDEPRESSIONSSIGN>");

                sbPar.Append("<PHLEGM>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strPHLEGM));
                sbPar.Append("</PHLEGM>");

                sbPar.Append("<PHLEGMCOLOR>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strPHLEGMCOLOR));
                sbPar.Append("</PHLEGMCOLOR>");

                sbPar.Append("<MICTURATE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strMICTURATE));
                sbPar.Append("</MICTURATE>");

                sbPar.Append("<MICTURATE_OTHER>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strMICTURATE_OTHER));
                sbPar.Append("</MICTURATE_OTHER>");

                sbPar.Append("<DEFECATETIMES>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEFECATETIMES));
                sbPar.Append("</DEFECATETIMES>");

                sbPar.Append("<DEFECATEBYTIMES>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEFECATEBYTIMES));
                sbPar.Append("</DEFECATEBYTIMES>");

                sbPar.Append("<DEFECATEBYDAYS>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEFECATEBYDAYS));
                sbPar.Append("</DEFECATEBYDAYS>");

                sbPar.Append("<DEJECTAQUALE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEJECTAQUALE));
                sbPar.Append("</DEJECTAQUALE>");

                sbPar.Append("<SELFSOLVE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSELFSOLVE));
                sbPar.Append("</SELFSOLVE>");

                // LIMBSACTIVITY and LIMBSACTIVITY_POSITION take their values from the controls
                // that the option 1 handler above clears and locks.
                sbPar.Append("<LIMBSACTIVITY>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strLIMBSACTIVITY));
                sbPar.Append("</LIMBSACTIVITY>");

                sbPar.Append("<LIMBSACTIVITY_POSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strLIMBSACTIVITY_POSITION));
                sbPar.Append("</LIMBSACTIVITY_POSITION>");

                sbPar.Append("<SLEEP>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSLEEP));
                sbPar.Append("</SLEEP>");

                sbPar.Append("<WEIGHT>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strWEIGHT));
                sbPar.Append("</WEIGHT>");

                sbPar.Append("<HEIGHT>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strHEIGHT));
                sbPar.Append("</HEIGHT>");

                sbPar.Append("<CONSCIOUSNESS>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strCONSCIOUSNESS));
                sbPar.Append("</CONSCIOUSNESS>");

                // The ache position, ache duration and twitch position elements hold the values
                // kept by the ache and twitch handlers above.
                sbPar.Append("<ACHEPOSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strACHEPOSITION));
                sbPar.Append("</ACHEPOSITION>");

                sbPar.Append("<ACHEFORLONG>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strACHEFORLONG));
                sbPar.Append("</ACHEFORLONG>");

                sbPar.Append("<TWITCHPOSITION>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strTWITCHPOSITION));
                sbPar.Append("</TWITCHPOSITION>");

                sbPar.Append("<OTHER>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strOTHER));
                sbPar.Append("</OTHER>");

                sbPar.Append("<MANDUCATIONDIFF>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strMANDUCATIONDIFF));
                sbPar.Append("</MANDUCATIONDIFF>");

                sbPar.Append("<DEGLUTITIONDIFF>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEGLUTITIONDIFF));
                sbPar.Append("</DEGLUTITIONDIFF>");

                sbPar.Append("<PHLEGMISWATERY>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strPHLEGMISWATERY));
                sbPar.Append("</PHLEGMISWATERY>");

                sbPar.Append("<MICTURATEMEASURE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strMICTURATEMEASURE));
                sbPar.Append("</MICTURATEMEASURE>");

                sbPar.Append("<DEJECTYPE>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strDEJECTYPE));
                sbPar.Append("</DEJECTYPE>");

                sbPar.Append("<ANHELATIONAFTERSPORT>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strANHELATIONAFTERSPORT));
                sbPar.Append("</ANHELATIONAFTERSPORT>");

                sbPar.Append("<LANGUOR>");
                sbPar.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strLANGUOR));
                sbPar.Append("</LANGUOR>");

                sbPar.Append("<MMASTERNURSESIGNDATE>");
                // The head nurse signing time includes seconds, unlike CREATEDATE, so the two date
                // elements do not share one format.
                sbPar.Append(p_objContent.m_dtmMMASTERNURSESIGNDATE.ToString("yyyy年MM月dd日 HH:mm:ss"));
                sbPar.Append("</MMASTERNURSESIGNDATE>");

                // The table and root elements are closed last. Any new element has to be appended
                // before this point to stay inside TABLE.
                sbPar.Append("</TABLE>");
                sbPar.Append("</EMR>");
            }
            // Returns the built XML, or an empty string when no content was given.
            return sbPar.ToString();
        }
        #endregion
    }
}
