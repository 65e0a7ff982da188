/*
 * Lays out the patient-identity block at the top of a printed inpatient first-page record as a run
 * of fixed-position print lines. Each nested line class derives from clsPrintLineBase and gets its
 * data through the m_ObjPrintLineInfo setter: a patient value object for the first line and an
 * object array for the others. m_mthPrintNextLine then draws the values at fixed X positions on
 * the current Y, moves the shared Y down by 6 or 7 units and clears m_blnHaveMoreLine, so the line
 * reports no more output after one call until m_mthReset sets the flag again. The static
 * s_blnPrintTitle flag is shared by every line and decides whether the fixed caption text is drawn
 * behind the values. clsPrintPageSettingForRecord maps numeric item codes to offset points.
 */
using System;
using System.Drawing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
   public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {     
        #region────────────字段/属性──────────── 

        /// <summary>
        /// These coordinates, counters and indexes are static, so every instance of the class in
        /// the process reads and writes the same values rather than keeping its own copy.
        /// </summary>
        public static int m_intLeftX = 10; //设定左边坐标
        public static int m_intRightX = 200; //设定右边坐标
        public static int m_intPosY = 0;  //定义Y坐标
        public static int m_intRows = 0; //每页行数
        public static int m_intRowsZY = 0; //住院行数
        public static int m_intRowsXY = 0;    //行医行数
        public static int m_intCurrentIndex = 0;  //现住院医师与上级医师签名后下面的文字
        public static int m_intCurrentIndex2 = 0; //此病历入院与出院诊断签名后下面的文字
        /// <summary>
        /// The page count starts at 1 while the row counters and indexes start at 0.
        /// </summary>
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        //标识是否打印标题
        private static bool s_blnPrintTitle = false;


        /// <summary>
        /// Plain holder for four strings that belong to one record's page header: payment mode,
        /// insurance number, times and case number. It has no logic, and its fields stay null until
        /// something assigns them.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;//病案号
        }

        /// <summary>
        /// Protected rather than private, so classes derived from the outer print tool can also ask
        /// it for item offsets.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            #region 获取打印偏移量

            /// <summary>
            /// Maps a numeric item code to an X/Y offset through a switch with fixed literal
            /// points. For example, code 23 returns (70, 23), code 24 returns (140, 23) and code 2
            /// returns (15, 28). Any code not listed, such as 1 or 16, falls to the default and
            /// returns (400, 400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // intUp is 0 and is only subtracted from each X, so every X comes back exactly as
                // written; changing it would shift all listed items left by the same amount while
                // leaving the default point untouched.
                float intUp = 0;
                switch (p_intItemName)
                {
                    case 14:
                        return new PointF(74-intUp,10);
                    case 12:
                        return new PointF(80-intUp, 8);
                    case 13:
                        return new PointF(80 - intUp, 12);
                    case 15:
                        return new PointF(52 - intUp,17);
                    // 出生年月日
                    case 2:
                        return new PointF(15 - intUp, 28);
                    //出院诊断
                    case 22:
                        return new PointF(13-intUp, 7);
                    //入院时间
                    case 23:
                        return new PointF(70-intUp, 23);
                    //第几次住院
                    case 24:
                        return new PointF(140 - intUp, 23);
                   
                    // Unlisted codes get a fixed point instead of an exception, so a caller
                    // passing an unknown item still receives a usable PointF.
                    default:
                        return new PointF(400, 400);
                }
            }
            #endregion
        }
        #endregion

        #region────────────事件/方法───────
        #region────────────页眉打印内容────────------
        /// <summary>
        /// 姓名、性别、出生年月日、年龄
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Stays null until the setter receives a non-null value. While it is null, the print
            /// method draws at most the caption and still advances Y.
            /// </summary>
            private clsEmrPatient_VO m_objPeople;

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// The smaller 9.5-point bold font is kept for names longer than 10 characters, so they
            /// take less horizontal space than the 10.5-point bold used for short names.
            /// </summary>
            private Font m_fotPrintFont_1 = new Font("SimSun", 9.5f, FontStyle.Bold);      

            public clsPrintLine1()
            {
              
            }

            /// <summary>
            /// Draws name, sex, birth date and age on one row. Unlike the other lines, it does not
            /// change PageUnit, so its coordinates are taken in whatever unit the caller's Graphics
            /// already uses. Name is drawn at X 25, sex at 85, birth year, month and day at 114,
            /// 129 and 138, and age at 177, all on the incoming Y.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                RectangleF rctLabel;
                // FitBlackBox is passed with the rectangle overload only; the point overloads used
                // for the other fields ignore this format object.
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string strInput = string.Empty;
              
                // With no patient assigned, only the caption can be drawn; the Y advance and the
                // flag reset below still run, so the layout below keeps its spacing.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                        p_objGrp.DrawString("姓名                          性  别            出生      年   月    日        年  龄        ", new Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                }
                else
                {
                    
                    if (s_blnPrintTitle)
                        p_objGrp.DrawString("姓名                          性  别            出生      年   月    日        年  龄        ", new Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                    // intY holds the same value as p_intPosY; only the name uses it, while the
                    // later fields read p_intPosY directly, so both stay on the same row.
                    int intY = p_intPosY;
                    int intX = 25;
                    //姓名
                    strInput = m_objPeople.m_strLASTNAME_VCHR;
                    // Name width rule by length: up to 10 characters prints in 10.5-point bold at
                    // a point, exactly 11 prints in 9.5-point bold at a point, and 12 or more goes
                    // into a 45 by 8 rectangle so it wraps. For example, a 14-character name wraps
                    // inside the box instead of running over the sex column at X 85.
                    if (strInput.Length > 10)
                    {
                        if (strInput.Length == 11)
                        {
                            p_objGrp.DrawString(strInput, m_fotPrintFont_1, Brushes.Black, intX, intY);
                        }
                        else
                        {
                            // The rectangle starts one unit above the row so a wrapped second line
                            // sits closer to the first. Text beyond 45 wide wraps, and text past
                            // the 8-unit height is cut off by the layout rectangle.
                            rctLabel = new RectangleF(intX, intY - 1, 45, 8);
                            p_objGrp.DrawString(strInput, m_fotPrintFont_1, Brushes.Black, rctLabel, strFormat);
                        }
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, m_fotPrintFontBold, Brushes.Black, intX, intY);
                    }
                    //性别
                    if (m_objPeople.m_strSEX_CHR!="")
                    {
                        if (m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("男", m_fotPrintFontBold, Brushes.Black, 85, p_intPosY);
                        }
                        else if (m_objPeople.m_strSEX_CHR == "女")
                        {
                            p_objGrp.DrawString("女", m_fotPrintFontBold, Brushes.Black, 85, p_intPosY);
                        }
                    }
                    //出生年月日
                    DateTime dtmYMD = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                    // A null or empty birth-date string becomes DateTime.MinValue and skips the
                    // whole block, so age is printed only when a birth date exists. A non-empty
                    // string is parsed with Convert.ToDateTime under the current culture and
                    // throws FormatException if it cannot be parsed. For example, "1980-05-09"
                    // prints 1980, 5 and 9, with no leading zeros on month or day.
                    if (dtmYMD != DateTime.MinValue)
                    {
                        //年
                        p_objGrp.DrawString(dtmYMD.Year.ToString(), m_fotPrintFontBold, Brushes.Black, 114, p_intPosY);
                        //月
                        p_objGrp.DrawString(dtmYMD.Month.ToString(), m_fotPrintFontBold, Brushes.Black, 129, p_intPosY);
                        //日
                        p_objGrp.DrawString(dtmYMD.Day.ToString(), m_fotPrintFontBold, Brushes.Black, 138, p_intPosY);
                        //年龄
                        p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);

                    }
                }
                // The 7-unit advance runs on both branches, including the null-patient case, so
                // later lines keep the same vertical spacing.
                p_intPosY = p_intPosY + 7;
                // Clearing the flag marks this single-row line as finished after one call;
                // m_mthReset below sets it back to true before the next print pass.
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the previously assigned patient stays in place.
                    // A value that is not clsEmrPatient_VO throws InvalidCastException at the
                    // cast.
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
        /// 民族、国籍、职业、婚况
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            /// <summary>
            /// Expected to hold at least four elements: nation, nationality, occupation and marital
            /// status, in that order. Elements 0 to 2 are converted with ToString without a null
            /// check, so a null there throws NullReferenceException, and a shorter array throws
            /// IndexOutOfRangeException.
            /// </summary>
            private object[] m_objDataArr;

            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            public clsPrintLine2()
            {
            }

            /// <summary>
            /// Saves the caller's PageUnit and switches to millimetres, so every X, Y and rectangle
            /// size below is in millimetres. The saved unit is put back at the end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                string strInput = string.Empty;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("民族                  国籍                      职    业                       婚  况     ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                //民族
                RectangleF rctLabel = new RectangleF(26, p_intPosY, 80, 25);
                // The first three values are drawn into rectangles at X 26, 68 and 122 that are 25
                // mm high, so a long value wraps downward inside its box instead of running along
                // the row.
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, rctLabel, strFormat);
                //国籍
                rctLabel = new RectangleF(68, p_intPosY, 100, 25);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, rctLabel, strFormat);
                //职业
                rctLabel = new RectangleF(122, p_intPosY, 83, 25);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, rctLabel, strFormat);

                // Only the three exact status strings for unmarried, married and divorced are
                // printed, at X 177; any other value leaves the column blank.
                if (m_objDataArr[3] != (object)"")
                {
                    if (m_objDataArr[3].ToString() == "未婚")
                    {
                        p_objGrp.DrawString("未婚", m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);
                    }
                    else if (m_objDataArr[3].ToString() == "已婚")
                    {
                        p_objGrp.DrawString("已婚", m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);
                    }
                    else if (m_objDataArr[3].ToString() == "离婚")
                    {
                        p_objGrp.DrawString("离婚", m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);
                    }
                }

                // Moves the shared Y down 7 mm for the next line; the caller reads the new value
                // back through the ref parameter.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                // Restores the caller's unit so drawing after this line is not done in
                // millimetres.
                p_objGrp.PageUnit = gu;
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
        /// 出生地、身份证
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            public clsPrintLine3()
            {
            }

            /// <summary>
            /// Draws birthplace and identity number on one millimetre-based row. It expects at
            /// least two array elements, and a null element throws at ToString.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                    p_objGrp.DrawString("出生地                                          身 份 证                                       ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);


                // These defaults are replaced inside the birthplace branch: the font by the
                // 9.5-point or bold font and the rectangle by a narrower 75 mm box.
                Font fntTemp = m_fotPrintFont;
                RectangleF rctLabel = new RectangleF(27, p_intPosY, 80, 8);
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                // A blank or whitespace-only birthplace draws nothing. Otherwise it goes into a 75
                // by 8 mm box at X 27, and at 25 or more characters it switches to 9.5-point bold.
                // For example, a 30-character place name uses the smaller font and wraps within
                // the box.
                if (m_objDataArr[0].ToString().Trim() != "")
                {
                    rctLabel = new RectangleF(27, p_intPosY, 75, 8);

                    if (m_objDataArr[0].ToString().Length >= 25)
                    {
                        fntTemp = new Font("SimSun", 9.5f, FontStyle.Bold);
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), fntTemp, Brushes.Black, rctLabel, strFormat);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, rctLabel, strFormat);
                    }
                }

                // The identity number is drawn at X 122 only when it is not blank after trimming.
                if (m_objDataArr[1].ToString().Trim() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 122, p_intPosY);
                }

                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gu;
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
        /// 工作单位及地址、单位电话、邮编
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            public clsPrintLine4()
            {
            }

            /// <summary>
            /// Draws work unit and address, unit phone and postcode on one millimetre-based row. It
            /// needs at least three array elements, and a null in any of them throws at ToString.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
               
                if (s_blnPrintTitle)
                    p_objGrp.DrawString("工作单位及地址                                  单位电话                       邮  编        ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                
                Font fntTemp = m_fotPrintFont;
                RectangleF rctLabel = new RectangleF(44, p_intPosY, 80, 8);
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                // A work-unit text longer than 17 characters switches to 9.5-point bold inside a
                // 75 by 8 mm box that starts 2 mm above the row, so its wrapped second line stays
                // near the row. Shorter text prints in 10.5-point bold on the row at X 44. For
                // example, 20 characters takes the boxed path and 17 takes the plain one.
                if (m_objDataArr[0].ToString().Length > 17)
                {
                    fntTemp = new Font("SimSun", 9.5f, FontStyle.Bold);
                    rctLabel = new RectangleF(44, p_intPosY - 2, 75, 8);
                    p_objGrp.DrawString(m_objDataArr[0].ToString().ToString(), fntTemp, Brushes.Black, rctLabel, strFormat);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 44, p_intPosY);
                }
                // Phone at X 122 and postcode at X 177 are drawn whatever their content; an empty
                // string simply draws nothing visible.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 122, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);

                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gu;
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
        /// 户口地址、住宅电话、邮编
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            //打印的字符样式
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine5()
            {
            }

            /// <summary>
            /// Draws household address, home phone and postcode on one millimetre-based row from at
            /// least three array elements.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
               
                if (s_blnPrintTitle)
                    p_objGrp.DrawString("户口地址                                        住宅电话                       邮  编         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                
                // A null address skips drawing entirely. A non-null address longer than 17
                // characters only gets the smaller 9.5-point bold font; it is still drawn at a
                // point at X 33, so it does not wrap.
                if (m_objDataArr[0] != null)
                {

                    if (m_objDataArr[0].ToString().Length > 17)
                    {
                        Font fntTemp = new Font("SimSun", 9.5f, FontStyle.Bold);
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), fntTemp, Brushes.Black, 33, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                    }
                }
                
                // Unlike the address, phone and postcode have no null check, so a null in element
                // 1 or 2 throws NullReferenceException.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 122, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 177, p_intPosY);

                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gu;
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
        /// 联系人姓名、关系、地址、联系人电话
        /// </summary>
        private class clsPrintLine5A : clsPrintLineBase
        {

            /// <summary>
            /// Built in the constructor with a 10.5-point font; m_mthReset restarts it together
            /// with the line flag.
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            //打印的字符样式
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFont_1 = new Font("SimSun", 9.5f, FontStyle.Bold); 
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
         
            public clsPrintLine5A()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                                                                  new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws contact name, relation, address and phone on one millimetre-based row from at
            /// least four array elements. It advances 6 mm rather than 7.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                
                RectangleF rctLabel;
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string strInput = string.Empty;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                    关系              地址                      联系人电话           ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                {
                    // Contact name width rule: up to 8 characters prints in 10.5-point bold at X
                    // 36, exactly 9 prints in 9.5-point bold 1 mm lower, and 10 or more goes into
                    // a 38 by 8 mm box that wraps. For example, a 12-character name wraps inside
                    // the box before the relation column at X 80.
                    if (m_objDataArr[0] != null)
                    {
                        strInput = m_objDataArr[0].ToString();
                        if (strInput.Length > 8)
                        {
                            if (strInput.Length == 9)
                            {
                                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont_1, Brushes.Black, 36, p_intPosY+1);
                            }
                            else
                            {
                                rctLabel = new RectangleF(36, p_intPosY, 38, 8);
                                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont_1, Brushes.Black, rctLabel, strFormat);
                            }
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 36, p_intPosY);
                        }
                       
                    }
                    // The relation is drawn at X 80 only when the element is not null.
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 80, p_intPosY);
                    }
                    // An address longer than 10 characters switches to 8-point regular, a plain
                    // font rather than bold, at X 114 to fit more text before the phone column at
                    // 173; otherwise it uses 10.5-point bold.
                    if (m_objDataArr[2] != null)
                    {
                        if (m_objDataArr[2].ToString().Length > 10)
                        {
                            Font fntTemp = new Font("SimSun", 8f);
                            p_objGrp.DrawString(m_objDataArr[2].ToString(), fntTemp, Brushes.Black, 114, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black,114, p_intPosY);
                        }
                    }
                    // The phone has no null check, so element 3 must be present and non-null or
                    // ToString throws.
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 173, p_intPosY); 
                }

                m_blnHaveMoreLine = false;
                // This row uses a 6 mm step, 1 mm less than the lines above it.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = gu;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }


            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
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
        /// 入院时情况、入院途径、确诊日期、入院前经外院治疗
        /// </summary>
        private class clsPrintLine5B : clsPrintLineBase
        {

            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            //打印的字符样式
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine5B()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black,
                                                                  new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws admission condition, admission route, treatment elsewhere before admission and
            /// diagnosis date from at least four array elements. Each of the first three holds a
            /// code string that is trimmed and mapped to a fixed label at its own X; unmatched
            /// codes draw nothing.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院时情况         入院途径            入院前经外院治疗          确诊日期                     ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                {
                    // Condition codes "0" to "3" map to four fixed labels at X 36. Trimming lets a
                    // value such as " 2 " still match, while any other code, for example "4",
                    // leaves the field blank.
                    if (m_objDataArr[0] != null)
                    {
                        if (m_objDataArr[0].ToString().Trim() == "0")
                        {
                            p_objGrp.DrawString("危", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY);
                        }
                        else if (m_objDataArr[0].ToString().Trim() == "1")
                        {
                            p_objGrp.DrawString("急", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY);
                        }
                        else if (m_objDataArr[0].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("一般", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY);
                        }
                        else if (m_objDataArr[0].ToString().Trim() == "3")
                        {
                            p_objGrp.DrawString("疑难", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY);
                        }
                    }
                    // Route codes "1", "2" and "3" map to three labels at X 68. Code "0" or any
                    // other value prints nothing.
                    if (m_objDataArr[1] != null)
                    {
                        if (m_objDataArr[1].ToString().Trim() == "1")
                        {

                            p_objGrp.DrawString("门诊", m_fotPrintFontBold, Brushes.Black, 68, p_intPosY);
                        }
                        else if (m_objDataArr[1].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("急诊", m_fotPrintFontBold, Brushes.Black, 68, p_intPosY);
                        }
                        else if (m_objDataArr[1].ToString().Trim() == "3")
                        {
                            p_objGrp.DrawString("转院", m_fotPrintFontBold, Brushes.Black, 68, p_intPosY);
                        }

                    }
                    // Codes "1", "2" and "3" for treatment elsewhere map to three labels at X 121;
                    // other values print nothing.
                    if (m_objDataArr[2] != null)
                    {
                        if (m_objDataArr[2].ToString().Trim() == "1")
                        {
                            p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, 121, p_intPosY);
                        }
                        else if (m_objDataArr[2].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, 121, p_intPosY);
                        }
                        else if (m_objDataArr[2].ToString().Trim() == "3")
                        {
                            p_objGrp.DrawString("未知",m_fotPrintFontBold , Brushes.Black, 121, p_intPosY);
                        }
                    }

                    // The diagnosis date is printed at X 155 exactly as the element's ToString
                    // returns it, with no date formatting; a null element throws.
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 155, p_intPosY);
                }

                m_blnHaveMoreLine = false;
                // Advances 6 mm, the same step as the contact line.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = gu;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }


            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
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
        /// 入院日期
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {

            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            public clsPrintLine6()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
            }

            /// <summary>
            /// Draws admission date, admission department and inpatient day count on one
            /// millimetre-based row. It reads elements 0, 1 and 3, so the array needs at least four
            /// elements, and element 2 is not read here.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Starts as the 10.5-point bold font and may be swapped for a smaller one only for
                // a long department name.
                Font fntTemp = m_fotPrintFontBold;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时     入院科别                  实际住院天数      天", m_fotPrintFont, Brushes.Black,15, p_intPosY);
                }
                {
                    // 入院年
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                    // 入院科别
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters drops to 9.5-point bold so it
                        // fits before the day count at X 160. For example, an 8-character name
                        // prints smaller at X 105.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            fntTemp = new Font("SimSun", 9.5f, FontStyle.Bold);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), fntTemp, Brushes.Black, 105, p_intPosY);
                    }
                    fntTemp = m_fotPrintFontBold;
                }
                // Setting the font back to 10.5-point bold means the day count never inherits the
                // smaller font chosen for a long department name.
                fntTemp = m_fotPrintFontBold;
                // The day count is drawn only when element 3 is not null. Element 0 above has no
                // such check, so a null there throws first.
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), fntTemp, Brushes.Black, 160, p_intPosY);
                }

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = gu;
            }

            /// <summary>
            /// Re-arms the line for the next pass and restarts the rich-text context built in the
            /// constructor, so both start fresh.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }

                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        private partial class clsPrintLine7 : clsPrintLineBase
        {

            /// <summary>
            /// Same layout as the other array-based lines: an object array for the row's values
            /// plus a regular and a bold 10.5-point font.
            /// </summary>
            private object[] m_objDataArr;
            //打印的字符样式
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            public clsPrintLine7()
            {
            }
        }
        #endregion

        #endregion
    }
}
