/*
 * Prints a resident's antenatal recheck records as a paged form. m_mthInitPrintTool creates the
 * fonts, pen and brush, m_mthSetPrintInfo takes the resident and a DataTable of records, and
 * m_mthInitPrintContent turns every row into three clsPrintContent entries wrapped in a
 * clsPrintContext. Each m_mthPrintPage call draws the header and frame, then asks the context for
 * lines until the page fills, setting HasMorePages to continue on the next call. The page number
 * and Y position are fields shared across those calls. They are rewound after the last page,
 * together with the context, so the document can be printed again.
 */
using System;
using jalmeDor.CommunitySystemVO;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using jalmeDor.Base.Control;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// Implements infPrintTool; only m_mthInitPrintTool, m_mthSetPrintInfo, m_mthInitPrintContent,
    /// m_mthPrintPage and m_mthDisposePrintTools do work, while the begin, end and content hooks
    /// are empty and m_objGetPrintInfo returns null.
    /// </summary>
    public class clsBeforeBirthCounterCheckPrintTool : infPrintTool
    {
        #region enumerator
        /// <summary>
        /// Layout constants for the header and frame: Width equals RightX − LeftX (787 − 40 = 747),
        /// TopY is the title's Y and BottomY is the Y at which a page is closed.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,// 打印选择框顶部与图片顶部的距离
            BottomY = 1090, // 底部
            LeftX = 40, // 左边
            RightX = 787, // 右边
            RowStep = 35, // 行距
            Width = 747, // 宽度
            Height = 1010, // 高度
        }
        #endregion

        #region 本地变量定义

        /// <summary>
        /// Y of the next content line; 105 is 10 below the frame's top edge at 95 (30 + 40 + 25,
        /// see m_mthPrintTitle), and every page restarts here.
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// 1-based number of the page being drawn, carried between m_mthPrintPage calls and reset
        /// to 1 after the last page.
        /// </summary>
        private int m_intPages = 1;

        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;

        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private System.Data.DataTable m_dtRecord;

        /// <summary>
        /// Built by m_mthSetPrintValue over m_objPrintContentArr; its line cursor carries over from
        /// page to page and is rewound by m_mthReset after the last one.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        private clsPrintContent[] m_objPrintContentArr;

        #endregion

        #region infPrintTool Members

        /// <summary>
        /// 初始化打印工具。
        /// </summary>
        /// <param name="p_objArg">打印工具初始化参数对象，由工具厂商自行定义。</param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // 创建文本绘图刷
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);

            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_dtRecord)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A non-null argument that is not a DataTable makes this cast throw.
            m_dtRecord = (System.Data.DataTable)p_dtRecord;
        }

        /// <summary>
        /// 设置打印内容，此打印工具不需要打印内容，无须调用此方法
        /// </summary>
        /// <param name="p_objContent">打印内容</param>
        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        public void m_mthInitPrintContent()
        {
            // Content is built only when the table has at least one row, so m_objPrintContext
            // exists only for a non-empty table.
            if (m_dtRecord == null || !(m_dtRecord.Rows.Count > 0))
            {
                MessageBox.Show("居民尚没有产前复查记录。", "提示", MessageBoxButtons.OK);
            }
            else
                this.m_mthSetPrintValue();
        }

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
        }

        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of the PrintPage event, or the cast
            // throws.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg)
        {
        }

        /// <summary>
        /// 页打印工具，每产生一页分页就调用一次此方法。
        /// </summary>
        /// <param name="e">A <see cref="PrintPageEventArgs"/> that contains the event data.</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Header and frame are redrawn on every page, then content continues from wherever the
            // context stopped on the previous page.
            this.m_mthPrintTitle(e);

            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // A page closes only when Y has reached 1090 and lines remain; if the last line
                // takes Y past 1090, the loop ends normally and the final page number is drawn
                // instead.
                if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)
                {
                    e.HasMorePages = true;
                    // Page number goes at X 390, Y 1115, just below the frame's bottom edge at
                    // 1105.
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, (int)enmRectangleInfo.BottomY + 25);
                    m_intPages++;
                    // Returning with HasMorePages set makes PrintDocument raise PrintPage again
                    // for the next page, which restarts at Y 105.
                    m_intYPos = 105;
                    return;
                }
            }

            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, (int)enmRectangleInfo.BottomY + 25);
            // After the last page the context, page count and Y are rewound so a later print or
            // preview starts from the first record.
            m_objPrintContext.m_mthReset();

            m_intPages = 1;
            m_intYPos = 105;
        }

        /// <summary>
        /// 打印标题
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int l_intPosTitleY = (int)enmRectangleInfo.TopY;

            SizeF l_sizTitle = e.Graphics.MeasureString("产前复查记录表", m_fotTitleFont);
            // Centres the title between LeftX and RightX: (787 − 40) / 2 = 373 in integer
            // division, minus half the measured width; a 150-wide title gives 373 − 75 = 298,
            // drawn at 40 + 298 = 338.
            int l_intPosTitleX = (int)(((int)enmRectangleInfo.RightX - (int)enmRectangleInfo.LeftX) / 2 - (l_sizTitle.Width / 2F));
            e.Graphics.DrawString("产前复查记录表", m_fotTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX + l_intPosTitleX, l_intPosTitleY);

            // Resident line sits 40 below the title, at Y 70; the frame starts 25 lower, at Y 95.
            l_intPosTitleY += 40;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.LeftX, l_intPosTitleY);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, l_intPosTitleY);
            SizeF l_sizPatientCode = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code so its right edge is 20 inside RightX, at 767.
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - l_sizPatientCode.Width - 20, l_intPosTitleY);

            l_intPosTitleY += 25;

            // Frame spans Y 95 to 1105 and X 40 to 787 on every page, however much content
            // follows.
            e.Graphics.DrawRectangle(m_GridPen, new System.Drawing.Rectangle((int)enmRectangleInfo.LeftX, l_intPosTitleY, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));
        }

        private void m_mthSetPrintValue()
        {
            // Three entries per record: date heading, body text and signature; 4 rows give 12
            // entries, all created before the context is built.
            m_objPrintContentArr = new clsPrintContent[3 * m_dtRecord.Rows.Count];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
            {
                m_objPrintContentArr[i] = new clsPrintContent();
            }
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);

            // One array is reused for every entry, which works because the m_ObjPrintLineInfo
            // setter copies each slot into the entry's own fields at assignment. Slots: 0 text, 1
            // bold title, 2 title X, 3 text X, 4 text width, 5 whether text starts on the row
            // after the title.
            object[] l_arrPrintContent = new object[6];
            string l_strAll = string.Empty;
            int l_intIdx = 0;
            for (int i = 0; i < m_dtRecord.Rows.Count; i++)
            {
                l_strAll = String.Empty;
                l_intIdx = i * 3;
                DataRow l_dRow = m_dtRecord.Rows[i];
                l_arrPrintContent[0] = String.Empty;
                // Heading entry with no text and its title at X 50; a checkdate_dat value that
                // Convert.ToDateTime cannot convert throws here and stops the build.
                l_arrPrintContent[1] = "检查时间：" + Convert.ToDateTime(l_dRow["checkdate_dat"]).ToString("yyyy年MM月dd日");
                l_arrPrintContent[2] = 50;
                l_arrPrintContent[3] = 60;
                l_arrPrintContent[4] = 727;
                l_arrPrintContent[5] = 0;
                m_objPrintContentArr[l_intIdx++].m_ObjPrintLineInfo = l_arrPrintContent;

                // Values pass through ToString, so a DBNull field prints as empty text after its
                // label.
                l_strAll += "孕周：" + l_dRow["pregnancycycle_int"].ToString()
                        + "；血压：" + l_dRow["contractionbaro_int"].ToString() + "/" + l_dRow["diastolebaro_int"].ToString() + "mmHg；";
                l_strAll += "体重：" + l_dRow["bodyweight_int"].ToString() + "Kg；宫高：" + l_dRow["uterushighhomo_int"].ToString()
                        + "cm；腹围：" + l_dRow["measurement_int"].ToString() + "cm；";
                // The embedded \n breaks split the body into six groups, from the measurements
                // group to the disposal notes.
                l_strAll += "胎方位：" + l_dRow["fetusposition_vchr"].ToString() + "\n胎先露衔接：" + l_dRow["engagement_vchr"].ToString()
                        + "；胎心率：" + l_dRow["fetalheart_int"].ToString() + "次/分；";
                l_strAll += "浮肿：" + l_dRow["dropsy_vchr"].ToString() + "；尿蛋白：" + l_dRow["urineprotein_vchr"].ToString()
                        + "\n化验检查：" + l_dRow["lispacs_vchr"].ToString();
                l_strAll += "\nB超及胎监检查：孕周：" + l_dRow["pregnancycycle2_int"].ToString() + "；BPS_S/D：" + l_dRow["bpssd_vchr"].ToString()
                        + "；胎监：" + l_dRow["embryoinspect_vchr"].ToString();
                l_strAll += "\n高危因素：" + l_dRow["dangerfactor_vchr"].ToString() + "\n症状、体征、诊断及处理：" + l_dRow["disposal_vchr"].ToString();
                l_arrPrintContent[0] = l_strAll;
                l_arrPrintContent[1] = string.Empty;
                l_arrPrintContent[2] = 50;
                l_arrPrintContent[3] = 60;
                // Body entry has an empty title and text from X 60, 727 wide, so its right edge
                // meets RightX at 787.
                l_arrPrintContent[4] = 727;
                l_arrPrintContent[5] = 0;
                m_objPrintContentArr[l_intIdx++].m_ObjPrintLineInfo = l_arrPrintContent;

                l_arrPrintContent[0] = string.Empty;
                l_arrPrintContent[1] = "签名：" + l_dRow["lastname"].ToString();
                // Signature entry: title at 787 − 197 = 590, with flag 1 so Y moves an extra 25
                // after the title is drawn (see m_mthPrintNextLine).
                l_arrPrintContent[2] = (int)enmRectangleInfo.RightX - 197;
                l_arrPrintContent[3] = 60;
                l_arrPrintContent[4] = 200;
                l_arrPrintContent[5] = 1;
                m_objPrintContentArr[l_intIdx++].m_ObjPrintLineInfo = l_arrPrintContent;
            }
        }
        

        #endregion




        /// <summary>
        /// Entry read by clsPrintContext. It draws its optional bold title once, then gives out one
        /// line of its text per m_mthPrintNextLine call through a clsPrintRichTextContext, moving
        /// the shared Y by 25 per step.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            #region 本地变量
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; cleared on the first print and set again by
            /// m_mthReset.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 moves the text one row below the title; set from slot 5 of the info array.
            /// </summary>
            private int m_intContentAtNextLine = 1;
            #endregion

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("SimSun", 10.5f));
            }

            #region clsPrintInfoBase members
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // First call: the title goes at the current Y, then Y moves 25 for flag 1 and
                // another 25 when the line tool reports no lines. So, with empty text reporting no
                // lines, the signature entry takes 50 and the date heading 25.
                if (this.m_blnIsFirstPrint)
                {
                    Font l_fntFont = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(this.m_strTitle, l_fntFont, System.Drawing.Brushes.Black, this.m_intTitlePosX, p_intPosY);

                    this.m_blnIsFirstPrint = false;

                    if (this.m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // At most one text line per call, so the caller can test the page bottom after
                // each line.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(this.m_intContentWidth, this.m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // m_blnHaveMoreLine tells the context whether to call this entry again; it turns
                // false once the line tool has no lines left.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    this.m_blnHaveMoreLine = true;
                else
                {
                    this.m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Rewinds the entry so its title and all text lines print again on the next run.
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
                set
                {
                    // A null value is ignored and earlier settings are kept; slots 2 to 5 go
                    // through int.Parse of ToString, so each must be an integer or integer text.
                    if (value != null)
                    {
                        object[] l_arrPrintObject = (object[])value;

                        this.m_strTitle = l_arrPrintObject[1].ToString();
                        this.m_intTitlePosX = int.Parse(l_arrPrintObject[2].ToString());
                        this.m_intContentPosX = int.Parse(l_arrPrintObject[3].ToString());
                        this.m_intContentWidth = int.Parse(l_arrPrintObject[4].ToString());
                        this.m_intContentAtNextLine = int.Parse(l_arrPrintObject[5].ToString());
                        this.m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_arrPrintObject[0].ToString(), "");
                    }
                }
            }
            #endregion
        }
    }
}
