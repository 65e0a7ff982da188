/*
 * Draws the cost-detail, pathway-status and footer legend rows of a printed record, one nested
 * line class per row. Each value-drawing class takes an object array through m_ObjPrintLineInfo.
 * Its m_mthPrintNextLine draws the fixed labels when s_blnPrintTitle is set, then draws the
 * array's values at fixed offsets, with rules, boxes or check marks where the row needs them. Each
 * call advances the caller's ref position, and most classes then set it to 1000 and raise
 * m_intPages once the page count is 1 or the position reaches 270. Every print call clears
 * m_blnHaveMoreLine, so each row prints once until m_mthReset sets it again.
 */
using System.Drawing;

using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        #region 路径执行明细

        /// <summary>
        /// 治疗费
        /// </summary>
        private partial class clsPrintLine125 : clsPrintLineBase
        {
            /// <summary>
            /// The setter stores a non-null value as the array read by m_mthPrintNextLine. A null
            /// leaves the previous array in place, and a value that is not an object[] throws
            /// InvalidCastException. The getter returns m_objPrintLineInfo, which this setter never
            /// assigns.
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
            /// <summary>
            /// Prints the surgery treatment fee row: the total, anaesthesia and surgery fees come
            /// from m_objDataArr elements 0, 1 and 2. The array must hold at least three elements,
            /// and none of them may be null, or the indexing or ToString call throws.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("(10)手术治疗费：                 （麻醉费：        手术费：      ）",
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                }

                // Each underline sits at y+4 under the blank after its label, and each value
                // starts one or two units past its rule's left end. For example, the first rule
                // runs from m_intLeftX+35 to +65 and its value is drawn at +37.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 35, p_intPosY + 4, m_intLeftX + 65, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 81, p_intPosY + 4, m_intLeftX + 97, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 110, p_intPosY + 4, m_intLeftX + 124, p_intPosY + 4);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                Brushes.Black, m_intLeftX + 37, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                Brushes.Black, m_intLeftX + 82, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                Brushes.Black, m_intLeftX + 111, p_intPosY);

                // The row advances by 6. Unlike the other rows in this file, the break below tests
                // only the 270 limit, so this row does not force a break while m_intPages is 1.
                p_intPosY = p_intPosY + 6;

                // Worked case: a row printed at 264 leaves 270, meets the limit, and the position
                // becomes 1000 with m_intPages raised by one. A row at 263 leaves 269 and stays on
                // the page.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Cleared after a single row, so the line reports nothing more to print until
                // m_mthReset sets it again.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the row for another pass. It touches neither the data array nor the page
            /// count.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// 康复费
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the array from the last non-null assignment to m_ObjPrintLineInfo; this row
            /// reads only element 0.
            /// </summary>
            private object[] m_objDataArr;
            /// <summary>
            /// Each instance creates its own font and pen. The same font serves both the label and
            /// the value.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the rehabilitation fee row with a single value from element 0.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The label is drawn at y+1, the same height as the value below, so the two
                    // share a baseline.
                    p_objGrp.DrawString("4.康复类：（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 1);
                }
                // The underline uses absolute x 54 to 74 rather than m_intLeftX. Shifting
                // m_intLeftX moves the label and the value but not this rule.
                p_objGrp.DrawLine(m_pen, 54, p_intPosY + 5, 74, p_intPosY + 5);
                // The value starts at m_intLeftX+44, just after the label's colon, and needs
                // m_objDataArr to have a non-null element 0.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY + 1);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    // While m_intPages is 1, every call reaches this branch. The row is printed,
                    // the position jumps to 1000 and the count becomes 2, so only one such row
                    // fits before the count changes.
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// 中医类费用
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            /// <summary>
            /// Needs at least 11 elements, one for each entry of the offset tables below.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            //各项费用的横向偏移及所在行
            private static readonly int[] s_intValueOffsetX = { 85, 133, 170, 21, 54, 92, 132, 168, 28, 97, 140 };
            /// <summary>
            /// This array and s_intValueOffsetX are parallel by index and each has 11 entries. Row
            /// r places the value r*6 below p_intPosY. Example: index 3 has offset 21 and row 1, so
            /// that value is drawn at m_intLeftX+21, p_intPosY+6.
            /// </summary>
            private static readonly int[] s_intValueRow = { 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2 };

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the three-line traditional Chinese medicine fee block, covering diagnosis,
            /// treatment and its sub-items, and other items.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The three label lines sit at y, y+6 and y+12, matching rows 0, 1 and 2 of
                    // s_intValueRow. The third line is shifted 2 units right.
                    p_objGrp.DrawString("5.中医类(中医和民族医医疗服务)(12)中医诊断:_____________(13)中医治疗:___________(中医外治:__________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                    p_objGrp.DrawString("中医骨伤:_______针刺与灸法:________中医推拿治疗:________中医肛肠治疗:_______中医特殊治疗:_________)", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY + 6);
                    p_objGrp.DrawString("(14)中医其他:_________________(中药特殊调配加工 :_______________辨证施膳:______________________)", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 12);
                }

                // The loop count comes from s_intValueOffsetX. Adding a field therefore means
                // extending both tables and the data array together, or the indexing throws.
                for (int i = 0; i < s_intValueOffsetX.Length; i++)
                {
                    p_objGrp.DrawString(m_objDataArr[i].ToString(), m_fotPrintFont, Brushes.Black,
                        m_intLeftX + s_intValueOffsetX[i], p_intPosY + s_intValueRow[i] * 6);
                }

                //下次打印起始行数
                p_intPosY = p_intPosY + 18;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    // Because this block advances by 18, a block started at 252 ends at 270 and
                    // takes this branch, while one started at 251 ends at 269 and does not.
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine140 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Same contract as the other rows: a non-null object[] replaces the stored array and a
            /// null is ignored.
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
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the Western drug row. Element 0 is the Western drug fee and element 1 the
            /// antibacterial drug fee inside the bracket.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("6.西药类：（13）西药费：         （抗菌药物费用：    ）", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                // A single rule at absolute x 55 to 111, at y+4, serves both values. Unlike the
                // values, it does not follow m_intLeftX.
                p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 111, p_intPosY + 4);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY);

                // The second value is placed at m_intLeftX+89 so it falls inside the bracketed
                // blank of the label.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 89, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine141 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the Chinese medicine row. In label order, the three values are the
            /// proprietary medicine fee, the in-hospital preparation fee and the herbal fee.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("7.中药类： (16) 中成药费:____________(医疗机构中药制剂费:____________)(17)中草药费:___________)", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                }

                // The value x positions 62, 121 and 170 are absolute, while the label starts at
                // m_intLeftX+2. Changing m_intLeftX moves the label but not these values.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 170, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine142 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the blood products row: blood, albumin and globulin fees from elements 0, 1
            /// and 2. Each is offset from m_intLeftX, so the whole row shifts together.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("8.血液和血液制品类：（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 62, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 116, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 170, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine143 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Continues the blood products section with the coagulation factor and cytokine
            /// product fees from elements 0 and 1. This label carries no section number of its own.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 48, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 111, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine144 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the consumables row: disposable materials for examination at m_intLeftX+80
            /// and for treatment at +154.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("9.耗材类：（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：____________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 80, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine145 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the surgical disposable materials fee from element 0 as a one-value row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（23）手术用一次性医用材料费：______", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 60, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine146 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the other fee row and draws a rule across absolute x 10 to 200 at y+5, just
            /// below the value.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("10.其他类：（24）其他费：__________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                // The value starts at m_intLeftX+48, after the label's colon; the rule drawn above
                // crosses beneath it.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 48, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine147 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            /// <summary>
            /// This row and the status row below use a bold font, so both their labels and values
            /// print bold, unlike the fee rows.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the clinical pathway disease name from element 0 and the ICD-10 code from
            /// element 1.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("临床路径疾病名称：_________________________________ＩＣＤ-10编码：_________________________", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY);

                // The code goes at m_intLeftX+150, after the second label, and the name at +44. A
                // long name can run into the code's blank, because nothing here limits its width.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 150, p_intPosY);

                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }

        private class clsPrintLine148 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }

            /// <summary>
            /// Prints the three-choice pathway status: executed, variation exit and not matching.
            /// Each choice has its own box, and a check mark goes in the chosen box.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("１。 　已执行　2.　  　变异退出　3.　  　不合符", m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                }

                // The boxes are 3 by 3 at absolute x 19, 48 and 83. They are drawn whether or not
                // titles print, so the choice stays visible without labels.
                p_objGrp.DrawRectangle(m_pen, 19, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 48, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 83, p_intPosY, 3, 3);
                // The text of element 0 selects the box: "0" checks the first, "1" the second and
                // "2" the third. Any other text leaves all three boxes empty. Each mark is drawn
                // at its box's top-left corner.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 19, p_intPosY);
                        break;
                    case "1":
                        {
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 48, p_intPosY);
                        }
                        break;
                    case "2":
                        {
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 83, p_intPosY);
                        }
                        break;
                }
                //下次打印起始行数
                p_intPosY = p_intPosY + 6;

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
        }
        #endregion

        #region 第十页

        /// <summary>
        /// 输出
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Takes no data: the setter discards any value, and the print method reads only fixed
            /// positions.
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

            /// <summary>
            /// Prints the first payment-method legend line at fixed y 262, with a rule at y 261
            /// from x 10 to 200, whatever p_intPosY holds.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困", m_fotPrintFont,
                   Brushes.Black, m_intLeftX + 1, 262);

                    p_objGrp.DrawLine(m_pen, 10, 261, 200, 261);
                }

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                //无需再打印
                m_blnHaveMoreLine = false;
                // The position handed back is replaced with m_intPosY, discarding any 1000 set by
                // the branch above, and the same test then runs on that value. If both tests pass,
                // m_intPages rises by two in one call.
                p_intPosY = m_intPosY;


                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;

                    m_intPages++;
                }

                //无需再打印
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

                // Unlike the other resets in this file, this one also sets m_intPages back to 1,
                // so its m_intPages == 1 tests take the first-page branch again.
                m_intPages = 1;
            }
        }

        /// <summary>
        /// 输出
        /// </summary>
        private partial class clsPrintLine129 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Prints the second legend line at fixed y 266, four units below the first line. This
            /// row reads no data array.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The text continues the payment-method list from the previous line, so the
                    // two rows need to print together to read as one legend.
                    p_objGrp.DrawString("救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, 266);
                }

                //处理分页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    // With m_intPages at 1 this sets the position to 1000 and the count to 2
                    // before the second test is reached.
                    p_intPosY = 1000;

                    m_intPages++;
                }

                //无需再打印
                m_blnHaveMoreLine = false;

                //处理分页
                if (p_intPosY < 1000 && (m_intPages == 1 || p_intPosY >= 276))
                {
                    // The p_intPosY < 1000 guard keeps a position already moved to 1000 by the
                    // first test from adding another page. This test uses a 276 limit rather than
                    // 270.
                    p_intPosY = 1000;

                    m_intPages++;
                }

                //无需再打印
                m_blnHaveMoreLine = false;
            }
        }
        #endregion

    }
}
