/*
 * Turns one outpatient recipe into up to two DataWindow sheets and previews or prints them.
 * Western items from objPRDArr fill d_op_wmrecipeyxet_print, and herbal items from objPRDArr2 fill
 * d_op_cmrecipe_print. Each sheet is built in a fresh DataStore: header text objects are set with
 * Modify, then one row is appended per detail item. Each entry point handles western then herbal,
 * skipping any sheet whose list is null or empty. Printing goes through the DataStore or a
 * caller's DataWindowControl, on a printer picked from the XML print configuration by the recipe
 * type's TYPE_INT.
 */
using System;
using System.Collections.Generic;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// The two stored objects are the only state; each call builds its DataStores anew.
    /// </summary>
    class clsRecipePrinter_YXCD
    {
        #region 构造函数
        /// <summary>
        /// The header data and both item lists; null here makes every entry point do nothing.
        /// </summary>
        private clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        /// <summary>
        /// Gives the t_cflb label and the TYPE_INT used for printer selection; it is only read once
        /// a non-empty item list is found.
        /// </summary>
        private clsRecipeType_VO _objRecipeTypeVO = null;

        /// <summary>
        /// Keeps both references as given; emptiness is handled later by the DataStore builders.
        /// </summary>
        public clsRecipePrinter_YXCD(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
        {
            _objRecipeVO = p_objRecipeVO;
            _objRecipeTypeVO = p_objRecipTypeVO;
        }

        #endregion


        #region 打印/预览


        /// <summary>
        /// Prints the western sheet and then the herbal one directly from their DataStores.
        /// </summary>
        public void m_mthPrint()
        {
            m_mthPrintWM(null, false);
            m_mthPrintCM(null, false);
        }

        /// <summary>
        /// Prints through p_dwc, which is rebuilt for each sheet in turn; the last built sheet is
        /// what remains in the control.
        /// </summary>
        public void m_mthPrint(DataWindowControl p_dwc)
        {
            m_mthPrintWM(p_dwc, false);
            m_mthPrintCM(p_dwc, false);
        }

        /// <summary>
        /// Shows a preview dialog for each built sheet; nothing is printed and no printer name is
        /// looked up.
        /// </summary>
        public void m_mthPreview()
        {
            m_mthPrintWM(null, true);
            m_mthPrintCM(null, true);
        }
        #endregion


        #region 打印西药处方
        /// <summary>
        /// Stops silently when the western builder returns null, i.e. no recipe or no objPRDArr
        /// items.
        /// </summary>
        private void m_mthPrintWM(DataWindowControl p_dwc, bool p_blnIsPreview)
        {
            DataStore _objDataPrint = m_objGetDataStoreWM();
            if (_objDataPrint == null)
            {
                return;
            }

            if (p_blnIsPreview == true)
            {
                clsOpdPublic.m_mthShowPreviewDialog(_objDataPrint);
            }
            else
            {
                //打印
                #region 指定打印机
                string _strPrinterName = this.m_strGetPrinterName(this._objRecipeTypeVO.TYPE_INT);
                #endregion

                if (p_dwc != null)
                {
                    // The control gets the DataStore's syntax before SetFullState copies in its
                    // rows and state; groups are recalculated and the display refreshed before
                    // Print.
                    p_dwc.Create(_objDataPrint.Describe("datawindow.syntax"));
                    p_dwc.SetFullState(_objDataPrint.GetFullState());
                    p_dwc.CalculateGroups();
                    p_dwc.Refresh();

                    // An empty name leaves the printer already set on the control.
                    if (_strPrinterName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = _strPrinterName;
                    }

                    p_dwc.Print(false);
                }
                else
                {
                    if (_strPrinterName != string.Empty)
                    {
                        // Without a control, the printer name goes onto the DataStore, which
                        // prints itself.
                        _objDataPrint.PrintProperties.PrinterName = _strPrinterName;
                    }

                    _objDataPrint.Print(false);

                }

            }

        }

        /// <summary>
        /// Null when there is nothing to print; otherwise a DataStore holding the header texts and
        /// one row per western item.
        /// </summary>
        private DataStore m_objGetDataStoreWM()
        {
            DataStore _objDataPrint = null;
            if (this._objRecipeVO == null || this._objRecipeVO.objPRDArr == null || this._objRecipeVO.objPRDArr.Count == 0)
            {
                return _objDataPrint;
            }

            _objDataPrint = new DataStore();

            // LibraryList is set first so that the DataWindowObject name can be found in it.
            _objDataPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");

            if (this._objRecipeVO.objPRDArr.Count > 0)
            {
                //获取数据窗体的类型
                #region 设置处方类型

                _objDataPrint.DataWindowObject = "d_op_wmrecipeyxet_print";
                // t_3 is shown, then titled with m_strHjalririaName followed by "处方笺".
                _objDataPrint.Modify("t_3.visible=true");


                #endregion

                #region 患者基本信息

                // Text objects take recipe fields one to one; m_strDiagDrName is written to both
                // t_jzys and t_ys.
                _objDataPrint.Modify("t_3.text=" + "'" + this._objRecipeVO.m_strHjalririaName + "处方笺'");
                _objDataPrint.Modify("t_cflb.text=" + "'" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                _objDataPrint.Modify("t_kh.text=" + "'" + this._objRecipeVO.m_strCardID + "'");
                _objDataPrint.Modify("t_xm.text=" + "'" + this._objRecipeVO.m_strPatientName + "'");
                _objDataPrint.Modify("t_xb.text=" + "'" + this._objRecipeVO.m_strSex + "'");
                _objDataPrint.Modify("t_nl.text=" + "'" + this._objRecipeVO.m_strAge + "'");
                _objDataPrint.Modify("t_hzfb.text=" + "'" + this._objRecipeVO.m_strPatientType + "'");
                _objDataPrint.Modify("t_jzsj.text=" + "'" + this._objRecipeVO.m_strPrintDate + "'");

                _objDataPrint.Modify("t_jzys.text=" + "'" + this._objRecipeVO.m_strDiagDrName + "'");
                _objDataPrint.Modify("t_jzks.text=" + "'" + this._objRecipeVO.m_strDiagDeptID + "'");
                _objDataPrint.Modify("t_ylzh.text=" + "'" + this._objRecipeVO.m_strGOVCARD + "'");

                // The insurance number is shown only when the government card is null or blank
                // after trimming.
                if (string.IsNullOrWhiteSpace(this._objRecipeVO.m_strGOVCARD))
                {
                    _objDataPrint.Modify("t_ybkh.text=" + "'" + this._objRecipeVO.m_strINSURANCEID + "'");
                }

                _objDataPrint.Modify("t_zd.text=" + "'" + this._objRecipeVO.m_strdiagnose + "'");
                _objDataPrint.Modify("t_cfh.text=" + "'" + this._objRecipeVO.m_strRecipeID + "'");
                // t_dz is m_strAddress, a slash, then m_strPhotoNo, e.g. "A/123".
                _objDataPrint.Modify("t_dz.text=" + "'" + this._objRecipeVO.m_strAddress + "/" + this._objRecipeVO.m_strPhotoNo + "'");
                _objDataPrint.Modify("t_ys.text=" + "'" + this._objRecipeVO.m_strDiagDrName + "'");
                _objDataPrint.Modify("t_ysbh.text=" + "'" + this._objRecipeVO.m_strRecordEmpID + "'");
                _objDataPrint.Modify("t_pyys.text=" + "'" + this._objRecipeVO.m_strTreatEmpName + "'");
                _objDataPrint.Modify("t_fyys.text=" + "'" + this._objRecipeVO.m_strSendEmpName + "'");
                _objDataPrint.Modify("t_sfz.text=" + "'" + this._objRecipeVO.m_strIDcardno + "'");

                #endregion

                #region 西药处方明细

                int _intCount = this._objRecipeVO.objPRDArr.Count;
                int _intInsertRow = 0;

                // Accumulates every item's m_strSumPrice for t_ypje.
                double _strTotalCost = 0;


                foreach (clsOutpatientPrintRecipeDetail_VO _vo in this._objRecipeVO.objPRDArr)
                {
                    // InsertRow(0) adds the row at the end and returns its number, keeping the
                    // list order on paper.
                    _intInsertRow = _objDataPrint.InsertRow(0);

                    _objDataPrint.SetItemString(_intInsertRow, "fh", _vo.m_strRowNo);
                    _objDataPrint.SetItemString(_intInsertRow, "ypmc", _vo.m_strChargeName);
                    // gg starts with m_strUnit when m_strOPUnitType is "2", and with m_strSpec
                    // otherwise; then "×", the count and the unit type follow, e.g. spec S, count
                    // 2, unit type box give "S×2box".
                    if (_vo.m_strOPUnitType == "2")
                    {
                        _objDataPrint.SetItemString(_intInsertRow, "gg", _vo.m_strUnit + "×" + _vo.m_strCount + _vo.m_strUnitType);
                    }
                    else
                    {
                        _objDataPrint.SetItemString(_intInsertRow, "gg", _vo.m_strSpec + "×" + _vo.m_strCount + _vo.m_strUnitType);
                    }

                    _objDataPrint.SetItemString(_intInsertRow, "zl", _vo.m_strCount + _vo.m_strUnit);
                    _objDataPrint.SetItemString(_intInsertRow, "dj", _vo.m_strPrice);
                    // The line amount is shown with two decimals, e.g. "7" becomes "7.00"; a
                    // non-numeric value throws FormatException.
                    _objDataPrint.SetItemString(_intInsertRow, "je", Convert.ToDouble(_vo.m_strSumPrice).ToString("0.00"));
                    string _Yf = string.Empty;

                    // Only the pairing of trimmed usage "皮试" with a dosage starting "0.0001" drops
                    // the "每次" part; dosage "1", usage U, frequency F give "每次1,U,F".
                    if (_vo.m_strUsage.Trim() != "皮试" || !_vo.m_strDosage.StartsWith("0.0001"))
                    {
                        _Yf += "每次" + _vo.m_strDosage;
                    }

                    // A "皮试" usage is followed by a space and m_strResult before the frequency;
                    // other usages go straight to the frequency.
                    if (_vo.m_strUsage.Trim() != "皮试")
                        _Yf += "," + _vo.m_strUsage + "," + _vo.m_strFreqDesc;
                    else
                    {
                        _Yf += "," + _vo.m_strUsage + " " + _vo.m_strResult + "," + _vo.m_strFreqDesc;
                    }
                    _objDataPrint.SetItemString(_intInsertRow, "yf", _Yf);
                    // An empty detail is written unchanged; any other text appears in parentheses.
                    if (_vo.m_strUsageDetail == "")
                    {
                        _objDataPrint.SetItemString(_intInsertRow, "xxyf", _vo.m_strUsageDetail);
                    }
                    else
                    {
                        _objDataPrint.SetItemString(_intInsertRow, "xxyf", "(" + _vo.m_strUsageDetail + ")");
                    }

                    _strTotalCost += Convert.ToDouble(_vo.m_strSumPrice);

                }

                // m_strMedStoreName is read from the first item, which exists because empty lists
                // returned earlier.
                _objDataPrint.Modify("t_medname.text=" + "'" + ((clsOutpatientPrintRecipeDetail_VO)this._objRecipeVO.objPRDArr[0]).m_strMedStoreName + "'");
                _objDataPrint.Modify("t_ypje.text=" + "'" + _strTotalCost.ToString("0.00") + "'");
                #endregion

            }
            return _objDataPrint;

        }
        #endregion

        #region 打印草药处方
        /// <summary>
        /// Herbal sheet output, with the same branches as the western one; nothing happens when
        /// objPRDArr2 is null or empty.
        /// </summary>
        private void m_mthPrintCM(DataWindowControl p_dwc, bool p_blnIsPreview)
        {
            DataStore _objDataPrint = m_objGetDataStoreCM();
            if (_objDataPrint == null)
            {
                return;
            }

            if (p_blnIsPreview == true)
            {


                clsOpdPublic.m_mthShowPreviewDialog(_objDataPrint);
            }
            else
            {
                //打印

                #region 指定打印机
                string _strPrinterName = this.m_strGetPrinterName(this._objRecipeTypeVO.TYPE_INT);
                #endregion


                if (p_dwc != null)
                {
                    p_dwc.Create(_objDataPrint.Describe("datawindow.syntax"));
                    p_dwc.SetFullState(_objDataPrint.GetFullState());
                    p_dwc.CalculateGroups();
                    p_dwc.Refresh();

                    if (_strPrinterName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = _strPrinterName;
                    }

                    p_dwc.Print(false);
                }
                else
                {
                    if (_strPrinterName != string.Empty)
                    {
                        _objDataPrint.PrintProperties.PrinterName = _strPrinterName;
                    }

                    _objDataPrint.Print(false);

                }

            }

        }

        private DataStore m_objGetDataStoreCM()
        {
            DataStore _objDataPrint = null;
            if (this._objRecipeVO == null || this._objRecipeVO.objPRDArr2 == null || this._objRecipeVO.objPRDArr2.Count == 0)
            {
                return _objDataPrint;
            }

            _objDataPrint = new DataStore();

            // The herbal library list comes from the dynamic lookup for d_op_cmrecipe_print and is
            // set before the object name.
            _objDataPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");

            if (this._objRecipeVO.objPRDArr2.Count > 0)
            {
                //获取数据窗体的类型
                #region 设置处方类型

                _objDataPrint.DataWindowObject = "d_op_cmrecipe_print";

                _objDataPrint.Modify("t_3.visible=true");

                #endregion

                #region 患者基本信息

                _objDataPrint.Modify("t_3.text=" + "'" + this._objRecipeVO.m_strHjalririaName + "处方笺'");
                _objDataPrint.Modify("t_cflb.text=" + "'" + _objRecipeTypeVO.TYPENAME_VCHR + "'");
                _objDataPrint.Modify("t_kh.text=" + "'" + this._objRecipeVO.m_strCardID + "'");
                _objDataPrint.Modify("t_xm.text=" + "'" + this._objRecipeVO.m_strPatientName + "'");
                _objDataPrint.Modify("t_xb.text=" + "'" + this._objRecipeVO.m_strSex + "'");
                _objDataPrint.Modify("t_nl.text=" + "'" + this._objRecipeVO.m_strAge + "'");
                _objDataPrint.Modify("t_hzfb.text=" + "'" + this._objRecipeVO.m_strPatientType + "'");
                _objDataPrint.Modify("t_jzsj.text=" + "'" + this._objRecipeVO.m_strPrintDate + "'");

                _objDataPrint.Modify("t_jzys.text=" + "'" + this._objRecipeVO.m_strDiagDrName + "'");
                _objDataPrint.Modify("t_jzks.text=" + "'" + this._objRecipeVO.m_strDiagDeptID + "'");

                _objDataPrint.Modify("t_ylzh.text=" + "'" + this._objRecipeVO.m_strGOVCARD + "'");

                // m_strINSURANCEID goes to t_ybkh only when m_strGOVCARD is null, empty or
                // whitespace; otherwise t_ybkh is not modified.
                if (string.IsNullOrWhiteSpace(this._objRecipeVO.m_strGOVCARD))
                {
                    _objDataPrint.Modify("t_ybkh.text=" + "'" + this._objRecipeVO.m_strINSURANCEID + "'");
                }

                _objDataPrint.Modify("t_zd.text=" + "'" + this._objRecipeVO.m_strdiagnose + "'");
                _objDataPrint.Modify("t_cfh.text=" + "'" + this._objRecipeVO.m_strRecipeID + "'");
                _objDataPrint.Modify("t_dz.text=" + "'" + this._objRecipeVO.m_strAddress + "/" + this._objRecipeVO.m_strPhotoNo + "'");
                _objDataPrint.Modify("t_ys.text=" + "'" + this._objRecipeVO.m_strDiagDrName + "'");
                _objDataPrint.Modify("t_ysbh.text=" + "'" + this._objRecipeVO.m_strRecordEmpID + "'");
                _objDataPrint.Modify("t_pyys.text=" + "'" + this._objRecipeVO.m_strTreatEmpName + "'");
                _objDataPrint.Modify("t_fyys.text=" + "'" + this._objRecipeVO.m_strSendEmpName + "'");
                _objDataPrint.Modify("t_sfz.text=" + "'" + this._objRecipeVO.m_strIDcardno + "'");

                // t_zjyf holds the whole recipe's m_strHerbalmedicineUsage; per-item usage goes to
                // each row's yf.
                _objDataPrint.Modify("t_zjyf.text=" + "'" + this._objRecipeVO.m_strHerbalmedicineUsage + "'");

                #endregion

                #region 草药处方明细

                int _intCount = this._objRecipeVO.objPRDArr2.Count;
                int _intInsertRow = 0;
                int _intTimes = 0;

                // _strTotalCost adds up m_strSumPrice; _strDFCost adds up price times count over
                // m_strTimes.
                double _strTotalCost = 0;
                double _strDFCost = 0;


                foreach (clsOutpatientPrintRecipeDetail_VO _vo in this._objRecipeVO.objPRDArr2)
                {
                    _intInsertRow = _objDataPrint.InsertRow(0);

                    _objDataPrint.SetItemString(_intInsertRow, "fh", _vo.m_strRowNo);
                    _objDataPrint.SetItemString(_intInsertRow, "ypmc", _vo.m_strChargeName);
                    _objDataPrint.SetItemString(_intInsertRow, "gg", _vo.m_strSpec);

                    // zl divides the count by m_strTimes and appends the unit type: count 12 with
                    // m_strTimes 4 prints "3", while count 10 with m_strTimes 4 prints "2.5".
                    _objDataPrint.SetItemString(_intInsertRow, "zl", Convert.ToDouble(Convert.ToDouble(_vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes)).ToString() + _vo.m_strUnitType);
                    _objDataPrint.SetItemString(_intInsertRow, "dj", _vo.m_strPrice);
                    _objDataPrint.SetItemString(_intInsertRow, "je", Convert.ToDouble(_vo.m_strSumPrice).ToString("0.00"));
                    _objDataPrint.SetItemString(_intInsertRow, "yf", _vo.m_strUsage);

                    // With price 2, count 12 and m_strTimes 4, the row adds 2 × 3 = 6 to
                    // _strDFCost, which t_dfje shows with two decimals.
                    _strDFCost += Convert.ToDouble(_vo.m_strPrice) * Convert.ToDouble(Convert.ToDouble(_vo.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                    _strTotalCost += Convert.ToDouble(_vo.m_strSumPrice);
                    
                }

                // t_fs receives the raw m_strTimes string.
                _objDataPrint.Modify("t_fs.text=" + "'" + this._objRecipeVO.m_strTimes + "'");

                // Convert.ToInt16 throws for a value such as "2.5" or one outside the Int16 range.
                _intTimes = Convert.ToInt16(this._objRecipeVO.m_strTimes);

                _objDataPrint.Modify("t_dfje.text=" + "'" + _strDFCost.ToString("0.00") + "'");
                _objDataPrint.Modify("t_ypje.text=" + "'" + _strTotalCost.ToString("0.00") + "'");

                #endregion

            }
            return _objDataPrint;

        }
        #endregion


        #region 打印机
        /// <summary>
        /// 取得打印机名称
        /// </summary>
        /// <param name="p_strRecipeType">处方类型</param>
        /// <returns>打印机名称</returns>
        private string m_strGetPrinterName(string p_strRecipeType)
        {
            // Returns Main.AidPrinter.PrinterName for types listed under
            // Main.AidPrinter.RecipeType, and Main.register.NurseRecipePrinterName for any other
            // type or when that list is empty.
            string _strPrinterName = string.Empty;
            bool _blnIsNurseRecipe = true;
            string _cfstr = clsXmlReader.m_mthNodeKeyValue("Main.AidPrinter.RecipeType", "value", XmlConfig.PrintConfig, true);
            if (!string.IsNullOrEmpty(_cfstr))
            {
                // After spaces are removed, the '+' split gives exact entries, so "2 + 5" matches
                // "2" and "5" but not "25".
                _cfstr = _cfstr.Replace(" ", "");
                string[] _cfarr = _cfstr.Split('+');
                List<String> _cflist = new List<string>(_cfarr);
                if (_cflist.Contains(p_strRecipeType))
                {
                    _blnIsNurseRecipe = false;
                    _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.AidPrinter.PrinterName", "value", XmlConfig.PrintConfig, true);
                }
            }
            // Taken when the type list is empty or does not include p_strRecipeType.
            if (_blnIsNurseRecipe)
            {
                _strPrinterName = clsXmlReader.m_mthNodeKeyValue("Main.register.NurseRecipePrinterName", "value", XmlConfig.PrintConfig, true);
            }
            return _strPrinterName;

        }
        #endregion
    }
}
