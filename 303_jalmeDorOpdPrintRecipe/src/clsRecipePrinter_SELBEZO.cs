/*
 * Prints or previews one outpatient recipe as up to two DataWindow documents. The western-medicine
 * document is built from objPRDArr and the herbal one from objPRDArr2. Every public entry point
 * runs the western path first and then the herbal path. Each path builds its own DataStore, and
 * gets null when its item list is empty, so that document is simply skipped. A non-null DataStore
 * is then shown in a preview dialog, or printed either directly or through a supplied
 * DataWindowControl. The printer is chosen from the print configuration by the recipe type's
 * TYPE_INT. Both paths read the two value objects stored by the constructor.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Opd.ValueObject;
using Sybase.DataWindow;
using System.Windows.Forms;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 处方打印类
    /// </summary>
    internal class clsRecipePrinter_SELBEZO
    {
        /// <summary>
        /// Nothing is checked here. A null recipe VO makes both builders return null. The type VO
        /// supplies TYPENAME_VCHR for the header and TYPE_INT for printer selection.
        /// </summary>
        public clsRecipePrinter_SELBEZO(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
        {
            this._objRecipeVO = p_objRecipeVO;
            this._objRecipeTypeVO = p_objRecipTypeVO;
        }

        #region 打印

        /// <summary>
        /// Prints straight from each DataStore. A recipe with only herbal items therefore produces
        /// a single printout.
        /// </summary>
        public void m_mthPrint()
        {
            this.m_mthPrintWM(null, false);
            this.m_mthPrintCM(null, false);
        }

        /// <summary>
        /// The same control is rebuilt twice in turn: first for the western document, then for the
        /// herbal one.
        /// </summary>
        public void m_mthPrint(DataWindowControl p_dwc)
        {
            this.m_mthPrintWM(p_dwc, false);
            this.m_mthPrintCM(p_dwc, false);
        }

        #endregion

        #region 预览

        /// <summary>
        /// Opens up to two preview dialogs in sequence. The printer configuration is never read on
        /// this path.
        /// </summary>
        public void m_mthPreview()
        {
            this.m_mthPrintWM(null, true);
            this.m_mthPrintCM(null, true);
        }

        #endregion


        #region 西药打印

        /// <summary>
        /// Printing ends at the first exit that applies: nothing to print, preview requested, or
        /// the actual print. A failing builder conversion propagates to the caller, because nothing
        /// is caught here.
        /// </summary>
        private void m_mthPrintWM(DataWindowControl p_dwc, bool p_blnIsPreview)
        {
            DataStore objDataStore = this.m_objGetDataStoreWM();

            if (objDataStore == null)
            {
                return;
            }

            if (p_blnIsPreview)
            {
                clsOpdPublic.m_mthShowPreviewDialog(objDataStore);

                return;
            }

            // The printer name is looked up again on every print, so configuration changes take
            // effect without reconstructing this object.
            string strPrinterName = this.m_strGetPrinterName(this._objRecipeTypeVO.TYPE_INT);

            if (p_dwc != null)
            {
                // The control is recreated from the DataStore's syntax and then given its full
                // state. What prints through the control is therefore the document built above,
                // with groups recalculated and the display refreshed before printing.
                p_dwc.Create(objDataStore.Describe("datawindow.syntax"));
                p_dwc.SetFullState(objDataStore.GetFullState());
                p_dwc.CalculateGroups();
                p_dwc.Refresh();

                // An empty name leaves the printer already set on the control untouched.
                if (strPrinterName != string.Empty)
                {
                    p_dwc.PrintProperties.PrinterName = strPrinterName;
                }

                p_dwc.Print(false);
            }
            else
            {
                if (strPrinterName != string.Empty)
                {
                    objDataStore.PrintProperties.PrinterName = strPrinterName;
                }

                objDataStore.Print(false);
            }
        }

        /// <summary>
        /// Returns null when the recipe VO, its western list, or that list's contents are missing.
        /// The caller treats null as "no western document".
        /// </summary>
        private DataStore m_objGetDataStoreWM()
        {
            DataStore objDataStore = null;
            if (this._objRecipeVO != null &&
                this._objRecipeVO.objPRDArr != null &&
                this._objRecipeVO.objPRDArr.Count != 0)
            {
            }
            else//没药品就不用打印，中草药处方
            {
                return objDataStore;
            }
            objDataStore = new DataStore();
            objDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                objDataStore.DataWindowObject = "d_op_wmrecipeyxet_print";
                objDataStore.Modify("t_3.visible=true");
                objDataStore.Modify("t_3.text='" + this._objRecipeVO.m_strHjalririaName + "处方笺'");
                objDataStore.Modify("t_cflb.text='" + this._objRecipeTypeVO.TYPENAME_VCHR + "'");
                objDataStore.Modify("t_kh.text='" + this._objRecipeVO.m_strCardID + "'");
                objDataStore.Modify("t_xm.text='" + this._objRecipeVO.m_strPatientName + "'");
                objDataStore.Modify("t_xb.text='" + this._objRecipeVO.m_strSex + "'");
                objDataStore.Modify("t_nl.text='" + this._objRecipeVO.m_strAge + "'");
                objDataStore.Modify("t_hzfb.text='" + this._objRecipeVO.m_strPatientType + "'");
                objDataStore.Modify("t_jzsj.text='" + this._objRecipeVO.m_strPrintDate + "'");
                objDataStore.Modify("t_jzys.text='" + this._objRecipeVO.m_strDiagDrName + "'");
                objDataStore.Modify("t_jzks.text='" + this._objRecipeVO.m_strDiagDeptID + "'");
                // t_ylzh always receives the government card value, even when it is blank.
                objDataStore.Modify("t_ylzh.text='" + this._objRecipeVO.m_strGOVCARD + "'");
                // The insurance ID is written only when the government card is blank. Otherwise
                // t_ybkh keeps its design text.
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    objDataStore.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                objDataStore.Modify("t_zd.text='" + this._objRecipeVO.m_strdiagnose + "'");
                objDataStore.Modify("t_cfh.text='" + this._objRecipeVO.m_strRecipeID + "'");
                // Address and phone share one text, separated by "/". An empty phone therefore
                // leaves a trailing slash.
                objDataStore.Modify("t_dz.text='" + this._objRecipeVO.m_strAddress + "/" + this._objRecipeVO.m_strPhotoNo + "'");
                objDataStore.Modify("t_ys.text='" + this._objRecipeVO.m_strDiagDrName + "'");
                objDataStore.Modify("t_ysbh.text='" + this._objRecipeVO.m_strRecordEmpID + "'");
                objDataStore.Modify("t_pyys.text='" + this._objRecipeVO.m_strTreatEmpName + "'");
                objDataStore.Modify("t_fyys.text='" + this._objRecipeVO.m_strSendEmpName + "'");
                objDataStore.Modify("t_sfz.text='" + this._objRecipeVO.m_strIDcardno + "'");

                int intRowCount = this._objRecipeVO.objPRDArr.Count;
                int intIndex = 0;
                double douPrintSumPrice = 0;

                foreach (clsOutpatientPrintRecipeDetail_VO objValue in this._objRecipeVO.objPRDArr)
                {
                    intIndex = objDataStore.InsertRow(0);
                    objDataStore.SetItemString(intIndex, "fh", objValue.m_strRowNo);
                    objDataStore.SetItemString(intIndex, "ypmc", objValue.m_strChargeName);

                    // The spec column becomes spec (or unit, for DraviNor) + "×" + count + unit
                    // type. For example, "10mg", "3" and "box" give "10mg×3box".
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraviNor)
                        objDataStore.SetItemString(intIndex, "gg", objValue.m_strUnit + "×" + objValue.m_strCount + objValue.m_strUnitType);//规格
                    else
                        objDataStore.SetItemString(intIndex, "gg", objValue.m_strSpec + "×" + objValue.m_strCount + objValue.m_strUnitType);//规格
                    objDataStore.SetItemString(intIndex, "zl", objValue.m_strCount + objValue.m_strUnit);//总量
                    objDataStore.SetItemString(intIndex, "dj", objValue.m_strPrice);//单价
                    objDataStore.SetItemString(intIndex, "je", Convert.ToDouble(objValue.m_strSumPrice).ToString("0.00"));//金额
                    string usage = string.Empty;
                    // The per-dose prefix is dropped only when both hold: the usage is a skin test
                    // and the dosage starts with "0.0001". In that case the text starts with a
                    // comma, e.g. ",皮试 (-),st".
                    if (objValue.m_strUsage.Trim() != "皮试" || !objValue.m_strDosage.StartsWith("0.0001"))
                    {
                        usage = usage + "每次" + objValue.m_strDosage;//每次量
                    }
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraviNor)
                    {//sollenia 用法频次均为数字ID
                        usage = usage + "," + objValue.m_strUsage + "," + objValue.m_strFreqDesc;
                    }
                    else
                    {
                        // Outside DraviNor, a skin-test line puts the test result after the usage,
                        // separated by a space.
                        if (objValue.m_strUsage.Trim() != "皮试")
                            usage = usage + "," + objValue.m_strUsage + "," + objValue.m_strFrequency;//用法和给药途径（按原医嘱录入来源显示给药次数）
                        else
                            usage = usage + "," + objValue.m_strUsage + " " + objValue.m_strResult + "," + objValue.m_strFrequency;//用法和给药途径（按原医嘱录入来源显示给药次数）
                    }
                    objDataStore.SetItemString(intIndex, "yf", usage);//用法
                    // The parentheses are added only around non-empty detail, so an empty detail
                    // never prints as "()".
                    if (objValue.m_strUsageDetail == "")//用法详情
                    {
                        objDataStore.SetItemString(intIndex, "xxyf", objValue.m_strUsageDetail);
                    }
                    else
                    {
                        objDataStore.SetItemString(intIndex, "xxyf", "(" + objValue.m_strUsageDetail + ")");
                    }
                    // The running total is the sum of the line amounts. It is written to t_ypje
                    // with two decimals after the loop.
                    douPrintSumPrice = douPrintSumPrice + Convert.ToDouble(objValue.m_strSumPrice);

                }
                // The pharmacy name comes from the first item in the list only.
                objDataStore.Modify("t_medname.text='" + ((clsOutpatientPrintRecipeDetail_VO)(this._objRecipeVO.objPRDArr[0])).m_strMedStoreName + "'");
                objDataStore.Modify("t_ypje.text='" + douPrintSumPrice.ToString("0.00") + "'");
            }
            return objDataStore;
        }

        #endregion

        #region 中草药处方打印

        private void m_mthPrintCM(DataWindowControl p_dwc, bool p_blnIsPreview)
        {
            DataStore objDataStore = this.m_objGetDataStoreCM();

            if (objDataStore == null)
            {
                return;
            }

            if (p_blnIsPreview)
            {
                clsOpdPublic.m_mthShowPreviewDialog(objDataStore);

                return;
            }

            string strPrinterName = this.m_strGetPrinterName(this._objRecipeTypeVO.TYPE_INT);

            if (p_dwc != null)
            {
                p_dwc.Create(objDataStore.Describe("datawindow.syntax"));
                p_dwc.SetFullState(objDataStore.GetFullState());
                p_dwc.CalculateGroups();
                p_dwc.Refresh();

                if (strPrinterName != string.Empty)
                {
                    p_dwc.PrintProperties.PrinterName = strPrinterName;
                }

                p_dwc.Print(false);
            }
            else
            {
                if (strPrinterName != string.Empty)
                {
                    objDataStore.PrintProperties.PrinterName = strPrinterName;
                }

                objDataStore.Print(false);
            }
        }

        /// <summary>
        /// Same null rule as the western builder, applied to objPRDArr2. The library list here is
        /// resolved with the layout name passed in as well.
        /// </summary>
        private DataStore m_objGetDataStoreCM()
        {
            DataStore objDataStore = null;
            if (this._objRecipeVO != null &&
                this._objRecipeVO.objPRDArr2 != null &&
                this._objRecipeVO.objPRDArr2.Count != 0)
            {
            }
            else//没药品就不用打印，中草药处方
            {
                return objDataStore;
            }

            objDataStore = new DataStore();
            objDataStore.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");
            if (_objRecipeVO.objPRDArr2.Count > 0)
            {
                objDataStore.DataWindowObject = "d_op_cmrecipe_print";
                objDataStore.Modify("t_3.visible=true");
                objDataStore.Modify("t_3.text='" + this._objRecipeVO.m_strHjalririaName + "处方笺'");
                objDataStore.Modify("t_cflb.text='" + this._objRecipeTypeVO.TYPENAME_VCHR + "'");
                objDataStore.Modify("t_kh.text='" + this._objRecipeVO.m_strCardID + "'");
                objDataStore.Modify("t_xm.text='" + this._objRecipeVO.m_strPatientName + "'");
                objDataStore.Modify("t_xb.text='" + this._objRecipeVO.m_strSex + "'");
                objDataStore.Modify("t_nl.text='" + this._objRecipeVO.m_strAge + "'");
                objDataStore.Modify("t_hzfb.text='" + this._objRecipeVO.m_strPatientType + "'");
                objDataStore.Modify("t_jzsj.text='" + this._objRecipeVO.m_strPrintDate + "'");
                objDataStore.Modify("t_jzys.text='" + this._objRecipeVO.m_strDiagDrName + "'");
                objDataStore.Modify("t_jzks.text='" + this._objRecipeVO.m_strDiagDeptID + "'");
                objDataStore.Modify("t_ylzh.text='" + this._objRecipeVO.m_strGOVCARD + "'");
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    objDataStore.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                objDataStore.Modify("t_zd.text='" + this._objRecipeVO.m_strdiagnose + "'");
                objDataStore.Modify("t_cfh.text='" + this._objRecipeVO.m_strRecipeID + "'");
                objDataStore.Modify("t_dz.text='" + this._objRecipeVO.m_strAddress + "/" + this._objRecipeVO.m_strPhotoNo + "'");
                objDataStore.Modify("t_ys.text='" + this._objRecipeVO.m_strDiagDrName + "'");
                objDataStore.Modify("t_ysbh.text='" + this._objRecipeVO.m_strRecordEmpID + "'");
                objDataStore.Modify("t_pyys.text='" + this._objRecipeVO.m_strTreatEmpName + "'");
                objDataStore.Modify("t_fyys.text='" + this._objRecipeVO.m_strSendEmpName + "'");
                objDataStore.Modify("t_sfz.text='" + this._objRecipeVO.m_strIDcardno + "'");
                // The herbal usage header exists only on the herbal document.
                objDataStore.Modify("t_zjyf.text='" + this._objRecipeVO.m_strHerbalmedicineUsage + "'");

                int intRowCount = this._objRecipeVO.objPRDArr2.Count;
                int intIndex = 0;
                int intTimes = 0;
                double douPrice = 0;
                double douPrintSumPrice = 0;
                foreach (clsOutpatientPrintRecipeDetail_VO objValue in this._objRecipeVO.objPRDArr2)
                {
                    intIndex = objDataStore.InsertRow(0);
                    objDataStore.SetItemString(intIndex, "fh", objValue.m_strRowNo);
                    objDataStore.SetItemString(intIndex, "ypmc", objValue.m_strChargeName);
                    objDataStore.SetItemString(intIndex, "gg", objValue.m_strSpec);//规格
                    // Each line shows the quantity per dose: count divided by the number of doses.
                    // Count "30" over times "3" prints "10", and over "4" prints "7.5". Default
                    // double formatting is used, so there is no fixed number of decimals.
                    objDataStore.SetItemString(intIndex, "zl", Convert.ToDouble(Convert.ToDouble(objValue.m_strCount) / Convert.ToDouble(this._objRecipeVO.m_strTimes)).ToString() + objValue.m_strUnitType);//总量=总量/付数
                    objDataStore.SetItemString(intIndex, "dj", objValue.m_strPrice);//单价
                    objDataStore.SetItemString(intIndex, "je", Convert.ToDouble(objValue.m_strSumPrice).ToString("0.00"));//金额
                    objDataStore.SetItemString(intIndex, "yf", objValue.m_strUsage);//用法

                    // The single-dose amount adds price × per-dose quantity for each item. For
                    // example, price 0.5, count 30 and times 3 add 5.00.
                    douPrice = douPrice + Convert.ToDouble(objValue.m_strPrice) * Convert.ToDouble(Convert.ToDouble(objValue.m_strCount) / Convert.ToDouble(this._objRecipeVO.m_strTimes));//单价*单付量=单付金额
                    douPrintSumPrice = douPrintSumPrice + Convert.ToDouble(objValue.m_strSumPrice);
                }
                objDataStore.Modify("t_fs.text='" + this._objRecipeVO.m_strTimes + "'");//付数
                // m_strTimes must be integer text within Int16 range here. Otherwise
                // Convert.ToInt16 throws after all rows are built.
                intTimes = Convert.ToInt16(this._objRecipeVO.m_strTimes);
                objDataStore.Modify("t_dfje.text='" + douPrice.ToString("0.00") + "'");//单付
                objDataStore.Modify("t_ypje.text='" + douPrintSumPrice.ToString("0.00") + "'");//药品总价
            }
            return objDataStore;

        }

        #endregion


        /// <summary>
        /// 获取处方打印机名称
        /// </summary>
        private string m_strGetPrinterName(string p_strRecipeType)
        {
            // An explicitly listed recipe type goes to the aid printer; every other type goes to
            // the nurse recipe printer. The "Main.AidPrinter.RecipeType" value has its spaces
            // removed and is split on '+'. For example, "1 + 3" yields "1" and "3", so type "3"
            // uses AidPrinter.PrinterName while type "2" falls back to
            // "Main.register.NurseRecipePrinterName". Callers treat an empty result as "keep the
            // current printer".
            string strPrinterName = string.Empty;
            bool blnEmpty = true;

            string strPrintRecipeType = jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.AidPrinter.RecipeType", "value", jalmeDor.Pub.Utility.XmlConfig.PrintConfig, true);
            if (!string.IsNullOrEmpty(strPrintRecipeType))
            {
                strPrintRecipeType = strPrintRecipeType.Replace(" ", "");
                string[] arrstrType = strPrintRecipeType.Split('+');

                List<string> arrRecipeType = new List<string>(arrstrType);
                // Matching is exact per item. A configured "1+3" does not match type "13".
                if (arrRecipeType.Contains(p_strRecipeType))
                {
                    blnEmpty = false;
                    strPrinterName = jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.AidPrinter.PrinterName", "value", jalmeDor.Pub.Utility.XmlConfig.PrintConfig, true);
                }
            }
            if (blnEmpty)
            {
                strPrinterName = jalmeDor.Pub.Utility.clsXmlReader.m_mthNodeKeyValue("Main.register.NurseRecipePrinterName", "value", jalmeDor.Pub.Utility.XmlConfig.PrintConfig, true);
            }
            return strPrinterName;
        }
        #region 变量


        /// <summary>
        /// Both fields are set only by the constructor and are read by every print path.
        /// </summary>
        private clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        private clsRecipeType_VO _objRecipeTypeVO = null;

        #endregion

    }
}
