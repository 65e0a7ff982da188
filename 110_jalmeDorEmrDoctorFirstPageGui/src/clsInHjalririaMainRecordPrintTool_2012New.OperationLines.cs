/*
 * Draws the lower part of a printed record form with millimetre or caller-unit graphics: a
 * signature row, a quality-control row, an operation table (frame with column grid, header labels,
 * data rows) and a discharge-method row. Every nested class derives from clsPrintLineBase and
 * works the same way: the m_ObjPrintLineInfo setter stores the row's values, m_mthReset sets
 * m_blnHaveMoreLine to true, and m_mthPrintNextLine draws everything in one call, moves the shared
 * Y position by ref and clears the flag. Labels, rules and frames are drawn only while the outer
 * class's static s_blnPrintTitle is set, while values are drawn either way. The table classes
 * place their columns at fixed offsets from m_intLeftX, so clsPrintLine100, 101 and 102 must stay
 * aligned with each other.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        partial class clsPrintLine20 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the whole signature row in one pass. With titles on, it draws the label text
            /// and a full-width rule at Y+5. It then draws four underlines at Y+4 and up to four
            /// values from m_objDataArr at x=35, 80, 127 and 165 mm, skipping any null item.
            /// m_objDataArr must already hold at least four items through the m_ObjPrintLineInfo
            /// setter, or indexing fails.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's unit is saved because every coordinate below is in millimetres. It
                // is restored at the end so lines drawn afterwards in the caller's unit keep their
                // positions.
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ", this.m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
                    p_objGrp.DrawLine(this.m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                    if (m_intPages > 1)//病历首页只有一页时不打印这条线
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                }
                // Each underline spans the blank after one label, and each value starts a few
                // millimetres inside its span: 31–53 holds x=35, 70–95 holds 80, 120–147 holds 127
                // and 162–190 holds 165. These underlines are drawn even when titles are off.
                p_objGrp.DrawLine(this.m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(this.m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(this.m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                p_objGrp.DrawLine(this.m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                if (m_objDataArr[0] != null) p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 35f, (float)p_intPosY);
                if (m_objDataArr[1] != null) p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 80, (float)p_intPosY);
                if (m_objDataArr[2] != null) p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 127, (float)p_intPosY);
                if (m_objDataArr[3] != null) p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 165, (float)p_intPosY);
                // The row is 7 mm high. Entering at Y=200 just leaves 207. Entering at Y=275 gives
                // 282, which reaches the 280 limit, so Y becomes 1000 and m_intPages goes up by
                // one.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // The whole row is drawn in a single call, so the flag drops to false at once.
                // Only m_mthReset sets it back to true for another pass.
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }

            /// <summary>
            /// Only re-arms m_blnHaveMoreLine. The stored data array is kept, so a second pass
            /// draws the same values.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine=true;
            }

            /// <summary>
            /// The getter returns the base m_objPrintLineInfo, not the array the setter stores. A
            /// null assignment is ignored and keeps the previous array, and a value that is not an
            /// object[] makes the cast throw InvalidCastException.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                   if(value!=null)m_objDataArr=(object[])value;
                }
            }
        }

        /// <summary>
        /// Quality-control row, built like clsPrintLine20 but with its own data array, 10.5-point
        /// font and 0.1-wide pen.
        /// </summary>
        class clsPrintLine21 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// With titles on, draws the label text and a 3×3 mm box at (35, Y). It then draws two
            /// field underlines at Y+4 and a full-width rule at Y+7 that closes the row. Item 0 is
            /// written into the box when its text is non-empty. Items 1 and 2 go to x=93 and 125
            /// when not null, and item 3 goes to x=162 unconditionally.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日", this.m_fotPrintFont, Brushes.Black, 15f, (float)p_intPosY);
                    if (m_intPages > 1)//病历首页只有一页时不打印这条线
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.DrawRectangle(this.m_pen,35,p_intPosY,3,3);
                }
                p_objGrp.DrawLine(this.m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);
                p_objGrp.DrawLine(this.m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);
                p_objGrp.DrawLine(this.m_pen, 13, p_intPosY + 7, 197, p_intPosY + 7);
                if (m_objDataArr[0].ToString() !="") p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 35f, (float)p_intPosY); 
                else p_objGrp.DrawLine(this.m_pen, 35f, p_intPosY + 1.5f, 35f, p_intPosY + 1.5f);
                if (m_objDataArr[1] != null)p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 93, (float)p_intPosY);
                if (m_objDataArr[2] != null) p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 125, (float)p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 162, (float)p_intPosY);
                p_intPosY = p_intPosY + 7;
                // Unlike clsPrintLine20, this row also forces Y to 1000 and increments m_intPages
                // whenever m_intPages is 1, whatever Y is. Example: with m_intPages 1 and Y 150, Y
                // becomes 157, then 1000, and m_intPages becomes 2. With m_intPages 2 and Y 150, Y
                // just becomes 157.
                if (m_intPages == 1 || p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                this.m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = oldUnit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// Frame and column grid of the operation table. It draws only while s_blnPrintTitle is set
        /// and never moves p_intPosY. The next line, clsPrintLine101, therefore starts at the same
        /// Y and writes its header labels into these columns.
        /// </summary>
        class clsPrintLine100 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Coordinates here are in whatever PageUnit the caller's Graphics holds, because this
            /// class does not switch to millimetres. Separators at LeftX+19, 50, 62, 110, 120, 138,
            /// 156 and 170 run from Y-1 to Y+59. The ones at +78 and +94 start at Y+5, below the
            /// shared heading cell, and split it into three sub-columns.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //线段
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(this.m_pen,clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX,p_intPosY-1,clsInHjalririaMainRecordPrintTool_2012New.m_intRightX,p_intPosY-1);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 78, p_intPosY + 5, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 78, p_intPosY + 59);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 94, p_intPosY + 5, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 94, p_intPosY + 59);
              

                    p_objGrp.DrawString("手术及", this.m_fotPrintFont, Brushes.Black,(float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+3),(float) (p_intPosY+2));

                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 19, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 19, p_intPosY + 59);


                    p_objGrp.DrawString("手术及", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 28), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 50, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 50, p_intPosY + 59);
                    p_objGrp.DrawString("手术", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+52), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 62, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 62, p_intPosY + 59);
                    p_objGrp.DrawString("手术及操作医师", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+75), (float)(p_intPosY + 1));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 110, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 110, p_intPosY + 59);
                    p_objGrp.DrawString("切口", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 111), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 120, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 120, p_intPosY + 59);
                    p_objGrp.DrawString("择期", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 125), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 138, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 138, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 142), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 156, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 156, p_intPosY + 59);
                    p_objGrp.DrawString("麻醉", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 158), (float)(p_intPosY + 2));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 170, p_intPosY - 1, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 170, p_intPosY + 59);
                    p_objGrp.DrawString("手术及", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 174), (float)(p_intPosY + 2));
                    //外框
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, 16, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, 274);
                    // The side rules use the fixed Y range 16 to 274 rather than p_intPosY, so the
                    // frame covers that range whatever the table's starting height. The bottom
                    // rule closes it at 274.
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, 274);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, 274, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, 274);
                    
                }
                // Nothing moves Y here, so the flag is the only state this call changes.
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine=true;
            }

            /// <summary>
            /// The setter discards the value, because this row draws no data.
            /// </summary>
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

        /// <summary>
        /// Second header row of the operation table. It keeps a string given at construction and
        /// otherwise draws only labels.
        /// </summary>
        class clsPrintLine101 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            string strOperation;
            /// <summary>
            /// The string is stored as given and is only ever compared with "1".
            /// </summary>
            public clsPrintLine101(string p_strOpertion)
            {
                this.strOperation = p_strOpertion;
            }
            /// <summary>
            /// Labels sit at Y+6 or Y+7 and line up with clsPrintLine100's columns (LeftX+1, 26,
            /// 52, 64, 82, 98, 111, 125, 142, 158, 172). A rule at Y+11 closes the header. The
            /// short rule from +62 to +110 at Y+5 meets the tops of the +78 and +94 separators. Y
            /// advances by 11 even when titles are off, so data rows keep their place.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 11, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 11);
                    p_objGrp.DrawString("操作日期", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+1), (float)(p_intPosY + 7));
                    // When strOperation equals "1", a marker text goes at (LeftX+7, Y+12), below
                    // the header rule, where the first data row would start.
                    if (this.strOperation=="1") 
                        p_objGrp.DrawString("无", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 7), (float)(p_intPosY + 12));
                    p_objGrp.DrawString("操作名称", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+26), (float)(p_intPosY + 7));
                    p_objGrp.DrawString("级别", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+52), (float)(p_intPosY + 7));
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 62, p_intPosY + 5, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 110, p_intPosY + 5);
                    p_objGrp.DrawString("术者", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+64), (float)(p_intPosY + 6));
                    p_objGrp.DrawString("I助", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+82), (float)(p_intPosY + 6));
                    p_objGrp.DrawString("II助", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+98), (float)(p_intPosY + 6));
                    p_objGrp.DrawString("/愈合", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+111), (float)(p_intPosY + 7));
                    p_objGrp.DrawString("手术", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+125), (float)(p_intPosY + 7));
                    p_objGrp.DrawString("方式", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+142), (float)(p_intPosY + 7));
                    p_objGrp.DrawString("医师", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+158), (float)(p_intPosY + 7));
                    p_objGrp.DrawString("操作编码", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 172), (float)(p_intPosY + 7));
                }
                p_intPosY = p_intPosY + 11;
                this.m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine=true;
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

        /// <summary>
        /// Data rows of the operation table, taken from an array whose elements are themselves
        /// object arrays. The two rich-text contexts are created here and restarted in m_mthReset.
        /// Drawing uses DrawString directly.
        /// </summary>
        class clsPrintLine102 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsPrintRichTextContext m_objText2;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine102()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
                this.m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));

            }
            /// <summary>
            /// With titles on, draws nine horizontal rules 6 units apart from Y to Y+48, giving
            /// eight row bands. Like clsPrintLine100, this class keeps the caller's PageUnit.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 6, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 6);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 12, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 12);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 18, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 18);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 24, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 24);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 30, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 30);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 36, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 36);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 42, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 42);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, p_intPosY + 48, clsInHjalririaMainRecordPrintTool_2012New.m_intRightX, p_intPosY + 48);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 117, p_intPosY - 5, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 117, p_intPosY -5);
                    p_objGrp.DrawLine(this.m_pen, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 205, p_intPosY - 5, clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 205, p_intPosY -5);

                }
                // Text starts 1 unit below the top rule. The total advance is 1 + 17 = 18 however
                // many rows or wrapped lines were drawn.
                p_intPosY = p_intPosY + 1;
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // j is the vertical offset of the current row. It keeps growing across rows
                    // and is not reset for each row, so each row starts below the previous row's
                    // last wrapped line.
                    int j = 0;
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    { 
                        // Each element must be an object[] with at least 11 items. Columns map as
                        // follows: 1 to +0; 2 is the wrapped name at +19; 9 is the level digit at
                        // +53; 3, 4 and 5 go to +62, +78 and +94; 7 goes to +110 in 8-point type;
                        // 10 to +125; 6 to +138; 8 to +155; and 0 to +171.
                        object[] obj = (object[])m_objDataArr[i];
                        p_objGrp.DrawString(obj[1].ToString(), this.m_fotPrintFont, Brushes.Black, (float)clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX, (float)(p_intPosY + j));
                        p_objGrp.DrawString(obj[7].ToString(), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+110), (float)(p_intPosY + j));
                        p_objGrp.DrawString(obj[3].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 62), (float)(p_intPosY + j));
                        p_objGrp.DrawString(obj[4].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 78), (float)(p_intPosY + j));
                        p_objGrp.DrawString(obj[5].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 94), (float)(p_intPosY + j));
                        if (obj[9].ToString() != null)
                        {
                            // The long forms in the switch and the short forms in the ifs below
                            // map to the same digits 1–4 at LeftX+53. Any other text leaves the
                            // level cell blank.
                            switch (obj[9].ToString())
                            { 
                                case "一级手术":
                                    p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                                    break;
                                case "二级手术":
                                    p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                                    break;
                                case "三级手术":
                                    p_objGrp.DrawString("3", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                                    break;
                                case "四级手术":
                                    p_objGrp.DrawString("4", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                                    break;
                            }
                            if (obj[9].ToString() == "一级")
                            {
                                p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                            }
                            if (obj[9].ToString() == "二级")
                            {
                                p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                            }
                            if (obj[9].ToString() == "三级")
                            {
                                p_objGrp.DrawString("3", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                            }
                            if (obj[9].ToString() == "四级")
                            {
                                p_objGrp.DrawString("4", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 53), (float)(p_intPosY + j));
                            }
                        }
                        // Item 10 wraps at 6 characters. Text of up to 6 characters is printed at
                        // +125 on the row line. Longer text moves left to +120 and splits into the
                        // first 6 at j-1 and the rest at j+2. Example: 8 characters print 6 on top
                        // and 2 below.
                        if (obj[10].ToString().Length <= 6)
                            p_objGrp.DrawString(obj[10].ToString(), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 125), (float)(p_intPosY + j));
                        else
                        {
                            p_objGrp.DrawString(obj[10].ToString().Substring(0, 6), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 120), (float)(p_intPosY + j - 1));
                            p_objGrp.DrawString(obj[10].ToString().Substring(6), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 120), (float)(p_intPosY + j + 2));
                        }
                        p_objGrp.DrawString(obj[8].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 155), (float)(p_intPosY + j));
                        p_objGrp.DrawString(obj[0].ToString(), this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 171), (float)(p_intPosY + j));
                        // Same 6-character split for item 6, but both parts stay at x=+138.
                        if (obj[6].ToString().Length <= 6)
                            p_objGrp.DrawString(obj[6].ToString(), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 138), (float)(p_intPosY + j));
                        else if (obj[6].ToString().Length > 6)
                        {
                            p_objGrp.DrawString(obj[6].ToString().Substring(0, 6), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 138), (float)(p_intPosY + j  - 1));
                            p_objGrp.DrawString(obj[6].ToString().Substring(6), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 138), (float)(p_intPosY + j + 2));
                        }

                        // The trimmed name is cut into 10-character pieces, each on its own 6-unit
                        // line. The final piece also adds 6. Example: 25 characters print pieces
                        // of 10, 10 and 5 at j, j+6 and j+12, and j ends 18 higher, so the next
                        // row starts three lines down. All other columns sit on the row's first
                        // line.
                        string strOpName = obj[2].ToString().Trim();
                        while (strOpName.Length > 10)
                        {
                            p_objGrp.DrawString(strOpName.Substring(0, 10), new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 19), (float)(p_intPosY + j));
                            strOpName = strOpName.Substring(10);
                            j = j + 6;
                        }
                        p_objGrp.DrawString(strOpName, new Font("宋体", 8f), Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX + 19), (float)(p_intPosY + j));
                        j = j + 6;
                    }
                }
                // Adds 17 to the 1 added before the rows. Rows beyond the space taken are not
                // accounted for in Y.
                p_intPosY = p_intPosY + 17;
                this.m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Besides re-arming the flag, restarts both rich-text contexts. The stored row array
            /// is kept.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine=true;
                this.m_objText1.m_mthRestartPrint();
                this.m_objText2.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)m_objDataArr=(object[])value;
                }
            }
        }
        /// <summary>
        /// Discharge-method row drawn in millimetres, with one code value and one optional text
        /// value.
        /// </summary>
        class clsPrintLine134 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private Font m_fotCheckFont = new System.Drawing.Font("宋体", 16.0f, System.Drawing.FontStyle.Bold);
            /// <summary>
            /// Every title and value is drawn at Y+32, below the row's nominal Y, with a 3×3 mm box
            /// at (29, Y+32) and a rule from 115 to 185 at Y+36. m_objDataArr must hold a non-null
            /// item 0, since ToString is called on it before anything else.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit oldUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2012New.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", this.m_fotPrintFont, Brushes.Black, (float)(clsInHjalririaMainRecordPrintTool_2012New.m_intLeftX+2), (float)(p_intPosY + 32));
                    p_objGrp.DrawLine(this.m_pen, 115, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawRectangle(this.m_pen, 29, p_intPosY + 32, 3, 3);
                    
                }
                if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    // Codes "0" to "4" print digits 1 to 5 in the box, and "5" prints 9. Any other
                    // code prints nothing. Code "1" also prints item 1 on the same line at x=115,
                    // over the rule. Code "2" prints item 1 one line lower at (117, Y+39).
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            break;
                        case "1":
                            p_objGrp.DrawString("2", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 115f, (float)p_intPosY + 32);
                            break;
                        case "2":
                            p_objGrp.DrawString("3", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 117f, (float)p_intPosY + 39);
                            break;
                        case "3":
                            p_objGrp.DrawString("4", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            break;
                        case "4":
                            p_objGrp.DrawString("5", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            break;
                        case "5":
                            p_objGrp.DrawString("9", this.m_fotPrintFont, Brushes.Black, 29f, (float)p_intPosY + 32);
                            break;
                    }
                }
                else p_objGrp.DrawLine(this.m_pen, 29f, p_intPosY + 1.5f, 29f, p_intPosY + 1.5f);
                // This row's limit is 270 instead of the 280 used by the other rows. Example:
                // Y=265 becomes 272, which reaches the limit, so Y becomes 1000 and m_intPages
                // goes up by one.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = oldUnit;
            }

            /// <summary>
            /// Only re-arms m_blnHaveMoreLine. The code and text stay as last set.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// Same setter rule as the other data rows: a null value is ignored and a non-array
            /// value throws on the cast.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
            }
        }

    }
}
