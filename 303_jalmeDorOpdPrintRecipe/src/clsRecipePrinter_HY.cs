/*
 * Builds a DataWindow DataStore for one outpatient prescription from a recipe value object and a
 * recipe type, then previews it or prints it. Printing starts a new thread that calls
 * m_objGetDataStore(false) and either prints the store directly or copies it into a given
 * DataWindowControl on that control's own thread; preview calls the same builder with true and
 * shows a dialog. The builder first offers the recipe to m_mthPrintRecipe, which fully previews or
 * prints any recipe whose second detail list has rows and makes the builder return null. Otherwise
 * the recipe type picks one of four layouts: header text objects are filled through Modify, and
 * detail rows are inserted after m_mthSetPageNo has split them into pages of five. The two value
 * objects are shared state, because the builder rewrites usage text, row numbers and page numbers
 * inside them, so the caller and any later call see those changes.
 */
using System;
using System.Collections.Generic;
using Sybase.DataWindow;
using System.Threading;
using System.Collections;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using System.Windows.Forms;

namespace jalmeDor.Opd.Print.Recipe
{
    /// <summary>
    /// 处方打印
    /// </summary>
    internal class clsRecipePrinter_HY
    {
        /// <summary>
        /// Control passed to the latest m_mthPrint call, or null. threadPrint reads it to choose
        /// between printing through this control on its UI thread and letting the DataStore print
        /// itself.
        /// </summary>
        private Sybase.DataWindow.DataWindowControl tmpDC;
        /// <summary>
        /// Held by reference, not copied: m_objGetDataStore rewrites usage text in objPRDArr, and
        /// m_mthSetPageNo rewrites row and page numbers in both detail lists. A second preview or
        /// print therefore starts from the values the first one left behind.
        /// </summary>
        jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO _objRecipeVO = null;
        /// <summary>
        /// Its TYPE_INT picks the layout in m_objGetDataStore, and its TYPENAME_VCHR is printed as
        /// the category on the herbal form.
        /// </summary>
        jalmeDor.Opd.ValueObject.clsRecipeType_VO _objRecipeTypeVO = null;
        /// <summary>
        /// Holds only the most recently started print thread. Nothing joins or checks it, so
        /// m_mthPrint returns before printing ends, and failures appear only in the log written by
        /// threadPrint.
        /// </summary>
        Thread _thread = null;
        /// <summary>
        /// 构造打印
        /// </summary>
        /// <param name="p_objRecipeVO">处方信息</param>
        /// <param name="p_objRecipTypeVO">处方类型</param>
        public clsRecipePrinter_HY(jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO p_objRecipeVO, jalmeDor.Opd.ValueObject.clsRecipeType_VO p_objRecipTypeVO)
        {
            // Neither argument is checked here; a null value object first fails inside
            // m_objGetDataStore, on the print thread or in the preview caller.
            _objRecipeVO = p_objRecipeVO;
            _objRecipeTypeVO = p_objRecipTypeVO;
        }

