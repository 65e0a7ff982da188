/*
 * Fills the hepatitis survey form's controls from one record's value object. The one-argument
 * m_mthSetView copies the record keys into the form's fields and sets each radio-button panel by
 * position through m_mthSetRadioButtonsStateBySelectedPos. It turns coded values into display text
 * by selecting rows from the controller's dictionary and employee tables, and writes dates as
 * formatted text. The three-argument overload runs it and then replaces the patient id and record
 * date with the caller's values. The list fields are only filled when _m_objController already
 * holds m_dtDictSet and m_dtEmployee; otherwise they keep whatever they showed before.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.CommunityModule
{
    public partial class frmVirusHeptitisResearch : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// A null value object makes this do nothing, and no control is cleared first. The same is
        /// true for every lookup below: when no row matches, a list box keeps its previous Text and
        /// Value, so a form reused for another record can still show earlier picks.
        /// </summary>
        private void m_mthSetView(jalmeDor.CommunitySystemVO.clsVirusHepatitisResearch_VO p_objVO)
        {
            if (p_objVO != null)
            {
                // Keeps the record's keys in the form's fields. When the overload below is used,
                // it overwrites _m_strPatientId and _m_dtRecordDate after this method returns, but
                // _m_lngSeqID always comes from the value object.
                _m_strPatientId = p_objVO.m_strPATIENTID_CHR;
                _m_lngSeqID = p_objVO.m_lngSeqId_int;
                _m_dtRecordDate = p_objVO.m_datRECORDDATE1_DAT;
                this.m_txtDiseaseNo.Text = p_objVO.m_strCASECODE_CHR;
                // The helper takes the integer stored in the value object as the position of the
                // button to select in the panel; every radio panel below is set the same way.
                this.m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons1_3, p_objVO.m_intREPORTORGANITYPE_INT);
                this.m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons1_4, p_objVO.m_intREPORTORGANILEVEL_INT);
                if (_m_objController.m_dtDictSet != null)
                {
                    // The integer code is quoted as a string in the filter, so a code of 12
                    // produces dictseqid_chr='12'. All the lookups in this method search the same
                    // m_dtDictSet table, whatever the field, so the codes must be unique across
                    // the whole table.
                    DataRow[] dra = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intAfterReportTypeCase_int.ToString() + "'");
                    // A list box is only updated when exactly one row matches. Zero matches, or a
                    // duplicate code, leave it untouched.
                    if (dra != null && dra.Length == 1)
                    {
                        // The visible Text comes from dictname_vchr and the Value from
                        // dictseqid_chr, so the control holds the code again for later reading.
                        this.m_txtListReportType.Text = dra[0]["dictname_vchr"].ToString();
                        this.m_txtListReportType.Value = dra[0]["dictseqid_chr"].ToString();
                    }
                }
                this.m_mthSetRadioButtonsStateBySelectedPos(this.m_plnRadioButtons2_2, p_objVO.m_intISCOLLECTBLOODBYDOC_INT);
                this.m_txtPatientName.Text = p_objVO.m_strPATIENTNAME_VCHR;
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra1 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intPatientSex_int.ToString() + "'");
                    if (dra1 != null && dra1.Length == 1)
                    {
                        this.m_txtListSex.Text = dra1[0]["dictname_vchr"].ToString();
                        this.m_txtListSex.Value = dra1[0]["dictseqid_chr"].ToString();
                    }
                }
                // The date is written as text in a year-month-day pattern with Chinese unit
                // characters, so 5 March 2001 becomes 2001年03月05日. The other date fields below use
                // the same pattern.
                this.m_dtpBirthDat.Text = p_objVO.m_datBIRTHDAY_DAT.ToString("yyyy年MM月dd日");
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra2 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intPatientLiveType_int.ToString() + "'");
                    if (dra2 != null && dra2.Length == 1)
                    {
                        this.m_txtListAddType.Text = dra2[0]["dictname_vchr"].ToString();
                        this.m_txtListAddType.Value = dra2[0]["dictseqid_chr"].ToString();
                    }
                }
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra3 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intPatientWorkType_int.ToString() + "'");
                    if (dra3 != null && dra3.Length == 1)
                    {
                        this.m_txtListCareer.Text = dra3[0]["dictname_vchr"].ToString();
                        this.m_txtListCareer.Value = dra3[0]["dictseqid_chr"].ToString();
                    }
                }
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra4 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intEducateLevel_int.ToString() + "'");
                    if (dra4 != null && dra4.Length == 1)
                    {
                        this.m_txtListCulture.Text = dra4[0]["dictname_vchr"].ToString();
                        this.m_txtListCulture.Value = dra4[0]["dictseqid_chr"].ToString();
                    }
                }
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra5 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intMarryStatu_int.ToString() + "'");
                    if (dra5 != null && dra5.Length == 1)
                    {
                        this.m_txtListMarriage.Text = dra5[0]["dictname_vchr"].ToString();
                        this.m_txtListMarriage.Value = dra5[0]["dictseqid_chr"].ToString();
                    }
                }
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons4_1a, p_objVO.m_intISISINOCULABILITY_INT);
                // Processes pending window messages after the vaccination panel changes and before
                // the dependent dose and reason fields below are filled.
                Application.DoEvents();
                // A stored value of 1 goes to the else branch, which fills only the reason for no
                // vaccination. Any other value, including 0, fills the dose count and dose dates
                // instead.
                if (p_objVO.m_intISISINOCULABILITY_INT != 1)
                {
                    // The dose count decides how many dates are shown. A count of 1 fills only the
                    // first date, 2 adds the second, and 3 or more adds the third. A date equal to
                    // DateTime.MinValue is shown as an empty string.
                    m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons4_1b, p_objVO.m_intINOCULABILITYNUM_INT);
                    this.m_dtpFirInjection.Text = p_objVO.m_datFIRSTINOCULABILITYTIME_DAT == DateTime.MinValue ? "" : p_objVO.m_datFIRSTINOCULABILITYTIME_DAT.ToString("yyyy年MM月dd日");
                    if (p_objVO.m_intINOCULABILITYNUM_INT > 1)
                        this.m_dtpSecInjection.Text = p_objVO.m_datSECONDINOCULABILITYTIME_DAT == DateTime.MinValue ? "" : p_objVO.m_datSECONDINOCULABILITYTIME_DAT.ToString("yyyy年MM月dd日");
                    if (p_objVO.m_intINOCULABILITYNUM_INT > 2)
                        this.m_dtpThrInjection.Text = p_objVO.m_datTHIRDINOCULABILITYTIME_DAT == DateTime.MinValue ? "" : p_objVO.m_datTHIRDINOCULABILITYTIME_DAT.ToString("yyyy年MM月dd日");
                }
                else
                {
                    if (_m_objController.m_dtDictSet != null)
                    {
                        // Looks up the reason-for-no-vaccination code in the shared dictionary
                        // table, using the same single-match rule as the other lookups.
                        DataRow[] dra6 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intReasonOfNoInculability_int.ToString() + "'");
                        if (dra6 != null && dra6.Length == 1)
                        {
                            this.m_txtListUnInoculate.Text = dra6[0]["dictname_vchr"].ToString();
                            this.m_txtListUnInoculate.Value = dra6[0]["dictseqid_chr"].ToString();
                        }
                    }
                }
                // This panel is set whichever vaccination branch ran above.
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons4_3, p_objVO.m_intIsInoculabilitySec_int);
                // The onset date is cleared to an empty string when unset. The check, sampling,
                // delivery and test dates further down are only assigned when set, so they
                // otherwise keep their earlier text.
                if (p_objVO.m_datFALLILLDATE_DAT != DateTime.MinValue)
                    this.m_dtpStatDat.Text = p_objVO.m_datFALLILLDATE_DAT.ToString("yyyy年MM月dd日");
                else
                    this.m_dtpStatDat.Text = "";
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra7 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intCheckResult_int.ToString() + "'");
                    if (dra7 != null && dra7.Length == 1)
                    {
                        this.m_txtListDiagnose.Text = dra7[0]["dictname_vchr"].ToString();
                        this.m_txtListDiagnose.Value = dra7[0]["dictseqid_chr"].ToString();
                    }
                }
                if (_m_objController.m_dtDictSet != null)
                {
                    DataRow[] dra8 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intCheckORGType_int.ToString() + "'");
                    if (dra8 != null && dra8.Length == 1)
                    {
                        this.m_txtListDiagUnit.Text = dra8[0]["dictname_vchr"].ToString();
                        this.m_txtListDiagUnit.Value = dra8[0]["dictseqid_chr"].ToString();
                    }
                }
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4a, p_objVO.m_intISLASSITUDE_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4b, p_objVO.m_intISINAPPETENCY_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4c, p_objVO.m_intISNAUSEA_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4d, p_objVO.m_intISDISLIKEOIL_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4e, p_objVO.m_intISLIVERACHE_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4f, p_objVO.m_intISICTERUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4g, p_objVO.m_intISSPIDER_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4h, p_objVO.m_intISBIGSPLEEN_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_4i, p_objVO.m_intISHIGHVEIN_INT);
                // The lab value is shown with one decimal place, so 40 becomes "40.0" and 37.25 is
                // rounded to one digit.
                m_txtALT.Text = p_objVO.m_dblALT_INT.ToString("0.0");
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_5b, p_objVO.m_intBLOODSERUMDOWN_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_5c, p_objVO.m_intAORGCOMPARE_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_5d, p_objVO.m_intGlobinhoist_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons6_2d, p_objVO.m_strIssuehavevirus_chr);
                m_txtAreaNo.Text = p_objVO.m_strReportorganicountycode_chr;
                // AFP is formatted the same way as ALT, with one fixed decimal place.
                txtAFP.Text = p_objVO.m_dblAFP_INT.ToString("0.0");
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_5f, p_objVO.m_intPlaceChangeIll_int);

                // These nine panels show the marker results for this record. Each one takes its
                // selection position from the matching value in the value object.
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6a, p_objVO.m_intHBSAG_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6b, p_objVO.m_intIfHBSAG_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6c, p_objVO.m_intFigntHBS_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6d, p_objVO.m_intHBEAG_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6e, p_objVO.m_intFightHBE_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6f, p_objVO.m_intFightHBC_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6g, p_objVO.m_intFightHBCIGM_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6h, p_objVO.m_intHBVDNA_int);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons5_6i, p_objVO.m_intFightHavigm_int);

                // Family history, shared personal items and exposure history are all set
                // position-by-position. The free-text "other" entry at m_txtOther is the only text
                // field in this group.
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_1, p_objVO.m_intISFAMILYHAVEVIRUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_2a, p_objVO.m_intISMATHERHAVEVIRUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_2b, p_objVO.m_intISFATHERHAVEVIRUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_2c, p_objVO.m_intISLOVERHAVEVIRUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_2e, p_objVO.m_intISBROTHERSISTERHAVEVIRUS_INT);
                this.m_txtOther.Text = p_objVO.m_strATHERHAVEVIRUS_VCHR;
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_3, p_objVO.m_intFAMILYSAMETOOTHBRUSH_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_4, p_objVO.m_intFAMILYSAMESHAVER_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_5, p_objVO.m_intMATEHAVEVIRUS_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6a, p_objVO.m_intEVEROPERATION_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6b, p_objVO.m_intEVERCURETOOTH_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6c, p_objVO.m_intEVERENDOSCOPICCURE_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6d, p_objVO.m_intEVERTRANSFUSION_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6e, p_objVO.m_intEVEPAYTRANSFUSION_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6f, p_objVO.m_intEVERACUPUNCTURE_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6g, p_objVO.m_intEVERSAMEINOCULATOR_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6h, p_objVO.m_intHAVEHURTBEAUTY_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6i, p_objVO.m_intOFTENGOHAIRCUT_INT);
                m_mthSetRadioButtonsStateBySelectedPos(this.m_pnlRadioButtons6_6j, p_objVO.m_intOFTENGOTUB_INT);
                // Three panels show the city-level check results, each set from a separate value
                // in the value object.
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons7_4a, p_objVO.m_intCITYCHECKHBSAGRESULT_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons7_4b, p_objVO.m_intCITYCHECKFIGHTHBCIGM_INT);
                m_mthSetRadioButtonsStateBySelectedPos(m_pnlRadioButtons7_4c, p_objVO.m_intCITYCHECKFIGHTHAVIGM_INT);
                if (_m_objController.m_dtDictSet != null)
                {
                    // The final case classification is looked up in the same dictionary table, by
                    // the same single-match rule.
                    DataRow[] dra9 = _m_objController.m_dtDictSet.Select("dictseqid_chr='" + p_objVO.m_intCaseLastSort_int.ToString() + "'");
                    if (dra9 != null && dra9.Length == 1)
                    {
                        this.m_txtListLastType.Text = dra9[0]["dictname_vchr"].ToString();
                        this.m_txtListLastType.Value = dra9[0]["dictseqid_chr"].ToString();
                    }
                }
                this.m_txtChecker.Text = p_objVO.m_strCHECKORGANI_VCHR;
                // When unset, the check date is left as is rather than cleared, unlike the onset
                // date.
                if (p_objVO.m_datCHECKDATE_DAT != DateTime.MinValue)
                    this.m_dtpCheckDat.Text = p_objVO.m_datCHECKDATE_DAT.ToString("yyyy年MM月dd日");
                if (_m_objController.m_dtEmployee != null)
                {
                    // The checker's stored id string is placed directly into the filter against
                    // empid_chr. The person's lastname_vchr becomes the visible text and the id
                    // becomes the Value.
                    DataRow[] dra10 = _m_objController.m_dtEmployee.Select("empid_chr='" + p_objVO.m_strCHECKERNAME_VCHR + "'");
                    if (dra10 != null && dra10.Length == 1)
                    {
                        this.m_txtListChker.Text = dra10[0]["lastname_vchr"].ToString();
                        this.m_txtListChker.Value = dra10[0]["empid_chr"].ToString();
                    }
                }
                if (_m_objController.m_dtEmployee != null)
                {
                    // The auditor is resolved the same way from the same employee table. If that
                    // table is missing or has no single match, the previous selection stays.
                    DataRow[] dra11 = _m_objController.m_dtEmployee.Select("empid_chr='" + p_objVO.m_strAUDITINGNAME_VCHR + "'");
                    if (dra11 != null && dra11.Length == 1)
                    {
                        this.m_txtListExaminanter.Text = dra11[0]["lastname_vchr"].ToString();
                        this.m_txtListExaminanter.Value = dra11[0]["empid_chr"].ToString();
                    }
                }
                // Sampling, delivery and blood-test dates are each written only when they differ
                // from DateTime.MinValue.
                if (p_objVO.m_datCOLLECTDATE_DAT != DateTime.MinValue)
                    this.m_dtpSamplingDat.Text = p_objVO.m_datCOLLECTDATE_DAT.ToString("yyyy年MM月dd日");
                if (p_objVO.m_datSENDCHEDKDATE_DAT != DateTime.MinValue)
                    this.m_dtpDeliverDat.Text = p_objVO.m_datSENDCHEDKDATE_DAT.ToString("yyyy年MM月dd日");
                if (p_objVO.m_datCHECKBLOODDATE_DAT != DateTime.MinValue)
                    this.m_dtpJerqueDat.Text = p_objVO.m_datCHECKBLOODDATE_DAT.ToString("yyyy年MM月dd日");
            }
        }

        /// <summary>
        /// Fills the form like the one-argument version, but lets the caller supply the patient id
        /// and record date instead of taking them from the value object.
        /// </summary>
        private void m_mthSetView(jalmeDor.CommunitySystemVO.clsVirusHepatitisResearch_VO p_objVO, string p_strPatientId, DateTime p_dtRecordDate)
        {
            // This call must come first, because it sets _m_strPatientId and _m_dtRecordDate from
            // the value object. Assigning the caller's values before it would have them
            // overwritten. With a null value object, only the two assignments below take effect.
            m_mthSetView(p_objVO);

            _m_strPatientId = p_strPatientId;
            _m_dtRecordDate = p_dtRecordDate;
        }
    }
}
