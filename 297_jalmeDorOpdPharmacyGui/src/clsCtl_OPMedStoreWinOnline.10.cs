/*
 * Prints outpatient injection sheets and bottle-label sheets from the pharmacy window through
 * Sybase DataWindow DataStores. m_mthPrintQF_HY gets the print data for one outpatient id from
 * m_objDomain. It fills header texts and detail rows of child DataWindows, then prints in one of
 * two layouts chosen by the viewer's m_strXskStyle. The m_mthGetTiepenData overloads keep only the
 * patient's items whose usage id appears in the usage list for order type "2", then print or
 * preview a label sheet on the printer named in the logon config. Reaching that printer step sets
 * the shared isAuto flag, which m_mthGetData checks before calling them. PrtSetUp and
 * m_GetPrintName read label-printer settings from the same config.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Pharmacy.Gui
{
	public partial class clsCtl_OPMedStoreWinOnline : clsController_Base
	{
        /// <summary>
        /// Prints the injection sheet for outpatient id strOutID. intstatus 2 is the path that
        /// tells the user when there is no data and prints the whole DataStore with the
        /// one-argument Print. Any other value stays silent when there is no data and prints with
        /// Print(false, false).
        /// </summary>
        public void m_mthPrintQF_HY(string strOutID, int intstatus)
        {
            // A style of "0", after trimming, uses the single-DataStore layout. Any other value
            // takes the else branch, which adds a second DataStore so the second sheet can be
            // printed on its own and possibly twice.
            if (m_objViewer.m_strXskStyle.Trim() == "0")
            {

                DataWindowChild dw_1, dw_2;
                DataStore ds = new DataStore();
                // Both child DataWindows live inside the composite object
                // t_opinjectionandxunshika. The library list and object must be set before
                // GetChild is called.
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                ds.DataWindowObject = "t_opinjectionandxunshika";
                ArrayList alResult, alResult2, alprint;
                clsOutpatientPrintRecipe_VO objItem = null;
                Int64 intRet = -1;
                dw_1 = ds.GetChild("dw_1");
                dw_2 = ds.GetChild("dw_2");

                // One call fills alResult2, alprint and objItem, and a positive return is taken as
                // success. objItem is only read after intRet > 0 has been checked.
                intRet = m_objDomain.m_lngGetInjectPrintData(strOutID, out alResult, out alResult2, out alprint, out objItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                // Printing goes ahead when either objinjectArr2 or alResult2 has entries, so one
                // child can end up with header text but no rows.
                if (intRet > 0 && (objItem.objinjectArr2.Count > 0 || alResult2.Count > 0))
                {

                    // Each header value is set through a Modify expression that wraps the value in
                    // single quotes.
                    dw_1.Modify("t_title.text='" + m_strHjalririaName + "'");
                    dw_1.Modify("jzsj.text='" + objItem.m_strPrintDate + "'");
                    dw_1.Modify("brkh.text='" + objItem.m_strCardID + "'");
                    dw_1.Modify("xm.text='" + objItem.m_strPatientName + "'");
                    dw_1.Modify("xb.text='" + objItem.m_strSex + "'");
                    dw_1.Modify("nl.text='" + objItem.m_strAge + "'");
                    dw_1.Modify("zzys.text='" + objItem.m_strDiagDrName + "'");
                    dw_1.Modify("t_yszd.text='" + objItem.m_strdiagnose + "'");
                    for (int i = 0; i < objItem.objinjectArr2.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail = objItem.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        // InsertRow(0) appends a new row and returns its number, which the
                        // SetItemString calls then fill column by column.
                        int intRow = dw_1.InsertRow(0);
                        dw_1.SetItemString(intRow, "fh", objDetail.m_strRowNo);
                        dw_1.SetItemString(intRow, "xmbm", objDetail.m_strChargeName);
                        dw_1.SetItemString(intRow, "gg", objDetail.m_strSpec);
                        dw_1.SetItemString(intRow, "ul", objDetail.m_strDosage);
                        dw_1.SetItemString(intRow, "uf", objDetail.m_strUsage);
                        dw_1.SetItemString(intRow, "pl", objDetail.m_strFrequency);
                        dw_1.SetItemString(intRow, "ts", objDetail.m_strDays);
                        dw_1.SetItemString(intRow, "zsl", objDetail.m_strCount);
                        dw_1.SetItemString(intRow, "zscs", objDetail.m_strFreqTimes);
                    }
                    // dw_2 gets a shorter header than dw_1, with no card number or diagnosis in
                    // this layout.
                    dw_2.Modify("t_title.text='" + m_strHjalririaName + "'");
                    dw_2.Modify("jzsj.text='" + objItem.m_strPrintDate + "'");
                    dw_2.Modify("xm.text='" + objItem.m_strPatientName + "'");
                    dw_2.Modify("xb.text='" + objItem.m_strSex + "'");
                    dw_2.Modify("nl.text='" + objItem.m_strAge + "'");
                    dw_2.Modify("zzys.text='" + objItem.m_strDiagDrName + "'");

                    // The row count follows alResult2 but the text comes from alprint at the same
                    // index, so alprint must hold at least alResult2.Count items.
                    for (int a = 0; a < alResult2.Count; a++)
                    {

                        int intRow = dw_2.InsertRow(0);
                        dw_2.SetItemString(intRow, "xmmc", alprint[a].ToString());
                    }
                    // Groups are recalculated after every row is inserted, so group bands reflect
                    // the new data before printing.
                    dw_1.CalculateGroups();
                    dw_2.CalculateGroups();
                    if (intstatus == 2)
                    {
                        ds.Print(false);
                    }
                    else
                    {
                        ds.Print(false, false);
                    }
                }
                else
                {
                    // With no data, only intstatus 2 shows the message box on the medicine detail
                    // list; other callers get no feedback.
                    if (intstatus == 2)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
            }
            else {
                // isfour is the number of copies of ds2 printed on the non-2 path. It starts at 1
                // and becomes 2 when any objinjectArr6 row runs more than one day.
                int isfour = 1;
                DataWindowChild dw_1, dw_2,dw_3;
                DataStore ds = new DataStore();
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                ds.DataWindowObject = "t_opinjectionandxunshika";
                // ds2 loads the same composite object, giving a separate printable copy of the
                // second sheet.
                DataStore ds2 = new DataStore();
                ds2.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");
                ds2.DataWindowObject = "t_opinjectionandxunshika";
                ArrayList alResult, alResult2, alprint;
                clsOutpatientPrintRecipe_VO objItem = null;
                Int64 intRet = -1;
                dw_1 = ds.GetChild("dw_1");
                dw_2 = ds.GetChild("dw_2");
                // dw_3 is ds2's dw_2 child, so rows written to it print only through ds2.
                dw_3 = ds2.GetChild("dw_2");
                intRet = m_objDomain.m_lngGetInjectPrintData(strOutID, out alResult, out alResult2, out alprint, out objItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                if (intRet > 0 && (objItem.objinjectArr2.Count > 0 || alResult2.Count > 0))
                {
                    dw_1.Modify("t_title.text='" + m_strHjalririaName + "'");
                    dw_1.Modify("jzsj.text='" + objItem.m_strPrintDate + "'");
                    dw_1.Modify("brkh.text='" + objItem.m_strCardID + "'");
                    dw_1.Modify("xm.text='" + objItem.m_strPatientName + "'");
                    dw_1.Modify("xb.text='" + objItem.m_strSex + "'");
                    dw_1.Modify("nl.text='" + objItem.m_strAge + "'");
                    dw_1.Modify("zzys.text='" + objItem.m_strDiagDrName + "'");
                    dw_1.Modify("t_yszd.text='" + objItem.m_strdiagnose + "'");
                    for (int i = 0; i < objItem.objinjectArr2.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail = objItem.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        int intRow = dw_1.InsertRow(0);
                        dw_1.SetItemString(intRow, "fh", objDetail.m_strRowNo);
                        dw_1.SetItemString(intRow, "xmbm", objDetail.m_strChargeName);
                        dw_1.SetItemString(intRow, "gg", objDetail.m_strSpec);
                        dw_1.SetItemString(intRow, "ul", objDetail.m_strDosage);
                        dw_1.SetItemString(intRow, "uf", objDetail.m_strUsage);
                        dw_1.SetItemString(intRow, "pl", objDetail.m_strFrequency);
                        dw_1.SetItemString(intRow, "ts", objDetail.m_strDays);
                        dw_1.SetItemString(intRow, "zsl", objDetail.m_strCount);
                        // This layout also fills the sm column from m_strUsageDetail, which the
                        // style "0" branch leaves out.
                        dw_1.SetItemString(intRow, "sm", objDetail.m_strUsageDetail);
                        dw_1.SetItemString(intRow, "zscs", objDetail.m_strFreqTimes);
                    }
                    dw_2.Modify("t_title.text='" + m_strHjalririaName + "'");
                    dw_2.Modify("jzsj.text='" + objItem.m_strPrintDate + "'");
                    dw_2.Modify("xm.text='" + objItem.m_strPatientName + "'");
                    dw_2.Modify("xb.text='" + objItem.m_strSex + "'");
                    dw_2.Modify("nl.text='" + objItem.m_strAge + "'");
                    dw_2.Modify("zzys.text='" + objItem.m_strDiagDrName + "'");
                    // In this layout dw_2 and dw_3 both also show the card number and diagnosis.
                    dw_2.Modify("t_kh.text='" + objItem.m_strCardID + "'");
                    dw_2.Modify("t_zd.text='" + objItem.m_strdiagnose + "'");
                    dw_3.Modify("t_title.text='" + m_strHjalririaName + "'");
                    dw_3.Modify("jzsj.text='" + objItem.m_strPrintDate + "'");
                    dw_3.Modify("xm.text='" + objItem.m_strPatientName + "'");
                    dw_3.Modify("xb.text='" + objItem.m_strSex + "'");
                    dw_3.Modify("nl.text='" + objItem.m_strAge + "'");
                    dw_3.Modify("zzys.text='" + objItem.m_strDiagDrName + "'");
                    dw_3.Modify("t_kh.text='" + objItem.m_strCardID + "'");
                    dw_3.Modify("t_zd.text='" + objItem.m_strdiagnose + "'");
                    // dw_2 and dw_3 both take their rows from objinjectArr6, not from alResult2,
                    // although the guard above also accepts a non-empty alResult2.
                    for (int a = 0; a < objItem.objinjectArr6.Count; a++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail2 = objItem.objinjectArr6[a] as clsOutpatientPrintRecipeDetail_VO;
                        int intRow = dw_2.InsertRow(0);
                        // When the main row number is empty, the fallback m_strRowNo2 is prefixed
                        // with "r"; for example, RowNo2 "3" shows as "r3". dw_3 below always
                        // writes m_strRowNo.
                        if (objDetail2.m_strRowNo==string.Empty)
                        {
                            dw_2.SetItemString(intRow, "fh", "r"+objDetail2.m_strRowNo2);
                        }
                        else
                        {
                            dw_2.SetItemString(intRow, "fh", objDetail2.m_strRowNo);

                        }
                        dw_2.SetItemString(intRow, "xmmc", objDetail2.m_strChargeName);
                        dw_2.SetItemString(intRow, "pl", objDetail2.m_strFrequency);
                        dw_2.SetItemString(intRow, "yl", objDetail2.m_strDosage);
                        dw_2.SetItemString(intRow, "gg", objDetail2.m_strSpec);
                        dw_2.SetItemString(intRow, "zsl", objDetail2.m_strCount);
                        // Days get the 天 suffix, so "3" prints as "3天".
                        dw_2.SetItemString(intRow, "ts", objDetail2.m_strDays+"天");
                        dw_2.SetItemString(intRow, "yf", objDetail2.m_strUsage);
                        dw_2.SetItemString(intRow, "sm", objDetail2.m_strUsageDetail);
                        dw_2.SetItemString(intRow, "zscs", objDetail2.m_strFreqTimes);
                    }

                    for (int a = 0; a < objItem.objinjectArr6.Count; a++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objDetail2 = objItem.objinjectArr6[a] as clsOutpatientPrintRecipeDetail_VO;
                        int intRow = dw_3.InsertRow(0);
                        dw_3.SetItemString(intRow, "fh", objDetail2.m_strRowNo);
                        dw_3.SetItemString(intRow, "xmmc", objDetail2.m_strChargeName);
                        dw_3.SetItemString(intRow, "pl", objDetail2.m_strFrequency);
                        dw_3.SetItemString(intRow, "yl", objDetail2.m_strDosage);
                        dw_3.SetItemString(intRow, "gg", objDetail2.m_strSpec);
                        dw_3.SetItemString(intRow, "zsl", objDetail2.m_strCount);
                        dw_3.SetItemString(intRow, "ts", objDetail2.m_strDays+"天");
                        dw_3.SetItemString(intRow, "yf", objDetail2.m_strUsage);
                        dw_3.SetItemString(intRow, "sm", objDetail2.m_strUsageDetail);
                        // A blank days value is skipped, and a non-blank one must parse as an
                        // integer or Convert.ToInt32 throws. For example, days "3" gives 3 > 1, so
                        // isfour becomes 2 and ds2 prints twice.
                        if (objDetail2.m_strDays.Trim()!=string.Empty&&Convert.ToInt32(objDetail2.m_strDays)>1)
                        {
                            isfour = 2;
                        }
                        dw_3.SetItemString(intRow, "zscs", objDetail2.m_strFreqTimes);
                    }
                    dw_1.CalculateGroups();
                    dw_2.CalculateGroups();
                    dw_3.CalculateGroups();
                    // For intstatus 2 the whole ds, with dw_1 and dw_2 filled, prints once and ds2
                    // is not printed.
                    if (intstatus == 2)
                    {
                        ds.Print(false);
                    }
                    else
                    {
                        // Clearing dw_2 before printing ds leaves only dw_1's rows on that
                        // printout, since the same lines go out through ds2.
                        dw_2.Reset();
                        // Each DataStore prints only if its filled child has rows, so a patient
                        // with only objinjectArr6 items gets just the ds2 copies.
                        if (dw_1.RowCount != 0)
                        {
                            ds.Print(false, false);
                        }
                        if (dw_3.RowCount != 0)
                        {
                            for (int i = 0; i < isfour; i++)
                            {
                                ds2.Print(false, false);
                            }
                        }
                    }
                }
                else
                {
                    if (intstatus == 2)
                    {
                        clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有注射单信息！");
                    }
                }
            }
            
            
        }


        /// <summary>
        /// Runs the bottle-label routine with status 2 (preview) only while isAuto is false. Once
        /// m_mthGetTiepenData reaches its printer step it sets isAuto, and this method then does
        /// nothing while the flag stays true.
        /// </summary>
        public void m_mthGetData()
        {
            
             if (!isAuto)
                this.m_mthGetTiepenData(m_objSeleRow, objItems, 2);
        }

        /// <summary>
        /// Builds and prints the bottle-label sheet for a patient held in a DataRow. status 1
        /// prints straight to the label printer, any other value opens a preview, and only status 2
        /// reports an empty result. The outer emptiness check reads the objItems field, while the
        /// loop reads dtItem.
        /// </summary>
        private void m_mthGetTiepenData(DataRow currRow, DataTable dtItem, int status)
        {
            clsRecipeType_VO[] arr = new clsRecipeType_VO[objItems.Rows.Count];
            clsOutpatientPrintRecipe_VO objItem = new clsOutpatientPrintRecipe_VO();
            objItem.m_strPatientName = currRow["NAME_VCHR"].ToString();
            objItem.m_strSex = currRow["SEX_CHR"].ToString();
            // Age is computed from BIRTH_DAT against the date in column 34 of the row;
            // DateTime.Parse throws if that column holds no parsable date.
            objItem.m_strAge = clsCalculateAge.m_strCalAge(currRow["BIRTH_DAT"].ToString(), DateTime.Parse(currRow[34].ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objItem.strbedNO = "";

            // The printed date is today's date in short format, not the recipe date.
            objItem.m_strPrintDate = DateTime.Now.ToShortDateString();

            objItem.objinjectArr3 = new ArrayList();
            if (objItems.Rows.Count > 0)
            {
                DataTable dtUsage = new DataTable();
                // This is the usage list for order type "2"; only items whose trimmed usage id
                // appears in it are kept.
                Int64 lngRet = (Int64)this.m_objDomain.m_lngGetUsagebyordertypeid("2", out dtUsage);
                for (int index1 = 0; index1 < dtItem.Rows.Count; ++index1)
                {
                    string strUsageID = dtItem.Rows[index1]["usageid_chr"].ToString().Trim();
                    // This nested scan adds an item once for each usage row with the same trimmed
                    // id, so a usage id listed twice in dtUsage adds the item twice.
                    for (int index2 = 0; index2 < dtUsage.Rows.Count; ++index2)
                    {
                        if (dtUsage.Rows[index2]["usageid_chr"].ToString().Trim() == strUsageID)
                        {
                            clsOutpatientPrintRecipeDetail_VO recipeDetailVo = new clsOutpatientPrintRecipeDetail_VO();
                            recipeDetailVo.m_strDosage = dtItem.Rows[index1]["dosageqty"].ToString();
                            recipeDetailVo.m_strDosageUnit = dtItem.Rows[index1]["DOSAGEUNIT_CHR"].ToString();
                            recipeDetailVo.m_strDays = dtItem.Rows[index1]["DAYS_INT"].ToString();
                            recipeDetailVo.m_strFrequency = dtItem.Rows[index1]["FREQNAME_CHR"].ToString().Trim();
                            recipeDetailVo.m_strRowNo = dtItem.Rows[index1]["ROWNO_CHR"].ToString();
                            recipeDetailVo.m_strUsage = dtItem.Rows[index1]["USAGENAME_VCHR"].ToString().Trim();
                            recipeDetailVo.m_strChargeName = dtItem.Rows[index1]["itemname_vchr"].ToString();
                            recipeDetailVo.m_strMEDNORMALNAME = dtItem.Rows[index1]["MEDNORMALNAME_VCHR"].ToString();
                            objItem.objinjectArr3.Add((object)recipeDetailVo);
                        }
                    }
                }
                // ArrayList.Sort uses the elements' own comparison, and the element that ends up
                // first supplies the usage line of the sheet.
                objItem.objinjectArr3.Sort();
            }
            // Nothing is printed when no item matched a usage id; only status 2 then tells the
            // user.
            if (objItem.objinjectArr3.Count > 0)
            {
                DataStore dataStore = new DataStore();
                dataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_optiepenbill");
                dataStore.DataWindowObject = "d_optiepenbill";
                string str = this.m_strHjalririaName + "贴瓶单";
                dataStore.Modify("t_title.text='" + str + "'");
                dataStore.Modify("t_name.text='" + objItem.m_strPatientName + "'");
                dataStore.Modify("t_sex.text='" + objItem.m_strSex + "'");
                dataStore.Modify("t_age.text='" + objItem.m_strAge + "'");
                clsOutpatientPrintRecipeDetail_VO recipeDetailVo1 = objItem.objinjectArr3[0] as clsOutpatientPrintRecipeDetail_VO;
                // The usage line comes from the first sorted item only. For example, usage ivgtt,
                // frequency qd and 3 days give "ivgtt,qd,3天".
                string strName = recipeDetailVo1.m_strUsage + "," + recipeDetailVo1.m_strFrequency + "," + recipeDetailVo1.m_strDays + "天";
                dataStore.Modify("t_usage.text='" + strName + "'");
                for (int i = 0; i < objItem.objinjectArr3.Count; ++i)
                {
                    clsOutpatientPrintRecipeDetail_VO recipeDetailVo2 = objItem.objinjectArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    int intRow = dataStore.InsertRow(0);
                    dataStore.SetItemString(intRow, "ypmc", recipeDetailVo2.m_strChargeName);
                    // Every row uses its own dosage unit. For example, dosage 250
                    // with unit ml gives "250ml".
                    dataStore.SetItemString(intRow, "yl", recipeDetailVo2.m_strDosage + recipeDetailVo2.m_strDosageUnit);
                }
                // The configured printer name is set on printDocument1 first, so the IsValid check
                // below tests that printer. The same name is then copied to the DataStore.
                this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName = this.m_GetPrintName();
                dataStore.PrintProperties.PrinterName = this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName.ToString();
                // An invalid printer stops here with a message and leaves isAuto unchanged, so
                // m_mthGetData can run again.
                if (!this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.IsValid)
                    clsOpdPublic.m_mthShowMessageBox((Control)this.m_objViewer.m_lsvMedicineDetail, "没有设置正确的打印机，请到LoginFile里面重新配置！");
                else
                {
                    this.isAuto = true;//只能自动打印一次
                    // status 1 prints directly with Print(false, false); anything else opens the
                    // preview dialog.
                    if (status == 1)
                    {
                        dataStore.Print(false, false);
                    }
                    else
                        clsOpdPublic.m_mthShowPreviewDialog(dataStore);
                }
            }
            else
            {
                if (status == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有贴瓶单信息！");
                }
            }
        }

        /// <summary>
        /// Follows the same flow as the DataRow overload, but takes the patient from
        /// clsMedStorePatientListInfo and also carries the diagnosis, which is shown only for the
        /// hjalriria id tested below.
        /// </summary>
        private void m_mthGetTiepenData(clsMedStorePatientListInfo currRow, DataTable dtItem, int status)
        {
            clsRecipeType_VO[] arr = new clsRecipeType_VO[objItems.Rows.Count];
            clsOutpatientPrintRecipe_VO objItem = new clsOutpatientPrintRecipe_VO();
            objItem.m_strdiagnose = currRow.m_strDIAG_VCHR;
            objItem.m_strPatientName = currRow.m_strNAME_VCHR;
            objItem.m_strSex = currRow.m_strSEX_CHR;
            // The age reference date is the record date of the first recipe, so m_objRecipeList
            // must hold at least one entry.
            objItem.m_strAge = clsCalculateAge.m_strCalAge(currRow.m_datBIRTH_DAT.ToString(), Convert.ToDateTime(currRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objItem.strbedNO = "";

            objItem.m_strPrintDate = DateTime.Now.ToShortDateString();

            objItem.objinjectArr3 = new ArrayList();
            if (objItems.Rows.Count > 0)
            {
                DataTable dtUsage = new DataTable();
                Int64 lngRet = (Int64)this.m_objDomain.m_lngGetUsagebyordertypeid("2", out dtUsage);
                for (int index1 = 0; index1 < dtItem.Rows.Count; ++index1)
                {
                    string strUsageID = dtItem.Rows[index1]["usageid_chr"].ToString().Trim();
                    for (int index2 = 0; index2 < dtUsage.Rows.Count; ++index2)
                    {
                        if (dtUsage.Rows[index2]["usageid_chr"].ToString().Trim() == strUsageID)
                        {
                            clsOutpatientPrintRecipeDetail_VO recipeDetailVo = new clsOutpatientPrintRecipeDetail_VO();
                            recipeDetailVo.m_strDosage = dtItem.Rows[index1]["dosageqty"].ToString();
                            recipeDetailVo.m_strDosageUnit = dtItem.Rows[index1]["DOSAGEUNIT_CHR"].ToString();
                            recipeDetailVo.m_strDays = dtItem.Rows[index1]["DAYS_INT"].ToString();
                            recipeDetailVo.m_strFrequency = dtItem.Rows[index1]["FREQNAME_CHR"].ToString().Trim();
                            recipeDetailVo.m_strRowNo = dtItem.Rows[index1]["ROWNO_CHR"].ToString();
                            recipeDetailVo.m_strUsage = dtItem.Rows[index1]["USAGENAME_VCHR"].ToString().Trim();
                            recipeDetailVo.m_strChargeName = dtItem.Rows[index1]["itemname_vchr"].ToString();
                            recipeDetailVo.m_strMEDNORMALNAME = dtItem.Rows[index1]["MEDNORMALNAME_VCHR"].ToString();
                            objItem.objinjectArr3.Add((object)recipeDetailVo);
                        }
                    }
                }
                objItem.objinjectArr3.Sort();
            }
            if (objItem.objinjectArr3.Count > 0)
            {
                DataStore dataStore = new DataStore();
                dataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_optiepenbill");
                dataStore.DataWindowObject = "d_optiepenbill";
                string str = this.m_strHjalririaName + "贴瓶单";
                dataStore.Modify("t_title.text='" + str + "'");
                dataStore.Modify("t_name.text='" + objItem.m_strPatientName + "'");
                dataStore.Modify("t_sex.text='" + objItem.m_strSex + "'");
                dataStore.Modify("t_age.text='" + objItem.m_strAge + "'");
                // The diagnosis line is filled in only for the one hjalriria id tested here.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR=="0000898")
                {
                    dataStore.Modify("t_zd.text='" + objItem.m_strdiagnose + "'");

                }
                clsOutpatientPrintRecipeDetail_VO recipeDetailVo1 = objItem.objinjectArr3[0] as clsOutpatientPrintRecipeDetail_VO;
                string strName = recipeDetailVo1.m_strUsage + "," + recipeDetailVo1.m_strFrequency + "," + recipeDetailVo1.m_strDays + "天";
                dataStore.Modify("t_usage.text='" + strName + "'");
                for (int i = 0; i < objItem.objinjectArr3.Count; ++i)
                {
                    clsOutpatientPrintRecipeDetail_VO recipeDetailVo2 = objItem.objinjectArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    int intRow = dataStore.InsertRow(0);
                    dataStore.SetItemString(intRow, "ypmc", recipeDetailVo2.m_strChargeName);
                    dataStore.SetItemString(intRow, "yl", recipeDetailVo2.m_strDosage + recipeDetailVo2.m_strDosageUnit);
                }
                this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName = this.m_GetPrintName();
                dataStore.PrintProperties.PrinterName = this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.PrinterName.ToString();
                
                if (!this.m_objViewer.printDocument1.DefaultPageSettings.PrinterSettings.IsValid)
                    clsOpdPublic.m_mthShowMessageBox((Control)this.m_objViewer.m_lsvMedicineDetail, "没有设置正确的打印机，请到LoginFile里面重新配置！");
                else
                {
                    this.isAuto = true;//只能自动打印一次
                    if (status == 1)
                    {
                        dataStore.Print(false, false);
                    }
                    else
                    {
                        // On the preview path only, when system parameter "9905" for the current
                        // hjalriria id is "1", the DataStore paper size is set to 9905 before
                        // previewing.
                        if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("9905", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1") dataStore.PrintProperties.PaperSize = 9905;
                        clsOpdPublic.m_mthShowPreviewDialog(dataStore);
                    }
                }
            }
            else
            {
                if (status == 2)
                {
                    clsOpdPublic.m_mthShowMessageBox(m_objViewer.m_lsvMedicineDetail, "该病人没有贴瓶单信息！");
                }
            }
        }

        /// <summary>
        /// Builds page settings for the label printer from the logon config and writes them back as
        /// printDocument's default. The PageSetupDialog is not shown here; it only carries the
        /// settings.
        /// </summary>
        public PageSettings PrtSetUp(PrintDocument printDocument)
        {
            PageSettings p = new PageSettings();
            PageSetupDialog psetupDialog = new PageSetupDialog();
            int intWidht = 0;//药品标签宽度
            int intHeight = 0;//药品标签高度
            // Width and height are read as text, and an empty value leaves that dimension at 0.
            string TiepenWidth = clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinterWidth", "value", XmlConfig.LogonConfig, true);
            string TiepenHeight = clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinterHeight", "value", XmlConfig.LogonConfig, true);
            // Config values are taken as centimetres and converted to PaperSize units of
            // hundredths of an inch, where 1 cm is 39.37. For example, a width of 8 gives
            // Convert.ToInt32(314.96) = 315. A non-numeric value throws before the try block is
            // reached.
            if (TiepenWidth != "")
            {
                //打印纸宽度
                intWidht = Convert.ToInt32(Convert.ToDouble(TiepenWidth) * 39.37);
            }
            if (TiepenHeight != "")
            {
                //打印纸高度
                intHeight = Convert.ToInt32(Convert.ToDouble(TiepenHeight) * 39.37);
            }
            // The custom paper size is named 帖瓶单 and uses the computed width and height.
            PaperSize paperSize = new PaperSize("帖瓶单", intWidht, intHeight);
            try
            {
                psetupDialog.Document = printDocument;
                // PageSettings here is the document's own DefaultPageSettings object, so setting
                // its PaperSize already changes the document. The assignment below writes that
                // same object back.
                psetupDialog.PageSettings = printDocument.DefaultPageSettings;
                psetupDialog.PageSettings.PaperSize = paperSize;
                p = psetupDialog.PageSettings;
                printDocument.DefaultPageSettings = psetupDialog.PageSettings;
            }
            catch (Exception exp)
            {
                // On error the message is shown and p is still the fresh PageSettings created at
                // the top.
                MessageBox.Show(exp.ToString(), "出现打印错误");
            }
            finally
            {
                // The dialog is disposed in finally, so it is released whether or not the settings
                // step threw.
                psetupDialog.Dispose();
                psetupDialog = null;
            }
            return p;
        }

        /// <summary>
        /// Returns the PrinterName attribute of the label-printer node in the logon config; both
        /// m_mthGetTiepenData overloads use it to choose their printer.
        /// </summary>
        public string m_GetPrintName()
        {
            return clsXmlReader.m_mthNodeKeyValue("Main.Printer.tiepenPatientPrinter", "PrinterName", XmlConfig.LogonConfig, true);
        }

        /// <summary>
        /// Returns true when dt has at least one row whose usageid_chr equals usageid. A null or
        /// empty table returns false without running the filter.
        /// </summary>
        private bool m_mthSelectorder(string usageid, DataTable dt)
        {
            // The id is wrapped in single quotes inside a DataTable.Select filter expression, so
            // it must equal the column value exactly under the table's case rules.
            string strWhere = "usageid_chr = '" + usageid + "'";
            bool bln = true;
            DataRow[] dr = null;
            if (dt == null || dt.Rows.Count == 0)
            {
                bln = false;
            }
            else
            {
                dr = dt.Select(strWhere);
                if (dr == null || dr.Length == 0)
                {
                    bln = false;
                }
            }
            return bln;
        }
    }
}
