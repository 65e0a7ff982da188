/*
 * Prints outpatient pharmacy paperwork from a clsOutpatientPrintRecipe_VO: dispensing slips for
 * Western, herbal and material prescriptions, barcode labels, and injection consent forms. Two
 * public static entry points choose a route by the prescription type string and then by the global
 * hjalriria enum. Where the chosen printer is an instance method they create a throwaway instance;
 * the class has no fields, so no state passes between calls. Each printer loads a DataWindow
 * template, writes header text with Modify and appends one row per detail item, then either
 * previews or prints. The Western label route draws on a DataWindowControl supplied by the caller
 * and can go on to show a consent form through m_mthPrintZS. m_mthGetFraction and GCD turn a dose
 * into the fraction text shown on labels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using System.Collections;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// Prints outpatient dispensing slips, barcode labels and injection consent forms through
    /// DataWindow templates. The layout used depends on the configured hjalriria.
    /// </summary>
    internal class clsCtl_MedBillPrint
    {
        /// <summary>
        /// Routes by p_strType: "WM" goes to the Western slip, "CM" to the herbal dispatcher, and
        /// any other value, null included, to the material slip. p_blnPrint false shows a preview
        /// and true sends the slip straight to the printer. The window text reaches only the
        /// Western and material routes.
        /// </summary>
        public static void m_mthPrintSendMedBill(string p_strType, clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, string p_strMedSendWininfo)
        {
            if (p_strType == "WM")//西药
            {
                m_mthPrintWMSendMedBill(vo, p_blnPrint, p_strMedSendWininfo);
            }
            else if (p_strType == "CM")//中药
            {
                // The herbal route gets an empty window text here, so if it reaches the m_yuXin
                // herbal label that label's window field is blank.
                m_mthPrintCMSendMedBill(vo, "", p_blnPrint);
            }
            else//材料处方
            {
                // The material slip is a static method and needs no instance.
                m_mthPrintMATSendBill(vo, p_blnPrint, p_strMedSendWininfo);
            }
        }
        /// <summary>
        /// The slip builders are instance methods, so an instance is created here and then dropped.
        /// enmGaungYuan gets its own template, and every other hjalriria, m_yuXinNew included, uses
        /// the common slip.
        /// </summary>
        private static void m_mthPrintWMSendMedBill(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, string p_strMedSendWininfo)
        {
            clsCtl_MedBillPrint objPrintBillCtl = new clsCtl_MedBillPrint();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmGaungYuan)
            {
                objPrintBillCtl.m_mthPrintWMSendMedBill_Gy(vo, p_blnPrint);
            }
            else
            {
                objPrintBillCtl.m_mthPrintWMSendMedBill_Common(vo, p_blnPrint, p_strMedSendWininfo);
            }
            objPrintBillCtl = null;
        }
        //专科医院  发药单
        private void m_mthPrintWMSendMedBill_Gy(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint)
        {
            // Prints this hjalriria's slip with one row per item of objPRDArr, then one per item of
            // objPRDArr3. Department, patient and age repeat on every row. It returns without
            // printing when vo is null or both lists are empty; otherwise both lists must be
            // non-null.
            if (vo == null || (vo.objPRDArr.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            // A standalone DataStore that is not bound to any control, so the preview or print at
            // the end is the only output this method produces.
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            // The library is looked up by module name only. The common slip uses the Dynamic
            // lookup, which is also keyed by template name.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");//类库DataStore赋值类库
            ds.DataWindowObject = "d_op_wmsendmedicinebill_gy";//类库DataStore赋值的DataWindow模板名
            // Reset leaves the store with no rows, so every printed row comes from the two loops
            // below.
            ds.Reset();//先附加到数据集

            // System parameter 2077 for the current hjalriria is split on ';' into a list. An oral
            // item's dose is converted only when its preparation type, as returned by the service,
            // is in this list.
            List<string> m_lstToken = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "2077"), ';');
            // One service proxy serves every oral item in both loops. It is set to null at the end
            // and never disposed here.
            Inf_clsSvc_OPMedStoreWin_Query ObjRQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
            if (vo.objPRDArr.Count > 0)
            {
                foreach (clsOutpatientPrintRecipeDetail_VO detailVo in vo.objPRDArr)
                {
                    // InsertRow(0) appends after the last row and returns the new row number, so
                    // slip rows keep the order of the list.
                    int intNum = ds.InsertRow(0);  //增一行，返回位置 

                    // Department, patient and age are written into every row. The department
                    // column takes m_strDiagDeptID.
                    ds.SetItemString(intNum, "deptname", vo.m_strDiagDeptID);//科室名称
                    ds.SetItemString(intNum, "patname", vo.m_strPatientName);//病人
                    ds.SetItemString(intNum, "patage", vo.m_strAge);//年龄
                    // Items whose m_intIsPatMed is 1 get the 【自备】 suffix on the name. Rows from
                    // objPRDArr3 below never get it.
                    ds.SetItemString(intNum, "medname", detailVo.m_strChargeName + (detailVo.m_intIsPatMed == 1 ? "【自备】" : ""));//药品名称
                    ds.SetItemString(intNum, "medspec", detailVo.m_strSpec);//药物规格
                    ds.SetItemString(intNum, "medtotalqty", detailVo.m_strCount + detailVo.m_strUnit);//药物数量
                    string tempDosage = string.Empty;
                    // Only a usage equal to "口服" after trimming enters the conversion. A null
                    // usage skips straight to the plain dosage text.
                    if (detailVo.m_strUsage != null && detailVo.m_strUsage.Trim() == "口服")
                    {
                        // A basic dosage that parses to zero rules out the conversion. This also
                        // keeps the division below from dividing by zero.
                        decimal Parmid = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strBasicDosage);
                        string fygg = "";
                        // The return code is ignored and only the out value fygg is read. An empty
                        // type means the item keeps its plain dosage text.
                        ObjRQuery.m_lngGetMedPrepType(detailVo.m_strItemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out fygg);
                        if (fygg != "" && m_lstToken.Contains(fygg) && Parmid != 0)
                        {
                            // Dose per intake in item units equals the prescribed dosage divided
                            // by the basic dosage. Example: dosage 250 over basic 125 gives 2,
                            // printed as "2" plus m_strItemIPUnit_chr. Dosage 100 over basic 300
                            // gives 0.3333…, which is printed as "0.33".
                            decimal Prmjsl = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strDosage);
                            Prmjsl = Prmjsl / Parmid;
                            // A whole quotient prints with no decimals. A quotient with a
                            // fractional part is rounded to two places.
                            if (Prmjsl.ToString().Contains("."))
                            {
                                tempDosage = Prmjsl.ToString("0.00") + detailVo.m_strItemIPUnit_chr;
                            }
                            else
                            {
                                tempDosage = Prmjsl.ToString() + detailVo.m_strItemIPUnit_chr;
                            }
                        }
                        else
                        {
                            // The preparation type is not in the list, or the basic dosage is
                            // zero, so the slip shows the prescribed dosage with its own dosage
                            // unit.
                            tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                        }
                    }
                    else
                    {
                        // For non-oral usage the dose is printed exactly as prescribed, with no
                        // conversion.
                        tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                    }
                    // The text is frequency, usage, then "每次" and the dose. For frequency F, usage
                    // 口服 and dose 2片 it reads "F,口服,每次2片".
                    ds.SetItemString(intNum, "medusage", detailVo.m_strOPFreqDesc + "," + detailVo.m_strUsage + ",每次" + tempDosage);
                    ds.SetItemString(intNum, "medusagedetail", detailVo.m_strUsageDetail);//药物用法说明    
                }
            }
            // objPRDArr3 rows are appended after all objPRDArr rows, using the same columns and
            // the same oral dose rule.
            if (vo.objPRDArr3.Count > 0)
            {
                foreach (clsOutpatientPrintRecipeDetail_VO detailVo in vo.objPRDArr3)
                {
                    int intNum = ds.InsertRow(0);  //增一行，返回位置 

                    ds.SetItemString(intNum, "deptname", vo.m_strDiagDeptID);//科室名称
                    ds.SetItemString(intNum, "patname", vo.m_strPatientName);//病人
                    ds.SetItemString(intNum, "patage", vo.m_strAge);//年龄

                    // In this loop the name has no self-supplied suffix.
                    ds.SetItemString(intNum, "medname", detailVo.m_strChargeName);//药品名称
                    ds.SetItemString(intNum, "medspec", detailVo.m_strSpec);//药物规格
                    ds.SetItemString(intNum, "medtotalqty", detailVo.m_strCount + detailVo.m_strUnit);//药物数量
                    string tempDosage = string.Empty;
                    //口服的药品内容受系统管理《滴、丸、包、粒》的制剂影响
                    if (detailVo.m_strUsage != null && detailVo.m_strUsage.Trim() == "口服")
                    {
                        decimal Parmid = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strBasicDosage);
                        string fygg = "";
                        ObjRQuery.m_lngGetMedPrepType(detailVo.m_strItemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out fygg);
                        if (fygg != "" && m_lstToken.Contains(fygg) && Parmid != 0)
                        {
                            decimal Prmjsl = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strDosage);
                            Prmjsl = Prmjsl / Parmid;
                            if (Prmjsl.ToString().Contains("."))
                            {
                                tempDosage = Prmjsl.ToString("0.00") + detailVo.m_strItemIPUnit_chr;
                            }
                            else
                            {
                                tempDosage = Prmjsl.ToString() + detailVo.m_strItemIPUnit_chr;
                            }
                        }
                        else
                        {
                            tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                        }
                    }
                    else
                    {
                        tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                    }
                    ds.SetItemString(intNum, "medusage", detailVo.m_strOPFreqDesc + "," + detailVo.m_strUsage + ",每次" + tempDosage);
                    ds.SetItemString(intNum, "medusagedetail", detailVo.m_strUsageDetail);//药物用法说明                    
                }
            }
            ObjRQuery = null;
            // false opens the preview dialog through clsOpdPublic, and true prints with the
            // store's current print settings.
            if (!p_blnPrint)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            else
            {
                ds.Print();
            }
            #endregion
        }
        //通用 发药单
        private void m_mthPrintWMSendMedBill_Common(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, string p_strMedSendWininfo)
        {

            // Returns without output when vo is null or both objPRDArr and objPRDArr3 are empty.
            // Otherwise both lists must be non-null.
            if (vo == null || (vo.objPRDArr.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            // blnYX is true only for m_yuXinNew. It switches the header extras and fills the extra
            // dosage, usage and frequency columns on each row.
            bool blnYX = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.m_yuXinNew;
            #region 赋值
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            // The library is resolved dynamically, keyed by the template name d_op_zcyfyd2.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "d_op_zcyfyd2");//类库DataStore赋值类库
            ds.DataWindowObject = "d_op_zcyfyd2";//类库DataStore赋值的DataWindow模板名
            ds.Reset();//先附加到数据集
            //初始化标题
            ds.Modify("t_7.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "-门(急)诊发药单'");
            ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
            ds.Modify("t_xb.text='" + vo.m_strSex + "'");
            ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
            ds.Modify("t_nl.text='" + vo.m_strAge + "'");
            ds.Modify("t_brlb.text='" + vo.m_strPatientType + "'");
            ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
            ds.Modify("t_jzys.text='" + vo.m_strDiagDrName + "'");
            ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
            ds.Modify("t_fph.text='" + vo.strINVOICENO + "'");
            ds.Modify("t_dz.text='" + vo.m_strAddress + "'");
            ds.Modify("t_zd.text='" + vo.m_strdiagnose + "'");
            ds.Modify("t_hdr.text='" + vo.strCheckName + "'");
            ds.Modify("t_pyr.text='" + vo.strDosageName + "'");
            // This writes t_fph a second time, so the text that appears comes from strInvoiceNO
            // rather than strINVOICENO.
            ds.Modify("t_fph.text='" + vo.strInvoiceNO + "'");
            // Any exception from this Modify is caught and discarded, so a failure setting
            // t_doctorname does not stop the slip from printing.
            try
            {
                ds.Modify("t_doctorname.text='" + vo.m_strDiagDrName + "'");
            }
            catch
            {
            }
            // For any hjalriria other than m_yuXinNew, a create type of 1 makes t_star and t_plus
            // visible. Other values leave those objects as the template defines them.
            if (!blnYX)
            {
                if (vo.m_intCreateType == 1)
                {
                    ds.Modify("t_star.Visible = '1'");
                    ds.Modify("t_plus.Visible = '1'");
                }
            }
            else
            {
                // m_yuXinNew replaces the title and also shows the recipe id and the dispensing
                // window text passed in by the caller.
                ds.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "门（急）诊发药清单'");
                ds.Modify("t_recipeid.text='" + vo.m_strRecipeID + "'");
                ds.Modify("t_sendwindow.text='" + p_strMedSendWininfo + "'");
            }

            #endregion
            #region 赋值
            // intRowNo runs across both lists so the numbering continues. sum and sum3 total the
            // two lists separately and are added at the end.
            int intNum = 0;
            double sum = 0;
            int intRowNo = 0;
            //赋值2
            if (vo.objPRDArr.Count > 0)
            {
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr.Count; i++)
                {
                    objd2 = vo.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    intNum = ds.InsertRow(0);  //增一行，返回位置 
                    // The counter is increased and then written, so the first row shows "1". With
                    // 3 items in objPRDArr and 2 in objPRDArr3, the rows are numbered 1 to 5.
                    ds.SetItemString(intNum, "xh", Convert.ToString(intRowNo = intRowNo + 1));//序号
                    ds.SetItemString(intNum, "zh", objd2.m_strRowNo);//药方号
                    ds.SetItemString(intNum, "ypmc", objd2.m_strChargeName + (objd2.m_intIsPatMed == 1 ? "【自备】" : ""));//药品名称
                    ds.SetItemString(intNum, "gg", objd2.m_strSpec);//药物規格
                    ds.SetItemString(intNum, "zl", objd2.m_strCount + objd2.m_strUnit);//药物數量

                    // yfyl joins dosage with unit, frequency code and usage, separated by commas.
                    // ts adds the day count followed by 天.
                    ds.SetItemString(intNum, "yfyl", objd2.m_strDosage + objd2.m_strDosageUnit + "," + objd2.m_strFrequency + "," + objd2.m_strUsage);//药品用法
                    ds.SetItemString(intNum, "ts", objd2.m_strDays + "天");

                    ds.SetItemString(intNum, "dj", objd2.m_strPrice);//药物单价
                    if (blnYX)
                    {
                        // The dosage column is left blank when the dosage is null or only
                        // whitespace, so the unit never prints on its own.
                        if (objd2.m_strDosage != null && objd2.m_strDosage.Trim() != "")
                        {
                            ds.SetItemString(intNum, "dosage", objd2.m_strDosage + objd2.m_strDosageUnit);//一次用量
                        }
                        else
                        {
                            ds.SetItemString(intNum, "dosage", "");//一次用量
                        }
                        ds.SetItemString(intNum, "usage", objd2.m_strUsage);//用法
                        ds.SetItemString(intNum, "frequency", objd2.m_strOPFreqDesc);//用药频次

                    }
                    sum = sum + Convert.ToDouble(objd2.m_strSumPrice);
                }
            }

            //赋值3
            double sum3 = 0;
            if (vo.objPRDArr3.Count > 0)
            {
                clsOutpatientPrintRecipeDetail_VO objd3 = null;
                for (int i = 0; i < vo.objPRDArr3.Count; i++)
                {
                    objd3 = vo.objPRDArr3[i] as clsOutpatientPrintRecipeDetail_VO;
                    intNum = ds.InsertRow(0);  //增一行，返回位置 
                    // Numbering continues from the last objPRDArr row rather than starting again
                    // at 1.
                    ds.SetItemString(intNum, "xh", Convert.ToString(intRowNo = intRowNo + 1));//序号
                    ds.SetItemString(intNum, "zh", objd3.m_strRowNo);//药方号
                    ds.SetItemString(intNum, "ypmc", objd3.m_strChargeName + (objd3.m_intIsPatMed == 1 ? "【自备】" : ""));//药品名称
                    ds.SetItemString(intNum, "gg", objd3.m_strSpec);//药物規格
                    ds.SetItemString(intNum, "zl", objd3.m_strCount + objd3.m_strUnit);//药物數量

                    ds.SetItemString(intNum, "yfyl", objd3.m_strDosage + objd3.m_strDosageUnit + "," + objd3.m_strFrequency + "," + objd3.m_strUsage);//药品用法
                    ds.SetItemString(intNum, "ts", objd3.m_strDays + "天");

                    ds.SetItemString(intNum, "dj", objd3.m_strPrice);//药物单价
                    if (blnYX)
                    {
                        if (objd3.m_strDosage != null && objd3.m_strDosage.Trim() != "")
                        {
                            ds.SetItemString(intNum, "dosage", objd3.m_strDosage + objd3.m_strDosageUnit);//一次用量
                        }
                        else
                        {
                            ds.SetItemString(intNum, "dosage", "");//一次用量
                        }
                        ds.SetItemString(intNum, "usage", objd3.m_strUsage);//用法
                        ds.SetItemString(intNum, "frequency", objd3.m_strOPFreqDesc);//用药频次
                    }
                    // objPRDArr3 line totals add into sum3, which is kept separate from sum.
                    sum3 = sum3 + Convert.ToDouble(objd3.m_strSumPrice);
                }
            }

            // The grand total is sum plus sum3 with four decimals. For example, 12.5 and 3.25
            // print as "15.7500".
            ds.Modify("t_hjje.text='" + (sum + sum3).ToString("F4") + "'");//总价格

            // false shows the preview and true prints directly, the same as on the other slips.
            if (!p_blnPrint)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            else
            {
                ds.Print();
            }
            #endregion
        }
        /// <summary>
        /// Chooses the herbal slip by hjalriria. Only the m_yuXin route uses the window text.
        /// </summary>
        private static void m_mthPrintCMSendMedBill(clsOutpatientPrintRecipe_VO vo, string m_strMedSendWininfo, bool p_blnPrint)
        {
            // An instance is needed because the herbal printers are instance methods. It holds no
            // state.
            clsCtl_MedBillPrint objPrintBillCtl = new clsCtl_MedBillPrint();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.enmGaungYuan)
            {
                objPrintBillCtl.m_mthPrintCMSendMedBill_Gy(vo, p_blnPrint);
            }
            else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.m_yuXin)
            {
                objPrintBillCtl.m_mthPrintCMSendMedBill_Common_YX(vo, m_strMedSendWininfo, p_blnPrint);
            }
            else
            {
                objPrintBillCtl.m_mthPrintCMSendMedBill_Common(vo, p_blnPrint);
            }
            objPrintBillCtl = null;
        }
        /// <summary>
        /// Uses the same row layout and oral dose conversion as this hjalriria's Western slip, over
        /// objPRDArr2 and then objPRDArr3.
        /// </summary>
        private void m_mthPrintCMSendMedBill_Gy(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint)
        {

            // Returns early on a null vo or when both objPRDArr2 and objPRDArr3 are empty.
            // Otherwise both lists must be non-null.
            if (vo == null || (vo.objPRDArr2.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");//类库DataStore赋值类库
            // This template uses the same column names as the Western enmGaungYuan template, so
            // the row code matches it.
            ds.DataWindowObject = "d_op_cmsendmedicinebill_gy";//类库DataStore赋值的DataWindow模板名
            ds.Reset();//先附加到数据集
            // The same parameter-2077 list of preparation types controls the oral dose conversion
            // here.
            List<string> m_lstToken = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "2077"), ';');
            Inf_clsSvc_OPMedStoreWin_Query ObjRQuery = clsServiceProxyFactory.Create<Inf_clsSvc_OPMedStoreWin_Query>();
            if (vo.objPRDArr2.Count > 0)
            {
                foreach (clsOutpatientPrintRecipeDetail_VO detailVo in vo.objPRDArr2)
                {
                    int intNum = ds.InsertRow(0);  //增一行，返回位置 

                    ds.SetItemString(intNum, "deptname", vo.m_strDiagDeptID);//科室名称
                    ds.SetItemString(intNum, "patname", vo.m_strPatientName);//病人
                    ds.SetItemString(intNum, "patage", vo.m_strAge);//年龄


                    // Herbal rows never get the self-supplied suffix, in either list.
                    ds.SetItemString(intNum, "medname", detailVo.m_strChargeName);//药品名称
                    ds.SetItemString(intNum, "medspec", detailVo.m_strSpec);//药物规格
                    ds.SetItemString(intNum, "medtotalqty", detailVo.m_strCount + detailVo.m_strUnit);//药物数量
                    string tempDosage = string.Empty;
                    //口服的药品内容受系统管理《滴、丸、包、粒》的制剂影响
                    if (detailVo.m_strUsage != null && detailVo.m_strUsage.Trim() == "口服")
                    {
                        decimal Parmid = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strBasicDosage);
                        string fygg = "";
                        ObjRQuery.m_lngGetMedPrepType(detailVo.m_strItemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out fygg);
                        if (fygg != "" && m_lstToken.Contains(fygg) && Parmid != 0)
                        {
                            decimal Prmjsl = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strDosage);
                            Prmjsl = Prmjsl / Parmid;
                            if (Prmjsl.ToString().Contains("."))
                            {
                                tempDosage = Prmjsl.ToString("0.00") + detailVo.m_strItemIPUnit_chr;
                            }
                            else
                            {
                                tempDosage = Prmjsl.ToString() + detailVo.m_strItemIPUnit_chr;
                            }
                        }
                        else
                        {
                            tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                        }
                    }
                    else
                    {
                        tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                    }
                    //加入频次
                    ds.SetItemString(intNum, "medusage", detailVo.m_strOPFreqDesc + "," + detailVo.m_strUsage + ",每次" + tempDosage);
                    ds.SetItemString(intNum, "medusagedetail", detailVo.m_strUsageDetail);//药物用法说明
                    
                }
            }
            // objPRDArr3 rows follow the herbal rows and use the same dose rule.
            if (vo.objPRDArr3.Count > 0)
            {
                foreach (clsOutpatientPrintRecipeDetail_VO detailVo in vo.objPRDArr3)
                {
                    int intNum = ds.InsertRow(0);  //增一行，返回位置 

                    ds.SetItemString(intNum, "deptname", vo.m_strDiagDeptID);//科室名称
                    ds.SetItemString(intNum, "patname", vo.m_strPatientName);//病人
                    ds.SetItemString(intNum, "patage", vo.m_strAge);//年龄


                    ds.SetItemString(intNum, "medname", detailVo.m_strChargeName);//药品名称
                    ds.SetItemString(intNum, "medspec", detailVo.m_strSpec);//药物规格
                    ds.SetItemString(intNum, "medtotalqty", detailVo.m_strCount + detailVo.m_strUnit);//药物数量
                    string tempDosage = string.Empty;
                    //口服的药品内容受系统管理《滴、丸、包、粒》的制剂影响
                    if (detailVo.m_strUsage != null && detailVo.m_strUsage.Trim() == "口服")
                    {
                        decimal Parmid = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strBasicDosage);
                        string fygg = "";
                        ObjRQuery.m_lngGetMedPrepType(detailVo.m_strItemId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out fygg);
                        if (fygg != "" && m_lstToken.Contains(fygg) && Parmid != 0)
                        {
                            decimal Prmjsl = clsOpdPublic.m_decConvertObjToDecimal(detailVo.m_strDosage);
                            Prmjsl = Prmjsl / Parmid;
                            if (Prmjsl.ToString().Contains("."))
                            {
                                tempDosage = Prmjsl.ToString("0.00") + detailVo.m_strItemIPUnit_chr;
                            }
                            else
                            {
                                tempDosage = Prmjsl.ToString() + detailVo.m_strItemIPUnit_chr;
                            }
                        }
                        else
                        {
                            tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                        }
                    }
                    else
                    {
                        tempDosage = detailVo.m_strDosage + detailVo.m_strDosageUnit;
                    }
                    //加入频次
                    ds.SetItemString(intNum, "medusage", detailVo.m_strOPFreqDesc + "," + detailVo.m_strUsage + ",每次" + tempDosage);
                    ds.SetItemString(intNum, "medusagedetail", detailVo.m_strUsageDetail);//药物用法说明
                }
            }
            ObjRQuery = null;
            if (!p_blnPrint)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            else
            {
                ds.Print();
            }
            #endregion
        }
        private void m_mthPrintCMSendMedBill_Common(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint)//通用 发药单
        {
            // Returns early when vo is null or both objPRDArr2 and objPRDArr3 are empty.
            if (vo == null || (vo.objPRDArr2.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");//类库DataStore赋值类库
            // The outer store is a composite and is not Reset. Its child DataWindows are filled
            // one by one below.
            ds.DataWindowObject = "d_op_sendmedicinebill";//类库DataStore赋值的DataWindow模板名

            // The children are fetched once. Rows and Modify changes made through them are what
            // the composite shows when it is previewed or printed.
            DataWindowChild drdw1 = ds.GetChild("dw_1");//获得数据集内部结果集 (DataStore覆盖数据集内部，不受影响 最终结果是DataStore)            
            DataWindowChild drdw2 = ds.GetChild("dw_2");//获得数据集内部结果集 (DataStore覆盖数据集内部，不受影响 最终结果是DataStore)           
            DataWindowChild drdw3 = ds.GetChild("dw_3");//获得数据集内部结果集 (DataStore覆盖数据集内部，不受影响 最终结果是DataStore)
            #endregion

            #region 赋值
            //赋值1
            if (vo.objPRDArr2.Count > 0)
            {
                string strPrintSet = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0412", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // dw_1 is cleared and filled only when there are herbal items. Otherwise it keeps
                // the template's empty state.
                drdw1.Reset();
                drdw1.Modify("t_kh.text='" + vo.m_strCardID + "'");
                drdw1.Modify("t_xb.text='" + vo.m_strSex + "'");
                drdw1.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                drdw1.Modify("t_nl.text='" + vo.m_strAge + "'");
                drdw1.Modify("t_brlb.text='" + vo.m_strPatientType + "'");
                drdw1.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                drdw1.Modify("t_jzys.text='" + vo.m_strDiagDrName + "'");
                drdw1.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
                drdw1.Modify("t_fph.text='" + vo.strINVOICENO + "'");
                drdw1.Modify("t_dz.text='" + vo.m_strAddress + "'");
                drdw1.Modify("t_zd.text='" + vo.m_strdiagnose + "'");
                // t_fs shows vo.m_strTimes, the same count that the total is divided by below.
                drdw1.Modify("t_fs.text='" + vo.m_strTimes + "'");
                drdw1.Modify("t_hdr.text='" + vo.strCheckName + "'");
                drdw1.Modify("t_pyr.text='" + vo.strDosageName + "'");
                // This overwrites t_fph, so strInvoiceNO is the invoice number that appears.
                drdw1.Modify("t_fph.text='" + vo.strInvoiceNO + "'");
                drdw1.Modify("t_zjyf.text='" + vo.m_strHerbalmedicineUsage + "'");
                // A create type of 1 shows the t_star and t_plus markers in dw_1.
                if (vo.m_intCreateType == 1)
                {
                    drdw1.Modify("t_star.Visible = '1'");
                    drdw1.Modify("t_plus.Visible = '1'");
                }
                int intNum = 0;
                double sum = 0;
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr2.Count; i++)
                {


                    objd2 = vo.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                    // Herbal rows carry only the name, the single dose with its unit, and the
                    // usage.
                    intNum = drdw1.InsertRow(0);  //增一行，返回位置 
                    drdw1.SetItemString(intNum, "ypmc", objd2.m_strChargeName);//药品名称
                    drdw1.SetItemString(intNum, "ypjl", objd2.m_strDosage + objd2.m_strDosageUnit);//药物单剂量
                    drdw1.SetItemString(intNum, "yf", objd2.m_strUsage);//药品用法
                    sum = sum + Convert.ToDouble(objd2.m_strSumPrice);
                }
                //总金额
                double singlesum = sum / Convert.ToDouble(vo.m_strTimes);
                // t_sjje is the full total, and t_dfje is that total divided by vo.m_strTimes,
                // which must parse as a number. For example, 60 with times "3" prints "60.0000"
                // and "20.0000".
                drdw1.Modify("t_sjje.text='" + sum.ToString("F4") + "'");//实际金额  
                drdw1.Modify("t_dfje.text='" + singlesum.ToString("F4") + "'");//单副药金额

            }
            //赋值2
            if (vo.objPRDArr3.Count > 0)
            {
                // dw_2 is filled only when objPRDArr3 has items, with the same header fields as
                // dw_1 except the herbal count and usage.
                drdw2.Reset();
                drdw2.Modify("t_kh.text='" + vo.m_strCardID + "'");
                drdw2.Modify("t_xb.text='" + vo.m_strSex + "'");
                drdw2.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                drdw2.Modify("t_nl.text='" + vo.m_strAge + "'");
                drdw2.Modify("t_brlb.text='" + vo.m_strPatientType + "'");
                drdw2.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                drdw2.Modify("t_jzys.text='" + vo.m_strDiagDrName + "'");
                drdw2.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
                drdw2.Modify("t_fph.text='" + vo.strINVOICENO + "'");
                drdw2.Modify("t_dz.text='" + vo.m_strAddress + "'");
                drdw2.Modify("t_zd.text='" + vo.m_strdiagnose + "'");
                drdw2.Modify("t_hdr.text='" + vo.strCheckName + "'");
                drdw2.Modify("t_pyr.text='" + vo.strDosageName + "'");
                drdw2.Modify("t_fph.text='" + vo.strInvoiceNO + "'");
                int intNum = 0;
                double sum = 0;
                clsOutpatientPrintRecipeDetail_VO objd3 = null;
                for (int i = 0; i < vo.objPRDArr3.Count; i++)
                {


                    objd3 = vo.objPRDArr3[i] as clsOutpatientPrintRecipeDetail_VO;

                    intNum = drdw2.InsertRow(0);  //增一行，返回位置 
                    // Numbering here comes from the loop index, so it starts at 1 and does not
                    // depend on dw_1.
                    drdw2.SetItemString(intNum, "xh", Convert.ToString(i + 1));//序号
                    drdw2.SetItemString(intNum, "zh", objd3.m_strRowNo);//药方号
                    drdw2.SetItemString(intNum, "ypmc", objd3.m_strChargeName);//药品名称
                    drdw2.SetItemString(intNum, "gg", objd3.m_strSpec);//药物規格
                    drdw2.SetItemString(intNum, "zl", objd3.m_strCount + objd3.m_strUnit);//药物數量

                    drdw2.SetItemString(intNum, "yfyl", objd3.m_strDosage + objd3.m_strDosageUnit + "," + objd3.m_strFrequency + "," + objd3.m_strUsage);//药品用法
                    drdw2.SetItemString(intNum, "ts", objd3.m_strDays + "天");

                    drdw2.SetItemString(intNum, "dj", objd3.m_strPrice);//药物单价
                    sum = sum + Convert.ToDouble(objd3.m_strSumPrice);
                }
                // The dw_2 total covers objPRDArr3 only and is shown with four decimals.
                drdw2.Modify("t_hjje.text='" + sum.ToString("F4") + "'");//总价格
            }
            // The whole composite is previewed or printed, including any child left empty.
            if (!p_blnPrint)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            else
            {
                ds.Print();
            }
            #endregion
        }

        #region 添加打印发药窗口条码的方法
        /// <summary>
        /// 打印条码
        /// </summary>
        /// <param name="p_strType">处方类型</param>
        /// <param name="m_strMedSendWininfo">发药窗口</param>
        /// <param name="vo">处方信息</param>
        /// <param name="p_blnPrint">是否打印的标志</param>
        /// <param name="p_blnPrintAll">是否打印一条处方条码(针对多种药品时可使用)</param>
        public static void m_mthPrintSendMedBarcode(DataWindowControl p_objDwc, string p_strType, string m_strMedSendWininfo, clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, bool p_blnPrintAll, bool p_blnSelect)
        {
            // Only "WM" reaches the label printers. Any other type goes to the herbal dispatcher
            // with vo, the window text and p_blnPrint, and that dispatcher prints labels for
            // m_yuXin and a slip for the other hjalririas.
            if (p_strType == "WM")//西药
            {
                m_mthPrintWMSendMedBarcode(p_objDwc, m_strMedSendWininfo, vo, p_blnPrint, p_blnPrintAll, p_blnSelect);
            }
            else//中药
            {
                m_mthPrintCMSendMedBill(vo, m_strMedSendWininfo, p_blnPrint);
            }
        }
        /// <summary>
        /// m_yuXin prints one combined sheet. The other hjalririas print one label per item and also
        /// read p_blnSelect.
        /// </summary>
        private static void m_mthPrintWMSendMedBarcode(DataWindowControl p_objDwc, string m_strMedSendWininfo, clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, bool p_blnPrintAll, bool p_blnSelect)
        {
            // An instance is created for the instance label printers and dropped afterwards.
            clsCtl_MedBillPrint objPrintBillCtl = new clsCtl_MedBillPrint();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.m_yuXin)
            {
                objPrintBillCtl.m_mthPrintWMSendMedBarcode_Common_YX(p_objDwc, m_strMedSendWininfo, vo, p_blnPrint, p_blnPrintAll);
            }
            else
            {
                objPrintBillCtl.m_mthPrintWMSendMedBarcode_Common(p_objDwc, m_strMedSendWininfo, vo, p_blnPrint, p_blnPrintAll, p_blnSelect);
            }
            objPrintBillCtl = null;
        }

        //通用 发药单条码
        private void m_mthPrintWMSendMedBarcode_Common(DataWindowControl ds, string m_strMedSendWininfo, clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, bool p_blnPrintAll, bool p_blnSelect)
        {

            // Returns early on a null vo or when both objPRDArr and objPRDArr3 are empty.
            if (vo == null || (vo.objPRDArr.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            // ds is the caller's control. Its library and template are replaced here, and after
            // the call it keeps whichever template was loaded last.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "d_op_recipebarcodedetail");//类库DataStore赋值类库
            ds.DataWindowObject = null;//类库DataStore赋值的DataWindow模板名

            // When setting 0450 is "1", items whose m_intPuted is 0 get no detail label.
            string strSplitPut = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0450", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // itmcout counts objPRDArr items, skipped ones included. It is the denominator on
            // every label and the kind count on the summary.
            int itmcout = vo.objPRDArr.Count;
            int itempput = 0;

            #region 打印明细条码

            if (vo.objPRDArr.Count > 0)
            {
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr.Count; i++)
                {
                    objd2 = vo.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    if (strSplitPut == "1" && objd2.m_intPuted == 0)
                    {
                        continue;
                    }
                    string strBarcode = vo.m_strRecipeID;
                    itempput = 1;
                    // The template is cleared and reloaded for each label and then Reset, so text
                    // set for the previous item does not carry over.
                    ds.DataWindowObject = null;
                    ds.DataWindowObject = "d_op_recipebarcodedetail";//类库DataStore赋值的DataWindow模板名
                    ds.Reset();//先附加到数据集
                    // m_strRowNo2 must be integer text. The label number is that value plus one.
                    // Example: recipe "R1" with RowNo2 "0" gives "1" and the barcode "R1-1A".
                    int num = Convert.ToInt32(objd2.m_strRowNo2);
                    num = num + 1;
                    string strCFH = Convert.ToString(num);

                    strBarcode = strBarcode + "-" + strCFH + "A";

                    string blackBarCodepath = "";
                    clsCreateBarcode objBar = new clsCreateBarcode();
                    // Draws a Code39 bitmap and returns its file path through the out parameter.
                    // The path then becomes the file name of the p_barcode picture.
                    objBar.CreateBarcodeBMP(strBarcode, BarcodeXStyle.Code39, out blackBarCodepath);
                    objBar = null;

                    ds.Modify("p_barcode.filename = '" + blackBarCodepath + "'");
                    ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                    ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                    ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
                    // Label position over the item count. With itmcout 3, the first label shows
                    // "1/3".
                    ds.Modify("t_xh.text='" + strCFH + "/" + itmcout.ToString() + "'");//序号 
                    // m_objMedDetailList must hold at least one entry. Its first entry supplies
                    // the rack name here, and later the injection count and the pharmacy note.
                    ds.Modify("t_hjh.text='" + objd2.m_objMedDetailList[0].strStoragerackname_vchr + "'");

                    string strYPMC = string.Empty;
                    // Names longer than 15 characters are cut to the first 15. The self-supplied
                    // suffix is added after the cut, so the printed text can be longer.
                    if (objd2.m_strChargeName.Length > 15)
                        strYPMC = objd2.m_strChargeName.Substring(0, 15);
                    else
                        strYPMC = objd2.m_strChargeName;
                    ds.Modify("t_ypmc.text='" + strYPMC + (objd2.m_intIsPatMed == 1 ? "【自备】" : "") + "'");//药品名称

                    ds.Modify("t_ypgg.text='" + objd2.m_strSpec + "'");//药物规格

                    ds.Modify("t_ypsl.text='" + objd2.m_strCount + objd2.m_strUnit + "'");//药物数量

                    ds.Modify("t_yf.text='" + objd2.m_strUsage + "'");//用法
                    ds.Modify("t_pl.text='" + objd2.m_strOPFreqDesc + "'");//频率
                    ds.Modify("t_yssm.text='" + objd2.m_strUsageDetail + "'");//药品说明

                    ds.Modify("t_no.text='方号" + objd2.m_strRowNo + "'");//方号
                    ds.ModifyExt("t_sccj.text='" + objd2.m_strManufacturer + "'");//厂家
                    // Items whose m_intPuted is 0 show the injection count from the first detail
                    // and the dose as prescribed. Other items get a blank count and possibly a
                    // fraction dose.
                    if (objd2.m_intPuted == 0)
                    {
                        ds.Modify("t_zxdd.text='" + string.Format("注射{0}次", objd2.m_objMedDetailList[0].m_dblINHJALRIRIAUSETIMES_DEC.ToString()) + "'");//注射次数
                        ds.Modify("t_yl.text='" + string.Format("每次{0}{1}", objd2.m_strDosage, objd2.m_strDosageUnit) + "'");//用量
                    }
                    else
                    {
                        ds.Modify("t_zxdd.text='" + string.Empty + "'");
                        // A null, empty or "0" dosage leaves the dose line blank.
                        if (!string.IsNullOrEmpty(objd2.m_strDosage) && objd2.m_strDosage != "0")
                        {
                            // For the counted units 片, 包, 粒, 袋, 枚 and 丸, the dose is shown as a
                            // count of units. m_strItemIPUnit_chr must be non-null on this path.
                            if (objd2.m_strItemIPUnit_chr.Trim() == "片" || objd2.m_strItemIPUnit_chr.Trim() == "包" || objd2.m_strItemIPUnit_chr.Trim() == "粒" || objd2.m_strItemIPUnit_chr.Trim() == "袋" || objd2.m_strItemIPUnit_chr.Trim() == "枚" || objd2.m_strItemIPUnit_chr.Trim() == "丸")
                            {
                                // The count is dosage divided by basic dosage, written by
                                // m_mthGetFraction. For example, 0.5 over 1 gives "1/2" and 250
                                // over 125 gives "2". The basic dosage must parse as a number.
                                ds.Modify("t_yl.text='" + string.Format("每次{0}{1}", m_mthGetFraction(Convert.ToDouble(objd2.m_strDosage), Convert.ToDouble(objd2.m_strBasicDosage)), objd2.m_strItemIPUnit_chr) + "'");
                            }
                            else
                            {
                                // For other units the dose is printed as prescribed with its
                                // dosage unit.
                                ds.Modify("t_yl.text='" + string.Format("每次{0}{1}", objd2.m_strDosage, objd2.m_strDosageUnit) + "'");
                            }
                        }
                        else
                        {
                            ds.Modify("t_yl.text=''");
                        }

                    }
                    ds.ModifyExt("t_age.text='" + vo.m_strAge + "'");//年龄
                    ds.ModifyExt("t_sex.text='" + vo.m_strSex + "'");//性别

                    ds.Modify("t_ypbz.text='" + objd2.m_objMedDetailList[0].strPharmacyNote_vchr + "'");//药品备注
                    ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口 

                    // The printer name is read from the SendMedicine node of the print
                    // configuration. An empty name leaves the control's current printer in place.
                    string stemp = Convert.ToString(clsXmlReader.m_mthNodeKeyValue("Main.Printer.SendMedicine", "PrinterName", XmlConfig.PrintConfig, true));
                    if (stemp != "")
                    {
                        ds.PrintProperties.PrinterName = stemp;
                    }
                    // Each detail label is printed at once, one print job per item.
                    ds.Print();
                }
            }
            #endregion

            #region 打印处方汇总条码
            //首先判断是否需要子单条码（一般不需要）
            string strSonBarcode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("4040", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Setting 4040 alone decides itempput here, replacing whatever the detail loop set.
            if (strSonBarcode == "1")
            {
                itempput = 1;
            }
            else
            {
                itempput = 0;
            }
            // The summary prints when the caller selected and asked for all, or when nothing was
            // selected and setting 4040 is "1". With p_blnSelect false and the setting "0", no
            // summary prints.
            if ((p_blnSelect && p_blnPrintAll) || (!p_blnSelect && itempput == 1))
            {
                ds.DataWindowObject = null;
                ds.DataWindowObject = "d_op_recipebarcodesummary";//类库DataStore赋值的DataWindow模板名
                ds.Reset();//先附加到数据集
                string strBarcode = vo.m_strRecipeID;
                // The summary barcode is the recipe id plus "-0A". The 0 keeps it apart from item
                // labels, which are numbered from 1.
                strBarcode = strBarcode + "-0A";

                string blackBarCodepath = "";
                clsCreateBarcode objBar = new clsCreateBarcode();
                objBar.CreateBarcodeBMP(strBarcode, BarcodeXStyle.Code39, out blackBarCodepath);
                objBar = null;

                ds.Modify("p_barcode.filename = '" + blackBarCodepath + "'");
                ds.Modify("t_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");//医院名称
                ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");//就诊科室标志  
                ds.Modify("t_age.text='" + vo.m_strAge + "'");//年龄
                // The kind count is followed by 种. Three items print as "3种".
                ds.Modify("t_ypzs.text='" + itmcout.ToString() + "种'");//药品种类
                ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口
                ds.Modify("t_py.text='" + vo.strDosageName + "'");//配药
                string ste = Convert.ToString(clsXmlReader.m_mthNodeKeyValue("Main.Printer.SendMedicine", "PrinterName", XmlConfig.PrintConfig, true));
                if (ste != "")
                {
                    ds.PrintProperties.PrinterName = ste;
                }

                ds.Print();
            }
            #endregion

            #region 是否打印知情同意书
            // When setting 0400 is "1", the consent form is sent with status 2, which makes
            // m_mthPrintZS show a preview instead of printing.
            string _ParamName = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0400", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (_ParamName == "1")
            {
                m_mthPrintZS(vo.m_strRecipeID, 2);
            }

            #endregion
            #endregion
        }
        #region 打印知情书
        /// <summary>
        /// Loads the print data for strOutID and fills two stores that share one template: ds
        /// through its dw_1 and dw_2, and ds3 through its own dw_2. An intstatus of 2 previews ds;
        /// any other value prints.
        /// </summary>
        public void m_mthPrintZS(string strOutID, int intstatus)
        {
            string stryingyuanmc = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            // When setting 1322 is "0", ds3 is never printed and dw_2 is cleared before the
            // preview.
            string strParNum = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1322", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            clsDcl_OPMedStoreWin objRecipeDcl = new clsDcl_OPMedStoreWin();

            // Number of ds3 copies. It rises to 2 when any item in objinjectArr6 has more than one
            // day.
            int intZSTY = 1;
            DataStore ds = new DataStore();

            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
            ds.DataWindowObject = "t_opinjectionandxunshika";

            // A second store with the same template, so its dw_2 can be printed apart from ds.
            DataStore ds3 = new DataStore();
            ds3.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "t_opinjectionandxunshika");
            ds3.DataWindowObject = "t_opinjectionandxunshika";
            ArrayList objtlst2;
            ArrayList objtlst3;
            ArrayList objtlst4;
            clsOutpatientPrintRecipe_VO objHo_1;
            DataWindowChild drdw1;
            DataWindowChild drdw2;
            DataWindowChild drdw3;
            long lngRes = -1;

            drdw1 = ds.GetChild("dw_1");
            drdw2 = ds.GetChild("dw_2");
            // drdw3 is ds3's dw_2, not a third child of ds.
            drdw3 = ds3.GetChild("dw_2");
            // A positive result means the data loaded. The && below stops before objHo_1 is read
            // when it did not.
            lngRes = objRecipeDcl.m_lngGetRecipePrintData(strOutID, out objtlst2, out objtlst3, out objtlst4, out objHo_1, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            // Continues only when objinjectArr2 or objtlst3 has items. The dw_2 and dw_3 rows
            // themselves come from objinjectArr6.
            if (lngRes > 0 && (objHo_1.objinjectArr2.Count > 0 || objtlst3.Count > 0))
            {
                // For the hjalriria id compared here, dw_1 stays empty, so the print branch below
                // skips ds.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0000925")
                {
                    drdw1.Modify("t_title.text='" + stryingyuanmc + "'");
                    drdw1.Modify("jzsj.text='" + objHo_1.m_strPrintDate + "'");
                    drdw1.Modify("brkh.text='" + objHo_1.m_strCardID + "'");
                    drdw1.Modify("xm.text='" + objHo_1.m_strPatientName + "'");
                    drdw1.Modify("xb.text='" + objHo_1.m_strSex + "'");
                    drdw1.Modify("nl.text='" + objHo_1.m_strAge + "'");
                    drdw1.Modify("zzys.text='" + objHo_1.m_strDiagDrName + "'");
                    drdw1.Modify("t_yszd.text='" + objHo_1.m_strdiagnose + "'");
                    for (int i = 0; i < objHo_1.objinjectArr2.Count; i++)
                    {
                        clsOutpatientPrintRecipeDetail_VO objrm1 = objHo_1.objinjectArr2[i] as clsOutpatientPrintRecipeDetail_VO;
                        // Items whose m_intPuted is 1 are left off dw_1. The rest are appended in
                        // list order.
                        if (objrm1.m_intPuted == 1)
                            continue;
                        int intRow = drdw1.InsertRow(0);
                        drdw1.SetItemString(intRow, "fh", objrm1.m_strRowNo);
                        drdw1.SetItemString(intRow, "xmbm", objrm1.m_strChargeName);
                        drdw1.SetItemString(intRow, "gg", objrm1.m_strSpec);
                        drdw1.SetItemString(intRow, "ul", objrm1.m_strDosage);
                        drdw1.SetItemString(intRow, "uf", objrm1.m_strUsage);
                        drdw1.SetItemString(intRow, "pl", objrm1.m_strFrequency);
                        drdw1.SetItemString(intRow, "ts", objrm1.m_strDays);
                        drdw1.SetItemString(intRow, "zsl", objrm1.m_strCount);
                        drdw1.SetItemString(intRow, "sm", objrm1.m_strUsageDetail);
                    }
                }
                // dw_2 and dw_3 get the same header fields, with card number and diagnosis in t_kh
                // and t_zd.
                drdw2.Modify("t_title.text='" + stryingyuanmc + "'");
                drdw2.Modify("jzsj.text='" + objHo_1.m_strPrintDate + "'");
                drdw2.Modify("xm.text='" + objHo_1.m_strPatientName + "'");
                drdw2.Modify("xb.text='" + objHo_1.m_strSex + "'");
                drdw2.Modify("nl.text='" + objHo_1.m_strAge + "'");
                drdw2.Modify("zzys.text='" + objHo_1.m_strDiagDrName + "'");
                drdw2.Modify("t_kh.text='" + objHo_1.m_strCardID + "'");
                drdw2.Modify("t_zd.text='" + objHo_1.m_strdiagnose + "'");

                drdw3.Modify("t_title.text='" + stryingyuanmc + "'");
                drdw3.Modify("jzsj.text='" + objHo_1.m_strPrintDate + "'");
                drdw3.Modify("xm.text='" + objHo_1.m_strPatientName + "'");
                drdw3.Modify("xb.text='" + objHo_1.m_strSex + "'");
                drdw3.Modify("nl.text='" + objHo_1.m_strAge + "'");
                drdw3.Modify("zzys.text='" + objHo_1.m_strDiagDrName + "'");
                drdw3.Modify("t_kh.text='" + objHo_1.m_strCardID + "'");
                drdw3.Modify("t_zd.text='" + objHo_1.m_strdiagnose + "'");

                // Both loops walk objinjectArr6. dw_2 keeps the row number in its own fh column
                // and prefixes the name with ":".
                for (int i = 0; i < objHo_1.objinjectArr6.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objrm = objHo_1.objinjectArr6[i] as clsOutpatientPrintRecipeDetail_VO;
                    int intRow = drdw2.InsertRow(0);
                    drdw2.SetItemString(intRow, "fh", objrm.m_strRowNo);
                    drdw2.SetItemString(intRow, "xmmc", ":" + objrm.m_strChargeName);
                    drdw2.SetItemString(intRow, "pl", objrm.m_strFrequency);
                    drdw2.SetItemString(intRow, "yl", objrm.m_strDosage);
                    drdw2.SetItemString(intRow, "gg", objrm.m_strSpec);
                    drdw2.SetItemString(intRow, "zsl", objrm.m_strCount);
                    drdw2.SetItemString(intRow, "ts", objrm.m_strDays + "天");
                    drdw2.SetItemString(intRow, "yf", objrm.m_strUsage);
                    drdw2.SetItemString(intRow, "sm", objrm.m_strUsageDetail);
                    // The injection count is followed by 次.
                    drdw2.SetItemString(intRow, "zscs", objrm.m_strFreqTimes + "次");
                }
                for (int i = 0; i < objHo_1.objinjectArr6.Count; i++)
                {
                    clsOutpatientPrintRecipeDetail_VO objrm = objHo_1.objinjectArr6[i] as clsOutpatientPrintRecipeDetail_VO;
                    int intRow = drdw3.InsertRow(0);
                    // dw_3 joins the row number and name, so row 2 named N shows "2:N".
                    drdw3.SetItemString(intRow, "xmmc", objrm.m_strRowNo + ":" + objrm.m_strChargeName);
                    drdw3.SetItemString(intRow, "pl", objrm.m_strFrequency);
                    drdw3.SetItemString(intRow, "yl", objrm.m_strDosage);
                    drdw3.SetItemString(intRow, "gg", objrm.m_strSpec);
                    drdw3.SetItemString(intRow, "zsl", objrm.m_strCount);
                    drdw3.SetItemString(intRow, "ts", objrm.m_strDays + "天");
                    drdw3.SetItemString(intRow, "yf", objrm.m_strUsage);
                    drdw3.SetItemString(intRow, "sm", objrm.m_strUsageDetail);
                    // Blank days are skipped. Any other value must be integer text, and 3 days,
                    // for example, sets two copies.
                    if (objrm.m_strDays.Trim() != string.Empty && Convert.ToInt32(objrm.m_strDays) > 1)//输液天数大于1天时，才打印一式两份
                    {
                        intZSTY = 2;
                    }
                }

                // This printer name from the xunshiPatientPrinter node is applied to ds only. ds3
                // keeps its default printer.
                string _InjectName = Convert.ToString(clsXmlReader.m_mthNodeKeyValue("Main.Printer.xunshiPatientPrinter", "PrinterName", XmlConfig.PrintConfig, true));
                if (_InjectName != "")
                {
                    ds.PrintProperties.PrinterName = _InjectName;
                }

                if (intstatus == 2)
                {
                    if (objHo_1.objinjectArr6.Count > 0)
                    {
                        // With setting 1322 at "0", the preview drops dw_2 and shows only dw_1.
                        if (strParNum == "0")
                            drdw2.Reset();
                        // Previews only when objinjectArr6 has items. Otherwise status 2 produces
                        // no output.
                        clsOpdPublic.m_mthShowPreviewDialog(ds, 1);
                    }
                }
                else
                {
                    // The print route always clears dw_2, so ds prints only dw_1.
                    drdw2.Reset();
                    if (drdw1.RowCount != 0)
                    {
                        // ds is printed only when dw_1 received at least one row.
                        ds.Print(false, false);
                    }
                    if (drdw3.RowCount != 0 && strParNum != "0")
                    {
                        // ds3 is printed intZSTY times, once or twice.
                        for (int j = 0; j < intZSTY; j++)
                        {
                            ds3.Print(false, false);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Queries by p_intT and item id through clsDcl_OPMedStoreWin and ignores the return code.
        /// The object is disposed before the out value is returned.
        /// </summary>
        private string m_strGetMedInfo(int p_intT, string p_strItemID)
        {
            string strBarcode = string.Empty;
            clsDcl_OPMedStoreWin objRecipeDcl = new clsDcl_OPMedStoreWin();
            objRecipeDcl.m_lngGetMedInfo(p_intT, p_strItemID, out strBarcode);
            objRecipeDcl.Dispose();
            return strBarcode;
        }
        //发药单条码
        private void m_mthPrintWMSendMedBarcode_Common_YX(DataWindowControl ds, string m_strMedSendWininfo, clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, bool p_blnPrintAll)
        {
            // Returns early on a null vo or when both objPRDArr and objPRDArr3 are empty.
            if (vo == null || (vo.objPRDArr.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            // ds is the caller's control. Its library is looked up by module only, unlike the
            // Dynamic lookup on the common route.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");//类库DataStore赋值类库
            ds.DataWindowObject = null;//类库DataStore赋值的DataWindow模板名


            string strBarcode = "";
            // One Code128B image is made from vo.m_strBarcode. CreateCode128 fills strBarcode
            // through ref, and that value is used as the picture file name on both the detail and
            // summary sheets.
            clsBarCode128 objBar = new clsBarCode128();
            objBar.Height = 50;
            string blackBarCodepath = vo.m_strBarcode;
            objBar.CreateCode128(blackBarCodepath, clsBarCode128.Encode.Code128B, ref strBarcode);
            objBar = null;
            // itmcout counts objPRDArr only and appears as the kind count on the summary.
            int itmcout = vo.objPRDArr.Count;
            #region 打印明细条码

            // All items go on one sheet as rows under a single header. objPRDArr3 counts only
            // toward the early return.
            if (vo.objPRDArr.Count > 0)//药品
            {
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                // The template is cleared, reloaded and Reset so the sheet starts without rows or
                // text from earlier use of the control.
                ds.DataWindowObject = null;
                ds.DataWindowObject = "d_op_recipebarcodedetail";//类库DataStore赋值的DataWindow模板名
                ds.Reset();//先附加到数据集

                ds.Modify("p_barcode.filename = '" + strBarcode + "'");
                ds.Modify("t_cfh.text='" + vo.m_strRecipeID + "'");
                ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                ds.Modify("t_sex.text='" + vo.m_strSex + "'");
                ds.Modify("t_age.text='" + vo.m_strAge + "'");
                ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");

                int introw = 0;
                string strno = "A";
                for (int i = 0; i < vo.objPRDArr.Count; i++)
                {
                    objd2 = vo.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    introw = ds.InsertRow(0);

                    // An item with row number "0" gets a blank t_no and the group key "A" plus its
                    // index, for example "A2", so it forms its own group. Other items are grouped
                    // by their row number.
                    if (objd2.m_strRowNo == "0")
                    {
                        ds.SetItemString(introw, "t_no", "");
                        ds.SetItemString(introw, "fz", strno + i.ToString());
                    }
                    else
                    {
                        ds.SetItemString(introw, "t_no", objd2.m_strRowNo);//方号
                        ds.SetItemString(introw, "fz", objd2.m_strRowNo);
                    }

                    string strYPMC = string.Empty;
                    if (objd2.m_strChargeName.Length > 15)
                        strYPMC = objd2.m_strChargeName.Substring(0, 15);
                    else
                        strYPMC = objd2.m_strChargeName;
                    ds.SetItemString(introw, "t_ypmc", strYPMC + (objd2.m_intIsPatMed == 1 ? "【自备】" : ""));//药品名称
                    // The dose column comes from m_strGetMedInfo with 0 and the first detail's
                    // item id, one query per row.
                    ds.SetItemString(introw, "t_jl", m_strGetMedInfo(0, objd2.m_objMedDetailList[0].strItemID));//药物剂量
                    ds.SetItemString(introw, "t_ypsl", objd2.m_strCount + objd2.m_strUnit);//药物数量
                    ds.SetItemString(introw, "t_ypgg", objd2.m_strSpec);//药物规格
                    ds.SetItemString(introw, "t_yf", objd2.m_strUsage);//用法
                    ds.SetItemString(introw, "t_pl", objd2.m_strOPFreqDesc);//频率

                    // Items whose m_intPuted is 0 show the prescribed dose.
                    if (objd2.m_intPuted == 0)//针剂一次用量
                    {
                        ds.SetItemString(introw, "t_yl", "每次" + objd2.m_strDosage + objd2.m_strDosageUnit);//药物用量
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(objd2.m_strDosage) && objd2.m_strDosage != "0")
                        {
                            // Counted units get the fraction dose, as on the common label.
                            if (objd2.m_strItemIPUnit_chr.Trim() == "片" || objd2.m_strItemIPUnit_chr.Trim() == "包" || objd2.m_strItemIPUnit_chr.Trim() == "粒" || objd2.m_strItemIPUnit_chr.Trim() == "袋" || objd2.m_strItemIPUnit_chr.Trim() == "枚" || objd2.m_strItemIPUnit_chr.Trim() == "丸")
                            {
                                ds.SetItemString(introw, "t_yl", "每次" + m_mthGetFraction(Convert.ToDouble(objd2.m_strDosage), Convert.ToDouble(objd2.m_strBasicDosage)) + objd2.m_strItemIPUnit_chr);
                            }
                            else
                            {
                                ds.SetItemString(introw, "t_yl", "每次" + objd2.m_strDosage + objd2.m_strDosageUnit);
                            }
                        }
                        else
                        {
                            // A null, empty or "0" dosage gives a single space.
                            ds.SetItemString(introw, "t_yl", " ");
                        }
                    }

                    ds.SetItemString(introw, "t_ts", objd2.m_strDays + "天");
                    ds.SetItemString(introw, "t_yssm", objd2.m_strUsageDetail);//药品说明
                    // The remark comes from the first detail entry, which must exist.
                    ds.SetItemString(introw, "t_ypbz", objd2.m_objMedDetailList[0].strRemark_vchr);//药品备注

                }
                ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口  
                // Groups are recalculated after all rows are inserted, so the fz grouping matches
                // the new rows before printing.
                ds.CalculateGroups();
                ds.Print();//打印条码信息
            }
            #endregion
            #region 打印处方汇总条码
            // The summary depends only on p_blnPrintAll. No system setting is read on this route.
            if (p_blnPrintAll)
            {
                // Reloading the summary template replaces the detail sheet in the control. The
                // barcode image from above is reused.
                ds.DataWindowObject = null;
                ds.DataWindowObject = "d_op_recipebarcodesummary";//类库DataStore赋值的DataWindow模板名
                ds.Reset();//先附加到数据集

                ds.Modify("t_1.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");//医院名称
                ds.Modify("p_barcode.filename = '" + strBarcode + "'");
                ds.Modify("t_cfh.text='" + vo.m_strRecipeID + "'");
                ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                ds.Modify("t_sex.text='" + vo.m_strSex + "'");
                ds.Modify("t_age.text='" + vo.m_strAge + "'");
                ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");

                ds.Modify("t_ypzs.text='" + itmcout.ToString() + "种'");//药品种类
                ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口

                ds.Print();//打印条码信息
            }
            #endregion
            #endregion
        }
        //发药单条码
        private void m_mthPrintCMSendMedBill_Common_YX(clsOutpatientPrintRecipe_VO vo, string m_strMedSendWininfo, bool p_blnPrint)
        {
            // Returns early on a null vo or when both objPRDArr2 and objPRDArr3 are empty.
            if (vo == null || (vo.objPRDArr2.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            #region 赋值
            // A private DataStore, so herbal labels never touch a caller's control.
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.pharmacy");//类库DataStore赋值类库
            ds.DataWindowObject = "d_op_recipecmbarcodedetail";//类库DataStore赋值的DataWindow模板名

            string strBarcode = "";
            // One Code128B image from vo.m_strBarcode serves both labels.
            clsBarCode128 objBar = new clsBarCode128();
            objBar.Height = 50;
            string blackBarCodepath = vo.m_strBarcode;
            objBar.CreateCode128(blackBarCodepath, clsBarCode128.Encode.Code128B, ref strBarcode);
            objBar = null;
            #endregion

            #region 赋值

            // objPRDArr2 and objPRDArr3 each print as a separate label. The template is reloaded
            // and Reset between them.
            if (vo.objPRDArr2.Count > 0)
            {
                ds.DataWindowObject = null;
                ds.DataWindowObject = "d_op_recipecmbarcodedetail";//类库DataStore赋值的DataWindow模板名
                ds.Reset();//先附加到数据集

                ds.Modify("p_barcode.filename = '" + strBarcode + "'");
                ds.Modify("t_cfh.text='" + vo.m_strRecipeID + "'");
                ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                ds.Modify("t_sex.text='" + vo.m_strSex + "'");
                ds.Modify("t_age.text='" + vo.m_strAge + "'");
                ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
                int introw = 0;
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr2.Count; i++)
                {
                    objd2 = vo.objPRDArr2[i] as clsOutpatientPrintRecipeDetail_VO;

                    introw = ds.InsertRow(0);
                    ds.SetItemString(introw, "ypmc", objd2.m_strChargeName);//药品名称
                    ds.SetItemString(introw, "ypjl", objd2.m_strDosage + objd2.m_strDosageUnit);//药物单剂量
                    ds.SetItemString(introw, "yf", objd2.m_strUsage);//药品用法
                }
                // Times and decoction usage come from the recipe, not from the items.
                ds.Modify("t_fs.text='" + vo.m_strTimes + "'");//服药次数
                ds.Modify("t_zjyf.text='" + vo.m_strHerbalmedicineUsage + "'");//汤剂用法
                // After the loop objd2 holds the last item, so the instructions and remark come
                // from the last herbal item.
                ds.Modify("t_yssm.text='" + objd2.m_strUsageDetail + "'");//药品说明
                ds.Modify("t_ypbz.text='" + objd2.m_objMedDetailList[0].strRemark_vchr + "'");//药品备注
                ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口

                ds.Print();
            }
            if (vo.objPRDArr3.Count > 0)
            {
                ds.DataWindowObject = null;
                ds.DataWindowObject = "d_op_recipecmbarcodedetail";//类库DataStore赋值的DataWindow模板名
                ds.Reset();//先附加到数据集

                ds.Modify("p_barcode.filename = '" + strBarcode + "'");
                ds.Modify("t_cfh.text='" + vo.m_strRecipeID + "'");
                ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
                ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
                ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
                ds.Modify("t_sex.text='" + vo.m_strSex + "'");
                ds.Modify("t_age.text='" + vo.m_strAge + "'");
                ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
                int introw = 0;
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr3.Count; i++)
                {
                    objd2 = vo.objPRDArr3[i] as clsOutpatientPrintRecipeDetail_VO;

                    introw = ds.InsertRow(0);
                    ds.SetItemString(introw, "ypmc", objd2.m_strChargeName);//药品名称
                    ds.SetItemString(introw, "ypjl", objd2.m_strDosage + objd2.m_strDosageUnit);//药物单剂量
                    ds.SetItemString(introw, "yf", objd2.m_strUsage);//药品用法
                }
                ds.Modify("t_fs.text='" + vo.m_strTimes + "'");//服药次数
                ds.Modify("t_zjyf.text='" + vo.m_strHerbalmedicineUsage + "'");//汤剂用法
                // Here too the last objPRDArr3 item supplies the instructions and remark.
                ds.Modify("t_yssm.text='" + objd2.m_strUsageDetail + "'");//药品说明
                ds.Modify("t_ypbz.text='" + objd2.m_objMedDetailList[0].strRemark_vchr + "'");//药品备注
                ds.Modify("t_fyck.text='" + m_strMedSendWininfo + "'");//发药窗口

                ds.Print();
            }
            #endregion
        }

        private static void m_mthPrintMATSendBill(clsOutpatientPrintRecipe_VO vo, bool p_blnPrint, string p_strMedSendWininfo)
        {
            // Returns early only when both lists are empty. Rows are built from objPRDArr alone.
            if (vo == null || (vo.objPRDArr.Count == 0 && vo.objPRDArr3.Count == 0))
            {
                return;//没有要打印的信息；
            }
            bool blnYX = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.m_yuXinNew;
            #region 赋值
            DataStore ds = new DataStore();//覆盖打印所使用的结果集            
            // The library is resolved dynamically for the material template d_op_matsenddbill.
            ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.pharmacy", "d_op_matsenddbill");//类库DataStore赋值类库
            ds.DataWindowObject = "d_op_matsenddbill";//类库DataStore赋值的DataWindow模板名
            ds.Reset();//先附加到数据集
            //初始化标题
            ds.Modify("t_7.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "-发料单'");
            ds.Modify("t_kh.text='" + vo.m_strCardID + "'");
            ds.Modify("t_xb.text='" + vo.m_strSex + "'");
            ds.Modify("t_xm.text='" + vo.m_strPatientName + "'");
            ds.Modify("t_nl.text='" + vo.m_strAge + "'");
            ds.Modify("t_brlb.text='" + vo.m_strPatientType + "'");
            ds.Modify("t_jzsj.text='" + vo.m_strRecipeDate + "'");
            ds.Modify("t_jzys.text='" + vo.m_strDiagDrName + "'");
            ds.Modify("t_jzks.text='" + vo.m_strDiagDeptID + "'");
            ds.Modify("t_fph.text='" + vo.strINVOICENO + "'");
            ds.Modify("t_dz.text='" + vo.m_strAddress + "'");
            ds.Modify("t_zd.text='" + vo.m_strdiagnose + "'");
            ds.Modify("t_hdr.text='" + vo.strCheckName + "'");
            ds.Modify("t_pyr.text='" + vo.strDosageName + "'");
            // This overwrites t_fph, so strInvoiceNO is the one that appears.
            ds.Modify("t_fph.text='" + vo.strInvoiceNO + "'");
            #endregion

            #region 赋值 
            int intNum = 0;
            double sum = 0;
            // Rows are numbered from 1 in list order.
            int intRowNo = 0;
            //赋值
            if (vo.objPRDArr.Count > 0)
            {
                clsOutpatientPrintRecipeDetail_VO objd2 = null;
                for (int i = 0; i < vo.objPRDArr.Count; i++)
                {
                    objd2 = vo.objPRDArr[i] as clsOutpatientPrintRecipeDetail_VO;
                    intNum = ds.InsertRow(0);  //增一行，返回位置 
                    ds.SetItemString(intNum, "xh", Convert.ToString(intRowNo = intRowNo + 1));//序号
                    ds.SetItemString(intNum, "zh", objd2.m_strRowNo);//药方号
                    ds.SetItemString(intNum, "ypmc", objd2.m_strChargeName + (objd2.m_intIsPatMed == 1 ? "【自备】" : ""));//药品名称
                    ds.SetItemString(intNum, "gg", objd2.m_strSpec);//药物規格
                    // Unit and quantity get separate columns, and each row also shows its line
                    // total.
                    ds.SetItemString(intNum, "dw", objd2.m_strUnit);//单位
                    ds.SetItemString(intNum, "zl", objd2.m_strCount);//药物數量
                    ds.SetItemString(intNum, "dj", objd2.m_strPrice);//药物单价
                    ds.SetItemString(intNum, "ze", objd2.m_strSumPrice);//总金额
                    // With a usage detail the column reads "用法:  " followed by the detail.
                    // Otherwise it is blank.
                    if (!string.IsNullOrEmpty(objd2.m_strItemUsageDetail))
                        ds.SetItemString(intNum, "yf", "用法:  " + objd2.m_strItemUsageDetail);//药品说明   
                    else
                        ds.SetItemString(intNum, "yf", "");

                    // Line totals add into sum. Null counts as 0, and text that is not a number
                    // throws.
                    sum = sum + Convert.ToDouble(objd2.m_strSumPrice);
                }
            }
            double sum3 = 0;

            // sum3 stays 0 here, so the total is the objPRDArr sum with four decimals. For
            // example, 10 and 5.5 give "15.5000".
            ds.Modify("t_hjje.text='" + (sum + sum3).ToString("F4") + "'");//总价格

            // false previews and true prints.
            if (!p_blnPrint)
            {
                clsOpdPublic.m_mthShowPreviewDialog(ds);
            }
            else
            {
                ds.Print();
            }
            #endregion
        }
        #region 获取分数
        private string m_mthGetFraction(double a, double b)
        {
            // Scaling by 1000 turns values with up to three decimals into whole numbers. For
            // example, 0.5 becomes 500 and 1 becomes 1000.
            decimal A = Convert.ToDecimal(a * 1000);
            decimal B = Convert.ToDecimal(b * 1000);
            // Dividing by the GCD reduces the ratio. gcd(500, 1000) is 500, giving P 1 and Q 2.
            decimal c = GCD(Math.Abs(A), Math.Abs(B));
            int P = (int)(A / c);
            int Q = (int)(B / c);
            string Rs = string.Empty;
            // A denominator of 1 means a whole count. For example, 2 over 1 returns "2", and a
            // zero dosage returns "0".
            if (Q != 1)
            {
                double R = Convert.ToDouble(P) / Q;
                if (R < 1)
                {
                    // Quotients below 0.1 are returned as the exact reduced fraction. For example,
                    // 0.05 over 1 gives "1/20".
                    if (R < 0.1)
                    {
                        return P + "/" + Q;
                    }

                    // Eighths below 1 (1/8, 3/8, 5/8 and 7/8) are also returned exactly.
                    if (P == 1 && Q == 8 || P == 3 && Q == 8 || P == 5 && Q == 8 || P == 7 && Q == 8)
                    {
                        return P + "/" + Q;
                    }

                    double x, x1, x2, x3, y, y1, z, z1, m, n;
                    x = 0; x1 = 0; x2 = 0; x3 = 0; y = 0; y1 = 0; z = 0; z1 = 0; m = 0; n = 0;
                    // Other quotients below 1 snap to the nearest of 1/10, 1/5, 2/5, 3/5, 4/5,
                    // 1/3, 2/3, 1/4, 3/4 and 1/2. A tie goes to the earliest in that order. For
                    // example, 0.3 is 0.033 from 0.333 and 0.1 from 0.2 or 0.4, so it returns
                    // "1/3".
                    x = Math.Abs(R - 0.2);
                    x1 = Math.Abs(R - 0.4);
                    x2 = Math.Abs(R - 0.6);
                    x3 = Math.Abs(R - 0.8);
                    y = Math.Abs(R - 0.333);
                    y1 = Math.Abs(R - 0.667);
                    z = Math.Abs(R - 0.25);
                    z1 = Math.Abs(R - 0.75);
                    m = Math.Abs(R - 0.5);
                    n = Math.Abs(R - 0.1);

                    if (n <= x && n <= x1 && n <= x2 && n <= x3 && n <= y && n <= y1 && n <= z && n <= z1 && n <= m)
                    {
                        return "1/10";
                    }
                    else if (x <= x1 && x <= x2 && x <= x3 && x <= y && x <= y1 && x <= z && x <= z1 && x <= m)
                    {
                        return "1/5";
                    }
                    else if (x1 <= x && x1 <= x2 && x1 <= x3 && x1 <= y && x1 <= y1 && x1 <= z && x1 <= z1 && x1 <= m)
                    {
                        return "2/5";
                    }
                    else if (x2 <= x && x2 <= x1 && x2 <= x3 && x2 <= y && x2 <= y1 && x2 <= z && x2 <= z1 && x2 <= m)
                    {
                        return "3/5";
                    }
                    else if (x3 <= x && x3 <= x1 && x3 <= x2 && x3 <= y && x3 <= y1 && x3 <= z && x3 <= z1 && x3 <= m)
                    {
                        return "4/5";
                    }
                    else if (y <= x && y <= x1 && y <= x2 && y <= x3 && y <= y1 && y <= z && y <= z1 && y <= m)
                    {
                        return "1/3";
                    }
                    else if (y1 <= x && y1 <= x1 && y1 <= x2 && y1 <= x3 && y1 <= y && y1 <= z && y1 <= z1 && y1 <= m)
                    {
                        return "2/3";
                    }
                    else if (z <= x && z <= x1 && z <= x2 && z <= x3 && z <= y && z <= y1 && z <= z1 && z <= m)
                    {
                        return "1/4";
                    }
                    else if (z1 <= x && z1 <= x1 && z1 <= x2 && z1 <= x3 && z1 <= y && z1 <= y1 && z1 <= z && z1 <= m)
                    {
                        return "3/4";
                    }
                    else if (m <= x && m <= x1 && m <= x2 && m <= x3 && m <= y && m <= y1 && m <= z && m <= z1)
                    {
                        return "1/2";
                    }
                }
                else
                {
                    // A quotient of 1 or more that is not whole is shown with one decimal. For
                    // example, 3 over 2 gives "1.5" and 4 over 3 gives "1.3".
                    Rs = R.ToString("F1");
                }
            }
            else
            {
                Rs = P.ToString();
            }
            return Rs;
        }

        /// <summary>
        /// Euclid's method by recursion, shown with GCD(500, 1000): it calls GCD(1000, 500), then
        /// GCD(500, 0), and returns 500. If both inputs are 0 it returns 0.
        /// </summary>
        public static decimal GCD(decimal a, decimal b)
        {
            if (b == 0) return a;
            return GCD(b, a % b);
        }
        #endregion
        #endregion
    }
}
