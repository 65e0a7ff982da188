/*
 * Drives a chronic disease report viewing form. It fills the form's report table, filters that
 * table by name, disease and doctor, and opens single reports in a card dialog. It also looks up
 * or creates a resident's chronic base record, and builds a print preview of one report.
 * Set_GUI_Apperance must run first, because every method other than the constructor reads the form
 * through m_objView. Data comes from the clsDcl_ChronicReportView object made in the constructor.
 * Results go back either through the form's table property or through _m_objChrBseInfo, which
 * m_mthViewChronicBaseInfo sets and the caller reads afterwards.
 */
using System;
using System.Text;
using System.Data;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;

namespace jalmeDor.CommunityModule
{
    internal class clsCtl_ChronicReportView : clsController_Base
    {
        /// <summary>
        /// Set only by Set_GUI_Apperance and null until then.
        /// </summary>
        private frmChronicReportView m_objView;
       
        /// <summary>
        /// Created once per controller and used for every lookup below.
        /// </summary>
        private clsDcl_ChronicReportView m_objDomain;

        /// <summary>
        /// Result slot of m_mthViewChronicBaseInfo: null when nothing was found and no record was
        /// created, otherwise the found or newly assembled base info.
        /// </summary>
        internal clsChrInBasInfo _m_objChrBseInfo;
        internal string[] m_strRecordInfo;
        #region 界面方法
        /// <summary>
        /// The cast throws InvalidCastException if the form passed in is not a
        /// frmChronicReportView; the view is stored before the base call runs.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objView = (frmChronicReportView)frmMDI_Child_Base_in;
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
        }
        #endregion
        public clsCtl_ChronicReportView()
        {
            m_objDomain = new clsDcl_ChronicReportView();
        }

        /// <summary>
        /// Users without view rights get a reduced screen and only their own reports; other users
        /// get every report of the last month.
        /// </summary>
        internal void m_mthInitView()
        {
            DataTable dtbChronicReport;
            if (!m_objView._m_blnIsCanViewInfo)
            {
                m_objView.m_chkDoctor.Visible = false;
                m_objView.m_txtDoctor.Visible = false;
                m_objView.toolStrip.Items["tlsView"].Visible = false;
                m_objView.toolStrip.Items["tlsPrint"].Visible = false;
                m_objView.toolStrip.Items["tlsChroniceInfo"].Visible = false;
                m_objView.toolStrip.Items["toolStripSeparator1"].Visible = false;
                m_objView.toolStrip.Items["toolStripSeparator2"].Visible = false;
                m_objView.toolStrip.Items["toolStripSeparator3"].Visible = false;
                // An empty ContextMenu replaces the grid's menu, so a right-click offers no items.
                m_objView.m_dgvChronicReport.ContextMenu = new ContextMenu();
                // Loads only the reports tied to the logged-in employee ID, with no date range.
                m_objDomain.m_lngGetChronicReport(m_objView.LoginInfo.m_strEmpID, out dtbChronicReport);
            }
            else
            {
                // The range ends now and starts one month back; on 31 March it starts on 28 or 29
                // February, since AddMonths clamps to the month's last day.
                m_objDomain.m_lngGetChronicReport(DateTime.Now.AddMonths(-1), DateTime.Now, out dtbChronicReport);
            }
            m_objView.m_dtbChronicReport = dtbChronicReport;
        }

