/*
 * Prints the patient-information rows at the top of an inpatient record's first page. Each nested
 * clsPrintLineN class draws one row of the form: a caption string with underlines and answer
 * boxes, then the patient's values placed at fixed positions over those blanks. The caller assigns
 * m_ObjPrintLineInfo and then calls m_mthPrintNextLine with the running y position. That call
 * draws the row, advances y by the row height and clears m_blnHaveMoreLine. m_mthReset sets the
 * flag again for a new printing pass. The shared static s_blnPrintTitle decides whether captions
 * and lines are drawn or only the values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历首页打印小工具
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool:infPrintRecord
    {
        #region 私有类-住院病历首页专用清单结构
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        public static int m_intCurrentIndex = 0;
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        /// <summary>
        /// Shared by every row class. When false, the rows skip the caption text, underlines and
        /// boxes and draw only the patient values.
        /// </summary>
        private static bool s_blnPrintTitle = true;//是否打印标题
        /// <summary>
        /// Holds four string fields describing one record page; it has no behaviour of its own.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;//付款方式
            public string m_strInsuranceNum;//保险编号
            public string m_strTimes;//本次第几次住院
            public string m_strPatientHistoryNO;//住院病案号
        }
        //================页面打印设置子类=================
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }

            /// <summary>
            /// 设置某一项的坐标，从0开始
            /// </summary>
            /// <param name="p_intItemName">序号</param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                //基数
                float f_intFloatNum = 0;

                // f_intFloatNum is 0, so each x offset is just the literal. Item 12 gives (90,13),
                // item 13 gives (79,20) and item 2 gives (18,33). Any other index falls to the
                // default point (400,400).
                switch (p_intItemName)
                {
                    #region
                    case 12:
                        return new PointF(-f_intFloatNum + 90, 13);
                    case 13:
                        return new PointF(-f_intFloatNum + 79, 20);
                    case 2:
                        return new PointF(-f_intFloatNum + 18, 33);
                    #endregion
                    default:
                        return new PointF(400, 400);
                }
            }

        }
        /// <summary>
        /// 为第一行打印服务
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// A 0.1-wide pen, so the underlines under each blank print as hairlines.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private clsEmrPatient_VO m_objPeople;
            public clsPrintLine1()
            {

            }

            /// <summary>
            /// Unlike rows 2 to 7, this row does not switch PageUnit. Its coordinates are read in
            /// whatever unit the Graphics object already uses.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no patient set, only the caption is drawn, provided titles are on. y still
                // advances, so the blank row keeps its height.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生     年   月    日  年龄   婚姻    1.未  2.已  3.离  4.丧", new Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);
                        // These 3x3 squares at x=52 and x=147 are the boxes where the sex code and
                        // marital code are later written at the same x positions.
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);
                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女  出生     年   月    日 年龄     婚姻    1.未  2.已  3.离  4.丧", new Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);
                        // The underline from 129 to 139 is drawn only in the with-patient branch.
                        // It sits under the age text printed at x=129.
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 139, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);
                    }

                    // The stored patient is cast to clsEmrPatientBaseInfo_VO here and to
                    // clsEmrInBedPatient_VO below. The runtime object must be of both types, or
                    // the cast throws InvalidCastException.
                    p_objGrp.DrawString(((clsEmrPatientBaseInfo_VO)m_objPeople).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 25, p_intPosY);


                    // An empty sex string leaves the box blank. "男" writes code 1, and any other
                    // non-empty value writes code 2.
                    if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR != "")
                    {
                        if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 52, p_intPosY);
                        }
                    }



                    // An empty birth string maps to DateTime.MinValue and suppresses both the date
                    // and the age. Non-empty text goes through Convert.ToDateTime, which throws
                    // FormatException if the text cannot be parsed.
                    DateTime temp = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);

                    if (temp != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(temp.Year.ToString(), m_fotPrintFont, Brushes.Black, 88, p_intPosY);
                        p_objGrp.DrawString(temp.Month.ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY);
                        p_objGrp.DrawString(temp.Day.ToString(), m_fotPrintFont, Brushes.Black, 112, p_intPosY);
                        // The age is printed at 8pt, smaller than the row font, so it fits the
                        // short blank at x=129.
                        p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("SimSun", 8f), Brushes.Black, 129, p_intPosY);
                    }

                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        // Only the first character chooses the code, so any value starting with
                        // "已" gives 2. A first character outside the four listed ones also prints
                        // 2, through the final else.
                        string stritem = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (stritem == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (stritem == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (stritem == "离")
                        {
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (stritem == "丧")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                    }
                }

                // Row 1 is 7 units tall. Setting the flag false marks this single-call row as
                // finished until m_mthReset sets it true again.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
            }


            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The getter returns the base field m_objPrintLineInfo, which this setter never
            /// assigns. A null value is ignored, so the previously stored patient stays in use.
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
        /// 为第二行打印服务
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            /// <summary>
            /// Raw birthplace text from element 0 of the value array. m_mthPrintNextLine splits it
            /// into strProv, strCity and strCoun.
            /// </summary>
            private string m_strBirthPlace = "";
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;

            public clsPrintLine2()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// These three parts are instance fields, so they keep the values from the last
            /// non-empty birthplace between calls.
            /// </summary>
            private string strProv = "";//省 
            private string strCity = "";//市
            private string strCoun = "";//区县
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The current unit is saved and the unit is switched to millimetres so the
                // coordinates below are in mm. It is restored at the end so the caller's later
                // drawing is unaffected.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("职业          出生地                      民族          国籍      身份证号", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 39, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 53, p_intPosY + 4, 93, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 119, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 128, p_intPosY + 4, 137, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4, 195, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    Font tempFont = m_fotPrintFont;
                    // Default layout box for the occupation: 80 wide and 25 tall at x=26.
                    RectangleF tempRect = new RectangleF(26, p_intPosY, 80, 25);
                    StringFormat styleItem = new StringFormat();
                    // An occupation longer than 4 characters switches to 8pt inside an 18mm-wide
                    // box starting 2mm higher. DrawString wraps the text in that box, so it can
                    // take two short lines within the blank.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        tempFont = new Font("SimSun", 8f);
                        tempRect = new RectangleF(25, p_intPosY - 2, 18, 35);
                        styleItem.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, tempFont, Brushes.Black, tempRect, styleItem);
                    tempFont = m_fotPrintFont;
                    int l = 0;//省
                    int n = 0;//市
                    // The birthplace is expected in the form "P> C >T", with a separator character
                    // after the first '>' and before the last one.
                    if (m_strBirthPlace.Trim() != "")
                    {
                        l = m_strBirthPlace.IndexOf(">");
                        n = m_strBirthPlace.LastIndexOf(">");

                        strProv = m_strBirthPlace.Substring(0, l);
                        // Trace for "A> B >C": l=1 and n=5, so the province is Substring(0,1)="A".
                        // The city is Substring(3, 5-1-3=1)="B", which skips the space after the
                        // first '>' and the one before the last. The county is Substring(6,1)="C".
                        strCity = m_strBirthPlace.Substring(l + 2, n - l - 3);
                        // A city or county part equal to "市辖区" or "县" is blanked so it does not
                        // appear in the printed place name.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }
                        strCoun = m_strBirthPlace.Substring(n + 1, m_strBirthPlace.Length - n - 1);
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }
                    }

                    tempRect = new RectangleF(53, p_intPosY, 100, 25);
                    // The font depends on the combined length of the three parts. A total of 10 or
                    // less uses 10.5pt in a 100mm box. Above 10 it uses 8pt in a 45mm box, and
                    // above 14 a 40mm box raised by 2mm. For example, 3+3+3=9 stays at normal
                    // size.
                    if (strProv.Length + strCity.Length + strCoun.Length > 10)
                    {
                        tempFont = new Font("SimSun", 8f);
                        tempRect = new RectangleF(53, p_intPosY, 45, 35);
                        if (strProv.Length + strCity.Length + strCoun.Length > 14)
                        {
                            tempRect = new RectangleF(53, p_intPosY - 2, 40, 35);
                        }
                        styleItem.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    // The place text is drawn only when the raw birthplace is non-blank. Otherwise
                    // an empty string is drawn, leaving the blank empty.
                    if (m_strBirthPlace == null || m_strBirthPlace.Trim() == "")
                    {
                        p_objGrp.DrawString("", tempFont, Brushes.Black, tempRect, styleItem);
                    }
                    else
                    {
                        p_objGrp.DrawString(strProv + strCity + strCoun, tempFont, Brushes.Black, tempRect, styleItem);
                    }

                    tempFont = m_fotPrintFont;
                    tempRect = new RectangleF(103, p_intPosY, 80, 25);
                    // A race value longer than 4 characters uses 8pt in an 18mm box. Above 6
                    // characters the box is also raised 2mm to allow a second wrapped line.
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        tempFont = new Font("SimSun", 8f);
                        tempRect = new RectangleF(103, p_intPosY, 18, 35);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            tempRect = new RectangleF(103, p_intPosY - 2, 18, 35);
                        }
                        styleItem.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, tempFont, Brushes.Black, tempRect, styleItem);

                    tempFont = m_fotPrintFont;
                    tempRect = new RectangleF(129, p_intPosY, 80, 25);
                    // The nationality blank is narrower, so the limits are lower. Above 2
                    // characters it uses 8pt in a 15mm box, and above 3 characters the box is also
                    // raised 2mm.
                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        tempFont = new Font("SimSun", 8f);
                        tempRect = new RectangleF(129, p_intPosY, 15, 35);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            tempRect = new RectangleF(129, p_intPosY - 2, 15, 35);
                        }
                        styleItem.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, tempFont, Brushes.Black, tempRect, styleItem);
                    // The ID number is drawn at a point with the normal font and no box, so it is
                    // not wrapped or shrunk.
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                }

                // Row 2 is 6mm tall.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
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
                        // Row 2 expects an object[]: element 0 is the birthplace, which must be
                        // non-null because ToString is called on it, and element 1 is the patient.
                        object[] objValues = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objValues[1];
                        m_strBirthPlace = objValues[0].ToString();
                    }
                }
            }
        }
        /// <summary>
        /// 为第三行打印服务
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            public clsPrintLine3()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    // The phone and postcode go under their blanks at x=140 and x=182, with no
                    // size fitting.
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 182, p_intPosY);


                    Font tempFont = m_fotPrintFont;
                    Font kitem = m_fotPrintFont;
                    RectangleF tempRect = new RectangleF(44, p_intPosY, 80, 30);

                    RectangleF tempRect2 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat aa = new StringFormat();
                    // The compact branch is entered when either the employer or the office address
                    // exceeds 26 characters. Inside it, the employer is drawn at 8pt and raised
                    // 2mm only when the employer itself is over 26 characters. Otherwise it uses
                    // the row font in a box at x=35.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26 || m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 26)
                    {
                        kitem = new Font("SimSun", 8f);
                        tempRect = new RectangleF(35, p_intPosY, 75, 35);
                        tempRect2 = new RectangleF(80, p_intPosY, 75, 35);

                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            tempRect = new RectangleF(35, p_intPosY - 2, 75, 35);
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, kitem, Brushes.Black, tempRect, aa);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, tempFont, Brushes.Black, tempRect, aa);
                        }
                        aa.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        // A short employer is drawn at a point, x=45, on one line.
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    }
                }

                // Row 3 is 7mm tall.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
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
        /// 为第四行打印服务
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            public clsPrintLine4()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Row 4 has two blanks: the residence address from 31 to 141 and the home
                    // postcode from 160 to 181.
                    p_objGrp.DrawString("户口地址                                                             邮政编码              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 141, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 181, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    // Both values are drawn at points with the row font, so a long residence
                    // address is not wrapped.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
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
        /// 为第五行打印服务
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            public clsPrintLine5()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 185, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    // The contact name, relation and phone are drawn unfitted at 35, 75 and 165.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                    Font tempFont = m_fotPrintFont;
                    RectangleF tempRect = new RectangleF(98, p_intPosY, 80, 25);
                    StringFormat styleItem = new StringFormat();
                    // A contact address longer than 15 characters uses 8pt in a 58mm box. Above 21
                    // characters the box is raised 2mm so two wrapped lines stay within the row.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        tempFont = new Font("SimSun", 8f);
                        tempRect = new RectangleF(98, p_intPosY, 58, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            tempRect = new RectangleF(98, p_intPosY - 2, 58, 35);
                        }
                        styleItem.FormatFlags = StringFormatFlags.FitBlackBox;
                    }

                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, tempFont, Brushes.Black, tempRect, styleItem);
                }

                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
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
        /// 为第六行打印服务
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Row 6 takes an object[] of four values: admission date text, department, bed, and
            /// transfer departments.
            /// </summary>
            private object[] m_objDataArr;
            public clsPrintLine6()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 11));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font tempFont = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病床        转科科别 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }

                    // Element 0 must be non-null because ToString is called without a check.
                    // Elements 1 and 2 may be null and are then skipped.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters shrinks to 8pt. A bed value
                        // of 5 or more characters shrinks at x=135.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            tempFont = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), tempFont, Brushes.Black, 98, p_intPosY);
                    }
                    tempFont = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            tempFont = new Font("SimSun", 8f);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), tempFont, Brushes.Black, 135, p_intPosY);
                    }
                // 9pt is the default for the transfer-department text. An empty element 3 prints
                // "无" in the row font instead.
                tempFont = new Font("SimSun", 9);
                if (m_objDataArr[3].ToString() == "")
                {
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                else
                {
                    // Taking Substring from 0 to the full trimmed length returns the trimmed text
                    // unchanged. It is then split on single spaces.
                    string strItem = m_objDataArr[3].ToString().Trim().Substring(0, m_objDataArr[3].ToString().Trim().Length);
                    string[] temp = strItem.Split(' ');
                    if (temp.Length == 1)
                    {
                        // A single transfer entry shorter than 13 characters returns to the 10.5pt
                        // row font. Longer entries keep 9pt.
                        if (temp[0].Length < 13)
                        {
                            tempFont = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(temp[0], tempFont, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {
                        // Several space-separated entries are stacked 3mm apart, starting 3mm
                        // above the row. For "A B C" they land at y-3, y and y+3.
                        int i = 0;
                        for (int j = 0; j < temp.Length; j++)
                        {
                            p_objGrp.DrawString(temp[j], tempFont, Brushes.Black, 165, p_intPosY - 3 + i);
                            i = i + 3;
                        }
                    }
                }
                m_blnHaveMoreLine = false;
                // Row 6 is 6mm tall.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = unit;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Besides re-arming the row, reset also calls m_mthRestartPrint on the rich-text
                // context created in the constructor.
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
        /// <summary>
        /// 为第七行打印服务
        /// </summary>
        private partial class clsPrintLine7 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private object[] m_objDataArr;
            /// <summary>
            /// Row 7 reads an object[] of four values: discharge date text, department, bed, and
            /// actual days in hospital.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font tempFont = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病床        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                tempFont = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        tempFont = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), tempFont, Brushes.Black, 98, p_intPosY);
                }
                tempFont = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // The bed threshold here is 7 characters, compared with 5 in row 6, before the
                    // text shrinks to 8pt.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        tempFont = new Font("SimSun", 8f);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), tempFont, Brushes.Black, 135, p_intPosY);
                }
                // Element 3, the day count, is printed at x=165 in the blank before the caption's
                // final "天". Like element 0, it must be non-null.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                // Row 7 is 7mm tall, and the saved page unit is restored afterwards.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = unit;
            }
        }
        #endregion
    }
}
