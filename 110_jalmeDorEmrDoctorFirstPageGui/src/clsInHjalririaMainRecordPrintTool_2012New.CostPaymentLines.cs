/*
 * Draws the cost rows and closing notes of an inpatient front page with System.Drawing, using one
 * nested print-line class per row. Each class's m_mthPrintNextLine draws its fixed label text only
 * when s_blnPrintTitle is set. The cost rows always draw the values stored through
 * m_ObjPrintLineInfo, together with underlines, a divider at m_intLeftX + 42 and a bottom border.
 * Each row then moves the caller's Y forward through the ref parameter and may push it to 1000
 * while raising m_intPages. Every row clears m_blnHaveMoreLine after drawing, so it prints once
 * until m_mthReset sets the flag again; the last three rows ignore assigned data and print
 * payment-method and cost-list notes at fixed heights.
 */
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : infPrintRecord
    {
        #region 内部枚举和类
        #region private enum enmItemDefination
        /// <summary>
        /// Members run from 0 to 19 with no gaps. Through BedNo, each title takes an even number
        /// and its value the odd number right after it. From 12 on, the members are the header and
        /// footer items.
        /// </summary>
        private enum enmItemDefination : int
        {
            InPatientID_Title = 0,
            InPatientID = 1,
            Name_Title = 2,
            Name = 3,
            Sex_Title = 4,
            Sex = 5,
            Age_Title = 6,
            Age = 7,
            Dept_Name_Title = 8,
            Dept_Name = 9,
            BedNo_Title = 10,
            BedNo = 11,
            //在页眉和页脚中使用
            Page_HjalririaName = 12,
            Page_Name_Title = 13,
            Page_Title = 14,
            Page_Num = 15,
            Page_Of = 16,
            Page_Count = 17,
            Print_Date_Title = 18,
            Print_Date = 19
        }
        #endregion

        #region 1.按行打印（左对齐、右对齐、居中）
        #region class clsPrintLineLeft125
        private partial class clsPrintLine125 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the surgical treatment row with its two sub-amounts. m_objDataArr must hold at
            /// least three non-null items, because indexes 0 to 2 each go through ToString, and an
            /// unset or shorter array throws. Unlike the rows below, this row breaks the page only
            /// on position, never because m_intPages is 1.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                //右边单元格
                if (s_blnPrintTitle)
                {
                    // The blanks in this label are filled by the three underlines and values drawn
                    // below, so the spaces must stay in step with those X offsets.
                    p_objGrp.DrawString("（10）手术治疗费：               （麻醉费：        手术费：      ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // The underlines lie at m_intLeftX + 75–105, 122–134 and 150–162. Values 0 and 2
                // start one unit right of their underline (76, 151), and value 1 starts right at
                // its underline's start (122).
                p_objGrp.DrawLine(m_pen, m_intLeftX + 75, p_intPosY + 4, m_intLeftX + 105, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 122, p_intPosY + 4, m_intLeftX + 134, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 150, p_intPosY + 4, m_intLeftX + 162, p_intPosY + 4);
                // The divider starts 8 units above the row, more than the 7-unit row step, so it
                // reaches into the row drawn above.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 76, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 122, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 151, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);

                // The row step is 7, the same value as enmRectangleInfo.RowStep, and the caller
                // receives the new Y through the ref parameter.
                p_intPosY += 7;

                //一行写完换页
                if (p_intPosY >= 270)
                {
                    // Example: entering at 265 gives 272, which is at least 270, so Y becomes 1000
                    // and one more page is counted. Entering at 250 gives 257, and nothing else
                    // changes.
                    p_intPosY = 1000;
                    m_intPages++;
                }

                // Marks the row as printed; it will not be printed again until m_mthReset sets the
                // flag back to true.
                m_blnHaveMoreLine = false;

            }

            /// <summary>
            /// Only re-arms the row. Position, page count and the stored array are left as they
            /// are.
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
                    // A null assignment is ignored and the earlier array is kept. A non-null value
                    // that is not an object[] throws InvalidCastException on the cast.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region class clsPrintLineRight
        /// <summary>
        /// Rehabilitation row with a single amount at index 0. Its underline (76–95) and value (77)
        /// use absolute X, while the labels and divider are offset from m_intLeftX, so changing
        /// m_intLeftX moves only the labels and divider.
        /// </summary>
        private class clsPrintLine126 : clsPrintLineBase
        {
            /// <summary>
            /// Set only through m_ObjPrintLineInfo. It must be non-null with a non-null item 0
            /// before printing, or ToString throws.
            /// </summary>
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                //右边单元格
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.康复类： ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);
                // This divider starts just 1 unit above the row, so unlike the surgical row it
                // stays inside its own row.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完换页
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    // Besides the bottom check at 270, a break also happens whenever m_intPages is
                    // 1. Example: with m_intPages 1, entering at 200 gives 207, yet Y still
                    // becomes 1000 and m_intPages becomes 2.
                    p_intPosY = 1000;
                    m_intPages++;
                }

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
        #endregion

        #region class clsPrintLineCenter
        /// <summary>
        /// Traditional Chinese medicine treatment row with one amount. Its layout matches the
        /// rehabilitation row, but the absolute underline lies at 84–103 and the value at 85.
        /// </summary>
        private class clsPrintLine127 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    p_objGrp.DrawString("5.中医类： ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（12）中医治疗费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);

                }
                // The underline and the value below are absolute X positions, so they do not
                // follow m_intLeftX.
                p_objGrp.DrawLine(m_pen, 84, p_intPosY + 4, 103, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 85, p_intPosY);


                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完后换页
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

        #region class clsPrintLine140
        /// <summary>
        /// Western medicine row. Index 0 is drawn at 77 over the underline at 76–95, and index 1,
        /// the antibacterial drug amount, at 125 over 124–139, so the array needs two non-null
        /// items.
        /// </summary>
        private class clsPrintLine140 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    p_objGrp.DrawString("6.西药类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（13）西药费：         （抗菌药物费用：       ）", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                p_objGrp.DrawLine(m_pen, 76, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 124, p_intPosY + 4, 139, p_intPosY + 4);
                // The divider spans from Y - 1 to Y + 6, matching the bottom border at Y + 6.
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 77, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完后换页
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


        #region class clsPrintLine141
        /// <summary>
        /// Chinese medicine row with two amounts: index 0 at 82 over the underline at 81–111, and
        /// index 1 at 143 over 142–163, all absolute X.
        /// </summary>
        private class clsPrintLine141 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("7.中药类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    // Both fee items share this one label string, so the gap before the second
                    // item decides whether the underline at 142 still lands under its blank.
                    p_objGrp.DrawString("（14）中成药费：           \t（15）中草药费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);

                }
                p_objGrp.DrawLine(m_pen, 81, p_intPosY + 4, 111, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 142, p_intPosY + 4, 163, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 82, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 143, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完后换页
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

        #region class clsPrintLine142
        /// <summary>
        /// First blood product row. The blanks are underscores inside the label, so this row draws
        /// no underline, border or divider, and its three values go at m_intLeftX + 65, 120 and
        /// 174. Only clsPrintLine143 has a divider, and it reaches 8 units up into the row above.
        /// </summary>
        private class clsPrintLine142 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("8.血液和血液制品类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // With s_blnPrintTitle false, the three values are still drawn at these offsets,
                // only without the underscores that mark their places.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 65, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 120, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 174, p_intPosY);

                p_intPosY += 7;

                //一行写完后换页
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


        #region class clsPrintLine143
        /// <summary>
        /// Second blood product row with two values at m_intLeftX + 85 and 148. It draws no
        /// category label in the left column, only the item label starting at m_intLeftX + 42.
        /// </summary>
        private class clsPrintLine143 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // Indexes 0 and 1 must both be non-null, or ToString throws before any line is
                // drawn.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 85, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 148, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                //纵线，只要第一个冒号后面
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完后换页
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


        #region class clsPrintLine144
        /// <summary>
        /// First consumables row. Like clsPrintLine142, it relies on underscores in the label and
        /// draws no lines, and its two values go at m_intLeftX + 98 and 176.
        /// </summary>
        private class clsPrintLine144 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("9.耗材类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：_______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // The second value starts at m_intLeftX + 176, close to the right-hand border at
                // 200, so a long value text runs past it.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 176, p_intPosY);

                p_intPosY += 7;

                //一行写完后换页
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

        #region class clsPrintLine145
        /// <summary>
        /// Second consumables row with one value at m_intLeftX + 98, the same X as the first value
        /// of clsPrintLine144. It draws the bottom border and a divider that starts 8 units up,
        /// reaching into the row above.
        /// </summary>
        private class clsPrintLine145 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("（23）手术用一次性医用材料费：______", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                // Only index 0 is read, so a one-item array is enough.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 98, p_intPosY);

                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 6, 200, p_intPosY + 6);
                //纵线，只要第一个冒号后面
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 8, m_intLeftX + 42, p_intPosY + 6);

                p_intPosY += 7;

                //一行写完后换页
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

        #region class clsPrintLine146
        /// <summary>
        /// Other-cost row with one value at m_intLeftX + 68. Its bottom border sits at Y + 5, one
        /// unit higher than in the other rows, while the divider still runs to Y + 6.
        /// </summary>
        private class clsPrintLine146 : clsPrintLineBase
        {
            object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    //单元格
                    //左边
                    //右边单元格
                    p_objGrp.DrawString("10.其他类：", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
                    p_objGrp.DrawString("（24）其他费：__________", m_fotPrintFont, Brushes.Black, m_intLeftX + 42, p_intPosY);
                }
                //底边
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
                //纵线
                p_objGrp.DrawLine(m_pen, m_intLeftX + 42, p_intPosY - 1, m_intLeftX + 42, p_intPosY + 6);
                //文本
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 68, p_intPosY);


                p_intPosY += 7;

                //一行写完后换页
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
        #endregion

        #region 2.跨行打印
        #region class clsPrintLine1281
        /// <summary>
        /// Prints the first payment-method note at the fixed heights 252 (rule) and 253 (text),
        /// whatever Y is passed in. It reads no data.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, 253);
                    // The rule spans 10 to 200, the same width as the row borders above, and
                    // separates the cost rows from the notes.
                    p_objGrp.DrawLine(m_pen, 10, 252, 200, 252);
                }

                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;

                // The Y from the first check is overwritten here by m_intPosY, so the caller
                // receives either m_intPosY or 1000 from the second check. Traced with m_intPages
                // 1 on entry: the first check raises it to 2, Y is then set to m_intPosY, and the
                // second check fires only if m_intPosY is at least 270.
                p_intPosY = m_intPosY;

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
                // Unlike the resets of the other rows, this one also sets m_intPages back to 1, so
                // the next m_mthPrintNextLine takes the first break branch.
                m_intPages = 1;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                // Assigned values are discarded, because this row prints only fixed text.
                set
                {
                }
            }
        }
        #endregion

        #region class clsPrintLine1292
        /// <summary>
        /// Second payment-method note, drawn at the fixed height 258 from m_intLeftX + 1, the same
        /// X as the note above. The Y passed in only decides the page break.
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.贫困救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, 258);
                }

                // Example: entering with Y 240 and m_intPages 3 changes nothing, so the caller's Y
                // passes through unchanged.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;

                // If the branch above ran, p_intPosY is already 1000, and this check is skipped,
                // so one call raises m_intPages only once.
                if (p_intPosY < 1000 && (m_intPages == 1 || p_intPosY >= 276))
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Also clears m_intIndex, which this row's printing does not read.
                m_intIndex = 0;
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
        #endregion

        #region clsPrintLine1301
        /// <summary>
        /// Final note in two text lines at the fixed heights 263 and 268. Y is forced to 263 first,
        /// so the value the caller passes is discarded.
        /// </summary>
        private class clsPrintLine138 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);//边框

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                p_intPosY = 263;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”，但必须按首页的费",
                        m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                    // The second text line sits only 5 units below the first, less than the 7-unit
                    // row step of the cost rows.
                    p_intPosY += 5;
                    p_objGrp.DrawString("用分类提供电子数据。", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY);
                }

                if (m_intPages == 1 || p_intPosY >= 260)
                {
                    // Y is always 263 or 268 here, both at least 260, so this branch always runs
                    // and each call ends with Y at 1000 and one more page counted.
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;

            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_intIndex = 0;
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
        #endregion

        #endregion  
        #endregion

        #region 成员枚举类型
        /// <summary>
        /// Layout measurements kept as int enum values, where RightX evaluates to 197. LeftX,
        /// CheckShift and BottomLineShift share the value 15, so converting 15 back to this enum
        /// can give any of those names.
        /// </summary>
        public enum enmRectangleInfo : int
        {
            TopY = 260,
            TopY1 = 41,
            TopY2 = 73,
            LeftX = 15,
            LeftX1 = 10,
            RightX = 181 + 16,
            RightX1 = 200,
            RowStep = 7,
            RowStep1 = 6,
            SmallRowStep = 20,
            RowLinesNum = 32,
            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            BottomY = 1124
        }
        #endregion
    }
}
