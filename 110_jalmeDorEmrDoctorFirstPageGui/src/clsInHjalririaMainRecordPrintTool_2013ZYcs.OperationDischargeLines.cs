/*
 * Prints part of a hospital record front page: the operation table, the discharge-mode and
 * readmission-plan rows, the coma-time row and the heading of the newborn record, each as a nested
 * print-line class derived from clsPrintLineBase. A caller hands each row its data through the
 * m_ObjPrintLineInfo setter. It then calls m_mthPrintNextLine, which draws at the running vertical
 * position passed by ref, moves that position down and clears m_blnHaveMoreLine so the row prints
 * once until m_mthReset sets the flag again. Fixed labels, boxes and most rules appear only while
 * the static s_blnPrintTitle flag is set, while data values and some separators are drawn either
 * way. The discharge, readmission and coma rows switch the Graphics to millimetres for the call
 * and restore the previous unit at the end, and they push the position to 1000 with one more page
 * counted once it reaches 270.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// clsInHjalririaMainRecordPrintTool 的摘要说明。
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        #region 打印行对象

        /// <summary>
        /// 右边按栏打印
        /// </summary>
        private partial class clsPrintLine101 : clsPrintLineBase
        {  
            /// <summary>
            /// 打印下一行。
            /// </summary>
            /// <param name="p_objGrp"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // With s_blnPrintTitle false nothing is drawn, but the position still moves by 11
                // further down, so the rows after it land where they would on a full form.
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // The rule sits 11 units below the position, under the headings, which are
                    // drawn between +5 and +7 in the current page units of the Graphics.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 11, m_intRightX, p_intPosY + 11);
                    p_objGrp.DrawString("操作日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY + 7);
                    // When strOperation equals "1", "无" is written just under the rule in the 操作日期
                    // column at +12; this is the only text this row puts below its headings.
                    if (strOperation== "1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);
                    }
                    p_objGrp.DrawString("操作名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 26, p_intPosY + 7);
                    p_objGrp.DrawString("级别", m_fotPrintFont, Brushes.Black, m_intLeftX + 52, p_intPosY + 7);
                    // The short rule from x+62 to x+110 spans the three staff headings (术者, I助,
                    // II助), which are drawn one unit higher than the other headings, at +6.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 62, p_intPosY + 5, m_intLeftX + 110, p_intPosY + 5);
                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 64, p_intPosY + 6);
                    p_objGrp.DrawString("I助", m_fotPrintFont, Brushes.Black, m_intLeftX + 82, p_intPosY + 6);
                    p_objGrp.DrawString("II助", m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY + 6);
                    p_objGrp.DrawString("/愈合", m_fotPrintFont, Brushes.Black, m_intLeftX + 111, p_intPosY + 7);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 125, p_intPosY + 7);
                    p_objGrp.DrawString("方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 142, p_intPosY + 7);
                    p_objGrp.DrawString("医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 158, p_intPosY + 7);
                    // clsPrintLine102 writes element 0 of each operation record at x+171, directly
                    // under this heading.
                    p_objGrp.DrawString("操作编码", m_fotPrintFont, Brushes.Black, m_intLeftX + 172, p_intPosY + 7);
                }
                // The row is always 11 units tall, with or without titles.
                p_intPosY = p_intPosY + 11;
                // Clearing the flag makes the row print once; m_mthReset below sets it again for
                // the next pass.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // The setter throws the value away, because this heading row draws no data.
                set
                {
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 手术切口
        /// </summary>
        private class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// 诊断一的文本环绕对象
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            /// <summary>
            /// 诊断二的文本环绕对象
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText2;
            /// <summary>
            /// 显示的值
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Both rich-text contexts get a 10.5 pt 宋体 font; in this class they are only restarted
            /// by m_mthReset and are not drawn.
            /// </summary>
            public clsPrintLine102()
            {
                this.m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5F));
                this.m_objText2 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5F));
            }

            /// <summary>
            /// 打印下一行。
            /// </summary>
            /// <param name="p_objGrp"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // Nine rules 6 units apart, from the position to position+48, form the grid
                    // for the operation records; every text line of a record moves intOffsetY by 6
                    // to keep to that spacing.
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
                // One unit down so the first record's text sits just below the top rule.
                p_intPosY = p_intPosY + 1;
                // With a null or empty array only the grid (when titles are on) and the fixed
                // advance happen.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    int intOffsetY = 0;
                    for (int i = 0; i < this.m_objDataArr.Length; i++)
                    {
                        // Each element must itself be an object[] with at least 11 non-null
                        // entries (indices 0 to 10), or the cast, the index or ToString throws;
                        // columns: 1 at x under 操作日期, 2 the wrapped name, 3/4/5 the three staff
                        // columns, 9 the level, 7 at +110, 10 at +125, 6 at +138, 8 at +155, 0 at
                        // +171.
                        object[] objTemp = (object[])m_objDataArr[i];
                        p_objGrp.DrawString(objTemp[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + intOffsetY);
                        // Element 7 is drawn in a smaller 8 pt font at x+110, where row 101 puts
                        // its "/愈合" heading.
                        p_objGrp.DrawString(objTemp[7].ToString(), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 110, p_intPosY + intOffsetY);
                        p_objGrp.DrawString(objTemp[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 62, p_intPosY + intOffsetY);
                        p_objGrp.DrawString(objTemp[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 78, p_intPosY + intOffsetY);
                        p_objGrp.DrawString(objTemp[5].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 94, p_intPosY + intOffsetY);
                        // The level text is turned into a single digit 1 to 4 at x+53 under the 级别
                        // heading; any other text, empty included, leaves that column blank.
                        switch (objTemp[9].ToString())
                        {
                            case "一级手术":
                                p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, m_intLeftX + 53, p_intPosY + intOffsetY);
                                break;
                            case "二级手术":
                                p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, m_intLeftX + 53, p_intPosY + intOffsetY);
                                break;
                            case "三级手术":
                                p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, m_intLeftX + 53, p_intPosY + intOffsetY);
                                break;
                            case "四级手术":
                                p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, m_intLeftX + 53, p_intPosY + intOffsetY);
                                break;
                        }
                        // Up to six characters print on one line at x+125; a longer value is
                        // split, with the first six characters one unit up and the rest two units
                        // down, both at x+120, so both parts fit within one 6-unit grid line (a
                        // 9-character value gives 6 above and 3 below).
                        if (objTemp[10].ToString().Length <= 6)
                        {
                            p_objGrp.DrawString(objTemp[10].ToString(), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 125, p_intPosY + intOffsetY);
                        }
                        else
                        {
                            //当切口愈合名称长度大于6个字符时，需要分行打印
                            p_objGrp.DrawString(objTemp[10].ToString().Substring(0, 6), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 120, p_intPosY + intOffsetY - 1);
                            p_objGrp.DrawString(objTemp[10].ToString().Substring(6), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 120, p_intPosY + intOffsetY + 2);
                        }
                        p_objGrp.DrawString(objTemp[8].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 155, p_intPosY + intOffsetY);
                        p_objGrp.DrawString(objTemp[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 171, p_intPosY + intOffsetY);
                        // The same six-character split is used for element 6, but both parts stay
                        // at x+138.
                        if (objTemp[6].ToString().Length <= 6)
                        {
                            p_objGrp.DrawString(objTemp[6].ToString(), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 138, p_intPosY + intOffsetY);
                        }
                        else if (objTemp[6].ToString().Length > 6)
                        {
                            //当切口愈合名称长度大于6个字符时，需要分行打印
                            p_objGrp.DrawString(objTemp[6].ToString().Substring(0, 6), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 138, p_intPosY + intOffsetY-1);
                            p_objGrp.DrawString(objTemp[6].ToString().Substring(6), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 138, p_intPosY + intOffsetY + 2);
                        }

                        // The trimmed name prints at x+19 in pieces of ten characters, each on a
                        // new 6-unit line, while the other columns stay on the record's first
                        // line; for example, 23 characters print as 10, 10 and 3 at offsets 0, 6
                        // and 12, and the next record starts at 18.
                        string strStr = objTemp[2].ToString().Trim();
                        while (strStr.Length > 10)//当操作名称长度大于10个字符时，需要分行打印
                        {
                            p_objGrp.DrawString(strStr.Substring(0, 10), new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 19, p_intPosY + intOffsetY);
                            strStr = strStr.Substring(10);
                            intOffsetY = intOffsetY + 6;
                        }
                        p_objGrp.DrawString(strStr, new System.Drawing.Font("宋体", 8), Brushes.Black, m_intLeftX + 19, p_intPosY + intOffsetY);
                        intOffsetY = intOffsetY + 6;//打印下一条记录
                        
                    }
                }
                // The total advance is fixed at 18 (1 above plus 17) however many records or
                // wrapped lines were drawn, so the rows after it do not move with the record
                // count.
                p_intPosY = p_intPosY + 17;
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                // The reset also restarts both text contexts, so their printing begins again from
                // the start.
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
                this.m_objText2.m_mthRestartPrint();
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the array set earlier is kept.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    // The getter returns the m_objPrintLineInfo field, which this setter does not
                    // assign.
                    return this.m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 离院方式
        /// </summary>
        private class clsPrintLine134 : clsPrintLineBase
        {
            /// <summary>
            /// 离院方式
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 打勾字体
            /// </summary>
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);

            public clsPrintLine134()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit myUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // The label is drawn 32 mm below the position, along with a blank from 115 to
                    // 185 mm for the institution name and a 3 mm box at x=29 for the chosen option
                    // number.
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    p_objGrp.DrawLine(m_pen, 115, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawRectangle(m_pen, 29, p_intPosY + 32, 3, 3);
                }
                // Precondition: the setter must have been given an array whose element 0 is not
                // null; codes "1" and "2" also read element 1.
                if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    // The stored code maps to the option number written in the box: "0"→1, "1"→2,
                    // "2"→3, "3"→4, "4"→5, "5"→9; any other non-empty code leaves the box empty.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            // For code "1" the institution name in element 1 goes on this row's
                            // blank, starting at 115 mm.
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 115, p_intPosY + 32);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 29, p_intPosY + 32);
                            // For code "2" the name goes to 117 mm at position+39; after this row
                            // moves down 7, that is +32 of the next row, clsPrintLine135, whose
                            // blank for option 3 runs from 117 to 149 mm.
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
                    }
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 29f, p_intPosY + 1.5f, 29f, p_intPosY + 1.5f);
                }
               
                // Each of these rows moves the position down 7 mm, although its drawing sits 32 to
                // 39 mm below the position it was given.
                p_intPosY = p_intPosY + 7;
                //生成最后一行，要求人工分页
                if (p_intPosY >= 270)
                {
                    // At 270 mm or more (for example 265 + 7 = 272) the position jumps to 1000,
                    // far past that limit, and m_intPages counts one more page.
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
                // Restoring the saved unit keeps later rows drawing in the caller's units and not
                // in millimetres.
                p_objGrp.PageUnit = myUnit;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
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
                    return this.m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 离院方式--妇产科示例
        /// </summary>
        private class clsPrintLine135 : clsPrintLineBase
        {


            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 打勾字体
            /// </summary>
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);

            public clsPrintLine135()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit myUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // This continues the option list started by clsPrintLine134 with options 3, 4,
                    // 5 and 9 on the next row.
                    p_objGrp.DrawString("3.医嘱转社区卫生服务机构/乡镇卫生院，拟接收医疗机构名称：                4.非医嘱离院5.死亡9.其他", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                }
                // The option-3 blank (117–149 mm) and the full-width separator from 10 to 200 mm
                // are drawn even when titles are off.
                p_objGrp.DrawLine(m_pen, 117, p_intPosY + 36, 149, p_intPosY + 36);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                p_intPosY = p_intPosY + 7;
                //生成最后一行，要求人工分页
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = myUnit;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                // The setter throws the value away; the option-3 institution name is drawn by
                // clsPrintLine134 at this row's height.
                set
                {
                    
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// 出院31天内再住院计划
        /// </summary>
        private class clsPrintLine136 : clsPrintLineBase
        {
            /// <summary>
            /// 出院31天内再住院计划
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 打勾字体
            /// </summary>
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);

            public clsPrintLine136()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit myUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // The label has an answer box at 62 mm, a blank from 101 to 185 mm for the
                    // purpose and a full-width separator, all drawn only with titles on.
                    p_objGrp.DrawString("是否有出院31天内再住院计划    1.无  2.有，目的:                                                ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    p_objGrp.DrawRectangle(m_pen, 62, p_intPosY + 32, 3, 3);
                    p_objGrp.DrawLine(m_pen, 101, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                }
                // Element 0 must not be null; "1" or "2" is written into the box as it stands, and
                // "2" also writes the purpose in element 1 at 102 mm; any other value, empty
                // included, goes to the default branch.
                switch (m_objDataArr[0].ToString())
                {
                    case "1":
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY + 32);
                        break;
                    case "2":
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY + 32);
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 102, p_intPosY + 32);
                        break;
                    default:
                        p_objGrp.DrawLine(m_pen, 62f, p_intPosY + 1.5f, 62f, p_intPosY + 1.5f);
                        break;
                }
                // Same 7 mm advance and 270 mm page limit as the discharge row.
                p_intPosY = p_intPosY + 7;
                //生成最后一行，要求人工分页
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = myUnit;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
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
                    return this.m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 患者昏迷时间
        /// </summary>
        private class clsPrintLine137 : clsPrintLineBase
        {
            /// <summary>
            /// 患者昏迷时间
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 打勾字体
            /// </summary>
            private System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("宋体", 16, System.Drawing.FontStyle.Bold);

            public clsPrintLine137()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit myUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    // Six 5 mm blanks follow the label: days, hours and minutes before admission
                    // start at 67, 79 and 93 mm, and after admission at 127, 139 and 153 mm.
                    p_objGrp.DrawString("颅脑损伤患者昏迷时间： 入院前    天    小时    分钟    入院后    天    小时    分钟", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 32);
                    p_objGrp.DrawLine(m_pen, 67, p_intPosY + 36, 72, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 79, p_intPosY + 36, 84, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 93, p_intPosY + 36, 98, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 127, p_intPosY + 36, 132, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 139, p_intPosY + 36, 144, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, 153, p_intPosY + 36, 158, p_intPosY + 36);
                }
                // The separator is drawn even when titles are off.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                // Elements 0 to 5 go 1 mm right of each blank's start: 0–2 before admission (days,
                // hours, minutes), 3–5 after; the array needs six non-null elements, and empty
                // strings simply print nothing.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 68, p_intPosY + 32);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY + 32);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 94, p_intPosY + 32);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 128, p_intPosY + 32);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 140, p_intPosY + 32);
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFont, Brushes.Black, 154, p_intPosY + 32);
                // Same 7 mm advance and 270 mm page limit as the rows above.
                p_intPosY = p_intPosY + 7;
                //生成最后一行，要求人工分页
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = myUnit;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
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
                    return this.m_objPrintLineInfo;
                }
            }
        }
        #endregion

        #region 1.6附 分娩婴儿记录表

        /// <summary>
        /// 附加要打印的行
        /// </summary>
        private class clsPrintLine103 : clsPrintLineBase
        {

            /// <summary>
            /// 显示的值
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine103()
            {

            }

            /// <summary>
            /// 打印下一行。
            /// </summary>
            /// <param name="p_objGrp"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                // The position moves 2 before the heading and 2 more after it only when titles
                // print, so the row takes 4 units with titles and 2 without.
                p_intPosY = p_intPosY + 2;
                if (clsInHjalririaMainRecordPrintTool_2013ZYcs.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("附：产科分娩婴儿记录表：（选填）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_intPosY = p_intPosY + 2;//打印下一行
                }
                // Cleared so the heading prints once until the next reset.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 重置需要打印次行
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// 读取行数据
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // The stored array is not read by this row's drawing.
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// 分娩婴儿记录行
        /// </summary>
        private partial class clsPrintLine104 : clsPrintLineBase
        {
            /// <summary>
            /// 显示的值
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// 打印输出的字体
            /// </summary>
            private System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);

            /// <summary>
            /// 画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The font and pen come from the field initializers; the constructor adds nothing.
            /// </summary>
            public clsPrintLine104()
            {

            }
        }

        #endregion

    }

}
