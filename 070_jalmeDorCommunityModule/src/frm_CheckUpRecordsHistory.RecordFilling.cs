/*
 * Loads the stored check-up record for the date picked in the modification-date combo box and
 * copies its values into the form's controls. The selection handler asks objDomain for the record
 * history of the sequence held in _strSeqID on that date. It takes the first returned record,
 * keeps it in m_objCurrentRecordContent and in the date control's Tag, and then fills text boxes,
 * combo boxes, check boxes and radio buttons section by section. Values are decoded in three ways:
 * a zero number becomes empty text, an integer code selects one radio button, and each character
 * of a flag string drives one check box. Any exception silently stops the filling partway.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    public partial class frm_CheckUpRecordsHistory : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Writes controls without resetting them first and clears only a few of them itself. A
        /// value the record leaves unset, such as a code outside its listed range or a branch that
        /// is not taken, keeps whatever an earlier selection put in that control. To make a control
        /// reflect the record in every case, its empty case has to be written explicitly, as the
        /// hearing and corrected-acuity code does.
        /// </summary>
        private void m_cboModifDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex of -1 means no date is selected, so there is nothing to convert or
            // look up, and the form is left exactly as it is.
            if (m_cboModifDate.SelectedIndex == -1)
            {
                return;
            }
            // The try covers the lookup and every assignment, and the empty catch at the end
            // swallows any failure. An error from the domain call, an unparsable date, or a null
            // or short flag string shows no message, and the controls stop being filled at the
            // statement that failed.
            try
            {
                DataTable table = new DataTable();
                // SelectedValue comes from the combo's value binding. Convert.ToDateTime returns
                // DateTime.MinValue for null and throws for text it cannot parse, and the
                // surrounding catch absorbs that exception.
                DateTime CheckUpDate = Convert.ToDateTime(m_cboModifDate.SelectedValue);
                clsCheckUpRecord_VO[] objResultVOs = null;
                // The domain call reports its outcome through the return value and hands back the
                // records through the out parameter. Only a positive return counts as success, so
                // zero or a negative result leaves every control untouched.
                long res = objDomain.m_lngGetCheckUpRecordHistory(_strSeqID, CheckUpDate, out objResultVOs);
                if (res > 0)
                {
                    // A successful call that returns a null or empty array also leaves the form as
                    // it was, rather than clearing it.
                    if (objResultVOs == null || objResultVOs.Length == 0)
                    {
                        return;
                    }
                    // Only element 0 is displayed, even if the lookup returns several records for
                    // the same sequence and date.
                    clsCheckUpRecord_VO objCheckUpRecordVO = objResultVOs[0];
                    // The field and the date control's Tag now refer to the same record object,
                    // namely the one being displayed.
                    m_objCurrentRecordContent = objCheckUpRecordVO;
                    // The date is shown as text: a four-digit year and a two-digit month and day,
                    // each followed by a literal CJK character. The control's DateTime value is
                    // not set directly.
                    m_dtpTJRQ.Text = objCheckUpRecordVO.m_dtmCHECKUPDATE_DAT.ToString("yyyy年MM月dd日");
                    m_dtpTJRQ.Tag = objCheckUpRecordVO;
                    // Both person pickers take the stored ID as Value and the stored name as the
                    // displayed Text.
                    m_txtListCreateDoc.Value = objCheckUpRecordVO.m_strCREATEDOCTORID_CHR;
                    m_txtListCreateDoc.Text = objCheckUpRecordVO.m_strCREATEDOCTORNAME_VCHR;
                    m_txtListEntryPerson.Text = objCheckUpRecordVO.m_strENTRYPERSONNAME_VCHR;
                    m_txtListEntryPerson.Value = objCheckUpRecordVO.m_strENTRYPERSONID_CHR;
                    m_txtListCreateDoc.Text = objCheckUpRecordVO.m_strCREATEDOCTORNAME_VCHR;
                    m_txtListCreateDoc.Value = objCheckUpRecordVO.m_strCREATEDOCTORID_CHR;
                    // Each character of m_strZZ_VCHR at positions 0 to 24 drives one check box,
                    // and only '1' checks it. For example, a string starting "0100" checks
                    // m_chkZZ_TT and unchecks m_chkZZ_WZZ, m_chkZZ_TY and m_chkZZ_XJ. A string
                    // shorter than 25 characters throws IndexOutOfRangeException at the first
                    // missing position, and the catch leaves every later control unfilled.
                    m_chkZZ_WZZ.Checked = objCheckUpRecordVO.m_strZZ_VCHR[0] == '1';  m_chkZZ_TT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[1] == '1'; m_chkZZ_TY.Checked = objCheckUpRecordVO.m_strZZ_VCHR[2] == '1'; m_chkZZ_XJ.Checked = objCheckUpRecordVO.m_strZZ_VCHR[3] == '1'; m_chkZZ_XM.Checked = objCheckUpRecordVO.m_strZZ_VCHR[4] == '1'; m_chkZZ_XT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[5] == '1';
                    // Positions 6 to 11 of the same flag string continue the sequence in the same
                    // way.
                    m_chkZZ_MXKS.Checked = objCheckUpRecordVO.m_strZZ_VCHR[6] == '1'; m_chkZZ_KT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[7] == '1'; m_chkZZ_HXKN.Checked = objCheckUpRecordVO.m_strZZ_VCHR[8] == '1'; m_chkZZ_DY.Checked = objCheckUpRecordVO.m_strZZ_VCHR[9] == '1'; m_chkZZ_DN.Checked = objCheckUpRecordVO.m_strZZ_VCHR[10] == '1'; m_chkZZ_TZXJ.Checked = objCheckUpRecordVO.m_strZZ_VCHR[11] == '1';
                    // Positions 12 to 17 continue the sequence in the same way.
                    m_chkZZ_FL.Checked = objCheckUpRecordVO.m_strZZ_VCHR[12] == '1'; m_chkZZ_GJZT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[13] == '1'; m_chkZZ_SLMH.Checked = objCheckUpRecordVO.m_strZZ_VCHR[14] == '1'; m_chkZZ_SJMM.Checked = objCheckUpRecordVO.m_strZZ_VCHR[15] == '1'; m_chkZZ_NJ.Checked = objCheckUpRecordVO.m_strZZ_VCHR[16] == '1'; m_chkZZ_NT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[17] == '1';
                    // Positions 18 to 24 complete the string. Position 24 is the last index read,
                    // so the string needs at least 25 characters.
                    m_chkZZ_BM.Checked = objCheckUpRecordVO.m_strZZ_VCHR[18] == '1'; m_chkZZ_FX.Checked = objCheckUpRecordVO.m_strZZ_VCHR[19] == '1'; m_chkZZ_EXOT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[20] == '1'; m_chkZZ_YH.Checked = objCheckUpRecordVO.m_strZZ_VCHR[21] == '1'; m_chkZZ_EM.Checked = objCheckUpRecordVO.m_strZZ_VCHR[22] == '1'; m_chkZZ_RFZT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[23] == '1'; m_chkZZ_QT.Checked = objCheckUpRecordVO.m_strZZ_VCHR[24] == '1';
                    // The free-text combo is written whatever flag 24 holds, so it can show text
                    // even when m_chkZZ_QT is unchecked.
                    m_cboZZ_QT.Text = objCheckUpRecordVO.m_strZZQT_VCHR;
                    // Zero means no value here. A numeric field shows empty text when it is 0 and
                    // its ToString form otherwise, so a stored 0 and a missing value look the
                    // same. Float values format in the current culture: 36.5 shows as "36.5", or
                    // as "36,5" under a comma-decimal culture.
                    m_txtYBZK_TW.Text = objCheckUpRecordVO.m_fltTW_INT == 0 ? "" : objCheckUpRecordVO.m_fltTW_INT.ToString();
                    m_txtYBZK_MB.Text = objCheckUpRecordVO.m_intMB_INT == 0 ? "" : objCheckUpRecordVO.m_intMB_INT.ToString();
                    m_txtYBZK_HX.Text = objCheckUpRecordVO.m_intHX_INT == 0 ? "" : objCheckUpRecordVO.m_intHX_INT.ToString();
                    // These integer readings follow the same zero-to-empty rule. For example, 120
                    // shows as "120" and 0 shows as an empty box.
                    m_txtYBZK_SSY.Text = objCheckUpRecordVO.m_intSSY_INT == 0 ? "" : objCheckUpRecordVO.m_intSSY_INT.ToString();
                    m_txtYBZK_SZY.Text = objCheckUpRecordVO.m_intSZY_INT == 0 ? "" : objCheckUpRecordVO.m_intSZY_INT.ToString();
                    m_txtYBZK_SSYR.Text = objCheckUpRecordVO.m_intSSYR_INT == 0 ? "" : objCheckUpRecordVO.m_intSSYR_INT.ToString();
                    m_txtYBZK_SZYR.Text = objCheckUpRecordVO.m_intSZYR_INT == 0 ? "" : objCheckUpRecordVO.m_intSZYR_INT.ToString();
                    m_txtYBZK_SG.Text = objCheckUpRecordVO.m_intSG_INT == 0 ? "" : objCheckUpRecordVO.m_intSG_INT.ToString();
                    // The float fields below use the same zero test, so a value such as 0.0 is
                    // shown blank rather than "0".
                    m_txtYBZK_TZ.Text = objCheckUpRecordVO.m_fltTZ_INT == 0 ? "" : objCheckUpRecordVO.m_fltTZ_INT.ToString();
                    m_txtYBZK_YW.Text = objCheckUpRecordVO.m_intYW_INT == 0 ? "" : objCheckUpRecordVO.m_intYW_INT.ToString();
                    m_txtYBZK_TZZS.Text = objCheckUpRecordVO.m_fltTZZS_INT == 0 ? "" : objCheckUpRecordVO.m_fltTZZS_INT.ToString();
                    m_txtYBZK_TUNW.Text = objCheckUpRecordVO.m_intTUNW_INT == 0 ? "" : objCheckUpRecordVO.m_intTUNW_INT.ToString();
                    m_txtYBZK_YTWBZ.Text = objCheckUpRecordVO.m_fltYTWBZ_INT == 0 ? "" : objCheckUpRecordVO.m_fltYTWBZ_INT.ToString();
                    // Code 1 checks the first button. Code 2 checks the second button and also
                    // fills the score box from m_fltZLZF_INT. Any other code, including 0, checks
                    // neither button and leaves the score box as it was.
                    if (objCheckUpRecordVO.m_intLNRRZGN_INT == 1)
                        m_rdbRZGN_YX.Checked = true;
                    else if (objCheckUpRecordVO.m_intLNRRZGN_INT == 2)
                    {
                        m_rdbYZGN_YANGX.Checked = true;
                        m_txtRZGN_ZF.Text = objCheckUpRecordVO.m_fltZLZF_INT == 0 ? "" : objCheckUpRecordVO.m_fltZLZF_INT.ToString();
                    }
                    // Same two-code rule: only code 2 fills the score box, this time from
                    // m_fltYYZF_INT.
                    if (objCheckUpRecordVO.m_intLNRQGZT_INT == 1)
                        m_rdbQGZT_YX.Checked = true;
                    else if (objCheckUpRecordVO.m_intLNRQGZT_INT == 2)
                    {
                        m_rdbQGZT_YANGX.Checked = true;
                        m_txtQGZT_ZF.Text = objCheckUpRecordVO.m_fltYYZF_INT == 0 ? "" : objCheckUpRecordVO.m_fltYYZF_INT.ToString();
                    }
                    // Codes 1 to 4 each select one button of this group in order. Any other value
                    // selects none of them.
                    if (objCheckUpRecordVO.m_intDLPL_INT == 1)
                        m_rdbDLPL_MT.Checked = true;
                    else if (objCheckUpRecordVO.m_intDLPL_INT == 2)
                        m_rdbDLPL_MZ.Checked = true;
                    else if (objCheckUpRecordVO.m_intDLPL_INT == 3)
                        m_rdbDLPL_OE.Checked = true;
                    else if (objCheckUpRecordVO.m_intDLPL_INT == 4)
                        m_rdbDLPL_BDL.Checked = true;
                    // m_dclJCDLSJ_DCL is a decimal, so its text keeps the scale the value carries:
                    // 1.50m shows as "1.50" and 0m shows as empty.
                    m_txtMCDLSJ.Text = objCheckUpRecordVO.m_intMCDLSJ_INT == 0 ? "" : objCheckUpRecordVO.m_intMCDLSJ_INT.ToString();
                    m_cboJCDLSJ.Text = objCheckUpRecordVO.m_dclJCDLSJ_DCL == 0 ? "" : objCheckUpRecordVO.m_dclJCDLSJ_DCL.ToString();
                    // The text value is copied as it is stored, with no zero or empty test.
                    m_cboDLFS.Text = objCheckUpRecordVO.m_strDLFS_VCHR;
                    // This integer uses the zero-to-empty rule.
                    m_txtJTXWSJ.Text = objCheckUpRecordVO.m_intJTXWSJ_INT == 0 ? "" : objCheckUpRecordVO.m_intJTXWSJ_INT.ToString();
                    // The six characters at positions 0 to 5 of m_strYSXG_VCHR drive six check
                    // boxes, each checked only for '1'. A string shorter than six characters stops
                    // filling here through the catch.
                    m_chkYSXG_HSJH.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[0] == '1'; m_chkYSXG_HSWZ.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[1] == '1'; m_chkYSXG_SSWZ.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[2] == '1'; m_chkYSXG_SY.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[3] == '1'; m_chkYSXG_SYOU.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[4] == '1'; m_chkYSXG_ST.Checked = objCheckUpRecordVO.m_strYSXG_VCHR[5] == '1';
                    // Codes 1 to 3 select one of three buttons. Any other value selects none.
                    if (objCheckUpRecordVO.m_intXYZK_INT == 1)
                        m_rdbXYZK_CBXY.Checked = true;
                    else if (objCheckUpRecordVO.m_intXYZK_INT == 2)
                        m_rdbXYZK_YJY.Checked = true;
                    else if (objCheckUpRecordVO.m_intXYZK_INT == 3)
                        m_rdbXYZK_XY.Checked = true;
                    // These three counts are written whatever m_intXYZK_INT holds, each shown
                    // empty when 0.
                    m_txtXYZK_RXYL.Text = objCheckUpRecordVO.m_intRXYL_INT == 0 ? "" : objCheckUpRecordVO.m_intRXYL_INT.ToString();
                    m_txtXYZK_XYNL.Text = objCheckUpRecordVO.m_intKSXYNL_INT == 0 ? "" : objCheckUpRecordVO.m_intKSXYNL_INT.ToString();
                    m_txtXYZK_JYNL.Text = objCheckUpRecordVO.m_intJYNL_INT == 0 ? "" : objCheckUpRecordVO.m_intJYNL_INT.ToString();
                    // Code 2 checks the second button and fills the count box. Code 1 checks the
                    // first button and leaves that box unchanged.
                    if (objCheckUpRecordVO.m_intMZBDXY_INT == 1)
                        m_rdbMZBDXY_N.Checked = true;
                    else if (objCheckUpRecordVO.m_intMZBDXY_INT == 2)
                    {
                        m_rdbMZBDXY_Y.Checked = true;
                        m_txtMZBDXYTS.Text = objCheckUpRecordVO.m_intMZBDXYTS_INT == 0 ? "" : objCheckUpRecordVO.m_intMZBDXYTS_INT.ToString();
                    }
                    // Codes 1 to 4 select one button each. Other values leave the group unchanged.
                    if (objCheckUpRecordVO.m_intYJPL_INT == 1)
                        m_rdbYJPL_CB.Checked = true;
                    else if (objCheckUpRecordVO.m_intYJPL_INT == 2)
                        m_rdbYJPL_OE.Checked = true;
                    else if (objCheckUpRecordVO.m_intYJPL_INT == 3)
                        m_rdbYJPL_JC.Checked = true;
                    else if (objCheckUpRecordVO.m_intYJPL_INT == 4)
                        m_rdbYJPL_MT.Checked = true;
                    // This amount is written regardless of the frequency code above, and is shown
                    // empty when 0.
                    m_txtRYJL.Text = objCheckUpRecordVO.m_intRYJL_INT == 0 ? "" : objCheckUpRecordVO.m_intRYJL_INT.ToString();
                    // Only code 2 fills m_txtJJNL, so with code 1 that box keeps any text from an
                    // earlier record.
                    if (objCheckUpRecordVO.m_intSFJJ_INT == 1)
                        m_rdbSFJJ_WJJ.Checked = true;
                    else if (objCheckUpRecordVO.m_intSFJJ_INT == 2)
                    {
                        m_rdbSFJJ_YJJ.Checked = true;
                        m_txtJJNL.Text = objCheckUpRecordVO.m_intJJNL_INT == 0 ? "" : objCheckUpRecordVO.m_intJJNL_INT.ToString();
                    }
                    // Written regardless of the code above, and shown empty when 0.
                    m_txtYJNL.Text = objCheckUpRecordVO.m_intKSYJNL_INT == 0 ? "" : objCheckUpRecordVO.m_intKSYJNL_INT.ToString();
                    // Two-code group: 1 checks m_rdbSFZJ_S, 2 checks m_rdbSFZJ_F, and anything
                    // else touches neither.
                    if (objCheckUpRecordVO.m_intJYNNSFCZJ_INT == 1)
                        m_rdbSFZJ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intJYNNSFCZJ_INT == 2)
                        m_rdbSFZJ_F.Checked = true;
                    // Positions 0 to 4 of m_strYJZL_VCHR drive five check boxes. The free-text
                    // combo on the next line is written whatever position 4 holds.
                    m_chkYJZL_BJ.Checked = objCheckUpRecordVO.m_strYJZL_VCHR[0] == '1'; m_chkYJZL_PJ.Checked = objCheckUpRecordVO.m_strYJZL_VCHR[1] == '1'; m_chkYJZL_HJ.Checked = objCheckUpRecordVO.m_strYJZL_VCHR[2] == '1'; m_chkYJZL_HUANGJ.Checked = objCheckUpRecordVO.m_strYJZL_VCHR[3] == '1'; m_chkYJZL_QT.Checked = objCheckUpRecordVO.m_strYJZL_VCHR[4] == '1';
                    m_cboYJZL_QT.Text = objCheckUpRecordVO.m_strYJZLQT_VCHR;
                    // Code 2 opens a nested block: a text field, a zero-to-empty number and three
                    // groups, each pairing a combo with a protective-measure code. Any other code
                    // skips the whole block, and all of these controls keep their earlier
                    // contents.
                    if (objCheckUpRecordVO.m_intZYBLQK_INT == 1)
                        m_rdbZYBLQK_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intZYBLQK_INT == 2)
                    {
                        m_rdbZYBLQK_Y.Checked = true;
                        m_txtZYBLQK_JTZY.Text = objCheckUpRecordVO.m_strJTZY_VCHR;
                        m_txtZYBLQK_CYSJ.Text = objCheckUpRecordVO.m_intCYSJ_INT == 0 ? "" : objCheckUpRecordVO.m_intCYSJ_INT.ToString();
                        m_cboDWZL_HXP.Text = objCheckUpRecordVO.m_strHXP_VCHR;
                        // Each measure code works the same way. Code 1 checks the first button,
                        // while code 2 checks the second and copies its text into the matching
                        // combo.
                        if (objCheckUpRecordVO.m_intHXPFHCS_INT == 1) m_rdbHXPFHCS_W.Checked = true;
                        else if (objCheckUpRecordVO.m_intHXPFHCS_INT == 2)
                        {
                            m_rdbHXPFHCS_Y.Checked = true;
                            m_cboHXPFHCS.Text = objCheckUpRecordVO.m_strHXPFHCS_VCHR;
                        }
                        // The second group of the nested block follows the same pattern as the
                        // first.
                        m_cboDWZL_DW.Text = objCheckUpRecordVO.m_strDW_VCHR;
                        if (objCheckUpRecordVO.m_intDWFHCS_INT == 1) m_rdbDWFHCS_W.Checked = true;
                        else if (objCheckUpRecordVO.m_intDWFHCS_INT == 2)
                        {
                            m_rdbDWFHCS_Y.Checked = true;
                            m_cboDWFHCS.Text = objCheckUpRecordVO.m_strDWFHCS_VCHR;
                        }
                        // The third group repeats the same pattern.
                        m_cboDWZL_SX.Text = objCheckUpRecordVO.m_strSX_VCHR;
                        if (objCheckUpRecordVO.m_intSXFHCS_INT == 1) m_rdbSXFHCS_W.Checked = true;
                        else if (objCheckUpRecordVO.m_intSXFHCS_INT == 2)
                        {
                            m_rdbSXFHCS_Y.Checked = true;
                            m_cboSXFHCS.Text = objCheckUpRecordVO.m_strSXFHCS_VCHR;
                        }
                    }
                    // Codes 1 to 5 select one button each. Values outside that range select none.
                    if (objCheckUpRecordVO.m_intKC_INT == 1)
                        m_rdbKC_HY.Checked = true;
                    else if (objCheckUpRecordVO.m_intKC_INT == 2)
                        m_rdbKC_CB.Checked = true;
                    else if (objCheckUpRecordVO.m_intKC_INT == 3)
                        m_rdbKC_FG.Checked = true;
                    else if (objCheckUpRecordVO.m_intKC_INT == 4)
                        m_rdbKC_JL.Checked = true;
                    else if (objCheckUpRecordVO.m_intKC_INT == 5)
                        m_rdbKC_BZ.Checked = true;
                    // m_strCL_CHR is handled only when it is exactly four characters long. Any
                    // other length, including an empty string, skips this block without error,
                    // unlike the flag strings indexed elsewhere. A null string throws here
                    // instead.
                    if (objCheckUpRecordVO.m_strCL_CHR.Length == 4)
                    {
                        // ToCharArray copies the characters so they can be tested by position 0 to
                        // 3.
                        char[] clType = objCheckUpRecordVO.m_strCL_CHR.ToCharArray();

                        // When position 0 is '1', only m_rdbCL_ZC is set, and positions 1 to 3 are
                        // not examined.
                        if (clType[0] == '1')
                        {
                            m_rdbCL_ZC.Checked = true;
                        }
                        else
                        {
                            // Otherwise positions 1, 2 and 3 are tested independently, and each
                            // one that is '1' sets its button and copies four text fields. For
                            // "0110", m_rdbCL_QC and then m_rdbCL_QUC are set and both sets of
                            // boxes are filled. For "0000", nothing in this block changes.
                            if (clType[1] == '1')
                            {
                                m_rdbCL_QC.Checked = true;
                                m_txtQC1.Text = objCheckUpRecordVO.m_strQUEC1_VCHR;
                                m_txtQC2.Text = objCheckUpRecordVO.m_strQUEC2_VCHR;
                                m_txtQC3.Text = objCheckUpRecordVO.m_strQUEC3_VCHR;
                                m_txtQC4.Text = objCheckUpRecordVO.m_strQUEC4_VCHR;
                            }
                            // This test does not depend on the previous one, so several positions
                            // can be '1' at once.
                            if (clType[2] == '1')
                            {
                                m_rdbCL_QUC.Checked = true;
                                m_txtQUC1.Text = objCheckUpRecordVO.m_strQUC1_VCHR;
                                m_txtQUC2.Text = objCheckUpRecordVO.m_strQUC2_VCHR;
                                m_txtQUC3.Text = objCheckUpRecordVO.m_strQUC3_VCHR;
                                m_txtQUC4.Text = objCheckUpRecordVO.m_strQUC4_VCHR;
                            }
                            // Position 3 is the last character of the four-character string.
                            if (clType[3] == '1')
                            {
                                m_rdbCL_YC.Checked = true;
                                m_txtYC1.Text = objCheckUpRecordVO.m_strCLYC1_VCHR;
                                m_txtYC2.Text = objCheckUpRecordVO.m_strCLYC2_VCHR;
                                m_txtYC3.Text = objCheckUpRecordVO.m_strCLYC3_VCHR;
                                m_txtYC4.Text = objCheckUpRecordVO.m_strCLYC4_VCHR;
                            }
                        }
                    }
                    // Codes 1 to 3 select one button each. Other values select none.
                    if (objCheckUpRecordVO.m_intYB_INT == 1)
                        m_rdbYB_WCX.Checked = true;
                    else if (objCheckUpRecordVO.m_intYB_INT == 2)
                        m_rdbYB_CX.Checked = true;
                    else if (objCheckUpRecordVO.m_intYB_INT == 3)
                        m_rdbYB_LBLPZS.Checked = true;
                    // These two values are written without a zero test, so a stored 0 shows as
                    // "0", unlike the corrected values below.
                    m_cboSL_ZY.Text = objCheckUpRecordVO.m_fltZYSL_INT.ToString();
                    m_cboSL_YY.Text = objCheckUpRecordVO.m_fltYYSL_INT.ToString();
                    // Corrected acuity is written only when nonzero. A zero clears the box.
                    if (objCheckUpRecordVO.m_fltZYJZSL_INT != 0)
                        m_cboJZSL_ZY.Text = objCheckUpRecordVO.m_fltZYJZSL_INT.ToString();
                    else
                        m_cboJZSL_ZY.Text = "";
                    if (objCheckUpRecordVO.m_fltYYJZSL_INT != 0)
                        m_cboJZSL_YY.Text = objCheckUpRecordVO.m_fltYYJZSL_INT.ToString();
                    else
                        m_cboJZSL_YY.Text = "";
                    // Codes 1 to 3 select one of the three buttons.
                    if (objCheckUpRecordVO.m_intTL_INT == 1)
                        m_rdbTL_TJ.Checked = true;
                    else if (objCheckUpRecordVO.m_intTL_INT == 2)
                        m_rdbTL_TBQ.Checked = true;
                    else if (objCheckUpRecordVO.m_intTL_INT == 3)
                        m_rdbTL_WFTJ.Checked = true;
                    else
                    {
                        // No hearing finding stored: none of its buttons stays checked.
                        m_rdbTL_TJ.Checked = false;
                        m_rdbTL_TBQ.Checked = false;
                        m_rdbTL_WFTJ.Checked = false;
                    }
                    // Two codes. Any other value leaves both buttons as they were.
                    if (objCheckUpRecordVO.m_intYDGN_INT == 1)
                        m_rdbYDGN_KSLWC.Checked = true;
                    else if (objCheckUpRecordVO.m_intYDGN_INT == 2)
                        m_rdbYDGN_WFDLWC.Checked = true;
                    // Codes 1 to 7 select one button each. Only code 7 also copies the descriptive
                    // text into m_cboPF_QT.
                    if (objCheckUpRecordVO.m_intPF_INT == 1)
                        m_rdbPF_ZC.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 2)
                        m_rdbPF_CH.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 3)
                        m_rdbPF_CB.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 4)
                        m_rdbPF_FG.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 5)
                        m_rdbPF_HR.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 6)
                        m_rdbPF_SSCZ.Checked = true;
                    else if (objCheckUpRecordVO.m_intPF_INT == 7)
                    {
                        m_rdbPF_QT.Checked = true;
                        m_cboPF_QT.Text = objCheckUpRecordVO.m_strPFQT_VCHR;
                    }
                    // Codes 1 to 4 select one button each. Only code 4 fills m_cboGM_QT.
                    if (objCheckUpRecordVO.m_intGM_INT == 1)
                        m_rdbGM_ZC.Checked = true;
                    else if (objCheckUpRecordVO.m_intGM_INT == 2)
                        m_rdbGM_HR.Checked = true;
                    else if (objCheckUpRecordVO.m_intGM_INT == 3)
                        m_rdbGM_CX.Checked = true;
                    else if (objCheckUpRecordVO.m_intGM_INT == 4)
                    {
                        m_rdbGM_QT.Checked = true;
                        m_cboGM_QT.Text = objCheckUpRecordVO.m_strGMQT_VCHR;
                    }
                    // Codes 1 to 4 select one button each. Only code 4 fills m_cboLBJ_QT.
                    if (objCheckUpRecordVO.m_intLBJ_INT == 1)
                        m_rdbLBJ_WCJ.Checked = true;
                    else if (objCheckUpRecordVO.m_intLBJ_INT == 2)
                        m_rdbLBJ_SGS.Checked = true;
                    else if (objCheckUpRecordVO.m_intLBJ_INT == 3)
                        m_rdbLBJ_YW.Checked = true;
                    else if (objCheckUpRecordVO.m_intLBJ_INT == 4)
                    {
                        m_rdbLBJ_QT.Checked = true;
                        m_cboLBJ_QT.Text = objCheckUpRecordVO.m_strLBJQT_VCHR;
                    }
                    // Two-code group with no accompanying text.
                    if (objCheckUpRecordVO.m_intTZX_INT == 1) m_rdbTZX_F.Checked = true;
                    else if (objCheckUpRecordVO.m_intTZX_INT == 2) m_rdbTZX_S.Checked = true;
                    // Code 2 checks the second button and copies the description into m_cboHXY_YC.
                    if (objCheckUpRecordVO.m_intHXY_INT == 1) m_rdbHXY_ZC.Checked = true;
                    else if (objCheckUpRecordVO.m_intHXY_INT == 2)
                    {
                        m_rdbHXY_YC.Checked = true;
                        m_cboHXY_YC.Text = objCheckUpRecordVO.m_strHXYYC_VCHR;
                    }
                    // Codes 1 to 4 select one button each. Only code 4 copies text into
                    // m_cboLY_QT.
                    if (objCheckUpRecordVO.m_intLY_INT == 1) m_rdbLY_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intLY_INT == 2) m_rdbLY_GLY.Checked = true;
                    else if (objCheckUpRecordVO.m_intLY_INT == 3) m_rdbLY_SLY.Checked = true;
                    else if (objCheckUpRecordVO.m_intLY_INT == 4)
                    {
                        m_rdbLY_QT.Checked = true;
                        m_cboLY_QT.Text = objCheckUpRecordVO.m_strLYQT_VCHR;
                    }
                    // The number is shown empty when 0. The separate code in m_intXL2_INT then
                    // selects one of three buttons.
                    m_cboXL.Text = objCheckUpRecordVO.m_intXL_INT == 0 ? "" : objCheckUpRecordVO.m_intXL_INT.ToString();
                    if (objCheckUpRecordVO.m_intXL2_INT == 1) m_rdbXL_Q.Checked = true;
                    else if (objCheckUpRecordVO.m_intXL2_INT == 2) m_rdbXL_BQ.Checked = true;
                    else if (objCheckUpRecordVO.m_intXL2_INT == 3) m_rdbXL_JDBQ.Checked = true;
                    // The next five items share one pattern. Code 1 checks the first button, while
                    // code 2 checks the second and copies that item's text into its combo. Any
                    // other code touches neither.
                    if (objCheckUpRecordVO.m_intZY_INT == 1) m_rdbZY_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intZY_INT == 2)
                    {
                        m_rdbZY_Y.Checked = true;
                        m_cboZY.Text = objCheckUpRecordVO.m_strZY_VCHR;
                    }
                    if (objCheckUpRecordVO.m_intYT_INT == 1) m_rdbYT_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intYT_INT == 2)
                    {
                        m_rdbYT_Y.Checked = true;
                        m_cboFB_YT.Text = objCheckUpRecordVO.m_strYT_VCHR;
                    }
                    if (objCheckUpRecordVO.m_intGD_INT == 1) m_rdbGD_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intGD_INT == 2)
                    {
                        m_rdbGD_Y.Checked = true;
                        m_cboFB_GD.Text = objCheckUpRecordVO.m_strGD_VCHR;
                    }
                    if (objCheckUpRecordVO.m_intPD_INT == 1) m_rdbPD_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intPD_INT == 2)
                    {
                        m_rdbPD_Y.Checked = true;
                        m_cboFB_PD.Text = objCheckUpRecordVO.m_strPD_VCHR;
                    }
                    if (objCheckUpRecordVO.m_intBK_INT == 1) m_rdbBK_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intBK_INT == 2)
                    {
                        m_rdbBK_Y.Checked = true;
                        m_cboFB_BK.Text = objCheckUpRecordVO.m_strBK_VCHR;
                    }
                    // Same pair pattern, with text copied into m_cboFB_YDXZY.
                    if (objCheckUpRecordVO.m_intYDXZY_INT == 1)
                        m_rdbYDXZY_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intYDXZY_INT == 2)
                    {
                        m_rdbYDXZY_Y.Checked = true;
                        m_cboFB_YDXZY.Text = objCheckUpRecordVO.m_strYDXZY_VCHR;
                    }
                    // Codes 1 to 4 select one button each in both of these four-way groups.
                    if (objCheckUpRecordVO.m_intXZSZ_INT == 1) m_rdbXZSZ_W.Checked = true;
                    else if (objCheckUpRecordVO.m_intXZSZ_INT == 2) m_rdbXZSZ_DC.Checked = true;
                    else if (objCheckUpRecordVO.m_intXZSZ_INT == 3) m_rdbXZSZ_SCBDC.Checked = true;
                    else if (objCheckUpRecordVO.m_intXZSZ_INT == 4) m_rdbXZSZ_SCDC.Checked = true;
                    if (objCheckUpRecordVO.m_intZBDMBD_INT == 1) m_rdbZBDMBD_WCJ.Checked = true;
                    else if (objCheckUpRecordVO.m_intZBDMBD_INT == 2) m_rdbZBDMBD_CJSCDC.Checked = true;
                    else if (objCheckUpRecordVO.m_intZBDMBD_INT == 3) m_rdbZBDMBD_CJZCR.Checked = true;
                    else if (objCheckUpRecordVO.m_intZBDMBD_INT == 4) m_rdbZBDMBD_CJYCR.Checked = true;
                    // m_intWITHCT_INT equal to 1 gates the whole nested examination section. Any
                    // other value, including 0, checks only m_rdbCT_N and leaves every nested
                    // control with its earlier state.
                    if (objCheckUpRecordVO.m_intWITHCT_INT == 1)
                    {
                        m_rdbCT_Y.Checked = true;
                        // Codes 1 to 5 select one button each. Only code 5 copies text into
                        // m_cboGMZZ_QT.
                        if (objCheckUpRecordVO.m_intGMZZ_INT == 1) m_rdbGMZZ_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intGMZZ_INT == 2) m_rdbGMZZ_CT.Checked = true;
                        else if (objCheckUpRecordVO.m_intGMZZ_INT == 3) m_rdbGMZZ_BK.Checked = true;
                        else if (objCheckUpRecordVO.m_intGMZZ_INT == 4) m_rdbGMZZ_QLXYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intGMZZ_INT == 5)
                        {
                            m_rdbGMZZ_QT.Checked = true;
                            m_cboGMZZ_QT.Text = objCheckUpRecordVO.m_strGMZZQT_VCHR;
                        }
                        // Positions 0 to 4 of m_strRX_VCHR drive five check boxes. This string is
                        // indexed only when the branch above runs, so its length matters only
                        // then.
                        m_chkRX_WJYC.Checked = objCheckUpRecordVO.m_strRX_VCHR[0] == '1'; m_chkRX_RFQC.Checked = objCheckUpRecordVO.m_strRX_VCHR[1] == '1'; m_chkRX_YCMR.Checked = objCheckUpRecordVO.m_strRX_VCHR[2] == '1'; m_chkRX_RXBK.Checked = objCheckUpRecordVO.m_strRX_VCHR[3] == '1'; m_chkRX_QT.Checked = objCheckUpRecordVO.m_strRX_VCHR[4] == '1';
                        m_cboRX_QT.Text = objCheckUpRecordVO.m_strRXQT_VCHR;
                        // These five items use the pair pattern: code 2 copies the item's
                        // description into its combo.
                        if (objCheckUpRecordVO.m_intWY_INT == 1) m_rdbWY_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intWY_INT == 2)
                        {
                            m_rdbWY_YC.Checked = true;
                            m_cboWY_YC.Text = objCheckUpRecordVO.m_strWYYC_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intYD_INT == 1) m_rdbYD_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intYD_INT == 2)
                        {
                            m_rdbYD_YC.Checked = true;
                            m_cboYD_YC.Text = objCheckUpRecordVO.m_strYDYC_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intGJ_INT == 1) m_rdbGJ_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intGJ_INT == 2)
                        {
                            m_rdbGJ_YC.Checked = true;
                            m_cboGJ_YC.Text = objCheckUpRecordVO.m_strGJYC_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intGT_INT == 1) m_rdbGT_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intGT_INT == 2)
                        {
                            m_rdbGT_YC.Checked = true;
                            m_cboGT_YC.Text = objCheckUpRecordVO.m_strGTYC_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intFJ_INT == 1) m_rdbFJ_WJYC.Checked = true;
                        else if (objCheckUpRecordVO.m_intFJ_INT == 2)
                        {
                            m_rdbFJ_YC.Checked = true;
                            m_cboFJ_YC.Text = objCheckUpRecordVO.m_strFJYC_VCHR;
                        }
                    }
                    else
                    {
                        m_rdbCT_N.Checked = true;
                    }
                    // Written outside the branch, so this text appears even when m_rdbCT_N is
                    // selected.
                    m_cboCT_QT.Text = objCheckUpRecordVO.m_strQT_VCHR;
                    // m_intWITHFZJC_INT equal to 1 gates the auxiliary-test section. Any other
                    // value checks only m_rdbFZJC_N and leaves every control in the section
                    // unchanged.
                    if (objCheckUpRecordVO.m_intWITHFZJC_INT == 1)
                    {
                        m_rdbFZJC_Y.Checked = true;
                        // The test results are string fields copied as they are stored, with no
                        // zero-to-empty conversion.
                        m_cboKFXT1.Text = objCheckUpRecordVO.m_strKFXT1_VCHR;
                        m_cboKFXT2.Text = objCheckUpRecordVO.m_strKFXT2_VCHR;
                        m_cboXCG_XHDB.Text = objCheckUpRecordVO.m_strXHDB_VCHR;
                        m_cboXCG_BXB.Text = objCheckUpRecordVO.m_strBXB_VCHR;
                        m_cboXCG_XXB.Text = objCheckUpRecordVO.m_strXXB_VCHR;
                        m_cboXCG_QT.Text = objCheckUpRecordVO.m_strXCGQT_VCHR;
                        m_cboNCG_NDB.Text = objCheckUpRecordVO.m_strNDB_VCHR;
                        m_cboNCG_NT.Text = objCheckUpRecordVO.m_strNT_VCHR;
                        m_cboNCG_NTT.Text = objCheckUpRecordVO.m_strNTT_VCHR;
                        m_cboNCG_NQX.Text = objCheckUpRecordVO.m_strNQX_VCHR;
                        m_cboNCG_QT.Text = objCheckUpRecordVO.m_strNCGQT_VCHR;
                        m_cboNWLBDB.Text = objCheckUpRecordVO.m_strNWLBDB_VCHR;
                        // Two-code group. Any other value leaves both buttons unchanged.
                        if (objCheckUpRecordVO.m_intDBQX_INT == 1)
                            this.m_rdbDBQX_YX.Checked = true;
                        else if (objCheckUpRecordVO.m_intDBQX_INT == 2)
                            this.m_rdbDBQX_YANGX.Checked = true;
                        m_cboGGN_XQGBZAM.Text = objCheckUpRecordVO.m_strXQGBZAM_VCHR;
                        m_cboGGN_XQGCZAM.Text = objCheckUpRecordVO.m_strXQGCZAM_VCHR;
                        m_cboGGN_BDB.Text = objCheckUpRecordVO.m_strBDB_VCHR;
                        m_cboGGN_ZDHS.Text = objCheckUpRecordVO.m_strZDHS_VCHR;
                        m_cboGGN_JHDHS.Text = objCheckUpRecordVO.m_strJHDHS_VCHR;
                        m_cboSGN_XQJG.Text = objCheckUpRecordVO.m_strXQJG_VCHR;
                        m_cboSGN_XNSD.Text = objCheckUpRecordVO.m_strXNSD_VCHR;
                        m_cboSGN_XJND.Text = objCheckUpRecordVO.m_strXJND_VCHR;
                        m_cboSGN_XNND.Text = objCheckUpRecordVO.m_strXNND_VCHR;
                        m_cboXZ_ZDGC.Text = objCheckUpRecordVO.m_strZDGC_VCHR;
                        m_cboXZ_GYSZ.Text = objCheckUpRecordVO.m_strGYSZ_VCHR;
                        m_cboXZ_XQDMD.Text = objCheckUpRecordVO.m_strXQDMDZDBDGC_VCHR;
                        m_cboXZ_XQGMD.Text = objCheckUpRecordVO.m_strXQGMDZDBDGC_VCHR;
                        // Unlike the corrected-value boxes, a zero here leaves m_cboTHXHDB
                        // untouched rather than clearing it, so the box can keep text from a
                        // previously shown record.
                        if (objCheckUpRecordVO.m_fltTHXHDB_INT != 0)
                            m_cboTHXHDB.Text = objCheckUpRecordVO.m_fltTHXHDB_INT.ToString();
                        // Two-code group with no text.
                        if (objCheckUpRecordVO.m_intYXGYBMKY_INT == 1)
                            this.m_rdbYGBMKY_YX.Checked = true;
                        else if (objCheckUpRecordVO.m_intYXGYBMKY_INT == 2)
                            this.m_rdbYGBMKY_YANGX.Checked = true;
                        // This item and the four after it use the pair pattern: code 2 also copies
                        // the item's description into its combo.
                        if (objCheckUpRecordVO.m_intYAND_INT == 1)
                            m_rdbYD_ZC.Checked = true;
                        else if (objCheckUpRecordVO.m_intYAND_INT == 2)
                        {
                            m_rdbYD_YIC.Checked = true;
                            m_cboYD_YIC.Text = objCheckUpRecordVO.m_strYAND_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intXDT_INT == 1)
                            m_rdbXDT_ZC.Checked = true;
                        else if (objCheckUpRecordVO.m_intXDT_INT == 2)
                        {
                            m_rdbXDT_YC.Checked = true;
                            m_cboXDT_YC.Text = objCheckUpRecordVO.m_strXDT_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intXBXXP_INT == 1)
                            m_rdbXBXXP_ZC.Checked = true;
                        else if (objCheckUpRecordVO.m_intXBXXP_INT == 2)
                        {
                            m_rdbXBXXP_YC.Checked = true;
                            m_cboXBXXP_YC.Text = objCheckUpRecordVO.m_strXBXXP_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intBC_INT == 1)
                            m_rdbBC_ZC.Checked = true;
                        else if (objCheckUpRecordVO.m_intBC_INT == 2)
                        {
                            m_rdbBC_YC.Checked = true;
                            m_cboBC_YC.Text = objCheckUpRecordVO.m_strBC_VCHR;
                        }
                        if (objCheckUpRecordVO.m_intGJTP_INT == 1)
                            m_rdbGJTP_ZC.Checked = true;
                        else if (objCheckUpRecordVO.m_intGJTP_INT == 2)
                        {
                            m_rdbGJTP_YC.Checked = true;
                            m_cboGJTP_YC.Text = objCheckUpRecordVO.m_strGJTP_VCHR;
                        }
                        // This text is written only when the section is enabled.
                        m_cboFZJC_QT.Text = objCheckUpRecordVO.m_strFZJCQT_VCHR;
                    }
                    else
                    {
                        m_rdbFZJC_N.Checked = true;
                    }
                    // Nine consecutive two-code groups follow. Code 1 checks the first button of
                    // the pair, code 2 checks the second, and any other value checks neither.
                    if (objCheckUpRecordVO.m_intHPZ_INT == 1)
                        m_rdbHPZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intHPZ_INT == 2)
                        m_rdbHPZ_JBS.Checked = true;
                    if (objCheckUpRecordVO.m_intQXZ_INT == 1)
                        m_rdbQXZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intQXZ_INT == 2)
                        m_rdbQXZ_QXS.Checked = true;
                    // Button prefixes do not always match the field name: m_intYXZ_INT drives the
                    // m_rdbYANGXZ_ pair, m_intYINXZ_INT drives the m_rdbYXZ_ pair, and
                    // m_intTSZ_INT drives m_rdbDSZ_.
                    if (objCheckUpRecordVO.m_intYXZ_INT == 1)
                        m_rdbYANGXZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intYXZ_INT == 2)
                        m_rdbYANGXZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intYINXZ_INT == 1)
                        m_rdbYXZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intYINXZ_INT == 2)
                        m_rdbYXZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intTSZ_INT == 1)
                        m_rdbDSZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intTSZ_INT == 2)
                        m_rdbDSZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intSRZ_INT == 1)
                        m_rdbSRZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intSRZ_INT == 2)
                        m_rdbSRZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intXYZ_INT == 1)
                        m_rdbXYZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intXYZ_INT == 2)
                        m_rdbXYZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intQYZ_INT == 1)
                        m_rdbQYZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intQYZ_INT == 2)
                        m_rdbQYZ_QXS.Checked = true;
                    if (objCheckUpRecordVO.m_intTBZ_INT == 1)
                        m_rdbTBZ_S.Checked = true;
                    else if (objCheckUpRecordVO.m_intTBZ_INT == 2)
                        m_rdbTBZ_QXS.Checked = true;

                    // Positions 0 to 5 drive six check boxes. The free-text combo on the next line
                    // is written whatever position 5 holds.
                    m_chkNXGJB_WFX.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[0] == '1'; m_chkNXGJB_QXXZZ.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[1] == '1'; m_chkNXGJB_NCX.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[2] == '1'; m_chkNXGJB_ZWM.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[3] == '1'; m_chkNXGJB_DZX.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[4] == '1'; m_chkNXGJB_QT.Checked = objCheckUpRecordVO.m_strNXGJB_VCHR[5] == '1';
                    m_cboNXGJB_QT.Text = objCheckUpRecordVO.m_strNXGJBQT_VCHR;
                    // Same layout with six positions, 0 to 5, followed by free text written
                    // unconditionally.
                    m_chkSZJB_WFX.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[0] == '1'; m_chkSZJB_TNBSB.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[1] == '1'; m_chkSZJB_SGNSJ.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[2] == '1'; m_chkSZJB_JXSY.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[3] == '1'; m_chkSZJB_MXSY.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[4] == '1'; m_chkSZJB_QT.Checked = objCheckUpRecordVO.m_strSZJB_VCHR[5] == '1';
                    m_cboSZJB_QT.Text = objCheckUpRecordVO.m_strSZJBQT_VCHR;
                    // This string needs seven characters, positions 0 to 6.
                    m_chkXZJB_WFX.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[0] == '1'; m_chkXZJB_XJGS.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[1] == '1'; m_chkXZJB_XJT.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[2] == '1'; m_chkXZJB_GZD.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[3] == '1'; m_chkXZJB_CXX.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[4] == '1'; m_chkXZJB_XQQTT.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[5] == '1'; m_chkXZJB_QT.Checked = objCheckUpRecordVO.m_strXZJB_VCHR[6] == '1';
                    m_cboXZJB_QT.Text = objCheckUpRecordVO.m_strXZJBQT_VCHR;
                    // This string needs four characters, positions 0 to 3.
                    m_chkXGJB_WFX.Checked = objCheckUpRecordVO.m_strXGJB_VCHR[0] == '1'; m_chkXGJB_JCDML.Checked = objCheckUpRecordVO.m_strXGJB_VCHR[1] == '1'; m_chkXGJB_DMB.Checked = objCheckUpRecordVO.m_strXGJB_VCHR[2] == '1'; m_chkXGJB_QT.Checked = objCheckUpRecordVO.m_strXGJB_VCHR[3] == '1';
                    m_cboXGJB_QT.Text = objCheckUpRecordVO.m_strXGJBQT_VCHR;
                    // This string needs five characters, positions 0 to 4.
                    m_chkYBJB_WFX.Checked = objCheckUpRecordVO.m_strYBJB_VCHR[0] == '1'; m_chkYBJB_SWM.Checked = objCheckUpRecordVO.m_strYBJB_VCHR[1] == '1'; m_chkYBJB_SRTSZ.Checked = objCheckUpRecordVO.m_strYBJB_VCHR[2] == '1'; m_chkYBJB_BNZ.Checked = objCheckUpRecordVO.m_strYBJB_VCHR[3] == '1'; m_chkYBJB_QT.Checked = objCheckUpRecordVO.m_strYBJB_VCHR[4] == '1';
                    m_cboYBJB_QT.Text = objCheckUpRecordVO.m_strYBJBQT_VCHR;
                    // Pair pattern: code 2 copies the description into m_cboSJXTJB.
                    if (objCheckUpRecordVO.m_intSJXTJB_INT == 1)
                        m_rdbSJXTJB_WFX.Checked = true;
                    else if (objCheckUpRecordVO.m_intSJXTJB_INT == 2)
                    {
                        m_rdbSJXTJB_Y.Checked = true;
                        m_cboSJXTJB.Text = objCheckUpRecordVO.m_strSJXTJB_VCHR;
                    }
                    // Pair pattern: code 2 copies the description into m_cboQTXTJB.
                    if (objCheckUpRecordVO.m_intQTXTJB_INT == 1)
                        m_rdbQTXTJB_WFX.Checked = true;
                    else if (objCheckUpRecordVO.m_intQTXTJB_INT == 2)
                    {
                        m_rdbQTXTJB_Y.Checked = true;
                        m_cboQTXTJB.Text = objCheckUpRecordVO.m_strQTXTJB_VCHR;
                    }
                    // Code 2 checks the second button and copies four separate text entries into
                    // four combos. Code 1 leaves those combos unchanged.
                    if (objCheckUpRecordVO.m_intJKPJ_INT == 1)
                        m_rdbJKPJ_TJWYC.Checked = true;
                    else if (objCheckUpRecordVO.m_intJKPJ_INT == 2)
                    {
                        m_rdbJKPJ_YYC.Checked = true;
                        m_cboJKPJ_YC1.Text = objCheckUpRecordVO.m_strYC1_VCHR;
                        m_cboJKPJ_YC2.Text = objCheckUpRecordVO.m_strYC2_VCHR;
                        m_cboJKPJ_YC3.Text = objCheckUpRecordVO.m_strYC3_VCHR;
                        m_cboJKPJ_YC4.Text = objCheckUpRecordVO.m_strYC4_VCHR;
                    }
                    // Positions 0 to 3 of m_strJKZD_VCHR drive four check boxes.
                    m_chkJKZD_DQSF.Checked = objCheckUpRecordVO.m_strJKZD_VCHR[0] == '1'; m_chkJKZD_NRM.Checked = objCheckUpRecordVO.m_strJKZD_VCHR[1] == '1'; m_chkJKZD_JYFC.Checked = objCheckUpRecordVO.m_strJKZD_VCHR[2] == '1'; m_chkJKZD_JYZZ.Checked = objCheckUpRecordVO.m_strJKZD_VCHR[3] == '1';
                    // Positions 0 to 6 drive seven check boxes. The three text combos that follow
                    // are written whatever these flags hold, and they are the last controls
                    // filled.
                    m_chkWXYSKZ_JY.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[0] == '1'; m_chkWXYSKZ_JKYJ.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[1] == '1'; m_chkWXYSKZ_YS.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[2] == '1'; m_chkWXYSKZ_DL.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[3] == '1'; m_chkWXYSKZ_JTZ.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[4] == '1'; m_chkWXYSKZ_JYYMJZ.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[5] == '1'; m_chkWXYSKZ_QT.Checked = objCheckUpRecordVO.m_strWXYSKZ_VCHR[6] == '1';
                    m_cboWXYSKZ_JTZMB.Text = objCheckUpRecordVO.m_strJTZMB_VCHR;
                    m_cboWXYSKZ_JYYMJZ.Text = objCheckUpRecordVO.m_strJYJZYM_VCHR;
                    m_cboWXYSKZ_QT.Text = objCheckUpRecordVO.m_strWXYSKZQT_VCHR;
                }
            }
            catch
            {
            }
        }
    }
}
