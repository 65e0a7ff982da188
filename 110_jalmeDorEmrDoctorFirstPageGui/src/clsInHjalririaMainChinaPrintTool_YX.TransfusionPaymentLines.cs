/*
 * Draws the blood-type, transfusion, consultation, nursing-level and payment-method rows of a
 * printed record, and the frame of later pages. Every nested print line follows one pattern: it
 * checks the incoming Y against a page limit, and if the row will not fit it pushes Y to 1000,
 * bumps the shared page counter and returns. Otherwise it puts the row's Y into the shared static
 * m_intPosY, draws the fixed caption and rule if titles are on, draws its data values and marks
 * itself finished. The rows share static state on the outer class (m_intPages, m_intIndex,
 * m_intPosY, s_blnPrintTitle), so their order and the resets in the last two lines matter.
 */
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using jalmeDor.Emr.ValueObject.Emr_PatiList;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject.Emr_PatiVisitInfo;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject.EMR_Base;
using jalmeDor.Emr.ValueObject.Emr_CisHistory;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : infPrintRecord
    {
        #region enum
        /// <summary>
        /// Layout constants for the printed frame. As members of an int-backed enum they need an
        /// explicit cast wherever they are used as coordinates. The print lines below use literal
        /// coordinates and m_intLeftX/m_intRightX, not these members.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 框的顶部Y起始坐标，即第一行
            /// </summary>
            TopY = 260,
            /// <summary>
            /// Every member has an explicit value, so inserting or reordering members changes no
            /// existing value. Duplicates such as RowStep and RowStep1 (both 6) are legal in a C#
            /// enum. BottomY evaluates to 268 + 856 = 1124.
            /// </summary>
            TopY1 = 41,
            TopY2 = 73,
            /// <summary>
            /// 框的底部Y坐标，即最后一行
            /// </summary>
            BottomY = 268 + 856,
            /// <summary>
            /// 框的底部的线的偏移
            /// </summary>
            BottomLineShift = 15,
            /// <summary>
            /// 一个全角字符的距离
            /// </summary>
            SmallRowStep = 20,
            /// <summary>
            /// 框的左边起始X坐标
            /// </summary>
            LeftX = 15,
            LeftX1 = 10,
            /// <summary>
            /// 框的右边起始X坐标
            /// </summary>
            RightX = 197,
            RightX1 = 200,

            /// <summary>
            /// 第二列数据的列坐标标志位
            /// </summary>
            ColumnsMark1 = 35,
             
            /// <summary>
            /// 复选框相对数字下标的偏移量
            /// </summary>
            CheckShift = 15,

            /// <summary>
            /// 行步数
            /// </summary>
            RowStep = 6,
            /// <summary>
            /// RowStep1 equals RowStep. The print lines below hard-code the same 6 as the gap
            /// between stacked rows instead of reading either member.
            /// </summary>
            RowStep1 = 6,

            /// <summary>
            /// 一个框中的行数
            /// </summary>
            RowLinesNum = 32
        }

        /// <summary>
        /// Item identifiers with implicit values counted from 0 in declaration order, mostly a
        /// title entry followed by its value entry. Inserting or moving a member renumbers
        /// everything after it, so code that stores or compares these as integers must change with
        /// it.
        /// </summary>
        enum enmItemDefination
        {
            //医院编号
            InPatientID_Title,
            InPatientID,
            //姓名
            Name_Title,
            /// <summary>
            /// Name_Title2 sits between the title and the value, so Name_Title is 2, Name_Title2 is
            /// 3 and Name is 4. A strict title/value pairing would have given Name 3.
            /// </summary>
            Name_Title2,
            Name,
            //性别
            Sex_Title,
            Sex,
            //年龄
            Age_Title,
            Age,
            //科室
            Dept_Name_Title,
            Dept_Name,
            //床号
            BedNo_Title,
            BedNo,
            //页标
            Page_HjalririaName,
            /// <summary>
            /// The page-label group breaks the title/value pattern: Page_HjalririaName to
            /// Page_Count run from 13 to 18, then the print-date pair takes 19 and 20, so
            /// Print_Date is the last value at 20.
            /// </summary>
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date
        }
        #endregion
        #region   打印第一页（第二张）
        private partial class clsPrintLine124 : clsPrintLineBase
        {
            /// <summary>
            /// Font and pen are created once per instance and reused on every call. The pen is 0.1
            /// units wide and is used for the rules and the checkbox outlines.
            /// </summary>
            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Draws the blood-type, Rh and reaction row 31 units below the incoming Y. p_intPosY
            /// is written only on a page break. On a normal pass the row's Y goes into the shared
            /// static m_intPosY and p_intPosY is left as it came in.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Page-break test: with p_intPosY = 242, 242 + 31 = 273 reaches the limit and the
                // row is deferred, while at 241 it prints at 272. The same 31 is tested even when
                // the stacked layout below would put the row somewhere else.
                if (p_intPosY + 31 >= 273)
                {
                    // Returning before m_blnHaveMoreLine is cleared leaves the line unfinished.
                    // The 1000 written back through ref lies beyond every limit tested in this
                    // file (273 to 293), and m_intPages counts the break.
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                // Once more than two pages are counted, rows stack from the base Y by the shared
                // m_intIndex instead of a fixed offset. With p_intPosY = 20 and m_intIndex = 3 the
                // row lands at 38 and the index becomes 4. In this file only
                // clsPrintLine129.m_mthReset sets the index back to 0.
                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Fixed layout for the early pages: 31 here, then 37, 43, 49, 55 and 61 in the
                    // following lines, so consecutive rows sit 6 units apart.
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 31;
                }
                // s_blnPrintTitle decides whether the static caption, box outlines and top rule
                // are drawn. The data values below are printed either way, so with the flag off
                // only the filled-in values appear.
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("血型   1.A  2.B 3.AB 4.O 5.其他               Rh   1.阴 2.阳 3.未查  输血反应", m_fotPrintFont, Brushes.Black, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 5, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                    // Three 3x3 boxes at m_intLeftX+16, +99 and +153. The three data values below
                    // are drawn at the same X offsets, so each value lands on its box.
                    p_objGrp.DrawRectangle(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 16, clsInHjalririaMainChinaPrintTool_YX.m_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 153, clsInHjalririaMainChinaPrintTool_YX.m_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 99, clsInHjalririaMainChinaPrintTool_YX.m_intPosY, 3, 3);

                    // The reaction choices use a smaller 8-point font, created anew on each call.
                    // They start at m_intLeftX+156, just right of the third box.
                    p_objGrp.DrawString("1.有 2.无 3.未输血", new Font("SimSun", 8.0f), Brushes.Black, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 156, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                    //上横线
                    p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1, 197, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1);
                }

                // An empty first value draws a short diagonal from (m_intLeftX+19, Y) to
                // (m_intLeftX+16, Y+3) across the first box instead of text. A null element throws
                // NullReferenceException at its ToString call. An array with fewer than three
                // elements throws IndexOutOfRangeException when the missing index is read.
                if (m_objDataArr[0].ToString() == "")
                {
                    //清除打印的选项
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 19, clsInHjalririaMainChinaPrintTool_YX.m_intPosY, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 16, clsInHjalririaMainChinaPrintTool_YX.m_intPosY + 3);


                }
                else
                {

                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                            clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 16, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                                clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 99, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                            clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 153, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                // Clearing m_blnHaveMoreLine marks this single-row line as done. m_mthReset sets
                // it back to true for another pass.
                m_blnHaveMoreLine = false;

            }




            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The setter casts a non-null value to object[] and stores it in m_objDataArr; any
            /// other type throws InvalidCastException, and null keeps the previous array. The
            /// getter returns m_objPrintLineInfo, which this setter never writes.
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
                        m_objDataArr = (object[])value;
                    }
                }
            }

        }
        private class clsPrintLine125 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the values drawn into the transfusion row. It is filled only through the
            /// m_ObjPrintLineInfo setter, so printing before that setter runs dereferences null.
            /// </summary>
            object[] m_objDataArr;

            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Same break test with a 37-unit offset: the row prints only while p_intPosY is
                // 235 or less, since 236 + 37 reaches 273.
                if (p_intPosY + 37 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 37;
                }
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    // The caption leaves blank gaps after each blood product. Values [0] to [4]
                    // are drawn at m_intLeftX+41, +79, +112, +140 and +170, so changing the
                    // caption's spacing means moving those offsets as well.
                    p_objGrp.DrawString("输血品种 1.红细胞      单位  2.血小板     袋   3.血浆        ml 4.全血       ml 5.其他    ml", m_fotPrintFont, Brushes.Black, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 5, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                    //上横线
                    p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1, 197, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1);
                }


                // All five indexes are read unconditionally, so the array needs at least five
                // non-null elements. An empty string prints nothing at its slot.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                                 clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 41, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                                clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 79, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                                clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 112, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black,
                                clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 140, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black,
                                clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 170, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                m_blnHaveMoreLine = false;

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

        }
        private class clsPrintLine126 : clsPrintLineBase
        {
            object[] m_objDataArr;

            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Offset 43 against limit 273 means the row prints only while p_intPosY is 229 or
            /// less.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 43 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 43;
                }
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    // Unlike the two rows above, this caption and its six values use absolute X
                    // positions (13 for the caption, 33 to 189 for the values) instead of offsets
                    // from m_intLeftX. They do not move when the left margin changes.
                    p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日",
                                                      m_fotPrintFont, Brushes.Black, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                    //上横线
                    p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1,
                                    197, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1);
                }

                //横坐标起点
                //院际
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                                33, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                //远程
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                                67, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                //1级
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black,
                                111, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                //2级
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black,
                                140, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                //3级
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black,
                                165, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                //4级
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black,
                                189, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                m_blnHaveMoreLine = false;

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

        }


        private class clsPrintLine127 : clsPrintLineBase
        {
            object[] m_objDataArr;

            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Offset 49 against limit 273 allows p_intPosY up to 223 before the row is deferred.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (p_intPosY + 49 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 49;
                }
                //5 重症监护  _小时   6.特殊护理  _ 日
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    // The caption starts at absolute X 14 and its two values at 36 and 83. Only
                    // two elements are read, so a longer array is accepted and its extra entries
                    // are ignored.
                    p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日",
                                                      m_fotPrintFont, Brushes.Black, 14, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                    //上横线
                    p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1,
                                    197, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1);
                }

                //横坐标起点
                //5 重症监护
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black,
                                36, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                //6 特殊护理
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black,
                                83, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                m_blnHaveMoreLine = false;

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

        }
        #endregion

        #region 打印第三页

        /// <summary>
        /// Draws only the payment-method legend. It carries no data, and its property setter
        /// discards any value assigned.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // This row tests against 288 rather than 273. With offset 55 it prints while
                // p_intPosY is at most 232, since 233 + 55 reaches 288.
                if (p_intPosY + 55 >= 288)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 55;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    // The replacement 8-point font is stored in the field, so it stays in use on
                    // every later call on this instance, including after m_mthReset.
                    m_fotPrintFont = new Font("", 8.0f);
                    p_objGrp.DrawString("说明： 医疗付款方式 1、社会基本保险（补充保险、特大病保险）2、商业保险 3、自费医疗 4、公费医疗 5、 大病统筹 6、其他", m_fotPrintFont,
                                        Brushes.Black, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 1, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);

                        //上横线
                        p_objGrp.DrawLine(m_pen, 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1, 197, clsInHjalririaMainChinaPrintTool_YX.m_intPosY - 1);
                    
                }
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Besides re-arming the line, this puts the shared page counter back to 1. That turns
            /// the stacked layout (m_intPages &gt; 2) off for every print line until two more page
            /// breaks are counted.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                clsInHjalririaMainChinaPrintTool_YX.m_intPages = 1;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set { }
            }

        }

        private class clsPrintLine129 : clsPrintLineBase
        {

            System.Drawing.Font m_fotPrintFont = new Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Limit 293 with offset 61 allows p_intPosY up to 231, since 232 + 61 reaches 293.
                if (p_intPosY + 61 >= 293)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }
                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    clsInHjalririaMainChinaPrintTool_YX.m_intPosY = p_intPosY + 61;
                }
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)
                {
                    // The caption starts at m_intLeftX+13 and, unlike the earlier rows, gets no
                    // top rule.
                    p_objGrp.DrawString("大病统筹 6、其他   住院费用总计   凡可有计算机提供住院费用清单的，住院首页中可不填 ",
                                m_fotPrintFont, Brushes.Black, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX + 13, clsInHjalririaMainChinaPrintTool_YX.m_intPosY);
                }

                // On stacked pages this draws the four sides of a frame from (m_intLeftX, 16) to
                // (m_intRightX, 276). The frame uses fixed Y values, independent of m_intPosY, and
                // is drawn whether or not titles are on.
                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    //画框
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX, 16, clsInHjalririaMainChinaPrintTool_YX.m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intRightX, 16, clsInHjalririaMainChinaPrintTool_YX.m_intRightX, 276);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX, 16, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX, 276);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainChinaPrintTool_YX.m_intLeftX, 276, clsInHjalririaMainChinaPrintTool_YX.m_intRightX, 276);
                }

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Resets m_intIndex to 0, so stacked rows on the next pass start again at the base Y.
            /// m_intPages is reset separately, by clsPrintLine128.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                clsInHjalririaMainChinaPrintTool_YX.m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set { }
            }
        }
        #endregion
    }
}
