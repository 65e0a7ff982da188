/*
 * Draws the signature rows, the operation table and the discharge-method row of a printed record
 * page, each as a nested print-line class derived from clsPrintLineBase. A caller assigns a row's
 * data through m_ObjPrintLineInfo, calls m_mthReset, then calls m_mthPrintNextLine with a shared
 * vertical position passed by ref. Every m_mthPrintNextLine here clears m_blnHaveMoreLine, so each
 * row prints once per reset. The flag s_blnPrintTitle decides whether fixed labels, boxes and grid
 * lines are drawn, while row data is drawn either way. Rows ending near the page bottom set the
 * position to 1000 and increment the shared page counter m_intPages.
 */
using System;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        #region 05.医师签章栏PrintLine基类
        /// <summary>
        /// 05.医师签章栏PrintLine基类
        /// </summary>
        private partial class clsPrintLine19 : clsPrintLineBase
        {
            #region 重写基类方法

            /// <summary>
            /// Prints the four physician signature slots on one row in millimetres. It draws labels
            /// when s_blnPrintTitle is set, advances the row by 6 mm and breaks the page when the
            /// new position reaches 270.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved and put back at the end, so later rows keep
                // their own unit. In between, all coordinates are absolute millimetres from the
                // page edge rather than offsets from m_intLeftX.
                GraphicsUnit GraphicsUnited = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The four role labels sit in one space-padded string starting at 15 mm, so
                    // each label lands just left of its underline drawn below.
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // From the second page on, a full-width rule from 10 to 200 mm is drawn 1 mm
                    // above the labels.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Four underlines 4 mm below the top mark the signature fields. Each value below
                // starts a few millimetres right of its underline's left end, e.g. 27→30 and
                // 87→92.
                p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
                // Elements 0 to 3 of m_objDataArr fill the four slots in label order. A null
                // element leaves its slot blank, and values are trimmed before drawing. The array
                // needs at least four elements.
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, Brushes.Black, 30, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, Brushes.Black, 92, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, Brushes.Black, 171, p_intPosY);
                // Rows are 6 mm tall. If the new position reaches 270 mm it becomes 1000 and
                // m_intPages is incremented, e.g. 266 + 6 = 272 gives 1000 and the page count goes
                // from 1 to 2.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Clearing the flag tells the caller this row has no more output until m_mthReset
                // sets it again.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = GraphicsUnited;
            }

            /// <summary>
            /// Re-arms the row so the next print pass draws it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                // A null value is ignored, so the array set earlier stays in use. A non-null value
                // must be an object[], or the cast throws InvalidCastException.
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            #endregion 重写基类方法 end

        }
        #endregion 05.医师签章栏PrintLine基类

        #region 06.责任人签章栏PrintLine基类
        /// <summary>
        /// 06.责任人签章栏PrintLine基类
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            #region  私有字段声明

            /// <summary>
            /// Holds the four values assigned through m_ObjPrintLineInfo. It must be assigned
            /// before printing, because m_mthPrintNextLine indexes it directly.
            /// </summary>
            object[] m_objDataArr;
            /// <summary>
            /// The font and the 0.1-wide pen are created once per instance and reused on every
            /// print call. After the unit switch, the pen width is in millimetres.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            #endregion 私有字段声明 end

            #region 重写基类方法

            /// <summary>
            /// Prints the second signature row in millimetres. It uses the same PageUnit save and
            /// restore, 6 mm advance and break at 270 as the physician row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit GraphicsUnited = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Under the title, a full-width rule from 13 to 197 mm is drawn 5 mm down, one
                    // unit below the 4 mm field underlines.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                // Values fill the four slots in label order, starting 4–10 mm right of each
                // underline. Nulls are skipped, and unlike the physician row, values are not
                // trimmed.
                if (m_objDataArr[0] != null)
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 127, p_intPosY);
                if (m_objDataArr[3] != null)
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = GraphicsUnited;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            #endregion 重写基类方法 end

        }
        #endregion 06.责任人签章栏PrintLine基类 

        #region 07.质控护士签章栏PrintLine
        /// <summary>
        /// Quality-control row with a grade box, two signer fields and a date template, closed by a
        /// full-width rule. Unlike the other signature rows, it ends the first page whatever the
        /// position.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            #region  私有字段声明

            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            #endregion 私有字段声明 end

            #region 重写基类方法

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit GraphicsUnited = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The label carries the grade choices 1–3 and a blank date template. The 3 mm
                    // box at x 35 sits where element 0 is later drawn, so the grade value lands
                    // inside it.
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
                p_objGrp.DrawLine(m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);
                // A rule 7 mm below the top, from 13 to 197 mm, underlines the whole row.
                p_objGrp.DrawLine(m_pen, 13, p_intPosY + 7, 197, p_intPosY + 7);
                // Elements 0 and 3 are drawn without a null check, so both must be non-null.
                // Elements 1 and 2, drawn on the 91–107 and 125–141 mm underlines, may be null and
                // are then skipped.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 93, p_intPosY);
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 162, p_intPosY);

                p_intPosY = p_intPosY + 6;
                // The break fires on page 1 regardless of position: on the first page at 200 mm,
                // 200 + 6 = 206 still gives 1000 and m_intPages becomes 2. On later pages only
                // reaching 270 triggers it.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = GraphicsUnited;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            #endregion 重写基类方法 end

        }
        #endregion 07.质控护士签章栏PrintLine

        #region 23.手术表外框PrintLine基类
        /// <summary>
        /// 23.手术表外框PrintLine基类
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {

            #region  私有字段声明

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            #endregion 私有字段声明 end

            #region 重写基类方法

            /// <summary>
            /// Draws the operation table's column frame and first heading line. It neither switches
            /// the page unit nor moves p_intPosY, so the header row drawn next starts at the same
            /// position.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Top rule 1 unit above the position, across the full width from m_intLeftX to
                    // m_intRightX.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    // These two dividers at +102 and +118 start 5 below the position. They split
                    // only the lower part of the 88–136 column into three sub-columns, under the
                    // rule that clsPrintLine101 draws at +5.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 102, p_intPosY + 5, m_intLeftX + 102, p_intPosY + 59);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 118, p_intPosY + 5, m_intLeftX + 118, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 2);
                    // Full-height dividers at +18, +37, +54, +88, +136, +153 and +171 run from 1
                    // above to 59 below the position. Each is followed by the heading for the
                    // column on its right.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 18, p_intPosY - 1, m_intLeftX + 18, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 22, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 37, p_intPosY - 1, m_intLeftX + 37, p_intPosY + 59);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 54, p_intPosY - 1, m_intLeftX + 54, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 57, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY - 1, m_intLeftX + 88, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 99, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 136, p_intPosY - 1, m_intLeftX + 136, p_intPosY + 59);
                    p_objGrp.DrawString("切口愈", m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 153, p_intPosY - 1, m_intLeftX + 153, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 171, p_intPosY - 1, m_intLeftX + 171, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 172, p_intPosY + 4);

                    // The outer left, right and bottom edges use fixed page coordinates 16 and 274
                    // instead of p_intPosY, so this border is drawn at the same place whatever the
                    // current position.
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 274, m_intRightX, 274);
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                // Assigned data is discarded; the frame takes no input.
                set { }
            }

            #endregion 重写基类方法 end

        }
        #endregion 手术表外框PrintLine基类

        #region 24.手术表表头外框PrintLine类
        /// <summary>
        /// 24.手术表表头外框PrintLine类
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            #region  私有字段声明

            /// <summary>
            /// Selector passed to the constructor and compared with "1" when the headings are
            /// drawn.
            /// </summary>
            private string strOperation;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            #endregion 私有字段声明 end

            #region  构造方法

            public clsPrintLine101(string p_strOpertion)
            {
                strOperation = p_strOpertion;
            }

            #endregion  构造方法

            #region 重写基类方法

            /// <summary>
            /// Adds the second heading line and closes the header with a full-width rule 11 below
            /// the position. It then advances by 11, so the data rows start on that rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 11, m_intRightX, p_intPosY + 11);
                    p_objGrp.DrawString("操作编码", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY + 7);
                    // Only the exact string "1" prints 无 under the code heading, one unit below
                    // the closing rule.
                    if (strOperation == "1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);
                    }
                    p_objGrp.DrawString("操作日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 20, p_intPosY + 7);
                    p_objGrp.DrawString("级别", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 7);
                    // The short rule over +88 to +136, 5 below the position, separates the doctors
                    // heading from the three sub-headings. These sit between the dividers that
                    // clsPrintLine100 draws at +102 and +118.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY + 5, m_intLeftX + 136, p_intPosY + 5);
                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 90, p_intPosY + 6);
                    p_objGrp.DrawString("I助", m_fotPrintFont, Brushes.Black, m_intLeftX + 106, p_intPosY + 6);
                    p_objGrp.DrawString("II助", m_fotPrintFont, Brushes.Black, m_intLeftX + 122, p_intPosY + 6);
                    p_objGrp.DrawString("合等级", m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + 7);
                }
                p_intPosY = p_intPosY + 11;
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                set { }
            }

            #endregion 重写基类方法 end

        }
        #endregion 手术表表头外框PrintLine类

        #region 25.手术表数据PrintLine类
        /// <summary>
        /// 25.手术表数据PrintLine类
        /// </summary>
        private class clsPrintLine102 : clsPrintLineBase
        {
            #region  私有字段声明

            /// <summary>
            /// Two rich-text contexts whose print state m_mthReset restarts.
            /// </summary>
            clsPrintRichTextContext m_objText1;
            clsPrintRichTextContext m_objText2;
            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            #endregion 私有字段声明 end

            #region  构造方法

            /// <summary>
            /// 构造方法
            /// </summary>
            public clsPrintLine102()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
                m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            #endregion  构造方法

            #region 重写基类方法

            /// <summary>
            /// When titles are on, draws a fixed grid of nine rules 6 apart, from 0 to 48 below the
            /// position. It then writes each operation row on those 6-unit bands.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 6, m_intRightX, p_intPosY + 6);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 12, m_intRightX, p_intPosY + 12);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 18, m_intRightX, p_intPosY + 18);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 24, m_intRightX, p_intPosY + 24);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 30, m_intRightX, p_intPosY + 30);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 36, m_intRightX, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 42, m_intRightX, p_intPosY + 42);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 48, m_intRightX, p_intPosY + 48);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 117, p_intPosY - 5, m_intLeftX + 117, p_intPosY - 5);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 205, p_intPosY - 5, m_intLeftX + 205, p_intPosY - 5);
                }
                // Text starts 1 below the position so it sits just under the grid rule.
                p_intPosY = p_intPosY + 1;
                // A null or empty array draws only the grid. Each element must be an object[] with
                // at least ten entries, each non-null because every one is passed to ToString.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {

                    // intNowY is one running offset across all rows, so a wrapped name in one row
                    // pushes every later row down by 6 per extra line.
                    int intNowY = 0;
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        object[] objRow = (object[])m_objDataArr[i];
                        // Column mapping: index 0 under the code, 1 under the date, 9 under the
                        // level, 3/4/5 under the three doctors, 7 under the healing grade and 8
                        // under the anaesthetist. Indexes 6 and 2 are handled below.
                        p_objGrp.DrawString(objRow[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 18, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[9].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 37, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 89, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 103, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[5].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 120, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[7].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + intNowY);
                        p_objGrp.DrawString(objRow[8].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 173, p_intPosY + intNowY);
                        // Index 6 goes in the 153–171 column in an 8-point font. A value over 7
                        // characters splits into two stacked lines starting 4 further left: a
                        // 10-character value prints its first 7 characters 1 above the band and
                        // its last 3 characters 2 below.
                        if (!(objRow[6].ToString().Length <= 7))
                        {
                            if (objRow[6].ToString().Length > 7)
                            {
                                p_objGrp.DrawString(objRow[6].ToString().Substring(0, 7), new Font("SimSun", 8.0f), Brushes.Black, m_intLeftX + 149, p_intPosY + intNowY - 1);
                                p_objGrp.DrawString(objRow[6].ToString().Substring(7), new Font("SimSun", 8.0f), Brushes.Black, m_intLeftX + 149, p_intPosY + intNowY + 2);
                            }
                        }
                        else
                        {
                            p_objGrp.DrawString(objRow[6].ToString(), new Font("SimSun", 8.0f), Brushes.Black, m_intLeftX + 153, p_intPosY + intNowY);
                        }
                        // The operation name is trimmed and wrapped every 10 characters in the +54
                        // column. A 23-character name prints lines of 10, 10 and 3 and adds 18 to
                        // intNowY, while exactly 10 characters stays on one line.
                        string strOperation = objRow[2].ToString().Trim();
                        while (strOperation.Length > 10)
                        {
                            p_objGrp.DrawString(strOperation.Substring(0, 10), m_fotPrintFont, Brushes.Black, m_intLeftX + 54, p_intPosY + intNowY);
                            strOperation = strOperation.Substring(10);
                            intNowY += 6;
                        }
                        p_objGrp.DrawString(strOperation, m_fotPrintFont, Brushes.Black, m_intLeftX + 54, p_intPosY + intNowY);
                        intNowY += 6;
                    }

                }
                // The position advances by a fixed 17 after the first 1, so 18 in total, however
                // many rows or wrapped lines were drawn.
                p_intPosY = p_intPosY + 17;
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Besides re-arming the row, restarts both rich-text contexts created in the
            /// constructor.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            #endregion 重写基类方法 end

        }
        #endregion 手术表数据PrintLine类
        #region 57.离院方式PrintLine基类
        /// <summary>
        /// 57.离院方式PrintLine基类
        /// </summary>
        private class clsPrintLine134 : clsPrintLineBase
        {
            #region  私有字段声明

            object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("SimSun", 16f, FontStyle.Bold);

            #endregion 私有字段声明 end

            #region 重写基类方法

            /// <summary>
            /// Prints the discharge-method row in millimetres. Everything is drawn 32 below the
            /// position, or 39 in one case, while the position itself advances only 6.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit GraphicsUnited = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Draws the label, a 70 mm underline for the receiving institution's name, and
                    // a 3 mm box at x 29 where the chosen code is written.
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    p_objGrp.DrawLine(m_pen, 115, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawRectangle(m_pen, 29, p_intPosY + 32, 3, 3);
                }
                // Element 0 must be non-null because ToString is called on it. An empty string
                // draws nothing.
                if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    // The stored code is shown shifted: "0"–"4" print 1–5 and "5" prints 9, while
                    // any other value leaves the box empty. For "1", element 1 is written on the
                    // underline at 115 mm; for "2", it is written 7 mm lower at 117 mm. In both
                    // cases element 1 must be non-null.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 115, p_intPosY + 32);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 117, p_intPosY + 39);
                            break;
                        case "3":
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            break;
                        case "4":
                            p_objGrp.DrawString("5", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            break;
                        case "5":
                            p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            break;
                    };
                }
                // Same 6 mm advance and break at 270 as the signature rows, e.g. 268 + 6 = 274
                // sets the position to 1000 and adds a page.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = GraphicsUnited;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                //在这里为输出行类设置数据
                get { return m_objPrintLineInfo; }
                // A null value keeps the earlier array. Element 0 holds the code and element 1 the
                // institution name.
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            #endregion 重写基类方法 end

        }
        #endregion 57.离院方式PrintLine基类 

        #region 58.离院方式接收医院行PrintLine基类
        /// <summary>
        /// 58.离院方式接收医院行PrintLine基类
        /// </summary>
        private partial class clsPrintLine135 : clsPrintLineBase
        {
            #region  私有字段声明

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("SimSun", 16f, FontStyle.Bold);

            #endregion 私有字段声明 end
        }
        #endregion 58.离院方式接收医院行PrintLine基类 
    }
}
