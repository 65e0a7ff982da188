/*
 * Prints the patient-information rows of a first-page record, one nested line class per printed
 * row. Each line class gets its data through the m_ObjPrintLineInfo setter, usually as a
 * clsEmrPatient_VO and for clsPrintLine130 and clsPrintLine2 as an object array. On each
 * m_mthPrintNextLine call it draws, when the shared static s_blnPrintTitle is true, the row's
 * label text with underline rules or tick boxes, and then the stored values at fixed x positions
 * on the current Y. Each call moves the caller's Y down by 6 and clears m_blnHaveMoreLine, so a
 * row prints once until m_mthReset sets the flag again. Most rows switch the Graphics to
 * millimetres and put the caller's unit back before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        /// <summary>
        /// Public static layout and paging counters with their starting values; being static, each
        /// keeps its value across every instance and print job until something assigns it again.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        public static int m_intRowsZY = 0;
        public static int m_intOthers = 0;
        public static int m_intOtherRow = 0;
        public static int m_intCurrentIndex = 0;
        public static int m_intCurrentIndex2 = 0;
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        public static int m_intRowsXY = 0;

        /// <summary>
        /// Plain holder for four per-page text values; each field is null until assigned.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;
        }
        /// <summary>
        /// Maps an item id from enuMainRecordItmes to a fixed drawing position on the page.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// The offset value is always 0 here, so each case returns its literal point: Line1
            /// gives (90, 13), Line2 gives (73, 25), Line6 gives (18, 33), and any other id falls
            /// to the default (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float value;
                PointF point;
                value = 0;
                switch (p_intItemName)
                {
                    case (int)enuMainRecordItmes.Line1:
                        point = new PointF((float)90 - value, (float)13);
                        break;
                    case (int)enuMainRecordItmes.Line2:
                        point = new PointF((float)(73 - value), (float)(25));
                        break;
                    case (int)enuMainRecordItmes.Line6:
                        point = new PointF((float)(18 - value), (float)(33));
                        break;

                    default:
                        point = new PointF((float)400, (float)(400));
                        break;
                }
                return point;
            }
        }
        /// <summary>
        /// Draws the first patient row: name, a sex code box, birth year, month and day, age and
        /// nationality.
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// A 0.1-wide black pen used for every underline and box in this row.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsEmrPatient_VO m_objPeople;
            public clsPrintLine1()
            {
            }
            //显示空白人员信息
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient set, only the blank form is drawn, and its underlines and sex
                // box use the shorter spacing of this label text.
                if (m_objPeople == null)
                {
                    // When titles are off and no patient is set, nothing is drawn, but Y still
                    // advances by 6 below.
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄   国籍    ", new Font("SimSun", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    //显示年龄
                    if (s_blnPrintTitle)
                    {
                        // This label text has wider gaps than the blank version, and the rules
                        // under it sit at the x positions where the values below are drawn.
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄       国籍      ", new Font("SimSun", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 105, p_intPosY + 4, 116, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 125, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 134, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 157, p_intPosY + 4, 167, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 177, p_intPosY + 4, 190, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);
                    }
                    // The name is read through a cast to clsEmrPatientBaseInfo_VO, and the sex and
                    // birth fields through clsEmrInBedPatient_VO; a patient object of neither type
                    // throws InvalidCastException.
                    p_objGrp.DrawString(((clsEmrPatientBaseInfo_VO)m_objPeople).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    // An empty sex value leaves the box blank. The exact value 男 prints 1, and any
                    // other non-empty value prints 2, including a null, because null differs from
                    // both "" and 男.
                    if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR != "")
                    {
                        if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                        }
                    }

                    // A null or empty birth string gives DateTime.MinValue and skips the date and
                    // age block. An unparsable string throws a FormatException here.
                    DateTime dt = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);
                    // Year, month, day and age are only drawn for a parsed birth date; nationality
                    // below is drawn either way.
                    if (dt != DateTime.MinValue)
                    {
                        System.TimeSpan span = DateTime.Now.Subtract(dt);
                        // Age in whole months from the year and month alone; the day is handled
                        // next. Born on day 20 of month 3 and printed on day 10 of month 1 of the
                        // next year gives 12 + 1 - 3 = 10, then the borrow below makes it 9 months
                        // with d = 21, the days since day 20 of month 12.
                        int m = (int)(System.DateTime.Now.Year * 12 + System.DateTime.Now.Month - dt.Year * 12 - dt.Month);
                        int d = System.DateTime.Now.Day - dt.Day;
                        // When the current day is earlier than the birth day, one month is taken
                        // back and d becomes the days elapsed since the last month birthday.
                        if ((System.DateTime.Now.Day - dt.Day < 0))
                        {
                            m--;
                            d = (System.DateTime.Now.Date - dt.AddMonths(m).Date).Days;
                        }

                        // The three birth-date parts go on the year, month and day underlines at x
                        // 106, 121 and 130.
                        p_objGrp.DrawString(dt.Year.ToString(), m_fotPrintFont, Brushes.Black, 106, p_intPosY);
                        p_objGrp.DrawString(dt.Month.ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                        p_objGrp.DrawString(dt.Day.ToString(), m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                        // Over 12 whole months the stored age text is printed at x 157 in 8-point
                        // type. At 12 months or fewer, including exactly 12, the age is drawn near
                        // the sex box as a month count with d above a short rule and the fixed
                        // text 30 below it. With m = 9 and d = 21 this puts 9 at x 66, 21 above
                        // the rule and 30 beneath it.
                        if (m > 12)
                        {
                            p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("SimSun", 8), Brushes.Black, 157, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(m.ToString(), new Font("SimSun", 8), Brushes.Black, 66, p_intPosY + 7);
                            p_objGrp.DrawLine(m_pen, 68, p_intPosY + 8, 71, p_intPosY + 8);
                            p_objGrp.DrawString(d.ToString(), new Font("SimSun", 8), Brushes.Black, 68, p_intPosY + 4);
                            p_objGrp.DrawString("30", new Font("SimSun", 8), Brushes.Black, 68, p_intPosY + 8);
                        }

                    }
                    // Nationality is drawn for any set patient, even when the birth date was
                    // empty.
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                }
                // Each row takes 6 units of height in the caller's current page unit, because this
                // row does not switch the Graphics to millimetres.
                p_intPosY = p_intPosY + 6;
                // Clearing the flag tells the caller this row is finished; only m_mthReset sets it
                // back to true.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // A null assignment is ignored, so the previously stored patient stays in
                    // place.
                    if (value != null)
                    {
                        // Any non-null value must be a clsEmrPatient_VO or the cast throws.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the row for infants under one year and for newborn birth and admission weights,
        /// taking its values from an object array.
        /// </summary>
        private class clsPrintLine130 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            public clsPrintLine130()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's unit is saved so it can be restored at the end; all coordinates in
                // this row are millimetres.
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString(" （年龄不足1周岁的） 年龄       月      新生儿出生体重        克         新生儿入院体重       克", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // The rule at 63 to 76 gets no value from this class; values are only drawn
                    // over the rules at 117 and 179.
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 76, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);
                }
                // The array needs at least two elements, and both must be non-null. A shorter
                // array throws IndexOutOfRangeException, and a null element throws on ToString.
                if (m_objDataArr != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 179, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Any non-null value must be an object array, or the cast throws.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the birthplace, native place and ethnicity row.
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private string m_strBirthPlace = "";
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine2()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {

                    // The underlines are part of the label text itself rather than separate
                    // DrawLine calls, so the value positions below depend on this text's spacing.
                    p_objGrp.DrawString("出生地____________________________________  籍贯____________________________  民族_____________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                }
                if (m_objPeople != null)
                {
                    // Ethnicity at x 170, birthplace at x 28 and native place at x 107 are all
                    // taken from the patient object.
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 107, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Expects an array whose element 0 is turned into text and whose element 1
                        // is the patient. A null element 0 throws on ToString, and an array
                        // shorter than two elements throws IndexOutOfRangeException.
                        object[] objValue = (object[])value;
                        this.m_objPeople = (clsEmrPatient_VO)objValue[1];
                        m_strBirthPlace = objValue[0].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Draws the ID card number, occupation and marital status row.
        /// </summary>
        private class clsPrintLine131 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine131()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    // The 3 by 3 box at x 128 receives the marital code drawn below.
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, p_intPosY);
                    Font Font = m_fotPrintFont;
                    RectangleF rect = new RectangleF(73, p_intPosY - 2, 45, 35); ;
                    StringFormat format = new StringFormat();

                    // Occupation size is chosen by length. 12 to 15 characters use 8-point type in
                    // a 45-wide rectangle at Y. More than 15 characters use 8-point type in a
                    // rectangle starting 2 mm higher, so wrapped lines stay near the row. 11 or
                    // fewer use the normal font at x 75; a 14-character value takes the first
                    // branch. A null occupation throws on Length.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 11 && m_objPeople.m_strOCCUPATION_VCHR.Length < 16)
                    {
                        Font = new Font("SimSun", 8);
                        rect = new RectangleF(73, p_intPosY, 45, 35); ;
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, Font, Brushes.Black, rect, format);
                        // The flag is set after the string has already been drawn in this branch,
                        // so it affects only later uses of this format object.
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else if (m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                    {
                        Font = new Font("SimSun", 8);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, Font, Brushes.Black, rect, format);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    }
                    // Only the first character of the marital value picks the code: 未 gives 1, 已
                    // gives 2, 丧 gives 3, 离 gives 4, and any other first character gives 9.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string strMARRIED = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);

                        if (strMARRIED == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMARRIED == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMARRIED == "离")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMARRIED == "丧")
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
                        // An empty marital value draws a diagonal stroke across the box, from its
                        // lower-left to its upper-right corner, instead of a code.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 3, 131, p_intPosY);
                    }
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A null assignment keeps the earlier patient; a non-patient value throws
                        // on the cast.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the current address, phone and postal code row, with each value placed just right
        /// of the start of its underline.
        /// </summary>
        private class clsPrintLine132 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine132()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);

                }
                if (m_objPeople != null)
                {
                    // Address, phone and postal code are drawn at x 29, 131 and 173 in the normal
                    // font with no length checks, so long text is not shrunk or wrapped.
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A null assignment keeps the earlier patient; a non-patient value throws
                        // on the cast.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the registered address, patient source and postal code row.
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine4()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                           病人来源                   邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 109, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // Registered address, patient source and postal code go at x 33, 126 and 173
                    // in the normal font, with no wrapping.
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPatientSource, m_fotPrintFont, Brushes.Black, 126, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A null assignment keeps the earlier patient; a non-patient value throws
                        // on the cast.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the employer and address, office phone and postal code row.
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine3()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // Phone and postal code are drawn before the employer text, which can wrap
                    // into a taller rectangle.
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);

                    Font Font = m_fotPrintFont;
                    RectangleF rect = new RectangleF(44, p_intPosY, 80, 30);
                    RectangleF rect2 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat format = new StringFormat();

                    // An employer text longer than 20 characters is drawn in 8-point type inside
                    // an 85-wide rectangle starting 2 mm above Y, so it can wrap to a second line.
                    // 20 or fewer characters are drawn in the normal font at x 42. A null employer
                    // throws on Length.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 20)
                    {
                        Font = new Font("SimSun", 8);
                        rect = new RectangleF(42, p_intPosY, 75, 35);
                        rect2 = new RectangleF(42, p_intPosY - 2, 85, 35);
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, Font, Brushes.Black, rect2, format);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 42, p_intPosY);
                    }
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A null assignment keeps the earlier patient; a non-patient value throws
                        // on the cast.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// Draws the contact person's name, relation, address and phone row.
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine5()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // Name, relation and phone are drawn at x 35, 75 and 165 without length
                    // checks.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    Font Font = m_fotPrintFont;
                    RectangleF rect = new RectangleF(96, p_intPosY, 80, 25);
                    StringFormat format = new StringFormat();

                    // Here the flag is set before drawing, so it applies. Up to 15 characters use
                    // the normal font in an 80 by 25 rectangle at x 96. 16 to 19 use 8.5-point
                    // type in a 60-wide rectangle at x 98. More than 19 move that rectangle 2 mm
                    // up. An 18-character address is drawn in 8.5-point type at (98, Y).
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        Font = new Font("SimSun", 8.5f);
                        rect = new RectangleF(98, p_intPosY, 60, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 19)
                        {
                            rect = new RectangleF(98, p_intPosY - 2, 60, 35);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    // One draw call serves all cases; only the font, rectangle and format chosen
                    // above differ.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, Font, Brushes.Black, rect, format);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;

            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // A null assignment keeps the earlier patient; a non-patient value throws
                        // on the cast.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
        }
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Holds this row's font, pen, text context and data array; its rich-text context is
            /// built with an 11-point font rather than the 10.5 used by the other rows.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine133()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
            }

        }

        /// <summary>
        /// Shared by every line class and every instance. True draws labels, rules and boxes with
        /// the values; false draws only the values at the same positions.
        /// </summary>
        private static bool s_blnPrintTitle = true;
        /// <summary>
        /// Public static flag that starts as false and, being static, is shared by every instance.
        /// </summary>
        public static bool ChangeDept = false;

    }
}
