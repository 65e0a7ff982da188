/*
 * Draws the surgery table and the quality-control footer of a printed first-page record as
 * separate print lines. Each class overrides m_mthPrintNextLine: it draws on the given Graphics at
 * the running vertical position p_intPosY, moves that position on by its own height, and clears
 * m_blnHaveMoreLine so the line is finished in one call. m_mthReset sets the flag back to true
 * before another print pass. Rules and captions are drawn only while s_blnPrintTitle is set. Row
 * data is drawn whenever it has been passed in through m_ObjPrintLineInfo. clsPrintLine100 and
 * clsPrintLine101 together build the two-row table header, clsPrintLine102 fills the operation
 * rows, clsPrintLine103 adds a caption, and clsPrintLine21 prints the quality line and closes the
 * page-one frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 入出院记录打印工具类。
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_3 : infPrintRecord
    {
       #region 站位

        private partial class clsPrintLine21 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the quality-control line: a caption with blanks, a grade letter and three
            /// values, all on one baseline one unit below the current position.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved and then restored at the end. Without the
                // restore, every line drawn after this one would also be measured in millimetres.
                GraphicsUnit origingUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The caption starts at the frame's left edge, x = 15, so it lines up with the
                // border drawn further down.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量             质控医师___________________  质控护士__________  日期______年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY + 1);
                }
                // Element 0 is a grade code, trimmed before it is compared. For example, " 1 "
                // becomes "1" and prints 乙. A null value, or any code other than "0", "1" or "2",
                // leaves the grade blank. m_objDataArr must hold at least four elements.
                if (m_objDataArr[0] != null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("甲", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("乙", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("丙", m_fotPrintFontBold, Brushes.Black, 36, p_intPosY + 1);
                    }
                }
                // Elements 1 to 3 are printed as text at the fixed x positions 79, 125 and 155. A
                // null element is simply skipped.
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 79, p_intPosY + 1);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 125, p_intPosY + 1);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 155, p_intPosY + 1);
                }
                // The quality line is 7 mm high. The new position becomes the bottom edge of the
                // page frame.
                p_intPosY = p_intPosY + 7;
                // This runs only while m_intPages is 1. It draws the frame's bottom rule, its two
                // sides from y = 33 mm down to that rule, and its top rule at y = 33 mm, spanning
                // x = 15 to 197 mm. It then prints the page number as "-1-" 2 mm below the frame.
                if (m_intPages == 1)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 15, 33, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 197, 33, 197, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 15, 33, 197, 33);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 2);
                    // The position jumps to 1000 so anything that follows starts far below the
                    // frame. The counter is then incremented, so on later calls the frame and page
                    // number are not drawn again.
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared even when nothing was drawn, so this line is never asked to print twice
                // in a row.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = origingUnit;
            }

            public override void m_mthReset()
            {
                 m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns m_objPrintLineInfo, which this setter never writes. The setter
            /// casts the value to object[] and stores it in m_objDataArr. A null value is ignored,
            /// so the previous array stays in place. A value that is not an object[] makes the cast
            /// throw.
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
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }


         /// <summary>
         /// First row of the surgery table header: the outer frame, the column dividers and the
         /// main captions.
         /// </summary>
         private class clsPrintLine100 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// The pen is 0.1 wide in whatever page unit the Graphics is using, which gives
            /// hairline table rules.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine100()
            { }

            /// <summary>
            /// The top rule sits one unit above the position, and every vertical runs from there
            /// down to +75, through the header and the operation rows below. The position is not
            /// advanced, so clsPrintLine101 draws over the same band. The columns break at +17,
            /// +37, +70, +136, +153, +166 and the right edge.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);//横
                    // These two dividers start at +5, not -1. They split the doctor column (+70 to
                    // +136) into three 22-wide cells under the 手术操作医师 caption, meeting the short
                    // rule that clsPrintLine101 draws at +5.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 92, p_intPosY + 5, m_intLeftX + 92, p_intPosY + 75);//左1纵线
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 114, p_intPosY + 5, m_intLeftX + 114, p_intPosY + 75);//左2纵线
                    p_objGrp.DrawString("手术编码", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 17, p_intPosY - 1, m_intLeftX + 17, p_intPosY + 75);
                    p_objGrp.DrawString("手术日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 19, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 37, p_intPosY - 1, m_intLeftX + 37, p_intPosY + 75);
                    p_objGrp.DrawString("手术名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 45, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 70, p_intPosY - 1, m_intLeftX + 70, p_intPosY + 75);
                    // This caption sits at +1, higher than the others at +4, so it stays above the
                    // +5 split rule and the 术者 / I 助 / II 助 sub-captions.
                    p_objGrp.DrawString("手术操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 88, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 136, p_intPosY - 1, m_intLeftX + 136, p_intPosY + 75);
                    // 麻醉 and 切口 sit at +2, which leaves room for the 方式 and 等级 sub-captions that
                    // clsPrintLine101 draws at +7 beneath them.
                    p_objGrp.DrawString("麻醉", m_fotPrintFont, Brushes.Black, m_intLeftX + 140, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 153, p_intPosY - 1, m_intLeftX + 153, p_intPosY + 75);
                    p_objGrp.DrawString("切口", m_fotPrintFont, Brushes.Black, m_intLeftX + 155, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 166, p_intPosY - 1, m_intLeftX + 166, p_intPosY + 75);
                    p_objGrp.DrawString("麻醉医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 170, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intRightX, p_intPosY - 1, m_intRightX, p_intPosY + 75);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intLeftX, p_intPosY + 75);
                }
                // When s_blnPrintTitle is false, nothing is drawn, but the line still reports
                // itself finished.
                m_blnHaveMoreLine = false;
            }

             public override void m_mthReset()
             {
                 m_blnHaveMoreLine = true;
             }
            /// <summary>
            /// The setter ignores its value, so this header line takes no data.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                set
                { }
            }
        }

         /// <summary>
         /// Second row of the header: the split rule and sub-captions for the doctor and
         /// anaesthesia columns, plus the rule that closes the header.
         /// </summary>
         private class clsPrintLine101 : clsPrintLineBase
         {
             /// <summary>
             /// Holds the value passed to the constructor. Only the value "1" changes what is
             /// printed.
             /// </summary>
             private string strOperation;
             private Font m_fotPrintFont = new Font("SimSun", 10.5f);
             Pen m_pen = new Pen(Brushes.Black, 0.1f);

             public clsPrintLine101(string p_strOpertion)
             {
                 strOperation = p_strOpertion;
             }

             public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
             {
                 if (s_blnPrintTitle)
                 {
                     // The rule at +11 is the bottom of the header band and the top edge of the
                     // first operation row.
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 11, m_intRightX, p_intPosY + 11);
                     // When strOperation is "1", 无 is printed at +12, inside the first row just
                     // under the header rule. Any other value leaves the row empty.
                     if (strOperation == "1")
                     {
                         p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);
                     }
                     // This short rule at +5 spans +70 to +135 and joins the two split dividers
                     // that clsPrintLine100 draws from +5.
                     p_objGrp.DrawLine(m_pen, m_intLeftX + 70, p_intPosY + 5, m_intLeftX + 135, p_intPosY + 5);
                     p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 75, p_intPosY + 6);
                     p_objGrp.DrawString("I 助", m_fotPrintFont, Brushes.Black, m_intLeftX + 100, p_intPosY + 6);
                     p_objGrp.DrawString("II 助", m_fotPrintFont, Brushes.Black, m_intLeftX + 121, p_intPosY + 6);
                     p_objGrp.DrawString("方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 140, p_intPosY + 7);
                     p_objGrp.DrawString("等级", m_fotPrintFont, Brushes.Black, m_intLeftX + 155, p_intPosY + 7);
                 }
                 // Moves on by 11, the whole header height, because clsPrintLine100 did not move
                 // the position.
                 p_intPosY = p_intPosY + 11;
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
                     return this.m_objPrintLineInfo;
                 }
                 set
                 { }
             }
         }

         /// <summary>
         /// Operation rows of the surgery table: a ruled grid and one text row per operation.
         /// </summary>
         private class clsPrintLine102 : clsPrintLineBase
         {
             clsPrintRichTextContext m_objText1;
             clsPrintRichTextContext m_objText2;
             /// <summary>
             /// Each element is itself an object[] for one operation. By the trailing labels: 0
             /// code, 1 date, 2 name, 3 surgeon, 4 first assistant, 5 second assistant, 6
             /// anaesthesia method, 7 incision, 8 anaesthetist.
             /// </summary>
             private object[] m_objDataArr;
             /// <summary>
             /// Bold 10.5-point text is used for cells whose content is short enough to fit.
             /// </summary>
             private Font m_fotPrintFont = new Font("SimSun", 10.5f,FontStyle.Bold);
             Pen m_pen = new Pen(Brushes.Black, 0.1f);

             public clsPrintLine102()
             {
                 //手术部分打印

                 m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
                 m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
             }

             /// <summary>
             /// Nine horizontal rules 8 units apart, from +0 to +64, mark out eight row bands under
             /// the header.
             /// </summary>
             public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
             {
                 if (s_blnPrintTitle)
                 {
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 8, m_intRightX, p_intPosY + 8);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 16, m_intRightX, p_intPosY + 16);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 24, m_intRightX, p_intPosY + 24);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 32, m_intRightX, p_intPosY + 32);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 40, m_intRightX, p_intPosY + 40);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 48, m_intRightX, p_intPosY + 48);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 56, m_intRightX, p_intPosY + 56);
                     p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 64, m_intRightX, p_intPosY + 64);
                     p_objGrp.DrawLine(m_pen, m_intLeftX + 117, p_intPosY - 5, m_intLeftX + 117, p_intPosY - 5);
                     p_objGrp.DrawLine(m_pen, m_intLeftX + 205, p_intPosY - 5, m_intLeftX + 205, p_intPosY - 5);
                 }
                 // An empty or unset array draws no text, but the block still moves the position
                 // on by its full height below.
                 if (m_objDataArr != null && m_objDataArr.Length > 0)
                 {
                     // The one-unit offset moves text just below each row's top rule.
                     p_intPosY = p_intPosY + 1;
                     int temppos = 0;
                     string tempStr = string.Empty;
                     StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                     RectangleF tempRect;
                     // The smaller 9.5-point bold font is used for values one character over a
                     // column's limit.
                     Font tempFont = new Font("SimSun", 9.5f, FontStyle.Bold);
                     for (int i = 0; i < (m_objDataArr.Length); i++)
                     {
                         // Every element used below must be non-null, because each one is read
                         // with ToString.
                         object[] objDataTemp = (object[])m_objDataArr[i];
                         p_objGrp.DrawString(objDataTemp[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + temppos);
                         p_objGrp.DrawString(objDataTemp[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 17, p_intPosY + temppos);
                         // People columns use a three-way fit. Up to 5 characters print in the
                         // normal font at the column's x + 1. Exactly 6 characters print in the
                         // 9.5-point font at the same spot. Longer text is laid into a 22 × 8
                         // rectangle, the cell's width, where it wraps. For example, a 2-character
                         // name prints in one normal line, and a 7-character name wraps inside the
                         // box.
                         tempStr = objDataTemp[3].ToString().Trim();//术者
                         if (tempStr.Length > 5)
                         {
                             if (tempStr.Length == 6)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 71, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 70, p_intPosY + temppos - 1, 22, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 71, p_intPosY + temppos);
                         }
                         // Same fit rule for the first-assistant cell, +92 to +114.
                         tempStr = objDataTemp[4].ToString().Trim();//一助
                         if (tempStr.Length > 5)
                         {
                             if (tempStr.Length == 6)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 93, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 92, p_intPosY + temppos - 1, 22, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 93, p_intPosY + temppos);//一助 
                         }
                         // Same fit rule for the second-assistant cell, +114 to +136.
                         tempStr = objDataTemp[5].ToString().Trim();//二助 
                         if (tempStr.Length > 5)
                         {
                             if (tempStr.Length == 6)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 115, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 114, p_intPosY + temppos - 1, 22, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 115, p_intPosY + temppos);//二助 
                         }
                         // The incision value is printed as is, with no trim and no fit rule.
                         p_objGrp.DrawString(objDataTemp[7].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY + temppos);//切口
                         // Same fit rule for the anaesthetist cell, +166 to +188.
                         tempStr = objDataTemp[8].ToString().Trim();//麻醉医师
                         if (tempStr.Length > 5)
                         {
                             if (tempStr.Length == 6)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 167, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 166, p_intPosY + temppos - 1, 22, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 167, p_intPosY + temppos);
                         }//麻醉医师
                         // The anaesthesia column uses a limit one lower: up to 4 characters print
                         // normally, 5 use the small font, and more wrap in a 22-wide box starting
                         // at +136.
                         tempStr = objDataTemp[6].ToString().Trim();//麻醉方式
                         if (tempStr.Length > 4)
                         {
                             if (tempStr.Length == 5)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 137, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 136, p_intPosY + temppos - 1, 22, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + temppos);
                         }//麻醉方式
                         // The name column allows 8 characters normally and 9 in the small font.
                         // Longer names wrap in a 33-wide box from +38, the width of the +37 to
                         // +70 column.
                         tempStr = objDataTemp[2].ToString().Trim();//手术名称
                         if (tempStr.Length > 8)
                         {
                             if (tempStr.Length == 9)
                             {
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, m_intLeftX + 38, p_intPosY + temppos);
                             }
                             else
                             {
                                 tempRect = new RectangleF(m_intLeftX + 38, p_intPosY + temppos - 1, 33, 8);
                                 p_objGrp.DrawString(tempStr, tempFont, Brushes.Black, tempRect);
                             }
                         }
                         else
                         {
                             p_objGrp.DrawString(tempStr, m_fotPrintFont, Brushes.Black, m_intLeftX + 38, p_intPosY + temppos);
                         }//手术名称
                         // Each following operation drops 8 units, matching the grid spacing. For
                         // example, the third operation (i = 2) prints at p_intPosY + 1 + 16.
                         temppos = temppos + 8;

                     }
                     
                 }
                 // The block height is fixed whatever the number of rows. With data present the
                 // total is 1 + 135 = 136. Without data it is 135.
                 p_intPosY = p_intPosY + 135;
                 m_blnHaveMoreLine = false;
             }

             /// <summary>
             /// Besides re-arming the line, this restarts both rich-text contexts built in the
             /// constructor.
             /// </summary>
             public override void m_mthReset()
             {
                 m_blnHaveMoreLine = true;
                 m_objText1.m_mthRestartPrint();
                 m_objText2.m_mthRestartPrint();
             }

             /// <summary>
             /// The setter casts the value to object[] and keeps it for the row loop. Null leaves
             /// the earlier rows in place.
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
                         m_objDataArr = (object[])value;
                     }
                 }
             }
         }

         /// <summary>
         /// Caption line that introduces the obstetric infant record.
         /// </summary>
         private class clsPrintLine103 : clsPrintLineBase
         {
             private Font m_fotPrintFont = new Font("SimSun", 10.5f);
             Pen m_pen = new Pen(Brushes.Black, 0.1f);

             public clsPrintLine103()
             { }
             public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
             {
                 if (s_blnPrintTitle)
                 {
                     // The caption is drawn 32 units down, and the position then moves 34. This
                     // places the text at the bottom of a tall gap rather than at its top.
                     p_objGrp.DrawString("产科分娩婴儿记录表：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                 }
                 p_intPosY = p_intPosY + 34;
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
                     return this.m_objPrintLineInfo;
                 }
                 set
                 { }
             }
         }

         private partial class clsPrintLine104 : clsPrintLineBase
         {
             /// <summary>
             /// Regular 10.5-point SimSun and a 0.1-wide black pen, the same settings the sibling
             /// lines use for captions and rules.
             /// </summary>
             private Font m_fotPrintFont = new Font("SimSun", 10.5f);
             Pen m_pen = new Pen(Brushes.Black, 0.1f);
             public clsPrintLine104()
             { }
         }
        #endregion
    }
}
