/*
 * Copies data in both directions between this control's WinForms inputs and the record objects for
 * the first-visit history, the pre-pregnancy physical exam, an antenatal check and the delivery
 * outcome. The two get methods read text boxes, combos, radio buttons and checkbox panels into an
 * existing record, and the set methods do the reverse. A null record passed to a set method clears
 * the matching container through m_mthCreanAll. Numbers are stored as 0 when the text does not
 * parse and are shown as an empty box when they are 0, so a blank field comes back blank after a
 * save and reload. Groups of checkboxes and radio buttons become one code string through helper
 * methods, and each get and set pair must use the same controls in the same order.
 */
using System;
using System.Windows.Forms;

using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantManageNew
    {
        #region 传值属性

        /// <summary>
        /// Fills p_objRecord from the first-visit history controls; text values are trimmed first.
        /// The numeric boxes are parsed straight into the record with int.TryParse, so any text
        /// that does not parse overwrites the old value with 0. An empty box or "2a" in the age box
        /// stores 0. The parameter is never reassigned here, so the caller sees the changes through
        /// the same object.
        /// </summary>
        internal void m_mthGetCQJCJLView(ref clsCurPregInfo_VO p_objRecord)
        {
            p_objRecord.m_strWOMANIDCARD_VCHR = m_txtCQJCJLB_BRID.Text.Trim();
            p_objRecord.m_strHASIDCARD_VCHR = m_txtCQJCJLB_ZFID.Text.Trim();
            p_objRecord.m_strHASNAME_VCHR = m_txtCQJCJLB_ZFXM.Text.Trim();
            // Passing a record member as an out argument only compiles because it is a field;
            // turning these members into properties would break these lines.
            int.TryParse(m_txtCQJCJLB_BRJHNL.Text,out p_objRecord.m_intWOMAAGE_INT);
            int.TryParse(m_txtCQJCJLB_ZFJHNL.Text, out p_objRecord.m_intHAMAAGE_INT);
            int.TryParse(m_txtCQJCJLB_XL.Text, out p_objRecord.m_intNOWAGE_INT);
            p_objRecord.m_strHAWORKPLACE_VCHR = m_txtLstCQJCJL_ZFGZDJ.Text.Trim();
            p_objRecord.m_strHACAREER_VCHR = m_txtLstCQJCJL_ZY.Text.Trim();
            p_objRecord.m_strPHONE_VCHR = m_txtCQJCJLB_LXDH.Text.Trim();

            // Only the Yes radio is tested, so "0" means either No or that nothing was chosen.
            if (m_rdbCQJCJLB_JQYes.Checked)
            {
                p_objRecord.m_strISNEARMARRAGE_CHR = "1";
            }
            else
            {
                p_objRecord.m_strISNEARMARRAGE_CHR = "0";
            }
            // m_strGetCheckBox turns each array of checkboxes into one string, and it receives the
            // boxes in the order listed here, so any code that depends on position follows this
            // order.
            p_objRecord.m_strHEALTH_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_L, m_chkCQJCJLB_JB });
            p_objRecord.m_strHABIT_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_Y, m_chkCQJCJLB_J }); 
            p_objRecord.m_strVIRUS_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_BDGR_FZ, m_chkCQJCJLB_BDGR_LG, m_chkCQJCJLB_BDGR_JXB, m_chkCQJCJLB_BDGR_GXT, m_chkCQJCJLB_BDGR_GY, m_chkCQJCJLB_BDGR_FR });
            p_objRecord.m_strCONTACT_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_JC_YDWG, m_chkCQJCJLB_JC_HXW, m_chkCQJCJLB_JC_FSX, m_chkCQJCJLB_JC_YFJZ }); ;

            p_objRecord.m_strYDBLEED_VCHR = m_cboCQJCJLB_YDLX.Text.Trim();
            p_objRecord.m_strRSVOMIT_VCHR = m_cboCQJCJLB_RSOT.Text.Trim();
            p_objRecord.m_strTDSTART_VCHR = m_cboCQJCJLB_TDKS.Text.Trim();
            p_objRecord.m_strDOSE_VCHR = m_cboCQJCJLB_FYQK.Text.Trim();
            p_objRecord.m_strHCGDATE_VCHR = m_cboCQJCJLB_HCG.Text.Trim();
            p_objRecord.m_strBDATE_VCHR = m_cboCQJCJLB_BZSJ.Text.Trim();
            p_objRecord.m_strBRESULT_VCHR = m_cboCQJCJLB_JG.Text.Trim();

            p_objRecord.m_strHMRECORD_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_JHB, m_chkCQJCJLB_XZB, m_chkCQJCJLB_GY, m_chkCQJCJLB_SZB, m_chkCQJCJLB_MXGXY, m_chkCQJCJLB_TNB, m_chkCQJCJLB_XYB, m_chkCQJCJLB_DPB, m_chkCQJCJLB_GMS, m_chkCQJCJLB_SSS, m_chkCQJCJLB_QT });
            // The free-text "other" history is copied only when its box is ticked; when it is
            // unticked, the record's existing m_strHMOTHER_VCHR is left as it was, not cleared.
            if (m_chkCQJCJLB_QT.Checked)
            {
                p_objRecord.m_strHMOTHER_VCHR = m_cboCQJCJLB_QT.Text.Trim();
            }
            // The family-history "other" text follows the same rule: it is written only when
            // m_chkCQJCJLB_JZS_QT is ticked.
            p_objRecord.m_strFMRECORD_CHR = m_strGetCheckBox(new CheckBox[] { m_chkCQJCJLB_JQJH, m_chkCQJCJLB_YCB, m_chkCQJCJLB_ST, m_chkCQJCJLB_JSB, m_chkCQJCJLB_CD, m_chkCQJCJLB_ZLDX, m_chkCQJCJLB_JX, m_chkCQJCJLB_JZS_QT });
            if (m_chkCQJCJLB_JZS_QT.Checked)
            {
                p_objRecord.m_strFMOTHER_VCHR = m_cboCQJCJLB_JZS_QT.Text.Trim();
            }
            // These menstrual numbers also become 0 when the box is empty or not an integer.
            int.TryParse(m_txtCQJCJLB_YJS_CHNL.Text, out p_objRecord.m_intMENARCHEAGE_INT);
            int.TryParse(m_txtCQJCJLB_YJS_CXSJ.Text, out p_objRecord.m_intABIDANCEDAT_INT);
            int.TryParse(m_txtCQJCJLB_YJS_JXSJ.Text, out p_objRecord.m_intINTERMISSIONDAT_INT);

            // The radios are tested in the order D, Z, S and map to "1", "2" and "3"; the first
            // checked one wins, and "0" is stored when none is checked.
            if (m_rdbCQJCJLB_YJS_D.Checked)
            {
                p_objRecord.m_strYJMUSH_CHR = "1";
            }
            else if (m_rdbCQJCJLB_YJS_Z.Checked)
            {
                p_objRecord.m_strYJMUSH_CHR = "2";
            }
            else if (m_rdbCQJCJLB_YJS_S.Checked)
            {
                p_objRecord.m_strYJMUSH_CHR = "3";
            }
            else
            {
                p_objRecord.m_strYJMUSH_CHR = "0";
            }

            // "1" only when the TJ radio is checked; any other state stores "0".
            if (m_rdbCQJCJLB_YJS_TJ.Checked)
            {
                p_objRecord.m_strACHE_CHR = "1";
            }
            else
            {
                p_objRecord.m_strACHE_CHR = "0";
            }
        }
        /// <summary>
        /// Fills p_objRecord from the pre-pregnancy physical exam controls, copying combo text
        /// untrimmed. Height, weight and heart rate are parsed into temporaries and assigned only
        /// on success, so an empty or invalid box keeps the record's previous value. The pelvic
        /// measurements at the end are parsed directly into the fields and become 0 on failure.
        /// There is no null check, so the record must exist.
        /// </summary>
        internal void m_mthGetYQTGJCView(ref clsPregBodyCheck_VO p_objRecord)
        {
            bool _blnTemp = false;

            // The date is stored as the picker's display text, so its format is whatever the
            // picker shows.
            p_objRecord.m_strCHECKDATE_DAT = m_dtpCheckDate.Text;
            p_objRecord.m_strBLOODPRESSURE_VCHR = m_cboBacBloodA.Text;

            int _intTemp;
            double _dblTemp;
            // For example, "165.5" stores 165.5, while "abc" fails the parse and leaves the
            // earlier height in place.
            _blnTemp = double.TryParse(m_cboBacHigh.Text, out _dblTemp);
            if (_blnTemp) p_objRecord.m_dblBODYHEIGHT_INT = _dblTemp;
            _blnTemp = double.TryParse (m_cboBacWeight.Text, out _dblTemp);
            if (_blnTemp) p_objRecord.m_dblBODYWEIGHT_INT= _dblTemp;

            p_objRecord.m_strGROWTHSITUATION_CHR = m_cboGrowth.Text;
            p_objRecord.m_strNUTRITIONSITUATION_CHR = m_cboNucrition.Text;
            p_objRecord.m_strCONSCIOUSNESSSITUATION_CHR = m_cboConsciousness.Text;

            // A checked Skin1 radio stores "1"; in every other case the skin code comes from the
            // checkboxes in m_pnlXanthochromia, however the other radio is set.
            if (m_rdbSkin1.Checked) p_objRecord.m_strSKINSITUATION_CHR ="1";
            else p_objRecord.m_strSKINSITUATION_CHR = m_strGetValueFromCheckBox(m_pnlXanthochromia);
            p_objRecord.m_strSKINOTHER_CHR = m_cboSkinOther.Text;

            // Each panel is turned into a code string by m_strGetValueFromCheckBox, and
            // m_mthSetYQTGJCView turns it back with m_mthSetCheckBoxByVO on the same panel, so a
            // panel change must be made in both places.
            p_objRecord.m_strLYMPHADEN_CHR = m_strGetValueFromCheckBox(m_pnlLymphaden);
            p_objRecord.m_strLYMPHADENDES_CHR = m_cboLymphadenDes.Text;

            p_objRecord.m_strHEAD_CHR = m_strGetValueFromCheckBox(m_pnlHead);
            p_objRecord.m_strHEADDES_CHR = m_cboHeadDes.Text;

            p_objRecord.m_strFACIALFEATURES_CHR = m_strGetValueFromCheckBox(m_pnlFacialFeatures);
            p_objRecord.m_strFACIALFEATURESDES_CHR = m_cboFacialFeaturesDes.Text;

            p_objRecord.m_strRESISTANCE_CHR = m_strGetValueFromCheckBox(m_pnlResistance);

            p_objRecord.m_strWINDPIPE_CHR = m_strGetValueFromCheckBox(m_pnlWindpipe);

            p_objRecord.m_strPYPOTHYROID_CHR = m_strGetValueFromCheckBox(m_pnlPypothyroid);
            p_objRecord.m_strPYPOTHYROIDDES_CHR = m_cboPypothyroidDes.Text;

            p_objRecord.m_strNECKOTHER_CHR = m_cboNeckOther.Text;


            p_objRecord.m_strCHEST_CHR = m_strGetValueFromCheckBox(m_pnlChest);
            p_objRecord.m_strCHESTDES_CHR = m_cboChestDes.Text;

            p_objRecord.m_strNIPPLE_CHR = m_strGetValueFromCheckBox(m_pnlNipple);

            p_objRecord.m_strBREATHSOUND_CHR = m_strGetValueFromCheckBox(m_pnlBreathSound);
            p_objRecord.m_strBREATHSOUNDDES_CHR = m_cboBreathSoundDes.Text;

            p_objRecord.m_strLUNGOTHER_CHR = m_cboLungOther.Text;

            // The heart rate must be an integer: "72.5" fails int.TryParse and leaves the stored
            // rate unchanged.
            _blnTemp = int .TryParse (m_cboHeartRate.Text,out _intTemp);
            if(_blnTemp)            p_objRecord.m_intHEARTRATE_INT = _intTemp;
            p_objRecord.m_strHEARTRHYTHM_CHR = m_strGetValueFromCheckBox(m_pnlRhythm);

            p_objRecord.m_strSOUFFLE_CHR = m_strGetValueFromCheckBox(m_pnlSouffle);
            p_objRecord.m_strSOUFFLEDES_CHR = m_cboSouffleDes.Text;

            p_objRecord.m_strHEARTOTHER_CHR = m_cboHeartOther.Text;

            p_objRecord.m_strTENDERNESS_CHR = m_strGetValueFromCheckBox(m_pnlTenderness);
            p_objRecord.m_strSCAR_CHR = m_cboScar.Text;

            p_objRecord.m_strLIVER_CHR = m_strGetValueFromCheckBox(m_pnlLiver);
            p_objRecord.m_strLIVERDES_CHR = m_cboLiverDes.Text;

            p_objRecord.m_strSPLEEN_CHR = m_strGetValueFromCheckBox(m_pnlSpleen);
            p_objRecord.m_strSPLEENDES_CHR = m_cboSpleenDes.Text;

            // Edema uses the same rule as skin: Edema1 gives "1", and otherwise the code comes
            // from the m_pnlScale checkboxes.
            if (m_rdbEdema1.Checked) p_objRecord.m_strEDEMA_CHR = "1";
            else p_objRecord.m_strEDEMA_CHR = m_strGetValueFromCheckBox(m_pnlScale);

            p_objRecord.m_strCAMBER_CHR = m_strGetValueFromCheckBox(m_pnlCamber);
            p_objRecord.m_strCAMBERDES_CHR = m_cboCamberDes.Text;

            p_objRecord.m_strSPINEOTHER_CHR = m_cboSpineOther.Text;

            p_objRecord.m_strFOURLIMBS_CHR = m_strGetValueFromCheckBox(m_pnlFourLimbs);
            p_objRecord.m_strFOURLIMBSDES_CHR = m_cboFourLimbsDes.Text;

            // The signature control supplies two values: Value goes to the SCRUTATOR code and Text
            // to the display name, and the set method restores both.
            p_objRecord.m_strSCRUTATOR_CHR=m_txtDocSign.Value;
            p_objRecord.m_strScrutatorName = m_txtDocSign.Text;


            //妇科检查
            p_objRecord.m_strPUDENDUMSTATUS_VCHR = m_cboTGJC_FK_WY.Text;
            p_objRecord.m_strCUNTFACADE_VCHR = m_cboTGJC_FK_YD.Text;
            p_objRecord.m_strCERVICESSTATUS_VCHR = m_cboTGJC_FK_GJ.Text;
            p_objRecord.m_strUTERUSSTATION_VCHR = m_cboTGJC_FK_GT.Text;
            p_objRecord.m_strACCESSORIES_VCHR = m_cboTGJC_FK_FJ.Text;
            // Parsed directly, so an empty box stores 0, which m_mthSetYQTGJCView then shows as an
            // empty box again.
            double.TryParse(m_cboTGJC_FK_QJJJ.Text, out p_objRecord.m_dblSPINOUSDIAMETER_INT);
            double.TryParse(m_cboTGJC_FK_QJJF.Text, out p_objRecord.m_dblEXTERNALCONJUGATE_INT);
            double.TryParse(m_cboTGJC_FK_DCWJ.Text, out p_objRecord.m_dblINTERCRISTALDIAMETER_INT);
            double.TryParse(m_cboTGJC_FK_ZGJJJJ.Text, out p_objRecord.m_dblBIISCHIALDIAMETER_INT);

        }
        /// <summary>
        /// 设置孕前体格检查的显示
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetYQTGJCView(clsPregBodyCheck_VO p_objRecord)
        {
            // A null record clears every control in the body-check tab panel and returns before
            // any field is read.
            if (p_objRecord == null)
            {
                m_mthCreanAll(tabLyPanelBodyCheck);
                return;
            }

            // An empty date leaves the picker showing its current date instead of assigning empty
            // text to it.
            if (!string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT)) m_dtpCheckDate.Text = p_objRecord.m_strCHECKDATE_DAT;

            m_cboBacBloodA.Text = p_objRecord.m_strBLOODPRESSURE_VCHR;
            // Zero is displayed as an empty box, so a stored 0 and a missing value look the same;
            // 0 gives "" and 165.5 gives "165.5".
            m_cboBacHigh.Text = (p_objRecord.m_dblBODYHEIGHT_INT == 0) ? "" : p_objRecord.m_dblBODYHEIGHT_INT.ToString();
            m_cboBacWeight.Text = (p_objRecord.m_dblBODYWEIGHT_INT == 0) ? "" : p_objRecord.m_dblBODYWEIGHT_INT.ToString();
            m_cboGrowth.Text = p_objRecord.m_strGROWTHSITUATION_CHR;
            m_cboNucrition.Text = p_objRecord.m_strNUTRITIONSITUATION_CHR;
            m_cboConsciousness.Text = p_objRecord.m_strCONSCIOUSNESSSITUATION_CHR;
            // "1" checks Skin1; any other non-empty code checks the Xanthochromia radio and ticks
            // its panel. A null or empty code changes neither radio nor the panel, so whatever was
            // shown before stays.
            if (p_objRecord.m_strSKINSITUATION_CHR == "1") m_rdbSkin1.Checked  = true ;
            else if (!string .IsNullOrEmpty (p_objRecord .m_strSKINSITUATION_CHR ))
            {
                m_rdbXanthochromia .Checked =true ;
                m_mthSetCheckBoxByVO (m_pnlXanthochromia,p_objRecord.m_strSKINSITUATION_CHR );
            }
            m_cboSkinOther.Text = p_objRecord.m_strSKINOTHER_CHR;
            // m_mthSetCheckBoxByVO ticks the panel's boxes from the code that
            // m_strGetValueFromCheckBox produced for the same panel when the record was read.
            m_mthSetCheckBoxByVO(m_pnlLymphaden, p_objRecord.m_strLYMPHADEN_CHR);
            m_cboLymphadenDes.Text = p_objRecord.m_strLYMPHADENDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlHead, p_objRecord.m_strHEAD_CHR);
            m_cboHeadDes.Text = p_objRecord.m_strHEADDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlFacialFeatures, p_objRecord.m_strFACIALFEATURES_CHR);
            m_cboFacialFeaturesDes.Text = p_objRecord.m_strFACIALFEATURESDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlResistance, p_objRecord.m_strRESISTANCE_CHR);
            m_mthSetCheckBoxByVO(m_pnlWindpipe, p_objRecord.m_strWINDPIPE_CHR);
            m_mthSetCheckBoxByVO(m_pnlPypothyroid, p_objRecord.m_strPYPOTHYROID_CHR);
            m_cboPypothyroidDes.Text = p_objRecord.m_strPYPOTHYROIDDES_CHR;
            m_cboNeckOther.Text = p_objRecord.m_strNECKOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlChest, p_objRecord.m_strCHEST_CHR);
            m_cboChestDes.Text = p_objRecord.m_strCHESTDES_CHR;
            m_mthSetCheckBoxByVO(m_pnlNipple, p_objRecord.m_strNIPPLE_CHR);
            m_mthSetCheckBoxByVO(m_pnlBreathSound, p_objRecord.m_strBREATHSOUND_CHR);
            m_cboBreathSoundDes.Text = p_objRecord.m_strBREATHSOUNDDES_CHR;
            m_cboLungOther.Text = p_objRecord.m_strLUNGOTHER_CHR;

            // An unrecorded heart rate of 0 is shown blank; m_mthGetYQTGJCView then keeps 0
            // because the blank box fails to parse.
            m_cboHeartRate.Text = (p_objRecord.m_intHEARTRATE_INT == 0) ? "" : p_objRecord.m_intHEARTRATE_INT.ToString();
            m_mthSetCheckBoxByVO(m_pnlRhythm, p_objRecord.m_strHEARTRHYTHM_CHR);
            m_mthSetCheckBoxByVO(m_pnlSouffle, p_objRecord.m_strSOUFFLE_CHR);
            m_cboSouffleDes.Text = p_objRecord.m_strSOUFFLEDES_CHR;
            m_cboHeartOther.Text = p_objRecord.m_strHEARTOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlTenderness, p_objRecord.m_strTENDERNESS_CHR);
            m_cboScar.Text = p_objRecord.m_strSCAR_CHR;

            m_mthSetCheckBoxByVO(m_pnlLiver, p_objRecord.m_strLIVER_CHR);
            m_cboLiverDes.Text = p_objRecord.m_strLIVERDES_CHR;

            m_mthSetCheckBoxByVO(m_pnlSpleen, p_objRecord.m_strSPLEEN_CHR);
            m_cboSpleenDes.Text = p_objRecord.m_strSPLEENDES_CHR;

            // Same three-way choice as for skin: "1", another non-empty code with the panel, or
            // nothing touched when the code is empty.
            if (p_objRecord.m_strEDEMA_CHR  == "1")
                m_rdbEdema1.Checked = true;
            else if (!string.IsNullOrEmpty(p_objRecord.m_strEDEMA_CHR))
            {
                m_rdbScale.Checked = true;
                m_mthSetCheckBoxByVO(m_pnlScale, p_objRecord.m_strEDEMA_CHR);
            }

            m_mthSetCheckBoxByVO(m_pnlCamber, p_objRecord.m_strCAMBER_CHR);
            m_cboCamberDes.Text = p_objRecord.m_strCAMBERDES_CHR;
            m_cboSpineOther.Text = p_objRecord.m_strSPINEOTHER_CHR;

            m_mthSetCheckBoxByVO(m_pnlFourLimbs, p_objRecord.m_strFOURLIMBS_CHR);
            m_cboFourLimbsDes.Text = p_objRecord.m_strFOURLIMBSDES_CHR;

            // Both the doctor code and the display name are restored so the signature control
            // holds the same pair it gave to m_mthGetYQTGJCView.
            m_txtDocSign.Value = p_objRecord.m_strSCRUTATOR_CHR;
            m_txtDocSign.Text = p_objRecord.m_strScrutatorName;

            m_cboTGJC_FK_WY.Text = p_objRecord.m_strPUDENDUMSTATUS_VCHR;
            m_cboTGJC_FK_YD.Text = p_objRecord.m_strCUNTFACADE_VCHR;
            m_cboTGJC_FK_GJ.Text = p_objRecord.m_strCERVICESSTATUS_VCHR;
            m_cboTGJC_FK_GT.Text = p_objRecord.m_strUTERUSSTATION_VCHR;
            m_cboTGJC_FK_FJ.Text = p_objRecord.m_strACCESSORIES_VCHR;
            // The four pelvic measurements use the zero-as-blank rule, which matches the direct
            // parsing in m_mthGetYQTGJCView.
            m_cboTGJC_FK_QJJJ.Text = (p_objRecord.m_dblSPINOUSDIAMETER_INT==0)?"" : p_objRecord.m_dblSPINOUSDIAMETER_INT.ToString();
            m_cboTGJC_FK_QJJF.Text = (p_objRecord.m_dblEXTERNALCONJUGATE_INT==0)?"":p_objRecord.m_dblEXTERNALCONJUGATE_INT.ToString();
            m_cboTGJC_FK_DCWJ.Text = (p_objRecord.m_dblINTERCRISTALDIAMETER_INT==0)?"":p_objRecord.m_dblINTERCRISTALDIAMETER_INT.ToString();
            m_cboTGJC_FK_ZGJJJJ.Text = (p_objRecord.m_dblBIISCHIALDIAMETER_INT==0)?"":p_objRecord.m_dblBIISCHIALDIAMETER_INT.ToString();
        }
        /// <summary>
        /// Fills the antenatal check group box from a record, or clears m_gboCQJC and returns when
        /// the record is null. The date picker's Tag keeps a reference to the record being shown.
        /// The weights and sizes are shown with one decimal place, and 0 is shown blank.
        /// </summary>
        internal void m_mthSetCQJCView(clsConfinementCheck_VO p_objRecord)
        {
            if (p_objRecord == null)
            {
                m_mthCreanAll(m_gboCQJC);
                return;
            }
            m_dtpCQJC_CheckDat.Tag = p_objRecord;
            m_dtpCQJC_CheckDat.Text = p_objRecord.m_strCHECKDATE_DAT;
            m_cboCQJC_YZ.Text = p_objRecord.m_strCHECKWEEK_VCHR;
            m_cboCQJC_XY.Text = p_objRecord.m_strBLOODPRESSURE_VCHR;
            // The "0.0" format gives one decimal place: 60 shows as "60.0", which m_mthGetCQJCView
            // parses back to 60; 0 shows as "".
            m_cboCQJC_TJ.Text = p_objRecord.m_dblBODYWEIGHT_INT == 0 ? "" : p_objRecord.m_dblBODYWEIGHT_INT.ToString("0.0");
            m_cboCQJC_GG.Text = p_objRecord.m_dblVENTERHIGHT_INT == 0 ? "" : p_objRecord.m_dblVENTERHIGHT_INT.ToString("0.0");
            m_cboCQJC_FW.Text = p_objRecord.m_dblABDOMENSIZE_INT == 0 ? "" : p_objRecord.m_dblABDOMENSIZE_INT.ToString("0.0");
            m_cboCQJC_TFW.Text = p_objRecord.m_strEMBRYO_VCHR;
            m_cboCQJC_TXLXJ.Text = p_objRecord.m_strENGAGEMENT_VCHR;
            // The fetal heart rate is an integer and is shown without formatting, with 0 shown as
            // blank.
            m_cboCQJC_TXL.Text = p_objRecord.m_intFETALHEART_INT == 0 ? "" : p_objRecord.m_intFETALHEART_INT.ToString();
            m_cboCQJC_FZ.Text = p_objRecord.m_strDROPSY_VCHR;
            m_cboCQJC_TD.Text = p_objRecord.m_strEMBRYOMOVE_VCHR;
            m_cboCQJC_HYJC.Text = p_objRecord.m_strCHYMISTCHECK_VCHR;
            m_cboCQJC_BYZ.Text = p_objRecord.m_strBCHECKWEEK_VCHR;
            m_cboCQJC_BPS.Text = p_objRecord.m_strBPSSD_VCHR;

            m_cboCQJC_TJJ.Text = p_objRecord.m_strEMBRYOWATCH_VCHR;
            m_cboCQJC_GWYS.Text = p_objRecord.m_strHIGHDANGERS_VCHR;
            m_cboCQJC_ZZZD.Text = p_objRecord.m_strDIAGNOSE_VCHR;

            // The doctor's display name goes to Text and the code to Value, the reverse of the
            // reads in m_mthGetCQJCView.
            m_txtLstSign.Text = p_objRecord.m_strDoctorName;
            m_txtLstSign.Value = p_objRecord.m_strDOCTOR_CHR;
        }
        /// <summary>
        /// Copies the antenatal check controls back into an existing record without trimming. A
        /// null record is ignored and nothing is written. Numbers are parsed directly into the
        /// fields, so an empty or invalid box stores 0.
        /// </summary>
        internal void m_mthGetCQJCView(ref clsConfinementCheck_VO p_objRecord)
        {
            if (p_objRecord == null) return;

            p_objRecord.m_strCHECKDATE_DAT =m_dtpCQJC_CheckDat.Text;
            p_objRecord.m_strCHECKWEEK_VCHR=m_cboCQJC_YZ.Text;
            p_objRecord.m_strBLOODPRESSURE_VCHR =m_cboCQJC_XY.Text;

            double.TryParse(m_cboCQJC_TJ .Text,out p_objRecord.m_dblBODYWEIGHT_INT);
            double.TryParse(m_cboCQJC_GG.Text, out p_objRecord.m_dblVENTERHIGHT_INT);
            double.TryParse(m_cboCQJC_FW.Text, out p_objRecord.m_dblABDOMENSIZE_INT);
            p_objRecord.m_strEMBRYO_VCHR = m_cboCQJC_TFW.Text;
            p_objRecord.m_strENGAGEMENT_VCHR = m_cboCQJC_TXLXJ.Text;
            int.TryParse(m_cboCQJC_TXL.Text, out p_objRecord.m_intFETALHEART_INT);
            p_objRecord.m_strDROPSY_VCHR = m_cboCQJC_FZ.Text;
            p_objRecord.m_strEMBRYOMOVE_VCHR = m_cboCQJC_TD.Text;
            p_objRecord.m_strCHYMISTCHECK_VCHR = m_cboCQJC_HYJC.Text;
            p_objRecord.m_strBCHECKWEEK_VCHR = m_cboCQJC_BYZ.Text;
            p_objRecord.m_strBPSSD_VCHR = m_cboCQJC_BPS.Text;

            p_objRecord.m_strEMBRYOWATCH_VCHR = m_cboCQJC_TJJ.Text;
            p_objRecord.m_strHIGHDANGERS_VCHR=m_cboCQJC_GWYS.Text;
            p_objRecord.m_strDIAGNOSE_VCHR=m_cboCQJC_ZZZD.Text;

            p_objRecord.m_strDoctorName = m_txtLstSign.Text;
            p_objRecord.m_strDOCTOR_CHR=m_txtLstSign .Value;


        }
        /// <summary>
        /// Fills the delivery group box from a record, or clears m_gboParturition and returns when
        /// the record is null. Radio groups and checkbox groups are set from coded strings through
        /// m_mthSetRDBChecked and m_mthSetCheckBox, each given its controls in a fixed order. The
        /// free-text "other" boxes are filled only when enabled.
        /// </summary>
        internal void m_mthSetFMQKView(clsParturitionCase_VO p_objRecord)
        {
            if (p_objRecord == null)
            {
                m_mthCreanAll(m_gboParturition);
                return;
            }

            m_dtpFMQK_InHosDat.Text =p_objRecord.m_strINHJALRIRIADATE_DAT;
            m_txtFMQK_InHosID.Text =p_objRecord.m_strINPATIENTID_CHR;
            m_cboFMQK_JSDW.Text =p_objRecord .m_strACCOUCHEUNIT_VCHR;
            m_txtLstFMQK_JSZ.Text = p_objRecord.m_strMIDWIFEName;
            m_txtLstFMQK_JSZ .Value =p_objRecord .m_strMIDWIFE_CHR;
            m_dtpFMQK_FMRQ .Text =p_objRecord.m_strPARTURITIONDATE_DAT;
            m_cboFMQK_YZ .Text =p_objRecord .m_strPREGNANCYWEEK_VCHR;
            m_dtpFMQK_ZCS .Text =p_objRecord.m_strTOTALLABOR_DAT;
            // The postpartum hemorrhage amount is shown with one decimal place, or blank when it
            // is 0.
            m_cboFMQK_CHCX .Text =(p_objRecord .m_dblPOSTPARTUMHEMORRHAGE_INT==0)?"":p_objRecord .m_dblPOSTPARTUMHEMORRHAGE_INT.ToString("0.0");

            // m_mthSetRDBChecked receives each group's buttons in this fixed order together with
            // the record's code, so the order must match whatever produced that code.
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_HY_WZ,m_rdbFMQK_HY_PL1,m_rdbFMQK_HY_PL2,m_rdbFMQK_HY_PL3,m_rdbFMQK_HY_CJ },p_objRecord.m_strPERINEUMSTATE_CHR );
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_FMFS_SC,m_rdbFMQK_FMFS_XYC,m_rdbFMQK_FMFS_TQY,m_rdbFMQK_FMFS_CQZ,m_rdbFMQK_FMFS_CQD,m_rdbFMQK_FMFS_PGC,m_rdbFMQK_FMFS_QT },p_objRecord.m_strPARMODE_CHR );
            // Enabled is read after the radio buttons above have been set, so any change to it
            // caused by that call is seen here; when the box is disabled it is cleared rather than
            // keeping text from an earlier record.
            if (m_cboFMQK_FMFS_QT.Enabled)
            {
                m_cboFMQK_FMFS_QT.Text =p_objRecord.m_strOTHERMODE_VCHR ;
            }
            else
            {
                m_cboFMQK_FMFS_QT.Text ="";
            }
            // The complication checkboxes are set from one code string, and the last box in the
            // list is the "other" box tied to m_cboFMQK_BFZ_QT.
            m_mthSetCheckBox (new CheckBox[] {m_chkFMQK_BFZ_ZC,m_chkFMQK_BFZ_RGZ,m_chkFMQK_BFZ_QZTP,m_chkFMQK_BFZ_TPZB,m_chkFMQK_BFZ_TMZP,m_chkFMQK_BFZ_YSGD,m_chkFMQK_BFZ_YSGS,m_chkFMQK_BFZ_QDDS,m_chkFMQK_BFZ_GR,m_chkFMQK_BFZ_QT },p_objRecord.m_strCOMPLICATION_CHR );
            // Same rule as for the delivery mode: the "other" complication text is shown only
            // while its combo is enabled and is cleared otherwise.
            if (m_cboFMQK_BFZ_QT.Enabled)
            {
                m_cboFMQK_BFZ_QT.Text =p_objRecord.m_strOTHERCOMPLICATION_CHR ;
            }
            else
            {
                m_cboFMQK_BFZ_QT.Text ="";
            }

            // The newborn's sex is a two-button group set from the record's code in this order.
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_XSE_N,m_rdbFMQK_XSE_NV},p_objRecord.m_strNEWCHILDSEX_CHR );
            // The newborn's weight and length use one decimal place, with 0 shown as blank.
            m_txtFMQK_XSE_TZ.Text =p_objRecord.m_dblNEWCHILDWEIGHT_INT==0?"":p_objRecord.m_dblNEWCHILDWEIGHT_INT.ToString("0.0");
            m_txtFMQK_XSE_SC.Text =p_objRecord.m_dblNEWCHILDHIGHT_INT==0?"":p_objRecord.m_dblNEWCHILDHIGHT_INT.ToString("0.0");
            m_cboFMQK_XSE_APGAR.Text =p_objRecord.m_strAPGAR_VCHR ;
            m_cboFMQK_XSETS_JX.Text =p_objRecord.m_strNEWCHILDCASE_VCHR ;
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_XSETS_Q,m_rdbFMQK_XSETS_Z,m_rdbFMQK_XSETS_ZZ},p_objRecord.m_strNEWCHILDCHOKE_CHR );
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_WCE_ST,m_rdbFMQK_WCE_SC,m_rdbFMQK_WCE_XSESW},p_objRecord.m_strCHILDDEATHMODE_CHR );
            m_cboFMQK_WCQSWYY.Text =p_objRecord.m_strCHILDDEATHREASON_VCHR ;
            m_cboFMQK_WCEJBMC.Text =p_objRecord.m_strCHILDDEASENAME_VCHR ;
            m_cboFMQK_YCFSWYY.Text =p_objRecord.m_strPREGDEATHREASON_VCHR ;
            m_cboFMQK_YCFSWJB.Text =p_objRecord.m_strPREGDEASENAME_VCHR ;
            m_cboFMQK_GWRSFW.Text =p_objRecord.m_strPREGHIGHDANGER_VCHR ;
            // Whether the high-risk condition was corrected is a two-button group set in this
            // order.
            m_mthSetRDBChecked (new RadioButton[] {m_rdbFMQK_GWJZ_Y,m_rdbFMQK_GWJZ_N},p_objRecord.m_strPREGHIGHDANCORRECT_CHR );
            m_cboFMQK_GWXSEFW.Text =p_objRecord.m_strCHILDHIGHDAN_VCHR ;
            m_mthSetCheckBox (new CheckBox[] {m_chkFMQK_XSEJX_JBSC,m_chkFMQK_XSEJX_TLSC},p_objRecord.m_strCHILDDISEASEFILTER_CHR );
            m_cboFMQK_XSECQK.Text =p_objRecord.m_strCHILDABNORMITY_VCHR ;
            // The newborn death day and hour are integers shown blank when 0, so a value of 0
            // cannot be displayed.
            m_txtFMQK_XSESHT.Text =p_objRecord.m_intCHILDDEATHDATE_INT==0?"":p_objRecord.m_intCHILDDEATHDATE_INT.ToString();
            m_txtFMQK_XSESHS.Text =p_objRecord.m_intCHILDDEATHHOUR_INT==0?"":p_objRecord.m_intCHILDDEATHHOUR_INT.ToString();
            m_cboFMQK_XSESY.Text =p_objRecord.m_strCHILDDEATH_VCHR ;
            m_txtFMQK_XSESWJB.Text =p_objRecord.m_strCHILDDEATHDISEASE_VCHR ;


        }
        #endregion
    }
}
