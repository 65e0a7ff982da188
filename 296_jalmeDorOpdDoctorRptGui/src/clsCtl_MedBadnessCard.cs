/*
 * Maps a drug adverse-reaction report form to and from a card value object, and saves, audits and
 * checks the card through service calls. The form is attached in Set_GUI_Apperance, so every other
 * method needs that call to have run first. m_mthViewToVO reads each control into a new
 * clsMedBadnessCardVO, and m_mthVOToView writes it back using the same numbering: each radio group
 * is stored as 1..N in button order, each checkbox as 1 or 0, and each date as DateTime.MinValue
 * when it is empty or cannot be parsed. Each drug row in the grid keeps its clsMedBadnessCardMedVO
 * in the row Tag, and reading and deleting rows depend on that Tag. m_mthSave inserts when the
 * caller's record id is empty and hands the new id back through ref; otherwise it updates the
 * existing record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    #region 医生站不良反应卡

    /// <summary>
    /// Controller for the adverse-reaction card form. It holds no card data of its own: the form
    /// controls and the row Tags in the drug grid are the only live state, and the VO is rebuilt
    /// from them on each save.
    /// </summary>
    public class clsCtl_MedBadnessCard : clsController_Base
    {
        #region 字段

        /// <summary>
        /// Typed form whose controls every method reads or writes. It stays null until
        /// Set_GUI_Apperance casts the attached MDI child, so any earlier call that touches the
        /// form throws.
        /// </summary>
        private frmMedBadnessCard m_objViewer = null;
        /// <summary>
        /// Domain object created in the constructor. In this class only m_mthAuditing uses it; save
        /// and code checks instead create a service proxy for each call.
        /// </summary>
        private clsDcl_MedBadnessCard m_objDomain = null;

        #endregion

        #region 自定义方法

        #region 视图转为VO数据

        /// <summary>
        /// 视图转为VO数据
        /// </summary>
        private void m_mthViewToVO(out clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // A fresh VO is built on every call. Any field that no branch below assigns, such as a
            // radio group with nothing checked, keeps whatever value the VO class gives it by
            // default.
            p_objMedBadnessCardVO = new clsMedBadnessCardVO();

            #region 报告级别

            // Each radio group is encoded by position, and the first checked button in the chain
            // wins: Level01 gives 1, Level02 gives 2, Level03 gives 3. m_mthVOToView switches on
            // the same numbers, so renumbering a group means changing both methods.
            if (m_objViewer.rdbLevel01.Checked == true)
                p_objMedBadnessCardVO.m_intLevel = 1;
            else if (m_objViewer.rdbLevel02.Checked == true)
                p_objMedBadnessCardVO.m_intLevel = 2;
            else if (m_objViewer.rdbLevel03.Checked == true)
                p_objMedBadnessCardVO.m_intLevel = 3;
            #endregion

            #region 报告类别

            // The report category uses the same 1..3 positional encoding as the level group above.
            if (m_objViewer.rdbNature01.Checked == true)
                p_objMedBadnessCardVO.m_intNature = 1;
            else if (m_objViewer.rdbNature02.Checked == true)
                p_objMedBadnessCardVO.m_intNature = 2;
            else if (m_objViewer.rdbNature03.Checked == true)
                p_objMedBadnessCardVO.m_intNature = 3;
            #endregion

            #region 报告单位

            // Code and unit name are trimmed before they are stored. The trimmed code is the same
            // value that m_mthCheckCode sends for its duplicate check.
            p_objMedBadnessCardVO.m_strCode = m_objViewer.txtCode.Text.Trim();
            p_objMedBadnessCardVO.m_strUnitName = m_objViewer.txtUnitName.Text.Trim();

            // The department is taken only when the picker has a Tag and a non-blank
            // SelectedValue. The display name comes from SelectedText and the id from Tag, and
            // m_mthVOToView restores both, so a load-then-save round trip keeps the pair.
            if (m_objViewer.txtDeptId.Tag != null
                && m_objViewer.txtDeptId.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strDeptName = m_objViewer.txtDeptId.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strDeptId = m_objViewer.txtDeptId.Tag.ToString();
            }

            // Unlike code and unit name, the phone text is stored untrimmed.
            p_objMedBadnessCardVO.m_strPhone = m_objViewer.txtPhone.Text;

            // Convert.ToDateTime throws on empty or unparseable text, and the catch turns any
            // failure into DateTime.MinValue. m_mthSave treats that value as a missing report date
            // and refuses to save.
            try
            {
                p_objMedBadnessCardVO.m_dtBadness_bgDate = Convert.ToDateTime(m_objViewer.dtpBadness_bgDate.Text);
            }
            catch
            {
                p_objMedBadnessCardVO.m_dtBadness_bgDate = DateTime.MinValue;
            }
            #endregion

            #region 患者信息

            // Patient name and id are copied only together, when the name box has a Tag and
            // non-empty text. Otherwise m_strPatientId keeps the VO default, and m_mthSave returns
            // silently if that equals string.Empty.
            if (m_objViewer.txtPatientName.Tag != null
                && m_objViewer.txtPatientName.Text!=string.Empty)
            {
                p_objMedBadnessCardVO.m_strPatientName = m_objViewer.txtPatientName.Text;
                p_objMedBadnessCardVO.m_strPatientId = m_objViewer.txtPatientName.Tag.ToString();
            }

            p_objMedBadnessCardVO.m_strSex = m_objViewer.txtSex.Text;

            try
            {
                // Birth is parsed from a plain text box. m_mthVOToView fills that box as
                // "yyyy-MM-dd HH:mm", which parses back, and an empty box becomes
                // DateTime.MinValue.
                p_objMedBadnessCardVO.m_dtBirth = Convert.ToDateTime(m_objViewer.txtBirth.Text);
            }
            catch
            {
                p_objMedBadnessCardVO.m_dtBirth = DateTime.MinValue;
            }

            p_objMedBadnessCardVO.m_strRace = m_objViewer.txtRace.Text;

            try
            {
                // Weight is parsed as decimal with the current culture. For example, "62.5" gives
                // 62.5, while "" or "abc" throws and is stored as 0.
                p_objMedBadnessCardVO.m_decWeight = Convert.ToDecimal(m_objViewer.txtWeight.Text);
            }
            catch
            {
                p_objMedBadnessCardVO.m_decWeight = 0;
            }

            p_objMedBadnessCardVO.m_strContact = m_objViewer.txtContact.Text;

            // Family-history and personal-history groups use the same positional 1..3 encoding.
            if (m_objViewer.rdbIsbadness_family01.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_family = 1;
            else if (m_objViewer.rdbIsbadness_family02.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_family = 2;
            else if (m_objViewer.rdbIsbadness_family03.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_family = 3;

            if (m_objViewer.rdbIsbadness_his01.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_his = 1;
            else if (m_objViewer.rdbIsbadness_his02.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_his = 2;
            else if (m_objViewer.rdbIsbadness_his03.Checked == true)
                p_objMedBadnessCardVO.m_intIsBadness_his = 3;
            #endregion

            #region 不良反应事件名称

            p_objMedBadnessCardVO.m_strBadnessName = m_objViewer.txtBadnessName.Text;
            #endregion

            #region 发生时间和病历号

            // The occurrence time follows the same rule as the report date: an unparseable value
            // is stored as DateTime.MinValue, and m_mthVOToView then leaves the picker unchanged.
            try
            {
                p_objMedBadnessCardVO.m_dtpBadnessTime = Convert.ToDateTime(m_objViewer.dtpBadnessTime.Text);
            }
            catch
            {
                p_objMedBadnessCardVO.m_dtpBadnessTime = DateTime.MinValue;
            }

            p_objMedBadnessCardVO.m_strClinicNo = m_objViewer.txtClinicNo.Text;
            #endregion

            #region 不良反应/事件过程描述

            p_objMedBadnessCardVO.m_strBadnessDesc = m_objViewer.txtBadnessDesc.Text;
            #endregion

            #region 相关药品信息

            // Rebuilds the drug list from the grid only when the grid has at least one row. With
            // zero rows, m_lstBadnessMed stays whatever the new VO holds.
            if (m_objViewer.dgvBadnessMed.Rows.Count > 0)
            {
                // A new VO may have no list yet, so one is created here. Clear then guarantees the
                // list holds only rows gathered in this pass.
                if (p_objMedBadnessCardVO.m_lstBadnessMed == null)
                {
                    p_objMedBadnessCardVO.m_lstBadnessMed = new List<clsMedBadnessCardMedVO>();
                }
                p_objMedBadnessCardVO.m_lstBadnessMed.Clear();
                int intRows = m_objViewer.dgvBadnessMed.Rows.Count;
                // Rows are visited in display order, so the list keeps the order in which the grid
                // shows the drugs.
                for (int i = 0; i < intRows; i++)
                {
                    // Rows without a Tag, such as a row typed directly into the grid rather than
                    // added through m_mthAddMedToDgvMed, are skipped and never saved.
                    if (m_objViewer.dgvBadnessMed.Rows[i].Tag == null)
                        continue;

                    // The row's own Tag object is taken, not copied. Every assignment below
                    // therefore also changes the object the grid row holds, and that same object
                    // goes into the VO list.
                    clsMedBadnessCardMedVO objBadnessMed = m_objViewer.dgvBadnessMed.Rows[i].Tag as clsMedBadnessCardMedVO;

                    // Rows whose drug item id is empty are left out of the saved list.
                    if (objBadnessMed.m_strItemId == string.Empty)
                        continue;

                    // The drug type is read back from the cell text: "怀疑药品" becomes 1 and "并用药品"
                    // becomes 2, matching m_mthAddMedToDgvMed. Any other text leaves m_intType
                    // unchanged. EditedFormattedValue also catches a cell that is still being
                    // edited.
                    if (m_objViewer.dgvBadnessMed["colType", i].EditedFormattedValue.ToString().Trim() == "怀疑药品")
                        objBadnessMed.m_intType = 1;
                    else if (m_objViewer.dgvBadnessMed["colType", i].EditedFormattedValue.ToString().Trim() == "并用药品")
                        objBadnessMed.m_intType = 2;

                    // Every cell is read as its formatted string. This includes colProduct, which
                    // fills m_strProductorid with the displayed text rather than a separate id.
                    objBadnessMed.m_strItemName = m_objViewer.dgvBadnessMed["colItemName", i].EditedFormattedValue.ToString();
                    objBadnessMed.m_strItemCommonName = m_objViewer.dgvBadnessMed["colItemCommonName", i].EditedFormattedValue.ToString();
                    objBadnessMed.m_strProductorid = m_objViewer.dgvBadnessMed["colProduct", i].EditedFormattedValue.ToString();
                    objBadnessMed.m_strItemPh = m_objViewer.dgvBadnessMed["colItemPh", i].EditedFormattedValue.ToString();
                    objBadnessMed.m_strUsageName = m_objViewer.dgvBadnessMed["colUsage", i].EditedFormattedValue.ToString();

                    try
                    {
                        // An empty or non-numeric dosage becomes 0, and m_mthAddMedToDgvMed shows
                        // 0 as an empty cell, so a blank dosage round-trips as blank.
                        objBadnessMed.m_decDosage = Convert.ToDecimal(m_objViewer.dgvBadnessMed["colDosage", i].EditedFormattedValue.ToString());
                    }
                    catch
                    {
                        objBadnessMed.m_decDosage = 0;
                    }

                    objBadnessMed.m_strDosageUnit = m_objViewer.dgvBadnessMed["colDosageUnit", i].EditedFormattedValue.ToString();

                    try
                    {
                        // Begin and end times are parsed from the cell's formatted text. An empty
                        // cell becomes DateTime.MinValue, which m_mthAddMedToDgvMed shows as empty
                        // again.
                        objBadnessMed.m_dtUseBeginTime = Convert.ToDateTime(m_objViewer.dgvBadnessMed["colUseBeginTime", i].EditedFormattedValue.ToString());
                    }
                    catch
                    {
                        objBadnessMed.m_dtUseBeginTime = DateTime.MinValue;
                    }

                    try
                    {
                        objBadnessMed.m_dtUseEndTime = Convert.ToDateTime(m_objViewer.dgvBadnessMed["colUseEndTime", i].EditedFormattedValue.ToString());
                    }
                    catch
                    {
                        objBadnessMed.m_dtUseEndTime = DateTime.MinValue;
                    }

                    objBadnessMed.m_strUseReason = m_objViewer.dgvBadnessMed["colUseReason", i].EditedFormattedValue.ToString();
                    // Only rows that passed the Tag and item-id checks reach the list.
                    p_objMedBadnessCardVO.m_lstBadnessMed.Add(objBadnessMed);
                }

            }
            #endregion

            #region 过程转归

            // The outcome group uses positional 1..3.
            if (m_objViewer.rdbBadness_result_jg01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_result_jg = 1;
            else if (m_objViewer.rdbBadness_result_jg02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_result_jg = 2;
            else if (m_objViewer.rdbBadness_result_jg03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_result_jg = 3;

            p_objMedBadnessCardVO.m_strBadness_result_bx = m_objViewer.txtBadness_result_bx.Text;

            // Checkboxes are stored as 1 when checked and 0 otherwise, and m_mthVOToView treats
            // only 1 as checked.
            p_objMedBadnessCardVO.m_intBadness_result_isdead = m_objViewer.chkBadness_result_isdead.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_strBadness_result_deadreson = m_objViewer.txtBadness_result_deadreason.Text;

            try
            {
                p_objMedBadnessCardVO.m_dtBadness_result_deadtime = Convert.ToDateTime(m_objViewer.dtpBadness_result_deadtime.Text);
            }
            catch
            {
                p_objMedBadnessCardVO.m_dtBadness_result_deadtime = DateTime.MinValue;
            }
            #endregion

            #region 相关实验室检查

            p_objMedBadnessCardVO.m_strIllnessOld = m_objViewer.txtIllnessOld.Text;

            // This group has four options, encoded 1..4.
            if (m_objViewer.rdbIllnessOld_inf_yx01.Checked == true)
                p_objMedBadnessCardVO.m_intIllnessOld_inf = 1;
            else if (m_objViewer.rdbIllnessOld_inf_yx02.Checked == true)
                p_objMedBadnessCardVO.m_intIllnessOld_inf = 2;
            else if (m_objViewer.rdbIllnessOld_inf_yx03.Checked == true)
                p_objMedBadnessCardVO.m_intIllnessOld_inf = 3;
            else if (m_objViewer.rdbIllnessOld_inf_yx04.Checked == true)
                p_objMedBadnessCardVO.m_intIllnessOld_inf = 4;

            // This value is the caption text of chkIllnessOld_inf_bx, not a checked state, and
            // m_mthVOToView writes it back to that same caption.
            p_objMedBadnessCardVO.m_strIllnessOld_inf_bx = m_objViewer.chkIllnessOld_inf_bx.Text;
            p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead = m_objViewer.chkIllnessOld_inf_isdead.Checked ? 1 : 0;
            #endregion

            #region 停药再用
            // The two re-challenge groups each use positional 1..3.
            if (m_objViewer.rdbBadness_samein01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_samein = 1;
            else if (m_objViewer.rdbBadness_samein02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_samein = 2;
            else if (m_objViewer.rdbBadness_samein03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_samein = 3;

            if (m_objViewer.rdbBadness_sameout01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_sameout = 1;
            else if (m_objViewer.rdbBadness_sameout02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_sameout = 2;
            else if (m_objViewer.rdbBadness_sameout03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_sameout = 3;
            #endregion

            #region 报告评价（报告表单位）

            // Each of the four evaluation groups has six buttons, stored as 1..6, and each is
            // followed by its own signer picker.
            if (m_objViewer.rdbEvaluate_bgr01.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 1;
            else if (m_objViewer.rdbEvaluate_bgr02.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 2;
            else if (m_objViewer.rdbEvaluate_bgr03.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 3;
            else if (m_objViewer.rdbEvaluate_bgr04.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 4;
            else if (m_objViewer.rdbEvaluate_bgr05.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 5;
            else if (m_objViewer.rdbEvaluate_bgr06.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgr = 6;

            // Signer pickers follow the department rule: name from SelectedText and employee id
            // from Tag, copied only when both Tag and SelectedValue are present.
            if (m_objViewer.txtEvaluate_bgrqm.Tag != null
                && m_objViewer.txtEvaluate_bgrqm.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strEvaluate_bgrqmName = m_objViewer.txtEvaluate_bgrqm.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strEvaluate_bgrqm = m_objViewer.txtEvaluate_bgrqm.Tag.ToString();
            }
            #endregion

            #region 报告评价（取得报告表单位）

            if (m_objViewer.rdbEvaluate_bgdw01.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 1;
            else if (m_objViewer.rdbEvaluate_bgdw02.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 2;
            else if (m_objViewer.rdbEvaluate_bgdw03.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 3;
            else if (m_objViewer.rdbEvaluate_bgdw04.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 4;
            else if (m_objViewer.rdbEvaluate_bgdw05.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 5;
            else if (m_objViewer.rdbEvaluate_bgdw06.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_bgdw = 6;

            if (m_objViewer.txtEvaluate_bgdwqm.Tag != null
                && m_objViewer.txtEvaluate_bgdwqm.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName = m_objViewer.txtEvaluate_bgdwqm.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strEvaluate_bgdwqm = m_objViewer.txtEvaluate_bgdwqm.Tag.ToString();
            }
            #endregion

            #region 报告评价（市级药品监督管理部门）

            if (m_objViewer.rdbEvaluate_sjjg01.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 1;
            else if (m_objViewer.rdbEvaluate_sjjg02.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 2;
            else if (m_objViewer.rdbEvaluate_sjjg03.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 3;
            else if (m_objViewer.rdbEvaluate_sjjg04.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 4;
            else if (m_objViewer.rdbEvaluate_sjjg05.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 5;
            else if (m_objViewer.rdbEvaluate_sjjg06.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_sjjg = 6;

            if (m_objViewer.txtEvaluate_sjjgqm.Tag != null
                && m_objViewer.txtEvaluate_sjjgqm.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName = m_objViewer.txtEvaluate_sjjgqm.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strEvaluate_sjjgqm = m_objViewer.txtEvaluate_sjjgqm.Tag.ToString();
            }
            #endregion

            #region 报告评价（国家药品不良反应监测中心）

            if (m_objViewer.rdbEvaluate_gjjg01.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 1;
            else if (m_objViewer.rdbEvaluate_gjjg02.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 2;
            else if (m_objViewer.rdbEvaluate_gjjg03.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 3;
            else if (m_objViewer.rdbEvaluate_gjjg04.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 4;
            else if (m_objViewer.rdbEvaluate_gjjg05.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 5;
            else if (m_objViewer.rdbEvaluate_gjjg06.Checked == true)
                p_objMedBadnessCardVO.m_intEvaluate_gjjg = 6;

            if (m_objViewer.txtEvaluate_gjjgqm.Tag != null
                && m_objViewer.txtEvaluate_gjjgqm.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName = m_objViewer.txtEvaluate_gjjgqm.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strEvaluate_gjjgqm = m_objViewer.txtEvaluate_gjjgqm.Tag.ToString();
            }
            #endregion

            #region 患者姓名与身份证号

            // This group has only two buttons, so only 1 or 2 can be stored here.
            if (m_objViewer.rdbBadness_hlsjgx01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_hlsjgx = 1;
            else if (m_objViewer.rdbBadness_hlsjgx02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_hlsjgx = 2;
            #endregion

            #region 报告单位评价(报告类型)

            // The report-type group uses positional 1..3.
            if (m_objViewer.rdbBadness_blfylx01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_blfylx = 1;
            else if (m_objViewer.rdbBadness_blfylx02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_blfylx = 2;
            else if (m_objViewer.rdbBadness_blfylx03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_blfylx = 3;
            #endregion

            #region 新药监测期情况

            // The next two groups each have four buttons, stored as 1..4.
            if (m_objViewer.rdbBadness_xshjq01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_xshjq = 1;
            else if (m_objViewer.rdbBadness_xshjq02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_xshjq = 2;
            else if (m_objViewer.rdbBadness_xshjq03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_xshjq = 3;
            else if (m_objViewer.rdbBadness_xshjq04.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_xshjq = 4;
            #endregion

            #region 超出药品说明书适应症情况

            if (m_objViewer.rdbBadness_cxtys01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_cxtysj = 1;
            else if (m_objViewer.rdbBadness_cxtys02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_cxtysj = 2;
            else if (m_objViewer.rdbBadness_cxtys03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_cxtysj = 3;
            else if (m_objViewer.rdbBadness_cxtys04.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_cxtysj = 4;
            #endregion

            #region 其它药品影响情况

            // The remaining groups follow the same pattern: three buttons here and four for the
            // report source.
            if (m_objViewer.rdbBadness_qtyxjs01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_qtyxjs = 1;
            else if (m_objViewer.rdbBadness_qtyxjs02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_qtyxjs = 2;
            else if (m_objViewer.rdbBadness_qtyxjs03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_qtyxjs = 3;
            #endregion

            #region 报告来源

            if (m_objViewer.rdbBadness_bgrzy01.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_bgrzy = 1;
            else if (m_objViewer.rdbBadness_bgrzy02.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_bgrzy = 2;
            else if (m_objViewer.rdbBadness_bgrzy03.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_bgrzy = 3;
            else if (m_objViewer.rdbBadness_bgrzy04.Checked == true)
                p_objMedBadnessCardVO.m_intBadness_bgrzy = 4;
            #endregion

            #region 报告人职务职称

            p_objMedBadnessCardVO.m_strBadness_bgrzwzc = m_objViewer.txtBadness_bgrzwzc.Text;
            #endregion

            #region 报告人签名

            // The reporter signature is the only signer that m_mthSave requires. If this block
            // does not set m_strBadness_bgrqm, the save stops with a message.
            if (m_objViewer.txtBadness_bgrqm.Tag != null
                && m_objViewer.txtBadness_bgrqm.SelectedValue.Trim() != string.Empty)
            {
                p_objMedBadnessCardVO.m_strBadness_bgrqmName = m_objViewer.txtBadness_bgrqm.SelectedText.Trim();
                p_objMedBadnessCardVO.m_strBadness_bgrqm = m_objViewer.txtBadness_bgrqm.Tag.ToString();
            }
            #endregion

            // Five independent checkboxes, each stored as its own 1/0 flag; any number of them can
            // be set together.
            p_objMedBadnessCardVO.m_intBadnessType01 = m_objViewer.chkBadness_type01.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType02 = m_objViewer.chkBadness_type02.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType03 = m_objViewer.chkBadness_type03.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType04 = m_objViewer.chkBadness_type04.Checked ? 1 : 0;
            p_objMedBadnessCardVO.m_intBadnessType05 = m_objViewer.chkBadness_type05.Checked ? 1 : 0;
        }

        #endregion

        #region VO转到界面视图

        /// <summary>
        /// VO转到界面视图
        /// </summary>
        /// <param name="p_objMedBadnessCardVO">不良反应卡VO</param>
        internal void m_mthVOToView(clsMedBadnessCardVO p_objMedBadnessCardVO)
        {
            // A null VO changes nothing, so the form keeps its current contents.
            if (p_objMedBadnessCardVO == null)
                return;

            #region 报告级别

            // Only values 1..3 check a button. A value such as 0 matches no case and does not
            // clear an earlier choice, so loading onto a used form can leave an old selection
            // showing.
            switch (p_objMedBadnessCardVO.m_intLevel)
            {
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
            #endregion

            #region 报告类别

            switch (p_objMedBadnessCardVO.m_intNature)
            {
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
            #endregion

            #region 报告单位

            // Picker name and Tag are written separately. m_mthViewToVO reads the id from Tag, so
            // the Tag assignment is what carries the department id back on the next save.
            m_objViewer.txtCode.Text = p_objMedBadnessCardVO.m_strCode;
            m_objViewer.txtUnitName.Text = p_objMedBadnessCardVO.m_strUnitName;
            m_objViewer.txtDeptId.SelectedText = p_objMedBadnessCardVO.m_strDeptName;
            m_objViewer.txtDeptId.Tag = p_objMedBadnessCardVO.m_strDeptId;
            m_objViewer.txtPhone.Text = p_objMedBadnessCardVO.m_strPhone;
            // A MinValue report date is skipped, leaving the picker's current text. Birth, further
            // down, is cleared to "" instead.
            if (p_objMedBadnessCardVO.m_dtBadness_bgDate != DateTime.MinValue)
                m_objViewer.dtpBadness_bgDate.Text = p_objMedBadnessCardVO.m_dtBadness_bgDate.ToString("yyyy-MM-dd HH:mm");
            #endregion

            #region 患者信息

            m_objViewer.txtPatientName.Text = p_objMedBadnessCardVO.m_strPatientName;
            m_objViewer.txtPatientName.Tag = p_objMedBadnessCardVO.m_strPatientId;
            m_objViewer.txtSex.Text = p_objMedBadnessCardVO.m_strSex;

            // Birth is written in the same format that m_mthViewToVO parses, and a MinValue birth
            // empties the box.
            if(p_objMedBadnessCardVO.m_dtBirth!=DateTime.MinValue)
                m_objViewer.txtBirth.Text = p_objMedBadnessCardVO.m_dtBirth.ToString("yyyy-MM-dd HH:mm");
            else
                m_objViewer.txtBirth.Text = "";
            
            m_objViewer.txtRace.Text = p_objMedBadnessCardVO.m_strRace;
            // Weight is always written, so a stored 0 shows as "0". Dosage in the grid is shown as
            // blank instead.
            m_objViewer.txtWeight.Text = p_objMedBadnessCardVO.m_decWeight.ToString();
            m_objViewer.txtContact.Text = p_objMedBadnessCardVO.m_strContact;

            switch (p_objMedBadnessCardVO.m_intIsBadness_family)
            {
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
            #endregion

            #region 不良反应事件名称

            m_objViewer.txtBadnessName.Text = p_objMedBadnessCardVO.m_strBadnessName;
            #endregion

            #region 发生时间和病历号

            // The occurrence time is written only when it is set; otherwise the picker keeps its
            // existing text.
            if (p_objMedBadnessCardVO.m_dtpBadnessTime != DateTime.MinValue)
                m_objViewer.dtpBadnessTime.Text = p_objMedBadnessCardVO.m_dtpBadnessTime.ToString("yyyy-MM-dd HH:mm");
            m_objViewer.txtClinicNo.Text = p_objMedBadnessCardVO.m_strClinicNo;
            #endregion

            #region 不良反应/事件过程描述

            m_objViewer.txtBadnessDesc.Text = p_objMedBadnessCardVO.m_strBadnessDesc;
            #endregion

            #region 相关药品信息

            // The grid is cleared before it is refilled, so loading a card replaces the drug rows
            // instead of adding to them.
            m_objViewer.dgvBadnessMed.Rows.Clear();

            // Each drug goes through m_mthAddMedToDgvMed, which also stores the VO in the row Tag
            // that m_mthViewToVO and m_mthDeleteMed depend on.
            if (p_objMedBadnessCardVO.m_lstBadnessMed != null && p_objMedBadnessCardVO.m_lstBadnessMed.Count > 0)
            {
                int intCount = p_objMedBadnessCardVO.m_lstBadnessMed.Count;
                for (int i = 0; i < intCount; i++)
                {
                    m_mthAddMedToDgvMed(p_objMedBadnessCardVO.m_lstBadnessMed[i]);
                }
            }
            #endregion

            #region 过程转归

            // The outcome, death flag, death reason and death time mirror the reading logic. The
            // death time is skipped when it is MinValue.
            switch (p_objMedBadnessCardVO.m_intBadness_result_jg)
            {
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

            m_objViewer.txtBadness_result_bx.Text = p_objMedBadnessCardVO.m_strBadness_result_bx;
            m_objViewer.chkBadness_result_isdead.Checked = p_objMedBadnessCardVO.m_intBadness_result_isdead == 1;
            m_objViewer.txtBadness_result_deadreason.Text = p_objMedBadnessCardVO.m_strBadness_result_deadreson;
            if (p_objMedBadnessCardVO.m_dtBadness_result_deadtime != DateTime.MinValue)
                m_objViewer.dtpBadness_result_deadtime.Text = p_objMedBadnessCardVO.m_dtBadness_result_deadtime.ToString("yyyy-MM-dd HH:mm");
            #endregion

            #region 相关实验室检查

            m_objViewer.txtIllnessOld.Text = p_objMedBadnessCardVO.m_strIllnessOld;

            // Four-way group; only values 1..4 select a button.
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
            // Writes the stored string into the checkbox caption, mirroring where m_mthViewToVO
            // reads it from.
            m_objViewer.chkIllnessOld_inf_bx.Text = p_objMedBadnessCardVO.m_strIllnessOld_inf_bx;
            m_objViewer.chkIllnessOld_inf_isdead.Checked = p_objMedBadnessCardVO.m_intIllnessOld_inf_isdead == 1;
            #endregion

            #region 停药再用

            // Re-challenge groups: values outside 1..3 leave the group untouched.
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
            #endregion

            #region 报告评价（报告表单位）

            // Six-way evaluation; values outside 1..6 select nothing.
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

            // The signer name goes into SelectedText and the employee id into Tag, matching how
            // m_mthViewToVO reads them back.
            m_objViewer.txtEvaluate_bgrqm.SelectedText = p_objMedBadnessCardVO.m_strEvaluate_bgrqmName;
            m_objViewer.txtEvaluate_bgrqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_bgrqm;
            #endregion

            #region 报告评价（取得报告表单位）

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

            m_objViewer.txtEvaluate_bgdwqm.SelectedText = p_objMedBadnessCardVO.m_strEvaluate_bgdwqmName;
            m_objViewer.txtEvaluate_bgdwqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_bgdwqm;
            #endregion

            #region 报告评价（市级药品监督管理部门）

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

            m_objViewer.txtEvaluate_sjjgqm.SelectedText = p_objMedBadnessCardVO.m_strEvaluate_sjjgqmName;
            m_objViewer.txtEvaluate_sjjgqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_sjjgqm;
            #endregion

            #region 报告评价（国家药品不良反应监测中心）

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

            m_objViewer.txtEvaluate_gjjgqm.SelectedText = p_objMedBadnessCardVO.m_strEvaluate_gjjgqmName;
            m_objViewer.txtEvaluate_gjjgqm.Tag = p_objMedBadnessCardVO.m_strEvaluate_gjjgqm;
            #endregion

            #region 患者姓名与身份证号

            // Only 1 and 2 are handled for this two-button group.
            switch (p_objMedBadnessCardVO.m_intBadness_hlsjgx)
            {
                case 1:
                    m_objViewer.rdbBadness_hlsjgx01.Checked = true;
                    break;
                case 2:
                    m_objViewer.rdbBadness_hlsjgx02.Checked = true;
                    break;
            }
            #endregion

            #region 报告单位评价(报告类型)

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
            #endregion

            #region 新药监测期情况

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
            #endregion

            #region 超出药品说明书适应症情况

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
            #endregion

            #region 其它药品影响情况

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
            #endregion

            #region 报告来源

            // Report source accepts 1..4.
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
            #endregion

            #region 报告人职务职称

            m_objViewer.txtBadness_bgrzwzc.Text = p_objMedBadnessCardVO.m_strBadness_bgrzwzc;
            #endregion

            #region 报告人签名

            // Restores the reporter signature so that a reloaded card can pass m_mthSave's signer
            // check without being picked again.
            m_objViewer.txtBadness_bgrqm.SelectedText = p_objMedBadnessCardVO.m_strBadness_bgrqmName;
            m_objViewer.txtBadness_bgrqm.Tag = p_objMedBadnessCardVO.m_strBadness_bgrqm;
            #endregion

            // Each flag is checked only when it equals exactly 1.
            m_objViewer.chkBadness_type01.Checked = p_objMedBadnessCardVO.m_intBadnessType01 == 1;
            m_objViewer.chkBadness_type02.Checked = p_objMedBadnessCardVO.m_intBadnessType02 == 1;
            m_objViewer.chkBadness_type03.Checked = p_objMedBadnessCardVO.m_intBadnessType03 == 1;
            m_objViewer.chkBadness_type04.Checked = p_objMedBadnessCardVO.m_intBadnessType04 == 1;
            m_objViewer.chkBadness_type05.Checked = p_objMedBadnessCardVO.m_intBadnessType05 == 1;
        }

        #endregion

        #region 添加药品到不良药品列表中

        /// <summary>
        /// 添加药品到不良药品列表中
        /// </summary>
        /// <param name="p_objMedBadnessCardMedVO_Med">药品VO</param>
        private void m_mthAddMedToDgvMed(clsMedBadnessCardMedVO p_objMedBadnessCardMedVO_Med)
        {
            // A null drug VO adds no row, which covers a query dialog that returns no selection.
            if (p_objMedBadnessCardMedVO_Med == null)
                return;

            // Rows.Add() returns the index of the new row, and that index addresses every cell
            // write below.
            int i = m_objViewer.dgvBadnessMed.Rows.Add();

            // Type 1 or 2 becomes the label text that m_mthViewToVO maps back to a number. Any
            // other type leaves the cell empty, and a later read keeps the VO's existing type.
            switch (p_objMedBadnessCardMedVO_Med.m_intType)
            {
                case 1:
                    m_objViewer.dgvBadnessMed["colType", i].Value = "怀疑药品";
                    break;
                case 2:
                    m_objViewer.dgvBadnessMed["colType", i].Value = "并用药品";
                    break;
            }

            m_objViewer.dgvBadnessMed["colItemName", i].Value = p_objMedBadnessCardMedVO_Med.m_strItemName;
            m_objViewer.dgvBadnessMed["colItemCommonName", i].Value = p_objMedBadnessCardMedVO_Med.m_strItemCommonName;

            m_objViewer.dgvBadnessMed["colProduct", i].Value = p_objMedBadnessCardMedVO_Med.m_strProductorid;
            
            m_objViewer.dgvBadnessMed["colItemPh", i].Value = p_objMedBadnessCardMedVO_Med.m_strItemPh;
            m_objViewer.dgvBadnessMed["colUsage", i].Value = p_objMedBadnessCardMedVO_Med.m_strUsageName;
            // A zero dosage is shown as an empty cell. For example, 0 shows as "" and 2.5 shows as
            // "2.5".
            if (p_objMedBadnessCardMedVO_Med.m_decDosage != 0)
                m_objViewer.dgvBadnessMed["colDosage", i].Value = p_objMedBadnessCardMedVO_Med.m_decDosage.ToString();
            else
                m_objViewer.dgvBadnessMed["colDosage", i].Value = string.Empty;

            m_objViewer.dgvBadnessMed["colDosageUnit", i].Value = p_objMedBadnessCardMedVO_Med.m_strDosageUnit;

            // Set dates are stored as DateTime values in the cell, and m_mthViewToVO later parses
            // their formatted text. MinValue is shown as an empty string.
            if (p_objMedBadnessCardMedVO_Med.m_dtUseBeginTime != DateTime.MinValue)
                m_objViewer.dgvBadnessMed["colUseBeginTime", i].Value = p_objMedBadnessCardMedVO_Med.m_dtUseBeginTime;
            else
                m_objViewer.dgvBadnessMed["colUseBeginTime", i].Value = string.Empty;

            if (p_objMedBadnessCardMedVO_Med.m_dtUseEndTime != DateTime.MinValue)
                m_objViewer.dgvBadnessMed["colUseEndTime", i].Value = p_objMedBadnessCardMedVO_Med.m_dtUseEndTime;
            else
                m_objViewer.dgvBadnessMed["colUseEndTime", i].Value = string.Empty;

            m_objViewer.dgvBadnessMed["colUseReason", i].Value = p_objMedBadnessCardMedVO_Med.m_strUseReason;

            // The Tag is set last and holds this same VO object. Reading, deleting and usage
            // lookup all find the row's drug through it.
            m_objViewer.dgvBadnessMed.Rows[i].Tag = p_objMedBadnessCardMedVO_Med;
        }
        #endregion

        #region 审核

        /// <summary>
        /// Asks whether the card passes audit and sends the result for the given record id with the
        /// logged-in employee's id and name.
        /// </summary>
        internal void m_mthAuditing(string p_strSeqId)
        {
            // An empty record id means the card has not been saved yet, so there is nothing to
            // audit.
            if (p_strSeqId == string.Empty)
                return;

            // Yes keeps the default 1 (pass), No sends -1, and Cancel leaves without calling the
            // domain.
            int intIsPass = 1;
            DialogResult drlTemp = MessageBox.Show("是否通过审核?", "操作询问"
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (drlTemp == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else if (drlTemp == System.Windows.Forms.DialogResult.No)
            {
                intIsPass = -1;
            }

            // Any positive return counts as success; zero or a negative value shows the failure
            // message.
            long lngRes = m_objDomain.m_lngAuditingMedbadnessCard(p_strSeqId, intIsPass,
                    m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName);

            if (lngRes > 0)
                MessageBox.Show("审核成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("审核失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region 保存

        /// <summary>
        /// Saves the card shown on the form. When p_strSeqId is empty a new record is inserted and
        /// its id is written back to the caller; otherwise the record with that id is updated.
        /// </summary>
        internal void m_mthSave(ref string p_strSeqId)
        {
            clsMedBadnessCardVO objMedBadnessCardVO = null;
            // The VO is rebuilt from the form on every save, so unsaved grid edits and picker
            // choices are included.
            m_mthViewToVO(out objMedBadnessCardVO);

            // m_mthViewToVO always assigns a new VO; the practical stop here is an empty patient
            // id, which ends the save without any message.
            if (objMedBadnessCardVO == null || objMedBadnessCardVO.m_strPatientId == string.Empty)
                return;

            // A report date that was empty or unparseable arrives as MinValue and blocks the save.
            if (objMedBadnessCardVO.m_dtBadness_bgDate == DateTime.MinValue)
            {
                MessageBox.Show("请选择报告日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A reporter signer must have been chosen from the picker, since this id is only set
            // from its Tag.
            if (objMedBadnessCardVO.m_strBadness_bgrqm == string.Empty)
            {
                MessageBox.Show("报告人签名不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            bool blnRes = false;
            // Insert path, taken when the card has no record id yet.
            if (p_strSeqId == string.Empty)
            {
                string strSeqId = string.Empty;

                long lngRes = 0;
                Inf_clsMedBadnessCardSvc objSvc = null;
                try
                {
                    // A new service proxy is created for each call. The global Hjalriria id is
                    // passed with the VO, and the new record id comes back through strSeqId.
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                    lngRes = objSvc.m_lngInserMedbadnessCard(
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objMedBadnessCardVO, out strSeqId);

                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    // The finally block only drops the local proxy reference; no close or dispose
                    // call is made.
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                // The caller's id is replaced only on success, so the next save of the same form
                // goes down the update path instead of inserting again.
                if (lngRes > 0)
                {
                    p_strSeqId = strSeqId;
                    blnRes = true;
                }
            }
            else
            {
                // Update path: the existing id is put into the VO so the update call receives the
                // record id inside the card.
                objMedBadnessCardVO.m_strSeqId = p_strSeqId;

                long lngRes = 0;
                Inf_clsMedBadnessCardSvc objSvc = null;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                    // Same per-call proxy and Hjalriria id as the insert; there is no out id
                    // because the record already has one.
                    lngRes = objSvc.m_lngUpdateMedbadnessCard(
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objMedBadnessCardVO);
                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                if (lngRes > 0)
                {
                    blnRes = true;
                }
            }

            // Both paths end here, so the user sees one success or failure message per save.
            if (blnRes)
                MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
        #endregion

        #region 添加怀疑药品

        /// <summary>
        /// Opens the drug query dialog and, if it returns OK, appends its selected drug as a new
        /// grid row with that VO in the row Tag.
        /// </summary>
        internal void m_mthAddMed()
        {
            frmMedBadnessCard_QueryMed frmQueryMed = new frmMedBadnessCard_QueryMed();
            if (frmQueryMed.ShowDialog() == DialogResult.OK)
            {
                m_mthAddMedToDgvMed(frmQueryMed.MedBadnessCardMedVO_Med);
            }
        }
        #endregion

        #region 删除怀疑药品

        /// <summary>
        /// Removes the row of the current cell, but only when that row is in range, has a Tag and
        /// its drug has a non-empty item id. Any other row is left in place and no message is
        /// shown.
        /// </summary>
        internal void m_mthDeleteMed()
        {
            if (m_objViewer.dgvBadnessMed.CurrentCell == null)
                return;

            int intRowIndex = m_objViewer.dgvBadnessMed.CurrentCell.RowIndex;
            if (intRowIndex >= m_objViewer.dgvBadnessMed.Rows.Count)
                return;

            if (m_objViewer.dgvBadnessMed.Rows[intRowIndex].Tag == null)
                return;

            clsMedBadnessCardMedVO objBadnessCardMed = m_objViewer.dgvBadnessMed.Rows[intRowIndex].Tag as clsMedBadnessCardMedVO;
            // This reads m_strItemId on the casted Tag, so it assumes the Tag is the drug VO
            // placed there by m_mthAddMedToDgvMed.
            if (objBadnessCardMed.m_strItemId == string.Empty)
                return;

            m_objViewer.dgvBadnessMed.Rows.RemoveAt(intRowIndex);
        }
        #endregion

        #region 初始化界面数据

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        internal void m_mthInitView()
        {
            m_mthInitOpDept();
            m_mthInitOpDoc();

        }

        #region 门诊执行科室
        /// <summary>
        /// 初始化门诊医生下拉框
        /// </summary>
        public void m_mthInitOpDoc()
        {            
            clsOpdBase objOPDBase = new clsOpdBase();
            DataTable dtbDocList=new DataTable();
            // The return code is not inspected; the table is bound whatever the call returned.
            long lngRes = objOPDBase.m_lngGetOPDoctor(m_objViewer.LoginInfo.m_strHjalririaId, "", out dtbDocList);

            // The ID column has width 0, so it stays in the picker's filter columns without being
            // shown.
            TextBoxFilterColumn[] filterColumns = new TextBoxFilterColumn[]
            {
                new TextBoxFilterColumn("empid_chr", "ID",0),
                new TextBoxFilterColumn("empno_chr", "员工号",80),
                new TextBoxFilterColumn("lastname_vchr", "姓名",120),
                new TextBoxFilterColumn("pycode_chr", "拼音码",80)
            };

            // The same configuration is repeated for each signer picker below, so all of them list
            // the same employees.
            this.m_objViewer.txtEvaluate_bgrqm.Columns.AddRange(filterColumns);
            this.m_objViewer.txtEvaluate_bgrqm.ValueMember = "empid_chr";
            this.m_objViewer.txtEvaluate_bgrqm.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtEvaluate_bgrqm.DataSource = dtbDocList;

            this.m_objViewer.txtEvaluate_bgdwqm.Columns.AddRange(filterColumns);
            this.m_objViewer.txtEvaluate_bgdwqm.ValueMember = "empid_chr";
            this.m_objViewer.txtEvaluate_bgdwqm.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtEvaluate_bgdwqm.DataSource = dtbDocList;

            this.m_objViewer.txtEvaluate_sjjgqm.Columns.AddRange(filterColumns);
            this.m_objViewer.txtEvaluate_sjjgqm.ValueMember = "empid_chr";
            this.m_objViewer.txtEvaluate_sjjgqm.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtEvaluate_sjjgqm.DataSource = dtbDocList;

            this.m_objViewer.txtEvaluate_gjjgqm.Columns.AddRange(filterColumns);
            this.m_objViewer.txtEvaluate_gjjgqm.ValueMember = "empid_chr";
            this.m_objViewer.txtEvaluate_gjjgqm.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtEvaluate_gjjgqm.DataSource = dtbDocList;

            this.m_objViewer.txtBadness_bgrqm.Columns.AddRange(filterColumns);
            this.m_objViewer.txtBadness_bgrqm.ValueMember = "empid_chr";
            this.m_objViewer.txtBadness_bgrqm.DisplayMember = "lastname_vchr";
            this.m_objViewer.txtBadness_bgrqm.DataSource = dtbDocList;
        }        
        /// <summary>
        /// 初始化门诊科室下拉框
        /// </summary>
        public void m_mthInitOpDept()
        {
            DataTable dtbDeptList = null;

            clsOpdBase objOPDBase = new clsOpdBase();
            // Departments are fetched for the logged-in user's Hjalriria id; the return code is
            // ignored.
            objOPDBase.m_lngGetOpDept(m_objViewer.LoginInfo.m_strHjalririaId
                                                   , out dtbDeptList);

            TextBoxFilterColumn[] filterColumns = new TextBoxFilterColumn[]
            {
                new TextBoxFilterColumn("deptid_chr", "ID",0),
                new TextBoxFilterColumn("code_vchr", "科室编码",80),
                new TextBoxFilterColumn("deptname_vchr", "科室名称",120),
                new TextBoxFilterColumn("pycode_chr", "拼音码",80)
            };
            this.m_objViewer.txtDeptId.Columns.AddRange(filterColumns);
            this.m_objViewer.txtDeptId.ValueMember = "deptid_chr";
            this.m_objViewer.txtDeptId.DisplayMember = "deptname_vchr";
            this.m_objViewer.txtDeptId.DataSource = dtbDeptList;
        }
        #endregion

        /// <summary>
        /// Runs the duplicate-code check for the current record id and the trimmed code. On a hit
        /// it focuses the code box and warns, but nothing here blocks a later save.
        /// </summary>
        internal void m_mthCheckCode(string p_strSeqId)
        {
            if (m_blnCheckCode(p_strSeqId, m_objViewer.txtCode.Text.Trim()))
            {
                // Focus is set before the modal message, so the cursor is already in the code box
                // when the message is closed.
                m_objViewer.txtCode.Focus();
                MessageBox.Show("该编码已存在，请修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 检查编码是否已经存在
        /// </summary>
        /// <param name="p_strSeqId">不良反应记录id</param>
        /// <param name="p_strCode">编码</param>
        public bool m_blnCheckCode(string p_strSeqId,string p_strCode)
        {
            bool blnRes = false;

            Inf_clsMedBadnessCardSvc objSvc = null;
            try
            {
                objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedBadnessCardSvc>();
                blnRes = objSvc.m_blnCheckCode(
                    p_strSeqId,
                    p_strCode,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            return blnRes;
        }
        #endregion

        #region 查询给药途径

        /// <summary>
        /// Opens the usage query for the drug in the current row, filtered by that drug's item id.
        /// On OK it stores the chosen usage id and name in the row's VO and writes the name into
        /// the colUsage cell.
        /// </summary>
        internal void m_mthMedUsageQuery()
        {
            if (m_objViewer.dgvBadnessMed.CurrentCell == null)
                return;

            int intRows = m_objViewer.dgvBadnessMed.CurrentCell.RowIndex;

            // Rows out of range or without a Tag are ignored, because the dialog needs the item id
            // held on the row's VO.
            if (intRows >= m_objViewer.dgvBadnessMed.Rows.Count
                || m_objViewer.dgvBadnessMed.Rows[intRows].Tag == null)
                return;

            clsMedBadnessCardMedVO objTag = m_objViewer.dgvBadnessMed.Rows[intRows].Tag as clsMedBadnessCardMedVO;

            frmMedBadnessCard_QueryUsage frmQueryUsage = new frmMedBadnessCard_QueryUsage();
            frmQueryUsage.ItemId = objTag.m_strItemId;
            if (frmQueryUsage.ShowDialog() == DialogResult.OK)
            {
                clsUsageType_VO objQueryUsageVo = frmQueryUsage.UsageTypeVO;

                // The usage id is kept only on the Tag VO. m_mthViewToVO later overwrites only the
                // name from the cell, so this id is carried through to the save by the shared
                // object.
                objTag.m_strUsageId = objQueryUsageVo.m_strUsageID;
                objTag.m_strUsageName = objQueryUsageVo.m_strUsageName;

                m_objViewer.dgvBadnessMed.Rows[intRows].Cells["colUsage"].Value = objQueryUsageVo.m_strUsageName;
            }
        }

        #endregion

        #endregion

        #region 设置GUI外观

        /// <summary>
        /// The base class is called first, and then the MDI child is cast to frmMedBadnessCard. A
        /// form of any other type throws InvalidCastException here, and m_objViewer stays null.
        /// </summary>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmMedBadnessCard)frmMDI_Child_Base_in;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_MedBadnessCard()
        {
            // Only the domain object is created here. The form reference comes later, from
            // Set_GUI_Apperance.
            this.m_objDomain = new clsDcl_MedBadnessCard();
        }
        #endregion
    }
    #endregion
}
