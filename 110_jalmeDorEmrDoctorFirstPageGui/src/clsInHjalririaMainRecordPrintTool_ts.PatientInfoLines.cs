/*
 * Prints the patient-information block of an inpatient record's first page. Each nested line class
 * draws one form row: first its captions, underlines and tick boxes when the shared
 * s_blnPrintTitle flag is set, then the patient values placed over those underlines. The caller
 * hands each row its data through m_ObjPrintLineInfo. It then calls m_mthPrintNextLine with a
 * running Y position, which the row advances by its own height, and calls m_mthReset to make the
 * row printable again, because printing clears m_blnHaveMoreLine after one row. Rows two to six
 * switch the Graphics to millimetres and restore the previous unit before returning, while row one
 * draws in whatever unit is current. Long values are fitted by switching to 8-point text in a
 * narrower rectangle, sometimes raised 2 mm so a wrapped second line stays within the row.
 */
using System.Drawing;
using System.Drawing.Printing;
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Gui;
using System.Linq;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{ 
    public partial class clsInHjalririaMainRecordPrintTool_ts : infPrintRecord
    {
        /// <summary>
        /// These layout and paging values are static, so one value is shared by every instance of
        /// the tool and by all of its nested line classes.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;
        public static int m_intRows = 0;
        public static int m_intCurrentIndex = 0;
        public static int m_intPages = 1;
        public static int m_intIndex = 0;
        /// <summary>
        /// Every line class reads this shared switch. When it is true, each row draws its caption
        /// text, underlines and boxes before the data. When it is false, only the patient values
        /// are drawn.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        #region 病案首页打印设置线的坐标点值
        /// <summary>
        /// Holds four per-record text values and has no behaviour of its own.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;
            public string m_strInsuranceNum;
            public string m_strTimes;
            public string m_strPatientHistoryNO;
        }
        #endregion
        #region 病案首页打印设置线的坐标点值
        /// <summary>
        /// Looks up fixed print positions for numbered items.
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            #region 坐标点值
            public clsPrintPageSettingForRecord()
            {

            }
            /// <summary>
            /// 获取坐标点值
            /// </summary>
            /// <param name="p_intItemName">项目编号</param>
            /// <returns></returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // fltOffSet is always 0 here, so each point is the literal pair. Item 13 gives
                // (79, 20) and item 2 gives (18, 33). Any unknown number falls to the default
                // (400, 400) instead of throwing.
                float fltOffSet = 0;
                switch (p_intItemName)
                {

                    case 12:
                        return new PointF(90 - fltOffSet, 13);

                    case 13:
                        return new PointF(79 - fltOffSet, 20);
                    case 2:
                        return new PointF(18 - fltOffSet, 33);
                    default:
                        return new PointF(400, 400);
                }
            }
            #endregion
        }
        #endregion
        #region 第一行：姓名，性别，出生年月，年龄，婚姻
        /// <summary>
        /// First form row: name, sex, birth date, age and marital status. Some fields are read
        /// through casts to clsEmrPatientBaseInfo_VO and clsEmrInBedPatient_VO, so the patient
        /// object assigned must be castable to both types, or the casts throw InvalidCastException.
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// 病案首页的头一行
            /// </summary>
            private clsEmrPatient_VO m_objPeople;
            /// <summary>
            /// Pen width is measured in the page unit in force when drawing. This row never changes
            /// PageUnit, so its pen and coordinates follow the caller's unit.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);


            public clsPrintLine1()
            {
            }
            /// <summary>
            /// Draws one row at p_intPosY and moves it down by 7 units. p_fntNormalText is not
            /// used, because fonts come from this class. Clearing m_blnHaveMoreLine makes the row
            /// report itself finished after a single call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Without a patient, only the captions are drawn. This caption variant omits the
                // age underline at 129–139 that the data branch adds.
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生     年   月    日  年龄   婚姻    1.未  2.已  3.离  4.丧", new System.Drawing.Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                        // Underlines sit 4 units below the row top, under the field text. The two
                        // 3-by-3 squares at x 52 and 147 are the boxes that receive the sex code
                        // and the marital code.
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);

                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("姓名           性别    1.男 2.女  出生     年   月    日 年龄     婚姻    1.未  2.已  3.离  4.丧", new System.Drawing.Font("SimSun", 10.5f), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 99, p_intPosY + 4, 105, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 109, p_intPosY + 4, 117, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 139, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);
                        p_objGrp.DrawRectangle(m_pen, 147, p_intPosY, 3, 3);
                    }
                    // The name is drawn at x 25, over the 23–43 underline just right of the
                    // caption.
                    p_objGrp.DrawString(((clsEmrPatientBaseInfo_VO)m_objPeople).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 25, p_intPosY);

                    // Sex code: exactly "男" prints 1, any other non-empty value prints 2, and an
                    // empty value leaves the box blank. The digits match the 1/2 choices in the
                    // caption.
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
                    // An empty birth date becomes DateTime.MinValue, so the date and age are
                    // skipped. A non-empty one is parsed by Convert.ToDateTime, which throws
                    // FormatException on text it cannot read. Year, month and day go over the
                    // underlines starting at 88, 102 and 112.
                    DateTime dtmBirthDay = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);
                    if (!(dtmBirthDay == DateTime.MinValue))
                    {
                        p_objGrp.DrawString(dtmBirthDay.Year.ToString(), m_fotPrintFont, Brushes.Black, 88, p_intPosY);
                        p_objGrp.DrawString(dtmBirthDay.Month.ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY);
                        p_objGrp.DrawString(dtmBirthDay.Day.ToString(), m_fotPrintFont, Brushes.Black, 112, p_intPosY);
                        // Age prints only when a birth date exists. It uses 8-point text so it
                        // fits the short 129–139 underline.
                        p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("SimSun", 8), Brushes.Black, 129, p_intPosY);
                    }

                    // Only the first character of the marital status is compared. The four known
                    // characters map to 1–4 in the caption's order, and any other first character
                    // prints 2.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string strMARRIED_CHR = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (strMARRIED_CHR == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (strMARRIED_CHR == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (strMARRIED_CHR == "离")
                        {
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else if (strMARRIED_CHR == "丧")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 147, p_intPosY);
                        }
                    }
                }
                // This row is 7 units high. The next row starts at the updated p_intPosY.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
            }
            /// <summary>
            /// Re-arms the row so it prints again on the next pass. The stored patient is kept.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The setter stores into m_objPeople and ignores null, so assigning null keeps the
            /// previous patient. The getter returns the base class field m_objPrintLineInfo, not
            /// m_objPeople.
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
        #endregion
        #region 第二行：出生地，民族，国籍，身份证号
        /// <summary>
        /// Second form row: occupation, birthplace, ethnic group, nationality and ID card number.
        /// Its data arrives as a two-element array, with the birthplace text first and the patient
        /// second.
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            /// <summary>
            /// strProv, strCity and strCoun are fields, so they keep the parts split from an
            /// earlier birthplace until a non-blank one replaces them.
            /// </summary>
            private string m_strBirthPlace = "";
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            public clsPrintLine2()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The saved unit is restored at the end so the caller's later drawing is
                // unaffected. All coordinates in this method are millimetres.
                GraphicsUnit oldPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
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
                    Font font1 = m_fotPrintFont;
                    // Default occupation box: 80 by 25 mm starting at x 26.
                    RectangleF rachFont = new RectangleF(26, p_intPosY, 80, 25);
                    
                    //职业
                    StringFormat sfCMP = new StringFormat();
                    // An occupation longer than 4 characters switches to 8-point text in an 18 mm
                    // wide box starting 2 mm higher, so it can wrap onto two lines within the row.
                    // sfCMP is shared by all the fields below, so once FitBlackBox is set here it
                    // stays set for them too.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 4)
                    {
                        font1 = new Font("SimSun", 8);
                        rachFont = new RectangleF(25, p_intPosY - 2, 18, 35);
                        sfCMP.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, font1, Brushes.Black, rachFont, sfCMP);

                    //出生地
                    font1 = m_fotPrintFont;
                    int intPlace1 = 0;
                    int intPlace2 = 0;
                    // Splitting happens only for non-blank text. If there is no '>', both indexes
                    // are -1: the province is the whole string, and the city and county come out
                    // empty.
                    if (m_strBirthPlace.Trim() != "")
                    {
                        intPlace1 = m_strBirthPlace.IndexOf(">");
                        intPlace2 = m_strBirthPlace.LastIndexOf(">");

                        // The province is everything before the first '>', or the whole text when
                        // there is none.
                        strProv = intPlace1 < 0 ? m_strBirthPlace : m_strBirthPlace.Substring(0, intPlace1);
                        // Takes the middle part between the two '>' separators, dropping one
                        // padding character after the first and one before the last. For "AA> BB
                        // >CC" the separators sit at 2 and 7, so the start is 4 and the length is
                        // 7 - 2 - 3 = 2, giving "BB". When the separators are too close for a
                        // middle part, the city is left empty.
                        strCity = intPlace2 - intPlace1 < 3 ? "" : m_strBirthPlace.Substring(intPlace1 + 2, intPlace2 - intPlace1 - 3);
                        // A part equal to either of these two strings after trimming is cleared
                        // and does not print. The county part below follows the same rule.
                        if (strCity.Trim() == "市辖区" || strCity.Trim() == "县")
                        {
                            strCity = "";
                        }

                        // The county is everything after the last '>'. For "AA>BB" the single
                        // separator sits at 2 for both indexes, giving province "AA", an empty
                        // city and county "BB".
                        strCoun = intPlace2 < 0 ? "" : m_strBirthPlace.Substring(intPlace2 + 1, m_strBirthPlace.Length - intPlace2 - 1);
                        if (strCoun.Trim() == "市辖区" || strCoun.Trim() == "县")
                        {
                            strCoun = "";
                        }
                    }
                    rachFont = new RectangleF(53, p_intPosY, 100, 25);
                    // The birthplace is fitted by combined length. Up to 10 characters keeps
                    // 10.5-point text in a 100 mm box. From 11 to 14 characters it switches to
                    // 8-point text in a 45 mm box. From 15 on, the box narrows to 40 mm and rises
                    // 2 mm for a second wrapped line. For example, 12 characters print at 8
                    // points, 45 mm wide, on the row's own Y.
                    if ((strProv.Length + strCity.Length + strCoun.Length) > 10)
                    {
                        font1 = new Font("SimSun", 8);
                        rachFont = new RectangleF(53, p_intPosY, 45, 35);
                        if ((strProv.Length + strCity.Length + strCoun.Length) > 14)
                        {
                            rachFont = new RectangleF(53, p_intPosY - 2, 40, 35);                            
                        }
                        sfCMP.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;

                    }
                    // A blank birthplace draws an empty string, so parts left over from an earlier
                    // birthplace are not printed.
                    if (m_strBirthPlace == null || m_strBirthPlace.Trim() == "")
                    {
                        p_objGrp.DrawString("", font1, Brushes.Black, rachFont, sfCMP);
                    }
                    else
                    {
                        p_objGrp.DrawString(strProv + strCity + strCoun, font1, Brushes.Black, rachFont, sfCMP);
                    }

                    //民族           
                    font1 = m_fotPrintFont;
                    rachFont = new RectangleF(103, p_intPosY, 80, 25);
                    // An ethnic group longer than 4 characters uses 8-point text in an 18 mm box.
                    // Longer than 6 characters also raises the box by 2 mm.
                    if (m_objPeople.m_strRACE_VCHR.Length > 4)
                    {
                        font1 = new Font("SimSun", 8);
                        rachFont = new RectangleF(103, p_intPosY, 18, 35);
                        if (m_objPeople.m_strRACE_VCHR.Length > 6)
                        {
                            rachFont = new RectangleF(103, p_intPosY - 2, 18, 35);
                        }
                        sfCMP.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, font1, Brushes.Black, rachFont, sfCMP);

                    //国籍
                    font1 = m_fotPrintFont;
                    rachFont = new RectangleF(129, p_intPosY, 80, 25);
                    // Nationality has tighter limits. Longer than 2 characters uses 8-point text
                    // in a 15 mm box, and longer than 3 raises that box by 2 mm.
                    if (m_objPeople.m_strNATIONALITY_VCHR.Length > 2)
                    {
                        font1 = new Font("SimSun", 8);
                        rachFont = new RectangleF(129, p_intPosY, 15, 35);
                        if (m_objPeople.m_strNATIONALITY_VCHR.Length > 3)
                        {
                            rachFont = new RectangleF(129, p_intPosY - 2, 15, 35);
                        }
                        sfCMP.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, font1, Brushes.Black, rachFont, sfCMP);

                    //身份证号
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 155, p_intPosY);
                }
                // This row is 6 mm high. The ID card number above is drawn as a single line at x
                // 155 with no length fitting.
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldPageUnit;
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
                        // The value must be an object array of at least two items. Index 0 is the
                        // birthplace, converted with ToString, and index 1 is the patient.
                        object[] objTempObjects = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objTempObjects[1];
                        m_strBirthPlace = objTempObjects[0].ToString();
                    }
                }
            }
        }
        #endregion
        #region 第三行：工作单位及地址，电话，邮政编码
        /// <summary>
        /// Third form row: work unit and address, work phone and work postcode.
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            public clsPrintLine3()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("工作单位及地址                                                电话              邮政编码         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 128, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 4, 164, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 181, p_intPosY + 4, 195, p_intPosY + 4);
                }
                // Phone and postcode print at fixed x 140 and 182 in the normal font. The employer
                // and office address then share the 43–128 underline.
                if (m_objPeople != null)
                {
                    //工作单位及地址
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 182, p_intPosY);
                    // font1 and font2 both start as the 10.5-point font. Only font2 is shrunk
                    // below.
                    Font font1 = m_fotPrintFont;
                    Font font2 = m_fotPrintFont;
                    RectangleF rachFont1 = new RectangleF(44, p_intPosY, 80, 30);
                    RectangleF rachFont2 = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat sfCMP1 = new StringFormat();
                    // Every branch chooses the text the same way. If both the employer and the
                    // address are non-empty, they are joined with a full-width semicolon. If only
                    // the employer is empty, the address prints alone; otherwise the employer
                    // prints alone. Layout depends on length: if neither value exceeds 26
                    // characters, the text starts at x 45 in normal size. If the employer exceeds
                    // 26, the text uses 8-point type in a 75 mm box at x 35, raised 2 mm.
                    if ((m_objPeople.m_strEMPLOYER_VCHR.Length > 26) || (m_objPeople.m_strOFFICEADDRESS_VCHR.Length>26))
                    {
                        font2 = new Font("SimSun", 8);
                        rachFont1 = new RectangleF(35, p_intPosY, 75, 35);
                        rachFont2 = new RectangleF(80, p_intPosY, 75, 35);
                        if (m_objPeople.m_strEMPLOYER_VCHR.Length > 26)
                        {
                            rachFont1 = new RectangleF(35, p_intPosY - 2, 75, 35);
                            if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                            {
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, font2, Brushes.Black, rachFont1, sfCMP1);
                            }
                            else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                            {
                                p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, font2, Brushes.Black, rachFont1, sfCMP1);
                            }
                            else
                            {
                                p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font2, Brushes.Black, rachFont1, sfCMP1);
                            }
                        }
                        else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, font1, Brushes.Black, rachFont1, sfCMP1);
                        }
                        else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                        {
                            p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, font1, Brushes.Black, rachFont1, sfCMP1);
                        }
                        else
                        {
                            p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, font1, Brushes.Black, rachFont1, sfCMP1);
                        }
                        sfCMP1.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length > 0))
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    }
                    else if ((m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 0) && (m_objPeople.m_strEMPLOYER_VCHR.Length < 1))
                    {
                        p_objGrp.DrawString(m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    }

                }
                // This row is 7 mm high.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldPageUnit;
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
        #endregion

        #region 第四行：户口地址
        /// <summary>
        /// Fourth form row: the registered residence address and its postcode. Each is drawn as one
        /// line at a fixed x, with no length fitting.
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            public clsPrintLine4()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {

                    p_objGrp.DrawString("户口地址                                                             邮政编码              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 141, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 181, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    //户口地址
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                // This row is 6 mm high.
                p_intPosY += 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldPageUnit;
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
        #endregion

        #region 第五行：联系人姓名， 关系 ，地址， 电话
        /// <summary>
        /// Fifth form row: contact person's name, relationship, address and phone. Only the address
        /// is fitted to its space; the other three print at fixed x positions in normal size.
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsEmrPatient_VO m_objPeople;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            public clsPrintLine5()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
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
                    //联系人姓名
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);

                    //与联系人关系
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);

                    //联系人电话
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                    Font font1 = m_fotPrintFont;
                    RectangleF rachFont = new RectangleF(98, p_intPosY, 80, 25);
                    StringFormat sfCMP = new StringFormat();
                    // A contact address longer than 15 characters uses 8-point text in a 58 mm
                    // box. Longer than 21 characters also raises that box 2 mm so a wrapped second
                    // line stays within the row. For example, 18 characters print at 8 points on
                    // the row's own Y.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        font1 = new Font("SimSun", 8);
                        rachFont = new RectangleF(98, p_intPosY, 58, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 21)
                        {
                            rachFont = new RectangleF(98, p_intPosY - 2, 58, 35);
                        }
                        sfCMP.FormatFlags = System.Drawing.StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, font1, Brushes.Black, rachFont, sfCMP);
                }
                // This row is 7 mm high.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldPageUnit;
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
        #endregion

        #region 第六行：入院科别， 病床，转科科别
        /// <summary>
        /// Sixth form row: admission date, admission department, bed and transfer department. Its
        /// data is an object array set through m_ObjPrintLineInfo, not a patient object.
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            public clsPrintLine6()
            {
                // In this class m_objText1 is only restarted in m_mthReset. The drawing code uses
                // m_fotPrintFont and font1 directly.
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 11f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                Font font1 = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    // The caption has year, month, day and hour slots, marked by underlines at
                    // 31–41, 45–52, 57–63 and 68–75. The data code, however, prints the whole
                    // admission date text from x 33 as one string.
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病床        转科科别 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    //入院日期(年月日时)
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }




                    // m_objDataArr holds [0] admission date text, [1] department, [2] bed and [3]
                    // transfer department. Indexes 0 and 3 must not be null, while 1 and 2 are
                    // skipped when null. All four print whether or not s_blnPrintTitle is set.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // Department text longer than 6 characters drops to 8 points, and bed text
                        // of 5 or more characters does the same below. font1 is reset to the
                        // normal font between the two checks so the smaller size does not carry
                        // over.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            font1 = new Font("SimSun", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), font1, Brushes.Black, 98, p_intPosY);
                    }

                    font1 = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            font1 = new Font("SimSun", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), font1, Brushes.Black, 135, p_intPosY);
                    }

                // The transfer department defaults to 9-point text. An empty value instead prints
                // "无" in normal size at x 165.
                font1 = new Font("SimSun", 9);
                if (m_objDataArr[3].ToString() == "")
                {
                     p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                else
                {
                    // Trimming and then taking a substring of the full trimmed length leaves the
                    // trimmed string unchanged. The result is then split on single spaces.
                    string strtest = m_objDataArr[3].ToString().Trim().Substring(0, m_objDataArr[3].ToString().Trim().Length);
                    string[] dd = strtest.Split(' ');
                    // A single part shorter than 13 characters goes back to 10.5 points; otherwise
                    // it stays at 9. Several parts are stacked in 3 mm steps starting 3 mm above
                    // the row, so "A B C" prints at Y-3, Y and Y+3. Consecutive spaces produce
                    // empty parts that still take a step.
                    if (dd.Count() == 1)
                    {
                        if (dd[0].Length < 13)
                        {
                            font1 = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(dd[0], font1, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {

                        int y = 0;
                        for (int i = 0; i < dd.Count(); i++)
                        {
                            p_objGrp.DrawString(dd[i], font1, Brushes.Black, 165, p_intPosY - 3 + y);
                            y = y + 3;
                        }
                    }
                }
               
                // This row is 6 mm high.
                m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = oldPageUnit;
            }
            /// <summary>
            /// 换行重置
            /// </summary>
            public override void m_mthReset()
            {
                // Besides re-arming the row, this also restarts m_objText1.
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
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }
        #endregion

        #region 第七行：日期
        private partial class clsPrintLine7 : clsPrintLineBase
        {
            #region 变量定义
            /// <summary>
            /// Holds this row's data as an object array. The font and pen match those of the other
            /// rows: 10.5-point SimSun and a 0.1-wide black pen.
            /// </summary>
            private Object[] m_objDataArr;
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, (float)(0.1));
            #endregion
            #region 方法
            public clsPrintLine7()
            {
            }
            #endregion
        }
        #endregion
    }
}