        /// <summary>
        /// 打印发药窗口
        /// </summary>
        public void m_mthPrint()
        {
            // With no control given, threadPrint sends the built DataStore straight to the
            // printer.
            m_mthPrint(null);
        }
        /// <summary>
        /// 打印发药窗口
        /// </summary>
        public void m_mthPrint(Sybase.DataWindow.DataWindowControl p_dwc)
        {
            // This stores the control, then starts the print thread, which reads this field.
            tmpDC = p_dwc;
            // Each call starts a fresh thread, so two quick calls can print two copies at the same
            // time.
            _thread = new Thread(new ThreadStart(threadPrint));
            _thread.Start();
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void threadPrint()
        {
            // Everything runs inside this try because an exception on a worker thread has no
            // caller to reach; any failure, including a bad date or amount string in the recipe,
            // ends up in the log.
            try
            {
                // Passing false makes the herbal path print immediately instead of previewing.
                // Null comes back only when that path has already printed, so nothing more is
                // done.
                Sybase.DataWindow.DataStore m_dsoDataStoreStyle = m_objGetDataStore(false);
                if (m_dsoDataStoreStyle != null)
                {
                    if (tmpDC != null)
                    {
                        // The lock serializes print threads that share the same control. Invoke
                        // blocks until the UI work is done, so the lock is held for the whole
                        // copy-and-print.
                        lock (tmpDC)
                        {
                            // The control is a Windows Forms control, so all calls on it are
                            // marshalled to the thread that created it.
                            tmpDC.Invoke((MethodInvoker)delegate
                            {
                                // The order matters: Create rebuilds the control from the store's
                                // layout syntax before SetFullState loads the data and state, and
                                // groups are recalculated and the display refreshed before Print.
                                tmpDC.Create(m_dsoDataStoreStyle.Describe("datawindow.syntax"));
                                tmpDC.SetFullState(m_dsoDataStoreStyle.GetFullState());
                                tmpDC.CalculateGroups();
                                tmpDC.Refresh();
                                tmpDC.Print(false);
                            });
                        }
                    }
                    else
                    {
                        lock (m_dsoDataStoreStyle)
                        {
                            // No control was supplied, so the off-screen DataStore prints itself
                            // on this worker thread.
                            m_dsoDataStoreStyle.Print();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("Exception : " + ex);
                objLog = null;
            }
        }
        /// <summary>
        /// 预览处方
        /// </summary>
        public void m_mthPreview()
        {
            // The parameterless overload passes true. For a herbal recipe, the preview dialog has
            // already been shown inside the builder, and null skips a second dialog here.
            // Exceptions are not caught on this path.
            Sybase.DataWindow.DataStore m_dsoDataStoreStyle = m_objGetDataStore();
            if (m_dsoDataStoreStyle != null)
            {
                Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(m_dsoDataStoreStyle);
            }
        }
        /// <summary>
        /// 获取DataStore
        /// </summary>
        /// <returns></returns>
        public DataStore m_objGetDataStore()
        {
            // Public callers get preview behaviour: a herbal recipe opens its preview dialog as a
            // side effect, and null is returned instead of a store.
            return m_objGetDataStore(true);
        }

        /// <summary>
        /// Returns a filled DataStore for types 0 to 5, or null after the herbal form has been
        /// previewed or printed. Type values outside 0 to 5 match no branch, and the store comes
        /// back with only its library list set and no rows.
        /// </summary>
        private DataStore m_objGetDataStore(bool p_blnIsPreview)
        {
            // This store is dropped unused whenever the herbal path takes over.
            Sybase.DataWindow.DataStore m_dsoDataStoreStyle = new DataStore();

            m_dsoDataStoreStyle.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.recipe");
            int row = 0;
            //药品用法：注射剂单独处理
            for (int i = 0; i < _objRecipeVO.objPRDArr.Count; i++)
            {
                // The whole usage text is replaced, not just the matched substring, so a usage
                // that merely contains the phrase becomes exactly the new one. The rewrite happens
                // only in the first detail list and persists in the value object. A null usage
                // throws here.
                if (((jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[i]).m_strUsage.Contains("接滴"))
                {
                    ((jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO)_objRecipeVO.objPRDArr[i]).m_strUsage = "静滴";
                }
            }
            // When the second list has rows, the herbal form is built and shown in a preview
            // dialog or printed inside this call, and null is returned. Neither printing nor the normal
            // preview goes any further in that case.
            if (this.m_mthPrintRecipe(p_blnIsPreview, this._objRecipeTypeVO, this._objRecipeVO))  //判断是否是中草药门诊处方模版
            {
                return null;
            }

            // Layout by type: 0 and 5 share the general form and differ only in the t_recipetype
            // label, 1 is pediatric, 2 is emergency, and 3 and 4 share d_op_recipej1_hy.
            int intTyp = System.Convert.ToInt32(_objRecipeTypeVO.TYPE_INT);
            if (intTyp == 0 || intTyp == 5)//普通处方、精二处方
            {
                m_dsoDataStoreStyle.DataWindowObject = "d_op_recipept_hy";//普通处方
                if (intTyp == 5)
                {
                    // Only this branch sets t_recipetype. It is the one thing that tells types 0
                    // and 5 apart on paper.
                    m_dsoDataStoreStyle.Modify("t_recipetype.text = '精二'");
                }
                else
                {
                    m_dsoDataStoreStyle.Modify("t_recipetype.text = '普通'");
                }
                // Pay type is compared as a string. Only "1" and "2" also fill the card field
                // t_ybkh: "1" with m_strGOVCARD and "2" with m_strINSURANCEID. Any other value,
                // null included, ticks t_39.
                if (_objRecipeVO.m_strPayType == "0")
                    m_dsoDataStoreStyle.Modify("t_35.text = '√'");
                else if (_objRecipeVO.m_strPayType == "1")
                {
                    m_dsoDataStoreStyle.Modify("t_33.text = '√'");
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");//门诊医保卡号
                }
                else if (_objRecipeVO.m_strPayType == "2")
                {
                    m_dsoDataStoreStyle.Modify("t_37.text = '√'");
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                else
                    m_dsoDataStoreStyle.Modify("t_39.text = '√'");//其他支付

                // Among the four normal layouts, only the general one prints the patient type.
                m_dsoDataStoreStyle.Modify("t_hzfb.text = '" + _objRecipeVO.m_strPatientType + "'");
                m_dsoDataStoreStyle.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");
                m_dsoDataStoreStyle.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");
                // The two checks are independent; a sex value other than these two, after
                // trimming, leaves both boxes blank. A null m_strSex throws at Trim.
                if (_objRecipeVO.m_strSex.Trim() == "男")
                {
                    m_dsoDataStoreStyle.Modify("t_46.text = '√'");
                }
                if (_objRecipeVO.m_strSex.Trim() == "女")
                {
                    m_dsoDataStoreStyle.Modify("t_45.text = '√'");
                }
                m_dsoDataStoreStyle.Modify("t_nl.text = '" + _objRecipeVO.m_strAge + "'");
                m_dsoDataStoreStyle.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
                m_dsoDataStoreStyle.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
                // Only this branch passes the diagnosis through s_strContextByTransferredMeaning
                // with "~" and "~~" before placing it in the quoted Modify expression; the other
                // layouts insert m_strdiagnose unchanged.
                m_dsoDataStoreStyle.Modify("t_zd.text = '" + Base.Gui.clsOpdPublic.s_strContextByTransferredMeaning("~", "~~", _objRecipeVO.m_strdiagnose) + "'");
                // The print date string is parsed once for each part, and its year, month and day
                // go to three separate text objects. A string that is not a valid date throws
                // FormatException here.
                m_dsoDataStoreStyle.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_3.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_dz.text = '" + _objRecipeVO.m_strAddress + "'");
                // Page numbers must be set before the loop, because each row copies m_intPageNo
                // from its value object.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr in this._objRecipeVO.objPRDArr)
                {
                    // InsertRow(0) appends a row at the end and returns its number, so rows follow
                    // list order.
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr.m_strSumPrice);//金额
                    // The label prefix is added only when there is detail text; an empty detail
                    // leaves the column blank.
                    m_dsoDataStoreStyle.SetItemString(row, "usagedetail", objPRDArr.m_strUsageDetail == "" ? "" : "【详细用法】:" + objPRDArr.m_strUsageDetail);//详细用法
                    // Detail rows from the first list put m_strFrequency into freqdesc. Rows from
                    // the second list use freq for the frequency and freqdesc for m_strFreqDesc.
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr.m_strFrequency);
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr.m_intPageNo);

                }
                // The second list is paged on its own, so its page numbers restart at 1 and do not
                // continue after the first list's.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr2 in this._objRecipeVO.objPRDArr2)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr2.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr2.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr2.m_strStandard);//规格  
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr2.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr2.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr2.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr2.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "freq", objPRDArr2.m_strFrequency);//用药频率
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr2.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr2.m_strFreqDesc);//时间
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr2.m_intPageNo);

                }
                // Called after all rows are in place, so group results in the layout cover every
                // inserted row.
                m_dsoDataStoreStyle.CalculateGroups();
                // The total is the two cost strings added as decimals, e.g. "12.50" and "3.20"
                // give "15.70". A null string counts as zero, while an empty or non-numeric string
                // throws.
                m_dsoDataStoreStyle.Modify("t_total.text = '" + (Convert.ToDecimal(_objRecipeVO.m_strWMedicineCost) + Convert.ToDecimal(_objRecipeVO.m_strZCMedicineCost)).ToString() + "'");
                m_dsoDataStoreStyle.Modify("diagdrname.text = '" + _objRecipeVO.m_strDiagDrName + "'"); //诊断医生
            }

