/*
 * Event handlers and helpers for the hand-input report form, working against the shared
 * m_objController and its tables. Combo selections narrow controller DataTables through row
 * filters, and the app-unit finder is refilled the same way. The check-number column gets a custom
 * numeric-then-prefix sort. Print and preview clicks are routed either to whole-report or
 * per-apply-unit controller calls, with optional context menus built from the loaded report. The
 * age text, age unit and birthday picker update each other, and the m_intStatus flag is set to 3
 * or 4 around programmatic writes so these handlers do not keep triggering one another.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;
using System.Data;
using System.Configuration;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public partial class frmHandInputReport : frmMDI_Child_Base
    {
        #region 添加申请
        /// <summary>
        /// Narrows the sample-status table to rows of the chosen sample type. When nothing or the
        /// blank entry is selected, the ID stays empty, so the filter keeps only rows whose
        /// sample_type_id_chr is an empty string, not every row.
        /// </summary>
        public void m_cboSampleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string p_strSampleTypeID = "";

            if (m_cboSampleType.SelectedValue == null
            || m_cboSampleType.SelectedValue.ToString().Trim() == "" //请选择
             )
            { }
            else
            {
                p_strSampleTypeID = m_cboSampleType.SelectedValue.ToString().Trim();
            }

            // The filter goes on the table's DefaultView, so whatever reads that view sees the
            // narrowed rows; the table itself keeps all rows.
            if (this.m_objController.m_dtSampSampleStatus != null)
            {
                string strFilter = "sample_type_id_chr = '" + p_strSampleTypeID + "'";
                this.m_objController.m_dtSampSampleStatus.DefaultView.RowFilter = strFilter;
            }
        }
        #endregion

        /// <summary>
        /// Custom ordering for the colCheckNO column only; other columns keep the grid's default
        /// comparison because e.Handled stays false for them.
        /// </summary>
        private void m_dtgReportList_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Name == "colCheckNO")
            {
                long lngCheckNO1 = 0;
                long lngtCheckNO2 = 0;
                String strOrder1 = "";
                String strOrder2 = "";
                if (e.CellValue1 != null) strOrder1 = e.CellValue1.ToString().Trim();
                if (e.CellValue2 != null) strOrder2 = e.CellValue2.ToString().Trim();

                // TryParse leaves the out value at 0 on failure, so a non-numeric cell counts as 0
                // in the numeric branch below.
                bool blnLong1 = long.TryParse(strOrder1, out lngCheckNO1);
                bool blnLong2 = long.TryParse(strOrder2, out lngtCheckNO2);

                long lngT = 0;
                // If either value is a plain number, the two are compared as numbers. For example
                // "12" against "A5" gives 12 - 0 > 0, so "12" sorts after "A5".
                if (blnLong1 || blnLong2)
                {
                    lngT = lngCheckNO1 - lngtCheckNO2;
                    if (lngT > 0)
                    {
                        e.SortResult = 1;
                    }
                    else if (lngT == 0)
                    {
                        e.SortResult = 0;
                    }
                    else
                    {
                        e.SortResult = -1;
                    }
                }
                else
                {
                    // Neither value is numeric, so each is split into a text head and a trailing
                    // number. "A9" against "A10" gives equal heads "A", and 9 - 10 < 0 puts "A9"
                    // first instead of after "A10" as a plain string compare would.
                    m_mthGetStrHeadAndOrder(strOrder1, out strOrder1, out lngCheckNO1);
                    m_mthGetStrHeadAndOrder(strOrder2, out strOrder2, out lngtCheckNO2);
                    e.SortResult = string.Compare(strOrder1, strOrder2);
                    if (e.SortResult == 0)
                    {
                        lngT = lngCheckNO1 - lngtCheckNO2;
                        if (lngT > 0)
                        {
                            e.SortResult = 1;
                        }
                        else if (lngT == 0)
                        {
                            e.SortResult = 0;
                        }
                        else
                        {
                            e.SortResult = -1;
                        }
                    }
                }
                // Without Handled the grid would ignore SortResult and fall back to its own
                // comparison.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Splits a check number into the text before its trailing digits and the value of those
        /// digits. "AB123" gives head "AB" and order 123. "ABC" gives head "ABC" and order 0. An
        /// all-digit string gives an empty head.
        /// </summary>
        private void m_mthGetStrHeadAndOrder(string p_strCheckNO, out string p_strHead, out long p_intOrder)
        {
            p_intOrder = 0;
            p_strHead = "";
            if (string.IsNullOrEmpty(p_strCheckNO)) return;
            //从后往前截取非数字单元
            string tempNumber = "";
            string tempOrder = "";
            long temp = 0;
            int i;
            // Walks backwards one character at a time and stops at the first character that is not
            // a digit; i ends on that character, or at -1 if every character is a digit.
            for (i = p_strCheckNO.Length - 1; i >= 0; i--)
            {
                tempNumber = p_strCheckNO.Substring(i, 1);
                if (long.TryParse(tempNumber, out temp))
                {
                    tempOrder = tempNumber + tempOrder;
                }
                else
                {
                    break;
                }
            }

            p_strHead = p_strCheckNO.Substring(0, i + 1);
            // When no trailing digits were found, tempOrder is empty, TryParse fails and the order
            // stays 0.
            long.TryParse(tempOrder, out p_intOrder);
        }


        /// <summary>
        /// Rebuilds the print and preview context menus from the apply units of the loaded report,
        /// one item in each menu per unit.
        /// </summary>
        private void m_mthInitPrintContextMenu(clsLISOprInof_VO p_objLisInfo)
        {
            // Clearing first keeps items from earlier reports from piling up, since this runs for
            // each report loaded.
            m_ctmnuPrint.Items.Clear();
            m_ctmnuPreview.Items.Clear();
            if (p_objLisInfo != null && p_objLisInfo.m_lstAppUnitInfo != null && p_objLisInfo.m_lstAppUnitInfo.Count > 0)
            {
                ToolStripMenuItem item = null;
                ToolStripMenuItem itemPreview = null;
                foreach (clsLISAppUnitInfo_VO obj in p_objLisInfo.m_lstAppUnitInfo)
                {
                    item = new ToolStripMenuItem(obj.m_strAPPLY_UNIT_NAME_VCHR);
                    // The Tag holds the apply unit ID; the click handlers read it back to know
                    // which unit to print or preview.
                    item.Tag = obj.m_strAPPLY_UNIT_ID_CHR;
                    item.Click += new EventHandler(m_mthAppUnitPrint_Click);
                    m_ctmnuPrint.Items.Add(item);

                    itemPreview = new ToolStripMenuItem(obj.m_strAPPLY_UNIT_NAME_VCHR);
                    itemPreview.Tag = obj.m_strAPPLY_UNIT_ID_CHR;
                    itemPreview.Click += new EventHandler(m_mthAppUnitPreview_Click);
                    m_ctmnuPreview.Items.Add(itemPreview);
                }
            }
        }

        /// <summary>
        /// Previews one apply unit, using the ID stored in the clicked menu item's Tag.
        /// </summary>
        private void m_mthAppUnitPreview_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null) return;
            string strKeyID = item.Tag.ToString();
            if (string.IsNullOrEmpty(strKeyID)) return;

            this.m_objController.m_mthPreviewByAppUnitID(strKeyID);
        }

        /// <summary>
        /// Prints one apply unit, using the same Tag lookup as the preview handler.
        /// </summary>
        private void m_mthAppUnitPrint_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null) return;
            string strKeyID = item.Tag.ToString();
            if (string.IsNullOrEmpty(strKeyID)) return;

            this.m_objController.m_mthPrintByAppUnitID(strKeyID);
        }

        /// <summary>
        /// Preview needs a selected report row. When m_intPrintByAppUnitID is 2, previews go
        /// through the per-apply-unit path. A null e allows a call from code, which always takes
        /// the default per-unit preview.
        /// </summary>
        private void m_btnPreviewReport_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.m_dtgReportList.SelectedRows.Count <= 0)
            {
                return;
            }
            if (this.m_objController.m_intPrintByAppUnitID == 2)
            {
                if (e == null)
                {
                    this.m_objController.m_mthPreviewByAppUnitID();
                }
                else
                {
                    // A right-click offers the unit menu built by m_mthInitPrintContextMenu. If
                    // that menu is empty, it falls back to the default per-unit preview, so the
                    // click is never lost.
                    if (e.Button == MouseButtons.Right)
                    {
                        if (m_ctmnuPreview.Items.Count > 0)
                        {
                            m_ctmnuPreview.Show(this.m_btnPreviewReport, e.Location);
                        }
                        else
                        {
                            this.m_objController.m_mthPreviewByAppUnitID();
                        }
                    }
                    else
                    {
                        this.m_objController.m_mthPreviewByAppUnitID();
                    }
                }
            }
            else
            {
                this.m_objController.m_mthPreview();
            }
        }

        /// <summary>
        /// Mirrors the preview handler for printing, and adds a reprint prompt plus the printed
        /// mark on the grid row.
        /// </summary>
        private void m_btnPrintReport_MouseClick(object sender, MouseEventArgs e)
        {
            //报告打印
            if (this.m_dtgReportList.SelectedRows.Count <= 0)
            {
                return;
            }
            // The reprint prompt only applies when m_intRePrintPointOut is positive and report
            // info is loaded.
            if (this.m_objController.m_intRePrintPointOut > 0)
            {
                if (this.m_objController.m_objLISInfoVO != null && this.m_objController.m_objLISInfoVO.m_objAppReportInfo != null)
                {
                    int intPrintCount = this.m_objController.m_objLISInfoVO.m_intREPORT_PRINT;
                    if (intPrintCount >= 1)
                    {
                        DialogResult result = MessageBox.Show("此报告已打印 " + intPrintCount.ToString() + " 次，是否继续打印？", this.m_objController.m_strMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // The print count is raised in the loaded VO before the print call, so a
                    // second click within the same load prompts with the new count.
                    this.m_objController.m_objLISInfoVO.m_intREPORT_PRINT = intPrintCount + 1;
                }
            }
            if (this.m_objController.m_intPrintByAppUnitID == 2)
            {
                if (e == null)
                {
                    this.m_objController.m_mthPrintByAppUnitID();
                }
                else
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        if (m_ctmnuPrint.Items.Count > 0)
                        {
                            m_ctmnuPrint.Show(this.m_btnPrintReport, e.Location);
                        }
                        else
                        {
                            this.m_objController.m_mthPrintByAppUnitID();
                        }
                    }
                    else
                    {
                        this.m_objController.m_mthPrintByAppUnitID();
                    }
                }
            }
            else
            {
                this.m_objController.m_mthPrint();
            }
            // Marks the first selected row as printed on screen.
            this.m_dtgReportList.SelectedRows[0].Cells["colPrintStatus"].Value = "√";
        }

        /// <summary>
        /// SelectAll on Enter and again on MouseUp: a mouse click places the caret after the
        /// control gains focus, which would otherwise clear a selection made only on Enter.
        /// </summary>
        private void m_txtAppDept_Enter(object sender, EventArgs e)
        {
            this.m_txtAppDept.SelectAll();
        }

        private void m_txtAppDept_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_txtAppDept.SelectAll();
        }

        private void m_txtAuditDoctor_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the audit doctor field runs the query directly, with null sender and args.
            if (e.KeyCode == Keys.Return)
            {
                this.m_btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Marking Up and Down as handled keeps arrow keys from stepping through the combo's items
        /// while the user moves between fields.
        /// </summary>
        private void m_cboAgeUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same arrow-key suppression as m_cboAgeUnit_KeyDown.
        /// </summary>
        private void m_cboSampleType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same arrow-key suppression as m_cboAgeUnit_KeyDown.
        /// </summary>
        private void m_cboSampleStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same arrow-key suppression as m_cboAgeUnit_KeyDown.
        /// </summary>
        private void m_cboPatientType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Voids the selected application, but only when its report status is Commited; other
        /// statuses fall through and nothing happens.
        /// </summary>
        private void m_btnVoid_Click(object sender, EventArgs e)
        {
            if (this.m_dtgReportList.SelectedRows.Count <= 0)
            {
                return;
            }
            else
            {
                clsLisApplLight_VO objTemp = (clsLisApplLight_VO)this.m_dtgReportList.SelectedRows[0].Cells["colTag"].Value;
                string p_strEmpID = null;
                string p_strConfirmerID = null;
                string p_strConfirmerName = null;
                if (objTemp.m_enuReportStatus == LisReportStatus.Commited)
                {
                    //验证操作者密码
                    frmVerifyEmpByPwd p_objEmpPwd = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                    // A cancelled or failed password check leaves p_strEmpID null, and the method
                    // returns before any controller call.
                    DialogResult p_dgResult = p_objEmpPwd.ShowDialog();
                    if (p_dgResult == DialogResult.OK)
                    {
                        p_strEmpID = p_objEmpPwd.m_StrEmpID; //操作者
                    }
                    if (string.IsNullOrEmpty(p_strEmpID))
                    {
                        return;
                    }
                    long lngResult = 0;

                    // The voiding only proceeds when the name returned for the application equals
                    // the verified employee ID; otherwise the user gets a refusal message.
                    lngResult = m_objController.m_lngQueryConfimerID(objTemp.m_strApplicationID, out p_strConfirmerName);
                    if (p_strConfirmerName != p_strEmpID)
                    {
                        MessageBox.Show("您不能作废该申请单", "作废申请单信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                        m_objController.m_mthUpdateLoseValidity(objTemp.m_strApplicationID, p_strEmpID);
                }

            }
        }

        /// <summary>
        /// Besides arrow-key suppression, Enter turns a single typed digit into a sex value: even
        /// digits give 女 and odd digits give 男. Any other text is left as typed.
        /// </summary>
        private void m_cboSex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Return)
            {
                String strSex = this.m_cboSex.Text.ToString().Trim();

                switch (strSex)
                {
                    case "0":
                    case "2":
                    case "4":
                    case "6":
                    case "8":
                        {
                            this.m_cboSex.Text = "女";
                        }
                        break;
                    case "1":
                    case "3":
                    case "5":
                    case "7":
                    case "9":
                        {
                            this.m_cboSex.Text = "男";
                        }
                        break;
                }
            }
        }

        private void m_dtgReportList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void m_llbCustomGroup_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.m_mthLoginCustomGroup();
        }

        /// <summary>
        /// Shows the check-content panel over the form, filling it, with the given text in a bold
        /// 宋体 font.
        /// </summary>
        internal void m_mthSetCheckContentToView(string p_strCheckContent)
        {
            this.m_pnlShowCheckContent.Visible = true;
            this.m_pnlShowCheckContent.Dock = DockStyle.Fill;
            this.m_pnlShowCheckContent.BringToFront();
            this.m_lblShowCheckContent.Font = new Font("宋体", 14.25f, FontStyle.Bold);
            // Texts of 30 or more characters drop from 14.25 to 11 points so they fit; null or
            // empty text keeps the larger size.
            if (!string.IsNullOrEmpty(p_strCheckContent))
            {
                if (p_strCheckContent.Length >= 30)
                {
                    this.m_lblShowCheckContent.Font = new Font("宋体", 11f, FontStyle.Bold);
                }
            }
            this.m_lblShowCheckContent.Text = p_strCheckContent;
        }

        /// <summary>
        /// Toggles the add-apply-unit panel. Opening fills the form with it and puts focus in the
        /// finder; closing hides it and returns focus to the result grid.
        /// </summary>
        internal void m_mthSetAddApplyUnit()
        {
            bool blnIsGotoAdd = !this.m_pnlAddAppUnit.Visible;

            if (blnIsGotoAdd)
            {
                this.m_pnlAddAppUnit.Visible = true;
                this.m_pnlAddAppUnit.Dock = DockStyle.Fill;
                this.m_pnlAddAppUnit.BringToFront();
            }
            else
            {
                this.m_pnlAddAppUnit.Visible = false;
                this.m_pnlAddAppUnit.SendToBack();
                this.m_dtgResultList.Focus();
            }
            // The finder text and selection are reset on both opening and closing, so a stale pick
            // never carries over.
            this.m_txtAppUnitFind.Text = "";
            this.m_txtAppUnitFind.SelectedValue = "";
            if (blnIsGotoAdd)
            {
                // Resetting the category to the first entry can raise
                // m_cboCatorySelector_SelectedIndexChanged, which refills the finder's list.
                this.m_cboCatorySelector.SelectedIndex = 0;
                this.m_txtAppUnitFind.Focus();
                this.m_txtAppUnitFind.Focus();
            }
        }

        /// <summary>
        /// Recomputes the age text from the birthday picker. It is skipped while m_intStatus is 3,
        /// which the age handlers set while they write the birthday, so the two directions don't
        /// loop.
        /// </summary>
        private void m_dtBirthDay_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_dtgReportList.SelectedRows.Count <= 0)
            {
                return;
            }

            clsLisApplLight_VO objApp = (clsLisApplLight_VO)this.m_dtgReportList.SelectedRows[0].Cells["colTag"].Value;
            if (m_intStatus == 3 || objApp.m_strAppFrom == "1") //门急诊
            {
                return;
            }
            string p_strDateTimeValue = this.m_dtBirthDay.Value.ToString("yyyy-MM-dd HH:mm:ss");
            clsLisCommon objCommon = new clsLisCommon();
            // The age is counted up to the report's age reference date. If that value does not
            // convert, or no report info is loaded, the result of objCommon.m_mthGetDateTime is
            // used instead.
            DateTime objAgeReferenceDate = DateTime.Now;
            long lngRes = 0;
            if (m_objController.m_objLISInfoVO != null)
            {
                try
                {
                    objAgeReferenceDate = Convert.ToDateTime(m_objController.m_objLISInfoVO.m_strAgeReference_dat);
                }
                catch
                {
                    lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                }
            }
            else
            {
                lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
            }

            string strAgeTemp = clsCalculateAge.m_strCalAge(p_strDateTimeValue, objAgeReferenceDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            // The calculator's 未知 and 未明 results become an empty age text, not a displayed word.
            if (strAgeTemp == "未知" || strAgeTemp == "未明")
            {
                strAgeTemp = "";
            }

            // Status 4 makes m_txtAge_TextChanged and m_cboAgeUnit_SelectedIndexChanged return at
            // once, so writing the age here does not recompute the birthday.
            this.m_intStatus = 4;
            this.m_txtAge.Text = strAgeTemp;
            this.m_intStatus = 0;
        }

        /// <summary>
        /// Sets the birthday from typed age text as whole years before the reference date. Age "30"
        /// puts the birthday 30 years back.
        /// </summary>
        private void m_txtAge_TextChanged(object sender, EventArgs e)
        {
            if (m_intStatus == 4)
            {
                return;
            }
            string strAge = this.m_txtAge.Text;
            int intAge = 0;
            clsLisCommon objCommon = new clsLisCommon();
            long lngRes = 0;

            DateTime objAgeReferenceDate = DateTime.Now;
            // An emptied age resets the birthday to the sample's age reference date. If that value
            // does not convert, the birthday is set to the m_mthGetDateTime value instead.
            if (string.IsNullOrEmpty(strAge))
            {
                if (m_objController.m_objLISInfoVO != null)
                {
                    try
                    {
                        this.m_dtBirthDay.Value = Convert.ToDateTime(m_objController.m_objLISInfoVO.m_objSampleInfo.m_strAgeReferenceDate);
                    }
                    catch
                    {
                        lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                        m_intStatus = 3;
                        this.m_dtBirthDay.Value = objAgeReferenceDate;
                        m_intStatus = 0;
                    }
                }
            }
            else
            {
                try
                {
                    // Only plain integers convert. Text such as "30岁" throws here, and the catch
                    // only clears the status, leaving the birthday as it was.
                    intAge = Convert.ToInt32(strAge);
                    if (m_objController.m_objLISInfoVO != null)
                    {
                        try
                        {
                            objAgeReferenceDate = Convert.ToDateTime(m_objController.m_objLISInfoVO.m_strAgeReference_dat);
                        }
                        catch
                        {
                            lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                        }
                    }
                    else
                    {
                        lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                    }
                    // Status 3 around the write stops m_dtBirthDay_ValueChanged from rewriting the
                    // age text being typed.
                    m_intStatus = 3;
                    this.m_dtBirthDay.Value = objAgeReferenceDate.AddYears(-intAge);
                    m_intStatus = 0;
                }
                catch
                {
                    m_intStatus = 0;
                }
            }
        }

        private void m_txtAge_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reapplies a plain integer age in the chosen unit: years, months, days or hours back from
        /// the reference date. Any other unit text leaves the birthday alone.
        /// </summary>
        private void m_cboAgeUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_intStatus == 4)
            {
                return;
            }

            string strAge = this.m_txtAge.Text;
            if (string.IsNullOrEmpty(strAge))
            {
                return;
            }
            string strAgeUnit = this.m_cboAgeUnit.Text;
            int intAge = 0;

            try
            {
                // Age text that already carries a unit, such as "3岁", fails this conversion, and
                // the catch ends the handler without change.
                intAge = Convert.ToInt32(strAge);

                clsLisCommon objCommon = new clsLisCommon();
                long lngRes = 0;

                DateTime objAgeReferenceDate = DateTime.Now;
                if (m_objController.m_objLISInfoVO != null)
                {
                    try
                    {
                        objAgeReferenceDate = Convert.ToDateTime(m_objController.m_objLISInfoVO.m_strAgeReference_dat);
                    }
                    catch
                    {
                        lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                    }
                }
                else
                {
                    lngRes = objCommon.m_mthGetDateTime(out objAgeReferenceDate);
                }

                switch (strAgeUnit)
                {
                    case "岁":
                        m_intStatus = 3;
                        this.m_dtBirthDay.Value = objAgeReferenceDate.AddYears(-intAge);
                        m_intStatus = 0;
                        // For years, the 岁 suffix is appended when the text has no unit yet. The
                        // new text then fails Convert.ToInt32 in m_txtAge_TextChanged, so that
                        // handler leaves the birthday just set here.
                        if (!(strAge.Contains("岁") || strAge.Contains("月") || strAge.Contains("天") || strAge.Contains("小时") || strAge.Contains("分钟")))
                        {
                            this.m_txtAge.Text = strAge + "岁";
                        }
                        break;
                    case "月":
                        m_intStatus = 3;
                        this.m_dtBirthDay.Value = objAgeReferenceDate.AddMonths(-intAge);
                        m_intStatus = 0;
                        break;
                    case "天":
                        m_intStatus = 3;
                        this.m_dtBirthDay.Value = objAgeReferenceDate.AddDays(-intAge);
                        m_intStatus = 0;
                        break;
                    case "小时":
                        m_intStatus = 3;
                        this.m_dtBirthDay.Value = objAgeReferenceDate.AddHours(-intAge);
                        m_intStatus = 0;
                        break;
                }
            }
            catch
            {
                m_intStatus = 0;
            }
        }

        /// <summary>
        /// Adds apply units either by showing the check-content dialog or, in default mode once a
        /// default exists, by saving the stored default list without asking.
        /// </summary>
        private void m_mthSelectAppUnitOldModel()
        {
            if (!m_blnDefaultAppUnit || this.m_strDefaultAppUnit == null)
            {
                // The dialog is created once and reused; m_mthClearChecked resets its ticks from
                // the previous use.
                if (m_objFrmCheckContent == null)
                {
                    m_objFrmCheckContent = new frmAppCheckContent();
                }

                m_objFrmCheckContent.m_mthClearChecked();

                if (m_objFrmCheckContent.ShowDialog() == DialogResult.OK)
                {
                    // Confirming with no unit ticked saves nothing.
                    if (m_objFrmCheckContent.m_objController.m_objAppApplyUnits.Count <= 0)
                    {
                        return;
                    }

                    // In default mode, the first confirmed choice is stored in
                    // m_strDefaultAppUnit. Later calls then take the else branch and reuse it.
                    if (m_blnDefaultAppUnit)
                    {
                        this.m_strDefaultAppUnit = new string[m_objFrmCheckContent.m_objController.m_objAppApplyUnits.Count];
                    }
                    string[] strAppUnitArr = new string[m_objFrmCheckContent.m_objController.m_objAppApplyUnits.Count];
                    for (int index = 0; index < m_objFrmCheckContent.m_objController.m_objAppApplyUnits.Count; index++)
                    {
                        strAppUnitArr[index] = m_objFrmCheckContent.m_objController.m_objAppApplyUnits[index].m_StrApplyUnitID;
                        if (m_blnDefaultAppUnit)
                        {
                            this.m_strDefaultAppUnit[index] = m_objFrmCheckContent.m_objController.m_objAppApplyUnits[index].m_StrApplyUnitID;
                        }
                    }
                    m_objController.m_mthSaveApp(strAppUnitArr);
                }
            }
            else
            {
                if (m_strDefaultAppUnit != null && m_strDefaultAppUnit.Length > 0)
                {
                    m_objController.m_mthSaveApp(m_strDefaultAppUnit);
                }
            }
        }

        /// <summary>
        /// Moves p_dtBirthday back by a composite age string, peeling units from largest to
        /// smallest: 岁, then 月, 天, 小时, 分钟, each level passing its remainder on. "2岁3月" subtracts 2
        /// years, then hands "3月" to m_AgeCalcMonth, which subtracts 3 months.
        /// </summary>
        private void m_AgeCalcBirthday(string p_strAge, ref DateTime p_dtBirthday)
        {
            if (string.IsNullOrEmpty(p_strAge))
            {
                return;
            }
            // Each level needs its own number first. Text that does not convert at that level,
            // such as "3月" here, makes the method return without touching the date, so later units
            // are not applied.
            string[] a = p_strAge.Split(new char[] { '岁' }, StringSplitOptions.RemoveEmptyEntries);
            if (a != null)
            {
                string strAge = a[0];
                try
                {
                    int intAge = Convert.ToInt32(strAge.Trim());
                    p_dtBirthday = p_dtBirthday.AddYears(-intAge);
                }
                catch
                {
                    return;
                }
                // Only a remainder after the unit is passed down. "2岁" alone stops after the
                // years.
                if (a.Length >= 2)
                {
                    m_AgeCalcMonth(a[1], ref p_dtBirthday);
                }
            }
            else
            {
                m_AgeCalcMonth(p_strAge, ref p_dtBirthday);
            }
        }

        /// <summary>
        /// Month level of the chain: subtracts the leading number of months, then passes any
        /// remainder to the day level.
        /// </summary>
        private void m_AgeCalcMonth(string p_strAge, ref DateTime p_dtBirthday)
        {
            if (string.IsNullOrEmpty(p_strAge))
            {
                return;
            }
            string[] a = p_strAge.Split(new char[] { '月' }, StringSplitOptions.RemoveEmptyEntries);
            if (a != null)
            {
                string strAge = a[0];
                try
                {
                    int intAge = Convert.ToInt32(strAge.Trim());
                    p_dtBirthday = p_dtBirthday.AddMonths(-intAge);
                }
                catch
                {
                    return;
                }
                if (a.Length >= 2)
                {
                    m_AgeCalcDay(a[1], ref p_dtBirthday);
                }
            }
            else
            {
                m_AgeCalcDay(p_strAge, ref p_dtBirthday);
            }
        }

        /// <summary>
        /// Day level: subtracts days, then passes any remainder to the hour level.
        /// </summary>
        private void m_AgeCalcDay(string p_strAge, ref DateTime p_dtBirthday)
        {
            if (string.IsNullOrEmpty(p_strAge))
            {
                return;
            }
            string[] a = p_strAge.Split(new char[] { '天' }, StringSplitOptions.RemoveEmptyEntries);
            if (a != null)
            {
                string strAge = a[0];
                try
                {
                    int intAge = Convert.ToInt32(strAge.Trim());
                    p_dtBirthday = p_dtBirthday.AddDays(-intAge);
                }
                catch
                {
                    return;
                }
                if (a.Length >= 2)
                {
                    m_AgeCalcHours(a[1], ref p_dtBirthday);
                }
            }
            else
            {
                m_AgeCalcHours(p_strAge, ref p_dtBirthday);
            }
        }

        /// <summary>
        /// Hour level: splits on the two-character 小时 with a string separator, subtracts hours, and
        /// passes any remainder to the minute level.
        /// </summary>
        private void m_AgeCalcHours(string p_strAge, ref DateTime p_dtBirthday)
        {
            if (string.IsNullOrEmpty(p_strAge))
            {
                return;
            }

            string[] a = p_strAge.Split(new string[] { "小时" }, StringSplitOptions.RemoveEmptyEntries);
            if (a != null)
            {
                string strAge = a[0];
                try
                {
                    int intAge = Convert.ToInt32(strAge.Trim());
                    p_dtBirthday = p_dtBirthday.AddHours(-intAge);
                }
                catch
                {
                    return;
                }
                if (a.Length >= 2)
                {
                    m_AgeCalcMinute(a[1], ref p_dtBirthday);
                }
            }
            else
            {
                m_AgeCalcMinute(p_strAge, ref p_dtBirthday);
            }
        }

        /// <summary>
        /// Last level: subtracts minutes. A value that does not convert is ignored, and the date
        /// keeps whatever earlier levels applied.
        /// </summary>
        private void m_AgeCalcMinute(string p_strAge, ref DateTime p_dtBirthday)
        {
            if (string.IsNullOrEmpty(p_strAge))
            {
                return;
            }

            string[] a = p_strAge.Split(new string[] { "分钟" }, StringSplitOptions.RemoveEmptyEntries);
            if (a != null)
            {
                string strAge = a[0];
                try
                {
                    int intAge = Convert.ToInt32(strAge.Trim());
                    p_dtBirthday = p_dtBirthday.AddMinutes(-intAge);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Emptying the patient card clears the patient ID, so a later save does not reuse the
        /// previous patient.
        /// </summary>
        private void m_txtPatientCard_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_txtPatientCard.Text))
            {
                this.m_txtPatientID.Clear();
            }
        }

        /// <summary>
        /// Same rule for the inpatient number: clearing it drops the linked patient ID.
        /// </summary>
        private void m_txtInhospNO_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.m_txtInhospNO.Text))
            {
                this.m_txtPatientID.Clear();
            }
        }

        private void m_lnkNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks the controller for the next page of report rows.
            m_objController.m_mthFeedPage();
        }

        /// <summary>
        /// Refills the app-unit finder with units whose check category matches the selection. When
        /// a custom group is in use, the group's categories are included too.
        /// </summary>
        private void m_cboCatorySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_objController.m_dtAppUnit == null)
            {
                return;
            }
            StringBuilder strFilter = null;

            string strSampTypeSelectedValue = "";
            List<string> lstSampleTypeID = new List<string>();
            if (this.m_cboCatorySelector.SelectedValue != null)
            {
                strSampTypeSelectedValue = this.m_cboCatorySelector.SelectedValue.ToString().Trim();
            }
            // In custom-group mode, the group's category IDs are the base list. The selected
            // category is added only if it is not already in it, so the filter holds no duplicate
            // terms.
            if (clsPreferenceReportInput.m_intNeedLoginCustomGroup == 1 && !string.IsNullOrEmpty(clsPreferenceReportInput.m_strLISCustomGroupID))
            {
                string[] p_arrIDs = clsPreferenceReportInput.m_objLISCustomGroup.m_strCategoryArr;
                if (p_arrIDs != null && p_arrIDs.Length > 0)
                {
                    lstSampleTypeID.AddRange(p_arrIDs);
                    if (!string.IsNullOrEmpty(strSampTypeSelectedValue)
                        && !lstSampleTypeID.Contains(strSampTypeSelectedValue))
                    {
                        lstSampleTypeID.Add(strSampTypeSelectedValue);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(strSampTypeSelectedValue))
                {
                    lstSampleTypeID.Add(strSampTypeSelectedValue);
                }
            }
            strFilter = new StringBuilder();
            for (int i = 0; i < lstSampleTypeID.Count; i++)
            {
                // Builds an OR chain. IDs "A" and "B" give check_category_id_chr = 'A' or
                // check_category_id_chr = 'B' once the trailing separator is cut.
                strFilter.Append("check_category_id_chr = '").Append(lstSampleTypeID[i]).Append("' or ");
            }
            if (strFilter.Length > 0)
            {
                // Removes the final " or ", which is exactly 4 characters. With no IDs the filter
                // stays empty and the view keeps every current row.
                strFilter.Remove(strFilter.Length - 4, 4);
            }
            DataView dv = null;
            dv = new DataView(this.m_objController.m_dtAppUnit, strFilter.ToString(), "", DataViewRowState.CurrentRows);
            // ToTable copies the filtered rows into a new table for the finder, so m_dtAppUnit
            // itself is not narrowed.
            this.m_txtAppUnitFind.DataSource = dv.ToTable();
        }

        /// <summary>
        /// Picking a unit in the finder saves it at once as a one-element array, through the same
        /// m_mthSaveApp call the dialog path uses.
        /// </summary>
        private void m_txtAppUnitFind_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            string p_strAppUnitID = m_txtAppUnitFind.SelectedValue;
            if (string.IsNullOrEmpty(p_strAppUnitID))
                return;
            string[] p_arrAppUnitID = new string[] { p_strAppUnitID };
            m_objController.m_mthSaveApp(p_arrAppUnitID);
            m_mthShortCutKey_F4();
        }

        private void m_txtAppDept_FocusNextControl(object sender, EventArgs e)
        {
            // Tab order after the department field depends on the hjalriria setting.
            switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.vellavio:
                    this.m_txtBedNO.Focus();
                    break;
                case enmHjalriria.obnenex: { this.m_txtBedNO.Focus(); break; }
                default:
                    m_txtAppDoct.Focus();
                    break;
            }
        }

        /// <summary>
        /// Chooses the next field after the requesting doctor, based on the same hjalriria setting
        /// as the department field.
        /// </summary>
        private void m_txtAppDoct_FocusNextControl(object sender, EventArgs e)
        {
            switch (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria)
            {
                case enmHjalriria.vellavio:
                    this.m_rtbDiagnose.Focus();
                    break;
                case enmHjalriria.obnenex:
                    // For this hjalriria, moving on from the doctor field clears the department
                    // before running the doctor lookup.
                    this.m_txtAppDept.SelectedValue = null;
                    this.m_mthAppDoct_KeyDown();
                    // Under obnenex, focus goes back to the department field after the doctor
                    // lookup.
                    this.m_txtAppDept.Focus();
                    break;
                default:
                    m_txtBedNO.Focus();
                    break;
            }
        }
        /// <summary>
        /// Enter in the inpatient-number field runs the lookup for the typed number, then applies
        /// the same value-changed handling the control raises.
        /// </summary>
        private void m_txtInhospNO_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_txtInhospNO.m_mthQueryInfo(this.m_txtInhospNO.Text);
                m_txtInhospNO_evtValueChanged();
            }
        }

        /// <summary>
        /// Under belvalio, the selected check category index is written to the checkecategory
        /// appSettings entry in the program's config file, so it can be restored later.
        /// </summary>
        private void m_cboCheckCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            //保存最后一次选择的标本类型
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belvalio)
            {
                try
                {
                    string fileName = Application.StartupPath + "\\Lis.Opr.ReportPut.Gui.config";
                    ConfigXmlDocument doc = new ConfigXmlDocument();
                    // Clearing XmlResolver stops the loader from fetching external resources
                    // referenced by the file.
                    doc.XmlResolver = null;
                    doc.Load(fileName);
                    // SelectedIndex is stored, not a category ID, so the saved value only matches
                    // while the combo's list keeps the same order; -1 is written when nothing is
                    // selected.
                    doc["configuration"]["appSettings"].SelectSingleNode("add[@key=\"checkecategory\"]").Attributes["value"].Value = m_cboCheckCategory.SelectedIndex.ToString();
                    doc.Save(fileName);
                }
                catch
                {
                }
            }
        }
    }
}
