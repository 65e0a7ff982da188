/*
 * Fills Sybase DataWindow layouts with one outpatient recipe and sends them to print or to
 * preview. The recipe's two detail lists each drive their own layout: objPRDArr feeds
 * d_op_wmrecipe_print and objPRDArr2 feeds d_op_cmrecipe_print. Each layout gets the same header
 * text, one row per detail item and money totals computed from the items. A layout is built either
 * into a fresh DataStore or into a caller's DataWindowControl, and the control is refilled with
 * the second layout after the first has printed. The fixed settings in the nested
 * RecipePaperSetting are applied before every print or preview, and a layout whose list is null or
 * empty is skipped.
 */
using System;
using jalmeDor.Opd.ValueObject;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// Keeps the recipe and recipe type passed at construction; every builder reads them and none
    /// reassigns them.
    /// </summary>
    class clsRecipePrinter_OBDATIX
    {
        /// <summary>
        /// Neither argument is checked here. A null recipe makes each builder return null or false.
        /// A null recipe type fails at the first t_cflb modify once a list has items: the DataStore
        /// builders throw and the control builders return false.
        /// </summary>
        public clsRecipePrinter_OBDATIX(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
            : base()
        {
            _objRecipeVO = p_objRecipeVO;
            _objRecipeTypeVO = p_objRecipTypeVO;
        }

        /// <summary>
        /// Prints through newly built DataStores rather than an on-screen control.
        /// </summary>
        public void m_mthPrint()
        {
            m_mthPrint(null);
        }

        /// <summary>
        /// With a control, the control is filled with the first layout and printed, then refilled
        /// with the second layout and printed. Each Print must run before the next fill replaces
        /// the contents. Without a control, each layout gets its own DataStore. A layout with no
        /// items prints nothing.
        /// </summary>
        public void m_mthPrint(DataWindowControl p_dwc)
        {            
            if (p_dwc != null)
            {
                // False also covers any exception thrown while filling, in which case that layout
                // is quietly not printed.
                if (m_blnGetDataWindowControlWM(p_dwc))
                {
                    m_mthSetPrintProperties(ref p_dwc);
                    p_dwc.Print();
                }
                if (m_blnGetDataWindowControlCM(p_dwc))
                {
                    m_mthSetPrintProperties(ref p_dwc);
                    p_dwc.Print();
                }
            }
            else
            {
                // The same variable is reused for the second layout, because the first store is no
                // longer needed once it has printed.
                DataStore ds = null;
                ds = m_m_objGetDataStoreWM();
                if (ds != null)
                {
                    m_mthSetPrintProperties(ref ds);
                    ds.Print();
                }
                ds = m_objGetDataStoreCM();
                if (ds != null)
                {
                    m_mthSetPrintProperties(ref ds);
                    ds.Print();
                }
            }            
        }

        /// <summary>
        /// Shows a preview dialog for each non-empty layout in turn, with the same settings used
        /// for printing. The printer name passed in is the empty string from RecipePaperSetting.
        /// </summary>
        public void m_mthPreview()
        {
            string printerName = RecipePaperSetting.PrinterName;
            DataStore ds = null;

            ds = m_m_objGetDataStoreWM();
            if (ds != null)
            {
                m_mthSetPrintProperties(ref ds);
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(ds, printerName, 2);
            }
            ds = m_objGetDataStoreCM();
            if (ds != null)
            {
                m_mthSetPrintProperties(ref ds);
                jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(ds, printerName, 2);
            }
        }

        /// <summary>
        /// Returns null when there is no recipe or objPRDArr is null or empty. Otherwise returns a
        /// new DataStore on d_op_wmrecipe_print holding header text, one row per item and the money
        /// total. Exceptions from unparsable numbers or a null recipe type are not caught here,
        /// unlike in the control variant.
        /// </summary>
        public DataStore m_m_objGetDataStoreWM()
        {
            DataStore ds = null;

            if (_objRecipeVO == null || _objRecipeVO.objPRDArr == null || _objRecipeVO.objPRDArr.Count == 0)
                return ds;
            ds = new DataStore();
            ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            if (_objRecipeVO.objPRDArr.Count > 0)
            {
                ds.DataWindowObject = "d_op_wmrecipe_print";
                // The barcode picture is the image path produced for the recipe ID, or an empty
                // path if producing it failed.
                ds.Modify("p_barcode.filename = '" + m_strMarkBarCode(_objRecipeVO.m_strRecipeID) + "'");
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
                // The insurance ID is filled only when m_strGOVCARD is blank or null.
                if (string.IsNullOrWhiteSpace(_objRecipeVO.m_strGOVCARD))
                {
                    ds.Modify("t_ybkh.text='" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                // Address and m_strPhotoNo share one text object, joined by a slash; address A and
                // number 123 print as A/123.
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo+ "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID+ "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                int cout = _objRecipeVO.objPRDArr.Count;
                clsOutpatientPrintRecipeDetail_VO objItem = null;
                int i = 0;
                double m_dblPrice = 0;
                for (i = 0; i < cout; i++)
                {
                    objItem = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    // InsertRow(0) appends after the last row, so the rows keep the list's order.
                    int row = ds.InsertRow(0);
                    ds.SetItemString(row, "fh", objItem.m_strRowNo);
                    ds.SetItemString(row, "ypmc", objItem.m_strChargeName);
                    ds.SetItemString(row, "gg", objItem.m_strSpec);
                    // Count and unit are joined with no separator; "2" and "box" give 2box.
                    ds.SetItemString(row, "zl", objItem.m_strCount + objItem.m_strUnit);
                    ds.SetItemString(row, "dj", objItem.m_strPrice);
                    // The sum price string is parsed and shown with two decimals, so "3.5" becomes
                    // 3.50. A null string parses as 0, and non-numeric text throws
                    // FormatException.
                    ds.SetItemString(row, "je", (Convert.ToDouble(objItem.m_strSumPrice)).ToString("0.00"));
                    // Builds dosage, the literal /次, usage and frequency, separated by commas;
                    // dosage 2, usage oral and frequency tid give 2/次,oral,tid.
                    string str = objItem.m_strDosage + "/次," + objItem.m_strUsage + "," + objItem.m_strFrequency;
                    // A non-blank m_strResult is appended after another comma, whether or not the
                    // usage contains 皮试.
                    if (objItem.m_strResult != null && objItem.m_strResult.Trim() != "")
                    {
                        if (objItem.m_strUsage.Trim().Contains("皮试"))
                        {
                            str = str +","+ objItem.m_strResult;
                        }
                        else
                        {
                            str = str +"," + objItem.m_strResult;
                        }
                    }
                    ds.SetItemString(row, "yf", str);
                    ds.SetItemString(row, "xxyf", objItem.m_strUsageDetail);
                    // The total adds the unrounded parsed sums and is rounded once at the end. Two
                    // items of 1.114 show 1.11 each in their rows, but the footer shows 2.23.
                    m_dblPrice += Convert.ToDouble(objItem.m_strSumPrice);
                }
                // The store name is taken only from the first detail item.
                ds.Modify("t_medname.text='" + ((clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[0]).m_strMedStoreName + "'");
                ds.Modify("t_ypje.text='" + m_dblPrice.ToString("0.00") + "'");
            }
            return ds;
        }
        /// <summary>
        /// Returns null when objPRDArr2 is null or empty. Otherwise builds d_op_cmrecipe_print with
        /// the shared header fields plus t_zjyf, per-item quantities divided by m_strTimes, and two
        /// totals. Its library list comes from the lookup that also takes the layout name.
        /// </summary>
        public DataStore m_objGetDataStoreCM()
        {
            DataStore ds = null;
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr2 == null || _objRecipeVO.objPRDArr2.Count == 0)
                return ds;
            ds = new DataStore();
            ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");
            if (_objRecipeVO.objPRDArr2.Count > 0)
            {
                ds.DataWindowObject = "d_op_cmrecipe_print";
                ds.Modify("p_barcode.filename = '" + m_strMarkBarCode(_objRecipeVO.m_strRecipeID) + "'");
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
                ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                // Only this layout receives t_zjyf, taken from m_strHerbalmedicineUsage.
                ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");
                int cout = _objRecipeVO.objPRDArr2.Count;
                clsOutpatientPrintRecipeDetail_VO objItem = null;
                int i = 0;
                int cout2 = 0;
                double m_dblPrice = 0;
                double m_dblpriceMedTot = 0;
                for (i = 0; i < cout; i++)
                {
                    objItem = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                    int row = ds.InsertRow(0);
                    ds.SetItemString(row, "fh", objItem.m_strRowNo);
                    ds.SetItemString(row, "ypmc", objItem.m_strChargeName);
                    ds.SetItemString(row, "gg", objItem.m_strSpec);
                    // Quantity is the item's total count divided by m_strTimes, written with
                    // default double formatting and followed by the unit. A count of 30 with times
                    // 3 gives 10 plus the unit; 10 over 3 prints many unrounded decimals.
                    ds.SetItemString(row, "zl", (Convert.ToDouble(Convert.ToDouble(objItem.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes))).ToString() + objItem.m_strUnit);
                    ds.SetItemString(row, "dj", objItem.m_strPrice);
                    ds.SetItemString(row, "je", (Convert.ToDouble(objItem.m_strSumPrice)).ToString("0.00"));
                    ds.SetItemString(row, "yf", objItem.m_strUsage);
                    // t_dfje adds unit price times that divided quantity, so price 0.5 with count
                    // 30 and times 3 adds 5. t_ypje separately adds the items' sum prices as
                    // stored.
                    m_dblpriceMedTot += Convert.ToDouble(objItem.m_strPrice) * Convert.ToDouble(Convert.ToDouble(objItem.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                    m_dblPrice += Convert.ToDouble(objItem.m_strSumPrice);
                }
                // t_fs shows m_strTimes as the raw string.
                ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                cout2 = Convert.ToInt16(_objRecipeVO.m_strTimes);
                ds.Modify("t_dfje.text='" + m_dblpriceMedTot.ToString("0.00") + "'");
                ds.Modify("t_ypje.text='" + m_dblPrice.ToString("0.00") + "'");
            }
            return ds;
        }
        /// <summary>
        /// Fills a caller's control with d_op_wmrecipe_print and returns true on success. False
        /// means the list was null or empty, or some step threw, and the exception is swallowed.
        /// Unlike the DataStore builder, the usage column here never gets the m_strResult suffix.
        /// </summary>
        public bool m_blnGetDataWindowControlWM(DataWindowControl ds)
        {
            bool flag = false;
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr == null || _objRecipeVO.objPRDArr.Count == 0)
                return flag;
            try
            {
                if (_objRecipeVO.objPRDArr.Count > 0)
                {

                    ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
                    // The layout name is cleared before being set, and Reset drops any rows left
                    // in the control, because the same control may have just held the other
                    // layout.
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_wmrecipe_print";
                    ds.Reset();
                    // Redraw stays off during the many modifies and row inserts; SetRedrawOn and
                    // Refresh then repaint once at the end.
                    ds.SetRedrawOff();
                    ds.Modify("p_barcode.filename = '" + m_strMarkBarCode(_objRecipeVO.m_strRecipeID) + "'");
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
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    int cout = _objRecipeVO.objPRDArr.Count;
                    clsOutpatientPrintRecipeDetail_VO objItem = null;
                    int i = 0;
                    double m_dblPrice = 0;
                    for (i = 0; i < cout; i++)
                    {
                        objItem = _objRecipeVO.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                        int row = ds.InsertRow(0);
                        ds.SetItemString(row, "fh", objItem.m_strRowNo);
                        ds.SetItemString(row, "ypmc", objItem.m_strChargeName);
                        ds.SetItemString(row, "gg", objItem.m_strSpec);
                        ds.SetItemString(row, "zl", objItem.m_strCount + objItem.m_strUnit);
                        ds.SetItemString(row, "dj", objItem.m_strPrice);
                        ds.SetItemString(row, "je", (Convert.ToDouble(objItem.m_strSumPrice)).ToString("0.00"));
                        ds.SetItemString(row, "yf", objItem.m_strDosage + "/次," + objItem.m_strUsage + "," + objItem.m_strFrequency);
                        ds.SetItemString(row, "xxyf", objItem.m_strUsageDetail);
                        m_dblPrice += Convert.ToDouble(objItem.m_strSumPrice);
                    }
                    ds.Modify("t_medname.text='" + ((clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[0]).m_strMedStoreName + "'");
                    ds.Modify("t_ypje.text='" + m_dblPrice.ToString("0.00") + "'");
                    ds.SetRedrawOn();
                    ds.Refresh();
                    // True is reached only after every modify and every row succeeded.
                    flag = true;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the control variant for d_op_wmrecipe_print, but reads objPRDArr2 and adds the
        /// divided quantities, t_zjyf, t_fs and both totals, as the DataStore builder for this
        /// layout does. Any failure returns false instead of throwing.
        /// </summary>
        public bool m_blnGetDataWindowControlCM(DataWindowControl ds)
        {
            bool flag = false;
            if (_objRecipeVO == null || _objRecipeVO.objPRDArr2 == null || _objRecipeVO.objPRDArr2.Count == 0)
                return flag;
            try
            {
                if (_objRecipeVO.objPRDArr2.Count > 0)
                {
                    ds.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_cmrecipe_print";
                    ds.Reset();
                    ds.SetRedrawOff();
                    ds.Modify("p_barcode.filename = '" + m_strMarkBarCode(_objRecipeVO.m_strRecipeID) + "'");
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
                    ds.Modify("t_zd.text='" + _objRecipeVO.m_strdiagnose + "'");
                    ds.Modify("t_cfh.text='" + _objRecipeVO.m_strRecipeID + "'");
                    ds.Modify("t_dz.text='" + _objRecipeVO.m_strAddress + "/" + _objRecipeVO.m_strPhotoNo + "'");
                    ds.Modify("t_ys.text='" + _objRecipeVO.m_strDiagDrName + "'");
                    ds.Modify("t_ysbh.text='" + _objRecipeVO.m_strRecordEmpID + "'");
                    ds.Modify("t_pyys.text='" + _objRecipeVO.m_strTreatEmpName + "'");
                    ds.Modify("t_fyys.text='" + _objRecipeVO.m_strSendEmpName + "'");
                    ds.Modify("t_sfz.text='" + _objRecipeVO.m_strIDcardno + "'");
                    ds.Modify("t_zjyf.text='" + _objRecipeVO.m_strHerbalmedicineUsage + "'");
                    int cout = _objRecipeVO.objPRDArr2.Count;
                    clsOutpatientPrintRecipeDetail_VO objItem = null;
                    int i = 0;
                    int cout2 = 0;
                    double m_dblPrice = 0;
                    double m_dblpriceMedTot = 0;
                    for (i = 0; i < cout; i++)
                    {
                        objItem = _objRecipeVO.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        int row = ds.InsertRow(0);
                        ds.SetItemString(row, "fh", objItem.m_strRowNo);
                        ds.SetItemString(row, "ypmc", objItem.m_strChargeName);
                        ds.SetItemString(row, "gg", objItem.m_strSpec);
                        ds.SetItemString(row, "zl", (Convert.ToDouble(Convert.ToDouble(objItem.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes))).ToString() + objItem.m_strUnit);
                        ds.SetItemString(row, "dj", objItem.m_strPrice);
                        ds.SetItemString(row, "je", (Convert.ToDouble(objItem.m_strSumPrice)).ToString("0.00"));
                        ds.SetItemString(row, "yf", objItem.m_strUsage);
                        m_dblpriceMedTot += Convert.ToDouble(objItem.m_strPrice) * Convert.ToDouble(Convert.ToDouble(objItem.m_strCount) / Convert.ToDouble(_objRecipeVO.m_strTimes));
                        m_dblPrice += Convert.ToDouble(objItem.m_strSumPrice);
                    }
                    ds.Modify("t_fs.text='" + _objRecipeVO.m_strTimes + "'");
                    cout2 = Convert.ToInt16(_objRecipeVO.m_strTimes);
                    ds.Modify("t_dfje.text='" + m_dblpriceMedTot.ToString("0.00") + "'");
                    ds.Modify("t_ypje.text='" + m_dblPrice.ToString("0.00") + "'");
                    ds.SetRedrawOn();
                    ds.Refresh();
                    flag = true;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }


        /// <summary>
        /// Fixed print settings that both m_mthSetPrintProperties overloads copy onto their target.
        /// </summary>
        private struct RecipePaperSetting
        {

            /// <summary>
            /// Returns an empty string, and this is the printer name that every print and preview
            /// receives.
            /// </summary>
            public static string PrinterName
            {
                get
                {
                    string PrinterName = string.Empty;
                    
                    return PrinterName;
                }
            }

            /// <summary>
            /// Every target is set to portrait orientation, 2 copies and paper size 11.
            /// </summary>
            public const PrintProperties.PrintOrientation Orientation = PrintProperties.PrintOrientation.PORTRAIT;
            public const int Copies = 2;
            public const int PaperSize = 11;
        }

        /// <summary>
        /// 条码转换图片
        /// </summary>
        /// <param name="p_strBardCode">条码</param> 
        private string m_strMarkBarCode(string p_strBardCode)
        {
            // The path starts empty and is filled through CreateCode39's ref argument from the
            // recipe ID passed in.
            string imagepath = "";
            try
            {
                jalmeDor.Opd.Base.Gui.clsOpdPublic o = new jalmeDor.Opd.Base.Gui.clsOpdPublic();
                o.CreateCode39(p_strBardCode, ref imagepath);                
                o = null;
            }
            catch
            {
                // Any exception gives an empty path, so the recipe still prints without the
                // picture instead of failing.
                imagepath = "";
            }
            return imagepath;
        }

        /// <summary>
        /// Copies RecipePaperSetting onto a control. The ref parameter is never reassigned, so the
        /// caller's variable is unchanged.
        /// </summary>
        private void m_mthSetPrintProperties(ref DataWindowControl p_objDataWindow)
        {
            p_objDataWindow.PrintProperties.PrinterName =RecipePaperSetting.PrinterName;
            p_objDataWindow.PrintProperties.Orientation = RecipePaperSetting.Orientation;
            p_objDataWindow.PrintProperties.Copies = RecipePaperSetting.Copies;
            p_objDataWindow.PrintProperties.PaperSize = RecipePaperSetting.PaperSize;
        }

        /// <summary>
        /// DataStore twin of the overload above, applying identical settings.
        /// </summary>
        private void m_mthSetPrintProperties(ref DataStore p_objDataWindow)
        {
            p_objDataWindow.PrintProperties.PrinterName =RecipePaperSetting.PrinterName;
            p_objDataWindow.PrintProperties.Orientation = RecipePaperSetting.Orientation;
            p_objDataWindow.PrintProperties.Copies = RecipePaperSetting.Copies;
            p_objDataWindow.PrintProperties.PaperSize = RecipePaperSetting.PaperSize;
        }

        /// <summary>
        /// Recipe header data and both detail lists, read by every builder and preview.
        /// </summary>
        clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        clsRecipeType_VO _objRecipeTypeVO = null;
    }
}
