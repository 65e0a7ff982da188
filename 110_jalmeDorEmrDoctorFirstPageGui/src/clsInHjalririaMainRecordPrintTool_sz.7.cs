/*
 * Draws sections of a record sheet through nested print-line classes derived from
 * clsPrintLineBase. Each class renders one block per call to m_mthPrintNextLine onto a Graphics,
 * at a running vertical position passed by ref. Most lines take their data through the
 * m_ObjPrintLineInfo setter as an object[] kept in m_objDataArr. The shared flags s_blnPrintTitle
 * and m_blnQO decide whether captions, boxes and rules are drawn and whether values are filled in.
 * Four lines switch the Graphics to millimetres and restore the previous unit afterwards, step
 * down 7 mm and flag a full page at 270. Every m_mthPrintNextLine here clears m_blnHaveMoreLine so
 * its block finishes in one call, and m_mthReset sets it again before another pass.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 入院病历文书打印组件
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {

        #region clsPrintLineBase 入院病历各行打印组件

        /// <summary>
        /// 非结构化至于打印内容后空出现底线
        /// </summary>
        private partial class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// Draws a ruled band, then one text row per record in m_objDataArr over it. Rows go
            /// down 6 units at a time, the same spacing as the rules, and a long name adds extra
            /// 6-unit rows. Unlike the lines below, it keeps the Graphics' current page unit.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region 打印线
                // Rules from p_intPosY to p_intPosY + 48, 6 units apart, giving eight bands. They
                // appear only when titles are printed and m_blnQO enables this line.
                if (s_blnPrintTitle && m_blnQO)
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
                #endregion

                // Moves down 1 so text starts just under the top rule. With the +17 at the end,
                // this line always advances the caller's position by 18, however many rows it
                // prints.
                p_intPosY = p_intPosY + 1;
                #region 打印文本

                // Text needs m_blnQO and a non-empty array but not s_blnPrintTitle, so values can
                // print without the grid.
                if (m_blnQO && m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // w is the current row's offset below p_intPosY. It grows by 6 per printed row
                    // and is not reset between records, so records stack downward.
                    int w = 0;
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        // Each element must be an object[] with at least ten entries, and a null
                        // entry throws on ToString. Indices are placed at fixed x offsets from
                        // m_intLeftX rather than in index order: index 9 sits at +37 and index 2
                        // at +54.
                        object[] row = (object[])m_objDataArr[i];
                        p_objGrp.DrawString(row[0].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[1].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 18), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[9].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 37), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[3].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 89), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[4].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 103), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[5].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 120), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[7].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 137), (float)(p_intPosY + w));
                        p_objGrp.DrawString(row[8].ToString(), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 173), (float)(p_intPosY + w));
                        // Index 6 uses an 8-point font at +153 when it has up to seven characters.
                        // Longer text is split into the first seven and the rest, moved to +149
                        // and drawn 1 above and 2 below the row, so both parts share one band
                        // without moving w. Example: a 10-character value prints as 7 then 3
                        // characters.
                        if (row[6].ToString().Length <= 7)
                        {
                            p_objGrp.DrawString(row[6].ToString(), new Font("宋体", 8), Brushes.Black, (float)(m_intLeftX + 153), (float)(p_intPosY + w));
                        }
                        else if (row[6].ToString().Length > 7)
                        {
                            p_objGrp.DrawString(row[6].ToString().Substring(0, 7), new Font("宋体", 8), Brushes.Black, (float)(m_intLeftX + 149), (float)(p_intPosY + w - 1));
                            p_objGrp.DrawString(row[6].ToString().Substring(7), new Font("宋体", 8), Brushes.Black, (float)(m_intLeftX + 149), (float)(p_intPosY + w + 2));
                        }
                        // Index 2 is trimmed and wrapped into 9-character pieces at +54, each
                        // piece on its own row. Example: 20 characters print as 9, 9 and 2, so w
                        // grows by 18 for this record instead of 6.
                        string strName = row[2].ToString().Trim();
                        while (strName.Length > 9)
                        {
                            p_objGrp.DrawString(strName.Substring(0, 9), m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 54), (float)(p_intPosY + w));
                            strName = strName.Substring(9);
                            w = w + 6;
                        }
                        p_objGrp.DrawString(strName, m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 54), (float)(p_intPosY + w));
                        w = w + 6;
                    }
                }
                #endregion
                // Finishes the fixed 18-unit advance and reports that this line has no more output
                // after one call.
                p_intPosY = p_intPosY + 17;
                m_blnHaveMoreLine = false;

            }
            /// <summary>
            /// Prepares another print pass by re-arming m_blnHaveMoreLine and restarting m_objText1
            /// and m_objText2.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }
            /// <summary>
            /// The setter stores a non-null value as the row array. A value of another type throws
            /// on the cast, and null leaves earlier data in place. The getter returns
            /// m_objPrintLineInfo, which this setter does not assign.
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

        //离院方式
        private class clsPrintLine134 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 holds the option code; element 1 holds the institution name read for codes
            /// "1" and "2".
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            /// <summary>
            /// Positions and sizes are in millimetres between the save and the restore of PageUnit,
            /// so lines drawn later keep the caller's units. The caption is offset from m_intLeftX,
            /// but the box at x 29 and the underline at 115–185 are absolute millimetre positions,
            /// so changing m_intLeftX moves only the caption.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit r = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The caption, the 3 mm box and the name underline appear only with titles.
                // Everything in this class sits 32 mm below p_intPosY.
                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 32));
                    p_objGrp.DrawLine(m_pen, 115, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawRectangle(m_pen, 29, p_intPosY + 32, 3, 3);
                }

                // When m_blnQO is true, m_objDataArr must already be set with a non-null element
                // 0, or this throws; codes "1" and "2" also need element 1.
                if (m_blnQO)
                {
                    if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                    {
                        // Maps stored codes to the option number written in the box: "0"→1, "1"→2,
                        // "2"→3, "3"→4, "4"→5, "5"→9. Any other non-empty code writes nothing.
                        switch (m_objDataArr[0].ToString())
                        {
                            case "0":
                                p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                break;
                            case "1":
                                p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                // For a hjalriria transfer, the institution name goes on this row,
                                // over the underline from 115 to 185.
                                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 115, (float)(p_intPosY + 32));
                                break;
                            case "2":
                                p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                // For code "2" the name goes to x 117, y + 39, which is 7 mm lower
                                // than this row. If clsPrintLine135 prints next, its caption lands
                                // at its own position + 32, which after this line's +7 is the same
                                // y, and its underline starts at 117.
                                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 117, (float)(p_intPosY + 39));
                                break;
                            case "3":
                                p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                break;
                            case "4":
                                p_objGrp.DrawString("5", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                break;
                            case "5":
                                p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 29, (float)(p_intPosY + 32));
                                break;

                        }
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 29, p_intPosY + 1.5f, 29, p_intPosY + 1.5f);
                    }
                }
                // Steps one 7 mm row. Example: at 265 the position becomes 272, which reaches 270,
                // so it is replaced by 1000 and m_intPages is incremented.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    // 1000 lies far past the 270 limit, so the returned position reads as beyond
                    // the page end.
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = r;

            }

            /// <summary>
            /// Only re-arms m_blnHaveMoreLine; the stored array is kept for the next pass.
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
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the second row of the same option list as a fixed caption. It takes no data,
        /// since its setter discards the value.
        /// </summary>
        private class clsPrintLine135 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            /// <summary>
            /// Uses the same millimetre switch, 7 mm step and 270 mm page check as clsPrintLine134.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit r = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("3.医嘱转社区卫生服务机构/乡镇卫生院，拟接收医疗机构名称：                4.非医嘱离院5.死亡9.其他", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 32));
                }
                // With m_blnQO, the name underline (117–149) and a full-width rule at y + 37 are
                // drawn even when titles are off. The rule separates this row from what follows.
                if (m_blnQO)
                {
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 36, 149, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                }
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = r;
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
                }
            }
        }

        //是否有出院31天内再住院计划   
        private class clsPrintLine136 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 holds the plan code; element 1 holds the purpose text.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            /// <summary>
            /// With titles, draws the caption, a 3 mm box at x 62, the purpose underline from 101
            /// to 185 and the full-width rule at y + 37. Here the rule is drawn only with titles,
            /// unlike clsPrintLine135.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit r = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)
                {
                    p_objGrp.DrawString("是否有出院31天内再住院计划    1.无  2.有，目的:                                                ", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 32));
                    p_objGrp.DrawRectangle(m_pen, 62, p_intPosY + 32, 3, 3);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                }
                if (m_blnQO)
                {
                    // Codes "1" and "2" are handled alike: the code goes into the box and element
                    // 1 is printed at x 102, even for "1". Those codes need two elements, and a
                    // null element 0 throws.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "1":
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, (float)(p_intPosY + 32));
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 102, (float)(p_intPosY + 32));
                            break;
                        case "2":
                            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, (float)(p_intPosY + 32));
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 102, (float)(p_intPosY + 32));
                            break;
                        default:
                            p_objGrp.DrawLine(m_pen, 62, p_intPosY + 1.5f, 62, p_intPosY + 1.5f);
                            break;
                    }
                }
                // Same 7 mm step and 270 mm page check as the lines above.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = r;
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

        //颅脑损伤信息
        private class clsPrintLine137 : clsPrintLineBase
        {
            /// <summary>
            /// Six values in caption order: days, hours and minutes before admission (0–2), then
            /// days, hours and minutes after admission (3–5).
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit r = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle && m_blnQO)
                {
                    // Each blank is a 5 mm underline, and its value starts 1 mm to the right of
                    // the line's start. Example: the first blank runs 67–72 and element 0 is drawn
                    // at 68.
                    p_objGrp.DrawString("颅脑损伤患者昏迷时间： 入院前    天    小时    分钟    入院后    天    小时    分钟", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 32));
                    p_objGrp.DrawLine(m_pen, 67, p_intPosY + 36, 72, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 79, p_intPosY + 36, 84, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 93, p_intPosY + 36, 98, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 127, p_intPosY + 36, 132, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 36, 144, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 153, p_intPosY + 36, 158, p_intPosY + 36);
                }
                // All six elements are read whenever m_blnQO is set. The full-width rule at y + 37
                // is drawn here whether or not titles are on.
                if (m_blnQO)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 68, (float)(p_intPosY + 32));
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, (float)(p_intPosY + 32));
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 94, (float)(p_intPosY + 32));
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 128, (float)(p_intPosY + 32));
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 140, (float)(p_intPosY + 32));
                    p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 154, (float)(p_intPosY + 32));
                }
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = r;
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



        private class clsPrintLine103 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Prints a caption only when titles are on and data is present, with no m_blnQO check
            /// and no unit change. Only then does the position move, by 34, so without data this
            /// line takes no space. The caption is drawn 32 below the old position, so the next
            /// line begins 2 units under the caption's top.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region 打印文本

                if (s_blnPrintTitle && m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    p_objGrp.DrawString("产科分娩婴儿记录表：", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 32));
                    p_intPosY = p_intPosY + 1 + 33;
                }
                #endregion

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


        private class clsPrintLine104 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Draws the empty table head and grid, again only with titles and a non-empty array,
            /// in the Graphics' current units.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                #region 打印线

                if (s_blnPrintTitle && m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // Moves the caller's position down 3 before drawing. The grid below is 46
                    // units tall but is not added to the position, so whatever prints next starts
                    // at this new top.
                    p_intPosY = p_intPosY + 3;
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    // Short rules 5 below the top, over columns 8–47 and 58–105, separate the
                    // two-level headings from their subcolumns.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 8, p_intPosY + 5, m_intLeftX + 47, p_intPosY + 5);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 58, p_intPosY + 5, m_intLeftX + 105, p_intPosY + 5);

                    // A 22-unit heading band followed by four 6-unit rows, ending at +46.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 22, m_intRightX, p_intPosY + 22);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 28, m_intRightX, p_intPosY + 28);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 34, m_intRightX, p_intPosY + 34);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 40, m_intRightX, p_intPosY + 40);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 46, m_intRightX, p_intPosY + 46);

                    // Full-height column borders at fixed offsets from m_intLeftX. The last one is
                    // at +173, while the horizontal rules run to m_intRightX.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intLeftX, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 8, p_intPosY, m_intLeftX + 8, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 23, p_intPosY, m_intLeftX + 23, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 47, p_intPosY, m_intLeftX + 47, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 58, p_intPosY, m_intLeftX + 58, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 82, p_intPosY, m_intLeftX + 82, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 106, p_intPosY, m_intLeftX + 106, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 117, p_intPosY, m_intLeftX + 117, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 151, p_intPosY, m_intLeftX + 151, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 165, p_intPosY, m_intLeftX + 165, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 173, p_intPosY, m_intLeftX + 173, p_intPosY + 46);


                    // Subcolumn lines start at +5, below the short heading rules, so the headings
                    // above them stay undivided.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 15, p_intPosY + 5, m_intLeftX + 15, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 23, p_intPosY + 5, m_intLeftX + 23, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 31, p_intPosY + 5, m_intLeftX + 31, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 39, p_intPosY + 5, m_intLeftX + 39, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 66, p_intPosY + 5, m_intLeftX + 66, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 74, p_intPosY + 5, m_intLeftX + 74, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 90, p_intPosY + 5, m_intLeftX + 90, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 98, p_intPosY + 5, m_intLeftX + 98, p_intPosY + 46);
                    // Label offsets place each heading inside its column: 性别 at +12 in 8–23, 分娩结果
                    // at +27 in 23–47, 婴儿转归 over 58–82 and 呼吸 over 82–106.
                    p_objGrp.DrawString("婴", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3));
                    p_objGrp.DrawString("性别", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 12), (float)(p_intPosY + 1));
                    p_objGrp.DrawString("分娩结果", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 27), (float)(p_intPosY + 1));
                    p_objGrp.DrawString("婴儿", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 49), (float)(p_intPosY + 2));
                    p_objGrp.DrawString("婴儿转归", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 63), (float)(p_intPosY + 1));
                    p_objGrp.DrawString("呼吸", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 90), (float)(p_intPosY + 1));
                    p_objGrp.DrawString("抢", m_fotPrintFont, Brushes.Black, (float)(m_intLeftX + 166), (float)(p_intPosY + 2));
                }
                #endregion
                m_blnHaveMoreLine = false;

            }
            /// <summary>
            /// Re-arms the line for another pass; the stored array is kept.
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
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        private partial class clsPrintLine105 : clsPrintLineBase
        {
            /// <summary>
            /// Per-instance state: the row array, a 10.5-point 宋体 font and a black pen 0.1 units
            /// wide in whatever page unit is active when it draws.
            /// </summary>
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        }
        #endregion
    }
}
