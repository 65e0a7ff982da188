/*
 * Draws fixed-layout rows near the foot of the inpatient first-page record: an other-fee line, the
 * clinical pathway disease name with its ICD-10 code, a three-box pathway result row, and
 * footnotes on payment methods and fee lists. Each row is a nested class derived from
 * clsPrintLineBase. It draws its form text only when m_blnQO is set, draws static labels only when
 * s_blnPrintTitle is set, and fills in values handed over through m_ObjPrintLineInfo. After
 * drawing, a row clears m_blnHaveMoreLine, so it prints once until m_mthReset sets the flag again.
 * It also updates the by-reference vertical position, moving it to 1000 and counting a page when
 * the page counter is 1 or a threshold is passed.
 */
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        #region utilities

        private partial class clsPrintLine146 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the other-fee row: an optional label, a rule under the row, and the fee value
            /// taken from the first element of the data array.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    // The label is drawn only when titles are enabled, but the rule and the value
                    // below are drawn either way, so a pre-printed form gets only the data.
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("10.其他类：（24）其他费：__________",  m_fotPrintFont, Brushes.Black, m_intLeftX+2, p_intPosY);
                    }
                    // The rule spans x 10 to 200, 5 units below the text baseline position, which
                    // is the same span as the LeftX1 and RightX1 layout constants.
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                    // The value starts 48 units right of the left margin so it lands after the
                    // label text; the array must hold at least one element, or this throws.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 48,p_intPosY);
                }
                // Rows are 7 units apart, the same as RowStep in enmRectangleInfo.
                p_intPosY = p_intPosY + 7;
                // For example, entering at 265 gives 272, which reaches 270, so the position
                // becomes 1000 and the page count goes up by one. A page count of 1 triggers this
                // jump whatever the position is.
                if (m_intPages == 1 ||p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                // Clearing the flag ends this row after a single call; m_mthReset is the only
                // place here that sets it back.
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the row so it prints again on the next pass; unlike clsPrintLine128, it
            /// leaves the page counter alone.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                // A null value is ignored and the array from the previous assignment stays in use.
                // Any non-null value must be an object array, or the cast throws.
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
            }
        }
        /// <summary>
        /// Prints the clinical pathway row: the disease name from element 0 and its ICD-10 code
        /// from element 1, after the labels.
        /// </summary>
        private class clsPrintLine147 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("临床路径疾病名称：_________________________________ＩＣＤ-10编码：_________________________",m_fotPrintFont, Brushes.Black, (float)m_intLeftX, p_intPosY);
                    }
                    // The name sits 44 units and the code 150 units right of the left margin,
                    // lining up with the two blanks in the label; the array needs at least two
                    // elements.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                        Brushes.Black, (float)(m_intLeftX + 44),p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                         Brushes.Black, (float)(m_intLeftX + 150), p_intPosY);
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1||p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
            }
        }
        /// <summary>
        /// Prints the pathway result row: three 3-by-3 boxes and a check mark in the one chosen by
        /// the first data element.
        /// </summary>
        private class clsPrintLine148 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("１.  　已执行　2.　  　变异退出　3.　  　不合符", m_fotPrintFont, 
                            Brushes.Black, (float)m_intLeftX, p_intPosY);
                    }
                    // The boxes sit at fixed x 19, 48 and 83, not relative to m_intLeftX, so
                    // moving the margin does not move them.
                    p_objGrp.DrawRectangle(m_pen, 19, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 48, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 83, p_intPosY, 3, 3);

                    // The code is compared as a string. For example, "1" draws the check at x 48,
                    // the second box. Codes run from 0 to 2 while the printed options are numbered
                    // 1 to 3, and any other value, including an empty string, draws no check.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 19, p_intPosY);
                            p_objGrp.DrawLine(m_pen, (float)48.0, p_intPosY + (float)1.5, (float)48.0, p_intPosY + (float)1.5);
                            p_objGrp.DrawLine(m_pen, (float)83.0, p_intPosY + (float)1.5, (float)83.0, p_intPosY + (float)1.5);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 48, p_intPosY);
                            p_objGrp.DrawLine(m_pen, (float)19.0, p_intPosY + (float)1.5, (float)19.0, p_intPosY + (float)1.5);
                            p_objGrp.DrawLine(m_pen, (float)83.0, p_intPosY + (float)1.5, (float)83.0, p_intPosY + (float)1.5);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 83, p_intPosY);
                            p_objGrp.DrawLine(m_pen, (float)48.0, p_intPosY + (float)1.5, (float)48.0, p_intPosY + (float)1.5);
                            p_objGrp.DrawLine(m_pen, (float)19.0, p_intPosY + (float)1.5, (float)19.0, p_intPosY + (float)1.5);
                            break;
                        default:
                            p_objGrp.DrawLine(m_pen, (float)19.0, p_intPosY + (float)1.5, (float)19.0, p_intPosY + (float)1.5);
                            p_objGrp.DrawLine(m_pen, (float)48.0, p_intPosY + (float)1.5, (float)48.0, p_intPosY + (float)1.5);
                            p_objGrp.DrawLine(m_pen, (float)83.0, p_intPosY + (float)1.5, (float)83.0, p_intPosY + (float)1.5);
                            break;
                    }
                }
                p_intPosY = p_intPosY + 7;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                    m_objDataArr = (object[])value;
                }
            }
        }
        /// <summary>
        /// Prints the first line of the payment-method footnote and the rule above it, at fixed y
        /// positions rather than at the passed-in position.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        // The text is drawn at y 262 and the rule at y 261, so the footnote always
                        // lands in the same place near the bottom of the page.
                        p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困",
                            m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 1), 262f);
                        p_objGrp.DrawLine(m_pen, 10, 261, 200, 261);
                    }
                }
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
                // The position from the check above is replaced by the outer class's static
                // m_intPosY; only the page increment from that first check carries over, and the
                // same test then runs again on the static value.
                p_intPosY = clsInHjalririaMainRecordPrintTool_sz.m_intPosY;
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Besides re-arming the row, this resets the page counter to 1. A later row that sees
            /// a count of 1 then jumps to 1000 and counts a page.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intPages = 1;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the second line of the payment-method footnote at fixed y 266, continuing the
        /// list started by clsPrintLine128.
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ",
                            m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 1), 266f);
                    }
                }
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
                // This second test runs only while the position is below 1000, so it is skipped
                // whenever the first test has already moved the row off the page. Its threshold is
                // 276 instead of 270.
                if (p_intPosY < 1000 && (m_intPages == 1 || p_intPosY >= 276))
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // m_intIndex is zeroed along with the flag, so any row counter kept in the base
                // class starts over.
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the fee-list footnote at fixed y 270 and, once past the second page, draws a
        /// frame around the page.
        /// </summary>
        private class clsPrintLine138 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_blnQO)
                {
                    if (s_blnPrintTitle)
                    {
                        p_objGrp.DrawString("（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”。",
                            m_fotPrintFont, Brushes.Black, (float)(m_intLeftX), 270f);
                    }
                }
                // This row uses 276 as its limit, the bottom edge of the frame drawn below,
                // instead of the 270 used by the rows above.
                if (m_intPages == 1 || p_intPosY >= 276)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                // For example, entering with a count of 1 raises it to 2 and draws no frame.
                // Entering with a count of 2 and a position of 280 raises it to 3, and the frame
                // is drawn.
                if (m_intPages > 2)
                {
                    // These four lines form a rectangle from y 16 to 276 between the left and
                    // right margins. They are drawn whether or not m_blnQO is set.
                    p_objGrp.DrawLine(this.m_pen, m_intLeftX, 16, m_intRightX, 16);
                    p_objGrp.DrawLine(this.m_pen, m_intRightX, 16, m_intRightX, 276);
                    p_objGrp.DrawLine(this.m_pen, m_intLeftX, 16, m_intLeftX, 276);
                    p_objGrp.DrawLine(this.m_pen, m_intLeftX, 276, m_intRightX, 276);
                }
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return base.m_objPrintLineInfo;
                }
                // This row prints only fixed text, so the setter keeps nothing and a non-null
                // value has no effect.
                set
                {
                    if (value == null)
                    {
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Lists the header items of each page. Patient items come in pairs of a Title entry for
        /// the label and a plain entry for the value, followed by hospital name, record title, page
        /// number and print time entries.
        /// </summary>
        private enum enmItemDefination
        {
            /// <summary>
            /// 住院病历号
            /// </summary>
            InPatientID_Title,
            InPatientID,
            /// <summary>
            /// 患者姓名
            /// </summary>
            Name_Title,
            Name,
            /// <summary>
            /// 性别
            /// </summary>
            Sex_Title,
            Sex,
            /// <summary>
            /// 年龄
            /// </summary>
            Age_Title,
            Age,
            /// <summary>
            /// 所在科室
            /// </summary>
            Dept_Name_Title,
            Dept_Name,
            /// <summary>
            /// 床号
            /// </summary>
            BedNo_Title,
            BedNo,
            /// <summary>
            /// 医院名称
            /// </summary>
            Page_HjalririaName,
            /// <summary>
            /// 住院病案名称
            /// </summary>
            Page_Name_Title,
            /// <summary>
            /// 首页
            /// </summary>
            Page_Title,
            /// <summary>
            /// 1
            /// </summary>
            Page_Num,
            /// <summary>
            /// 共
            /// </summary>
            Page_Of,
            /// <summary>
            /// 4 
            /// </summary>
            Page_Count,
            /// <summary>
            /// 打印时间
            /// </summary>
            Print_Date_Title,
            /// <summary>
            /// 打印时间值
            /// </summary>
            Print_Date           
        }

        /// <summary>
        /// Layout constants in the same coordinate space as the drawing calls above. LeftX1 and
        /// RightX1 match the x span of the rules, RowStep matches the 7-unit row advance, and TopY
        /// sits next to the footnote positions at 261 to 270.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 260,
            TopY1 = 41,
            TopY2 = 73,
            LeftX = 15,
            LeftX1 = 10,
            RightX = 197,
            RightX1 = 200,
            RowStep = 7,
            RowStep1=6,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1124
        }
    }
}
