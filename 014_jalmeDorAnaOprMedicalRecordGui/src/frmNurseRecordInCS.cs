/*
 * Event handlers for a nurse record form split across partial class files; they act on its
 * controls and on the controller held in m_objController. Double-clicking the blood-pressure boxes
 * asks the controller to fetch start or end values, but only when a system setting for the current
 * hjalriria allows it. Check boxes enable, disable and often clear the inputs that depend on them.
 * Two selector combos decide which pick list is visible, and picks from those lists are appended
 * as text to m_txTemp or m_rtbTemp2. A context menu gives cut, copy, paste and select-all for
 * m_rtbTemp2, and a right-click on a radio button unchecks it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using jalmeDor;

using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Common.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

using jalmeDor.Ana.Control;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    public partial class frmNurseRecordInCS : frmAneViewBase
    {
        /// <summary>
        /// Shared by several boxes. Whatever raises this event must be a
        /// jalmeDor.Base.Control.ctlComboBox, or the cast throws InvalidCastException.
        /// </summary>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // The list is filled each time a box drops down, just before it opens, so its items
            // come from whatever m_mthSetComboBoxListItem builds at that moment rather than at
            // form load.
            m_mthSetComboBoxListItem((jalmeDor.Base.Control.ctlComboBox) sender);
        }

        /// <summary>
        /// 取回开始血压
        /// </summary>
        private void m_txtbloodpaDbp_DoubleClick(object sender, EventArgs e)
        {

            // Fetching the start values is gated by system setting 6012 for the current hjalriria.
            // Only the exact string "1" triggers the fetch, and any other value, including null,
            // silently does nothing.
            string strSetting = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strSetting == "1")
            {
                m_objController.m_mthGetRecordStartInfo();
            }
        }

        /// <summary>
        /// 取回结束血压
        /// </summary>
        private void m_txtEndbloodpaDbp_DoubleClick(object sender, EventArgs e)
        {
            // Same gate as the start handler, but keyed on setting "6013": only the exact string
            // "1" makes the controller fetch the end values, and any other result, null included,
            // does nothing.
            string strSetting = clsGlobalParameterSettingTool.s_strGetSysSettingValue("6013", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (strSetting == "1")
            {
                m_objController.m_mthGetRecordEndInfo();
            }
        }

        /// <summary>
        /// Only toggles whether groupBox10 can be used; unlike most check-box handlers below, it
        /// clears nothing, so values already typed in the group stay and are kept while it is
        /// disabled.
        /// </summary>
        private void m_chkHemostasisuseY1_CheckedChanged(object sender, EventArgs e)
        {
            groupBox10.Enabled = m_chkHemostasisuseY1.Checked;
        }


        /// <summary>
        /// All of the work happens in the controller; the form only forwards the click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            m_objController.m_mthGetAfterOprationName();
        }

        /// <summary>
        /// Picks from ctlComboBox1, m_ctlicu and m_fck go to m_rtbTemp2, the box served by the
        /// context menu; the per-area lists below go to m_txTemp instead.
        /// </summary>
        private void ctlComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Text is only ever appended, never replaced or removed, and each pick adds a trailing
            // space. For example, picking "A" and then "B" leaves "A B " after any earlier text.
            // Removing a pick has to be done by editing the box.
            m_rtbTemp2.Text = m_rtbTemp2.Text + ctlComboBox1.Text + " ";
        }

        /// <summary>
        /// Same append-with-space rule as above, into m_txTemp; the handlers that follow repeat it
        /// for each pick list.
        /// </summary>
        private void m_cbofuchanke_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_cbofuchanke.Text + " ";
        }

        private void m_cboguwaike_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_cboguwaike.Text + " ";
        }

        private void m_cbosjneike_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_cbosjneike.Text + " ";
        }

        private void m_cbopuwai_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_cbopuwai.Text + " ";
        }

        private void m_txtOperationName1_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_txtOperationName1.Text + " "; 
        }

        private void m_ICU_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_ICU.Text + " "; 
        }

        private void m_miniao_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_miniao.Text + " ";
        }

        private void m_yanke_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_yanke.Text + " ";
        }

        private void m_changke_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_changke.Text + " ";
        }

        private void m_xiongwaike_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_xiongwaike.Text + " ";
        }

        private void m_wuguan_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_wuguan.Text + " ";
        }

        private void m_qita_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_txTemp.Text = m_txTemp.Text + m_qita.Text + " ";
        }

        /// <summary>
        /// Makes exactly one of the twelve pick lists visible and hides the other eleven, chosen by
        /// the exact text of comboBox1. Because the pick handlers above all write into m_txTemp,
        /// hiding a list never removes text it has already added.
        /// </summary>
        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Matching is exact on the whole string. Text that matches no case, including an empty
            // one, falls through with no default, so whichever list was visible before stays
            // visible.
            switch (comboBox1.Text)
            {
                // The case label is not always the list's own name: this one shows m_cbofuchanke,
                // and "手外科" below shows m_txtOperationName1. Check the case body, not the label,
                // when changing which list appears.
                case "妇科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = true;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "手外科":
                    m_txtOperationName1.Visible = true;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "骨科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = true;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "神经外科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = true;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "普外病区":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = true;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "胸外科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = true;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "产科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = true;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "ICU":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = true;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "泌尿外科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = true;
                    break;
                case "眼科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = true;
                    m_wuguan.Visible = false;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;
                case "五官科":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = true;
                    m_qita.Visible = false;
                    m_miniao.Visible = false;
                    break;

                // Last case; it shows m_qita. Adding a new list means adding a line to every case
                // so the one-visible rule still holds.
                case "其它":
                    m_txtOperationName1.Visible = false;
                    m_cboguwaike.Visible = false;
                    m_cbofuchanke.Visible = false;
                    m_cbosjneike.Visible = false;
                    m_cbopuwai.Visible = false;
                    m_changke.Visible = false;
                    m_xiongwaike.Visible = false;
                    m_ICU.Visible = false;
                    m_yanke.Visible = false;
                    m_wuguan.Visible = false;
                    m_qita.Visible = true;
                    m_miniao.Visible = false;
                    break; 

            }
        }

        private void m_ctlicu_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_rtbTemp2.Text = m_rtbTemp2.Text + m_ctlicu.Text + " ";
        }

        private void m_fck_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_rtbTemp2.Text = m_rtbTemp2.Text + m_fck.Text + " ";
        }

        /// <summary>
        /// Smaller counterpart for the three lists that write into m_rtbTemp2. Only three exact
        /// labels are handled, and any other text leaves the current visibility as it was.
        /// </summary>
        private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            switch (comboBox2.Text)
            {
                // This label differs from the one comboBox1 uses for m_cbofuchanke, so the two
                // selectors do not share option strings.
                case "妇产科":
                    ctlComboBox1.Visible = true;
                    m_ctlicu.Visible = false;
                    m_fck.Visible = false;
                    break;
                // With this label m_fck is the list shown, which is not what its name suggests;
                // the mapping is only what these lines set.
                case "普外病区":
                    m_fck.Visible = true;
                    m_ctlicu.Visible = false;
                    ctlComboBox1.Visible = false;
                    break;
                case "ICU":
                    m_ctlicu.Visible = true;
                    m_fck.Visible = false;
                    ctlComboBox1.Visible = false;
                    break;
            }
        }


        /// <summary>
        /// Cut: copies the selection to the clipboard and then deletes it by setting SelectedText
        /// to empty, so the caret ends where the selection began.
        /// </summary>
        private void 剪切ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strTemp = m_rtbTemp2.SelectedText;
            // Clipboard.SetText rejects an empty string, so with no selection the handler does
            // nothing at all. The Opening handler also disables this item in that case.
            if (strTemp != "")
            {
                Clipboard.SetText(strTemp);
                m_rtbTemp2.SelectedText = "";
            }
        }

        /// <summary>
        /// Copy: same empty-selection guard as cut, but the box text is left unchanged.
        /// </summary>
        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strTemp = m_rtbTemp2.SelectedText;
            if (strTemp != "")
            {
                Clipboard.SetText(strTemp);
            }
        }

        /// <summary>
        /// Paste is built by hand on the whole Text string, not through the control's own paste, so
        /// only plain clipboard text is inserted.
        /// </summary>
        private void 粘贴ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing happens when the clipboard holds no text, such as an image.
            if (Clipboard.ContainsText())
            {
                RichTextBox rtxBox = m_rtbTemp2;
                // The selection start is saved now because replacing Text below moves the caret.
                int iPosition = rtxBox.SelectionStart;

                string strTemp = rtxBox.Text;
                // The selected range is removed first and the clipboard text is inserted at the
                // same index. For example, "abcdef" with start 2 and length 2 ("cd") and clipboard
                // "XY" gives "abXYef". With no selection, the length is 0 and this is a plain
                // insert.
                strTemp = strTemp.Remove(rtxBox.SelectionStart, rtxBox.SelectionLength);
                strTemp = strTemp.Insert(rtxBox.SelectionStart, Clipboard.GetText());

                // Assigning Text replaces the whole content in one step, which is why the saved
                // position is needed on the next line.
                rtxBox.Text = strTemp;
                // Puts the caret back at the start of the pasted text, index 2 in the example, not
                // after it.
                rtxBox.SelectionStart = iPosition;
            }
        }

        /// <summary>
        /// Selects everything in m_rtbTemp2 so that a following cut or copy takes the whole text.
        /// </summary>
        private void 全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_rtbTemp2.SelectAll();
        }

        /// <summary>
        /// Recomputed every time the menu opens, so the enabled items always match the current
        /// selection and clipboard rather than their state at an earlier opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            string strTemp = m_rtbTemp2.SelectedText;
            // Cut and copy need a non-empty selection, the same test their click handlers apply.
            if (strTemp != "")
            {
                剪切ToolStripMenuItem.Enabled = true;
                复制ToolStripMenuItem.Enabled = true;
            }
            else
            {
                剪切ToolStripMenuItem.Enabled = false;
                复制ToolStripMenuItem.Enabled = false;
            }
            // Paste is enabled only when the clipboard holds text, which matches the guard in the
            // paste handler.
            if (Clipboard.ContainsText())
            {

                粘贴ToolStripMenuItem.Enabled = true;
            }
            else
            {
                粘贴ToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Any change of this box, checking as well as unchecking, blanks all four related fields.
        /// Their Enabled state then follows the check box, so a newly checked row always starts
        /// empty.
        /// </summary>
        private void m_chkHemostasisusebodyZS_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHemostasisusebodyZS.Text = "";
            m_cboHemostasisusebodyZS.Enabled = m_chkHemostasisusebodyZS.Checked;
            m_txtHemostasispaZS.Text = "";
            m_txtHemostasispaZS.Enabled = m_chkHemostasisusebodyZS.Checked;
            m_cboHemostasispaZS.Text = "";
            m_cboHemostasispaZS.Enabled = m_chkHemostasisusebodyZS.Checked;
            m_dtpHemostasisZS.Text = "";
            m_dtpHemostasisZS.Enabled = m_chkHemostasisusebodyZS.Checked;
        }

        /// <summary>
        /// Same clear-then-enable rule as the ZS handler, applied to the ZX group of four fields.
        /// </summary>
        private void m_chkHemostasisusebodyZX_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHemostasisusebodyZX.Text = "";
            m_cboHemostasisusebodyZX.Enabled = m_chkHemostasisusebodyZX.Checked;
            m_txtHemostasispaZX.Text = "";
            m_txtHemostasispaZX.Enabled = m_chkHemostasisusebodyZX.Checked;
            m_cboHemostasispaZX.Text = "";
            m_cboHemostasispaZX.Enabled = m_chkHemostasisusebodyZX.Checked;
            m_dtpHemostasisZX.Text = "";
            m_dtpHemostasisZX.Enabled = m_chkHemostasisusebodyZX.Checked;
        }

        /// <summary>
        /// Same rule for the YS group.
        /// </summary>
        private void m_chkHemostasisusebodyYS_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHemostasisusebodyYS.Text = "";
            m_cboHemostasisusebodyYS.Enabled = m_chkHemostasisusebodyYS.Checked;
            m_txtHemostasispaYS.Text = "";
            m_txtHemostasispaYS.Enabled = m_chkHemostasisusebodyYS.Checked;
            m_cboHemostasispaYS.Text = "";
            m_cboHemostasispaYS.Enabled = m_chkHemostasisusebodyYS.Checked;
            m_dtpHemostasisYS.Text = "";
            m_dtpHemostasisYS.Enabled = m_chkHemostasisusebodyYS.Checked;
        }

        /// <summary>
        /// Same rule for the YX group.
        /// </summary>
        private void m_chkHemostasisusebodyYX_CheckedChanged(object sender, EventArgs e)
        {
            m_cboHemostasisusebodyYX.Text = "";
            m_cboHemostasisusebodyYX.Enabled = m_chkHemostasisusebodyYX.Checked;
            m_txtHemostasispaYX.Text = "";
            m_txtHemostasispaYX.Enabled = m_chkHemostasisusebodyYX.Checked;
            m_cboHemostasispaYX.Text = "";
            m_cboHemostasispaYX.Enabled = m_chkHemostasisusebodyYX.Checked;
            m_dtpHemostasisYX.Text = "";
            m_dtpHemostasisYX.Enabled = m_chkHemostasisusebodyYX.Checked;
        }

        /// <summary>
        /// The panel follows the check box. Both sub-options are cleared only on uncheck, so
        /// checking again starts with neither ticked, and old sub-values are not kept inside a
        /// disabled panel.
        /// </summary>
        private void m_chkElectrotomeY_CheckedChanged(object sender, EventArgs e)
        {
            pnlElectrotome.Enabled = m_chkElectrotomeY.Checked;
            if (!m_chkElectrotomeY.Checked)
            {
                m_chkElectrotomeYD.Checked = false;
                m_chkElectrotomeYS.Checked = false;
            }
        }

        /// <summary>
        /// The description box is emptied on every toggle and is editable only while the box is
        /// checked. The end-of-operation handler below follows the same rule.
        /// </summary>
        private void m_chkAllskinopstartB_CheckedChanged(object sender, EventArgs e)
        {
            m_txtAllskinopstartdescri1.Text = "";
            m_txtAllskinopstartdescri1.Enabled = m_chkAllskinopstartB.Checked;
        }

        private void m_chkAllskinopendB_CheckedChanged(object sender, EventArgs e)
        {
            m_txtAllskinopenddescri1.Text = "";
            m_txtAllskinopenddescri1.Enabled = m_chkAllskinopendB.Checked;
        }

        /// <summary>
        /// On any change, the three text fields and both state boxes are reset before the panel's
        /// Enabled follows the check box, so the panel always reopens blank.
        /// </summary>
        private void m_chkSpecimenY_CheckedChanged(object sender, EventArgs e)
        {
            m_txtSpecimenpy.Text = "";
            m_txtSpecimenbl.Text = "";
            m_txtSpecimenother.Text = "";
            // Both state boxes are cleared here, so neither stays set from an earlier entry.
            m_chkSpecimenstuateY.Checked = false;
            m_chkSpecimenstuateN.Checked = false;
            pnlSpecimen.Enabled = m_chkSpecimenY.Checked;
        }

        /// <summary>
        /// Same reset pattern for the frozen-item panel: its count and both state boxes are cleared
        /// on every toggle.
        /// </summary>
        private void m_chkFrozenthingY_CheckedChanged(object sender, EventArgs e)
        {
            m_txtFrozenthingnum.Text = "";
            m_chkFrozenthingstuateY.Checked = false;
            m_chkFrozenthingstuateN.Checked = false;
            pnlFrozenthing.Enabled = m_chkFrozenthingY.Checked;
        }

        /// <summary>
        /// The two sub-boxes are usable only while the parent is checked. Unlike the panels above,
        /// they are cleared only on uncheck, so checking the parent leaves them as they were, which
        /// is unticked.
        /// </summary>
        private void m_chkNegativestasionD_CheckedChanged(object sender, EventArgs e)
        {
            m_chkNegativestasionDZ.Enabled = m_chkNegativestasionD.Checked;
            m_chkNegativestasionDY.Enabled = m_chkNegativestasionD.Checked;
            if (!m_chkNegativestasionD.Checked)
            {
                m_chkNegativestasionDZ.Checked = false;
                m_chkNegativestasionDY.Checked = false;
            }
        }

        /// <summary>
        /// Same parent-child rule as the D group, for the X pair.
        /// </summary>
        private void m_chkNegativestasionX_CheckedChanged(object sender, EventArgs e)
        {
            m_chkNegativestasionXZ.Enabled = m_chkNegativestasionX.Checked;
            m_chkNegativestasionXY.Enabled = m_chkNegativestasionX.Checked;
            if (!m_chkNegativestasionX.Checked)
            {
                m_chkNegativestasionXZ.Checked = false;
                m_chkNegativestasionXY.Checked = false;
            }
        }

        /// <summary>
        /// The free-text box is cleared on each toggle and is editable only while the box is
        /// checked; the drainage handler below does the same.
        /// </summary>
        private void m_chkOperbodyOther_CheckedChanged(object sender, EventArgs e)
        {
            m_txtOperbodyOther.Text = "";
            m_txtOperbodyOther.Enabled = m_chkOperbodyOther.Checked;
        }

        private void m_chkDrainageOther_CheckedChanged(object sender, EventArgs e)
        {
            m_txtDrainage.Text = "";
            m_txtDrainage.Enabled = m_chkDrainageOther.Checked;
        }

        /// <summary>
        /// Right-click unchecks a radio button, so a group can go back to having nothing selected,
        /// which a left click cannot do. Other mouse buttons fall through to normal behaviour.
        /// </summary>
        private void RadioButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The type test lets this handler be attached to any control; senders that are not
                // radio buttons are ignored.
                if (sender is RadioButton)
                {
                    ((RadioButton)sender).Checked = false;
                }
            }
        }


        #region Disposes.

        /// <summary>
        /// Usual dispose pattern: the components container is released only on an explicit Dispose
        /// (disposing true) and only if it was ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }          
            // The base class is always called, even when components is null or disposing is false,
            // so its own clean-up still runs.
            base.Dispose(disposing);
        }

    
        #endregion

    }
}
