/*
 * Prints a child's laboratory check records as a framed page with a centred heading, the
 * resident's name, card number and code, and one block per check. m_mthSetPrintInfo stores the
 * resident and the record list, and m_mthInitPrintTool creates the fonts and pens.
 * m_mthInitPrintContent turns each record into two clsPrintContent regions, a bold date line and
 * the wrapped results, and hands them to a clsPrintContext. Each PrintPage event goes through
 * m_mthPrintPageSub, which redraws the header and pulls one line at a time from the context until
 * the page fills. m_intYPos, m_intPages and the context's progress carry over between pages and
 * are reset after the last one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 儿童实验室检查记录打印
    /// </summary>
    public class clsLaboratoryRecordsPrintTool : infPrintTool
    {
        #region info enum
        /// <summary>
        /// 打印起始参数
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// Layout coordinates in page units. The heading is drawn at TopY, and body text starts
            /// 75 below it, at 105.
            /// </summary>
            TopY = 30,
            /// <summary>
            /// Once the running Y position reaches 1090 while lines remain, the page ends and
            /// printing continues on the next page.
            /// </summary>
            BottomY = 1090,
            LeftX = 40,
            RightX = 787,
            /// <summary>
            /// Gap between the heading and the name row: 30 + 35 puts the name row at 65.
            /// </summary>
            RowStep = 35,
            /// <summary>
            /// Width equals RightX minus LeftX (787 - 40). It is used both to centre the heading
            /// and as the frame width.
            /// </summary>
            Width = 747,
            Height = 1010,
        }

        //总页数

        private int m_intPages = 1;

        //当前坐标
        private int m_intYPos = (int)enmRectangleInfo.TopY + 75;
        #endregion

        /// <summary>
        /// 区域信息
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// Wraps this region's content to m_intContentWidth and reports whether lines remain.
            /// Each region has its own instance, so each one tracks its own progress.
            /// </summary>
            jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;

            string m_strTitle;
            int m_intTitlePosX;
            int m_intContentPosX;
            int m_intContentWidth;

            /// <summary>
            /// Makes the bold title print only on the first call after construction or after
            /// m_mthReset.
            /// </summary>
            bool m_blnIsFirstPrint = true;

            /// <summary>
            /// A value of 1 adds a blank 25-unit row after the region's last content line. A value
            /// of 0, which the date regions use, adds none.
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
                    // The title is drawn at the current Y before any content, so a content line
                    // printed in the same call shares the title's row.
                    Font l_objBoldFont = new Font("SimSun", 10.5F,FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle,
                        l_objBoldFont, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // A title with no content still takes one 25-unit row. Otherwise the first
                    // content line's own advance covers it.
                    if (!this.m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY += 25;
                }

                // At most one wrapped line is printed per call, so the page loop can test the
                // bottom margin between lines.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    this.m_objPrintLineTool.m_mthPrintLine(m_intContentWidth,
                        m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // This flag tells clsPrintContext whether to call this region again or move on to
                // the next one.
                if (this.m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    // Example: a results region with two wrapped lines advances 25 on the first
                    // call and 25 + 25 on the second. That leaves a blank row before the next date
                    // title.
                    if (m_intContentAtNextLine == 1)
                        p_intPosY += 25;
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置
            /// </summary>
            public override void m_mthReset()
            {
                // Returns the region to its unprinted state and asks the rich-text tool to start
                // again from its first line, so the document can be printed again.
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
                        // width and 5 next-line flag. Numbers go through ToString and int.Parse,
                        // so either boxed ints or digit strings work. Every slot is read during
                        // this call, which is why the caller can overwrite one array for each
                        // region.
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
        /// Created in m_mthInitPrintTool and released in m_mthDisposePrintTools.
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
        /// 实验室检查纪录列表
        /// </summary>
        private List<jalmeDor.CommunitySystemVO.clsChildHealthLabCheck_VO> m_lsvChildHealthLabCheckedVO;

        /// <summary>
        /// Built in m_mthSetPrintValue. It walks the regions in array order, and its
        /// m_BlnHaveMoreLine drives the page loop.
        /// </summary>
        private clsPrintContext m_objPrintContext;
        #endregion

        #region 打印对象
        /// <summary>
        /// Holds two entries per check record: the even index is the date title and the odd index
        /// is the results text.
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        #endregion

        #region 初始化打印工具
        /// <summary>
        /// 初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            // Must run before any page is printed and before m_mthDisposePrintTools, since both
            // use these objects.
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
            // The record content must be a List of clsChildHealthLabCheck_VO; any other type
            // throws InvalidCastException here. A null passes the cast and is handled in
            // m_mthInitPrintContent.
            m_lsvChildHealthLabCheckedVO = (List<jalmeDor.CommunitySystemVO.clsChildHealthLabCheck_VO>)p_objCurrentRecordContent;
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
            // With a null or empty list, only a message is shown and no regions are built, so
            // m_objPrintContext is not created or replaced.
            if (m_lsvChildHealthLabCheckedVO == null || m_lsvChildHealthLabCheckedVO.Count <= 0)
            {
                MessageBox.Show("儿童尚没有实验室检查记录。", "提示", MessageBoxButtons.OK);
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
            // The header and frame are redrawn on every page before the body lines.
            m_mthPrintTitle(e);

            //打印 
            while (m_objPrintContext.m_BlnHaveMoreLine)
            {
                //打印记录单本部分
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);

                // The bottom test runs after each line and only breaks the page when lines remain.
                // If the final line crosses BottomY, the loop simply ends.
                if ((m_intYPos >= (int)enmRectangleInfo.BottomY) && m_objPrintContext.m_BlnHaveMoreLine == true)
                {
                    // Setting HasMorePages makes the print document raise PrintPage again.
                    // Returning here keeps the context's position and the incremented page number
                    // for that next call.
                    e.HasMorePages = true;
                    //在下方生成页码
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
                    m_intPages++;
                    // Resets the next page's body to start at 105, below its own header.
                    m_intYPos = ((int)(enmRectangleInfo.TopY)) + 75;
                    return;
                }
            }

            // On the last page, after its number is printed, the context, page counter and Y are
            // reset, so a later print starts at the first record on page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390f, 1115f);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = ((int)(enmRectangleInfo.TopY)) + 75;

        }

        /// <summary>
        /// 打印抬头和框架
        /// </summary>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intYTitlePos = (int)enmRectangleInfo.TopY;

            //标题
            SizeF l_objTitleSize = e.Graphics.MeasureString("儿童实验室检查记录", m_fotTitleFont);
            // Centring offset inside the frame. Example: a heading measuring 200 gives 747 / 2 =
            // 373 (integer division), 373 - 100 = 273, so it is drawn at x = 40 + 273 = 313.
            int intMaxTitleWidth = (int)((int)enmRectangleInfo.Width / 2 - l_objTitleSize.Width / 2);
            e.Graphics.DrawString("儿童实验室检查记录", m_fotTitleFont, m_slbBrush, (float)(enmRectangleInfo.LeftX + intMaxTitleWidth), (float)intYTitlePos);

            // The name row sits at 30 + 35 = 65. The card number starts at a fixed x of 270 on the
            // same row.
            intYTitlePos += (int)enmRectangleInfo.RowStep;

            //姓名
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, ((int)enmRectangleInfo.LeftX), (float)intYTitlePos);

            //诊疗卡号
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270f, (float)intYTitlePos);

            //编号
            SizeF l_objNoSize = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code so its text ends 20 units before RightX (787).
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush,
                (int)enmRectangleInfo.RightX - l_objNoSize.Width - 20f, (int)intYTitlePos);

            // The frame top is at 65 + 25 = 90, and its height of 1010 puts the bottom at 1100,
            // just below BottomY. Body text starts at 105, inside the frame.
            intYTitlePos += 25;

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
            // Two regions per record, handed to the context as one array in record order.
            m_objPrintContentArr = new clsPrintContent[2 * m_lsvChildHealthLabCheckedVO.Count];
            for (int intInde = 0; intInde < m_objPrintContentArr.Length; intInde++)
                m_objPrintContentArr[intInde] = new clsPrintContent();

            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);

            // One argument array is reused for every region, because the setter reads all its
            // slots at once.
            object[] loj = new object[6];
            string strPrintValue = string.Empty;
            int k = 0;
            for (int i = 0; i < m_lsvChildHealthLabCheckedVO.Count; i++)
            {
                System.Text.StringBuilder sbPrintValue = new System.Text.StringBuilder();
                jalmeDor.CommunitySystemVO.clsChildHealthLabCheck_VO objChildHealthLabCheck = m_lsvChildHealthLabCheckedVO[i];
                strPrintValue = string.Empty;

                // k points at 2i for the date region and then 2i+1 for the results region.
                k = i * 2;
                loj[0] = string.Empty;
                // Date region: title at x 50, empty content, flag 0. It prints as a single 25-unit
                // title row.
                loj[1] = "检查时间：" + objChildHealthLabCheck.m_strCHECKDATE_DAT;
                loj[2] = 50;
                loj[3] = 60;
                // A content X of 60 plus a width of 727 ends at RightX (787).
                loj[4] = 727;
                loj[5] = 0;
                m_objPrintContentArr[k++].m_ObjPrintLineInfo = loj;
               
                // Each result group is appended only when it has data, and groups after the first
                // start with "\n".
                if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strLIVER_VCHR))
                    sbPrintValue.Append("肝功能：" + objChildHealthLabCheck.m_strLIVER_VCHR);

                // The hepatitis B header appears only if at least one of the five markers has
                // text. Each present marker adds "label：value；".
                if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBSAG_VCHR)
                    || !string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBS_VCHR)
                    || !string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBEAG_VCHR)
                    || !string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBE_VCHR)
                    || !string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBC_VCHR))
                {
                    sbPrintValue.Append("\n乙肝两对半：");
                    if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBSAG_VCHR))
                        sbPrintValue.Append("HBsAg：" + objChildHealthLabCheck.m_strHBSAG_VCHR + "；");
                    if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBS_VCHR))
                        sbPrintValue.Append("抗-HBs：" + objChildHealthLabCheck.m_strHBS_VCHR + "；");
                    if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBEAG_VCHR))
                        sbPrintValue.Append("HBeAg：" + objChildHealthLabCheck.m_strHBEAG_VCHR + "；");
                    if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBE_VCHR))
                        sbPrintValue.Append("抗-HBe：" + objChildHealthLabCheck.m_strHBE_VCHR + "；");
                    if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strHBC_VCHR))
                        sbPrintValue.Append("抗-HBc：" + objChildHealthLabCheck.m_strHBC_VCHR + "；");
                }

                // Numeric results print only when above zero, so a zero or negative value is left
                // out.
                if(objChildHealthLabCheck.m_fltHEMATIN_INT>0
                    || objChildHealthLabCheck.m_dblALKAL_INT > 0)
                {
                    sbPrintValue.Append("\n");
                    if (objChildHealthLabCheck.m_fltHEMATIN_INT > 0)
                        sbPrintValue.Append("血红蛋白(血色素)：" + objChildHealthLabCheck.m_fltHEMATIN_INT.ToString() +"g/L；");
                    if (objChildHealthLabCheck.m_dblALKAL_INT > 0)
                        sbPrintValue.Append("骨碱性磷酸：" + objChildHealthLabCheck.m_dblALKAL_INT.ToString() +"U/L；");

                }


                // The trace-element group follows the same rule: the header is added if any of the
                // seven values is above zero, and then only those values are listed.
                if (objChildHealthLabCheck.m_dblPLUMBUM_INT > 0
                    || objChildHealthLabCheck.m_dblZINC_INT > 0
                    || objChildHealthLabCheck.m_dblIRON_INT > 0
                    || objChildHealthLabCheck.m_dblCOPPER_INT > 0
                    || objChildHealthLabCheck.m_dblAUTUNITE_INT > 0
                    || objChildHealthLabCheck.m_dblMANG_INT > 0
                    || objChildHealthLabCheck.m_dblSEL_INT > 0)
                {
                    sbPrintValue.Append("\n血微量元素：");
                    if (objChildHealthLabCheck.m_dblPLUMBUM_INT > 0)
                        sbPrintValue.Append("血铅：" + objChildHealthLabCheck.m_dblPLUMBUM_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblZINC_INT > 0)
                        sbPrintValue.Append("血锌：" + objChildHealthLabCheck.m_dblZINC_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblIRON_INT > 0)
                        sbPrintValue.Append("血铁：" + objChildHealthLabCheck.m_dblIRON_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblCOPPER_INT > 0)
                        sbPrintValue.Append("血铜：" + objChildHealthLabCheck.m_dblCOPPER_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblAUTUNITE_INT > 0)
                        sbPrintValue.Append("血钙：" + objChildHealthLabCheck.m_dblAUTUNITE_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblMANG_INT > 0)
                        sbPrintValue.Append("血锰：" + objChildHealthLabCheck.m_dblMANG_INT.ToString() + "；");
                    if (objChildHealthLabCheck.m_dblSEL_INT > 0)
                        sbPrintValue.Append("血硒：" + objChildHealthLabCheck.m_dblSEL_INT.ToString() + "；");
                }

                // The "other" text becomes its own last line when it is non-empty.
                if (!string.IsNullOrEmpty(objChildHealthLabCheck.m_strOTHER_VCHR))
                {
                    sbPrintValue.Append("\n");
                    sbPrintValue.Append("其他：" + objChildHealthLabCheck.m_strOTHER_VCHR);
                }
                // TrimStart drops the leading newline left when earlier groups are absent.
                // Example: a record with only hemoglobin 120 becomes "血红蛋白(血色素)：120g/L；" with no
                // blank first line.
                loj[0] = sbPrintValue.ToString().TrimStart('\n');
                loj[1] = string.Empty;
                loj[2] = 50;
                loj[3] = 60;
                loj[4] = 727;
                // Flag 1 leaves a blank row after the results, separating this record from the
                // next date line.
                loj[5] = 1;
                m_objPrintContentArr[k++].m_ObjPrintLineInfo = loj;
            }
        }
        #endregion
    }
}
