/*
 * Holds layout constants and item keys for printing an inpatient record, plus two nested line
 * printers that each draw a fixed block of text and then move the print position on. Both printers
 * share static state of the enclosing class: s_blnPrintTitle decides whether text is drawn,
 * m_intLeftX gives its X start, and m_intPages counts pages. After drawing, each clears
 * m_blnHaveMoreLine, and m_mthReset sets it back to true and zeroes m_intIndex.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 表格的顶边
            /// </summary>
            TopY = 260,

            TopY1 = 41,
            TopY2 = 73,
            /// <summary>
            /// 表格的左边
            /// </summary>
            LeftX = 15,
            LeftX1 = 10,

            /// <summary>
            /// 表格最右边
            /// </summary>
            RightX = 197,
            RightX1 = 200,
            /// <summary>
            /// 每行的大概宽度
            /// </summary>
            RowStep = 7,
            RowStep1 = 6,
            SmallRowStep = 20,

            RowLinesNum = 32,

            ColumnsMark1 = 35,
            CheckShift = 15,
            BottomLineShift = 15,
            /// <summary>
            /// 完整表格的下边
            /// </summary>
            BottomY = 1124,
            BottomY1 = 283,
        }

        //页面文本数据信息
        enum enmItemDefination
        {
            /// <summary>
            /// Keys for the header and footer text items; most data items are paired with a
            /// matching _Title label.
            /// </summary>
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

        private partial class clsPrintLine129 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the payment-category text one unit right of and below the left margin, then
            /// advances Y by 7, the same as RowStep.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("4.贫困救助  5.商业医疗保险  6.全公费  7.全自费  8.其他社会保险  9.其他     ", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intLeftX + 1, p_intPosY + 1);
                    p_intPosY += 7;
                }

                // On page 1, or once Y reaches 270, Y is set to 1000, far past every threshold
                // checked here, and the page count goes up. For example, Y 265 becomes 272 after
                // the title, so it jumps to 1000 and m_intPages goes from 2 to 3; without the
                // title, 265 stays below 270 and nothing changes.
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages++;
                }

                // Cleared so this line is drawn only once per reset.
                m_blnHaveMoreLine = false;

                if (p_intPosY < 1000 && (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages == 1 || p_intPosY >= 276))
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line and zeroes the shared m_intIndex, which clsPrintLine138's reset
            /// also zeroes.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                clsInHjalririaMainRecordPrintTool_2016NewTR.m_intIndex = 0;
            }

            /// <summary>
            /// Returns the base field; any value assigned is discarded by the empty setter.
            /// </summary>
            public override object m_ObjPrintLineInfo { get { return m_objPrintLineInfo; } set { } }
        }

        private class clsPrintLine138 : clsPrintLineBase
        {

            /// <summary>
            /// Font for both lines of the note, separate from the p_fntNormalText argument.
            /// </summary>
            System.Drawing.Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, (float).1);
            public clsPrintLine138()
            {
            }

            /// <summary>
            /// Draws a two-line note 7 apart, with the second line one unit further right, so Y
            /// gains 7 when titles are printed.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("（二）凡可由医院信息系统提供住院费用清单的，住院病案首页中可不填写“住院费用”，但必须按首页的费", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intLeftX, p_intPosY);

                    p_intPosY += 7;
                    p_objGrp.DrawString("用分类提供电子数据。", m_fotPrintFont, Brushes.Black, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intLeftX + 1, p_intPosY);
                }

                // The threshold here is 260, lower than the 270 in clsPrintLine129. For example, Y
                // 255 plus 7 gives 262, which triggers the jump to 1000 and a page increment.
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages == 1 || p_intPosY >= 260)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages++;
                }

                m_blnHaveMoreLine = false;
            }

            #region

            /// <summary>
            /// Getter only exposes the base field; assignments have no effect.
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
            /// Makes the note printable again and zeroes the shared m_intIndex.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                clsInHjalririaMainRecordPrintTool_2016NewTR.m_intIndex = 0;
            }
            #endregion
        }
    }
}
