/*
 * Handlers for a partial user control that derive follow-up choices from typed values, copy signer
 * fields, open due follow-up records and custom-draw buttons, panels, tab pages and list views.
 * Two Validating handlers read numeric entries, check one of two radio buttons and write a
 * next-visit date 14 or 92 days after the visit time. The due-record button asks the controller
 * for records, shows them in a dialog and, when an inhabitant code comes back, copies the loaded
 * inhabitant into M_objCurrentMember. The drawing and column-width handlers share no state with
 * the data handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    public partial class ctlChronicManageMain : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Works from two values against two thresholds. The first value at or above 140, or else
        /// the second at or above 90, checks the BMY radio and sets the next visit 14 days out.
        /// Only when both are filled, numeric and below their thresholds are the MY radio and a
        /// 92-day interval used. If just one is filled and below its threshold, nothing changes.
        /// </summary>
        private void m_cboGXYVisitTZXYD_Validating(object sender, CancelEventArgs e)
        {
            // Runs only when the visit time text differs from the literal pattern of blank year,
            // month and day, because that text is parsed as the base date below.
            if (m_dtpGXYVisitTime.Text != "    年  月  日")
            {
                if (m_cboGXYVisitTZXYG.Text.Trim() != "")
                {
                    if (m_blnIsNUmber(m_cboGXYVisitTZXYG.Text.Trim()))
                    {
                        // Convert.ToInt32 rounds the parsed float to the nearest integer, so 139.6
                        // becomes 140 and already counts as reaching the threshold.
                        if (Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYG.Text.Trim())) >= 140)
                        {
                            m_rdbGXYVisitCCSFFLKZBMY.Checked = true;
                            m_dtpGXYVisitNextTime.Text = Convert.ToDateTime(m_dtpGXYVisitTime.Text).AddDays(14).ToString("yyyy年MM月dd日");
                            // Returning here skips the second-value and both-below checks, so a
                            // high first value wins whatever the second holds.
                            return;
                        }
                    }
                }
                if (m_cboGXYVisitTZXYD.Text.Trim() != "")
                {
                    if (m_blnIsNUmber(m_cboGXYVisitTZXYD.Text.Trim()))
                    {
                        if (Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYD.Text.Trim())) >= 90)
                        {
                            m_rdbGXYVisitCCSFFLKZBMY.Checked = true;
                            m_dtpGXYVisitNextTime.Text = Convert.ToDateTime(m_dtpGXYVisitTime.Text).AddDays(14).ToString("yyyy年MM月dd日"); return;
                        }
                    }
                }
                // Both fields must be present for the 92-day branch, so one low value alone cannot
                // override an earlier choice.
                if (m_cboGXYVisitTZXYG.Text.Trim() != "" && m_cboGXYVisitTZXYD.Text.Trim() != "")
                {
                    if (m_blnIsNUmber(m_cboGXYVisitTZXYG.Text.Trim()) && m_blnIsNUmber(m_cboGXYVisitTZXYD.Text.Trim()))
                    {
                        if (Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYG.Text.Trim())) < 140 && Convert.ToInt32(float.Parse(m_cboGXYVisitTZXYD.Text.Trim())) < 90)
                        {
                            m_rdbGXYVisitCCSFFLKZMY.Checked = true;
                            m_dtpGXYVisitNextTime.Text = Convert.ToDateTime(m_dtpGXYVisitTime.Text).AddDays(92).ToString("yyyy年MM月dd日");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the handler above, compares the parsed float directly with no rounding. For
        /// example 6.99 is below 7, so the MY radio is checked and the next visit is the visit time
        /// plus 92 days, while 7.0 gives the BMY radio and 14 days.
        /// </summary>
        private void m_cboTNBVisitFZJCKFXTZ_Validating(object sender, CancelEventArgs e)
        {
            if (m_dtpTNBVisitTime.Text != "    年  月  日")
            {
                if (m_cboTNBVisitFZJCKFXTZ.Text.Trim() != "")
                {
                    if (m_blnIsNUmber(m_cboTNBVisitFZJCKFXTZ.Text.Trim()))
                    {
                        if (float.Parse(m_cboTNBVisitFZJCKFXTZ.Text.Trim()) >= 7)
                        {
                            m_rdbTNBVisitCCSFFLKZBMY.Checked = true;
                            m_dtpTNBVisitNextTime.Text = Convert.ToDateTime(m_dtpTNBVisitTime.Text).AddDays(14).ToString("yyyy年MM月dd日");
                        }
                        else
                        {
                            m_rdbTNBVisitCCSFFLKZMY.Checked = true;
                            m_dtpTNBVisitNextTime.Text = Convert.ToDateTime(m_dtpTNBVisitTime.Text).AddDays(92).ToString("yyyy年MM月dd日");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Copies the entered person into the signer field, both the shown text and the Value
        /// behind it. An empty entry leaves the signer as it was.
        /// </summary>
        private void m_txtListTNBVisitLRR_Validating(object sender, CancelEventArgs e)
        {
            if (m_txtListTNBVisitLRR.Text.Trim() != "")
            {
                m_txtListTNBVisitSFYSQM.Text = m_txtListTNBVisitLRR.Text.Trim();
                m_txtListTNBVisitSFYSQM.Value = m_txtListTNBVisitLRR.Value;
            }
        }

        /// <summary>
        /// Same copy as the handler above, applied to the other visit form's entry and signer
        /// fields.
        /// </summary>
        private void m_txtListGXYVisitLRR_Validating(object sender, CancelEventArgs e)
        {
            if (m_txtListGXYVisitLRR.Text.Trim() != "")
            {
                m_txtListGXYVisitSFYSQM.Text = m_txtListGXYVisitLRR.Text.Trim();
                m_txtListGXYVisitSFYSQM.Value = m_txtListGXYVisitLRR.Value;
            }
        }
        /// <summary>
        /// Turns Enter into a Tab keystroke so focus moves on to the next control. The key event is
        /// not marked handled.
        /// </summary>
        private void m_mthTxtEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Reads a system setting into m_OutStatus, then passes it together with intViewTpye to
        /// fetch the due records, so the setting must be read first.
        /// </summary>
        private void m_cmdDueSFRecord_Click(object sender, EventArgs e)
        {
            long m_OutStatus = 0;
            m_objController.m_lngGetSystemFunctionSettingOutStatus(out m_OutStatus, "1705", "0017");

            DataTable dtRec;
            m_objController.m_mthGetChronicDueSFRecord(intViewTpye, m_OutStatus, out dtRec);
            // A null table and an empty one are treated the same, and both end with an information
            // message.
            if (dtRec == null || dtRec.Rows.Count < 1)
            {
                MessageBox.Show("没有随访到期记录！", "查询随访到期记录提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                frmChronicFollowUpRecord m_frmChronicFollowUpRecord = new frmChronicFollowUpRecord(intViewTpye, dtRec);
                if (m_frmChronicFollowUpRecord.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling, or an OK without a code, leaves the current member unchanged.
                    if (!string.IsNullOrEmpty(m_frmChronicFollowUpRecord.m_strInhabitantCode_vchr))
                    {
                        // M_objCurrentInhabitant is read after this call, and the member is
                        // replaced only when that property is non-null.
                        m_objController.m_mthGetInhabitantInfo2(m_frmChronicFollowUpRecord.m_strInhabitantCode_vchr);
                        clsChrInBasInfo currentMem = new clsChrInBasInfo();
                        if (M_objCurrentInhabitant != null)
                        {

                            currentMem.m_strInhabitantID = M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
                            currentMem.m_strInhabitantName = M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
                            currentMem.m_strAddress = M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
                            // The birth date is stored as text in the same year-month-day pattern
                            // the date fields use.
                            currentMem.m_strBirthday = M_objCurrentInhabitant.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日");
                            currentMem.m_strFamilyCode = M_objCurrentInhabitant.m_strFAMILYCODE_CHR;
                            currentMem.m_strSex = M_objCurrentInhabitant.m_strSEX_VCHR;
                            currentMem.m_strPhoneNum = M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
                            currentMem.m_strPatientId = M_objCurrentInhabitant.m_strPATIENTID_CHR;
                            currentMem.m_strPatientCard = M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;
                            currentMem.m_strIDCard = M_objCurrentInhabitant.m_strIDCARD_VCHR;
                            currentMem.m_strCulture = M_objCurrentInhabitant.m_strCULTURE_VCHR;
                            currentMem.m_strOccupation = M_objCurrentInhabitant.m_strCAREER_VCHR;
                            M_objCurrentMember = currentMem;

                            // Brings this control's window back to the front after the modal
                            // dialog closes.
                            this.Activate();
                        }
                    }
                    // Disposal happens inside the OK branch, so a dialog closed with another
                    // result is not disposed here.
                    m_frmChronicFollowUpRecord.Dispose();
                    m_frmChronicFollowUpRecord = null;
                }
            }
        }


        //----------------添加动态效果-----------------------
        //设置按钮鼠标移动事件
        public void m_button_setMouseMove(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }
        //设置按钮鼠标离开事件
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }
        //设置按钮鼠标按下事件
        private void m_button_MouseDown(object sender, MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
        //绘制panel边框
        public void m_PaintPanel(object sender, PaintEventArgs e)
        {
            // DrawRectangle with a one-pixel pen covers width plus one pixels, so the size is cut
            // by one to keep the right and bottom edges inside the client area.
            Rectangle rect = ((Panel)sender).ClientRectangle;
            Rectangle rect1 = new Rectangle(rect.Location, new Size(rect.Width - 1, rect.Height - 1));
            e.Graphics.DrawRectangle(Pens.LightGray, rect1);
        }
        //---tabpage边框--
        private void tabPage11_Paint(object sender, PaintEventArgs e)
        {
            // Outlines each RichTextBox that sits directly in this tab page. The frame starts one
            // pixel above and left of the box and is one pixel larger than its client size, so it
            // lies just around it. Any exception during painting is swallowed.
            try
            {
                foreach (System.Windows.Forms.Control ctll in tabPage11.Controls)
                {
                    if (ctll is System.Windows.Forms.RichTextBox)
                    {
                        System.Windows.Forms.RichTextBox ctl = ctll as System.Windows.Forms.RichTextBox;
                        Rectangle rect = ctl.ClientRectangle;
                        Point p = new Point(ctl.Location.X - 1, ctl.Location.Y - 1);
                        Rectangle rect1 = new Rectangle(p, new Size(rect.Size.Width + 1, rect.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, rect1);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same outline drawing as for tabPage11, applied to the RichTextBoxes in tabPage13.
        /// </summary>
        private void tabPage13_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.Control ctll in tabPage13.Controls)
                {
                    if (ctll is System.Windows.Forms.RichTextBox)
                    {
                        System.Windows.Forms.RichTextBox ctl = ctll as System.Windows.Forms.RichTextBox;
                        Rectangle rect = ctl.ClientRectangle;
                        Point p = new Point(ctl.Location.X - 1, ctl.Location.Y - 1);
                        Rectangle rect1 = new Rectangle(p, new Size(rect.Size.Width + 1, rect.Size.Height + 1));
                        e.Graphics.DrawRectangle(Pens.LightGray, rect1);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Paints each header with a light fill, centred text and a grey border. The border height
        /// is reduced by one so its bottom line stays within the header bounds.
        /// </summary>
        private void listView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Create a backgound brush
            Color HeaderColor = ColorTranslator.FromHtml("#f2f2f2");
            SolidBrush bgBrush = new SolidBrush(HeaderColor);

            // Create a text brush
            SolidBrush textBrush = new SolidBrush(Color.Black);

            // Create a string format
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            // Draw background
            e.Graphics.FillRectangle(bgBrush, e.Bounds);

            // Draw string
            e.Graphics.DrawString(e.Header.Text, new Font("微软雅黑", 11f), textBrush, e.Bounds, strFormat);

            Pen borderPen = new Pen(Color.Gray, 1f);
            e.Graphics.DrawRectangle(borderPen, new Rectangle(new Point(e.Bounds.X, e.Bounds.Y), new Size(e.Bounds.Width, e.Bounds.Height - 1)));
        }

        /// <summary>
        /// a sums every column except the last and b sums them all. The two-part test amounts to b
        /// &lt; width - 4, and then the last column is widened so the total equals width - 4.
        /// Example: width 500 and columns 100, 150, 120 give a = 250 and b = 370, so the last
        /// becomes 246. Columns that already fill or overflow are left alone.
        /// </summary>
        private void listView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            ListView lv = (ListView)sender;
            //  获取列表的宽度，赋值给table的长度
            int num = lv.Width;
            int a = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                a += lv.Columns[i].Width;
            }
            int b = 0;//求列表列宽总和
            for (int j = 0; j < lv.Columns.Count; j++)
            {
                b += lv.Columns[j].Width;
            }
            if (b != num - 4 && b + 4 < num)
            {
                // Setting this width raises ColumnWidthChanged again, but then b equals width - 4
                // and the test fails, so the recursion stops after one pass.
                lv.Columns[lv.Columns.Count - 1].Width = num - a - 4;
            }
        }

        /// <summary>
        /// With owner drawing on, only headers are drawn by hand; rows are left to the system.
        /// </summary>
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// Repeats the column-filling rule from listView_ColumnWidthChanged so the last column also
        /// grows when the list itself is resized.
        /// </summary>
        private void listView_SizeChanged(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;
            //  获取列表的宽度，赋值给table的长度
            int num = lv.Width;
            int a = 0;
            for (int i = 0; i < lv.Columns.Count - 1; i++)
            {
                a += lv.Columns[i].Width;
            }
            int b = 0;//求列表列宽总和
            for (int j = 0; j < lv.Columns.Count; j++)
            {
                b += lv.Columns[j].Width;
            }
            if (b != num - 4 && b + 4 < num)
            {
                lv.Columns[lv.Columns.Count - 1].Width = num - a - 4;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabControl6_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components container only on an explicit Dispose, not during
        /// finalization, and then always calls the base cleanup.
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
