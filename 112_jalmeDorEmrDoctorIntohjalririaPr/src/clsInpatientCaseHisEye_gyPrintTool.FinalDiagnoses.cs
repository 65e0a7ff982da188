/*
 * Implements the nested print items that draw the final-diagnosis block, the
 * supplementary-diagnosis block, a placeholder signature entry and the case preview picture onto a
 * printed inpatient record. The caller invokes m_mthPrintNextLine on an item again and again with
 * one shared vertical position, passed by ref. The item draws at most one text line per call and
 * sets m_blnHaveMoreLine to say whether it needs another call. When the page is too full, an item
 * pushes the position 500 units further down so that the caller starts a new page and calls again.
 * m_mthReset rearms an item for a fresh print pass.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.PatientManage.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.IWcf;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    ///<summary>
    /// 住院病历的打印工具类 (3.8.2 改为适用于4.*.* 版本)
    /// 		  用于在打印管理中打印 3800-未完成病历 6500-住院志
    ///		  			    6501-首次病程记录 6504-住院检查结果 6505-会诊记录
    ///		  			    6507-日常病程记录 6510-首次病程记录 6513-上级医师查房 
    ///		  			    6514中级及以上医师查房 6518-住院医师查房 6519-会诊记录
    ///                        6520-专科检查表    6526-转科记录           
    /// </summary>
    public partial class clsInpatientCaseHisEye_gyPrintTool : infPrintRecord
    {
        //枚举项目的定义
        private enum enmItemDefination
        {
            /// <summary>
            /// Most entries come in pairs: a _Title member for the printed label and a following
            /// member for its value, grouped by the header or footer row noted beside them.
            /// </summary>
            InPatientID_Title,  // 行1 - 病历编号
            InPatientID,
            Name_Title,         //行1 - 姓名
            Name,
            Sex_Title,          //行1 - 性别
            Sex,
            Age_Title,          //行2 - 年龄
            Age,
            Dept_Name_Title,    //行2 - 住院科室
            Dept_Name,
            BedNo_Title,        //行2 - 床号 NEW 采集不到
            BedNo,
            Page_HjalririaName,  //最后一行1 - 页
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,   //最后一行2 - 打印时间
            Print_Date,
            RecordDate,//病程 日期 = 日期
            RecordTime,//病程 时间 = 时间
            RecordContent,//病程内容 = 记录如
            RecordSign1,//病程签名1 = 记录医师签字
            RecordSign2,//病程签名1 = 上级医师签字
        }

        //记录长方形的基本信息 
        //1. 顶线离上边线的距离
        //2. 左线离左边线的距离
        //3. 底线离上边线的距离
        //4. 右线离左边线的距离
        //5. 长方形的一行在Y轴上的长度
        //6. 长方形中纵向线条的个数
        //7. 第一条纵向线条离上面的长方形左线的距离
        //8. 医师签名处需要留出来的空白
        //9. 最后一行第一条横线离底边线的距离
        //10. 底边线离上边线的距离
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Page layout numbers for this tool. The diagnosis items below read only BottomY: an
            /// item needs 80 units of room, so a call at y = 1050 (1050 + 80 = 1130 &gt; 1125) is
            /// sent to the next page.
            /// </summary>
            TopY = 250,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1125,
        }
        #region 住院病历相关信息
        /// <summary>
        /// A separate private set of layout numbers for the case-info items, with two extra print
        /// widths; its values differ from enmRectangleInfo even where the names match.
        /// </summary>
        private enum enmRectangleInfoInPatientCaseInfo
        {
            TopY = 300,
            LeftX = 16,
            RightX = 197,
            RowStep =7,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1024,
            PrintWidth =657,
            PrintWidth2 = 710,
        }
        /// <summary>
        /// 打印住院病历最后诊断
        /// 站桩式
        /// </summary>
        private partial class clsPringAddDiagnose : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the loaded diagnosis rich text and hands it out one wrapped line per
            /// m_mthPrintLine call until m_BlnHaveNextLine turns false.
            /// </summary>
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10));
            /// <summary>
            /// Used for the heading label and the signer name; the date under the name uses the
            /// caller's normal font instead.
            /// </summary>
            Font m_fotSmallFont = new Font("SimSun", 12);
            /// <summary>
            /// True until the heading has been drawn and the text loaded into m_objPrintContext;
            /// m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Makes sure the signer name and date block is drawn only once per pass, even if the
            /// text spans pages.
            /// </summary>
            private bool m_blnIsFirstPrintPSign = true;
            /// <summary>
            /// Counts printed text lines; this class only increments it and resets it.
            /// </summary>
            int m_intTimes = 0;

            /// <summary>
            /// 讲指定的条目点行打印到Graph上。
            /// 同时要： 1) 设置m_blnHaveMoreLine属性 - 确定是否还有没打印的条目。
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no content or empty diagnosis text the item ends at once without moving y,
                // so no heading is printed for an empty block.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strAddDiagnoseALL))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // The page break happens before any state changes, so the same call is simply
                // repeated on the next page. For example, y = 1060 becomes 1560 and the item
                // reports more lines.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                // First call only: step down one row, draw the heading and load the text; later
                // calls go straight to line printing.
                if (this.m_blnIsFirstPrint)
                {
                    p_intPosY += 25;
                    // Setting "3031" equal to "1" selects a right-hand layout: heading at base+320
                    // and text at base+400 with width 292. Any other value puts the heading at
                    // base-10 and the text at base+70 with width 622. The setting is read again on
                    // every call, and the line-printing branch must use the same test.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("最后诊断：", m_fotSmallFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("最后诊断：", m_fotSmallFont,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strAddDiagnoseALL.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // With the static mark flag on, the text is loaded by the variant that also
                    // receives the first print time, and its list of modifying users is passed to
                    // m_mthAddSign2 under the same label. Otherwise the text is loaded from the
                    // plain text and XML only.
                    if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : this.m_objContent.m_strAddDiagnoseALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strAddDiagnoseXML, this.m_dtmFirstPrintTime, this.m_objContent == null ? false : true);
                        m_mthAddSign2("最后诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : this.m_objContent.m_strAddDiagnoseALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strAddDiagnoseXML);
                    }
                    // Cleared only after loading, so later calls and later pages keep adding lines
                    // to the already loaded context.
                    this.m_blnIsFirstPrint = false;
                }
                // Prints one wrapped line per call and advances by one 25-unit row.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                // This can run in the same call that printed the last line. The signer block needs
                // its own 80 units; if they are lacking, the page break leaves
                // m_blnIsFirstPrintPSign true, so the name prints at the top of the next page.
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY += 500;
                        return;
                    }
                    string m_strEmpName = "";
                    if (this.m_blnIsFirstPrintPSign)
                    {
                        // Every signer whose control name matches the final-diagnosis doctor field
                        // adds its rank-and-name text. If several match, their texts are joined
                        // with no separator.
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtAddDiagnoseDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    m_strEmpName += m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            // If no signer matched but a doctor ID is stored, the name is looked
                            // up by that ID instead, and only the last-name field is used.
                            if (string.IsNullOrEmpty(m_strEmpName) && !string.IsNullOrEmpty(m_objContent.m_strAddDiagnoseDoctorID))
                            {
                                clsEmrEmployeeBase_VO emr = null;
                                clsEmrPublicMethod publicMethod = new clsEmrPublicMethod();
                                publicMethod.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref emr);
                                m_strEmpName = emr == null ? "" : emr.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            // Without a signer array, the lookup by the stored doctor ID is done
                            // directly, without first checking that the ID is non-empty.
                            clsEmrEmployeeBase_VO emr = null;
                            clsEmrPublicMethod publicMethod = new clsEmrPublicMethod();
                            publicMethod.m_lngGetEmpByNO(m_objContent.m_strAddDiagnoseDoctorID, ref emr);
                            m_strEmpName = emr == null ? "" : emr.m_strLASTNAME_VCHR;
                        }
                        // The name is placed at base+380 and the date one small step (20 units)
                        // below it; both are skipped when no name was found.
                        if (!string.IsNullOrEmpty(m_strEmpName))
                        {
                            p_objGrp.DrawString(m_strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            if (!string.IsNullOrEmpty(this.m_objContent.m_datAddDiagnose.ToString()))
                            {
                                p_objGrp.DrawString(this.m_objContent.m_datAddDiagnose.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // The 60-unit gap is always added once the signer step runs, whether or
                        // not a name was drawn.
                        p_intPosY += 60;
                        this.m_blnIsFirstPrintPSign = false;
                    }
                }
                // The final flag follows the text context alone. A call that ends because of a
                // page break returns earlier and never reaches this point.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // After the text and signer are done, the preview picture is printed once. If it
                // was printed already, y is pulled back 20 units instead.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }
           
            /// <summary>
            /// 将该条目的打印状态重置。
            /// </summary>
            public override void m_mthReset()
            {
                // Restarting the context and rearming both first-time flags makes the next pass
                // reload the text, redraw the heading and print the signer again. m_intCurrentPic
                // is zeroed so that pictures start from the first one.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印住院病历补充诊断
        /// 站桩式
        /// </summary>
        private class clsPringBuChongDiagnose : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Works like the final-diagnosis item, but reads the supplementary text, XML, doctor
            /// ID and date, and matches the signer control "m_txtBuchongDoctor".
            /// </summary>
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10));
            Font m_fotSmallFont = new Font("SimSun", 12);
            private bool m_blnIsFirstPrint = true;

            private bool m_blnIsFirstPrintPSign = true;
            int m_intTimes = 0;

            /// <summary>
            /// 讲指定的条目点行打印到Graph上。
            /// 同时要： 1) 设置m_blnHaveMoreLine属性 - 确定是否还有没打印的条目。
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // An empty supplementary text skips the whole block, heading included, and leaves
                // y unchanged.
                if (m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strBuChongALL))
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Same 80-unit room check and +500 page push as the final-diagnosis item; nothing
                // is consumed before it.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                if (this.m_blnIsFirstPrint)
                {
                    p_intPosY += 25;
                    // Uses the same "3031" layout switch and offsets as the final-diagnosis
                    // heading, so both blocks line up on the page.
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        p_objGrp.DrawString("补充诊断：", m_fotSmallFont,
                        Brushes.Black, m_intRecBaseX + 320, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("补充诊断：", m_fotSmallFont,
                        Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    }
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strBuChongALL.Length == 0 && this.m_objPrintInfo.m_objPicValueArr == null)
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                        return;
                    }
                    // Marked printing also records the modifying users under the "补充诊断：" label;
                    // unmarked printing loads the text without the first print time.
                    if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : this.m_objContent.m_strBuChongALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBuChongXML, this.m_dtmFirstPrintTime, this.m_objContent == null ? false : true);
                        m_mthAddSign2("补充诊断：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : this.m_objContent.m_strBuChongALL, this.m_objContent == null ? "<root />" : this.m_objContent.m_strBuChongXML);
                    }
                    this.m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        m_objPrintContext.m_mthPrintLine(292, m_intRecBaseX + 400, p_intPosY, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(622, m_intRecBaseX + 70, p_intPosY, p_objGrp);
                    }
                    p_intPosY += 25;
                    m_intTimes++;
                }
                // Runs once the text is used up. If fewer than 80 units remain, the signer block
                // moves to the next page and the sign flag stays set.
                if (!m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                    {
                        this.m_blnHaveMoreLine = true;
                        p_intPosY += 500;
                        return;
                    }
                    string m_strEmpName = "";
                    if (this.m_blnIsFirstPrintPSign)
                    {
                        if (m_objContent.objSignerArr != null)
                        {
                            for (int i = 0; i < m_objContent.objSignerArr.Length; i++)
                            {
                                // Signer lookup is by the supplementary doctor control name; the
                                // texts of several matching signers are concatenated.
                                if (m_objContent.objSignerArr[i].controlName.ToString().Trim() == "m_txtBuchongDoctor" && m_objContent.objSignerArr[i].objEmployee != null)
                                {
                                    m_strEmpName += m_objContent.objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                }
                            }
                            // Falls back to a lookup by the supplementary doctor ID, taking only
                            // the last name, when no matching signer gave a name.
                            if (string.IsNullOrEmpty(m_strEmpName) && !string.IsNullOrEmpty(m_objContent.m_strBuChongDoctorID))
                            {
                                clsEmrEmployeeBase_VO emr = null;
                                clsEmrPublicMethod publicMethod = new clsEmrPublicMethod();
                                publicMethod.m_lngGetEmpByNO(m_objContent.m_strBuChongDoctorID, ref emr);
                                m_strEmpName = emr == null ? "" : emr.m_strLASTNAME_VCHR;
                            }
                        }
                        else
                        {
                            // With no signer array the ID lookup runs directly, whatever the ID
                            // holds.
                            clsEmrEmployeeBase_VO emr = null;
                            clsEmrPublicMethod publicMethod = new clsEmrPublicMethod();
                            publicMethod.m_lngGetEmpByNO(m_objContent.m_strBuChongDoctorID, ref emr);
                            m_strEmpName = emr == null ? "" : emr.m_strLASTNAME_VCHR;
                        }
                        if (!string.IsNullOrEmpty(m_strEmpName))
                        {
                            p_objGrp.DrawString(m_strEmpName, m_fotSmallFont, Brushes.Black, m_intRecBaseX + 380, p_intPosY);
                            if (!string.IsNullOrEmpty(this.m_objContent.m_dateBuChong.ToString()))
                            {
                                p_objGrp.DrawString(this.m_objContent.m_dateBuChong.ToString(), p_fntNormalText, Brushes.Black, m_intRecBaseX + 380, p_intPosY + 20);
                            }
                        }
                        // Reserves 60 units for the name and date, then marks the signer as
                        // printed so it is not repeated.
                        p_intPosY += 60;
                        this.m_blnIsFirstPrintPSign = false;
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
                // The picture is drawn once after the text; if it is already printed, y moves back
                // 20 units.
                if (!this.m_blnHaveMoreLine)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 将该条目的打印状态重置。
            /// </summary>
            public override void m_mthReset()
            {
                // Restores every per-pass flag and counter so the block can be printed again from
                // its heading.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrintPSign = true;
                m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }
        /// <summary>
        /// 打印手写签名(不可用)
        /// 站桩式
        /// </summary>
        private class clsPrintHandworkSign : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Draws no text of its own. m_objPrintContext, m_blnIsFirstPrint and m_intTimes are
            /// only touched by m_mthReset.
            /// </summary>
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("", 10));
            private bool m_blnIsFirstPrint = true;
            Font m_fotSmallFont = new Font("SimSun", 12);
            int m_intTimes = 0;
            /// <summary>
            /// 讲指定的条目点行打印到Graph上。
            /// 同时要： 1) 设置m_blnHaveMoreLine属性 - 确定是否还有没打印的条目。
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The item runs only when m_strProfessionalCheck differs from the empty string;
                // the value itself is never printed.
                if ((m_objContent == null || m_objContent.m_strProfessionalCheck == "") )
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }
                // Same 80-unit room check and page push as the diagnosis items.
                if (p_intPosY + 80 > (int)enmRectangleInfo.BottomY)
                { 
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                // Leaves one 25-unit row and always finishes in this single call.
                p_intPosY += 25;

                this.m_blnHaveMoreLine = false;
                if (!this.m_blnHaveMoreLine)
                {
                    // As in the diagnosis items, an already printed picture only pulls y back 20
                    // units; otherwise m_mthPrintPic draws it and moves y.
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        return;
                    }
                    m_mthPrintPic(p_objGrp, ref p_intPosY);
                }
            }

            /// <summary>
            /// 将该条目的打印状态重置。
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }

        /// <summary>
        /// 打印病例预览图片。
        /// </summary>
        private class clsPrintPic : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// 打印病例预览图片。
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Finishes in one call: either the picture was printed already and nothing
                // happens, or it is printed now.
                if (m_blnHasPrintPic)
                {
                    this.m_blnHaveMoreLine = false;
                    return;
                }

                // Unlike the other items, there is no room check here, so m_mthPrintPic runs at
                // whatever y the caller passes.
                m_mthPrintPic(p_objGrp, ref p_intPosY);
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 将该条目的打印状态重置。
            /// </summary>
            public override void m_mthReset()
            {
                // Only rearms m_blnHaveMoreLine; m_blnHasPrintPic is not cleared here, so whether
                // the picture prints again depends on how that flag is reset elsewhere.
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion
    }
}
