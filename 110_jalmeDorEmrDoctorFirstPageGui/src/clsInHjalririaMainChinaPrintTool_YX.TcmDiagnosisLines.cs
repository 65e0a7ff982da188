/*
 * Draws bands of a printed form page as nested line printers of
 * clsInHjalririaMainChinaPrintTool_YX, each derived from clsPrintLineBase. Each receives a row of
 * values as an object[] through m_ObjPrintLineInfo, then draws it when m_mthPrintNextLine is
 * called with the running Y position by ref. Each printer switches the Graphics to millimetres,
 * draws at fixed X positions, and advances Y for the next band. The shared flag s_blnPrintTitle
 * decides whether the fixed labels, underlines and grid are drawn. m_mthReset re-arms a printer by
 * setting m_blnHaveMoreLine back to true. The three diagnosis printers clsPrintLine11a, 11b and
 * 11c wrap long text into 22-character rows, count m_intRows, and on reaching 270 mm set Y to 1000
 * and add to m_intPages.
 */
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : infPrintRecord
    {
        #region class clsPrintLine6a

        /// <summary>
        /// 转科信息打印.
        /// </summary>
        private partial class clsPrintLine6a : clsPrintLineBase
        {
            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's unit so it can be put back before returning. All coordinates
                // and the int Y below are millimetres once the unit is switched.
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // In this class the transfer values are drawn inside this block as well, so with
                // s_blnPrintTitle false nothing is drawn and only Y advances.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("转科日期      年    月    日    时 转科科别                病区         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underlines sit 4 mm below the text top, under the blanks of the label. The
                    // values below land inside them: x 33 on 31–41, x 98 on 97–124, and x 135 on
                    // 133–156.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 156, p_intPosY + 4);
                    if (m_objDataArr[0] != (object)"")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    }

                    // Entries 1 and 2 are converted with ToString directly, so they must be
                    // non-null or this throws.
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 98, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 135, p_intPosY);
                }

                // The band is always one row: it is marked finished and Y moves down 6 mm,
                // whatever was drawn.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the printer for a new print run and restarts the rich-text context's own
                // position.
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the earlier array stays. Any other value is cast
                    // to object[], so a value of another type throws InvalidCastException.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }

        #endregion

        #region class clsPrintLine7

        /// <summary>
        /// 出院信息打印.
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// Starts null and is indexed directly by m_mthPrintNextLine, so m_ObjPrintLineInfo
            /// must be set before the first print.
            /// </summary>
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// Width 0.1 is read in the Graphics' current unit, so it is 0.1 mm while PageUnit is
            /// Millimeter.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine7()
            {
            }

            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Only the label and underlines depend on s_blnPrintTitle. The values below are
                // drawn in either case, so they can be printed onto a preprinted form.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病区        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    // Underline for the days in hjalriria; that value is drawn at x 165.
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                //发生时间
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                //科别
                Font tmpFont = m_fotPrintFont;
                // Department is optional: null skips it. More than 6 characters drops to 8 pt, so
                // with 7 characters the value prints in 8 pt, and with 6 it prints in 10.5 pt.
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        tmpFont = new Font("SimSun", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), tmpFont, Brushes.Black, 98, p_intPosY);
                }
              
                //病区

                tmpFont = m_fotPrintFont;
                // tmpFont was reset just above, so a shrink chosen for the department does not
                // carry over to the ward. The test here, 7 or more, is the same cut as more than
                // 6.
                if (m_objDataArr[2] != null)
                {    
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        tmpFont = new Font("SimSun", 8);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), tmpFont, Brushes.Black, 135, p_intPosY);
                }
                //住院天数
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                // Entries 0 and 3 are drawn without a null check, so they must be non-null. The
                // band always takes one 6 mm row.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                // Only re-arms m_blnHaveMoreLine; this class keeps no other per-run state.
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine7a

        /// <summary>
        /// 出院方式 治疗类别 自制中药制剂打印.
        /// </summary>
        private class clsPrintLine7a : clsPrintLineBase
        {
            /// <summary>
            /// Built with a 10.5 pt SimSun font; in this class it is touched only by m_mthReset,
            /// while drawing goes through DrawString.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine7a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The three codes are drawn at x 31, 95 and 158, next to the three boxes in
                    // the label. They are drawn only when s_blnPrintTitle is true.
                    p_objGrp.DrawString("出院方式□ (1.常规 2.自动 3.转院) 治疗类别□ (1.中 2.西 3.中西) 自制中药制剂□ (1.未知 2.有 3.无)", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Each code is optional; a null entry leaves its box empty.
                    if (m_objDataArr[0] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 31, p_intPosY);
                    }
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 95, p_intPosY);
                    }
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    }
                }



                // A single 6 mm row, finished in one call.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine8

        /// <summary>
        /// 门（急）诊诊断:中医+医生 打印.
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            /// <summary>
            /// The label and values use 9.5 pt, while m_objText1 is built with 10.5 pt.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 9.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("门(急)诊诊断:中医                             西医                                门(急)诊医生", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underlines 45–92 and 100–155 mark the two diagnosis blanks of the label.
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 100, p_intPosY + 4, 155, p_intPosY + 4);

                }
                  // The doctor, entry 2, is drawn at x 177 whether or not the title is printed.
                  // Like entries 0 and 1, it must be non-null.
                  p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 177, p_intPosY);

                // One font and one StringFormat serve both diagnoses. If either text is long, both
                // are drawn in 8 pt with FitBlackBox, even though only the long one's box is
                // narrowed.
                Font tmpFont = m_fotPrintFont;
                // Default boxes are 80 mm wide and 25 mm tall. Drawing into a RectangleF makes
                // DrawString wrap text at the box width.
                RectangleF titleBound = new RectangleF(44, p_intPosY, 80, 25);
                RectangleF remarkBound = new RectangleF(100, p_intPosY, 80, 25);

                StringFormat sf = new StringFormat();

                // Example: a 20-character entry 0 with a 5-character entry 1 gives 8 pt for both.
                // The box for entry 0 becomes 55 wide from y−2, and entry 1 keeps its 80 mm box.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    tmpFont = new Font("SimSun", 8);
                    // The narrowed box spans x 44 to 99, ending just before the second box at x
                    // 100. The second narrowed box, 100 to 155, matches its underline.
                    titleBound = new RectangleF(44, p_intPosY - 2, 55, 35);
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;
                }
              
                if (m_objDataArr[1].ToString().Length > 15)
                {
                    tmpFont = new Font("SimSun", 8);
                    remarkBound = new RectangleF(100, p_intPosY - 2, 55, 35);
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), tmpFont, Brushes.Black, titleBound, sf);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), tmpFont, Brushes.Black, remarkBound, sf);

                m_blnHaveMoreLine = false;
                // Y advances one 6 mm row regardless of how many lines the wrapped text took.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine9

        /// <summary>
        /// 入院诊断:中医+西医+确诊日期 打印.
        /// </summary>
        private class clsPrintLine9 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private object[] m_objSubDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 9.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine9()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 9.5f));
            }

            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院诊断:中医                             西医                          入院后确诊日期     年    月    日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    // Underlines 31–85 and 95–135 are the two diagnosis blanks; the last three are
                    // the year, month and day blanks of the confirmation date.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 85, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 95, p_intPosY + 4, 135, p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4);
                }

                // The font starts at 8 pt, so both diagnoses are always 8 pt. The length tests
                // below only change the box and the format flags.
                Font tmpFont = new Font("SimSun", 8);
                RectangleF titleBound = new RectangleF(38, p_intPosY, 70, 25);
                RectangleF remarkBound = new RectangleF(103, p_intPosY, 70, 25);
                StringFormat sf = new StringFormat();
                // More than 15 characters moves the box up 2 mm and narrows it from 70 to 55 mm,
                // spanning x 38 to 93, or x 103 to 158 for the second text.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    tmpFont = new Font("SimSun", 8);
                    titleBound = new RectangleF(38, p_intPosY - 2, 55, 35);
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;
                }


                if (m_objDataArr[1].ToString().Length > 15)
                {
                    tmpFont = new Font("SimSun", 8);
                    remarkBound = new RectangleF(103, p_intPosY - 2, 55, 35);
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), tmpFont, Brushes.Black, titleBound, sf);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), tmpFont, Brushes.Black, remarkBound, sf);
                // The confirmation date uses the caller's p_fntNormalText rather than this class's
                // fonts. All three entries must be non-null.
                p_objGrp.DrawString(m_objDataArr[2].ToString(), p_fntNormalText, Brushes.Black, 160, p_intPosY);




                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine10

        /// <summary>
        /// 出院诊断 打印.
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine10()
            {

            }

            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Records the band's starting Y in m_intPosY before Y is moved.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // Top border of the diagnosis table at the current Y, across the page from x
                    // 13 to 197.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    // The side borders use fixed page positions, 39 to 273 mm, and do not depend
                    // on Y.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 273);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 273);
                    // Short rule under the discharge-condition heading, spanning 118–168, above
                    // the five numbered outcome labels.
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);
                    // Outcome labels start at x 118 and are 10 mm apart. clsPrintLine11a, 11b and
                    // 11c place their ticks at 120 + 10×code, so code "0" lands 2 mm right of the
                    // label for outcome 1.
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);
                    // The first grid line lies 15 mm below the table top.
                    p_intPosY = p_intPosY + 15;
                    for (int i = 1; i <= 15; i++)
                    {
                        if (i == 2 || i == 3 || i == 5 || i == 6)
                        {
                            p_objGrp.DrawLine(m_pen, 35, p_intPosY, 197, p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        }
                        p_intPosY = p_intPosY + 6;
                    }
                    // The loop moved Y by 15 + 15×6 = 105 mm, so subtracting 88 leaves it 17 mm
                    // below the start. Example: a start of 100 puts the first grid line at 115 and
                    // ends at 117, so the first diagnosis prints 2 mm under that line.
                    p_intPosY = p_intPosY - 88;
                    
                }
                else
                {
                    // Without the title, Y moves by the same 17 mm, so the rows that follow keep
                    // their positions on a preprinted form.
                    p_intPosY = p_intPosY + 17;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tempPrintUnit;
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine11b

        /// <summary>
        /// 主病 证 打印
        /// </summary>
        private class clsPrintLine11b : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// True until the first call after a reset. The label, tick and code are drawn only on
            /// that call.
            /// </summary>
            private bool m_blnFirstPrint = true;

            public clsPrintLine11b()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Holds the text still to print between calls, so a call that stops at the page end
            /// can resume with the rest.
            /// </summary>
            private string strMainDiagnose = "";
            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Entries 0, 1 and 2 are read with ToString, so all three must be non-null on the
                // first call.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主证", m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    // Code "0" to "4" puts a tick at x 120, 130, 140, 150 or 160. Any other value
                    // draws no tick.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                         
                    }
                    // Entry 2 is drawn at x 168, right of the last tick position and below the
                    // area where clsPrintLine10 prints the ICD-10 heading at x 175.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
                    m_blnFirstPrint = false;
                }
                // Splits the text into 22-character pieces, one 6 mm row each. Example: 50
                // characters print as 22 and 22 at x 45, then the last 6 at x 45. That adds 3 to
                // m_intRows and 18 mm to Y. A text of exactly 22 characters skips the loop and
                // prints in one row. An empty text still uses one row.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 45, p_intPosY);

                    m_intRows++;
                    p_intPosY = p_intPosY + 6;
                    // At 270 mm or more, Y is set to 1000 as a marker and m_intPages is raised.
                    // The loop stops with the rest of the text kept, and m_blnHaveMoreLine stays
                    // true. Example: a row drawn at 264 moves Y to 270 and triggers this.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    else
                    {
                        strMainDiagnose = strMainDiagnose.Substring(22);
                    }
                }
                // The marker value 1000 skips the last piece, so nothing more is drawn on a page
                // that is already full.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    m_intRows++;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 6;
                    // The last row can itself reach the page end. The band is then finished, but
                    // the next band starts after the marker and with m_intPages raised.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    p_objGrp.PageUnit = tempPrintUnit;
                }
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                // Setting m_blnFirstPrint back makes the next call reload strMainDiagnose from
                // m_objDataArr and redraw the label and tick.
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine11c

        /// <summary>
        ///  病因
        /// </summary>
        private class clsPrintLine11c : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private bool m_blnFirstPrint = true;

            public clsPrintLine11c()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private string strMainDiagnose = "";
            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    // Unlike 11a and 11b, no label is drawn; only the tick, the code and the
                    // wrapped text.
                    strMainDiagnose = m_objDataArr[0].ToString();
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                          
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
                    m_blnFirstPrint = false;
                }
                while (strMainDiagnose.Length > 22)
                {
                    // Full 22-character rows are drawn at x 33, but the final piece is drawn at x
                    // 37. Example: 30 characters print 22 at x 33, then 8 at x 37.
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                    m_intRows++;
                    p_intPosY = p_intPosY + 6;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    else
                    {
                        strMainDiagnose = strMainDiagnose.Substring(22);
                    }
                }
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 37, p_intPosY);
                    m_intRows++;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 6;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    p_objGrp.PageUnit = tempPrintUnit;
                }
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                // Clears the first-print state so the cause text is read again on the next run.
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine11a

        /// <summary>
        ///  中医诊断 主病
        /// </summary>
        private class clsPrintLine11a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private bool m_blnFirstPrint = true;

            public clsPrintLine11a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            private string strMainDiagnose = "";
            /// <summary>
            /// 打印下一行.
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempPrintUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    // The section heading is drawn 8 mm lower at x 15, inside the merged left cell
                    // that clsPrintLine10's grid leaves from 13 to 35.
                    p_objGrp.DrawString("中医诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY + 8);
                    p_objGrp.DrawString("主病", m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                          
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168, p_intPosY);
                    m_blnFirstPrint = false;
                }
                // Same 22-character rows at x 45 as clsPrintLine11b. Example: 45 characters give
                // two full rows and an empty last row, adding 3 to m_intRows.
                while (strMainDiagnose.Length > 22)
                {                    
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 45, p_intPosY);

                    m_intRows++;
                    p_intPosY = p_intPosY + 6;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    else
                    {
                        strMainDiagnose = strMainDiagnose.Substring(22);
                    }
                }
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    m_intRows++;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 6;
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    p_objGrp.PageUnit = tempPrintUnit;
                }
            }


            /// <summary>
            /// 重置信息.
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms both flags, so a new run starts again with the heading and the full
                // text.
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 需要打印的信息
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

        #endregion

        #region class clsPrintLine11

        private partial class clsPrintLine11 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr = null;
        }

        #endregion
    }
}
