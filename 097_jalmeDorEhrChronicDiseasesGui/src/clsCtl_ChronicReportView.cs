/*
 * Controller for the chronic report card query view. m_mthInitView loads the card list into the
 * form, and m_mthQuery narrows that list by setting a row filter on the form's table. The view and
 * print actions each fetch one card by seqid through the domain object. Printing fills a
 * DataWindow report one field at a time: Modify calls tick image boxes and write text objects. The
 * linkage action looks up resident base info by patient ID and keeps it in _m_objChrBseInfo. The
 * form must be attached through Set_GUI_Apperance first, since every method reads m_objView.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using jalmeDor.Base.Gui;
using jalmeDor.Ehr.ValueObject;
using jalmeDor.Ehr.ChronicDiseases.Gui;


namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
    /// <summary>
    /// 慢病监测系统-《慢病报卡查询》控制层
    /// </summary>
    class clsCtl_ChronicReportView : clsController_Base
    {
        private frmChronicReportView m_objView;

        private clsDcl_ChronicReportView m_objDomain;

        /// <summary>
        /// Holds the result of the last m_mthViewChronicBaseInfo lookup; it is null when the lookup
        /// failed, found nothing, or the user declined to create an archive.
        /// </summary>
        internal clsChrInBasInfo _m_objChrBseInfo;

        //报卡信息json
        internal string[] m_strRecordInfo;

        //设置窗体
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objView = (frmChronicReportView)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }

        public clsCtl_ChronicReportView()
        {
            m_objDomain = new clsDcl_ChronicReportView();
        }

        //获取当前用户的慢病报卡
        internal void m_mthInitView()
        {
            DataTable dtbDataTable;
            // Users without view rights lose the doctor filter, the view, print and info buttons,
            // and the grid's context menu, which is replaced by an empty one; they load only the
            // cards tied to their own employee ID.
            if (!this.m_objView._m_blnIsCanViewInfo)
            {
                this.m_objView.m_chkDoctor.Visible = false;
                this.m_objView.m_txtDoctor.Visible = false;
                this.m_objView.toolStrip.Items["tlsView"].Visible = false;
                this.m_objView.toolStrip.Items["tlsPrint"].Visible = false;
                this.m_objView.toolStrip.Items["tlsChroniceInfo"].Visible = false;
                this.m_objView.toolStrip.Items["toolStripSeparator1"].Visible = false;
                this.m_objView.toolStrip.Items["toolStripSeparator2"].Visible = false;
                this.m_objView.toolStrip.Items["toolStripSeparator3"].Visible = false;
                this.m_objView.m_dgvChronicReport.ContextMenu = new ContextMenu();

                this.m_objDomain.m_lngGetChronicReport(this.m_objView.LoginInfo.m_strEmpID, out dtbDataTable);
            }
            else
            {
                // Users with view rights load all cards from one month before now up to now, with
                // no doctor restriction.
                this.m_objDomain.m_lngGetChronicReport(DateTime.Now.AddMonths(-1), DateTime.Now, out dtbDataTable);
            }
            // The domain call's return code is not checked; the form receives whatever table the
            // out parameter held.
            this.m_objView.m_dtbChronicReport = dtbDataTable;
        }

        //点击查看
        internal void m_mthViewReportInfo(Int64 p_lngSeqId)
        {
            // A zero or negative seqid means no card is chosen, so nothing is fetched.
            if (p_lngSeqId <= 0)
            {
                return;
            }
            clsChronicDiseasescard_VO VO = null;
            this.m_objDomain.m_lngGetChronicReportBySeqid(p_lngSeqId, out VO);
            if (VO != null)
            {
                // The fetched card is passed with true to the card form, which opens modally and
                // is disposed as soon as it closes.
                frmChronicDiseasesReportcard frmReportcard = new frmChronicDiseasesReportcard(VO, true);
                frmReportcard.ShowDialog();
                frmReportcard.Dispose();
            }
            else
            {
                MessageBox.Show("查找相关记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        //根据报卡挂接慢病信息
        internal void m_mthViewChronicBaseInfo(clsInhabitantRecord_VO p_objRecord)
        {
            // Cleared first so that a value from an earlier patient never survives a failed
            // lookup.
            this._m_objChrBseInfo = null;
            // A non-positive return is a service failure; a positive return with a null record
            // means no resident archive exists, which is handled below.
            if (this.m_objDomain.m_lngGetInhBaseInfoById(p_objRecord.m_strPATIENTID_CHR, out this._m_objChrBseInfo) <= 0)
            {
                MessageBox.Show("获取慢病基本信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (this._m_objChrBseInfo == null)
            {
                DialogResult drsCreateArchives =
                    MessageBox.Show(@"没有找到相应的居民档案信息，是否【现在建立档案信息】？" + Environment.NewLine + "【是】立即建档，【否】返回",
                                    "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (drsCreateArchives == DialogResult.Yes)
                {
                }
                else if (drsCreateArchives == DialogResult.No)
                {
                    // Choosing No leaves the field null, so callers see the same state as a failed
                    // lookup.
                    _m_objChrBseInfo = null;
                }

            }
        }

        //查询方法
        internal void m_mthQuery()
        {
            // Each checked criterion adds one LIKE condition, and conditions are joined with " and
            // ". A checked box with empty text shows a message and returns before the filter is
            // set, so the current filter stays in place. Example: name Li and doctor Wang give
            // patientname_vchr like '%Li%' and reportdocname like '%Wang%'.
            StringBuilder strBlder = new StringBuilder(string.Empty);
            if (this.m_objView.m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(this.m_objView.m_txtName.Text.Trim()))
                {
                    this.m_objView.m_txtName.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                strBlder.Append("patientname_vchr like '%" + this.m_strEscapeFilter(this.m_objView.m_txtName.Text.Trim()) + "%'");
            }
            if (this.m_objView.m_chkIllType.Checked)
            {
                this.m_objView.m_txtIllType.Focus();
                if (string.IsNullOrEmpty(this.m_objView.m_txtIllType.Text.Trim()))
                {
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (strBlder.Length > 0)
                {
                    strBlder.Append(" and ");
                }
                strBlder.Append("entityname like '%" + this.m_strEscapeFilter(m_objView.m_txtIllType.Text.Trim()) + "%'");
            }
            if (this.m_objView.m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(this.m_objView.m_txtDoctor.Text.Trim()))
                {
                    this.m_objView.m_txtDoctor.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (strBlder.Length > 0)
                {
                    strBlder.Append(" and ");
                }
                strBlder.Append("reportdocname like '%" + this.m_strEscapeFilter(m_objView.m_txtDoctor.Text.Trim()) + "%'");
            }

            // With no box checked the filter is empty and every row shows; the sort is descending
            // seqid in all cases.
            this.m_objView._m_dtbChronicReport.DefaultView.RowFilter = strBlder.ToString();
            this.m_objView._m_dtbChronicReport.DefaultView.Sort = "seqid_int desc";
        }

        //转义过滤条件中的特殊字符
        private string m_strEscapeFilter(string p_strValue)
        {
            // Makes user text literal inside a RowFilter LIKE pattern. [, ], * and % are wrapped
            // in brackets so they match themselves, and a single quote is doubled so it cannot
            // close the quoted string. Example: 50%'s becomes 50[%]''s.
            StringBuilder strBlder = new StringBuilder(p_strValue.Length);
            foreach (char chValue in p_strValue)
            {
                if (chValue == '[' || chValue == ']' || chValue == '*' || chValue == '%')
                {
                    strBlder.Append('[').Append(chValue).Append(']');
                }
                else if (chValue == '\'')
                {
                    strBlder.Append("''");
                }
                else
                {
                    strBlder.Append(chValue);
                }
            }
            return strBlder.ToString();
        }

        //打印
        internal void m_mthPrint(Int64 p_lngSeqId)
        {
            // A non-positive seqid is ignored; if the fetch yields no card, m_mthReoprtInit
            // receives null and returns without drawing.
            if (p_lngSeqId <= 0)
            {
                return;
            }
            clsChronicDiseasescard_VO VO = null;
            this.m_objDomain.m_lngGetChronicReportBySeqid(p_lngSeqId, out VO);
            // The form's DataWindow is passed by ref, so the control filled is the one the form
            // holds.
            this.m_mthReoprtInit(ref m_objView.m_dwView, VO);
        }

        //打印corp初始化
        internal void m_mthReoprtInit(ref Sybase.DataWindow.DataWindowControl p_dwView, clsChronicDiseasescard_VO p_objVO)
        {
            // Returns without changing anything when either the control or the card is missing.
            if (p_dwView == null || p_objVO == null)
            {
                return;
            }
            // A DataWindow not yet placed on a form is added to the view's controls, so it has a
            // host before the report is loaded.
            if (p_dwView.FindForm() == null)
            {
                m_objView.Controls.Add(p_dwView);
            }

            string selectedPath = Application.StartupPath + "\\Picture\\SelectedBox.BMP";
            string unselectedPath = Application.StartupPath + "\\Picture\\NotSelectedBox.BMP";
            // The library and report object are loaded from the application folder. Reset then
            // clears the previously shown card, and InsertRow(0) appends one empty row.
            p_dwView.LibraryList = Application.StartupPath + "\\pb_cs.pbl";
            p_dwView.DataWindowObject = "p_cs_chronicreport";
            p_dwView.Reset();
            p_dwView.InsertRow(0);

            //初始化“√”
            foreach (string strName in new string[] { "ill", "modify", "die", "area", "city", "province", "outprovince", "diagnoseby1" 
                    ,"diagnoseby2","diagnoseby3" ,"diagnoseby4" ,"diagnoseby5","diagnoseby6","diagnoseby7","diagnoseby8","diagnoseby9"
                    ,"diagnoseby10", "hjalririalevel1", "hjalririalevel2", "hjalririalevel3", "hjalririalevel4"
                        ,"gxy1", "gxy2", "gxy3", "tnb1", "tnb2", "tnb3", "tnb4", "tnb5", "tnb6", "tnb7"
                        ,"zqgy1","zqgy2","zqgy3", "fqz","zqgxs"})
            {
                // Every tick box starts with the unselected image, so no mark from a previously
                // printed card remains; the blocks below switch single boxes to the selected
                // image.
                p_dwView.Modify(strName + ".filename = '" + unselectedPath + "'");
            }
            // Card class 1, 2 and 3 tick ill, modify and die; any other value ticks none of them.
            switch (p_objVO.m_strCLASS_CHR)
            {
                case "1":
                    p_dwView.Modify("ill.filename = '" + selectedPath + "'");
                    break;
                case "2":
                    p_dwView.Modify("modify.filename = '" + selectedPath + "'");
                    break;
                case "3":
                    p_dwView.Modify("die.filename = '" + selectedPath + "'");
                    break;
            }
            p_dwView.Modify("reportno.text = '" + p_objVO.m_strNUMBER_VCHR + "'");
            // Household codes 1 to 4 tick area, city, province and outprovince in that order;
            // other values tick none.
            switch (p_objVO.m_strHOUSEHOLD_CHR)
            {
                case "1":
                    p_dwView.Modify("area.filename = '" + selectedPath + "'");
                    break;
                case "2":
                    p_dwView.Modify("city.filename = '" + selectedPath + "'");
                    break;
                case "3":
                    p_dwView.Modify("province.filename = '" + selectedPath + "'");
                    break;
                case "4":
                    p_dwView.Modify("outprovince.filename = '" + selectedPath + "'");
                    break;
            }
            p_dwView.Modify("patientcardid.text = '" + p_objVO.m_strPATIENTCARDID_CHR + "'");
            p_dwView.Modify("inpatientid.text = '" + p_objVO.m_strInPATIENTID_CHR + "'");

            p_dwView.Modify("idcardno.text = '" + p_objVO.m_strIDENTITYCARD_CHR + "'");
            p_dwView.Modify("name.text = '" + p_objVO.m_strPATIENTNAME_VCHR + "'");
            p_dwView.Modify("sex.text = '" + p_objVO.m_strSex_int + "'");
            p_dwView.Modify("nation.text = '" + p_objVO.m_strNation_int + "'");
            // A date is printed in year-month-day form with Chinese unit characters only when the
            // text is non-empty; Convert.ToDateTime throws if the stored text is not a parseable
            // date.
            string strValue = p_objVO.m_strBIRTHDATE_DAT;
            if (!string.IsNullOrEmpty(strValue))
            {
                p_dwView.Modify("birthday.text = '" + Convert.ToDateTime(strValue).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("culture.text = '" + p_objVO.m_strCulture_int + "'");
            p_dwView.Modify("addressarea.text = '" + p_objVO.m_strPATIENTADDRESSCOUNTY_VCHR + "'");
            p_dwView.Modify("addresstown.text = '" + p_objVO.m_strPATIENTSTREET_VCHR + "'");
            p_dwView.Modify("addressvillage.text = '" + p_objVO.m_strPATIENTVILLAGE_VCHR + "'");
            p_dwView.Modify("addressno.text = '" + p_objVO.m_strPATIENTHOUSENUMBER_VCHR + "'");
            p_dwView.Modify("post.text = '" + p_objVO.m_strPOSTCODE_CHR + "'");
            p_dwView.Modify("linkphone.text = '" + p_objVO.m_strPATIENTLINKTEL_CHR + "'");
            p_dwView.Modify("career.text = '" + p_objVO.m_strPATIENTPROFESSION_INT + "'");
            p_dwView.Modify("workunit.text = '" + p_objVO.m_strWORKPLACE_VCHR + "'");

            //确诊依据
            string[] strBaseArray = p_objVO.m_strDIAGNOSISBASIS_CHR.Split(';');
            if (strBaseArray != null)
            {
                // Each ';'-separated part ticks at most one box, from the first test that matches.
                // The surgery/autopsy tests run before the plain pathology tests, so a part naming
                // surgery/autopsy with pathology ticks diagnoseby6 or 7 and never 8 or 9. Several
                // parts can tick several boxes.
                for (int i = 0; i < strBaseArray.Length; i++)
                {
                    strValue = strBaseArray[i];
                    if (strValue.Contains("临床体检"))
                    {
                        p_dwView.Modify("diagnoseby1.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("X线CT"))
                    {
                        p_dwView.Modify("diagnoseby2.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("生化免疫"))
                    {
                        p_dwView.Modify("diagnoseby3.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("肺功能"))
                    {
                        p_dwView.Modify("diagnoseby4.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("细胞学血片"))
                    {
                        p_dwView.Modify("diagnoseby5.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("手术尸检") && strValue.Contains("有病理"))
                    {
                        p_dwView.Modify("diagnoseby6.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("手术尸检") && strValue.Contains("无病理"))
                    {
                        p_dwView.Modify("diagnoseby7.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("病理") && strValue.Contains("原发"))
                    {
                        p_dwView.Modify("diagnoseby8.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("病理") && strValue.Contains("继发"))
                    {
                        p_dwView.Modify("diagnoseby9.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("不详"))
                    {
                        p_dwView.Modify("diagnoseby10.filename = '" + selectedPath + "'");
                    }
                }
            }
            // Only one hospital level is ticked, tested from province down; text containing both 省
            // and 市 ticks level 1 only.
            strValue = p_objVO.m_strDIAGNOSISHOS_INT;
            if (strValue.Contains("省"))
            {
                p_dwView.Modify("hjalririalevel1.filename = '" + selectedPath + "'");
            }
            else if (strValue.Contains("市"))
            {
                p_dwView.Modify("hjalririalevel2.filename = '" + selectedPath + "'");
            }
            else if (strValue.Contains("县"))
            {
                p_dwView.Modify("hjalririalevel3.filename = '" + selectedPath + "'");
            }
            else if (strValue.Contains("乡"))
            {
                p_dwView.Modify("hjalririalevel4.filename = '" + selectedPath + "'");
            }
            strValue = p_objVO.m_strDIAGNOSISDATE_DAT;
            if (!string.IsNullOrEmpty(strValue))
            {
                p_dwView.Modify("diagnosedate.text = '" + Convert.ToDateTime(strValue).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("diereason.text = '" + p_objVO.m_strDEATHREASON_VCHR + "'");
            strValue = p_objVO.m_strDEATHDATE_DAT;
            if (!string.IsNullOrEmpty(strValue))
            {
                p_dwView.Modify("diedate.text = '" + Convert.ToDateTime(strValue).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("reportunit.text = '" + p_objVO.m_strREPORTUNIT_VCHR + "'");
            p_dwView.Modify("reportdoctor.text = '" + p_objVO.m_strReportDocName + "'");
            strValue = p_objVO.m_strREPORTDATE_DAT;
            if (!string.IsNullOrEmpty(strValue))
            {
                p_dwView.Modify("reportdate.text = '" + Convert.ToDateTime(strValue).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("lastdiagnose.text = '" + this.m_strNewLine(p_objVO.m_strPREVIOUSDIAGNOSIS_VCHR, 20) + "'");
            strValue = p_objVO.m_strPREVIOUSDIAGNOSISDATE_DAT;
            if (!string.IsNullOrEmpty(strValue))
            {
                p_dwView.Modify("lastdiagnosedate.text = '" + Convert.ToDateTime(strValue).ToString("yyyy年MM月dd日") + "'");
            }

            //init 病种
            strValue = p_objVO.m_strDIAGNOSISGROUPING_VCHR;
            // The entity name picks which tick group is filled; an entity not listed here ticks no
            // disease box at all.
            switch (p_objVO.m_strEntity_int)
            {
                case "高血压":
                    // Hypertension compares the grouping text exactly, so any text other than the
                    // two listed, including empty text, ticks gxy3.
                    switch (strValue)
                    {
                        case "原发性高血压":
                            p_dwView.Modify("gxy1.filename = '" + selectedPath + "'");
                            break;
                        case "继发性高血压":
                            p_dwView.Modify("gxy2.filename = '" + selectedPath + "'");
                            break;
                        default:
                            p_dwView.Modify("gxy3.filename = '" + selectedPath + "'");
                            break;
                    }
                    break;
                case "糖尿病":
                    // Diabetes uses substring tests in order, so text containing both Ⅰ型 and 妊娠
                    // ticks tnb1; text matching none of them ticks tnb7.
                    if (strValue.Contains("Ⅰ型"))
                    {
                        p_dwView.Modify("tnb1.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("Ⅱ型"))
                    {
                        p_dwView.Modify("tnb2.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("Ⅲ型"))
                    {
                        p_dwView.Modify("tnb3.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("继发性"))
                    {
                        p_dwView.Modify("tnb4.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("IGT") || strValue.Contains("糖耐量低减"))
                    {
                        p_dwView.Modify("tnb5.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("妊娠"))
                    {
                        p_dwView.Modify("tnb6.filename = '" + selectedPath + "'");
                    }
                    else
                    {
                        p_dwView.Modify("tnb7.filename = '" + selectedPath + "'");
                    }
                    break;
                case "慢性支气管炎":
                    // Bronchitis ticks zqgy1 for wheezing, zqgy2 for cough, and zqgy3 for anything
                    // else.
                    if (strValue.Contains("喘息"))
                    {
                        p_dwView.Modify("zqgy1.filename = '" + selectedPath + "'");
                    }
                    else if (strValue.Contains("咳嗽"))
                    {
                        p_dwView.Modify("zqgy2.filename = '" + selectedPath + "'");
                    }
                    else
                    {
                        p_dwView.Modify("zqgy3.filename = '" + selectedPath + "'");
                    }
                    break;
                case "慢性阻塞性肺气肿":
                    p_dwView.Modify("fqz.filename = '" + selectedPath + "'");
                    break;
                // Both asthma names share the single zqgxs box.
                case "支气管哮喘":
                case "哮喘":
                    p_dwView.Modify("zqgxs.filename = '" + selectedPath + "'");
                    break;
                case "恶性肿瘤":
                    // Malignant tumour has no tick boxes; its grouping text and its pathology type
                    // are written into text objects instead.
                    p_dwView.Modify("zlzd.text = '" + strValue + "'");
                    p_dwView.Modify("zlblx.text = '" + this.m_strNewLine(p_objVO.m_strPATHOLOGYTYPE_VCHR, 20) + "'");
                    break;
            }
            // Sets up a landscape print preview with both scroll bars; turning redraw off and on
            // and then calling Refresh repaints the control with all the Modify changes applied.
            p_dwView.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.Both;
            p_dwView.PrintProperties.Preview = true;
            p_dwView.PrintProperties.Orientation = Sybase.DataWindow.PrintProperties.PrintOrientation.Landscape;
            p_dwView.SetRedrawOff();
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
        }

        //格式化换行
        private string m_strNewLine(string p_strValue, int p_intLen)
        {
            // Walks the value in chunks of p_intLen characters, and intValueLen tracks what
            // remains so the last Substring takes exactly the tail. Example: 45 characters with
            // length 20 give intCount 2 and chunks 0–19, 20–39 and 40–44. For 40 characters the
            // last chunk is Substring(40, 0), which is empty. p_strValue must not be null.
            StringBuilder strBlder = new StringBuilder(string.Empty);
            int intLen = p_intLen;
            int intValueLen = p_strValue.Length;
            int intCount = intValueLen / intLen;
            for (int i = 0; i <= intCount; i++)
            {
                if (i == intCount)
                {
                    strBlder.Append(p_strValue.Substring(i * intLen, intValueLen));
                }
                else
                {
                    strBlder.Append(p_strValue.Substring(i * intLen, intLen));
                    intValueLen -= intLen;
                }
            }
            return strBlder.ToString();
        }

    }
}
