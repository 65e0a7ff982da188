/*
 * Draws the patient identity block of the inpatient record front page with GDI+. It does this
 * through nested line printers derived from clsPrintLineBase: each takes its data through
 * m_ObjPrintLineInfo and draws one form row when m_mthPrintNextLine is called. A row draws its
 * labels, underlines and tick boxes only while the static flag s_blnPrintTitle is true, then draws
 * the patient values over them. It then moves the Y passed by reference down and clears
 * m_blnHaveMoreLine, so it prints once until m_mthReset sets the flag again. Most rows switch the
 * Graphics to millimeters and restore the caller's unit before returning, and several jump to a
 * fixed Y when titles print, so their place does not depend on the rows before them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 病历打印准备和流程控制。预留出来给所有病历可能的控制动作挂角
    /// 动作包括：准备打印、打印、打印完成
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {


       
        #region 静态变量（包括静态常量）
        /// <summary>
        /// These fields are static, so one value is shared by every instance of the print tool and
        /// keeps its value from one print job to the next until some code assigns it again.
        /// </summary>
        public static int m_intLeftX = 10;           //行的左起点
        public static int m_intRightX = 200;         //行的右终点。也就是垂直划折线的x小标起始、终点（左右一致）
        public static int m_intPosY = 0;             //行的位置
        public static int m_intRows = 0;             //行的数量，也就是垂直方向折线的Y小标
        public static bool ChangeDept = false;       //是否转科标记
        public static int m_intCurrentIndex = 0;       //当前要打印的科别记录
        public static int m_intCurrentIndex1 = 0;       //当前要打印的科别记录
        public static int m_intOthers = 0;           //本次已打印记录份数
        public static int m_intOtherRow = 0;         //附页中第几行是要打印的
        public static int m_intPages = 1;            //页数
        public static int m_intIndex = 0;
        #endregion
        #region 静态辅助方法
        /// <summary>
        /// Every line printer in this file reads this flag. When it is true, a row draws its form
        /// labels, underlines and boxes as well as the values. When it is false, a row draws only
        /// the values, and the rows that would otherwise jump to a fixed Y keep the Y they are
        /// given.
        /// </summary>
        static bool s_blnPrintTitle = true;          //要不要打印第一份的“姓名：”之类的标题

        #region 记录打印页面的辅助信息（用于打印不同科室时用的）
        /// <summary>
        /// Holds the payment mode, insurance number, admission count and case number as plain
        /// strings for one record page.
        /// </summary>
        class clsEveryRecordPageInfo
        {
            //付款方式
            public string m_strModeOfPayment;
            //医保号
            public string m_strInsuranceNum;
            //住院次数
            public string m_strTimes;
            //病案号
            public string m_strPatientHistoryNO;
        }
        #endregion

        #region 病历打印页面坐标 对象 相对于A4纸左上角计算 m_pntPrintPoint 左X为零 上Y为零

        /// <summary>
        /// 病历打印页面坐标
        /// </summary>
        protected class clsPrintPageSettingForRecord
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintPageSettingForRecord()
            {
               
            }

            /// <param name="p_intItemName">打印项 数字</param>
            public PointF m_getCoordinatePoint(int p_intItemName)
            {

                // tly is a constant zero offset taken from each X, so the points returned are
                // exactly the literal values in the cases below.
                float tly = 0f;

                // Maps an item number to a fixed point: 12 gives (90, 13), 13 gives (79, 25) and 2
                // gives (18, 33). Any other number falls to the default and gets (400, 400).
                switch (p_intItemName)
                {
                    case 12:
                        return new PointF(90f - tly, 13f);
                    case 13:
                        return new PointF(79f - tly, 25f);
                    case 2:
                        return new PointF(18f - tly, 33f);
                    default:
                        return new PointF(400f, 400f);
                }
            }
        }
        #endregion

        #region 基本信息
        /// <summary>
        /// 首页打印行（姓名 性别 出生日期 年龄）
        /// </summary>
        class clsPrintLine1 : clsPrintLineBase
        {
            /// <summary>
            /// Set only through m_ObjPrintLineInfo. It stays null until a non-null patient is
            /// assigned, and while it is null the print method takes the blank-form branch.
            /// </summary>
            clsEmrPatient_VO m_objPeople;

            /// <summary>
            /// Thin pen used for every underline and tick box in this row.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            /// <summary>
            /// Font for the patient values. The label strings create a new 10.5-point font on each
            /// call instead of using this one.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5F);


            #region 构造函数
            public clsPrintLine1()
                : base()
            {
                
            }
            #endregion
            #region infPrintLine的实现
            /// <summary>
            /// Unlike the other rows here, this one never changes PageUnit, so its coordinates are
            /// in whatever unit the caller has set. It also prints at the Y it receives, without
            /// pinning itself.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                // The blank-form branch and the filled-in branch use label strings with different
                // spacing, so their underlines sit at different X values; for example, the name
                // underline ends at 43 here and at 53 below.
                if (m_objPeople == null)
                {

                    if (s_blnPrintTitle)
                    {

                        p_objGrp.DrawString("姓名           性别    1.男 2.女   出生日期     年   月    日       年龄            （Y/M/D）", new Font("宋体", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 43, p_intPosY + 4);//姓名
                        p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 95, p_intPosY + 4);//出生年
                        p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 107, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 111, p_intPosY + 4, 119, p_intPosY + 4);
                        // A 3-by-3 tick box at x 52, under the sex options of the blank-form
                        // label.
                        p_objGrp.DrawRectangle(m_pen, 52, p_intPosY, 3, 3);                       
                    }

                }
                else
                {
                    if (s_blnPrintTitle)
                    {
                        // The wider spacing of this label leaves room for the values drawn
                        // afterwards: the name at x 33 and the birth year, month and day at x 107,
                        // 123 and 133.
                        p_objGrp.DrawString("姓名                 性别   1.男 2.女   出生日期      年   月   日     年龄          （Y/M/D）", new Font("宋体", 10.5F), Brushes.Black, 15, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 107, p_intPosY + 4, 117, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 123, p_intPosY + 4, 127, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 131, p_intPosY + 4, 136, p_intPosY + 4);
                        p_objGrp.DrawLine(m_pen, 158, p_intPosY + 4, 177, p_intPosY + 4);
                        // This box at x 64 lines up with the X where the sex digit is drawn below.
                        p_objGrp.DrawRectangle(m_pen, 64, p_intPosY, 3, 3);                       
                    }

                    // At runtime the stored patient must be both a clsEmrPatientBaseInfo_VO and a
                    // clsEmrInBedPatient_VO; if it is not, these casts throw InvalidCastException.
                    p_objGrp.DrawString(((clsEmrPatientBaseInfo_VO)m_objPeople).m_strLASTNAME_VCHR, m_fotPrintFont, Brushes.Black, 33, p_intPosY);//姓名
                    // Any non-empty sex other than exactly "男" prints 2, so "女" and an unexpected
                    // value such as "M" both give 2.
                    if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR != "")
                    {
                        if (((clsEmrInBedPatient_VO)m_objPeople).m_strSEX_CHR == "男")
                        {
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 64, p_intPosY);//男
                        }
                        else
                        {
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 64, p_intPosY);//女
                        }
                    }
                    else
                    {
                        // When the sex is empty, this draws a line that starts and ends at the
                        // same point, (64, Y+1.5), instead of a digit.
                        p_objGrp.DrawLine(m_pen, 64, p_intPosY + 1.5F, 64, p_intPosY + 1.5F);
                    }
                    //出生日期
                    DateTime dtBirth = string.IsNullOrEmpty(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT) ? DateTime.MinValue : Convert.ToDateTime(((clsEmrInBedPatient_VO)m_objPeople).m_strBIRTH_DAT);                   
                    // A null or empty birth string becomes DateTime.MinValue, which skips the
                    // year, month, day and age. A non-empty string that Convert.ToDateTime can't
                    // parse throws FormatException. For example, "1980-03-07" prints 1980, 3 and
                    // 7, with no leading zeros.
                    if (dtBirth != DateTime.MinValue)
                    {
                        p_objGrp.DrawString(dtBirth.Year.ToString(), m_fotPrintFont, Brushes.Black, 107, p_intPosY);//年
                        p_objGrp.DrawString(dtBirth.Month.ToString(), m_fotPrintFont, Brushes.Black, 123, p_intPosY);//月
                        p_objGrp.DrawString(dtBirth.Day.ToString(), m_fotPrintFont, Brushes.Black, 133, p_intPosY);//日
                        // The age text is printed exactly as stored, in a smaller 8-point font,
                        // and only when a birth date exists.
                        p_objGrp.DrawString(((clsEmrInBedPatient_VO)m_objPeople).m_strAGELONG_CHR, new Font("宋体", 8), Brushes.Black, 160, p_intPosY);//年龄
                    }
                }
                // Moves the caller's Y down by 7 and clears m_blnHaveMoreLine, so this row prints
                // once per pass until m_mthReset runs.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;

            }

            /// <summary>
            /// Re-arms the row so that the next print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null assignment is ignored and leaves any earlier patient in place. A
                    // non-null value that is not a clsEmrPatient_VO throws on the cast.
                    if (value != null)
                    {
                        m_objPeople = (clsEmrPatient_VO)value;
                    }
                }
            }
            #endregion
        }

        #endregion

        #region 基本信息
        /// <summary>
        /// 首页打印行（国籍 民族 新生儿出生体重 新生儿入院体重）
        /// </summary>
        class clsPrintLine130 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Must hold at least four entries, read by index 0 to 3: nationality, ethnicity,
            /// newborn birth weight and newborn admission weight. Until a value is assigned it
            /// stays null and no values are drawn.
            /// </summary>
            object[] m_objDataArr=null;
            Font m_fotPrintFont = new Font("宋体", 10.5F);

            Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            clsEmrPatient_VO m_objPeople;

            #region 构造函数
            public clsPrintLine130()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                // Saves the caller's page unit so it can be restored at the end. Every coordinate
                // in this row is in millimeters.
                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // With titles on, the row is pinned at 46 mm from the top whatever Y comes in.
                    // With titles off, it prints at the incoming Y.
                    p_intPosY = 46;
                    p_objGrp.DrawString("国籍                 民族               新生儿出生体重        克         新生儿入院体重       克", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);
                    p_objGrp.DrawLine(m_pen, 23, p_intPosY + 4, 53, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 90, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 130, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 179, p_intPosY + 4, 190, p_intPosY + 4);

                }
                // Each entry goes through ToString, so a null element, or an array with fewer than
                // four entries, throws here.
                if (m_objDataArr != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 28, (float)p_intPosY);//国籍
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 68, (float)p_intPosY);//民族
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 118, (float)p_intPosY);//新生儿出生体重
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 180, (float)p_intPosY);//新生儿入院体重
                }

                // Moves down 6 mm, so with titles on the next row starts at 52 mm.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                // Restores the saved unit, so drawing the caller does after this row is not left
                // in millimeters.
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的数据数组（可以为空）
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

                        // The value must be an object[]; any other type throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;

                    }
                }
            }
            #endregion
        }

        #endregion

        #region 基本信息
        /// <summary>
        /// 首页打印行（出生地 籍贯）
        /// </summary>
        class clsPrintLine2 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            string m_strBirthPlace = "";
            clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("宋体", 10.5F);


            string strProv = "";
            string strCity = "";
            string strCoun = "";
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);
          

            #region 构造函数
            public clsPrintLine2()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            /// <summary>
            /// Prints in millimeters at the incoming Y without pinning it, so where it lands
            /// depends on the row printed before it. Its labels carry runs of underscores instead
            /// of drawn lines.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
               
                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出生地____________________________________  籍贯_________________________________________", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);
                  
                }
                // Birth place and native place both come from the patient object and are drawn at
                // 28 mm and 115 mm, over the underscore runs.
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strBIRTHPLACE_VCHR, m_fotPrintFont, Brushes.Black, 28, (float)p_intPosY);//出生地
                    p_objGrp.DrawString(m_objPeople.m_strNATIVEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 115, (float)p_intPosY);//籍贯
                }
                
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的数据数组（可以为空）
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
                        // Expects an array of at least two entries: index 1 must be a
                        // clsEmrPatient_VO, and index 0 goes through ToString, so a null there
                        // throws.
                        object[] objInfo = (object[])value;
                        m_objPeople = (clsEmrPatient_VO)objInfo[1];
                        m_strBirthPlace = objInfo[0].ToString();

                    }
                }
            }
            #endregion
        }

        #endregion

        #region 患者其他基本信息
        /// <summary>
        /// 首页打印行（身份证号 职业 婚姻）
        /// </summary>
        class clsPrintLine131 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            clsEmrPatient_VO m_objPeople;

            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            #region 构造函数
            public clsPrintLine131()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            /// <summary>
            /// Prints in millimeters at the incoming Y and later moves it down by 7; this row does
            /// not pin itself.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {       
                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("身份证号                   职业                        婚姻   1.未婚 2.已婚 3.丧偶4.离婚 9.其他", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 65, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 75, p_intPosY + 4, 118, p_intPosY + 4);
                    // Tick box at x 128, where the marital code digit is written.
                    p_objGrp.DrawRectangle(m_pen, 128, p_intPosY, 3, 3);
                }
                if (m_objPeople != null)
                {
                    p_objGrp.DrawString(m_objPeople.m_strIDCARD_CHR, m_fotPrintFont, Brushes.Black, 31, (float)p_intPosY);//身份证号
                    Font f=m_fotPrintFont;
                    // Default box for the longest occupations: 45 wide and 35 tall at x 73, and 2
                    // mm above the row's Y.
                    RectangleF rf = new RectangleF(73, (float)(p_intPosY-2), 45, 35);
                    StringFormat sf=new StringFormat();

                    // Occupation length picks the layout. With 12 to 15 characters the text is 8
                    // point, wrapped in a 45 by 35 box at the row's Y. With more than 15 it is 8
                    // point in the raised default box. With 11 or fewer it uses the normal font at
                    // x 75. For example, a 13-character occupation takes the first branch. The
                    // occupation must not be null, since its Length is read.
                    if(m_objPeople.m_strOCCUPATION_VCHR.Length > 11&&m_objPeople.m_strOCCUPATION_VCHR.Length <16)
                    {
                        f = new Font("宋体", 8);
                        rf = new RectangleF(73, (float)p_intPosY, 45, (float)35);
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, f, Brushes.Black, rf,sf);//职业 
                        sf.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                       else if(m_objPeople.m_strOCCUPATION_VCHR.Length > 15)
                   {
                       f = new Font("宋体", 8);
                       p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, f, Brushes.Black, rf, sf);//职业 
                       sf.FormatFlags = StringFormatFlags.FitBlackBox;
                   }
                       else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strOCCUPATION_VCHR, m_fotPrintFont, Brushes.Black, 75, (float)p_intPosY);//职业 
                    }
                    // The code comes from the first character only: 未 gives 1, 已 gives 2, 丧 gives
                    // 3, 离 gives 4, and anything else gives 9, so "已婚" prints 2. The value must
                    // not be null, or it reaches Substring.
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
                            p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                        }
                    }
                    else
                    {
                        // When the marital status is empty, a short stroke is drawn across the
                        // middle of the box instead of a digit.
                        p_objGrp.DrawLine(m_pen, 128, p_intPosY + 1.5F, 131, p_intPosY + 1.5F);
                    }

                }
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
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
            #endregion
        }

        #endregion

        #region 当前住址
        /// <summary>
        /// 首页打印行（现住址 电话 邮编）
        /// </summary>
        class clsPrintLine132 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("宋体", 10.5F);

            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            #region 构造函数
            public clsPrintLine132()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Pinned at 63 mm when titles print. The spaces in the label string set where
                    // each label lands, and the underlines are drawn at matching X values.
                    p_intPosY = 63;
                    p_objGrp.DrawString("现住址                                                   电话                 邮编              ", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);

                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 4, 121, p_intPosY + 4);// 现住址
                    p_objGrp.DrawLine(m_pen, 129, p_intPosY + 4, 160, p_intPosY + 4);//电话
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编
                }
                if (m_objPeople != null)
                {
                    // Address, phone and postcode are each drawn from a single point, with no
                    // wrapping or smaller font, so long values are not fitted to their underlines.
                    p_objGrp.DrawString(m_objPeople.m_strNowAddress, m_fotPrintFont, Brushes.Black, 29, (float)p_intPosY);//现住址
                    p_objGrp.DrawString(m_objPeople.m_strTelNow, m_fotPrintFont, Brushes.Black, 131, (float)p_intPosY);//电话
                    p_objGrp.DrawString(m_objPeople.m_strNowPC, m_fotPrintFont, Brushes.Black, 173, (float)p_intPosY);//邮编
                }
                // Moves down 6 mm. Rows that pin their own Y, such as the household address row at
                // 67 mm, ignore this value when titles print.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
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
            #endregion
        }

        #endregion

        #region 户口地址
        /// <summary>
        /// 首页打印行（户口地址 邮编）
        /// </summary>
        class clsPrintLine4 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;

            clsEmrPatient_VO m_objPeople;

            Font m_fotPrintFont = new Font("宋体", 10.5F);

            Pen m_pen = new Pen(Brushes.Black, (float)0.1);


            #region 构造函数
            public clsPrintLine4()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {


                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Pinned at 67 mm when titles print, 4 mm below the current-address row.
                    p_intPosY = 67;
                    p_objGrp.DrawString("户口地址                                                                      邮编              ", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 160, p_intPosY + 4);//户口地址
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编
                }
                if (m_objPeople != null)
                {
                    // Draws the household postcode at 173 mm and the household address at 33 mm,
                    // each on a single line with the normal font.
                    p_objGrp.DrawString(m_objPeople.m_strHOMEPC_CHR, m_fotPrintFont, Brushes.Black, 173, (float)p_intPosY);//邮编
                    p_objGrp.DrawString(m_objPeople.m_strRESIDENCEPLACE_VCHR, m_fotPrintFont, Brushes.Black, 33, (float)p_intPosY);//户口地址
                }
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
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
            #endregion
        }

        #endregion

        #region 工作单位及邮编 本人电话
        /// <summary>
        /// 首页打印行（工作单位及地址 单位电话 邮编）
        /// </summary>
        class clsPrintLine3 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            #region 构造函数
            public clsPrintLine3()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Pinned at 72 mm when titles print.
                    p_intPosY = 72;
                    p_objGrp.DrawString("工作单位及地址                                           单位电话             邮编", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);

                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 120, p_intPosY + 4);//工作单位及地址
                    p_objGrp.DrawLine(m_pen, 136, p_intPosY + 4, 160, p_intPosY + 4);//电话
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);//邮编
                }
                if (m_objPeople != null)
                {
                  
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPHONE_VCHR, m_fotPrintFont, Brushes.Black, 137, (float)p_intPosY);//单位电话
                    p_objGrp.DrawString(m_objPeople.m_strOFFICEPC_VCHR, m_fotPrintFont, Brushes.Black, 173, (float)p_intPosY);//单位邮编
                    Font f = m_fotPrintFont;
                    RectangleF rf = new RectangleF(44, (float)p_intPosY, 80, 30);
                    StringFormat sf = new StringFormat();

                    // Employer and office address are joined with a full-width semicolon. If their
                    // combined length is over 20, the text drops to 8 point and wraps in an 85 by
                    // 35 box at (42, Y-2). For example, an 8-character employer plus a
                    // 15-character address totals 23 and takes the small font, while 8 plus 10
                    // stays at 10.5 point on one line at x 42. Neither part may be null, since
                    // both Length values are read.
                    if (m_objPeople.m_strEMPLOYER_VCHR.Length + m_objPeople.m_strOFFICEADDRESS_VCHR.Length > 20)
                    {
                        f = new Font("宋体", 8);
                        rf = new RectangleF(42, (float)p_intPosY, 75, (float)35);
                        rf = new RectangleF(42, (float)(p_intPosY - 2), 85, (float)35);
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, f, Brushes.Black, rf, sf);
                        sf.FormatFlags = StringFormatFlags.FitBlackBox;

                    }
                    else
                    {
                        p_objGrp.DrawString(m_objPeople.m_strEMPLOYER_VCHR + "；" + m_objPeople.m_strOFFICEADDRESS_VCHR, m_fotPrintFont, Brushes.Black, 42, (float)p_intPosY);
                    }                                 
                }
                // Moves down 7 mm, one more than the single-line address rows.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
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
            #endregion
        }

        #endregion

        #region 联系人信息
        /// <summary>
        /// 首页打印行（联系人姓名 关系 地址 电话）
        /// </summary>
        class clsPrintLine5 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            clsEmrPatient_VO m_objPeople;
            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);
            

            #region 构造函数
            public clsPrintLine5()
                : base()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            #endregion
            #region infPrintLine的实现
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit u = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Pinned at 77 mm when titles print.
                    p_intPosY = 77;
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15, (float)p_intPosY);

                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);//联系人姓名
                    p_objGrp.DrawLine(m_pen, 72, p_intPosY + 4, 86, p_intPosY + 4);//关系
                    p_objGrp.DrawLine(m_pen, 96, p_intPosY + 4, 154, p_intPosY + 4);//地址
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);//电话
                }
                if (m_objPeople != null)
                {
                    // Contact name, relation and phone are drawn from single points; only the
                    // address below gets a box layout.
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35, (float)p_intPosY);//联系人姓名
                    p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR, m_fotPrintFont, Brushes.Black, 75, (float)p_intPosY);//关系
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165, (float)p_intPosY);//电话
                    Font f = m_fotPrintFont;
                    // Default layout for the contact address: the normal font in an 80 by 25 box
                    // at x 96. Because the rectangle overload is used, even a short address may
                    // wrap inside this box.
                    RectangleF rf = new RectangleF(96, (float)p_intPosY, 80, 25);
                    StringFormat sf =new StringFormat();

                    // An address over 15 characters drops to 8.5 point in a narrower 60 by 35 box
                    // at x 98, with FitBlackBox set before drawing; an 18-character address, for
                    // example, takes this path. The inner check for more than 19 assigns the same
                    // box, so 16-character and 25-character addresses lay out alike.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        f = new Font("宋体", 8.5F);
                        rf = new RectangleF(98, (float)p_intPosY, 60, (float)35);
                        if(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length >19)
                        {
                            rf = new RectangleF(98, (float)p_intPosY, 60, (float)35);
                        }
                        sf.FormatFlags = StringFormatFlags.FitBlackBox;

                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR, f, Brushes.Black, rf, sf);//地址
                }
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = u;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 要打印的患者对象（可以为空）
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
            #endregion
        }

        #endregion

        #region 未确定（医保号，住院号，（是否住院病人），本次入院次数，病案号）
        /// <summary>
        /// 首页打印行（医保号 住院号 住院次数 病案号）
        /// </summary>
        partial class clsPrintLine133 : clsPrintLineBase
        {

            clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Data array for this row; it starts as null.
            /// </summary>
            object[] m_objDataArr=null;


            Font m_fotPrintFont = new Font("宋体", 10.5F);
            Pen m_pen = new Pen(Brushes.Black, (float)0.1);

            #region 构造函数
            public clsPrintLine133()
                : base()
            {
                // This context uses 11-point text, one size above the 10.5-point font of the other
                // rows.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11F));
            }
            #endregion
          
        }

        #endregion

        #endregion




    }
}
