/*
 * Draws the fee-breakdown rows and the closing explanation lines of a printed record, one row per
 * nested print-line object. The caller sets each object's data through m_ObjPrintLineInfo, arms it
 * with m_mthReset, then calls m_mthPrintNextLine with a shared ref Y position. That call draws the
 * row, usually moves Y down by 6 and clears m_blnHaveMoreLine. Every row reads static state of the
 * outer class: s_blnPrintTitle decides whether label text is drawn, m_intLeftX and m_intRightX
 * place content horizontally, and m_intPages counts pages. When that count is 1 or Y reaches 270
 * (276 in some checks), a row moves Y to 1000 and raises the count, so the order of rows and
 * resets decides which row breaks the page.
 */
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using System.Drawing.Drawing2D;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_lormedex : infPrintRecord
    {
        /// <summary>
        /// Enumerators take default values from 0 upward, so most _Title members sit just before
        /// their value member: InPatientID_Title is 0 and InPatientID is 1, Name_Title is 2 and
        /// Name is 3. The Page_ members run on without that pairing, and Print_Date ends the list
        /// at 19.
        /// </summary>
        private enum enmItemDefination
        {
            InPatientID_Title,
            InPatientID,
            Name_Title,
            Name,
            Sex_Title,
            Sex,
            Age_Title,
            Age,
            Dept_Name_Title,
            Dept_Name,
            BedNo_Title,
            BedNo,
            Page_HjalririaName,
            Page_Name_Title,
            Page_Title,
            Page_Num,
            Page_Of,
            Page_Count,
            Print_Date_Title,
            Print_Date
        }

        /// <summary>
        /// Layout constants with explicit values; any use as a number needs an int cast. RowStep
        /// (6) equals the amount each row below adds to Y, and LeftX1 and RightX1 (10 and 200)
        /// equal the ends of the rule drawn under the other-fee row.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// TopY (260) lies just above the fixed Y values 262 and 266 used by the explanation
            /// lines further down.
            /// </summary>
            TopY = 260,

            TopY1 = 41,

            TopY2 = 73,

            LeftX = 15,

            LeftX1 = 10,

            RightX = 197,

            RightX1 = 200,

            RowStep = 6,

            RowStep1 = 6,

            SmallRowStep = 20,

            RowLinesNum = 32,

            ColumnsMark1 = 35,

            CheckShift = 15,
            
            BottomLineShift=15,

            BottomY = 1124
            
        }

        #region 社保打印类

        private partial class clsPrintLine141 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the Chinese-medicine fee row, items 16 and 17, using m_objDataArr and
            /// m_fotPrintFont. Unlike the other rows, its values go at absolute x 62, 121 and 170
            /// rather than at offsets from m_intLeftX.
            /// </summary>
            public override void m_mthPrintNextLine(/*重写打印下一行内容的方法*/ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The label with its blank underscores is drawn only while s_blnPrintTitle is set.
                // The values are drawn either way, so with the flag off only the amounts appear,
                // at the same positions.
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("7.中药类： (16) 中成药费:____________(医疗机构中药制剂费:____________)(17)中草药费:___________)",//绘制中药类
                    m_fotPrintFont, Brushes.Black,
                    clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 2, p_intPosY);
                }

                // m_objDataArr needs at least three items, none null, because ToString is called
                // on each. A short array throws IndexOutOfRangeException, and a null item throws
                // NullReferenceException.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY);//绘制数据

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 121, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 170, p_intPosY);

                // 6 is the row height. For example, a row drawn at Y 258 leaves Y at 264 for the
                // next row.
                p_intPosY += 6;

                // Page-break test. When the count is still 1, or Y has reached 270, Y becomes 1000
                // and m_intPages rises by one. So the first row drawn while the count is 1 always
                // returns 1000 and makes the count 2. On later pages, Y 264 plus 6 gives 270 and
                // also triggers the break.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1  || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }
                // Cleared once the single row is drawn; m_mthReset sets it back to true.
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()//重写重置方法。
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The setter keeps the array in m_objDataArr for the next draw. A null value is
            /// ignored, so the previous array stays. A value that is not object[] throws
            /// InvalidCastException.
            /// </summary>
            public override object m_ObjPrintLineInfo//重写object[]的属性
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
        /// Draws the blood and blood-product fee row, items 18 to 20, with its three values at
        /// m_intLeftX plus 62, 116 and 170. Each instance holds its own array, font and pen.
        /// </summary>
        private class clsPrintLine142 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            /// <summary>
            /// SimSun at 10.5 points, created per instance and shared by the label and the values
            /// of this row.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("8.血液和血液制品类：（18）血费：________（19）白蛋白类制品费：_______（20）球蛋白类制品费：_______",
                        m_fotPrintFont, Brushes.Black,
                        clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 62, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 116, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 170, p_intPosY);

                p_intPosY += 6;

                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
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

        /// <summary>
        /// Second line of the blood-product group: items 21 and 22, with values at m_intLeftX plus
        /// 48 and 111, so the array needs two items.
        /// </summary>
        private class clsPrintLine143 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（21）凝血因子类制品费：________（22）细胞因子类制品费：_________",
                        m_fotPrintFont, Brushes.Black,
                        clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 48, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 111, p_intPosY);

                p_intPosY += 6;

                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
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

        /// <summary>
        /// Consumables row, items 23 and 24, with values at m_intLeftX plus 80 and 154.
        /// </summary>
        private class clsPrintLine144 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("9.耗材类：（23）检查用一次性医用材料费：____________（24）治疗用一次性医用材料费：____________",
                        m_fotPrintFont, Brushes.Black,
                        clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 80, p_intPosY);

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 154, p_intPosY);

                p_intPosY += 6;

                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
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
        /// <summary>
        /// Third consumables line, holding item 25 alone. One array item is enough; it is drawn at
        /// m_intLeftX plus 60.
        /// </summary>
        private class clsPrintLine145 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（25）手术用一次性医用材料费：______",
                        m_fotPrintFont, Brushes.Black,
                        clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, p_intPosY);
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 60, p_intPosY);

                p_intPosY += 6;

                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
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
        /// <summary>
        /// Other-fee row, item 26. It also draws a horizontal rule under the row.
        /// </summary>
        private class clsPrintLine146 : clsPrintLineBase
        {
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("10.其他类：（26）其他费：__________",
                        m_fotPrintFont, Brushes.Black,
                        clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, p_intPosY);
                }
                
                // The rule runs from x 10 to x 200, 5 below the row's Y, whatever m_intLeftX is.
                // It is drawn even when the label is off.
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 48, p_intPosY);

                p_intPosY += 6;

                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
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

        #region 病案首页(rendanix）

        /// <summary>
        /// First line of the payment-method explanation. Its text is drawn at a fixed Y of 262
        /// rather than at the passed Y, so it lands in the same place whichever row came before.
        /// </summary>
        private class clsPrintLine128 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困救",
                    m_fotPrintFont, Brushes.Black,
                    clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX+1, 262);
                }

                // Only the page-count effect of this test survives, because the next step
                // overwrites Y. With a count of 1, the count becomes 2 here.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }
                m_blnHaveMoreLine = false;

                // Replaces the caller's Y with the shared m_intPosY, so later rows continue from
                // that stored position rather than from where this row drew.
                p_intPosY = clsInHjalririaMainRecordPrintTool_lormedex.m_intPosY;

                // Tests the stored Y again. With the count now 2, a stored Y of 272 returns 1000
                // and makes the count 3, while 250 returns 250 and leaves the count at 2.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

                // Besides arming the row, this reset puts the page count back to 1. The next page
                // test by any row then passes and sends Y to 1000.
                clsInHjalririaMainRecordPrintTool_lormedex.m_intPages = 1;
            }
            /// <summary>
            /// Any value set here is dropped, so this row prints no data values, only its fixed
            /// text.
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
        /// Second explanation line, drawn at fixed Y 266, just below the 262 line of
        /// clsPrintLine128.
        /// </summary>
        private class clsPrintLine129 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_lormedex.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("助  5.商业医疗  保险  6.全公费  7.全自费  8.其他社会保险  9.其他 ",
                    m_fotPrintFont, Brushes.Black,
                    clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX + 1, 266);
                }

                // A count of 1 or a Y of 270 or more sends Y to 1000 and raises the count. For
                // example, count 1 with Y 240 gives Y 1000 and count 2.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 270)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }
                m_blnHaveMoreLine = false;

                // Any Y that passed the 270 check was set to 1000, and this check skips it, so the
                // count rises only once. A Y below 270 on a later page leaves the count unchanged.
                if (p_intPosY < 1000 && (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 276))
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }
                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

                // Resetting this row also sets the shared m_intIndex back to 0.
                clsInHjalririaMainRecordPrintTool_lormedex.m_intIndex = 0;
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
        /// Draws no text. It only runs a page test and, from the third page on, draws a frame
        /// around the page.
        /// </summary>
        private class clsPrintLine138 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Uses 276 rather than 270, so a Y of 272 passes here without a break, where the
                // earlier rows would break.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages == 1 || p_intPosY >= 276)
                {

                    p_intPosY = 1000;

                    clsInHjalririaMainRecordPrintTool_lormedex.m_intPages++;
                }

                // The frame is drawn only when the count, after the test above, exceeds 2. For
                // example, count 2 with Y 280 becomes 3 and the frame is drawn. A count of 1
                // becomes 2, and nothing is drawn.
                if (clsInHjalririaMainRecordPrintTool_lormedex.m_intPages > 2)
                {
                    // Four lines form a rectangle from (m_intLeftX, 16) to (m_intRightX, 276),
                    // drawn as top, right side, left side, then bottom. The Y values are fixed and
                    // do not depend on p_intPosY.
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_lormedex.m_intRightX, 16);

                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_lormedex.m_intRightX, 16, clsInHjalririaMainRecordPrintTool_lormedex.m_intRightX, 276);

                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, 16, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, 276);

                    // The bottom edge at Y 276 matches the threshold tested at the top of this
                    // method.
                    p_objGrp.DrawLine(m_pen, clsInHjalririaMainRecordPrintTool_lormedex.m_intLeftX, 276, clsInHjalririaMainRecordPrintTool_lormedex.m_intRightX+0, 276);//在x.x轴划线
                }


                m_blnHaveMoreLine = false;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

                // Like clsPrintLine129, this reset also sets the shared m_intIndex back to 0.
                clsInHjalririaMainRecordPrintTool_lormedex.m_intIndex = 0;
            }
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                // The value is discarded, so this row takes no data.
                set
                {
                }
            }
        }

        #endregion
    }


}
