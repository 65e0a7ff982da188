/*
 * Draws the patient-identity rows at the top of a printed record page, one nested line-printer
 * class per form row, each derived from clsPrintLineBase. A caller first hands a row its data
 * through the m_ObjPrintLineInfo setter, which casts it to clsEmrPatient_VO or object[]. The
 * caller then calls m_mthPrintNextLine with a ref Y position. The row draws its caption,
 * underlines and tick boxes when the static s_blnPrintTitle is true, overlays the values when data
 * was given, moves Y down by 6 or 7 units and clears m_blnHaveMoreLine, which m_mthReset sets back
 * to true. Every row except the name row switches the Graphics to millimetres while it draws and
 * restores the previous unit at the end, and all text X positions hang off the shared static
 * m_intLeftX.
 */
using System;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        /// <summary>
        /// Static, so one setting governs every row of every instance; when false, each row skips
        /// its caption, underlines and boxes and draws only the data values.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// Plain holder of four per-page strings with no behaviour of its own; fields are public
        /// and start as null.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;
        }

        /// <summary>
        /// Static left margin added to the X of every caption and value string in the row classes.
        /// Underlines, tick boxes and the sex and marital digits use absolute X values instead, so
        /// changing this margin moves the text but not the lines and boxes drawn under it.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;

        /// <summary>
        /// These counters and flags are static, so their values are shared by every instance of the
        /// tool rather than held per print job or per page.
        /// </summary>
        public static int m_intPosY = 0;
        public static int m_intRows = 0;

        public static bool ChangeDept = false;

        public static int m_intCurrentIndex = 0;
        public static int m_intOthers = 0;
        public static int m_intOtherRow = 0;

        public static int m_intPages = 1;

        public static int m_intIndex = 0;

        /// <summary>
        /// Maps a print item id to a fixed page coordinate.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// Takes an EnuMainRecordDataItemNameForPrint value cast to int and returns a
            /// hard-coded point. Since left is always 0, the subtraction leaves the X as written;
            /// for example INSURANCENUM gives (79, 25) and TIMES gives (18, 33).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                float left = 0;
                switch (p_intItemName)
                {
                    case (int)EnuMainRecordDataItemNameForPrint.MODEOFPAYMENT:
                        return new PointF(90 - left, 13);
                    case (int)EnuMainRecordDataItemNameForPrint.INSURANCENUM:
                        return new PointF(79 - left, 25);
                    case (int)EnuMainRecordDataItemNameForPrint.TIMES:
                        return new PointF(18 - left, 33);
                    // Any id not listed here, including other enum members, falls back to (400,
                    // 400).
                    default:
                        return new PointF(400, 400);
                }

            }
        }

        #region 每行的打印处理内部类
        //姓名性别出生日期
        class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Stays null until the m_ObjPrintLineInfo setter receives a non-null patient; while
            /// null, the row uses the caption-only layout.
            /// </summary>
            private clsEmrPatient_VO m_objPeople;
            /// <summary>
            /// This row never changes PageUnit, so this 0.1 pen width and all the coordinates below
            /// are read in whatever unit the Graphics already has when the call arrives.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            public clsPrintLine1()
            {
            }
            /// <summary>
            /// Picks one of two caption layouts. Without a patient the caption has tighter spacing:
            /// the name underline runs 23-43 and the sex box sits at 52. With a patient the name
            /// underline runs 23-53, the box sits at 64, and an age underline is added. Only the
            /// patient layout draws values.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄            （Y/M/D）",
                            new System.Drawing.Font("宋体", 10.5F),
                            System.Drawing.Brushes.Black,
                            m_intLeftX + 5,
                            p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);//姓名下划线
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);//出生日期年下划线
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);//出生日期月下划线
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);//出生日期日下划线

                        // Sex box for the no-patient layout; it sits at X 52, left of the box
                        // position used when a patient is set.
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);//性别小框
                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄          （Y/M/D）",
                            new System.Drawing.Font("宋体", 10.5F),
                            System.Drawing.Brushes.Black,
                            m_intLeftX + 5,
                            p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);//姓名下划线
                        p_objGrp.DrawLine(m_pen, 107, p_intPosY + 4, 117, p_intPosY + 4);//出生日期年下划线
                        p_objGrp.DrawLine(m_pen, 123, p_intPosY + 4, 127, p_intPosY + 4);//出生日期月下划线
                        p_objGrp.DrawLine(m_pen, 131, p_intPosY + 4, 136, p_intPosY + 4);//出生日期日下划线
                        p_objGrp.DrawLine(m_pen, 158, p_intPosY + 4, 177, p_intPosY + 4);//年龄下划线
                        // The box at X 64 lines up with the sex digit drawn at X 64 below.
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);//性别小框
                    }
                    // With the default margin of 10, the name starts at X 33, inside the name
                    // underline that runs from 23 to 53.
                    p_objGrp.DrawString(this.m_objPeople.m_strLASTNAME_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 23,
                        p_intPosY);
                    // Only the exact value 男 prints 1; any other non-empty value prints 2. A null
                    // value is not equal to "", so null also prints 2. Only an empty string falls
                    // to the else branch and draws a stroke at the box instead of a digit.
                    if (this.m_objPeople.m_strSEX_CHR != "")
                    {
                        if (this.m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont,
                            System.Drawing.Brushes.Black,
                            64,
                            p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont,
                            System.Drawing.Brushes.Black,
                            64,
                            p_intPosY);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 64, p_intPosY + 1.5F, 64 + 0, p_intPosY + 1.5F);
                    }
                    // A null or empty birth date gives DateTime.MinValue, so a missing birth date
                    // skips the date and the age. An unparsable string throws FormatException
                    // instead.
                    DateTime m_dtmBirthday = string.IsNullOrEmpty(this.m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(this.m_objPeople.m_strBIRTH_DAT);
                    // The date parts are plain integers, not zero padded. For example, 1985-03-07
                    // prints 1985 at X 107, 3 at 123 and 7 at 133 with the default margin.
                    if (m_dtmBirthday != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(m_dtmBirthday.Year.ToString(), m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 97,
                        p_intPosY);
                        p_objGrp.DrawString(m_dtmBirthday.Month.ToString(), m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 113,
                        p_intPosY);
                        p_objGrp.DrawString(m_dtmBirthday.Day.ToString(), m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 123,
                        p_intPosY);

                        // The age string is printed as stored, in a smaller 8-point font. It
                        // appears only when a birth date was parsed, so an age with no birth date
                        // is never shown.
                        p_objGrp.DrawString(this.m_objPeople.m_strAGELONG_CHR, new Font("宋体", 8F),
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 150,
                        p_intPosY);
                    }

                }
                // Because Y is passed by ref, the next row starts 7 units lower; this row's value
                // is one more than the 6-unit rows.
                p_intPosY = p_intPosY + 7;
                // Marks the row as finished after a single call; it reports more lines again only
                // after m_mthReset.
                this.m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Re-arms the row by setting m_blnHaveMoreLine back to true, so it can be printed
            /// again, for example on a later page or a second print pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The getter returns the base class field, while the setter stores into this class's
            /// own m_objPeople. Reading the property back therefore does not return the patient
            /// just assigned here.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so any earlier patient stays in place. A value of
                    // any other type throws InvalidCastException.
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }

        #region 国籍民族出生体重入院体重
        /// <summary>
        /// Nationality, ethnicity, newborn birth weight and newborn admission weight row. Its data
        /// comes as an object[] rather than a patient object.
        /// </summary>
        class clsPrintLine130 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine130()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            /// <summary>
            /// PageUnit is saved first and restored as the last step, because the Graphics is
            /// shared with the caller and the other rows. Without the restore, later drawing would
            /// keep millimetre scaling.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("国籍                 民族               新生儿出生体重        克         新生儿入院体重       克",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);//国籍
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 90, p_intPosY + 4);//民族
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);//出生体重
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);//入院体重
                }

                // Expects at least four elements: [0] nationality, [1] ethnicity, [2] birth weight
                // and [3] admission weight. Each element goes through ToString, so a null element
                // throws NullReferenceException and a shorter array throws
                // IndexOutOfRangeException.
                if (m_objDataArr != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                            m_fotPrintFont,
                            System.Drawing.Brushes.Black,
                            m_intLeftX + 18,
                            p_intPosY);//国籍
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                       m_fotPrintFont,
                       System.Drawing.Brushes.Black,
                       m_intLeftX + 58,
                       p_intPosY);//民族
                    // With the default margin, the birth weight starts at X 118, on the 117-130
                    // underline just before the gram unit in the caption.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                      m_fotPrintFont,
                      System.Drawing.Brushes.Black,
                      m_intLeftX + 108,
                       p_intPosY);//出生体重
                    p_objGrp.DrawString(m_objDataArr[3].ToString(),
                      m_fotPrintFont,
                      System.Drawing.Brushes.Black,
                      m_intLeftX + 170,
                      p_intPosY);//入院体重
                }
                // Advances 6 units, one less than the name row.
                p_intPosY = p_intPosY + 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    // The value must be an object[]; null leaves the previous array in place.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 出生地籍贯
        //出生地籍贯
        class clsPrintLine2 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            /// <summary>
            /// Filled from element 0 of the data array, but the printed birthplace comes from the
            /// patient's m_strBIRTHPLACE_VCHR instead.
            /// </summary>
            private string m_strBirthPlace = "";
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine2()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    // This caption builds its underlines from underscore characters instead of
                    // DrawLine calls, so their length follows the font metrics rather than fixed
                    // coordinates.
                    p_objGrp.DrawString("出生地____________________________________  籍贯_________________________________________",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                }

                // With the default margin, birthplace is drawn at X 28 and native place at X 115,
                // over the two underscore runs of the caption.
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strBIRTHPLACE_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 18,
                        p_intPosY);
                    p_objGrp.DrawString(this.m_objPeople.m_strNATIVEPLACE_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 105,
                        p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Expects an object[] with [0] holding the birthplace value and [1] the
                        // patient. The patient is assigned before element 0 is converted, so a
                        // null [0] throws only after m_objPeople has already been replaced.
                        object[] objArrPar = (object[])value;
                        this.m_objPeople = (clsEmrPatient_VO)objArrPar[1];
                        this.m_strBirthPlace = objArrPar[0].ToString();
                    }
                }
            }
        }
        #endregion

        #region 身份证 职业 婚姻


        /// <summary>
        /// ID number, occupation and marital status row.
        /// </summary>
        class clsPrintLine131 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine131()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);//身份证
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);//职业
                    // Marital tick box at absolute X 128; the status digit below is drawn at the
                    // same X.
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);//婚姻小框
                }
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strIDCARD_CHR,
                      m_fotPrintFont,
                      System.Drawing.Brushes.Black,
                      m_intLeftX + 21,
                       p_intPosY);


                    // Occupation layout depends on its length in characters. Up to 11 characters
                    // use the normal font on one line at X+65. From 12 to 15 characters use 8
                    // point in a 45x35 box starting at the row Y. Over 15 characters use 8 point
                    // in the same size box starting 2 units higher, so wrapped lines begin above
                    // the row. For example, 14 characters take the middle branch. A null
                    // occupation throws NullReferenceException on Length.
                    Font fontRect = m_fotPrintFont;
                    RectangleF brrectF = new RectangleF(m_intLeftX + 63, p_intPosY - 2, 45, 35);
                    StringFormat format = new StringFormat();
                    if ((this.m_objPeople.m_strOCCUPATION_VCHR.Length) > 11 && (this.m_objPeople.m_strOCCUPATION_VCHR.Length) < 16)
                    {
                        fontRect = new Font("宋体", 8F);
                        brrectF = new RectangleF(m_intLeftX + 63, p_intPosY, 45, 35);
                        p_objGrp.DrawString(this.m_objPeople.m_strOCCUPATION_VCHR,
                       fontRect,
                       System.Drawing.Brushes.Black,
                       brrectF,
                       format);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else if ((this.m_objPeople.m_strOCCUPATION_VCHR.Length) > 15)
                    {
                        fontRect = new Font("宋体", 8F);
                        p_objGrp.DrawString(this.m_objPeople.m_strOCCUPATION_VCHR,
                       fontRect,
                       System.Drawing.Brushes.Black,
                       brrectF,
                       format);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(this.m_objPeople.m_strOCCUPATION_VCHR,
                      fontRect,
                      System.Drawing.Brushes.Black,
                      m_intLeftX + 65,
                       p_intPosY);
                    }
                  
                    // Only the first character decides the code: 未 gives 1, 已 gives 2, 丧 gives 3,
                    // 离 gives 4, and anything else gives 9. This matches the caption's numbering.
                    // For example, 已婚 starts with 已 and prints 2.
                    if (this.m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string strSelect = this.m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (strSelect == "未")
                        {
                            p_objGrp.DrawString("1",
                          m_fotPrintFont,
                          System.Drawing.Brushes.Black,
                          128,
                          p_intPosY);
                        }
                        else if (strSelect == "已")
                        {
                            p_objGrp.DrawString("2",
                          m_fotPrintFont,
                          System.Drawing.Brushes.Black,
                          128,
                          p_intPosY);
                        }
                        else if (strSelect == "离")
                        {
                            p_objGrp.DrawString("4",
                          m_fotPrintFont,
                          System.Drawing.Brushes.Black,
                          128,
                          p_intPosY);
                        }
                        else if (strSelect == "丧")
                        {
                            p_objGrp.DrawString("3",
                          m_fotPrintFont,
                          System.Drawing.Brushes.Black,
                          128,
                          p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("9",
                         m_fotPrintFont,
                         System.Drawing.Brushes.Black,
                         128,
                         p_intPosY);
                        }
                    }
                    else
                    {
                        // An empty status draws a 3-unit dash across the middle of the box (Y+1.5)
                        // instead of a digit.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 1.5F, 128 + 3, p_intPosY + 1.5F);
                    }
                }
                // Advances 7 units, allowing space for the occupation text that may wrap.
                p_intPosY = p_intPosY + 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }
        #endregion



        #region  现住址 电话 
        /// <summary>
        /// Current address, phone and postcode row.
        /// </summary>
        class clsPrintLine132 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine132()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);//现住址下划线
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);//电话下划线
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编下划线
                }
                // With the default margin, the address, phone and postcode are drawn at X 29, 131
                // and 173. Each value is a single unwrapped string.
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strNowAddress,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 19,
                        p_intPosY);
                    p_objGrp.DrawString(this.m_objPeople.m_strTelNow,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 121,
                        p_intPosY);
                    p_objGrp.DrawString(this.m_objPeople.m_strNowPC,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 163,
                        p_intPosY);
                }
                // Advances 6 units because nothing on this row wraps.
                p_intPosY = p_intPosY + 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }
        #endregion


        #region 户口
        /// <summary>
        /// Registered residence address and postcode row.
        /// </summary>
        class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine4()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                                      邮编              ",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);//户口地址下划线
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编下划线
                }

                if (this.m_objPeople != null)
                {
                    // The postcode uses the same X+163 as the postcode columns in the
                    // current-address and work rows, so the three postcodes line up vertically.
                    p_objGrp.DrawString(this.m_objPeople.m_strHOMEPC_CHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 163,
                        p_intPosY);
                    p_objGrp.DrawString(this.m_objPeople.m_strRESIDENCEPLACE_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 23,
                        p_intPosY);
                }
                // Advances 6 units because nothing on this row wraps.
                p_intPosY = p_intPosY + 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }
        #endregion


        #region  单位地址 电话 邮编

        /// <summary>
        /// Work unit with its address, work phone and postcode row.
        /// </summary>
        class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine3()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);//单位地址下划线
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);//单位电话下划线
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编下划线
                }
                if (this.m_objPeople != null)
                {
                    // With the default margin, the work phone is drawn at X 137 and the postcode
                    // at X 173.
                    p_objGrp.DrawString(this.m_objPeople.m_strOFFICEPHONE_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 127,
                        p_intPosY);
                    p_objGrp.DrawString(this.m_objPeople.m_strOFFICEPC_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 163,
                        p_intPosY);


                    // Employer and office address are printed together, joined by a full-width
                    // semicolon. If their combined length is over 20 characters, they use 8 point
                    // in an 85x35 box starting 2 units above the row so the text can wrap;
                    // otherwise they print on one line in the normal font at X+32. For example, 8
                    // + 15 = 23 characters takes the small-font box. The separator is not counted
                    // in the 20, and a null in either part throws on Length.
                    Font fontRect = m_fotPrintFont;
                    RectangleF brrectF = new RectangleF(m_intLeftX + 34, p_intPosY, 80, 30);
                    StringFormat format = new StringFormat();
                    if ((this.m_objPeople.m_strEMPLOYER_VCHR.Length + this .m_objPeople.m_strOFFICEADDRESS_VCHR.Length) > 20)
                    {
                        fontRect = new Font("宋体", 8F);
                        brrectF = new RectangleF(m_intLeftX + 32, p_intPosY - 2, 85, 35);
                        p_objGrp.DrawString(this.m_objPeople.m_strEMPLOYER_VCHR +"；"+ this.m_objPeople.m_strOFFICEADDRESS_VCHR,
                       fontRect,
                       System.Drawing.Brushes.Black,
                       brrectF,
                       format);
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(this.m_objPeople.m_strEMPLOYER_VCHR + "；" + this.m_objPeople.m_strOFFICEADDRESS_VCHR, 
                       m_fotPrintFont,
                       System.Drawing.Brushes.Black,
                       m_intLeftX + 32,
                        p_intPosY);
                    }
                  
                }

                // Advances 7 units, allowing space for the possibly wrapped work address.
                p_intPosY = p_intPosY + 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }
        #endregion

        #region 联系人姓名 关系 地址 电话
        /// <summary>
        /// Contact person name, relation, address and phone row.
        /// </summary>
        class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine5()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;


                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ",
                          m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 5,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);//联系人姓名下划线
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);//关系下划线
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);//地址下划线
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);//电话下划线
                }
                if (this.m_objPeople != null)
                {
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 25,
                        p_intPosY);

                    // A relation of up to four characters is drawn in the normal font inside an
                    // 80x25 box at X+63. A longer one ends up in 8.5 point, in a 17-unit-wide box
                    // starting 2 units above the row so it wraps within the relation column. For
                    // example, 配偶 has 2 characters and stays in the normal font.
                    Font fontRect = m_fotPrintFont;
                    RectangleF brrectF = new RectangleF(m_intLeftX + 63, p_intPosY, 80, 25);
                    StringFormat format = new StringFormat();
                    if ((this.m_objPeople.m_strPATIENTRELATION_VCHR.Length) > 4)
                    {
                        fontRect = new Font("宋体", 8.5F);
                        brrectF = new RectangleF(m_intLeftX + 63, p_intPosY, 17, 35);
                        if ((this.m_objPeople.m_strPATIENTRELATION_VCHR.Length) > 4)
                        {
                            brrectF = new RectangleF(m_intLeftX + 63, p_intPosY - 2, 17, 35);
                        }
                        format.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(this.m_objPeople.m_strPATIENTRELATION_VCHR,
                    fontRect,
                    System.Drawing.Brushes.Black,
                    brrectF,
                    format);
                   
                    // With the default margin, the phone starts at X 165, on the 162-190 phone
                    // underline.
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONPHONE_VCHR,
                        m_fotPrintFont,
                        System.Drawing.Brushes.Black,
                        m_intLeftX + 155,
                        p_intPosY);


                    // The contact address has three cases. Up to 15 characters use the normal font
                    // in an 80x25 box at X+86. From 16 to 19 characters use 8.5 point in a 60x35
                    // box at X+88 starting at the row Y. From 20 characters up, the same box
                    // starts 2 units higher. For example, 18 characters stay on the row Y and 25
                    // characters start 2 above it.
                    Font fontRectRess = m_fotPrintFont;
                    RectangleF brrectFRess = new RectangleF(m_intLeftX + 86, p_intPosY, 80, 25);
                    StringFormat formatRess = new StringFormat();
                    if ((this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length) >15)
                    {
                        fontRectRess = new Font("宋体", 8.5F);
                        brrectFRess = new RectangleF(m_intLeftX + 88, p_intPosY, 60, 35);
                        if ((this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length) > 19)
                        {
                            brrectFRess = new RectangleF(m_intLeftX + 88, p_intPosY -2, 60, 35);
                        }
                        formatRess.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(this.m_objPeople.m_strCONTACTPERSONADDRESS_VCHR,
                   fontRectRess,
                   System.Drawing.Brushes.Black,
                   brrectFRess,
                   formatRess);
                }

                // Advances 7 units, allowing space for a wrapped relation or address.
                p_intPosY = p_intPosY + 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        this.m_objPeople = (clsEmrPatient_VO)value;
                }
            }
        }
        #endregion

        #region 
        #region 入院时间出院时间,入院时间出院时间
        partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the row's values as an untyped array, like the nationality row.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine133()
            {
                // Unlike the other rows, whose rich text contexts use 10.5 point, this one is
                // built with an 11-point font.
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11.0F));
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
