/*
 * Prints a stroke patient's follow-up record as a paged form through the printing interface it
 * implements. A caller passes the member, visit record and drug list through m_mthSetPrintInfo,
 * creates the fonts, pen and brush with m_mthInitPrintTool, then calls m_mthInitPrintContent. That
 * call turns the coded flag strings and numeric codes of the visit record into twelve labelled
 * text blocks, each held by a nested clsPrintContent, and chains them in a clsPrintContext. Each
 * page callback draws the header and box, then pulls lines from the context until none remain or
 * the Y position reaches the bottom limit, and in that case it asks for another page. The running
 * Y position and page counter belong to the tool and are reset after the last page, so the same
 * tool can print the record again.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Control;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 模块名：点击显示脑卒中（高血压型）病人随访记录表的详细信息
    /// 模块描述： 显示页面信息
    /// </summary>
    public class clsNCZVisitRecordPrintTool : infPrintTool
    {
        /// <summary>
        /// Page geometry in printer units. TopY plus three RowSteps (30 + 25×3 = 105) is where
        /// content starts, on the first page and on every later one. BottomY is the Y that triggers
        /// a page break. LeftX, Width and Height match the rectangle drawn in m_mthPrintTitle, and
        /// RightX (40 + 747 = 787) is its right edge, which the record number is aligned against.
        /// </summary>
        public enum enmRectangleInfo
        {
            /// <summary>
            /// 预留空白高度
            /// </summary>
            TopY = 30,
            /// <summary>
            /// 底部距离
            /// </summary>
            BottomY = 1090,
            /// <summary>
            /// 左边距
            /// </summary>
            LeftX = 40,
            /// <summary>
            /// 右边距
            /// </summary>
            RightX = 787,
            /// <summary>
            /// 后续行的距离
            /// </summary>
            RowStep = 25,
            /// <summary>
            /// 边框的宽度
            /// </summary>
            Width = 747,
            /// <summary>
            /// 边框的高度
            /// </summary>
            Height = 1010
        }

        /// <summary>
        /// 打印内容辅助类
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            /// <summary>
            /// 富文本打印工具
            /// </summary>
            private clsPrintRichTextContext m_objPrintLineTool;

            /// <summary>
            /// 第一行打印内容
            /// </summary>
            private string m_strTitle;

            /// <summary>
            /// 标题的X位置
            /// </summary>
            private int m_intTitlePosX;

            /// <summary>
            /// 内容开始打印的X位置
            /// </summary>
            private int m_intContentPosX;

            /// <summary>
            /// 内容开始打印的宽度
            /// </summary>
            private int m_intContentWidth;

            /// <summary>
            /// 是否是第一次打印
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// 是否是后续行
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent()
            {
                // Each block owns its own rich-text context in black 10.5-point text. It holds the
                // block's body and hands it out one line at a time; each line is drawn within the
                // width given at print time.
                m_objPrintLineTool = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 按行打印
            /// </summary>
            /// <param name="p_intPosY">起始Y坐标</param>
            /// <param name="p_objGrp">打印的时候用到的图形对象</param>
            /// <param name="p_fntNormalText">普通文字的字体</param>
            /// <returns></returns>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //第一次打印时先打印标签
                if (m_blnIsFirstPrint)
                {
                    // The label uses the same size as the body but in bold. This font is created
                    // on the first call of each pass over the block.
                    Font tempBoldFont = new Font("SimSun", 10.5f, FontStyle.Bold);

                    p_objGrp.DrawString(m_strTitle, tempBoldFont, Brushes.Black,
                        m_intTitlePosX, p_intPosY);

                    // Cleared so that later calls for this block skip the label. m_mthReset sets
                    // it again before the next print job.
                    m_blnIsFirstPrint = false;

                    // A flag of 1 starts the body on the row below the label, and a flag of 0
                    // (used by the doctor and date blocks) starts it on the label's row at the
                    // content X. Example: a label drawn at Y=105 with flag 1 puts the first body
                    // line at 130.
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY = p_intPosY + 25;
                        // Returning here, with more lines reported, ends the call after the label
                        // alone. The page loop then runs its bottom check before the first body
                        // line, so a page can break between a label and its body.
                        if (m_objPrintLineTool.m_BlnHaveNextLine())
                        {
                            m_blnHaveMoreLine = true;
                            return;
                        }
                    }
                    // Only an empty body gets here. Y still moves down a row so the next block
                    // does not overlap. With flag 1 and an empty body, Y moves 25 above and 25
                    // here, 50 in all. With flag 0 and an empty body it moves 25.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                    {
                        p_intPosY = p_intPosY + 25;
                    }
                }
                // Draws one line at the content X and moves down one RowStep. With flag 0, the
                // first line shares the label's Y, because Y has not moved yet on that path.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {

                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth,
                           m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + (int)enmRectangleInfo.RowStep;
                }

                //判断是否有更多的行要打印，以决定是不是要换新的页面
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    // The inherited flag reports whether this block still has lines after this
                    // call. The page loop reads it through the context.
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// 重置打印上下文状态
            /// </summary>
            public override void m_mthReset()
            {
                // Prepares the block for a new pass: the label is printed again, more lines are
                // assumed, and the rich-text context restarts from its first line.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// 打印辅助工具
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // The value must be an object array with this layout: [0] body text, [1]
                    // label, [2] label X, [3] content X, [4] content width, [5] next-line flag.
                    // Null is ignored and the earlier settings stay. Indexes 2 to 5 go through
                    // ToString and int.Parse, so boxed ints and numeric strings both work, and
                    // other text throws FormatException. All values are copied into fields at
                    // once, so the caller can refill the same array for the next block, as
                    // m_mthSetPrintValue does for the first three blocks.
                    if (value != null)
                    {
                        object[] tempObjs = (object[])value;
                        m_strTitle = tempObjs[1].ToString();
                        m_intTitlePosX = int.Parse(tempObjs[2].ToString());
                        m_intContentPosX = int.Parse(tempObjs[3].ToString());
                        m_intContentWidth = int.Parse(tempObjs[4].ToString());
                        m_intContentAtNextLine = int.Parse(tempObjs[5].ToString());

                        // The whole body text is loaded into the rich-text context in one call,
                        // with an empty string as the second argument. If element 0 is null,
                        // ToString throws NullReferenceException.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(tempObjs[0].ToString(), "");
                    }
                }
            }

        }

        /// <summary>
        /// 标题文体
        /// </summary>
        private Font m_fotTitleFont;

        /// <summary>
        /// 子标题文体
        /// </summary>
        private Font m_fotSubTitleFont;

        /// <summary>
        /// 内容字体
        /// </summary>
        private Font m_fotContentFont;

        /// <summary>
        /// 边框线条
        /// </summary>
        private Pen m_GridPen;

        /// <summary>
        /// 笔刷
        /// </summary>
        private SolidBrush m_slbBrush;

        /// <summary>
        /// 当前第几行
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// 当前第几页
        /// </summary>
        private int m_intPages = 1;

        /// <summary>
        /// Resident record, stored by both m_mthSetPrintInfo overloads.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;

        /// <summary>
        /// 当前打印的成员
        /// </summary>
        private clsChrInBasInfo m_objCurrentMember;

        /// <summary>
        /// Visit record whose flag strings and codes become the printed text. Only the
        /// four-argument m_mthSetPrintInfo sets it, and m_mthInitPrintContent builds nothing while
        /// it is null.
        /// </summary>
        private clsNCZVisitRecordVO m_objNCZVisitRecordVO;

        /// <summary>
        /// Drug rows for the medication block. Null prints "无", and an empty list gives an empty
        /// body.
        /// </summary>
        private List<clsVisitRecordDrugVO> m_ListRecord;

        /// <summary>
        /// 打印内容说明
        /// </summary>
        private clsPrintContext m_objPrintContext;

        /// <summary>
        /// 各项打印内容
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;

        #region infPrintTool 成员
        /// <summary>
        /// 设置打印的数据
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO">当前居民档案</param>
        /// <param name="p_objContent">当前打印的成员</param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, Object p_objContent)
        {
            // This overload sets only the resident and the member. The cast throws
            // InvalidCastException unless p_objContent is a clsChrInBasInfo. The visit record and
            // drug list keep whatever they held before.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_objCurrentMember = (clsChrInBasInfo)p_objContent;
        }

        /// <summary>
        /// 设置打印的数据
        /// </summary>
        /// <param name="p_objCurrentInhabitantVO"></param>
        /// <param name="p_objCurrentMember"></param>
        /// <param name="p_objNCZVisitRecordVO"></param>
        /// <param name="p_ListRecord"></param>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentInhabitantVO, clsChrInBasInfo p_objCurrentMember, clsNCZVisitRecordVO p_objNCZVisitRecordVO, List<clsVisitRecordDrugVO> p_ListRecord)
        {
            // Only stores references. The text is built later in m_mthInitPrintContent, so changes
            // made to these objects before that call show up on the printout.
            this.m_objCurrentInhabitantVO = p_objCurrentInhabitantVO;
            this.m_objCurrentMember = p_objCurrentMember;
            this.m_objNCZVisitRecordVO = p_objNCZVisitRecordVO;
            this.m_ListRecord = p_ListRecord;
        }

        /// <summary>
        /// 初始化打印的内容
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Without a visit record an information box is shown and the method returns. The
            // blocks and m_objPrintContext keep whatever they held before.
            if (this.m_objNCZVisitRecordVO == null)
            {
                MessageBox.Show("脑卒中患者的随访记录尚未初始化", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Builds all twelve blocks and a new context, which replaces any earlier one.
            this.m_mthSetPrintValue();
        }

        /// <summary>
        /// 设置打印的内容
        /// </summary>
        /// <param name="p_objPrintContent"></param>
        public void m_mthSetPrintContent(Object p_objPrintContent)
        {

        }

        /// <summary>
        /// 获取打印时间设置的打印数据
        /// </summary>
        /// <returns></returns>
        public Object m_objGetPrintInfo()
        {
            // No print-time data is kept, so null is always returned.
            return null;
        }

        /// <summary>
        /// 初始化打印的工具
        /// </summary>
        /// <param name="p_objArg">参数</param>
        public void m_mthInitPrintTool(Object p_objArg)
        {
            // Must run before any page is printed, because m_mthPrintPageSub and m_mthPrintTitle
            // use these fonts, this pen and this brush. Sizes: title 15 bold, header fields 12
            // bold, content 10.5 regular.
            this.m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5f);
            this.m_GridPen = new Pen(Color.Black, 1.0f);
            this.m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 释放打印工具
        /// </summary>
        /// <param name="p_objArg">参数</param>
        public void m_mthDisposePrintTools(Object p_objArg)
        {
            // Releases the objects made by m_mthInitPrintTool. It throws NullReferenceException if
            // that method has not run.
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }

        /// <summary>
        /// 开始打印
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthBeginPrint(Object p_objPrintArg)
        {

        }

        /// <summary>
        /// 打印每一页
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthPrintPage(Object p_objPrintArg)
        {
            // The argument must be a PrintPageEventArgs, or the cast throws InvalidCastException.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        /// <summary>
        /// 打印结束
        /// </summary>
        /// <param name="p_objPrintArg"></param>
        public void m_mthEndPrint(Object p_objPrintArg)
        {

        }
        #endregion

        #region "私有方法"
        /// <summary>
        /// 打印一页
        /// </summary>
        /// <param name="e">打印页面事件</param>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //打印每一页的头部
            this.m_mthPrintTitle(e);

            //打印内容
            while (this.m_objPrintContext.m_BlnHaveMoreLine)
            {
                //打印一个选项
                this.m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics,
                    m_fotContentFont);

                // The bottom test runs after each step, so it sees the position after the label
                // or after one content line. A new page is requested only
                // while lines remain; reaching 1090 with nothing left ends the job on this page
                // instead of adding a blank one.
                if (m_intYPos >= Convert.ToInt32(enmRectangleInfo.BottomY) &&
                    this.m_objPrintContext.m_BlnHaveMoreLine)
                {
                    // HasMorePages makes the print document call the page handler again. The page
                    // number goes at a fixed point just under the box, the counter moves on, and Y
                    // returns to the content start row. The context keeps its place, so the next
                    // page continues from the pending line.
                    e.HasMorePages = true;

                    //打印页数
                    e.Graphics.DrawString("第" + this.m_intPages.ToString() + "页",
                    this.m_fotContentFont, this.m_slbBrush, 390f, 1115f);

                    // The counter carries the page number from one callback to the next. The final
                    // page number is drawn after the loop.
                    this.m_intPages++;

                    // 30 + 25 × 3 = 105, the same start row as the field's initial value, which is
                    // just below the box top drawn at 100.
                    this.m_intYPos = Convert.ToInt32(enmRectangleInfo.TopY) +
                        Convert.ToInt32(enmRectangleInfo.RowStep) * 3;

                    // Returning leaves the loop in the middle of the content. The reset after the
                    // loop runs only on the last page.
                    return;
                }
            }

            //打印页数
            e.Graphics.DrawString("第" + this.m_intPages.ToString() + "页",
                this.m_fotContentFont, this.m_slbBrush, 390f, 1115f);

            //初始化打印状态
            this.m_objPrintContext.m_mthReset();

            // After the last page, the counter, the Y position and the context are all reset, so a
            // second print run of the same tool starts from page 1 and the first block.
            this.m_intPages = 1;

            this.m_intYPos = Convert.ToInt32(enmRectangleInfo.TopY) +
                Convert.ToInt32(enmRectangleInfo.RowStep) * 3;
        }

        /// <summary>
        /// 打印页头
        /// </summary>
        /// <param name="e">打印页面事件</param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            // The header and box are redrawn at the same positions on every page, so each page
            // starts at Y=30.
            int tempYPos = Convert.ToInt32(enmRectangleInfo.TopY);
            //打印标题,标题本身也是一个标签列，独立出来打印，不能统一
            SizeF tempTitleSize = e.Graphics.MeasureString("脑卒中患者随访记录", this.m_fotTitleFont);
            // The title X is 170 + 186 − width/4. Example: a title measuring 200 units wide gives
            // tempCenTSymX = 186 − 50 = 136, so it is drawn at X=306.
            int tempCenTSymX = (int)(186 - (tempTitleSize.Width / 4));

            e.Graphics.DrawString("脑卒中患者随访记录", this.m_fotTitleFont,
                this.m_slbBrush, 170 + tempCenTSymX, tempYPos);

            //Y距离递增
            tempYPos = tempYPos + Convert.ToInt32(enmRectangleInfo.RowStep) + 25;

            //打印姓名
            SizeF tempNameSize = e.Graphics.MeasureString("姓名：" + this.m_objCurrentMember.m_strInhabitantName, this.m_fotSubTitleFont);

            // The name, sex and birth date run left to right from X=40. Each X is built from the
            // measured widths of the fields before it plus 50-unit gaps.
            e.Graphics.DrawString("姓名：" + this.m_objCurrentMember.m_strInhabitantName,
                this.m_fotSubTitleFont, this.m_slbBrush, 40, tempYPos);

            //打印性别
            SizeF tempGenderSize = e.Graphics.MeasureString("性别：" + this.m_objCurrentMember.m_strSex,
                this.m_fotSubTitleFont);

            // The sex text starts 50 units after the end of the name. The birth date adds the sex
            // width and another 50, which leaves a 50-unit gap after the sex text as well.
            e.Graphics.DrawString("性别：" + this.m_objCurrentMember.m_strSex,
                this.m_fotSubTitleFont, this.m_slbBrush, 40 + tempNameSize.Width + 50, tempYPos);

            //打印生日
            e.Graphics.DrawString("出生日期：" + this.m_objCurrentMember.m_strBirthday,
                this.m_fotSubTitleFont, this.m_slbBrush, 40 + tempNameSize.Width + tempGenderSize.Width + 100, tempYPos);

            //打印档案号
            SizeF tempFileNoSize = e.Graphics.MeasureString("编号：" + this.m_objCurrentMember.m_strInhabitantID,
                this.m_fotSubTitleFont);

            // Right-aligned, so that the record number ends 20 units left of RightX (787).
            e.Graphics.DrawString("编号：" + this.m_objCurrentMember.m_strInhabitantID,
                this.m_fotSubTitleFont, this.m_slbBrush, Convert.ToInt32(enmRectangleInfo.RightX) - tempFileNoSize.Width - 20,
                tempYPos);

            //Y坐标递增
            tempYPos = tempYPos + Convert.ToInt32(enmRectangleInfo.RowStep) - 5;

            //打印表格的边框
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, tempYPos,
                747, 1010));
        }

        /// <summary>
        /// 初始化打印内容
        /// </summary>
        private void m_mthSetPrintValue()
        {
            // Twelve blocks are passed to the context in index order: symptoms, complications,
            // examination, medication, medicine taking, non-drug treatment, doctor advice,
            // suggested checks, referral, acceptance, doctor and date.
            m_objPrintContentArr = new clsPrintContent[12];
            for (int i = 0; i < m_objPrintContentArr.Length; i++)
                m_objPrintContentArr[i] = new clsPrintContent();
            //初始化打印辅助类
            this.m_objPrintContext = new clsPrintContext(new clsPrintInfoBase[] { m_objPrintContentArr[0], 
                m_objPrintContentArr[1], m_objPrintContentArr[2], m_objPrintContentArr[3], m_objPrintContentArr[4], 
            m_objPrintContentArr[5], m_objPrintContentArr[6], m_objPrintContentArr[7], m_objPrintContentArr[8],
            m_objPrintContentArr[9], m_objPrintContentArr[10], m_objPrintContentArr[11]});

            //设置打印数据
            Object[] tempObjs = new Object[6];
            #region 脑卒中症状
            // 0：无   非0：有
            // "STROKESYMPTOM_CHR"=>"安静或活动起病;头痛;头晕;恶心;恶心呕吐;烦躁;高热;血压升高;昏迷;偏瘫;偏盲;肢体麻木;吞咽困难;声嘶;症状其它"
            string tempStrLine = string.Empty;
            // Each character of the flag string stands for one item in the order of the list
            // above. All fifteen '0' means none. The string needs at least 15 characters or
            // indexing throws. Characters other than '0' and '1' add no text, so a string of only
            // such characters gives an empty body. Example: "010000000100000" builds "头痛，偏瘫，",
            // which is trimmed to "头痛，偏瘫".
            if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[0] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[1] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[2] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[3] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[4] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[5] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[6] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[7] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[8] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[9] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[10] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[11] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[12] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[13] == '0' &&
                m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[14] == '0')
            {
                tempStrLine += "无";
            }
            else
            {
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[0] == '1')
                {
                    tempStrLine += "安静或活动起病，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[1] == '1')
                {
                    tempStrLine += "头痛，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[2] == '1')
                {
                    tempStrLine += "头晕，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[3] == '1')
                {
                    tempStrLine += "恶心，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[4] == '1')
                {
                    tempStrLine += "恶心呕吐，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[5] == '1')
                {
                    tempStrLine += "烦躁，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[6] == '1')
                {
                    tempStrLine += "高热，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[7] == '1')
                {
                    tempStrLine += "血压升高，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[8] == '1')
                {
                    tempStrLine += "昏迷，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[9] == '1')
                {
                    tempStrLine += "偏瘫，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[10] == '1')
                {
                    tempStrLine += "偏盲，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[11] == '1')
                {
                    tempStrLine += "肢体麻木，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[12] == '1')
                {
                    tempStrLine += "吞咽困难，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[13] == '1')
                {
                    tempStrLine += "声嘶，";
                }
                if (m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_CHR[14] == '1')
                {
                    // The free-text other symptoms go on a new line after the listed items.
                    // Because the string then ends with that free text, the TrimEnd below removes
                    // only full-width commas at its very end.
                    tempStrLine += "\n" + "其他症状：" + m_objNCZVisitRecordVO.m_strSTROKESYMPTOM_VCHR;
                }
                tempStrLine = tempStrLine.TrimEnd('，');
            }
            // Blocks 0 to 9 share one layout: label at X=50, body at X=90, body width 747 − 50 =
            // 697, and flag 1, so the body starts on the row below the label.
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "症状：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            // The setter copies the values at once. That is why the same tempObjs array can be
            // refilled for the next two blocks.
            m_objPrintContentArr[0].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 并发症情况
            // 0：无   非0：有
            // "COMPLICATION_CHR"=>"颅内压升高;脑疝;呼吸循环衰竭;肺部感染;心肾功能不全"
            tempStrLine = string.Empty;
            // Five flag characters, tested like the symptoms. The string needs at least five
            // characters.
            if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[0] == '0' &&
                m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[1] == '0' &&
                m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[2] == '0' &&
                m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[3] == '0' &&
                m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[4] == '0')
            {
                tempStrLine += "无";
            }
            else
            {
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[0] == '1')
                {
                    tempStrLine += "颅内压升高，";
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[1] == '1')
                {
                    tempStrLine += "脑疝，";
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[2] == '1')
                {
                    tempStrLine += "呼吸循环衰竭，";
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[3] == '1')
                {
                    tempStrLine += "肺部感染，";
                }
                if (m_objNCZVisitRecordVO.m_strCOMPLICATION_CHR[4] == '1')
                {
                    tempStrLine += "心肾功能不全，";
                }
                tempStrLine = tempStrLine.TrimEnd('，');
            }
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "并发症：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 本次检查信息
            tempStrLine = string.Empty;
            // Vital signs print only for visit type 1 or 2, and any other type prints "无". Each
            // missing (null) reading is skipped. If all of them are null, the body is empty.
            // Example: SBP "130" and DBP "85" give "血压：130mmHg/85mmHg" followed by spaces, which
            // separate it from the pulse on the same line.
            if (m_objNCZVisitRecordVO.m_intVISITTYPE_INT == 1 ||
              m_objNCZVisitRecordVO.m_intVISITTYPE_INT == 2)
            {
                if (m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_SBP_VCHR != null &&
                 m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_DBP_VCHR != null)
                {
                    tempStrLine += "血压：" + m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_SBP_VCHR + "mmHg/" + m_objNCZVisitRecordVO.m_strSIGN_BLUTDRUCK_DBP_VCHR +
                        "mmHg     ";
                }
                if (m_objNCZVisitRecordVO.m_strSIGN_PULSTAR_VCHR != null)
                {
                    tempStrLine += "脉搏：" + m_objNCZVisitRecordVO.m_strSIGN_PULSTAR_VCHR + "次/分钟     ";
                }
                if (m_objNCZVisitRecordVO.m_strSIGN_BREATHE_VCHR != null)
                {
                    tempStrLine += "呼吸：" + m_objNCZVisitRecordVO.m_strSIGN_BREATHE_VCHR + "次/分钟";
                }
            }
            else
            {
                tempStrLine += "无";
            }
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "本次检查情况：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 用药情况
            tempStrLine = string.Empty;
            // Each drug takes two lines: a numbered name line, then dose, frequency and adverse
            // reaction. A reaction code of 1 prints "无", 2 prints "有", and any other code leaves
            // the reaction label with nothing after it.
            if (m_ListRecord != null)
            {
                for (int i = 0; i < m_ListRecord.Count; i++)
                {
                    tempStrLine += (i + 1) + "、用药名称：" + m_ListRecord[i].m_strdrugname_vchr + "\n";
                    tempStrLine += "每次剂量：" + m_ListRecord[i].m_strdrugdoseones_vchr + m_ListRecord[i].m_strdrupdoseunit_vchr + "       ";
                    tempStrLine += "每次服用次数：" + m_ListRecord[i].m_strdrupfrequency_vchr + "       ";
                    tempStrLine += "不良反应：";
                    if (m_ListRecord[i].m_intdrugreactions_int == 1)
                    {
                        tempStrLine += "无";
                    }
                    if (m_ListRecord[i].m_intdrugreactions_int == 2)
                    {
                        tempStrLine += "有";
                    }
                    tempStrLine += "\n";
                }
            }
            else
            {
                tempStrLine += "无";
            }
            // From here on, each block gets a fresh array. The shared array above works too, since
            // the setter copies its contents.
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "用药情况：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 服药情况
            tempStrLine = string.Empty;
            // Code 0 prints "无", and 1, 2 and 3 add their texts after the "服药情况：" prefix. Any
            // other non-zero code leaves only the prefix. For code 2 the reason string needs at
            // least six characters. Reason 5 adds its free text on a new line.
            if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR != 0)
            {
                
                tempStrLine += "服药情况：";
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 1)
                {
                    tempStrLine += "规则服药";
                }
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 2)
                {
                    tempStrLine += "不规则服药 \n不规则服药原因：";
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[0] == '1')
                    {
                        tempStrLine += "经济原因，";
                    }
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[1] == '1')
                    {
                        tempStrLine += "忘记，";
                    }
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[2] == '1')
                    {
                        tempStrLine += "不良反应，";
                    }
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[3] == '1')
                    {
                        tempStrLine += "配药不方便，";
                    }
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[4] == '1')
                    {
                        tempStrLine += "不需要药物治疗";
                    }
                    if (m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_CHR[5] == '1')
                    {
                        tempStrLine += "\n" + "其它：" + m_objNCZVisitRecordVO.m_strTAKEMEDICINE_REASON_VCHR;
                    }
                }
                if (m_objNCZVisitRecordVO.m_intTAKEMEDICINE_CHR == 3)
                {
                    tempStrLine += "不服药";
                }
            }
            else
            {
                tempStrLine += "无";
            }
            // The trim is applied to the whole body here, whatever the code. It removes the comma
            // left by the last chosen reason when the body ends with one.
            tempStrLine = tempStrLine.TrimEnd('，');
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "服药情况：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 非药物治疗情况
            tempStrLine = string.Empty;
            // Ten flag characters. When any of them is not '0', the body starts with the
            // "非药物治疗措施：" prefix, even if no item then matches.
            if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[0] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[1] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[2] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[3] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[4] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[5] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[6] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[7] == '0' &&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[8] == '0'&&
                m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[9] == '0')
            {
                tempStrLine += "无";
            }
            else
            {
                tempStrLine += "非药物治疗措施：";
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[0] == '1')
                {
                    tempStrLine += "限盐，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[1] == '1')
                {
                    tempStrLine += "戒烟酒，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[2] == '1')
                {
                    tempStrLine += "低脂饮食，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[3] == '1')
                {
                    tempStrLine += "减肥，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[4] == '1')
                {
                    tempStrLine += "适当运动，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[5] == '1')
                {
                    tempStrLine += "乐观情绪，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[6] == '1')
                {
                    tempStrLine += "肢体锻炼，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[7] == '1')
                {
                    tempStrLine += "预防再梗塞或出血，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[8] == '1')
                {
                    tempStrLine += "其它措施，";
                }
                if (m_objNCZVisitRecordVO.m_strNONDRUGTHERAPY_CHR[9] == '1')
                {
                    tempStrLine += "以上情况全无";
                }
                tempStrLine = tempStrLine.TrimEnd('，');
            }
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "非药物治疗情况：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 本次随访医师建议
            tempStrLine = string.Empty;
            // Three flag characters. They are joined with full-width commas, and the trailing one
            // is trimmed.
            if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[0]=='0'&&
                m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[1]=='0'&&
                m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[2]=='0')
            {
                tempStrLine += "无";
            }
            else
            {
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[0] == '1')
                {
                    tempStrLine += "药物治疗，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[1] == '1')
                {
                    tempStrLine += "膳食和体力活动，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHR[2] == '1')
                {
                    tempStrLine += "血压控制";
                }
                tempStrLine = tempStrLine.TrimEnd('，');
            }
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "本次随访医师建议：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 建议检查项目
            tempStrLine = string.Empty;
            // Six flag characters. Items are appended in index order, and the last comma is
            // removed by the trim below.
            if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[0] == '0' &&
               m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[1] == '0' &&
               m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[2] == '0' &&
               m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[3] == '0' &&
               m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[4] == '0' &&
               m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[5] == '0')
            {
                tempStrLine += "无";
            }
            else
            {
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[0] == '1')
                {
                    tempStrLine += "脑 CT，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[1] == '1')
                {
                    tempStrLine += "血脂，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[2] == '1')
                {
                    tempStrLine += "心脏彩超，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[3] == '1')
                {
                    tempStrLine += "动态心电图";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[4] == '1')
                {
                    tempStrLine += "肢体活动，";
                }
                if (m_objNCZVisitRecordVO.m_strDOCTORADVICE_CHECK_CHR[5] == '1')
                {
                    tempStrLine += "其他";
                }
                tempStrLine = tempStrLine.TrimEnd('，');
            }
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "建议检查项目：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 转诊
            tempStrLine = string.Empty;
            // Code 0 prints "无", 1 prints "否", and 2 prints "是" followed by reason and aim lines.
            // Any other non-zero code prints only the question. A null or empty reason or aim
            // string leaves its heading with no text after it. A non-empty one needs at least two
            // (reason) or six (aim) characters.
            if (m_objNCZVisitRecordVO.m_intREFERRALS_INT != 0)
            {
                tempStrLine = "是否需要转诊：";
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 1)
                {
                    tempStrLine += "否";
                }
                if (m_objNCZVisitRecordVO.m_intREFERRALS_INT == 2)
                {
                    tempStrLine += "是\n转诊原因：";
                    if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR))
                    {
                        if (m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR[0] == '1')
                        {
                            tempStrLine += "符合转诊条件";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSREASON_VCHR[1] == '1')
                        {
                            tempStrLine += "患者要求";
                        }
                    }
                    tempStrLine += "\n" + "转诊目的：";
                    if (!string.IsNullOrEmpty(m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR))
                    {
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[0] == '1')
                        {
                            tempStrLine += "明确诊断，";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[1] == '1')
                        {
                            tempStrLine += "疑难重症，";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[2] == '1')
                        {
                            tempStrLine += "调整治疗方案，";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[3] == '1')
                        {
                            tempStrLine += "化验检查，";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[4] == '1')
                        {
                            tempStrLine += "专科随访，";
                        }
                        if (m_objNCZVisitRecordVO.m_strREFERRALSAIM_CHR[5] == '1')
                        {
                            tempStrLine += "\n" + "其他：" + m_objNCZVisitRecordVO.m_strREFERRALSAIM_VCHR;
                        }
                        // The trim runs only when an aim string is present. With no aim string,
                        // the body ends with the aim heading itself.
                        tempStrLine = tempStrLine.TrimEnd('，');
                    }
                }
            }
            else
            {
                tempStrLine += "无";
            }
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "转诊：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 接收管理程度
            tempStrLine = string.Empty;
            // Code 0 prints "无" and 1 to 3 map to the three texts. Any other code gives an empty
            // body, so only the label and a blank row print.
            if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT != 0)
            {
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 1)
                {
                    tempStrLine += "完全接受";
                }
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 2)
                {
                    tempStrLine += "勉强接受";
                }
                if (m_objNCZVisitRecordVO.m_intACCEPTMANAGE_INT == 3)
                {
                    tempStrLine += "不接受";
                }
            }
            else
            {
                tempStrLine += "无";
            }
            tempObjs = new object[6];
            tempObjs[0] = tempStrLine;
            tempObjs[1] = "接收管理程度：";
            tempObjs[2] = 50;
            tempObjs[3] = 90;
            tempObjs[4] = (int)enmRectangleInfo.Width - 50;
            tempObjs[5] = 1;
            m_objPrintContentArr[9].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 随访医生
            // The doctor block takes the name as it stands: body at X=140, width 200, and flag 0,
            // so the name shares the label's row. A null name throws when the setter calls
            // ToString.
            tempObjs = new object[6];
           
            tempStrLine = string.Empty;
            tempObjs[0] = m_objNCZVisitRecordVO.m_strRECORDDOCNAME_VCHR;
            tempObjs[1] = "随访医生：";
            tempObjs[2] = 50;
            tempObjs[3] = 90+50;
            tempObjs[4] = 200;
            tempObjs[5] = 0;
            m_objPrintContentArr[10].m_ObjPrintLineInfo = tempObjs;
            #endregion

            #region 随访日期
            tempObjs = new object[6];

            tempStrLine = string.Empty;
            // The date is printed exactly as the string stored in the record. Like the doctor
            // block, it sits on the label's row with width 200, and a null value throws in the
            // setter.
            tempObjs[0] = m_objNCZVisitRecordVO.m_strRECORDDATE_DAT;
            tempObjs[1] = "随访日期：";
            tempObjs[2] = 50;
            tempObjs[3] = 90 + 50;
            tempObjs[4] = 200;
            tempObjs[5] = 0;
            m_objPrintContentArr[11].m_ObjPrintLineInfo = tempObjs;
            #endregion
        }

        #endregion
    }
}
