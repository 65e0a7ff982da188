/*
 * Prints a two-way referral return slip or its counterfoil through the infPrintTool hooks. It
 * draws text at fixed coordinates from enmRectangleInfo onto the graphics surface of a
 * PrintPageEventArgs. Callers create the fonts, pen and brush with m_mthInitPrintTool, pass the
 * resident and the record with m_mthSetPrintInfo, and then call m_mthInitPrintContent, which
 * builds the six-section clsPrintContext the slip needs. Each m_mthPrintPage call draws one of two
 * things, chosen by m_intType: the single-page counterfoil, or the slip, whose body flows across
 * pages using a row position and page count kept in fields between calls. m_mthDisposePrintTools
 * releases the drawing objects afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    public class clsTransferDiagnosisInPrintTool : infPrintTool
    {
        /// <summary>
        /// These fonts, the pen and the brush stay null until m_mthInitPrintTool runs. Every
        /// drawing method and m_mthDisposePrintTools use them, so that call must come first.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        private string m_strAge = string.Empty;
        private int m_intType = 1;   //1:回转单，0：存根单
        //以下两个参数用来分页符
        private int m_intYPos = (int)enmRectangleInfo.TopY + 200;
        /// <summary>
        /// These are fields rather than locals because the slip body spans several PrintPage calls.
        /// m_intYPos starts at TopY + 200 = 230, below the header. Y goes back to 230 at each page
        /// break, and both values return to their start values when the slip finishes.
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// Set by m_mthSetPrintInfo and read by both the slip and the counterfoil drawing code and
        /// by m_mthSetPrintValue, so they must be assigned before printing.
        /// </summary>
        clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        clsTransferDiagnosisIn_VO m_objCurrentRecordContent;

        /// <summary>
        /// Built only by m_mthSetPrintValue. It holds the six clsPrintContent sections in print
        /// order and is asked for the next line on each step.
        /// </summary>
        clsPrintContext m_objPrintContext;
        clsPrintContent[] m_objPrintContentArr;

        #region 打印工具初始化

        /// <summary>
        /// 设置打印环境
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置默认值
            this.m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5f);
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前页面填写以后的居民信息</param>
        /// <param name="p_objCurrentRecordContent">当前页面填写以后的记录单信息</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent, string p_strAge, int p_intType)
        {
            // The record argument is cast directly, so any object other than a
            // clsTransferDiagnosisIn_VO throws InvalidCastException; null passes through.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsTransferDiagnosisIn_VO)p_objCurrentRecordContent;
            m_strAge = p_strAge;
            // Any value other than 1 selects the counterfoil in m_mthPrintPageSub.
            m_intType = p_intType;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objCurrentPatient">当前页面填写以后的居民信息</param>
        /// <param name="p_objCurrentRecordContent">当前页面填写以后的记录单信息</param>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // This overload leaves m_strAge and m_intType as they were. The type therefore stays 1
            // (return slip) and the age prints empty unless the four-argument overload ran
            // earlier.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objCurrentRecordContent = (clsTransferDiagnosisIn_VO)p_objCurrentRecordContent;
        }

        /// <summary>
        /// 设置打印内容
        /// </summary>
        /// <param name="p_objContent">当前打印记录内容数据，用于修改或查看打印</param>
        public void m_mthSetPrintContent(object p_objContent)
        { }

        /// <summary>
        /// 处理打印内容配置
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // With no resident, the section list is not rebuilt and m_objPrintContext keeps its
            // previous value, which is null on first use.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }

            m_mthSetPrintValue();
        }

        /// <summary>
        /// 获取处理后的打印内容
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        { return null; }

        /// <summary>
        /// 关闭，并清空所有将要打印的内容集合
        /// </summary>
        /// <param name="p_objArg"></param>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            // Each object is disposed without a null check, so this call must follow
            // m_mthInitPrintTool.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印，并执行所需的基础操作
        /// </summary>
        /// <param name="p_objPrintArg">PrintDocument类型的变量，用于初始化打印纸张</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }

        #endregion

        #region 打印操作


        /// <summary>
        /// 执行打印，打印一页
        /// </summary>
        /// <param name="p_objPrintArg">PrintPageEventArgs类型的变量，用于获取打印区域信息</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // Direct cast: the argument must be the PrintPageEventArgs from the PrintDocument's
            // PrintPage event.
            PrintPageEventArgs p_objPrintEvent = (PrintPageEventArgs)p_objPrintArg;

            m_mthPrintPageSub(p_objPrintEvent);
        }

        /// <summary>
        /// 结束打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(object p_objPrintArg)
        { }

        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // Type 1 prints the return slip, possibly over several pages. Any other value prints
            // the counterfoil on one page without setting HasMorePages.
            if (m_intType == 1)
            {
                #region 打印回转单

                // The header is drawn on every page of the slip, so continuation pages repeat it
                // above the resumed body.
                m_mthPrintTitle(e);

                //打印诊断意见，分页打印
                while (m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // Each call draws the next title or line of the current section and moves
                    // m_intYPos down in row steps.
                    m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                    // A page break happens only when Y has reached 1090 and lines remain. If the
                    // last line lands past the bottom, the loop ends normally and the slip
                    // finishes on this page.
                    if (m_intYPos >= (int)enmRectangleInfo.BottomY && m_objPrintContext.m_BlnHaveMoreLine)   //打印到换页位置时调用该方法换页
                    {
                        e.HasMorePages = true;
                        e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
                        m_intPages++;
                        //重置值
                        m_intYPos = (int)enmRectangleInfo.TopY + 200;
                        // Returning with HasMorePages set to true makes the print system call
                        // PrintPage again. The context keeps its position, so the next page
                        // resumes at the following line, at Y 230.
                        return;
                    }
                }

                // The page number is drawn at (390, 1115), below BottomY, on the final page as
                // well as on every broken page.
                e.Graphics.DrawString("第" + m_intPages.ToString() + "页", this.m_fotContentFont, this.m_slbBrush, 390, 1115);
                //重置值
                m_objPrintContext.m_mthReset();
                m_intPages = 1;
                m_intYPos = (int)enmRectangleInfo.TopY + 200;
                #endregion
            }
            else
            {
                #region 打印存根
                m_mthPrintCounterfoil(e);
                #endregion
            }
        }

        #endregion

        #region 自身执行方法

        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intPosY;
            intPosY = (int)enmRectangleInfo.TopY;
            // Centring example: if the title measures 200 wide, iSpac = 373 - 100 = 273, so the
            // title starts at x = 40 + 273 = 313.
            SizeF fSize = e.Graphics.MeasureString("双向转诊（回转）单", this.m_fotTitleFont);
            int iSpac;
            iSpac = (int)((int)enmRectangleInfo.Width / 2 - fSize.Width / 2);
            e.Graphics.DrawString("双向转诊（回转）单", this.m_fotTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + iSpac, intPosY);

            intPosY += 50;
            // Rows are 50 apart: the organisation name at Y 80, the patient sentence at 130 and
            // the diagnosis line at 180.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strORGANNAME_VCHR + ":", this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX, intPosY);

            intPosY += 50;
            e.Graphics.DrawString("现有患者____________________性别_______年龄____________因病情需要，现转回贵单位，请予以接诊。",
               this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intPosY);
            // Values are laid over the underscores of the printed sentence: a name box at x 120, a
            // sex box at 300 and an age box at 380. Each box is 30 high, starts 10 above the text
            // row and is centred vertically.
            RectangleF rectPrint = new RectangleF((int)enmRectangleInfo.LeftX + 80, intPosY - 10, 150, 30);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
            rectPrint.X = rectPrint.X + 180;
            rectPrint.Width = 60;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
            rectPrint.X = rectPrint.X + 80;
            rectPrint.Width = 100;
            e.Graphics.DrawString(m_strAge,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);

            intPosY += 50;
            e.Graphics.DrawString("诊断结果____________________________________________________________住院病案号_______________",
              this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intPosY);
            // The diagnosis box spans Y 125 to 195 with far line alignment. A one-line value sits
            // at the bottom, on the underscores at 180, and longer text grows upward into the
            // space above.
            rectPrint.X = 120;
            rectPrint.Width = 340;
            rectPrint.Y = intPosY - 55;
            rectPrint.Height = 70;
            format.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDJG_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);

            // The admission record number box starts at x 630, is 200 wide and shares the vertical
            // range of the diagnosis box.
            rectPrint.X = rectPrint.X + 510;
            rectPrint.Width = 200;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strZYBAH_VCHR,
              this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
        }

        /// <summary>
        /// 打印存根
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintCounterfoil(PrintPageEventArgs e)
        {
            int intPosY;
            intPosY = (int)enmRectangleInfo.TopY;
            // Uses the same centring as the slip header, applied to the longer counterfoil title.
            SizeF fSize = e.Graphics.MeasureString("双向转诊（回转）单  存根", this.m_fotTitleFont);
            int iSpac;
            iSpac = (int)((int)enmRectangleInfo.Width / 2 - fSize.Width / 2);
            e.Graphics.DrawString("双向转诊（回转）单  存根", this.m_fotTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + iSpac, intPosY);

            // Counterfoil rows: patient line at Y 105, address at 155, date and destination at
            // 205, doctor at 255 and print date at 290.
            intPosY += 75;
            e.Graphics.DrawString("患者姓名____________________性别_______年龄____________档案编号________________________",
               this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intPosY);
            // Value boxes sit at x 160 (name), 300 (sex), 380 (age) and 520 (record code), each
            // centred on the row at 105.
            RectangleF rectPrint = new RectangleF((int)enmRectangleInfo.LeftX + 120, intPosY - 10, 150, 30);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
            rectPrint.X = rectPrint.X + 140;
            rectPrint.Width = 60;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
            rectPrint.X = rectPrint.X + 80;
            rectPrint.Width = 100;
            e.Graphics.DrawString(m_strAge,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);
            rectPrint.X = rectPrint.X + 140;
            rectPrint.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);

            intPosY += 50;
            e.Graphics.DrawString("家庭地址_______________________________________________联系电话________________________",
              this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intPosY);
            // The address box runs from Y 100 to 170 and is bottom-aligned like the slip's
            // diagnosis box. The six address parts are joined with no separators.
            rectPrint.X = 120;
            rectPrint.Width = 340;
            rectPrint.Y = intPosY - 55;
            rectPrint.Height = 70;
            format.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strADDRESSPROVINCE_VCHR + m_objCurrentInhabitantVO.m_strADDRESSCITY_VCHR
                + m_objCurrentInhabitantVO.m_strADDRESSCOUNTY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSVILLAGE_VCHR
                + m_objCurrentInhabitantVO.m_strADDRESSHAMLET_VCHR + m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR,
                this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);

            // The phone box starts at x 520 and is 200 wide.
            rectPrint.X = rectPrint.X + 400;
            rectPrint.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR,
              this.m_fotSubTitleFont, this.m_slbBrush, rectPrint, format);

            intPosY += 50;
            e.Graphics.DrawString("于_____________________因病情需要，转回________________________________________________",
              this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 10, intPosY);
            // The record date and the organisation are drawn 5 above the row, at x 80 and 350, so
            // they sit on the underscores.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"),
             this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 40, intPosY - 5);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strORGANNAME_VCHR,
             this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 310, intPosY - 5);

            intPosY += 50;
            e.Graphics.DrawString("转诊医生:" + m_objCurrentRecordContent.m_strTRANSFERDOCTORNAME_VCHR, this.m_fotSubTitleFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 450, intPosY);

            intPosY += 35;
            // This is today's date at print time, not the record date.
            e.Graphics.DrawString(DateTime.Now.ToString("yyyy年MM月dd日"),
              this.m_fotContentFont, this.m_slbBrush, (int)enmRectangleInfo.LeftX + 530, intPosY);
        }
        #endregion

        /// <summary>
        /// 设置回转单中分行打印的内容
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Six sections in print order: examination results, treatment course and plan, doctor,
            // phone, second organisation name and referral date.
            m_objPrintContentArr = new clsPrintContent[6];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();

            // The context receives the same objects that are filled below, so the assignments made
            // after its construction still reach it.
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] {
                m_objPrintContentArr[0], m_objPrintContentArr[1], m_objPrintContentArr[2], m_objPrintContentArr[3], m_objPrintContentArr[4], m_objPrintContentArr[5],
            });

            // Each array follows the setter's order: content, title, title X, content X, content
            // width, and a flag where 1 starts the content on the row below the title. Wide
            // sections use x 50 and 80 with width 707. Footer sections put the title at 540 and
            // the content at 615 on the same row.
            m_objPrintContentArr[0].m_ObjPrintLineInfo = new object[] 
            { 
                m_objCurrentRecordContent.m_strZYJCJG_VCHR, "主要检查结果：" , 50, 80, 707, 1
            };

            m_objPrintContentArr[1].m_ObjPrintLineInfo = new object[] 
            { 
                m_objCurrentRecordContent.m_strZLJG_VCHR, "治疗经过、下一步治疗方案及康复建议：" , 50, 80, 707, 1
            };

            m_objPrintContentArr[2].m_ObjPrintLineInfo = new object[] 
            { 
                m_objCurrentRecordContent.m_strTRANSFERDOCTORNAME_VCHR, "转诊医生：" , 540, 615, 200, 0
            };

            m_objPrintContentArr[3].m_ObjPrintLineInfo = new object[] 
            { 
                m_objCurrentRecordContent.m_strLINKPHONENUMBER_VCHR, "联系电话：" , 540, 615, 200, 0
            };

            // Here the content is empty and the organisation name is the title. The name prints
            // bold at x 540, and the empty-content rule moves Y down one row.
            m_objPrintContentArr[4].m_ObjPrintLineInfo = new object[] 
            { 
                "",m_objCurrentRecordContent.m_strORGANNAME2_VCHR, 540, 540, 300, 0
            };

            m_objPrintContentArr[5].m_ObjPrintLineInfo = new object[] 
            { 
                m_objCurrentRecordContent.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), "转诊日期：" , 540, 615, 200, 0
            };
        }

        /// <summary>
        /// 带标题的分行打印内容
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// True until the title has been drawn; m_mthReset sets it back so a reprint draws the
            /// title again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private int m_intContentAtNextLine = 1;   //1:内容在标题下一行打印

            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Trace for a footer section with one content line at Y 900: the title prints at
                // (540, 900), and flag 0 keeps Y. The line then prints at (615, 900), Y becomes
                // 925, and m_blnHaveMoreLine becomes false.
                if (m_blnIsFirstPrint)
                {
                    Font fntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                    // A section with no content still moves down one row after its title, so the
                    // next section does not overlap it.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                }

                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += (int)enmRectangleInfo.RowStep;
                }

                // m_blnHaveMoreLine is the inherited flag the context reads to decide whether this
                // section is finished.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                    // Leaves one extra blank row after the treatment section, before the footer
                    // block.
                    if (m_strTitle.Contains("治疗经过"))
                        p_intPosY += (int)enmRectangleInfo.RowStep;
                }
            }

            /// <summary>
            /// Restores the first-print state and restarts the line tool so the same content can be
            /// printed again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 内容、标题、标题X坐标、内容X坐标、内容宽度、内容是否换行
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value leaves the previous settings unchanged.
                    if (value == null)
                        return;

                    // Values are read back through ToString and int.Parse, so boxed ints and
                    // numeric strings both work. Slot 0 must not be null, because ToString is
                    // called on it.
                    object[] objValues = (object[])value;
                    m_strTitle = objValues[1].ToString();
                    m_intTitlePosX = int.Parse(objValues[2].ToString());
                    m_intContentPosX = int.Parse(objValues[3].ToString());
                    m_intContentWidth = int.Parse(objValues[4].ToString());
                    m_intContentAtNextLine = int.Parse(objValues[5].ToString());
                    m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValues[0].ToString(), "");
                }
            }
        }

        /// <summary>
        /// Layout coordinates: RightX = LeftX + Width (40 + 747 = 787), BottomY is the page-break
        /// threshold and RowStep is the height of one printed line.
        /// </summary>
        public enum enmRectangleInfo
        {
            TopY = 30,
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            RowStep = 25,
            Width = 747,
            Height = 1010
        }
    }
}
