/*
 * Prints the first page of an inpatient medical record onto a System.Drawing Graphics, one row of
 * the form at a time. Each nested row class derives from clsPrintLineBase and is handed its data
 * through the m_ObjPrintLineInfo setter. m_mthPrintNextLine then draws the form's printed labels
 * and underlines, overlays the patient values, and advances the shared Y position passed by
 * reference. Nothing gets drawn in any row unless the static m_blnQO is true. The form text is
 * also gated by s_blnPrintTitle, so filled values can be printed without the form around them.
 * Every row clears m_blnHaveMoreLine after its single line, and m_mthReset sets it again.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global;
using jalmeDor.Emr.IWcf;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 宿州闪病历首页打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        #region 各打印项Name
        /// <summary>
        /// Public static layout state: one copy for the whole process. Every instance of the tool
        /// and every row class below reads the same values, so a change made during one print
        /// affects every later print.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        /// <summary>
        /// Mutable public statics with default values; the rows shown here read none of them except
        /// m_blnQO.
        /// </summary>
        public static bool ChangeDept = false;
        public static bool m_blnTJ = false;
        /// <summary>
        /// Master switch for every row shown. When it is false, no labels, lines or values are
        /// drawn, but each row still advances p_intPosY by its normal height, so the vertical
        /// layout is kept.
        /// </summary>
        public static bool m_blnQO = true;
        public static int m_intCurrentIndex = 0;
        public static int m_intOthers = 0;
        public static int m_intOtherRow = 0;
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        //表格打印标识
        private static bool s_blnPrintTitle = true;
        #endregion

        #region 各记录自存的页信息
        /// <summary>
        /// Four string fields for per-record page values; each starts as null until assigned.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;
        }
        #endregion

        #region 打印页设置类
        /// <summary>
        /// 打印页设置类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// Holds no state, so any instance returns the same coordinates.
            /// </summary>
            public clsPrintPageSettingForRecord()
            {

            }

            /// <summary>
            /// 找到各打印项的打印坐标点
            /// </summary>
            /// <param name="p_intItemName">打印项</param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // f is zero, so subtracting it leaves every X coordinate unchanged.
                float f = 0;
                // The caller passes an enmInHjalririaMainRecordPrintName value cast to int. Only
                // three items have coordinates here.
                switch (p_intItemName)
                {//第二姓名
                    case (int)enmInHjalririaMainRecordPrintName.NameSec:
                        return new PointF(90 - f, 13);
                    case (int)enmInHjalririaMainRecordPrintName.PatientnameL://姓名
                        return new PointF(79 - f, 25);
                    case (int)enmInHjalririaMainRecordPrintName.PlaceOfBirth://出生地
                        return new PointF(18 - f, 33);
                    // Any other item, including an int outside the enum, falls through to the
                    // fixed point (400, 400).
                    default: return new PointF(400, 400);
                }
            }
        }
        #endregion

        #region 首页打印基本模块
        /// <summary>
        /// 首页打印行数据模块：性名，性别，年龄
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Set only by the m_ObjPrintLineInfo setter. While it is null, only the blank form row
            /// is drawn.
            /// </summary>
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            public clsPrintLine1()
            {
            }

            /// <summary>
            /// Unlike the other rows, this row does not switch PageUnit. It draws in whatever unit
            /// the Graphics already has, so its millimeter-sized coordinates line up with the other
            /// rows only when the caller has set millimeters.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // With no patient, a blank-form variant is drawn. Its labels are spaced more
                // tightly, its underlines are shorter, and its sex box sits at X 52 instead of 64.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle && m_blnQO)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄   国籍    ", new Font("宋体", (float)10.5), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    // This spacing of the labels places the sex box at X 64, where the sex digit
                    // below is written. The underlines match the name, year, month, day, age and
                    // nationality values.
                    if (s_blnPrintTitle && m_blnQO)
                    {
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄       国籍      ", new Font("宋体", (float)10.5), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 105, p_intPosY + 4, 116, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 125, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 134, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 157, p_intPosY + 4, 167, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 177, p_intPosY + 4, 190, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);
                    }
                    // The values are drawn over the labels in a 10.5-point font. Each value starts
                    // at the left end of its underline.
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        // Any non-empty value other than the exact string 男 prints 2. A null value
                        // is not equal to "", so it also takes this branch and prints 2.
                        if (m_objPeople.m_strSEX_CHR != "")
                        {
                            if (m_objPeople.m_strSEX_CHR == "男")
                            {
                                p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                            }
                            else
                            {
                                p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                            }
                        }
                        else
                        {
                            // An empty sex value draws a line at the box position instead of a
                            // digit.
                            p_objGrp.DrawLine(m_pen, 64, p_intPosY + (float)1.5, 64, p_intPosY + (float)1.5);
                        }
                        // A null or empty birth date gives DateTime.MinValue, and that skips the
                        // date and age below. An unparseable string throws FormatException instead.
                        DateTime birth = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                        DateTime nowTime;
                        TimeSpan birthSpan;
                        // Only a parsed birth date produces the year, month, day and age fields.
                        // Nationality is printed in either case.
                        if (birth != DateTime.MinValue)
                        {
                            nowTime = DateTime.Now;
                            // DateTime.Now is read several times. A call that runs across midnight
                            // can therefore mix two different days.
                            birthSpan = DateTime.Now.Subtract(birth);
                            //根据出生日期计算出生月份
                            int MonthDiff = nowTime.Year * 12 + DateTime.Now.Month - birth.Year * 12 - birth.Month;
                            //根据出生日期计算出生天数
                            int DayDiff = DateTime.Now.Day - birth.Day;
                            //当前日期的日小于出生日期的日时借一个月
                            if ((DateTime.Now.Day - birth.Day < 0))
                            {
                                // One month is borrowed, and DayDiff counts the days since the
                                // last monthly anniversary of the birth date.
                                MonthDiff--;
                                DayDiff = (DateTime.Now.Date - birth.Date.AddMonths(MonthDiff)).Days;
                            }
                            // The birth year, month and day are written onto the three underlines
                            // at X 106, 121 and 130.
                            p_objGrp.DrawString(birth.Year.ToString(), m_fotPrintFont, Brushes.Black, 106, p_intPosY);
                            p_objGrp.DrawString(birth.Month.ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                            p_objGrp.DrawString(birth.Day.ToString(), m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            // Take a birth on day 20 of month 3 and today as day 10 of month 2 one
                            // year later. MonthDiff is 14 - 3 = 11, and the day difference is
                            // negative, so it drops to 10. That is not above 12, so the fraction
                            // form is printed. An age of more than 12 whole months prints the
                            // patient's stored age string instead.
                            if (MonthDiff > 12)
                            {
                                p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, new Font("宋体", 8), Brushes.Black, 157, p_intPosY);
                            }
                            else
                            {
                                // At 12 months or fewer, the month count is printed low beside the
                                // sex box. A small stacked fraction follows: DayDiff above a short
                                // rule, with the constant 30 below.
                                p_objGrp.DrawString(MonthDiff.ToString(), new Font("宋体", 8), Brushes.Black, 66, p_intPosY + 7);
                                p_objGrp.DrawLine(m_pen, 68, p_intPosY + 8, 71, p_intPosY + 8);
                                p_objGrp.DrawString(DayDiff.ToString(), new Font("宋体", 8), Brushes.Black, 68, p_intPosY + 4);
                                p_objGrp.DrawString("30", new Font("宋体", 8), Brushes.Black, 68, p_intPosY + 8);
                            }
                        }
                        // Nationality is drawn at X 180 whether or not a birth date was present.
                        p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                    }
                }
                // The row is 7 units tall. The caller's Y is updated through the ref parameter, so
                // the next row starts below this one.
                p_intPosY = p_intPosY + 7;
                // The row finishes in one call, so it reports that it has no further lines.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Makes the row printable again for another pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null assignment is ignored, so the previously assigned patient stays in
                    // place. Any non-null value must be a clsEmrPatient_VO or the cast throws.
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块：新生儿出生体重
        /// </summary>
        private class clsPrintLine130 : clsPrintLineBase
        {
            /// <summary>
            /// Built in the constructor, but the drawing code below does not read it.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine130()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Newborn weight row. It switches to millimeters for its own drawing and restores the
            /// caller's unit at the end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The caller's unit is saved so it can be put back once this row is drawn.
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // The form labels and three underlines: the month count, the birth weight and the
                // admission weight fields.
                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString(" （年龄不足1周岁的） 年龄       月      新生儿出生体重        克         新生儿入院体重       克",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 76, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);
                }

                // The data array must hold at least two non-null elements. A shorter array or a
                // null element throws here.
                if (m_blnQO && m_objDataArr != null)
                {
                    // Element 0 goes on the birth-weight underline at X 117 and element 1 on the
                    // admission-weight underline at X 179. The months field is left blank.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 179, p_intPosY);
                }
                // This row is 6 mm tall.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The value must be an object array; the row keeps that array itself.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块：出现地 籍贯 民族
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            /// <summary>
            /// Filled from element 0 of the assigned array. The row prints the patient object's
            /// birthplace field instead.
            /// </summary>
            private string m_strBirthPlace = "";
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine2()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Birthplace, native place and ethnicity row. The underscores in the label string act
            /// as the underlines, so no lines are drawn separately.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("出生地____________________________________  籍贯____________________________  民族_____________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                // The three values are drawn at X 28, 107 and 170, in a different order from the
                // one they are read in.
                if (m_blnQO && m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 107, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // The value must be an array of at least two items: a non-null item 0,
                        // which is converted with ToString, and a clsEmrPatient_VO at item 1.
                        // Otherwise an indexing, null or cast error is thrown.
                        object[] im = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)im[1];
                        m_strBirthPlace = im[0].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块：身份证号  职业 婚姻状况
        /// </summary>
        private class clsPrintLine131 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine131()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// ID number, occupation and marital status row, drawn in millimeters. The unit is
            /// restored at the end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.离婚 4.丧偶 9.其他",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                // Both the occupation and marital strings are read for length or substring, so
                // neither may be null when a patient is set.
                if (m_blnQO && m_objPeople != null)
                {
                    StringFormat strFormat = new System.Drawing.StringFormat();   //建立画格式区对象    
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, p_intPosY);
                    Font font = m_fotPrintFont;
                    // This is the default rectangle, 2 mm above the line. Only the longest
                    // occupations use it.
                    RectangleF rec = new RectangleF(73, p_intPosY - 2, 45, 35);
                    // 12 to 15 characters: drawn at 8 points, wrapped in a 45 mm wide box aligned
                    // with the line. For example, 14 characters take this branch.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 11 && m_objPeople.m_strOCCUPATION_VCHR.Length < 16)
                    {
                        font = new System.Drawing.Font("宋体", (float)8);
                        rec = new RectangleF(73, p_intPosY, 45, 35);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, font, Brushes.Black, rec, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else if (m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                    {
                        // More than 15 characters: also drawn at 8 points, but in the box raised
                        // by 2 mm so the extra wrapped lines still fit near the row.
                        font = new System.Drawing.Font("宋体", (float)8);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, font, Brushes.Black, rec, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // 11 characters or fewer fit on the underline at the normal size.
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    }
                    // An empty string is checked first, because Substring(0, 1) on an empty string
                    // would throw.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        // Only the first character decides the digit written in the box. Any first
                        // character not listed below prints 9.
                        string str = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (str == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (str == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (str == "离")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (str == "丧")
                        {
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                    }
                    else
                    {
                        // An empty marital status draws a horizontal line through the middle of
                        // the box instead of a digit.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + (float)1.5, 131, p_intPosY + (float)1.5);
                    }
                }
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块：地址
        /// </summary>
        private class clsPrintLine132 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine132()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Current address, phone and postcode row. It draws in millimeters and is 6 mm tall.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                // Each value starts a few millimeters into its underline. Long text is not wrapped
                // or shrunk.
                if (m_blnQO && m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块： 户口地址
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine4()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Registered residence address and postcode row, drawn the same way as the
            /// current-address row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("户口地址                                                                      邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                // Postcode at X 173 and address at X 33, both drawn on a single line at the normal
                // size.
                if (m_blnQO && m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块： 工作单位及地址  单位电话  邮编
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine3()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Employer, work phone and postcode row. It is 7 mm tall, which leaves room for a
            /// wrapped employer name.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_blnQO && m_objPeople != null)
                {
                    // Phone and postcode are drawn at their fixed positions before the employer is
                    // laid out.
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    StringFormat strFormat = new System.Drawing.StringFormat();   //建立画格式区对象    
                    Font font = m_fotPrintFont;
                    RectangleF rec = new RectangleF(44, p_intPosY, 80, 30);
                    // An employer name longer than 20 characters is shrunk to 8 points. The name
                    // is wrapped inside a box and must not be null.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 20)
                    {
                        font = new System.Drawing.Font("宋体", (float)8);
                        rec = new RectangleF(42, p_intPosY, 75, 35);
                        // This rectangle is the one passed to DrawString. It starts 2 mm above the
                        // row and is 85 mm wide, so the wrapped text spreads slightly over the
                        // underline's right end.
                        rec = new RectangleF(42, p_intPosY - 2, 85, 35);
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font, Brushes.Black, rec, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // Names of 20 characters or fewer are drawn unwrapped at the normal size,
                        // starting at X 42.
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 42, p_intPosY);
                    }
                }
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块： 联系人姓名 关系 地址 电话
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            System.Drawing.Font m_fotPrintFont = new Font("宋体", (float)10.5);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine5()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", (float)10.5));
            }

            /// <summary>
            /// Contact name, relationship, address and phone row, drawn in millimeters and 7 mm
            /// tall.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit m_gunUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_blnQO && m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    Font font = m_fotPrintFont;
                    RectangleF rec = new RectangleF(96, p_intPosY, 80, 25);
                    StringFormat strFormat = new System.Drawing.StringFormat();   //建立画格式区对象    
                    // For example, an 18-character address is drawn at 8.5 points in a 60 mm box
                    // at the row's Y. A 22-character address is also drawn at 8.5 points, but in
                    // that box raised by 2 mm. Addresses of up to 15 characters use the normal
                    // font in the 80 mm box.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        font = new System.Drawing.Font("宋体", (float)8.5);
                        rec = new RectangleF(98, p_intPosY, 60, 35);
                        // More than 19 characters means more wrapped lines, so the box starts 2 mm
                        // higher.
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 19)
                        {
                            rec = new RectangleF(98, p_intPosY - 2, 60, 35);
                        }
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    // Every address, long or short, is drawn through a rectangle, so text wraps
                    // within that rectangle's width.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, font, Brushes.Black, rec, strFormat);
                }
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = m_gunUnit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 首页打印行数据模块： 血型
        /// </summary>
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Same two field types as the newborn-weight row: a rich-text context and an object
            /// array for the row's data, both unset until assigned.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
        }
        #endregion
    }
}
