/*
 * Draws the patient-information block of a printed medical record page, one row per nested line
 * class derived from clsPrintLineBase. A caller hands each row its data through
 * m_ObjPrintLineInfo, then calls m_mthPrintNextLine with a Graphics and a running y position. Each
 * row draws its caption and underlines when the shared s_blnPrintTitle flag is set, draws the
 * patient's values over them, advances y by 6 or 7 and clears m_blnHaveMoreLine to signal it is
 * finished; m_mthReset sets the flag again so the row can be printed again. Rows 2 to 6 switch the
 * Graphics to millimetres and restore the previous unit afterwards, while row 1 draws in whatever
 * unit is current. Long values are fitted by switching to a smaller SimSun font and a narrower
 * rectangle so the text wraps, sometimes moved 2 units up to keep two wrapped lines centred on the
 * row.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cp : infPrintRecord
    {
        #region 定义变量

        //左边距
        public static int m_intLeftX = 10;
        //右边距
        public static int m_intRightX = 200;
        //纵坐标
        public static int m_intPosY = 0;
        /// <summary>
        /// 共打印多少行
        /// </summary>
        public static int m_intRows = 0;
        /// <summary>
        /// 当前的索引
        /// </summary>
        public static int m_intCurrentIndex = 0;
        //共打印多少页
        public static int m_intPages = 1;
        //行索引
        public static int m_intIndex = 0;
        /// <summary>
        /// Shared by every row class below. When true, each row draws its printed caption text,
        /// underlines and tick boxes before the values; when false, only the patient values are
        /// drawn at the same coordinates.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// Holds four per-page header strings, each null until assigned.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            //医疗付款方式
            public string m_strModeOfPayment = null;
            //医保证编码
            public string m_strInsuranceNum = null;
            //就诊次数
            public string m_strTimes = null;
            //病历号
            public string m_strPatientHistoryNO = null;
        }

        /// <summary>
        /// Maps a numeric item id to a fixed print position for header items.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// No state is kept, so one instance can serve any number of lookups.
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
            }
            ///   <summary> 
            ///   各项的坐标的设置
            ///   </summary> 

            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Because this offset is zero, every returned X equals the literal in its case;
                // changing it shifts all known items left by the same amount.
                float fltLeft2 = 0f;//相差

                //切换
                switch (p_intItemName)
                {
                    //住院号 
                    case 12:
                        // Item 12 gives (90, 13), so the value is placed 90 units from the left
                        // and 13 down.
                        return new PointF(90f - fltLeft2, 13f);

                    //床号
                    case 13:
                        return new PointF(79f - fltLeft2, 20f);

                    //日期 
                    case 2:
                        return new PointF(18f - fltLeft2, 33f);

                    // Any id other than 12, 13 or 2 falls through here.
                    default:
                        // Unknown ids get (400, 400), a point far from the three known positions,
                        // rather than an exception.
                        return new PointF(400, 400);
                }
            }
        }

        /// <summary>
        /// 第一行
        /// </summary>  
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Set only through m_ObjPrintLineInfo; while it is null the row prints just the
            /// caption.
            /// </summary>
            private clsEmrPatient_VO m_objPeople = null;
            /// <summary>
            /// Thin 0.1-wide pen for all underlines and tick boxes of this row.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Font for the patient values; the caption draws with its own new 10.5pt SimSun font
            /// on each call.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);

            public clsPrintLine1()
            {
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //若病人信息为空的话
                if (m_objPeople == null)
                {
                    //打印标题
                    if (s_blnPrintTitle == true)
                    {
                        // Caption without a patient: the age field gets no underline here, unlike
                        // the caption drawn when a patient is present.
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生     年   月    日  年龄   婚姻    1.未  2.已  3.离  4.丧",
                                            new Font("SimSun", 10.5F),
                                            Brushes.Black,
                                            15,
                                            p_intPosY);

                        // Underlines sit 4 units below the caption's top y so they fall under the
                        // blank gaps in the caption text; x ranges match those gaps.
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4); //姓名
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4); //年
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);//月
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);//日
                        // 3x3 boxes at x 52 and 147 receive the sex and marital codes, which are
                        // later drawn at the same x.
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);//性别
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);//婚姻
                    }
                }
                else
                {
                    //打印标题
                    if (s_blnPrintTitle == true)
                    {
                        // Same caption as the empty-patient case, followed by the extra age
                        // underline from 129 to 139.
                        p_objGrp.DrawString("姓名           性别    1.男 2.女  出生     年   月    日 年龄     婚姻    1.未  2.已  3.离  4.丧",
                                            new Font("SimSun", 10.5F),
                                            Brushes.Black,
                                            15,
                                            p_intPosY);

                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4); //姓名
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4); //年
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);//月
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);//日
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 139, p_intPosY + 4);//年龄
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);//性别
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);//婚姻
                    }

                    // The name is drawn at x 25, just inside the name underline that runs from 23
                    // to 43.
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR,		// 姓名
                                        m_fotPrintFont,
                                        Brushes.Black,
                                        25,
                                        p_intPosY);

                    //性别
                    if (m_objPeople.m_strSEX_CHR != "")
                    {
                        // Only the exact string 男 yields code 1; any other non-empty value, for
                        // example 女, yields 2. An empty value leaves the box blank.
                        if (m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                    }

                    // An empty or missing birth date becomes DateTime.MinValue and skips the whole
                    // date block; a non-empty string that Convert.ToDateTime cannot parse throws
                    // FormatException.
                    DateTime dtOutMedDate = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                    // Age is printed only inside this block, so a patient without a birth date
                    // gets no age even when m_strAGELONG_CHR has a value.
                    if (dtOutMedDate != DateTime.MinValue)
                    {
                        //出生年
                        p_objGrp.DrawString(dtOutMedDate.Year.ToString(), m_fotPrintFont, Brushes.Black, 88, p_intPosY);
                        //出生月
                        p_objGrp.DrawString(dtOutMedDate.Month.ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY);
                        //出生日
                        p_objGrp.DrawString(dtOutMedDate.Day.ToString(), m_fotPrintFont, Brushes.Black, 112, p_intPosY);
                        //年龄
                        p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, new Font("SimSun", 8F), Brushes.Black, 129, p_intPosY);
                    }

                    //婚姻
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        // Only the first character is compared, so a value such as 已婚 is matched
                        // as 已 and prints code 2.
                        string strMarried = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (strMarried == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (strMarried == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);

                        }
                        else if (strMarried == "离")
                        {
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (strMarried == "丧")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else
                        {
                            // Any first character other than the four known ones falls back to
                            // code 2.
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                    }
                }

                // Row 1 advances the caller's y by 7 whether or not a patient was set, so the rows
                // below keep their positions.
                p_intPosY += 7;
                // Each row prints in a single call; clearing this tells the caller the row has
                // nothing more to print.
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                // Re-arms the row so a later print pass calls m_mthPrintNextLine again.
                m_blnHaveMoreLine = true;
            }

            ///   <summary> 
            ///   病人信息
            ///   </summary> 
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored, so the previously assigned patient stays in place.
                    if (value != null)
                    {
                       	// Any non-null value that is not a clsEmrPatient_VO makes this cast throw
                       	// InvalidCastException.
                       	m_objPeople = (clsEmrPatient_VO)value;
                    }
                }

                get
                {
                    // The getter returns the base class field m_objPrintLineInfo, which this
                    // setter never assigns; the patient lives only in m_objPeople.
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// 第二行
        /// </summary>  
        private class clsPrintLine2 : clsPrintLineBase
        {
            /// <summary>
            /// Built in the constructor with black 10.5pt SimSun.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            /// <summary>
            /// Expected in the form taken apart below; filled from slot 0 of the array passed to
            /// m_ObjPrintLineInfo.
            /// </summary>
            private string m_strBirthPlace = "";			//籍贯-
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            /// <summary>
            /// Province, city and county parts, kept as fields and rebuilt only when the birthplace
            /// string is non-blank.
            /// </summary>
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine2()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {////职业  出生地  民族  国籍  身份证号
                // The previous unit is saved so it can be put back at the end; every coordinate in
                // this method is in millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                // From here on, x 15 means 15 mm from the page origin.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (s_blnPrintTitle == true)
                {
                    // Caption for occupation, birthplace, ethnicity, nationality and ID number,
                    // with underlines below at the matching gaps.
                    p_objGrp.DrawString("职业          出生地                      民族          国籍      身份证号",
                                        m_fotPrintFont,
                                        Brushes.Black,
                                        15,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 39, p_intPosY + 4); //职业
                    p_objGrp.DrawLine(m_pen, 53, p_intPosY + 4, 93, p_intPosY + 4); //出生地
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 119, p_intPosY + 4);//民族
                    p_objGrp.DrawLine(m_pen, 128, p_intPosY + 4, 137, p_intPosY + 4);//国籍
                    p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4, 195, p_intPosY + 4);//身份证号
                }
                //显示病人信息
                if (m_objPeople != null)
                {
                    //职业
                    Font fntZhiye = m_fotPrintFont;
                    // Default occupation box is 80 by 25 mm starting at x 26, wide enough for up
                    // to four characters on one line.
                    System.Drawing.RectangleF rectZhiye = new System.Drawing.RectangleF(26, p_intPosY, 80, 25);
                    StringFormat stgFormatZhiye = new StringFormat();
                    // Occupations longer than four characters switch to 8pt in an 18 mm wide box
                    // starting 2 mm higher, so the text wraps into about two lines centred on the
                    // row.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        fntZhiye = new Font("SimSun", 8F);
                        rectZhiye = new System.Drawing.RectangleF(25, p_intPosY - 2, 18, 35);
                        // This StringFormat object is shared by the occupation, birthplace,
                        // ethnicity and nationality draws, so once any long field sets FitBlackBox
                        // it stays set for every later field in the same call.
                        stgFormatZhiye.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR,
                        fntZhiye,
                                        Brushes.Black,
                        rectZhiye,
                                        stgFormatZhiye);
                //placeofbirth

                    Font fontBirthPlaceText = m_fotPrintFont;
                    // Both indexes are only used when the birthplace is non-blank.
                    int intIndexOfProv = 0;
                    int intIndexOfCity = 0;
                    if (this.m_strBirthPlace.Trim() != "")
                    {
                        // The first '>' ends the province; the last '>' starts the county, so the
                        // string needs at least two '>' separators.
                        intIndexOfProv = this.m_strBirthPlace.IndexOf(">");
                        intIndexOfCity = this.m_strBirthPlace.LastIndexOf(">");
                        strProv = this.m_strBirthPlace.Substring(0, intIndexOfProv);
                        // Skips one character after the first '>' and one before the last one. For
                        // "AB> CD >EF" the indexes are 2 and 7, giving province "AB", city
                        // Substring(4, 2) = "CD" and county Substring(8, 2) = "EF".
                        strCity = this.m_strBirthPlace.Substring(intIndexOfProv + 2, intIndexOfCity - intIndexOfProv - 3);
                        // A city part that is just the generic 市辖区 or 县 entry is blanked so only
                        // meaningful place names print.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }
                        // The county is everything after the last '>'; the same 市辖区 and 县 rule
                        // blanks it.
                        strCoun = this.m_strBirthPlace.Substring(intIndexOfCity + 1, m_strBirthPlace.Length - intIndexOfCity - 1);
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }
                    }

                    // Default birthplace box: 100 by 25 mm at x 53.
                    System.Drawing.RectangleF rectBirthPlaceText = new System.Drawing.RectangleF(53, p_intPosY, 100, 25);
                    // Above 10 characters in total the text drops to 8pt in a 45 mm box; above 14
                    // the box narrows to 40 mm and moves up 2 mm for a second wrapped line.
                    if ((strProv.Length + strCity.Length + strCoun.Length) > 10)
                    {
                        fontBirthPlaceText = new Font("SimSun", 8F);
                        rectBirthPlaceText = new System.Drawing.RectangleF(53, p_intPosY, 45, 35);
                        if ((strProv.Length + strCity.Length + strCoun.Length) > 14)
                        {
                            rectBirthPlaceText = new System.Drawing.RectangleF(53, p_intPosY - 2, 40, 35);
                        }
                        stgFormatZhiye.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    //出生地
                    if (this.m_strBirthPlace == null || this.m_strBirthPlace.Trim() == "")
                    {
                        // A blank birthplace draws an empty string, so nothing appears over the
                        // underline.
                        p_objGrp.DrawString("",
                                           fontBirthPlaceText,
                                           Brushes.Black,
                            rectBirthPlaceText,
                                           stgFormatZhiye);
                    }
                    else
                    {
                        // The three parts are joined without separators, for example "AB" + "CD" +
                        // "EF" gives "ABCDEF".
                        p_objGrp.DrawString((strProv + strCity + strCoun),
                                            fontBirthPlaceText,
                                            Brushes.Black,
                            rectBirthPlaceText,
                                            stgFormatZhiye);
                    }
                    //民族
                    Font fotMinZu = m_fotPrintFont;
                    // Ethnicity starts at x 103, just past the start of its underline at 101.
                    System.Drawing.RectangleF rectMinZu = new System.Drawing.RectangleF(103, p_intPosY, 80, 25);
                    // Above four characters the ethnicity uses 8pt in an 18 mm box; above six it
                    // also moves up 2 mm to centre two wrapped lines.
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        fotMinZu = new Font("SimSun", 8F);
                        rectMinZu = new System.Drawing.RectangleF(103, p_intPosY, 18, 35);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            rectMinZu = new System.Drawing.RectangleF(103, p_intPosY - 2, 18, 35);
                        }
                        stgFormatZhiye.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR,
                                        fotMinZu,
                                        Brushes.Black,
                        rectMinZu,
                                        stgFormatZhiye);
                    //国籍
                    Font fntGuoJi = m_fotPrintFont;
                    // Nationality starts at x 129 inside its 128 to 137 underline.
                    System.Drawing.RectangleF rectGuoJi = new System.Drawing.RectangleF(129, p_intPosY, 80, 25);
                    // The nationality box is shorter than the others, so more than two characters
                    // already switch to 8pt in a 15 mm box, and more than three move it up 2 mm.
                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        fntGuoJi = new Font("SimSun", 8F);
                        rectGuoJi = new System.Drawing.RectangleF(129, p_intPosY, 15, 35);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            rectGuoJi = new System.Drawing.RectangleF(129, p_intPosY - 2, 15, 35);
                        }
                        stgFormatZhiye.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR,
                                        fntGuoJi,
                                        Brushes.Black,
                        rectGuoJi,
                                        stgFormatZhiye);
                    //证件号
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR,
                                        m_fotPrintFont,
                                        Brushes.Black,
                                        155,
                                        p_intPosY);
                }

                // Row 2 advances y by 6 mm.
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                // Restoring the saved unit must come last; otherwise the caller's Graphics would
                // stay in millimetres for whatever it draws next.
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// Expects an object array: slot 0 the birthplace text, slot 1 the patient.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // A null value is skipped; a non-array value makes this cast throw
                        // InvalidCastException.
                        object[] objArr = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objArr[1];
                        // ToString on slot 0 means a null birthplace entry throws
                        // NullReferenceException here.
                        m_strBirthPlace = objArr[0].ToString();
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// 第三行
        /// </summary>  
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine3()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {////工作单位及地址           电话          邮政编码  
                // Same save, switch to millimetres and restore at the end as in row 2.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (s_blnPrintTitle == true)
                {
                    // Caption for employer and address, phone and postcode; the trailing spaces in
                    // the literal leave room after each label.
                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ",
                        m_fotPrintFont,
                        Brushes.Black,
                        15,
                        p_intPosY);
                    // The employer and address underline runs from 43 to 128 mm, the longest gap
                    // in this row.
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4); //工作单位及地址
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4); //电话
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4); //邮政编码
                }
                //显示病人信息
                if (m_objPeople != null)
                {
                    //电话
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR,
                                        m_fotPrintFont,
                                        Brushes.Black,
                        140,
                                        p_intPosY);
                    //邮政编码
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR,
                                        m_fotPrintFont,
                                        Brushes.Black,
                        182,
                                        p_intPosY);
                    // Both fonts start at 10.5pt; only fntWorkUnit is replaced with 8pt in the
                    // long-text branch.
                    Font fntWorkUnit = m_fotPrintFont;
                    Font fntWorkAdd = m_fotPrintFont;
                    // Default box for employer and address: 80 by 30 mm from x 44.
                    System.Drawing.RectangleF rectWorkUnit = new System.Drawing.RectangleF(44, p_intPosY, 80, 30);
                    StringFormat stgFormatUnitAdd = new StringFormat();
                    // If either the employer or the address exceeds 26 characters, the combined
                    // text is drawn into a wrapping 75 mm box from x 35 instead of on one line.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26 || m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 26)
                    {
                        fntWorkUnit = new Font("SimSun", 8F);
                        rectWorkUnit = new System.Drawing.RectangleF(35, p_intPosY, 75, 35);
                        // A long employer name uses the 8pt font and a box raised 2 mm so that two
                        // wrapped lines straddle the row.
                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            rectWorkUnit = new System.Drawing.RectangleF(35, p_intPosY - 2, 75, 35);
                            if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                            {
                                // With both values present they are joined by a full-width
                                // semicolon, for example employer "E" and address "A" print as
                                // "E；A".
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                         fntWorkUnit,
                                                         Brushes.Black,
                                                         rectWorkUnit,
                                                         stgFormatUnitAdd);
                            }
                            else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                            {
                                // Only an address and no employer: the address prints alone.
                                p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                              fntWorkUnit,
                                                              Brushes.Black,
                                                              rectWorkUnit,
                                                              stgFormatUnitAdd);
                            }
                            else
                            {
                                // This last case also covers both values empty, drawing an empty
                                // string.
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR,
                                                              fntWorkUnit,
                                                              Brushes.Black,
                                                              rectWorkUnit,
                                                              stgFormatUnitAdd);
                            }
                        }
                        else
                        {
                            // Here only the address is long; fntWorkAdd is still the 10.5pt font,
                            // so just the box changes.
                            if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                            {
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                       fntWorkAdd,
                                                       Brushes.Black,
                                                       rectWorkUnit,
                                                       stgFormatUnitAdd);
                            }
                            else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                            {
                                p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                            fntWorkAdd,
                                                            Brushes.Black,
                                                            rectWorkUnit,
                                                            stgFormatUnitAdd);
                            }
                            else
                            {
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR,
                                                            fntWorkAdd,
                                                            Brushes.Black,
                                                            rectWorkUnit,
                                                            stgFormatUnitAdd);
                            }
                        }
                        // FitBlackBox is set after the strings above are drawn.
                        stgFormatUnitAdd.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // Neither value is longer than 26 characters: the text is drawn at x 45 on
                        // one line with the same joining rules.
                        if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                    m_fotPrintFont,
                                                    Brushes.Black,
                                                    45,
                                                    p_intPosY);
                        }
                        else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                        {
                            p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR,
                                                          m_fotPrintFont,
                                                          Brushes.Black,
                                                          45,
                                                          p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR,
                                                         m_fotPrintFont,
                                                         Brushes.Black,
                                                         45,
                                                         p_intPosY);
                        }
                    }
                }

                // Row 3 advances y by 7 mm before the unit is restored.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// 第四行
        /// </summary>  
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine4()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {////户口地址          邮政编码
                // Same save, switch to millimetres and restore pattern as the other rows.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (s_blnPrintTitle == true)
                {
                    // Caption for the registered address and its postcode.
                    p_objGrp.DrawString("户口地址                                                             邮政编码              ",
                        m_fotPrintFont,
                        Brushes.Black,
                        15,
                        p_intPosY);
                    // The address underline spans 31 to 141 mm; the postcode underline 160 to 181
                    // mm.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 141, p_intPosY + 4); //户口详细地址
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 181, p_intPosY + 4); //邮政编码
                }
                //显示病人信息
                if (m_objPeople != null)
                {

                    // The home postcode prints at x 165, inside its underline.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR,
                                         m_fotPrintFont,
                                         Brushes.Black,
                                         165,
                                         p_intPosY);
                    // The registered address prints on one line from x 33 with no length check, so
                    // long text can run past the underline.
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR,
                                       m_fotPrintFont,
                                       Brushes.Black,
                                       33,
                                       p_intPosY);
                }

                // Row 4 advances y by 6 mm.
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// 第五行
        /// </summary>  
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine5()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {////联系人姓名    关系    地址       电话
                // Same save, switch to millimetres and restore pattern as the other rows.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (s_blnPrintTitle == true)
                {
                    // Caption for contact name, relationship, address and phone.
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ",
                        m_fotPrintFont,
                        Brushes.Black,
                        15,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4); //联系人姓名
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4); //关系
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4); //地址
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 185, p_intPosY + 4); //电话
                }
                //显示病人信息
                if (m_objPeople != null)
                {
                    // Contact name, relationship and phone are drawn on one line each at fixed x
                    // positions.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR,
                                      m_fotPrintFont,
                                      Brushes.Black,
                                      35,
                                      p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR,
                                       m_fotPrintFont,
                                       Brushes.Black,
                                       75,
                                       p_intPosY);

                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR,
                                        m_fotPrintFont,
                                        Brushes.Black,
                                        165,
                                        p_intPosY);
                    // Only the contact address is fitted to its space.
                    Font fotContactPersonAdd = m_fotPrintFont;
                    System.Drawing.RectangleF rectContactPersonAdd = new System.Drawing.RectangleF(98, p_intPosY, 80, 25);
                    StringFormat stgContactPersonAdd = new StringFormat();
                    //联系人地址
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        // Above 15 characters the address switches to 8pt in a 58 mm wrapping box;
                        // above 21 the box moves up 2 mm to centre two lines.
                        fotContactPersonAdd = new Font("SimSun", 8F);
                        rectContactPersonAdd = new System.Drawing.RectangleF(98, p_intPosY, 58, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            rectContactPersonAdd = new System.Drawing.RectangleF(98, p_intPosY - 2, 58, 35);
                        }
                        stgContactPersonAdd.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    // The format keeps its default flags unless the address is longer than 15
                    // characters.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR,
                                        fotContactPersonAdd,
                                        Brushes.Black,
                                        rectContactPersonAdd,
                                        stgContactPersonAdd);
                }

                // Row 5 advances y by 7 mm.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        } 
        
        /// <summary>
        /// 第六行
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Set from m_ObjPrintLineInfo: slot 0 admission date text, slot 1 department, slot 2
            /// bed, slot 3 transfer departments separated by spaces.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine6()
            {
                // This row's text context uses an 11pt font, unlike the 10.5pt used by the others.
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11F));
            }

            /// <summary>
            /// 打印下一行病历
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {////入院日期    入院科别    病床    转科科别
                // Same save, switch to millimetres and restore pattern as the other rows.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Reused in turn for the department, the bed and the transfer text, and reset
                // before each use.
                Font fontMoreThanSixWords = m_fotPrintFont;
                //打印标题
                if (s_blnPrintTitle == true)
                {
                    // Caption for admission year, month, day and hour, department, bed and
                    // transfer department, each with an underline below.
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病床        转科科别 ",
                        m_fotPrintFont,
                        Brushes.Black,
                        15,
                        p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4); //年
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4); //月
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4); //日
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4); //时
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4); //入院科别
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4); //床位
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4); //转科科别
                }

                    // The values in slots 0, 1 and 2 print whether or not the caption is printed,
                    // like the transfer entries below.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                                       m_fotPrintFont,
                                       Brushes.Black,
                                       33,
                                       p_intPosY);

                    // Slots 1 and 2 may be null and are then skipped; slots 0 and 3 are used
                    // through ToString with no null check.
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than six characters drops to 8pt so it stays
                        // within the 97 to 124 mm underline.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            fontMoreThanSixWords = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                                          fontMoreThanSixWords,
                                          Brushes.Black,
                                          98,
                                          p_intPosY);
                    }
                    // Reset so the bed's font does not inherit the department's smaller size.
                    fontMoreThanSixWords = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // The bed uses 8pt from five characters upward, because its underline is
                        // only 13 mm long.
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            fontMoreThanSixWords = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),
                                                fontMoreThanSixWords,
                                                Brushes.Black,
                                                135,
                                                p_intPosY);
                    }
                // 9pt is the default for transfer text; a single short entry switches back to
                // 10.5pt below.
                fontMoreThanSixWords = new Font("SimSun", 9F);
                // An empty transfer value prints 无 in the normal font.
                if (m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("无",
                                              m_fotPrintFont,
                                              Brushes.Black,
                                              165,
                                              p_intPosY);
                }
                else
                {
                    // Taking Substring from 0 to the full length returns the whole trimmed string
                    // unchanged.
                    string strZhuankeZero = m_objDataArr[3].ToString().Trim().Substring(0,
                                                                                         m_objDataArr[3].ToString().Trim().Length
                                                                                         );
                    //查找空格
                    string[] strZhuankeArr = strZhuankeZero.Split(new char[] { ' ' });
                    // Without any space there is one entry, printed at the row's baseline; under
                    // 13 characters it uses 10.5pt, otherwise 9pt.
                    if (strZhuankeArr.Length == 1)
                    {
                        if (strZhuankeArr[0].Length < 13)
                        {
                            fontMoreThanSixWords = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(strZhuankeArr[0],
                                              fontMoreThanSixWords,
                                              Brushes.Black,
                                              165,
                                              p_intPosY);
                    }
                    else
                    {
                        // Multiple entries stack 3 mm apart starting 3 mm above the row: for three
                        // entries at y 100 they land at 97, 100 and 103. Consecutive spaces
                        // produce empty entries that still take a 3 mm step.
                        int index = 0;
                        for (int i = 0; i < strZhuankeArr.Length; i++)
                        {
                            p_objGrp.DrawString(strZhuankeArr[i],
                                                fontMoreThanSixWords,
                                                Brushes.Black,
                                                165,
                                                p_intPosY - 3 + index);
                            index += 3;

                        }
                    }

                }
                // Row 6 advances y by 6 mm however many transfer entries were stacked, so more
                // than two entries run into the next row.
                m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = unit;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Unlike the other rows, resetting here also restarts the rich-text context.
                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // The array reference is stored as given; a null value keeps the previous
                        // array.
                        m_objDataArr = (object[])value;
                        
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }      
        /// <summary>
        /// 第七行
        /// </summary>  
        private partial class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// Row 7 keeps its data array, value font and underline pen like row 6; its drawing
            /// methods are declared elsewhere in the partial class.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine7()
            {
            }
        }        
        #endregion

    }
}
