/*
 * Draws the bottom block of a bilingual medical-record front page as a set of print lines: rescue
 * counts, four rows of signature roles, record quality, cost totals, infectious-disease and death
 * rows, first-case flags, and follow-up and teaching flags. Each nested class follows one cycle.
 * The caller hands it an object array through m_ObjPrintLineInfo and marks it pending with
 * m_mthReset. m_mthPrintNextLine then draws the Chinese label text (only while s_blnPrintTitle is
 * set) and the values at fixed x positions, and clears m_blnHaveMoreLine. The classes share the
 * outer class's static m_intPages and m_intIndex, and move pages by setting p_intPosY to 1000 and
 * incrementing m_intPages.
 */
using System;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Global;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : infPrintRecord
    {
        #region 定义打印对象
        private partial class clsPrintLine18 : clsPrintLineBase
        {
            #region 定义公有方法
            /// <summary>
            /// Draws the rescue-count row: the label (when s_blnPrintTitle is set), then six values
            /// over its blanks and boxes. It moves p_intPosY down one 6 mm row and handles the page
            /// limit itself.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                //以毫米为单位
                GraphicsUnit u = p_objGrp.PageUnit;
                // Switches to millimetres so that every coordinate below (x 15 to 200, row height
                // 6, limit 270) is read in mm. The caller's unit is saved in u and put back as the
                // last step.
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;


                // The label is drawn only on title passes, but the values below are drawn on every
                // call. So a pass without the title prints values over a form that is already
                // printed or pre-ruled.
                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {
                    p_objGrp.DrawString("抢救____次   成功_____次 抢救方法□(1中 2西 3中西) 住院期间是否出现危重□急诊□疑难情况□(1是 2否)"
                         , m_fotPrintFont
                         , System.Drawing.Brushes.Black, 15, p_intPosY);
                    // The separator rule is drawn only once m_intPages is above 1, so the first
                    // page gets no rule above this row.
                    if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 1)
                    {
                        // The rule sits 1 mm above the row's top edge and spans x 10 to 200 mm,
                        // the full width used by these rows.
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }


                // Elements 0 to 5 are read without null checks, so the array needs at least six
                // non-null elements. A null element throws NullReferenceException from ToString.
                // The x positions 25, 50, 78, 149, 160 and 179 put each value over its blank or
                // box in the label drawn at x 15.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 25, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 50, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 78, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 149, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 160, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 179, p_intPosY);




                // Each row of this block is 6 mm tall.
                p_intPosY = p_intPosY + 6;

                // Example: a row drawn at 264 leaves p_intPosY at 270, which meets the limit.
                // p_intPosY becomes 1000, far past any y tested in this file, and m_intPages goes
                // up by one. A row drawn at 263 leaves 269 and stays on the page.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                }
                // Cleared after one draw, so this line has a single row to print per m_mthReset.
                m_blnHaveMoreLine = false;

                // Restores the caller's page unit, so later drawing on the same Graphics uses its
                // own coordinates and not millimetres.
                p_objGrp.PageUnit = u;
            }

            /// <summary>
            /// Marks the line as having a row to print again. It must run before each new pass,
            /// because m_mthPrintNextLine always clears the flag.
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
                    // A null value is ignored, so the array from the previous assignment stays in
                    // use.
                    if (value != null)
                    {
                        // Any non-null value that is not an object[] throws InvalidCastException
                        // here.
                        m_objDataArr = (object[])value;
                    }
                }
            }


            #endregion
        }
        /// <summary>
        /// Prints the first row of signature roles (department head, chief or associate chief
        /// physician, attending, resident), with a name under each role. Its row advance and page
        /// limit are the same as clsPrintLine18.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            /// <summary>
            /// SimSun at 10.5 pt. The label's spacing and the value x positions depend on this
            /// size.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion

            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                //以毫米为单位
                GraphicsUnit u = p_objGrp.PageUnit;
                // Millimetres make the x positions and the 6 mm row step match the other rows. The
                // saved unit is restored at the end.
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;


                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {
                    p_objGrp.DrawString("科主任               主(副主)任医师               主治医师            住院医师"
                        , m_fotPrintFont
                        , System.Drawing.Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }


                // Each of the four name slots is skipped when null, so a missing signature leaves
                // its column blank and nothing is thrown. The x positions 30, 85, 125 and 165 fall
                // just after each role name in the label.
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 30, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 85, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 125, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 165, p_intPosY);




                p_intPosY = p_intPosY + 6;

                // The limit and the 1000 sentinel work as in clsPrintLine18: reaching 270 mm after
                // the 6 mm step starts a new page count.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                }
                // One row per reset cycle, as in the other lines.
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = u;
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
                    // Null keeps the prior array. Other values must be object[] or the cast
                    // throws.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }


            #endregion
        }
        /// <summary>
        /// Prints the second row of signature roles (advanced-study physician, graduate intern,
        /// intern, coder). It uses the same four-slot layout as clsPrintLine19, apart from the
        /// first column.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion

            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                //以毫米为单位
                GraphicsUnit u = p_objGrp.PageUnit;
                // The same millimetre switch and restore as the other rows, so the 6 mm step and
                // 270 limit share units.
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;


                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {
                    p_objGrp.DrawString("进修医师             研究生实习医师               实习医师            编码员"
                        , m_fotPrintFont
                        , System.Drawing.Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }


                // Four null-checked slots. The first sits at x 33, not 30, because the first role
                // label is longer. The other three columns line up with clsPrintLine19 at 85, 125
                // and 165.
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 33, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 85, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 125, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 165, p_intPosY);




                p_intPosY = p_intPosY + 6;

                // Page limit check after the 6 mm advance. At 270 mm or more, p_intPosY becomes
                // 1000 and m_intPages is incremented.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = u;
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
        /// Prints the record-quality row: a quality grade box, the quality-control physician and
        /// nurse, the record organiser and a date.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            #region 定义私有变量
            private object[] m_objDataArr;
            /// <summary>
            /// 10 pt rather than 10.5 pt, which keeps this longer label within the 10 to 200 mm
            /// span.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion

            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                //以毫米为单位
                GraphicsUnit u = p_objGrp.PageUnit;
                // Millimetres again, restored from u at the end.
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;


                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {
                    p_objGrp.DrawString("病案质量□ 1甲 2乙 3丙 质控医师        质控护士        病案整理者        日期：_____年____月____日"
                    , m_fotPrintFont
                    , System.Drawing.Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }


                // Element 0 (grade) and element 3 are read without null checks and must be set.
                // Elements 1, 2 and 4 are optional. The array needs at least five elements.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 30, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 71, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 98, p_intPosY);

                // Element 4 is drawn at x 133, left of element 3 at x 155, so array order does not
                // match left-to-right order on the page.
                if (m_objDataArr[4] != null)
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 133, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 155, p_intPosY);




                // Unlike rows 18 to 20, this row advances 6 mm with no page-limit test, so
                // p_intPosY can end at 270 or beyond without being set to 1000.
                p_intPosY = p_intPosY + 6;

                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = u;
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
        /// Prints the cost-total row (total, bed, nursing, Western drugs, patent and herbal
        /// medicine). Unlike rows 18 to 21, it never changes the page unit and never advances
        /// p_intPosY. It positions itself relative to the incoming y.
        /// </summary>
        private class clsPrintLine119 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            /// <summary>
            /// The y this row is actually drawn at. It is computed each call and never written back
            /// to p_intPosY.
            /// </summary>
            private int m_intPosY;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The limit test uses this row's own 3-unit clearance against 273. When it fails,
                // nothing is drawn, p_intPosY becomes 1000, m_intPages is incremented, and
                // m_blnHaveMoreLine is left unchanged, so after m_mthReset the line still reports
                // a pending row.
                if (p_intPosY + 3 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                // From the third page on, the row's y comes from the shared m_intIndex counter
                // instead of a fixed offset. Each line that takes this branch increments the
                // counter, so later lines land lower.
                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    // Example: with p_intPosY 20 and m_intIndex 0, 1, 2, successive lines draw at
                    // 20, 26 and 32, and the counter ends at 3. The limit above was still tested
                    // with this class's fixed clearance, not with this computed y.
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // On pages 1 and 2 this row sits exactly at the incoming y (offset 0).
                    m_intPosY = p_intPosY;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    p_objGrp.DrawString("住院费用总计（元）：          床费       护理费        西药        中成药         中草药"
                   , m_fotPrintFont
                   , System.Drawing.Brushes.Black, 15, m_intPosY);

                }


                // Six values, with no null checks. Elements 0 to 5 must all be non-null. The x
                // positions 53 to 181 follow the item names in the label.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 53, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 79, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 103, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 126, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 153, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 181, m_intPosY);




                // p_intPosY is not advanced here, so the rows of this group are placed by their
                // own offsets from the same incoming y.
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


            #endregion
        }
        /// <summary>
        /// Prints the cost row for radiology, lab tests, oxygen, transfusion, examinations and
        /// treatment, one blank each.
        /// </summary>
        private class clsPrintLine120 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Clearance 8 against 273, covering the 5-unit offset used on pages 1 and 2.
                // Example: incoming 265 gives 273, so the page is ended. Incoming 264 gives 272,
                // and the row draws at 269.
                if (p_intPosY + 8 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Five units below the incoming y, the slot under clsPrintLine119 (offset 0)
                    // when both get the same p_intPosY.
                    m_intPosY = p_intPosY + 5;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    p_objGrp.DrawString("放射__________化验__________输氧__________输血__________诊疗__________治疗__________"
                   , m_fotPrintFont
                   , System.Drawing.Brushes.Black, 15, m_intPosY);

                }


                // Six values, no null checks. The x positions step by about 26 to fill the six
                // evenly spaced blanks.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 26, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 52, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 78, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 105, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 132, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 158, m_intPosY);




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


            #endregion
        }
        /// <summary>
        /// Prints the last cost row: examination, accompanying-bed charge, and three free "other"
        /// blanks.
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Clearance 13 matches the 10-unit offset plus a 3-unit margin, the same pattern
                // as clsPrintLine119 and clsPrintLine120.
                if (p_intPosY + 13 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Ten units below the incoming y, the third slot of this stacked group.
                    m_intPosY = p_intPosY + 10;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    p_objGrp.DrawString("检查__________陪床费________其他__________、 __________、 __________"
                     , m_fotPrintFont
                    , System.Drawing.Brushes.Black, 15, m_intPosY);
                }


                // Reads indexes 0, 3, 4, 5 and 6. Indexes 1 and 2 are never drawn. The array must
                // hold at least seven elements, and the five that are read must be non-null.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 26, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 52, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 80, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 106, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[6].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 132, m_intPosY);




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


            #endregion
        }
        /// <summary>
        /// Prints the infectious-disease row: a yes/no box for disease present and a box for
        /// whether it was reported.
        /// </summary>
        private class clsPrintLine122a : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Clearance 19 covers the 15-unit offset used on pages 1 and 2, with 4 units to
                // spare.
                if (p_intPosY + 19 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Fifteen units below the incoming y, the fourth slot in the group.
                    m_intPosY = p_intPosY + 15;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    // From here on, x is given relative to m_intLeftX rather than as absolute
                    // positions, so these rows shift with that left margin.
                    p_objGrp.DrawString("传染病□ 1.有 2.无                         传染病报告□   1.已报 2.未报"
                        , m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 5, m_intPosY);
                }


                // Two values: element 0 in the first box and element 1 in the report box 88 units
                // to its right. Both must be non-null.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 17, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 105, m_intPosY);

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


            #endregion
        }
        /// <summary>
        /// Prints the death row: root cause of death, autopsy yes/no, and time of death.
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {

            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The same 19-unit clearance as clsPrintLine122a, although this row draws 20 units
                // down, so it is tested 1 unit short of its own offset.
                if (p_intPosY + 19 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Twenty units below the incoming y on pages 1 and 2.
                    m_intPosY = p_intPosY + 20;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    p_objGrp.DrawString("死亡根本原因_______________________________尸检□ 1.是 2.否  死亡时间_____年___月____日___时___分   "
                        , m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 5, m_intPosY);
                }


                // Three non-null values: cause at +28, autopsy at +93, time at +134 from
                // m_intLeftX.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 28, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 93, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 134, m_intPosY);

                // The only row in the cost-and-outcome group that advances p_intPosY. It adds 5
                // after drawing, so any row drawn after it in the same pass starts 5 units lower.
                p_intPosY = p_intPosY + 5;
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


            #endregion
        }
        /// <summary>
        /// Prints the first-case row: whether this case was the hospital's first for treatment,
        /// examination or diagnosis.
        /// </summary>
        private class clsPrintLine123a : clsPrintLineBase
        {
            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // A 19-unit clearance against a 20-unit draw offset, the same pairing as
                // clsPrintLine122.
                if (p_intPosY + 19 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }
                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Twenty units below the incoming y, the same offset as clsPrintLine122.
                    m_intPosY = p_intPosY + 20;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {

                    p_objGrp.DrawString("治疗□      检查□     诊断□     为本院第一例   (1.是 2.否)"
                        , m_fotPrintFont
                        , System.Drawing.Brushes.Black, m_intLeftX + 5, m_intPosY);
                }


                // Only element 0 is read. Its text is drawn at +13, +36 and +56 from m_intLeftX,
                // under the three boxes.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 13, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 36, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 56, m_intPosY);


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


            #endregion
        }
        /// <summary>
        /// Prints the follow-up row: follow-up yes/no, the follow-up period, and teaching-case and
        /// research-case flags, with a rule above and a box for the first flag.
        /// </summary>
        private class clsPrintLine123 : clsPrintLineBase
        {
            #region 定义私有变量
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region 定义公有方法
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Clearance 25 equals the draw offset with no margin. Example: incoming 247 gives
                // 272, which passes and draws at 272. Incoming 248 gives 273 and ends the page.
                if (p_intPosY + 25 >= 273)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainChinaPrintTool_YX.m_intPages++;
                    return;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.m_intPages > 2)
                {
                    m_intPosY = p_intPosY + 6 * clsInHjalririaMainChinaPrintTool_YX.m_intIndex;
                    clsInHjalririaMainChinaPrintTool_YX.m_intIndex++;
                }
                else
                {
                    // Twenty-five units below the incoming y, the lowest slot in the group.
                    m_intPosY = p_intPosY + 25;
                }

                if (clsInHjalririaMainChinaPrintTool_YX.s_blnPrintTitle)        //打印第一页的表头
                {
                    //[周;月;年]
                    string[] msFollowUp = m_objDataArr[1].ToString().Split(new char[2] { ';', ';' });
                    // Default text used when element 1 does not split into exactly three parts: a
                    // "/" in place of each of the week, month and year numbers.
                    string msFollowUpPeriod = "/周/月/年";
                    // Exactly three parts are needed. Each empty part becomes "/". Example: "2;;1"
                    // splits into "2", "" and "1" and prints as 2周/月1年. "2;1" gives two parts, so
                    // the default is kept.
                    if (msFollowUp.Length == 3)
                    {
                        msFollowUpPeriod = (msFollowUp[0].ToString() == "" ? "/" : msFollowUp[0].ToString())
                            + "周"
                            + (msFollowUp[1].ToString() == "" ? "/" : msFollowUp[1].ToString())
                            + "月"
                            + (msFollowUp[2].ToString() == "" ? "/" : msFollowUp[2].ToString()) + "年";
                    }

                    p_objGrp.DrawString("随诊      1.是 2.否       随诊期限   " + msFollowUpPeriod
                        , m_fotPrintFont
                        , System.Drawing.Brushes.Black, m_intLeftX + 5, m_intPosY);

                    // The teaching and research flags get their own label at +115, on the same
                    // line as the follow-up text.
                    p_objGrp.DrawString("示教病例□  科研病例□  1.是 2.否"
                         , m_fotPrintFont
                         , System.Drawing.Brushes.Black, m_intLeftX + 115, m_intPosY);

                    // This rule is drawn whenever the title is printed, with no page-count
                    // condition, from x 13 to 197, 1 unit above the row.
                    p_objGrp.DrawLine(m_pen, 13, m_intPosY - 1, 197, m_intPosY - 1);

                    // Element 0 is written over a 3 mm box drawn at the same origin. The box
                    // appears only when the title is printed.
                    p_objGrp.DrawRectangle(m_pen, m_intLeftX + 16, m_intPosY, 3, 3);
                }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                        m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 16, m_intPosY);

                // Elements 0, 2 and 3 print on every call, with or without the title. Element 1
                // prints only in the title text.
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                    m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 130, m_intPosY);
                // Element 3 is drawn at +153, right of element 2 at +130. Both must be non-null
                // because they are read on every call.
                p_objGrp.DrawString(m_objDataArr[3].ToString(),
                    m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 153, m_intPosY);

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
                        // Null leaves the previous array in place. A non-array value throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }


            #endregion
        }
        private partial class clsPrintLine124 : clsPrintLineBase
        {

            #region 定义私有变量
            /// <summary>
            /// The object array of row values for clsPrintLine124.
            /// </summary>
            private object[] m_objDataArr;
            #endregion

        }
        #endregion
    }
}
