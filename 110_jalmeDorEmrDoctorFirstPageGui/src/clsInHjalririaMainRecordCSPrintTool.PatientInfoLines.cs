/*
 * Draws the patient-identification rows of a printed inpatient front-page record onto a Graphics
 * surface. Each nested row class derives from clsPrintLineBase. The caller hands it data through
 * the m_ObjPrintLineInfo setter, as a patient value object or an object array. m_mthPrintNextLine
 * then draws at p_intPosY, moves that position down by 6 or 7 units, and clears m_blnHaveMoreLine
 * so the row is printed once; m_mthReset sets the flag back to true for the next pass. The shared
 * static s_blnPrintTitle decides whether the label text with its underscore blanks is drawn along
 * with the values. Long values switch to an 8 pt font and a narrower wrapping rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using jalmeDor;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 病案首页打印类
    public partial class clsInHjalririaMainRecordCSPrintTool : infPrintRecord
    {
        /// <summary>
        /// Static, so these position and page counters are shared by every instance of the print
        /// tool and by all nested row classes, not kept per object.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        public static int m_intCurrentIndex = 0;
        public static int m_intPages = 1;     //打印页数
        public static int m_intIndex = 0;       //打印页数的索引
        /// <summary>
        /// Read by every row's m_mthPrintNextLine; while false, rows draw only data values at the X
        /// positions that line up with the blanks of their label text.
        /// </summary>
        private static bool s_blnPrintTitle = false; //是否打印标题

        /// <summary>
        /// 暂存病案首页的信息
        /// </summary>
        private class clsEveryRecordPageInfo          
        {
            /// <summary>
            /// Plain holder of four strings; the empty constructor leaves each of them null until
            /// assigned.
            /// </summary>
            public string m_strModeOfPayment;   //医疗付款方式
            public string m_strInsuranceNum;    //保险证件号
            public string m_strTimes;           //住院次数
            public string m_strPatientHistoryNO;    //病案号
            public clsEveryRecordPageInfo()
            {

            }
        }

        /// <summary>
        /// 病案首页打印的设置类
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }
            /// <summary>
            /// Maps an item number to a fixed point: 12 gives (90,25), 13 gives (79,32) and 2 gives
            /// (18,45); every other number falls to the default (400,400).
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Offset subtracted from each X coordinate; at 0 the returned X equals the literal
                // in each case.
                float intJM = 0;
                //得到坐标点
                switch (p_intItemName)
                {
                    case 12:
                        return new PointF(90 - intJM, 25);
                    case 13:              
                        return new PointF(79 - intJM, 32);
                    case 2:              
                        return new PointF(18 - intJM, 45);
                    default:
                        return new PointF(400, 400);
                }
            }

        }

        /// <summary>
        /// 打印第一行（包括姓名性别、出生、年龄、婚姻）
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Stays null until the setter receives a non-null value, and that decides which branch
            /// of m_mthPrintNextLine runs.
            /// </summary>
            private clsEmrPatient_VO m_objPeople = null;
            /// <summary>
            /// Hairline pen used only for the 3×3 check boxes in which the sex and marital-status
            /// codes are written.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine1()
            {
            }

            #region clsPrintLineBase 成员

            /// <summary>
            /// Unlike the later rows, this one does not switch PageUnit, so its coordinates are
            /// read in whatever unit the Graphics object already has.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient set, only the label (when enabled) is drawn, yet Y still
                // advances by 7 at the end, so the rows below keep their positions.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)  //打印标题
                    {
                        p_objGrp.DrawString("姓名___________性别    1.男 2.女   出生_____年___月____日  年龄___婚姻    " +
                               "1.未  2.已  3.离  4.丧", new Font("SimSun", (float)10.5f), Brushes.Black, 15, p_intPosY);

                        // The boxes at X 52 and X 147 are the same X positions where the sex and
                        // marital codes are drawn further down.
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);

                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    if (s_blnPrintTitle)  //打印标题
                    {
                        p_objGrp.DrawString("姓名___________性别    1.男 2.女  出生_____年___月____日 年龄_____婚姻    " +
                               "1.未  2.已  3.离  4.丧", new Font("SimSun", (float)10.5f), Brushes.Black, 15, p_intPosY);

                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);

                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);
                    }

                    // The name is drawn at X 25, inside the underscore blank that follows the 姓名
                    // label that starts at X 15.
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 25, p_intPosY);

                    // An empty value draws nothing; exactly "男" draws code 1, and any other
                    // non-empty value draws code 2.
                    if (m_objPeople.m_strSEX_CHR != "")
                    {
                        if (m_objPeople.m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                    }

                    // A null or empty birth date becomes DateTime.MinValue, which skips both the
                    // date and the age. A non-empty string that Convert.ToDateTime cannot parse
                    // throws FormatException. Example: "1980-05-03" draws 1980 at X 88, 5 at X 102
                    // and 3 at X 112.
                    DateTime t_dtmBirthDat = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? System.DateTime.MinValue : System.Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);
                    if (t_dtmBirthDat != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(t_dtmBirthDat.Year.ToString(), m_fotPrintFont, Brushes.Black, 88, p_intPosY);
                        p_objGrp.DrawString(t_dtmBirthDat.Month.ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY);
                        p_objGrp.DrawString(t_dtmBirthDat.Day.ToString(), m_fotPrintFont, Brushes.Black, 112, p_intPosY);
                        // Age is printed in 8 pt and only when a birth date is present, so a
                        // patient with an age but no birth date shows neither.
                        p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, new Font("SimSun", (float)8f), Brushes.Black, 129, p_intPosY);
                    }

                    // Only two codes are ever written: exactly "未婚" gives 1, and any other
                    // non-empty value gives 2, so codes 3 and 4 from the label are never filled
                    // in.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        if (m_objPeople.m_strMARRIED_CHR == "未婚")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                    }
                }
                // Row height of 7 units. Clearing m_blnHaveMoreLine tells the caller this row
                // needs no further calls until m_mthReset.
                p_intPosY = p_intPosY + 7;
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
            /// The getter returns the base field m_objPrintLineInfo, which this setter never
            /// writes, so reading it back does not return the patient just assigned. A null
            /// assignment is ignored and keeps the previous patient.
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
                        // The value must be a clsEmrPatient_VO; any other type throws
                        // InvalidCastException here.
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        ///  打印第二行（包括职业、出生地、民族、国籍、身份证号）
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// Raw birth-place text taken from index 0 of the setter's array; it is parsed into the
            /// three fields below on each print.
            /// </summary>
            private string m_strBirthPlace = "";
            /// <summary>
            /// Province, city and county parts are fields, so they persist between calls and change
            /// only when a non-blank birth place is parsed.
            /// </summary>
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";

            public clsPrintLine2()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's unit and switches to millimetres so the literal coordinates
                // below are millimetre positions; the saved unit is restored as the last step.
                GraphicsUnit gScale = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;


                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("职业__________出生地______________________民族__________国籍______身份证号" +
                        "______________________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                }

                if (m_objPeople != null)
                {
                    //职业
                    Font fontLen = m_fotPrintFont;
                    // Default occupation box: X 26, 80 mm wide, on the row's baseline, in 10.5 pt.
                    RectangleF rclen = new RectangleF(26, p_intPosY, 80, 25);
                    // One StringFormat is shared by every field of this row, so once an earlier
                    // field sets FitBlackBox it stays set for the fields drawn after it.
                    StringFormat fotStringErea = new StringFormat();

                    // An occupation longer than 4 characters goes to 8 pt in an 18 mm wide box
                    // raised 2 mm, so it wraps into two lines within the blank. The string must be
                    // non-null, because .Length is read directly.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        fontLen = new Font("SimSun", 8f);
                        rclen = new RectangleF(25, (p_intPosY - 2), 18, 35);
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, fontLen, Brushes.Black, rclen, fotStringErea);


                    //出生地
                    fontLen = m_fotPrintFont;
                    int intFirstIndexOf = 0;
                    int intSecondIndexOf = 0;
                    if (m_strBirthPlace.Trim() != "")
                    {
                        // Requires at least two '>' separators. With none, Substring(0, -1)
                        // throws; with one, the city length comes out as -3 and throws.
                        intFirstIndexOf = m_strBirthPlace.IndexOf(">");
                        intSecondIndexOf = m_strBirthPlace.LastIndexOf(">");
                        strProv = m_strBirthPlace.Substring(0, intFirstIndexOf);
                        // Skips one character after the first '>' and one before the last.
                        // Example: "Prov> City >Cnty" gives first '>' at 4 and last at 11, so the
                        // city is Substring(6, 4) = "City" and the county is Substring(12, 4) =
                        // "Cnty".
                        strCity = m_strBirthPlace.Substring(intFirstIndexOf + 2, intSecondIndexOf - intFirstIndexOf - 3);
                        // A city or county part that trims to exactly 市辖区 or 县 is blanked, so it
                        // does not appear in the printed place.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }
                        strCoun = m_strBirthPlace.Substring(intSecondIndexOf + 1, m_strBirthPlace.Length - intSecondIndexOf - 1);
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }

                    }
                    rclen = new RectangleF(53, p_intPosY, 100, 25);
                    // Sizing follows the combined part lengths. 11 characters, for example, draw
                    // in 8 pt in a 45 mm box at Y; over 14, such as 16, use a 40 mm box raised to
                    // Y-2.
                    if (strProv.Length + strCity.Length + strCoun.Length > 10)
                    {
                        fontLen = new Font("SimSun", 8f);
                        rclen = new RectangleF(53, p_intPosY, 45, 35);
                        if (strProv.Length + strCity.Length + strCoun.Length > 14)
                        {
                            rclen = new RectangleF(53, (p_intPosY - 2), 40, 35);
                        }
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    // A blank birth place draws an empty string, so the blank stays empty even
                    // though the parts from an earlier print are still stored.
                    if (m_strBirthPlace == null || m_strBirthPlace.Trim() == "")
                    {
                        p_objGrp.DrawString("", fontLen, Brushes.Black, rclen, fotStringErea);
                    }
                    else
                    {
                        p_objGrp.DrawString(strProv + strCity + strCoun, fontLen, Brushes.Black, rclen, fotStringErea);
                    }


                    //民族
                    fontLen = m_fotPrintFont;
                    rclen = new RectangleF(103, p_intPosY, 80, 25);
                    // More than 4 characters draw in 8 pt in an 18 mm box; more than 6 also raise
                    // it 2 mm so the wrapped second line stays within the row.
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        fontLen = new Font("SimSun", 8f);
                        rclen = new RectangleF(103, p_intPosY, 18, 35);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            rclen = new RectangleF(103, (p_intPosY - 2), 18, 35);
                        }
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, fontLen, Brushes.Black, rclen, fotStringErea);



                    //国籍
                    fontLen = m_fotPrintFont;
                    rclen = new RectangleF(129, p_intPosY, 80, 25);
                    // The nationality blank is narrow: more than 2 characters already switch to 8
                    // pt in a 15 mm box, and more than 3 raise it 2 mm.
                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        fontLen = new Font("SimSun", 8f);
                        rclen = new RectangleF(129, p_intPosY, 15, 35);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            rclen = new RectangleF(129, (p_intPosY - 2), 15, 35);
                        }
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, fontLen, Brushes.Black, rclen, fotStringErea);


                    // The ID number is drawn at a point, not in a rectangle, so it never wraps or
                    // shrinks.
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                }
                // Row height of 6 mm, then the caller's unit is restored.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gScale;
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
                        // Expects an object array with the birth-place text at index 0 and the
                        // patient at index 1; index 0 must be non-null because ToString is called
                        // on it.
                        object[] objPeopleBirth = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objPeopleBirth[1];
                        m_strBirthPlace = objPeopleBirth[0].ToString();
                    }
                }
            }
            #endregion
        }
        /// <summary>
        ///  打印第三行 （包括工作单位、地址、电话、邮政编码）
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine3()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Millimetre coordinates again; the original unit is restored at the end of the
                // method.
                GraphicsUnit gScale = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("工作单位______________________地址____________________________电话" +
                        "______________邮政编码_________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }

                if (m_objPeople != null)
                {
                    // Both values are drawn at fixed points with no length check: one at X 140 and
                    // the other at X 180.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 180, p_intPosY);

                    Font fontLen1 = m_fotPrintFont;
                    Font fontLen2 = m_fotPrintFont;
                    RectangleF rclen1 = new RectangleF(44, p_intPosY, 80, 30);
                    RectangleF rclen2 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat fotStringErea = new StringFormat();
                    // If either value is over length (employer over 10, address over 11), both
                    // move into 75 mm rectangles at X 34 and X 80. Only the over-length one uses 8
                    // pt and is raised 2 mm. Example: a 12-character employer and a 5-character
                    // address draw the employer in 8 pt at Y-2 and the address in 10.5 pt at Y.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 10 || m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 11)
                    {
                        fontLen2 = new Font("SimSun", 8f);
                        rclen1 = new RectangleF(34, p_intPosY, 75, 35);
                        rclen2 = new RectangleF(80, p_intPosY, 75, 35);
                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 10)
                        {
                            rclen1 = new RectangleF(34, (p_intPosY - 2), 75, 35);
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, fontLen2, Brushes.Black, rclen1, fotStringErea);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, fontLen1, Brushes.Black, rclen1, fotStringErea);
                        }
                        if (m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 11)
                        {
                            rclen2 = new RectangleF(80, (p_intPosY - 2), 75, 35);
                            p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, fontLen2, Brushes.Black, rclen2, fotStringErea);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, fontLen1, Brushes.Black, rclen2, fotStringErea);
                        }

                        // Set after both draws in this branch, so FitBlackBox has no effect on
                        // either of them.
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // Short values are drawn at plain points (X 32 and X 80) with no wrapping.
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                        p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                    }

                }
                // Row height of 7 mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gScale;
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
            #endregion
        }
        /// <summary>
        /// 打印第四行（包括户口地址、邮政编码）
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            public clsPrintLine4()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gScale = p_objGrp.PageUnit;
                // Millimetre coordinates; the original unit is restored at the end of the method.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("户口地址_____________________________________________________________邮政编" +
                        "码______________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }

                if (m_objPeople != null)
                {
                    // Both values are drawn at points with no length handling: the home address at
                    // X 33 and the other value at X 165.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strHOMEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                }

                // Row height of 6 mm.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gScale;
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
            #endregion
        }
        /// <summary>
        /// 打印第五行（包括联系人姓名、关系、地址、电话）
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine5()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gScale = p_objGrp.PageUnit;
                // Millimetre coordinates; the original unit is restored at the end of the method.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("联系人姓名_______________ 关系________ 地址________________________________" +
                                "电话______________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }

                if (m_objPeople != null)
                {
                    // The contact name, relation and phone are drawn at fixed points (X 35, X 75
                    // and X 165) in the normal font, with no wrapping.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                    Font fontLen = m_fotPrintFont;
                    RectangleF rclen = new RectangleF(98, p_intPosY, 80, 25);
                    StringFormat fotStringErea = new StringFormat();

                    // Only the contact address is length-checked. Over 15 characters it uses 8 pt
                    // in a 58 mm box; over 21 characters the box is also raised 2 mm.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        fontLen = new Font("SimSun", 8f);
                        rclen = new RectangleF(98, p_intPosY, 58, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            rclen = new RectangleF(98, (p_intPosY - 2), 58, 35);
                        }
                        fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, fontLen, Brushes.Black, rclen, fotStringErea);

                }

                // Row height of 7 mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gScale;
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
            #endregion
        }
        /// <summary>
        /// 打印第六行（入院日期 ... ...等）
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Positional data read by index 0 to 3. The values land at X 33, 98, 135 and 165,
            /// under the 入院日期, 入院科别, 病床 and 转科科别 blanks of the label.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine6()
            {
                // This rich-text context is built with 11 pt, while the row draws its values with
                // the 10.5 pt font below.
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11f));
            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gScale = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font fontLen = m_fotPrintFont;
                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("入院日期______年____月____日____时 入院科别________________病床________转科" +
                        "科别______________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // Indices 0 to 2 are drawn only inside the title branch, so with
                    // s_blnPrintTitle false only index 3 appears on this row.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                    if (m_objDataArr[1] != null)
                    {
                        // A department over 6 characters drops to 8 pt; the bed value at 601
                        // shrinks at 5 characters or more.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            fontLen = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),fontLen, Brushes.Black, 98, p_intPosY);
                    }
                    // Font reset so the bed value is sized independently of the department.
                    fontLen = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            fontLen = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),fontLen, Brushes.Black, 135, p_intPosY);
                    }
                }
                // The multi-part transfer list uses 9 pt by default.
                fontLen = new Font("SimSun", 9f);
                // Index 3 must be non-null. An empty string prints 无 in its place.
                if (m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                else
                {
                    // The last character is dropped before splitting on spaces. Example: "A B "
                    // becomes "A B", split into two parts.
                    string strKS = m_objDataArr[3].ToString().Substring(0, m_objDataArr[3].ToString().Length - 1);
                    string[] strArr = strKS.Split(new char[] { ' ' });

                    if (strArr.Length == 1)
                    {
                        // A single part shorter than 13 characters goes back to 10.5 pt; longer
                        // single parts stay at 9 pt.
                        if (strArr[0].Length < 13)
                        {
                            fontLen = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(strArr[0], fontLen, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {
                        // Several parts are stacked 3 mm apart starting 3 mm above the row.
                        // Example: three parts draw at Y-3, Y and Y+3.
                        int intKSPos = 0;
                        for (int j = 0; j < strArr.Length; j++)
                        {
                            p_objGrp.DrawString(strArr[j], fontLen, Brushes.Black, 165, p_intPosY - 3 + intKSPos);
                            intKSPos = intKSPos + 3;
                        }
                    }
                }

                m_blnHaveMoreLine = false;

                // Row height of 6 mm.
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = gScale;
            }

            public override void m_mthReset()
            {
                // Besides re-arming the row, reset also restarts the rich-text context so the next
                // pass begins from its start.
                m_blnHaveMoreLine = true;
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
                        // The value must be an object array; any other type throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 打印第七行（出院日期 ... ...等）
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine7()
            {
            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gScale = p_objGrp.PageUnit;
                // Millimetre coordinates; the original unit is restored at the end of the method.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("出院日期______年____月____日____时 出院科别________________病床________实际" +
                        "住院______天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                // Unlike row six, all four values here are drawn whether or not the title is
                // printed. Indices 0 and 3 must be non-null.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                Font fontLen = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    // The department threshold (over 6 characters gives 8 pt) matches row six.
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        fontLen = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), fontLen, Brushes.Black, 98, p_intPosY);
                }
                fontLen = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // Here the bed value shrinks only at 7 characters or more.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        fontLen = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), fontLen, Brushes.Black, 135, p_intPosY);
                }
                // Index 3 is drawn at X 165, under the last blank of the label.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                // Row height of 7 mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = gScale;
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
            #endregion
        }
        /// <summary>
        /// 打印第八行（门诊诊断...等）
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine8()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            #region clsPrintLineBase 成员

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gScale = p_objGrp.PageUnit;
                // Millimetre coordinates; the original unit is restored at the end of the method.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)  //打印标题
                {
                    p_objGrp.DrawString("门(急)诊诊断______________________________门(急)诊医生___________入院时情况" +
                                      "：  1.危 2.急 3.一般", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Check box for the admission condition. Index 2 is written into it only when
                    // the title is printed.
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    }

                }
                // Index 1 is drawn at X 119 whether or not the title is printed, and must be
                // non-null.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY);

                Font fontLen = m_fotPrintFont;
                RectangleF rclen = new RectangleF(40, p_intPosY, 80, 25);
                StringFormat fotStringErea = new StringFormat();

                // A diagnosis over 15 characters uses 8 pt in a 55 mm box raised 2 mm, so it wraps
                // within the blank that starts at X 40.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    fontLen = new Font("SimSun", 8f);
                    rclen = new RectangleF(40, (p_intPosY - 2), 55, 35);
                    fotStringErea.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), fontLen, Brushes.Black, rclen, fotStringErea);


                m_blnHaveMoreLine = false;

                // Row height of 6 mm.
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = gScale;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Also restarts this row's rich-text context on reset.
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
                        // Expects an object array read by index 0 to 2; any other type throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 打印第九行
        /// </summary>
        private partial class clsPrintLine9 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            public clsPrintLine9()
            {
                // Same 10.5 pt black rich-text setup as rows two to five and eight; only row six
                // uses 11 pt.
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
        }

    }
    #endregion
}
