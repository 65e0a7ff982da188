/*
 * Prints a tumour-patient follow-up record as one printed form. A caller first stores the resident
 * and visit data through the three-argument m_mthSetPrintInfo and creates the fonts, pen and brush
 * with m_mthInitPrintTool. Each print-page event then goes through m_mthPrintPage into
 * m_mthPrintPageSub, which draws the title, a name and code line, and a 28-row grid at fixed
 * coordinates. m_mthDisposePrintTools releases the drawing objects and must come after
 * initialisation. Checkbox answers arrive either as small integer codes or as strings of '0'/'1'
 * characters, one per box, and each ticked box gets a '√' placed by moving the shared layout
 * rectangle so the centred mark lands on that box. The nested clsPrintContent is a separate
 * printer that outputs a titled block of wrapped text one line per call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 功能：肿瘤患者随访记录打印
    /// </summary>
    public class clsZLVisitRecordPrintTool_LJ : infPrintTool
    {
        #region 内部类
        /// <summary>
        /// Fixed page coordinates for the form. Width equals RightX − LeftX (787 − 40 = 747), so
        /// the outer rectangle and every full-width grid line end at the same x. BottomY is 30 +
        /// 1010 + 50 = 1090, which is TopY plus Height plus 50.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 30 + 1010 + 50,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Every row advance in m_mthPrintPageSub adds this step. Changing it moves all rows,
            /// but not the hard-coded x positions, the hard-coded Y offsets or the 700-high outer
            /// rectangle, so those would have to follow.
            /// </summary>
            RowStep = 25,
            Width = 747,
            Height = 1010
        }

        /// <summary>
        /// Prints a bold title followed by wrapped body text, one printed line per call of
        /// m_mthPrintNextLine. The inherited m_blnHaveMoreLine tells the caller whether another
        /// call is needed, which lets the caller break pages between lines. Layout and text come
        /// from the object array assigned to m_ObjPrintLineInfo, and m_mthReset rewinds everything
        /// for a new print pass.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Holds the body text and hands it out one printable line at a time. It is created
            /// once per instance and rewound by m_mthReset rather than recreated.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;

            public clsPrintContent()
            {
                // Body lines are printed in black, 10.5-point SimSun. The title uses a separate
                // bold font of the same size, created on the first call of each pass.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Stays true until the title has been drawn. m_mthReset sets it back, so a new pass
            /// draws the title again before any body line.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// The title text and the x positions and width below are filled only by the
            /// m_ObjPrintLineInfo setter. Until then they keep their defaults: a null title and
            /// zero positions.
            /// </summary>
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// A value of 1 starts the body on the line below the title. Any other value lets the
            /// first body line share the title's y, separated only by m_intContentPosX. It defaults
            /// to 1 until the setter supplies element 5.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// On the first call it draws the title, then at most one body line, advancing
            /// p_intPosY by 25 per row used. Example with flag 1, two body lines and a start y of
            /// 100: the title is drawn at 100, y becomes 125, the first line is drawn at 125, y
            /// becomes 150 and more lines remain. The next call draws at 150 and leaves y at 175
            /// with nothing left. With flag 0, the title and the first line share y 100 and y ends
            /// at 125.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                if (m_blnIsFirstPrint)
                {
                    // Created only on the first call of each pass; the title is bold 10.5-point
                    // SimSun.
                    Font fotItalic = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle
                                        , fotItalic
                                        , System.Drawing.Brushes.Black
                                        , m_intTitlePosX
                                        , p_intPosY);

                    m_blnIsFirstPrint = false;
                    // Moves the cursor below the title so the first body line does not overlap it.
                    if (m_intContentAtNextLine == 1) p_intPosY += 25;

                    // With no body text at all, the block still reserves a row below the title.
                    // The next block therefore starts 25 lower than the title row even when flag 0
                    // kept the cursor on it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY += 25;

                }

                // Prints at most one body line per call, at m_intContentPosX and wrapped to
                // m_intContentWidth, so the caller can stop between any two lines.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth
                                            , m_intContentPosX
                                            , p_intPosY
                                            , p_objGrp);
                    // The 25-unit step matches enmRectangleInfo.RowStep, which the main form uses
                    // for its rows.
                    p_intPosY += 25;
                }

                // Reports to the caller whether the line tool still holds text. The caller keeps
                // calling while this flag is true.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }


            /// <summary>
            /// Restores the starting state for a new print pass. The title is drawn again and the
            /// text is served from its first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the inherited m_objPrintLineInfo. The setter parses the array
            /// into the layout fields and the line tool.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, and the previously parsed settings stay in place.
                    if (value != null)
                    {
                        // The value must be an object[] with at least six elements: [0] body text,
                        // [1] title, [2] title x, [3] body x, [4] body width and [5] the next-line
                        // flag. Any other type throws InvalidCastException, and fewer elements
                        // throw IndexOutOfRangeException.
                        object[] objTempArr = (object[])value;

                        m_strTitle = objTempArr[1].ToString();
                        // Elements 2 to 5 are parsed from their string forms, so a non-integer
                        // element throws FormatException. Fields assigned before that element are
                        // already changed when the exception is thrown.
                        m_intTitlePosX = int.Parse(objTempArr[2].ToString());
                        m_intContentPosX = int.Parse(objTempArr[3].ToString());
                        m_intContentWidth = int.Parse(objTempArr[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTempArr[5].ToString());

                        // The body text is loaded last, after the layout values are stored. The
                        // line tool then serves it through m_BlnHaveNextLine and m_mthPrintLine.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTempArr[0].ToString(),"");

                    }
                }
            }

        }

        #endregion

        #region 私有数据
        /// <summary>
        /// 存储需要打印的字体信息（字体格式）
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 12-point bold font for the name and code line above the grid.
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 10.5-point regular font for every cell label, value and check mark in the grid.
        /// </summary>
        private Font m_fotContentFont;

        /// <summary>
        /// 存储需要打印的字体信息（风格）
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// Brush for all text; grid lines and the outer rectangle use m_GridPen.
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Supplies the name, code, sex and birth date. It must be set before a page is drawn,
        /// because m_mthPrintPageSub reads it without a null check.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;

        /// <summary>
        /// 肿瘤患者随访记录
        /// </summary>
        private clsZLVisitRecordVO m_objZLVisitRecordVo = null;

        /// <summary>
        /// 肿瘤患者随访记录药物
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord = null;

        #endregion

        #region infPrintInit 成员

        /// <summary>
        /// This interface overload stores only the resident and ignores p_objContent. The visit
        /// record and drug list keep whatever the three-argument overload set last, or null if it
        /// was never called.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, object p_objContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
        }

        /// <summary>
        /// 初始化打印数据
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsZLVisitRecordVO p_objZLVisitRecordVo, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // The visit record must be non-null before printing. The drug list may be null or hold
            // any number of entries, but only the first five are drawn.
            m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            m_objZLVisitRecordVo = p_objZLVisitRecordVo;
            m_ListRecord = p_ListRecord;
        }

        public void m_mthInitPrintContent()
        {
            // Only shows a warning message box; it does not stop a later print, which still reads
            // the record.
            if (m_objZLVisitRecordVo == null)
            {
                MessageBox.Show("肿瘤患者的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Does nothing; content arrives only through m_mthSetPrintInfo.
        /// </summary>
        public void m_mthSetPrintContent(object p_objPrintContent)
        {
        }

        /// <summary>
        /// Always returns null; this tool exposes no print info object.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        #endregion


        #region infPrintInit 成员

        public void m_mthInitPrintTool(object p_objArg)
        {
            // Creates the fonts, pen and brush that page drawing relies on, so it must run before
            // m_mthPrintPage. Each call creates new objects, so pair it with
            // m_mthDisposePrintTools.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Must follow m_mthInitPrintTool. Before initialisation the fields are null and the
            // first Dispose call throws NullReferenceException. After disposal, printing again
            // needs another initialisation.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        #endregion

        #region infPrint 成员

        /// <summary>
        /// No per-job setup is needed; all state comes from m_mthSetPrintInfo and
        /// m_mthInitPrintTool.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, or InvalidCastException is thrown.
            // HasMorePages is never set to true, so the form always prints as a single page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// No per-job cleanup; drawing objects are released only in m_mthDisposePrintTools.
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        #endregion

        /// <summary>
        /// Draws the whole form from top to bottom, using intRowPosY as a cursor that advances 25
        /// per grid row. Each cell is a box in fltRect, and each label is centred in that box by
        /// objStrFmt. A tick is placed by moving fltRect.X so that the centre, X + Width / 2, falls
        /// on the box glyph inside the centred option text. Several offsets depend on Height and Y
        /// carried over from the previous cell, so reordering statements moves text.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            #region 数据初始化
            // Vertical cursor; each section draws at this y and then adds RowStep or a fixed gap.
            int intRowPosY = 30;    // 当前行Y坐标

            // 输出报表标题
            SizeF sziTitle = e.Graphics.MeasureString("肿瘤患者随访记录", m_fotTitleFont);

            // (787 − 40) / 4 is integer division, giving 186; a quarter of the measured title
            // width is then subtracted.
            int intPosX = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 4 - sziTitle.Width / 4);
            // The +170 shifts the title to its final x. For example, a title measuring 200 wide
            // gives 186 − 50 = 136 and is drawn at 306.
            e.Graphics.DrawString("肿瘤患者随访记录", m_fotTitleFont, m_slbBrush, intPosX + 170, intRowPosY);

            // Leaves 50 units for the title, so the name line sits at y 80.
            intRowPosY += 50;

            // 输出患者姓名和编码
            SizeF szi = e.Graphics.MeasureString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont);
            // The name is left-aligned at LeftX.
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, intRowPosY);


            SizeF szi_2 = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // The code is right-aligned so that it ends 20 units before RightX: x = 787 − width −
            // 20.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - szi_2.Width - 20, intRowPosY);

            // The grid starts at y 100. The outer rectangle drawn next is fixed at 700 high: 28
            // rows of 25 from 100 to 800. The last row, follow-up doctor and date, ends exactly at
            // 800, so adding or removing a row means changing that height too.
            intRowPosY += 20;
            // 外部长方体
            e.Graphics.DrawRectangle(m_GridPen,new Rectangle((int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.Width, 700));

            // One layout box is reused for every cell. Its X, Y, Width and Height are reassigned
            // piecemeal, and any member not reassigned keeps its previous value.
            RectangleF fltRect = new RectangleF();
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            fltRect.Height = (int)enmRectangleInfo.RowStep;

            // Centred both horizontally and vertically. Every position below assumes this, so a
            // different alignment would misplace every value and check mark.
            StringFormat objStrFmt = new StringFormat();
            objStrFmt.Alignment = StringAlignment.Center;
            objStrFmt.LineAlignment = StringAlignment.Center;

            // Holds the visit-type digit; it is used only in the visit-method row.
            string strResult = null;
            
            // 编写打印代码
            e.Graphics.DrawString("性  别", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            // Row 1 (y 100–125) columns: label 40–140, sex boxes 140–390, birth-date label
            // 390–490, birth date 490–787. Forms such as 240 − 100 and 590 − 200 are simply these
            // x values.
            e.Graphics.DrawLine(m_GridPen,240 - 100,intRowPosY, 240 - 100,intRowPosY + (int)enmRectangleInfo.RowStep);
            
            fltRect.X = 240 - 100;
            fltRect.Width = 250;

            // The two-box text is centred in the 140–390 cell, at x 265.
            e.Graphics.DrawString("□ 男     □ 女", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            // A null sex leaves both boxes empty. Exactly "男" ticks the first box, and any other
            // non-null value, including an empty string, ticks the second.
            if (m_objCurrentInhabitantVO.m_strSEX_VCHR != null)
            {
                if (m_objCurrentInhabitantVO.m_strSEX_VCHR == "男")
                {
                    // Width is still 250, so X 90 centres the mark at 215 and X 165 in the other
                    // branch centres it at 290. These land on the two boxes of the text centred at
                    // 265.
                    fltRect.X = 90;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                else
                {
                    fltRect.X = 165;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            e.Graphics.DrawLine(m_GridPen, 590 - 200, intRowPosY, 590 - 200, intRowPosY + (int)enmRectangleInfo.RowStep);

            fltRect.X = 590 - 200;
            fltRect.Width = 100;

            e.Graphics.DrawString("出生日期", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, 590 - 100, intRowPosY, 590 - 100, intRowPosY + (int)enmRectangleInfo.RowStep);

            fltRect.X = 590 - 100;
            fltRect.Width = 297;

            // The birth date is always printed in yyyy年MM月dd日 form. Unlike the confirmation date,
            // there is no branch for a missing value.
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_dtmBIRTHDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, fltRect, objStrFmt);








            // Row 2 starts at y 125. The illness section has five rows (three symptom lines,
            // diagnosis, complication) and ends at 250.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 50;
            // The section label is 50 wide and 125 (5 × RowStep) high. The blank lines inside the
            // string spread its two halves vertically.
            fltRect.Height = (int)enmRectangleInfo.RowStep * 5;

            e.Graphics.DrawString("患病\n\n情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY , (int)enmRectangleInfo.LeftX + 50, intRowPosY + 125);

            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 100;
            // The symptom label spans three rows, 125–200, in the 90–190 column. This 75 height
            // stays in fltRect for all three symptom lines below.
            fltRect.Height = (int)enmRectangleInfo.RowStep * 3;
            e.Graphics.DrawString("症状", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150 , intRowPosY, (int)enmRectangleInfo.LeftX + 150, intRowPosY + (int)enmRectangleInfo.RowStep * 3);

            fltRect.X = (int)enmRectangleInfo.LeftX + 130;
            fltRect.Width = 597;
            // Height is still 75, so plain centring would put the text in the middle symptom row.
            // Moving Y up 18 puts the centre at 107 + 37.5 = 144.5, inside the first row
            // (125–150).
            fltRect.Y = intRowPosY - 18;
            e.Graphics.DrawString("□头痛  □头晕  □恶心呕吐  □消瘦  □咳嗽  □气喘  □咯血  □心悸", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // m_strTUMOURSYMPTOM_CHR holds one character per box, with '1' meaning ticked: indexes
            // 0–7 on this line, 8–14 on the next and 15–18 on the third. A non-empty string must
            // have at least 19 characters, because index 18 is read without a length check.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR))
            {
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[0] == '1')
                {

                    // Width stays 597, so each mark is centred at X + 298.5. X −71 gives 227.5 for
                    // the first box, and each later X steps right to the next box on the line.
                    fltRect.X = -71;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[1] == '1')
                {
                    fltRect.X = -10;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[2] == '1')
                {
                    fltRect.X = 49;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[3] == '1')
                {
                    fltRect.X = 139;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[4] == '1')
                {
                    fltRect.X = 199;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[5] == '1')
                {
                    fltRect.X = 260;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[6] == '1')
                {
                    fltRect.X = 320;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[7] == '1')
                {
                    fltRect.X = 380;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                // Draws nothing visible; with no symptom string, every box on the three lines
                // stays empty.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            
            // Second symptom line, row 150–175.
            intRowPosY += (int)enmRectangleInfo.RowStep;


            fltRect.X = (int)enmRectangleInfo.LeftX + 115;
            // The same 75-high box trick applies: 132 + 37.5 = 169.5, the middle of this row.
            fltRect.Y = intRowPosY - 18;
            fltRect.Width = 597;
            e.Graphics.DrawString("□胸闷  □胸痛  □腹胀  □食欲下降  □便血  □血尿  □肢体疼痛", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR))
            {
                // Indexes 8–14 map left to right onto the seven boxes of this line. The first two
                // X values repeat those of the first line because the box glyphs line up there.
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[8] == '1')
                {

                    fltRect.X = -71;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[9] == '1')
                {
                    fltRect.X = -10;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[10] == '1')
                {
                    fltRect.X = 50;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[11] == '1')
                {
                    fltRect.X = 115;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[12] == '1')
                {
                    fltRect.X = 200;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[13] == '1')
                {
                    fltRect.X = 261;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[14] == '1')
                {
                    fltRect.X = 320;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            
            // Third symptom line, row 175–200.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            fltRect.X = (int)enmRectangleInfo.LeftX + 78;
            // The offset is 21 here instead of 18: 154 + 37.5 = 191.5, still inside 175–200.
            fltRect.Y = intRowPosY - 21;
            fltRect.Width = 597;
            e.Graphics.DrawString("□局部肿块  □偏瘫  □运动障碍  □其他症状__________", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR))
            {
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[15] == '1')
                {

                    fltRect.X = -71;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[16] == '1')
                {
                    fltRect.X = 21;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[17] == '1')
                {
                    fltRect.X = 83;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_CHR[18] == '1')
                {
                    // Index 18 is the last box on the line. When it is ticked,
                    // m_strTUMOURSYMPTOM_VCHR is also drawn, centred at 275 + 298.5 = 573.5, over
                    // the blank at the end of the line.
                    fltRect.X = 174;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    fltRect.X = 275;
                    e.Graphics.DrawString(m_objZLVisitRecordVo.m_strTUMOURSYMPTOM_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            // Diagnosis row, 200–225.
            intRowPosY += (int)enmRectangleInfo.RowStep;


            // The line starts at x 90 rather than LeftX, because the 40–90 section label still
            // spans this row.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            // Height returns to one row. A 200-wide box starting at 40 centres the label at 140,
            // the middle of the 90–190 cell.
            fltRect.Width = 200;
            fltRect.Height = (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawString("诊断", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.LeftX + 150, intRowPosY + (int)enmRectangleInfo.RowStep);
            // The diagnosis text is centred at 225, inside the 190–310 cell.
            fltRect.X = (int)enmRectangleInfo.LeftX + 85;
            e.Graphics.DrawString(m_objZLVisitRecordVo.m_strDIAGNOSE_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 270, intRowPosY, (int)enmRectangleInfo.LeftX + 270, intRowPosY + (int)enmRectangleInfo.RowStep);

            // The following boxes all keep width 200, so each centre is X + 100. That gives the
            // date label at 360 (cell 310–410), the date at 470 (410–530), the unit label at 580
            // (530–630) and the unit name at 690 (630–787).
            fltRect.X = (int)enmRectangleInfo.LeftX + 220;
            fltRect.Width = 200;
            e.Graphics.DrawString("确诊时间", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 370, intRowPosY, (int)enmRectangleInfo.LeftX + 370, intRowPosY + (int)enmRectangleInfo.RowStep);

            fltRect.X = (int)enmRectangleInfo.LeftX + 330;
            // DateTime.MinValue stands for no confirmation date. It prints an empty year-month-day
            // template instead of a formatted date.
            if (m_objZLVisitRecordVo.M_dtmDEFINITEDATE_DAT == DateTime.MinValue)
            {
                e.Graphics.DrawString("    年  月  日", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }
            else
            {
                e.Graphics.DrawString(m_objZLVisitRecordVo.M_dtmDEFINITEDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 490, intRowPosY, (int)enmRectangleInfo.LeftX + 490, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 440;
            fltRect.Width = 200;
            e.Graphics.DrawString("确诊单位", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 630, intRowPosY, 630, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 550;
            e.Graphics.DrawString(m_objZLVisitRecordVo.m_strDEFINITEUNIT_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            



            // Complication row, 225–250, the last row of the illness section.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("并发症", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.LeftX + 150, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 50 - 150;
            fltRect.Width = 597;
            fltRect.Y = intRowPosY;
            // A null complication leaves the cell blank.
            if (m_objZLVisitRecordVo.m_strCOMPLICATION_VCHR != null)
            {
                e.Graphics.DrawString(m_objZLVisitRecordVo.m_strCOMPLICATION_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
             

            // Reset before the visit-method row so that a visit type outside 1–3 draws nothing.
            strResult = string.Empty;

            // Visit-method row, 250–275. The line runs full width again because the illness label
            // has ended.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);

            fltRect.X = 40;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("随访方式", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 140, intRowPosY, 140, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 140;
            fltRect.Width = 600;
            e.Graphics.DrawString("1、 门诊  2、  家庭  3、  电话 （注：如果是电话随访，无需填写检查情况）", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 740, intRowPosY, 740, intRowPosY + (int)enmRectangleInfo.RowStep);
            // In the last cell, 740–787, the box is drawn and the chosen digit is centred over it
            // in the same box.
            fltRect.X = 740;
            fltRect.Width = 47;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Codes 1, 2 and 3 become the digits "1" to "3". Code 0 gives an empty string, and any
            // other value keeps the string.Empty set above.
            if (m_objZLVisitRecordVo.m_intVISITTYPE_INT != 0)
            {
                if (m_objZLVisitRecordVo.m_intVISITTYPE_INT == 1)
                {
                    strResult = "1";

                }
                else if (m_objZLVisitRecordVo.m_intVISITTYPE_INT == 2)
                {
                    strResult = "2";
                }
                else if (m_objZLVisitRecordVo.m_intVISITTYPE_INT == 3)
                {
                    strResult = "3";
                }
            }
            else
            {
                strResult = "";
            }
            e.Graphics.DrawString(strResult, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            // Examination section, 275–350: a header row, a vital-signs row and an other-findings
            // row.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);

            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 50;
            // The label is 50 wide and 75 (three rows) high, matching the section.
            fltRect.Height = 75;
            e.Graphics.DrawString("检查\n情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.LeftX + 50, intRowPosY + 75);
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 697;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("本次检查情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            // Vital-signs row, 300–325. The line starts at 90 because the section label spans this
            // row.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, 90, intRowPosY, 787, intRowPosY);

            // Each vital sign uses a 300-wide box. The label is centred at X + 150 (140 here),
            // then the value is drawn in the same box with leading spaces, so the padded string
            // pushes the value right of the label. Cells are 90–260, 260–440, 440–620 and 620–787.
            fltRect.X = -10;
            fltRect.Width = 300;
            fltRect.Y = intRowPosY;
            e.Graphics.DrawString("体温：", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strSIGN_TEMPERATURE_VCHR != null)
            {
            // Printed only when the value is non-null; the unit is appended as plain text.
            e.Graphics.DrawString("               " + m_objZLVisitRecordVo.m_strSIGN_TEMPERATURE_VCHR + " ℃", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 260, intRowPosY, 260, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 160;
            fltRect.Width = 300;
            fltRect.Y = intRowPosY;
            e.Graphics.DrawString("血压：", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR != null && m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR != null)
            {
                // Requires both pressure strings; if either is null the cell stays blank. They are
                // joined as "first mmHg/second mmHg", in the order of the two fields.
                e.Graphics.DrawString("                    " + m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_DBP_VCHR + "mmHg/" + m_objZLVisitRecordVo.m_strSIGN_BLUTDRUCK_SBP_VCHR + "mmHg", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);

            // The pulse label is centred at 490; the breathing label further on (X 510) is centred
            // at 660.
            fltRect.X = 340;
            fltRect.Width = 300;
            fltRect.Y = intRowPosY;
            e.Graphics.DrawString("脉搏：", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strSIGN_PULSTAR_VCHR != null)
            {

                e.Graphics.DrawString("               " + m_objZLVisitRecordVo.m_strSIGN_PULSTAR_VCHR + " 次/分钟", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 620, intRowPosY, 620, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 510;
            fltRect.Width = 300;
            fltRect.Y = intRowPosY;
            e.Graphics.DrawString("呼吸：", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strSIGN_BREATHE_VCHR != null)
            {
                e.Graphics.DrawString("               " + m_objZLVisitRecordVo.m_strSIGN_BREATHE_VCHR + " 次/分钟", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            // Other-findings row, 325–350; its label is centred at 140 like the temperature label.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, 90, intRowPosY, 787, intRowPosY);
            fltRect.Y = intRowPosY;

            fltRect.X = -10;
            fltRect.Width = 300;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("其他：", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strSIGN_OTHER_VCHR != null)
            {
                e.Graphics.DrawString("               " + m_objZLVisitRecordVo.m_strSIGN_OTHER_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            // Drug section, 350–575: a header row, five drug rows and the three-row compliance
            // block, nine rows in all.
            intRowPosY += (int)enmRectangleInfo.RowStep;


            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);

            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 50;
            // 225 = 9 × RowStep, matching the section.
            fltRect.Height = 225;
            e.Graphics.DrawString("用药\n\n情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.LeftX + 50, intRowPosY + 225);

            // Height is still 225, so plain centring would fall in the middle of the section. Y −
            // 100 gives a centre of 350 − 100 + 112.5 = 362.5, the middle of this 350–375 row.
            // Every drug row reuses this offset.
            fltRect.Y = intRowPosY - 100;
            // Columns: name 90–340, dose 340–440, frequency 440–680 (the header spans the three
            // 80-wide qd/bid/tid cells) and adverse reaction 680–787.
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("药物名称", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("每次剂量", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 240;
            e.Graphics.DrawString("每次服用次数", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            e.Graphics.DrawString("不良反应", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            ///1///////////////////////////////////////////////////////////////////////
            intRowPosY += (int)enmRectangleInfo.RowStep;
            // Drug row 1, 375–400, shows m_ListRecord[0]. With the −100 offset its centre is 275 +
            // 112.5 = 387.5.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.Y = intRowPosY - 100;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Each cell checks for a null list and for enough entries, so a missing entry leaves
            // only the empty boxes. Rows 2–5 repeat this block for indexes 1–4 with Count > index,
            // so entries after the fifth are never printed.
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrugdoseones_vchr != null)
                    {
                        // Dose and unit are joined with two spaces. Only the dose is checked for
                        // null; a null unit concatenates as nothing.
                        e.Graphics.DrawString(m_ListRecord[0].m_strdrugdoseones_vchr + "  " + m_ListRecord[0].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 80;
            // Frequency is compared exactly, including case, with "qd", "bid" and "tid"; any other
            // text ticks no box.
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "qd")
                        {
                            // With width 80, X 425 centres the mark at 465, left of the label
                            // centre 480, so it lands on the box. bid uses 500 (centre 540) and
                            // tid uses 582 (centre 622) in the same way.
                            fltRect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            e.Graphics.DrawLine(m_GridPen, 520, intRowPosY, 520, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 520;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "bid")
                        {
                            fltRect.X = 520 - 20;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            e.Graphics.DrawLine(m_GridPen, 600, intRowPosY, 600, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 600;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    if (m_ListRecord[0].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[0].m_strdrupfrequency_vchr == "tid")
                        {
                            fltRect.X = 600 - 18;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            // The two-option reaction text is centred at 680 + 53.5 = 733.5.
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 0)
                {
                    // Code 2 moves the mark to X 648, centring it at 701.5, left of the cell
                    // middle. Code 1 keeps the cell and pads the mark with four spaces so it lands
                    // right of the middle. Code 0 and any other value tick nothing.
                    if (m_ListRecord[0].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[0].m_intdrugreactions_int == 2)
                        {
                            fltRect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_ListRecord[0].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            /////2///////////////////////////////////////////////////////////////////////////

            intRowPosY += (int)enmRectangleInfo.RowStep;
            // Drug row 2, 400–425, shows m_ListRecord[1] with the same columns, offsets and codes
            // as row 1. Its centre is 300 + 112.5 = 412.5.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.Y = intRowPosY - 100;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                // Count > 1 guards index 1, so a list holding one drug leaves this row blank apart
                // from the boxes.
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[1].m_strdrugdoseones_vchr + "  " + m_ListRecord[1].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "qd")
                        {
                            fltRect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 520, intRowPosY, 520, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 520;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "bid")
                        {
                            fltRect.X = 520 - 20;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 600, intRowPosY, 600, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 600;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[1].m_strdrupfrequency_vchr == "tid")
                        {
                            fltRect.X = 600 - 18;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 1)
                {
                    if (m_ListRecord[1].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[1].m_intdrugreactions_int == 2)
                        {
                            fltRect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_ListRecord[1].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            /////3///////////////////////////////////////////////////////////////////////////
            intRowPosY += (int)enmRectangleInfo.RowStep;
            // Drug row 3, 425–450, shows m_ListRecord[2] with the layout of row 1.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.Y = intRowPosY - 100;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[2].m_strdrugdoseones_vchr + "  " + m_ListRecord[2].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "qd")
                        {
                            fltRect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 520, intRowPosY, 520, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 520;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "bid")
                        {
                            fltRect.X = 520 - 20;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 600, intRowPosY, 600, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 600;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[2].m_strdrupfrequency_vchr == "tid")
                        {
                            fltRect.X = 600 - 18;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 2)
                {
                    if (m_ListRecord[2].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[2].m_intdrugreactions_int == 2)
                        {
                            fltRect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_ListRecord[2].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            /////4///////////////////////////////////////////////////////////////////////////
            intRowPosY += (int)enmRectangleInfo.RowStep;
            // Drug row 4, 450–475, shows m_ListRecord[3].
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.Y = intRowPosY - 100;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[3].m_strdrugdoseones_vchr + "  " + m_ListRecord[3].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "qd")
                        {
                            fltRect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 520, intRowPosY, 520, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 520;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "bid")
                        {
                            fltRect.X = 520 - 20;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 600, intRowPosY, 600, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 600;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[3].m_strdrupfrequency_vchr == "tid")
                        {
                            fltRect.X = 600 - 18;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 3)
                {
                    if (m_ListRecord[3].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[3].m_intdrugreactions_int == 2)
                        {
                            fltRect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_ListRecord[3].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            /////5///////////////////////////////////////////////////////////////////////////
            intRowPosY += (int)enmRectangleInfo.RowStep;
            // Drug row 5, 475–500, shows m_ListRecord[4]; it is the last drug row on the form.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.Y = intRowPosY - 100;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 250;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugname_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugname_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 340, intRowPosY, 340, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 340;
            fltRect.Width = 100;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrugdoseones_vchr != null)
                    {
                        e.Graphics.DrawString(m_ListRecord[4].m_strdrugdoseones_vchr + "  " + m_ListRecord[4].m_strdrupdoseunit_vchr, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 440, intRowPosY, 440, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 440;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  qd", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "qd")
                        {
                            fltRect.X = 440 - 15;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 520, intRowPosY, 520, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 520;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  bid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "bid")
                        {
                            fltRect.X = 520 - 20;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 600, intRowPosY, 600, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 600;
            fltRect.Width = 80;
            e.Graphics.DrawString("□  tid", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_strdrupfrequency_vchr != null)
                    {
                        if (m_ListRecord[4].m_strdrupfrequency_vchr == "tid")
                        {
                            fltRect.X = 600 - 18;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, 680, intRowPosY, 680, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = 680;
            fltRect.Width = 107;
            e.Graphics.DrawString("□有  □无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            if (m_ListRecord != null)
            {
                if (m_ListRecord.Count > 4)
                {
                    if (m_ListRecord[4].m_intdrugreactions_int != 0)
                    {
                        if (m_ListRecord[4].m_intdrugreactions_int == 2)
                        {
                            fltRect.X = 648;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_ListRecord[4].m_intdrugreactions_int == 1)
                        {
                            e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }



            // Compliance block, 500–575: the medication-taking options, then two rows of reasons
            // for irregular use.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            // The label spans three rows in the 90–190 column, and this 75 height carries into the
            // option line below.
            fltRect.Height = (int)enmRectangleInfo.RowStep * 3;
            e.Graphics.DrawString("服药\n情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.LeftX + 150, intRowPosY + (int)enmRectangleInfo.RowStep * 3);

            fltRect.X = (int)enmRectangleInfo.LeftX + 150;
            fltRect.Width = 300;
            // 500 − 25 + 37.5 = 512.5, the middle of row 500–525.
            fltRect.Y = intRowPosY - 25;
            e.Graphics.DrawString("□ 规则服药  □ 不规则服药  □ 不服药", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Codes 1–3 tick the three boxes. With width 300 the marks are centred at 208, 306 and
            // 418; 0 and any other value tick none.
            if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {

                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 1)
                {
                    fltRect.X = 58;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 2)
                {
                    fltRect.X = 156;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                {
                    fltRect.X = 268;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            // Irregular-use reason rows, 525–575, with the label two rows high in the 190–290
            // column.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 150;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            fltRect.Height = (int)enmRectangleInfo.RowStep * 2;
            e.Graphics.DrawString("不规则\n服药原因", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.LeftX + 250, intRowPosY + (int)enmRectangleInfo.RowStep * 2);

            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Width = 450;
            // Height is now 50, so the centre 520 + 25 = 545 falls in the first reason row.
            fltRect.Y = intRowPosY - 5;
            e.Graphics.DrawString("□ 经济原因    □ 忘记    □ 不良反应    □ 配药不方便", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Reasons are ticked only when a compliance code is set and it is not 3; with code 3
            // the reason boxes stay empty. m_strTAKEMEDICINE_REASON_CHR holds one '0'/'1' per box:
            // indexes 0–3 on this line and 4–5 on the next, so a non-empty string needs at least
            // six characters.
            if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
            {
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
                        {
                            if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                            {

                                // Width 450 puts each centre at X + 225: the four marks land at
                                // 319, 430, 515 and 627.
                                fltRect.X = 94;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                            }
                            if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                            {
                                fltRect.X = 205;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                            }
                            if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                            {
                                fltRect.X = 290;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                            }
                            if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                            {
                                fltRect.X = 402;
                                e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                            }
                        }
                        else
                        {
                            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }

                }
            }


            // Second reason line, 550–575.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Y = intRowPosY - 5;
            fltRect.Width = 250;
            e.Graphics.DrawString("□ 不需要药物治疗  □ 其他 ", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Checks the string before the code, the reverse order of the line above, with the
            // same outcome.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR))
            {
                if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR != 0)
                {
                    if (m_objZLVisitRecordVo.m_intTAKEMEDICINE_CHR == 3)
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                    else
                    {
                        if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                        {

                            // Width 250 puts each centre at X + 125: the marks land at 322 and
                            // 467.
                            fltRect.X = 197;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_objZLVisitRecordVo.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                        {
                            fltRect.X = 342;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            // Non-drug treatment: a full-width heading row at 575, then the measures row at 600.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 130;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("非药物治疗情况", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 130;
            fltRect.Height = (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("非药物治疗措施", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 130, intRowPosY, (int)enmRectangleInfo.LeftX + 130, intRowPosY + (int)enmRectangleInfo.RowStep);
            // The option text is centred at 160 + 308.5 = 468.5, across the 170–787 cell.
            fltRect.X = (int)enmRectangleInfo.LeftX + 120;
            fltRect.Width = 617;
            fltRect.Y = intRowPosY;
            e.Graphics.DrawString("□乐观情绪  □适当锻炼  □戒烟酒  □加强营养  □其他措施  □以上情况全无", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            // m_strNONDRUGTHERAPY_CHR uses indexes 0–5 for the six boxes from left to right, so a
            // non-empty string needs at least six characters. X −103 centres the first mark at
            // 205.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR))
            {
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    fltRect.X = -103;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    fltRect.X = -12;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    fltRect.X = 78;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    fltRect.X = 154;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    fltRect.X = 244;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    fltRect.X = 334;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }



            // Doctor-advice section, 625–775, six rows.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);

            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Y = intRowPosY;
            fltRect.Width = 50;
            // The label is 50 × 150 (6 × RowStep), and this height carries into the first advice
            // line.
            fltRect.Height = (int)enmRectangleInfo.RowStep * 6;
            e.Graphics.DrawString("本次\n随访\n医师\n建议", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.LeftX + 50, intRowPosY + 150);

            // With Height 150, the offset −58 gives a centre of 625 − 58 + 75 = 642, inside the
            // first advice row (625–650).
            fltRect.Y = intRowPosY - 50 - 8;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 200;
            e.Graphics.DrawString(" 1、手术治疗 □ ", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // m_strDOCTORADVICE_CHR indexes 0, 1 and 2 tick items 1 to 3. Each mark is drawn in
            // the same box as its item text, padded with spaces so the centred string puts it on
            // the item's box.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR))
            {

                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[0] == '1')
                {

                    e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            // Advice item cells: item 1 in 90–290, item 2 in 290–590 and item 3 in 590–787.
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.LeftX + 250, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Width = 300;
            e.Graphics.DrawString(" 2、药物治疗 □ ", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR))
            {

                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[1] == '1')
                {

                    e.Graphics.DrawString("             √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 550, intRowPosY, (int)enmRectangleInfo.LeftX + 550, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 550;
            fltRect.Width = 197;
            e.Graphics.DrawString(" 3、 膳食和体力活动  □", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR))
            {

                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHR[2] == '1')
                {

                    e.Graphics.DrawString("                     √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            // Suggested-checks row, 650–675.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            // 650 − 58 + 75 = 667, inside this row.
            fltRect.Y = intRowPosY - 50 - 8;
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 150;
            e.Graphics.DrawString("4 、建议检查项目", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 200, intRowPosY, (int)enmRectangleInfo.LeftX + 200, intRowPosY + (int)enmRectangleInfo.RowStep);
            // The option text is centred at 70 + 273.5 = 343.5. Marks at X 6 and X 79 are centred
            // at 279.5 and 352.5.
            fltRect.X = (int)enmRectangleInfo.LeftX + 30;
            fltRect.Width = 547;
            e.Graphics.DrawString("□ CEA    □ CA-199", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // m_strDOCTORADVICE_CHECK_CHR uses indexes 0 and 1, so a non-empty string needs two
            // characters.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR))
            {
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX - 34;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX + 39;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            // Referral block, 675–750, with its label three rows high in the 90–190 column.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);

            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Y = intRowPosY;
            fltRect.Width = 100;
            fltRect.Height = (int)enmRectangleInfo.RowStep * 3;
            e.Graphics.DrawString("5、 转诊", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.LeftX + 150, intRowPosY + (int)enmRectangleInfo.RowStep * 3);

            fltRect.X = (int)enmRectangleInfo.LeftX + 150;
            fltRect.Width = 100;
            // 675 − 25 + 37.5 = 687.5, the middle of row 675–700.
            fltRect.Y = intRowPosY - 25;
            e.Graphics.DrawString("是否需要转诊", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.LeftX + 250, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Width = 100;
            e.Graphics.DrawString("□ 是  □ 否", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // In the 290–390 cell, centre 340, code 1 pads the mark with four spaces so it lands
            // right of centre. Code 2 moves it to X 250, centring it at 300, left of centre.
            if (m_objZLVisitRecordVo.m_intREFERRALS_INT != 0)
            {
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 1)
                {
                    e.Graphics.DrawString("    √", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 2)
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX + 210;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 350, intRowPosY, (int)enmRectangleInfo.LeftX + 350, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 350;
            fltRect.Width = 100;
            e.Graphics.DrawString("转诊原因", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 450, intRowPosY, (int)enmRectangleInfo.LeftX + 450, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 450;
            fltRect.Width = 297;
            e.Graphics.DrawString("□ 符合转诊条件   □ 患者要求", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // Reason boxes are ticked only when the referral code is 2 and the flag string is
            // non-empty; any other code leaves them empty. m_strREFERRALSREASON_VCHR uses indexes
            // 0 and 1.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR))
            {
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            // Width 297 puts each centre at X + 148.5: the marks land at 536.5 and
                            // 673.5.
                            fltRect.X = (int)enmRectangleInfo.LeftX + 348;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            fltRect.X = (int)enmRectangleInfo.LeftX + 485;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            // Referral purpose, two rows 700–750, with its label in the 190–290 column.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 150, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 150;
            fltRect.Width = 100;
            fltRect.Y = intRowPosY;
            fltRect.Height = 50;
            e.Graphics.DrawString("转诊目的", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.LeftX + 250, intRowPosY + 50);
            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Width = 497;
            // With Height 50, the centre is 693 + 25 = 718, inside 700–725.
            fltRect.Y = intRowPosY - 7;
            e.Graphics.DrawString("□ 明确诊断    □ 疑难重症    □ 调整治疗方案    □ 化验检查", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            // m_strREFERRALSAIM_CHR uses indexes 0–3 on this line and 4–5 on the next, so a
            // non-empty string needs six characters. As with the reasons, marks appear only for
            // referral code 2.
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            // Width 497 puts each centre at X + 248.5: the marks land at 318.5,
                            // 433.5, 545.5 and 688.5.
                            fltRect.X = 210 - 140;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }

                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[1] == '1')
                        {


                            fltRect.X = 325 - 140;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[2] == '1')
                        {

                            fltRect.X = 437 - 140;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            fltRect.X = 580 - 140;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }


            // Second purpose line, 725–750. Its text is centred at 390, and the two marks (width
            // 200) at 320 and 420.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 250, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 250;
            fltRect.Width = 200;
            fltRect.Y = intRowPosY - 7;
            e.Graphics.DrawString("□ 专科随访  □ 其他", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (!string.IsNullOrEmpty(m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR))
            {
                if (m_objZLVisitRecordVo.m_intREFERRALS_INT != 0)
                {
                    if (m_objZLVisitRecordVo.m_intREFERRALS_INT == 2)
                    {
                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            fltRect.X = 220;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }

                        if (m_objZLVisitRecordVo.m_strREFERRALSAIM_CHR[5] == '1')
                        {


                            fltRect.X = 320;
                            e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                        }
                    }
                    else
                    {
                        e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                    }
                }
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }

            // Acceptance row, 750–775, spanning 90–787.
            intRowPosY += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 50, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            fltRect.X = (int)enmRectangleInfo.LeftX + 50;
            fltRect.Width = 150;
            fltRect.Y = intRowPosY - 8;
            e.Graphics.DrawString("接受管理程度", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 200, intRowPosY, (int)enmRectangleInfo.LeftX + 200, intRowPosY + (int)enmRectangleInfo.RowStep);
            // The options are centred at 240 + 160 = 400. Codes 1–3 move X to 115, 214 and 313,
            // centring the marks at 275, 374 and 473.
            fltRect.X = (int)enmRectangleInfo.LeftX + 200;
            fltRect.Width = 320;
            e.Graphics.DrawString("□ 完全接受  □ 勉强接受  □ 不接受  ", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 1)
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX + 75;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 2)
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX + 174;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }
                if (m_objZLVisitRecordVo.m_intACCEPTMANAGE_INT == 3)
                {
                    fltRect.X = (int)enmRectangleInfo.LeftX + 273;
                    e.Graphics.DrawString("√", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
                }

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);

            }


            // Last row, 775–800, ending on the bottom edge of the 700-high outer rectangle.
            intRowPosY += (int)enmRectangleInfo.RowStep;

            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intRowPosY, (int)enmRectangleInfo.RightX, intRowPosY);
            // Cells: doctor label 40–140, doctor name 140–340, date label 340–440 and date
            // 440–787.
            fltRect.X = (int)enmRectangleInfo.LeftX;
            fltRect.Width = 100;
            fltRect.Y = intRowPosY - 8;
            e.Graphics.DrawString("随访医生", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 100, intRowPosY, (int)enmRectangleInfo.LeftX + 100, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 100;
            fltRect.Width = 200;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.m_strRECORDDOCNAME_VCHR != null)
            {
                e.Graphics.DrawString(m_objZLVisitRecordVo.m_strRECORDDOCNAME_VCHR, m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 300, intRowPosY, (int)enmRectangleInfo.LeftX + 300, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 300;
            fltRect.Width = 100;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX + 400, intRowPosY, (int)enmRectangleInfo.LeftX + 400, intRowPosY + (int)enmRectangleInfo.RowStep);
            fltRect.X = (int)enmRectangleInfo.LeftX + 400;
            fltRect.Width = 347;
            e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            if (m_objZLVisitRecordVo.M_dtmRECORDDATE_DAT.ToString() != null)
            {
                // The record date uses the same yyyy年MM月dd日 form as the birth date.
                e.Graphics.DrawString(m_objZLVisitRecordVo.M_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, fltRect, objStrFmt);
            }
            #endregion
        }
    }
}
