/*
 * Draws the lower rows of a first-page inpatient record form onto a GDI+ Graphics in millimetre
 * units. These rows are the hospital-infection table with tick columns, the pathology and imaging
 * numbers, external injury causes, the allergy and serology boxes, the diagnosis-agreement boxes,
 * and the clinician and quality-control signature rows. Each nested line class receives an
 * Object[] through m_ObjPrintLineInfo, and m_mthPrintNextLine then draws one row at fixed x
 * offsets, advances the y position passed by ref, and clears m_blnHaveMoreLine until m_mthReset
 * sets it again. The rows share the outer class's static state: s_blnPrintTitle decides whether
 * labels and boxes are drawn, m_intPages selects the continuation-page layout, and m_intRows and
 * m_intPosY size the infection table.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;
using Pub.Utility;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_gy : infPrintRecord
    {
        #region 内部类定义

        #region 医院感染名称

        private partial class clsPrintLine13 : clsPrintLineBase
        {
            /// <summary>
            /// The setter ignores a null value, so the previous array stays in place; any non-null
            /// value must be an Object[] or the cast throws InvalidCastException.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            /// <summary>
            /// Prints the whole infection table in one call: a label, one 7 mm row per entry, then
            /// the vertical column lines sized from the shared row count.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Starts three 7 mm rows above the incoming position. On a first page with few
                // counted rows this is pushed down again; with m_intRows 0 the net shift is -21 +
                // 13*7 = +70 mm.
                p_intPosY = p_intPosY - 21;

                #region 横线
                // Saves the caller's unit so it can be restored before returning; every coordinate
                // below is read in millimetres.
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // On continuation pages a full-width rule from x 10 to 200 mm is drawn 1 mm above
                // the row, and the first-page padding is skipped.
                if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                {
                    p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else if (clsInHjalririaMainRecordPrintTool_gy.m_intRows < 12)
                {
                    // Pads a short first-page table. With m_intRows 10 the row moves down
                    // (13-10)*7 = 21 mm, which exactly cancels the earlier lift; at 12 or more
                    // rows no padding is added.
                    p_intPosY = p_intPosY + (13 - clsInHjalririaMainRecordPrintTool_gy.m_intRows) * 7;
                }
                #endregion

                // The label sits at x 15 mm, the left edge used by every row in this file.
                p_objGrp.DrawString("医院感染名称", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                #region 循环印

                // Each element must itself be an Object[] with at least two entries: index 0 holds
                // the name text and index 1 a code selecting a tick column.
                for (int i = 0; i < m_objDataArr.Length; i++)
                {
                    this.m_objSubDataArr = (Object[])m_objDataArr[i];

                    // Codes "1" to "6" place a tick at x 120 + 10*(code-1) mm, so "3" lands at
                    // 140; any other code draws no tick. A null at index 1 throws on ToString.
                    switch (this.m_objSubDataArr[1].ToString())
                    {
                        case "1":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 120, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 130, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 140, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                            break;
                        case "5":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 160, p_intPosY);
                            break;
                        case "6":
                            p_objGrp.DrawString("√", this.m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                            break;
                        default:break;
                    }
                    // An empty name prints as 无 at x 40 mm, so every entry leaves a visible row; a
                    // null entry throws on ToString.
                    p_objGrp.DrawString(this.m_objSubDataArr[0].ToString()==""?"无":this.m_objSubDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 40, p_intPosY);
                    

                    // The static counter grows once per entry and later decides how far the column
                    // lines extend.
                    clsInHjalririaMainRecordPrintTool_gy.m_intRows++;
                    p_intPosY = p_intPosY + 7;
                }

                #endregion

                #region 竖线
                // By default the vertical lines end 5 mm below the last row.
                int y = p_intPosY + 5;
                // With more than 13 rows the end is taken from the table's saved start instead;
                // for 15 rows it is m_intPosY + 7*17 + 1 = m_intPosY + 120 mm.
                if (clsInHjalririaMainRecordPrintTool_gy.m_intRows > 13)
                {
                    y = clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 7 * (clsInHjalririaMainRecordPrintTool_gy.m_intRows + 2) + 1;
                }

                // Continuation pages draw six separators at x 118 to 168 mm in steps of 10,
                // running from y 16 mm to 1 mm below y.
                if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                {
                    p_objGrp.DrawLine(this.m_pen, 118, 16, 118, y + 1);
                    p_objGrp.DrawLine(this.m_pen, 128, 16, 128, y + 1);
                    p_objGrp.DrawLine(this.m_pen, 138, 16, 138, y + 1);
                    p_objGrp.DrawLine(this.m_pen, 148, 16, 148, y + 1);
                    p_objGrp.DrawLine(this.m_pen, 158, 16, 158, y + 1);
                    p_objGrp.DrawLine(this.m_pen, 168, 16, 168, y + 1);
                }
                else
                {
                    // First pages draw seven lines: the outer ones at 118 and 178 mm start at
                    // m_intPosY, and the inner five start 8 mm lower.
                    p_objGrp.DrawLine(this.m_pen, 118, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 118, y);
                    p_objGrp.DrawLine(this.m_pen, 128, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 128, y);
                    p_objGrp.DrawLine(this.m_pen, 138, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 138, y);
                    p_objGrp.DrawLine(this.m_pen, 148, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 148, y);
                    p_objGrp.DrawLine(this.m_pen, 158, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 158, y);
                    p_objGrp.DrawLine(this.m_pen, 168, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 168, y);
                    p_objGrp.DrawLine(this.m_pen, 178, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 178, y);
                } 
                #endregion

                // Clearing the flag makes this row print once per pass; m_mthReset sets it again.
                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // At 270 mm or more the position is set to 1000, far beyond that limit, and the
                // shared page count is incremented; every row below repeats this check after
                // advancing.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }
                // Restores the caller's page unit so later drawing on the same Graphics uses its
                // original units.
                p_objGrp.PageUnit = tmpGUnit;
            }
            /// <summary>
            /// Zeroes the shared static row counter so the padding and line-height calculations
            /// start fresh, then re-arms the row and restarts m_objText1.
            /// </summary>
            public override void m_mthReset()
            {
                clsInHjalririaMainRecordPrintTool_gy.m_intRows = 0;
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
        }

        #endregion

        #region 病理切片号      X光号    CT号    MRI号

        /// <summary>
        /// Pathology diagnosis row with slide, X-ray, CT and MRI numbers: five values at indices 0
        /// to 4, drawn at x 34, 115, 139, 163 and 186 mm.
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            /// <summary>
            /// The row itself draws plain strings; this rich-text context is touched only by
            /// m_mthReset, which restarts it.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            private Object[] m_objDataArr;   //数据
            /// <summary>
            /// The font is sized in points, so it keeps its 10.5 pt size while x and y passed to
            /// DrawString are read as millimetres.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            /// <summary>
            /// The pen width is read in the page unit at draw time, so under millimetres it draws
            /// 0.1 mm lines.
            /// </summary>
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            /// <summary>
            /// Builds the rich-text context once per instance, so each line object owns its own
            /// restartable text state.
            /// </summary>
            public clsPrintLine14()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular));
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            /// <summary>
            /// Draws one row, advances 7 mm, and applies the shared 270 mm page-break rule.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Fixed labels and the continuation-page rule are drawn only when s_blnPrintTitle
                // is set; the data values below are drawn either way.
                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断：", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawString("病理切片号：     X光号：      CT号：      MRI号：", this.m_fotPrintFont, Brushes.Black, 95, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                // All five entries must be non-null, because each is passed to ToString without a
                // check.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 34, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 115, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 139, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 163, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), this.m_fotPrintFont, Brushes.Black, 186, p_intPosY);

                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();

            }
        }

        #endregion

        #region 损伤、中毒的外部因素：

        /// <summary>
        /// Row for the external cause of injury or poisoning: a single value at index 0, drawn
        /// after the label.
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            /// <summary>
            /// As in clsPrintLine14, the rich-text context exists only so m_mthReset can restart
            /// it.
            /// </summary>
            public clsPrintLine15()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular));
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部因素：", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                // Only index 0 is read, at x 53 mm to clear the longer label; extra entries are
                // ignored and a null entry throws.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 53, p_intPosY);
              
                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();

            }
        }
        #endregion

        #region 药物过敏        HbsAg     HCV-Ab      HIV-Ab  

        /// <summary>
        /// Drug allergy text plus three serology codes, with the codes drawn inside small boxes.
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            public clsPrintLine16()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular));
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    // The legend at the end of the label maps the codes 0, 1 and 2 that fill the
                    // boxes.
                    p_objGrp.DrawString("药物过敏                             HbsAg     HCV-Ab      HIV-Ab       0.未做 1.阴性 2.阳性", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    // Three 3 mm boxes at x 97, 121 and 146 mm sit under HbsAg, HCV-Ab and HIV-Ab.
                    // Indices 1 to 3 are drawn at the same x values, so each code lands in its
                    // box.
                    p_objGrp.DrawRectangle(this.m_pen, 97, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(this.m_pen, 121, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(this.m_pen, 146, p_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 97, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 121, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 146, p_intPosY);
                // Index 0, the allergy text, starts at x 33 mm, right after the label.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 33, p_intPosY);

                this.m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();

            }
        }
        #endregion

        #region 诊断符合情况   门诊与出院         入院与出院         术前与术后        临床与病理

        /// <summary>
        /// Diagnosis-agreement row: four codes at indices 0 to 3 fill boxes at x 64, 99, 134 and
        /// 169 mm, 35 mm apart.
        /// </summary>
        private class clsPrintLine17 : clsPrintLineBase
        {
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            /// <summary>
            /// No setup beyond the field initialisers; this row has no rich-text context, so
            /// m_mthReset only re-arms the flag.
            /// </summary>
            public clsPrintLine17()
            {
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("诊断符合情况   门诊与出院         入院与出院         术前与术后        临床与病理", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.DrawRectangle(this.m_pen, 64, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(this.m_pen, 99, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(this.m_pen, 134, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(this.m_pen, 169, p_intPosY, 3, 3);
                }
                // Each value is drawn at its box's x, and all four entries must be non-null.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 99, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 134, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 169, p_intPosY);


                // This row advances 6 mm, one less than the other rows.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region 放射与病理 0.未做 1.符合 2.不符合 3.不肯定     抢救______次   成功_______次

        /// <summary>
        /// Radiology-versus-pathology row: index 0 is the agreement code boxed at x 64 mm, in line
        /// with clsPrintLine17's first box. Indices 1 and 2 are the two counts, drawn at x 150 and
        /// 180 mm.
        /// </summary>
        private class clsPrintLine18 : clsPrintLineBase
        {
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            public clsPrintLine18()
            {
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    // Leading spaces push the visible text right while the string itself still
                    // starts at x 15 mm.
                    p_objGrp.DrawString("               放射与病理     0.未做 1.符合 2.不符合 3.不肯定     抢救______次   成功_______次", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    // A single box at x 64 mm holds the code whose meanings the label lists as 0
                    // to 3.
                    p_objGrp.DrawRectangle(this.m_pen, 64, p_intPosY, 3, 3);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 64, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 150, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 180, p_intPosY);

                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region 科主任               主(副主)任医师               主治医师            住院医师

        /// <summary>
        /// First signature row: four names at x 30, 85, 125 and 165 mm under the department-head
        /// and physician labels.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            public clsPrintLine19()
            {
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("科主任               主(副主)任医师               主治医师            住院医师", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Each name is optional: a null entry is skipped and its place stays blank. The
                // array must still hold four entries, or indexing throws.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 30, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 85, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }

                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region   进修医师             研究生实习医师               实习医师            编码员

        /// <summary>
        /// Second signature row, same layout as clsPrintLine19 except that the first name starts at
        /// x 33 mm.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            public clsPrintLine20()
            {
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("进修医师             研究生实习医师               实习医师            编码员", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Null entries are skipped individually, so any subset of the four names may be
                // printed.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 85, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }

                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region  病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          日期：_____年____月____日

        /// <summary>
        /// Record-quality row: a grade code in a box, two quality-control names, and a date value.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            private Object[] m_objDataArr;   //数据
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            public clsPrintLine21()
            {
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        this.m_objDataArr = (Object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tmpGUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          日期：_____年____月____日", this.m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(this.m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    // The 3 mm box at x 35 mm receives the grade code drawn at the same position.
                    p_objGrp.DrawRectangle(this.m_pen, 35, p_intPosY, 3, 3);
                }

                // Index 0 and index 3, the date value at x 155 mm, must be non-null. Indices 1 and
                // 2, the names at 95 and 125 mm, may be null and are then skipped.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), this.m_fotPrintFont, Brushes.Black, 35, p_intPosY);

                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), this.m_fotPrintFont, Brushes.Black, 95, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), this.m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[3].ToString(), this.m_fotPrintFont, Brushes.Black, 155, p_intPosY);

                p_intPosY = p_intPosY + 7;
                // This row also forces the break while the page count is still 1, so a first page
                // always ends here and m_intPages becomes 2 even well under 270 mm. Rows printed
                // afterwards then take the continuation-page branches.
                if (clsInHjalririaMainRecordPrintTool_gy.m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_gy.m_intPages++;
                }

                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tmpGUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region 其他项

        private partial class clsPrintLine100 : clsPrintLineBase
        {
            /// <summary>
            /// Same SimSun 10.5 pt font as the other rows, created per instance.
            /// </summary>
            private Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f, FontStyle.Regular);    //字体
            /// <summary>
            /// A 0.1-unit black pen, which becomes 0.1 mm once the page unit is switched.
            /// </summary>
            private System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1f);  //画笔

            /// <summary>
            /// Empty constructor; the font and pen come from their field initialisers.
            /// </summary>
            public clsPrintLine100()
            {
            }
        }
        #endregion



        #endregion  
    }
}
