/*
 * Draws the transfusion, nursing and payment bands near the foot of the first page of an inpatient
 * record printout, with one nested class for each band. Each class's m_mthPrintNextLine works out
 * its row position m_intPosY from the incoming p_intPosY plus a fixed offset, draws the caption
 * text only when s_blnPrintTitle is set, then draws values from the object[] passed in through
 * m_ObjPrintLineInfo. A line is done after one call because it clears m_blnHaveMoreLine, and
 * m_mthReset sets it again for the next pass. The nursing bands also check a limit of 273 and
 * count pages in m_intPages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    //传统样式
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {

        #region 打印配置
        /// <summary>
        /// Item identifiers with explicit values 0 to 24. The leading zeros, as in 08 and 09, are
        /// plain decimal literals in C#, so each member's value equals its written number.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title = 0,
            InPatientID = 01,
            Name_Title = 02,
            Name = 03,
            Sex_Title = 04,
            Sex = 05,
            Age_Title = 06,
            Age = 07,
            Dept_Name_Title = 08,
            Dept_Name = 09,
            BedNo_Title = 10,
            BedNo = 11,
            Title_1 = 12,
            Title_2 = 13,
            Page_HjalririaName = 14,
            Page_Name_Title = 15,
            Page_Title = 16,
            Page_Num = 17,
            Page_Of = 18,
            Page_Count = 19,
            Print_Date_Title = 20,
            Print_Date = 21,
            pageID = 22,
            LineBegin = 23,
            LineEnd = 24
        }

        /// <summary>
        /// Layout constants for the frame and rows. LeftX, CheckShift and BottomLineShift all equal
        /// 15, so converting the value 15 back to a name gives only one of them.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 260,     //线的顶部
            TopY1 = 35,     //外部大方框的顶部
            TopY2 = 70,     //小方框的顶部位置 疾病表方框
            LeftX = 15,
            LeftX1 = 10,    //外部大方框的左边位置
            RightX = 197,
            RightX1 = 200,  //外部大方框的右边位置
            RowStep = 7,    //线的间距
            RowStep1 = 6,   //外部框架线的间距
            SmallRowStep = 20,  //疾病表中方框中的行间距
            RowLinesNum = 32,   //大方框的行数
            ColumnsMark1 = 35,  //大方框外边的列分隔标志
            CheckShift = 15,    //小方框里面的标识偏移
            BottomLineShift = 15, //底部横线偏移
            BottomY = 1147      //底部*号信息的位置
        }

        #endregion        

        #region 区域打印逻辑
       

        #region 输血反应 26 
        private partial class clsPrintLine124 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Fills the blood-type row. The caption is drawn at m_intLeftX + 2, and each coded
            /// value is drawn in bold at the x offset of its blank: 12, 35, 70 and 104.
            /// m_objDataArr must hold at least four elements. A null element, or a code that
            /// matches no branch, leaves its blank empty.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The row sits 37 below the incoming position. p_intPosY itself is not moved here.
                m_intPosY = p_intPosY + 37;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("血型__________Rh___________输血反应__________输液反应__________", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                if (m_objDataArr[0] != null)
                {
                    // Element 0 is a blood-type code, compared after trimming its text. For
                    // example, " 3 " prints AB. Codes 0 to 5 are recognised.
                    if (m_objDataArr[0].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未知", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("A", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("B", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("AB", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "4")
                    {
                        p_objGrp.DrawString("O", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "5")
                    {
                        p_objGrp.DrawString("其他", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 12, m_intPosY);
                    }
                }
                if (m_objDataArr[1] != null)
                {
                    // Element 1 fills the Rh blank: 1 prints 阴 and 2 prints 阳.
                    if (m_objDataArr[1].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("阴", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 35, m_intPosY);                        
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("阳", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 35, m_intPosY);
                    }
                }
                if (m_objDataArr[2] != null)
                {
                    // Elements 2 and 3 use the same 1/2/3 coding for the transfusion and infusion
                    // reaction blanks, printing 有, 无 or 未输.
                    if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("未输", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 70, m_intPosY);
                    }
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "3")
                    {
                        p_objGrp.DrawString("未输", m_fotPrintFontBold, Brushes.Black, m_intLeftX + 104, m_intPosY);
                    }
                }
                // Cleared after one call so the row is printed once per pass.
                m_blnHaveMoreLine = false;               
            }

            /// <summary>
            /// Sets the line up again so the next print pass draws it.
            /// </summary>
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
                    // A null value is ignored and the previous array is kept. Any other value must
                    // be an object[], or the cast throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion
        #region 输血品种 27 
        private class clsPrintLine125 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.10f);

            /// <summary>
            /// Draws five quantities in bold after their labels at offsets 36, 71, 102, 140 and
            /// 172. These values are drawn without null checks, so m_objDataArr must have been set
            /// and must hold five non-null elements, or ToString throws.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Offset 42 here, against 37 for the blood-type row, puts this row one step lower
                // on the form.
                m_intPosY = p_intPosY + 42;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("输血品种:1.红细胞_____单位  2.血小板_____袋   3.血浆________ml   4.全血_______ml   5.其他____ml", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, m_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 36, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 71, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 102, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 140, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFontBold, Brushes.Black, m_intLeftX + 172, m_intPosY);
                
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
        #region 住院分类 28
        private class clsPrintLine126 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.10f);

            /// <summary>
            /// Prints the consultation and nursing-level row, or signals a page break when the row
            /// would reach the limit of 273.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                /********************处理首页页数*****************************/
                if (p_intPosY + 43 >= 273)
                {
                    // Worked limit: if p_intPosY is 230, then 230 + 43 = 273 reaches the limit.
                    // p_intPosY becomes 1000, m_intPages rises by one, and the method returns with
                    // m_blnHaveMoreLine still set, so the row stays pending for a later call. If
                    // p_intPosY is 229, the row prints at 272.
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;                   
                    return;
                }
                else
                {
                    // Past the second page, a step of 6 per call replaces the fixed offset. With
                    // m_intIndex at 0, 1 and 2, the row lands at p_intPosY, +6 and +12.
                    if (m_intPages > 2)//如果是第三页
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex = m_intIndex + 1;
                    }
                    else
                    {
                        m_intPosY = p_intPosY + 43;
                    }
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日", m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                        // A rule one unit above the row, from x 10 to 200, separates it from the
                        // band above.
                        p_objGrp.DrawLine(m_pen, 10, m_intPosY - 1, 200, m_intPosY - 1);
                    }
                    // Six values fill the consultation-count and nursing-level blanks, and each
                    // must be non-null.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 20, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 54, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 127, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 152, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, m_intPosY);
                }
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
        #region 住院分类 29
        private class clsPrintLine127 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.10f);

            /// <summary>
            /// Uses the same page-break and third-page stepping as the nursing-level row, but with
            /// offset 49, for the intensive care hours and special nursing days. Its two values go
            /// at offsets 23 and 70.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                /********************处理首页页数*****************************/
                if (p_intPosY + 49 >= 273)
                {
                    // For example, p_intPosY 224 gives 273 and triggers the break, while 223
                    // prints at 272.
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                else
                {
                    if (m_intPages > 2)//如果是第三页
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex = m_intIndex + 1;
                    }
                    else
                    {
                        m_intPosY = p_intPosY + 49;
                    }
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, m_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, m_intPosY - 1, 200, m_intPosY - 1);
                    }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX +23, m_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 70, m_intPosY);
                }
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
        #region 住院分类 30 
        private class clsPrintLine128 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {       
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.10f);

            /// <summary>
            /// Draws nothing and takes no data, because its setter discards the value. It only runs
            /// the page check and updates m_intPosY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                /********************处理首页页数*****************************/
                if (p_intPosY + 55 >= 273)
                {
                    // The check adds 55, while the non-break position adds 45. For example,
                    // p_intPosY 220 gives 275 and breaks, while 219 gives 274 and also breaks. At
                    // 217 the check gives 272, so m_intPosY becomes 262.
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                    return;
                }
                else
                {
                    if (m_intPages > 2)//如果是第3页
                    {
                        m_intPosY = p_intPosY + 6 * m_intIndex;
                        m_intIndex = m_intIndex + 1;
                    }
                    else
                    {
                        m_intPosY = p_intPosY + 45;                        
                    }                   
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // After this reset, m_intPages starts again from 1, which feeds the third-page
                // test and the printed page number.
                m_intPages = 1;
               
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    
                }
            }
        }
        #endregion
        #region 医疗付款方式与住院费用 31 
        private class clsPrintLine129 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.10f);

            /// <summary>
            /// Prints the payment-method legend as two rows 6 apart, then closes the page frame. It
            /// draws a bottom rule at y 280, side rules at x 10 and 200 from y 50 to 280, and the
            /// page number as -n- from m_intPages at x 105. All of it is drawn only when
            /// s_blnPrintTitle is set, and no data values are printed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                m_intPosY = p_intPosY + 52;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("说明： 医疗付款方式 1、社会基本保险（补充保险、特大病保险）2、商业保险 3、自费医疗 4、公费医疗 5、 ", m_fotPrintFont, Brushes.Black, m_intLeftX, m_intPosY);
                    // Moves down 6 so the second legend line does not overlap the first.
                    m_intPosY = m_intPosY + 6;
                    p_objGrp.DrawString("大病统筹  6、新农合 7、其他   住院费用总计   凡可有计算机提供住院费用清单的，住院首页中可不填  ", m_fotPrintFont, Brushes.Black, m_intLeftX + 10, m_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, 280, 200, 280);
                    p_objGrp.DrawLine(m_pen, 200, 50, 200, 280);
                    p_objGrp.DrawLine(m_pen, 10, 50, 10, 280);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, 280);
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Resetting this line sets m_intIndex back to 0, so third-page stepping starts
                // again at p_intPosY.
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    
                }
            }
        }
        #endregion

        #endregion
    }
}
