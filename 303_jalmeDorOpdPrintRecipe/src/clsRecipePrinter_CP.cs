/*
 * Builds Sybase DataWindow DataStores for an outpatient recipe and prints or previews them.
 * m_m_objGetDataStoreWM fills one store mainly from the objPRDArr detail list, and
 * m_objGetDataStoreCM fills another from objPRDArr2. Both builders pick a DataWindow object from
 * the _i/_index pair, fill the header through Modify calls from the shared recipe VO, and number
 * detail rows into pages with m_mthSetPageNo. They then insert one row per detail item or per row
 * of _dtbTC. m_mthSetPageNo writes m_strRowNo and m_intPageNo back into the VO's items, so later
 * builds see those values. m_mthPrint and m_mthPreview build the first store before the second and
 * skip any that comes back null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using System.Collections;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 处方打印
    /// </summary>
    class clsRecipePrinter_CP
    {
        /// <summary>
        /// Mode value compared with 0, 1 and 2. Together with _index it picks the DataWindow object
        /// and which fill branch runs in both builders. It stays 0 when the two-argument
        /// constructor is used.
        /// </summary>
        private int _i;
        /// <summary>
        /// Compared only with "0" and "1". Any other value, including the null left by the
        /// two-argument constructor, falls through to the default templates.
        /// </summary>
        private string _index;
        private clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        private clsRecipeType_VO _objRecipeTypeVO = null;
        /// <summary>
        /// Rows read by the _i/_index branches. The _index "1" branches of m_m_objGetDataStoreWM
        /// read only row 0, so it must have a row there. The other _dtbTC branches insert one
        /// DataStore row per table row.
        /// </summary>
        private DataTable _dtbTC = null;
        /// <summary>
        /// Optional. When it is null, the inner loops of the _index "0" branches add nothing, and
        /// dchc shows 0.00.
        /// </summary>
        private DataTable _dtb5QT = null;
        /// <summary>
        /// Set by the caller before building. When it is true and system setting 0222 returns "0",
        /// every amount column and the total are written as empty text.
        /// </summary>
        public bool IsPackgeFlag = false;

        /// <summary>
        /// 西药处方笺、成药处方笺打印类的构造函数
        /// </summary>
        /// <param name="p_objRecipeVO"></param>
        /// <param name="p_objRecipTypeVO"></param>
        public clsRecipePrinter_CP(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO)
        {
            // Leaves _i at 0 and _index and both tables null, so both builders use their default
            // templates and fill only from the VO detail lists.
            this._objRecipeVO = p_objRecipeVO;
            this._objRecipeTypeVO = p_objRecipTypeVO;
        }
        /// <summary>
        /// Used for the _dtbTC layouts. dtb supplies the rows read by the _i/_index branches, and
        /// dtb5QT, when given, feeds the dchc and hjzh totals.
        /// </summary>
        public clsRecipePrinter_CP(clsOutpatientPrintRecipe_VO p_objRecipeVO, clsRecipeType_VO p_objRecipTypeVO, DataTable dtb, int i,
            string index, DataTable dtb5QT = null)
        {
            this._objRecipeVO = p_objRecipeVO;
            this._objRecipeTypeVO = p_objRecipTypeVO;
            this._dtbTC = dtb;
            this._dtb5QT = dtb5QT;
            this._i = i;
            this._index = index;
        }
       
        /// <summary>
        /// 打印西药处方笺
        /// </summary>
        public void m_mthPrint()
        {
            // Prints with no control, so each store prints itself and the configured printer name
            // is never applied to it.
            m_mthPrint(null);
        }

        /// <summary>
        /// When p_dwc is given, each built store is copied into that control by recreating the
        /// control from the store's syntax and full state, and the control prints. Otherwise the
        /// store prints on its own. The first store is printed before the second is built.
        /// </summary>
        public void m_mthPrint(DataWindowControl p_dwc)
        {
            DataStore dwstTemp = null;
            //处方打印机名称
            string strRecipeNumPrinterName = m_strGetPrinterName();
            //开始打印西药处方笺
            dwstTemp = this.m_m_objGetDataStoreWM();
            if (dwstTemp != null)
            {
                //编辑打印按钮时打印
                if (p_dwc!=null)
                {
                    // An empty configured name leaves the control's current printer as it is.
                    if (strRecipeNumPrinterName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = strRecipeNumPrinterName;
                    }
                    // Create replaces the control's definition with the store's syntax before
                    // SetFullState copies the store's state into it. CalculateGroups then
                    // recomputes group breaks on the copied rows before printing.
                    p_dwc.Create(dwstTemp.Describe("datawindow.syntax"));
                    p_dwc.SetFullState(dwstTemp.GetFullState());
                    p_dwc.CalculateGroups();
                    p_dwc.Refresh();
                    p_dwc.Print(false);
                }
                else
                { //其他时候打印
                    dwstTemp.Print();
                }
            }
            //开始打印成药处方笺
            dwstTemp = this.m_objGetDataStoreCM();
            if (dwstTemp != null)
            {
                if (p_dwc != null)
                {
                    if (strRecipeNumPrinterName != string.Empty)
                    {
                        p_dwc.PrintProperties.PrinterName = strRecipeNumPrinterName;
                    }
                    p_dwc.Create(dwstTemp.Describe("datawindow.syntax"));
                    p_dwc.SetFullState(dwstTemp.GetFullState());
                    p_dwc.CalculateGroups();
                    p_dwc.Refresh();
                    p_dwc.Print(false);
                }
                else
                {
                    dwstTemp.Print();
                }
            }
        }

        /// <summary>
        /// 预览打印西药处方笺
        /// </summary>
        public void m_mthPreview()
        {
            // Each non-null store is shown in its own preview dialog in turn. Unlike m_mthPrint,
            // the configured printer name is assigned even when it is empty.
            DataStore dwstTemp = null;

            dwstTemp = this.m_m_objGetDataStoreWM();
            if (dwstTemp != null)
            {
                dwstTemp.PrintProperties.PrinterName = this.m_strGetPrinterName();
            }
            if (dwstTemp != null) clsOpdPublic.m_mthShowPreviewDialog(dwstTemp);

            //开始打印成药处方笺
            dwstTemp = this.m_objGetDataStoreCM();
            if (dwstTemp != null)
            {
                dwstTemp.PrintProperties.PrinterName = this.m_strGetPrinterName();
                clsOpdPublic.m_mthShowPreviewDialog(dwstTemp);
            }
        }

        /// <summary>
        /// 预览打印处方
        /// </summary>
        /// <param name="i"></param>
        public void m_mthPreview(int i)
        {
            // Only the objPRDArr store is built here. It is shown only when i is 2; any other
            // value builds it and then discards it.
            DataStore dwstTemp = null;
            dwstTemp = this.m_m_objGetDataStoreWM();
            if (i == 2)
            {
                if (dwstTemp != null) clsOpdPublic.m_mthShowPreviewDialog(dwstTemp);
            }
        }

        /// <summary>
        /// 通过DataWindow打印西药处方 //S0035648700 by 用药说明问题
        /// </summary>
        /// <returns>返回DataWindow对象</returns>
        public DataStore m_m_objGetDataStoreWM()
        {
            // Returns null when there is nothing to print. Because && binds tighter than ||, the
            // store is built when the VO exists with a non-empty objPRDArr, or whenever _i is 2.
            DataStore dwstRecipe = null;
            // Read once and tested against "0" together with IsPackgeFlag wherever an amount is
            // written.
            string isPriceEffect = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0222", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (_objRecipeVO != null && _objRecipeVO.objPRDArr != null && _objRecipeVO.objPRDArr.Count != 0 || _i == 2)
            { }
            else
            {
                return dwstRecipe;
            }
            dwstRecipe = new DataStore();
            //读取自定义用法
            List<string> lstMyDefineUsageId = new List<string>();
            // System parameter 1105 is split on ';' and empty tokens are dropped, so "a;;b" yields
            // the two IDs a and b. Items whose usage ID is in this list print only their usage
            // detail text.
            string[] str = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "1105"), ';').ToArray();
            if (str != null && str.Length != 0)
            {
                foreach (string s in str)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        lstMyDefineUsageId.Add(s);
                    }
                }
            }
            // Default library. The fallback template branch below replaces it with a dynamic
            // library for d_op_recipept_cp.
            dwstRecipe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            int i;
            i = 0;
            // _objRecipeTypeVO must be non-null, and TYPE_INT must convert to int, or this throws
            // before any content is set.
            int recipeType = Convert.ToInt32(_objRecipeTypeVO.TYPE_INT);
            // _i 1 and _i 2 map to the same templates: _index "1" takes d_op_recipept_xytc and "0"
            // takes d_op_recipept_0_xytc. Every other pair, including _i 0, uses d_op_recipept_cp.
            if (_i == 1 && _index == "1")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_xytc";
            }
            else if (_i == 1 && _index == "0")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_0_xytc";
            }
            else if (_i == 2 && _index == "0")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_0_xytc";
            }
            else if (_i == 2 && _index == "1")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_xytc";
            }
            else
            {
                dwstRecipe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_recipept_cp");
                dwstRecipe.DataWindowObject = "d_op_recipept_cp";
            }

            #region 处方笺头部信息
            //医院名称
            dwstRecipe.Modify("t_1.text = '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
            // Types 0 to 5 set only the type label. Type 6 hides the label and replaces the title
            // set just above. Any other value keeps the template's label.
            switch (recipeType)
            {
                case (0):
                    dwstRecipe.Modify("t_recipetype.text = '普通'");
                    break;
                case (1):
                    dwstRecipe.Modify("t_recipetype.text = '儿科'");
                    break;
                case (2):
                    dwstRecipe.Modify("t_recipetype.text = '急诊'");
                    break;
                case (3):
                    dwstRecipe.Modify("t_recipetype.text = '麻醉'");
                    break;
                case (4):
                    dwstRecipe.Modify("t_recipetype.text = '精一'");
                    break;
                case (5):
                    dwstRecipe.Modify("t_recipetype.text = '精二'");
                    break;
                case (6):
                    dwstRecipe.Modify("t_recipetype.visible = false");
                    dwstRecipe.Modify("t_1.text = '东莞市社会保险门诊专用处方笺'");
                    break;
                default:
                    break;
            }

            //费别
            if (_objRecipeVO.m_strPayType == "0")
            {
                //自费
                dwstRecipe.Modify("t_35.text = '√'");
            }
            else if (_objRecipeVO.m_strPayType == "1")
            {
                //医保
                dwstRecipe.Modify("t_33.text = '√'");
                // Only pay types "1" and "2" fill the card number field, from m_strGOVCARD and
                // m_strINSURANCEID respectively. "0" and any other value just tick their box.
                dwstRecipe.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");
            }
            else if (_objRecipeVO.m_strPayType == "2")
            {
                //社保
                dwstRecipe.Modify("t_37.text = '√'");
                dwstRecipe.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
            }
            else
            {
                //其他
                dwstRecipe.Modify("t_39.text = '√'");
            }
            dwstRecipe.Modify("t_hzfb.text = '" + _objRecipeVO.m_strPatientType + "'");
            dwstRecipe.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");
            //患者姓名
            dwstRecipe.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");
            //性别
            if (_objRecipeVO.m_strSex.Trim() == "男")
            {
                // The two checks are independent, so a value other than these two ticks neither
                // box. m_strSex must be non-null because Trim is called on it.
                dwstRecipe.Modify("t_46.text = '√'");
            }
            if (_objRecipeVO.m_strSex.Trim() == "女")
            {
                dwstRecipe.Modify("t_45.text = '√'");
            }
            //年龄
            dwstRecipe.Modify("t_nl.text = '" + _objRecipeVO.m_strAge + "'");
            //卡号
            dwstRecipe.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
            //科室
            dwstRecipe.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
            //诊断
            dwstRecipe.Modify("t_zd.text = '" + _objRecipeVO.m_strdiagnose + "'");
            //开立日期
            dwstRecipe.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
            // m_strPrintDate is parsed once per part. Text that Convert.ToDateTime cannot read
            // throws FormatException before any rows are added, and a null string yields 1, 1 and
            // 1.
            dwstRecipe.Modify("t_3.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
            dwstRecipe.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");

            //住址
            dwstRecipe.Modify("t_dz.text = '" + _objRecipeVO.m_strAddress + "'");
            #endregion
            // When system parameter 9716 returns "1", t_15 and t_dz are hidden in every layout of
            // this builder. The other builder applies this only in its default branch.
            bool blnIsHerbalmedicineRecipe = (clsGlobalParameterSettingTool.s_strGetSysParameter("9716", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1");
            //判断是否打印中药房地址，电话
            if (blnIsHerbalmedicineRecipe)
            {
                dwstRecipe.Modify("t_15.visible=false");
                dwstRecipe.Modify("t_dz.visible=false");
            }

            // Writes page numbers into the objPRDArr items in place, before they are copied into
            // rows, so each row's pageno is known when it is inserted. It runs even in the _dtbTC
            // branches, which do not read objPRDArr.
            m_mthSetPageNo(ref _objRecipeVO.objPRDArr);

            if (_i == 1 && _index == "1")
            {
                // InsertRow(0) appends a row at the end and returns its number, which every
                // SetItem call that follows in the block addresses.
                i = dwstRecipe.InsertRow(0);
                // Fills one summary row from the first _dtbTC row only. discount and 总价 are
                // formatted to two places and throw if they do not convert to decimal.
                dwstRecipe.SetItemString(i, "tcname", _dtbTC.Rows[0]["recipename_chr"].ToString());
                dwstRecipe.SetItemString(i, "tcyouxiaoqi", _dtbTC.Rows[0]["validity_count_int"].ToString());
                dwstRecipe.SetItemString(i, "tczheko", Convert.ToDecimal(_dtbTC.Rows[0]["discount"]).ToString("0.00"));
                dwstRecipe.SetItemString(i, "tcshuliang", _dtbTC.Rows[0]["sumnumber"].ToString());
                if (IsPackgeFlag && isPriceEffect == "0")
                    dwstRecipe.SetItemString(i, "tcjine", "");
                else
                    dwstRecipe.SetItemString(i, "tcjine", Convert.ToDecimal(_dtbTC.Rows[0]["总价"]).ToString("0.00"));
            }
            else if (_i == 2 && _index == "1")
            {
                i = dwstRecipe.InsertRow(0);
                dwstRecipe.SetItemString(i, "tcname", _dtbTC.Rows[0]["recipename_chr"].ToString());
                dwstRecipe.SetItemString(i, "tcyouxiaoqi", _dtbTC.Rows[0]["validity_count_int"].ToString());
                dwstRecipe.SetItemString(i, "tczheko", Convert.ToDecimal(_dtbTC.Rows[0]["discount"]).ToString("0.00"));
                dwstRecipe.SetItemString(i, "tcshuliang", _dtbTC.Rows[0]["sumnumber"].ToString());
                if (IsPackgeFlag && isPriceEffect == "0")
                    dwstRecipe.SetItemString(i, "tcjine", "");
                else
                    dwstRecipe.SetItemString(i, "tcjine", Convert.ToDecimal(_dtbTC.Rows[0]["总价"]).ToString("0.00"));
            }
            else if (_i == 1 && _index == "0")
            {
                // _decp accumulates _dtb5QT amounts and _decp1 accumulates _dtbTC amounts across
                // the whole loop, so each inserted row shows running totals rather than values for
                // that row alone.
                decimal _decp = 0;
                decimal _decp1 = 0;
                for (int a = 0; a < _dtbTC.Rows.Count; a++)
                {
                    // The amount is price × discount_num/100 × discount_dec/100. For example,
                    // price 200, discount_num 80 and discount_dec 100 give 200 × 0.8 × 1 = 160.00.
                    decimal _decTCJE = (Convert.ToDecimal(_dtbTC.Rows[a]["item_price_dec"]) *
                                     Convert.ToDecimal(_dtbTC.Rows[a]["discount_num"]) / 100 *
                                    Convert.ToDecimal(_dtbTC.Rows[a]["discount_dec"]) / 100);
                    i = dwstRecipe.InsertRow(0);
                    dwstRecipe.SetItemString(i, "tccf", _dtbTC.Rows[a]["recipename_chr"].ToString());
                    dwstRecipe.SetItemString(i, "tcnr", _dtbTC.Rows[a]["itemname_vchr"].ToString());
                    dwstRecipe.SetItemString(i, "tcyxq", _dtbTC.Rows[a]["validity_count_int"].ToString());
                    dwstRecipe.SetItemString(i, "tczk", _dtbTC.Rows[a]["discount_num"].ToString());
                    dwstRecipe.SetItemString(i, "tcsl", _dtbTC.Rows[a]["sumnum"].ToString());
                    if (IsPackgeFlag && isPriceEffect == "0")
                        dwstRecipe.SetItemString(i, "tcje", "");
                    else
                        dwstRecipe.SetItemString(i, "tcje", _decTCJE.ToString("0.00"));
                    // Adds the amount after rounding it to two places, so _decp1 equals the sum of
                    // the tcje values already printed.
                    _decp1 += Convert.ToDecimal(_decTCJE.ToString("0.00"));
                    // Runs again for every _dtbTC row and adds the whole _dtb5QT sum each time.
                    // With two _dtbTC rows and a _dtb5QT sum of 10, dchc shows 10.00 on the first
                    // row and 20.00 on the second.
                    for (int b = 0; _dtb5QT != null && b < _dtb5QT.Rows.Count; b++)
                    {
                        _decp += (Convert.ToDecimal(_dtb5QT.Rows[b]["item_price_dec"]) *
                                        Convert.ToDecimal(_dtb5QT.Rows[b]["discount_num"]) / 100 *
                                        Convert.ToDecimal(_dtb5QT.Rows[b]["discount_dec"]) / 100);
                    }
                    if (IsPackgeFlag && isPriceEffect == "0")
                        dwstRecipe.SetItemString(i, "dchc", "");
                    else
                    {
                        dwstRecipe.SetItemString(i, "dchc", _decp.ToString("0.00"));
                        // hjzh is the running _dtb5QT total plus the running _dtbTC total at this
                        // row.
                        dwstRecipe.SetItemString(i, "hjzh", (_decp + _decp1).ToString("0.00"));
                    }
                }
            }
            else if (_i == 2 && _index == "0")
            {
                decimal _decp = 0;
                decimal _decp1 = 0;

                for (int a = 0; a < _dtbTC.Rows.Count; a++)
                {
                    decimal _decTCJE = (Convert.ToDecimal(_dtbTC.Rows[a]["item_price_dec"]) *
                                         Convert.ToDecimal(_dtbTC.Rows[a]["discount_num"]) / 100 *
                                        Convert.ToDecimal(_dtbTC.Rows[a]["discount_dec"]) / 100);
                    i = dwstRecipe.InsertRow(0);
                    dwstRecipe.SetItemString(i, "tccf", _dtbTC.Rows[a]["recipename_chr"].ToString());
                    dwstRecipe.SetItemString(i, "tcnr", _dtbTC.Rows[a]["itemname_vchr"].ToString());
                    dwstRecipe.SetItemString(i, "tcyxq", _dtbTC.Rows[a]["validity_count_int"].ToString());
                    dwstRecipe.SetItemString(i, "tczk", _dtbTC.Rows[a]["discount_num"].ToString());
                    dwstRecipe.SetItemString(i, "tcsl", _dtbTC.Rows[a]["sumnum"].ToString());
                    if (IsPackgeFlag && isPriceEffect == "0")
                        dwstRecipe.SetItemString(i, "tcje", "");
                    else
                        dwstRecipe.SetItemString(i, "tcje", _decTCJE.ToString("0.00"));
                    // Adds the unrounded amount, unlike the _i 1 branch, so hjzh here can differ
                    // by rounding from the sum of the printed tcje values.
                    _decp1 += Convert.ToDecimal(_decTCJE);
                    for (int b = 0; _dtb5QT != null && b < _dtb5QT.Rows.Count; b++)
                    {
                        _decp += (Convert.ToDecimal(_dtb5QT.Rows[b]["item_price_dec"]) *
                                        Convert.ToDecimal(_dtb5QT.Rows[b]["discount_num"]) / 100 *
                                        Convert.ToDecimal(_dtb5QT.Rows[b]["discount_dec"]) / 100);
                    }
                    if (_dtbTC.Rows.Count > 0)
                    {
                        if (IsPackgeFlag && isPriceEffect == "0")
                            dwstRecipe.SetItemString(i, "dchc", "");
                        else
                        {
                            dwstRecipe.SetItemString(i, "dchc", _decp.ToString("0.00"));
                            dwstRecipe.SetItemString(i, "hjzh", (_decp + _decp1).ToString("0.00"));
                        }
                    }

                }
            }
            else
            {
                // Default branch: one row per objPRDArr item, with the page number from
                // m_mthSetPageNo carried into the pageno column.
                foreach (clsOutpatientPrintRecipeDetail_VO _objTmp in this._objRecipeVO.objPRDArr)
                {
                    i = dwstRecipe.InsertRow(0);
                    //行号
                    dwstRecipe.SetItemString(i, "fh", _objTmp.m_strRowNo);
                    //药品名称
                    dwstRecipe.SetItemString(i, "ypmc", _objTmp.m_strChargeName);
                    //规格
                    dwstRecipe.SetItemString(i, "gg", _objTmp.m_strStandard);
                    //数量
                    dwstRecipe.SetItemString(i, "count", _objTmp.m_strCount);
                    //单位
                    dwstRecipe.SetItemString(i, "unit", _objTmp.m_strUnit);
                    //如果自定义用法，则只显示用法对应详细描述
                    if (lstMyDefineUsageId.Contains(_objTmp.m_strUsageId))
                    {
                        // For a custom usage, only the usage detail fills the usage column; dosage
                        // and usagedetail stay unset for this row.
                        dwstRecipe.SetItemString(i, "usage", _objTmp.m_strUsageDetail);
                    }
                    else
                    {
                        //剂量
                        dwstRecipe.SetItemString(i, "dosage", _objTmp.m_strDosage);
                        //用法
                        dwstRecipe.SetItemString(i, "usage", _objTmp.m_strUsage);
                        // An empty detail leaves usagedetail blank; otherwise the detail is
                        // prefixed with the 【详细用法】 label. A null detail does not equal "", so it
                        // prints the label alone.
                        dwstRecipe.SetItemString(i, "usagedetail", _objTmp.m_strUsageDetail == "" ? "" : "【详细用法】:" + _objTmp.m_strUsageDetail);
                    }
                    //频次
                    dwstRecipe.SetItemString(i, "freq", _objTmp.m_strFrequency);
                    //金额
                    dwstRecipe.SetItemString(i, "price", _objTmp.m_strSumPrice);
                    //用量描述
                    if (_objTmp.m_strDays == "0" || String.IsNullOrEmpty(_objTmp.m_strDays))
                    {
                        // Days of "0", null or empty show the frequency alone. Otherwise the days
                        // are appended: frequency "tid" with days "3" gives "tid×3天".
                        dwstRecipe.SetItemString(i, "freqdesc", _objTmp.m_strFrequency);
                    }
                    else
                    {
                        dwstRecipe.SetItemString(i, "freqdesc", _objTmp.m_strFrequency + "×" + _objTmp.m_strDays + "天");
                    }

                    dwstRecipe.SetItemDecimal(i, "pageno", _objTmp.m_intPageNo);


                    dwstRecipe.SetItemDecimal(i, "intputmed", _objTmp.m_intPuted);
                }
            }

            // objPRDArr2 is paged with its own counter, starting again at page 1. Its rows are
            // appended to this same store after the objPRDArr or _dtbTC rows in every branch.
            m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);

            foreach (clsOutpatientPrintRecipeDetail_VO _objTmp in this._objRecipeVO.objPRDArr2)
            {
                // Takes the drug name from m_strMEDNORMALNAME and the prepared m_strFreqDesc. The
                // other builder uses m_strChargeName instead.
                i = dwstRecipe.InsertRow(0);
                //行号
                dwstRecipe.SetItemString(i, "fh", _objTmp.m_strRowNo);
                //药品名称
                dwstRecipe.SetItemString(i, "ypmc", _objTmp.m_strMEDNORMALNAME);
                //规格
                dwstRecipe.SetItemString(i, "gg", _objTmp.m_strStandard);
                //数量
                dwstRecipe.SetItemString(i, "count", _objTmp.m_strCount);
                //单位
                dwstRecipe.SetItemString(i, "unit", _objTmp.m_strUnit);
                //剂量
                dwstRecipe.SetItemString(i, "dosage", _objTmp.m_strDosage);
                //用法
                dwstRecipe.SetItemString(i, "usage", _objTmp.m_strUsage);
                //频次
                dwstRecipe.SetItemString(i, "freq", _objTmp.m_strFrequency);
                //金额
                dwstRecipe.SetItemString(i, "price", _objTmp.m_strSumPrice);
                //用量描述
                dwstRecipe.SetItemString(i, "freqdesc", _objTmp.m_strFreqDesc);


                dwstRecipe.SetItemDecimal(i, "pageno", _objTmp.m_intPageNo);
            }

            // Recomputes group breaks over all inserted rows before the footer is set. The total
            // below is the VO's m_strWMedicineCost plus m_strZCMedicineCost, not a sum of rows; a
            // null string converts to 0 and non-numeric text throws.
            dwstRecipe.CalculateGroups();
            //合计金额
            if (IsPackgeFlag && isPriceEffect == "0")
                dwstRecipe.Modify("t_total.text = ''");
            else
                dwstRecipe.Modify("t_total.text = '" + (Convert.ToDecimal(this._objRecipeVO.m_strWMedicineCost) + Convert.ToDecimal(this._objRecipeVO.m_strZCMedicineCost)).ToString() + "'");

            //医师姓名
            dwstRecipe.Modify("diagdrname.text = '" + this._objRecipeVO.m_strDiagDrName + "'");

            //重打标志
            dwstRecipe.Modify("t_cd.text = '" + (this._objRecipeVO.m_intPrintFlagByMedWin == 1 ? "重打" : "") + "'");
            // Returned unprinted; the caller decides whether to print, preview or copy it into a
            // control.
            return dwstRecipe;
        }

        /// <summary>
        ///  通过DataWindow打印成药处方 //S0035648700 by 用药说明问题
        /// </summary>
        /// <returns>返回DataWindow对象</returns>
        public DataStore m_objGetDataStoreCM()
        {
            DataStore dwstRecipe = null;
            string isPriceEffect = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0222", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // Same precedence rule as the objPRDArr builder: built for a non-empty objPRDArr2, or
            // whenever _i is 2.
            if (_objRecipeVO != null && _objRecipeVO.objPRDArr2 != null && _objRecipeVO.objPRDArr2.Count != 0 || _i == 2)
            {
            }
            else
            {
                return dwstRecipe;
            }

            dwstRecipe = new DataStore();
            dwstRecipe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            int i;
            i = 0;
            int recipeType = Convert.ToInt32(_objRecipeTypeVO.TYPE_INT);
            // _index "1" with _i 0 or 2 takes d_op_recipept_zytc. Every other pair, including _i 1
            // with _index "1", uses d_op_cmrecipe_print_cp from a dynamic library.
            if (_i == 0 && _index == "1")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_zytc";
            }
            else if (_i == 2 && _index == "1")
            {
                dwstRecipe.DataWindowObject = "d_op_recipept_zytc";
            }
            else
            {
                dwstRecipe.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print_cp");
                dwstRecipe.DataWindowObject = "d_op_cmrecipe_print_cp";
            }

            #region 处方笺头部信息
            //医院名称
            dwstRecipe.Modify("t_1.text = '" + jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "处方笺'");
            // Repeats the header mapping of the objPRDArr builder, so a change to labels or
            // pay-type fields needs making in both places.
            switch (recipeType)
            {
                case (0):
                    dwstRecipe.Modify("t_recipetype.text = '普通'");
                    break;
                case (1):
                    dwstRecipe.Modify("t_recipetype.text = '儿科'");
                    break;
                case (2):
                    dwstRecipe.Modify("t_recipetype.text = '急诊'");
                    break;
                case (3):
                    dwstRecipe.Modify("t_recipetype.text = '麻醉'");
                    break;
                case (4):
                    dwstRecipe.Modify("t_recipetype.text = '精一'");
                    break;
                case (5):
                    dwstRecipe.Modify("t_recipetype.text = '精二'");
                    break;
                case (6):
                    dwstRecipe.Modify("t_recipetype.visible = false");
                    dwstRecipe.Modify("t_1.text = '东莞市社会保险门诊专用处方笺'");
                    break;
                default:
                    break;
            }

            //费别
            if (_objRecipeVO.m_strPayType == "0")
            {
                //自费
                dwstRecipe.Modify("t_35.text = '√'");
            }
            else if (_objRecipeVO.m_strPayType == "1")
            {
                //医保
                dwstRecipe.Modify("t_33.text = '√'");
                dwstRecipe.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");
            }
            else if (_objRecipeVO.m_strPayType == "2")
            {
                //社保
                dwstRecipe.Modify("t_37.text = '√'");
                dwstRecipe.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
            }
            else
            {
                //其他
                dwstRecipe.Modify("t_39.text = '√'");
            }
            dwstRecipe.Modify("t_hzfb.text = '" + _objRecipeVO.m_strPatientType + "'");
            dwstRecipe.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");
            //患者姓名
            dwstRecipe.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");
            //性别
            if (_objRecipeVO.m_strSex.Trim() == "男")
            {
                dwstRecipe.Modify("t_46.text = '√'");
            }
            if (_objRecipeVO.m_strSex.Trim() == "女")
            {
                dwstRecipe.Modify("t_45.text = '√'");
            }
            //年龄
            dwstRecipe.Modify("t_nl.text = '" + _objRecipeVO.m_strAge + "'");
            //卡号
            dwstRecipe.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
            //科室
            dwstRecipe.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
            //诊断
            dwstRecipe.Modify("t_zd.text = '" + _objRecipeVO.m_strdiagnose + "'");
            //开立日期
            dwstRecipe.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
            dwstRecipe.Modify("t_3.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
            dwstRecipe.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");

            //住址
            dwstRecipe.Modify("t_dz.text = '" + _objRecipeVO.m_strAddress + "'");
            #endregion 处方笺头部信息

            // Recomputes the page numbers the other builder already wrote into objPRDArr2. Items
            // whose m_strRowNo was "0" are already blank by then, so the result is the same.
            m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);
            // Summed only in the default branch. In the _dtbTC branches it stays 0, and the total
            // prints 0.00 unless amounts are blanked.
            double _decTotal = 0.00;
            if (_i == 0 && _index == "1")
            {
                for (int a = 0; a < _dtbTC.Rows.Count; a++)
                {
                    // One row per _dtbTC row with item name, times_int and sumusage_vchr; no
                    // amounts are read from the table here.
                    i = dwstRecipe.InsertRow(0);
                    dwstRecipe.SetItemString(i, "tcname", _dtbTC.Rows[a]["itemname_vchr"].ToString());
                    dwstRecipe.SetItemString(i, "tcfushu", _dtbTC.Rows[a]["times_int"].ToString());
                    dwstRecipe.SetItemString(i, "tczhengji", _dtbTC.Rows[a]["sumusage_vchr"].ToString());
                }
            }
            else if (_i == 2 && _index == "1")
            {
                for (int a = 0; a < _dtbTC.Rows.Count; a++)
                {
                    i = dwstRecipe.InsertRow(0);
                    dwstRecipe.SetItemString(i, "tcname", _dtbTC.Rows[a]["itemname_vchr"].ToString());
                    dwstRecipe.SetItemString(i, "tcfushu", _dtbTC.Rows[a]["times_int"].ToString());
                    dwstRecipe.SetItemString(i, "tczhengji", _dtbTC.Rows[a]["sumusage_vchr"].ToString());
                }
            }
            else
            {

                // Parameter 9716 is read only in this branch, so t_15 and t_dz stay visible in the
                // _dtbTC layouts of this builder.
                bool blnIsHerbalmedicineRecipe = (clsGlobalParameterSettingTool.s_strGetSysParameter("9716", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1");
                //判断是否打印中药房地址，电话
                if (blnIsHerbalmedicineRecipe)
                {
                    dwstRecipe.Modify("t_15.visible=false");
                    dwstRecipe.Modify("t_dz.visible=false");
                }
                foreach (clsOutpatientPrintRecipeDetail_VO _objTmp in this._objRecipeVO.objPRDArr2)
                {
                    i = dwstRecipe.InsertRow(0);
                    //行号
                    dwstRecipe.SetItemString(i, "fh", _objTmp.m_strRowNo);
                    //药品名称
                    dwstRecipe.SetItemString(i, "ypmc", _objTmp.m_strChargeName);
                    //规格
                    dwstRecipe.SetItemString(i, "gg", _objTmp.m_strStandard);
                    //用法
                    if (_objTmp.m_strUsage == _objRecipeVO.m_strHerbalmedicineUsage || _objTmp.m_strUsage == "-")
                    {
                        // yf is blank when the item's usage equals the recipe-level
                        // m_strHerbalmedicineUsage, which goes into t_zjyf, or when the usage is
                        // "-".
                        dwstRecipe.SetItemString(i, "yf", "");
                    }
                    else
                    {
                        //用法不是"煎服"的话，用法信息括号起来打印
                        if (blnIsHerbalmedicineRecipe)
                        {
                            // With the 9716 flag on, a usage containing 煎服 is blanked and any
                            // other usage is wrapped, so "先煎" prints "(先煎)". With the flag off,
                            // every remaining usage is wrapped.
                            if (_objTmp.m_strUsage.Contains("煎服"))
                            {
                                dwstRecipe.SetItemString(i, "yf", "");
                            }
                            else
                            {
                                dwstRecipe.SetItemString(i, "yf", "(" + _objTmp.m_strUsage + ")");
                            }
                        }
                        else
                        {
                            dwstRecipe.SetItemString(i, "yf", "(" + _objTmp.m_strUsage + ")");
                        }
                    }

                    //剂量：中药房不打印剂量，并显示分列后的药品名称和规格标题
                    if (blnIsHerbalmedicineRecipe)
                    {
                        // These Modify calls repeat for every row but only set visibility, so the
                        // layout is the same however many rows run them.
                        dwstRecipe.SetItemString(i, "zl", "");
                        dwstRecipe.Modify("t_yname1.visible=true");
                        dwstRecipe.Modify("t_gg1.visible=true");
                        dwstRecipe.Modify("t_yname2.visible=true");
                        dwstRecipe.Modify("t_gg2.visible=true");
                    }
                    else
                    {
                        dwstRecipe.SetItemString(i, "zl", _objTmp.m_strDosage);
                    }

                    _decTotal += Convert.ToDouble(_objTmp.m_strSumPrice);
                }
            }

            dwstRecipe.CalculateGroups();
            dwstRecipe.Modify("diagdrname.text = '" + this._objRecipeVO.m_strDiagDrName + "'");
            // t_fs and t_zjyf are filled from the VO in every case except _i 0 with _index "1".
            if (_i == 0 && _index == "1")
            {
            }
            else
            {
                dwstRecipe.Modify("t_fs.text='" + this._objRecipeVO.m_strTimes + "'");
                dwstRecipe.Modify("t_zjyf.text='" + this._objRecipeVO.m_strHerbalmedicineUsage + "'");

            }
            //合计
            if (IsPackgeFlag && isPriceEffect == "0")
                dwstRecipe.Modify("t_total.text = ''");
            else
                dwstRecipe.Modify("t_total.text='" + _decTotal.ToString("0.00") + "'");

            //重打标志
            dwstRecipe.Modify("t_cd.text = '" + (this._objRecipeVO.m_intPrintFlagByMedWin == 1 ? "重打" : "") + "'");

            return dwstRecipe;
        }

        /// <summary>
        /// 设置打印页码
        /// </summary>
        /// <param name="p_objVO"></param>
        private void m_mthSetPageNo(ref ArrayList p_objVO)
        {
            // Group sizes are counted before "0" row numbers are blanked below, so a "0" entry may
            // be counted but is never looked up.
            Dictionary<string, int> dictHasGroup = this.m_dictGetHasGroup(p_objVO);
            // Rows per page. System setting 9713 replaces the default only when it parses to a
            // positive int; a parse failure keeps 5.
            int pageNum = 5; //默认一页5行，和中药处方一致
            try
            {
                if (int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)) > 0)
                {
                    pageNum = int.Parse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("9713", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                }
            }
            catch { pageNum = 5; }
            int currentRow = 0;
            int pageNo = 1;
            List<string> lstHasGroup = new List<string>();

            // Items sharing a row number form a group. At a group's first item, a new page starts
            // if the whole group would not fit on the current one; each item then takes the
            // current page and counts one row. With 5 rows per page, group "1" of 3 items fills
            // page 1, and group "2" of 3 items moves to page 2 because 3 + 3 > 5.
            foreach (clsOutpatientPrintRecipeDetail_VO _objTmp in p_objVO)
            {
                // Row number "0" is changed to empty text on the item itself, so it prints blank
                // and is paged as an ungrouped single row.
                if (_objTmp.m_strRowNo == "0")
                {
                    _objTmp.m_strRowNo = "";
                }
                if (_objTmp.m_strRowNo != string.Empty && !lstHasGroup.Contains(_objTmp.m_strRowNo))
                {
                    int groupCount = int.Parse(dictHasGroup[_objTmp.m_strRowNo].ToString());
                    // Fit is checked only at a group's first item. A group larger than pageNum is
                    // not kept together and breaks across pages through the counter below.
                    if (currentRow + groupCount > pageNum)
                    {
                        pageNo++;
                        currentRow = 0;
                    }
                    lstHasGroup.Add(_objTmp.m_strRowNo);
                }

                _objTmp.m_intPageNo = pageNo;
                currentRow++;
                // Reaching pageNum rows moves to the next page, so ungrouped items fill each page
                // exactly.
                if (currentRow == pageNum)
                {
                    currentRow = 0;
                    pageNo++;
                }
            }
        }

        /// <summary>
        /// 取得打印页码需要的字典信息
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        private Dictionary<string, int> m_dictGetHasGroup(ArrayList p_objVO)
        {
            // Counts items per non-empty row number. Row numbers "1", "1", "2", "" give {"1": 2,
            // "2": 1}, and items with an empty row number are not counted.
            Dictionary<string, int> dict = new Dictionary<string, int>();
            foreach (clsOutpatientPrintRecipeDetail_VO _objTmp in p_objVO)
            {
                if (_objTmp.m_strRowNo != string.Empty)
                {
                    if (dict.ContainsKey(_objTmp.m_strRowNo))
                    {
                        dict[_objTmp.m_strRowNo] = int.Parse(dict[_objTmp.m_strRowNo].ToString()) + 1;
                    }
                    else
                    {
                        dict.Add(_objTmp.m_strRowNo, 1);
                    }
                }
            }
            return dict;
        }

        private string m_strGetPrinterName()
        {
            // Reads the value attribute of Main.register.NurseRecipePrinterName from the print
            // config. Only m_mthPrint treats an empty result as no printer to set.
            return clsXmlReader.m_mthNodeKeyValue("Main.register.NurseRecipePrinterName", "value", XmlConfig.PrintConfig, true);
        }
    }
}
