/*
 * Runs a form for finding examinees by registration or card number, previewing their report in a
 * DataWindow control, editing the conclusion text and printing. Pressing Enter in txtRegNo calls
 * m_mthFind. It adds the examinee to the dtPatient list, keeping the service's DataRow in each
 * row's Tag, and calls m_mthShow to fill the 'd_report' layout by setting static texts through
 * Modify. Printing first stores the conclusion through m_lngAutoUpdateAudition, then m_mthPrint
 * builds the same layout in a separate off-screen DataStore. All data passes through the shared
 * objSvc, and strCommName must be loaded in frmReport_Load before any report query runs. The text
 * of btnSave doubles as the flag for edit or save mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;

using Sybase.DataWindow;
using jalmeDor.Pe.ValueObject;

using jalmeDor.Pub.Barcode;

namespace jalmeDor.Pe.Rpt.Gui
{
    public partial class frmReport : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// The single service object, created in the constructor; every database read and write on
        /// this form goes through it.
        /// </summary>
        clsDcl_ResultInput objSvc;

        public frmReport()
        {
            InitializeComponent();
            objSvc = new clsDcl_ResultInput();
        }

        private void frmReport_Load(object sender, EventArgs e)
        {

            // Index 0 selects the 12-character registration-number mode checked in
            // txtRegNo_KeyDown; index 1 is the 10-character card mode.
            cboCardType.SelectedIndex = 0;
            // The library path is set before the object name so that 'd_report' can be found in
            // it.
            dwReport.LibraryList = clsPePublicMethod.PBLPath;
            dwReport.DataWindowObject = "d_report";
            // Setting this index fires cboZoom_SelectedIndexChanged, which sets the zoom to 120.
            // The next line then sets it to 90, so the preview opens at 90 while the combo shows
            // its third entry.
            cboZoom.SelectedIndex = 2;
            dwReport.PrintProperties.PreviewZoom = 90;
            dwReport.PrintProperties.Preview = true;
            dwReport.PrintProperties.ShowPreviewRulers = true;

            // This system parameter is looked up for the current hjalriria and passed to every
            // report data query. It stays "" until Load runs.
            strCommName = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("7005", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            DataTable dtbResult = new DataTable();
            // The conclusion templates feed the txtResult search; when the call returns 0 or less,
            // dtvResult stays null and txtResult_KeyDown does nothing.
            if (objSvc.m_lngGetResultTemplate(ref dtbResult) > 0)
            {
                dtvResult = new DataView(dtbResult);
            }
            // Height 0 hides the template list until a search gives it a height of 200.
            lstResult.Height = 0;
        }
        /// <summary>
        /// Flag 1 matches No against regno_chr and Flag 2 against patientcardid_chr. An examinee
        /// already listed is reselected and shown again. Otherwise the service is asked, and the
        /// user is warned about a missing ID card, a report already sent (regstatus_int "3") or an
        /// incomplete report. Only then is a new row appended and shown.
        /// </summary>
        public void m_mthFind(string No, int Flag)
        {
            bool blnFind = false;
            DataRow dr = null;
            // Each row's Tag holds the DataRow stored when the row was added, so matching uses the
            // stored values rather than the grid cells.
            for (int i = 0; i < dtPatient.Rows.Count; i++)
            {
                dr = dtPatient.Rows[i].Tag as DataRow;

                if (Flag == 1)
                {
                    if (dr["regno_chr"].ToString() == No)
                    {
                        this.dtPatient.Rows[i].Selected = true;
                        blnFind = true;
                    }
                }
                else if (Flag == 2)
                {
                    if (dr["patientcardid_chr"].ToString() == No)
                    {
                        this.dtPatient.Rows[i].Selected = true;
                        blnFind = true;
                    }
                }

                // The first match ends the method, so an examinee already in the list is never
                // fetched or appended a second time.
                if (blnFind)
                {
                    dwReport.DataWindowObject = null;
                    dwReport.DataWindowObject = "d_test";
                    this.dtPatient.CurrentCell = dtPatient.Rows[i].Cells[0];
                    m_mthShow(dr["regno_chr"].ToString());
                    txtRegNo.Focus();
                    txtRegNo.SelectAll();
                    return;
                }
            }

            // A result of 0 from this check brings up a warning; answering No, the default button,
            // returns before anything is added.
            if (this.objSvc.m_lngGetIDcard(No, Flag) == 0)
            {
                if (MessageBox.Show("该体检人身份证号为空，请到登记处修改信息再进行打印。\r\n\r\n按 [是] 继续打印，按 [否] 返回", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
            }
            DataTable dtbPatient;

            // Only the first returned row is used; a failed call or an empty table falls through
            // to the "not received" message.
            long lngRes = objSvc.m_lngResultByNo(No, Flag, out dtbPatient);
            if (lngRes > 0 && dtbPatient.Rows.Count > 0)
            {
                dr = dtbPatient.Rows[0];
                if (dr["regstatus_int"].ToString() == "3")
                {
                    if (MessageBox.Show("该体检人的报告已发出，是否重新打印？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // A negative flag means not all results are in; declining leaves the list
                // unchanged and puts focus back on the input box.
                if (objSvc.lngFullReportFlag(dr["regno_chr"].ToString()) < 0)
                {
                    if (MessageBox.Show(this, "该体检人报告未全出，是否继续加入到加印列表？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        txtRegNo.Focus();
                        txtRegNo.SelectAll();
                        return;
                    }
                }


                // The first cell is a 1-based sequence number: with 3 rows listed, the new row
                // shows 4 and gets index 3.
                string[] str = new string[3];
                str[0] = Convert.ToString(dtPatient.Rows.Count + 1);
                str[1] = dr["regno_chr"].ToString();
                str[2] = dr["lastname_vchr"].ToString();
                int aa = dtPatient.Rows.Add(str);
                this.dtPatient.Rows[aa].Tag = dr;

                // Rows with an even index get the alternate color, so indexes 0, 2 and 4 are
                // tinted and 1 and 3 keep the default. dtPatient_CellDoubleClick keeps the same
                // rule when a row is removed.
                if (Math.IEEERemainder(Convert.ToDouble(aa), 2) == 0)
                {
                    this.dtPatient.Rows[aa].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                }

                // Assigning null and then 'd_test' resets the control before the appendix and the
                // main report are loaded into it.
                dwReport.DataWindowObject = null;
                dwReport.DataWindowObject = "d_test";
                #region 结果附录
                // m_mthShowResult loads 'd_report_a_reult', then m_mthShow switches the same
                // control to 'd_report', so the main report is what stays on screen.
                m_mthShowResult(dr["regno_chr"].ToString());
                #endregion
                m_mthShow(dr["regno_chr"].ToString());
                // Selects the newly added last row when more than one row is listed.
                if ((dtPatient.Rows.Count - 1) > 0)
                {
                    this.dtPatient.Rows[dtPatient.Rows.Count - 1].Selected = true;
                    this.dtPatient.CurrentCell = dtPatient.Rows[dtPatient.Rows.Count - 1].Cells[0];
                }
                txtRegNo.SelectAll();
            }
            else
            {
                MessageBox.Show("该体检人的检验报告未接收，请先接收体检结果。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtRegNo.Focus();
                txtRegNo.SelectAll();
                return;
            }
        }
        /// <summary>
        /// Loads 'd_report' into dwReport and fills its single row. Header texts and a barcode
        /// picture are set with Modify, and up to 35 result lines go into the numbered texts st_a1
        /// to st_d35. If the data call fails or either table is empty, no row is inserted, but the
        /// preview settings at the end are still applied.
        /// </summary>
        private void m_mthShow(string RegNo)
        {
            dwReport.DataWindowObject = "d_report";
            DataTable dtbPatient = null;
            DataTable dtbRepor = null;
            long lngRes = objSvc.m_lngGetReportData(RegNo, out dtbPatient, out dtbRepor, strCommName);
            if (lngRes > 0 && dtbPatient.Rows.Count > 0 && dtbRepor.Rows.Count > 0)
            {
                dwReport.InsertRow(0);
                string adv = "";
                string fn = "";
                clsBarcodeBmp cds = new clsBarcodeBmp();
                // Writes a 450 by 40 barcode image of RegNo and returns its file name in fn; the
                // picture object p_regno then loads that file.
                cds.GetBarcode(RegNo, 450, 40, ref fn);
                cds = null;

                DataRow dr = dtbPatient.Rows[0];

                dwReport.Modify("p_regno.filename = '" + fn + "'");

                dwReport.Modify("st_reg_no.text = '" + RegNo + "'");
                dwReport.Modify("st_cardno.text = 'No." + dr["patientcardid_chr"].ToString().Trim() + "'");
                dwReport.Modify("st_name.text = '" + dr["lastname_vchr"].ToString().Trim() + "'");
                dwReport.Modify("st_sex.text = '" + dr["sex_chr"].ToString().Trim() + "'");
                dwReport.Modify("st_age.text = '" + dr["patage_vchr"].ToString().Trim() + "'");
                dwReport.Modify("st_idcard.text = '" + dr["idcard_chr"].ToString().Trim() + "'");
                dwReport.Modify("st_lnc.text = '" + dr["entname_vchr"].ToString().Trim() + "'");
                dwReport.Modify("st_job.text = '" + dr["wtname_vchr"].ToString().Trim() + "'");
                // The preview date is the registration date, split into year, month and day;
                // m_mthPrint uses the current date instead.
                DateTime dtm = Convert.ToDateTime(dr["regdate_dat"].ToString());
                dwReport.Modify("st_year.text = '" + dtm.Year.ToString() + "'");
                dwReport.Modify("st_month.text = '" + dtm.Month.ToString() + "'");
                dwReport.Modify("st_day.text = '" + dtm.Day.ToString() + "'");

                dwReport.Modify("st_a.text = '体检项目'");
                dwReport.Modify("st_b.text = ' 结 果'");
                dwReport.Modify("st_c.text = ' 单位'");
                dwReport.Modify("st_d.text = ' 参考范围'");

                // Conclusion and suggestion are joined by a space. When both are empty the result
                // is a single space, which Trim turns into "" and so triggers the fallback below.
                adv = (dr["audition_vchr"].ToString().Trim()) + " " + (dr["suggestion_vchr"].ToString().Trim());

                string ggg;
                string hhh, iii, jjj, kkk, lll, mmm;
                // q counts only filled lines and names the next free slot; items with an empty
                // result don't use a slot.
                int q = 1;
                for (int i = 0; i < dtbRepor.Rows.Count; i++)
                {
                    dr = dtbRepor.Rows[i];
                    hhh = dr["itemid_chr"].ToString().Trim();
                    ggg = dr["itemname_vchr"].ToString().Trim();
                    hhh = dr["result_vchr"].ToString().Trim();
                    iii = dr["itemunit_vchr"].ToString().Trim();
                    jjj = dr["reflower_vchr"].ToString().Trim();
                    kkk = dr["refupper_vchr"].ToString().Trim();
                    lll = dr["hint_vchr"].ToString().Trim();
                    mmm = dr["boldflag_chr"].ToString().Trim();

                    if (hhh != null && hhh != "")
                    {
                        // Hints are compared in upper case: "h" or "DH" give an up arrow, "l" or
                        // "DL" a down arrow, and anything else is blanked.
                        if (lll.ToUpper() == "DH" || lll.ToUpper() == "H")
                        {
                            lll = "↑";
                        }
                        else if (lll.ToUpper() == "DL" || lll.ToUpper() == "L")
                        {
                            lll = "↓";
                        }
                        else
                        {
                            lll = "";
                        }
                        // A tilde in an item name is shown as a space.
                        ggg = ggg.Replace('~', ' ');
                        dwReport.Modify("st_a" + q.ToString() + ".text = '" + ggg + "'");
                        dwReport.Modify("st_b" + q.ToString() + ".text = '" + hhh + "          " + lll + "'");
                        dwReport.Modify("st_c" + q.ToString() + ".text = '" + iii + "'");
                        // Reference range: a lower bound of 3.5 and an upper bound of 5.5 give
                        // "3.5 - 5.5". When only one bound is present it is shown alone, and with
                        // neither the text is empty.
                        if (jjj == null || jjj == "")
                        {
                            dwReport.Modify("st_d" + q.ToString() + ".text = '" + kkk + "'");
                        }
                        else if (kkk == null || kkk == "")
                        {
                            dwReport.Modify("st_d" + q.ToString() + ".text = '" + jjj + "'");
                        }
                        else
                        {
                            dwReport.Modify("st_d" + q.ToString() + ".text = '" + jjj + " - " + kkk + "'");
                        }
                        // Flag "1" makes all four cells of the line bold (weight 700).
                        if (mmm == "1")
                        {
                            dwReport.Modify("st_a" + q.ToString() + ".font.weight = 700");
                            dwReport.Modify("st_b" + q.ToString() + ".font.weight = 700");
                            dwReport.Modify("st_c" + q.ToString() + ".font.weight = 700");
                            dwReport.Modify("st_d" + q.ToString() + ".font.weight = 700");
                        }
                        q++;
                        // The layout has 35 line slots; after the 35th filled line the loop stops
                        // and any later items are left out.
                        if (q > 35) break;
                    }

                }
                if (adv.Trim() == "")
                {
                    // System parameter 7002 for the current hjalriria supplies the default
                    // conclusion.
                    adv = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("7002", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                // The conclusion goes into the editable column con of row 1, which btnSave_Click,
                // m_mthCurPrint and m_mthAllPrint read back.
                dwReport.SetItemString(1, "con", adv);

            }
            dwReport.PrintProperties.PreviewZoom = 90;
            dwReport.PrintProperties.Preview = true;
            dwReport.PrintProperties.ShowPreviewRulers = true;
        }

        /// <summary>
        /// Builds the same report as m_mthShow in an off-screen DataStore and prints it, leaving
        /// the on-screen preview unchanged. Type 1 uses 'd_report' and Type 2 'd_report_mou'; both
        /// callers here pass 2. When the data call fails or returns an empty table, nothing is
        /// printed and no message appears.
        /// </summary>
        private void m_mthPrint(string RegNo, int Type)
        {
            DataTable dtbPatient = null;
            DataTable dtbRepor = null;

            long lngRes = objSvc.m_lngGetReportData(RegNo, out dtbPatient, out dtbRepor, strCommName);
            if (lngRes > 0 && dtbPatient.Rows.Count > 0 && dtbRepor.Rows.Count > 0)
            {
                DataStore dw = new DataStore();
                dw.LibraryList = clsPePublicMethod.PBLPath;
                if (Type == 1)
                {
                    dw.DataWindowObject = "d_report";
                }
                else if (Type == 2)
                {
                    dw.DataWindowObject = "d_report_mou";
                }
                dw.InsertRow(0);
                string advice = "";
                string barcodefilename = "";
                clsBarcodeBmp CB = new clsBarcodeBmp();
                CB.GetBarcode(RegNo, 450, 40, ref barcodefilename);
                CB = null;

                DataRow dr = dtbPatient.Rows[0];
                dw.Modify("p_regno.filename = '" + barcodefilename + "'");

                dw.Modify("st_reg_no.text = '" + RegNo + "'");
                dw.Modify("st_cardno.text = 'No." + dr["patientcardid_chr"].ToString().Trim() + "'");
                dw.Modify("st_name.text = '" + dr["lastname_vchr"].ToString().Trim() + "'");
                dw.Modify("st_sex.text = '" + dr["sex_chr"].ToString().Trim() + "'");
                dw.Modify("st_age.text = '" + dr["patage_vchr"].ToString().Trim() + "'");
                dw.Modify("st_idcard.text = '" + dr["idcard_chr"].ToString().Trim() + "'");
                dw.Modify("st_lnc.text = '" + dr["entname_vchr"].ToString().Trim() + "'");
                dw.Modify("st_job.text = '" + dr["wtname_vchr"].ToString().Trim() + "'");
                // The print carries the current date, unlike the registration date shown in the
                // preview.
                DateTime now = DateTime.Now;
                dw.Modify("st_year.text = '" + now.Year.ToString() + "'");
                dw.Modify("st_month.text = '" + now.Month.ToString() + "'");
                dw.Modify("st_day.text = '" + now.Day.ToString() + "'");
                dw.Modify("st_a.text = '体检项目'");
                dw.Modify("st_b.text = ' 结 果'");
                dw.Modify("st_c.text = ' 单位'");
                dw.Modify("st_d.text = ' 参考范围'");

                // The conclusion comes from the stored data here, not from the screen. Screen
                // edits reach the print only because m_mthCurPrint and m_mthAllPrint store them
                // through m_lngAutoUpdateAudition first.
                advice = (dr["audition_vchr"].ToString().Trim()) + " " + (dr["suggestion_vchr"].ToString().Trim());

                if (advice.Trim() == "")
                {
                    advice = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("7002", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                dw.SetItemString(1, "con", advice);

                string zh, xm, dw1, ckfw, slmc, jg, byz;
                int q = 1;
                for (int i = 0; i < dtbRepor.Rows.Count; i++)
                {
                    dr = dtbRepor.Rows[i];
                    xm = dr["itemname_vchr"].ToString().Trim();
                    jg = dr["result_vchr"].ToString().Trim();
                    dw1 = dr["itemunit_vchr"].ToString().Trim();
                    ckfw = dr["reflower_vchr"].ToString().Trim();
                    slmc = dr["refupper_vchr"].ToString().Trim();
                    byz = dr["hint_vchr"].ToString().Trim();
                    zh = dr["boldflag_chr"].ToString().Trim();

                    if (jg != null && jg != "")
                    {
                        if (byz.ToUpper() == "DH" || byz.ToUpper() == "H")
                        {
                            byz = "↑";
                        }
                        else if (byz.ToUpper() == "DL" || byz.ToUpper() == "L")
                        {
                            byz = "↓";
                        }
                        else
                        {
                            byz = "";
                        }

                        // Item names longer than 16 characters are cut to their first 16 before
                        // the tilde replacement; the preview does not cut them.
                        if (xm.Length > 16)
                        {
                            xm = xm.Substring(0, 16);
                        }
                        xm = xm.Replace('~', ' ');

                        dw.Modify("st_a" + q.ToString() + ".text = '" + xm + "'");
                        dw.Modify("st_b" + q.ToString() + ".text = '" + jg + "          " + byz + "'");
                        dw.Modify("st_c" + q.ToString() + ".text = '" + dw1 + "'");
                        if (ckfw == null || ckfw == "")
                        {
                            dw.Modify("st_d" + q.ToString() + ".text = '" + slmc + "'");
                        }
                        else if (slmc == null || slmc == "")
                        {
                            dw.Modify("st_d" + q.ToString() + ".text = '" + ckfw + "'");
                        }
                        else
                        {
                            dw.Modify("st_d" + q.ToString() + ".text = '" + ckfw + " - " + slmc + "'");
                        }

                        if ((zh) == "1")
                        {
                            dw.Modify("st_a" + q.ToString() + ".font.weight = 700");
                            dw.Modify("st_b" + q.ToString() + ".font.weight = 700");
                            dw.Modify("st_c" + q.ToString() + ".font.weight = 700");
                            dw.Modify("st_d" + q.ToString() + ".font.weight = 700");
                        }
                        q++;
                        if (q > 35) break;
                    }
                }
                dw.Print(true);
                // After printing, focus returns to the number box with its text selected, ready
                // for the next entry.
                txtRegNo.Focus();
                txtRegNo.SelectAll();
            }
        }

        /// <summary>
        /// Acts only on Enter. In card mode the text is first rewritten by
        /// clsPePublicMethod.CardNo11Value and shown back in the box. Blank input is then ignored,
        /// and the trimmed length must be exactly 12 for a registration number or 10 for a card
        /// number before m_mthFind runs with Flag 1 or 2.
        /// </summary>
        private void txtRegNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cboCardType.SelectedIndex == 1)
                {
                    txtRegNo.Text = clsPePublicMethod.CardNo11Value(this.txtRegNo.Text);
                }
                string regNo = txtRegNo.Text.Trim();
                if (regNo == "")
                {
                    return;
                }
                if (cboCardType.SelectedIndex == 0)
                {
                    if (regNo.Length != 12)
                    {
                        MessageBox.Show("体检号长度输入不正确(12位)，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    m_mthFind(regNo, 1);
                }
                else
                {
                    if (cboCardType.SelectedIndex == 1)
                    {
                        if (regNo.Length != 10)
                        {
                            MessageBox.Show("诊疗卡号长度输入不正确(10位)，请重新输入。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        m_mthFind(regNo, 2);
                    }
                }
            }
        }



        /// <summary>
        /// The button's text is the mode flag. "编辑" turns the preview off so con can be edited and
        /// changes the text to "保存". "保存" stores the conclusion and switches back. Any other text
        /// does nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (btnSave.Text.Trim() == "编辑")
            {
                btnSave.Text = "保存";
                dwReport.PrintProperties.Preview = false;
                this.dwReport.Focus();
                return;
            }
            if (btnSave.Text.Trim() == "保存")
            {
                // The registration number is read from the st_reg_no text set by m_mthShow; an
                // empty value means no report is loaded, so nothing is saved.
                string RegNo = dwReport.Describe("st_reg_no.text").ToString().Trim();
                if (RegNo == "")
                {
                    return;
                }
                // AcceptText commits the value still being typed into con; without it,
                // GetItemString can return the text from before the edit.
                dwReport.AcceptText();
                string Audition = dwReport.GetItemString(1, "con");
                clsPEAudition oblAudition = new clsPEAudition();
                oblAudition.m_strAudition = Audition;
                oblAudition.m_strAuditorid = LoginInfo.m_strEmpID;
                oblAudition.m_strAuditor = LoginInfo.m_strEmpName;
                oblAudition.m_strRegNo = RegNo;
                // Only a positive result counts as success; on failure the form stays in save mode
                // so the user can try again.
                long lngRes = objSvc.m_lngUpdateAudition(oblAudition);
                if (lngRes > 0)
                {
                    MessageBox.Show("数据保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnSave.Text = "编辑";
                    dwReport.PrintProperties.PreviewZoom = 90;
                    dwReport.PrintProperties.Preview = true;
                    dwReport.PrintProperties.ShowPreviewRulers = true;
                }
                else
                {
                    MessageBox.Show("数据保存失败。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The check box is cleared after every print, so the next click prints only the current
        /// report unless it is ticked again.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (chkAll.Checked == false)
            {
                m_mthCurPrint();
            }
            else
            {
                m_mthAllPrint();
            }
            chkAll.Checked = false;
        }

        /// <summary>
        /// Indexes 0, 1 and 2 map to 90, 100 and 120 percent, matching the combo's items; any other
        /// index leaves the zoom unchanged.
        /// </summary>
        private void cboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboZoom.SelectedIndex == 0)
            {
                dwReport.PrintProperties.PreviewZoom = 90;
            }
            else if (cboZoom.SelectedIndex == 1)
            {
                dwReport.PrintProperties.PreviewZoom = 100;
            }
            else
            {
                if (cboZoom.SelectedIndex == 2)
                {
                    dwReport.PrintProperties.PreviewZoom = 120;
                }
            }
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. Clicking a row leaves edit mode
        /// without saving and reloads that examinee's report from the DataRow in the row's Tag.
        /// </summary>
        private void dtPatient_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (btnSave.Text == "保存")
            {
                btnSave.Text = "编辑";
            }
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Reset clears the current rows before m_mthShow inserts a fresh one.
            dwReport.Reset();
            dwReport.Refresh();
            m_mthShow(((DataRow)dtPatient.Rows[e.RowIndex].Tag)["regno_chr"].ToString());
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Empties the list and resets the report control; the template view and strCommName stay
        /// as they were loaded.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            this.dtPatient.Rows.Clear();
            this.dwReport.DataWindowObject = null;
            this.dwReport.DataWindowObject = "d_test";
            this.txtRegNo.Text = "";
            this.txtRegNo.Focus();
            this.chkAll.Checked = false;
        }

       

        #region 单个打印
        /// <summary>
        /// Stores the conclusion and prints report type 2 for each listed examinee in order,
        /// selecting each row as it goes. An empty registration cell stops the whole run, and a row
        /// whose report data can't be read is skipped. A failed save shows a message and the loop
        /// continues. Any exception ends the run silently, and the cursor is restored after the
        /// catch.
        /// </summary>
        private void m_mthAllPrint()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                for (int i = 0; this.dtPatient.Rows.Count > 0 && i < this.dtPatient.Rows.Count; i++)
                {
                    this.dtPatient.Rows[i].Selected = true;
                    // Column 1 is the regno column, filled from regno_chr when the row was added.
                    DataGridViewCell dr = this.dtPatient.Rows[i].Cells[1];
                    string RegNo = dr.Value.ToString();
                    if (RegNo == "")
                    {
                        return;
                    }
                    // The examinee shown in dwReport keeps the conclusion on screen. Every other
                    // examinee's conclusion is read from their own report data, joined the same
                    // way the report shows it.
                    string Audition;
                    if (RegNo == this.dwReport.Describe("st_reg_no.text").ToString().Trim())
                    {
                        Audition = dwReport.GetItemString(1, "con");
                    }
                    else
                    {
                        DataTable dtbPat = null;
                        DataTable dtbRep = null;
                        if (objSvc.m_lngGetReportData(RegNo, out dtbPat, out dtbRep, strCommName) <= 0 || dtbPat.Rows.Count == 0)
                        {
                            continue;
                        }
                        Audition = (dtbPat.Rows[0]["audition_vchr"].ToString().Trim()) + " " + (dtbPat.Rows[0]["suggestion_vchr"].ToString().Trim());
                    }
                    clsPEAudition oblAudition = new clsPEAudition();
                    oblAudition.m_strRegNo = RegNo;
                    oblAudition.m_strAudition = Audition;
                    oblAudition.m_strAuditorid = LoginInfo.m_strEmpID;
                    oblAudition.m_strAuditor = LoginInfo.m_strEmpName;
                    oblAudition.m_strRepoperid = LoginInfo.m_strEmpID;
                    oblAudition.m_strSuggestion = "";
                    // Printing only follows a successful save, so the printed conclusion matches
                    // the stored one.
                    long ret = objSvc.m_lngAutoUpdateAudition(oblAudition);
                    if (ret > 0)
                    {
                        this.m_mthPrint(RegNo, 2);
                    }
                    else
                    {
                        MessageBox.Show("保存打印信息失败,请重新打印.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch
            {
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// Stores the conclusion now in the preview's con column for the examinee shown, then
        /// prints report type 2; with no report loaded it does nothing.
        /// </summary>
        private void m_mthCurPrint()
        {
            string RegNo = this.dwReport.Describe("st_reg_no.text").ToString().Trim();
            if (RegNo == "")
            {
                return;
            }
            string Audition = this.dwReport.GetItemString(1, "con");
            clsPEAudition oblAudition = new clsPEAudition();
            oblAudition.m_strRegNo = RegNo;
            oblAudition.m_strAudition = Audition;
            oblAudition.m_strAuditorid = base.LoginInfo.m_strEmpID;
            oblAudition.m_strAuditor = base.LoginInfo.m_strEmpName;
            oblAudition.m_strRepoperid = base.LoginInfo.m_strEmpID;
            oblAudition.m_strSuggestion = "";
            long ret = this.objSvc.m_lngAutoUpdateAudition(oblAudition);
            if (ret > 0)
            {
                this.m_mthPrint(RegNo, 2);
            }
            else
            {
                MessageBox.Show("保存打印信息失败,请重新打印.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        /// <summary>
        /// Removes the double-clicked row and renumbers the rows after it. Renumbering runs before
        /// RemoveAt, so row i, whose index becomes i-1, gets the number i and gets the alternate
        /// color when i-1 is even. For example, removing the second of four rows turns the numbers
        /// 1, 3, 4 into 1, 2, 3. The preview is then cleared.
        /// </summary>
        private void dtPatient_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            for (int i = e.RowIndex + 1; i < this.dtPatient.Rows.Count; i++)
            {
                this.dtPatient.Rows[i].Cells[0].Value = i.ToString();
                if (Math.IEEERemainder(Convert.ToDouble(i + 1), 2) == 0)
                {
                    this.dtPatient.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.CustomDVBackColor;
                }
                else
                {
                    this.dtPatient.Rows[i].DefaultCellStyle.BackColor = clsPePublicMethod.DefaultBackColor;
                }
            }
            this.dtPatient.Rows.RemoveAt(e.RowIndex);

            this.dwReport.Reset();
            this.dwReport.Refresh();
        }

        #region 结果附录
        /// <summary>
        /// View over the conclusion templates loaded in frmReport_Load; txtResult_KeyDown replaces
        /// its RowFilter on every search.
        /// </summary>
        private DataView dtvResult;
        /// <summary>
        /// On Enter, lists the templates whose ctcode_chr or ctname_vchr starts with the typed
        /// text, then moves focus to the list. Single quotes are doubled so the text stays a
        /// literal inside the RowFilter expression. An empty box gives the pattern '%', which
        /// matches any non-null code or name.
        /// </summary>
        private void txtResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (dtvResult == null)
                {
                    return;
                }

                lstResult.Height = 200;
                lstResult.Items.Clear();
                dtvResult.RowFilter = "ctcode_chr like '" + txtResult.Text.Trim().Replace("'", "''") + "%' or ctname_vchr like '" + txtResult.Text.Trim().Replace("'", "''") + "%'";
                DataTable dtbTemp = dtvResult.ToTable();
                for (int i = 0; i < dtbTemp.Rows.Count; i++)
                {
                    ListViewItem dr = new ListViewItem();
                    DataRow temp = dtbTemp.Rows[i];
                    dr.Text = temp["ctcode_chr"].ToString();
                    dr.SubItems.Add(temp["ctname_vchr"].ToString());
                    // m_mthFillAudition reads the template content from the DataRow kept in Tag.
                    dr.Tag = temp;
                    lstResult.Items.Add(dr);
                }
                lstResult.Focus();
            }
        }
        /// <summary>
        /// Copies ctcontent_vchr of the selected template into con of row 1, and does nothing
        /// without a selection. The text is stored only when btnSave_Click or a print method saves
        /// it.
        /// </summary>
        private void m_mthFillAudition()
        {
            if ((lstResult.Items.Count > 0) && (lstResult.SelectedItems.Count > 0))
            {
                string content = ((DataRow)lstResult.SelectedItems[0].Tag)["ctcontent_vchr"].ToString();
                dwReport.SetItemString(1, "con", content);
            }
        }

        /// <summary>
        /// Double click and Enter both pick the template, hide the list and return focus to the
        /// number box.
        /// </summary>
        private void lstResult_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            m_mthFillAudition();
            lstResult.Height = 0;
            txtRegNo.Focus();
            txtRegNo.SelectAll();
        }

        /// <summary>
        /// Same pick as the double click, for keyboard use.
        /// </summary>
        private void lstResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_mthFillAudition();
                lstResult.Height = 0;
                txtRegNo.Focus();
                txtRegNo.SelectAll();
            }
        }

        /// <summary>
        /// Leaving the list hides it without changing con.
        /// </summary>
        private void lstResult_Leave(object sender, EventArgs e)
        {
            lstResult.Height = 0;
        }
        /// <summary>
        /// Loads 'd_report_a_reult' and fills one row for each row of the first table returned by
        /// m_lngGetReportByRegNo. Header fields come from the first row of the third table and the
        /// per-row fields from the first table. Each row's summary comes from the second table.
        /// When the call returns 0 or less, the control is left reset and empty.
        /// </summary>
        public void m_mthShowResult(string strRegno)
        {
            dwReport.LibraryList = clsPePublicMethod.PBLPath;
            dwReport.DataWindowObject = "d_report_a_reult";

            DataTable tblPes_Patient = new DataTable();
            DataTable RepData = new DataTable();
            DataTable dtbDoctor = new DataTable();

            string groupcode = "";
            string summary = "";

            long lngRes = this.objSvc.m_lngGetReportByRegNo(strRegno, ref  tblPes_Patient, ref  RepData, ref   dtbDoctor, strCommName);
            //检查小结

            DataView dvSummary = new DataView(RepData);
            //检查列表
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Redraw is off while rows are inserted and is turned back on below, so the control
            // paints once.
            this.dwReport.Reset();
            this.dwReport.SetRedrawOff();
            int rownum = -1;
            if (lngRes > 0)
            {
                string hint;
                DataRow dr_Pats = dtbDoctor.Rows[0];
                string hjalririaname = "XX健康体检中心";
                for (int i = 0; i < tblPes_Patient.Rows.Count; i++)
                {
                    DataRow dr = tblPes_Patient.Rows[i];
                    rownum = dwReport.InsertRow(0);
                    dwReport.SetItemString(rownum, "regno", dr_Pats["regno_chr"].ToString());
                    dwReport.SetItemString(rownum, "cardid", dr_Pats["patientcardid_chr"].ToString());
                    dwReport.SetItemString(rownum, "lastname", dr_Pats["lastname_vchr"].ToString());
                    dwReport.SetItemString(rownum, "sex", dr_Pats["sex_chr"].ToString());
                    dwReport.SetItemString(rownum, "deptid", dr["deptid_chr"].ToString());
                    dwReport.SetItemString(rownum, "deptname", dr["deptname_vchr"].ToString());
                    dwReport.SetItemString(rownum, "groupcode", dr["groupcode_chr"].ToString());
                    // A null date gives "" through ToString and stays blank; any other value is
                    // written in the pattern yyyy-MM-dd.
                    string RecDate = string.IsNullOrEmpty(dr["resultdate_dat"].ToString()) ? "" : Convert.ToDateTime(dr["resultdate_dat"]).ToString("yyyy-MM-dd");
                    dwReport.SetItemString(rownum, "recdate", RecDate);
                    dwReport.SetItemString(rownum, "doctorid", dr["resultdoctid_chr"].ToString());
                    
                    dwReport.SetItemString(rownum, "doctorname", "");
                    dwReport.SetItemString(rownum, "groupname", dr["groupname_vchr"].ToString());
                    dwReport.SetItemString(rownum, "itemname", dr["itemname_vchr"].ToString());
                    dwReport.SetItemString(rownum, "itemresult", dr["result_vchr"].ToString());
                    dwReport.SetItemString(rownum, "upper", dr["refupper_vchr"].ToString());
                    dwReport.SetItemString(rownum, "lower", dr["reflower_vchr"].ToString());
                    // Unlike m_mthShow, hints other than H, DH, L and DL are kept as they are
                    // instead of blanked.
                    hint = dr["hint_vchr"].ToString();
                    if (hint.Trim().ToUpper() == "DH" || hint.Trim().ToUpper() == "H")
                    {
                        dwReport.SetItemString(rownum, "hint", "↑");
                    }
                    else if (hint.Trim().ToUpper() == "DL" || hint.Trim().ToUpper() == "L")
                    {
                        dwReport.SetItemString(rownum, "hint", "↓");
                    }
                    else
                    {
                        dwReport.SetItemString(rownum, "hint", hint);
                    }
                    //小结
                    if (groupcode != dr["groupcode_chr"].ToString())
                    {
                        // The filter picks the summary rows whose itemcode_vchr equals this row's
                        // group code; the first match's itemrecord_chr is used, or "" when none
                        // matches.
                        dvSummary.RowFilter = "itemcode_vchr='" + dr["groupcode_chr"].ToString() + "'";
                        //小结
                        summary = dvSummary.Count > 0 ? dvSummary[0]["itemrecord_chr"].ToString() : "";
                    }
                    dwReport.SetItemString(rownum, "summary", summary);
                    dwReport.SetItemString(rownum, "hjalririaname", hjalririaname);
                }
                // Groups are recalculated once, after all rows are in.
                dwReport.CalculateGroups();
            }
            dwReport.SetRedrawOn();
            dwReport.Refresh();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Panel panel2;
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dtPatient = new System.Windows.Forms.DataGridView();
            this.no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.dwReport = new Sybase.DataWindow.DataWindowControl();
            this.lblBak = new System.Windows.Forms.Label();
            this.cboCardType = new System.Windows.Forms.ComboBox();
            this.btnPrint = new PinkieControls.ButtonXP();
            this.btnSave = new PinkieControls.ButtonXP();
            this.btnExit = new PinkieControls.ButtonXP();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnClear = new PinkieControls.ButtonXP();
            this.cboZoom = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRegNo = new System.Windows.Forms.TextBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtPatient)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dtPatient);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(1012, 584);
            this.splitContainer1.SplitterDistance = 229;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 3;
            // 
            // dtPatient
            // 
            this.dtPatient.AllowUserToAddRows = false;
            this.dtPatient.AllowUserToDeleteRows = false;
            this.dtPatient.AllowUserToResizeRows = false;
            this.dtPatient.BackgroundColor = System.Drawing.Color.White;
            this.dtPatient.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dtPatient.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtPatient.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtPatient.ColumnHeadersHeight = 25;
            this.dtPatient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.no,
            this.regno,
            this.name});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtPatient.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtPatient.Location = new System.Drawing.Point(0, 0);
            this.dtPatient.MultiSelect = false;
            this.dtPatient.Name = "dtPatient";
            this.dtPatient.RowHeadersVisible = false;
            this.dtPatient.RowTemplate.Height = 23;
            this.dtPatient.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dtPatient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtPatient.Size = new System.Drawing.Size(229, 584);
            this.dtPatient.TabIndex = 42;
            this.dtPatient.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtPatient_CellDoubleClick);
            this.dtPatient.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtPatient_CellClick);
            // 
            // no
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.no.DefaultCellStyle = dataGridViewCellStyle3;
            this.no.HeaderText = "";
            this.no.Name = "no";
            this.no.ReadOnly = true;
            this.no.Width = 24;
            // 
            // regno
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.regno.DefaultCellStyle = dataGridViewCellStyle4;
            this.regno.HeaderText = "体检号";
            this.regno.Name = "regno";
            this.regno.ReadOnly = true;
            // 
            // name
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.name.DefaultCellStyle = dataGridViewCellStyle5;
            this.name.HeaderText = "姓名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 90;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DimGray;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.lstResult);
            this.panel2.Controls.Add(this.dwReport);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(782, 584);
            this.panel2.TabIndex = 1;
            // 
            // lstResult
            // 
            this.lstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lstResult.FullRowSelect = true;
            this.lstResult.GridLines = true;
            this.lstResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstResult.Location = new System.Drawing.Point(224, 381);
            this.lstResult.MultiSelect = false;
            this.lstResult.Name = "lstResult";
            this.lstResult.Size = new System.Drawing.Size(218, 200);
            this.lstResult.TabIndex = 1;
            this.lstResult.UseCompatibleStateImageBehavior = false;
            this.lstResult.View = System.Windows.Forms.View.Details;
            this.lstResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstResult_MouseDoubleClick);
            this.lstResult.Leave += new System.EventHandler(this.lstResult_Leave);
            this.lstResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstResult_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "项目名称";
            this.columnHeader2.Width = 137;
            // 
            // dwReport
            // 
            this.dwReport.BorderStyle = Sybase.DataWindow.DataWindowBorderStyle.None;
            this.dwReport.DataWindowObject = "";
            this.dwReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dwReport.Icon = ((System.Drawing.Icon)(resources.GetObject("dwReport.Icon")));
            this.dwReport.LibraryList = "";
            this.dwReport.Location = new System.Drawing.Point(0, 0);
            this.dwReport.Name = "dwReport";
            this.dwReport.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalVertical;
            this.dwReport.Size = new System.Drawing.Size(778, 580);
            this.dwReport.TabIndex = 0;
            // 
            // lblBak
            // 
            this.lblBak.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBak.Location = new System.Drawing.Point(0, 0);
            this.lblBak.Name = "lblBak";
            this.lblBak.Size = new System.Drawing.Size(1012, 48);
            this.lblBak.TabIndex = 4;
            // 
            // cboCardType
            // 
            this.cboCardType.BackColor = System.Drawing.SystemColors.Control;
            this.cboCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCardType.FormattingEnabled = true;
            this.cboCardType.Items.AddRange(new object[] {
            "体检号",
            "卡  号  "});
            this.cboCardType.Location = new System.Drawing.Point(18, 14);
            this.cboCardType.Name = "cboCardType";
            this.cboCardType.Size = new System.Drawing.Size(71, 22);
            this.cboCardType.TabIndex = 23;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.DefaultScheme = true;
            this.btnPrint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPrint.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Hint = "";
            this.btnPrint.Location = new System.Drawing.Point(850, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnPrint.Size = new System.Drawing.Size(71, 37);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "打印(&P)";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.DefaultScheme = true;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.Hint = "";
            this.btnSave.Location = new System.Drawing.Point(771, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnSave.Size = new System.Drawing.Size(71, 37);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "编辑";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.DefaultScheme = true;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Hint = "";
            this.btnExit.Location = new System.Drawing.Point(929, 6);
            this.btnExit.Name = "btnExit";
            this.btnExit.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnExit.Size = new System.Drawing.Size(71, 37);
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "关闭(&E)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtResult);
            this.panel1.Controls.Add(this.chkAll);
            this.panel1.Controls.Add(this.btnClear);
            this.panel1.Controls.Add(this.cboZoom);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cboCardType);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.txtRegNo);
            this.panel1.Controls.Add(this.lblBak);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 584);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1012, 48);
            this.panel1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(484, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 30;
            this.label2.Text = "结论：";
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(539, 15);
            this.txtResult.Name = "txtResult";
            this.txtResult.Size = new System.Drawing.Size(129, 23);
            this.txtResult.TabIndex = 29;
            this.txtResult.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtResult_KeyDown);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(375, 17);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(82, 18);
            this.chkAll.TabIndex = 28;
            this.chkAll.Text = "全部打印";
            this.chkAll.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.DefaultScheme = true;
            this.btnClear.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClear.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Hint = "";
            this.btnClear.Location = new System.Drawing.Point(692, 6);
            this.btnClear.Name = "btnClear";
            this.btnClear.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.btnClear.Size = new System.Drawing.Size(71, 37);
            this.btnClear.TabIndex = 27;
            this.btnClear.Text = "清空";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // cboZoom
            // 
            this.cboZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboZoom.FormattingEnabled = true;
            this.cboZoom.Items.AddRange(new object[] {
            "90%",
            "100%",
            "120%"});
            this.cboZoom.Location = new System.Drawing.Point(288, 15);
            this.cboZoom.Name = "cboZoom";
            this.cboZoom.Size = new System.Drawing.Size(68, 22);
            this.cboZoom.TabIndex = 25;
            this.cboZoom.SelectedIndexChanged += new System.EventHandler(this.cboZoom_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(212, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.TabIndex = 24;
            this.label1.Text = "显示比例:";
            // 
            // txtRegNo
            // 
            this.txtRegNo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.txtRegNo.ForeColor = System.Drawing.Color.Black;
            this.txtRegNo.Location = new System.Drawing.Point(101, 14);
            this.txtRegNo.MaxLength = 12;
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new System.Drawing.Size(98, 23);
            this.txtRegNo.TabIndex = 3;
            this.txtRegNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegNo_KeyDown);
            // 
            // frmReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 632);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "体检报告打印窗口";
            this.Load += new System.EventHandler(this.frmReport_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtPatient)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }




        #endregion
        /// <summary>
        /// Shared by every view: 'd_report' for the main report, 'd_report_a_reult' for the result
        /// appendix and 'd_test' as the reset state. Each method sets the object it needs before
        /// filling it.
        /// </summary>
        internal DataWindowControl dwReport;
        private Label lblBak;
        internal ComboBox cboCardType;
        internal PinkieControls.ButtonXP btnPrint;
        /// <summary>
        /// Its text, "编辑" or "保存", is the form's edit-mode flag, checked in btnSave_Click and
        /// dtPatient_CellClick.
        /// </summary>
        internal PinkieControls.ButtonXP btnSave;
        internal PinkieControls.ButtonXP btnExit;
        private Panel panel1;
        private string strCommName = "";
        internal TextBox txtRegNo;
        /// <summary>
        /// The examinee list with columns no, regno and name. Each row's Tag holds the service
        /// DataRow used by m_mthFind and dtPatient_CellClick.
        /// </summary>
        internal DataGridView dtPatient;
        private DataGridViewTextBoxColumn no;
        private DataGridViewTextBoxColumn regno;
        private DataGridViewTextBoxColumn name;
        private Label label1;
        private ComboBox cboZoom;
        internal PinkieControls.ButtonXP btnClear;
        /// <summary>
        /// When ticked, btnPrint_Click prints every listed examinee instead of only the one shown.
        /// </summary>
        private CheckBox chkAll;
        /// <summary>
        /// The template search result list, hidden by setting its height to 0 and shown at 200.
        /// </summary>
        private ListView lstResult;
        private TextBox txtResult;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Label label2;
    }
}
