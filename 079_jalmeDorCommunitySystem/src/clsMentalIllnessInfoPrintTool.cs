/*
 * Prints a one-page supplementary form for a patient with severe mental illness using GDI+ drawing
 * calls. The caller first calls m_mthInitPrintTool to create the shared fonts, pen and brush. It
 * then calls one of the m_mthSetPrintInfo overloads to store the resident record and the illness
 * record. On each page event, m_mthPrintPage passes the PrintPageEventArgs to m_mthPrintPageSub,
 * which draws the title, a boxed grid of labelled cells and the record's values at fixed pixel
 * coordinates. m_mthDisposePrintTools releases the drawing objects afterwards, so it must come
 * after the init call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements the infPrintTool contract. Several of its members are empty or return null, and
    /// all the real output comes from m_mthPrintPageSub.
    /// </summary>
    public class clsMentalIllnessInfoPrintTool : infPrintTool
    {
        /// <summary>
        /// The three fonts, the pen and the brush are created together in m_mthInitPrintTool and
        /// disposed together in m_mthDisposePrintTools. They stay null until init runs, so printing
        /// or disposing before init throws NullReferenceException.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        /// <summary>
        /// One-pixel black pen used for the outer rectangle and for every grid line of the table.
        /// </summary>
        private Pen m_GridPen;
        private SolidBrush m_slbBrush; 

        #region 预留表格位置
        // 页边距
        public enum enmRectangleInfo : int  // 坐标点，来自于word文档
        {
            /// <summary>
            /// Page coordinates in pixels. Only LeftX, RightX and Width are read by the drawing
            /// code.
            /// </summary>
            TopY = 30,          // 边界上坐标
            BottomY = 1090,     // 边界下坐标
            LeftX = 40,         // 边界左坐标
            RightX = 787,       // 边界右坐标
            RowStep = 25,       // 行间距
            /// <summary>
            /// Width equals RightX minus LeftX (787 - 40 = 747), so the outer rectangle drawn from
            /// LeftX reaches exactly to RightX, where every horizontal grid line ends.
            /// </summary>
            Width = 747,        // _rightX - _leftX
            Height = 1010,      // _bottomY - _topY
        }
        #endregion

        /// <summary>
        /// Set only through m_mthSetPrintInfo. The page code reads the name and code from it
        /// without a null check.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;        
        private clsMentalIllnessInfo_VO m_objMentalIllnessInfoVO;

        /// <summary>
        /// The argument is ignored. This must run before any page is drawn, and before
        /// m_mthDisposePrintTools, because both use the objects created here.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black); 
        }

        /// <summary>
        /// Overload for callers that hold the record as object. The cast throws
        /// InvalidCastException for any other type, while null passes through and later makes
        /// m_mthPrintPage draw nothing.
        /// </summary>
        public void m_mthSetPrintInfo(
            clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllnessInfoVO = (clsMentalIllnessInfo_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// Typed overload that stores both records as given, without the cast of the object
        /// overload.
        /// </summary>
        public void m_mthSetPrintInfo(
            clsInhabitantRecord_VO p_objCurrentPatient, 
            clsMentalIllnessInfo_VO p_objMentalIllnessInfoVO)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objMentalIllnessInfoVO = p_objMentalIllnessInfoVO;
        }
        /// <summary>
        /// Intentionally empty; content is taken from the fields set by m_mthSetPrintInfo rather
        /// than from this argument.
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }

        /// <summary>
        /// Only warns the user through a message box when no illness record has been set. It does
        /// not stop printing; m_mthPrintPage makes its own null check.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objMentalIllnessInfoVO==null)
            {
                MessageBox.Show("重性精神疾病患者个人信息补充表尚未初始化。",
                    "提示", MessageBoxButtons.OK);
                return;
            }          
        }

        /// <summary>
        /// Always returns null, so no print information is exposed to callers.
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Disposes every object created in m_mthInitPrintTool. Calling it twice is harmless for
        /// these GDI+ types, but calling it before init throws.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// No per-job setup is needed because all layout happens inside the single page event.
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// Returns without drawing when no illness record is set. HasMorePages is never set to true
        /// here, so the document always ends after one page.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            if (m_objMentalIllnessInfoVO == null)
                return;
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {

        }

        /// <summary>
        /// Prints one titled block of wrapped text line by line through clsPrintRichTextContext,
        /// using the inherited m_blnHaveMoreLine flag to tell its caller whether more lines remain.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// True until the title has been drawn. m_mthReset sets it back so the block can be
            /// printed again from the start.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// A value of 1 puts the content on the line below the title. Any other value lets the
            /// first content line share the title's row.
            /// </summary>
            private int m_intContentAtNextLine=1;
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(
                    Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Each call draws at most one content line at p_intPosY and moves p_intPosY down by 25
            /// per row used. The first call also draws the bold title first.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fotSubTitleFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fotSubTitleFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;

                    // With the flag at 1, the title takes its own 25-pixel row, so the first
                    // content line starts one row lower.
                    if (m_intContentAtNextLine==1)
                        p_intPosY += 25;
                    // When there is no content at all, this still reserves a row, so an empty
                    // block takes the title row plus one blank row.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(
                        m_intContentWidth,
                        m_intContentPosX, p_intPosY,
                        p_objGrp);
                    p_intPosY += 25;
                }

                // The caller reads m_blnHaveMoreLine to decide whether to call again. It turns
                // false once the line tool reports no lines left.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Blocks whose title contains this marker get an extra 25-pixel gap after
                    // their last line, separating them from what follows.
                    if(m_strTitle.Contains("危险因素控制"))
                        p_intPosY += 25;
                }
            }

            /// <summary>
            /// Restores the state to before the first line: the title is shown again, more lines
            /// are expected, and the line tool starts from its first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter expects an object[] of at least six items: [0] the text, [1] the title,
            /// [2] the title X, [3] the content X, [4] the content width, [5] the next-line flag.
            /// Items 2 to 5 must parse as integers or int.Parse throws. A null value leaves the
            /// earlier settings unchanged.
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
                        // Each element is converted with ToString first, so numbers may arrive as
                        // strings or as boxed ints.
                        object[] objTempValue = (object[])value;
                        m_strTitle = objTempValue[1].ToString();
                        m_intTitlePosX = int.Parse(objTempValue[2].ToString());
                        m_intContentPosX = int.Parse(objTempValue[3].ToString());
                        m_intContentWidth = int.Parse(objTempValue[4].ToString());
                        m_intContentAtNextLine = int.Parse(objTempValue[5].ToString());
                        // The text is loaded last, after the width and positions it will be
                        // printed with have been read.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTempValue[0].ToString(), "");
                    }
                }
            }
        }
       

        /// <summary>
        /// 实际打印过程
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Every single-height row of the table is 25 pixels. Taller blocks are 3 rows (75) or
            // a row plus 20 (45).
            const int intRowStep = 25;  // 行间距
            // Starts at the page's top border, the same value as enmRectangleInfo.TopY.
            int intPosY = 30;

            #region 标题
            SizeF sizeF = e.Graphics.MeasureString(@"重性精神疾病患者个人信息补充表", m_fotTitleFont);
            // Centers the title on pixel 413, which is LeftX plus about half of Width. For
            // example, a title measuring 300 pixels wide gives x = 373 - 150 = 223 and is drawn
            // from 263 to 563.
            int x = (int)(373 - (sizeF.Width / 2));
            e.Graphics.DrawString(@"重性精神疾病患者个人信息补充表", m_fotTitleFont, m_slbBrush, 40 + x, intPosY);           

            intPosY += 50;
            e.Graphics.DrawString(@"姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 60, intPosY);
            SizeF sizeid = e.Graphics.MeasureString(@"编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the code so its text ends 20 pixels inside the right border, at 767.
            e.Graphics.DrawString(@"编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - sizeid.Width - 20, intPosY);

            // At this point intPosY = 30 + 50 + 20 = 100, the top edge of the table.
            intPosY += 20;
            
            // The row heights added below sum to this value: 25+25+25+25 for the first four rows,
            // 75 for symptoms, 45+45 for treatment, 45 for diagnosis, 75 for effect, 75 for impact
            // and 25+25 for the last two rows. The last row therefore closes exactly on the
            // rectangle's bottom edge at y = 610.
            int _height = 510;
            e.Graphics.DrawRectangle(
                m_GridPen,
                new Rectangle(
                (int)enmRectangleInfo.LeftX, intPosY,
                (int)enmRectangleInfo.Width, _height));

            #endregion
            RectangleF range = new RectangleF();
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 140f;
            range.Height = intRowStep;
            // Center alignment on both axes puts each label in the middle of its range. Many
            // values below are placed by moving range.X while keeping a wide range, so their
            // center lands at range.X plus half of range.Width.
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;
            string aa = null;
            e.Graphics.DrawString(@"监护人姓名",                    //打印的内容
                                    m_fotContentFont,                     //字体样式
                                    m_slbBrush,
                                    range,                    //框
                                    strFormat);
            
            // Vertical separators span only the current row (intPosY to intPosY + 25). Horizontal
            // lines from LeftX to RightX close each row when the next one starts.
            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + intRowStep);

            range.X = 180;
            range.Width = 300f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strguardianname_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);
            
            e.Graphics.DrawLine(m_GridPen, 480, intPosY, 480, intPosY + intRowStep);

            range.X = 480;
            range.Width = 140f;
            e.Graphics.DrawString(@"与患者关系", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 620, intPosY, 620, intPosY + intRowStep);

            range.X = 620;
            range.Width = 167f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strrelation_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            

            // Moving to the next row and drawing the full-width line here both closes the previous
            // row and opens this one.
            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 140f;
            e.Graphics.DrawString(@"监护人住址", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + intRowStep);

            range.X = 180;
            range.Width = 300f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strguardianaddr_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 480, intPosY, 480, intPosY + intRowStep);

            range.X = 480;
            range.Width = 140f;
            e.Graphics.DrawString(@"监护人电话", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 620, intPosY, 620, intPosY + intRowStep);

            range.X = 620;
            range.Width = 167f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strguardianphone_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            

            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 250f;
            // This label needs a 250-pixel cell, so this row uses a single separator at 290
            // instead of the 180/480/620 columns.
            e.Graphics.DrawString(@"辖区村（居）委会联系人、电话", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 290, intPosY, 290, intPosY + intRowStep);

            range.X = 290;
            range.Width = 497f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strneighborhoodname_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);


            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 140f;
            e.Graphics.DrawString(@"初次发病时间", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + intRowStep);

            range.X = 180;
            range.Width = 607f;
            // With width 607, this X places the centered date at -60 + 303.5 = 243.5, left of the
            // cell's midpoint.
            range.X = -60;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_dtfristdate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

          

            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 140f;
            // The range grows to 100 pixels so that the multi-line label and option text are
            // centered vertically over the three-row symptom block.
            range.Height = 25 * 4;
            e.Graphics.DrawString("既往主要症状\n\n", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + intRowStep * 3);

            range.X = 180;
            range.Width = 607f;
            // The blank lines inside the string spread the two option rows across the block.
            // Trailing newlines shift the vertical centering.
            e.Graphics.DrawString("1 幻觉   2 交流困难   3 猜疑   4 喜怒无常   5 行为怪异   6 兴奋多话   7 伤人\n\n毁物   8 悲观厌世   9 无故外走   10 自语自笑   11 孤僻懒散   12 其他________\n\n\n", m_fotContentFont, m_slbBrush, range, strFormat);

            // 既往症状勾选框
            range.X = 340;
            // Prints the twelve boxes separated by slashes. The two leading newlines push them
            // below the option text within the same 100-pixel range.
            e.Graphics.DrawString("\n\n□/□/□/□/□/□/□/□/□/□/□/□", m_fotContentFont, m_slbBrush, range, strFormat);
           
             
            // 既往症状勾选√
            if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr != null)
            {
                // The string is read as a flag per position: a '1' at index i marks option i+1,
                // and the string must have at least 12 characters. A marked option's number is
                // drawn at an X chosen to sit near its box. For example, X = 220 centers the digit
                // at 220 + 303.5 = 523.5.
                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[0] == '1')
                {
                    range.X = 220;
                    e.Graphics.DrawString("\n\n1", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[1] == '1')
                {
                    range.X = 240;
                    e.Graphics.DrawString("\n\n2", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[2] == '1')
                {
                    range.X = 262;
                    e.Graphics.DrawString("\n\n3", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[3] == '1')
                {
                    range.X = 285;
                    e.Graphics.DrawString("\n\n4", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[4] == '1')
                {
                    range.X = 308;
                    e.Graphics.DrawString("\n\n5", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[5] == '1')
                {
                    range.X = 330;
                    e.Graphics.DrawString("\n\n6", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[6] == '1')
                {
                    range.X = 352;
                    e.Graphics.DrawString("\n\n7", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[7] == '1')
                {
                    range.X = 372;
                    e.Graphics.DrawString("\n\n8", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[8] == '1')
                {
                    range.X = 395;
                    e.Graphics.DrawString("\n\n9", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[9] == '1')
                {
                    range.X = 415;
                    e.Graphics.DrawString("\n\n10", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[10] == '1')
                {
                    range.X = 440;
                    e.Graphics.DrawString("\n\n11", m_fotContentFont, m_slbBrush, range, strFormat);
                }

                if (m_objMentalIllnessInfoVO.m_strjwzyjszz_vchr[11] == '1')
                {
                    range.X = 460;
                    e.Graphics.DrawString("\n\n12", m_fotContentFont, m_slbBrush, range, strFormat);
                    
                    // Option 12 also prints the free-text "other" value, centered at 430 + 303.5 =
                    // 733.5.
                    range.X = 430;
                    e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strjwzyjszzqt_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);
                }
        
            }
            else
            {
                // Drawing an empty string outputs nothing, so no mark appears when there are no
                // symptom flags.
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, range, strFormat);
            }

            
            // Skips the three rows used by the symptom block (3 × 25 = 75).
            intPosY += intRowStep*3;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 70f;
            range.Height = 25*4;
            e.Graphics.DrawString("既往治\n疗情况", m_fotContentFont, m_slbBrush, range, strFormat);
            // The 90-pixel separator (25 + 65) spans both treatment sub-rows of 45 pixels each,
            // beside the shared side label.
            e.Graphics.DrawLine(m_GridPen, 110, intPosY + 0, 110, intPosY + intRowStep + 65);

            aa = string.Empty;

            range.X = 110;
            range.Width = 70f;
            range.Height = 25*2;
            e.Graphics.DrawString(@"门诊", m_fotContentFont, m_slbBrush, range, strFormat);
            // Integer arithmetic gives 25 / 5 * 4 = 20, so this line is 45 pixels tall, matching
            // the sub-row height added below.
            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep + (intRowStep / 5 * 4));

            range.X = 180;
            range.Width = 607f;
            e.Graphics.DrawString(@"1 未治       2 间断门诊治疗       3 连续门诊治疗                           □", 
                m_fotContentFont, m_slbBrush, range, strFormat);

            // A value of 0 means no selection and prints nothing. Any other value prints its
            // number into the box at the end of the option line.
            if (m_objMentalIllnessInfoVO.m_intjwmzzlqk_int != 0)
            {
                aa = m_objMentalIllnessInfoVO.m_intjwmzzlqk_int.ToString();
            }
            else
            {
                aa = "";
            }

            // Centers the selected number at 462 + 303.5 = 765.5, over the box drawn at the end of
            // the option string.
            range.X = 462;
            e.Graphics.DrawString(aa??"", m_fotContentFont, m_slbBrush, range, strFormat);

            // The outpatient sub-row is 45 pixels tall. The line drawn next starts at X 110, so
            // the side label cell stays merged across both sub-rows.
            intPosY += intRowStep + 20;
            e.Graphics.DrawLine(m_GridPen, 110, intPosY, (int)enmRectangleInfo.RightX, intPosY);

            range.X = 110;
            range.Y = intPosY;
            range.Width = 70f;
            range.Height = 25*2;
            e.Graphics.DrawString(@"住院", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep + (intRowStep / 5 * 4));

            range.X = 180;
            range.Y = intPosY;
            range.Width = 607f;
            // Overrides the 180 just set, so the centered sentence is centered at 60 + 303.5 =
            // 363.5.
            range.X = 60;  
            e.Graphics.DrawString(@"曾住精神专科医院/综合医院精神专科___________次", 
                m_fotContentFont, m_slbBrush, range, strFormat);

            // Prints the stored count over the blank in the sentence, or "0" when no count is
            // stored. In both cases it is centered at 160 + 303.5 = 463.5.
            if (m_objMentalIllnessInfoVO.m_strjwjszkzytimes_chr != null)
            {
                range.X = 160;
                e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strjwjszkzytimes_chr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);
            }
            else
            {
                range.X = 160;
                e.Graphics.DrawString("0", m_fotContentFont, m_slbBrush, range, strFormat);
            }


            intPosY += intRowStep + 20; 
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY;
            range.Width = 140f;
            e.Graphics.DrawString(@"最近诊断情况", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep + (intRowStep / 5 * 4));

            range.X = 180;           
            range.Width = 607f;
            e.Graphics.DrawString(@"诊断_______________   确诊医院___________________  确诊日期_________________",
               m_fotContentFont, m_slbBrush, range, strFormat);

            // The three values are centered at 263.5, 463.5 and 703.5, over the diagnosis,
            // hospital and date blanks of the template line.
            range.X = 180-220;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strjwdiagnosisname_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            range.X = 180-20;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strdiagnosehjalriria_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            range.X = 180+220;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_dtdiagnosedate_dat.ToString("yyyy年MM月dd日") ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

            aa = string.Empty;


            intPosY += intRowStep + 20;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            // With height 100 and Y moved up by 10, the text is centered at intPosY + 40, close to
            // the 37.5 midpoint of the 75-pixel block.
            range.Y = intPosY-10;
            range.Width = 140f;
            range.Height = 25*4;
            // The blank lines spread the two-line label over the block's height.
            e.Graphics.DrawString("最近一天\n\n治疗效果\n", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep * 3);

            range.X = 180;
            range.Width = 607f;
            range.Y = intPosY - 10;
            e.Graphics.DrawString(@"1  痊愈     2 好转      3  无变化      4  加重                             □", 
                m_fotContentFont, m_slbBrush, range, strFormat);

            // Same scheme as the outpatient choice: 0 means no selection. Any other value is shown
            // at 463 + 303.5 = 766.5, over the box.
            if (m_objMentalIllnessInfoVO.m_intjwzlxglb_int != 0)
            {
                aa=m_objMentalIllnessInfoVO.m_intjwzlxglb_int.ToString();
            }
            else
            {
                aa = "";
            }

            range.X = 463;
            e.Graphics.DrawString(aa??"", m_fotContentFont, m_slbBrush, range, strFormat);

            aa=string.Empty;


            

            intPosY += intRowStep*3;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            range.Y = intPosY-10;
            range.Width = 140f;
            range.Height = 25 * 4;
            e.Graphics.DrawString("患者对家庭\n\n社会的影响\n", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep * 3);

            range.X = 180;
            range.Width = 607f;
            // Raising Y by 25 puts the first line of impact options above the block's center. The
            // second line is pushed down by four leading newlines in the next draw.
            range.Y = intPosY - 25;
            e.Graphics.DrawString(@"1 轻度滋事_________次        2  肇事__________次          3 肇祸_________次",
               m_fotContentFont, m_slbBrush, range, strFormat);
            // Center 140 + 303.5 = 443.5 positions the second option line. Its four leading
            // newlines place it below the first line.
            range.X = 140; 
            e.Graphics.DrawString("\n\n\n\n4 自伤_________次          5 自杀未遂___________次         6  无 ", m_fotContentFont, m_slbBrush, range, strFormat);
            

            #region 对家庭社会影响

            // The impact string holds one flag per option, so it must have at least 6 characters.
            // Index 5 ("none") wins: when it is '1', only its tick is drawn and all counts are
            // skipped.
            if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr!=null)
            {
                if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[5]=='1')
                {
                    range.X = 345;
                    e.Graphics.DrawString("\n\n\n\n√", m_fotContentFont, m_slbBrush, range, strFormat);
                }
                else
                {
                    // For options 1 to 5, a flagged option prints its stored count and an
                    // unflagged one prints "0". A null stored count prints as an empty string.
                    if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[0] == '1')
                    {
                        aa= m_objMentalIllnessInfoVO.m_strqdzscs_vchr;
                    }
                    else
                    {
                        aa = "0";
                    }

                    range.X = 10;
                    e.Graphics.DrawString(aa ?? "", m_fotContentFont, m_slbBrush, range, strFormat);


                    if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[1] == '1')
                    {
                      aa=  m_objMentalIllnessInfoVO.m_strzscs_vchr;
                    }
                    else
                    {
                        aa="0";
                    }

                    range.X = 200;
                    e.Graphics.DrawString(aa ?? "", m_fotContentFont, m_slbBrush, range, strFormat);


                    if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[2] == '1')
                    {
                        aa= m_objMentalIllnessInfoVO.m_strzhcs_vhcr ;
                    }
                    else
                    {
                        aa = "0";
                    }

                    range.X = 400;
                    e.Graphics.DrawString(aa ?? "", m_fotContentFont, m_slbBrush, range, strFormat);


                    if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[3] == '1')
                    {
                      aa=  m_objMentalIllnessInfoVO.m_strzshcs_vchr;
                    }
                    else
                    {
                        aa = "0";
                    }

                    // The last two counts use leading newlines to land on the second option line,
                    // at centers -20 + 303.5 = 283.5 and 210 + 303.5 = 513.5.
                    range.X = -20;
                    e.Graphics.DrawString("\n\n\n\n"+aa, m_fotContentFont, m_slbBrush, range, strFormat);


                    if (m_objMentalIllnessInfoVO.m_strfbdshjtyx_chr[4] == '1')
                    {
                       aa=m_objMentalIllnessInfoVO.m_strzswscs_vchr;
                    }
                    else
                    {
                        aa = "0";
                    }

                    range.X = 210;
                    e.Graphics.DrawString("\n\n\n\n"+aa, m_fotContentFont, m_slbBrush, range, strFormat);

                }

            }
            else
            {
                e.Graphics.DrawString("", m_fotContentFont, m_slbBrush, range, strFormat);
            }

            aa = string.Empty;


            #endregion

            // The impact block is also three rows (75 pixels). The last two rows that follow are
            // 25 pixels each.
            intPosY += intRowStep * 3;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            // The range height is still 100 from the impact block, so Y = intPosY - 33 centers
            // this label at intPosY + 17, inside the 25-pixel row.
            range.Y = intPosY - 33;
            range.Width = 140f;
            e.Graphics.DrawString(@"关锁情况", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY + 0, 180, intPosY + intRowStep);

            range.X = 180;
            range.Width = 607f;
            e.Graphics.DrawString(@"1 无关锁    2 关锁     3 关锁已解除                                       □  ",
                m_fotContentFont, m_slbBrush, range, strFormat);
            if (m_objMentalIllnessInfoVO.m_intgsqk_int != 0)
            {
                aa = m_objMentalIllnessInfoVO.m_intgsqk_int.ToString();
            }
            else
            {
                aa = "";
            }

            range.X = 460;
            e.Graphics.DrawString(aa??"", m_fotContentFont, m_slbBrush, range, strFormat);

            aa = string.Empty;

          

            intPosY += intRowStep;
            e.Graphics.DrawLine(m_GridPen, (int)enmRectangleInfo.LeftX, intPosY, (int)enmRectangleInfo.RightX, intPosY);
            range.X = (int)enmRectangleInfo.LeftX;
            // Same trick as the row above: with height 100, subtracting 35 centers the label at
            // intPosY + 15.
            range.Y = intPosY - 35;
            range.Width = 140f;
            e.Graphics.DrawString(@"填表日期", m_fotContentFont, m_slbBrush, range, strFormat);

            e.Graphics.DrawLine(m_GridPen, 180, intPosY, 180, intPosY + intRowStep);

            range.X = 180;
            range.Width = 200f;
            e.Graphics.DrawString(@"          年    月    日", m_fotContentFont, m_slbBrush, range, strFormat);

            // Prints year, month and day separated by spaces. It is centered in the same 200-pixel
            // range as the template so that the numbers fall between the "年", "月" and "日"
            // characters.
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_dtrecordedate_dat.Year+
                @"      " + m_objMentalIllnessInfoVO.m_dtrecordedate_dat.Month+
                @"      " + m_objMentalIllnessInfoVO.m_dtrecordedate_dat.Day, m_fotContentFont, m_slbBrush, range, strFormat);


            // The right half of the last row holds the doctor-signature label (380 to 520) and the
            // recorded name (520 to 787).
            e.Graphics.DrawLine(m_GridPen, 380, intPosY, 380, intPosY + intRowStep);

            range.X = 380;
            range.Width = 140f;
            e.Graphics.DrawString(@"医生签名", m_fotContentFont, m_slbBrush, range, strFormat);
            

            e.Graphics.DrawLine(m_GridPen, 520, intPosY, 520, intPosY + intRowStep);

            range.X = 520;
            range.Width = 267f;
            e.Graphics.DrawString(m_objMentalIllnessInfoVO.m_strrecordename_vchr ?? "", m_fotContentFont, m_slbBrush, range, strFormat);

          
        }




    }
}