            else if (intTyp == 1)//儿科处方
            {
                // Pediatric layout: it has no recipe-type or patient-type field, adds date parts
                // from strbedNO and a weight field, and writes the print date into t_jzsj, t_5 and
                // t_18.
                m_dsoDataStoreStyle.DataWindowObject = "d_op_recipeek_hy";//儿科处方

                if (_objRecipeVO.m_strPayType == "0")
                    m_dsoDataStoreStyle.Modify("t_35.text = '√'");//支付类别为自费
                else if (_objRecipeVO.m_strPayType == "1")
                {
                    m_dsoDataStoreStyle.Modify("t_33.text = '√'");//支付类别为农合
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");//门诊医保卡号
                }
                else if (_objRecipeVO.m_strPayType == "2")
                {
                    m_dsoDataStoreStyle.Modify("t_37.text = '√'");//支付类别为医保
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                else
                    m_dsoDataStoreStyle.Modify("t_39.text = '√'");//支付类别为其他

                m_dsoDataStoreStyle.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");//处方号
                m_dsoDataStoreStyle.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");//姓名
                if (_objRecipeVO.m_strSex.Trim() == "男")//显示男性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_46.text = '√'");
                }

                if (_objRecipeVO.m_strSex.Trim() == "女")//显示女性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_45.text = '√'");
                }

