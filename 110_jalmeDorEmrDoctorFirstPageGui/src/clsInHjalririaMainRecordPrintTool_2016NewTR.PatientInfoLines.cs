/*
 * Lays out the patient basic-information rows of a printed inpatient front-page record, one nested
 * line class per form row. A caller gives each line class its data through the m_ObjPrintLineInfo
 * setter, either a patient value object or an object array whose element order that class defines.
 * It then calls m_mthPrintNextLine, which draws the row's labels, underlines and boxes when
 * s_blnPrintTitle is true, draws the patient values at fixed x positions on top, and advances the
 * caller's y position by a fixed step. Each draw sets m_blnHaveMoreLine to false, so the row
 * reports that it has no further line, and m_mthReset sets it back to true. Most row classes
 * switch the Graphics to millimetre units while drawing and restore the previous unit before
 * returning. The static fields at the top are shared by the whole tool and all its nested classes.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        /// <summary>
        /// These positions and counters are static, so every instance of the tool shares one copy
        /// and the values persist between print runs in the same process.
        /// </summary>
        public static int m_intLeftX = 10;
        public static int m_intRightX = 200;
        public static int m_intPosY = 0;

        public static int m_intRows = 0;
        public static bool ChangeDept = false;
        public static int m_intCurrentIndex = 0;
        public static int m_intOthers = 0;
        public static int m_intOtherRow = 0;
        /// <summary>
        /// Read by every row class here: when false, only the patient values are drawn, with no
        /// label text, underlines or boxes around them.
        /// </summary>
        private static bool s_blnPrintTitle = true;//界面打印时控制是否打印标题
        /// <summary>
        /// Drawn in the infant-age field by clsPrintLine130 when the patient is 12 months old or
        /// older, so the field shows a dash instead of an age.
        /// </summary>
        private static string m_strBlank = "-";
        public static int m_intPages = 1;
        public static int m_intIndex = 0;

        /// <summary>
        /// Shifts a one-character index up by one: "0" gives "1" and "3" gives "4"; any other
        /// string, including null, falls to the default and gives "".
        /// </summary>
        private string ChangeRyqk(string strIndex)
        {
            string strResult = "";
            switch (strIndex)
            {
                case "0":
                    strResult = "1";
                    break;
                case "1":
                    strResult = "2";
                    break;
                case "2":
                    strResult = "3";
                    break;
                case "3":
                    strResult = "4";
                    break;
                default:
                    strResult = "";
                    break;
            }

            return strResult;
        }
        #region 内部类

        #region 打印页面信息类
        /// <summary>
        /// Plain holder of four string fields, one per page-level item described by the field
        /// comments; all four are null until something assigns them.
        /// </summary>
        private class clsEveryRecordPageInfo
        {
            public string m_strModeOfPayment;//医疗付费方式
            public string m_strInsuranceNum;//医疗保险号
            public string m_strTimes;//住次
            public string m_strPatientHistoryNO;//病历号
        }

        protected class clsPrintPageSettingForRecord
        {
            public clsPrintPageSettingForRecord()
            {

            }

            #region 各字段坐标
            /// <summary>
            /// Looks up a print coordinate by item code: 12 gives (90, 13), 13 gives (79, 25), 2
            /// gives (18, 33), and any other code gives (400, 400). Because offset is 0,
            /// subtracting it leaves each x value unchanged.
            /// </summary>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {
                PointF obj;
                float offset = 0;
                switch (p_intItemName)
                { 
                    case 12: 
                        obj = new PointF(90-offset, 13);
                         break;
                    case 13: 
                        obj = new PointF(79-offset, 25);
                         break;
                    case 2: 
                        obj = new PointF(18-offset, 33);
                         break;
                    default:
                        obj = new PointF(400, 400);
                        break;
                }

                return obj;
            }
            #endregion
        }
        #endregion

        #region 病人基本信息Print
        /// <summary>
        /// Row for name, sex, birth date, age and nationality; its data is a single patient value
        /// object.
        /// </summary>
        private class clsPrintLine1 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;

            /// <summary>
            /// A 0.1-wide pen draws the thin underlines and boxes; the font is 10.5 pt SimSun, the
            /// same size as the printed labels.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            public clsPrintLine1()
            {

            }

            /// <summary>
            /// This row does not change PageUnit, so its coordinates use whatever unit the caller's
            /// Graphics already has. With no patient set it draws a blank-form label layout whose
            /// underline positions differ from the filled layout below. With a patient, the
            /// underlines sit under the value positions: name at x 33, sex code at 64, year 107,
            /// month 123, day 131.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objPeople == null)
                {
                    if (s_blnPrintTitle)
                    {
                        // Blank-form variant: label text plus underlines for name and birth date
                        // and a small 3x3 box for the sex code.
                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄       国籍    ", new Font("宋体", 10.5f), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);//姓名
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);//出生年
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 115, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 121, p_intPosY + 4, 131, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);  //"女" 
                    }
                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        // Filled-form variant of the label line. The extra spacing after the name
                        // label leaves room for the name drawn at x 33.
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日   年龄       国籍    ", new Font("宋体", 10.5f), Brushes.Black, 15, p_intPosY);

                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);//姓名
                        p_objGrp.DrawLine(m_pen, 107, p_intPosY + 4, 117, p_intPosY + 4);//出生年
                        p_objGrp.DrawLine(m_pen, 123, p_intPosY + 4, 127, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 131, p_intPosY + 4, 136, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 153, p_intPosY + 4, 165, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 175, p_intPosY + 4, 190, p_intPosY + 4);
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);//"女" 
                    }
                    p_objGrp.DrawString(m_objPeople.m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    // A value of "男" prints code 1. Any other non-empty value prints code 2, and
                    // so does null, because null passes the != "" test and then fails the "男"
                    // test. An empty string instead draws the mark below.
                    if (m_objPeople.m_strSEX_CHR != "")
                    {
                        if (m_objPeople.m_strSEX_CHR == "男")
                        {//"男"
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 64, p_intPosY);//性别
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 64, p_intPosY);//性别
                        }
                    }
                    else
                    {
                        // Start and end points are equal, so this draws a zero-length line at the
                        // sex-code position.
                        p_objGrp.DrawLine(m_pen, 64, p_intPosY + 1.5F, 64, p_intPosY + 1.5F);
                    }
                    // A null or empty birth date string gives DateTime.MinValue, which the check
                    // below treats as no birth date.
                    DateTime dateBirth = string.IsNullOrEmpty(m_objPeople.m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(m_objPeople.m_strBIRTH_DAT);

                    // Age and nationality are drawn only inside this branch, so a patient with no
                    // birth date gets neither printed. A non-empty birth date string that cannot
                    // be parsed makes Convert.ToDateTime throw out of this method, since nothing
                    // here catches it.
                    if (dateBirth != DateTime.MinValue)
                    {
                        #region 日期信息
                        p_objGrp.DrawString(dateBirth.Year.ToString(), m_fotPrintFont, Brushes.Black, 107, p_intPosY);
                        p_objGrp.DrawString(dateBirth.Month.ToString(), m_fotPrintFont, Brushes.Black, 123, p_intPosY);
                        p_objGrp.DrawString(dateBirth.Day.ToString(), m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                        // The age text uses a smaller 9 pt font than the other values.
                        p_objGrp.DrawString(m_objPeople.m_strAGELONG_CHR, new Font("宋体", 9F), Brushes.Black, 153, p_intPosY);
                        // A null nationality is replaced with "" before drawing.
                        p_objGrp.DrawString((m_objPeople.m_strNATIONALITY_VCHR == null ? "" : m_objPeople.m_strNATIONALITY_VCHR), m_fotPrintFont, Brushes.Black, 176, p_intPosY);
                        #endregion
                    }
                }

                // Advances by a fixed 7 units whatever was drawn, then signals that this row has
                // no further line.
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Sets m_blnHaveMoreLine back to true so the row can be printed again on a new pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The setter stores the value only in m_objPeople; the getter reads the inherited
            /// m_objPrintLineInfo.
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
                    // value of another type throws InvalidCastException at the cast.
                    if (value != null)
                    {
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        #endregion

        #region 继续输入12
        /// <summary>
        /// Row for infant age and newborn birth and admission weights. Its data is an object array
        /// of at least four items: [0] birth date, [1] age text, [2] birth weight and [3] admission
        /// weight.
        /// </summary>
        private class clsPrintLine130 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {

            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            object[] m_objDataArr = null;
            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine130()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The old unit is saved so it can be restored at the end; between these points all
                // coordinates and the 6-unit step are in millimetres.
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（年龄不足1周岁的） 年龄                 新生儿出生体重        克       新生儿入院体重       克", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 90, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);
                }
                // Without a data array only the labels are drawn (when titles are on); the y
                // position still advances.
                if (m_objDataArr != null)
                {

                    #region 按照生日纠正年龄
                    // Any exception in the age block is swallowed, whether from a null first
                    // element or an unparseable date. The age field is then left empty, and the
                    // weights below, outside the try, are still drawn.
                    try
                    {
                        DateTime dateBirth = Convert.ToDateTime(m_objDataArr[0].ToString());
                        if (dateBirth != DateTime.MinValue)
                        {//计算年龄 
                            int iAgeYear;
                            // Gives the age in completed months. For example, birth in month 3,
                            // day 20 of some year, and today in month 2, day 10 of the next year:
                            // 12 + 2 - 3 = 11, and the day difference of -10 is negative, so the
                            // result drops to 10.
                            iAgeYear = DateTime.Now.Year * 12 + DateTime.Now.Month - dateBirth.Year * 12 - dateBirth.Month;
                            if ((DateTime.Now.Day - dateBirth.Day) < 0)
                            {
                                iAgeYear--;
                            }
                            // Under 12 months the age text from element [1] is printed; a patient
                            // of 12 months or more gets the dash from m_strBlank instead.
                            if (iAgeYear < 12)
                            {
                                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 65, p_intPosY);
                            }
                            else
                            {
                                p_objGrp.DrawString(m_strBlank, m_fotPrintFont, Brushes.Black, 65, p_intPosY);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                    #endregion

                    // The weights are printed as the elements' ToString text with no unit added.
                    // The label line already carries the gram unit after each underline.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 120, p_intPosY);//新生儿出生体重
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 180, p_intPosY);//新生儿入院体重

                }
                // Advances by 6 mm, then restores the caller's unit so later drawing is not left
                // in millimetres.
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        // The array is stored as given; element count and types are checked only
                        // when the row is drawn.
                        this.m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 出生地13
        /// <summary>
        /// Row for birthplace and native place. The drawn values come from the patient object's
        /// BIRTHPLACE and NATIVEPLACE fields.
        /// </summary>
        private class clsPrintLine2 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private string m_strBirthPlace = "";
            private string strProv = "";
            private string strCity = "";
            private string strCoun = "";
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine2()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The labels use runs of underscores in the text itself instead of drawn
                    // lines, so the underline lengths follow the font's character widths.
                    p_objGrp.DrawString("出生地____________________________________  籍贯_________________________________________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 115, p_intPosY);
                }
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        // Expects an array with the text at [0], stored via ToString, and the
                        // patient at [1]. A null at [0] throws, and a non-patient at [1] throws
                        // InvalidCastException.
                        object[] objData = (object[])value;
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)objData[1];
                        this.m_strBirthPlace = objData[0].ToString();
                    }
                }
            }
        }
        #endregion

        #region 身份证等30
        /// <summary>
        /// Row for ID number, occupation and marital status; its data is a single patient value
        /// object.
        /// </summary>
        private class clsPrintLine131 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {

            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1F);

            public clsPrintLine131()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The label includes the marital-status legend, and the box drawn at x 128 is
                    // where the chosen code digit is printed.
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, p_intPosY);//身份证号码
                    Font m_fotPrintFont2 = m_fotPrintFont;
                    RectangleF rectF = new RectangleF(73, p_intPosY - 2, 45, 35);
                    StringFormat strFormat = new StringFormat();
                    // The occupation's length picks the layout. 12 to 15 characters use 8 pt in a
                    // 45 x 35 mm rectangle at x 73, so the text can wrap. Over 15 characters use
                    // the same rectangle but start 2 mm higher, leaving room for more wrapped
                    // lines. Up to 11 characters use the normal font on one line at x 75. For
                    // example, a 14-character occupation takes the first branch.
                    if (m_objPeople.m_strOCCUPATION_VCHR.Length > 11 && m_objPeople.m_strOCCUPATION_VCHR.Length < 16)
                    {
                        m_fotPrintFont2 = new Font("宋体", 8f);
                        rectF = new RectangleF(73, p_intPosY, 45, 35);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont2, Brushes.Black, rectF, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else if (m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                    {
                        m_fotPrintFont2 = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont2, Brushes.Black, rectF, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, p_intPosY);//职业
                    }
                    // Only the first character decides the code: 未 gives 1, 已 gives 2, 丧 gives 3,
                    // 离 gives 4, and anything else gives 9. This matches the printed legend, where
                    // 3 is widowed and 4 is divorced, even though the checks run in a different
                    // order.
                    if (m_objPeople.m_strMARRIED_CHR != "")
                    {
                        string s = m_objPeople.m_strMARRIED_CHR.Substring(0, 1);
                        if (s == "未")
                        {//婚姻状况
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (s == "已")
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (s == "离")
                        {
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                        else if (s == "丧")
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
                        // An empty marital status draws a short horizontal line across the 3 mm
                        // box at mid-height instead of a digit.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 1.5F, 131, p_intPosY + 1.5F);
                    }
                    
                }
                
                // Advances by 7 mm, one more than the single-line rows, and restores the caller's
                // page unit.
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        #endregion

        #region 现住址14
        /// <summary>
        /// Row for current address, phone and postcode; its data is a single patient value object.
        /// </summary>
        private class clsPrintLine132 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {

            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine132()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The three underlines run from x 28 to 121, 129 to 160 and 169 to 190 mm. The
                    // values below start just inside each underline.
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);

                }
                if (m_objPeople != null)
                {
                    // The address is drawn on one line with no wrapping, so long text can run past
                    // its underline into the phone field.
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                }
                // Advances by a fixed 6 mm.
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        #endregion

        #region 户口地址15
        /// <summary>
        /// Row for registered address and its postcode; its data is a single patient value object.
        /// </summary>
        private class clsPrintLine4 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine4()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("户口地址                                                                      邮编              ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // One long underline covers the address field from x 31 to 160 mm, and a
                    // second covers the postcode.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (m_objPeople != null)
                {
                    // The postcode is drawn before the address; both are drawn in the same pass,
                    // so the order does not change the output.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                // Advances by a fixed 6 mm and restores the caller's page unit.
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;

            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        #endregion

        #region 工作单位16
        /// <summary>
        /// Row for employer and work address, work phone and postcode; its data is a single patient
        /// value object.
        /// </summary>
        private class clsPrintLine3 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            public clsPrintLine3()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldGraphicsUnit = p_objGrp.PageUnit;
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
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, p_intPosY);
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, p_intPosY);
                    // The font and rectangle start with default values that only the long-text
                    // branch below replaces.
                    Font font = m_fotPrintFont;
                    RectangleF rectF = new RectangleF(44, p_intPosY, 80, 30);
                    StringFormat strFormat = new StringFormat();
                    // Employer and office address are joined with a full-width semicolon. If their
                    // combined length is over 20 characters, the text is drawn at 8 pt in an 85 x
                    // 35 mm rectangle starting 2 mm higher, so it can wrap; otherwise it is drawn
                    // at normal size on one line at x 42. For example, 8 + 15 = 23 characters take
                    // the small-font branch. A null in either field throws here.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length + m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 20)
                    {
                        font = new Font("宋体", 8f);
                        rectF = new RectangleF(42, p_intPosY - 2, 85, 35);
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR+"；"+m_objPeople.m_strOFFICEADDRESS_VCHR, font, Brushes.Black, rectF, strFormat);
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR+"；"+m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 42, p_intPosY);
                    }
                }
                // Advances by 7 mm, then clears the more-lines flag and restores the caller's page
                // unit.
                p_intPosY += 7;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldGraphicsUnit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        this.m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        #endregion

        #region 联系人17
        private partial class clsPrintLine5 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Same field set as the other patient-based rows: a rich-text context, the 10.5 pt
            /// font, the patient and a thin pen.
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);

            jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objPeople;
            Pen m_pen = new Pen(Brushes.Black, 0.1F);
            /// <summary>
            /// Builds the rich-text context with black 10.5 pt SimSun, the same settings as the
            /// other row classes.
            /// </summary>
            public clsPrintLine5()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
        }
        #endregion

        #endregion
    }
}
