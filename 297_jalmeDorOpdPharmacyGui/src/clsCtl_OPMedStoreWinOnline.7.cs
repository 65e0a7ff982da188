/*
 * Prepares, previews and prints the outpatient pharmacy's dispensing bills and treatment slips,
 * and builds the data objects that dispensing and stock deduction hand to the domain layer. The
 * preview methods act on the tab the user is on: tab 0 uses m_lsvPatientDetial and tab 1 uses
 * listViewok. Both read the shared objItems table. For automatic printing after dispensing,
 * m_mthPrintAll asks m_objDomain for the print rows of each recipe id, then hands them to the
 * print routines. m_mthAutoPrintTreatTip builds a header with m_GetTitMana and the detail lines
 * with m_getPrintData, and m_getPrintData classifies each line through m_intGetMedType. m_mthGetVo
 * and m_mthSubtractStorage build the arrays sent for execution records and stock deduction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Data;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Print.Recipe;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Opd.Pharmacy.Gui {
    /// <summary>
    /// 联机摆药窗口控制类.
    /// </summary>
    public partial class clsCtl_OPMedStoreWinOnline : clsController_Base {
        #region 门诊摆药单
        /// <summary>
        /// 打印配药单.
        /// </summary>
        /// <param name="sender"></param>
        public void m_lngPrint(System.Windows.Forms.Control sender) {
            //门诊中间界面的配药单打印
            if (m_objViewer.tab.SelectedIndex == 0) {
                //新增判断是否选中了有需要打印的内容（2907）
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0) {
                    // Opens the preview only when the shared objItems table is loaded and has
                    // rows, so an empty preview is never shown.
                    if (objItems != null && objItems.Rows.Count > 0) {
                        // When the dispensing-bill setting is "1", the page becomes a small label.
                        // PaperSize measures in hundredths of an inch, so 275 x 118 is about 2.75
                        // x 1.18 inches, shown one page wide at 100% zoom.
                        if (m_strPrintSendMedBill.Trim() == "1") {
                            m_objViewer.PrintDialog.Document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("标签格式", 275, 118);
                            m_objViewer.PrintDialog.PrintPreviewControl.Columns = 1;
                            m_objViewer.PrintDialog.PrintPreviewControl.Zoom = 1;
                        }
                        // Any other setting keeps the page size the preview dialog already has.
                        m_objViewer.PrintDialog.ShowDialog();
                    }
                    else {
                        // A selected row with no detail rows reaches this error instead of an
                        // empty preview.
                        MessageBox.Show(@"没有可打印内容", @"ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            //门诊已摆药界面的配药单打印
            if (m_objViewer.tab.SelectedIndex == 1) {
                //新增判断是否选中了有需要打印的内容（2907）
                if (m_objViewer.listViewok.SelectedItems.Count > 0) {
                    if (objItems != null && objItems.Rows.Count > 0) {
                        if (m_strPrintSendMedBill.Trim() == "1") {
                            m_objViewer.PrintDialog.Document.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("标签格式", 275, 118);
                            m_objViewer.PrintDialog.PrintPreviewControl.Columns = 1;
                            m_objViewer.PrintDialog.PrintPreviewControl.Zoom = 1;
                        }
                        m_objViewer.PrintDialog.ShowDialog();
                    }
                    else {
                        MessageBox.Show(@"没有可打印内容", @"ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 打印治疗单
        /// </summary>
        /// <param name="sender">发消息的控件.</param>
        public void m_lngPrintTreatTip(Control sender) {

            // Treatment slip preview for the tab 0 list. Like m_lngPrint, it needs a selected row
            // and a non-empty objItems table. The dialog is set to auto zoom, then its zoom is set
            // to 1, before it is shown.
            if (m_objViewer.tab.SelectedIndex == 0) {
                if (m_objViewer.m_lsvPatientDetial.SelectedItems.Count > 0) {
                    if (objItems != null && objItems.Rows.Count > 0) {
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.AutoZoom = true;
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.Zoom = 1;
                        m_objViewer.m_PriviewTreatTip.ShowIcon = false;
                        m_objViewer.m_PriviewTreatTip.ShowDialog();
                    }
                    else {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Same checks and settings as above, for the dispensed list on tab 1.
            if (m_objViewer.tab.SelectedIndex == 1) {
                if (m_objViewer.listViewok.SelectedItems.Count > 0) {
                    if (objItems != null && objItems.Rows.Count > 0) {
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.AutoZoom = true;
                        m_objViewer.m_PriviewTreatTip.PrintPreviewControl.Zoom = 1;
                        m_objViewer.m_PriviewTreatTip.ShowIcon = false;
                        m_objViewer.m_PriviewTreatTip.ShowDialog();
                    }
                    else {
                        MessageBox.Show("没有可打印内容", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else {
                    MessageBox.Show("请先选择要打印的内容！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 摆药单图文显示头文件.
        /// </summary>
        /// <param name="selePrintRow">被选择行.</param>
        /// <returns>摆药单图文显示头文件.</returns>
        private clsReportSendWeldeLiot_VO m_GetTitMana(System.Data.DataTable selePrintRow) {
            // Header for the dispensing bill, built from row 0 of the given table. The table must
            // have at least one row, or indexing Rows[0] throws. The recipe count equals the
            // table's row count.
            clsReportSendWeldeLiot_VO objReportInfo = new clsReportSendWeldeLiot_VO();
            objReportInfo.m_intFlag = 1;   //不判断逐条，全部打印

            objReportInfo.m_strInternalEN = selePrintRow.Rows[0]["internalname"].ToString();
            objReportInfo.m_strPhoto = selePrintRow.Rows[0]["HOMEPHONE_VCHR"].ToString();
            objReportInfo.m_strOUTPATRECIPEID_CHR = selePrintRow.Rows[0]["OUTPATRECIPEID_CHR"].ToString();
            objReportInfo.m_intIsShow = 0;
            objReportInfo.m_strID = selePrintRow.Rows[0]["PATIENTID_CHR"].ToString();
            objReportInfo.m_strCheckOutdate = selePrintRow.Rows[0]["RECORDDATE_DAT"].ToString();  //记录日期.

            // The checker field joins the operator code (trimmed) and the checker name with one
            // space, for example "A01 " + "Name" gives "A01 Name".
            objReportInfo.strCheckOutName = selePrintRow.Rows[0]["OPREMP_CHR"].ToString().Trim() + " " + selePrintRow.Rows[0]["checkName"].ToString();
            objReportInfo.m_strIDcardno = selePrintRow.Rows[0]["idcard_chr"].ToString();
            objReportInfo.m_strRectype = selePrintRow.Rows[0]["typename_vchr"].ToString();
            objReportInfo.m_intRecipeCount = selePrintRow.Rows.Count;

            objReportInfo.strEMPName = selePrintRow.Rows[0]["LASTNAME_VCHR"].ToString(); //操作员姓名.
            objReportInfo.strSendName = selePrintRow.Rows[0]["sendName"].ToString().Trim();
            objReportInfo.strSPLIT = selePrintRow.Rows[0]["SPLIT_INT"].ToString().Trim();
            objReportInfo.strInvoiceNO = selePrintRow.Rows[0]["INVOICENO_VCHR"].ToString().Trim();
            objReportInfo.m_strSerNO = selePrintRow.Rows[0]["SERNO_CHR"].ToString().Trim();
            // The reference date for the age starts at the 1900-1-1 placeholder. It is always
            // replaced: by the register date, or by the current time when the register date is
            // blank.
            DateTime dtRegisterTime = Convert.ToDateTime("1900-1-1");

            // A blank register date falls back to DateTime.Now. A non-blank value that
            // Convert.ToDateTime cannot parse throws here, outside the try block below.
            if (selePrintRow.Rows[0]["registerdate_dat"].ToString().Trim() == "") {
                dtRegisterTime = DateTime.Now;
            }
            else {
                dtRegisterTime = Convert.ToDateTime(selePrintRow.Rows[0]["registerdate_dat"].ToString().Trim());
            }
            //###出现时间类型异常,防止程序挂掉
            if (selePrintRow.Rows[0]["BIRTH_DAT"].ToString() == "")
                objReportInfo.m_strAge = "不详";
            else {
                // The age text comes from clsCalculateAge using the birth date, the reference date
                // and the hospital setting. Any exception during this calculation is caught and
                // shown as "不详", the same text used for a blank birth date.
                try {
                    string birthday = selePrintRow.Rows[0]["BIRTH_DAT"].ToString();
                    //2007-03-27最新年龄计算.
                    objReportInfo.m_strAge = clsCalculateAge.m_strCalAge(birthday, dtRegisterTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                }
                catch {
                    objReportInfo.m_strAge = "不详";
                }
            }

            // The doctor name and the operator name (strEMPName above) both come from
            // LASTNAME_VCHR.
            objReportInfo.m_strDoctorName = selePrintRow.Rows[0]["LASTNAME_VCHR"].ToString().Trim();
            objReportInfo.m_strname = selePrintRow.Rows[0]["NAME_VCHR"].ToString().Trim();
            objReportInfo.m_strPatCardID = selePrintRow.Rows[0]["PATIENTCARDID_CHR"].ToString().Trim();
            objReportInfo.m_strPintdate = clsOpdPublic.m_dtGetCurrentTime().ToString();
            objReportInfo.m_strRegisterdate = selePrintRow.Rows[0]["REGISTERDATE_DAT"].ToString().Trim();
            objReportInfo.m_strsex = selePrintRow.Rows[0]["SEX_CHR"].ToString().Trim();

            double dblMoney = Convert.ToDouble(m_objViewer.WestMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.ChAndEN.Text.Trim())  //合计价钱
                + Convert.ToDouble(m_objViewer.ChinaMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.CheckMoney.Text.Trim());
            objReportInfo.m_strTotalMoney = dblMoney.ToString().Trim();
            return objReportInfo;
        }

        /// <summary>
        /// 摆药单图文显示头文件.
        /// </summary>
        /// <param name="selePrintRow">被选择行.</param>
        /// <returns>摆药单图文显示头文件.</returns>
        private clsReportSendWeldeLiot_VO m_GetTitMana(clsMedStorePatientListInfo selePrintRow) {
            // Builds the same header from a patient info object. Fields specific to a recipe come
            // from m_objRecipeList[0], so the list must have at least one entry, and the recipe
            // count is the size of that list.
            clsReportSendWeldeLiot_VO objReportInfo = new clsReportSendWeldeLiot_VO();

            objReportInfo.m_intFlag = 1;   //不判断逐条，全部打印

            objReportInfo.m_strInternalEN = selePrintRow.m_objRecipeList[0].m_strINTERNALNAME;
            objReportInfo.m_strPhoto = selePrintRow.m_strHOMEPHONE_VCHR;
            objReportInfo.m_strOUTPATRECIPEID_CHR = selePrintRow.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR;
            objReportInfo.m_intIsShow = 0;
            objReportInfo.m_strID = selePrintRow.m_strPATIENTID_CHR;

            objReportInfo.m_strCheckOutdate = selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString();  //记录日期.

            // Same operator/checker join as the DataTable overload, but the parts here are not
            // trimmed.
            objReportInfo.strCheckOutName = selePrintRow.m_objRecipeList[0].m_strOPREMP_CHR + " " + selePrintRow.m_objRecipeList[0].m_strCHECKNAME;  //操作员姓名.

            objReportInfo.m_strIDcardno = selePrintRow.m_strIDCARD_CHR;
            objReportInfo.m_strRectype = selePrintRow.m_objRecipeList[0].m_strTYPENAME_VCHR;
            objReportInfo.m_intRecipeCount = selePrintRow.m_objRecipeList.Count;

            objReportInfo.strEMPName = selePrintRow.m_strLASTNAME_VCHR; //操作员姓名.
            objReportInfo.strSendName = selePrintRow.m_strSENDNAME;
            objReportInfo.strSPLIT = selePrintRow.m_objRecipeList[0].m_strSPLIT_INT;
            objReportInfo.strInvoiceNO = selePrintRow.m_objRecipeList[0].m_strINVOICENO_VCHR;
            objReportInfo.m_strSerNO = selePrintRow.m_strSERNO_CHR;

            objReportInfo.m_strRegisterdate = selePrintRow.m_datREGISTERDATE_DAT.ToString();

            // Unlike the DataTable overload, this one uses the first recipe's record date, not the
            // register date, as the reference date for the age.
            DateTime dtRegisterTime = Convert.ToDateTime("1900-1-1");
            if (selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString() == "") {
                dtRegisterTime = DateTime.Now;
            }
            else {
                dtRegisterTime = Convert.ToDateTime(selePrintRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString());
            }

            //###出现时间类型异常,防止程序挂掉
            if (selePrintRow.m_datBIRTH_DAT.ToString() == "") {
                // A blank birth date gives "不详" and leaves m_dtmPatientBirthDay unset.
                objReportInfo.m_strAge = "不详";
            }
            else {
                try {
                    string birthday = selePrintRow.m_datBIRTH_DAT.ToString();
                    //2007-03-27最新年龄计算.
                    objReportInfo.m_strAge = clsCalculateAge.m_strCalAge(birthday, dtRegisterTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    // The birth date is copied only after the age is calculated without error, so
                    // on failure the header has "不详" and no birth date.
                    objReportInfo.m_dtmPatientBirthDay = selePrintRow.m_datBIRTH_DAT;
                }
                catch {
                    objReportInfo.m_strAge = "不详";
                }
            }

            objReportInfo.m_strDoctorName = selePrintRow.m_strLASTNAME_VCHR;

            objReportInfo.m_strname = selePrintRow.m_strNAME_VCHR;
            objReportInfo.m_strPatCardID = selePrintRow.m_strPATIENTCARDID_CHR;
            objReportInfo.m_strPintdate = clsOpdPublic.m_dtGetCurrentTime().ToString();
            objReportInfo.m_strRegisterdate = selePrintRow.m_datREGISTERDATE_DAT.ToString();
            objReportInfo.m_strsex = selePrintRow.m_strSEX_CHR;

            // The total money again comes from the viewer's four amount boxes, with the same
            // parsing rules as the DataTable overload.
            double dblMoney = Convert.ToDouble(m_objViewer.WestMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.ChAndEN.Text.Trim())  //合计价钱
                + Convert.ToDouble(m_objViewer.ChinaMoney.Text.Trim()) + Convert.ToDouble(m_objViewer.CheckMoney.Text.Trim());
            objReportInfo.m_strTotalMoney = dblMoney.ToString().Trim();
            return objReportInfo;
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        /// <param name="p_strCatId">类型ID</param>
        /// <returns>类型编码</returns>
        private int m_intGetMedType(string p_strCatId) {
            // Returns 1, 2 or 3 for the first group that matches, or -1 if nothing matches. Trim
            // runs before the try block, so a null category id throws to the caller.
            int intTypeID = -1;
            p_strCatId = p_strCatId.Trim();

            try {
                // System parameter "1103" holds up to three groups of category ids separated by
                // ';'. Group 1 maps to 1, group 2 to 2 and group 3 to 3. Example: value
                // "0001,0004;0002;0003" with id "0004" returns 1.
                string strSysValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1103");
                string[] strArrTemp = strSysValue.Split(';');
                // The match is a substring test, not an exact one. An empty id matches the first
                // group, because IndexOf("") is 0. Split always returns at least one element, so
                // the first length test always holds.
                if (strArrTemp.Length > 0 && strArrTemp[0].IndexOf(p_strCatId) > -1) {
                    intTypeID = 1;
                }
                else if (strArrTemp.Length > 1 && strArrTemp[1].IndexOf(p_strCatId) > -1) {
                    intTypeID = 2;
                }
                else if (strArrTemp.Length > 2 && strArrTemp[2].IndexOf(p_strCatId) > -1) {
                    intTypeID = 3;
                }
            }
            catch {
                // An error while reading or splitting the parameter does not stop the lookup; the
                // fixed codes below are tried next.
                intTypeID = -1;
            }
            // Fallback when no group matched or the parameter could not be read: exact ids "0001",
            // "0002" and "0003" map to 1, 2 and 3. Anything else stays -1.
            if (intTypeID == -1) {
                if (p_strCatId == "0001") {
                    intTypeID = 1;
                }
                else if (p_strCatId == "0002") {
                    intTypeID = 2;
                }
                else if (p_strCatId == "0003") {
                    intTypeID = 3;
                }
            }
            return intTypeID;
        }

        /// <summary>
        /// 从DATATABLE中得到打印报表数组.
        /// </summary>
        /// <param name="objItems">患者信息</param>
        /// <param name="m_objMedDeductList">药品名称，处方类型，发药状态，用药方法，注意事项也用药医嘱（如果在医生站开有用药医嘱；否则数据为NULL）</param>
        /// <param name="medMoney">收费金额</param>
        /// <param name="ReportSendWeldeLiot">打印对象信息</param>
        /// <param name="RecipeTotalMoney">总金额</param>
        /// <returns>返回打印报表文件.</returns>
        public clsReportSendMed_VO[] m_getPrintData(DataTable objItems, List<clsRecipeMedcineDetail> m_objMedDeductList, out double medMoney, ref clsReportSendWeldeLiot_VO ReportSendWeldeLiot, out double RecipeTotalMoney) {
            //根据当前摆药窗口类型重新按照（摆药、显示）顺序排序，解决医助可能在药房电脑执行的问题
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.WuGang_Hjalriria && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.SmartMed)) {
                // Only for this hjalriria without the SmartMed derive version, and only on drug
                // window "0002", the lines are re-sorted by storage rack, row number, then item
                // name. ToTable builds a new table, so the caller's table keeps its own order.
                if (m_objViewer.m_strDrudID == "0002") {
                    // Sorting goes through DefaultView. ToTable returns a new sorted table that is
                    // used from here on. The caller's table keeps its own rows, but its
                    // DefaultView keeps this Sort string.
                    DataView SortTable = objItems.DefaultView;
                    SortTable.Sort = "storagerackname_vchr,rowno_chr,itemname_vchr";
                    objItems = SortTable.ToTable();
                }
            }

            // Both out totals start at zero and grow for each row. They are plain doubles, so the
            // sums can show floating-point rounding.
            medMoney = 0;
            RecipeTotalMoney = 0;
            int intRowCount = objItems.Rows.Count;
            // There is exactly one report line per table row, in the (possibly re-sorted) row
            // order. An empty table returns an empty array.
            clsReportSendMed_VO[] objReportSendMedDetail = new clsReportSendMed_VO[intRowCount];
            DataRow sRow = null;
            for (int i = 0; i < intRowCount; i++) {
                sRow = objItems.Rows[i];
                objReportSendMedDetail[i] = new clsReportSendMed_VO();
                objReportSendMedDetail[i].m_strItemId = sRow["itemid_chr"].ToString().Trim();

                // When printflag_int is "1", the print name replaces the item name on the bill.
                if (sRow["printflag_int"].ToString().Trim() == "1") {
                    objReportSendMedDetail[i].m_strMedName = sRow["printname_vchr"].ToString().Trim();//药品名
                }
                else {
                    objReportSendMedDetail[i].m_strMedName = sRow["itemname_vchr"].ToString().Trim();//药品名
                }


                objReportSendMedDetail[i].m_strMedSpace = sRow["ITEMSPEC_VCHR"].ToString().Trim();//药品规格
                // These two header fields are overwritten row by row, so the last row with a
                // non-empty total usage (or a non-"0" times value) decides what the header shows.
                if (sRow["SUMUSAGE_VCHR"].ToString().Trim() != "") ReportSendWeldeLiot.m_strUseNameAll = sRow["SUMUSAGE_VCHR"].ToString().Trim();
                if (sRow["TIMES_INT"].ToString().Trim() != "0") ReportSendWeldeLiot.m_strSun = sRow["TIMES_INT"].ToString().Trim();
                objReportSendMedDetail[i].m_strMedUnit = sRow["UNITID_CHR"].ToString().Trim();//药品单位
                objReportSendMedDetail[i].m_strdosageUnit = sRow["dosageunit_chr"].ToString().Trim();//最小单位
                // The type from m_intGetMedType can be -1. The line is later forced to "1" or "2"
                // when the type name starts with one of the prefixes checked below.
                int intMedTypeId = m_intGetMedType(sRow["ITEMOPINVTYPE_CHR"].ToString().Trim());
                objReportSendMedDetail[i].m_strMedType = intMedTypeId.ToString();//药品类型
                objReportSendMedDetail[i].m_strTotal = sRow["QTY_DEC"].ToString().Trim();//药品总数
                objReportSendMedDetail[i].m_strBasicDosage = sRow["BasicDosage"].ToString().Trim();//基本剂量
                objReportSendMedDetail[i].m_strOPFreqDesc = sRow["FreqDesc"].ToString().Trim();//门诊频次
                objReportSendMedDetail[i].m_strOPUsageDesc = sRow["OPUSAGEDESC"].ToString().Trim();//门诊用法
                objReportSendMedDetail[i].m_strUsageID = sRow["usageid_chr"].ToString().Trim(); //用法ID
                objReportSendMedDetail[i].m_strDays = sRow["days_int"].ToString().Trim();//天数
                // m_intPuted is set only when PUTMED_INT is "0"; any other value keeps the value
                // the new VO already has.
                if (sRow["PUTMED_INT"].ToString().Trim() == "0") {
                    objReportSendMedDetail[i].m_intPuted = 0;
                }

                //单价.
                objReportSendMedDetail[i].m_strUnitprce = sRow["PRICE_MNY"].ToString().Trim();
                objReportSendMedDetail[i].m_strItemIPUnit_chr = sRow["ITEMIPUNIT_CHR"].ToString().Trim();
                objReportSendMedDetail[i].m_strTolPrce = sRow["TOLPRICE_MNY"].ToString().Trim();   //总价
                objReportSendMedDetail[i].m_strUseName = sRow["USAGENAME_VCHR"].ToString().Trim(); //用法

                objReportSendMedDetail[i].m_strFREQIDName = sRow["FREQNAME_CHR"].ToString().Trim();      //频次名称

                objReportSendMedDetail[i].m_strRowNo = sRow["ROWNO_CHR"].ToString().Trim();//明细号
                objReportSendMedDetail[i].m_strUseNameMakeup = sRow["DESC_VCHR"].ToString().Trim();//用药描述
                objReportSendMedDetail[i].m_strMEDNORMALNAME = sRow["MEDNORMALNAME_VCHR"].ToString();//通用名
                objReportSendMedDetail[i].m_strFreqDays = sRow["DAYS_INT1"].ToString();
                objReportSendMedDetail[i].m_strFreqTimes = sRow["TIMES_INT1"].ToString();

                //是否病房代煎药.
                objReportSendMedDetail[i].m_intIsPatMed = (sRow["ispatientmed_int"].ToString().Trim() == "1")?1:0;
                // RecipeTotalMoney adds every row's tolprice_mny. The value must parse as a
                // number: a blank value throws.
                RecipeTotalMoney = RecipeTotalMoney + Convert.ToDouble(sRow["tolprice_mny"].ToString().Trim());//处方汇总总价
                // Only rows whose type name starts with the prefix "中成", "西药" or "材料" count toward
                // medMoney. Example: 西药 10.5, 中成 3, other 2 gives RecipeTotalMoney 15.5 and
                // medMoney 13.5. These prefixes override the type to "2" or "1".
                if (sRow["TYPENAME_VCHR"].ToString().IndexOf("中成", 0) == 0) {
                    //收费中药总价（成药）.
                    medMoney = medMoney + Convert.ToDouble(sRow["tolprice_mny"].ToString().Trim());
                    objReportSendMedDetail[i].m_strMedType = "2";
                }
                if (sRow["TYPENAME_VCHR"].ToString().IndexOf("西药", 0) == 0 || sRow["TYPENAME_VCHR"].ToString().IndexOf("材料", 0) == 0) {
                    //收费西药、材料总价.
                    medMoney = medMoney + Convert.ToDouble(sRow["tolprice_mny"].ToString().Trim());
                    objReportSendMedDetail[i].m_strMedType = "1";
                }

                // Type "1" or "2" lines show dosageqty. Every other line shows MIN_QTY_DEC1, or
                // MIN_QTY_DEC when MIN_QTY_DEC1 is blank.
                if (objReportSendMedDetail[i].m_strMedType == "1" || objReportSendMedDetail[i].m_strMedType == "2") {
                    objReportSendMedDetail[i].m_strdosage = sRow["dosageqty"].ToString().Trim();
                }
                else {
                    if (sRow["MIN_QTY_DEC1"].ToString().Trim() != "") {
                        objReportSendMedDetail[i].m_strdosage = sRow["MIN_QTY_DEC1"].ToString().Trim();
                    }
                    else {
                        objReportSendMedDetail[i].m_strdosage = sRow["MIN_QTY_DEC"].ToString().Trim();
                    }
                }
                // The detail list is matched by position i, so when it is non-empty it needs at
                // least as many entries as the table has rows; otherwise indexing throws.
                if (m_objMedDeductList != null && m_objMedDeductList.Count > 0) {
                    objReportSendMedDetail[i].m_objMedDetailList = m_objMedDeductList[i].m_objMedDetailList;
                }
                objReportSendMedDetail[i].m_strItemUsageDetail = sRow["itemusagedetail_vchr"].ToString().Trim();
            }
            return objReportSendMedDetail;
        }

        /// <summary>
        /// 执行摆药后生成摆药单
        /// </summary>
        /// <param name="ListPrint">摆药信息</param>
        /// <param name="InjectArrlist">注射类药摆药信息</param>
        private void m_mthPrintAll(ArrayList ListPrint, ArrayList InjectArrlist) {
            try {
                // isAutoPrint and m_mthFalseOrTrue(false) are set before printing. Both the normal
                // end and the catch set them back, so they are restored even when a print fails
                // part way.
                isAutoPrint = true;
                m_mthFalseOrTrue(false);
                // One detail list is shared by every recipe printed in this call and is passed by
                // ref into m_mthDataTableToDataTable for each recipe.
                List<clsRecipeMedcineDetail> m_objMedDeductList = new List<clsRecipeMedcineDetail>();
                //按处方摆药并打印
                if (m_blnPrintSendMedBill && m_strPrintSendMedBill.Trim() == "1") {
                    if (ListPrint != null && ListPrint.Count > 0) {
                        m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, ListPrint, 0);
                        for (int j = 0; j < ListPrint.Count; j++) {
                            DataTable CurrPrintRow = new DataTable();
                            DataTable dtItemDe = new DataTable();

                            // Each list entry must be an integer id, because int.Parse throws
                            // otherwise. The exception ends the whole loop at the catch, so
                            // recipes after the failing one are not printed.
                            m_objDomain.m_lngGetPrintItem(int.Parse(ListPrint[j].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out dtItemDe, out CurrPrintRow, m_objViewer.statusWindows.statusTone, this.m_objViewer.m_strSecondLevelMode);
                            m_mthDataTableToDataTable(ref CurrPrintRow, ref m_objMedDeductList);
                            m_mthAutoPrint(dtItemDe, CurrPrintRow, m_objMedDeductList);
                        }
                    }
                }
                //注射单打印
                else if (!m_blnPrintSendMedBill) {
                    // The injection path updates the send table for all ids first, then prints per
                    // id, based on checkBox3 (dispensing bill), m_chkTreatTip (treatment slip) and
                    // checkBox4.
                    if (InjectArrlist != null && InjectArrlist.Count > 0) {
                        m_objDomain.m_lngUpdateRecipeSendTableByID(m_objViewer.statusWindows.strWindowID, InjectArrlist);
                        for (int m = 0; m < InjectArrlist.Count; m++) {
                            DataTable CurrPrintRow = new DataTable();
                            DataTable dtItemDe = new DataTable();
                            m_objDomain.m_lngGetPrintItem(int.Parse(InjectArrlist[m].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out dtItemDe, out CurrPrintRow, m_objViewer.statusWindows.statusTone, this.m_objViewer.m_strSecondLevelMode);
                            m_mthDataTableToDataTable(ref CurrPrintRow, ref m_objMedDeductList);
                            //摆药自动打印
                            if (this.m_objViewer.checkBox3.Checked) {
                                m_mthPrintQF(InjectArrlist[m].ToString(), 1);
                            }
                            //治疗单自动打印
                            if (this.m_objViewer.m_chkTreatTip.Checked) {
                                this.m_mthAutoPrintTreatTip(dtItemDe, CurrPrintRow, m_objMedDeductList);
                            }
                            //捡细单打印
                            if (this.m_objViewer.checkBox4.Checked) {
                                // Uses only the first row of the item table, which must have at
                                // least one row; an empty table throws and ends the loop.
                                m_mthGetTiepenData(dtItemDe.Rows[0], CurrPrintRow, 1);
                            }
                        }
                    }
                }
                else if (m_strPrintSendMedBill.Trim() == "0" && m_blnPrintSendMedBill) {
                    if (ListPrint != null && ListPrint.Count > 0) {
                        // Same per-recipe flow as the injection path, but it runs over ListPrint
                        // after the recipe list is updated with mode 1.
                        m_objDomain.m_lngUpdateMedRecipeListByID(m_objViewer.statusWindows.strWindowID, ListPrint, 1);
                        for (int j = 0; j < ListPrint.Count; j++) {
                            DataTable CurrPrintRow = new DataTable();
                            DataTable dtItemDe = new DataTable();

                            m_objDomain.m_lngGetPrintItem(int.Parse(ListPrint[j].ToString()), m_objViewer.statusWindows.strStorageID.Trim(), out dtItemDe, out CurrPrintRow, m_objViewer.statusWindows.statusTone, this.m_objViewer.m_strSecondLevelMode);
                            m_mthDataTableToDataTable(ref CurrPrintRow, ref m_objMedDeductList);
                            //摆药自动打印
                            if (this.m_objViewer.checkBox3.Checked) {
                                m_mthPrintQF(ListPrint[j].ToString(), 1);
                            }
                            //治疗单自动打印
                            if (this.m_objViewer.m_chkTreatTip.Checked) {
                                this.m_mthAutoPrintTreatTip(dtItemDe, CurrPrintRow, m_objMedDeductList);
                            }
                            //捡细单打印
                            if (this.m_objViewer.checkBox4.Checked) {
                                m_mthGetTiepenData(dtItemDe.Rows[0], CurrPrintRow, 1);
                            }
                        }
                    }
                }
                isAutoPrint = false;
                m_mthFalseOrTrue(true);
            }
            catch {
                isAutoPrint = false;
                m_mthFalseOrTrue(true);
            }
        }

        /// <summary>
        /// 写发药摆药出错日志文件
        /// </summary>
        /// <param name="strFileName">文件名</param>
        /// <param name="ErrArr">摆药和发药报错的信息.</param>
        private void m_mthWriteLog(string strFileName, ArrayList ErrArr) {
            // Writes the error messages to the given path. An existing file is overwritten, not
            // appended to, because new StreamWriter(path) truncates it.
            StreamWriter m_streamWriter;

            if (!System.IO.File.Exists(strFileName)) {
                m_streamWriter = System.IO.File.CreateText(strFileName);
            }
            else {
                m_streamWriter = new StreamWriter(strFileName);
            }
            // With an empty list the file is still created or emptied, but nothing is written.
            // Messages are written back to back with Write, with no line breaks, after a
            // timestamped header.
            if (ErrArr.Count > 0) {
                //头信息
                m_streamWriter.Write(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "出现以下的错误!");
                for (int i = 0; i < ErrArr.Count; i++) {
                    m_streamWriter.Write((string)ErrArr[i]);
                }
            }
            //将分析的结果写入文件流
            m_streamWriter.Close();
        }

        /// <summary>
        /// 多次摆药一键完成情况下的打印功能
        /// </summary>
        /// <param name="CurrPrintRow">摆药遍历行</param>
        /// <param name="dtItemDe">排序后的摆药信息</param>
        /// <param name="m_objMedDeductList">排序后的摆药信息</param>
        private void m_mthAutoPrintTreatTip(System.Data.DataTable CurrPrintRow, System.Data.DataTable dtItemDe, List<clsRecipeMedcineDetail> m_objMedDeductList) {
            // Style "0" builds a header and report lines, loads the recipe VO for the sid of the
            // first row into objItemsVO, and prints through m_pdTreatTip. Any other style builds a
            // DataWindow treatment bill from treatment advice rows.
            if (this.m_objViewer.m_strXskStyle == "0") {
                // The table passed as CurrPrintRow must have a row 0 with a sid_int column,
                // because both the header and the recipe lookup read that first row.
                clsReportSendWeldeLiot_VO ReportSendWeldeLiot = m_GetTitMana(CurrPrintRow);//得到题头数据结构

                m_objDomain.m_lngGetRepiceListBySid(CurrPrintRow.Rows[0]["sid_int"].ToString(), out objItemsVO);

                //药剂费、合计费用
                double medMoney = 0, RecipeTotalMoney = 0;
                //构建报表数据
                clsReportSendMed_VO[] ReportSendMedDetail = this.m_getPrintData(dtItemDe, m_objMedDeductList, out medMoney, ref ReportSendWeldeLiot, out RecipeTotalMoney);
                // The total money is formatted to two decimals here, for example 15.5 becomes
                // "15.50". objItemsVO[0] needs the lookup above to have returned at least one
                // recipe.
                clsOutpatientPrintRecipe_VO objOutpatientPrintRecipe_VO = this.m_mthChangVo(ReportSendWeldeLiot, ReportSendMedDetail, objItemsVO[0], medMoney.ToString(), RecipeTotalMoney.ToString("0.00"));

                //打印机打印
                this.m_objViewer.m_pdTreatTip.Print();
            }
            else {
                //如果打印记录数大于0,直接打印治疗单
                if (CurrPrintRow.Rows.Count > 0) {
                    long lngReturn = -1;
                    DataTable dtbAdvice = null;
                    string str_Sid = CurrPrintRow.Rows[0]["sid_int"].ToString();
                    // Printing goes ahead only when the lookup returns a positive result and at
                    // least one advice row.
                    lngReturn = this.m_objDomain.m_lngGetTreatInfoByRecipeid(str_Sid, out dtbAdvice);
                    if (lngReturn > 0 && dtbAdvice.Rows.Count > 0) {
                        int intRow = 0;
                        string strdetail = "";
                        // The DataWindow object d_op_treatbill is loaded from PB_OP.pbl in the
                        // application's startup folder.
                        Sybase.DataWindow.DataStore m_dsView = new Sybase.DataWindow.DataStore();
                        m_dsView.LibraryList = Application.StartupPath + @"\PB_OP.pbl";
                        m_dsView.DataWindowObject = "d_op_treatbill";
                        m_dsView.Modify("t_hostitle.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                        // The patient name goes inside a single-quoted Modify expression. Each '
                        // is prefixed with the DataWindow escape ~, so a name with an apostrophe
                        // does not break the expression.
                        m_dsView.Modify("t_name.text='" + CurrPrintRow.Rows[0]["name_vchr"].ToString().Replace("'", "~'") + "'");
                        // recorddate_dat must convert to a DateTime here; a DBNull or unparseable
                        // value throws, and this method does not catch it.
                        m_dsView.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(CurrPrintRow.Rows[0]["birth_dat"].ToString(), Convert.ToDateTime(CurrPrintRow.Rows[0]["recorddate_dat"]), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                        m_dsView.Modify("t_cardno.text='" + CurrPrintRow.Rows[0]["patientcardid_chr"].ToString() + "'");
                        m_dsView.Modify("t_sex.text='" + CurrPrintRow.Rows[0]["sex_chr"].ToString() + "'");
                        for (int i = 0; i < dtbAdvice.Rows.Count; i++) {
                            // Advice rows with MEDICINETYPEID_CHR "5" are left off the treatment
                            // bill.
                            if (dtbAdvice.Rows[i]["MEDICINETYPEID_CHR"].ToString() != "5") {
                                strdetail = dtbAdvice.Rows[i]["ITEMUSAGEDETAIL_VCHR"].ToString().Trim();
                                if (strdetail != "") {
                                    // A non-empty usage detail is added on a new line under the
                                    // item name, after the label 【详细用法】.
                                    strdetail = "\n【详细用法】:" + strdetail;
                                }
                                // InsertRow(0) appends a row at the end in a DataWindow, so
                                // printed rows keep the advice order.
                                intRow = m_dsView.InsertRow(0);
                                m_dsView.SetItemString(intRow, "xmmc", dtbAdvice.Rows[i]["itemname_vchr"].ToString() + strdetail);
                                m_dsView.SetItemString(intRow, "gg", dtbAdvice.Rows[i]["ITEMSPEC_VCHR"].ToString());
                                m_dsView.SetItemString(intRow, "sl", dtbAdvice.Rows[i]["QTY_DEC"].ToString() + dtbAdvice.Rows[i]["UNITID_CHR"].ToString());
                            }
                        }
                        // If every advice row was of type "5", no rows are added and nothing
                        // prints.
                        if (m_dsView.RowCount > 0) {
                            m_dsView.Print(true);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 取得执行处方退药时传递的值
        /// </summary>
        /// <param name="strUser">操作员ID</param>
        /// <returns>退药Vo.</returns>
        private clst_opr_nurseexecute[] m_mthGetVo(string strUser) {
            // Builds one execution record for each row of the shared objItems table, in row order.
            // An empty table returns an empty array.
            int intRowCount = objItems.Rows.Count;
            clst_opr_nurseexecute[] objPatRecipeInfo = new clst_opr_nurseexecute[intRowCount];
            for (int i = 0; i < intRowCount; i++) {
                DataRow sRow = objItems.Rows[i];
                objPatRecipeInfo[i] = new clst_opr_nurseexecute();

                // intClick 1 marks a dispensing execution (business 6, operator type 1). Any other
                // value marks a dispensing-out execution (business 7, operator type 2).
                if (intClick == 1) {
                    //摆药执行
                    objPatRecipeInfo[i].m_intBUSINESS_INT = 6;
                    objPatRecipeInfo[i].m_intOPERATORTYPE_INT = 1;
                }
                else {
                    //发药执行
                    objPatRecipeInfo[i].m_intBUSINESS_INT = 7;
                    objPatRecipeInfo[i].m_intOPERATORTYPE_INT = 2;
                }

                // The execution count is always 1 here. The inline note says herbal dispensing
                // would use 0, but this code does not check the medicine type.
                objPatRecipeInfo[i].m_intEXECTIMES_INT = 1;   //执行次数 西药 摆药(1),发药(1); 中药 摆药(0),发药(1)
                objPatRecipeInfo[i].m_strFrom = m_objViewer.statusWindows.strStorageID;   //摆药发药窗口id
                objPatRecipeInfo[i].m_intSTATUS_INT = 1;   //是否作废
                objPatRecipeInfo[i].m_strOPERATORID_CHR = strUser;   //操作员ID
                objPatRecipeInfo[i].m_strTABLENAME_VCHR = sRow["FromTable"].ToString().Trim();   //从哪个表来 *
                objPatRecipeInfo[i].m_strITEMID_CHR = sRow["ITEMID_CHR"].ToString().Trim();   //药品ID *
                objPatRecipeInfo[i].m_strOUTPATRECIPEID_CHR = sRow["OUTPATRECIPEID_CHR"].ToString().Trim();   //处方ID
                objPatRecipeInfo[i].m_strROWNO_CHR = sRow["ROWNO_CHR"].ToString().Trim();   //条目号
                objPatRecipeInfo[i].m_strWindow = m_objViewer.statusWindows.strWindowID;
                // The recipe type comes from panel5's Tag and is cast to string. A non-string Tag
                // throws InvalidCastException.
                objPatRecipeInfo[i].m_strOUTPATRECIPETYPE = (string)m_objViewer.panel5.Tag;
            }
            return objPatRecipeInfo;
        }


        /// <summary>
        /// 处理做摆药时的门诊药品出库
        /// </summary>
        /// <param name="m_strEmpID">操作员</param>
        /// <param name="objRecipe">门诊患者处方信息</param>
        /// <param name="m_objStorageDetailVoArr">药品库存信息</param>
        /// <param name="m_objOutStorageDetailVoArr">药品出库明细信息</param>
        /// <returns>单据号.</returns>
        public long m_mthSubtractStorage(string m_strEmpID, jalmeDor.Opd.ValueObject.clsOutpatientRecipe_VO objRecipe, ref clsDS_StorageDetail_VO[] m_objStorageDetailVoArr, ref clsDS_Outstorage_Detail[] m_objOutStorageDetailVoArr) {
            DataTable dt = new DataTable();
            // Reads the recipe details for the first selected row of m_lsvPatientDetial, using its
            // sixth sub-item parsed as an integer. A row must be selected, and that text must be
            // numeric.
            long lngRes = m_objDomain.m_lngGetSendMedRecipeDetailByid(Convert.ToInt32(m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text), m_objViewer.statusWindows.m_strDeptid, out dt);
            clsDS_OutStorage_VO m_objResultVo = this.m_mthGetOutstorageVo(m_strEmpID, objRecipe);

            //outstoragedetail
            m_objOutStorageDetailVoArr = null;

            //Storagedetail
            m_objStorageDetailVoArr = new clsDS_StorageDetail_VO[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++) {
                //库存明细.
                m_objStorageDetailVoArr[i] = new clsDS_StorageDetail_VO();
                m_objStorageDetailVoArr[i].m_lngSERIESID_INT = Convert.ToInt64(dt.Rows[i]["medseriesid_int"].ToString());
                m_objStorageDetailVoArr[i].m_strDRUGSTOREID_CHR = m_objViewer.statusWindows.m_strDeptid;
                m_objStorageDetailVoArr[i].m_strMEDICINEID_CHR = dt.Rows[i]["medicineid_chr"].ToString();
                m_objStorageDetailVoArr[i].m_dblIPREALGROSS_INT = Convert.ToDouble(dt.Rows[i]["ipamount_dec"].ToString());
                m_objStorageDetailVoArr[i].m_dblOPREALGROSS_INT = Convert.ToDouble(dt.Rows[i]["opamount_dec"].ToString());
                m_objStorageDetailVoArr[i].m_strOperatorid = m_strEmpID;
                // Every entry gets deduction type 2 and the current department as its drug store.
                m_objStorageDetailVoArr[i].m_intSubStorageType = 2;
                m_objStorageDetailVoArr[i].m_strOutPatientRecipeid = dt.Rows[i]["outpatrecipeid_chr"].ToString();
            }
            // Returns the status code from the detail query.
            return lngRes;
        }
    }
}
