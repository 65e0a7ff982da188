/*
 * Draws the patient-information rows at the top of an inpatient record page with GDI+. Each nested
 * print-line class derives from clsPrintLineBase and receives its data through the
 * m_ObjPrintLineInfo setter. On m_mthPrintNextLine it draws fixed labels, underlines and check
 * boxes when the shared static s_blnPrintTitle is true, then the patient values at fixed X
 * positions. It then advances the caller's Y pointer by 6 and clears m_blnHaveMoreLine, so the row
 * prints once until m_mthReset is called. Every row except clsPrintLine1 switches the page unit to
 * millimetres while drawing and restores the caller's unit afterwards.
 */
using System;

using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using jalmeDorData;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

using jalmeDor.iWcfClient;
using  jalmeDor.Emr.IWcf;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历打印工具类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        /// <summary>
        /// Left and right X bounds. Being static, these and the counters below are shared by every
        /// instance of the print tool and keep their values between uses until something assigns
        /// them again.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        /// <summary>
        /// Y方向打印指针
        /// </summary>
        public static int m_intPosY = 0;  //Y方向打印指针  
        /// <summary>
        /// 病程记录总行数
        /// </summary>
        public static int m_intRows = 0;  //病程记录总行数        
        /// <summary>
        /// 首程记录行数
        /// </summary>
        public static int m_intRowsZY = 0;  //首程记录行数

        public static int m_intOthers = 0; //病程有几个字段未打印
        public static int m_intOtherRow = 0;  //病程其他打印输出加上的行数

        public static int m_intCurrentIndex = 0;
        public static int m_intCurrentIndex2 = 0; 

        /// <summary>
        /// Starts at 1, not 0, so a record with no page breaks counts as a single page.
        /// </summary>
        public static int m_intPages = 1;  //病历的总页数
        public static int m_intIndex = 0;//记录病程页数
    
        /// <summary>
        /// 上一张页打印之后还剩下的 总行数   首次入院记录行数
        /// </summary>
        public static int m_intRowsXY = 0;  //上一张页打印之后还剩下的 总行数   首次入院记录行数

        /// <summary>
        /// Shared by all the print-line classes here. When true, each row draws its label text,
        /// underlines and boxes as well as the data; when false, only the patient values are drawn
        /// at the same positions. The Y pointer advances by the same amount either way.
        /// </summary>
        private static bool s_blnPrintTitle = true;
 
        #region 打印所需基类 

        /// <summary>
        /// Holds four per-page header strings as public fields, with no behaviour of its own.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;//付费方式
            public string m_strInsuranceNum;//医保号
            public string m_strTimes;//换医保次数
            public string m_strPatientHistoryNO;//病案号
        }

        /// <summary>
        /// 请注意：clsPrintPageSettingForRecord 为病历验证设计 打印位置坐标(单位：毫米)
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {
            }

            /// <summary>
            /// 根据项目名字获取具体位置坐标值
            /// </summary>
            /// <param name="p_intItemName">项目名称</param>
            /// <returns>项目坐标位置</returns>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                // Fixed at zero, so every returned X equals its literal value; because each case
                // subtracts it, one value here would shift every X coordinate at once.
                float fpfCorrection = 0;//够所有记录向左平移的量,这是校对传的值

                // Maps an item code to a millimetre coordinate. Only codes 12, 13 and 2 have
                // positions, and any other code returns (400, 400).
                switch (p_intItemName)
                {
                    case 12:
                        return (new PointF(90f - fpfCorrection, 13f));
                    case 13:
                        return (new PointF(73f - fpfCorrection, 25f));
                    case 2:
                        return (new PointF(18f - fpfCorrection, 33f));
                    default:
                        return (new PointF(400f, 400f));
                }

            }
        }

        

        #endregion

        #region 打印行对象

        /// <summary>
        /// 患者一般情况打印行：
        /// 前言：本类继承基类，因为第一条记录是有标题的，所以重定义了3个方
        /// 法以生成第一行：其它打印行为下一页的开头再绘制一次，第一行为输出数据源
        /// </summary>
        private class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// 本打印行只打印一行信息
            /// </summary>
            private clsEmrPatient_VO m_objPeople;

            /// <summary>
            /// Pen for all underlines and check boxes in this row; its 0.1 width is measured in
            /// whatever page unit the Graphics has when drawing.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            public clsPrintLine1()
            {

            }

            /// <summary>
            /// Draws the name, sex, birth date, age and nationality row. This row does not change
            /// PageUnit, so its coordinates are read in the unit the caller set. With no patient
            /// assigned, only the label row is drawn, and only if titles are enabled. The two label
            /// strings are spaced differently, so the underline and box positions differ between
            /// the empty and filled layouts.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        // Empty layout: the underlines at X 23–43 and 87–119 and the box at X 52
                        // line up with the gaps left in this string.
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄   国籍    ", new Font("SimSun", 10.5f), Brushes.Black, 15f, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);

                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);

                        p_objGrp.DrawRectangle(m_pen, 52f, p_intPosY, 3, 3);
                    }

                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        // Filled layout: wider gaps, with the sex box moved to X 64 and extra
                        // underlines for age and nationality at X 157–167 and 177–190.
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄       国籍      ", new Font("SimSun", 10.5f), Brushes.Black, 15f, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);

                        p_objGrp.DrawLine(m_pen, 105, p_intPosY + 4, 116, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 125, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 134, p_intPosY + 4);

                        p_objGrp.DrawLine(m_pen, 157, p_intPosY + 4, 167, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 177, p_intPosY + 4, 190, p_intPosY + 4);

                        p_objGrp.DrawRectangle(m_pen, 64f, p_intPosY, 3, 3);

                    }

                    // The patient object is cast to clsEmrPatientBaseInfo_VO and
                    // clsEmrInBedPatient_VO here and below; an object of any other type makes
                    // these casts throw InvalidCastException.
                    p_objGrp.DrawString(((clsEmrPatientBaseInfo_VO)m_objPeople).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                    // The sex code goes into the box at X 64: "男" prints 1, any other non-empty
                    // value prints 2, and an empty value leaves the box blank.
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
                    // A null or empty birth date becomes DateTime.MinValue, which skips the date
                    // and age fields entirely. A non-empty string that Convert.ToDateTime cannot
                    // parse throws FormatException.
                    DateTime birth = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);
                    if (birth != DateTime.MinValue)
                    {
                        int years, days;
                        DateTime delta = DateTime.Now;

                        delta.Subtract(birth);
                        // Despite its name, years holds the number of whole calendar months from
                        // the birth month to the current month, so a birth 14 calendar months back
                        // gives 14. days starts as the plain day-of-month difference and may be
                        // negative.
                        years = (DateTime.Now.Year * 12 + DateTime.Now.Month) - (birth.Year * 12 + birth.Month);
                        days = DateTime.Now.Day - birth.Day;
                        // If the current day of the month is still before the birth day, one month
                        // is taken off. In the example, 10 < 20 gives 9 months, and days counts
                        // from the last monthly anniversary 2023-12-20, giving 21.
                        if (DateTime.Now.Day - birth.Day < 0)
                        {
                            years--;
                            days = (DateTime.Now.Date - birth.Date.AddMonths(years)).Days;
                        }
                        // Birth year, month and day fill the three blanks before 年, 月 and 日 at X
                        // 106, 121 and 130.
                        p_objGrp.DrawString(birth.Year.ToString(), m_fotPrintFont, Brushes.Black, 106, p_intPosY);
                        p_objGrp.DrawString(birth.Month.ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                        p_objGrp.DrawString(birth.Day.ToString(), m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                        // More than 12 months prints the stored age text in 8-point type over the
                        // age underline at X 157. Twelve or fewer prints the months as a number
                        // with a days-over-30 fraction beside it: 2 months and 21 days draws 2,
                        // then 21 above a short rule with 30 below it.
                        if (years > 12)
                        {
                            p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("SimSun", 8), Brushes.Black, 157, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString(years.ToString(), new Font("SimSun", 8), Brushes.Black, 66, p_intPosY + 7);
                            p_objGrp.DrawLine(m_pen, 68, p_intPosY + 8, 71, p_intPosY + 8);

                            p_objGrp.DrawString(days.ToString(), new Font("SimSun", 8), Brushes.Black, 68, p_intPosY + 4);
                            p_objGrp.DrawString("30", new Font("SimSun", 8), Brushes.Black, 68, p_intPosY + 8);
                        }

                    }
                    // Nationality is drawn whenever a patient is assigned, even when the birth
                    // date is missing.
                    p_objGrp.DrawString(m_objPeople.m_strNATIONALITY_VCHR, m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                }
                // Advances the shared Y pointer by 6 units and clears m_blnHaveMoreLine, so the
                // caller treats the row as finished after one call.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;

            }

            /// <summary>
            /// Re-arms the row so the next m_mthPrintNextLine call draws it again, as at the top of
            /// a following page.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            /// <summary>
            /// The setter ignores null, so a previously assigned patient stays in place. The getter
            /// returns the base class's m_objPrintLineInfo, not m_objPeople.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)(value);

                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }



        /// <summary>
        /// Draws the row for patients under one year old, with blanks for age in months, newborn
        /// birth weight and newborn admission weight.
        /// </summary>
        private class clsPrintLine130 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine130()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit here and restores it at the end, so the millimetre
                // coordinates below do not affect drawing done after this row.
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString(" （年龄不足1周岁的） 年龄       月      新生儿出生体重        克         新生儿入院体重       克"
                        , m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 76, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);

                }
                // Expects at least two elements. Index 0 goes in the birth-weight blank at X 117
                // and index 1 in the admission-weight blank at X 179. A null element throws
                // NullReferenceException from ToString. No value is drawn in the month blank at X
                // 63–76.
                if (m_objDataArr != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 179, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        // The cast throws InvalidCastException unless the assigned value is an
                        // object array.
                        m_objDataArr = (object[])(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }


        /// <summary>
        /// Draws the birthplace, native place and ethnicity row.
        /// </summary>
        private class clsPrintLine2 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private string m_strBirthPlace = "";

            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine2()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The blanks are underscore characters inside the label string rather than
                    // drawn lines, so their length follows the font.
                    p_objGrp.DrawString("出生地____________________________________  籍贯____________________________  民族_____________"
                          , m_fotPrintFont, Brushes.Black, 15f, p_intPosY);

                }
                if (m_objPeople != null)
                {
                    // Values sit over the blanks at fixed X positions: ethnicity at 170,
                    // birthplace at 28 and native place at 107.
                    p_objGrp.DrawString(m_objPeople.m_strRACE_VCHR, m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, p_intPosY);//出生地
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 107, p_intPosY);//籍贯 
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        // Expects an object array. Element 0 is converted to a string and kept in
                        // m_strBirthPlace; element 1 must be the patient VO. The drawn birthplace
                        // comes from the patient's own field.
                        object[] obj = (object[])(value);
                        m_objPeople = (clsEmrPatient_VO)obj[1];
                        m_strBirthPlace = obj[0].ToString();
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// Draws the ID number, occupation and marital status row, with the status shown as a digit
        /// in a check box.
        /// </summary>
        private class clsPrintLine131 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine131()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                if (m_objPeople != null)
                {
                    // The ID number starts at X 31, the left end of its underline.
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, p_intPosY);

                    Font drawFont = m_fotPrintFont;
                    RectangleF drawRect = new RectangleF(73, p_intPosY - 2, 45, 35);
                    StringFormat drawFormat = new StringFormat();
                    // Occupation text is sized by length. From 12 to 15 characters, it uses
                    // 8-point type in a 45-wide box starting at the row top, so it wraps. Over 15
                    // characters, it uses the same font in the box started 2 units higher, leaving
                    // room for an extra wrapped line. Up to 11 characters, it prints on one line
                    // at X 75.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 11 && m_objPeople.m_strOCCUPATION_VCHR.Length < 16)
                    {
                        drawFont = new Font("SimSun", 8);
                        drawRect = new RectangleF(73, p_intPosY, 45, 35);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, drawFont, Brushes.Black, drawRect, drawFormat);
                        drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else if (m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                    {
                        drawFont = new Font("SimSun", 8);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, drawFont, Brushes.Black, drawRect, drawFormat);
                        drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;

                    }
                    else
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);//职业

                    #region 婚姻 1.未婚 2.已婚 3.丧偶4.离婚 9.其他
                    // The marital code comes from the first character: 未 gives 1, 已 gives 2, 丧
                    // gives 3, 离 gives 4, and anything else gives 9. The empty check guards
                    // Substring, which needs at least one character.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string sub = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (sub == "未")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (sub == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (sub == "离")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (sub == "丧")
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
                        // An empty status draws a diagonal stroke across the 3-unit box instead of
                        // a digit.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 3, 131, p_intPosY);
                    }
                    #endregion
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        m_objPeople = (clsEmrPatient_VO)(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }


        /// <summary>
        /// Draws the current address, telephone and postal code row.
        /// </summary>
        private class clsPrintLine132 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine132()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              "
                        , m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    // Values are shifted 1–4 units right of the underline starts at 28, 129 and
                    // 169 so they do not touch the label text.
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, p_intPosY);//现住址
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        m_objPeople = (clsEmrPatient_VO)(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }


        /// <summary>
        /// Draws the household address and postal code row.
        /// </summary>
        private class clsPrintLine4 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine4()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                                      邮编              "
                        , m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    // The postal code is drawn at X 173 on the 169–190 underline; the address
                    // starts at X 33 on the 31–160 underline.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        m_objPeople = (clsEmrPatient_VO)(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// Draws the employer, office telephone and office postal code row.
        /// </summary>
        private class clsPrintLine3 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;


            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine3()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }

                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);

                    Font drawFont = m_fotPrintFont;
                    RectangleF drawRect = new RectangleF(44f, p_intPosY, 80f, 30f);
                    RectangleF drawRect2 = new RectangleF(44f, p_intPosY, 80f, 30f);
                    StringFormat drawFormat = new StringFormat();
                    // Employer names longer than 20 characters are drawn in 8-point type, wrapped
                    // inside an 85-wide rectangle raised 2 units; 20 or fewer go on one line at X
                    // 42.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length > 20)
                    {
                        drawFont = new Font("SimSun", 8);
                        drawRect = new RectangleF(42, p_intPosY, 75f, 35);

                        drawRect2 = new RectangleF(42, p_intPosY - 2, 85, 35);

                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, drawFont, Brushes.Black, drawRect2, drawFormat);
                        drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR, m_fotPrintFont, Brushes.Black, 42, p_intPosY);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        m_objPeople = (clsEmrPatient_VO)(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }


        /// <summary>
        /// Draws the contact person's name, relationship, address and telephone row.
        /// </summary>
        private class clsPrintLine5 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine5()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)10.5));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 "
                        , m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);

                }

                if (m_objPeople != null)
                {
                    // Name, relationship and phone are single-line values at X 35, 75 and 165;
                    // only the address below is laid out in a rectangle.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                    Font drawFont = m_fotPrintFont;
                    RectangleF drawRect = new RectangleF(96, p_intPosY, 80, 25);
                    StringFormat drawFormat = new StringFormat();

                    // A contact address over 15 characters switches to 8.5-point type in a 60-wide
                    // box at X 98, so it wraps; over 19 characters, that box moves up 2 units.
                    // Fifteen characters or fewer use the normal font in the 80-wide box at X 96.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        drawFont = new Font("SimSun", (float)8.5);
                        drawRect = new RectangleF(98, p_intPosY, 60, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 19)
                        {
                            drawRect = new RectangleF(98, p_intPosY - 2, 60, 35);
                        }
                        // Set before the draw call below, so FitBlackBox applies only in the
                        // long-address case.
                        drawFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, drawFont, Brushes.Black, drawRect, drawFormat);
                }

                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gUnit;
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
                        m_objPeople = (clsEmrPatient_VO)(value);
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        private partial class clsPrintLine133 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// Admission-route data. Element 0 is printed in the check box, so the array must hold
            /// at least one non-null element before printing, or the draw throws.
            /// </summary>
            object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine133()
            {
                // Unlike the other rows, this rich-text context uses 11-point type, while the
                // drawing below uses the 10.5-point m_fotPrintFont.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", (float)11));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    // The route value is drawn only inside the title branch, so with
                    // s_blnPrintTitle false this row draws nothing but still advances Y by 6.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32, p_intPosY);

                }

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = gUnit;
            }

        }
        #endregion
    }
}
