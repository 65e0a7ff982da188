/*
 * Prints a resident's abnormal-condition records as a paged form with a title, one text block for
 * each row of a DataTable. m_mthInitPrintTool creates the shared fonts, pen and brush, and
 * m_mthSetPrintInfo stores the resident and the table. m_mthInitPrintContent then turns each row
 * into a clsPrintContent item wrapped in a clsPrintContext, and m_mthPrintPage walks through that
 * context. Each page call redraws the header and frame, then pulls lines until the Y position
 * reaches BottomY, asking for another page while lines remain. The running Y position and page
 * number are kept in fields between calls and are reset, with the context, when the last page is
 * finished.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public class clsAbnormityInstancePrintTool : infPrintTool
    {
        /// <summary>
        /// Page layout in drawing units. The frame starts at LeftX and is Width wide, so RightX =
        /// 40 + 747 = 787. A page breaks once the running Y reaches BottomY. Height 1010 from a
        /// frame top of 95 puts the frame bottom at 1105, just above the page number drawn at Y
        /// 1115.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 40+747,
            RowStep = 35,
            Width = 747,
            Height = 1010
        }
        #region private Field
        Font m_fotTitleFont;
        Font m_fotSubTitleFont;
        Font m_fotContentFont;
        Pen m_GridPen;
        SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private DataTable m_dtRecord;
        /// <summary>
        /// These carry over between PrintPage calls. 105 is the row where body text starts on every
        /// page, 10 below the frame top at 95.
        /// </summary>
        private int m_intYPos = 105, m_intPages = 1;
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region infPrintTool Members
        /// <summary>
        /// Must run before any page is printed, because every drawing method uses these objects and
        /// m_mthDisposePrintTools releases them.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotContentFont = new Font("SimSun", 10.5F);
            this.m_fotSubTitleFont = new Font("SimSun", 12F, FontStyle.Bold);
            this.m_fotTitleFont = new Font("SimSun", 15F, FontStyle.Bold);
            this.m_GridPen = new Pen(Color.Black, 1F);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// The record argument must be a DataTable or null, since any other type makes the cast
        /// throw.
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_dtRecord)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_dtRecord = (DataTable)p_dtRecord;
        }
        public void m_mthSetPrintContent(object p_objContent)
        {
        }
        /// <summary>
        /// With a null or empty table this only shows a message and m_objPrintContext is not built,
        /// while m_mthPrintPageSub reads it on every page.
        /// </summary>
        public void m_mthInitPrintContent()
        {
            if (m_dtRecord == null || m_dtRecord.Rows.Count <= 0)
                MessageBox.Show("居民尚没有异常情况记录。", "提示", MessageBoxButtons.OK);
            else
                this.m_mthSetPrintValue();
        }
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Releases the objects made in m_mthInitPrintTool, so it has to come after that call and
        /// after the last page.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotContentFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotTitleFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }
        public void m_mthBeginPrint(object p_objPrintArg)
        { }
        /// <summary>
        /// The argument must be the PrintPageEventArgs of a PrintDocument page event.
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            this.m_mthPrintPageSub((System.Drawing.Printing.PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        { }
        #endregion

        #region Private Method
        /// <summary>
        /// Prints one page. The header and frame come first, then items print one line at a time,
        /// each line advancing m_intYPos. When Y reaches 1090 and lines remain, HasMorePages is set
        /// and the method returns with Y back at 105. The PrintDocument then calls again, and
        /// printing resumes from the context's current place.
        /// </summary>
        private void m_mthPrintPageSub(System.Drawing.Printing.PrintPageEventArgs e)
        {
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // Both checks are needed. If the last line ends past BottomY, the loop ends
                // normally instead of asking for an empty extra page.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, this.m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }
            // On the last page the page number is drawn, then the context, page counter and Y go
            // back to their start, so a later print or preview with the same tool begins again at
            // page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, this.m_slbBrush, 390, 1115);
            this.m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// Header layout: the title is centred at Y 30. At Y 70 come the name at X 40, the card
        /// number at X 270 and the right-aligned resident code. The frame starts at Y 95.
        /// </summary>
        private void m_mthPrintTitle(System.Drawing.Printing.PrintPageEventArgs e)
        {
            int intYPos = (int)clsAbnormityInstancePrintTool.enmRectangleInfo.TopY;
            SizeF sizTitle = e.Graphics.MeasureString("异常情况记录表", this.m_fotTitleFont);
            // Centres the title in the 747-wide frame. With a measured width of 200 the offset is
            // 373 - 100 = 273, so the title is drawn at X 40 + 273 = 313. The other tool's enum
            // holds the same values as this one.
            int intOffset = (int)((int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Width / 2 - sizTitle.Width / 2.0F);
            e.Graphics.DrawString(@"异常情况记录表",
               this.m_fotTitleFont, this.m_slbBrush, 40 + intOffset, intYPos);
            intYPos += 40;
            //打印姓名
            e.Graphics.DrawString("姓名：" + this.m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR
                , this.m_fotSubTitleFont, this.m_slbBrush, 40, intYPos);
            //打印诊疗卡号
            e.Graphics.DrawString("诊疗卡号：" + this.m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR
              , this.m_fotSubTitleFont, this.m_slbBrush, 270, intYPos);
            //编码
            SizeF sizNO = e.Graphics.MeasureString("居民编号：" + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, this.m_fotSubTitleFont);
            // Right-aligns the code by subtracting its measured width and a 20 margin from 787.
            e.Graphics.DrawString("居民编号：" + this.m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR
                , this.m_fotSubTitleFont, this.m_slbBrush, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.RightX - sizNO.Width - 20, intYPos);
            intYPos += 25;

            // The frame's height is fixed, so it is the same on every page whatever the content
            // length.
            e.Graphics.DrawRectangle(this.m_GridPen, new Rectangle((int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.LeftX, intYPos, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Width, (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Height));
        }

        /// <summary>
        /// Each table row becomes one text item, with item i holding row i. All items share the
        /// same layout: title X 50, content X 60 and width 727.
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // The items are created and handed to the context empty. The setter calls below fill
            // them in place.
            m_objPrintContentArr = new clsPrintContent[m_dtRecord.Rows.Count];
            for (int intIndex = 0; intIndex < this.m_objPrintContentArr.Length; intIndex++)
            {
                m_objPrintContentArr[intIndex] = new clsPrintContent();
            }
            this.m_objPrintContext = new clsPrintContext(this.m_objPrintContentArr);
            
            object[] objPrint = new object[6];
            string strArrayInfo;
            strArrayInfo = string.Empty;
            int intTureTotalCount = 0;

            for (int intIndex = 0; intIndex < m_dtRecord.Rows.Count; intIndex++)
            {
                strArrayInfo =string.Empty;
                DataRow drRow = this.m_dtRecord.Rows[intIndex];
                // neonatalcomplication_chr is read as ten flag characters. Each '1' adds one
                // complication label followed by the list mark, so '1010000001' gives the first,
                // third and last labels. The field needs at least ten characters for these reads.
                if (drRow["neonatalcomplication_chr"].ToString()[0] == '1') { strArrayInfo += "肺炎、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[1] == '1') { strArrayInfo += "颅内出血、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[2] == '1') { strArrayInfo += "病理性黄疸、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[3] == '1') { strArrayInfo += "脐部感染、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[4] == '1') { strArrayInfo += "硬肿症、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[5] == '1') { strArrayInfo += "破伤风、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[6] == '1') { strArrayInfo += "败血症、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[7] == '1') { strArrayInfo += "产伤、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[8] == '1') { strArrayInfo += "畸形、"; }
                if (drRow["neonatalcomplication_chr"].ToString()[9] == '1') { strArrayInfo += "其他"; }
                if (strArrayInfo != string.Empty)
                {
                    // Trim drops a trailing list mark left by the last set flag, and the section
                    // label then goes in front. With no flag set, the text stays empty.
                    strArrayInfo = "新生儿并发症：" + strArrayInfo.Trim(new char[] { '、' });
                }
                if (drRow["neonataldeathdate"].ToString() != string.Empty)
                {
                    if (strArrayInfo != string.Empty)
                    {
                        // When complications were written, a line break separates them from the
                        // death lines. Rows after the first also get a break in front of the whole
                        // text.
                        if (intIndex > 0)
                            strArrayInfo = "\n" + strArrayInfo;
                        strArrayInfo += "\n";
                    }
                    strArrayInfo += "新生儿死亡日期：" + Convert.ToDateTime(drRow["neonataldeathdate"]).ToString("yyyy年MM月dd日");
                    strArrayInfo += "\n新生儿死亡诊断：" + drRow["neonataldeathdiagnose_vchr"].ToString();
                }
                // This section and the next start on a new line only when earlier text exists, so
                // a row with a single section has no leading break.
                if (drRow["lywmcomplication_name"].ToString() != string.Empty)
                {
                    if (strArrayInfo == string.Empty)
                        strArrayInfo += "产妇并发症："+ drRow["lywmcomplication_name"].ToString();
                    else
                        strArrayInfo += "\n产妇并发症：" + drRow["lywmcomplication_name"].ToString();
                }
                if (drRow["lywmdeathdate_dat"].ToString() != string.Empty)
                {
                    if (strArrayInfo != string.Empty)
                    {
                        strArrayInfo += "\n";
                    }
                    strArrayInfo += "孕产妇死亡日期：" + Convert.ToDateTime(drRow["lywmdeathdate_dat"]).ToString("yyyy年MM月dd日");
                    strArrayInfo += "\n孕产妇死亡原因：" + drRow["lywmdeathcause_name"].ToString();
                    strArrayInfo += "\n孕产妇死亡地点：" + drRow["lywmdeathplace_name"].ToString();
                    strArrayInfo += "\n孕产妇死亡其他原因：" + drRow["lywmdeathcause_vchr"].ToString();
                }
                // Slot layout: 0 is the content text, 1 the title (empty here), 2 the title X, 3
                // the content X, 4 the content width, and 5 the next-line flag. A flag of 0 keeps
                // the content on the title's row.
                objPrint[0] = strArrayInfo;
                objPrint[1] = string.Empty;
                objPrint[2] = (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.LeftX + 10;
                objPrint[3] = (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.TopY + 30;
                objPrint[4] = (int)clsAfterBirth42DaysInterviewPrintTool.enmRectangleInfo.Width - 20;
                objPrint[5] = 0;
                // The setter copies the values out at once, so refilling the same objPrint array
                // for the next row leaves earlier items unchanged.
                this.m_objPrintContentArr[intTureTotalCount++].m_ObjPrintLineInfo = objPrint;
            }
        }

        /// <summary>
        /// One printable item: a bold title followed by content that a clsPrintRichTextContext
        /// wraps to the given width. It prints one line per call, so the page loop can break
        /// between lines.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            clsPrintRichTextContext m_objPrintLineTool;

            string m_strTitle;

            int m_intTitlePosX;

            int m_intContentPosX;

            int m_intContentWidth;

            /// <summary>
            /// Stays true until the title has been drawn. m_mthReset sets it back for the next
            /// print run.
            /// </summary>
            bool m_blnIsFirstPrint = true;

            //是否将内容打印在下一行
            int m_intContentAtNextLine = 1; 

            public clsPrintContent()
            {
                this.m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            /// <summary>
            /// Each call prints at most one content line and moves p_intPosY down 25 per row used.
            /// For example, a title with flag 1 and two content lines puts the title at Y and the
            /// first line at Y+25 on the first call, then the second line at Y+50 on the next call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (this.m_blnIsFirstPrint)
                {
                    Font fntTemp = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, fntTemp, System.Drawing.Brushes.Black, this.m_intTitlePosX, p_intPosY);
                    this.m_blnIsFirstPrint = false;

                    // Flag 1 moves the content below the title. Flag 0 prints the first content
                    // line on the title's row.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;

                    // When the line tool reports no content, the title still takes one 25-unit
                    // row, so the next item starts below it.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }
                // m_blnHaveMoreLine, inherited from clsPrintInfoBase, tells the context whether
                // this item still has lines. It is refreshed after every line.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_blnHaveMoreLine = true;
                }
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restores the item for reprinting: the title is drawn again and the content restarts
            /// from its first line.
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
                    return this.m_objPrintLineInfo;
                }
                // Expects the six-slot array described where it is filled. Slots 2 to 5 go through
                // ToString and int.Parse, so they must hold whole numbers. A null value leaves the
                // item unchanged.
                set
                {
                    if (value != null)
                    {
                        object[] objTemp = (object[])value;
                        this.m_strTitle = objTemp[1].ToString();
                        this.m_intTitlePosX = int.Parse(objTemp[2].ToString());
                        this.m_intContentPosX = int.Parse(objTemp[3].ToString());
                        this.m_intContentWidth = int.Parse(objTemp[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(objTemp[5].ToString());
                        // The content text is loaded after the layout fields are set, with an
                        // empty second argument.
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(objTemp[0].ToString(), "");
                    }
                }
            }
        }
        #endregion
    }
}
