/*
 * Draws the fee rows and the closing notes block of the inpatient medical record front page. It
 * uses one line object per row, and each object draws onto a Graphics at a vertical position
 * passed by reference. Most rows draw their label when s_blnPrintTitle is set, then draw the
 * values from the object[] given through m_ObjPrintLineInfo, advance the position and clear
 * m_blnHaveMoreLine, so each object yields one row until m_mthReset arms it again. When m_intPages
 * is 1 or the position reaches 270, a row closes the page frame from y 16 down to the current
 * position, moves the position to 1000 and increments m_intPages. clsPrintLine128 always closes
 * the frame after the notes, stores the new page count in FYStart and sets m_intPages back to 1 in
 * its reset.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Doctor.FirstPage.Gui;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 打印住院病案首页
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {

        #region 打印各行费用
    partial class clsPrintLine126 : clsPrintLineBase
    {
        /// <summary>
        /// Prints the rehabilitation fee row from m_objDataArr[0], which must be set and non-null
        /// or ToString throws. The position is first pulled up by 2 and everything is drawn
        /// relative to that, so the row's net advance is 5, not 7. With p_intPosY 100 it becomes
        /// 98, the label is drawn at 100, the underline at 103 and the value at 99, and the caller
        /// gets 105 back.
        /// </summary>
        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            p_intPosY = p_intPosY - 2;
                if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("4.康复类：（11）康复费：         ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 2);
            }
            // The underline's x range 54–74 is absolute, so changing m_intLeftX moves the label
            // and value but not this line.
            p_objGrp.DrawLine(m_pen, 54, p_intPosY + 5, 74, p_intPosY + 5);
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 44, p_intPosY + 1);
            p_intPosY = p_intPosY + 7;

            // Whenever m_intPages is 1 this branch runs regardless of position, and since it
            // increments m_intPages the next test in this object sees 2. After that the frame
            // closes only once the advanced position has reached 270. The frame's top is fixed at
            // 16 and its bottom is the just-advanced position.
            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                // The position handed back is 1000, far beyond the 270 limit tested here.
                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
            }
            // Cleared after a single row, so this object reports no further lines until m_mthReset
            // sets it back to true.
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
                // A null value is ignored and the previously stored array stays in use; a non-null
                // value that is not an object[] makes the cast throw InvalidCastException.
                if (value != null)
                {
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the traditional Chinese medicine treatment fee row, category 5 item 12, with one
    /// value from m_objDataArr[0].
    /// </summary>
    class clsPrintLine127 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        /// <summary>
        /// The 0.1-width pen is used both for the underline and for the page frame lines.
        /// </summary>
        private Pen m_pen = new Pen(Brushes.Black,0.1f);
        #endregion

        /// <summary>
        /// Unlike clsPrintLine126, the position is not pulled up first, so label and value share
        /// the same y and the row advances a full 7.
        /// </summary>
        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
                if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("5.中医类：（12）中医治疗费：          ", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
            }
            // The underline spans absolute x 61–81 while the value is placed at m_intLeftX + 51;
            // if m_intLeftX were 10, the value would start at 61, at the underline's left end.
            p_objGrp.DrawLine(m_pen, 61, p_intPosY + 4, 81, p_intPosY + 4);
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 51, p_intPosY);
            p_intPosY = p_intPosY + 7;

            // Same frame rule as the other fee rows: on page count 1 or at position 270 or more,
            // the frame is closed and the position is moved to 1000.
            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }

    }

    /// <summary>
    /// Prints the Western medicine fee row, with the Western medicine fee in m_objDataArr[0] and
    /// the antimicrobial fee, shown in parentheses on the label, in m_objDataArr[1]. The array
    /// therefore needs at least two elements.
    /// </summary>
    class clsPrintLine140 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("6.西药类：（13）西药费：         （抗菌药物费用：    ）", m_fotPrintFont,
                    Brushes.Black, m_intLeftX + 2, p_intPosY);
            }

            // One underline from x 55 to 111 runs under both value slots, m_intLeftX + 44 and +
            // 89, rather than one line per field.
            p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 111, p_intPosY + 4);
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                     Brushes.Black, m_intLeftX + 44, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
               Brushes.Black, m_intLeftX + 89, p_intPosY);
            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the Chinese medicine row with two values: proprietary medicine fee in m_objDataArr[0]
    /// and herbal medicine fee in m_objDataArr[1].
    /// </summary>
    class clsPrintLine141 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("7.中药类：（14）中成药费：           （15）中草药费：         "
                     , m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
            }

            // Both underlines and both values (at 62 and 107) use absolute x, so nothing in this
            // row follows m_intLeftX except the label.
            p_objGrp.DrawLine(m_pen, 61, p_intPosY + 4, 81, p_intPosY + 4);
            p_objGrp.DrawLine(m_pen, 101, p_intPosY + 4, 121, p_intPosY + 4);
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 62, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 107, p_intPosY);

            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the blood products row with three values, blood fee, albumin products and globulin
    /// products, from m_objDataArr[0] to [2]. An array shorter than three elements throws
    /// IndexOutOfRangeException.
    /// </summary>
    class clsPrintLine142 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {

                if (s_blnPrintTitle)
            {
                // No separate underline is drawn here; the underscores in the label text form the
                // blanks, so with s_blnPrintTitle false the values print with no line under them.
                p_objGrp.DrawString("8.血液和血液制品类：（16）血费：________（17）白蛋白类制品费：_______（18）球蛋白类制品费：_______"
                     , m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
            }
            // Offsets 62, 116 and 170 from m_intLeftX place the three values over the three
            // underscore blanks of the label.
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,Brushes.Black, m_intLeftX + 62, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                 Brushes.Black, m_intLeftX + 116, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont,
                Brushes.Black, m_intLeftX + 170, p_intPosY);
            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the continuation row for coagulation factor and cytokine product fees, from
    /// m_objDataArr[0] and [1].
    /// </summary>
    class clsPrintLine143 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (s_blnPrintTitle)
            {
                // The label starts at m_intLeftX, without the +2 indent used by rows that open a
                // numbered category.
                p_objGrp.DrawString("（19）凝血因子类制品费：________（20）细胞因子类制品费：_________"
                    , m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
            }
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont,
                 Brushes.Black, m_intLeftX + 48, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont,
                Brushes.Black, m_intLeftX + 111, p_intPosY);
            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the consumables row: examination disposable materials in m_objDataArr[0] and
    /// treatment disposable materials in m_objDataArr[1].
    /// </summary>
    class clsPrintLine144 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {

            if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("9.耗材类：（21）检查用一次性医用材料费：____________（22）治疗用一次性医用材料费：____________"
                     , m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY);
            }
            // Offsets 80 and 154 place the values over the two underscore blanks, which follow the
            // long item names of the label.
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 80, p_intPosY);
            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY);

            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Prints the surgical disposable materials continuation row from m_objDataArr[0], unindented
    /// like the other continuation rows.
    /// </summary>
    class clsPrintLine145 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
            if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("（23）手术用一次性医用材料费：______"
                    , m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
            }
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 60, p_intPosY);
            p_intPosY = p_intPosY + 7;

            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }
    /// <summary>
    /// Prints the other fees row, category 10 item 24, from m_objDataArr[0].
    /// </summary>
    class clsPrintLine146 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black,0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
                if (s_blnPrintTitle)
            {
                p_objGrp.DrawString("10.其他类：（24）其他费：__________", m_fotPrintFont,
                    Brushes.Black, m_intLeftX + 2, p_intPosY);
            }

            // Besides the underscores in the label, this line runs from absolute x 10 to 200
            // across almost the whole row, under the value at m_intLeftX + 48.
            p_objGrp.DrawLine(m_pen, 10, p_intPosY + 5, 200, p_intPosY + 5);
            p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 48, p_intPosY);
            p_intPosY = p_intPosY + 7;

            // Unlike the other fee rows, the frame's sides and bottom stop 2 above the advanced
            // position: with p_intPosY 200 the row advances to 207 and the bottom border is drawn
            // at 205.
            if (m_intPages == 1 || p_intPosY >= 270)
            {
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY - 2);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY - 2);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 2, m_intRightX, p_intPosY - 2);

                p_intPosY = 1000;

                m_intPages = m_intPages + 1;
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }
    /// <summary>
    /// Accepts a data array through m_ObjPrintLineInfo but draws nothing. A call only clears
    /// m_blnHaveMoreLine, leaving the position and page count unchanged.
    /// </summary>
    class clsPrintLine147 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {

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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    /// <summary>
    /// Like clsPrintLine147, it takes a data array and draws nothing; printing only clears
    /// m_blnHaveMoreLine.
    /// </summary>
    class clsPrintLine148 : clsPrintLineBase
    {
        #region 私有变量

        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);                //标题打印的字体
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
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
                    m_objDataArr = (object[])(value);
                }
            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    #endregion

    #region 打印说明
    /// <summary>
    /// Prints the notes block at the foot of the page and then closes the page frame
    /// unconditionally, whatever the position or page count.
    /// </summary>
    class clsPrintLine128 : clsPrintLineBase
    {
        #region 私有变量

        private Font m_fotPrintFont = new Font("宋体", 10.5f);
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        #endregion

        public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
        {
                if (s_blnPrintTitle)
            {
                // The notes are pushed down to start no higher than 262, and a lower position is
                // kept as is. With p_intPosY 240, the separator goes at 260, the three text lines
                // at 262, 266 and 270, and the position ends at 275.
                if (p_intPosY < 262)
                {
                    p_intPosY = 262;
                }
                // The separator is drawn 2 above the first note line so that it clears the text.
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 2, m_intRightX, p_intPosY - 2);

                p_objGrp.DrawString("说明：（一）医疗付费方式  1.城镇职工基本医疗保险  2.城镇居民基本医疗保险 3.新型农村合作医疗 4.贫困",
                           m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY);
                p_intPosY = p_intPosY + 4;
                p_objGrp.DrawString("救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ",
                    m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY);
                p_intPosY = p_intPosY + 4;
                p_objGrp.DrawString("（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”。",
                   m_fotPrintFont, Brushes.Black, m_intLeftX, p_intPosY);
                p_intPosY = p_intPosY + 5;
            }

            // Runs whether or not s_blnPrintTitle is set; without the title, the frame simply ends
            // at the incoming position.
            p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intRightX, 16);
            p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY);
            p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY);
            p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);

            p_intPosY = 1000;

            m_intPages = m_intPages + 1;
            // FYStart receives the page count after incrementing, for example 2 when m_intPages
            // was 1.
            FYStart = m_intPages;

            m_blnHaveMoreLine = false;
        }

        public override void m_mthReset()
        {
            m_blnHaveMoreLine = true;
            // Besides re-arming the row, this reset sets m_intPages back to 1, so this object's
            // next page count starts from the first page again.
            m_intPages = 1;
        }
        public override object m_ObjPrintLineInfo
        {
            // This row draws only fixed text and uses no data, so the setter discards any value.
            set
            {

            }
            get
            {
                return m_objPrintLineInfo;
            }
        }
    }

    partial class clsPrintLine129 : clsPrintLineBase
    {
        #region 私有变量

        /// <summary>
        /// Holds this row's data array together with a body font, a thin pen and two larger header
        /// fonts.
        /// </summary>
        private object[] m_objDataArr;                //私有变量
        private Font m_fotPrintFont = new Font("宋体", 10.5f);
        private Pen m_pen = new Pen(Brushes.Black, 0.1f);
        private Font m_fotHeaderFont = new Font("黑体", 14, FontStyle.Bold);      //"浙江XXX医院"打印的字体
        private Font m_fotFHeaderFont = new Font("黑体", 13);      //"预印单号"打印的字体
        #endregion
    }
    #endregion
    }
    }
