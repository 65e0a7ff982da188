/*
 * Handles the search and helper events of the newborn home visit and child health check control.
 * There are four search paths: two quick-query dialogs, the age-stage buttons that go through
 * m_mthOrderTestQuery, and the due-record list in m_mthGetUndetectedDueRecord. Each path runs the
 * same sequence: look up the chosen resident on m_objController, clear the controller's lists,
 * record arrays and both history list views, refresh the resident fields, then reload visit and
 * check records. Validation events show premature and low-weight tips, turn an out-of-range
 * temperature red, and ask the controller to appraise weight and height. The list views get
 * owner-drawn headers and a last column widened to fill the width, and combo boxes keep a
 * per-control list of common entries stored through clsDcl_ComboBoxDomain.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystem;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using System.ComponentModel;
using System.Data;

namespace jalmeDor.CommunityModule
{
    public partial class ctlNewbornHomeVisitRecord : ctlCSBaseControl, IWorkItem
    {
        #region ==========定义属性==========

        /// <summary>
        /// 查询   //原生访视
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_Query1_Click(object sender, EventArgs e)
        {
            // Opens the quick-query dialog with argument 1; m_XSRQuery_Click differs only in
            // passing 4.
            frmQuickQuery f = new frmQuickQuery(1);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog, or a null or empty returned value, leaves the current
                // resident and all loaded records untouched.
                if (!string.IsNullOrEmpty(f.m_strInhabitantname_vchr))
                {

                    // Looks the resident up on the controller with the dialog's returned value;
                    // everything below runs only when M_objCurrentInhabitant is non-null after
                    // this call.
                    m_objController.m_mthGetInhabitantInfo(f.m_strInhabitantname_vchr);
                    if (M_objCurrentInhabitant != null)
                    {
                        // The two lists are cleared only when they exist, so a control that has
                        // not yet loaded any records passes through without a null reference.
                        if (m_objController.m_ListChildHealthCheck != null)
                        {

                            m_objController.m_ListChildHealthCheck.Clear();
                        }

                        if (m_objController.m_listNewbornHomeVisit != null)
                        {

                            m_objController.m_listNewbornHomeVisit.Clear();

                        }

                        m_objController.m_objNewbornHomeVisitRecordVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加
                        m_objController.m_objChildHealthCheckedVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加



                        // Clears the home visit entry fields, then the child health check fields,
                        // before the new resident is shown, so no values typed for the previous
                        // resident stay on screen.
                        m_objController.m_mthClearHomeVisitRecord(1);

                        m_objController.m_mthClearChildHealthCheck();//清空儿童体检

                        // Both history list views lose their items and their Tag, so nothing
                        // selected earlier still refers to the previous resident's records.
                        m_lsvHistoryRecord.Tag = null;
                        m_lsvHistoryRecord.Items.Clear();
                        m_lsvHistroyRecords.Tag = null;
                        m_lsvHistroyRecords.Items.Clear();

                        // Refreshes the resident display from M_objCurrentInhabitant before any
                        // records are reloaded.
                        m_mthSetInhabitantInfo();
                        m_mthGetInhabitantInfo();

                        // A fresh base record holding only the resident code replaces the old one,
                        // so the controller's base record already carries the new code when the
                        // two loads below run.
                        m_objController.m_objInhabitantBase = new clsInhabitantBaseInfo_VO();
                        m_objController.m_objInhabitantBase.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;


                        // Loads the newborn home visit records first, then the child health check
                        // records, for the resident just chosen.
                        this.m_objController.m_mthGetNewbornHomeVisitRecord();
                        this.m_objController.m_mthGetChildHealthCheck();
                    }
                }
            }
            // Reached whether or not the dialog returned OK, so the dialog is released on both the
            // cancel and the search path.
            f.Dispose();
            f = null;
        }

        /// <summary>
        /// 查询   //儿童体检
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_XSRQuery_Click(object sender, EventArgs e)
        {
            // Same reset-and-reload sequence as m_Query1_Click, only the dialog argument differs;
            // a change to one of these handlers usually needs the same change in m_Query1_Click,
            // m_mthOrderTestQuery and m_mthGetUndetectedDueRecord.
            frmQuickQuery f = new frmQuickQuery(4);
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(f.m_strInhabitantname_vchr))
                {

                    m_objController.m_mthGetInhabitantInfo(f.m_strInhabitantname_vchr);
                    if (M_objCurrentInhabitant != null)
                    {
                        if (m_objController.m_ListChildHealthCheck != null)
                        {

                            m_objController.m_ListChildHealthCheck.Clear();
                        }

                        if (m_objController.m_listNewbornHomeVisit != null)
                        {

                            m_objController.m_listNewbornHomeVisit.Clear();

                        }

                        m_objController.m_objNewbornHomeVisitRecordVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加
                        m_objController.m_objChildHealthCheckedVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加



                        // The clearing order matches m_Query1_Click: lists and arrays first, then
                        // entry fields, list views, resident display, base record, and finally the
                        // two loads.
                        m_objController.m_mthClearHomeVisitRecord(1);

                        m_objController.m_mthClearChildHealthCheck();//清空儿童体检

                        m_lsvHistoryRecord.Tag = null;
                        m_lsvHistoryRecord.Items.Clear();
                        m_lsvHistroyRecords.Tag = null;
                        m_lsvHistroyRecords.Items.Clear();

                        m_mthSetInhabitantInfo();
                        m_mthGetInhabitantInfo();

                        // The resident code must be set here, before the two loads that follow.
                        m_objController.m_objInhabitantBase = new clsInhabitantBaseInfo_VO();
                        m_objController.m_objInhabitantBase.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;


                        this.m_objController.m_mthGetNewbornHomeVisitRecord();
                        this.m_objController.m_mthGetChildHealthCheck();
                    }
                }
            }
            f.Dispose();
            f = null;
        }
        /// <summary>
        /// 由体重计算体重评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtTZ_Validating(object sender, CancelEventArgs e)
        {
            // Runs when focus leaves the weight box; this handler never sets e.Cancel, so it does
            // not hold focus in the box whatever the appraisal finds.
            m_objController.m_mthWeightAppraise();
        }
        /// <summary>
        /// 由身高计算身高评价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtSC_Validating(object sender, CancelEventArgs e)
        {
            // Same pattern as the weight box: the controller does the appraisal, and e.Cancel is
            // left unset.
            m_objController.m_mthHeightAppraise();
        }

        /// <summary>
        /// 28天查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd28Day_Click(object sender, EventArgs e)
        {

            // Each age button passes a label, a begin and an end value, and the previous stage's
            // label to m_mthOrderTestQuery. The ranges chain: each button's end value equals the
            // previous button's begin value (28 days -1 to 0, 3 months -3 to -1, 6 months -6 to
            // -3). This first stage has an empty previous label.
            string p_strCheckAge = "满月";
            int p_intBeginAge = -1;
            int p_intEndAge = 0;
            string p_strLastTimeCheckAge = "";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);


        }
        /// <summary>
        /// 3月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd3Month_Click(object sender, EventArgs e)
        {
            // The previous label 满月 is the 28-day button's label, and this end value -1 is that
            // button's begin value.
            string p_strCheckAge = "3月龄";
            int p_intBeginAge = -3;
            int p_intEndAge = -1;
            string p_strLastTimeCheckAge = "满月";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }


        /// <summary>
        /// 6月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd6Month_Click(object sender, EventArgs e)
        {
            // The end value -3 and previous label 3月龄 both come from the 3-month button.
            string p_strCheckAge = "6月龄";
            int p_intBeginAge = -6;
            int p_intEndAge = -3;
            string p_strLastTimeCheckAge = "3月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 8月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd8Month_Click(object sender, EventArgs e)
        {
            // Continues the chain: end value -6 and previous label 6月龄 come from the 6-month
            // button.
            string p_strCheckAge = "8月龄";
            int p_intBeginAge = -8;
            int p_intEndAge = -6;
            string p_strLastTimeCheckAge = "6月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 12月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd12Month_Click(object sender, EventArgs e)
        {
            // End value -8 and previous label 8月龄 come from the 8-month button.
            string p_strCheckAge = "12月龄";
            int p_intBeginAge = -12;
            int p_intEndAge = -8;
            string p_strLastTimeCheckAge = "8月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 18月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd18Month_Click(object sender, EventArgs e)
        {
            // From here the stages step by six: -18 to -12, following the 12-month button.
            string p_strCheckAge = "18月龄";
            int p_intBeginAge = -18;
            int p_intEndAge = -12;
            string p_strLastTimeCheckAge = "12月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 24月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd24Month_Click(object sender, EventArgs e)
        {
            // End value -18 and previous label 18月龄 come from the 18-month button.
            string p_strCheckAge = "24月龄";
            int p_intBeginAge = -24;
            int p_intEndAge = -18;
            string p_strLastTimeCheckAge = "18月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 30月龄查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd30Month_Click(object sender, EventArgs e)
        {
            // End value -24 and previous label 24月龄 come from the 24-month button.
            string p_strCheckAge = "30月龄";
            int p_intBeginAge = -30;
            int p_intEndAge = -24;
            string p_strLastTimeCheckAge = "24月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 3岁查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmd3Year_Click(object sender, EventArgs e)
        {
            // The label is in years, so the begin value is in months: 3 × 12 = 36, giving -36 to
            // -30 after the 30-month stage.
            string p_strCheckAge = "3岁";
            int p_intBeginAge = -36;
            int p_intEndAge = -30;
            string p_strLastTimeCheckAge = "30月龄";

            this.m_mthOrderTestQuery(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);
        }

        /// <summary>
        /// 模块间约定的方法
        /// </summary>
        /// <param name="p_strCheckAge"></param>
        /// <param name="p_intBeginAge"></param>
        /// <param name="p_intEndAge"></param>
        /// <param name="p_strLastTimeCheckAge"></param>
        private void m_mthOrderTestQuery(string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge)
        {
            // Builds frmChildInfo from the stage values. When it returns OK with a resident code,
            // the same reset-and-reload sequence as m_Query1_Click runs, but the lookup uses the
            // dialog's m_strInhabitantCode_vchr.
            frmChildInfo f = new frmChildInfo(p_strCheckAge, p_intBeginAge, p_intEndAge, p_strLastTimeCheckAge);

            if (f.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(f.m_strInhabitantCode_vchr))
                {

                    // The resident code chosen in the child list drives the lookup; everything
                    // below again depends on M_objCurrentInhabitant being non-null afterwards.
                    m_objController.m_mthGetInhabitantInfo(f.m_strInhabitantCode_vchr);
                    if (M_objCurrentInhabitant != null)
                    {
                        if (m_objController.m_ListChildHealthCheck != null)
                        {

                            m_objController.m_ListChildHealthCheck.Clear();
                        }

                        if (m_objController.m_listNewbornHomeVisit != null)
                        {

                            m_objController.m_listNewbornHomeVisit.Clear();

                        }

                        m_objController.m_objNewbornHomeVisitRecordVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加
                        m_objController.m_objChildHealthCheckedVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加



                        m_objController.m_mthClearHomeVisitRecord(1);

                        m_objController.m_mthClearChildHealthCheck();//清空儿童体检

                        m_lsvHistoryRecord.Tag = null;
                        m_lsvHistoryRecord.Items.Clear();
                        m_lsvHistroyRecords.Tag = null;
                        m_lsvHistroyRecords.Items.Clear();

                        m_mthSetInhabitantInfo();
                        m_mthGetInhabitantInfo();

                        // As in the other search paths, the base record gets the resident code
                        // before the two loads.
                        m_objController.m_objInhabitantBase = new clsInhabitantBaseInfo_VO();
                        m_objController.m_objInhabitantBase.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

                        this.m_objController.m_mthGetNewbornHomeVisitRecord();
                        this.m_objController.m_mthGetChildHealthCheck();
                    }
                }
            }
            // Runs after both the OK and the cancel path.
            f.Dispose();
            f = null;
        }

        /// <summary>
        /// 查询体检情况
        /// </summary>
        private void m_mthGetUndetectedDueRecord()
        {
            DataTable dtb_Records;
            // The controller fills dtb_Records through an out parameter. A null table, or one with
            // no rows, returns before any dialog is created and before anything is cleared.
            m_objController.m_mthGetUndetectedDueRecord(out dtb_Records);

            if (dtb_Records == null || dtb_Records.Rows.Count < 1)
            {
                return;
            }
            // This frmChildInfo constructor takes the table itself instead of stage values; the
            // selection is then handled exactly as in m_mthOrderTestQuery.
            frmChildInfo f = new frmChildInfo(dtb_Records);

            if (f.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(f.m_strInhabitantCode_vchr))
                {

                    // Same lookup, clearing and reloading as in m_mthOrderTestQuery, keyed by the
                    // code picked from the due-record table.
                    m_objController.m_mthGetInhabitantInfo(f.m_strInhabitantCode_vchr);
                    if (M_objCurrentInhabitant != null)
                    {
                        if (m_objController.m_ListChildHealthCheck != null)
                        {

                            m_objController.m_ListChildHealthCheck.Clear();
                        }

                        if (m_objController.m_listNewbornHomeVisit != null)
                        {

                            m_objController.m_listNewbornHomeVisit.Clear();

                        }

                        m_objController.m_objNewbornHomeVisitRecordVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加
                        m_objController.m_objChildHealthCheckedVOArr = null;//使得在查询后面的数据查询后保存会弹出修改而非添加

                        m_objController.m_mthClearHomeVisitRecord(1);

                        m_objController.m_mthClearChildHealthCheck();//清空儿童体检

                        m_lsvHistoryRecord.Tag = null;
                        m_lsvHistoryRecord.Items.Clear();
                        m_lsvHistroyRecords.Tag = null;
                        m_lsvHistroyRecords.Items.Clear();

                        m_mthSetInhabitantInfo();
                        m_mthGetInhabitantInfo();

                        m_objController.m_objInhabitantBase = new clsInhabitantBaseInfo_VO();
                        m_objController.m_objInhabitantBase.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;

                        this.m_objController.m_mthGetNewbornHomeVisitRecord();
                        this.m_objController.m_mthGetChildHealthCheck();
                    }
                }
            }
            f.Dispose();
            f = null;
        }
        #endregion

        #region ==========事件处理==========

        private void m_lklFather_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The controller fetches parent data with argument 4 here and 2 in the mother handler.
            // The fields are filled only when m_objFatherInhabitantVO is non-null afterwards;
            // otherwise the father fields keep their current text.
            m_objController.m_mthGetParentsBaseInfo(4);
            if (this.m_objController.m_objFatherInhabitantVO != null)
            {
                this.m_txtFatherName.Text = this.m_objController.m_objFatherInhabitantVO.m_strINHABITANTNAME_VCHR;
                this.m_txtFatherWork.Text = this.m_objController.m_objFatherInhabitantVO.m_strCAREER_VCHR;
                this.m_txtFatherWorkUnit.Text = this.m_objController.m_objFatherInhabitantVO.m_strWORKPLACE_VCHR;
                this.m_txtFatherPhone.Text = this.m_objController.m_objFatherInhabitantVO.m_strPHONENUMBER_VCHR;
                // The birth date is written as text with a four-digit year and two-digit month and
                // day, followed by the 年, 月 and 日 markers.
                this.m_dtpFatherBirthDay.Text = this.m_objController.m_objFatherInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
            }
        }

        private void m_lklMother_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mirrors the father handler, reading m_objMotherInhabitantVO instead.
            m_objController.m_mthGetParentsBaseInfo(2);
            if (this.m_objController.m_objMotherInhabitantVO != null)
            {
                this.m_txtMotherName.Text = this.m_objController.m_objMotherInhabitantVO.m_strINHABITANTNAME_VCHR;
                this.m_txtMotherWork.Text = this.m_objController.m_objMotherInhabitantVO.m_strCAREER_VCHR;
                this.m_txtMotherWorkUnit.Text = this.m_objController.m_objMotherInhabitantVO.m_strWORKPLACE_VCHR;
                this.m_txtMotherPhone.Text = this.m_objController.m_objMotherInhabitantVO.m_strPHONENUMBER_VCHR;
                this.m_dtpMotherBirthDay.Text = this.m_objController.m_objMotherInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                // Unlike the father handler, this one also copies the mother's name into
                // m_txtJSQM.
                this.m_txtJSQM.Text = this.m_objController.m_objMotherInhabitantVO.m_strINHABITANTNAME_VCHR;//家属签名
            }
        }
        #endregion

        #region ==========早产儿、低出生体重儿提示===========

        private void m_txtBornWeeks_Validating(object sender, CancelEventArgs e)
        {
            // With both boxes filled, the combined case is checked first. For example, 36 weeks
            // with 2.3 in m_txtXSECSTC shows the combined tip, 36 weeks with 3.0 shows only the
            // premature tip, and 38 weeks shows nothing.
            if (this.m_txtBornWeeks.Text.Trim() != "" && this.m_txtXSECSTC.Text.Trim() != "")
            {
                // Text that Convert.ToSingle cannot parse throws, and the empty catch drops the
                // exception, so no tip appears and validation is not cancelled.
                try
                {
                    if (Convert.ToSingle(this.m_txtBornWeeks.Text.Trim()) < 37 && Convert.ToSingle(this.m_txtXSECSTC.Text.Trim()) < 2.5)
                    {
                        // The tip is tied to m_txtBornWeeks and hides after 3000 ms. Its point is
                        // worked out from the box's own Left and Top: 70 pixels to the left and
                        // six box heights, less 10, above.
                        m_tltRemind.Show("早产儿、低出生体重儿", this.m_txtBornWeeks, this.m_txtBornWeeks.PointToScreen(this.m_txtBornWeeks.PointToClient(new Point(m_txtBornWeeks.Left - 70, m_txtBornWeeks.Top - m_txtBornWeeks.Height * 6 + 10))), 3000);
                    }

                    else if (Convert.ToSingle(this.m_txtBornWeeks.Text.Trim()) < 37)
                    {
                        m_tltRemind.Show("早产儿", this.m_txtBornWeeks, this.m_txtBornWeeks.PointToScreen(this.m_txtBornWeeks.PointToClient(new Point(m_txtBornWeeks.Left - 70, m_txtBornWeeks.Top - m_txtBornWeeks.Height * 6 + 10))), 3000);
                    }
                }
                catch (Exception)
                {
                }
            }
            else if (this.m_txtBornWeeks.Text.Trim() != "")
            {
                // Only the weeks box is filled, so only the premature tip can appear; under 37
                // shows it.
                try
                {
                    if (Convert.ToSingle(this.m_txtBornWeeks.Text.Trim()) < 37)
                    {
                        m_tltRemind.Show("早产儿", this.m_txtBornWeeks, this.m_txtBornWeeks.PointToScreen(this.m_txtBornWeeks.PointToClient(new Point(m_txtBornWeeks.Left - 70, m_txtBornWeeks.Top - m_txtBornWeeks.Height * 6 + 11))), 3000);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void m_txtXSECSTC_Validating(object sender, CancelEventArgs e)
        {
            // Mirror of m_txtBornWeeks_Validating from the m_txtXSECSTC side. With both boxes
            // filled, the combined tip wins when both limits are crossed. Otherwise a value under
            // 2.5 alone shows the low-weight tip, and a weeks value under 37 with 2.5 or more here
            // shows nothing from this handler.
            if (m_txtXSECSTC.Text.Trim() != "" && m_txtBornWeeks.Text.Trim() != "")
            {
                try
                {
                    if (Convert.ToSingle(m_txtXSECSTC.Text.Trim()) < 2.5 && Convert.ToSingle(m_txtBornWeeks.Text.Trim()) < 37)
                    {
                        // Tied to m_txtXSECSTC and shown for 3000 ms, at 740 pixels left of and
                        // ten box heights above the box's own Left and Top.
                        m_tltRemind.Show("早产儿、低出生体重儿", this.m_txtXSECSTC, this.m_txtXSECSTC.PointToScreen(this.m_txtXSECSTC.PointToClient(new Point(m_txtXSECSTC.Left - 740, m_txtXSECSTC.Top - m_txtXSECSTC.Height * 10))), 3000);
                    }
                    else if (Convert.ToSingle(m_txtXSECSTC.Text.Trim()) < 2.5)
                    {
                        m_tltRemind.Show("低出生体重儿", this.m_txtXSECSTC, this.m_txtXSECSTC.PointToScreen(this.m_txtXSECSTC.PointToClient(new Point(m_txtXSECSTC.Left - 740, m_txtXSECSTC.Top - m_txtXSECSTC.Height * 10))), 3000);
                    }
                }
                catch (Exception)
                {
                }
            }

            else if (m_txtXSECSTC.Text.Trim() != "")
            {
                try
                {
                    // Only this box is filled, so only the low-weight tip under 2.5 can appear;
                    // parse failures are dropped as above.
                    if (Convert.ToSingle(m_txtXSECSTC.Text.Trim()) < 2.5)
                    {
                        this.m_tltRemind.Show("低出生体重儿", m_txtXSECSTC, m_txtXSECSTC.PointToScreen(m_txtXSECSTC.PointToClient(new Point(m_txtXSECSTC.Left - 740, m_txtXSECSTC.Top - m_txtXSECSTC.Height * 10))), 3000);
                    }
                }
                catch (Exception)
                { }
            }
        }
        #endregion
        #region ==========从生化调转=========
        private void m_txt_SZHDD_YC_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in this box moves to the second tab (index 1) and puts focus on
            // m_rdb_E_WJYC; other keys pass through unchanged.
            if (e.KeyCode == Keys.Enter)
            {
                this.tabControl1.SelectedIndex = 1;
                this.m_rdb_E_WJYC.Focus();//在体检页面设定光标至E下面
            }
        }
        #endregion
        #region ==========体温=========
        /// <summary>
        /// 体温，添加文本框改变，异常红色显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txt_TW_TextChanged(object sender, EventArgs e)
        {
            // Resets to black on every change, so a value brought back into range loses its red
            // color.
            this.m_txt_TW.ForeColor = System.Drawing.Color.Black;
            try
            {
                double goal_value = m_txt_TW.Text == "" ? 0 : System.Convert.ToDouble(this.m_txt_TW.Text.ToString());
                if (goal_value > 37.5 || goal_value < 36)
                {
                    this.m_txt_TW.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                // On text that cannot be parsed, the last character is dropped, so 36a becomes 36.
                // Setting Text raises this handler again, and that nested pass parses 36 before
                // the message box opens. Text of one character or less is cleared instead.
                if (this.m_txt_TW.Text.ToString().Trim().Length > 1)
                { this.m_txt_TW.Text = this.m_txt_TW.Text.ToString().Trim().Substring(0, this.m_txt_TW.Text.ToString().Trim().Length - 1); }
                else { this.m_txt_TW.Text = ""; }
                MessageBox.Show("该文本框中只能输入数字！");
            }
        }
        #endregion
        #region ==========AP_20928 外观视图样式修改==========
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Fills the header cell with #f2f2f2 and centers the header text both ways in 11-point
            // 微软雅黑. It then draws a 1-pixel gray border one pixel shorter than the cell, so the
            // bottom edge stays inside the bounds.
            System.Drawing.Color backColor = System.Drawing.ColorTranslator.FromHtml("#f2f2f2");
            System.Drawing.SolidBrush srcColor = new System.Drawing.SolidBrush(backColor);
            System.Drawing.SolidBrush srcColorFont = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.StringFormat Sfm = new System.Drawing.StringFormat();
            Sfm.Alignment = System.Drawing.StringAlignment.Center;
            Sfm.LineAlignment = System.Drawing.StringAlignment.Center;
            e.Graphics.FillRectangle(srcColor, e.Bounds);
            e.Graphics.DrawString(e.Header.Text, new System.Drawing.Font("微软雅黑", 11), srcColorFont, e.Bounds, Sfm);
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Gray, 1);
            e.Graphics.DrawRectangle(pen, new System.Drawing.Rectangle(new System.Drawing.Point(e.Bounds.X, e.Bounds.Y), new System.Drawing.Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// ListView列宽改变协同工作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // sum1 totals every column but the last, and sum totals all of them. Example: width
            // 500 with columns 100, 150 and 200 gives sum1 250 and sum 450; 454 < 500, so the last
            // column becomes 500 - 250 - 4 = 246.
            ListView lsv = (ListView)sender;
            int gridWidth = lsv.Width;
            int sum1 = 0;
            for (int i = 0; i < lsv.Columns.Count - 1; i++)
            {
                sum1 = sum1 + lsv.Columns[i].Width;
            }
            int sum = 0;
            for (int i = 0; i < lsv.Columns.Count; i++)
            {
                sum = sum + lsv.Columns[i].Width;
            }
            // The last column is only ever widened: when the columns already reach width - 4 or
            // more, nothing changes. Setting the width raises ColumnWidthChanged again, and that
            // pass finds sum equal to width - 4 and stops.
            if (sum != gridWidth - 4 && sum + 4 < gridWidth)
            {
                lsv.Columns[lsv.Columns.Count - 1].Width = gridWidth - sum1 - 4;
            }
        }

        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Rows and subitems keep the list view's own drawing; only headers are drawn by
            // listView_DrawColumnHeader.
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_SizeChanged(object sender, EventArgs e)
        {
            // Same fill-the-width calculation as listView_ColumnWidthChanged, run on resize, so
            // growing the list widens the last column to match the new width.
            ListView lsv = (ListView)sender;
            int gridWidth = lsv.Width;
            int sum1 = 0;
            for (int i = 0; i < lsv.Columns.Count - 1; i++)
            {
                sum1 = sum1 + lsv.Columns[i].Width;
            }
            int sum = 0;
            for (int i = 0; i < lsv.Columns.Count; i++)
            {
                sum = sum + lsv.Columns[i].Width;
            }
            if (sum != gridWidth - 4 && sum + 4 < gridWidth)
            {
                lsv.Columns[lsv.Columns.Count - 1].Width = gridWidth - sum1 - 4;
            }
        }
        #endregion
        #region ==========[AP_10630] 【哨点】考虑市中医适宜技术，是否UI类的都要修改，页面既没有下拉，下拉没有新增，常用=========

        /// <summary>
        /// 下拉时加载常用项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_DropDown(object sender, EventArgs e)
        {
            // Reloads the common entries each time the list opens, so the list reflects what is
            // stored at that moment.
            this.m_mthSetComboBoxListItem((ctlComboBox)sender);

        }
        /// <summary>
        /// 新增-多科室
        /// </summary>
        /// <param name="p_cboSender"></param>
        private void m_mthSetComboBoxListItem(ctlComboBox p_cboSender)
        {
            if (p_cboSender == null)
                return;

            //查询常用项目
            clsComboBoxValue[] p_objArr;
            // Entries are keyed by the fixed department id "9999", this control's Name and the
            // combo box's Name, so each combo box keeps its own list. The add, delete and modify
            // handlers use the same three keys.
            new clsDcl_ComboBoxDomain().m_lngGetAllItem("9999", this.Name, p_cboSender.Name, out p_objArr);

            // A null result returns before ClearItem, leaving the items the box already had.
            if (p_objArr == null) return;

            //将常用项目添加到下拉框中
            p_cboSender.ClearItem();
            for (int i = 0; i < p_objArr.Length; i++)
            {
                // Null or empty entries are skipped rather than added as blank lines.
                if (p_objArr[i].m_strItemContent != null && p_objArr[i].m_strItemContent != string.Empty)
                    p_cboSender.AddItem((object)p_objArr[i].m_strItemContent);
            }
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Additem(object sender, EventArgs e)
        {
            // The combo box is found through the context menu that raised the menu item; a menu
            // opened on any other control type gives null and returns.
            ctlComboBox p_cboSource = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSource == null)
                return;
            // Empty text is never stored.
            if (p_cboSource.Text == "")
                return;
            clsComboBoxValue p_objValue = new clsComboBoxValue();
            p_objValue.m_strDeptID = "9999";
            p_objValue.m_strTypeID = this.Name;
            p_objValue.m_strItemID = p_cboSource.Name;
            p_objValue.m_strItemContent = p_cboSource.Text;
            // The box changes only when the store returns 1 or more; the new entry then goes to
            // the top and is selected.
            long res = new clsDcl_ComboBoxDomain().m_lngAddItemToDB(p_objValue);
            if (res < 1)
                return;
            p_cboSource.InsertItem(0, p_objValue.m_strItemContent);
            p_cboSource.SelectedIndex = 0;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Deleteitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSource = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSource == null)
                return;
            // A selected item is required, because the entry is removed by the selected item's
            // text, not by what is typed.
            if (p_cboSource.Text == "" || p_cboSource.SelectedItem == null)
                return;
            clsComboBoxValue p_objValue = new clsComboBoxValue();
            p_objValue.m_strDeptID = "9999";
            p_objValue.m_strTypeID = this.Name;
            p_objValue.m_strItemID = p_cboSource.Name;
            p_objValue.m_strItemContent = p_cboSource.SelectedItem.ToString();
            long res = new clsDcl_ComboBoxDomain().m_lngDeleteItem(p_objValue);
            if (res < 1)
                return;
            // Removed from the box only after the store reports success, so the box and the store
            // stay in step.
            p_cboSource.RemoveItem(p_cboSource.SelectedItem);
            p_cboSource.Update();
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthComboBox_Modifyitem(object sender, EventArgs e)
        {
            ctlComboBox p_cboSource = ((MenuItem)sender).GetContextMenu().SourceControl as ctlComboBox;
            if (p_cboSource == null)
                return;
            if (p_cboSource.Text == "" || p_cboSource.SelectedItem == null)
                return;
            clsComboBoxValue p_objValue = new clsComboBoxValue();
            p_objValue.m_strDeptID = "9999";
            p_objValue.m_strTypeID = this.Name;
            p_objValue.m_strItemID = p_cboSource.Name;
            p_objValue.m_strItemContent = p_cboSource.SelectedItem.ToString();
            // The stored entry is matched by the selected item's text and replaced with the box's
            // current text.
            long res = new clsDcl_ComboBoxDomain().m_lngModifyItem(p_objValue, p_cboSource.Text);
            if (res < 1)
                return;
            // The edited text is kept before the selected item is removed, so that text is what
            // gets reinserted at the top and selected.
            string tmp = p_cboSource.Text;
            p_cboSource.RemoveItem(p_cboSource.SelectedItem);
            p_cboSource.Update();
            p_cboSource.InsertItem(0, tmp);
            p_cboSource.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose; the base
            // class is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
