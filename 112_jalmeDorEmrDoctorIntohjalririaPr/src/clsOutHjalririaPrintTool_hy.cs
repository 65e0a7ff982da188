/*
 * Prints a discharge record (出院记录) as a ruled grid form: a header with the hjalriria name, a
 * department title and patient fields, followed by section printers for dates, diagnoses,
 * operations, exam numbers, narrative sections, treatment result, discharge advice and doctor
 * signatures. Data comes from the database through m_mthSetPrintInfo and then
 * m_mthInitPrintContent (run directly or lazily from m_objGetPrintInfo), or from a ready
 * clsPrintInfo_OutHjalriria passed to m_mthSetPrintContent(object). Both paths end in the private
 * m_mthSetPrintContent, which builds a clsPrintContext over fresh section objects and gives each
 * the same array of record content and print info. On each page, m_mthPrintPageSub draws the
 * header and frame, then asks the context for lines while a shared Y position advances by
 * reference, breaking the page past a limit. The static m_blnIsPrintMark, read from a system
 * setting, picks how some sections load their text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    //出院小结记录
    public class clsOutHjalririaPrintTool_hy : infPrintRecord
    {
        /// <summary>
        /// Static, so one value is shared by every instance and read directly by the nested section
        /// classes; m_mthGetPrintMarkConfig rewrites it on each m_mthSetPrintInfo call.
        /// </summary>
        public static bool m_blnIsPrintMark = true;

        public clsOutHjalririaPrintTool_hy()
        {

        }


        /// <summary>
        /// The TopY, LeftX, RightX and BottomY values equal the literal frame coordinates drawn by
        /// m_mthPrintMainRectangle (190, 40, 792 and 1025).
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 190,
            LeftX = 40,
            RightX = 792,
            RowStep = 25,
            SmallRowStep = 25,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1025,
        }

        /// <summary>
        /// Members are passed to m_getCoordinatePoint as raw ints by position, for example
        /// Page_HjalririaName as 12 and InPatentID_Title as 29. Inserting or reordering members
        /// moves the header fields.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            /// <summary>
            /// 籍贯
            /// </summary>
            NativePlace_Name_Title,
            NativePlace_Name,
            Print_Date_Title,
            Print_Date,
            /// <summary>
            /// 职业
            /// </summary>
            Job_Title,
            Job,
            RecordDate,
            RecordTime,
            RecordContent,
            
            Married_Title,
            Married,
            /// <summary>
            /// Placed above the grid, at Y 170, by m_getCoordinatePoint; the header prints the HIS
            /// inpatient number here rather than at InPatientID.
            /// </summary>
            InPatentID_Title,
            InPatentID,
            RecordSign1,
            RecordSign2,
        }

        /// <summary>
        /// Maps a header item, given as the int value of an enmItemDefination member, to the point
        /// where m_mthPrintTitleInfo draws it.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns a fixed point per item from a switch; most items sit on the header row at Y
            /// 200, ten units below the grid top at 190.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName, int m_length)
            {
                // Shift applied to the left-hand items. Example: Name becomes 120 - 10 = 110, so
                // its value draws at (110, 200).
                float aa = 10;
                PointF fPoint;
                switch (p_intItemName)
                {
                    //医院及科室
                    case ((int)enmItemDefination.Page_HjalririaName):
                        // Hjalriria name line; m_mthPrintTitleInfo also uses this X (330) as the
                        // left edge when centering the department title under it.
                        fPoint = new PointF(340 - aa, 120);
                        break;
                    case ((int)enmItemDefination.Page_Name_Title):
                        fPoint = new PointF(340 - aa, 150);
                        break;

                    //姓名
                    case ((int)enmItemDefination.Name_Title):
                        fPoint = new PointF(60 - aa, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Name):
                        fPoint = new PointF(120 - aa, 190 + 10);
                        break;
                    //性别
                    case ((int)enmItemDefination.Sex_Title):
                        fPoint = new PointF(205 - aa, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Sex):
                        fPoint = new PointF(250 - aa, 190 + 10);
                        break;

                    //年龄
                    case ((int)enmItemDefination.Age_Title):
                        fPoint = new PointF(280 - aa, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Age):
                        fPoint = new PointF(325 - aa, 190 + 10);
                        break;
                    //科室
                    case ((int)enmItemDefination.Dept_Name_Title):
                        // The department, native-place, bed and job items take no shift, so their
                        // X values are used as written.
                        fPoint = new PointF(380, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Dept_Name):
                        fPoint = new PointF(430, 190 + 10);
                        break;

                    //籍贯
                    case ((int)enmItemDefination.NativePlace_Name_Title):
                        fPoint = new PointF(410, 190 + 10);
                        break;
                    case ((int)enmItemDefination.NativePlace_Name):
                        fPoint = new PointF(450, 190 + 10);
                        break;
                    //床号
                    case ((int)enmItemDefination.BedNo_Title):
                        fPoint = new PointF(515, 190 + 10);
                        break;
                    case ((int)enmItemDefination.BedNo):
                        fPoint = new PointF(565, 190 + 10);
                        break;
                    //职业
                    case ((int)enmItemDefination.Job_Title):
                        fPoint = new PointF(520, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Job):
                        fPoint = new PointF(570, 190 + 10);
                        break;
                    //住院号
                    case ((int)enmItemDefination.InPatientID_Title):
                        fPoint = new PointF(615 - aa, 190 + 10);
                        break;
                    case ((int)enmItemDefination.InPatientID):
                        fPoint = new PointF(675 - aa, 190 + 10);
                        break;
                    //婚姻
                    case ((int)enmItemDefination.Married_Title):
                        fPoint = new PointF(690 - aa, 190 + 10);
                        break;
                    case ((int)enmItemDefination.Married):
                        fPoint = new PointF(745 - aa, 190 + 10);
                        break;
                    //住院号
                    case ((int)enmItemDefination.InPatentID_Title):
                        // 190 - 20 puts this pair at Y 170, above the top frame line at 190 rather
                        // than inside the header row.
                        fPoint = new PointF(670 - aa, 190 - 20);
                        break;
                    case ((int)enmItemDefination.InPatentID):
                        fPoint = new PointF(745 - aa, 190 - 20);
                        break;

                    // Members with no case, such as Page_Title or RecordDate, land at (400, 400).
                    default:
                        fPoint = new PointF(400, 400);
                        break;
                }
                return fPoint;
            }
        }

        //内部定义，患者本次住院的一些基本信息
        //结构定义
        private abstract class clsPrintCaseInfo : clsPrintLineBase
        {
            /// <summary>
            /// This instance field shadows the outer const of the same name inside every section
            /// class, so m_intRecBaseX here is 60, while the qualified
            /// clsOutHjalririaPrintTool_hy.m_intRecBaseX (30) is used as the row step.
            /// </summary>
            protected int m_intRecBaseX = 60;
            protected int m_intPatientInfoX = 70;
		    /// <summary>
		    /// Set only through m_ObjPrintLineInfo; left null, every section stops at its first
		    /// null check and reports no more lines.
		    /// </summary>
		    protected clsOutHjalririaRecordContent m_objContent;
            protected clsPrintInfo_OutHjalriria m_objPrintInfo;
		    /// <summary>
		    /// The getter returns the bool m_blnHaveMoreLine boxed as an object, not the array that
		    /// the setter takes.
		    /// </summary>
		    public override object m_ObjPrintLineInfo
		    {
			    get
			    {
				    return m_blnHaveMoreLine;
			    }
			    set
			    {
				
				    // A null value keeps the earlier content and print info unchanged.
				    if(value == null)
					    return;
				    // Expects the two-element array built by m_mthSetPrintContent: [0] record
				    // content (may be null), [1] print info. Any other shape fails with a cast or
				    // index exception.
				    object[] obj=(object[])value;
                    m_objContent = (clsOutHjalririaRecordContent)obj[0];
                    m_objPrintInfo = (clsPrintInfo_OutHjalriria)obj[1];
			    }
		    }
            
        }

        /// <summary>
        /// The first grid row: admission date, discharge date and days in hjalriria, all printed in
        /// a single call.
        /// </summary>
        private class clsPrintInPatientDate : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            /// <summary>
            /// This class never sets the flag to false; it ends its output by clearing
            /// m_blnHaveMoreLine instead.
            /// </summary>
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Bottom rule of the date row, at a fixed Y of 255 rather than one based on p_intPosY.
            /// </summary>
            private void m_mthPrintMainRectangle(Graphics p_objGrp)
            {
                //入院、出院和住院天数的边
                p_objGrp.DrawLine(m_GridPen, 40, 255, 792, 255);
            }

            /// <summary>
            /// Draws the whole date row in one call and moves p_intPosY down 30 before and after
            /// it. Example: starting at 205, the labels draw at 235 and the position ends at 265.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Runs ahead of the null check, so the 255 rule appears even when there is no
                // record content.
                m_mthPrintMainRectangle(p_objGrp);

                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // The qualified name is the outer const 30, used here as a row height, not the
                    // nested X base of 60.
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                    // DateTime.MinValue means no admission date, and prints as an empty cell.
                    string strHisDate = m_objPrintInfo.m_dtmHISInDate == DateTime.MinValue ? string.Empty : m_objPrintInfo.m_dtmHISInDate.ToString("yyyy年MM月dd日");
                    p_objGrp.DrawString("入院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Cell dividers use fixed Y 225 to 255, so this row lines up with the grid
                    // only when it starts from the first-page position 205.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 225, m_intRecBaseX + 68, 255);
                    p_objGrp.DrawString(strHisDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 205, 225, m_intRecBaseX + 205, 255);

                    string strOutDate = string.Empty;
                    // Both MinValue and 1900-01-01 count as no discharge date, so either leaves
                    // the cell empty.
                    if (m_objContent.m_dtmOutHjalririaDate != DateTime.MinValue && m_objContent.m_dtmOutHjalririaDate != new DateTime(1900,1,1))
                    {
                        strOutDate = m_objContent.m_dtmOutHjalririaDate.ToString("yyyy年MM月dd日");
                    }

                    p_objGrp.DrawString("出院日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 210, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 300, 225, m_intRecBaseX + 300, 255);
                    p_objGrp.DrawString(strOutDate, m_fotValueFont, Brushes.Black, m_intRecBaseX + 305, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 430, 225, m_intRecBaseX + 430, 255);

                    // Days are counted from the HIS admission date to the discharge date, or up to
                    // the current time when no discharge date is set, using the same two sentinels
                    // as above.
                    int intInDays = 0;
                    //如果未修改出院日期，则天数自动改变
                    if (m_objContent.m_dtmOutHjalririaDate == DateTime.MinValue || m_objContent.m_dtmOutHjalririaDate == new DateTime(1900,1,1))
                    {
                        // clsGetCurrentTime supplies the end time, so an undated record shows days
                        // up to the moment of printing.
                        intInDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, new clsGetCurrentTime().m_dtmDateTimeNow());
                    }
                    else
                    {
                        intInDays = clsGlobalValueTool.s_intCalInHjalririaDays(m_objPrintInfo.m_dtmHISInDate, m_objContent.m_dtmOutHjalririaDate);
                    }
                    p_objGrp.DrawString("住院天数", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 440, p_intPosY);
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 520, 225, m_intRecBaseX + 520, 255);
                    // Example: 12 days prints as "12 （天）" at X 590.
                    p_objGrp.DrawString(intInDays.ToString() + " （天）", m_fotValueFont, Brushes.Black, m_intRecBaseX + 530, p_intPosY);
                    m_blnHaveMoreLine = false;
                    // Second 30-unit step; with the first it gives the row its 60-unit total
                    // height.
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                }

            }
            /// <summary>
            /// Restarts the rich-text context and both flags so the same section object can print
            /// again on the next run.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //入院诊断   加粗
        private class clsInHjalririaDiagnose : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints the label once, then one wrapped line of diagnosis text per call, asking for
            /// another call while the rich-text context still has lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Every text line in a call is drawn at the Y the call began with, and the
                // position then moves down 30.
                int startPosY = p_intPosY;
                if (m_blnIsFirstPrint)
                {
                    // Newlines become spaces, so the diagnosis flows as one wrapped paragraph
                    // instead of starting a new line at each break.
                    string strRight = m_objContent.m_strInHjalririaDiagnose_Right.Replace("\n", " ");

                    startPosY = p_intPosY;
                    //入院诊断文字
                    p_objGrp.DrawString("入院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    //入院诊断内容
                    if (clsOutHjalririaPrintTool_hy.m_blnIsPrintMark)
                    {
                        // With marks on, the XML and the first print date go to
                        // m_mthSetContextWithCorrectBefore; a null record cannot reach here
                        // because of the check at the top, so the "<root />" branches never apply.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : strRight, 
                            (m_objContent == null) ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML, 
                            m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        // With marks off, the same text and XML go to
                        // m_mthSetContextWithAllCorrect.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : strRight, (m_objContent == null) ? "<root />" : m_objContent.m_strInHjalririaDiagnoseXML);
                    }
                    // Cleared so later calls only continue printing the context already loaded.
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Line width 672 starting at X 130 (nested base 60 + 70), to the right of the
                    // label column.
                    m_objPrintContext.m_mthPrintLine(672, m_intRecBaseX + 70, startPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // Closing rule 5 units above the next position, drawn only after the last
                    // line.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 5, 792, p_intPosY - 5);
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //出院诊断   加粗
        private class clsOutHjalririaDiagnose : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            StringFormat m_sfmPrint = new StringFormat(StringFormatFlags.FitBlackBox);
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Same line-by-line flow as the admission diagnosis, with different sources for the
            /// text.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                int startPosY = p_intPosY;
                if (m_blnIsFirstPrint)
                {
                    // Used for the no-marks branch only; the marks branch passes
                    // m_strOutHjalririaDiagnose unchanged.
                    string strRight = m_objContent.m_strOutHjalririaDiagnose_Right.Replace("\n", " ");

                    startPosY = p_intPosY;
                    //出院诊断文字
                    p_objGrp.DrawString("出院诊断", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    //出院诊断内容
                    if (clsOutHjalririaPrintTool_hy.m_blnIsPrintMark)
                    {
                        // With marks on, the unaltered text is passed with its XML and the first
                        // print date.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strOutHjalririaDiagnose,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strOutHjalririaDiagnoseXML,
                            m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        // With marks off, the newline-flattened text is passed with an empty
                        // "<root />" in place of the stored XML.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : strRight, "<root />");
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Same 672 width and X 130 as the admission diagnosis, so the two blocks
                    // align.
                    m_objPrintContext.m_mthPrintLine(672, m_intRecBaseX + 70, startPosY, p_objGrp);
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;

                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // Closing rule after the last wrapped line, matching the admission diagnosis.
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 5, 792, p_intPosY - 5);
                    m_blnHaveMoreLine = false;
                }

            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //手术
        private class clsPrintOperation : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Draws the whole operation table in one call: two fixed rows from the record content,
            /// then one row per operation returned by the query, and never splits across pages.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // dt stays null if the query gives no table; then only the two fixed rows
                    // print.
                    DataTable dt=null;
                    string[] strOperationsName = null;
                    string[] strOperationsDate = null;
                    clsMessageDomain objOut = new clsMessageDomain();
                    // The query is keyed by the register ID from the print info's record content,
                    // the open date as text and the label "出院记录".
                    objOut.m_lngGetOutOpername(m_objPrintInfo.m_objRecordContent.m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString(), "出院记录", out dt);
                    
                    if (dt != null)
                    {
                        strOperationsName = new string[dt.Rows.Count];
                        strOperationsDate = new string[dt.Rows.Count];
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            strOperationsName[i] = dt.Rows[i][0].ToString();
                            // Column 0 is read as the name and column 1 as a date;
                            // Convert.ToDateTime throws on a value it cannot parse, which stops
                            // the print.
                            strOperationsDate[i] = Convert.ToDateTime(dt.Rows[i][1].ToString()).ToString("yyyy年MM月dd日");
                        }
                    }
                    else
                    {
                        strOperationsName = null;
                        strOperationsDate = null;
                    }

                    // The two fixed rows come from the record content itself, apart from the query
                    // rows above.
                    string strName1 = m_objContent.m_strOperationName1;
                    string strName2 = m_objContent.m_strOperationName2;
                    // A MinValue operation date prints as an empty date cell.
                    string strOperationName1 = m_objContent.m_dtmOperationDate1 == DateTime.MinValue ? string.Empty : m_objContent.m_dtmOperationDate1.ToString("yyyy年MM月dd日");
                    string strOperationName2 = m_objContent.m_dtmOperationDate2 == DateTime.MinValue ? string.Empty : m_objContent.m_dtmOperationDate2.ToString("yyyy年MM月dd日");
                    //手术名称
                    p_objGrp.DrawString("手术名称", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY + 15);
                    // Both labels sit 15 below the first row so they fall between the two fixed
                    // rows.
                    p_objGrp.DrawString("手术日期", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY + 15);
                    // Names are capped at 52 characters, which is two lines of 26 in the split
                    // below.
                    if (strName1.Length > 52)
                    {
                        strName1 = strName1.Substring(0, 52);
                    }
                    if (strName2.Length > 52)
                    {
                        strName2 = strName2.Substring(0, 52);
                    }

                    // Exactly 26 characters fits on one line; longer names split at 26. Example:
                    // 40 characters draw 26 at Y-10 and 14 at Y+5.
                    if (strName1.Length <= 26)
                    {
                        p_objGrp.DrawString(strName1, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    }
                    else if (strName1.Length >= 26)
                    {
                        // The two halves straddle the row, shifted up 10 and down 5, to stay
                        // inside one 30-unit row.
                        p_objGrp.DrawString(strName1.Substring(0, 26), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY - 10);
                        p_objGrp.DrawString(strName1.Substring(26), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY + 5);

                    }

                    // Date values go at X 660 (60 + 600), right of the date-label column.
                    p_objGrp.DrawString(strOperationName1, m_fotValueFont, Brushes.Black, m_intRecBaseX + 600, p_intPosY);

                    //改一行行高
                    p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                    // Second fixed row, one row step below; its split halves sit at -5 and +10.
                    if (strName2.Length <= 26)
                    {
                        p_objGrp.DrawString(strName2, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    }

                    else if (strName2.Length >= 26)
                    {
                        p_objGrp.DrawString(strName2.Substring(0, 26), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY - 5);
                        p_objGrp.DrawString(strName2.Substring(26), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY + 10);
                    }



                    p_objGrp.DrawString(strOperationName2, m_fotValueFont, Brushes.Black, m_intRecBaseX + 600, p_intPosY);
                    // Divider lines between the two fixed rows and the right-hand vertical edges
                    // of the name and date columns (X 522 and 642).
                    p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 5, 792, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 128, p_intPosY - 5, 522, p_intPosY - 5);
                    // Vertical dividers run from 35 above to 25 below the second row, so they
                    // cover both fixed rows.
                    p_objGrp.DrawLine(m_GridPen, 522, p_intPosY - 35, 522, p_intPosY + 25);
                    p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 35, 642, p_intPosY + 25);
                    // Each query row adds 30 before drawing and repeats the same cell lines, so
                    // the table grows downward by one row step per operation.
                    if (strOperationsName != null)
                    {
                        for (int i = 0; i < strOperationsName.Length; i++)
                        {
                            p_intPosY = p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                            p_objGrp.DrawLine(m_GridPen, 522, p_intPosY - 5, 522, p_intPosY + 25);
                            p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 5, 642, p_intPosY + 25);
                            p_objGrp.DrawLine(m_GridPen, 642, p_intPosY - 5, 792, p_intPosY - 5);
                            p_objGrp.DrawLine(m_GridPen, 128, p_intPosY - 5, 522, p_intPosY - 5);
                            
                            // Query names are not capped; over 26 characters they split at 26 and
                            // draw in an 8-point font, so text beyond two lines is not wrapped
                            // further.
                            if (strOperationsName[i].Length > 26)
                            {
                                p_objGrp.DrawString(strOperationsName[i].Substring(0, 26), new Font("", 8f), Brushes.Black, m_intRecBaseX + 70, p_intPosY - 5);
                                p_objGrp.DrawString(strOperationsName[i].Substring(26), new Font("", 8f), Brushes.Black, m_intRecBaseX + 70, p_intPosY + 10);
                            }
                            else
                            {
                                p_objGrp.DrawString(strOperationsName[i].ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                            }
                            // Assumes strOperationsDate has the same length as strOperationsName,
                            // which holds because both arrays are sized from dt.Rows.Count.
                            p_objGrp.DrawString(strOperationsDate[i].ToString(), m_fotValueFont, Brushes.Black, m_intRecBaseX + 600, p_intPosY);
                        }
                    }
                    // The section is done in this call, so no further calls are requested.
                    m_blnHaveMoreLine = false;
                    // Final step and full-width rule close the table 5 units above the new
                    // position.
                    p_intPosY =p_intPosY+ clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 5, 792, p_intPosY - 5);
                }

            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //X光 心电 脑电 病理 
        private class clsXRayID : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Prints one row of four label/value pairs for the X-ray, ECG, EEG and pathology
            /// numbers, then its cell dividers.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //X 光
                    string strXRayID = m_objContent.m_strXRayID_Right;
                    //心电图号
                    string strheartID = m_objContent.m_strHeartID_Right;
                    //脑电图号
                    string strElectroencephalogram = m_objContent.m_strElectroencephalogram_Right;
                    //病理号
                    string strBLno = m_objContent.m_strBLno;
                    // Labels use the bold font and values the plain one; labels start at X 50,
                    // values 70 units right of each label.
                    p_objGrp.DrawString("X 光 号", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_objGrp.DrawString(strXRayID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 70, p_intPosY);
                    p_objGrp.DrawString("心电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 190, p_intPosY);
                    p_objGrp.DrawString(strheartID, m_fotValueFont, Brushes.Black, m_intRecBaseX + 265, p_intPosY);
                    p_objGrp.DrawString("脑电图号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 382, p_intPosY);
                    p_objGrp.DrawString(strElectroencephalogram, m_fotValueFont, Brushes.Black, m_intRecBaseX + 465, p_intPosY);
                    p_objGrp.DrawString("病理号", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 567, p_intPosY);
                    p_objGrp.DrawString(strBLno, m_fotValueFont, Brushes.Black, m_intRecBaseX + 630, p_intPosY);
                    m_blnHaveMoreLine = false;
                    // The position advances first, so the dividers below span the row just drawn,
                    // from 35 to 5 units above the new Y.
                    p_intPosY=p_intPosY+clsOutHjalririaPrintTool_hy.m_intRecBaseX;
                    // Divider X values separate each label from its value and each pair from the
                    // next.
                    p_objGrp.DrawLine(m_GridPen, 128, p_intPosY - 35, 128, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 250, p_intPosY - 35, 250, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 323, p_intPosY - 35, 323, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 435, p_intPosY - 35, 435, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 522, p_intPosY - 35, 522, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 628, p_intPosY - 35, 628, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 685, p_intPosY - 35, 685, p_intPosY - 5);
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY - 5, 792, p_intPosY - 5);
                    // Long vertical line at X 128 (60 + 68) from Y 240 to this row, forming the
                    // label-column edge down through the dates, diagnoses and operations above.
                    p_objGrp.DrawLine(m_GridPen, m_intRecBaseX + 68, 240, m_intRecBaseX + 68, p_intPosY - 5);
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //入院时情况的记录  加粗
        private class clsInHjalririaCase : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            int m_intTimes = 0;

            /// <summary>
            /// Prints a heading and then one wrapped line per call, in the form's text width, with
            /// a page check before anything is drawn.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs 80 units below the position before the 1025 frame bottom; otherwise
                // nothing is drawn, the section asks to continue, and p_intPosY jumps by 500 so
                // m_mthPrintPageSub sees it past its 1005 limit and starts a new page. Example: at
                // 960, 960 + 80 = 1040, so the position becomes 1460.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    // m_blnIsFirstPrint is still true here, so on the next page the heading is
                    // drawn again from the start.
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //入院时情况（主诉、症状、体征、体检等）文字
                    p_objGrp.DrawString("入院时情况：（主诉、症状、体征、体检等）", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Text starts one 25-unit line below the heading.
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        // Emptiness is judged on the _Right field, but the text printed below is
                        // m_strInHjalririaCase with its XML; an empty _Right leaves only the
                        // heading.
                        if (string.IsNullOrEmpty(m_objContent.m_strInHjalririaCase_Right))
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
                    //入院时情况的记录
                    if (clsOutHjalririaPrintTool_hy.m_blnIsPrintMark)
                    {
                        // With marks on, the first print date is passed along with the XML.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strInHjalririaCase,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strInHjalririaCaseXML,
                            m_objContent.m_dtmFirstPrintDate);
                    }
                    else
                    {
                        // With marks off, the same text and XML go to
                        // m_mthSetContextWithAllCorrect.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strInHjalririaCase, (m_objContent == null) ? "<root />" : m_objContent.m_strInHjalririaCaseXML);
                    }
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Width 722 from X 70, wider than the diagnosis text, since this block spans
                    // the whole form below a heading.
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    // Narrative lines step 25, not the 30 used by the diagnosis rows.
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //住院期间病情变化、检查及治疗经过的记录 
        private class clsInHjalririaBy : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            int m_intTimes = 0;
            /// <summary>
            /// Same heading-then-lines flow as the admission-condition section, opened by a
            /// full-width rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Same 80-unit room check and 500-unit jump to force a page break.
                if (p_intPosY + 80 > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                //住院期间病情变化、检查及治疗经过的记录,   加黑
                if (m_blnIsFirstPrint)
                {
                    //画线
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    // The rule is drawn at the position and the heading 5 below it, then text 25
                    // further.
                    p_intPosY = p_intPosY + 5;
                    //住院期间病情变化、检查及治疗经过：文字
                    p_objGrp.DrawString("住院期间病情变化、检查及治疗经过：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    // This section always loads through m_mthSetContextWithAllCorrect and does not
                    // read m_blnIsPrintMark; emptiness is judged on m_strInHjalririaBy_Right.
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strInHjalririaBy_Right))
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
                    //住院期间病情变化、检查及治疗经过的记录
                    m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strInHjalririaBy, (m_objContent == null) ? "<root />" : m_objContent.m_strInHjalririaByXML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Same 722 width, X 70 and 25-unit step as the admission-condition text.
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //出院时情况的记录  加粗
        private class clsOutHjalririaCase : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            int m_intTimes = 0;
            /// <summary>
            /// Same heading-then-lines flow, opened by a full-width rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Checks only whether the position is already past 1025, with no room margin, so
                // the heading can start close to the frame bottom.
                if (p_intPosY > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                //出院时情况的记录,   加黑
                if (m_blnIsFirstPrint)
                {
                    //画线
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    // Rule, 5-unit gap, heading, then 25 more before the first text line.
                    p_intPosY = p_intPosY + 5;
                    //出院时情况文字
                    p_objGrp.DrawString("出院时情况：（主要体征、治疗结果）", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    p_intPosY = p_intPosY + 25;
                    // Emptiness is judged on m_strOutHjalririaCase_Right; the text loaded is
                    // m_strOutHjalririaCase with its XML, always through
                    // m_mthSetContextWithAllCorrect.
                    if (m_objContent != null)
                    {
                        if (string.IsNullOrEmpty(m_objContent.m_strOutHjalririaCase_Right))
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
                    //出院时情况的记录
                    m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strOutHjalririaCase, (m_objContent == null) ? "<root />" : m_objContent.m_strOutHjalririaCaseXML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Same 722 width, X 70 and 25-unit step as the other narrative sections.
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //诊疗结果
        private class clsResult : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont2 = new Font("宋体", 10.5f);
            Font m_fotValueFont = new Font("宋体", 24f, FontStyle.Bold);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints the result row in one call: fixed option labels with a large check mark over
            /// the chosen one, then a rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The section is skipped entirely for enmHjalriria.XGLYY, so no result row or rule
                // appears there.
                if (m_objContent == null || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.XGLYY)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    // 1 to 6 map to the six options in label order; any other value prints the
                    // labels with no mark.
                    int intResult = m_objContent.m_intResult;
                    //诊疗结果:
                    p_objGrp.DrawString("诊疗结果:(指主要诊断以 '√'表示)", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // The leading spaces push the six option labels right of the heading, which is
                    // drawn at the same origin.
                    p_objGrp.DrawString("                                  痊愈、  好转、  无效、  恶化、  合并症、  后遗症", m_fotValueFont2, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    if (intResult == 1)
                    {
                        // Example: 1 places the mark at X 305 (60 + 245), over the first option;
                        // each later value moves it right to the next label.
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 245, p_intPosY - 5);
                    }
                    else if (intResult == 2)
                    {
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 305, p_intPosY - 5);
                    }
                    else if (intResult == 3)
                    {
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 360, p_intPosY - 5);
                    }
                    else if (intResult == 4)
                    {
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 425, p_intPosY - 5);
                    }
                    else if (intResult == 5)
                    {
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 490, p_intPosY - 5);
                    }
                    else if (intResult == 6)
                    {
                        p_objGrp.DrawString("√", m_fotValueFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY - 5);
                    }
                    // 27 units clear the 24-point mark before the closing rule.
                    p_intPosY = p_intPosY + 27;
                    p_objGrp.DrawLine(m_GridPen, 40, p_intPosY, 792, p_intPosY);
                    m_blnHaveMoreLine = false;
                    // 10-unit gap after the rule before the next section.
                    p_intPosY = p_intPosY + 10;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //出院医嘱
        private class clsOutHjalririaAdvice : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;

            /// <summary>
            /// Heading-then-lines flow for the discharge advice, with its own page check.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Needs one 30-unit row step of room before 1025; otherwise it forces a page break
                // with the same 500-unit jump.
                if (p_intPosY + clsOutHjalririaPrintTool_hy.m_intRecBaseX > 1025)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //出院医嘱文字
                    p_objGrp.DrawString("出院医嘱：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 10, p_intPosY);
                    // Text starts 25 below the heading.
                    p_intPosY = p_intPosY + 25;
                    if (m_objContent != null)
                    {
                        // Emptiness is judged on m_strOutHjalririaAdvice_Right; the printed text
                        // is m_strOutHjalririaAdvice, always through
                        // m_mthSetContextWithAllCorrect.
                        if (string.IsNullOrEmpty(m_objContent.m_strOutHjalririaAdvice_Right))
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
                    //出院医嘱的记录
                    m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strOutHjalririaAdvice, (m_objContent == null) ? "<root />" : m_objContent.m_strOutHjalririaAdviceXML);
                    m_blnIsFirstPrint = false;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Same 722 width, X 70 and 25-unit step as the other narrative sections.
                    m_objPrintContext.m_mthPrintLine(722, m_intRecBaseX + 10, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        //医生签名      医师签字：
        private class clsDocotrSign : clsPrintCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f, FontStyle.Bold));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            Pen m_GridPen = new Pen(Color.Black, 1);
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Draws the four signature labels and names at a fixed Y, independent of where the
            /// text above ended.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    //医师签名
                    string strDoctorName = m_objContent.m_strDoctorName;
                    // Names are taken as stored; each is drawn after its label in the plain font.
                    string strMainDoctorName = m_objContent.m_strMainDoctorName;
                    string strMasterDoctorName = m_objContent.m_strMasterDoctorName;
                    string strStudyDoctorName = m_objContent.m_strStudyDoctorName;
                    // Y 1035 is below the frame bottom at 1025, so the signatures sit under the
                    // grid on whichever page this section is reached.
                    p_objGrp.DrawString("科主任或副主任以上医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX - 20, 1035);
                    p_objGrp.DrawString(strMasterDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 155, 1035);
                    p_objGrp.DrawString("主治医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 250, 1035);
                    p_objGrp.DrawString(strMainDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 325, 1035);
                    p_objGrp.DrawString("住院医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, 1035);
                    p_objGrp.DrawString(strDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 475, 1035);
                    p_objGrp.DrawString("实习医师：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 550, 1035);
                    p_objGrp.DrawString(strStudyDoctorName, m_fotValueFont, Brushes.Black, m_intRecBaseX + 625, 1035);
                    m_blnHaveMoreLine = false;
                    // Only a 25-unit step is added, since nothing was drawn at p_intPosY.
                    p_intPosY = p_intPosY + 25;
                }
            }
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
            }
        }

        #region implement of infPrintRecord
        //公共成员
        private const int m_intRecBaseX = 30;
        /// <summary>
        /// Rebuilt by the private m_mthSetPrintContent on each load; m_mthPrintPageSub requires it
        /// to be set before printing.
        /// </summary>
        clsPrintContext m_objPrintLineContext = null;
        Font m_fotTitleFont = null;
        Font m_fotHeaderFont = null;
        Font m_fotHjalririaFont = null;
        Font m_fotChildFont = null;
        /// <summary>
        /// Static, so every instance shares it and m_mthInitPrintTool in any instance replaces it.
        /// </summary>
        public static Font m_fotItemHead = null;
        Font m_fotSmallFont = null;
        Pen m_GridPen = null;
        SolidBrush m_slbBrush = null;
        /// <summary>
        /// Created in m_mthInitPrintTool; m_mthPrintTitleInfo needs it, so that call must come
        /// before printing.
        /// </summary>
        clsPrintPageSettingForRecord m_objPageSetting;
        /// <summary>
        /// True when data is loaded from the database; m_mthSetPrintContent(object) sets it false,
        /// which stops lazy loading and the first-print write-back.
        /// </summary>
        bool m_blnIsFromDataSource = true;
        /// <summary>
        /// Set by m_mthSetPrintInfo and cleared by either load path, so m_objGetPrintInfo loads
        /// once per set.
        /// </summary>
        bool m_blnWantInit = true;

        clsOutHjalririaDomain m_objRecordsDomain;
        clsPrintInfo_OutHjalriria m_objPrintInfo;
        /// <summary>
        /// Null when there is no inpatient ID, no open date, or no record is loaded.
        /// </summary>
        clsOutHjalririaRecordContent m_objRecordContent;
        /// <summary>
        /// Stays MinValue unless m_mthSetOutDateValue is called; m_mthInitPrintContent copies it
        /// into the record either way.
        /// </summary>
        DateTime m_dtmOutDate = DateTime.MinValue;
        clsEmrPatient_VO m_objPatient;
        /// <summary>
        /// Key for the record read and the first-print write-back; empty when no patient is given.
        /// </summary>
        string m_strRegisterID = string.Empty;

        

        /// <summary>
        /// Starts a database load: resets the flags, builds fresh print info from the patient and
        /// open date, and reads the mark setting. Content itself is loaded later by
        /// m_mthInitPrintContent.
        /// </summary>
        public void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate)
        {
            // These two flags make the next m_objGetPrintInfo call run m_mthInitPrintContent.
            m_blnIsFromDataSource = true;
            m_blnWantInit = true;
            m_objPatient = p_objPatient;
            m_objPrintInfo = new clsPrintInfo_OutHjalriria();

            if (m_objPatient != null)
            {
                string bedname, deptname, areaname;

                clsMessageDomain objMessage = new clsMessageDomain();
                // Looks up bed, department and area for this registration at the open date.
                objMessage.m_lngGetmessagebyid(m_objPatient.m_strREGISTERID_CHR, p_dtmOpenDate, 
                    out bedname, out deptname, out areaname);
                // The looked-up values are used only when all three are non-empty; otherwise all
                // three come from the patient object, so the two sources are never mixed.
                if (bedname != string.Empty && deptname != string.Empty && areaname != string.Empty)
                {
                    m_objPrintInfo.m_strBedName = bedname;
                    m_objPrintInfo.m_strDeptName = deptname;
                    m_objPrintInfo.m_strAreaName = areaname;
                }
                else
                {
                    m_objPrintInfo.m_strBedName = m_objPatient.m_strCODE_CHR;
                    m_objPrintInfo.m_strDeptName = m_objPatient.m_strDeptName;
                    m_objPrintInfo.m_strAreaName = m_objPatient.m_strAreaName;
                }
            }
            else
            {
                // No patient gives empty bed, department and area, and empty strings or MinValue
                // for the fields below.
                m_objPrintInfo.m_strBedName = "";
                m_objPrintInfo.m_strDeptName = "";
                m_objPrintInfo.m_strAreaName = "";
            }
            // An empty inpatient ID here later makes m_mthInitPrintContent skip the read and skips
            // the write-back in m_mthEndPrint.
            m_objPrintInfo.m_strInPatentID = (m_objPatient != null) ? m_objPatient.m_strINPATIENTID_CHR : "";
            m_objPrintInfo.m_strPatientName = (m_objPatient != null) ? m_objPatient.m_strLASTNAME_VCHR : "";
            m_objPrintInfo.m_strSex = (m_objPatient != null) ? m_objPatient.m_strSEX_CHR : "";
            m_objPrintInfo.m_strAge = (m_objPatient != null) ? m_objPatient.m_strAGELONG_CHR : "";
            m_objPrintInfo.m_dtmInPatientDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            // The same HIS admission date fills both m_dtmInPatientDate and m_dtmHISInDate; the
            // date row uses the latter.
            m_objPrintInfo.m_dtmHISInDate = (m_objPatient != null) ? m_objPatient.m_dtmHISInDate : DateTime.MinValue;
            m_objPrintInfo.m_strHISInPatientID = (m_objPatient != null) ? m_objPatient.m_strHISInPatientID : "";
            m_strRegisterID = (m_objPatient == null) ? "" : m_objPatient.m_strREGISTERID_CHR;

            // Must run before any section is printed, since the sections read the static flag when
            // they load their text.
            m_mthGetPrintMarkConfig();
        }

        /// <summary>
        /// 获取打印的参数标志，决定是否打印修改痕迹
        /// </summary>
        private void m_mthGetPrintMarkConfig()
        {
            // Key "3012" is read for the current hjalriria ID.
            string strParameterValue = clsGlobalParameterSettingTool.s_strGetSysSettingValue("3012", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Only the exact value "0" turns marks off; anything else, including empty, leaves
            // them on.
            if (strParameterValue == "0")
            {
                m_blnIsPrintMark = false;
            }
            else
            {
                m_blnIsPrintMark = true;
            }
        }

        /// <summary>
        /// Reset to 1 after the last page so the next run numbers from 1 again.
        /// </summary>
        int m_intCurrentPage = 1;         //初始化页为1
        /// <summary>
        /// Shared Y passed by reference to every section; 205 is the first-page start, and a new
        /// page restarts at 235.
        /// </summary>
        int m_intYPos = 205;              //y轴起始位置
        public void m_mthInitPrintContent()
        {
            // Cleared first, so m_objGetPrintInfo loads at most once per m_mthSetPrintInfo, even
            // when this method returns early.
            m_blnWantInit = false;
            // Requires m_mthSetPrintInfo first; with no print info it shows a message and leaves
            // the content unbuilt.
            if (m_objPrintInfo == null)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("调用m_mthInitPrintContent之前请首先调用m_mthSetPrintInfo函数");
                return;
            }
            //根据档案号和日期找出相应的病历

            clsTrackRecordContent conContext = new clsTrackRecordContent();
            // No inpatient ID or no open date gives null content, so the form prints with its
            // labels and grid but no record text.
            if ((m_objPrintInfo.m_strInPatentID == "") ||
                (m_objPrintInfo.m_dtmOpenDate ==DateTime.MinValue))
            {
                m_objRecordContent = null;
            }
            else
            {               
                m_objRecordsDomain = new clsOutHjalririaDomain();
                // The open date is sent as "yyyy-MM-dd HH:mm:ss" text; a result of zero or less
                // counts as failure.
                long lngRes = m_objRecordsDomain.m_lngGetRecordContent(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), ref conContext);
  

                // A failed read prints an empty record, as the branch above does. Unlike that
                // branch, it leaves m_objRecordContent, m_objPrintInfo.m_objRecordContent and the
                // first print time as they were.
                if (lngRes <= 0)
                {
                    m_mthSetPrintContent(null, m_objPrintInfo.m_dtmFirstPrintDate);
                    return;
                }
                // The returned clsTrackRecordContent must really be a
                // clsOutHjalririaRecordContent, or this cast throws.
                m_objRecordContent = (clsOutHjalririaRecordContent)conContext;
                
            }
            // The discharge date held by the tool replaces the stored one, MinValue if
            // m_mthSetOutDateValue was never called, which makes the date row count days up to
            // now.
            if (m_objRecordContent != null)
            {
                //出院日期的获取
                m_objRecordContent.m_dtmOutHjalririaDate = m_dtmOutDate;
            }
            // m_mthEndPrint and the operation section read the content through the print info, so
            // it is stored there too.
            m_objPrintInfo.m_objRecordContent = m_objRecordContent;
     
            // Fixes the first print time before printing, for the write-back in m_mthEndPrint.
            m_mthSetPrintValue();
            // Builds the section context with the loaded content and the print info's first print
            // date.
            m_mthSetPrintContent(m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        /// <summary>
        /// Written back by m_mthEndPrint as the record's first print time.
        /// </summary>
        DateTime dtmFirstPrintTime;
        /// <summary>
        /// 更新打印任务的值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Defaults to now; a stored first print date takes precedence, so a reprint keeps the
            // original time.
            dtmFirstPrintTime = DateTime.Now;
            if ((m_objRecordContent != null) && (m_objRecordContent.m_dtmFirstPrintDate != DateTime.MinValue))
            {
                dtmFirstPrintTime = m_objRecordContent.m_dtmFirstPrintDate;
            }
        }

        /// <summary>
        /// Must be called before m_mthInitPrintContent runs to affect the discharge date and day
        /// count.
        /// </summary>
        public void m_mthSetOutDateValue(DateTime p_dtmOutDate)
        {
            m_dtmOutDate = p_dtmOutDate;
        }

        /// <summary>
        /// 主要是设置打印内容，同时把PrintPageSetting设置正确
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {

            // Cleared first, so m_objGetPrintInfo will not load from the database after this call,
            // even if the type check fails.
            m_blnWantInit = false;
            // Compares the exact type name, so a class derived from clsPrintInfo_OutHjalriria is
            // rejected with a message box.
            if (p_objPrintContent.GetType().Name != "clsPrintInfo_OutHjalriria")
            {
                clsEmrPublicMethod.ShowInformationMessageBox("参数错误");
                return;
            }
            // Marks the content as caller-supplied, which turns off lazy loading and the
            // first-print write-back.
            m_blnIsFromDataSource = false;
            m_objPrintInfo = (clsPrintInfo_OutHjalriria)p_objPrintContent;
            // The record content travels inside the print info on this path.
            m_objRecordContent = m_objPrintInfo.m_objRecordContent;
            m_mthSetPrintValue();
            // Rebuilds the section context from the supplied content and its first print date.
            m_mthSetPrintContent(m_objPrintInfo.m_objRecordContent, m_objPrintInfo.m_dtmFirstPrintDate);
        }

        //画主要框架的线
        private void m_mthPrintMainRectangle(PrintPageEventArgs e)
        {
            //画左边的线
            e.Graphics.DrawLine(m_GridPen, 40, 190, 40, 1025);
            //画右边的线
            e.Graphics.DrawLine(m_GridPen, 792, 190, 792, 1025);
            //画上边的线
            e.Graphics.DrawLine(m_GridPen, 792, 190, 40, 190);
            //画下边的线
            e.Graphics.DrawLine(m_GridPen, 792, 1025, 40, 1025);
            //画表头的分隔线
            e.Graphics.DrawLine(m_GridPen, 40, 225, 792, 225);
            //画部分分类信息分隔线
            e.Graphics.DrawLine(m_GridPen, 95, 190, 95, 225);
            // Column dividers of the header row, drawn between 190 and 225 to separate each header
            // label from its value.
            e.Graphics.DrawLine(m_GridPen, 190, 190, 190, 225);
            e.Graphics.DrawLine(m_GridPen, 235, 190, 235, 225);
            e.Graphics.DrawLine(m_GridPen, 265, 190, 265, 225);
            e.Graphics.DrawLine(m_GridPen, 310, 190, 310, 225);
            e.Graphics.DrawLine(m_GridPen, 400, 190, 400, 225);
            e.Graphics.DrawLine(m_GridPen, 450, 190, 450, 225);
            e.Graphics.DrawLine(m_GridPen, 510, 190, 510, 225);
            e.Graphics.DrawLine(m_GridPen, 565, 190, 565, 225);
            e.Graphics.DrawLine(m_GridPen, 675, 190, 675, 225);
            e.Graphics.DrawLine(m_GridPen, 735, 190, 735, 225);

        }

        /// <summary>
        /// Returns the print info, running m_mthInitPrintContent first on a database load not yet
        /// done; with caller-supplied content it returns that object as given.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            // Only the database path checks for missing print info and loads on demand.
            if (m_blnIsFromDataSource)
            {
                if (m_objPrintInfo == null)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("当从数据库读取时,调用m_objGetPrintInfo之前请首先调用m_mthSetPrintInfo函数");
                    return null;
                }
                // True only after m_mthSetPrintInfo and before either load path has run.
                if (m_blnWantInit)
                {
                    m_mthInitPrintContent();
                }
            }
            return m_objPrintInfo;
        }
        #endregion

        #region infPrintRcord Methods for printing
        /// <summary>
        /// Creates the fonts, pen, brush and coordinate helper that the page methods use; must run
        /// before m_mthPrintPage.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("宋体", 18, FontStyle.Bold);
            m_fotHeaderFont = new Font("宋体", 12, FontStyle.Bold);
            // Assigns the static header font shared by all instances.
            m_fotItemHead = new Font("宋体", 10.5f, FontStyle.Bold);
            m_fotSmallFont = new Font("宋体", 10.5f);
            m_fotHjalririaFont = new Font("宋体", 14, FontStyle.Bold);
            m_fotChildFont = new Font("宋体", 18, FontStyle.Bold);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
            m_objPageSetting = new clsPrintPageSettingForRecord();
        }

        /// <summary>
        /// Disposes only the objects listed; the Y reset lets a second run start on the first-page
        /// position.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotHeaderFont.Dispose();
            m_fotSmallFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_intYPos = 205;   //每次打印后重置y轴起始位置，否则打印第二份时就打印不出来。

        }

        /// <summary>
        /// The argument is cast to PrintEventArgs; the sub-method takes no action.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
            m_mthBeginPrintSub((PrintEventArgs)p_objPrintArg);
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// Writes the first print time back to the database after a completed run, once per record.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
            //回写病历首次打印时间，只执行一次，非正常不执行

            if (!m_blnIsFromDataSource || m_objPrintInfo.m_strInPatentID == "" || m_objPrintInfo.m_objRecordContent == null)
            {
                // Skips the write-back for caller-supplied content, an empty inpatient ID, or no
                // loaded record.
                return;
            }

            // Runs only when the print was not cancelled and no first print date is stored yet, so
            // later prints keep the first time.
            if (!((PrintEventArgs)p_objPrintArg).Cancel && m_objPrintInfo.m_objRecordContent.m_dtmFirstPrintDate == DateTime.MinValue)
            {
                // Uses the same register ID and open-date text format as the read in
                // m_mthInitPrintContent, with the time fixed by m_mthSetPrintValue.
                m_objRecordsDomain.m_lngUpdateFirstPrintDate(m_strRegisterID, m_objPrintInfo.m_dtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"), dtmFirstPrintTime);
            }

            m_mthEndPrintSub((PrintEventArgs)p_objPrintArg);
        }

        private  void m_mthBeginPrintSub(PrintEventArgs p_objPrintArg)
        {       
        }

        private void m_mthEndPrintSub(PrintEventArgs p_objPrintArg)
        {
        }

        /// <summary>
        /// Prints one page: header and frame, then section lines until the Y limit is passed or all
        /// lines are done, then signatures, page number and a reset.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //逐行打印内容
            m_mthPrintTitleInfo(e);
            // Frame and header are redrawn on every page, so continued pages have the same grid.
            m_mthPrintMainRectangle(e);

            Font fnt = new Font("宋体", 10f);
            // Each call lets the current section draw and move m_intYPos forward by reference.
            while (m_objPrintLineContext.m_BlnHaveMoreLine)
            {
                m_objPrintLineContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, fnt);
                // A page ends only when the position is past 1005 and lines remain; a section that
                // finishes past 1005 does not force an extra page. Example: a line ending at 1015
                // with more to come breaks the page.
                if ((m_intYPos > 1005) && (m_objPrintLineContext.m_BlnHaveMoreLine))
                {
                    m_mthPrintFoot(e);
                    e.HasMorePages = true;
                    // Continued pages start at 235, just below the header row that ends at 225.
                    m_intYPos = 235;  //新页的起始位置
                    m_intCurrentPage++;
                    // The position and page count are kept in fields, so the next m_mthPrintPage
                    // call carries on from here.
                    return;  //打印满一页就停止，剩余内容打印到下页
                }
            }
            // One 30-unit gap before the signatures.
            m_intYPos += m_intRecBaseX;


            //打印记录的签名
            Font smaller = new Font("", 6f);
            // Record signatures print 15 units apart at X 40 in a 6-point font, with no page-break
            // check.
            while (m_objPrintLineContext.m_BlnHaveMoreSign)
            {
                m_objPrintLineContext.m_mthPrintNextSign(40, m_intYPos, e.Graphics, smaller);
                m_intYPos += 15;
            }


            
            m_mthPrintFoot(e);
            // Resets every section so the same context can print the record again.
            m_objPrintLineContext.m_mthReset();
            // Y and page number return to their first-page values for the next run.
            m_intYPos = 205;

            m_intCurrentPage = 1;
            //打印完成后重置参数以便下次打印使用
        }

        /// <summary>
        /// 打印分隔线上的页号
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintFoot(PrintPageEventArgs e)
        {
            // Shifts both page-number strings 20 units left.
            float fEditfix = 20;//校正量
            Font fontItemHead = new Font("宋体", 10.5f);
            // Placed 90 units above the page bottom, so its Y depends on the paper size; for a
            // page 1169 high it sits at 1079.
            e.Graphics.DrawString("第      页", fontItemHead, Brushes.Black, 385 - fEditfix, e.PageBounds.Height - 90);
            // The number is drawn separately at X 405, between "第" and "页" in the spaced string.
            e.Graphics.DrawString(m_intCurrentPage.ToString(), fontItemHead, Brushes.Black, 425 - fEditfix, e.PageBounds.Height - 90);
        }


        /// <summary>
        /// 输出标题信息
        /// </summary>
        private void m_mthPrintTitleInfo(PrintPageEventArgs e)
        {
            // Native place, job and marriage come from the patient object, so caller-supplied
            // content without m_mthSetPrintInfo prints them empty.
            string strNativePlace = string.Empty;
            string strCareer = string.Empty;
            string strMarry = string.Empty;
            if (m_objPatient == null)
            {
                strNativePlace = "";
                strCareer = "";
                strMarry = "";
            }
            else
            {
                strNativePlace = m_objPatient.m_strNATIVEPLACE_VCHR;
                strCareer = m_objPatient.m_strOCCUPATION_VCHR;
                strMarry = m_objPatient.m_strMARRIED_CHR;
            }


            //打印医院名称
            SizeF fszHName = e.Graphics.MeasureString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont);
            //打印标题名称   出院记录
            SizeF fsztitle = e.Graphics.MeasureString("（" + m_objPrintInfo.m_strDeptName + "）出院记录", m_fotChildFont);
            // Centers the department title under the hjalriria name. The name starts at X 330 (340
            // minus 10), so its center is 330 plus half its width. Example: a name width of 200
            // and a title width of 260 give 100 + 330 - 130 + 4 = 304, and the title is drawn at
            // 294.
            int sztitle = (int)(fszHName.Width / 2 + m_objPageSetting.m_getCoordinatePoint(12, 0).X - fsztitle.Width / 2+4);

            // Item 12 is the hjalriria-name position; the length argument has no effect on the
            // returned point.
            e.Graphics.DrawString(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR, m_fotHjalririaFont, m_slbBrush,
                m_objPageSetting.m_getCoordinatePoint(12, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_REALNAME_CHR.Length));

            e.Graphics.DrawString("（" + m_objPrintInfo.m_strDeptName + "）出院记录", m_fotChildFont, m_slbBrush,
                sztitle - 10, m_objPageSetting.m_getCoordinatePoint(13, 0).Y);

            //打印小标题项目名称
            //"住院号"
            e.Graphics.DrawString("住院号：", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(29, 0));
            // Items 29 and 30 sit above the grid; the value drawn is the HIS inpatient ID, not
            // m_strInPatentID.
            e.Graphics.DrawString(m_objPrintInfo.m_strHISInPatientID, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(30, 0));
            //"姓名"
            e.Graphics.DrawString("姓名    ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(2, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strPatientName, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(3, 0));
            //"性别"
            e.Graphics.DrawString("性别     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(4, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strSex, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(5, 0));
            //"年龄"
            e.Graphics.DrawString("年龄     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(6, 0));
            e.Graphics.DrawString(m_objPrintInfo.m_strAge, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(7, 0));

            //"籍贯"
            e.Graphics.DrawString("籍贯     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(18, 0));
            PointF strNativePlacePiont = m_objPageSetting.m_getCoordinatePoint(19, 0);
            Font fontNativePlace = m_fotSmallFont;
            // Native places longer than 3 characters after trimming get a 9.5-point font and move
            // up 10, so two lines fit in the 70 by 35 box drawn below.
            if (strNativePlace.Trim().Length > 3)
            {
                fontNativePlace = new Font("宋体", 9.5f);
                strNativePlacePiont.Y -= 10;
            }

            StringFormat fmtDrawString = new StringFormat(StringFormatFlags.FitBlackBox);
            // A rectangle is used instead of a point so long text wraps inside the box.
            e.Graphics.DrawString(strNativePlace, fontNativePlace, m_slbBrush, new RectangleF(strNativePlacePiont, new SizeF(70, 35)), fmtDrawString);

            //"职业"
            e.Graphics.DrawString("职业     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(22, 0));
            e.Graphics.DrawString(strCareer, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(23, 0));

            //"婚姻"
            e.Graphics.DrawString("婚姻     ", m_fotItemHead, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(27, 0));
            e.Graphics.DrawString(strMarry, m_fotSmallFont, m_slbBrush, m_objPageSetting.m_getCoordinatePoint(28, 0));
        }
        #endregion

        #region private methods
        /// <summary>
        /// Builds a new line context each time, so no section keeps state from an earlier load.
        /// </summary>
        private void m_mthSetPrintContent(clsOutHjalririaRecordContent p_objContent, DateTime p_dtmFirstPrintDate)
        {

            // Sections are listed in top-to-bottom page order: date row, diagnoses, operations,
            // exam numbers, narratives, result, advice, signatures. Several depend on what comes
            // before; the exam row's long divider assumes the date row starts at Y 240.
            m_objPrintLineContext = new clsPrintContext(
                        new clsPrintInPatientDate(),
                        new clsInHjalririaDiagnose(),
                        new clsOutHjalririaDiagnose(),
                        new clsPrintOperation(),
                        new clsXRayID(),
                        new clsInHjalririaCase(),
                        new clsInHjalririaBy(),
                        
                        
                        new clsOutHjalririaCase(),
                        new clsResult(),
                        new clsOutHjalririaAdvice(),
                        new clsDocotrSign()
                        ); 
        

            // Supplies the record signatures printed after the section lines in m_mthPrintPageSub.
            m_objPrintLineContext.m_ObjPrintSign=new clsPrintRecordSign();
            object[] obj = new object[2];
            obj[0] = p_objContent;
            obj[1] = m_objPrintInfo;
            // The same two-element array reaches every section through
            // clsPrintCaseInfo.m_ObjPrintLineInfo; p_objContent may be null, in which case each
            // section prints nothing.
            m_objPrintLineContext.m_ObjPrintLineInfo = obj;
            // Gives the context the first print time used when rendering marks.
            m_objPrintLineContext.m_DtmFirstPrintTime = p_dtmFirstPrintDate;
        }

        #endregion
    }
}