                // strbedNO is parsed as a date, and its year, month and day fill three objects; a
                // value that is not a date throws FormatException.
                m_dsoDataStoreStyle.Modify("t_nl.text = '" + Convert.ToDateTime(_objRecipeVO.strbedNO).Year.ToString() + "'");//月龄
                m_dsoDataStoreStyle.Modify("t_43.text = '" + Convert.ToDateTime(_objRecipeVO.strbedNO).Month.ToString() + "'");//月
                m_dsoDataStoreStyle.Modify("t_48.text = '" + Convert.ToDateTime(_objRecipeVO.strbedNO).Day.ToString() + "'");//日
                m_dsoDataStoreStyle.Modify("t_52.text = '" + _objRecipeVO.m_strWeight + "'");//体重
                m_dsoDataStoreStyle.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
                m_dsoDataStoreStyle.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
                // Unlike the general layout, the diagnosis goes in without the "~" handling.
                m_dsoDataStoreStyle.Modify("t_zd.text = '" + _objRecipeVO.m_strdiagnose + "'");
                m_dsoDataStoreStyle.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_18.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_dz.text = '" + _objRecipeVO.m_strAddress + "'");

                // Row copying from here on matches the general layout field for field.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr in this._objRecipeVO.objPRDArr)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "usagedetail", objPRDArr.m_strUsageDetail == "" ? "" : "【详细用法】:" + objPRDArr.m_strUsageDetail);//详细用法
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr.m_strFrequency);
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr.m_intPageNo);
                }
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr2 in this._objRecipeVO.objPRDArr2)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr2.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr2.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr2.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr2.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr2.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr2.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr2.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "freq", objPRDArr2.m_strFrequency);//用药频率
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr2.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr2.m_strFreqDesc);//时间
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr2.m_intPageNo);
                }
                m_dsoDataStoreStyle.CalculateGroups();
                m_dsoDataStoreStyle.Modify("t_total.text = '" + (Convert.ToDecimal(_objRecipeVO.m_strWMedicineCost) + Convert.ToDecimal(_objRecipeVO.m_strZCMedicineCost)).ToString() + "'");
                m_dsoDataStoreStyle.Modify("diagdrname.text = '" + _objRecipeVO.m_strDiagDrName + "'"); //诊断医生
            }

            else if (intTyp == 2)//急诊处方
            {
                // Emergency layout: the same fields as the general one, minus t_recipetype and
                // t_hzfb, with the diagnosis inserted unchanged.
                m_dsoDataStoreStyle.DataWindowObject = "d_op_recipejz_hy";//急诊处方

                if (_objRecipeVO.m_strPayType == "0")
                    m_dsoDataStoreStyle.Modify("t_35.text = '√'");//支付类别为自费
                else if (_objRecipeVO.m_strPayType == "1")
                {
                    m_dsoDataStoreStyle.Modify("t_33.text = '√'");//支付类别为农合
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");//门诊医保卡号
                }
                else if (_objRecipeVO.m_strPayType == "2")
                {
                    m_dsoDataStoreStyle.Modify("t_37.text = '√'");//支付类别为医保
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                else
                    m_dsoDataStoreStyle.Modify("t_39.text = '√'");//支付类别为其他

                m_dsoDataStoreStyle.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");//处方号
                m_dsoDataStoreStyle.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");//姓名
                if (_objRecipeVO.m_strSex.Trim() == "男")//显示男性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_46.text = '√'");
                }

                if (_objRecipeVO.m_strSex.Trim() == "女")//显示女性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_45.text = '√'");
                }
                m_dsoDataStoreStyle.Modify("t_nl.text = '" + _objRecipeVO.m_strAge + "'");
                m_dsoDataStoreStyle.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
                m_dsoDataStoreStyle.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
                m_dsoDataStoreStyle.Modify("t_zd.text = '" + _objRecipeVO.m_strdiagnose + "'");
                m_dsoDataStoreStyle.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_3.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_dz.text = '" + _objRecipeVO.m_strAddress + "'");
                // Page numbering and row copying are identical to the general layout.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr in this._objRecipeVO.objPRDArr)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr.m_strRowNo);//组号  应对应 objPRDArr.m_strRowNo
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "usagedetail", objPRDArr.m_strUsageDetail == "" ? "" : "【详细用法】:" + objPRDArr.m_strUsageDetail);//详细用法
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr.m_strFrequency);
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr.m_intPageNo);
                }
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr2 in this._objRecipeVO.objPRDArr2)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr2.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr2.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr2.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr2.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr2.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr2.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr2.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "freq", objPRDArr2.m_strFrequency);//用药频率
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr2.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr2.m_strFreqDesc);//时间
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr2.m_intPageNo);
                }
                m_dsoDataStoreStyle.CalculateGroups();
                m_dsoDataStoreStyle.Modify("t_total.text = '" + (Convert.ToDecimal(_objRecipeVO.m_strWMedicineCost) + Convert.ToDecimal(_objRecipeVO.m_strZCMedicineCost)).ToString() + "'");
                m_dsoDataStoreStyle.Modify("diagdrname.text = '" + _objRecipeVO.m_strDiagDrName + "'"); //诊断医生
            }

            else if (intTyp == 3 || intTyp == 4)//中草药 麻精毒处方
            {
                // Types 3 and 4 both use this layout. The address goes to t_19 instead of t_dz,
                // and the ID card number is added in t_sfz.
                m_dsoDataStoreStyle.DataWindowObject = "d_op_recipej1_hy";//中草药处方

                if (_objRecipeVO.m_strPayType == "0")
                    m_dsoDataStoreStyle.Modify("t_35.text = '√'");//支付类别为自费
                else if (_objRecipeVO.m_strPayType == "1")
                {
                    m_dsoDataStoreStyle.Modify("t_33.text = '√'");//支付类别为农合
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strGOVCARD + "'");//门诊医保卡号
                }
                else if (_objRecipeVO.m_strPayType == "2")
                {
                    m_dsoDataStoreStyle.Modify("t_37.text = '√'");//支付类别为医保
                    m_dsoDataStoreStyle.Modify("t_ybkh.text = '" + _objRecipeVO.m_strINSURANCEID + "'");
                }
                else
                    m_dsoDataStoreStyle.Modify("t_39.text = '√'");//支付类别为其他

                m_dsoDataStoreStyle.Modify("t_cfh.text = '" + _objRecipeVO.m_strRecipeID + "'");//处方号
                m_dsoDataStoreStyle.Modify("t_xm.text = '" + _objRecipeVO.m_strPatientName + "'");//姓名
                if (_objRecipeVO.m_strSex.Trim() == "男")//显示男性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_46.text = '√'");
                }

                if (_objRecipeVO.m_strSex.Trim() == "女")//显示女性框框√
                {
                    m_dsoDataStoreStyle.Modify("t_45.text = '√'");
                }
                m_dsoDataStoreStyle.Modify("t_nl.text = '" + _objRecipeVO.m_strAge + "'");
                m_dsoDataStoreStyle.Modify("t_kh.text = '" + _objRecipeVO.m_strCardID + "'");
                m_dsoDataStoreStyle.Modify("t_jzks.text = '" + _objRecipeVO.m_strDiagDeptID + "'");
                m_dsoDataStoreStyle.Modify("t_zd.text = '" + _objRecipeVO.m_strdiagnose + "'");
                m_dsoDataStoreStyle.Modify("t_jzsj.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Year.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_3.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Month.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_5.text = '" + Convert.ToDateTime(_objRecipeVO.m_strPrintDate).Day.ToString() + "'");
                m_dsoDataStoreStyle.Modify("t_19.text = '" + _objRecipeVO.m_strAddress + "'");
                // The ID card field appears only in this layout and on the herbal form.
                m_dsoDataStoreStyle.Modify("t_sfz.text = '" + _objRecipeVO.m_strIDcardno + "'");
                // Same paging and row copying as the other layouts.
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr in this._objRecipeVO.objPRDArr)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "usagedetail", objPRDArr.m_strUsageDetail == "" ? "" : "【详细用法】:" + objPRDArr.m_strUsageDetail);
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr.m_strFrequency);
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr.m_intPageNo);
                }
                m_mthSetPageNo(ref _objRecipeVO.objPRDArr2);
                foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO objPRDArr2 in this._objRecipeVO.objPRDArr2)
                {
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    m_dsoDataStoreStyle.SetItemString(row, "fh", objPRDArr2.m_strRowNo);//组号
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", objPRDArr2.m_strMEDNORMALNAME);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", objPRDArr2.m_strStandard);//规格
                    m_dsoDataStoreStyle.SetItemString(row, "count", objPRDArr2.m_strCount);//数量
                    m_dsoDataStoreStyle.SetItemString(row, "unit", objPRDArr2.m_strUnit);//单位
                    m_dsoDataStoreStyle.SetItemString(row, "dosage", objPRDArr2.m_strDosage);//剂型
                    m_dsoDataStoreStyle.SetItemString(row, "usage", objPRDArr2.m_strUsage);//用法
                    m_dsoDataStoreStyle.SetItemString(row, "freq", objPRDArr2.m_strFrequency);//用药频率
                    m_dsoDataStoreStyle.SetItemString(row, "price", objPRDArr2.m_strSumPrice);//金额
                    m_dsoDataStoreStyle.SetItemString(row, "freqdesc", objPRDArr2.m_strFreqDesc);//时间
                    m_dsoDataStoreStyle.SetItemDecimal(row, "pageno", objPRDArr2.m_intPageNo);
                }
                // Groups, total and doctor name are finished exactly as in the other branches.
                m_dsoDataStoreStyle.CalculateGroups();
                m_dsoDataStoreStyle.Modify("t_total.text = '" + (Convert.ToDecimal(_objRecipeVO.m_strWMedicineCost) + Convert.ToDecimal(_objRecipeVO.m_strZCMedicineCost)).ToString() + "'");
                m_dsoDataStoreStyle.Modify("diagdrname.text = '" + _objRecipeVO.m_strDiagDrName + "'"); //诊断医生
            }
            // Reached for every type value once the herbal path declined; the caller either
            // previews or prints what comes back.
            return m_dsoDataStoreStyle;
        }

        /// <summary>
        /// set每一行的页号,按5行一页计算的
        /// </summary>
        /// <param name="vo"></param>
        private void m_mthSetPageNo(ref ArrayList vo)
        {
            // Group sizes are counted before "0" is cleared below, so "0" may appear as a key, but
            // it is never looked up.
            System.Collections.Generic.Dictionary<string, int> dict = m_dictGetHasGroup(vo);
            //按组排列的数组只能用foreach的方式来读取
            int _yleft = 0;
            // _page is the current page number, starting at 1. _yleft counts rows already placed
            // on it, from 0 to 4.
            int _page = 1;
            // Group numbers already placed, so the fit check runs only at the first row of each
            // group. That keeps a group together only when its rows are adjacent in the list.
            System.Collections.Generic.List<string> _groupno = new System.Collections.Generic.List<string>();
            // Each element must be a detail value object, or the cast in foreach throws. The list
            // is not reassigned; only its elements are updated in place.
            foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO _one in vo)
            {
                //如果没有组号按单药处理
                if (_one.m_strRowNo == "0")
                {
                    // Row number "0" is rewritten to empty in the value object itself, so that row
                    // is paged as a single drug and prints with an empty group number.
                    _one.m_strRowNo = "";
                }
                if (_one.m_strRowNo != string.Empty && !_groupno.Contains(_one.m_strRowNo))
                {
                    //同一个组不能跨页
                    int _count = int.Parse(dict[_one.m_strRowNo].ToString());
                    // A group that would overflow the current page moves to a new one. Example:
                    // one single drug and then group "1" of 3 rows fill page 1 to four rows, and
                    // group "2" of 2 rows gives 4 + 2 = 6 > 5, so it starts on page 2.
                    if (_yleft + _count > 5)
                    {
                        _page++;
                        _yleft = 0;
                    }
                    _groupno.Add(_one.m_strRowNo);
                }
                // Grouped and single rows alike take the current page and use one of its five
                // slots.
                _one.m_intPageNo = _page;
                _yleft++;
                // A full page of five rows always moves on. A group of more than five rows cannot
                // fit and still spreads over pages here.
                if (_yleft == 5)
                {
                    _yleft = 0;
                    _page++;
                }
            }
        }

        /// <summary>
        /// 用字段来记录有多少个组,取得每组有多少行数
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        private System.Collections.Generic.Dictionary<string, int> m_dictGetHasGroup(System.Collections.ArrayList vo)
        {
            // Maps each non-empty row number to its number of rows, e.g. rows "1","1","1","2","2"
            // give {"1":3, "2":2}.
            System.Collections.Generic.Dictionary<string, int> dict = new System.Collections.Generic.Dictionary<string, int>();
            foreach (jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO _vo in vo)
            {
                // Empty row numbers are single drugs and are not counted.
                if (_vo.m_strRowNo != string.Empty)
                {
                    if (dict.ContainsKey(_vo.m_strRowNo))
                    {
                        // The stored count is an int; the ToString and Parse round trip simply
                        // adds one.
                        dict[_vo.m_strRowNo] = int.Parse(dict[_vo.m_strRowNo].ToString()) + 1;


                    }
                    else
                    {
                        dict.Add(_vo.m_strRowNo, 1);
                    }
                }
            }
            // A list with no group numbers gives an empty map, and m_mthSetPageNo then never reads
            // it.
            return dict;
        }

        /// <summary>
        /// 打印中草药处方
        /// </summary>
        /// <param name="m_blnIsPreview">是否预览</param>
        /// <param name="m_objRecipeTypeVo">处方类型</param>
        /// <param name="m_objRecipeVo">处方信息</param>
        public bool m_mthPrintRecipe(bool m_blnIsPreview, jalmeDor.Opd.ValueObject.clsRecipeType_VO m_objRecipeTypeVo, jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipe_VO m_objRecipeVo)
        {
            // Returns true only after the herbal form has been previewed or printed; that result
            // makes m_objGetDataStore return null.
            bool m_blnIsCMedicine = false;
            // With both lists empty, nothing is built and false sends the caller on to the normal
            // layouts, which then get no detail rows.
            if (m_objRecipeVo.objPRDArr.Count == 0 && m_objRecipeVo.objPRDArr2.Count == 0)
                return m_blnIsCMedicine;
            // This store is separate from the one m_objGetDataStore created; that one is discarded
            // when this method returns true.
            Sybase.DataWindow.DataStore m_dsoDataStoreStyle = new Sybase.DataWindow.DataStore();
            // Uses the dynamic library lookup keyed by the object name, unlike the plain lookup in
            // m_objGetDataStore.
            m_dsoDataStoreStyle.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.recipe", "d_op_cmrecipe_print");
            System.Collections.Generic.List<string> _lst = new System.Collections.Generic.List<string>();
            _lst.Add("t_3");//处方类别不打印默认
            // Only the second list decides this path, and only its rows print on the herbal form;
            // rows in objPRDArr are left off it.
            if (m_objRecipeVo.objPRDArr2.Count > 0)
            {
                m_dsoDataStoreStyle.DataWindowObject = "d_op_cmrecipe_print";
                // Hides the default category text so that the category from the recipe type, set
                // just below in t_cflb, is the one shown.
                m_dsoDataStoreStyle.Modify("t_3.visible=false");
                m_dsoDataStoreStyle.Modify("t_cflb.text='" + m_objRecipeTypeVo.TYPENAME_VCHR + "'");//处方类型
                m_dsoDataStoreStyle.Modify("t_kh.text='" + m_objRecipeVo.m_strCardID + "'");//门诊卡号
                m_dsoDataStoreStyle.Modify("t_xm.text='" + m_objRecipeVo.m_strPatientName + "'");
                m_dsoDataStoreStyle.Modify("t_xb.text='" + m_objRecipeVo.m_strSex + "'");
                m_dsoDataStoreStyle.Modify("t_nl.text='" + m_objRecipeVo.m_strAge + "'");
                m_dsoDataStoreStyle.Modify("t_hzfb.text='" + m_objRecipeVo.m_strPatientType
                    + "'");//患者分别
                // The print date is written as the raw string here, not split into parts as in the
                // normal layouts.
                m_dsoDataStoreStyle.Modify("t_jzsj.text='" + m_objRecipeVo.m_strPrintDate + "'");
                m_dsoDataStoreStyle.Modify("t_jzys.text='" + m_objRecipeVo.m_strDiagDrName + "'");
                m_dsoDataStoreStyle.Modify("t_jzks.text='" + m_objRecipeVo.m_strDiagDeptID + "'");
                // t_ylzh always gets the card number, whether or not it is blank.
                m_dsoDataStoreStyle.Modify("t_ylzh.text='" + m_objRecipeVo.m_strGOVCARD + "'");

                // The insurance number is shown only when the card number is blank, so at most one
                // of the two fills this field.
                if (string.IsNullOrWhiteSpace(m_objRecipeVo.m_strGOVCARD))
                    m_dsoDataStoreStyle.Modify("t_ybkh.text='" + m_objRecipeVo.m_strINSURANCEID + "'"); //医保卡

                m_dsoDataStoreStyle.Modify("t_zd.text='" + m_objRecipeVo.m_strdiagnose + "'");
                m_dsoDataStoreStyle.Modify("t_cfh.text='" + m_objRecipeVo.m_strRecipeID + "'");
                // Address and phone are joined with "/", so an empty phone still leaves the slash.
                m_dsoDataStoreStyle.Modify("t_dz.text='" + m_objRecipeVo.m_strAddress + "/" + m_objRecipeVo.m_strPhotoNo + "'");
                m_dsoDataStoreStyle.Modify("t_ys.text='" + m_objRecipeVo.m_strDiagDrName + "'");
                m_dsoDataStoreStyle.Modify("t_ysbh.text='" + m_objRecipeVo.m_strRecordEmpID + "'");
                m_dsoDataStoreStyle.Modify("t_pyys.text='" + m_objRecipeVo.m_strTreatEmpName + "'");
                m_dsoDataStoreStyle.Modify("t_fyys.text='" + m_objRecipeVo.m_strSendEmpName + "'");
                m_dsoDataStoreStyle.Modify("t_sfz.text='" + m_objRecipeVo.m_strIDcardno + "'");
                m_dsoDataStoreStyle.Modify("t_zjyf.text='" + m_objRecipeVo.m_strHerbalmedicineUsage + "'");//煎服方法
                // The count is read once; rows are appended in list order.
                int _num2 = m_objRecipeVo.objPRDArr2.Count;
                jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO v2;
                int row = 0;
                int fs = 0;
                // dfje adds price times quantity per dose for each item, while ypje adds each
                // item's stored amount; the two are printed separately below.
                double dfje = 0.00; //小计
                double ypje = 0.00; //合计
                for (int i = 0; i < _num2; i++)
                {
                    // The as cast gives null for an element of another type, and the next access
                    // then throws.
                    v2 = m_objRecipeVo.objPRDArr2[i] as jalmeDor.Opd.ValueObject.clsOutpatientPrintRecipeDetail_VO;
                    row = m_dsoDataStoreStyle.InsertRow(0);
                    //常规方式
                    m_dsoDataStoreStyle.SetItemString(row, "fh", v2.m_strRowNo);//组号
                    // This form prints m_strChargeName, whereas the normal layouts print
                    // m_strMEDNORMALNAME.
                    m_dsoDataStoreStyle.SetItemString(row, "ypmc", v2.m_strChargeName);//药品名称
                    m_dsoDataStoreStyle.SetItemString(row, "gg", v2.m_strStandard);//规格
                    // Quantity per dose is the total count divided by the dose count m_strTimes,
                    // followed by the unit type. Example: count "30" and times "3" give "10"
                    // followed by m_strUnitType.
                    m_dsoDataStoreStyle.SetItemString(row, "zl", (Convert.ToDouble(Convert.ToDouble(v2.m_strCount) / Convert.ToDouble(m_objRecipeVo.m_strTimes))).ToString() + v2.m_strUnitType);//总量
                    m_dsoDataStoreStyle.SetItemString(row, "dj", v2.m_strPrice);//单价
                    // Amounts are shown with two decimals, e.g. "12.5" prints as "12.50".
                    m_dsoDataStoreStyle.SetItemString(row, "je", Convert.ToDouble(v2.m_strSumPrice).ToString("0.00"));//金额
                    m_dsoDataStoreStyle.SetItemString(row, "yf", v2.m_strUsage);//用法
                    // Example: price 0.5, count 30 and times 3 add 0.5 × 10 = 5 to the subtotal.
                    // Division uses doubles, so times "0" does not throw here.
                    dfje += Convert.ToDouble(v2.m_strPrice) * Convert.ToDouble(Convert.ToDouble(v2.m_strCount) / Convert.ToDouble(m_objRecipeVo.m_strTimes));//求小计合计
                    // Summed from the stored line amounts, not recomputed from price and count.
                    ypje = ypje + Convert.ToDouble(v2.m_strSumPrice);//合计
                }
                // The dose count is printed exactly as stored.
                m_dsoDataStoreStyle.Modify("t_fs.text='" + m_objRecipeVo.m_strTimes + "'");//付数
                // m_strTimes must also parse as a 16-bit whole number here, so a value such as
                // "2.5" throws even though the division above accepts it.
                fs = Convert.ToInt16(m_objRecipeVo.m_strTimes);
                // Both sums are formatted to two decimals after the loop, so rounding happens only
                // once.
                m_dsoDataStoreStyle.Modify("t_dfje.text='" + dfje.ToString("0.00") + "'");
                m_dsoDataStoreStyle.Modify("t_ypje.text='" + ypje.ToString("0.00") + "'");
                // Preview shows a dialog for this herbal store; printing sends it to the
                // configured printer. Either way, the caller gets true and does nothing more.
                if (m_blnIsPreview)
                {
                    if (m_dsoDataStoreStyle != null)
                    {
                        Base.Gui.clsOpdPublic.m_mthShowPreviewDialog(m_dsoDataStoreStyle);
                    }
                }
                else
                {
                    // The printer name comes from the print configuration; an empty value keeps
                    // the store's default printer.
                    string print = clsXmlReader.m_mthNodeKeyValue("Main.register.NurseRecipePrinterName", "value", XmlConfig.PrintConfig, true);
                    if (print != string.Empty)
                    {
                        m_dsoDataStoreStyle.PrintProperties.PrinterName = print;
                    }
                    m_dsoDataStoreStyle.Print(false);
                }

                // Set only after the form has been handed to preview or print. An exception before
                // this point leaves the method without returning anything.
                m_blnIsCMedicine = true;
            }
            // False here means the second list was empty, and the normal layouts handle the recipe
            // instead.
            return m_blnIsCMedicine;
        }
    }
}
