/*
 * Prints one postpartum 42-day check record as a framed form: a centred heading, the resident's
 * name and code, twelve labelled fields and the visiting doctor. m_mthSetPrintInfo stores the
 * resident and the record, and m_mthInitPrintTool creates the fonts and pens.
 * m_mthInitPrintContent fills thirteen clsPrintContent regions in a fixed order and wraps them in
 * a clsPrintContext. Each PrintPage event runs m_mthPrintPageSub, which redraws the header and
 * prints region lines until the page bottom. It keeps the Y position, page number and context
 * progress between pages and resets them after the last page. Coded values, such as 1 for normal
 * and 2 for abnormal, are turned into text while the regions are filled.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public class clsPostpartum42InterviewRecordPrintTool : infPrintTool
    {

        #region info enum
        /// <summary>
        /// 打印起始参数
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Layout coordinates in page units. The heading is at TopY, and body text starts 90
            /// below it, at 120.
            /// </summary>
            TopY = 30,
            /// <summary>
            /// When the running Y reaches 1090 with lines still to print, the page ends and
            /// printing continues on a new page.
            /// </summary>
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Doubled in the header, this places the name row at 30 + 50 = 80.
            /// </summary>
            RowStep = 25,
            Width = 747,
            Height = 1010,
        }

        //总页数

        private int m_intPages = 1;

        //当前坐标
        private int m_intYPos = (int)enmRectangleInfo.TopY + 90;
        #endregion

        /// <summary>
        /// 区域信息
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Wraps this region's content to m_intContentWidth and reports whether more lines
            /// remain. Each region keeps its own progress.
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;

            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;

            /// <summary>
            /// Ensures the bold label is drawn only once per print run, until m_mthReset.
            /// </summary>
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// A value of 1 puts the content on the row below the title. A value of 0, used by
            /// every region in this form, prints the content beside the title on the same row.
            /// </summary>
            int m_intContentAtNextLine = 1;

            /// <summary>
            /// 区域信息
            /// </summary>
            public clsPrintContent()
            {
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }

            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //第一次打印时候
                if (m_blnIsFirstPrint == true)
                {
                    // The label is drawn at the current Y. With flag 0, the first content line is
                    // drawn at that same Y at m_intContentPosX.
                    Font l_objBoldFont = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle,
                        l_objBoldFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // Example: with flag 1 and one content line, the title is at Y, the content at
                    // Y + 25, and the region ends at Y + 50. With flag 0, both are at Y and the
                    // region ends at Y + 25.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    // A label with no content lines still advances one 25-unit row, so empty
                    // fields keep their own line.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // At most one wrapped line per call, so the page loop can check the bottom margin
                // between lines.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(m_intContentWidth,
                        m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // No trailing gap is added when content runs out, so consecutive fields sit on
                // 25-unit rows.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {

                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                // Returns the region to its unprinted state and restarts the rich-text tool from
                // its first line, so the form can be printed again.
                this.m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                this.m_objPrintLineTool.m_mthRestartPrint();
            }


            /// <summary>
            /// 打印信息
            /// |0 内容|1 标题|2 标题x|3 内容X|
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
                        // Array slots are 0 content, 1 title, 2 title X, 3 content X, 4 content
                        // width and 5 next-line flag. Numbers pass through ToString and int.Parse.
                        // All slots are read during this call, so the caller may overwrite the
                        // array afterwards.
                        object[] l_LsvObj = (object[])value;
                        m_strTitle = l_LsvObj[1].ToString();
                        m_intTitlePosX = int.Parse(l_LsvObj[2].ToString());
                        m_intContentPosX = int.Parse(l_LsvObj[3].ToString());
                        m_intContentWidth = int.Parse(l_LsvObj[4].ToString());
                            this.m_intContentAtNextLine = int.Parse(l_LsvObj[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(l_LsvObj[0].ToString(), "");
                    }
                }
            }
        }


        #region 打印字体
        /// <summary>
        /// Created by m_mthInitPrintTool and disposed by m_mthDisposePrintTools.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        #endregion

        #region 打印笔
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;
        #endregion

        #region 变量定义
        /// <summary>
        /// 当前居民
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 摘要 
        /// </summary>
        private jalmeDor.CommunitySystemVO.clsPostpartuminterview42GB_VO m_objCurrentRecordContent;
        /// <summary>
        /// Built in m_mthSetPrintValue. Its m_BlnHaveMoreLine drives the page loop.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        #endregion

        #region 打印对象
        /// <summary>
        /// Thirteen regions, one per printed field, in print order.
        /// </summary>
        clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region 初始化打印工具
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Must run before printing and before m_mthDisposePrintTools, which use these objects.
            m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1f);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        #endregion

        #region 设置打印信息
        /// <summary>
        /// 设置打印环境
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The record content must be a clsPostpartuminterview42GB_VO; any other type throws
            // InvalidCastException here.
            m_objCurrentRecordContent = (jalmeDor.CommunitySystemVO.clsPostpartuminterview42GB_VO)p_objCurrentRecordContent;
        }
        #endregion

        #region 实际输出内容设置
        /// <summary>
        /// 外部设置打印的信息
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }
        /// <summary>
        /// 内部设置打印信息
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only the resident is checked before the regions are built. When it is null, a
            // message is shown and m_objPrintContext is left unchanged.
            if (m_objCurrentInhabitantVO == null )
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            }
            else
            {
                this.m_mthSetPrintValue();
            }
        }
        #endregion

        #region 获取输出信息
        /// <summary>
        /// 获取输出信息
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }
        #endregion

        #region 注销打印工具
        /// <summary>
        /// 注销打印工具
        /// </summary>
        ///
        public void m_mthDisposePrintTools(object p_objArg)
        {
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        #endregion

        #region 开始打印
        /// <summary>
        /// 开始打印
        /// </summary>
        ///
        public void m_mthBeginPrint(object p_objPrintArg)
        {
        }
        #endregion

        #region 打印每一页
        /// <summary>
        /// 打印每一页 
        /// </summary>
        /// <param name="p_objPrintArg">打印参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs of a PrintPage event.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        #endregion

        #region 打印结束
        /// <summary>
        /// 打印结束
        /// </summary>
        ///
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion	

        #region 子函数

        /// <summary>
        /// 打印子函数，记录打印状态
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            // The header and frame are redrawn on every page.
            m_mthPrintTitle(e);

            //打印 
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                //打印记录单本部分
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // The test runs after each printed line and breaks the page only when lines
                // remain. A final line past BottomY just ends the loop.
                if ((m_intYPos >= (int)enmRectangleInfo.BottomY) && m_objPrintContext.m_BlnHaveMoreLine == true)
                {
                    // HasMorePages makes the print document raise PrintPage again. Returning keeps
                    // the context's position for that call.
                    e.HasMorePages = true;
                    //在下方生成页码
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
                    m_intPages++;
                    // The next page's body starts at 120, below its own header.
                    m_intYPos = ((int)(enmRectangleInfo.TopY)) + 90;
                    return;
                }
            }

            // On the last page the number is printed, then the context, page counter and Y are
            // reset, so a later print starts again from the first field on page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = ((int)(enmRectangleInfo.TopY)) + 90;

        }


        /// <summary>
        /// 打印抬头和框架
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intYTitlePos = (int)enmRectangleInfo.TopY;

            //标题
            SizeF l_objTitleSize = e.Graphics.MeasureString("产后42天健康检查记录表", m_fotTitleFont);
            // Centres the heading in the frame. Example: a heading 250 wide gives 747 / 2 = 373
            // (integer), 373 - 125 = 248, so it is drawn at x = 40 + 248 = 288.
            int intMaxTitleWidth = (int)((int)enmRectangleInfo.Width / 2 - l_objTitleSize.Width / 2);
            e.Graphics.DrawString("产后42天健康检查记录表", m_fotTitleFont, m_slbBrush, (float)(enmRectangleInfo.LeftX + intMaxTitleWidth), (float)intYTitlePos);

            intYTitlePos += (int)enmRectangleInfo.RowStep*2;

            //姓名
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, ((int)enmRectangleInfo.LeftX), (float)intYTitlePos);

            //编号
            SizeF l_objNoSize = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code so its text ends 20 units before RightX (787).
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush,
                (int)enmRectangleInfo.RightX - l_objNoSize.Width - 20f, (int)intYTitlePos);

            // The frame top is at 80 + 20 = 100, and its height of 1010 puts the bottom at 1110.
            // Body text begins at 120, inside it.
            intYTitlePos += 20;

            #region 画边框

            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(
               (int)enmRectangleInfo.LeftX, intYTitlePos, (int)enmRectangleInfo.Width, (int)enmRectangleInfo.Height));

            #endregion
        }

        /// <summary>
        /// 设置打印值
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // The thirteen regions are created before any is filled, because the context is built
            // from them first.
            m_objPrintContentArr = new clsPrintContent[13];
            for (int intInde = 0; intInde < m_objPrintContentArr.Length; intInde++)
                m_objPrintContentArr[intInde] = new clsPrintContent();

            // The context receives the regions as clsPrintInfoBase in index order, and that order
            // is the printed field order.
            m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[]{
            m_objPrintContentArr[0],
            m_objPrintContentArr[1],
            m_objPrintContentArr[2],
            m_objPrintContentArr[3],
            m_objPrintContentArr[4],
            m_objPrintContentArr[5],
            m_objPrintContentArr[6],
            m_objPrintContentArr[7],
            m_objPrintContentArr[8],
            m_objPrintContentArr[9],
            m_objPrintContentArr[10],
            m_objPrintContentArr[11],
            m_objPrintContentArr[12]});

            // One argument array is reused for every field, because the setter reads all slots at
            // once.
            object[] loj=new object[6];
            string strPrintValue = string.Empty;

            //随访日期
            loj[0] = m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
            // The visit date is formatted with a four-digit year and two-digit month and day, each
            // followed by its Chinese unit character.
            loj[1] = "随访日期：";
            loj[2] = 50;
            // A content X of 130 plus a width of 657 ends at RightX (787). The longer labels below
            // use 160 + 627 for the same right edge.
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = loj;

            //一般健康情况：
            loj[0] = m_objCurrentRecordContent.m_strYBJKZK_VCHR;
            loj[1] = "一般健康情况：";
            loj[2] = 50;
            loj[3] = 160;
            loj[4] = 627;
            loj[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = loj;

            //一般心理状况：
            loj[0] = m_objCurrentRecordContent.m_strYBXLZK_VCHR;
            loj[1] = "一般心理状况：";
            loj[2] = 50;
            loj[3] = 160;
            loj[4] = 627;
            loj[5] = 0;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = loj;

            //血压：
            loj[0] = m_objCurrentRecordContent.m_strXY_VCHR + "mmHg";
            // "mmHg" is always appended, so an empty reading prints only the unit.
            loj[1] = "血    压：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = loj;

            //乳房：
            if (m_objCurrentRecordContent.m_intRF_INT == 1)
                strPrintValue += "未见异常";
            else if (m_objCurrentRecordContent.m_intRF_INT == 2)//2-异常
            {
                // Breast code: 1 prints 未见异常. 2 prints the abnormality text, or the word 异常 when
                // that text is empty.
                strPrintValue += (m_objCurrentRecordContent.m_strRFYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strRFYC_VCHR);
            }
            // Any breast code other than 1 or 2 leaves the content empty, so only the label and
            // its blank row print.
            loj[0] = strPrintValue;
            loj[1] = "乳    房：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = loj;

            //恶露：
            strPrintValue = string.Empty;
            // strPrintValue is cleared before each coded field because the same variable carries
            // each field's text. Lochia uses the same 1/2 rule as breast.
            if (m_objCurrentRecordContent.m_intEL_INT == 1)
                strPrintValue += "未见异常";
            else if (m_objCurrentRecordContent.m_intEL_INT == 2)//2-异常
            {
                strPrintValue += (m_objCurrentRecordContent.m_strELYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strELYC_VCHR);
            }
            loj[0] = strPrintValue;
            loj[1] = "恶    露：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = loj;


            //子宫：
            strPrintValue = string.Empty;
            // Uterus follows the same 1/2 rule.
            if (m_objCurrentRecordContent.m_intZG_INT == 1)
                strPrintValue += "未见异常";
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)//2-异常
            {
                strPrintValue += (m_objCurrentRecordContent.m_strZGYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strZGYC_VCHR);
            }
            loj[0] = strPrintValue;
            loj[1] = "子    宫：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = loj;

            //伤口：
            strPrintValue = string.Empty;
            // Wound follows the same 1/2 rule.
            if (m_objCurrentRecordContent.m_intSK_INT == 1)
                strPrintValue += "未见异常";
            else if (m_objCurrentRecordContent.m_intSK_INT == 2)//2-异常
            {
                strPrintValue += (m_objCurrentRecordContent.m_strSKYC_VCHR == string.Empty ? "异常" : m_objCurrentRecordContent.m_strSKYC_VCHR);
            }
            loj[0] = strPrintValue;
            loj[1] = "伤    口：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = loj;

            //其他："
            loj[0] = m_objCurrentRecordContent.m_strQT_VCHR == string.Empty ? "无" : m_objCurrentRecordContent.m_strQT_VCHR;
            // An empty "other" field prints 无 instead of leaving the label alone.
            loj[1] = "其    他：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = loj;

            //分类：
            strPrintValue = string.Empty;
            // Classification: 1 prints 已恢复. 2 prints the description, or 未恢复 when it is empty.
            if (m_objCurrentRecordContent.m_intFL_INT == 1)
                strPrintValue += "已恢复";
            else if (m_objCurrentRecordContent.m_intFL_INT == 2)//2-异常
            {
                strPrintValue += (m_objCurrentRecordContent.m_strFLYC_VCHR == string.Empty ? "未恢复" : m_objCurrentRecordContent.m_strFLYC_VCHR);
            }
            loj[0] = strPrintValue;
            loj[1] = "分    类：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = loj;

            //指导
            strPrintValue = string.Empty;
            // Guidance is a four-character flag string in which each '1' selects one item: sexual
            // health, contraception, exclusive breastfeeding for 6 months, and other. Example:
            // "1010" gives "性保健；纯母乳喂养6个月；".
            if (m_objCurrentRecordContent.m_strZD_VCHR.Length == 4)
            {
                if (m_objCurrentRecordContent.m_strZD_VCHR[0] == '1')
                    strPrintValue += "性保健；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[1] == '1')
                    strPrintValue += "避孕；";
                if (m_objCurrentRecordContent.m_strZD_VCHR[2] == '1')
                    strPrintValue += "纯母乳喂养6个月；";
                // The fourth flag prints the free-text guidance, or 其他 when that text is empty.
                if (m_objCurrentRecordContent.m_strZD_VCHR[3] == '1')
                    strPrintValue += (m_objCurrentRecordContent.m_strZDQT_VCHR == string.Empty ? "其他" : m_objCurrentRecordContent.m_strZDQT_VCHR);
            }
            // No selected item, or a flag string whose length is not four, prints 无.
            if (strPrintValue == string.Empty)
                strPrintValue = "无";
            loj[0] = strPrintValue;
            loj[1] = "指    导：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = loj;

            //处理：
            strPrintValue = string.Empty;

            // Handling: 1 prints 结案. 2 builds a referral line from the reason and the institution.
            if (m_objCurrentRecordContent.m_intCL_INT == 1)
                strPrintValue = "结案";
            else if (m_objCurrentRecordContent.m_intCL_INT == 2)//2-异常
            {
                // With neither reason nor institution filled in, only 转诊 is printed.
                if (m_objCurrentRecordContent.m_strZZYY_VCHR == string.Empty
                    && m_objCurrentRecordContent.m_strZZJG_VCHR == string.Empty)
                    strPrintValue = "转诊";
                else
                {
                    if (m_objCurrentRecordContent.m_strZZYY_VCHR != string.Empty)
                        strPrintValue = "转诊。原因：" + m_objCurrentRecordContent.m_strZZYY_VCHR;

                    if (m_objCurrentRecordContent.m_strZZJG_VCHR != string.Empty)
                    {
                        // Example: reason R and institution D give "转诊。原因：R；机构及科室：D". Institution
                        // D alone gives "转诊。机构及科室：D".
                        if (strPrintValue != string.Empty)
                            strPrintValue += "；机构及科室："
                                + m_objCurrentRecordContent.m_strZZJG_VCHR;
                        else
                            strPrintValue = "转诊。机构及科室："
                                + m_objCurrentRecordContent.m_strZZJG_VCHR;
                    }
                }
            }
            // Codes other than 1 and 2 leave the text empty, and it becomes 无.
            if (strPrintValue == string.Empty)
                strPrintValue = "无";

            loj[0] = strPrintValue;
            loj[1] = "处    理：";
            loj[2] = 50;
            loj[3] = 130;
            loj[4] = 657;
            loj[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = loj;


            loj[0] = m_objCurrentRecordContent.m_strINTERVIEWER_CHR;
            loj[1] = "随访医生：";
            // Doctor field: label at x 540, name at x 615, width 100, all on its own row after the
            // handling field.
            loj[2] = 540;
            loj[3] = 615;
            loj[4] = 100;
            loj[5] = 0;
            m_objPrintContentArr[12].m_ObjPrintLineInfo = loj;

            strPrintValue = null;

        }
        #endregion
    }
}
