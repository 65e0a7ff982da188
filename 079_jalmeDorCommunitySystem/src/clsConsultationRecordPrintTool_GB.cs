/*
 * Prints a consultation record form for a resident through the infPrintTool interface, drawing one
 * page each time the print-page event calls it. The caller creates the fonts and pen with
 * m_mthInitPrintTool, supplies the resident, the record and an optional organ table with
 * m_mthSetPrintInfo, and builds the wrapped reason and opinion blocks with m_mthInitPrintContent.
 * It then calls m_mthPrintPage once per page and frees the drawing objects with
 * m_mthDisposePrintTools. Every page redraws the full frame: title, identity line, bordered box,
 * institution signature list, responsible doctor and date. The wrapped text blocks flow in the
 * upper part of the box, from y 115 toward the institution heading at 475. The page count and Y
 * cursor are kept in fields between calls and reset once the last page is drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.CommunitySystemVO;
using System.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
	public class clsConsultationRecordPrintTool_GB:infPrintTool
	{



        /// <summary>
        /// 页码计数
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// Y轴坐标记数器
        /// </summary>
        private int m_intYPos = 115;


        /// <summary>
        /// The fonts, pen and brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools, and all drawing uses black. m_fotSubTitleFont (12 pt bold) is
        /// for the name, card and code line, while m_fntSubTitle (10.5 pt bold) is for section
        /// labels such as the institution heading and responsible doctor.
        /// </summary>
        private System.Drawing.Font m_fotTitleFont;
        private System.Drawing.Font m_fotSubTitleFont;
        private System.Drawing.Font m_fotContentFont;
        private System.Drawing.Font m_fntSubTitle;
        private System.Drawing.Pen m_GridPen;
        private System.Drawing.SolidBrush m_slbBrush;


        /// <summary>
        /// Set by m_mthSetPrintInfo. The inhabitant and record must be present before printing
        /// because m_mthPrintTitle dereferences both on every page; the organ table may stay null.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsConsultationRecord_VO m_objCurrentRecordContent;
        private DataTable m_dtCurrentRecordContentOrgan;
        /// <summary>
        /// Built by m_mthSetPrintValue. m_objPrintContext walks the text blocks in order, and
        /// m_mthPrintPageSub drives it one line at a time. It stays null until
        /// m_mthInitPrintContent has run with a resident set, so printing before that fails.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

		#region infPrintTools 成员
        /// <summary>
        /// Must run before any page is printed or the tools are disposed, since the drawing code
        /// and m_mthDisposePrintTools use these objects without null checks.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
		{
			m_fotTitleFont= new Font( "SimSun", (float)15, FontStyle.Bold);
			m_fotSubTitleFont= new Font( "SimSun", (float)12, FontStyle.Bold);
			m_fotContentFont= new Font( "SimSun", (float)10.5);
            m_GridPen = new System.Drawing.Pen(System.Drawing.Color.Black, (float)(1));
            m_slbBrush = new SolidBrush(Color.Black);
            m_fntSubTitle = new System.Drawing.Font("SimSun", (float)10.5, System.Drawing.FontStyle.Bold);
		}
        /// <summary>
        /// p_objCurrentRecordContent 需传入clsConsultationRecord_VO
        /// </summary>
        /// <param name="p_objCurrentPatient"></param>
        /// <param name="p_objCurrentRecordContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast throws InvalidCastException for any other record type. This overload leaves
            // m_dtCurrentRecordContentOrgan as it was, so an organ table set by an earlier call is
            // still printed.
            m_objCurrentRecordContent = (clsConsultationRecord_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 用于GB会诊记录单打印外部接口
        /// </summary>
        /// <param name="p_objCurrentPatient"></param>
        /// <param name="p_objCurrentRecordContent"></param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsConsultationRecord_VO p_objCurrentRecordContent,DataTable p_dtCurrentRecordContentOrgan)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            // The table may be null or empty, in which case only the column headings of the
            // institution section are printed. Its rows are read by the column names
            // organname_vchr and sign_vchr.
            m_dtCurrentRecordContentOrgan = p_dtCurrentRecordContentOrgan;
        }
		public void m_mthSetPrintContent(object p_objContent)
		{
		}
		public void m_mthInitPrintContent()
		{
            // Without a resident no content is built, so m_mthInitPrintContent must get past this
            // check before any page is printed.
            if (m_objCurrentInhabitantVO == null)
            {
                System.Windows.Forms.MessageBox.Show("居民尚未初始化。", "提示", System.Windows.Forms.MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
		}
		/// <summary>
		/// Always returns null.
		/// </summary>
		public object m_objGetPrintInfo()
		{
			return null;
		}
		public void m_mthDisposePrintTools(object p_objArg)
		{
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
            m_fntSubTitle.Dispose();
		}

		public void m_mthBeginPrint(object p_objPrintArg)
		{
		}
		public void m_mthPrintPage(object p_objPrintArg)
		{
            // The argument must be the PrintPageEventArgs of the document's PrintPage event, or
            // the cast throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
		}
		public void m_mthEndPrint(object p_objPrintArg)
		{
		}
		#endregion
        /// <summary>
        /// Page layout constants in Graphics units. Width equals RightX minus LeftX (787 - 40 =
        /// 747), so the box drawn in m_mthPrintTitle spans both X bounds. Starting at y 100 with
        /// Height 1000, the box ends at 1100, just above the page number at 1115. RowStep is the
        /// 25-unit row height.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1000
        }

        /// <summary>
        /// 实际打印结果
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            /*
             * 遍历打印集合汇总的每一行，并通过换页标志来判断是否继续打印或找到下一个不为空行内容
             */ 
            m_mthPrintTitle(e);
            // Each pass prints one line of the current block and advances m_intYPos in the block's
            // own steps of 25.
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // A page is broken only while lines remain, before the next call (a title plus one
                // line) could reach the institution heading at 475; no blank page follows.
                if (m_intYPos + 2 * (int)enmRectangleInfo.RowStep > 475 && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Tells the print system another page follows. m_mthPrintTitle redraws the
                    // frame on that page, and the text resumes at 115 from the block position kept
                    // in m_objPrintContext. Example: at m_intYPos 440, 440 + 50 = 490 > 475, so
                    // the page ends if lines remain.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = 115;
                    return;
                }
            }
            // On the last page, after the number is drawn, the context, page counter and cursor
            // are reset so the same tool can print again from the first block.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// Draws everything that is fixed on a page, using its own cursor _intStartPoint separate
        /// from m_intYPos. The institution heading lands at 30 + 50 + 20 + 375 = 475, the limit
        /// that the page-break test in m_mthPrintPageSub protects. The later rows follow below it
        /// in steps of 25 and 50.
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            //打印标题
            int _intStartPoint = (int)enmRectangleInfo.TopY;
            System.Drawing.SizeF _objSizeF = e.Graphics.MeasureString("会诊记录表", this.m_fotTitleFont);
            // Centres the title within the box: (787 - 40) / 2 gives 373 in integer division,
            // minus half the measured width, plus LeftX. A title 150 wide starts at 40 + 373 - 75
            // = 338.
            int _intStartX = (int)(((int)enmRectangleInfo.RightX - ((int)enmRectangleInfo.LeftX)) / 2 - _objSizeF.Width / 2);
            e.Graphics.DrawString("会诊记录表", this.m_fotTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + _intStartX, _intStartPoint);
            _intStartPoint += 50;

            //打印个人身份信息
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, _intStartPoint);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, _intStartPoint);
            // Codes of length 16 or 17 get a box template right-aligned 20 units inside RightX;
            // any other length prints no number at all. A null code throws here.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                SizeF size = e.Graphics.MeasureString("编号□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - size.Width - 20, _intStartPoint);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                SizeF size = e.Graphics.MeasureString("编号□□□-□□□□□", m_fotSubTitleFont);
                e.Graphics.DrawString("编号□□□-□□□□□", m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - size.Width - 20, _intStartPoint);
            }
            RectangleF numberPos = new RectangleF();
            StringFormat numberFormat = new StringFormat();
            numberPos.Y = _intStartPoint - 2;
            numberPos.Width = 30;
            // Prints the characters from index 9 to the end, one per template box: seven for a
            // 16-character code and eight for a 17-character code. The X positions are fixed to
            // the template drawn above, with a wider step (655 to 682) where the dash sits.
            // Changing the font or the template text means retuning them.
            if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 16)
            {
                numberPos.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 701;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 718;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 736;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 752;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
            }
            else if (m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR.Length == 17)
            {
                numberPos.X = 619;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[9].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 637;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[10].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 655;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[11].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 682;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[12].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 700;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[13].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 717;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[14].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 734;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[15].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
                numberPos.X = 751;
                e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR[16].ToString(), m_fotSubTitleFont, m_slbBrush, numberPos, numberFormat);
            }
            _intStartPoint += 20;
            // The box is 747 wide and 1000 high starting at y 100; the text blocks print inside
            // its upper part from 115.
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle((int)enmRectangleInfo.LeftX, _intStartPoint, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
            _intStartPoint += 375;
            e.Graphics.DrawString("会诊医生及其所在医疗机构:", m_fntSubTitle, m_slbBrush, (int)enmRectangleInfo.LeftX + 10, _intStartPoint);
            _intStartPoint += (int)enmRectangleInfo.RowStep;
            e.Graphics.DrawString("医疗机构名称", m_fotContentFont, m_slbBrush, 150, _intStartPoint);
            e.Graphics.DrawString("会诊医生签字", m_fotContentFont, m_slbBrush, 520, _intStartPoint);

            if (m_dtCurrentRecordContentOrgan != null && m_dtCurrentRecordContentOrgan.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtCurrentRecordContentOrgan.Rows.Count; i++)
                {
                    string _strOrganName = string.Empty;
                    string _strOrganSign = string.Empty;

                    // Rows marked deleted in an unsaved table are skipped, because reading their
                    // fields throws DeletedRowInaccessibleException.
                    if (m_dtCurrentRecordContentOrgan.Rows[i].RowState == DataRowState.Deleted)
                        continue;
                    
                    _strOrganName = m_dtCurrentRecordContentOrgan.Rows[i]["organname_vchr"].ToString();
                    _strOrganSign = m_dtCurrentRecordContentOrgan.Rows[i]["sign_vchr"].ToString();

                    // Each organ row sits 25 below the previous one. The name is at x 75 over an
                    // underline from 60 to 392, a short vertical divider stands at 402, and the
                    // signature is at 490 over an underline from 410 to 760. No row limit applies,
                    // so many rows push the doctor and date lines further down.
                    _intStartPoint+=(int)enmRectangleInfo.RowStep;
                    e.Graphics.DrawString(_strOrganName, m_fotContentFont, m_slbBrush, 75, _intStartPoint);
                    e.Graphics.DrawLine(m_GridPen, 60, _intStartPoint + 15, 392, _intStartPoint + 15);
                    e.Graphics.DrawLine(m_GridPen, 402, _intStartPoint, 402, _intStartPoint + 25);
                    e.Graphics.DrawLine(m_GridPen, 410, _intStartPoint + 15, 760, _intStartPoint + 15);

                    e.Graphics.DrawString(_strOrganSign, m_fotContentFont, m_slbBrush, 490,_intStartPoint);

                }
            }

            _intStartPoint += 50;
            e.Graphics.DrawString("责任医生：", m_fntSubTitle, m_slbBrush, 520, _intStartPoint);

            e.Graphics.DrawString(m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR, m_fotContentFont, m_slbBrush, 595,_intStartPoint);
            e.Graphics.DrawLine(m_GridPen, 588, _intStartPoint + 15, 720, _intStartPoint + 15);

            _intStartPoint += 50;
            e.Graphics.DrawString("会诊日期：", m_fntSubTitle, m_slbBrush, 520, _intStartPoint);
            // The date prints with two-digit month and day, so 2 March becomes 03月02日 after the
            // year.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmCONSULTATIONDATE_DAT.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, 595, _intStartPoint);
        }

        private void m_mthSetPrintValue()
        {
            // The context receives the first two content objects, so the reason block prints
            // before the opinion block.
            m_objPrintContentArr = new clsPrintContent[5];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] { m_objPrintContentArr[0], m_objPrintContentArr[1] });

            // Array layout read by clsPrintContent's setter: text, title, title X 50, content X
            // 80, wrap width 707, and 1 to start the text on the line below the title. A null
            // reason or opinion text throws in that setter.
            m_objPrintContentArr[0].m_ObjPrintLineInfo = new object[] { m_objCurrentRecordContent.m_strHZYY_VCHR, "会诊原因：", 50, 80, 707, 1 };
            m_objPrintContentArr[1].m_ObjPrintLineInfo = new object[] { m_objCurrentRecordContent.m_strHZYJ_VCHR, "会诊意见：", 50, 80, 707, 1 };
        }

        /// <summary>
        /// 封装打印体所需信息
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Configured through m_ObjPrintLineInfo; m_objPrintLineTool holds the wrapped text and
            /// hands it out one line at a time.
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// 标记是否是第一次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 标记内容在新行打印
            /// </summary>
            private int m_intContentAtNextLine = 1;

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", (float)10.5));
            }


            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标</param>
            /// <param name="p_objGrp">打印图形</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The first call prints the bold title at the current Y. With
                // m_intContentAtNextLine set to 1, the text moves down 25, and an empty block adds
                // another 25. Example: an empty reason starting at 115 leaves the cursor at 165,
                // while a one-line reason prints its title at 115 and its line at 140, and also
                // ends at 165.
                if (m_blnIsFirstPrint == true)
                {
                    System.Drawing.Font _fntTitle = new Font("SimSun", (float)10.5, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, _fntTitle, Brushes.Black, (float)(this.m_intTitlePosX), p_intPosY);
                    m_blnIsFirstPrint = false;

                    if (this.m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    if (this.m_objPrintLineTool.m_BlnHaveNextLine() == false)
                        p_intPosY += 25;

                }
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // m_blnHaveMoreLine, from the base class, is what the context reads to decide
                // whether to move on to the next block or stop.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // The extra gap applies only to a title containing this heading; the two
                    // titles set in m_mthSetPrintValue don't contain it.
                    if (m_strTitle.Contains("会诊医生及其所在医疗机构"))
                        p_intPosY += 25;
                }

            }


            /// <summary>
            /// 恢复处理动作
            /// </summary>
            public override void m_mthReset()
            {
                // Rewinds the block so that a new print run starts again with its title and first
                // line.
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {

                    return this.m_objPrintLineInfo; ;
                }
                set
                {
                    // A null value is ignored and the previous settings stay. Numbers pass through
                    // ToString and int.Parse, so boxed ints and numeric strings both work, and
                    // anything else throws FormatException.
                    if (value != null)
                    {
                        object[] _objArr = (object[])value;
                        this.m_strTitle = _objArr[1].ToString();
                        this.m_intTitlePosX = int.Parse(_objArr[2].ToString());
                        this.m_intContentPosX = int.Parse(_objArr[3].ToString());
                        this.m_intContentWidth = int.Parse(_objArr[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(_objArr[5].ToString());
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(_objArr[0].ToString(), "");
                    }
                }
            }
        }
	}
}
