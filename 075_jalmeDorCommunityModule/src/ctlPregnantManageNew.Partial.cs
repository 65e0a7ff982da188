/*
 * Copies values between the form's controls and the value objects for a parturition record and for
 * the 42-day postpartum records of mother and child. The controller's data is shown through
 * m_mthSetCHFS, and edits are read back through the Get methods. Radio-button groups are stored as
 * the 1-based position of the checked button, and checkbox groups as a string of '0'/'1'
 * characters in array order, so the order of controls in each array is part of the stored format.
 * For each 42-day record, a section checkbox decides whether the record exists or is null.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Text;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    partial class ctlPregnantManageNew
    {
        #region 界面赋值、取值

        /// <summary>
        /// Fills an existing parturition record from the form, and a null record leaves everything
        /// untouched. Numeric fields go through TryParse, so blank or non-numeric text stores 0
        /// instead of throwing.
        /// </summary>
        internal void m_mthGetFMQKView(ref clsParturitionCase_VO p_objRecord)
        {
            if (p_objRecord == null) return;
            p_objRecord.m_strINHJALRIRIADATE_DAT = m_dtpFMQK_InHosDat.Text;
            p_objRecord.m_strINPATIENTID_CHR = m_txtFMQK_InHosID.Text;
            p_objRecord.m_strACCOUCHEUNIT_VCHR = m_cboFMQK_JSDW.Text;
            p_objRecord.m_strMIDWIFEName = m_txtLstFMQK_JSZ.Text;
            p_objRecord.m_strMIDWIFE_CHR = m_txtLstFMQK_JSZ.Value;
            p_objRecord.m_strPARTURITIONDATE_DAT = m_dtpFMQK_FMRQ.Text;
            p_objRecord.m_strPREGNANCYWEEK_VCHR = m_cboFMQK_YZ.Text;
            p_objRecord.m_strTOTALLABOR_DAT = m_dtpFMQK_ZCS.Text;
            // TryParse writes 0 into the field when the text is blank or not a number, e.g. "abc"
            // stores 0.
            double.TryParse(m_cboFMQK_CHCX.Text, out p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT);
            // The array order defines the code: m_rdbFMQK_HY_WZ checked gives "1", m_rdbFMQK_HY_CJ
            // gives "5", and none checked gives "". Reordering the array changes the meaning of
            // saved values.
            p_objRecord.m_strPERINEUMSTATE_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_HY_WZ, m_rdbFMQK_HY_PL1, m_rdbFMQK_HY_PL2, m_rdbFMQK_HY_PL3, m_rdbFMQK_HY_CJ });
            p_objRecord.m_strPARMODE_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_FMFS_SC, m_rdbFMQK_FMFS_XYC, m_rdbFMQK_FMFS_TQY, m_rdbFMQK_FMFS_CQZ, m_rdbFMQK_FMFS_CQD, m_rdbFMQK_FMFS_PGC, m_rdbFMQK_FMFS_QT });
            // The free-text mode is stored only while its combo is enabled; otherwise it is
            // cleared, so text left in a disabled combo is not saved.
            if (m_cboFMQK_FMFS_QT.Enabled)
            {
                p_objRecord.m_strOTHERMODE_VCHR = m_cboFMQK_FMFS_QT.Text;
            }
            else
            {
                p_objRecord.m_strOTHERMODE_VCHR = "";
            }
            // Ten boxes give a ten-character string, e.g. only the first and last checked gives
            // "1000000001".
            p_objRecord.m_strCOMPLICATION_CHR = m_strGetCheckBox(
                new CheckBox[] { m_chkFMQK_BFZ_ZC, m_chkFMQK_BFZ_RGZ, m_chkFMQK_BFZ_QZTP, m_chkFMQK_BFZ_TPZB, m_chkFMQK_BFZ_TMZP, m_chkFMQK_BFZ_YSGD, m_chkFMQK_BFZ_YSGS, m_chkFMQK_BFZ_QDDS, m_chkFMQK_BFZ_GR, m_chkFMQK_BFZ_QT });
            if (m_cboFMQK_BFZ_QT.Enabled)
            {
                p_objRecord.m_strOTHERCOMPLICATION_CHR = m_cboFMQK_BFZ_QT.Text;
            }
            else
            {
                p_objRecord.m_strOTHERCOMPLICATION_CHR = "";
            }

            p_objRecord.m_strNEWCHILDSEX_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_XSE_N, m_rdbFMQK_XSE_NV });
            double.TryParse(m_txtFMQK_XSE_TZ.Text, out p_objRecord.m_dblNEWCHILDWEIGHT_INT);
            double.TryParse(m_txtFMQK_XSE_SC.Text, out p_objRecord.m_dblNEWCHILDHIGHT_INT);
            p_objRecord.m_strAPGAR_VCHR = m_cboFMQK_XSE_APGAR.Text;
            p_objRecord.m_strNEWCHILDCASE_VCHR = m_cboFMQK_XSETS_JX.Text;
            p_objRecord.m_strNEWCHILDCHOKE_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_XSETS_Q, m_rdbFMQK_XSETS_Z, m_rdbFMQK_XSETS_ZZ });
            p_objRecord.m_strCHILDDEATHMODE_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_WCE_ST, m_rdbFMQK_WCE_SC, m_rdbFMQK_WCE_XSESW});
            p_objRecord.m_strCHILDDEATHREASON_VCHR = m_cboFMQK_WCQSWYY.Text;
            p_objRecord.m_strCHILDDEASENAME_VCHR = m_cboFMQK_WCEJBMC.Text;
            p_objRecord.m_strPREGDEATHREASON_VCHR = m_cboFMQK_YCFSWYY.Text;
            p_objRecord.m_strPREGDEASENAME_VCHR = m_cboFMQK_YCFSWJB.Text;
            p_objRecord.m_strPREGHIGHDANGER_VCHR = m_cboFMQK_GWRSFW.Text;
            p_objRecord.m_strPREGHIGHDANCORRECT_CHR = m_strGetRDBChecked(
                new RadioButton[] { m_rdbFMQK_GWJZ_Y,m_rdbFMQK_GWJZ_N });
            p_objRecord.m_strCHILDHIGHDAN_VCHR = m_cboFMQK_GWXSEFW.Text;
            p_objRecord.m_strCHILDDISEASEFILTER_CHR = m_strGetCheckBox(
                new CheckBox[] { m_chkFMQK_XSEJX_JBSC, m_chkFMQK_XSEJX_TLSC});
            p_objRecord.m_strCHILDABNORMITY_VCHR = m_cboFMQK_XSECQK.Text;
            // The same TryParse rule applies to integers: unparsable or blank text stores 0.
            int.TryParse(m_txtFMQK_XSESHT.Text, out p_objRecord.m_intCHILDDEATHDATE_INT);
            int.TryParse(m_txtFMQK_XSESHS.Text, out p_objRecord.m_intCHILDDEATHHOUR_INT);
            p_objRecord.m_strCHILDDEATH_VCHR = m_cboFMQK_XSESY.Text;
            p_objRecord.m_strCHILDDEATHDISEASE_VCHR = m_txtFMQK_XSESWJB.Text;
        }

        /// <summary>
        /// Shows the 42-day child record. A null record unchecks the section flag and leaves the
        /// other controls as they were. A zero weight or height is shown blank, and other values
        /// get one decimal, e.g. 3.46 shows "3.5".
        /// </summary>
        internal void m_mthSetCHFS_Child42(clsChildPostPrartum42_VO p_objRecord)
        {
            if (p_objRecord == null)
            {
                m_chkCHFS_Child42.Checked = false;
            }
            else
            {
                m_chkCHFS_Child42.Checked = true;
                m_cboCHFS_ChildName.Text = p_objRecord.m_strCHILDNAME_VCHR;
                m_cboCHFS_ChildTZ.Text = p_objRecord.m_dblBODYWEIGHT_INT == 0 ? "" : p_objRecord.m_dblBODYWEIGHT_INT.ToString("0.0");
                m_cboCHFS_ChildSG.Text = p_objRecord.m_dblBODYHEIGHT_INT == 0 ? "" : p_objRecord.m_dblBODYHEIGHT_INT.ToString("0.0");
                // The feed code is a 1-based position, so an empty or unknown code leaves all
                // three buttons unchecked.
                m_mthSetRDBChecked(new RadioButton[] { m_rdbCHFS_Feed_MR, m_rdbCHFS_Feed_KH, m_rdbCHFS_Feed_RG }, p_objRecord.m_strFEED_CHR);
            }
        }

        /// <summary>
        /// Same pattern for the mother: null unchecks the section, and zero weight or haemoglobin
        /// value is shown blank. Blood pressure and venter are copied as text.
        /// </summary>
        internal void m_mthSetCHFS_Preg42(clsPregPostPrartum42_VO p_objRecord)
        {
            if (p_objRecord == null)
            {
                m_chkCHFS_CF42.Checked = false;
            }
            else
            {
                m_chkCHFS_CF42.Checked = true;
                m_cboCHFS_CF42_XY.Text = p_objRecord.m_strBLOODPRESSURE_VCHR;
                m_cboCHFS_CF42_TZ.Text = p_objRecord.m_dblBODYWEIGHT_INT == 0 ? "" : p_objRecord.m_dblBODYWEIGHT_INT.ToString("0.0");
                m_cboCHFS_CF42_ZG.Text = p_objRecord.m_strVENTER_VCHR;
                m_cboCHFS_CF42_XSSJC.Text = p_objRecord.m_dblRHEMATIN_INT == 0 ? "" : p_objRecord.m_dblRHEMATIN_INT.ToString("0.0");
            }
        }

        /// <summary>
        /// Binds both grids to the controller's tables, then fills the 42-day sections from the
        /// controller's records, where null means the section is shown unchecked.
        /// </summary>
        internal void m_mthSetCHFS()
        {
            m_dgvCHFS_CFQK.DataSource = m_objController.m_dtPregPostPrartum;
            m_dgvCHFS_Child.DataSource = m_objController.m_dtChildPostPrartum;
            m_mthSetCHFS_Preg42(m_objController.m_objPreg42);
            m_mthSetCHFS_Child42(m_objController.m_objChild42);
        }

        /// <summary>
        /// Reverse of m_mthSetCHFS_Child42. When the section is unchecked, the caller's reference
        /// is set to null through ref. When it is checked, the fields are written into the object
        /// the caller passed in.
        /// </summary>
        internal void m_mthGetCHFS_Child42(ref clsChildPostPrartum42_VO p_objRecord)
        {
            if (m_chkCHFS_Child42.Checked == false)
            {
                p_objRecord = null;
            }
            else
            {
                p_objRecord.m_strCHILDNAME_VCHR = m_cboCHFS_ChildName.Text;
                // A blank weight parses to 0, which m_mthSetCHFS_Child42 shows as blank again, so
                // an empty field survives a save and reload.
                double.TryParse(m_cboCHFS_ChildTZ.Text,out p_objRecord.m_dblBODYWEIGHT_INT);
                double.TryParse(m_cboCHFS_ChildSG.Text, out p_objRecord.m_dblBODYHEIGHT_INT);
                p_objRecord.m_strFEED_CHR = m_strGetRDBChecked(new RadioButton[] { m_rdbCHFS_Feed_MR, m_rdbCHFS_Feed_KH, m_rdbCHFS_Feed_RG });
            }
        }

        /// <summary>
        /// Reverse of m_mthSetCHFS_Preg42: an unchecked section sets the caller's reference to
        /// null, and a checked one fills the passed object.
        /// </summary>
        internal void m_mthGetCHFS_Preg42(ref clsPregPostPrartum42_VO p_objRecord)
        {
            if (m_chkCHFS_CF42.Checked == false)
            {
                p_objRecord = null;
            }
            else
            {
                p_objRecord.m_strBLOODPRESSURE_VCHR = m_cboCHFS_CF42_XY.Text;
                double.TryParse(m_cboCHFS_CF42_TZ.Text, out p_objRecord.m_dblBODYWEIGHT_INT);
                p_objRecord.m_strVENTER_VCHR = m_cboCHFS_CF42_ZG.Text;
                double.TryParse(m_cboCHFS_CF42_XSSJC.Text, out p_objRecord.m_dblRHEMATIN_INT);
            }
        }

        /// <summary>
        /// 按照位置勾选
        /// </summary>
        internal void m_mthSetCheckBox(CheckBox[] p_chkArr, string p_strChecked)
        {
            // All boxes are cleared first, so positions missing from the string end up unchecked.
            // A null or empty string leaves every box unchecked.
            if (p_chkArr == null) return;
            foreach (CheckBox chk in p_chkArr)
            {
                chk.Checked = false;
            }

            if (string.IsNullOrEmpty(p_strChecked)) return;
            // Only the shorter of the two lengths is walked. For example, "101" with five boxes
            // checks boxes 0 and 2 and leaves 3 and 4 cleared. Extra characters are ignored, and
            // any character other than '1' counts as unchecked.
            int len = p_chkArr.Length;
            if (p_strChecked.Length < len)
            {
                len = p_strChecked.Length;
            }
            for (int i = 0; i < len; i++)
            {
                if (p_strChecked[i] == '1')
                {
                    p_chkArr[i].Checked = true;
                }
            }
        }

        /// <summary>
        /// 按照checkbox的位置拼数字，0表示未选中，1表示选中．
        /// </summary>
        /// <param name="p_chkArr">CheckBox数组</param>
        /// <returns>按位置的拼接的字符串</returns>
        internal string m_strGetCheckBox(CheckBox[] p_chkArr)
        {
            // Returns null, not "", for a null or empty array. Otherwise each box adds one
            // character in array order, so the result length equals the box count.
            if (p_chkArr == null || p_chkArr.Length == 0) return null;
            StringBuilder str = new StringBuilder(16);
            for (int i = 0; i < p_chkArr.Length; i++)
            {
                if (p_chkArr[i].Checked)
                {
                    str.Append("1");
                }
                else
                {
                    str.Append("0");
                }
            }

            return str.ToString().Trim();
        }

        #region 与clsCheckBox_VO辅助方法
        /// <summary>
        /// Returns the last character of the name of the first checked RadioButton directly inside
        /// the panel, e.g. "3" for a name ending in 3, or "" when none is checked. Only controls
        /// whose runtime type name is exactly RadioButton are considered.
        /// </summary>
        private string m_strGetValueFromCheckBox(Panel p_pnlContainer)
        {
            foreach (Control ctlContainer in p_pnlContainer.Controls)
            {
                string strContainerName = ctlContainer.Name;
                if (ctlContainer.GetType().Name == "RadioButton" && ((RadioButton)ctlContainer).Checked == true)
                    return strContainerName.Substring(strContainerName.Length - 1);
            }
            return "";

        }

        /// <summary>
        /// Inverse of m_strGetValueFromCheckBox. The target name is built by replacing "m_pnl" with
        /// "m_rdb" in the panel name and appending the number, e.g. panel m_pnlAB with "2" targets
        /// m_rdbAB2. A null panel or empty number does nothing.
        /// </summary>
        private void m_mthSetCheckBoxByVO(Panel p_pnlContainer, string p_strNumber)
        {
            if (p_pnlContainer == null || string.IsNullOrEmpty(p_strNumber)) return;
            string strContainerName = p_pnlContainer.Name;
            string strCheckBoxName = strContainerName.Replace("m_pnl", "m_rdb") + p_strNumber;

            foreach (Control ctlContainer in p_pnlContainer.Controls)
            {
                if (ctlContainer.GetType().Name == "RadioButton" && ctlContainer.Name == strCheckBoxName)
                {
                    ((RadioButton)ctlContainer).Checked = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets every direct RadioButton child of the panel to the given state, so passing false
        /// clears the whole group.
        /// </summary>
        private void m_mthClearRDBCheck(Panel p_pnl, bool p_blnCheck)
        {
            if (p_pnl == null) return;
            foreach (Control ctlContainer in p_pnl.Controls)
            {
                if (ctlContainer.GetType().Name == "RadioButton")
                {
                    ((RadioButton)ctlContainer).Checked = p_blnCheck;
                }
            }
        }

        /// <summary>
        /// 根据枚举控件数组，进行编码
        /// </summary>
        internal string m_strGetRDBChecked(RadioButton[] p_rdbArr)
        {
            // Returns the 1-based position of the first checked button as a string, e.g. "3" when
            // the third is checked. Returns "" when none is checked or the array is null or empty.
            if (p_rdbArr == null || p_rdbArr.Length == 0) return "";
            for (int i = 0; i < p_rdbArr.Length; i++)
            {
                if (p_rdbArr[i].Checked) return Convert.ToString(i + 1);
            }
            return "";
        }

        /// <summary>
        /// Clears all buttons, then checks the one at the 1-based index. Unparsable, zero, negative
        /// or out-of-range codes, such as "4" with three buttons, leave every button cleared.
        /// </summary>
        internal void m_mthSetRDBChecked(RadioButton[] p_rdbArr, string p_strCheckIndex)
        {
            if (p_rdbArr == null || p_rdbArr.Length == 0) return;
            foreach (RadioButton rdb in p_rdbArr)
            {
                rdb.Checked = false;
            }
            int index = 0;
            int.TryParse(p_strCheckIndex,out index);
            if (index > 0 && index <= p_rdbArr.Length)
            {
                index--;
                p_rdbArr[index].Checked = true;
            }
        }
        #endregion
        #endregion 

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
