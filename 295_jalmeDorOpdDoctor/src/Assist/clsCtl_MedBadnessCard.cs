/*
 * Moves a drug adverse-reaction card between a WinForms form, a card VO, a domain object and a
 * printed DataWindow report. The form's radio groups become 1-based codes, its text boxes and
 * pickers become strings and ids, and its med grid becomes a list of med VOs held in each row's
 * Tag. The card can then be saved or audited through the domain object, or printed without a form.
 * Set_GUI_Apperance must run before any instance method that touches the form. m_mthInitView fills
 * the department and doctor pick lists that the signature and department boxes use.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using jalmeDor;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Assist
{
    /// <summary>
    /// 医疗事故报告卡控制类
    /// </summary>
    public class clsCtl_MedBadnessCard : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// The form this controller reads and writes. It is set only by Set_GUI_Apperance, so every
        /// instance method that uses it needs that call to have run first. The static print routine
        /// never touches it.
        /// </summary>
        private frmMedBadnessCard m_objViewer;//医疗事故报告卡界面
        /// <summary>
        /// Domain object created in the constructor. Save and Auditing send their requests through
        /// it and count a return above zero as success. CheckCode counts a true result as a
        /// duplicate code.
        /// </summary>
        private clsDcl_MedBadnessCard m_objDomain;//医疗事故报告卡业务层

        /// <summary>
        /// Only the domain object is created here; the form is attached later through
        /// Set_GUI_Apperance.
        /// </summary>
        public clsCtl_MedBadnessCard()
        {
            m_objDomain = new clsDcl_MedBadnessCard();
        }

        /// <summary>
        /// The base class is given the form first, then the same form is cast to frmMedBadnessCard.
        /// Passing a form of any other type makes the cast throw InvalidCastException, and the
        /// controller is left without a viewer.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmMedBadnessCard)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 界面数据传换到VO
        /// </summary>
        /// <param name="p_objMedBadnessCardVO">医疗事故报告卡VO</param>
        private void m_mthViewToVO(out clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // A fresh VO is built on every call, so nothing from an earlier read carries over.
            // Each radio group becomes a 1-based code in button order; for example, rdbLevel02
            // checked gives m_intLevel = 2. If no button in a group is checked, the field keeps
            // the new VO's initial value. Unreadable dates become DateTime.MinValue and an
            // unreadable weight becomes zero, the markers m_mthVOToView shows as blank. Department
            // and patient are copied only when the box has both a Tag (the id) and non-empty text.
            p_objMedBadnessCardVO = new clsMedBadnessCardVO();

            //医院级别
            if (m_objViewer.rdbLevel01.Checked)
            { p_objMedBadnessCardVO.m_intLevel = 1; }
            else if (m_objViewer.rdbLevel02.Checked)
            { p_objMedBadnessCardVO.m_intLevel = 2; }
            else if (m_objViewer.rdbLevel03.Checked)
            { p_objMedBadnessCardVO.m_intLevel = 3; }

            //医院类别
            if (m_objViewer.rdbNature01.Checked)
            { p_objMedBadnessCardVO.m_intNature = 1; }
            else if (m_objViewer.rdbNature02.Checked)
            { p_objMedBadnessCardVO.m_intNature = 2; }
            else if (m_objViewer.rdbNature03.Checked)
            { p_objMedBadnessCardVO.m_intNature = 3; }

            //编码
            p_objMedBadnessCardVO.m_strCode = m_objViewer.txtCode.Text.Trim();
            //单位名称
            p_objMedBadnessCardVO.m_strUnitName = m_objViewer.txtUnitName.Text.Trim(); 
            //科室信息
            if ((m_objViewer.txtDeptId.Tag != null) && (m_objViewer.txtDeptId.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strDeptName = m_objViewer.txtDeptId.txtValuse.Trim(); p_objMedBadnessCardVO.m_strDeptId = m_objViewer.txtDeptId.Tag.ToString(); }
            //科室联系方式
            p_objMedBadnessCardVO.m_strPhone = m_objViewer.txtPhone.Text;
            //报告日期
            try { p_objMedBadnessCardVO.m_dtBadness_bgDate = Convert.ToDateTime(m_objViewer.dtpBadness_bgDate.Text); }
            catch { p_objMedBadnessCardVO.m_dtBadness_bgDate = DateTime.MinValue; }

            //患者信息
            if ((m_objViewer.txtPatientName.Tag != null) && (m_objViewer.txtPatientName.Text != string.Empty))
            { p_objMedBadnessCardVO.m_strPatientName = m_objViewer.txtPatientName.Text; p_objMedBadnessCardVO.m_strPatientId = m_objViewer.txtPatientName.Tag.ToString(); }
            //性别
            p_objMedBadnessCardVO.m_strSex = m_objViewer.txtSex.Text;
            //出生日期
            try { p_objMedBadnessCardVO.m_dtBirth = Convert.ToDateTime(m_objViewer.txtBirth.Text); }
            catch { p_objMedBadnessCardVO.m_dtBirth = DateTime.MinValue; }
            //民族
            p_objMedBadnessCardVO.m_strRace = m_objViewer.txtRace.Text;
            //体重
            try { p_objMedBadnessCardVO.m_decWeight = Convert.ToDecimal(m_objViewer.txtWeight.Text); }
            catch { p_objMedBadnessCardVO.m_decWeight = decimal.Zero; }
            //联系方式
            p_objMedBadnessCardVO.m_strContact = m_objViewer.txtContact.Text;
            //家族史 
            if (m_objViewer.rdbIsbadness_family01.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_family = 1; }
            else if (m_objViewer.rdbIsbadness_family02.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_family = 2; }
            else if (m_objViewer.rdbIsbadness_family03.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_family = 3; }
            //药物过敏史 
            if (m_objViewer.rdbIsbadness_his01.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_his = 1; }
            else if (m_objViewer.rdbIsbadness_his02.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_his = 2; }
            else if (m_objViewer.rdbIsbadness_his03.Checked)
            { p_objMedBadnessCardVO.m_intIsBadness_his = 3; }

            //怀疑药品信息
            //怀疑药品
            p_objMedBadnessCardVO.m_strBadnessName = m_objViewer.txtBadnessName.Text;
            //不良反应发生时间
            try { p_objMedBadnessCardVO.m_dtpBadnessTime = Convert.ToDateTime(m_objViewer.dtpBadnessTime.Text); }
            catch { p_objMedBadnessCardVO.m_dtpBadnessTime = DateTime.MinValue; }
            //就诊卡号/住院号
            p_objMedBadnessCardVO.m_strClinicNo = m_objViewer.txtClinicNo.Text;
            //不良反应事件名称（诊断）
            p_objMedBadnessCardVO.m_strBadnessDesc = m_objViewer.txtBadnessDesc.Text;
            //药物
            if (m_objViewer.dgvBadnessMed.Rows.Count > 0)
            {
                // The list is created only if the new VO does not already supply one, and it is
                // cleared in both cases. That way it holds exactly the rows collected below.
                if (p_objMedBadnessCardVO.m_lstBadnessMed == null)
                { p_objMedBadnessCardVO.m_lstBadnessMed = new List<clsMedBadnessCardMedVO>(); }
                p_objMedBadnessCardVO.m_lstBadnessMed.Clear();

                // k caches the row count once; the loop only reads rows, so the count does not
                // change while it runs. Suppose a grid has two rows whose Tags hold med VOs with
                // item ids and one row with no Tag. The list then ends with two entries, in grid
                // order.
                for (int i = 0, k = m_objViewer.dgvBadnessMed.Rows.Count; i < k; i++)
                {
                    // Rows without a Tag are skipped. Only rows filled by m_mthAddMedToDgvMed
                    // carry a med VO in their Tag.
                    if (m_objViewer.dgvBadnessMed.Rows[i].Tag != null)
                    {
                        // The row's own VO is updated in place and then added to the list.
                        // Afterwards the grid row and the card VO refer to the same med object, so
                        // a later change made through either is seen by the other.
                        clsMedBadnessCardMedVO voTag = m_objViewer.dgvBadnessMed.Rows[i].Tag as clsMedBadnessCardMedVO;
                        // A med VO whose item id is the empty string is left off the card, even if
                        // its other cells hold text.
                        if (voTag.m_strItemId != string.Empty)
                        {
                            // EditedFormattedValue is read instead of Value so that text still
                            // being edited in the current cell is included. The two literal
                            // strings must match those m_mthAddMedToDgvMed writes: 怀疑药品 gives type
                            // 1 and 并用药品 gives type 2. Any other text leaves m_intType as it
                            // already was on the row's VO.
                            if (m_objViewer.dgvBadnessMed["colType", i].EditedFormattedValue.ToString().Trim() == "怀疑药品")
                            { voTag.m_intType = 1; }
                            else if (m_objViewer.dgvBadnessMed["colType", i].EditedFormattedValue.ToString().Trim() == "并用药品")
                            { voTag.m_intType = 2; }

                            // Names, product, ItemPh and usage are copied as displayed, without
                            // trimming. The usage cell is also the one m_mthMedUsageQuery writes
                            // after a usage is picked, so the name chosen there is what reaches
                            // the card.
                            voTag.m_strItemName = m_objViewer.dgvBadnessMed["colItemName", i].EditedFormattedValue.ToString();
                            voTag.m_strItemCommonName = m_objViewer.dgvBadnessMed["colItemCommonName", i].EditedFormattedValue.ToString();
                            voTag.m_strProductorid = m_objViewer.dgvBadnessMed["colProduct", i].EditedFormattedValue.ToString();
                            voTag.m_strItemPh = m_objViewer.dgvBadnessMed["colItemPh", i].EditedFormattedValue.ToString();
                            voTag.m_strUsageName = m_objViewer.dgvBadnessMed["colUsage", i].EditedFormattedValue.ToString();

                            // A dosage cell that is empty or not a number becomes zero.
                            // m_mthAddMedToDgvMed shows zero as an empty cell, so a blank dosage
                            // stays blank across a load and a save.
                            try { voTag.m_decDosage = Convert.ToDecimal(m_objViewer.dgvBadnessMed["colDosage", i].EditedFormattedValue.ToString()); }
                            catch { voTag.m_decDosage = decimal.Zero; }

                            voTag.m_strDosageUnit = m_objViewer.dgvBadnessMed["colDosageUnit", i].EditedFormattedValue.ToString();

                            // Begin and end times follow the same rule as the card's own dates: an
                            // empty or unparsable cell becomes DateTime.MinValue. The grid loader
                            // turns that back into an empty cell.
                            try { voTag.m_dtUseBeginTime = Convert.ToDateTime(m_objViewer.dgvBadnessMed["colUseBeginTime", i].EditedFormattedValue.ToString()); }
                            catch { voTag.m_dtUseBeginTime = DateTime.MinValue; }

                            try { voTag.m_dtUseEndTime = Convert.ToDateTime(m_objViewer.dgvBadnessMed["colUseEndTime", i].EditedFormattedValue.ToString()); }
                            catch { voTag.m_dtUseEndTime = DateTime.MinValue; }

                            voTag.m_strUseReason = m_objViewer.dgvBadnessMed["colUseReason", i].EditedFormattedValue.ToString();

                            // Only rows that passed both the Tag check and the item-id check reach
                            // this Add.
                            p_objMedBadnessCardVO.m_lstBadnessMed.Add(voTag);
                        }
                    }
                }
            }

            //不良反应转归
            if (m_objViewer.rdbBadness_result_jg01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_result_jg = 1; }
            else if (m_objViewer.rdbBadness_result_jg02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_result_jg = 2; }
            else if (m_objViewer.rdbBadness_result_jg03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_result_jg = 3; }

            // Outcome text fields are taken exactly as typed. Unlike the code and unit name near
            // the top, they are not trimmed.
            p_objMedBadnessCardVO.m_strBadness_result_bx = m_objViewer.txtBadness_result_bx.Text;
            // Checkboxes are stored as 1 when checked and 0 otherwise. m_mthVOToView and the print
            // routine both test for exactly 1.
            p_objMedBadnessCardVO.m_intBadness_result_isdead = m_objViewer.chkBadness_result_isdead.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_strBadness_result_deadreson = m_objViewer.txtBadness_result_deadreason.Text;
            // Death time uses the same MinValue fallback as the other dates, so an empty picker is
            // stored as MinValue rather than raising an error.
            try { p_objMedBadnessCardVO.m_dtBadness_result_deadtime = Convert.ToDateTime(m_objViewer.dtpBadness_result_deadtime.Text); }
            catch { p_objMedBadnessCardVO.m_dtBadness_result_deadtime = DateTime.MinValue; }

            p_objMedBadnessCardVO.m_strIllnessOld = m_objViewer.txtIllnessOld.Text;
            // Four-button group: yx01 to yx04 map to codes 1 to 4. Nothing is assigned when none
            // is checked.
            if (m_objViewer.rdbIllnessOld_inf_yx01.Checked)
            { p_objMedBadnessCardVO.m_intIllnessOld_inf = 1; }
            else if (m_objViewer.rdbIllnessOld_inf_yx02.Checked)
            { p_objMedBadnessCardVO.m_intIllnessOld_inf = 2; }
            else if (m_objViewer.rdbIllnessOld_inf_yx03.Checked)
            { p_objMedBadnessCardVO.m_intIllnessOld_inf = 3; }
            else if (m_objViewer.rdbIllnessOld_inf_yx04.Checked)
            { p_objMedBadnessCardVO.m_intIllnessOld_inf = 4; }
            // The text of chkIllnessOld_inf_bx is what gets stored here. m_mthVOToView writes it
            // back to the same control's text, and the print routine prints it as-is.
            p_objMedBadnessCardVO.m_strIllnessOld_inf_bx = m_objViewer.chkIllnessOld_inf_bx.Text;
            p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead = m_objViewer.chkIllnessOld_inf_isdead.Checked ? 1 : 0;

            // samein and sameout are each three-button groups coded 1 to 3, handled like the
            // history groups above.
            if (m_objViewer.rdbBadness_samein01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_samein = 1; }
            else if (m_objViewer.rdbBadness_samein02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_samein = 2; }
            else if (m_objViewer.rdbBadness_samein03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_samein = 3; }

            if (m_objViewer.rdbBadness_sameout01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_sameout = 1; }
            else if (m_objViewer.rdbBadness_sameout02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_sameout = 2; }
            else if (m_objViewer.rdbBadness_sameout03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_sameout = 3; }

            // Each of the four evaluation sections (bgr, bgdw, sjjg, gjjg) is a six-button group
            // coded 1 to 6, followed by a signature picker. The same six codes drive the six marks
            // each section gets on the printed card.
            if (m_objViewer.rdbEvaluate_bgr01.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 1; }
            else if (m_objViewer.rdbEvaluate_bgr02.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 2; }
            else if (m_objViewer.rdbEvaluate_bgr03.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 3; }
            else if (m_objViewer.rdbEvaluate_bgr04.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 4; }
            else if (m_objViewer.rdbEvaluate_bgr05.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 5; }
            else if (m_objViewer.rdbEvaluate_bgr06.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgr = 6; }

            // Signature pickers follow the department pattern: txtValuse holds the shown name and
            // Tag holds the employee id. Both are copied only together, so a box with text but no
            // Tag leaves both VO fields at their initial values.
            if ((m_objViewer.txtEvaluate_bgrqm.Tag != null) && (m_objViewer.txtEvaluate_bgrqm.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strEvaluate_bgrqmName = m_objViewer.txtEvaluate_bgrqm.txtValuse.Trim(); p_objMedBadnessCardVO.m_strEvaluate_bgrqm = m_objViewer.txtEvaluate_bgrqm.Tag.ToString(); }
            // Same six-code mapping as the section above; the picker after it fills the bgdw name
            // and id pair.
            if (m_objViewer.rdbEvaluate_bgdw01.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 1; }
            else if (m_objViewer.rdbEvaluate_bgdw02.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 2; }
            else if (m_objViewer.rdbEvaluate_bgdw03.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 3; }
            else if (m_objViewer.rdbEvaluate_bgdw04.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 4; }
            else if (m_objViewer.rdbEvaluate_bgdw05.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 5; }
            else if (m_objViewer.rdbEvaluate_bgdw06.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_bgdw = 6; }

            if ((m_objViewer.txtEvaluate_bgdwqm.Tag != null) && (m_objViewer.txtEvaluate_bgdwqm.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName = m_objViewer.txtEvaluate_bgdwqm.txtValuse.Trim(); p_objMedBadnessCardVO.m_strEvaluate_bgdwqm = m_objViewer.txtEvaluate_bgdwqm.Tag.ToString(); }

            // Third evaluation section, coded 1 to 6 like the others, with its own signature pair
            // below.
            if (m_objViewer.rdbEvaluate_sjjg01.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 1; }
            else if (m_objViewer.rdbEvaluate_sjjg02.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 2; }
            else if (m_objViewer.rdbEvaluate_sjjg03.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 3; }
            else if (m_objViewer.rdbEvaluate_sjjg04.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 4; }
            else if (m_objViewer.rdbEvaluate_sjjg05.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 5; }
            else if (m_objViewer.rdbEvaluate_sjjg06.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_sjjg = 6; }

            if ((m_objViewer.txtEvaluate_sjjgqm.Tag != null) && (m_objViewer.txtEvaluate_sjjgqm.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName = m_objViewer.txtEvaluate_sjjgqm.txtValuse.Trim(); p_objMedBadnessCardVO.m_strEvaluate_sjjgqm = m_objViewer.txtEvaluate_sjjgqm.Tag.ToString(); }

            // Fourth evaluation section, again 1 to 6, followed by its signature pair.
            if (m_objViewer.rdbEvaluate_gjjg01.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 1; }
            else if (m_objViewer.rdbEvaluate_gjjg02.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 2; }
            else if (m_objViewer.rdbEvaluate_gjjg03.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 3; }
            else if (m_objViewer.rdbEvaluate_gjjg04.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 4; }
            else if (m_objViewer.rdbEvaluate_gjjg05.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 5; }
            else if (m_objViewer.rdbEvaluate_gjjg06.Checked)
            { p_objMedBadnessCardVO.m_intEvaluate_gjjg = 6; }

            if ((m_objViewer.txtEvaluate_gjjgqm.Tag != null) && (m_objViewer.txtEvaluate_gjjgqm.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName = m_objViewer.txtEvaluate_gjjgqm.txtValuse.Trim(); p_objMedBadnessCardVO.m_strEvaluate_gjjgqm = m_objViewer.txtEvaluate_gjjgqm.Tag.ToString(); }

            // hlsjgx has only two codes; blfylx and qtyxjs have three; xshjq, cxtys and bgrzy have
            // four. These counts must match the cases in m_mthVOToView and in the print routine.
            // Otherwise a stored code would load or print as no selection.
            if (m_objViewer.rdbBadness_hlsjgx01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_hlsjgx = 1; }
            else if (m_objViewer.rdbBadness_hlsjgx02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_hlsjgx = 2; }

            if (m_objViewer.rdbBadness_blfylx01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_blfylx = 1; }
            else if (m_objViewer.rdbBadness_blfylx02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_blfylx = 2; }
            else if (m_objViewer.rdbBadness_blfylx03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_blfylx = 3; }

            if (m_objViewer.rdbBadness_xshjq01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_xshjq = 1; }
            else if (m_objViewer.rdbBadness_xshjq02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_xshjq = 2; }
            else if (m_objViewer.rdbBadness_xshjq03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_xshjq = 3; }
            else if (m_objViewer.rdbBadness_xshjq04.Checked)
            { p_objMedBadnessCardVO.m_intBadness_xshjq = 4; }

            // The buttons are named cxtys while the VO field is m_intBadness_cxtysj. The print
            // routine's text objects use the cxtys spelling.
            if (m_objViewer.rdbBadness_cxtys01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_cxtysj = 1; }
            else if (m_objViewer.rdbBadness_cxtys02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_cxtysj = 2; }
            else if (m_objViewer.rdbBadness_cxtys03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_cxtysj = 3; }
            else if (m_objViewer.rdbBadness_cxtys04.Checked)
            { p_objMedBadnessCardVO.m_intBadness_cxtysj = 4; }

            if (m_objViewer.rdbBadness_qtyxjs01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_qtyxjs = 1; }
            else if (m_objViewer.rdbBadness_qtyxjs02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_qtyxjs = 2; }
            else if (m_objViewer.rdbBadness_qtyxjs03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_qtyxjs = 3; }

            if (m_objViewer.rdbBadness_bgrzy01.Checked)
            { p_objMedBadnessCardVO.m_intBadness_bgrzy = 1; }
            else if (m_objViewer.rdbBadness_bgrzy02.Checked)
            { p_objMedBadnessCardVO.m_intBadness_bgrzy = 2; }
            else if (m_objViewer.rdbBadness_bgrzy03.Checked)
            { p_objMedBadnessCardVO.m_intBadness_bgrzy = 3; }
            else if (m_objViewer.rdbBadness_bgrzy04.Checked)
            { p_objMedBadnessCardVO.m_intBadness_bgrzy = 4; }

            // Stored untrimmed, like the other free-text fields in this part of the card.
            p_objMedBadnessCardVO.m_strBadness_bgrzwzc = m_objViewer.txtBadness_bgrzwzc.Text;

            // The reporter signature's Tag becomes m_strBadness_bgrqm, the field m_mthSave
            // requires before it will write anything.
            if ((m_objViewer.txtBadness_bgrqm.Tag != null) && (m_objViewer.txtBadness_bgrqm.txtValuse.Trim() != string.Empty))
            { p_objMedBadnessCardVO.m_strBadness_bgrqmName = m_objViewer.txtBadness_bgrqm.txtValuse.Trim(); p_objMedBadnessCardVO.m_strBadness_bgrqm = m_objViewer.txtBadness_bgrqm.Tag.ToString(); }

            // The five type checkboxes are independent of each other, so any mix of 1s and 0s can
            // be stored, including all five set or none.
            p_objMedBadnessCardVO.m_intBadnessType01 = m_objViewer.chkBadness_type01.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType02 = m_objViewer.chkBadness_type02.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType03 = m_objViewer.chkBadness_type03.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType04 = m_objViewer.chkBadness_type04.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType05 = m_objViewer.chkBadness_type05.Checked ? 1 : 0;
        }

        /// <summary>
        /// VO对象到界面数据
        /// </summary>
        /// <param name="p_objMedBadnessCardVO">医疗事故报告卡VO</param>
        internal void m_mthVOToView(clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // A null VO leaves every control on the form as it was.
            if (p_objMedBadnessCardVO == null)
            { return; }
            //医院级别
            switch (p_objMedBadnessCardVO.m_intLevel)
            {
                // A case only checks its own button. A code outside 1 to 3, such as 0, checks
                // nothing, so whichever button was checked before this call stays checked.
                case 1:
                    m_objViewer.rdbLevel01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbLevel02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbLevel03.Checked = true;
                    break;
            }

            //医院类别
            switch (p_objMedBadnessCardVO.m_intNature)
            {
                // Hospital category follows the same rule: codes 1 to 3 check Nature01 to
                // Nature03, and any other value changes nothing.
                case 1:
                    m_objViewer.rdbNature01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbNature02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbNature03.Checked = true;
                    break;
            }

            //编码
            m_objViewer.txtCode.Text = p_objMedBadnessCardVO.m_strCode;
            //单位名称
            m_objViewer.txtUnitName.Text = p_objMedBadnessCardVO.m_strUnitName;
            //科室信息
            m_objViewer.txtDeptId.txtValuse = p_objMedBadnessCardVO.m_strDeptName;
            // Tag receives the department id so that m_mthViewToVO, which needs both Tag and text,
            // reads the department back on the next save.
            m_objViewer.txtDeptId.Tag = p_objMedBadnessCardVO.m_strDeptId;
            //科室联系方式
            m_objViewer.txtPhone.Text = p_objMedBadnessCardVO.m_strPhone ;

            //报告日期
            if(p_objMedBadnessCardVO.m_dtBadness_bgDate != DateTime.MinValue)
            { m_objViewer.dtpBadness_bgDate.Value = p_objMedBadnessCardVO.m_dtBadness_bgDate.ToString(m_objViewer.dtpBadness_bgDate.CustomFormat); }
            else
            { m_objViewer.dtpBadness_bgDate.Value = ""; }

            //患者信息
            m_objViewer.txtPatientName.Text = p_objMedBadnessCardVO.m_strPatientName;
            // Tag receives the patient id. m_mthSave stops without a message when the VO it builds
            // has an empty patient id. The birth date below is written as yyyy-MM-dd HH:mm, a form
            // Convert.ToDateTime reads back on save, and MinValue becomes an empty box.
            m_objViewer.txtPatientName.Tag = p_objMedBadnessCardVO.m_strPatientId;
            //性别
            m_objViewer.txtSex.Text = p_objMedBadnessCardVO.m_strSex;
            //出生日期
            if (p_objMedBadnessCardVO.m_dtBirth != DateTime.MinValue)
            { m_objViewer.txtBirth.Text = p_objMedBadnessCardVO.m_dtBirth.ToString("yyyy-MM-dd HH:mm"); }
            else
            { m_objViewer.txtBirth.Text = ""; }
            //民族
            m_objViewer.txtRace.Text = p_objMedBadnessCardVO.m_strRace;
            //体重
            m_objViewer.txtWeight.Text = p_objMedBadnessCardVO.m_decWeight.ToString();
            //联系方式
            m_objViewer.txtContact.Text = p_objMedBadnessCardVO.m_strContact;
            //家族史 
            switch (p_objMedBadnessCardVO.m_intIsBadness_family)
            {
                // Family and allergy history use the same 1 to 3 codes that m_mthViewToVO writes
                // for these groups.
                case 1:
                    m_objViewer.rdbIsbadness_family01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbIsbadness_family02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbIsbadness_family03.Checked = true;
                    break;
            }
            //药物过敏史 
            switch (p_objMedBadnessCardVO.m_intIsBadness_his)
            {
                case 1:
                    m_objViewer.rdbIsbadness_his01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbIsbadness_his02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbIsbadness_his03.Checked = true;
                    break;
            }

            //怀疑药品信息
            //怀疑药品
            m_objViewer.txtBadnessName.Text = p_objMedBadnessCardVO.m_strBadnessName;
            //不良反应发生时间
            if (p_objMedBadnessCardVO.m_dtpBadnessTime != DateTime.MinValue)
            { m_objViewer.dtpBadnessTime.Value = (object)p_objMedBadnessCardVO.m_dtpBadnessTime.ToString(m_objViewer.dtpBadnessTime.CustomFormat); }
            else
            { m_objViewer.dtpBadnessTime.Value = ""; }
            //就诊卡号/住院号
            m_objViewer.txtClinicNo.Text = p_objMedBadnessCardVO.m_strClinicNo;
            //不良反应事件名称（诊断）
            m_objViewer.txtBadnessDesc.Text = p_objMedBadnessCardVO.m_strBadnessDesc;
            //药物
            m_objViewer.dgvBadnessMed.Rows.Clear();
            // The grid is cleared first even when the VO has no meds, so rows from a card shown
            // earlier never remain. Each med goes through m_mthAddMedToDgvMed, which puts the VO
            // into the row Tag that m_mthViewToVO later collects.
            if ((p_objMedBadnessCardVO.m_lstBadnessMed != null) && (p_objMedBadnessCardVO.m_lstBadnessMed.Count > 0))
            {
                int max = p_objMedBadnessCardVO.m_lstBadnessMed.Count;
                // Meds are added in list order, so the grid shows them in the order the VO holds
                // them.
                for (int i = 0; i < max; i++)
                { m_mthAddMedToDgvMed(p_objMedBadnessCardVO.m_lstBadnessMed[i]); }
            }

            //不良反应转归
            switch (p_objMedBadnessCardVO.m_intBadness_result_jg)
            {
                // Outcome codes 1 to 3 map back to jg01 to jg03.
                case 1:
                    m_objViewer.rdbBadness_result_jg01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_result_jg02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_result_jg03.Checked = true;
                    break;
            }
            // The outcome text and death reason are restored as stored, without formatting.
            m_objViewer.txtBadness_result_bx.Text = p_objMedBadnessCardVO.m_strBadness_result_bx;
            // Only a stored 1 checks the box; 0 or any other value unchecks it.
            m_objViewer.chkBadness_result_isdead.Checked = p_objMedBadnessCardVO.m_intBadness_result_isdead == 1;
            m_objViewer.txtBadness_result_deadreason.Text = p_objMedBadnessCardVO.m_strBadness_result_deadreson;
            // MinValue is shown as an empty value. Any other date is formatted with the control's
            // own CustomFormat and assigned as text, so Convert.ToDateTime in m_mthViewToVO can
            // read it back.
            if(p_objMedBadnessCardVO.m_dtBadness_result_deadtime != DateTime.MinValue)
            { m_objViewer.dtpBadness_result_deadtime.Value = (object)p_objMedBadnessCardVO.m_dtBadness_result_deadtime.ToString(m_objViewer.dtpBadness_result_deadtime.CustomFormat); }
            else
            { m_objViewer.dtpBadness_result_deadtime.Value = ""; }

            m_objViewer.txtIllnessOld.Text = p_objMedBadnessCardVO.m_strIllnessOld;
            // Codes 1 to 4 map to yx01 to yx04; a value outside that range leaves the previous
            // choice checked.
            switch (p_objMedBadnessCardVO.m_intIllnessOld_inf)
            {
                case 1:
                    m_objViewer.rdbIllnessOld_inf_yx01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbIllnessOld_inf_yx02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbIllnessOld_inf_yx03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbIllnessOld_inf_yx04.Checked = true;
                    break;
            }
            // Restores the same control text that m_mthViewToVO stored from it.
            m_objViewer.chkIllnessOld_inf_bx.Text = p_objMedBadnessCardVO.m_strIllnessOld_inf_bx;
            // The checkbox is checked only for a stored value of 1.
            m_objViewer.chkIllnessOld_inf_isdead.Checked = p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead == 1;

            // samein and sameout are restored by the same three-way mapping m_mthViewToVO uses.
            switch (p_objMedBadnessCardVO.m_intBadness_samein)
            {
                case 1:
                    m_objViewer.rdbBadness_samein01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_samein02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_samein03.Checked = true;
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_sameout)
            {
                case 1:
                    m_objViewer.rdbBadness_sameout01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_sameout02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_sameout03.Checked = true;
                    break;
            }

            // For each evaluation section the button is checked first and then the signature
            // picker is restored. The name goes into txtValuse and the employee id into Tag,
            // keeping the pair m_mthViewToVO requires.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgr)
            {
                case 1:
                    m_objViewer.rdbEvaluate_bgr01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbEvaluate_bgr02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbEvaluate_bgr03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbEvaluate_bgr04.Checked = true;
                    break;
                case 5:
                    m_objViewer.rdbEvaluate_bgr05.Checked = true;
                    break;
                case 6:
                    m_objViewer.rdbEvaluate_bgr06.Checked = true;
                    break;
            }

            m_objViewer.txtEvaluate_bgrqm.txtValuse = p_objMedBadnessCardVO.m_strEvaluate_bgrqmName;
            // With the id back in Tag, saving the card again keeps this signature without the user
            // picking it anew.
            m_objViewer.txtEvaluate_bgrqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_bgrqm;

            // Same six-way mapping for the bgdw section.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgdw)
            {
                case 1:
                    m_objViewer.rdbEvaluate_bgdw01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbEvaluate_bgdw02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbEvaluate_bgdw03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbEvaluate_bgdw04.Checked = true;
                    break;
                case 5:
                    m_objViewer.rdbEvaluate_bgdw05.Checked = true;
                    break;
                case 6:
                    m_objViewer.rdbEvaluate_bgdw06.Checked = true;
                    break;
            }

            m_objViewer.txtEvaluate_bgdwqm.txtValuse = p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName;
            m_objViewer.txtEvaluate_bgdwqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_bgdwqm;

            // Same six-way mapping for the sjjg section.
            switch (p_objMedBadnessCardVO.m_intEvaluate_sjjg)
            {
                case 1:
                    m_objViewer.rdbEvaluate_sjjg01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbEvaluate_sjjg02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbEvaluate_sjjg03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbEvaluate_sjjg04.Checked = true;
                    break;
                case 5:
                    m_objViewer.rdbEvaluate_sjjg05.Checked = true;
                    break;
                case 6:
                    m_objViewer.rdbEvaluate_sjjg06.Checked = true;
                    break;
            }

            m_objViewer.txtEvaluate_sjjgqm.txtValuse = p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName;
            m_objViewer.txtEvaluate_sjjgqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_sjjgqm;

            // Same six-way mapping for the gjjg section.
            switch (p_objMedBadnessCardVO.m_intEvaluate_gjjg)
            {
                case 1:
                    m_objViewer.rdbEvaluate_gjjg01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbEvaluate_gjjg02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbEvaluate_gjjg03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbEvaluate_gjjg04.Checked = true;
                    break;
                case 5:
                    m_objViewer.rdbEvaluate_gjjg05.Checked = true;
                    break;
                case 6:
                    m_objViewer.rdbEvaluate_gjjg06.Checked = true;
                    break;
            }

            m_objViewer.txtEvaluate_gjjgqm.txtValuse = p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName;
            m_objViewer.txtEvaluate_gjjgqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_gjjgqm;

            // The case counts here mirror the buttons read in m_mthViewToVO: two for hlsjgx, three
            // for blfylx and qtyxjs, four for xshjq, cxtys and bgrzy.
            switch (p_objMedBadnessCardVO.m_intBadness_hlsjgx)
            {
                case 1:
                    m_objViewer.rdbBadness_hlsjgx01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_hlsjgx02.Checked = true;
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_blfylx)
            {
                case 1:
                    m_objViewer.rdbBadness_blfylx01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_blfylx02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_blfylx03.Checked = true;
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_xshjq)
            {
                case 1:
                    m_objViewer.rdbBadness_xshjq01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_xshjq02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_xshjq03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbBadness_xshjq04.Checked = true;
                    break;
            }

            // Reads m_intBadness_cxtysj and checks the matching cxtys button.
            switch (p_objMedBadnessCardVO.m_intBadness_cxtysj)
            {
                case 1:
                    m_objViewer.rdbBadness_cxtys01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_cxtys02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_cxtys03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbBadness_cxtys04.Checked = true;
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_qtyxjs)
            {
                case 1:
                    m_objViewer.rdbBadness_qtyxjs01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_qtyxjs02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_qtyxjs03.Checked = true;
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_bgrzy)
            {
                case 1:
                    m_objViewer.rdbBadness_bgrzy01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_bgrzy02.Checked = true;
                    break;
                case 3:
                    m_objViewer.rdbBadness_bgrzy03.Checked = true;
                    break;
                case 4:
                    m_objViewer.rdbBadness_bgrzy04.Checked = true;
                    break;
            }

            // Restored untrimmed; m_mthViewToVO also reads it untrimmed.
            m_objViewer.txtBadness_bgrzwzc.Text = p_objMedBadnessCardVO.m_strBadness_bgrzwzc;
            m_objViewer.txtBadness_bgrqm.txtValuse = p_objMedBadnessCardVO.m_strBadness_bgrqmName;
            // Putting the reporter's employee id back into Tag lets a reloaded card pass
            // m_mthSave's signature check without the reporter being picked again.
            m_objViewer.txtBadness_bgrqm.Tag = p_objMedBadnessCardVO.m_strBadness_bgrqm;

            // A stored 1 checks the type box; anything else leaves it unchecked.
            m_objViewer.chkBadness_type01.Checked = p_objMedBadnessCardVO.m_intBadnessType01 == 1;
            m_objViewer.chkBadness_type02.Checked = p_objMedBadnessCardVO.m_intBadnessType02 == 1;
            m_objViewer.chkBadness_type03.Checked = p_objMedBadnessCardVO.m_intBadnessType03 == 1;
            m_objViewer.chkBadness_type04.Checked = p_objMedBadnessCardVO.m_intBadnessType04 == 1;
            m_objViewer.chkBadness_type05.Checked = p_objMedBadnessCardVO.m_intBadnessType05 == 1;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="p_strSeqId">序号</param>
        internal void m_mthSave(ref string p_strSeqId)
        {
            // p_strSeqId decides between insert and update: empty inserts a new card, any other
            // value updates that card. After a successful insert the caller's variable holds the
            // new id. Pressing save again therefore updates the card instead of inserting a second
            // one.
            clsMedBadnessCardVO voMedBadnessCardVO = null;
            // The VO is rebuilt from the form each time, so it includes grid text still being
            // edited. A VO with an empty patient id is then dropped silently, before any other
            // check or message.
            m_mthViewToVO(out voMedBadnessCardVO);
            //判断VO是否为空
            if ((voMedBadnessCardVO == null) || (voMedBadnessCardVO.m_strPatientId == string.Empty))
            { return; }

            // Report date is checked first, then the reporter signature, and only the first
            // failing check shows a message. The date check relies on m_mthViewToVO turning an
            // empty or unreadable date into DateTime.MinValue.
            if (voMedBadnessCardVO.m_dtBadness_bgDate == DateTime.MinValue)
            { MessageBox.Show("请选择报告日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }
            // This tests the reporter's employee id taken from the signature box's Tag, not the
            // name shown in the box.
            if (voMedBadnessCardVO.m_strBadness_bgrqm == string.Empty)
            { MessageBox.Show("报告人签名不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }

            bool blnRes = false;
            // The empty string marks a card that has not been inserted yet.
            if (p_strSeqId == string.Empty)//添加
            {
                string strSeqId = string.Empty;
                // The domain call signals success with a value above zero and returns the new id
                // through its out parameter. The id is copied into p_strSeqId only on success, so
                // a failed insert leaves the caller's id empty and the next save tries an insert
                // again.
                if (m_objDomain.m_lngInserMedbadnessCard(voMedBadnessCardVO, out strSeqId) > 0)
                { p_strSeqId = strSeqId; blnRes = true; }
            }
            else
            {
                // The id has to be set here because m_mthViewToVO never fills m_strSeqId.
                voMedBadnessCardVO.m_strSeqId = p_strSeqId;

                // An update counts as successful only when the domain returns above zero.
                if (this.m_objDomain.m_lngUpdateMedbadnessCard(voMedBadnessCardVO) > 0)
                { blnRes = true; }
            }

            // Exactly one message is shown after each write attempt, whether it succeeded or
            // failed.
            if (blnRes)
            { MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            else
            { MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="p_strSeqId">序号</param>
        internal void m_mthAuditing(string p_strSeqId)
        {
            // Only a card with a sequence id, that is one already saved, can be audited. An empty
            // id returns with no prompt.
            if (p_strSeqId == string.Empty)
            { return; }

            // Yes keeps the flag at 1 (pass), No changes it to -1 (reject), and Cancel leaves
            // without calling the domain.
            int intFlag = 1;
            // Button1, which is Yes in a YesNoCancel box, is the default button.
            DialogResult rdResult = MessageBox.Show("是否通过审核?", "操作询问",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

            if (rdResult == DialogResult.Cancel)
            { return; }
            if (rdResult == DialogResult.No)
            { intFlag = -1; }//拒绝

            //审核
            if (this.m_objDomain.m_lngAuditingMedbadnessCard(p_strSeqId, intFlag, m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName) > 0)
            { MessageBox.Show("审核成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            else
            { MessageBox.Show("审核失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// 添加药物到界面
        /// </summary>
        /// <param name="p_objMedBadnessCardMedVO_Med"></param>
        private void m_mthAddMedToDgvMed(clsMedBadnessCardMedVO p_objMedBadnessCardMedVO_Med)
        {
            // A null VO adds no row; this also covers the query dialog in m_mthAddMed returning OK
            // without a med.
            if (p_objMedBadnessCardMedVO_Med == null)
            { return; }

            //给输入框赋值
            int intRow = m_objViewer.dgvBadnessMed.Rows.Add();
            // The new row is added before any cell is set. The type text written here is what
            // m_mthViewToVO compares against. A type other than 1 or 2 leaves the cell blank, and
            // on save that leaves m_intType unchanged.
            switch (p_objMedBadnessCardMedVO_Med.m_intType)
            {
                case 1://怀疑药品
                    m_objViewer.dgvBadnessMed["colType", intRow].Value = "怀疑药品";
                    break;
                case 2://并用药品
                    m_objViewer.dgvBadnessMed["colType", intRow].Value = "并用药品";
                    break;
            }
            // Names, product, ItemPh and usage are written straight into their cells;
            // m_mthViewToVO reads the same columns back.
            m_objViewer.dgvBadnessMed["colItemName", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strItemName;
            m_objViewer.dgvBadnessMed["colItemCommonName", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strItemCommonName;
            m_objViewer.dgvBadnessMed["colProduct", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strProductorid;
            m_objViewer.dgvBadnessMed["colItemPh", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strItemPh;
            m_objViewer.dgvBadnessMed["colUsage", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strUsageName;
            // A dosage of zero is shown as an empty cell rather than 0. On save the empty cell
            // fails Convert.ToDecimal and becomes zero again.
            if (p_objMedBadnessCardMedVO_Med.m_decDosage != decimal.Zero)
            { m_objViewer.dgvBadnessMed["colDosage", intRow].Value = p_objMedBadnessCardMedVO_Med.m_decDosage.ToString(); }
            else
            { m_objViewer.dgvBadnessMed["colDosage", intRow].Value = string.Empty; }
            m_objViewer.dgvBadnessMed["colDosageUnit", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strDosageUnit;
            // Dates are placed in the cell as DateTime values. MinValue gives an empty cell
            // instead, which is read back as MinValue on save.
            if (p_objMedBadnessCardMedVO_Med.m_dtUseBeginTime != DateTime.MinValue)
            { m_objViewer.dgvBadnessMed["colUseBeginTime", intRow].Value = p_objMedBadnessCardMedVO_Med.m_dtUseBeginTime; }
            else
            { m_objViewer.dgvBadnessMed["colUseBeginTime", intRow].Value = string.Empty; }
            if (p_objMedBadnessCardMedVO_Med.m_dtUseEndTime != DateTime.MinValue)
            { m_objViewer.dgvBadnessMed["colUseEndTime", intRow].Value = p_objMedBadnessCardMedVO_Med.m_dtUseEndTime; }
            else
            { m_objViewer.dgvBadnessMed["colUseEndTime", intRow].Value = string.Empty; }
            // The row's Tag is set last, to the VO passed in. m_mthViewToVO, m_mthDeleteMed and
            // m_mthMedUsageQuery all find the med through this Tag.
            m_objViewer.dgvBadnessMed["colUseReason", intRow].Value = p_objMedBadnessCardMedVO_Med.m_strUseReason;

            //给每一行赋值
            m_objViewer.dgvBadnessMed.Rows[intRow].Tag = p_objMedBadnessCardMedVO_Med;
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        internal void m_mthInitView()
        {
            //加载科室选择列表数据
            m_mthInitOpDept();
            //加载医生选择列表数据
            m_mthInitOpDoc();
        }

        /// <summary>
        /// 加载医生选择列表数据
        /// </summary>
        public void m_mthInitOpDoc()
        {
            //建立表
            DataTable dt_Temp = new DataTable();
            // Rows below are filled by position, so the column order matters. Index 0 is the
            // employee number, 1 the name, 2 the pinyin code and 3 the employee id.
            dt_Temp.Columns.Add("医生工号");
            dt_Temp.Columns.Add("医生名称");
            dt_Temp.Columns.Add("拼音码");
            dt_Temp.Columns.Add("ID");

            clsEmployeeVO[] objEmployeeVOs = null;
            // The doctor list is fetched with two empty filter strings. A result of zero or less
            // leaves every signature box with whatever table it already had.
            if (new Opd.Base.Gui.clsOpdBase().m_lngGetOPDoctor("", "", ref objEmployeeVOs) <= 0)
            {
            }
            else
            {
                // An empty array also leaves the boxes untouched, because every assignment to them
                // sits inside this branch.
                if (objEmployeeVOs.Length != 0)
                {
                    // One table row is built per employee, in the order the array returns them.
                    for (int i = 0; i < objEmployeeVOs.Length; i++)
                    {
                        DataRow dr = dt_Temp.NewRow();
                        dr[0] = objEmployeeVOs[i].strEmpNO;
                        dr[1] = objEmployeeVOs[i].strName;
                        dr[2] = objEmployeeVOs[i].strPYCode;
                        dr[3] = objEmployeeVOs[i].strEmpID;
                        dt_Temp.Rows.Add(dr);
                    }

                    // The table built here is given to all five signature pickers, so each one
                    // offers the same doctor list.
                    m_objViewer.txtEvaluate_bgrqm.m_GetDataTable = dt_Temp;
                    m_objViewer.txtEvaluate_bgdwqm.m_GetDataTable = dt_Temp;
                    m_objViewer.txtEvaluate_sjjgqm.m_GetDataTable = dt_Temp;
                    m_objViewer.txtEvaluate_gjjgqm.m_GetDataTable = dt_Temp;
                    m_objViewer.txtBadness_bgrqm.m_GetDataTable = dt_Temp;
                    dt_Temp.Dispose();
                }
            }
        }

        /// <summary>
        /// 加载科室选择列表数据
        /// </summary>
        public void m_mthInitOpDept()
        {
            //建立表
            DataTable dt_Temp = new DataTable();
            // As with the doctor table, the four columns are filled by index: department code,
            // name, pinyin code, then department id.
            dt_Temp.Columns.Add("科室编号");
            dt_Temp.Columns.Add("科室名称");
            dt_Temp.Columns.Add("拼音码");
            dt_Temp.Columns.Add("ID");

            DataTable dt_Result = null;
            // Departments are limited to the logged-in user's hjalriria. On a result of zero or
            // less, or no rows, txtDeptId keeps its previous table.
            if (new Opd.Base.Gui.clsOpdBase().m_lngGetOpDept(m_objViewer.LoginInfo.m_strHjalririaId, ref dt_Result) <= 0)
            { }
            else
            {
                // Along with a nonpositive result, a null or empty result table also keeps the
                // previous list.
                if (dt_Result != null && dt_Result.Rows.Count > 0)
                {
                    int max = dt_Result.Rows.Count;
                    for (int i = 0; i < max; i++)
                    {
                        DataRow dr_Temp = dt_Result.Rows[i];
                        DataRow dr = dt_Temp.NewRow();
                        // Each value is trimmed, so padded database text such as 'ABC  ' appears
                        // in the picker as 'ABC'.
                        dr[0] = dr_Temp["code_vchr"].ToString().Trim();
                        dr[1] = dr_Temp["deptname_vchr"].ToString().Trim();
                        dr[2] = dr_Temp["pycode_chr"].ToString().Trim();
                        dr[3] = dr_Temp["deptid_chr"].ToString().Trim();
                        dt_Temp.Rows.Add(dr);
                    }

                    // Only the department picker receives this table.
                    m_objViewer.txtDeptId.m_GetDataTable = dt_Temp;
                }
            }
        }

        /// <summary>
        /// 添加药品
        /// </summary>
        internal void m_mthAddMed()
        {
            // A new query dialog is created on each call. Only an OK result adds its chosen med as
            // a grid row.
            frmMedBadnessCard_QueryMed f = new frmMedBadnessCard_QueryMed();
            if (f.ShowDialog() == DialogResult.OK)
            {
                m_mthAddMedToDgvMed(f.MedBadnessCardMedVO_Med);
            }
        }

        /// <summary>
        /// 删除药品
        /// </summary>
        internal void m_mthDeleteMed()
        {
            // Nothing is removed when the grid has no current cell.
            if (m_objViewer.dgvBadnessMed.CurrentCell == null)
            { return; }

            int intRow = m_objViewer.dgvBadnessMed.CurrentCell.RowIndex;

            // The row index is checked against the row count before the row is indexed.
            if (intRow >= m_objViewer.dgvBadnessMed.Rows.Count)
            { return; }
            // Rows without a med VO in their Tag are kept, and so are rows whose VO has an empty
            // item id. Only rows added through m_mthAddMedToDgvMed with an item id can be deleted
            // here.
            if (m_objViewer.dgvBadnessMed.Rows[intRow].Tag == null)
            { return; }

            if ((m_objViewer.dgvBadnessMed.Rows[intRow].Tag as clsMedBadnessCardMedVO).m_strItemId == string.Empty)
            { return; }

            // Removing the row also drops its Tag, so the next m_mthViewToVO leaves that med off
            // the card.
            m_objViewer.dgvBadnessMed.Rows.RemoveAt(intRow);
        }

        /// <summary>
        /// 报表打印
        /// </summary>
        /// <param name="p_objMedBadnessCardVO">医疗事故报告卡VO</param>
        public static void m_mthMedBadnessCardPrint(clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // Static, so printing needs only a VO and no form; a null VO prints nothing.
            if (p_objMedBadnessCardVO == null)
            { return; }

            // The report layout comes from pb_selbezo.pbl in the application's startup folder,
            // through the DataWindow object t_opr_medbadnesscard.
            DataStore objDataStore = new DataStore();
            //设置报表样式
            objDataStore.LibraryList = Application.StartupPath + @"\pb_selbezo.pbl";
            objDataStore.DataWindowObject = "t_opr_medbadnesscard";
            // Reset empties the DataStore, so the only rows it holds are the med rows inserted
            // further down.
            objDataStore.Reset();

            //医院级别
            switch (p_objMedBadnessCardVO.m_intLevel)
            {
                // Each choice group on the card is a set of text objects with numeric suffixes. A
                // case writes √ into the chosen one and empty text into the rest, and default
                // clears them all, so layout text never shows. For example, m_intLevel = 2 sets
                // t_level2 to √ and t_level1 and t_level3 to empty.
                case 1:
                    objDataStore.Modify("t_level1.text = '√'");
                    objDataStore.Modify("t_level2.text = ''");
                    objDataStore.Modify("t_level3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_level1.text = ''");
                    objDataStore.Modify("t_level2.text = '√'");
                    objDataStore.Modify("t_level3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_level1.text = ''");
                    objDataStore.Modify("t_level2.text = ''");
                    objDataStore.Modify("t_level3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_level1.text = ''");
                    objDataStore.Modify("t_level2.text = ''");
                    objDataStore.Modify("t_level3.text = ''");
                    break;
            }

            //医院类别
            switch (p_objMedBadnessCardVO.m_intNature)
            {
                // Hospital category uses the same three-mark pattern with t_nature1 to t_nature3.
                case 1:
                    objDataStore.Modify("t_nature1.text = '√'");
                    objDataStore.Modify("t_nature2.text = ''");
                    objDataStore.Modify("t_nature3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_nature1.text = ''");
                    objDataStore.Modify("t_nature2.text = '√'");
                    objDataStore.Modify("t_nature3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_nature1.text = ''");
                    objDataStore.Modify("t_nature2.text = ''");
                    objDataStore.Modify("t_nature3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_nature1.text = ''");
                    objDataStore.Modify("t_nature2.text = ''");
                    objDataStore.Modify("t_nature3.text = ''");
                    break;
            }

            //编码
            int intPrintRow = 1;
            // The code is printed one character per box, starting at t_code1. intPrintRow must be
            // below 20 before use, so at most 19 boxes are filled and later characters are
            // dropped. A code 'AB7' writes A, B and 7 into t_code1 to t_code3 and leaves t_code4
            // to t_code19 as the layout has them.
            foreach (char c in p_objMedBadnessCardVO.m_strCode)
            {
                if (intPrintRow < 20)
                { objDataStore.Modify("t_code" + Convert.ToString(intPrintRow++) + ".text = '" + c.ToString() + "'"); }
            }

            //单位名称           
            objDataStore.Modify("t_unitname.text = '" + p_objMedBadnessCardVO.m_strUnitName + "'");
            //科室信息          
            objDataStore.Modify("t_deptname.text = '" + p_objMedBadnessCardVO.m_strDeptName + "'");
            //科室联系方式            
            objDataStore.Modify("t_phone.text = '" + p_objMedBadnessCardVO.m_strPhone + "'");
            //报告日期          
            objDataStore.Modify("t_badness_dgdate.text = '" + p_objMedBadnessCardVO.m_dtBadness_bgDate.ToString("yyyy年MM月dd日") + "'");

            //患者信息          
            objDataStore.Modify("t_patientname.text = '" + p_objMedBadnessCardVO.m_strPatientName + "'");
            //性别
            switch (p_objMedBadnessCardVO.m_strSex.Trim())
            {            
                // Sex is trimmed and compared with the exact texts 男 and 女. Any other value,
                // including an empty one, leaves both marks blank.
                case "男":
                    objDataStore.Modify("t_sex1.text = '√'");
                    objDataStore.Modify("t_sex2.text = ''");
                    break;
                case "女":
                    objDataStore.Modify("t_sex1.text = ''");
                    objDataStore.Modify("t_sex2.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_sex1.text = ''");
                    objDataStore.Modify("t_sex2.text = ''");
                    break;
            }

            //出生日期           
            objDataStore.Modify("t_birth.text = '" + p_objMedBadnessCardVO.m_dtBirth.ToString("yyyy年MM月dd日") + "'");
            //民族       
            objDataStore.Modify("t_race.text = '" + p_objMedBadnessCardVO.m_strRace + "'");
            //体重    
            objDataStore.Modify("t_weight.text = '" + p_objMedBadnessCardVO.m_decWeight.ToString() + "'");            
            //联系方式    
            objDataStore.Modify("t_concact.text = '" + p_objMedBadnessCardVO.m_strContact + "'");
            //家族史 
            switch (p_objMedBadnessCardVO.m_intIsBadness_family)
            {              
                // Family and allergy history use the same three-mark pattern as the level group.
                case 1:
                    objDataStore.Modify("t_badness_family1.text = '√'");
                    objDataStore.Modify("t_badness_family2.text = ''");
                    objDataStore.Modify("t_badness_family3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_family1.text = ''");
                    objDataStore.Modify("t_badness_family2.text = '√'");
                    objDataStore.Modify("t_badness_family3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_family1.text = ''");
                    objDataStore.Modify("t_badness_family2.text = ''");
                    objDataStore.Modify("t_badness_family3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_family1.text = ''");
                    objDataStore.Modify("t_badness_family2.text = ''");
                    objDataStore.Modify("t_badness_family3.text = ''");
                    break;
            }
            //药物过敏史 
            switch (p_objMedBadnessCardVO.m_intIsBadness_his)
            {              
                case 1:
                    objDataStore.Modify("t_badness_his1.text = '√'");
                    objDataStore.Modify("t_badness_his2.text = ''");
                    objDataStore.Modify("t_badness_his3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_his1.text = ''");
                    objDataStore.Modify("t_badness_his2.text = '√'");
                    objDataStore.Modify("t_badness_his3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_his1.text = ''");
                    objDataStore.Modify("t_badness_his2.text = ''");
                    objDataStore.Modify("t_badness_his3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_his1.text = ''");
                    objDataStore.Modify("t_badness_his2.text = ''");
                    objDataStore.Modify("t_badness_his3.text = ''");
                    break;
            }

            //怀疑药品
            objDataStore.Modify("t_badnessname.text = '" + p_objMedBadnessCardVO.m_strBadnessName + "'");
            //不良反应发生时间
            objDataStore.Modify("t_badnesstime.text = '" + p_objMedBadnessCardVO.m_dtpBadnessTime.ToString("yyyy年MM月dd日") + "'");
            //就诊卡号/住院号
            objDataStore.Modify("t_clinicno.text = '" + p_objMedBadnessCardVO.m_strClinicNo + "'");
            //不良反应事件名称（诊断）
            objDataStore.Modify("t_badnessdesc.text = '" + p_objMedBadnessCardVO.m_strBadnessDesc + "'");
            //药物
            if (p_objMedBadnessCardVO.m_lstBadnessMed != null && p_objMedBadnessCardVO.m_lstBadnessMed.Count > 0)
            {
                // newRow takes the row number each InsertRow returns. With 0 as its argument
                // InsertRow adds the row after the last one, so printed meds follow the list
                // order.
                int newRow = -1;
                foreach (clsMedBadnessCardMedVO p in p_objMedBadnessCardVO.m_lstBadnessMed)
                {
                    newRow=objDataStore.InsertRow(0);
                    objDataStore.SetItemString(newRow, "itemname", p.m_strItemName);
                    // The common name is followed by the preparation type in parentheses: common
                    // name A and type B print as A(B).
                    objDataStore.SetItemString(newRow, "itemcommonname", p.m_strItemCommonName+"("+ p.m_strMedIcineprepTypeName +")");
                    objDataStore.SetItemString(newRow, "itemproduct", p.m_strProductorid);
                    objDataStore.SetItemString(newRow, "itemph", p.m_strItemPh);
                    // Usage is the usage name, then a space only if that name is non-empty, then
                    // dosage and unit together. Usage U, dosage 0.5, unit mg gives 'U 0.5mg'; an
                    // empty usage gives '0.5mg'. A zero dosage prints as 0 here, unlike the grid.
                    string strUsage = string.Empty;
                    strUsage += p.m_strUsageName;
                    if (strUsage != string.Empty)
                    {
                        strUsage += " ";
                    }
                    strUsage += p.m_decDosage.ToString() + p.m_strDosageUnit;
                    objDataStore.SetItemString(newRow, "itemusage", strUsage);
                    // Begin and end times use DateTime's default ToString for the current culture
                    // and are joined by 至.
                    objDataStore.SetItemString(newRow, "itemusetime", p.m_dtUseBeginTime.ToString()+"至"+ p.m_dtUseEndTime.ToString());
                    objDataStore.SetItemString(newRow, "itemusereason", p.m_strUseReason);
                }
            }

            //不良反应转归
            switch (p_objMedBadnessCardVO.m_intBadness_result_jg)
            {              
                // Outcome codes 1 to 3 mark t_badness_result1 to t_badness_result3, with default
                // clearing all three.
                case 1:
                    objDataStore.Modify("t_badness_result1.text = '√'");
                    objDataStore.Modify("t_badness_result2.text = ''");
                    objDataStore.Modify("t_badness_result3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_result1.text = ''");
                    objDataStore.Modify("t_badness_result2.text = '√'");
                    objDataStore.Modify("t_badness_result3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_result1.text = ''");
                    objDataStore.Modify("t_badness_result2.text = ''");
                    objDataStore.Modify("t_badness_result3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_result1.text = ''");
                    objDataStore.Modify("t_badness_result2.text = ''");
                    objDataStore.Modify("t_badness_result3.text = ''");
                    break;
            }
            objDataStore.Modify("t_badness_result_bx.text = '" + p_objMedBadnessCardVO.m_strBadness_result_bx + "'");
            // Yes/no flags print a single √ when stored as 1 and empty text otherwise.
            objDataStore.Modify("t_badness_result_isdead.text = '" + ((p_objMedBadnessCardVO.m_intBadness_result_isdead == 1) ? "√" : "") + "'");
            objDataStore.Modify("t_badness_result_deadreason.text = '" + p_objMedBadnessCardVO.m_strBadness_result_deadreson + "'");           
            // Card dates use the pattern yyyy年MM月dd日: a four-digit year and two-digit month and
            // day, with the Chinese unit characters after each.
            objDataStore.Modify("t_badness_result_deadtime.text = '" + p_objMedBadnessCardVO.m_dtBadness_result_deadtime.ToString("yyyy年MM月dd日") + "'");

            objDataStore.Modify("t_illnessold.text = '" + p_objMedBadnessCardVO.m_strIllnessOld + "'");
            // Four marks, t_illnessold_yx1 to t_illnessold_yx4, chosen by codes 1 to 4.
            switch (p_objMedBadnessCardVO.m_intIllnessOld_inf)
            {              
                case 1:
                    objDataStore.Modify("t_illnessold_yx1.text = '√'");
                    objDataStore.Modify("t_illnessold_yx2.text = ''");
                    objDataStore.Modify("t_illnessold_yx3.text = ''");
                    objDataStore.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_illnessold_yx1.text = ''");
                    objDataStore.Modify("t_illnessold_yx2.text = '√'");
                    objDataStore.Modify("t_illnessold_yx3.text = ''");
                    objDataStore.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_illnessold_yx1.text = ''");
                    objDataStore.Modify("t_illnessold_yx2.text = ''");
                    objDataStore.Modify("t_illnessold_yx3.text = '√'");
                    objDataStore.Modify("t_illnessold_yx4.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_illnessold_yx1.text = ''");
                    objDataStore.Modify("t_illnessold_yx2.text = ''");
                    objDataStore.Modify("t_illnessold_yx3.text = ''");
                    objDataStore.Modify("t_illnessold_yx4.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_illnessold_yx1.text = ''");
                    objDataStore.Modify("t_illnessold_yx2.text = ''");
                    objDataStore.Modify("t_illnessold_yx3.text = ''");
                    objDataStore.Modify("t_illnessold_yx4.text = ''");
                    break;
            }            
            // The text kept from chkIllnessOld_inf_bx is printed as-is into t_illnessold_yx_bx.
            objDataStore.Modify("t_illnessold_yx_bx.text = '" + p_objMedBadnessCardVO.m_strIllnessOld_inf_bx + "'");
            objDataStore.Modify("t_illnessold_yx_isdead.text = '" + ((p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead == 1) ? "√" : "") + "'");

            // samein and sameout each print three marks from their 1 to 3 codes.
            switch (p_objMedBadnessCardVO.m_intBadness_samein)
            {             
                case 1:
                    objDataStore.Modify("t_badness_samein1.text = '√'");
                    objDataStore.Modify("t_badness_samein2.text = ''");
                    objDataStore.Modify("t_badness_samein3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_samein1.text = ''");
                    objDataStore.Modify("t_badness_samein2.text = '√'");
                    objDataStore.Modify("t_badness_samein3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_samein1.text = ''");
                    objDataStore.Modify("t_badness_samein2.text = ''");
                    objDataStore.Modify("t_badness_samein3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_samein1.text = ''");
                    objDataStore.Modify("t_badness_samein2.text = ''");
                    objDataStore.Modify("t_badness_samein3.text = ''");
                    break;
            }

            switch (p_objMedBadnessCardVO.m_intBadness_sameout)
            {             
                case 1:
                    objDataStore.Modify("t_badness_sameout1.text = '√'");
                    objDataStore.Modify("t_badness_sameout2.text = ''");
                    objDataStore.Modify("t_badness_sameout3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_sameout1.text = ''");
                    objDataStore.Modify("t_badness_sameout2.text = '√'");
                    objDataStore.Modify("t_badness_sameout3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_sameout1.text = ''");
                    objDataStore.Modify("t_badness_sameout2.text = ''");
                    objDataStore.Modify("t_badness_sameout3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_sameout1.text = ''");
                    objDataStore.Modify("t_badness_sameout2.text = ''");
                    objDataStore.Modify("t_badness_sameout3.text = ''");
                    break;
            }           
            // Each evaluation section prints six marks from its code, followed by the signer's
            // name.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgr)
            {              
                case 1:
                    objDataStore.Modify("t_evaluate_bgr1.text = '√'");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = '√'");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = '√'");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = '√'");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 5:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = '√'");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
                case 6:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_evaluate_bgr1.text = ''");
                    objDataStore.Modify("t_evaluate_bgr2.text = ''");
                    objDataStore.Modify("t_evaluate_bgr3.text = ''");
                    objDataStore.Modify("t_evaluate_bgr4.text = ''");
                    objDataStore.Modify("t_evaluate_bgr5.text = ''");
                    objDataStore.Modify("t_evaluate_bgr6.text = ''");
                    break;
            }
            // Only the name taken from txtValuse is printed. The id taken from the picker's Tag
            // stays on the VO for saving and does not appear on paper.
            objDataStore.Modify("t_evaluate_bgrqm.text = '" + p_objMedBadnessCardVO.m_strEvaluate_bgrqmName + "'");
            // The bgdw section repeats the six-mark pattern, then prints its signer's name.
            switch (p_objMedBadnessCardVO.m_intEvaluate_bgdw)
            {              
                case 1:
                    objDataStore.Modify("t_evaluate_bgdw1.text = '√'");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = '√'");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = '√'");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = '√'");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 5:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = '√'");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
                case 6:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_evaluate_bgdw1.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw2.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw3.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw4.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw5.text = ''");
                    objDataStore.Modify("t_evaluate_bgdw6.text = ''");
                    break;
            }
            objDataStore.Modify("t_evaluate_bgdwqm.text = '" + p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName + "'");
            // The sjjg section repeats the six-mark pattern, then prints its signer's name.
            switch (p_objMedBadnessCardVO.m_intEvaluate_sjjg)
            {              
                case 1:
                    objDataStore.Modify("t_evaluate_sjjg1.text = '√'");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = '√'");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = '√'");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = '√'");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 5:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = '√'");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
                case 6:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_evaluate_sjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_sjjg6.text = ''");
                    break;
            }
            objDataStore.Modify("t_evaluate_sjjgqm.text = '" + p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName + "'");
            // The gjjg section repeats the six-mark pattern, then prints its signer's name.
            switch (p_objMedBadnessCardVO.m_intEvaluate_gjjg)
            {              
                case 1:
                    objDataStore.Modify("t_evaluate_gjjg1.text = '√'");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = '√'");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = '√'");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = '√'");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 5:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = '√'");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
                case 6:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_evaluate_gjjg1.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg2.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg3.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg4.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg5.text = ''");
                    objDataStore.Modify("t_evaluate_gjjg6.text = ''");
                    break;
            }
            objDataStore.Modify("t_evaluate_gjjgqm.text = '" + p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName + "'");
            // hlsjgx has two marks, so any code other than 1 or 2 falls into default and prints no
            // mark.
            switch (p_objMedBadnessCardVO.m_intBadness_hlsjgx)
            {              
                case 1:
                    objDataStore.Modify("t_badness_hlsjgx1.text = '√'");
                    objDataStore.Modify("t_badness_hlsjgx2.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_hlsjgx1.text = ''");
                    objDataStore.Modify("t_badness_hlsjgx2.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_hlsjgx1.text = ''");
                    objDataStore.Modify("t_badness_hlsjgx2.text = ''");
                    break;
            }
            // blfylx and, further down, qtyxjs print three marks each.
            switch (p_objMedBadnessCardVO.m_intBadness_blfylx)
            {              
                case 1:
                    objDataStore.Modify("t_badness_blfylx1.text = '√'");
                    objDataStore.Modify("t_badness_blfylx2.text = ''");
                    objDataStore.Modify("t_badness_blfylx3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_blfylx1.text = ''");
                    objDataStore.Modify("t_badness_blfylx2.text = '√'");
                    objDataStore.Modify("t_badness_blfylx3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_blfylx1.text = ''");
                    objDataStore.Modify("t_badness_blfylx2.text = ''");
                    objDataStore.Modify("t_badness_blfylx3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_blfylx1.text = ''");
                    objDataStore.Modify("t_badness_blfylx2.text = ''");
                    objDataStore.Modify("t_badness_blfylx3.text = ''");
                    break;
            }
            // xshjq, cxtys and bgrzy print four marks each.
            switch (p_objMedBadnessCardVO.m_intBadness_xshjq)
            {              
                case 1:
                    objDataStore.Modify("t_badness_xshjq1.text = '√'");
                    objDataStore.Modify("t_badness_xshjq2.text = ''");
                    objDataStore.Modify("t_badness_xshjq3.text = ''");
                    objDataStore.Modify("t_badness_xshjq4.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_xshjq1.text = ''");
                    objDataStore.Modify("t_badness_xshjq2.text = '√'");
                    objDataStore.Modify("t_badness_xshjq3.text = ''");
                    objDataStore.Modify("t_badness_xshjq4.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_xshjq1.text = ''");
                    objDataStore.Modify("t_badness_xshjq2.text = ''");
                    objDataStore.Modify("t_badness_xshjq3.text = '√'");
                    objDataStore.Modify("t_badness_xshjq4.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_badness_xshjq1.text = ''");
                    objDataStore.Modify("t_badness_xshjq2.text = ''");
                    objDataStore.Modify("t_badness_xshjq3.text = ''");
                    objDataStore.Modify("t_badness_xshjq4.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_xshjq1.text = ''");
                    objDataStore.Modify("t_badness_xshjq2.text = ''");
                    objDataStore.Modify("t_badness_xshjq3.text = ''");
                    objDataStore.Modify("t_badness_xshjq4.text = ''");
                    break;
            }
            // The VO field m_intBadness_cxtysj drives text objects spelled t_badness_cxtys1 to
            // t_badness_cxtys4.
            switch (p_objMedBadnessCardVO.m_intBadness_cxtysj)
            {              
                case 1:
                    objDataStore.Modify("t_badness_cxtys1.text = '√'");
                    objDataStore.Modify("t_badness_cxtys2.text = ''");
                    objDataStore.Modify("t_badness_cxtys3.text = ''");
                    objDataStore.Modify("t_badness_cxtys4.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_cxtys1.text = ''");
                    objDataStore.Modify("t_badness_cxtys2.text = '√'");
                    objDataStore.Modify("t_badness_cxtys3.text = ''");
                    objDataStore.Modify("t_badness_cxtys4.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_cxtys1.text = ''");
                    objDataStore.Modify("t_badness_cxtys2.text = ''");
                    objDataStore.Modify("t_badness_cxtys3.text = '√'");
                    objDataStore.Modify("t_badness_cxtys4.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_badness_cxtys1.text = ''");
                    objDataStore.Modify("t_badness_cxtys2.text = ''");
                    objDataStore.Modify("t_badness_cxtys3.text = ''");
                    objDataStore.Modify("t_badness_cxtys4.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_cxtys1.text = ''");
                    objDataStore.Modify("t_badness_cxtys2.text = ''");
                    objDataStore.Modify("t_badness_cxtys3.text = ''");
                    objDataStore.Modify("t_badness_cxtys4.text = ''");
                    break;
            }
            switch (p_objMedBadnessCardVO.m_intBadness_qtyxjs)
            {              
                case 1:
                    objDataStore.Modify("t_badness_qtyxjs1.text = '√'");
                    objDataStore.Modify("t_badness_qtyxjs2.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs3.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_qtyxjs1.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs2.text = '√'");
                    objDataStore.Modify("t_badness_qtyxjs3.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_qtyxjs1.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs2.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs3.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_qtyxjs1.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs2.text = ''");
                    objDataStore.Modify("t_badness_qtyxjs3.text = ''");
                    break;
            }
            switch (p_objMedBadnessCardVO.m_intBadness_bgrzy)
            {              
                case 1:
                    objDataStore.Modify("t_badness_bgrzy1.text = '√'");
                    objDataStore.Modify("t_badness_bgrzy2.text = ''");
                    objDataStore.Modify("t_badness_bgrzy3.text = ''");
                    objDataStore.Modify("t_badness_bgrzy4.text = ''");
                    break;
                case 2:
                    objDataStore.Modify("t_badness_bgrzy1.text = ''");
                    objDataStore.Modify("t_badness_bgrzy2.text = '√'");
                    objDataStore.Modify("t_badness_bgrzy3.text = ''");
                    objDataStore.Modify("t_badness_bgrzy4.text = ''");
                    break;
                case 3:
                    objDataStore.Modify("t_badness_bgrzy1.text = ''");
                    objDataStore.Modify("t_badness_bgrzy2.text = ''");
                    objDataStore.Modify("t_badness_bgrzy3.text = '√'");
                    objDataStore.Modify("t_badness_bgrzy4.text = ''");
                    break;
                case 4:
                    objDataStore.Modify("t_badness_bgrzy1.text = ''");
                    objDataStore.Modify("t_badness_bgrzy2.text = ''");
                    objDataStore.Modify("t_badness_bgrzy3.text = ''");
                    objDataStore.Modify("t_badness_bgrzy4.text = '√'");
                    break;
                default:
                    objDataStore.Modify("t_badness_bgrzy1.text = ''");
                    objDataStore.Modify("t_badness_bgrzy2.text = ''");
                    objDataStore.Modify("t_badness_bgrzy3.text = ''");
                    objDataStore.Modify("t_badness_bgrzy4.text = ''");
                    break;
            }
            objDataStore.Modify("t_badness_bgrzwzc.text = '" + p_objMedBadnessCardVO.m_strBadness_bgrzwzc + "'");
            // The reporter is printed by name from m_strBadness_bgrqmName.
            objDataStore.Modify("t_badness_bgrqm.text = '" + p_objMedBadnessCardVO.m_strBadness_bgrqmName + "'");
            
            // Each of the five type flags prints on its own, so several marks can show at once.
            objDataStore.Modify("t_badness_type1.text = '" + ((p_objMedBadnessCardVO.m_intBadnessType01 == 1) ? "√" : "") + "'");
            objDataStore.Modify("t_badness_type2.text = '" + ((p_objMedBadnessCardVO.m_intBadnessType02 == 1) ? "√" : "") + "'");
            objDataStore.Modify("t_badness_type3.text = '" + ((p_objMedBadnessCardVO.m_intBadnessType03 == 1) ? "√" : "") + "'");
            objDataStore.Modify("t_badness_type4.text = '" + ((p_objMedBadnessCardVO.m_intBadnessType04 == 1) ? "√" : "") + "'");
            objDataStore.Modify("t_badness_type5.text = '" + ((p_objMedBadnessCardVO.m_intBadnessType05 == 1) ? "√" : "") + "'");

            // Print runs only after every Modify and every row insert, so the page carries the
            // whole card.
            objDataStore.Print();
        }

        /// <summary>
        /// 查询药物用法
        /// </summary>
        internal void m_mthMedUsageQuery()
        {
            // Same guards as m_mthDeleteMed: there must be a current cell, a valid row index and a
            // Tag on that row.
            if (m_objViewer.dgvBadnessMed.CurrentCell == null)
            { return; }

            int intRow = m_objViewer.dgvBadnessMed.CurrentCell.RowIndex;
            if (intRow >= m_objViewer.dgvBadnessMed.Rows.Count)
            { return; }
            if (m_objViewer.dgvBadnessMed.Rows[intRow].Tag == null)
            { return; }

            clsMedBadnessCardMedVO voTag = m_objViewer.dgvBadnessMed.Rows[intRow].Tag as clsMedBadnessCardMedVO;

            frmMedBadnessCard_QueryUsage f = new frmMedBadnessCard_QueryUsage();
            // The dialog is given the row's item id before it opens.
            f.ItemId = voTag.m_strItemId;
            if (f.ShowDialog() == DialogResult.OK)
            {
                clsUsageType_VO voUsageType = f.UsageTypeVO;
                // The usage id and name are written to the row's VO, and the name also goes into
                // the colUsage cell. m_mthViewToVO copies that cell back into m_strUsageName on
                // save, so the cell and the VO agree. The usage id is kept only on the VO.
                voTag.m_strUsageId = voUsageType.m_strUsageID;
                voTag.m_strUsageName = voUsageType.m_strUsageName;
                m_objViewer.dgvBadnessMed.Rows[intRow].Cells["colUsage"].Value = voUsageType.m_strUsageName;
            }
        }

        /// <summary>
        /// 检查编码是否已存在
        /// </summary>
        /// <param name="p_strSeqId"></param>
        internal void m_mthCheckCode(string p_strSeqId)
        {
            // m_blnCheckCode receives the current sequence id along with the trimmed code. A true
            // result is taken to mean the code is already in use. Focus returns to the code box
            // before the message appears, so the user can edit it right away.
            if (m_objDomain.m_blnCheckCode(p_strSeqId, m_objViewer.txtCode.Text.Trim()))
            { m_objViewer.txtCode.Focus(); MessageBox.Show("该编码已存在，请修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }
    }
}
