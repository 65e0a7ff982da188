/*
 * Draws the patient-information rows near the top of an inpatient front-page print form. Each
 * nested line class derives from clsPrintLineBase and gets its data through the m_ObjPrintLineInfo
 * setter. Its m_mthPrintNextLine draws the values at fixed positions, adds 6 to the caller's Y and
 * clears m_blnHaveMoreLine, so each row finishes in one call; m_mthReset sets the flag back. The
 * static s_blnPrintTitle decides whether each row also draws its label text and underlines. The
 * rows other than the first switch the Graphics page unit to millimetres while drawing and restore
 * the caller's unit before returning.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历_首页(中医版)
    /// </summary>
    public partial class clsInHjalririaMainChinaPrintTool_YX : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        /// <summary>
        /// These layout and paging values are static, so every instance of the tool in the process
        /// shares one copy of them.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        public static int m_intCurrentIndex = 0;
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        /// <summary>
        /// Static and read by every print line below: when true, each row first draws its fixed
        /// label text and underlines; when false, the rows draw only their data values.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        #region 每次出院登记单打印时的信息

        /// <summary>
        /// A holder of five public string fields with no behaviour; each field is null until it is
        /// assigned.
        /// </summary>
        class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment, m_strInsuranceNum, m_strTimes, m_strPatientHistoryNO, m_strbedNO;//付费方式，保险账号，住院次数，住院号，床号。
        }        

        #endregion

        #region 打印设置类

        /// <summary>
        /// Maps an item number to a fixed drawing point; the class has no state, so any instance
        /// returns the same points.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Returns a hard-coded point for item numbers 2, 3, 13 and 14, for example item 2
            /// gives (18, 33). Any other number, including 0 and negatives, falls through to (400,
            /// 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Stays 0 in this method, so every X value below is used exactly as written.
                float sngFontAdd = 0;
                switch (p_intItemName)
                {
                    case 13:
                        return new PointF(90 - sngFontAdd, 13F);
                    case 14:
                        return new PointF(55 - sngFontAdd, 20F);
                    case 2:
                        return new PointF(18 - sngFontAdd, 33F);
                    case 3:
                        return new PointF(18 - sngFontAdd, 28F);
                    default:
                        return new PointF(400F, 400F);
                }
            }

        }
        #endregion

        #region 打印线类

        /// <summary>
        /// Prints the name, sex, birth date and age row. Unlike the other rows it does not set
        /// PageUnit, so its coordinates are read in whatever unit the caller's Graphics already
        /// uses.
        /// </summary>
        class clsPrintLine1 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Assigned only through the m_ObjPrintLineInfo setter; while it is null the row prints
            /// labels only.
            /// </summary>
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            /// <summary>
            /// The width of 0.1 is in page units, so it is a hairline when the page unit is
            /// millimetres.
            /// </summary>
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            //
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient, the labels are still drawn (if enabled) and Y still advances by
                // 6, so the rows below keep the same positions whether or not data is present.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        // The underlines at Y+4 sit under the label gaps for name, birth year,
                        // month, day and age. The small square at X 52 is the box into which the
                        // sex code is printed.
                        p_objGrp.DrawString("姓名           性别    1.男 2.女           出生       年      月      日       年龄   ", new System.Drawing.Font("SimSun", 10.5F),
                            Brushes.Black, 15F, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 102, p_intPosY + 4, 115, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 118, p_intPosY + 4, 128, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 145, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 195, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                    }
                    // The same 6-unit step as the data path below, so the layout does not depend
                    // on which branch ran.
                    p_intPosY = p_intPosY + 6;
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Repeats the label block from the no-patient branch, so both branches produce the
                // same background.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("姓名           性别    1.男 2.女           出生       年      月      日       年龄   ", new System.Drawing.Font("SimSun", 10.5F),
                            Brushes.Black, 15F, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 102, p_intPosY + 4, 115, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 145, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 195, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                }
                //姓名
                p_objGrp.DrawString(((jalmeDor.Emr.ValueObject.clsEmrPatientBaseInfo_VO)(m_objPeople)).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 25F, p_intPosY);
                //性别
                if (((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)(m_objPeople)).m_strSEX_CHR != "")
                {
                    // Only the exact text 男 prints code 1 into the box at X 52. Any other
                    // non-empty value prints 2, including 男 with surrounding spaces, and so does
                    // null, because null is not equal to "". Only the empty string prints nothing.
                    if (((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)(m_objPeople)).m_strSEX_CHR == "男")
                    {
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 52F, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 52F, p_intPosY);
                    }
                }

                //出生日期
                string strBirthDat = ((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)(m_objPeople)).m_strBIRTH_DAT;
                // A null or blank birth date becomes DateTime.MinValue as a "no date" marker. Any
                // other text goes through Convert.ToDateTime, which parses with the current
                // culture and throws FormatException on text it cannot read.
                DateTime cls_dat = (strBirthDat == null || strBirthDat.Trim() == "") ? DateTime.MinValue : Convert.ToDateTime(strBirthDat);
                // The age is printed inside this branch, so a missing birth date also suppresses
                // the age even when the age field has a value.
                if (cls_dat != DateTime.MinValue)
                {
                    // Year, month and day land at X 103, 120 and 134, just inside the underlines
                    // that start at 102, 118 and 133.
                    p_objGrp.DrawString(cls_dat.Year.ToString(), m_fotPrintFont, Brushes.Black, 103F, p_intPosY);
                    p_objGrp.DrawString(cls_dat.Month.ToString(), m_fotPrintFont, Brushes.Black, 120F, p_intPosY);
                    p_objGrp.DrawString(cls_dat.Day.ToString(), m_fotPrintFont, Brushes.Black, 134F, p_intPosY);
                    // The age uses a smaller 8 pt font at X 171, inside the 170–195 underline.
                    p_objGrp.DrawString(((jalmeDor.Emr.ValueObject.clsEmrInBedPatient_VO)(m_objPeople)).m_strAGELONG_CHR, new System.Drawing.Font("SimSun", 8F), Brushes.Black, 171F, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                // Cleared after one call, so the caller treats this row as finished; m_mthReset
                // sets the flag back before another pass.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                // Re-arms the row so the next print pass draws it again.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns the base-class field m_objPrintLineInfo, while the setter below
            /// stores the patient in m_objPeople instead.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previously set patient is kept. A non-null
                    // value that is not a clsEmrPatient_VO throws InvalidCastException.
                    if (value != null)
                    {
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the occupation, birthplace, ethnicity, nationality and ID-card row. Its data
        /// arrives as a two-element object array: birthplace text and patient.
        /// </summary>
        class clsPrintLine2 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            /// <summary>
            /// The birthplace text is split into the three parts below. Those parts are fields, not
            /// locals, so they keep the values from the last non-blank birthplace until a new one
            /// is parsed.
            /// </summary>
            string m_strBirthPlace = "";
            string strProv = "";
            string strCity = "";
            string strCoun = "";
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            /// <summary>
            /// Builds m_objText1 with a 10.5 pt font; the m_mthReset of this class does not restart
            /// it.
            /// </summary>
            public clsPrintLine2()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                // Saves the caller's unit and switches to millimetres so all coordinates below are
                // in mm. The saved unit is restored at the end of the method.
                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // Underlines cover occupation 23–39, birthplace 53–93, ethnicity 101–119,
                // nationality 128–137 and ID 154–195 mm.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("职业          出生地                      民族          国籍      身份证号", m_fotPrintFont,
                        Brushes.Black, 15F, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 39, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 53, p_intPosY + 4, 93, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 119, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 128, p_intPosY + 4, 137, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4, 195, p_intPosY + 4);
                }
                // Without a patient only the labels are drawn, and Y still advances by 6.
                if (m_objPeople != null)
                {
                    //职业
                    System.Drawing.Font font = m_fotPrintFont;

                    // The default box is 80 × 25 mm, wide enough that short values do not wrap.
                    RectangleF rectText = new RectangleF(26, p_intPosY, 80, 25);
                    // One StringFormat serves every field in this row. Once a long field sets
                    // FitBlackBox, every field drawn after it in the same call keeps that flag.
                    StringFormat str = new StringFormat();

                    // An occupation longer than 4 characters switches to 8 pt in an 18 mm wide box
                    // that starts 1 mm further left and 2 mm higher, so the text wraps within the
                    // underline span.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        font = new Font("SimSun", 8F);
                        rectText = new RectangleF(25, p_intPosY - 2, 18, 35);
                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, font,
                        Brushes.Black, rectText, str);

                    #region //出生地
                    font = m_fotPrintFont;   //重置

                    //出生地拆分
                    int int1 = 0;
                    int int2 = 0;
                    // A blank birthplace skips parsing, leaving the three parts as they were
                    // before.
                    if (m_strBirthPlace.Trim() != "")
                    {
                        // Both calls return -1 when the text has no '>'.
                        int1 = m_strBirthPlace.IndexOf(">");
                        int2 = m_strBirthPlace.LastIndexOf(">");
                        // With no '>' in the string, the whole text is taken as the province.
                        // With only one '>', int1 equals int2 and the city is left blank.
                        strProv = int1 >= 0 ? m_strBirthPlace.Substring(0, int1) : m_strBirthPlace;
                        // The city needs two '>' at least three characters apart, otherwise it is
                        // left blank. The city skips
                        // the character right after the first '>' and the one right before the
                        // last '>'. For example, with '>' at 3 and 8, the city is characters 5 and
                        // 6.
                        strCity = int2 - int1 >= 3 ? m_strBirthPlace.Substring(int1 + 2, int2 - int1 - 3) : "";
                        // A city part of 市辖区 or 县 (compared after trimming) is cleared, so it does
                        // not appear in the printed birthplace.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }
                        // The county is everything after the last '>'. For example, in a
                        // 12-character string whose last '>' is at index 8, it is indices 9 to 11.
                        // With no '>' it is empty.
                        strCoun = int2 >= 0 ? m_strBirthPlace.Substring(int2 + 1, m_strBirthPlace.Length - int2 - 1) : "";
                        // The same two values are cleared for the county part.
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }
                    }

                    //
                    rectText = new RectangleF(53, p_intPosY, 100, 25);
                    // The size is chosen from the combined length of the parts. For example, 4 + 3
                    // + 4 = 11 characters gives 8 pt in a 45 mm box; 6 + 5 + 4 = 15 gives a 40 mm
                    // box raised by 2 mm.
                    if (strProv.Length + strCity.Length + strCoun.Length > 10)
                    {
                        font = new Font("SimSun", 8F);
                        rectText = new RectangleF(53, p_intPosY, 45, 35);
                        if (strProv.Length + strCity.Length + strCoun.Length > 14)
                        {
                            rectText = new RectangleF(53, p_intPosY - 2, 40, 35);
                        }
                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }
                    // When the current birthplace is blank an empty string is drawn, although the
                    // size test above still read the retained parts.
                    if (m_strBirthPlace == null || m_strBirthPlace.Trim() == "")
                    {
                        p_objGrp.DrawString("",
                      font, Brushes.Black, rectText, str);
                    }
                    else
                    {
                        p_objGrp.DrawString(strProv + strCity + strCoun,
                            font, Brushes.Black, rectText, str);

                    }
                    #endregion

                    //民族
                    font = m_fotPrintFont;   //重置
                    // An ethnicity value longer than 4 characters drops to 8 pt in an 18 mm box;
                    // one longer than 6 is also raised by 2 mm.
                    rectText = new RectangleF(103, p_intPosY, 80, 25);
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        font = new Font("SimSun", 8F);
                        rectText = new RectangleF(103, p_intPosY, 18, 35);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            rectText = new RectangleF(103, p_intPosY - 2, 18, 35);
                        }
                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, font,
                        Brushes.Black, rectText, str);

                    //国籍
                    font = m_fotPrintFont;   //重置
                    // Nationality uses tighter limits because of its short underline: more than 2
                    // characters gives 8 pt in a 15 mm box, and more than 3 also raises it by 2
                    // mm.
                    rectText = new RectangleF(129, p_intPosY, 80, 25);

                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        font = new Font("SimSun", 8F);
                        rectText = new RectangleF(129, p_intPosY, 15, 35);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            rectText = new RectangleF(129, p_intPosY - 2, 15, 35);
                        }
                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, font,
                        Brushes.Black, rectText, str);

                    //身份证
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR,
                        m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                }

                // Y advances by 6 whether or not a patient was set.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                // Restores the unit saved on entry so the caller's following drawing is not
                // affected.
                p_objGrp.PageUnit = gn;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns the base-class field; the setter below fills m_objPeople and
            /// m_strBirthPlace instead.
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
                        // The array layout is fixed: index 0 is the birthplace and index 1 is the
                        // patient. A null at index 0 throws on ToString, and a wrong type at index
                        // 1 throws InvalidCastException.
                        object[] objValue = (object[])value;
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)(objValue[1]);
                        m_strBirthPlace = objValue[0].ToString();
                    }
                }
            }

        }


        /// <summary>
        /// Prints the employer and work address, office phone and office postcode row.
        /// </summary>
        class clsPrintLine3 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            public clsPrintLine3()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ", m_fotPrintFont,
                        Brushes.Black, 15F, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4);

                }

                // Phone and postcode go at X 140 and 182 mm, just inside the underlines starting
                // at 139 and 181.
                if (m_objPeople != null)
                {
                    //单位电话
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR,
                        m_fotPrintFont, Brushes.Black, 140, p_intPosY);

                    //单位邮编
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR,
                       m_fotPrintFont, Brushes.Black, 182, p_intPosY);


                    //单位

                    System.Drawing.Font font = m_fotPrintFont;
                    // Starts as the normal font and is replaced by 8 pt only when the employer
                    // text is longer than 26 characters.
                    System.Drawing.Font font2 = m_fotPrintFont;
                    RectangleF rectText = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat str = new StringFormat();

                    //添加直接格式化
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26 || m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 26)
                    {
                        font2 = new Font("SimSun", 8F);
                        rectText = new RectangleF(35, p_intPosY, 75, 35);
                        // A long employer name gets 8 pt and is raised by 2 mm. If only the
                        // address is long, the employer is drawn in the normal font in the
                        // unraised box.
                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            rectText = new RectangleF(35, p_intPosY - 2, 75, 35);
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font2,
                            Brushes.Black, rectText, str);
                        }

                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font,
                                Brushes.Black, rectText, str);
                        }

                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }

                    else
                    {
                        // Drawn at a point with no bounding box, so the text runs on in a single
                        // line whatever its length.
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont,
                                Brushes.Black, 45, p_intPosY);
                    }

                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gn;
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
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }

        }

        /// <summary>
        /// Prints the registered residence address and its postcode.
        /// </summary>
        class clsPrintLine4 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            public clsPrintLine4()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                             邮政编码              ", m_fotPrintFont,
                        Brushes.Black, 15F, p_intPosY);

                    // The address underline spans 31–141 mm and the postcode underline spans
                    // 160–181 mm.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 141, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 181, p_intPosY + 4);

                }

                // The address is drawn at a point with no box or font change, so a long address
                // runs on in a single line toward the postcode column.
                if (m_objPeople != null)
                {
                    // 户口地址邮政编码
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont,
                      Brushes.Black, 165, p_intPosY);

                    // 户口地址
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR,
                       m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gn;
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
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }

        }


        /// <summary>
        /// Prints the contact person's name, relationship, address and phone.
        /// </summary>
        class clsPrintLine5 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            public clsPrintLine5()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont,
                        Brushes.Black, 15F, p_intPosY);
                    // Underlines cover name 35–63, relationship 72–86, address 96–154 and phone
                    // 162–185 mm.
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 185, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    //联系人姓名
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont,
                       Brushes.Black, 35, p_intPosY);

                    //联系人关系
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR,
                        m_fotPrintFont, Brushes.Black, 75, p_intPosY);

                    //联系人电话
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont,
                        Brushes.Black, 165, p_intPosY);

                    //联系人地址

                    System.Drawing.Font font = m_fotPrintFont;
                    RectangleF rectText = new RectangleF(98, p_intPosY, 80, 25);
                    StringFormat str = new StringFormat();
                    // An address longer than 15 characters drops to 8 pt in a 58 mm box; one
                    // longer than 21 is also raised by 2 mm. For example, a 16-character address
                    // wraps at 8 pt, and a 22-character one is lifted as well.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        font = new Font("SimSun", 8F);
                        rectText = new RectangleF(98, p_intPosY, 58, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            rectText = new RectangleF(98, p_intPosY - 2, 58, 35);
                        }

                        str.FormatFlags = StringFormatFlags.FitBlackBox; //设置绘制格式以便字符和语句在矩形边界内截取
                    }

                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, font,
                     Brushes.Black, rectText, str);


                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gn;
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
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }

        }

        /// <summary>
        /// Prints the admission-condition row, whose three coded answers come as an object array.
        /// </summary>
        class clsPrintLine8a : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            public clsPrintLine8a()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院时情况□ (1.危 2.急 3.一般) 入院途径□ (1.门诊 2.急诊 3.转院) 入院前经外院诊治□ (1.有 2.无)",
                        m_fotPrintFont, Brushes.Black, 15F, p_intPosY);

                    // Entries 0, 1 and 2 go at X 35, 91 and 169 mm, the positions of the three □
                    // boxes in the label; a null entry leaves its box empty. The array needs at
                    // least three elements.
                    if (m_objDataArr[0] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(),
                          m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    }

                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                            m_fotPrintFont, Brushes.Black, 91, p_intPosY);
                    }

                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),
                            m_fotPrintFont, Brushes.Black, 169, p_intPosY);
                    }
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = gn;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Unlike the earlier rows, reset also restarts m_objText1.
                m_objText1.m_mthRestartPrint();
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
                        // Stores the caller's array itself, so entries are read when the row
                        // prints, not when the value is set.
                        m_objDataArr = (object[])value;
                    }
                }
            }

        }

        /// <summary>
        /// 入院日期      年    月    日    时 入院科别                病区         
        /// </summary>
        class clsPrintLine6 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            public clsPrintLine6()
                : base()
            {
                // This rich-text helper is built with an 11 pt font, while the row itself draws in
                // 10.5 pt.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 11F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit gn = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // Holds the font for the department and ward values; it may be replaced by an 8 pt
                // font below.
                System.Drawing.Font m_font = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病区         ",
                            m_fotPrintFont, Brushes.Black, 15f, p_intPosY);

                    // Underlines cover the date at 31–75 mm in four segments, the department at
                    // 97–124 mm and the ward at 133–156 mm.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 156, p_intPosY + 4);
                }

                    // Entry 0 has no null check, so the admission date must be present.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                        m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 7 characters drops to 8 pt. For example, 7
                        // characters stay at 10.5 pt and 8 shrink.
                        if (m_objDataArr[1].ToString().Length > 7)
                        {
                            m_font = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                            m_font, Brushes.Black, 98, p_intPosY);
                    }

                    // Resets the font so a shrunk department name does not also shrink the ward.
                    m_font = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // For an integer length, >= 8 is the same test as > 7 above, so both
                        // fields shrink from 8 characters on.
                        if (m_objDataArr[2].ToString().Length >= 8)
                        {
                            m_font = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),
                            m_font, Brushes.Black, 135, p_intPosY);
                    }

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = gn;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Restarts m_objText1 along with re-arming the row.
                m_objText1.m_mthRestartPrint();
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

        //新加一行来画进入科别，病区， 转科科别
        partial class clsPrintLine6a : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);

            /// <summary>
            /// Builds m_objText1 with an 11 pt font, like clsPrintLine6.
            /// </summary>
            public clsPrintLine6a()
                : base()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                        new System.Drawing.Font("SimSun", 11F));
            }
        }
        #endregion
    }
}
