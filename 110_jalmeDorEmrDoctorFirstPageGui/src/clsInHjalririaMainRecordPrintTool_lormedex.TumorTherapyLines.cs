/*
 * Prints the tumour-therapy section of a record page through private row printers derived from
 * clsPrintLineBase, covering the radiotherapy frame and rows, the chemotherapy mode and method
 * rows, and the chemotherapy table header and body. A printer receives its values as an object
 * array through m_ObjPrintLineInfo. m_mthPrintNextLine then draws fixed caption text when the
 * shared s_blnPrintTitle flag is set, and draws the stored values when p_intPosY is above 1000. Y
 * arrives with a 1000 offset: each block subtracts it, draws at the real position and normally
 * adds it back, so a Y of 1000 or less draws nothing. Each print method clears m_blnHaveMoreLine,
 * so a printer finishes in one call until m_mthReset sets the flag again.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    #region 自定义类

    public partial class clsInHjalririaMainRecordPrintTool_lormedex : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region 打印流程中的自定义类

         /// <summary>
        /// 放疗标准3行
        /// </summary>
        private partial class clsPrintLine111 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Draws the radiotherapy frame and its caption row. Rules are laid out in 6-unit bands
            /// below Y. Rules at 0, 6, 12, 18 and 24 enclose the caption and the three dose rows
            /// that clsPrintLine112 to clsPrintLine114 draw at offsets 7, 13 and 19. A second band
            /// runs from 36 to 66. The net change to Y is zero, so those rows line up only when
            /// they are drawn with the same Y.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                // Caption pass. It needs both the shared title flag and a Y that carries the 1000
                // offset.
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        // Removes the offset to get the real drawing position. For example, 1250
                        // becomes 250, so the frame spans 250 to 316.
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY), m_intRightX, (p_intPosY));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 6), m_intRightX, (p_intPosY + 6));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 12), m_intRightX, (p_intPosY + 12));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 18), m_intRightX, (p_intPosY + 18));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 24), m_intRightX, (p_intPosY + 24));
                        // There is no rule between 24 and 36, which leaves an open 12-unit band
                        // above the lower section.
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 36), m_intRightX, (p_intPosY + 36));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 46), m_intRightX, (p_intPosY + 46));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 52), m_intRightX, (p_intPosY + 52));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 58), m_intRightX, (p_intPosY + 58));
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 64), m_intRightX, (p_intPosY + 64));
                        // This rule is only 2 units below the one at 64, which gives the frame a
                        // double bottom edge.
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY + 66), m_intRightX, (p_intPosY + 66));

                        // Left border from the top rule to the bottom rule. No right border is
                        // drawn in this method.
                        p_objGrp.DrawLine(m_pen, m_intLeftX, (p_intPosY), (m_intLeftX), (p_intPosY + 66));

                        // The column dividers at 22, 130 and 140 span only the lower band, from 36
                        // to 64.
                        p_objGrp.DrawLine(m_pen, m_intLeftX + 22, (p_intPosY + 36), (m_intLeftX  + 22), (p_intPosY + 64));
                        p_objGrp.DrawLine(m_pen, m_intLeftX + 130, (p_intPosY + 36), (m_intLeftX + 130), (p_intPosY + 64));

                        p_objGrp.DrawLine(m_pen, m_intLeftX + 140, (p_intPosY + 36), (m_intLeftX + 140), (p_intPosY + 64));


                        // The caption sits 2 units below the top rule, inside the first 6-unit
                        // band.
                        p_objGrp.DrawString("I. 放疗：方式： 根治性、姑息性、辅助性   程式： 连续、间断、分段  装置： 钴、直加、X线、后装", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, (p_intPosY+2));
                        // Puts the offset back, so the value pass below and the caller both see
                        // the same encoded Y.
                        p_intPosY = p_intPosY + 1000;
                        
                    }
                }
                // Value pass. It does not depend on the title flag, so values print whether or not
                // the captions were drawn in this call.
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;

                    // Needs at least six entries in m_objDataArr, none of them null, or ToString
                    // throws. Entry 0 picks one of three tick positions, and any value other than
                    // "0", "1" or "2" draws no tick. For example, "1" puts the tick at left + 50.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 35, (p_intPosY ));
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 50, (p_intPosY ));
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 65, (p_intPosY ));
                            break;
                    }
                    // Entry 1 works the same way, with ticks at left + 93, 104 and 115.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 93, (p_intPosY ));
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 104, (p_intPosY ));
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 115, (p_intPosY ));
                            break;
                    }
                    // Entries 2 to 5 are printed as text in the bold tick font at fixed x offsets
                    // 139, 148, 159 and 170, one unit below Y.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 139, (p_intPosY+1));
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 148, (p_intPosY + 1));
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 159, (p_intPosY + 1));
                    p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 170, (p_intPosY + 1));
                    p_intPosY = p_intPosY + 1000;
                }
                // Cleared on every call, whichever branches ran, so this printer yields exactly
                // one line per pass.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Sets the flag back so that a later pass prints this line again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the earlier array is kept. A non-null value that
                    // is not an object[] throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第二行
        /// </summary>
        private class clsPrintLine112 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Row values set through m_ObjPrintLineInfo. The field is null until a non-null array
            /// is assigned, and a value pass before that throws on the first index.
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            /// Font for captions and values. The bold 16-point font below is used only for the tick
            /// marks.
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Draws the primary-site dose row 7 units below Y, which is the second 6-unit band of
            /// the frame drawn by clsPrintLine111.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawString("1. 原发灶（首次、复次） 剂量：   Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, (p_intPosY + 7));

                        p_intPosY = p_intPosY + 1000;
                    }
                }
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;

                    // Entry 0 picks between the two options in the caption's parentheses: "0"
                    // ticks at left + 24 and "1" at left + 31, and anything else draws no tick.
                    // Entries 0 to 4 are read, so at least five non-null entries are needed.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 24, (p_intPosY + 6));
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 31, (p_intPosY + 6));
                            break;
                    }
                    // Entries 1 to 4 fill the caption's blanks at x offsets 60, 74, 88 and 125,
                    // all in the text font.
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 60, (p_intPosY+7));
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 74, (p_intPosY + 7));
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 88, (p_intPosY + 7));
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 125, (p_intPosY + 7));
                    p_intPosY = p_intPosY + 1000;
                }
                // Ends the printer's single pass, in the same way as the other rows.
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第三行
        /// </summary>
        private class clsPrintLine113 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F); 
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Same layout as clsPrintLine112 but one band lower. The caption and values sit at
            /// +13, and the ticks sit at +12, at x offset 32 or 43.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawString("2.区域淋巴结（首次、复次）剂量： Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, (p_intPosY + 13));

                        p_intPosY = p_intPosY + 1000;
                    }
                }
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;
                    // "0" or "1" ticks one of the two parenthesised options, and any other value
                    // draws no tick. Five non-null entries are read.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 32, p_intPosY + 12);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 43, p_intPosY + 12);
                            break;
                    }
                    // The value columns use the same x offsets as the primary-site row, so the two
                    // rows stack in aligned columns.
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 60, (p_intPosY + 13));
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 74, (p_intPosY + 13));
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 88, (p_intPosY + 13));
                    p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 125, (p_intPosY + 13));
                    p_intPosY = p_intPosY + 1000;
                }
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 第四行
        /// </summary>
        private class clsPrintLine114 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Draws the metastasis dose row in the fourth band, at +19. It has no tick choice, so
            /// the value pass reads only four entries. Each value sits one index lower than the
            /// matching value in the two rows above.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawString("3.         转移灶剂量：          Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, (p_intPosY + 19));

                        p_intPosY = p_intPosY + 1000;
                    }
                }

                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;
                    // Entries 0 to 3 go to x offsets 60, 74, 88 and 125, the same columns as the
                    // dose rows above, and all four must be non-null.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 60, (p_intPosY + 19));
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 74, (p_intPosY + 19));
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 88, (p_intPosY + 19));
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 125, (p_intPosY + 19));
                    p_intPosY = p_intPosY + 1000;
                }
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 化疗标准2行
        /// </summary>
        private class clsPrintLine115 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F); 
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Chemotherapy mode row. Unlike the radiotherapy rows, it draws at Y itself. Only in
            /// the value pass does it move Y down one 6-unit row, so the next printer starts below
            /// it.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        // The caption is drawn exactly at Y with no vertical inset, and Y is not
                        // advanced in this pass.
                        p_objGrp.DrawString("Ⅱ.化疗    方式：□1根治性 2姑息性  3新辅助性  4辅助性  5新药试用  6其他", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, p_intPosY);

                        p_intPosY = p_intPosY + 1000;
                    }
                }
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;                  
                    // Only entry 0 is read, and it is printed as text at left + 35 rather than as
                    // a tick.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 35, p_intPosY);
                    p_intPosY = p_intPosY + 1000;
                    // Advances one row after the offset is restored. When only the caption pass
                    // runs, Y does not move.
                    p_intPosY = p_intPosY + 6;
                }
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 化疗标准3行
        /// </summary>
        private class clsPrintLine116 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Chemotherapy method row. The caption is drawn at Y, and the values are six entries
            /// laid end to end from left + 35.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawString("           方法：□1.全化 2.动脉插管 3.胸腔注 4.腹腔注 5.髓注 6.其他", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 2, p_intPosY);

                        p_intPosY = p_intPosY + 1000;
                    }
                }
                if (p_intPosY > 1000)
                {
                    p_intPosY = p_intPosY - 1000;
                    // The running x position starts at left + 35 and grows by each entry's
                    // measured width.
                    float fltX = m_intLeftX + 35;
                    for (int i = 0; i < 6; i++)
                    {
                        // All six entries, indexes 0 to 5, must exist and be non-null.
                        string strValue = m_objDataArr[i].ToString();
                        p_objGrp.DrawString(strValue, m_fotPrintFont, System.Drawing.Brushes.Black, fltX, p_intPosY);
                        // Each entry starts where the previous one ended. For example, if entry 0
                        // measures 4 units wide, entry 1 starts at left + 39. An empty entry
                        // measures close to nothing, so the next entry starts about where it would
                        // have.
                        fltX += p_objGrp.MeasureString(strValue, m_fotPrintFont).Width;
                    }
                    p_intPosY = p_intPosY + 1000;
                    // Like the mode row, this moves Y down one row only in the value pass.
                    p_intPosY = p_intPosY + 6;
                }
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 化疗标题
        /// </summary>
        private class clsPrintLine117 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Stores the flag that decides whether "无" is printed under the date heading. Only the
            /// exact string "1" triggers it, and null or any other value prints nothing extra.
            /// </summary>
            public clsPrintLine117(string p_strChemotherapy)
            {
                strChemotherapy = p_strChemotherapy;
            }
            string strChemotherapy;
            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                // Header only. This printer has no value pass, so with the title flag clear it
                // draws nothing and leaves Y unchanged.
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        p_objGrp.DrawString("日期", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 7, p_intPosY);

                        if (strChemotherapy == "1")
                        {
                            // Printed 7 units lower, in the first row area beneath the 日期 heading.
                            p_objGrp.DrawString("无", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 7, (p_intPosY + 7));
                        }
                        // The headings at x offsets 62, 131 and 149 sit over the body columns that
                        // clsPrintLine118 fills at 60, 133 and 141 to 172.
                        p_objGrp.DrawString("药物名称（剂量）", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 62, p_intPosY);
                        p_objGrp.DrawString("疗程", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 131, p_intPosY);
                        p_objGrp.DrawString("疗效", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX + 149, p_intPosY);

                        p_intPosY = p_intPosY + 1000;
                        // Moves down one row, but only when the header was actually drawn.
                        p_intPosY = p_intPosY + 6;
                    }
                }
                m_blnHaveMoreLine = false;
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
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 化疗主体
        /// </summary>
        private class clsPrintLine118 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            private object[] m_objDataArr = null;

            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

            /// <summary>
            /// Creates the rich-text context with black SimSun 10.5, so m_mthReset always finds it
            /// non-null.
            /// </summary>
            public clsPrintLine118()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Chemotherapy table body. It has three numbered rows 6 units apart, each with date,
            /// drug and course text and a tick over the response options.
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                System.Drawing.Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    if (p_intPosY > 1000)
                    {
                        p_intPosY = p_intPosY - 1000;
                        // Row labels are drawn at the left edge itself, with no inset, at Y, Y + 6
                        // and Y + 12.
                        p_objGrp.DrawString("1.", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX, p_intPosY);
                        p_objGrp.DrawString("2.", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX, (p_intPosY + 6));
                        p_objGrp.DrawString("3.", m_fotPrintFont, System.Drawing.Brushes.Black, m_intLeftX, (p_intPosY + 12));
                        // The five response options are printed on each of the three rows starting
                        // at left + 143. The value pass puts its ticks in this span.
                        p_objGrp.DrawString("CR、PR、SD、PD、NA", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 143, p_intPosY);
                        p_objGrp.DrawString("CR、PR、SD、PD、NA", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 143, (p_intPosY + 6));
                        p_objGrp.DrawString("CR、PR、SD、PD、NA", m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 143, (p_intPosY + 12));
                        p_intPosY = p_intPosY + 1000;
                    }
                }
                if (p_intPosY > 1000)
                {
                    // The offset is removed here and not added back inside this block, so after a
                    // value pass the caller receives Y without the 1000 offset.
                    p_intPosY = p_intPosY - 1000;
                    // m_objDataArr is expected to hold one object[] per table row. If it is null,
                    // no rows are drawn.
                    if (m_objDataArr != null)
                    {
                        // i is the vertical offset of the current row and grows by 6 per row. Row
                        // n is drawn at Y + 6n, so the third row (n = 2) lands at Y + 12, level
                        // with the label "3.". Any rows past the third continue below the labelled
                        // rows.
                        int i = 0;
                        for (int n = 0; n < m_objDataArr.Length; i += 6, n++)
                        {
                            // Each element must be an object[] with at least four entries. Entries
                            // 0 to 2 must be non-null, and entry 3 may be null to leave the
                            // response blank.
                            object[] objObj = (object[])m_objDataArr[n];
                            p_objGrp.DrawString(objObj[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 3, p_intPosY + i);
                            p_objGrp.DrawString(objObj[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 60, p_intPosY + i);
                            p_objGrp.DrawString(objObj[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)m_intLeftX + 133, p_intPosY + i);

                            if (objObj[3] != null)
                            {
                                // Codes "3" to "7" map, left to right, to tick positions at x
                                // offsets 141, 150, 158, 166 and 172. For example, "5" ticks at
                                // left + 158. Any other code draws no tick.
                                switch (objObj[3].ToString())
                                {
                                    case "3":
                                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 141, p_intPosY + i);

                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 150, p_intPosY + i);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 158, p_intPosY + i);
                                        break;
                                    case "6":
                                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 166, p_intPosY + i);
                                        break;
                                    case "7":
                                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, m_intLeftX + 172, p_intPosY + i);
                                        break;
                                }
                            }
                        }
                    }
                }
                m_blnHaveMoreLine = false;
                // Runs after whichever passes ran, including none. Y always moves down three
                // 6-unit rows (18), however many data rows were printed.
                p_intPosY = p_intPosY + (6 * 3);
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Also calls m_mthRestartPrint on the rich-text context built in the constructor.
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 化疗横线
        /// </summary>
        private partial class clsPrintLine119 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            /// <summary>
            /// Row values for this printer. The field stays null until it is assigned.
            /// </summary>
            private object[] m_objDataArr = null;

            private int m_intPosY;
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5F);
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 0.1F);

 
        }
        #endregion
    }
    #endregion

}
