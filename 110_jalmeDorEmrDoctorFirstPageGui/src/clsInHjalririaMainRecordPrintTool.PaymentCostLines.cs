/*
 * Draws the four rows of the hospitalization-cost section of the first-page printout and declares
 * the layout enums it uses. Each row class places itself at the caller's y plus its own fixed
 * offset (43, 49, 55, 61), or, once m_intPages exceeds 2, at the caller's y plus RowStep1 times
 * the shared m_intIndex, which it then increments. If the caller's y plus the fixed offset would
 * reach 273, the row instead sets the y to 1000, counts one more page and draws nothing. All rows
 * share the outer class's static m_intPosY, m_intPages, m_intIndex and s_blnPrintTitle. Resetting
 * clsPrintLine128 sets m_intPages back to 1, and resetting clsPrintLine129 sets m_intIndex back to
 * 0. Rows 126 and 127 print values from the object array passed in through m_ObjPrintLineInfo;
 * rows 128 and 129 print no data values.
 */
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 首页信息打印工具。
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool : infPrintRecord
    {
        #region 打印行定义
        /// <summary>
        /// 打印行定义：1.4.2	住院费用（第1 行，表头）
        /// </summary>
        private partial class clsPrintLine126 : clsPrintLineBase
        {
            /// <summary>
            /// Each row instance makes its own 10.5 pt SimSun font and draws all its text with it,
            /// not with the p_fntNormalText argument.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            /// <summary>
            /// Thin black pen used for the separator line drawn above this row's title.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black,0.1F);

            /// <summary>
            /// Nothing to set up here; the font and pen come from the field initialisers.
            /// </summary>
            public clsPrintLine126()
            {

            }

            /// <summary>
            /// 打印本行（单页）。
            /// </summary>
            /// <param name="p_intPosY">纵坐标。</param>
            /// <param name="p_objGrp">Graphics对象。</param>
            /// <param name="p_fntNormalText">Font对象。</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Fit check against the bottom limit 273 using this row's fixed offset 43, in both
                // layout branches. For example, a caller y of 200 gives 243 and the row prints,
                // while a caller y of 240 gives 283 and the row breaks the page.
                if (p_intPosY + 43 >= 273)
                {
                    // Pushing the caller's y to 1000 means any row in this file that is checked
                    // with this y also takes its break branch. m_blnHaveMoreLine is left as it
                    // was, so the row is not marked finished.
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool.m_intPages = clsInHjalririaMainRecordPrintTool.m_intPages + 1;
                    return;
                }
     
                // After the second page, rows stack by index: with m_intIndex 2 the row lands at
                // the caller's y plus 12. The index then goes up by one for the next row.
                if (clsInHjalririaMainRecordPrintTool.m_intPages > 2)
                {
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RowStep1 * clsInHjalririaMainRecordPrintTool.m_intIndex;
                    clsInHjalririaMainRecordPrintTool.m_intIndex = clsInHjalririaMainRecordPrintTool.m_intIndex + 1;
                }
                else
                {
                    // On pages 1 and 2 the row sits 43 below the caller's y, which gives it a
                    // fixed slot among the four cost rows (43, 49, 55, 61, six apart).
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + 43;
                }
                #region 打印标题行
                // Title text and separator are drawn only while the shared s_blnPrintTitle flag is
                // set; the data values below print either way.
                if (clsInHjalririaMainRecordPrintTool.s_blnPrintTitle)
                {
                    // The title lists the counts for inter-hospital and remote consultations and
                    // the days or hours at each nursing level. It leaves blank spaces for the
                    // values drawn below.
                    p_objGrp.DrawString(" 院际会诊    次    远程会诊     次  护理等级 1.特级    小时  2.I级    日 3.II级   日 4.III级  日",
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                    // Horizontal separator one unit above the row, from the literal x 10 to
                    // RightX1 (200).
                    p_objGrp.DrawLine(m_pen, 10, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1, (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RightX1, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1);
                    
                }
                #endregion                
                #region 打印数据行
                // The six values are drawn on the same y as the title, at x offsets 20, 54, 98,
                // 127, 152 and 176 from m_intLeftX. The array must hold at least six non-null
                // elements, otherwise indexing or ToString throws.
                p_objGrp.DrawString("" + m_objDataArr[0].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 20,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[1].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 54,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[2].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 98,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[3].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool.m_intLeftX + 127),
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[4].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 152,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[5].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 176,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
               
                #endregion
                // Marks the row as fully printed; only m_mthReset sets the flag back to true.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置本打印行。
            /// </summary>
            public override void m_mthReset()
            {
                // Makes the row printable again for a new print pass.
                this.m_blnHaveMoreLine = true;
            } 

            /// <summary>
            /// 当前行信息。
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    // Returns the base field m_objPrintLineInfo, which the setter below does not
                    // write, so it does not hand back the array that was assigned.
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    // A null value keeps whatever array was stored before.
                    if (value != null)
                    {
                        // The value must be an object[]; any other type makes the cast throw
                        // InvalidCastException.
                        this.m_objDataArr = ((object[])value);
                    }
                }
            }
        }

        /// <summary>
        /// 打印行定义：1.4.2	住院费用（第2 行，表头）
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            /// <summary>
            /// Values for this row, filled by the m_ObjPrintLineInfo setter. Index 0 and index 1
            /// are read when printing.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black,0.1F);

            public clsPrintLine127()
            {

            }

            /// <summary>
            /// 打印本行（单页）。
            /// </summary>
            /// <param name="p_intPosY">纵坐标。</param>
            /// <param name="p_objGrp">Graphics对象。</param>
            /// <param name="p_fntNormalText">Font对象。</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Same fit check as the first cost row but with offset 49. For example, a caller y
                // of 230 gives 279, which is at least 273, so the page breaks.
                if (p_intPosY + 49 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool.m_intPages = clsInHjalririaMainRecordPrintTool.m_intPages + 1;
                    return;
                }
     
                // After page 2 this row uses the shared index step (RowStep1 = 6 per index)
                // instead of its fixed offset.
                if (clsInHjalririaMainRecordPrintTool.m_intPages > 2)
                {
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RowStep1 * clsInHjalririaMainRecordPrintTool.m_intIndex;
                    clsInHjalririaMainRecordPrintTool.m_intIndex = clsInHjalririaMainRecordPrintTool.m_intIndex + 1;
                }
                else
                {
                    // Fixed slot 49, six below the first cost row's 43.
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + 49;
                }

                #region 打印标题行
                if (clsInHjalririaMainRecordPrintTool.s_blnPrintTitle)
                {
                    // Second title line, covering intensive-care hours and special-care days,
                    // shifted one unit right of m_intLeftX.
                    p_objGrp.DrawString("5. 重症监护      小时   6. 特殊护理     日",
                        m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 1,
                        (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1, (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RightX1, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1);
                    
                }
                #endregion
                #region 打印数据行
                // Two values at x offsets 23 and 70; both elements must exist and be non-null.
                p_objGrp.DrawString("" + m_objDataArr[0].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 23,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                p_objGrp.DrawString("" + m_objDataArr[1].ToString(),
                      m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 70,
                       (float)clsInHjalririaMainRecordPrintTool.m_intPosY);

                #endregion
                // Row done until the next m_mthReset.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置本打印行。
            /// </summary>
            public override void m_mthReset()
            {
                // Makes this row printable again for the next pass.
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 当前行信息。
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Stores the caller's array without checking its length; printing later
                        // assumes at least two elements.
                        this.m_objDataArr = ((object[])value);
                    }
                }
            }
        }

        /// <summary>
        /// 打印行定义：1.4.2	住院费用（第3 行，表头）
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black,0.1F);

            public clsPrintLine128()
            {

            }

            /// <summary>
            /// 打印本行（单页）。
            /// </summary>
            /// <param name="p_intPosY">纵坐标。</param>
            /// <param name="p_objGrp">Graphics对象。</param>
            /// <param name="p_fntNormalText">Font对象。</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Fit check with offset 55. For example, a caller y of 218 gives exactly 273, and
                // since the test is >=, that already breaks the page.
                if (p_intPosY + 55 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool.m_intPages = clsInHjalririaMainRecordPrintTool.m_intPages + 1;
                    return;
                }

                if (clsInHjalririaMainRecordPrintTool.m_intPages > 2)
                {
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RowStep1 * clsInHjalririaMainRecordPrintTool.m_intIndex;
                    clsInHjalririaMainRecordPrintTool.m_intIndex = clsInHjalririaMainRecordPrintTool.m_intIndex + 1;
                }
                else
                {
                    // Fixed slot 55 below the caller's y on pages 1 and 2.
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + 55;
                }

                #region 打印标题行
                if (clsInHjalririaMainRecordPrintTool.s_blnPrintTitle)
                {
                    // Explanatory title about payment methods; this row has no data values of its
                    // own.
                    p_objGrp.DrawString("说明： 医疗付款方式 1、社会基本保险（补充保险、特大病保险）2、商业保险 3、自费医疗 4、公费医疗 5、 ",
                        m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 1,
                        (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1, (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RightX1, (int)clsInHjalririaMainRecordPrintTool.m_intPosY - 1);
                    
                }
                #endregion

                // Marked finished once the title branch has run, even when s_blnPrintTitle is off
                // and nothing was drawn.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置本打印行。
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                // Besides re-arming the row, this puts the shared page counter back to 1, so the
                // next pass starts in the fixed-offset branch until the count passes 2.
                clsInHjalririaMainRecordPrintTool.m_intPages = 1;
            }

            /// <summary>
            /// 当前行信息。
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                // Assigned data is discarded because this row only prints fixed text.
                set
                {
                }
            }
        }

        /// <summary>
        /// 打印行定义：1.4.2	住院费用（第4 行，表头）
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5F);
            private Pen m_pen = new Pen(Brushes.Black,0.1F);

            public clsPrintLine129()
            {

            }

            /// <summary>
            /// 打印本行（单页）。
            /// </summary>
            /// <param name="p_intPosY">纵坐标。</param>
            /// <param name="p_objGrp">Graphics对象。</param>
            /// <param name="p_fntNormalText">Font对象。</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                // Fit check with the largest offset, 61. For example, a caller y of 212 gives 273
                // and breaks the page, while 211 gives 272 and prints.
                if (p_intPosY + 61 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool.m_intPages = clsInHjalririaMainRecordPrintTool.m_intPages + 1;
                    return;
                }

                if (clsInHjalririaMainRecordPrintTool.m_intPages > 2)
                {
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + (int)clsInHjalririaMainRecordPrintTool.enmRectangleInfo.RowStep1 * clsInHjalririaMainRecordPrintTool.m_intIndex;
                    clsInHjalririaMainRecordPrintTool.m_intIndex = clsInHjalririaMainRecordPrintTool.m_intIndex + 1;
                }
                else
                {
                    // Fixed slot 61, the last of the four cost rows.
                    clsInHjalririaMainRecordPrintTool.m_intPosY = p_intPosY + 61;
                }


                #region 打印标题行
                // Unlike the other three rows, no separator line is drawn above this title, and it
                // is indented 13 from m_intLeftX.
                if (clsInHjalririaMainRecordPrintTool.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("大病统筹 6、其他   住院费用总计   凡可有计算机提供住院费用清单的，住院首页中可不填 ",
                        m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool.m_intLeftX + 13,
                        (float)clsInHjalririaMainRecordPrintTool.m_intPosY);
                }
                #endregion
                // After page 2 this row also draws a page frame from m_intLeftX to m_intRightX,
                // between y 16 and y 276. It draws the frame whether or not the title flag is set.
                if (clsInHjalririaMainRecordPrintTool.m_intPages > 2)
                {
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool.m_intRightX, 16);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool.m_intRightX, 16, clsInHjalririaMainRecordPrintTool.m_intRightX, 276);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool.m_intLeftX, 276);
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool.m_intLeftX, 276, clsInHjalririaMainRecordPrintTool.m_intRightX, 276);
                }
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置本打印行。
            /// </summary>
            public override void m_mthReset()
            {
                // Along with re-arming the row, this clears the shared m_intIndex, so after page 2
                // the first stacked row again lands at the caller's y plus 0.
                this.m_blnHaveMoreLine = true;
                clsInHjalririaMainRecordPrintTool.m_intIndex = 0;
            }

            /// <summary>
            /// 当前行信息。
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                // Ignores any assigned value; the row prints only fixed text and the frame.
                set
                {
                }
            }
        }
        #endregion 打印行定义

        #region 枚举数据定义
        /// <summary>
        /// Members are numbered in order from 0, title and value alternating at first. For example,
        /// Name_Title is 2, Name is 3 and Print_Date is 19.
        /// </summary>
        enum enmItemDefination
        { 
            InPatientID_Title=0,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date
        }

        /// <summary>
        /// 四院打印表信息枚举。
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 每一页子表的顶部Y偏移量（使用Y放射变化）
            /// </summary>
            TopY = 260,

            /// <summary>
            /// 表格头部的顶部Y偏移量--患者信息
            /// </summary>
            TopY1 = 41,

            /// <summary>
            /// Second header offset, with the value 73.
            /// </summary>
            TopY2 = 73,

            /// <summary>
            /// 表格左边X坐标
            /// </summary>
            LeftX = 15,
            /// <summary>
            /// Holds 10, the same value as the literal x at which this file's separator lines
            /// start.
            /// </summary>
            LeftX1 = 10,

            /// <summary>
            /// 右边X坐标
            /// </summary>
            RightX = 197,
            /// <summary>
            /// Right end (200) of the separator lines drawn above the cost-row titles.
            /// </summary>
            RightX1 = 200,

            /// <summary>
            /// 每一行的行高
            /// </summary>
            RowStep = 7,

            /// <summary>
            /// 每一行的行高
            /// </summary>
            RowStep1 = 6,

            /// <summary>
            /// 小行高
            /// </summary>
            SmallRowStep=20,

            /// <summary>
            /// 有内容的行数
            /// </summary>
            RowLinesNum = 32,

            /// <summary>
            /// 栏线
            /// </summary>
            ColumnsMark1 = 35,

            /// <summary>
            /// 选项打勾符号偏移
            /// </summary>
            CheckShift = 15,

            /// <summary>
            /// 签名下面的横线
            /// </summary>
            BottomLineShift = 15,

            /// <summary>
            /// 底部Y坐标
            /// </summary>
            BottomY = 1124
        }
        #endregion 枚举数据定义
    }    
}
