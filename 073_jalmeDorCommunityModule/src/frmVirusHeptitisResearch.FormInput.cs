/*
 * Partial form code that collects a hepatitis survey record from its controls and drives control
 * enabling, button colouring, numeric key filtering and lazy tab setup. Radio-button answers map
 * to 1-based positions taken from the first letter of each button's name, so 'a' is 1 and 'b' is
 * 2; m_mthGetRadioButtonsSelectedPos reads that position and
 * m_mthSetRadioButtonsStateBySelectedPos applies it back. m_mthGetVOFromView reads the whole form
 * into a new clsVirusHepatitisResearch_VO along with the record key fields already held in the
 * form's _m_ fields. Dictionary-backed txtListView boxes carry a display Text and a coded Value,
 * and m_mthReportTypeRemove prunes entries from two of them.
 */
namespace jalmeDor.CommunityModule
{
    using jalmeDor;
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Gui;
    using jalmeDor.CommunitySystemVO;
    using jalmeDor.Ehr.Control;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmVirusHeptitisResearch : frmMDI_Child_Base
    {
        /// <summary>
        /// Turns the follow-up questions on or off with the "yes" button. When it is checked,
        /// panels 6_2a to 6_2e and the free-text box m_txtOther are enabled; otherwise all six are
        /// disabled. The controller does the enabling.
        /// </summary>
        private void am_rdbHasLiverishYes_CheckedChanged(object sender, EventArgs e)
        {
            this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons6_2a, this.am_rdbHasLiverishYes.Checked);
            this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons6_2b, this.am_rdbHasLiverishYes.Checked);
            this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons6_2c, this.am_rdbHasLiverishYes.Checked);
            this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons6_2d, this.am_rdbHasLiverishYes.Checked);
            this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons6_2e, this.am_rdbHasLiverishYes.Checked);
            this._m_objController.m_mthSetControlEnable(this.m_txtOther, this.am_rdbHasLiverishYes.Checked);
        }

        /// <summary>
        /// Handles the three-way inoculation choice. Its buttons are prefixed a, b and c, so they
        /// read back as positions 1, 2 and 3.
        /// </summary>
        private void am_rdbInoculate_CheckedChanged(object sender, EventArgs e)
        {
            // Choice "a" disables the dose-count panel and the three injection date pickers and
            // enables the reason list m_txtListUnInoculate.
            if (this.am_rdbInoculate.Checked)
            {
                this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons4_1b, false);
                this._m_objController.m_mthSetControlEnable(this.m_dtpFirInjection, false);
                this._m_objController.m_mthSetControlEnable(this.m_dtpSecInjection, false);
                this._m_objController.m_mthSetControlEnable(this.m_dtpThrInjection, false);
                this._m_objController.m_mthSetControlEnable(this.m_txtListUnInoculate, true);
            }
            else if (this.bm_rdbInoculate.Checked)
            {
                // Choice "b" is the mirror of "a": dose details on, reason list off.
                this._m_objController.m_mthSetControlEnable(this.m_pnlRadioButtons4_1b, true);
                this._m_objController.m_mthSetControlEnable(this.m_dtpFirInjection, true);
                this._m_objController.m_mthSetControlEnable(this.m_dtpSecInjection, true);
                this._m_objController.m_mthSetControlEnable(this.m_dtpThrInjection, true);
                this._m_objController.m_mthSetControlEnable(this.m_txtListUnInoculate, false);
            }
            else if (this.cm_rdbInoculate.Checked)
            {
            }
        }

        private void frmVirusHeptitisResearch_Shown(object sender, EventArgs e)
        {
        }

        private void frmVirusHeptitisResearch_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Colours the button only while the mouse is held down. FromArgb with three ints gives an
        /// opaque colour, and it is the same one the mouse-move handler uses for hover.
        /// </summary>
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(0xff, 0x89, 0x21);
        }

        /// <summary>
        /// Restores the resting look: white background, dark text and a silver border. This undoes
        /// what m_button_setMouseMove sets.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(0x49, 90, 0x76);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// Sets the hover look: the highlight background, white text and a darker border colour.
        /// </summary>
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(0xff, 0x89, 0x21);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 0x7c, 30);
        }

        /// <summary>
        /// Walks a container of radio buttons, nested panels included, and writes the position of a
        /// checked button into p_intSelectedPos. A button named "c..." gives ('c' - 'a') + 1 = 3.
        /// If no button is checked, the ref value is left as it came in.
        /// </summary>
        public void m_mthGetRadioButtonsSelectedPos(Control p_objRadioButtons, ref int p_intSelectedPos)
        {
            if (p_objRadioButtons.Controls.Count > 0)
            {
                foreach (Control control in p_objRadioButtons.Controls)
                {
                    // Recursion comes first, so a checked button inside a nested child panel can
                    // set the position before this level's own buttons are checked.
                    if (control.Controls.Count > 0)
                    {
                        this.m_mthGetRadioButtonsSelectedPos(control, ref p_intSelectedPos);
                    }
                    if (control is RadioButton)
                    {
                        RadioButton button = control as RadioButton;
                        if (button.Checked)
                        {
                            // The position depends only on the first character of Name, so
                            // renaming a button changes the stored answer.
                            char ch = Convert.ToChar(button.Name.Substring(0, 1));
                            p_intSelectedPos = (ch - 'a') + 1;
                            // The break ends only the loop at this level. A later match found in
                            // an outer or sibling container can still overwrite the value.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new VO from the current form state. Key, patient and record-type fields come
        /// from the form's private fields, and the rest is read from the controls. For each list
        /// box, both the coded Value and the trimmed display Text are copied, but only when the box
        /// is not empty. Empty boxes, unchecked radio groups and blank dates leave the VO field at
        /// its default or at MinValue.
        /// </summary>
        public void m_mthGetVOFromView(out clsVirusHepatitisResearch_VO p_objVO)
        {
            p_objVO = new clsVirusHepatitisResearch_VO();
            p_objVO.m_lngSeqId_int = this._m_lngSeqID;
            p_objVO.m_strPATIENTID_CHR = this._m_strPatientId;
            p_objVO.m_datRECORDDATE1_DAT = this._m_dtRecordDate;
            p_objVO.m_intSTATUS_INT = this._m_intRecordType;
            p_objVO.m_strATHERHAVEVIRUS_VCHR = this.m_txtOther.Text;
            // The examiner's Value and name are copied only when a name is shown.
            if (this.m_txtListExaminanter.Text != "")
            {
                p_objVO.m_strAUDITINGNAME_VCHR = this.m_txtListExaminanter.Value;
                p_objVO.m_strAUDITINGNAME = this.m_txtListExaminanter.Text.Trim();
            }
            p_objVO.m_strCASECODE_CHR = this.m_txtDiseaseNo.Text;
            if (this.m_txtListChker.Text != "")
            {
                p_objVO.m_strCHECKERNAME_VCHR = this.m_txtListChker.Value;
                p_objVO.m_strCHECKERNAME = this.m_txtListChker.Text.Trim();
            }
            p_objVO.m_strCHECKORGANI_VCHR = this.m_txtChecker.Text;
            p_objVO.m_strPATIENTNAME_VCHR = this.m_txtPatientName.Text;
            // A VO field can be passed by ref only because it is a field, not a property. The
            // helper writes the selected position straight into the VO.
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_5d, ref p_objVO.m_intGlobinhoist_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_2d, ref p_objVO.m_strIssuehavevirus_chr);
            p_objVO.m_strReportorganicountycode_chr = this.m_txtAreaNo.Text;
            if (this.m_txtListAddType.Text != "")
            {
                // Convert.ToInt32 throws a FormatException if the Value is not an integer string.
                // That can only happen when the box has text, because of the guard above.
                p_objVO.m_intPatientLiveType_int = Convert.ToInt32(this.m_txtListAddType.Value);
                p_objVO.m_strPatientLiveTpe_VCHR = this.m_txtListAddType.Text.Trim();
            }
            if (this.m_txtListNation.Text != "")
            {
                p_objVO.m_intPatientNation_int = Convert.ToInt32(this.m_txtListNation.Value);
                p_objVO.m_strPatientNation_VCHR = this.m_txtListNation.Text.Trim();
            }
            if (this.m_txtListSex.Text != "")
            {
                p_objVO.m_intPatientSex_int = Convert.ToInt32(this.m_txtListSex.Value);
                p_objVO.m_strPatientSex_VCHR = this.m_txtListSex.Text.Trim();
            }
            if (this.m_txtListCareer.Text != "")
            {
                p_objVO.m_intPatientWorkType_int = Convert.ToInt32(this.m_txtListCareer.Value);
                p_objVO.m_strPatientWorkType_VCHR = this.m_txtListCareer.Text.Trim();
            }
            if (this.m_txtListUnInoculate.Text != "")
            {
                p_objVO.m_intReasonOfNoInculability_int = Convert.ToInt32(this.m_txtListUnInoculate.Value);
                p_objVO.m_strReasonOfNoInculability_VCHR = this.m_txtListUnInoculate.Text.Trim();
            }
            if (this.m_txtListMarriage.Text != "")
            {
                p_objVO.m_intMarryStatu_int = Convert.ToInt32(this.m_txtListMarriage.Value);
                p_objVO.m_strMarryStatu_VCHR = this.m_txtListMarriage.Text.Trim();
            }
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_3, ref p_objVO.m_intIsInoculabilitySec_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_1a, ref p_objVO.m_intISISINOCULABILITY_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons4_1b, ref p_objVO.m_intINOCULABILITYNUM_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_plnRadioButtons2_2, ref p_objVO.m_intISCOLLECTBLOODBYDOC_INT);
            if (this.txtAFP.Text != "")
            {
                p_objVO.m_dblAFP_INT = Convert.ToDouble(this.txtAFP.Text);
            }
            if (this.m_txtALT.Text != "")
            {
                p_objVO.m_dblALT_INT = Convert.ToDouble(this.m_txtALT.Text);
            }
            if (this.m_txtListReportType.Text != "")
            {
                p_objVO.m_intAfterReportTypeCase_int = Convert.ToInt32(this.m_txtListReportType.Value);
                p_objVO.m_strAfterReportTypeCase_VCHR = this.m_txtListReportType.Text.Trim();
            }
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_5c, ref p_objVO.m_intAORGCOMPARE_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_5b, ref p_objVO.m_intBLOODSERUMDOWN_INT);
            if (this.m_txtListLastType.Text != "")
            {
                p_objVO.m_intCaseLastSort_int = Convert.ToInt32(this.m_txtListLastType.Value);
                p_objVO.m_strCaseLastSort_VCHR = this.m_txtListLastType.Text.Trim();
            }
            if (this.m_txtListDiagUnit.Text != "")
            {
                p_objVO.m_intCheckORGType_int = Convert.ToInt32(this.m_txtListDiagUnit.Value);
                p_objVO.m_strCheckORGType_VCHR = this.m_txtListDiagUnit.Text.Trim();
            }
            if (this.m_txtListCulture.Text != "")
            {
                p_objVO.m_intEducateLevel_int = Convert.ToInt32(this.m_txtListCulture.Value);
                p_objVO.m_strEducateLevel_VCHR = this.m_txtListCulture.Text.Trim();
            }
            if (this.m_txtListDiagnose.Text != "")
            {
                p_objVO.m_intCheckResult_int = Convert.ToInt32(this.m_txtListDiagnose.Value);
                p_objVO.m_strCheckResult_VCHR = this.m_txtListDiagnose.Text.Trim();
            }
            // A date box whose text equals the blank pattern literal counts as "no date" and is
            // stored as DateTime.MinValue. Any other text goes through Convert.ToDateTime, which
            // throws if the text cannot be parsed.
            if (this.m_dtpJerqueDat.Text == "    年  月  日")
            {
                p_objVO.m_datCHECKBLOODDATE_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datCHECKBLOODDATE_DAT = Convert.ToDateTime(this.m_dtpJerqueDat.Text);
            }
            if (this.m_dtpCheckDat.Text == "    年  月  日")
            {
                p_objVO.m_datCHECKDATE_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datCHECKDATE_DAT = Convert.ToDateTime(this.m_dtpCheckDat.Text);
            }
            if (this.m_dtpSamplingDat.Text == "    年  月  日")
            {
                p_objVO.m_datCOLLECTDATE_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datCOLLECTDATE_DAT = Convert.ToDateTime(this.m_dtpSamplingDat.Text);
            }
            if (this.m_dtpStatDat.Text == "    年  月  日")
            {
                p_objVO.m_datFALLILLDATE_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datFALLILLDATE_DAT = Convert.ToDateTime(this.m_dtpStatDat.Text);
            }
            // The three injection pickers are still read when the inoculation handler has disabled
            // them, so a disabled picker still supplies its shown date.
            if (this.m_dtpFirInjection.Text == "    年  月  日")
            {
                p_objVO.m_datFIRSTINOCULABILITYTIME_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datFIRSTINOCULABILITYTIME_DAT = Convert.ToDateTime(this.m_dtpFirInjection.Text);
            }
            if (this.m_dtpSecInjection.Text == "    年  月  日")
            {
                p_objVO.m_datSECONDINOCULABILITYTIME_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datSECONDINOCULABILITYTIME_DAT = Convert.ToDateTime(this.m_dtpSecInjection.Text);
            }
            if (this.m_dtpDeliverDat.Text == "    年  月  日")
            {
                p_objVO.m_datSENDCHEDKDATE_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datSENDCHEDKDATE_DAT = Convert.ToDateTime(this.m_dtpDeliverDat.Text);
            }
            if (this.m_dtpThrInjection.Text == "    年  月  日")
            {
                p_objVO.m_datTHIRDINOCULABILITYTIME_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datTHIRDINOCULABILITYTIME_DAT = Convert.ToDateTime(this.m_dtpThrInjection.Text);
            }
            if (this.m_dtpBirthDat.Text == "    年  月  日")
            {
                p_objVO.m_datBIRTHDAY_DAT = DateTime.MinValue;
            }
            else
            {
                p_objVO.m_datBIRTHDAY_DAT = Convert.ToDateTime(this.m_dtpBirthDat.Text);
            }
            // The rest of the method copies the remaining radio groups one per VO field. The panel
            // name suffix (for example 7_4c) and the target field are paired by hand, so moving a
            // panel means fixing its line here.
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons7_4c, ref p_objVO.m_intCITYCHECKFIGHTHAVIGM_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons7_4b, ref p_objVO.m_intCITYCHECKFIGHTHBCIGM_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons7_4a, ref p_objVO.m_intCITYCHECKHBSAGRESULT_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6e, ref p_objVO.m_intEVEPAYTRANSFUSION_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6f, ref p_objVO.m_intEVERACUPUNCTURE_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6b, ref p_objVO.m_intEVERCURETOOTH_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6c, ref p_objVO.m_intEVERENDOSCOPICCURE_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6a, ref p_objVO.m_intEVEROPERATION_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6g, ref p_objVO.m_intEVERSAMEINOCULATOR_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6d, ref p_objVO.m_intEVERTRANSFUSION_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_4, ref p_objVO.m_intFAMILYSAMESHAVER_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_3, ref p_objVO.m_intFAMILYSAMETOOTHBRUSH_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6i, ref p_objVO.m_intFightHavigm_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6f, ref p_objVO.m_intFightHBC_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6g, ref p_objVO.m_intFightHBCIGM_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6e, ref p_objVO.m_intFightHBE_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6c, ref p_objVO.m_intFigntHBS_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6h, ref p_objVO.m_intHAVEHURTBEAUTY_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6d, ref p_objVO.m_intHBEAG_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6a, ref p_objVO.m_intHBSAG_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6h, ref p_objVO.m_intHBVDNA_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_6b, ref p_objVO.m_intIfHBSAG_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4h, ref p_objVO.m_intISBIGSPLEEN_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_2e, ref p_objVO.m_intISBROTHERSISTERHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4d, ref p_objVO.m_intISDISLIKEOIL_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_1, ref p_objVO.m_intISFAMILYHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_2b, ref p_objVO.m_intISFATHERHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4i, ref p_objVO.m_intISHIGHVEIN_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4f, ref p_objVO.m_intISICTERUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4b, ref p_objVO.m_intISINAPPETENCY_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4a, ref p_objVO.m_intISLASSITUDE_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4e, ref p_objVO.m_intISLIVERACHE_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_2c, ref p_objVO.m_intISLOVERHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_2a, ref p_objVO.m_intISMATHERHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4c, ref p_objVO.m_intISNAUSEA_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_4g, ref p_objVO.m_intISSPIDER_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_5, ref p_objVO.m_intMATEHAVEVIRUS_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6i, ref p_objVO.m_intOFTENGOHAIRCUT_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons6_6j, ref p_objVO.m_intOFTENGOTUB_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons5_5f, ref p_objVO.m_intPlaceChangeIll_int);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons1_4, ref p_objVO.m_intREPORTORGANILEVEL_INT);
            this.m_mthGetRadioButtonsSelectedPos(this.m_pnlRadioButtons1_3, ref p_objVO.m_intREPORTORGANITYPE_INT);
        }

        /// <summary>
        /// Removes the first entry whose name contains p_strKey from the report-type list and from
        /// the diagnosis list, each on its own. A box's shown Text and Value are cleared only if a
        /// row was removed from that box and the current text also contains the key.
        /// </summary>
        public void m_mthReportTypeRemove(string p_strKey)
        {
            // The && runs the removal first, so the row is dropped even when the box's current
            // text does not match.
            if (this.m_mthTxtListViewRemove(this.m_txtListReportType, p_strKey) && this.m_txtListReportType.Text.Contains(p_strKey))
            {
                this.m_txtListReportType.Text = "";
                this.m_txtListReportType.Value = "";
            }
            if (this.m_mthTxtListViewRemove(this.m_txtListDiagnose, p_strKey) && this.m_txtListDiagnose.Text.Contains(p_strKey))
            {
                this.m_txtListDiagnose.Text = "";
                this.m_txtListDiagnose.Value = "";
            }
        }

        /// <summary>
        /// Removes at most one row from the list's data table, the first row whose dictname_vchr
        /// contains p_strKey. Returns true if a row was removed. A null table returns false without
        /// touching the control.
        /// </summary>
        private bool m_mthTxtListViewRemove(txtListView p_txtLstView, string p_strKey)
        {
            bool flag = false;
            DataTable table = p_txtLstView.m_dtbDataSourse;
            if (table == null)
            {
                return flag;
            }
            foreach (DataRow row in table.Rows)
            {
                if (row["dictname_vchr"].ToString().Contains(p_strKey))
                {
                    // The break is needed. Removing a row while a foreach enumerates a
                    // DataRowCollection makes the next step of the enumeration throw an
                    // InvalidOperationException.
                    table.Rows.Remove(row);
                    flag = true;
                    break;
                }
            }
            // AcceptChanges commits the removal before m_mthFillData is called on the list
            // control. Both run even when no row matched.
            table.AcceptChanges();
            p_txtLstView.m_mthFillData();
            return flag;
        }

        /// <summary>
        /// The inverse of m_mthGetRadioButtonsSelectedPos. It checks the button whose first-letter
        /// position equals p_intSelectedPos, so position 2 checks the "b..." button. A position
        /// with no matching button, such as 0, checks nothing and leaves any current selection as
        /// it is.
        /// </summary>
        public void m_mthSetRadioButtonsStateBySelectedPos(Control p_objRadioButtons, int p_intSelectedPos)
        {
            if (p_objRadioButtons.Controls.Count > 0)
            {
                foreach (Control control in p_objRadioButtons.Controls)
                {
                    if (control.Controls.Count > 0)
                    {
                        this.m_mthSetRadioButtonsStateBySelectedPos(control, p_intSelectedPos);
                    }
                    if (control is RadioButton)
                    {
                        char ch = Convert.ToChar(((RadioButton)control).Name.Substring(0, 1));
                        int num = (ch - 'a') + 1;
                        if (num == p_intSelectedPos)
                        {
                            ((RadioButton)control).Checked = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pre-fills the nation list from the controller's dictionary table. It looks for the row
        /// whose dictname_vchr equals the literal, takes its dictseqid_chr as Value and sets the
        /// same literal as Text. If no row matches, the box is left untouched.
        /// </summary>
        private void m_mthSetDefaultValue()
        {
            DataRow[] rowArray = this._m_objController.m_dtDictSet.Select("dictname_vchr='汉族'");
            if ((rowArray != null) && (rowArray.Length != 0))
            {
                this.m_txtListNation.Value = rowArray[0]["dictseqid_chr"].ToString();
                this.m_txtListNation.Text = "汉族";
            }
        }

        /// <summary>
        /// Filters key presses for decimal boxes. An empty box accepts only digits, so the first
        /// character cannot be a dot; backspace is suppressed there too, which has no effect on an
        /// empty box. A non-empty box goes through the checks below.
        /// </summary>
        private void m_mthSignFloat(object sender, KeyPressEventArgs e)
        {
            if (sender is TextBox)
            {
                TextBox box = sender as TextBox;
                string str = box.Text.Trim();
                if (str == "")
                {
                    if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                    {
                        e.Handled = true;
                    }
                }
                else if (!(((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '.')) || (e.KeyChar == '\b'))
                {
                    // Inside the branch, a second dot is rejected, and so is any new key once one
                    // digit follows the dot, since backspace is excluded from that check. For
                    // example, "12.5" has its dot at Length - 2, so a further '3' is blocked while
                    // backspace still works. The check uses the trimmed text and ignores caret
                    // position.
                    if (str.Contains(".") && ((e.KeyChar == '.') || ((str.LastIndexOf(".") == (str.Length - 2)) && (e.KeyChar != '\b'))))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the box's event and appends ".0" when the box holds text with no dot. For example, "12" becomes
        /// "12.0".
        /// </summary>
        private void m_mthKeepDecimal(object senter, EventArgs e)
        {
            if (senter is TextBox)
            {
                TextBox box = senter as TextBox;
                // The test uses the trimmed text, but ".0" is appended to the untrimmed Text. A
                // box holding only spaces is left unchanged.
                if ((box.Text.Trim() != "") && !box.Text.Trim().Contains("."))
                {
                    box.Text += ".0";
                }
            }
        }

        /// <summary>
        /// Fills each tab's list boxes the first time the tab is selected. A true entry in
        /// _m_blnIsInitArr means "not yet initialised", and entries 0 to 2 cover tabs 1 to 3. Tab 0
        /// needs no setup here.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabControl1.SelectedIndex)
            {
                case 1:
                    if (this._m_blnIsInitArr[0])
                    {
                        // The flag is cleared before the init call, so a selection change that
                        // re-enters during initialisation cannot start the same setup a second
                        // time.
                        this._m_blnIsInitArr[0] = false;
                        this.m_mthInitSecondTxtListView();
                    }
                    break;

                case 2:
                    if (this._m_blnIsInitArr[1])
                    {
                        this._m_blnIsInitArr[1] = false;
                        this.m_mthInitThirdTxtListView();
                    }
                    break;

                case 3:
                    if (this._m_blnIsInitArr[2])
                    {
                        this._m_blnIsInitArr[2] = false;
                        this.m_mthInitForthTxtListView();
                    }
                    break;
            }
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finaliser, and
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
