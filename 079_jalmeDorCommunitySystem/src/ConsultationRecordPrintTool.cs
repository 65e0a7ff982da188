/*
 * Prints a consultation record for one resident as a paged form: a centred title, a header row and
 * a frame on each page, then five labelled text entries. Callers first create the fonts and brush
 * with m_mthInitPrintTool, hand over the resident, record and organisation table with
 * m_mthSetPrintInfo, and build the entries with m_mthInitPrintContent. Each page event then goes
 * through m_mthPrintPageSub, which pulls lines from a shared clsPrintContext until the page is
 * full or nothing is left. The vertical cursor and page counter are fields, so they carry from one
 * page event to the next and are reset only after the last page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public class clsConsultationRecordPrintTool : infPrintTool
    {
        #region Custom Define
        /// <summary>
        /// Page layout in Graphics units. The frame's left edge plus Width gives RightX (40 + 747 =
        /// 787), and content lines stop flowing once the cursor reaches BottomY.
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
        #endregion

        #region struct define
        /// <summary>
        /// Vertical cursor for content lines, kept between page events. It starts 15 units below
        /// the frame's top edge, which m_mthPrintTitle places at y = 100.
        /// </summary>
        private int m_intYPos = 105 + 10;
        /// <summary>
        /// One-based number printed at the foot of the current page; it goes back to 1 after the
        /// last page.
        /// </summary>
        private int m_intPages = 1;
        #endregion 

        #region 字体

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        #endregion

        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsConsultationRecord_VO m_objCurrentRecordContent;
        private DataTable m_dtCurrentRecordContentOrgan;

        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

        #region infPrintTool 成员

        /// <summary>
        /// Must run before any printing or m_mthDisposePrintTools, because those use these fonts,
        /// the pen and the brush without checking for null.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {

            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);   //标题
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);

        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // An explicit cast, so a record object of any other type throws InvalidCastException.
            // The organisation table stays as it was, so the doctor entry is empty unless the
            // other overload set it earlier.
            m_objCurrentRecordContent = (clsConsultationRecord_VO)p_objCurrentRecordContent;
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsConsultationRecord_VO p_objCurrentRecordContent, DataTable p_dtCurrentRecordContentOrgan)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = p_objCurrentRecordContent;
            m_dtCurrentRecordContentOrgan = p_dtCurrentRecordContentOrgan;
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
         

        }

        /// <summary>
        /// Without a resident it shows a message and returns without building the print context, so
        /// page printing must not be started in that case.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }

            m_mthSetPrintValue();
        }

        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Frees the objects made in m_mthInitPrintTool, so that method must have run first.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();

            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// The argument must be the PrintPageEventArgs of a PrintPage event; anything else throws
        /// on the cast.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// Prints one page, using the return to tell the print system whether another page follows.
        /// The title and frame are redrawn on every page, then lines are printed in order until all
        /// entries are done.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);

			while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // A break happens only when lines remain, so a page that ends exactly on its last
                // line does not produce an empty page.
                if (m_intYPos >= (int)clsConsultationRecordPrintTool.enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);

                    m_intPages++;
                    // The next PrintPage event starts its content at the same offset below the
                    // redrawn frame.
                    m_intYPos = 105 + 10;

                    return;
                }
            }

            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
			// Resets every entry so the same document can be printed again from its first line,
			// for example after a preview.
			m_objPrintContext.m_mthReset();
			m_intPages = 1;
            m_intYPos = 105;

        }

        /// <summary>
        /// Draws the centred title, the name, card number and resident code row, and the frame that
        /// holds the content.
        /// </summary>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int iPosY = (int)clsConsultationRecordPrintTool.enmRectangleInfo.TopY;
            SizeF szTitleSize = e.Graphics.MeasureString("会诊记录表", m_fotTitleFont);
            // The left offset that centres the title in the frame. For example, a title 150 units
            // wide gives 747 / 2 = 373 (integer division) minus 75 = 298, so it is drawn at x = 40
            // + 298 = 338.
            int iTextWidth = (int)(((int)clsConsultationRecordPrintTool.enmRectangleInfo.Width) / 2 - szTitleSize.Width / 2);
            e.Graphics.DrawString("会诊记录表", m_fotTitleFont, m_slbBrush, (int)clsConsultationRecordPrintTool.enmRectangleInfo.LeftX + iTextWidth, iPosY);
            // The header row is drawn 50 units below the title, at y = 80.
            iPosY += 50;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont,
                                  m_slbBrush, (int)clsConsultationRecordPrintTool.enmRectangleInfo.LeftX, iPosY);

            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont,
                                        m_slbBrush, (int)clsConsultationRecordPrintTool.enmRectangleInfo.LeftX + 230, iPosY);

            // Measured so the resident code ends 20 units inside RightX whatever its length.
            SizeF msIndex = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont,
                                        m_slbBrush, (int)clsConsultationRecordPrintTool.enmRectangleInfo.RightX - msIndex.Width - 20, iPosY);

            iPosY += 20;

            // The frame runs from y = 100 down to 1100, below BottomY, so the last content line
            // still falls inside it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle((int)clsConsultationRecordPrintTool.enmRectangleInfo.LeftX,
                    iPosY, (int)clsConsultationRecordPrintTool.enmRectangleInfo.Width, (int)clsConsultationRecordPrintTool.enmRectangleInfo.Height));
        }

        /// <summary>
        /// Builds five entries in print order: reason, opinion, doctors with their organisations,
        /// responsible doctor and consultation date.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            
            m_objPrintContentArr = new clsPrintContent[5];   //PrintContent
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);

            // A single array is refilled for every entry. This works because the
            // m_ObjPrintLineInfo setter copies every slot into fields at the moment it is
            // assigned.
            object[] objLineInfo = new object[6];
            objLineInfo[(int)enmPrintArrElement.Content] = m_objCurrentRecordContent.m_strHZYY_VCHR;
            objLineInfo[(int)enmPrintArrElement.Title] = "会诊原因：";
            objLineInfo[(int)enmPrintArrElement.TitlePosX] = 50;
            objLineInfo[(int)enmPrintArrElement.ContentPosX] = 80;
            // Content starting at x = 80 with width 707 ends at 787, the frame's right edge.
            objLineInfo[(int)enmPrintArrElement.ContentWidth] = 707;
            objLineInfo[(int)enmPrintArrElement.IsAtNextLine] = 1;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objLineInfo;

            objLineInfo[(int)enmPrintArrElement.Content] = m_objCurrentRecordContent.m_strHZYJ_VCHR;
            objLineInfo[(int)enmPrintArrElement.Title] = "会诊意见：";
            objLineInfo[(int)enmPrintArrElement.TitlePosX] = 50;
            objLineInfo[(int)enmPrintArrElement.ContentPosX] = 80;
            objLineInfo[(int)enmPrintArrElement.ContentWidth] = 707;
            objLineInfo[(int)enmPrintArrElement.IsAtNextLine] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objLineInfo;

            // Each row that is not deleted adds its organisation name followed by its signature in
            // brackets and a newline. For example, rows (A, X) and (B, Y) give "A【X】\nB【Y】\n". A
            // null or empty table leaves the text empty.
            string strOrgan = string.Empty;
            if (m_dtCurrentRecordContentOrgan != null && m_dtCurrentRecordContentOrgan.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtCurrentRecordContentOrgan.Rows.Count; i++)
                {
                    // ADO.NET throws when current column values of a Deleted row are read, so
                    // those rows are skipped.
                    if (m_dtCurrentRecordContentOrgan.Rows[i].RowState != DataRowState.Deleted)
                        strOrgan = strOrgan + m_dtCurrentRecordContentOrgan.Rows[i]["organname_vchr"].ToString() + "【" +
                            m_dtCurrentRecordContentOrgan.Rows[i]["sign_vchr"].ToString() + "】\n";
                }
            }

            objLineInfo[(int)enmPrintArrElement.Content] = strOrgan;
            objLineInfo[(int)enmPrintArrElement.Title] = "会诊医生及其所在医疗机构：";
            objLineInfo[(int)enmPrintArrElement.TitlePosX] = 50;
            objLineInfo[(int)enmPrintArrElement.ContentPosX] = 80;
            objLineInfo[(int)enmPrintArrElement.ContentWidth] = 707;
            objLineInfo[(int)enmPrintArrElement.IsAtNextLine] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objLineInfo;

            objLineInfo[(int)enmPrintArrElement.Content] = m_objCurrentRecordContent.m_strCREATEDOCTORNAME_VCHR;
            objLineInfo[(int)enmPrintArrElement.Title] = "责任医生：";
            objLineInfo[(int)enmPrintArrElement.TitlePosX] = 540;
            objLineInfo[(int)enmPrintArrElement.ContentPosX] = 615;
            objLineInfo[(int)enmPrintArrElement.ContentWidth] = 200;
            // 0 makes the content print on the title's own row rather than on the row below.
            objLineInfo[(int)enmPrintArrElement.IsAtNextLine] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objLineInfo;

            objLineInfo[(int)enmPrintArrElement.Content] = m_objCurrentRecordContent.m_dtmCONSULTATIONDATE_DAT.ToString("yyyy年MM月dd日");
            objLineInfo[(int)enmPrintArrElement.Title] = "会诊日期：";
            objLineInfo[(int)enmPrintArrElement.TitlePosX] = 540;
            objLineInfo[(int)enmPrintArrElement.ContentPosX] = 615;
            objLineInfo[(int)enmPrintArrElement.ContentWidth] = 200;
            objLineInfo[(int)enmPrintArrElement.IsAtNextLine] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objLineInfo;
        }
        
        #endregion
        #region Class clsPrintContent

        /// <summary>
        /// A single labelled text entry. On its first call it draws the bold title, and after that
        /// each call prints one wrapped content line and moves the shared cursor down.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Set to false after the title is drawn, and back to true by m_mthReset.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private int m_intContentAtNextLine = 1;
            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(System.Drawing.Color.Black,
                    new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// Moves p_intPosY down 25 for each row used. For example, with IsAtNextLine 1 and two
            /// content lines, the calls leave y at +50 and then +75. If the content is empty, the
            /// title row and one blank row give +50 in a single call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font fntNormalText = new Font("SimSun", 10.5f,
                        System.Drawing.FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntNormalText, System.Drawing.Brushes.Black, (float)this.m_intTitlePosX, (float)p_intPosY);
                    m_blnIsFirstPrint = false;
                    //是否换行
                    if (m_intContentAtNextLine == 1) p_intPosY += 25;
                    // An entry with no content still leaves a blank row below its title.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // The flag shows the context whether this entry still has lines, so a page break
                // can fall inside the entry.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                    // Adds one blank row after the doctors and organisations entry, separating it
                    // from the signature entries.
                    if (m_strTitle.Contains("会诊医生及其所在医疗机构"))
                        p_intPosY += 25;
                }
            }

            /// <summary>
            /// Starts the entry over so its title and all its content lines are printed again on
            /// the next run.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // The slots are read by converting them to text and parsing, so the numeric
                    // slots must hold values whose text form is an integer; otherwise Parse
                    // throws. A null value leaves all settings unchanged.
                    if (value != null)
                    {
                        object[] objArr = (object[])value;
                        this.m_strTitle = objArr[(int)enmPrintArrElement.Title].ToString();
                        this.m_intTitlePosX = Int32.Parse(objArr[(int)enmPrintArrElement.TitlePosX].ToString());
                        this.m_intContentPosX = Int32.Parse(objArr[(int)enmPrintArrElement.ContentPosX].ToString());
                        this.m_intContentWidth = Int32.Parse(objArr[(int)enmPrintArrElement.ContentWidth].ToString());
                        this.m_intContentAtNextLine =int.Parse(objArr[(int)enmPrintArrElement.IsAtNextLine].ToString());
                        // A null content slot throws here, because ToString is called on it.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objArr[(int)enmPrintArrElement.Content].ToString(), "");
                    }
                }
            }
        }

        #endregion
    }
}
