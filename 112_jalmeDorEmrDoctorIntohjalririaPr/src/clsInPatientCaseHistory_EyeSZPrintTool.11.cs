/*
 * Page layout constants and line-by-line print items for a case-history print tool that implements
 * infPrintRecord. Each nested item derives from clsPrintInPatientCaseInfo and is driven through
 * m_mthPrintNextLine, which draws what fits at the Y position passed by reference, moves that
 * position down and sets m_blnHaveMoreLine to say whether it wants another call. m_mthReset puts
 * an item back into its starting state for a new print run. The diagnosis and handwork-sign items
 * stop when fewer than 80 units remain above Y 1125, and once they finish they call m_mthPrintPic
 * unless the static clsPrintInPatientCaseInfo.m_blnHasPrintPic is already set.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using System.Drawing.Printing;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using System.Drawing;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Control;
using System.Windows.Forms;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {

        /// <summary>
        /// Page geometry in printer units. The box spans X 40 to 792, a width of 752. With 32 rows
        /// of 25 starting at TopY 250, the last row line lands at 250 + 32 × 25 = 1050, which
        /// leaves 75 above BottomY 1125. BottomY is the bound the items below test against.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 矩形上边的Y位置-----因为无页头，所以可以按斜率推算
            /// </summary>
            TopY = 250,
            /// <summary>
            /// 矩形左边的X位置
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 矩形右边的X位置
            /// </summary>
            RightX = 792,
            /// <summary>
            /// 每两条线之间的空隙
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 医师签名换行
            /// </summary>
            SmallRowStep = 25,
            /// <summary>
            /// 每个矩形的总行数
            /// </summary>
            RowLinesNum = 32,
            /// <summary>
            /// 横坐标 矩形
            /// </summary>
            ColumnsMark1 = 35,
            /// <summary>
            /// 每页打印checkbox的html时候微调Y
            /// </summary>
            CheckShift = 15,
            /// <summary>
            /// 矩阵下边距高度
            /// </summary>
            BottomLineShift = 15,
            /// <summary>
            /// 矩阵下边距Y值
            /// </summary>
            BottomY = 1125
        }
        private partial class clsPrintIntraoculartension : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// There are two rich-text contexts, one named left and one named right. Each one keeps
            /// its own read position through the text, so m_mthReset has to restart both of them.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            /// <summary>
            /// The bold font is used for labels and signer names. The regular font sits beside it
            /// for values.
            /// </summary>
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            /// <summary>
            /// When true, the next call must load the text into the contexts before printing any
            /// line.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Restarts both contexts and clears the first-print, paging and call-count state, so
            /// the item prints again from the beginning. m_blnHaveMoreLine is set true so the item
            /// gets called again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_blnIsPaged = false;
            }
        }
        /// <summary>
        /// Prints the primary-diagnosis text one line per call. After the last text line it prints
        /// the signing doctor's name and date once, and then the pictures.
        /// </summary>
        private class clsPringPriDiagnose : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;


            /// <summary>
            /// Makes sure the signature block is drawn only once, even if m_mthPrintNextLine is
            /// called again after the text has run out.
            /// </summary>
            private bool m_blnIsFirstPrintPSign = true;
            /// <summary>
            /// 记录打印的次数
            /// </summary>
            int m_intTimes = 0;
            /// <summary>
            /// Each call adds 25 for a printed text line, and 50 once for the signature block. When
            /// the item has to wait for the next page, it instead returns with the position pushed
            /// by 500.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // When there is no content or no diagnosis text, the item finishes at once and
                // nothing is drawn, not even the pictures.
                if (this.m_objContent == null || String.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseAll))
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 units of room below the current Y. For example, at Y 1050 the sum is
                // 1050 + 80 = 1130, which is over 1125, so Y becomes 1550 and the item stays
                // pending. At Y 1040 the sum is 1120, so printing goes on.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The label only appears when m_blnQO is set. The 25-unit step is taken either
                    // way, so the layout stays the same.
                    p_intPosY += 25;
                    if (clsInPatientCaseHistory_EyeSZPrintTool.m_blnQO)
                        p_objGrp.DrawString("初步诊断：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    if (this.m_objContent != null)
                    {
                        if (this.m_objContent.m_strPrimaryDiagnoseAll.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // The flag is read from a different print tool class. When it is set, the
                    // context is loaded relative to m_dtmFirstPrintTime, and the modifying users
                    // are added as signatures under the label. Otherwise the text is loaded in its
                    // fully corrected form. "" and "<root />" are the fallbacks when content is
                    // null.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML, m_dtmFirstPrintTime, this.m_objContent != null);
                        m_mthAddSign2("初步诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        this.m_objPrintContext.m_mthSetContextWithAllCorrect(this.m_objContent == null ? "" : this.m_objContent.m_strPrimaryDiagnoseAll, this.m_objContent == null ? "<root />" : this.m_objContent.m_strPrimaryDiagnoseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // When m_blnQO is false, the line is printed 1024 units lower than p_intPosY.
                    // Y still only moves 25, as it does for a normal line.
                    int intYFlag = 0;
                    if (!clsInPatientCaseHistory_EyeSZPrintTool.m_blnQO)
                        intYFlag = 1024;
                    m_objPrintContext.m_mthPrintLine(350, m_intRecBaseX + 350, p_intPosY + intYFlag, p_objGrp);
                    p_intPosY += 25;
                    m_intTimes++;

                }
                string strSignName = "";
                // The signature stage runs only after the last text line. It checks for room again
                // because the text just printed may have used it up.
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (p_intPosY + 80 > 1125)
                    {
                        m_blnHaveMoreLine = true;
                        p_intPosY += 500;
                        return;
                    }
                    if (m_blnIsFirstPrintPSign)
                    {
                        // Collects the technical rank and name of every signer whose trimmed
                        // control name is "m_txtPrimaryDoc". If there are several, they are joined
                        // with no separator.
                        if (this.m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < this.m_objContent.objSignerArr.Length; i++)
                            {
                                if (this.m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtPrimaryDoc")
                                {
                                    if (this.m_objContent.objSignerArr[i].objEmployee != null)
                                    {
                                        strSignName = strSignName + this.m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                    }
                                }
                            }
                            // When no matching signer was found, the name is looked up from
                            // m_strPrimaryDiagnoseDocID. A failed lookup leaves the name empty.
                            if (string.IsNullOrEmpty(strSignName))
                            {
                                if (!string.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseDocID))
                                {
                                    clsEmrEmployeeBase_VO objempWCFValueObj = null;//临时存储工号姓名数据
                                    clsEmrPublicMethod objEmrPubMethod = new clsEmrPublicMethod();
                                    objEmrPubMethod.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref objempWCFValueObj);
                                    strSignName = objempWCFValueObj == null ? "" : objempWCFValueObj.m_strLASTNAME_VCHR;
                                }
                            }
                        }
                        else
                        {
                            // When there is no signer array at all, the lookup runs without first
                            // checking that the doctor ID is set.
                            clsEmrEmployeeBase_VO objempWCFValueObj = null;//临时存储工号姓名数据
                            clsEmrPublicMethod objEmrPubMethod = new clsEmrPublicMethod();
                            objEmrPubMethod.m_lngGetEmpByNO(this.m_objContent.m_strPrimaryDiagnoseDocID, ref objempWCFValueObj);
                            strSignName = objempWCFValueObj == null ? "" : objempWCFValueObj.m_strLASTNAME_VCHR;
                        }


                        // The name is drawn at m_intRecBaseX + 470 and the date 20 units below it.
                        // Both are drawn only when m_blnQO is set.
                        if (!String.IsNullOrEmpty(strSignName))
                        {
                            if (clsInPatientCaseHistory_EyeSZPrintTool.m_blnQO)
                                p_objGrp.DrawString(strSignName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 470, p_intPosY);

                            if (!String.IsNullOrEmpty(this.m_objContent.m_strPrimaryDiagnoseDate))
                            {
                                if (clsInPatientCaseHistory_EyeSZPrintTool.m_blnQO)
                                    p_objGrp.DrawString(this.m_objContent.m_strPrimaryDiagnoseDate, p_fntNormalText, Brushes.Black, m_intRecBaseX + 470, p_intPosY + 20);
                            }
                        }
                        // The block is marked done, and the 50-unit step is taken even when no
                        // name was found or drawn.
                        m_blnIsFirstPrintPSign = false;
                        p_intPosY += 50;
                    }
                }
                // Whether another call is needed depends only on the context still having lines.
                // The signature state does not count.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                if (!m_blnHaveMoreLine)
                {
                    // If another item already printed the pictures, this one just pulls Y back 20
                    // units.
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            /// <summary>
            /// Restores every first-time flag and sets the picture index back to 0, so a new run
            /// prints text, signature and pictures again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                m_intCurrentPic = 0;
            }
        }

        /// <summary>
        /// 打印 手写签名
        /// </summary>
        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The test is against the empty string only. In every case it finishes the item at
                // once, with no pictures.
                if (this.m_objContent == null || this.m_objContent.m_strProfessionalCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Same 80-unit room check against 1125 as the diagnosis item. At Y 1060 the sum is
                // 1140, so the item waits and Y becomes 1560.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                // Reserves one 25-unit row. It draws nothing itself and finishes in this single
                // call. Because the flag has just been cleared, the picture step below always runs
                // unless pictures were already printed.
                p_intPosY += 25;
                m_blnHaveMoreLine = false;
                if (!m_blnHaveMoreLine)
                {
                    if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
            /// <summary>
            /// Sets the picture index back to 0 so pictures print from the first one on the next
            /// run.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// Prints the pictures, a row per call, and only when no earlier item has already printed
        /// them.
        /// </summary>
        private class clsPrintPic : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// m_blnHaveMoreLine is cleared before m_mthPrintPic is called. Any further call can
            /// only be asked for by that method.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                m_blnHaveMoreLine = false;
                m_mthPrintPic(p_objGrp, ref p_intPosY);
            }
            /// <summary>
            /// A fresh run starts pending, with the picture index at 0.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// A second set of layout values. Here BottomY is 1024, while the diagnosis and
        /// handwork-sign items test against 1125 directly.
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            TopY = 300,
            LeftX = 25,
            RightX =  197,
            RowStep = 7,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift =15,
            BottomLineShift = 15,
            BottomY = 1024,
            PrintWidth = 750 
        }


        /// <summary>
        /// 病历的Item定义
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// 病案号标题
            /// </summary>
            InPatientID_Title,
            /// <summary>
            /// 病案号
            /// </summary>
            InPatientID,
            /// <summary>
            /// 姓名标题
            /// </summary>
            Name_Title,
            /// <summary>
            /// 姓名
            /// </summary>
            Name,
            /// <summary>
            /// 性别标题
            /// </summary>
            Sex_Title,
            /// <summary>
            /// 性别
            /// </summary>
            Sex,
            /// <summary>
            /// 年龄标题
            /// </summary>
            Age_Title,
            /// <summary>
            /// 年龄
            /// </summary>
            Age,
            /// <summary>
            /// 科室名称标题
            /// </summary>
            Dept_Name_Title,
            /// <summary>
            /// 科室名称
            /// </summary>
            Dept_Name,
            /// <summary>
            /// 床号标题
            /// </summary>
            BedNo_Title,
            /// <summary>
            /// 床号
            /// </summary>
            BedNo,
            /// <summary>
            /// 页眉医院
            /// </summary>
            Page_HjalririaName,
            /// <summary>
            /// 病历名称
            /// </summary>
            Page_Name_Title,
            /// <summary>
            /// 病历名称
            /// </summary>
            Page_Title,
            /// <summary>
            /// 页号
            /// </summary>
            Page_Num,
            /// <summary>
            /// 页面标注，
            /// </summary>
            Page_Of,
            /// <summary>
            /// 总页码
            /// </summary>
            Page_Count,
            /// <summary>
            /// 打印日期标题
            /// </summary>
            Print_Date_Title,
            /// <summary>
            /// 打印日期
            /// </summary>
            Print_Date,
            /// <summary>
            /// These record members have no explicit values, so they carry on from Print_Date,
            /// which is 19. RecordDate is 20 and RecordSign2 is 24.
            /// </summary>
            RecordDate,
            RecordTime,
            RecordContent,
            RecordSign1,
            RecordSign2
        }

    }
}
