/*
 * Prints the patient-information rows of the inpatient main record (病案首页) onto a Graphics surface,
 * with one nested line printer per row. Each line class derives from clsPrintLineBase, takes its
 * data through the m_ObjPrintLineInfo setter, and draws its row in m_mthPrintNextLine. When the
 * shared static s_blnPrintTitle flag is true, the method first draws the fixed caption text,
 * underlines and check boxes, and then draws the patient values at fixed X positions. It then
 * advances the caller's Y by 6 or 7 and clears m_blnHaveMoreLine, and m_mthReset sets that flag
 * true again so the row can be drawn once more. Most rows switch the page unit to millimetres
 * while drawing and restore the caller's unit before returning.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;

using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页公用打印工具类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        /// <summary>
        /// Static layout and paging values. Because they are static, every instance shares them and
        /// they keep their values from one print run to the next unless code resets them.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
      
        /// <summary>
        /// Static like the fields above, so one value is seen by all instances of this class.
        /// </summary>
        public static bool ChangeDept = false;
        public static int FYStart = -1;
        public static int m_intCurrentIndex = 0;
        public static int m_intOthers = 0;
        public static int m_intOtherRow = 0;

        /// <summary>
        /// Starts at 1 rather than 0. Like the other static counters, it persists across print
        /// runs.
        /// </summary>
        public static int m_intPages = 1;

        public static int m_intIndex = 0;

        /// <summary>
        /// Read by every line printer here. When true, each row draws its caption text, underlines
        /// and check boxes before the data. When false, only the patient values are drawn, at the
        /// same coordinates.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// Plain holder for four per-record strings, kept as strings rather than numbers. It has no
        /// behaviour of its own.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            /// <summary>
            /// 医疗付款方式
            /// </summary>
            public string m_strModeOfPayment;
            /// <summary>
            /// 医保卡号
            /// </summary>
            public string m_strInsuranceNum;
            /// <summary>
            /// 住院次数
            /// </summary>
            public string m_strTimes;
            /// <summary>
            /// 病案号
            /// </summary>
            public string m_strPatientHistoryNO;
        }

        #region 内部类
        /// <summary>
        /// Maps a numeric item id to a fixed coordinate. The ids and coordinates are literals in
        /// the switch below.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 获取每个数据项坐标位置
            /// </summary>
            /// <param name="p_intItemName">数据项编号</param>
            /// <returns>数据项坐标位置</returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // intPadding is always zero, so each returned X is the literal value. Item 12
                // gives (90, 13), 13 gives (79, 25) and 2 gives (18, 33).
                float intPadding = 0;
                switch (p_intItemName)
                {
                    case 12:
                        {
                            return new PointF(90 - intPadding, 13);
                        }
                    case 13:
                        {
                            return new PointF(79 - intPadding, 25);
                        }
                    case 2:
                        {
                            return new PointF(18 - intPadding, 33);
                        }
                    default:
                        // Any id not listed, including negative ones, falls back to (400, 400)
                        // instead of throwing.
                        return new PointF(400, 400);
                }
            }
        }

        /// <summary>
        /// Draws the name, sex, birth date, age and nationality row from a clsEmrPatient_VO. It
        /// does not change the page unit, so its coordinates are in whatever unit the Graphics
        /// already uses.
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            private clsEmrPatient_VO m_objPeople;
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            public clsPrintLine1()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient set, only the caption is drawn. That caption uses different
                // spacing and underline positions from the patient branch below, so changes to one
                // layout do not carry over to the other.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄   国籍    ", new Font("宋体", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    // Caption for the patient branch. The underlines mark the name (X 23–53),
                    // year, month and day (105–134), age (157–167) and nationality (177–190), and
                    // the sex check box sits at X 64.
                    if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄       国籍      ", new Font("宋体", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 105, p_intPosY + 4, 116, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 125, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 134, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 157, p_intPosY + 4, 167, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 177, p_intPosY + 4, 190, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);
                    }
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    // A non-empty sex prints 1 only when the value is exactly "男". Any other
                    // non-empty value prints 2. An empty value instead draws a short dash through
                    // the check box. A null value is not empty, so it goes down the "2" path.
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
                        p_objGrp.DrawLine(m_pen, 64, p_intPosY + 1.5f, 67, p_intPosY + 1.5f);
                    }
                    // A null or empty birth date becomes DateTime.MinValue, which skips the whole
                    // date and age block. A non-empty string that Convert.ToDateTime cannot parse
                    // throws a FormatException from here.
                    DateTime dt = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                    if (dt != DateTime.MinValue)//有生日
                    {
                        TimeSpan tsRightNow = DateTime.Now.Subtract(dt);
                        // m is the whole-month difference between the current month and the birth
                        // month, ignoring days. For example, a birth in month 3 of one year, with
                        // today in month 1 of the next year, gives m = 12 + 1 − 3 = 10.
                        int m = DateTime.Now.Year * 12 + DateTime.Now.Month - dt.Year * 12 - dt.Month;
                        int d = DateTime.Now.Day - dt.Day;
                        // When today's day is earlier than the birth day, one month is taken back
                        // and d becomes the days since the last monthly birthday. In the example, m
                        // becomes 9 and d counts from day 20 of month 12, giving 16.
                        if (DateTime.Now.Day - dt.Day < 0)
                        {
                            m--;
                            d = (DateTime.Now.Date - dt.Date.AddMonths(m)).Days;
                        }
                        // The year, month and day are drawn under the underlines at X 106, 121 and
                        // 130, with no leading zeros.
                        p_objGrp.DrawString(dt.Year.ToString(), m_fotPrintFont, Brushes.Black, 106, p_intPosY);
                        p_objGrp.DrawString(dt.Month.ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                        p_objGrp.DrawString(dt.Day.ToString(), m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                        // Above 12 months, the age text comes from m_strAGELONG_CHR, which needs
                        // m_objPeople to actually be a clsEmrInBedPatient_VO for the cast to
                        // succeed. At 12 months or less, including exactly 12, the age is drawn
                        // instead as months plus a small fraction.
                        if (m > 12)
                        {
                            p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("宋体", 8F), Brushes.Black, 157, p_intPosY);
                        }
                        else
                        {
                            // The infant form puts the month count at X 66 and a short bar at Y+8.
                            // Above the bar sits the day count d, and below it a fixed "30", so 9
                            // months and 16 days prints as 9 and 16/30.
                            p_objGrp.DrawString(m.ToString(), new Font("宋体", 8F), Brushes.Black, 66, p_intPosY + 7);
                            p_objGrp.DrawLine(m_pen, 68, p_intPosY + 8, 71, p_intPosY + 8);
                            p_objGrp.DrawString(d.ToString(), new Font("宋体", 8F), Brushes.Black, 68, p_intPosY + 4);
                            p_objGrp.DrawString("30", new Font("宋体", 8F), Brushes.Black, 68, p_intPosY + 8);
                        }
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                }
                // Row height is 7 units. All text in this row is drawn relative to the incoming Y.
                p_intPosY = p_intPosY + 7;
                // The row is always a single line, so one call finishes it.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the row so the next print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The setter stores into m_objPeople, not into the base field that the getter returns.
            /// A null value is ignored, so the previously set patient stays in place.
            /// </summary>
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
        /// Draws the infant-age and newborn-weight row. Its data is an object array instead of a
        /// patient.
        /// </summary>
        private class clsPrintLine130 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine130()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved here and restored at the end, so all coordinates
                // in between are millimetres and later rows are unaffected.
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // The caption has three underlined fields: age in months (X 63–76), birth
                    // weight in grams (117–130) and admission weight in grams (179–190).
                    p_objGrp.DrawString(" （年龄不足1周岁的） 年龄       月      新生儿出生体重        克         新生儿入院体重       克", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 76, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);
                }
                // Element 0 is drawn in the birth-weight field and element 1 in the
                // admission-weight field, while nothing is drawn in the months field. Both
                // elements are read through ToString, so the array needs at least two non-null
                // entries.
                if (m_objDataArr != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 179, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                // Restoring the unit after p_intPosY has been advanced is fine, because Y is an
                // integer counter and does not depend on the page unit.
                p_objGrp.PageUnit = gr;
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
                        m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// Draws the birthplace, native-place (籍贯) and ethnicity (民族) row.
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            string m_strBirthPlace = "";
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            string strProv = "";
            string strCity = "";
            string strCoun = "";
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine2()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // Here the underlines are part of the caption string as underscore characters,
                    // not separate DrawLine calls. Their positions therefore depend on the font
                    // width.
                    p_objGrp.DrawString("出生地____________________________________  籍贯____________________________  民族_____________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                if (m_objPeople != null)
                {
                    // The values go at X 28 for birthplace, 107 for native place and 170 for
                    // ethnicity. The birthplace shown comes from the patient object.
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 107, p_intPosY);

                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
                    // Expects an object array with the birthplace value at index 0 and the
                    // clsEmrPatient_VO at index 1. Index 0 is read through ToString, so it must
                    // not be null.
                    if (value != null)
                    {
                        object[] objs = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objs[1];
                        m_strBirthPlace = objs[0].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Draws the ID number, occupation and marital-status row from a clsEmrPatient_VO.
        /// </summary>
        private class clsPrintLine131 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine131()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // Besides the underlines for ID (X 31–65) and occupation (75–118), the caption
                    // has a check box at X 128 for the marital-status code.
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, p_intPosY);
                    System.Drawing.Font newFont = m_fotPrintFont;
                    RectangleF newRectangle = new RectangleF(73, p_intPosY - 2, 45, 35);
                    StringFormat mystringformat = new StringFormat();
                    // Occupation layout depends on its length. 12–15 characters use an 8-point
                    // font in a 45 mm wide box at (73, Y) so the text can wrap. More than 15
                    // characters use the same font in a box starting 2 mm higher, leaving room for
                    // a second line. Up to 11 characters are drawn in the normal font on one line
                    // at X 75. A null occupation throws on Length.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 11 && m_objPeople.m_strOCCUPATION_VCHR.Length < 16)
                    {
                        newFont = new Font("宋体", 8F);
                        newRectangle = new RectangleF(73, p_intPosY, 45, 35);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, newFont, Brushes.Black, newRectangle, mystringformat);
                        mystringformat.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    else if (m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                    {
                        newFont = new Font("宋体", 8F);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, newFont, Brushes.Black, newRectangle, mystringformat);
                        mystringformat.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    }
                    // Only the first character of the marital status is checked: 未 gives 1, 已
                    // gives 2, 丧 gives 3 and 离 gives 4. Any other first character also prints 2.
                    // An empty value draws a dash through the check box instead.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string strMarry = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (strMarry == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMarry == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMarry == "离")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (strMarry == "丧")
                        {
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 1.5f, 131, p_intPosY + 1.5f);
                    }
                }
                // This row is 7 mm high, one more than the address rows, to make room for wrapped
                // occupation text.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
        /// Draws the current address, phone and postcode row.
        /// </summary>
        private class clsPrintLine132 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine132()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // The underlines are at X 28–121 for the address, 129–160 for the phone and
                    // 169–190 for the postcode. The values below are drawn a little to the right
                    // of each line's start.
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // The address is drawn as one unwrapped line, so long text can run past the
                    // underline into the phone field.
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
        /// Draws the household-registration (户口) address and postcode row.
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine4()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // The address underline spans X 31–160 and the postcode underline 169–190,
                    // matching the postcode column of the current-address row.
                    p_objGrp.DrawString("户口地址                                                                      邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // The postcode is drawn at X 173 and the address at X 33, both as single lines
                    // in the normal font.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
        /// Draws the employer and work-address row, plus the office phone and postcode.
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine3()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // The underlines are for employer and address (X 43–120), office phone
                    // (136–160) and postcode (169–190).
                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    System.Drawing.Font newFont = m_fotPrintFont;
                    RectangleF newRectangle = new RectangleF(44, p_intPosY, 80, 30);
                    RectangleF newRectangle1 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat mystringformat = new StringFormat();
                    // The employer and office address are joined with a full-width semicolon. If
                    // their combined length is over 20 characters, they are drawn in an 8-point
                    // font inside a box 85 mm wide starting 2 mm above the row, so the text wraps
                    // onto two lines. Otherwise they are drawn on one line at X 42. Either field
                    // being null throws on Length.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length + m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 20)
                    {
                        newFont = new Font("宋体", 8F);
                        newRectangle = new RectangleF(42, p_intPosY, 75, 35);
                        newRectangle = new RectangleF(42, p_intPosY - 2, 85, 35);
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, newFont, Brushes.Black, newRectangle, mystringformat);
                        mystringformat.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 42, p_intPosY);
                    }
                }

                // Like the occupation row, this one is 7 mm high to leave space for wrapped text.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
        /// Draws the contact person's name, relationship, address and phone row.
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine5()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_talvibex.s_blnPrintTitle)
                {
                    // The underlines are for contact name (X 35–63), relation (72–86), address
                    // (96–154) and phone (162–190).
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    // When the relation contains "其他", the exact text "其他;" is stripped. The
                    // result is written back into the patient object, so the shortened value stays
                    // on the shared object after printing. A "其他" that is not followed by ";" is
                    // left unchanged.
                    if(m_objPeople.m_strPATIENTRELATION_VCHR.IndexOf("其他") >=0)
                    {
                        m_objPeople.m_strPATIENTRELATION_VCHR = m_objPeople.m_strPATIENTRELATION_VCHR.Replace("其他;", "");
                    }
                  
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 72, p_intPosY);
                    System.Drawing.Font newFont = m_fotPrintFont;
                    RectangleF newRectangle = new RectangleF(96, p_intPosY, 80, 25);
                    StringFormat mystringformat = new StringFormat();
                    // Addresses over 15 characters use an 8.5-point font in a 60 mm wide box at X
                    // 98 with FitBlackBox set. Over 19 characters, the box also starts 2 mm higher
                    // so a second line fits. Shorter addresses are drawn in the normal font in an
                    // 80 mm wide box at X 96.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        newFont = new Font("宋体", 8.5F);
                        newRectangle = new RectangleF(98, p_intPosY, 60, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 19)
                        {
                            newRectangle = new RectangleF(98, p_intPosY - 2, 60, 35);
                        }
                        mystringformat.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, newFont, Brushes.Black, newRectangle, mystringformat);

                }

                // The 7 mm row height leaves room for a wrapped contact address.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gr;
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
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Holds its row data as an object array, like clsPrintLine130.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));

            public clsPrintLine133()
            {
                // This rich-text context uses an 11-point 宋体 font, while the other rows in this
                // file use 10.5 points.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11F));
            }
        }
        #endregion
    }
}
