/*
 * Builds and outputs outpatient prescription sheets from the recipe and recipe-type objects passed
 * to the constructor. The Western-medicine sheet is built from objPRDArr and the herbal sheet from
 * objPRDArr2. Print and preview handle the Western sheet first and then the herbal one, and skip
 * any sheet whose detail list is null or empty. Each sheet is filled either into a new DataStore
 * or into a DataWindowControl the caller supplies. The DataStore versions also set a barcode, a
 * title, weight and temperature, and for the Western sheet the page numbers that m_mthSetPageNo
 * writes back into the shared detail items. A third builder fills the d_op_wmrecipe_print_zy
 * template from those same items for a separate preview.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Sybase.DataWindow;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Barcode;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 第三代打印设计
    /// </summary>
    class clsRecipePrinter_3Y
    {
        //门诊西药处方


        private clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        /// <summary>
        /// Supplies the category label for t_cflb on every sheet. m_m_objGetDataStoreWM_ZY can
        /// overwrite its TYPENAME_VCHR, and that new value then shows on any later sheet this
        /// instance builds.
        /// </summary>
        private clsRecipeType_VO _objRecipeTypeVO = null;


        /// <summary>
        /// Set by the caller. When it is true and setting 0222 is "0", the Western DataStore sheet
        /// prints an empty t_ypje total instead of the summed amount.
        /// </summary>
        public bool IsPackgeFlag = false;


        //构造函数
        public clsRecipePrinter_3Y(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
        {
            // Both objects are stored by reference. The builders read them on every call, and two
            // methods write back into them: m_mthSetPageNo changes detail rows, and the _ZY
            // builder changes the type name.
            _objRecipeVO = p_objRecipeVO;
            _objRecipeTypeVO = p_objRecipTypeVO;
        }

        /// <summary>
        /// 打印西药处方
        /// </summary>
        public void m_mthPrint()
        {
            // With no control given, each sheet is built in its own new DataStore and printed from
            // there.
            m_mthPrint(null);
        }

        /// <summary>
        /// When p_dwc is given, the same control is loaded and printed twice: first with the
        /// Western template, then with the herbal one. Each print has to finish with its own data,
        /// because the second load replaces the first. A control method that returns false, whether
        /// from an empty list or a caught exception, skips that print.
        /// </summary>
        public void m_mthPrint(DataWindowControl p_dwc)
        {
            // Read once and reused for both sheets. An empty name leaves the printer that the
            // control or DataStore already has.
            string printName = m_strGetPrinterName();
            //西药成人
            if (p_dwc != null)
            {
                // Loads the Western rows into p_dwc. Printing happens only if that load fully
                // succeeded.
                if (m_blnGetDataWindowControlWM(p_dwc) == true)
                {
                    if (printName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = printName;
                    }
                    // Prints before the herbal branch below reloads the same control.
                    p_dwc.Print();
                }
            }
            else
            {
                // A null result means objPRDArr is empty, so no Western sheet is printed.
                DataStore ds = m_m_objGetDataStoreWM();
                if (ds != null)
                {
                    if (printName != string.Empty)
                    {
                        ds.PrintProperties.PrinterName = printName;
                    }
                    ds.Print();
                }
            }
            //中药
            if (p_dwc != null)
            {
                // Reuses p_dwc. The load resets the control, so the rows printed above are
                // replaced here.
                if (m_blnGetDataWindowControlCM(p_dwc) == true)
                {
                    if (printName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = printName;
                    }
                    p_dwc.Print();
                }
            }
            else
            {
                // Builds a separate DataStore, so the herbal sheet does not depend on the Western
                // one.
                DataStore ds = m_objGetDataStoreCM();
                if (ds != null)
                {
                    if (printName != string.Empty)
                    {
                        ds.PrintProperties.PrinterName = printName;
                    }
                    ds.Print();
                }
            }

        }

        /// <summary>
        /// 西药处方预览
        /// </summary>
        public void m_mthPreview()
        {
            // Shows a preview dialog for each sheet that has rows: the Western one first, then the
            // herbal one. A sheet whose builder returns null is skipped.
            DataStore ds = null;
            //西药成人
            ds = m_m_objGetDataStoreWM();
            if (ds != null)
            {
                // A blank or whitespace printer name leaves the DataStore's default printer in
                // place.
                if (!string.IsNullOrWhiteSpace(m_strGetPrinterName()))
                {
                    ds.PrintProperties.PrinterName = m_strGetPrinterName();
                }

                // Preview uses the DataStore builder, so it shows the barcode, title and page
                // numbers. The DataWindowControl path does not set these.
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            //中药
            ds = m_objGetDataStoreCM();
            if (ds != null)
            {

                if (!string.IsNullOrWhiteSpace(m_strGetPrinterName()))
                {
                    ds.PrintProperties.PrinterName = m_strGetPrinterName();
                }
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
        }




        /// <summary>
        /// 获取西药处方
        /// </summary>
        /// <returns></returns>
        public DataStore m_m_objGetDataStoreWM()
        {
            DataStore ds = null;
            // A value of "0" builds the yf usage text from m_strFrequency. Any other value,
            // including an unset one, takes the branch that prefers m_strFreqDesc.
            string sFreqFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0222", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//使用频次数据库的出来的频次拼接 0否1是
            // Returns null when there are no Western rows. Callers take null to mean there is
            // nothing to print or preview.
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr == null || _objRecipeVO.objPRDArr.Count == 0)
            {
                return ds;
            }
            ds = new DataStore();
            // The library is looked up for this specific object. The control version below uses
            // the plain library lookup instead.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_wmrecipe_print");


            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                System.String strcode = "";
                // This recipe-ID string is encoded only in the Code 39 branch.
                String s = _objRecipeVO.m_strRecipeID + "A";
                // GJ hjalririas encode m_strBarcode in Code 128 with suffix "01" on the Western
                // sheet ("02" on the herbal one). All others encode the recipe ID plus "A" in Code
                // 39. The encoder's output string is set as the barcode picture's filename.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GJ)
                {
                    clsBarCode128 m_code128 = new clsBarCode128();
                    m_code128.CreateCode128(_objRecipeVO.m_strBarcode + "01", clsBarCode128.Encode.AUTO, ref strcode);
                    m_code128 = null;
                }
                else
                {
                    clsOpdPublic oclsOpdPublic = new clsOpdPublic();
                    oclsOpdPublic.CreateCode39(s, ref strcode);
                    oclsOpdPublic = null;
                }

                // The DataWindowObject must be assigned before the Modify calls below, because
                // they address text and picture objects inside this template.
                ds.DataWindowObject = "d_op_wmrecipe_print";

                // The title joins the global m_strHJALRIRIA_NAME_CHR with "处方笺".
                ds.Modify("t_3.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
                // strcode is whatever the chosen encoder wrote back through its ref parameter. It
                // stays "" if the encoder leaves it untouched.
                ds.Modify("p_barcode.filename = '" + strcode + "'");

                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                // The medical-card field falls back to "无" when the value is null or empty.
                // Whitespace-only values are printed as they are.
                if (_objRecipeVO.m_strGOVCARD == null || _objRecipeVO.m_strGOVCARD == "")
                {
                    ds.Modify("t_ylzh.text='" + "无" + "'");
                }
                else
                {
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                }

                // The insurance-card field uses the same "无" fallback on its own value,
                // independently of the medical card.
                if (_objRecipeVO.m_strINSURANCEID == null || _objRecipeVO.m_strINSURANCEID == "")
                {
                    ds.Modify("t_ybkh.text='" + "无" + "'");
                }
                else
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");//诊断
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                // Address and phone are joined with "/". If both are empty, only "/" prints.
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                // Weight gets a "KG" suffix only when present, so "60" prints as "60KG" and an
                // empty value prints nothing. Temperature below gets "℃" in the same way.
                string weight = string.IsNullOrEmpty(_objRecipeVO.m_strWeight) ? "" : (_objRecipeVO.m_strWeight + "KG");
                ds.ModifyExt("t_tizhong.text='" + weight + "'");
                string temp = string.IsNullOrEmpty(_objRecipeVO.m_strTempearture) ? "" : _objRecipeVO.m_strTempearture + "℃";
                ds.ModifyExt("t_tiwen.text='" + temp + "'");
                int count = _objRecipeVO.objPRDArr.Count;

                // Must run before the row loop: it assigns m_intPageNo to every item and turns a
                // "0" row number into "". The fh and pageno columns below read those values.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr);

                int row = 0;
                double TotalPrice = 0;
                for (int i = 0; i < count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO item = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    // InsertRow(0) appends after the last row, so sheet rows keep the order of
                    // objPRDArr.
                    row = ds.InsertRow(0);
                    ds.SetItemString(row, "fh", item.m_strRowNo);
                    ds.SetItemString(row, "ypmc", item.m_strChargeName);
                    ds.SetItemString(row, "gg", item.m_strSpec);
                    ds.SetItemString(row, "zl", item.m_strCount + item.m_strUnit);
                    ds.SetItemString(row, "dj", item.m_strPrice);
                    ds.SetItemString(row, "je", Convert.ToDouble(item.m_strSumPrice).ToString("0.00"));
                    // With setting "0", the unit is left out: dosage "2", usage "口服", frequency
                    // "tid" gives "2/次,口服,tid". The other branch adds the unit, giving
                    // "2片/次,口服,tid" with unit "片".
                    if (sFreqFlag == "0")
                    {
                        //频次 
                        ds.SetItemString(row, "yf", item.m_strDosage + "/次," + item.m_strUsage + "," + item.m_strFrequency);
                    }
                    else //数据库取频次
                    {
                        // m_strFreqDesc is preferred when it has text. Otherwise m_strFrequency is
                        // used, so that part of the line is never left empty just because the
                        // description is missing.
                        if (string.IsNullOrEmpty(item.m_strFreqDesc) == false)
                        {
                            ds.SetItemString(row, "yf", item.m_strDosage + item.m_strUnit + "/次," + item.m_strUsage + "," + item.m_strFreqDesc);
                        }
                        else
                        {
                            ds.SetItemString(row, "yf", item.m_strDosage + item.m_strUnit + "/次," + item.m_strUsage + "," + item.m_strFrequency);
                        }
                    }
                    ds.SetItemString(row, "xxyf", item.m_strUsageDetail);
                    // Carries the page number computed by m_mthSetPageNo, which the template can
                    // use to split pages.
                    ds.SetItemDecimal(row, "pageno", item.m_intPageNo);

                    // The sheet total is the sum of the raw m_strSumPrice values, rounded only
                    // when it is formatted below.
                    TotalPrice += Convert.ToDouble(item.m_strSumPrice);
                }
                // The store name comes from the first detail item only. The guard above ensures
                // that item exists.
                ds.Modify("t_medname.text='" + ((clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[0]).m_strMedStoreName + "'");

                // The total is blanked only when both conditions hold. In every other case it
                // prints with two decimals.
                if(IsPackgeFlag&&sFreqFlag=="0") ds.Modify("t_ypje.text=''");
                else  ds.Modify("t_ypje.text='" + TotalPrice.ToString("0.00") + "'");
            }
            return ds;
        }

        private void m_mthSetPageNo(ref ArrayList vo)
        {
            Dictionary<string, int> d = m_dictGetHasGroup(vo);
            // This default applies when setting 9713 cannot be parsed or is not positive.
            int maxRow = 5;
            // A non-numeric or missing setting throws inside int.Parse. The catch turns that into
            // the default of 5 rather than failing the print.
            try
            {
                if (int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713",
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)) > 0)
                {
                    maxRow = int.Parse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713",
                     clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
            }
            catch { maxRow = 5; }
            int currentrow = 0;
            int cr = 0;
            int pageNo = 1;
            List<string> hasContains = new List<string>();
            // Items are walked in list order, so the page numbers follow the printed row order.
            foreach (clsOutpatientPrintRecipeDetail_VO item in vo)
            {
                // Before placing an item, a full page by either counter starts the next page with
                // both counters reset.
                if (currentrow >= maxRow)
                {
                    currentrow = 0; cr = 0; pageNo++;
                }
                else if (cr >= maxRow)
                {
                    currentrow = 0; cr = 0; pageNo++;
                }
                // Row number "0" or empty marks an ungrouped line. It takes one line on the
                // current page, and its row number is blanked so fh prints nothing.
                if (item.m_strRowNo == "0" || item.m_strRowNo == string.Empty)
                {
                    item.m_strRowNo = "";
                    item.m_intPageNo = pageNo;
                    currentrow++;
                    cr++;
                    continue;
                }

                // Only the first item of each row number decides whether its group starts a new
                // page. Later members are added to the group's page without being checked again.
                if (item.m_strRowNo != "0" && !hasContains.Contains(item.m_strRowNo))
                {
                    // If one more group would overflow the page, the group opens page pageNo+1 as
                    // its first entry.
                    if (currentrow + 1 > maxRow)
                    {
                        pageNo++; currentrow = 1; cr = 0;
                    }
                    else
                    {
                        // The key is always present, because the dictionary was built from this
                        // same list and only empty row numbers, already skipped above, were left
                        // out.
                        int curCount = int.Parse(d[item.m_strRowNo].ToString());
                        // A group too big for the lines left moves whole to the next page. A group
                        // larger than maxRow still stays together and is split only by the
                        // full-page check at the top of the loop.
                        if (cr + curCount > maxRow)
                        {
                            pageNo++; currentrow = 1; cr = 0;
                        }
                        else
                        {
                            currentrow++;
                        }
                    }
                    hasContains.Add(item.m_strRowNo);
                }
                // Every grouped item, first or later, takes the current page, and each one uses up
                // one physical line.
                item.m_intPageNo = pageNo;
                cr++;
            }
        }

        /// <summary>
        /// Counts how many items carry each non-empty row number. For example, row numbers "1",
        /// "1", "2", "" give {"1": 2, "2": 1}.
        /// </summary>
        private Dictionary<string, int> m_dictGetHasGroup(ArrayList vo)
        {
            Dictionary<string, int> dict = new Dictionary<string, int>();
            foreach (clsOutpatientPrintRecipeDetail_VO item in vo)
            {
                // Empty row numbers are left out. "0" is counted, although m_mthSetPageNo handles
                // "0" before it looks anything up.
                if (item.m_strRowNo == string.Empty)
                    continue;
                if (dict.ContainsKey(item.m_strRowNo))
                {
                    dict[item.m_strRowNo] = int.Parse(dict[item.m_strRowNo].ToString()) + 1;
                }
                else
                {
                    dict.Add(item.m_strRowNo, 1);
                }
            }
            return dict;
        }

        /// <summary>
        /// 获取中药处方
        /// </summary>
        /// <returns></returns>
        public DataStore m_objGetDataStoreCM()
        {
            DataStore ds = null;
            string sFreqFlag = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0222", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//使用频次数据库的出来的频次拼接 0否1是
            // Herbal rows come from objPRDArr2. A null or empty list returns null, so no herbal
            // sheet is produced.
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr2 == null || _objRecipeVO.objPRDArr2.Count == 0)
            {
                return ds;
            }
            ds = new DataStore();
            // The herbal sheet follows the same barcode and header steps as the Western one. It
            // uses its own template, and the barcode suffix comes from the comment on the Western
            // builder.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");

            if (_objRecipeVO.objPRDArr2.Count > 0)
            {
                System.String strcode = "";
                // Used only when the Code 39 branch is taken.
                String s = _objRecipeVO.m_strRecipeID + "A";
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GJ)
                {
                    clsBarCode128 m_code128 = new clsBarCode128();

                    m_code128.CreateCode128(_objRecipeVO.m_strBarcode + "02", clsBarCode128.Encode.AUTO, ref strcode);
                    m_code128 = null;
                }
                else
                {
                    clsOpdPublic oclsOpdPublic = new clsOpdPublic();
                    oclsOpdPublic.CreateCode39(s, ref strcode);
                    oclsOpdPublic = null;
                }

                ds.DataWindowObject = "d_op_cmrecipe_print";

                // The title and barcode must be set after DataWindowObject is assigned, as in the
                // Western builder.
                ds.Modify("t_3.text='" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
                ds.Modify("p_barcode.filename = '" + strcode + "'");
                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");

                if (_objRecipeVO.m_strGOVCARD == null || _objRecipeVO.m_strGOVCARD == "")
                {
                    ds.Modify("t_ylzh.text='" + "无" + "'");
                }
                else
                {
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                }

                // A blank medical card copies the insurance ID into t_ybkh.
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                // A null or empty insurance ID then sets t_ybkh to "无", replacing the value
                // written just above.
                if (_objRecipeVO.m_strINSURANCEID == null || _objRecipeVO.m_strINSURANCEID == "")
                {
                    ds.Modify("t_ybkh.text='" + "无" + "'");
                }

                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");//诊断
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                // t_zjyf holds the overall usage text for the herbal recipe, which exists only on
                // this template.
                ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");
                string weight = string.IsNullOrEmpty(_objRecipeVO.m_strWeight) ? "" : (_objRecipeVO.m_strWeight + "KG");
                ds.ModifyExt("t_tizhong.text='" + weight + "'");
                string temp = string.IsNullOrEmpty(_objRecipeVO.m_strTempearture) ? "" : _objRecipeVO.m_strTempearture + "℃";
                ds.ModifyExt("t_tiwen.text='" + temp + "'");

                int count = _objRecipeVO.objPRDArr2.Count;
                int row = 0;
                int time = 0;

                double DfTotalPrice = 0;
                double YpTotalPrice = 0;

                for (int i = 0; i < count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO item = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                    row = ds.InsertRow(0);
                    ds.SetItemString(row, "fh", item.m_strRowNo);
                    ds.SetItemString(row, "ypmc", item.m_strChargeName);
                    ds.SetItemString(row, "gg", item.m_strSpec);
                    // The quantity shown is per dose: m_strCount divided by m_strTimes. For
                    // example, count "21" and times "3" give 7, which prints with unit "g" as
                    // "7g".
                    ds.SetItemString(row, "zl", Convert.ToDouble(Convert.ToDouble(item.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes)) + item.m_strUnit);
                    ds.SetItemString(row, "dj", item.m_strPrice);
                    ds.SetItemString(row, "je", Convert.ToDouble(item.m_strSumPrice).ToString("0.00"));
                    ds.SetItemString(row, "yf", item.m_strUsage);

                    // The per-dose price adds price times per-dose quantity. Price "0.5" with 21/3
                    // adds 3.5.
                    DfTotalPrice += Convert.ToDouble(item.m_strPrice) * Convert.ToDouble(Convert.ToDouble(item.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                    // The drug total adds each full m_strSumPrice, which covers all doses.
                    YpTotalPrice += Convert.ToDouble(item.m_strSumPrice);
                }
                // The dose count prints as the raw m_strTimes text.
                ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                time = Convert.ToInt16(_objRecipeVO.m_strTimes);

                ds.Modify("t_dfje.text='" + DfTotalPrice.ToString("0.00") + "'");
                ds.Modify("t_ypje.text='" + YpTotalPrice.ToString("0.00") + "'");
            }
            return ds;
        }

        /// <summary>
        /// Loads the Western sheet into a caller's control. It returns true only when every step
        /// finishes, and any exception is caught and returns false. Unlike the DataStore builder,
        /// it sets no barcode, title, weight, temperature or page numbers, and the yf text always
        /// uses m_strFrequency.
        /// </summary>
        public bool m_blnGetDataWindowControlWM(DataWindowControl ds)
        {
            bool blnOk = false;
            // Returns false without touching the control when there are no Western rows.
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr == null || _objRecipeVO.objPRDArr.Count == 0)
            {
                return blnOk;
            }
            try
            {
                if (_objRecipeVO.objPRDArr.Count > 0)
                {
                    ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
                    // Clearing DataWindowObject first makes the control load the template again,
                    // even if it already holds this one.
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_wmrecipe_print";
                    // Reset removes any rows left in the control, including the other sheet's rows
                    // when the control is reused.
                    ds.Reset();
                    // Redraw stays off while the many Modify and SetItem calls run. It is turned
                    // back on only after the sheet is complete.
                    ds.SetRedrawOff();

                    ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                    ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                    ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                    ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                    ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                    ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                    ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                    ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                    // The medical-card number is printed as it is, with no "无" fallback.
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                    // t_ybkh is written only when the medical card is blank.
                    if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                    {
                        ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                    }
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");//诊断
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    int count = _objRecipeVO.objPRDArr.Count;
                    int row = 0;
                    double TotalPrice = 0;
                    for (int i = 0; i < count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO item = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                        row = ds.InsertRow(0);
                        ds.SetItemString(row, "fh", item.m_strRowNo);
                        ds.SetItemString(row, "ypmc", item.m_strChargeName);
                        ds.SetItemString(row, "gg", item.m_strSpec);
                        ds.SetItemString(row, "zl", item.m_strCount + item.m_strUnit);
                        ds.SetItemString(row, "dj", item.m_strPrice);
                        ds.SetItemString(row, "je", Convert.ToDouble(item.m_strSumPrice).ToString("0.00"));
                        // Always uses the m_strFrequency form with no unit, whatever setting 0222
                        // holds.
                        ds.SetItemString(row, "yf", item.m_strDosage + "/次," + item.m_strUsage + "," + item.m_strFrequency);
                        ds.SetItemString(row, "xxyf", item.m_strUsageDetail);
                        TotalPrice += Convert.ToDouble(item.m_strSumPrice);
                    }
                    // As in the DataStore builder, the store name comes from the first detail
                    // item.
                    ds.Modify("t_medname.text='" + ((clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[0]).m_strMedStoreName + "'");

                    ds.Modify("t_ypje.text='" + TotalPrice.ToString("0.00") + "'");
                    // Turning redraw back on and refreshing shows the finished sheet.
                    ds.SetRedrawOn();
                    ds.Refresh();
                    blnOk = true;
                }
            }
            catch
            {
                // Any failure while filling the sheet returns false, so m_mthPrint skips printing
                // this sheet.
                blnOk = false;
            }
            return blnOk;
        }

        /// <summary>
        /// 20130902 加入DataWindowControl
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool m_blnGetDataWindowControlCM(DataWindowControl ds)
        {
            bool blnOk = false;
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr2 == null || _objRecipeVO.objPRDArr2.Count == 0)
            {
                return blnOk;
            }
            //模板每次作出修改都要创建新对象
            try
            {
                if (_objRecipeVO.objPRDArr2.Count > 0)
                {

                    // Uses the per-object library lookup, like the herbal DataStore builder.
                    ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");

                    // Clears, then reassigns, the template so that the control loads it fresh
                    // before Reset removes old rows.
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_cmrecipe_print";
                    ds.Reset();
                    ds.SetRedrawOff();

                    ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                    ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                    ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                    ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                    ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                    ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                    ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                    ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                    ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                    if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                    {
                        ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                    }
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");//诊断
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");

                    int count = _objRecipeVO.objPRDArr2.Count;
                    int row = 0;
                    int time = 0;

                    double DfTotalPrice = 0;
                    double YpTotalPrice = 0;

                    for (int i = 0; i < count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO item = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        row = ds.InsertRow(0);
                        ds.SetItemString(row, "fh", item.m_strRowNo);
                        ds.SetItemString(row, "ypmc", item.m_strChargeName);
                        ds.SetItemString(row, "gg", item.m_strSpec);
                        // Same per-dose quantity as the herbal DataStore builder: m_strCount /
                        // m_strTimes, followed by the unit.
                        ds.SetItemString(row, "zl", Convert.ToDouble(Convert.ToDouble(item.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes)) + item.m_strUnit);
                        ds.SetItemString(row, "dj", item.m_strPrice);
                        ds.SetItemString(row, "je", Convert.ToDouble(item.m_strSumPrice).ToString("0.00"));
                        ds.SetItemString(row, "yf", item.m_strUsage);

                        DfTotalPrice += Convert.ToDouble(item.m_strPrice) * Convert.ToDouble(Convert.ToDouble(item.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                        YpTotalPrice += Convert.ToDouble(item.m_strSumPrice);
                    }

                    ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                    time = Convert.ToInt16(_objRecipeVO.m_strTimes);

                    ds.Modify("t_dfje.text='" + DfTotalPrice.ToString("0.00") + "'");
                    ds.Modify("t_ypje.text='" + YpTotalPrice.ToString("0.00") + "'");

                    // Redraw is restored and the control refreshed only after both totals are
                    // written.
                    ds.SetRedrawOn();
                    ds.Refresh();
                    blnOk = true;
                }
            }
            catch
            {
                // A parse failure in any quantity, price or dose count ends up here and returns
                // false.
                blnOk = false;
            }
            return blnOk;
        }

        

        /// <summary>
        /// 获取打印机名称
        /// </summary>
        /// <returns></returns>
        string m_strGetPrinterName()
        {
            // The printer name is read from the print XML configuration on every call.
            string _strprintName = string.Empty;
            // Takes the "value" attribute of the Main.register.NurseRecipePrinterName node in
            // XmlConfig.PrintConfig.
            _strprintName = clsXmlReader.m_mthNodeKeyValue("Main.register.NurseRecipePrinterName", "value", XmlConfig.PrintConfig, true);
            return _strprintName;
        }


        /// <summary>
        /// 西药处方预览
        /// </summary>
        public void m_mthPreview_ZY()
        {
            // Previews only the _zy variant of the Western sheet. No printer name is applied here.
            DataStore ds = null;
            //西药成人
            ds = m_m_objGetDataStoreWM_ZY();
            if (ds != null)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
        }

        /// <summary>
        /// 获取中药部打印的处方
        /// </summary>
        /// <returns></returns>
        public DataStore m_m_objGetDataStoreWM_ZY()
        {
            // Fills the d_op_wmrecipe_print_zy template from objPRDArr. It adds no barcode or
            // title, and it does not compute page numbers itself: the pageno column shows whatever
            // m_intPageNo the items already carry, for example from an earlier
            // m_m_objGetDataStoreWM call on the same items.
            DataStore ds = null;
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr == null || _objRecipeVO.objPRDArr.Count == 0)
            {
                return ds;
            }
            ds = new DataStore();
            // Uses the plain library lookup, not the per-object one.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");


            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                ds.DataWindowObject = "d_op_wmrecipe_print_zy";
                // Writes the merged label "麻、精一" back into the shared type object. Any later sheet
                // from this instance shows the merged label for these two categories.
                if (_objRecipeTypeVO.TYPENAME_VCHR == "麻醉" || _objRecipeTypeVO.TYPENAME_VCHR == "精神一类")
                {
                    _objRecipeTypeVO.TYPENAME_VCHR = "麻、精一";
                }
                ds.Modify("t_cflb.text='" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                ds.Modify("t_kh.text='" + _objRecipeVO.m_strCardID + "'");
                ds.Modify("t_xm.text='" + _objRecipeVO.m_strPatientName + "'");
                ds.Modify("t_xb.text='" + _objRecipeVO.m_strSex + "'");
                ds.Modify("t_nl.text='" + _objRecipeVO.m_strAge + "'");
                ds.Modify("t_hzfb.text='" + _objRecipeVO.m_strPatientType + "'");
                ds.Modify("t_jzsj.text='" + _objRecipeVO.m_strPrintDate + "'");
                ds.Modify("t_jzys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_jzks.text='" + _objRecipeVO.m_strDiagDeptID + "'");
                ds.Modify("t_ylzh.text='" + _objRecipeVO.m_strGOVCARD + "'");
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");//诊断
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                int count = _objRecipeVO.objPRDArr.Count;
                int row = 0;
                double TotalPrice = 0;
                for (int i = 0; i < count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO item = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    row = ds.InsertRow(0);
                    ds.SetItemString(row, "fh", item.m_strRowNo);
                    ds.SetItemString(row, "ypmc", item.m_strChargeName);
                    ds.SetItemString(row, "gg", item.m_strSpec);
                    ds.SetItemString(row, "zl", item.m_strCount + item.m_strUnit);
                    ds.SetItemString(row, "dj", item.m_strPrice);
                    ds.SetItemString(row, "je", Convert.ToDouble(item.m_strSumPrice).ToString("0.00"));
                    ds.SetItemString(row, "yf", item.m_strDosage + "/次," + item.m_strUsage + "," + item.m_strFrequency);
                    ds.SetItemString(row, "xxyf", item.m_strUsageDetail);
                    // The page number is copied as it stands on the item. m_mthSetPageNo is not
                    // called here.
                    ds.SetItemDecimal(row, "pageno", item.m_intPageNo);

                    TotalPrice += Convert.ToDouble(item.m_strSumPrice);
                }
                // Hides the t_6 object on this template once the rows are in place.
                ds.Modify("t_6.visible=false");
            }
            return ds;
        }
    }
}
