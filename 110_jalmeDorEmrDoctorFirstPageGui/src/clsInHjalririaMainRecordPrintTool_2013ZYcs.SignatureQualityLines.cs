/*
 * Nested line printers for the lower part of an inpatient front-page record: external cause of
 * injury, pathology diagnosis, drug allergy and autopsy, blood type and Rh, the signature rows,
 * the record-quality row, and the operation-table header. Each class derives from clsPrintLineBase
 * and receives its values as an object array through m_ObjPrintLineInfo. In m_mthPrintNextLine
 * each class draws its caption and rules only when s_blnPrintTitle is set, then draws the data and
 * moves the shared y position down. Most classes switch the Graphics unit to millimetres for the
 * drawing and restore it afterwards. When y passes a page limit they set it to 1000 and increment
 * the shared m_intPages counter.
 */
using System;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病案首页标准病案首页 科室总结打印类。
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        /// <summary>
        /// Prints the external-cause-of-injury row. It expects a data array of at least two
        /// elements: [0] is the cause text and [1] is its code. Neither element is checked for null
        /// before ToString is called.
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// Rich-text context created in the constructor. In this class it is used only by
            /// m_mthReset, which restarts it.
            /// </summary>
            clsPrintRichTextContext m_objText1;
         
            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印损伤、中毒的外部原因那一行的类的构造函数。
            /// 设定那一行的字体。
            /// </summary>
            public clsPrintLine15()
            {
                // A separate 10.5-point 宋体 font is built here for the text context, apart from
                // m_fotPrintFont.
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                    new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印损伤、中毒的外部原因那一行的方法。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                // When the caption is printed, y is forced to the fixed position 229 mm, so this
                // row's place on the page does not depend on the rows printed before it.
                if (s_blnPrintTitle)
                {
                    p_intPosY = 229;
                    // The run of spaces inside the caption pushes the second label to the right.
                    // The two underlines below it, at x 55–152 and x 169–190, sit 4 mm under the
                    // text baseline, where the data values are drawn.
                    p_objGrp.DrawString("损伤、中毒的外部原因                                                      疾病编码",
                                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 152, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 169, p_intPosY + 4, 190, p_intPosY + 4);
                    // From the second page onward, a full-width rule from x 10 to x 200 is drawn 1
                    // mm above the row to separate it from the content above.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The cause text starts at x 55 on the first underline, and the code at x 170 on
                // the second underline.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                 Brushes.Black, 55, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                              Brushes.Black, 170, p_intPosY);
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                // Each row takes 7 mm. With the caption at 229, y becomes 236, which is below the
                // 270 limit, so no page advance happens.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    // 1000 is far beyond every limit used in these classes. Together with the
                    // page-counter increment, it marks that the current page is used up.
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //恢复之前的页面度量单位。
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                // Sets m_blnHaveMoreLine back to true so the row can print once more, and restarts
                // the text context for a new print run.
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 单行打印相关数据。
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
                        // A null value is ignored, so the array from an earlier assignment stays
                        // in place. A non-null value that is not an object[] makes the cast throw.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// Prints the pathology-diagnosis row. It needs three array elements: [0] the diagnosis
        /// text, [1] and [2] values drawn on the right-hand underlines. None of them may be null.
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;
            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            //字体为8号宋体，
            private Font m_fotPrintFonts = new Font("宋体", 8f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印病理诊断那一行的类的构造函数。
            /// 设定那一行的字体。
            /// </summary>
            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                    new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印病理诊断那一行的方法。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The caption fixes y at 235 mm, 6 mm below the external-cause row at 229.
                    p_intPosY = 235;
                    p_objGrp.DrawString("病理诊断：                                                    病理号         疾病编码",
                                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // There are three underlines: x 34–129 for the diagnosis, x 141–159 and x
                    // 175–190 for the two right-hand fields.
                    p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 129, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 141, p_intPosY + 4, 159, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 175, p_intPosY + 4, 190, p_intPosY + 4);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                // The text length chooses the layout. 23 characters or fewer are drawn in the
                // 10.5-point font. 24 to 32 characters use the 8-point font on one line. 33 or
                // more characters are split into two 8-point lines.
                if (m_objDataArr[0].ToString().Length > 23 && m_objDataArr[0].ToString().Length < 33)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFonts,
                                     Brushes.Black, 34, p_intPosY);
                }
                else if (m_objDataArr[0].ToString().Length > 32)
                {
                    // For a 40-character text, characters 0–31 are drawn 2 mm above y and
                    // characters 32–39 are drawn 1 mm below y. This fits both lines into the one 7
                    // mm row.
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0, 32), m_fotPrintFonts,
                                     Brushes.Black, 34, p_intPosY - 2);
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(32), m_fotPrintFonts,
                                     Brushes.Black, 34, p_intPosY + 1);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                   Brushes.Black, 34, p_intPosY);
                }
                // Element [1] goes at x 176 on the last underline, and element [2] at x 141 on the
                // middle underline.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                               Brushes.Black, 176, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                              Brushes.Black, 141, p_intPosY);
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // This row uses a 280 mm page limit, where most of the other rows in this file use
                // 270.
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //恢复之前的页面度量单位。
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 单行打印相关数据。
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
        /// Prints the drug-allergy and autopsy row. Element [0] is the allergen text and [1] is the
        /// autopsy choice. Neither may be null.
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;
          
            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印药物过敏、死亡患者尸检那一行的类的构造函数。
            /// 设定那一行的字体。
            /// </summary>
            public clsPrintLine16()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                    new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印药物过敏、死亡患者尸检那一行的方法。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The caption fixes y at 242 mm. The row then ends at 249, below the 270
                    // limit.
                    p_intPosY = 242;
                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否",
                                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // The underline at x 73–142 holds the allergen text. The 3 mm boxes at x 32
                    // and x 167 receive the allergy choice digit and the autopsy value.
                    p_objGrp.DrawLine(m_pen, 73, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY-1);
                    }
                  
                }
                // An empty allergen text or exactly "无" puts "1" in the allergy box. Any other
                // text, such as a drug name, puts "2". For example, "青霉素" gives 2.
                if (string.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "无")
                {
                    p_objGrp.DrawString("1",
                                   m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("2",
                                  m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    
                }
                // The allergen text is drawn in red at x 75, including when it is "无" or empty.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                              Brushes.Red, 75, p_intPosY);
                // The value "-1" draws a 3 mm horizontal stroke from x 170 to x 167 through the
                // middle of the autopsy box instead of a digit. Any other value is written into
                // the box.
                if (m_objDataArr[1].ToString() == "-1")
                {
                    p_objGrp.DrawLine(m_pen, 170,
                                p_intPosY + 1.5f , 167,
                                p_intPosY + 1.5f );
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                              Brushes.Black, 167, p_intPosY);
                }
                

                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // After this row, y reaches the 270 mm limit only if the caption was not printed
                // and y was already at 263 or more.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //恢复之前的页面度量单位。
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 单行打印相关数据。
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
        /// Prints the blood type and Rh row. Element [0] is the blood-type code and [1] is the Rh
        /// value, both compared as strings. Unlike the three rows above, this class has no
        /// rich-text context.
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
          

            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印血型、Rh那一行的类的构造函数。
            /// </summary>
           
            public clsPrintLine124()
            {
                
            }

            /// <summary>
            /// 打印血型、Rh的那一行。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                // The caption is drawn at the y passed in, not at a fixed position, so this row
                // follows the rows printed before it.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString ("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查",
                    m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    
                    // These are the 3 mm answer boxes for blood type, at x 25, and Rh, at x 110.
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                }
                // An empty blood-type value draws a stroke from x 28 to x 25 across the middle of
                // the box instead of a digit.
                if (m_objDataArr[0].ToString () == "")
                {
                    p_objGrp.DrawLine(m_pen, 28,
                                    p_intPosY + 1.5f, 25,
                                    p_intPosY + 1.5f);
                }
                else
                {
                    // The trimmed value is matched against "1"–"6". On a match, the untrimmed
                    // string is drawn, so " 2" prints with its leading space.
                    switch (m_objDataArr[0].ToString().Trim())
                    {
                         case "1":
                             p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                Brushes.Black, 25, p_intPosY);
                        break ;
                case "2":
                       p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                Brushes.Black, 25, p_intPosY);
                        break ;
                    case "3":
                       p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                Brushes.Black, 25, p_intPosY);
                        break ;
                    case "4":
                       p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                Brushes.Black, 25, p_intPosY);
                        break ;
                    case "5":
                       p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                Brushes.Black, 25, p_intPosY);
                        break ;
                    case "6":
                       p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                                                 Brushes.Black, 25, p_intPosY);
                        break ;
                    // Any value outside "1"–"6", such as "7", is treated like an empty value and
                    // gets the same stroke through the box.
                    default:
                        p_objGrp.DrawLine(m_pen, 28,
                                    p_intPosY + 1.5f, 25,
                                    p_intPosY + 1.5f);
                      
                        break;
                    }
                   
                   
                }
                // A non-empty Rh value is drawn at x 110 without a range check. For an empty
                // value, the stroke starts and ends at the same point, x 110.
                if (m_objDataArr[1].ToString() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                                 Brushes.Black, 110, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 110,
                                    p_intPosY + 1.5f, 110,
                                    p_intPosY + 1.5f);
                }
              
                // This row advances 6 mm rather than the 7 mm used elsewhere. The page check runs
                // before the unit is restored.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                // Only the more-lines flag is reset, because there is no text context to restart.
                m_blnHaveMoreLine = true;

            }
            /// <summary>
            /// 单行打印相关数据。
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
        /// Prints the signature row for the four physicians named in the caption. The data array
        /// needs four elements. Null elements are skipped, but the array itself must be set.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {


            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印主要医师签名的那一行的类的构造函数。
            /// </summary>

            public clsPrintLine19()
            {

            }

            /// <summary>
            /// 打印科主任、主任（副主任）医师、主治医师、住院医师签名的那一行。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                // As with blood type, the caption is drawn at the current y. A separator rule is
                // added only from page two onward.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ",
                    m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY-1);
                    }
                }
                // The four signature underlines, at x 27–53, 87–109, 125–155 and 170–190, are
                // drawn on every call, even without the caption, so blank forms still show where
                // to sign.
                p_objGrp.DrawLine(m_pen, 27,
                p_intPosY + 4, 53,
                p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, 87,
                               p_intPosY + 4, 109,
                               p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, 125,
                               p_intPosY + 4, 155,
                               p_intPosY + 4);

                p_objGrp.DrawLine(m_pen, 170,
                               p_intPosY + 4, 190,
                                p_intPosY + 4);
                // Each name is trimmed and drawn a few millimetres inside its underline. A null
                // element leaves only the empty line.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString ().Trim (), m_fotPrintFont,
                       Brushes.Black, 30, p_intPosY);
                }
               
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont,
                                  Brushes.Black, 92, p_intPosY);
                }
          
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont,
                            Brushes.Black, 128, p_intPosY);
                }
               
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont,
                           Brushes.Black, 171, p_intPosY);
                }
               
                // Advance 7 mm with the 270 mm limit. For example, y 265 becomes 272, which
                // triggers the jump to 1000 and the page increment.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
            /// <summary>
            /// 单行打印相关数据。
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
        /// Prints the second signature row: nurse, trainee and intern physicians, and coder. It
        /// takes four elements with the same null handling as the row above, but the names are not
        /// trimmed.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {


            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印责任护士、进修医师、实习医师、编码员签名那一行的类的构造函数。
            /// </summary>

            public clsPrintLine20()
            {

            }

            /// <summary>
            /// 打印责任护士、进修医师、实习医师、编码员签名的那一行。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ",
                    m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // When the caption is printed, a rule from x 13 to x 197 is also drawn 5 mm
                    // below y, just under the signature underlines.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5 , 197,
               p_intPosY + 5 );
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
               
                    // The underlines are drawn on every call, at x 31–53, 70–95, 120–147 and
                    // 162–190. The names start at x 35, 80, 127 and 165.
                    p_objGrp.DrawLine(m_pen, 31,
                  p_intPosY + 4, 53,
                  p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 70,
                                   p_intPosY + 4, 95,
                                   p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 120,
                                   p_intPosY + 4, 147,
                                   p_intPosY + 4);

                    p_objGrp.DrawLine(m_pen, 162,
                                   p_intPosY + 4, 190,
                                    p_intPosY + 4);
                    if (m_objDataArr[0] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                           Brushes.Black, 35, p_intPosY);
                    }

                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                                      Brushes.Black, 80, p_intPosY);
                    }


                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                                Brushes.Black, 127, p_intPosY);
                    }
                    if (m_objDataArr[3] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont,
                               Brushes.Black, 165, p_intPosY);
                    }
                
                p_intPosY = p_intPosY + 7;
                // This row uses the 280 mm limit, like the pathology row.
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
            /// <summary>
            /// 单行打印相关数据。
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
        /// Prints the record-quality row with the two quality-control signatures and the date.
        /// Elements [0] and [3] must not be null. Elements [1] and [2] may be null.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {


            /// <summary>
            /// 打印相关数据数组。
            /// </summary>
            private object[] m_objDataArr;

            //字体为10.5号宋体，
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印病案质量、质控签名那一行的类的构造函数。
            /// </summary>

            public clsPrintLine21()
            {

            }

            /// <summary>
            /// 打印病案质量、质控医师签名、质控护士签名、质控日期的那一行。
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                    Graphics p_objGrp,
                                                    Font p_fntNormalText)
            {
                //保存之前的度量值。
                System.Drawing.GraphicsUnit temp = p_objGrp.PageUnit;
                //设置页面为米制大小。
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    // The date part of the caption contains its own underscores for year, month
                    // and day. Element [3] is drawn over that area at x 162.
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日",
                    m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    // The quality-grade box sits at x 35. Element [0] is written into it.
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
                // An empty grade draws a line that starts and ends at x 35 instead of a digit.
                if (m_objDataArr[0].ToString() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                    Brushes.Black, 35, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 35,
                                    p_intPosY + 1.5f, 35,
                                    p_intPosY + 1.5f);
                }
                // Elements [1] and [2], the two quality-control signatures, are drawn at x 93 and
                // x 125 only when they are non-null.
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                       Brushes.Black, 93, p_intPosY);
                }

                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                                  Brushes.Black, 125, p_intPosY);
                }


                p_objGrp.DrawString(m_objDataArr[3].ToString (), m_fotPrintFont,
                        Brushes.Black, 162, p_intPosY);

                p_intPosY = p_intPosY + 7;
                // While m_intPages is 1, the page is always advanced after this row, whatever y
                // is. For example, with y 250 on page 1, y becomes 1000 and m_intPages becomes 2.
                // On later pages, only the 280 mm limit applies.
                if (m_intPages == 1 || p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages = m_intPages + 1;
                }
                //是否打印下一行。
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = temp;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
            /// <summary>
            /// 单行打印相关数据。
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
        /// Draws the header and grid of the operation table. It holds no data, because its setter
        /// discards any value assigned to it.
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {
            //字体为10.5号宋体
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印手术表头的类的构造函数。
            /// </summary>
            public clsPrintLine100()
            {
            }

            /// <summary>
            /// 打印手术表头的线条和标题文字
            /// </summary>
            /// <param name="p_intPosY">y坐标</param>
            /// <param name="p_objGrp">绘图对象</param>
            /// <param name="p_fntNormalText">打印文本的字体类型</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, 
                                                    Graphics p_objGrp, 
                                                    Font p_fntNormalText)
            {
                // This class does not change PageUnit, so its coordinates use whatever unit the
                // Graphics object already has when it is called. It relies on the shared
                // m_intLeftX and m_intRightX for horizontal placement.
                if (s_blnPrintTitle)
                {
                    // A top rule spans the table 1 mm above y. Two short dividers at left +78 and
                    // left +94 start 5 mm lower and split a column under the operator heading.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 78, p_intPosY + 5, m_intLeftX + 78, p_intPosY + 59);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 94, p_intPosY + 5, m_intLeftX + 94, p_intPosY + 59);
                    p_objGrp.DrawString("手术及",m_fotPrintFont,Brushes.Black ,m_intLeftX + 3 ,p_intPosY + 2);
                    // The column dividers run from y−1 down to y+59. Each heading word is placed
                    // just right of its divider, so moving a divider needs the matching label
                    // offset moved as well.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 19, p_intPosY - 1, m_intLeftX + 19, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 28, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 50, p_intPosY - 1, m_intLeftX + 50, p_intPosY + 59);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 52, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY - 1, m_intLeftX + 62, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 75, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 110, p_intPosY - 1, m_intLeftX + 110, p_intPosY + 59);
                    p_objGrp.DrawString("切口",m_fotPrintFont ,Brushes.Black ,m_intLeftX + 111 ,p_intPosY+2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 120, p_intPosY - 1, m_intLeftX + 120, p_intPosY + 59);
                    p_objGrp.DrawString("择期", m_fotPrintFont, Brushes.Black, m_intLeftX + 125, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 138, p_intPosY - 1, m_intLeftX + 138, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉", m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 156, p_intPosY - 1, m_intLeftX + 156, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉",m_fotPrintFont ,Brushes.Black ,m_intLeftX + 158 ,p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 170, p_intPosY - 1, m_intLeftX + 170, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 174, p_intPosY  + 2);
                    // The outer frame uses the fixed y range 16 to 274 rather than the current y,
                    // so it encloses the whole page body whichever row the header follows.
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 274, m_intRightX, 274);
                }
                // The flag is cleared even when the caption is skipped, so one call always ends
                // this row.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置打印状态。
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

            }
            /// <summary>
            /// 单行打印相关数据。
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }
                // Assigned values are discarded, so m_objPrintLineInfo is never set through this
                // property.
                set
                {
 
                }
            }
        }
        private partial class clsPrintLine101 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the operation value passed to the constructor. It starts as an empty string.
            /// </summary>
            private string strOperation = "";
            //字体为10.5号宋体
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            //画线用的笔为颜宽度为0.1
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 用于打印手术信息行的类的构造函数。
            /// </summary>
            public clsPrintLine101(string p_strOpertion)
            {
                // The string is stored as given, without a null check.
                strOperation = p_strOpertion;
            }
        }
    }

}