        /// <summary>
        /// Sequence IDs of zero or below return at once with no lookup and no message.
        /// </summary>
        internal void m_mthViewReportInfo(long p_lngSeqId)
        {
            if (p_lngSeqId <= 0)
            {
                return;
            }
            clsChronicDiseasescard_VO p_objVO=null;
            m_objDomain.m_lngGetChronicReportBySeqid(p_lngSeqId, out p_objVO);
            // A null VO after the lookup means no card was found for the ID, which shows the
            // not-found message instead of the dialog.
            if(p_objVO!= null)
            {
            frmChronicDiseasesReportcard p_frmChronicDiseasesReportcard = new frmChronicDiseasesReportcard(p_objVO, true);
            p_frmChronicDiseasesReportcard.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the user is done.
            p_frmChronicDiseasesReportcard.Dispose();
            }
            else
            {
                MessageBox.Show("查找相关记录失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Sets _m_objChrBseInfo for the patient of the given record and shows messages itself
        /// instead of returning a result.
        /// </summary>
        internal void m_mthViewChronicBaseInfo(clsInhabitantRecord_VO p_objRecord)
        {
            _m_objChrBseInfo = null;
            // A return of zero or below counts as failure: a message is shown and _m_objChrBseInfo
            // keeps whatever the call set.
            if (m_objDomain.m_lngGetInhBaseInfoById(p_objRecord.m_strPATIENTID_CHR, out _m_objChrBseInfo) <= 0)
            {
                MessageBox.Show("获取慢病基本信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return ;
            }
            // A successful call with no result means the resident has no record, so the user is
            // asked whether to create one now.
            if (_m_objChrBseInfo == null)
            {
                string strMsg = "没有找到相应的居民档案信息，是否【现在建立档案信息】？" + "\r\n" + "【是】立即建档，【否】返回";
                DialogResult p_blnResult = MessageBox.Show(strMsg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                switch (p_blnResult)
                {
                    case DialogResult.Yes:
                        clsInhabitantBaseInfo_VO p_objInfo = null;
                        frmCreateMember p_frmCreateMember = new frmCreateMember(p_objRecord);
                        p_frmCreateMember.ShowDialog();
                        // The new record is read from the dialog after it closes and before it is
                        // disposed.
                        p_objInfo = p_frmCreateMember.m_objRecord;
                        p_frmCreateMember.Dispose();
                         // Only a created record with a non-empty inhabitant ID yields base info;
                         // otherwise the field stays null.
                         if (p_objInfo != null && !string.IsNullOrEmpty(p_objInfo.m_strInhabitantID))
                         {
                             // Combines two sources: identity and contact details come from the
                             // new inhabitant record, and patient card, patient ID, culture and
                             // occupation come from the record passed in.
                             _m_objChrBseInfo = new clsChrInBasInfo();
                             _m_objChrBseInfo.m_strInhabitantID = p_objInfo.m_strInhabitantID;
                             _m_objChrBseInfo.m_strInhabitantName = p_objInfo.m_strInhabitantName;
                            _m_objChrBseInfo.m_strFamilyCode=p_objInfo.m_strFamilyCode;
                             _m_objChrBseInfo.m_strSex=p_objInfo.m_strSex;
                             _m_objChrBseInfo.m_strBirthday=p_objInfo.m_strBirthday;
                             _m_objChrBseInfo.m_strPhoneNum=p_objInfo.m_strPhoneNum;
                             _m_objChrBseInfo.m_strAddress=p_objInfo.m_strLinkAddress;
                            _m_objChrBseInfo.m_strPatientCard = p_objRecord.m_strPATIENTCARDID_CHR;
                            _m_objChrBseInfo.m_strPatientId = p_objRecord.m_strPATIENTID_CHR;
                            _m_objChrBseInfo.m_strCulture = p_objRecord.m_strCULTURE_VCHR;
                            _m_objChrBseInfo.m_strOccupation = p_objRecord.m_strCAREER_VCHR;
                        }
                        break;

                    case DialogResult.No:
                        _m_objChrBseInfo = null;
                        break;
                }
            }
            
        }
        /// <summary>
        /// Builds a DataView RowFilter from the ticked criteria and applies it to the form's report
        /// table, newest seqid_int first. A ticked box with an empty text stops the query with a
        /// prompt and leaves the current filter as it was. With nothing ticked the filter is empty
        /// and every row shows. Ticking name with O'Neil gives patientname_vchr like '%O''Neil%'.
        /// </summary>
        internal void m_mthQuery()
        {
            StringBuilder strExpress = new StringBuilder(string.Empty);
            if (m_objView.m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtName.Text.Trim()))
                {
                    m_objView.m_txtName.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Single quotes are doubled so the typed text stays inside the filter's string
                // literal; the % on both sides matches the text anywhere in the column.
                strExpress.Append("patientname_vchr like '%" + m_objView.m_txtName.Text.Trim().Replace("'", "''") + "%'");
            }
            if (m_objView.m_chkIllType.Checked)
            {
                m_objView.m_txtIllType.Focus();
                if (string.IsNullOrEmpty(m_objView.m_txtIllType.Text.Trim()))
                {
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Conditions are joined with and, so a row must match every ticked criterion.
                if (strExpress.Length > 0)
                {
                    strExpress.Append(" and ");
                }
                strExpress.Append("entityname like '%" + m_objView.m_txtIllType.Text.Trim().Replace("'", "''") + "%'");
            }
            if (m_objView.m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtDoctor.Text.Trim()))
                {
                    m_objView.m_txtDoctor.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (strExpress.Length > 0)
                {
                    strExpress.Append(" and ");
                }
                strExpress.Append("reportdocname like '%" + m_objView.m_txtDoctor.Text.Trim().Replace("'", "''") + "%'");
            }
            // Filtering the DefaultView hides rows without changing the table itself.
            m_objView._m_dtbChronicReport.DefaultView.RowFilter = strExpress.ToString();
            m_objView._m_dtbChronicReport.DefaultView.Sort = "seqid_int desc";
        }

        /// <summary>
        /// Loads the card for a sequence ID and renders it into the form's m_dwView; IDs of zero or
        /// below do nothing, and a card not found ends at the null check in m_mthReoprtInit.
        /// </summary>
        internal void m_mthPrint(long p_lngSeqId)
        {
            if (p_lngSeqId <= 0)
            {
                return;
            }
            clsChronicDiseasescard_VO p_objVO = null;
            m_objDomain.m_lngGetChronicReportBySeqid(p_lngSeqId, out p_objVO);
            m_mthReoprtInit(ref m_objView.m_dwView, p_objVO);
        }

        /// <summary>
        /// Fills the p_cs_chronicreport template from pb_cs.pbl in the startup folder with one
        /// card, then sets up a landscape print preview. Values are not bound as row data: each is
        /// written into a control's text, and each choice is shown by setting a box control's image
        /// to SelectedBox.BMP or NotSelectedBox.BMP from the Picture folder. Returns at once when
        /// the control or the card is null.
        /// </summary>
        internal void m_mthReoprtInit(ref DataWindowControl p_dwView, clsChronicDiseasescard_VO p_objVO)
        {
            if (p_dwView == null || p_objVO==null)
            {
                return;
            }
            // A control with no parent form is added to the view's controls so that it has a form
            // to show on.
            Form pfrmParent = p_dwView.FindForm();
            if (pfrmParent == null)
            {
                m_objView.Controls.Add(p_dwView);
            }

            string strChecked = Application.StartupPath + "\\Picture\\SelectedBox.BMP";
            string strNotChecked = Application.StartupPath + "\\Picture\\NotSelectedBox.BMP";

            p_dwView.LibraryList = Application.StartupPath + "\\pb_cs.pbl";
            p_dwView.DataWindowObject = "p_cs_chronicreport";
            // Reset and InsertRow(0), which appends, leave exactly one empty row for the template
            // to draw its controls on.
            p_dwView.Reset();
            p_dwView.InsertRow(0);

            // Every box control in the template; all start unticked so that only the cases matched
            // below show as ticked.
            string[] FieldList = new string[] { "ill", "modify", "die", "area", "city", "province", "outprovince",
               "diagnoseby1","diagnoseby2","diagnoseby3","diagnoseby4","diagnoseby5","diagnoseby6","diagnoseby7","diagnoseby8","diagnoseby9","diagnoseby10",
               "hjalririalevel1","hjalririalevel2","hjalririalevel3","hjalririalevel4",
               "gxy1","gxy2","gxy3","tnb1","tnb2","tnb3","tnb4","tnb5","tnb6","tnb7",
               "zqgy1","zqgy2","zqgy3","fqz","zqgxs"};

            foreach (string strField in FieldList)
            {
                p_dwView.Modify(strField + ".filename = '" + strNotChecked + "'");
            }

            // Class codes 1, 2 and 3 tick ill, modify and die; any other code leaves all three
            // unticked.
            switch (p_objVO.m_strCLASS_CHR)
            {
                case "1":
                    p_dwView.Modify("ill.filename = '" + strChecked + "'");
                    break;
                case "2":
                    p_dwView.Modify("modify.filename = '" + strChecked + "'");
                    break;
                case "3":
                    p_dwView.Modify("die.filename = '" + strChecked + "'");
                    break;
            }
            p_dwView.Modify("reportno.text = '" + p_objVO.m_strNUMBER_VCHR + "'");

            // Household codes 1 to 4 tick area, city, province and outprovince in that order; any
            // other code ticks none.
            switch (p_objVO.m_strHOUSEHOLD_CHR)
            {
                case "1":
                    p_dwView.Modify("area.filename = '" + strChecked + "'");
                    break;
                case "2":
                    p_dwView.Modify("city.filename = '" + strChecked + "'");
                    break;
                case "3":
                    p_dwView.Modify("province.filename = '" + strChecked + "'");
                    break;
                case "4":
                    p_dwView.Modify("outprovince.filename = '" + strChecked + "'");
                    break;
            }
            p_dwView.Modify("patientcardid.text = '" + p_objVO.m_strPATIENTCARDID_CHR + "'");
            p_dwView.Modify("inpatientid.text = '" + p_objVO.m_strInPATIENTID_CHR + "'");
            p_dwView.Modify("idcardno.text = '" + p_objVO.m_strIDENTITYCARD_CHR + "'");
            p_dwView.Modify("name.text = '" + p_objVO.m_strPATIENTNAME_VCHR + "'");
            p_dwView.Modify("sex.text = '" + p_objVO.m_strSex_int + "'");
            p_dwView.Modify("nation.text = '" + p_objVO.m_strNation_int + "'");
            // Dates are parsed with Convert.ToDateTime and shown as year年month月day日. An empty or
            // null date leaves the template's text as it was, and text that does not parse throws
            // FormatException.
            string strTemp = p_objVO.m_strBIRTHDATE_DAT;
            if (!string.IsNullOrEmpty(strTemp))
            {
                p_dwView.Modify("birthday.text = '" + Convert.ToDateTime(strTemp).ToString("yyyy年MM月dd日") + "'");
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
            // The diagnosis basis is a semicolon-separated list that must not be null. Each part
            // ticks at most one box, the first test it passes, so several parts can tick several
            // boxes; 临床体检;X线CT ticks diagnoseby1 and diagnoseby2.
            string[] pArrayTemp = p_objVO.m_strDIAGNOSISBASIS_CHR.Split(';');
            if (pArrayTemp != null)
            {
                for (int intLop = 0; intLop < pArrayTemp.Length; intLop++)
                {
                    strTemp = pArrayTemp[intLop];
                    if (strTemp.Contains("临床体检"))
                    {
                        p_dwView.Modify("diagnoseby1.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("X线CT"))
                    {
                        p_dwView.Modify("diagnoseby2.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("生化免疫"))
                    {
                        p_dwView.Modify("diagnoseby3.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("肺功能"))
                    {
                        p_dwView.Modify("diagnoseby4.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("细胞学血片"))
                    {
                        p_dwView.Modify("diagnoseby5.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("手术尸检") && strTemp.Contains("有病理"))
                    {
                        p_dwView.Modify("diagnoseby6.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("手术尸检") && strTemp.Contains("无病理"))
                    {
                        p_dwView.Modify("diagnoseby7.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("病理") && strTemp.Contains("原发"))
                    {
                        p_dwView.Modify("diagnoseby8.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("病理") && strTemp.Contains("继发"))
                    {
                        p_dwView.Modify("diagnoseby9.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("不详"))
                    {
                        p_dwView.Modify("diagnoseby10.filename = '" + strChecked + "'");
                    }
                }
            }
            strTemp = p_objVO.m_strDIAGNOSISHOS_INT;
            // Only one hjalriria level is ticked, tested in the order 省, 市, 县, 乡. A name containing
            // both 省 and 市 ticks level 1. The value must not be null.
            if (strTemp.Contains("省"))
            {
                p_dwView.Modify("hjalririalevel1.filename = '" + strChecked + "'");
            }
            else if (strTemp.Contains("市"))
            {
                p_dwView.Modify("hjalririalevel2.filename = '" + strChecked + "'");
            }
            else if (strTemp.Contains("县"))
            {
                p_dwView.Modify("hjalririalevel3.filename = '" + strChecked + "'");
            }
            else if (strTemp.Contains("乡"))
            {
                p_dwView.Modify("hjalririalevel4.filename = '" + strChecked + "'");
            }
            strTemp = p_objVO.m_strDIAGNOSISDATE_DAT;
            if (!string.IsNullOrEmpty(strTemp))
            {
                p_dwView.Modify("diagnosedate.text = '" + Convert.ToDateTime(strTemp).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("diereason.text = '" + p_objVO.m_strDEATHREASON_VCHR + "'");
            strTemp = p_objVO.m_strDEATHDATE_DAT;
            if (!string.IsNullOrEmpty(strTemp))
            {
                p_dwView.Modify("diedate.text = '" + Convert.ToDateTime(strTemp).ToString("yyyy年MM月dd日") + "'");
            }
            p_dwView.Modify("reportunit.text = '" + p_objVO.m_strREPORTUNIT_VCHR + "'");
            p_dwView.Modify("reportdoctor.text = '" + p_objVO.m_strReportDocName + "'");
            strTemp = p_objVO.m_strREPORTDATE_DAT;
            if (!string.IsNullOrEmpty(strTemp))
            {
                p_dwView.Modify("reportdate.text = '" + Convert.ToDateTime(strTemp).ToString("yyyy年MM月dd日") + "'");
            }
            // The previous diagnosis is broken into lines of 20 characters by m_strNewLine before
            // it is placed, so it must not be null.
            p_dwView.Modify("lastdiagnose.text = '" + m_strNewLine(p_objVO.m_strPREVIOUSDIAGNOSIS_VCHR,20) + "'");
            strTemp = p_objVO.m_strPREVIOUSDIAGNOSISDATE_DAT;
            if (!string.IsNullOrEmpty(strTemp))
            {
                p_dwView.Modify("lastdiagnosedate.text = '" + Convert.ToDateTime(strTemp).ToString("yyyy年MM月dd日") + "'");
            }
            // The grouping text picks a box within the set chosen by the disease entity name; an
            // entity not listed here ticks nothing.
            strTemp = p_objVO.m_strDIAGNOSISGROUPING_VCHR;
            switch (p_objVO.m_strEntity_int)
            {
                case "高血压":
                    // Only exact matches pick gxy1 or gxy2; any other grouping, null included,
                    // ticks gxy3.
                    switch (strTemp)
                    {
                        case "原发性高血压":
                            p_dwView.Modify("gxy1.filename = '" + strChecked + "'");
                            break;
                        case "继发性高血压":
                            p_dwView.Modify("gxy2.filename = '" + strChecked + "'");
                            break;
                        default:
                            p_dwView.Modify("gxy3.filename = '" + strChecked + "'");
                            break;
                    }
                    break;
                case "糖尿病":
                    // Tested in the order Ⅰ型, Ⅱ型, Ⅲ型, 继发性, IGT or 糖耐量低减, 妊娠, with tnb7 for
                    // anything else; the first hit wins and the grouping must not be null here.
                    if (strTemp.Contains("Ⅰ型"))
                    {
                        p_dwView.Modify("tnb1.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("Ⅱ型"))
                    {
                        p_dwView.Modify("tnb2.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("Ⅲ型"))
                    {
                        p_dwView.Modify("tnb3.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("继发性"))
                    {
                        p_dwView.Modify("tnb4.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("IGT") || strTemp.Contains("糖耐量低减"))
                    {
                        p_dwView.Modify("tnb5.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("妊娠"))
                    {
                        p_dwView.Modify("tnb6.filename = '" + strChecked + "'");
                    }
                    else
                    {
                        p_dwView.Modify("tnb7.filename = '" + strChecked + "'");
                    }
                    break;
                case "慢性支气管炎":
                    // 喘息 wins over 咳嗽 when both appear, and text with neither ticks zqgy3.
                    if (strTemp.Contains("喘息"))
                    {
                        p_dwView.Modify("zqgy1.filename = '" + strChecked + "'");
                    }
                    else if (strTemp.Contains("咳嗽"))
                    {
                        p_dwView.Modify("zqgy2.filename = '" + strChecked + "'");
                    }
                    else
                    {
                        p_dwView.Modify("zqgy3.filename = '" + strChecked + "'");
                    }
                    break;
                case "慢性阻塞性肺气肿":
                    p_dwView.Modify("fqz.filename = '" + strChecked + "'");
                    break;
                // Both entity names tick the same zqgxs box.
                case "支气管哮喘":
                case "哮喘":
                    p_dwView.Modify("zqgxs.filename = '" + strChecked + "'");
                    break;
                // No box is ticked for this entity: the grouping text goes to zlzd and the
                // pathology type, wrapped at 20 characters, to zlblx.
                case "恶性肿瘤":
                    p_dwView.Modify("zlzd.text = '" + strTemp + "'");
                    p_dwView.Modify("zlblx.text = '" + m_strNewLine(p_objVO.m_strPATHOLOGYTYPE_VCHR, 20) + "'");
                    break;
            }
            // Display and print settings are set after all content, ending in a landscape preview.
            p_dwView.ScrollBars = Sybase.DataWindow.DataWindowScrollBars.HorizontalVertical;
            p_dwView.PrintProperties.Preview = true;
            p_dwView.PrintProperties.Orientation = PrintProperties.PrintOrientation.Landscape;//设置横向
            // Turning redraw off and on, then Refresh, makes the control repaint with every change
            // made above.
            p_dwView.SetRedrawOff();
            p_dwView.SetRedrawOn();
            p_dwView.Refresh();
        }


        /// <summary>
        /// Splits text into chunks of p_intLen characters joined by \r\n. For 45 characters at
        /// length 20, p_intNum is 2: characters 0 to 19 and 20 to 39 each end with a line break,
        /// and the last 5 close the result. At an exact multiple such as 40, the last pass adds an
        /// empty chunk, so the result ends with a line break. Empty text returns empty; the text
        /// must not be null and p_intLen must be above zero.
        /// </summary>
        private string m_strNewLine(string p_strValue,int p_intLen)
        {
            StringBuilder p_strBuilder = new StringBuilder(string.Empty);
            int p_intSequenceID = p_intLen;
            int p_intTxtLenght = p_strValue.Length;

            // Integer division gives the number of full chunks, one less than the number of
            // passes.
            int p_intNum = System.Convert.ToInt32(p_intTxtLenght / p_intSequenceID);
            for (int i = 0; i <= p_intNum; i++)
            {
                if (i == p_intNum)
                {
                    // By now p_intTxtLenght holds just the characters left, so this takes the
                    // remainder exactly.
                    p_strBuilder.Append(p_strValue.Substring(i * p_intSequenceID, p_intTxtLenght));
                }
                else
                {
                    p_strBuilder.Append(p_strValue.Substring(i * p_intSequenceID, p_intSequenceID));
                    p_strBuilder.Append("\r\n");
                    // Tracks how many characters remain after the chunk just taken.
                    p_intTxtLenght = p_intTxtLenght - p_intSequenceID;
                }
            }
            return p_strBuilder.ToString();
        }
    }
}
