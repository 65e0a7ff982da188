/*
 * Prints a resident's child health check records as a paged document. Every page gets a centred
 * heading, a line with name, card number and resident code, and a frame. Each check then follows
 * as a date heading, one text block of the filled-in findings and a doctor's signature.
 * m_mthInitPrintTool creates the drawing objects, m_mthSetPrintInfo stores the resident and the
 * check list, and m_mthInitPrintContent turns the list into an array of nested clsPrintContent
 * entries wrapped in a clsPrintContext. Each page event draws lines from that context until the Y
 * limit, and after the last page the context and counters are reset so another run starts over.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem {
    /// <summary>
    /// 儿童健康检查记录打印工具
    /// </summary>
    public class clsHealthInspectionRecordsPrintTool : infPrintTool {
        /// <summary>
        /// 标题字体
        /// </summary>
        private Font m_fotTitleFont;
        /// <summary>
        /// 副标题字体
        /// </summary>
        private Font m_fotSubTitleFont;
        /// <summary>
        /// 正文字体
        /// </summary>
        private Font m_fotContentFont;
        /// <summary>
        /// 表格笔
        /// </summary>
        private Pen m_GridPen;
        /// <summary>
        /// 字体笔
        /// </summary>
        private SolidBrush m_slbBrush;
        /// <summary>
        /// 当前病人[病案]实体
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 儿童健康检查记录集合
        /// </summary>
        private clsSortableBindingList<clsChildHealthChecked_VO> m_lsvChildHealthCheckedVO;
        /// <summary>
        /// 全局上下文
        /// </summary>
        private clsPrintContext m_objPrintContext;
        /// <summary>
        /// 打印内容对象数组
        /// </summary>
        private clsPrintContent[] m_objPrintContentArr;
        /// <summary>
        /// 【接口方法】:
        ///    初始化打印工具
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg) {
            // These drawing objects live for the whole print run and are released only in
            // m_mthDisposePrintTools, so this must run before any page is drawn or before
            // disposal.
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1);
            m_slbBrush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// 【接口方法】:
        ///    设置打印资料
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent) {
            // The resident is read on every page by m_mthPrintTitle. The check list is read only
            // when m_mthInitPrintContent builds the content array, so changing it afterwards has
            // no effect until that runs again.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The cast requires a clsSortableBindingList of clsChildHealthChecked_VO. A null
            // argument passes and is caught by the empty check in m_mthInitPrintContent. Any other
            // type throws InvalidCastException.
            m_lsvChildHealthCheckedVO = (clsSortableBindingList<clsChildHealthChecked_VO>)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 【接口方法】:
        ///    设置打印所需的源值
        /// </summary>
        public void m_mthSetPrintContent(object p_objContent) {
        }
        /// <summary>
        /// 【接口方法】:
        ///    初始化打印存储字段
        /// </summary>
        public void m_mthInitPrintContent() {
            // With a missing or empty list only a notice box appears and no new print context is
            // built, so m_mthPrintPage depends on this call having succeeded first.
            if ((m_lsvChildHealthCheckedVO == null) || (m_lsvChildHealthCheckedVO.Count <= 0)) {
                MessageBox.Show("儿童尚没有健康检查记录。", "提示", MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
        }
        /// <summary>
        /// 【接口方法】:
        ///    取得已经设置的打印内容数据
        /// </summary>
        public object m_objGetPrintInfo() {
            // This tool hands no content back; the prepared entries stay inside m_objPrintContext.
            return null;
        }
        /// <summary>
        /// 【接口方法】:
        ///    释放打印资源
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg) {
            // Expects m_mthInitPrintTool to have created these objects. Every page uses them, so
            // this belongs after the last page has been drawn.
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }
        /// <summary>
        /// 【接口方法】:
        ///    启动打印工作
        /// </summary>
        public void m_mthBeginPrint(object p_objPrintArg) {
        }
        /// <summary>
        /// 【接口方法】:
        ///    打印界面, 要完成某一页的画图工作
        /// </summary>
        public void m_mthPrintPage(object p_objPrintArg) {
            // The argument must be the PrintPageEventArgs of a page event; any other object makes
            // the cast throw.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        /// <summary>
        /// 【接口方法】:
        ///    提供打印状态
        /// </summary>
        public void m_mthEndPrint(object p_objPrintArg) {
        }
        /// <summary>
        /// 用于打印到第几页(按页来算)
        /// </summary>
        private int m_intPages = 1;
        /// <summary>
        /// 打印到Y轴的位置
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// 打一页
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e) {
            // The heading and frame are redrawn on every page, and body lines start at m_intYPos,
            // which is 105 at the start of each page.
            m_mthPrintTitle(e);
            // m_intYPos carries the running Y between calls to the context and survives the early
            // return, so the next page continues where this one stopped.
            while (m_objPrintContext.m_BlnHaveMoreLine) {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // A page breaks only when Y has reached 1090 and lines remain. Starting at 105
                // with 25-unit steps, the 40th step gives 1105, the first value at or past 1090.
                // If nothing remains, the loop ends and this page is the last.
                if (m_intYPos >= 1090 && m_objPrintContext.m_BlnHaveMoreLine) {
                    // Setting HasMorePages makes the print system raise the page event again,
                    // which resumes from the context's current entry at Y 105 under a fresh
                    // heading.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }
            // On the last page the number is drawn, then the context, page counter and Y go back
            // to their start values, so a later print run begins from the first entry on page 1.
            e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
            m_objPrintContext.m_mthReset();
            m_intPages = 1;
            m_intYPos = 105;
        }
        /// <summary>
        /// 打印标题
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e) {
            const int intY = (int)enmRectangleInfo.TopY;
            SizeF szfTitleFontSizeF = e.Graphics.MeasureString("儿童健康检查记录", m_fotTitleFont);
            // 373 is half the frame width of 747, rounded down, so drawing at 40 + intX centres
            // the heading near X 413. A heading 150 units wide gives intX 298 and spans X 338 to
            // 488.
            int intX = (int)(373.0f - (szfTitleFontSizeF.Width / 2));
            e.Graphics.DrawString("儿童健康检查记录", m_fotTitleFont, m_slbBrush, 40 + intX, intY);

            const int intNextY = intY + 35;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intNextY);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, intNextY);
            // The resident code is measured so that it can be right-aligned to end at X 767, 20
            // units inside the frame's right edge at 787.
            SizeF szfSizeF = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - szfSizeF.Width - 20, intNextY);
            // The frame starts 25 below the name line at Y 90 and measures 747 by 1010, so it runs
            // to Y 1100. The page number at Y 1115 falls below it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intNextY + 25, 747, 1010));//画外框
        }
        /// <summary>
        /// 设置内容的打印
        /// </summary>
        private void m_mthSetPrintValue() {
            // Each check uses three entries: date heading, findings block and signature. Two
            // checks give six entries, and the second check uses slots 3, 4 and 5.
            m_objPrintContentArr = new clsPrintContent[3 * m_lsvChildHealthCheckedVO.Count];
            // Every slot is filled before the context is created over the array, and the loop
            // below only sets their values.
            for (int intInitCount = 0; intInitCount < m_objPrintContentArr.Length; intInitCount++) m_objPrintContentArr[intInitCount] = new clsPrintContent();
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);
            // One object[] is reused for every entry. This works because the clsPrintContent
            // setter copies its six values into fields at assignment time. Layout: [0] body text,
            // [1] heading text, [2] heading X, [3] body X, [4] body width, [5] a flag that adds a
            // 25-unit step after the heading.
            object[] objValue = new object[6];
            string strText = string.Empty;
            int intCount = 0;
            for (int intColCount = 0; intColCount < m_lsvChildHealthCheckedVO.Count; intColCount++) {
                System.Text.StringBuilder psbText = new System.Text.StringBuilder();
                clsChildHealthChecked_VO objVO = m_lsvChildHealthCheckedVO[intColCount];
                strText = string.Empty;
                // Base slot for this check; intCount then moves up by one for each of the three
                // entries.
                intCount = intColCount * 3;
                objValue[0] = string.Empty;
                // Date heading entry: it has no body text and its heading is at X 50. With flag 0,
                // its only Y step is the 25 added because the body is empty.
                objValue[1] = "检查时间：" + objVO.M_dtCheckedDate_dat.ToString("yyyy年MM月dd日");
                objValue[2] = 50;
                objValue[3] = 60;
                objValue[4] = 727;
                objValue[5] = 0;
                m_objPrintContentArr[intCount++].m_ObjPrintLineInfo = objValue;
                // The findings start with the age, and each further item is prefixed with "；".
                // Numeric measurements are added only when above zero and text items only when
                // non-empty, so zero or empty items are left out.
                psbText.Append("检查年龄：" + objVO.m_strCheckedAge);
                if (objVO.m_dblAvoirdupois_int > 0) psbText.Append("；体重" + objVO.m_dblAvoirdupois_int.ToString() + "Kg");
                if (!string.IsNullOrEmpty(objVO.m_strAvoirdupoisGraded)) psbText.Append("；体重评价：" + objVO.m_strAvoirdupoisGraded);
                if (!string.IsNullOrEmpty(objVO.m_strWeightContrast_chr)) psbText.Append("；体重对比：" + objVO.m_strWeightContrast_chr);
                if (objVO.m_intStature_int > 0) psbText.Append("；身高" + objVO.m_intStature_int.ToString() + "cm");
                if (!string.IsNullOrEmpty(objVO.m_strStatureGraded)) psbText.Append("；身高评价：" + objVO.m_strStatureGraded);
                if (objVO.m_intSeatHigh_int > 0) psbText.Append("；坐高：" + objVO.m_intSeatHigh_int.ToString() + "cm");
                if (objVO.m_intHeadSize_int > 0) psbText.Append("；头围：" + objVO.m_intHeadSize_int.ToString() + "cm");
                if (objVO.m_intChestSize_int > 0) psbText.Append("；胸围：" + objVO.m_intChestSize_int.ToString() + "cm");
                if (!string.IsNullOrEmpty(objVO.m_strNutrition_vchr)) psbText.Append("；营养：" + objVO.m_strNutrition_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strSkin_vchr)) psbText.Append("；皮肤：" + objVO.m_strSkin_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strLYMPH_VCHR)) psbText.Append("；淋巴结：" + objVO.m_strLYMPH_VCHR);
                if (!string.IsNullOrEmpty(objVO.m_strHead_vchr)) psbText.Append("；头颅：" + objVO.m_strHead_vchr);
                if (objVO.m_dblLeftEye_int > 0) psbText.Append("；左眼视力：" + objVO.m_dblLeftEye_int.ToString());
                if (objVO.m_dblRightEye_int > 0) psbText.Append("；右眼视力：" + objVO.m_dblRightEye_int.ToString());
                if (!string.IsNullOrEmpty(objVO.m_strLeftEar_vchr)) psbText.Append("；左耳听力：" + objVO.m_strLeftEar_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strRightEar_vchr)) psbText.Append("；右耳听力：" + objVO.m_strRightEar_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strNose_vchr)) psbText.Append("；鼻：" + objVO.m_strNose_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strPharynx_vchr)) psbText.Append("；咽：" + objVO.m_strPharynx_vchr);
                if (objVO.m_intToothCount_int > 0) psbText.Append("；牙：" + objVO.m_intToothCount_int.ToString() + "颗");
                if (objVO.m_intCaries_int > 0) psbText.Append("；龋齿：" + objVO.m_intCaries_int.ToString() + "颗");
                if (!string.IsNullOrEmpty(objVO.m_strTonsil_vchr)) psbText.Append("；扁桃体：" + objVO.m_strTonsil_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strChest_vchr)) psbText.Append("；胸部：" + objVO.m_strChest_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strHeart_vchr)) psbText.Append("；心：" + objVO.m_strHeart_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strLung_vchr)) psbText.Append("；肺：" + objVO.m_strLung_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strSinkFattiness_vchr)) psbText.Append("；腹部：" + objVO.m_strSinkFattiness_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strLiver_vchr)) psbText.Append("；肝：" + objVO.m_strLiver_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strSpleen_vchr)) psbText.Append("；脾：" + objVO.m_strSpleen_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strGenitalia_vchr)) psbText.Append("；生殖器：" + objVO.m_strGenitalia_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strLanguage_vchr)) psbText.Append("；语言发育：" + objVO.m_strLanguage_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strAction_vchr)) psbText.Append("；动作发育：" + objVO.m_strAction_vchr);
                if (!string.IsNullOrEmpty(objVO.m_strOther_vchr)) psbText.Append("；其他：" + objVO.m_strOther_vchr);
                if (objVO.m_dblAlkal_int > 0) psbText.Append("；骨碱性磷酸：" + objVO.m_dblAlkal_int.ToString() + "U/L");
                if (objVO.m_dblHematin_int > 0) psbText.Append("；血色素：" + objVO.m_dblHematin_int.ToString() + "g/L");
                // The feeding value is a three-character flag string. A 'T' at position 0, 1 or 2
                // adds breast, formula or complementary feeding. It is shown only when the string
                // has exactly three characters and at least one 'T'. Example: 'T', another
                // character, 'T' gives 母乳喂养、辅食喂养 once TrimEnd removes the trailing 、.
                if (objVO.m_strFeed_chr.Length == 3) {
                    if (objVO.m_strFeed_chr.Contains("T")) {
                        string strFeedValue = "；喂养情况：";
                        if (objVO.m_strFeed_chr[0] == 'T') strFeedValue += "母乳喂养、";
                        if (objVO.m_strFeed_chr[1] == 'T') strFeedValue += "人工喂养、";
                        if (objVO.m_strFeed_chr[2] == 'T') strFeedValue += "辅食喂养、";
                        psbText.Append(strFeedValue.TrimEnd(new char[] { '、'}));
                    }
                }
                if (!string.IsNullOrEmpty(objVO.m_strCare_vchr)) psbText.Append("；意见：" + objVO.m_strCare_vchr);
                strText = psbText.ToString();
                // Findings entry: its heading text is empty and flag is 0, so the first body line
                // prints at the Y where the heading would be. The body starts at X 60 with width
                // 727, which is passed to the line tool.
                objValue[0] = strText;
                objValue[1] = string.Empty;
                objValue[2] = 50;
                objValue[3] = 60;
                objValue[4] = 727;
                objValue[5] = 0;
                m_objPrintContentArr[intCount++].m_ObjPrintLineInfo = objValue;
                objValue[0] = string.Empty;
                // Signature entry: only a heading at X 590 with no body. With flag 0 it takes a
                // single 25-unit step below the findings.
                objValue[1] = "医生签名：" + objVO.m_strCheckDoctor_chr;
                objValue[2] = 590;
                objValue[3] = 60;
                objValue[4] = 200;
                objValue[5] = 0;
                m_objPrintContentArr[intCount++].m_ObjPrintLineInfo = objValue;
            }
        }
        /// <summary>
        /// 打印内容存储字段
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase {
            /// <summary>
            /// 换行行工具
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            /// <summary>
            /// 标题
            /// </summary>
            string m_strTitle;
            // Title
            int m_intTitlePosX;

            /// <summary>
            /// 内容X
            /// </summary>
            int m_intContentPosX;
            /// <summary>
            /// 内容的长度
            /// </summary>
            int m_intContentWidth;

            /// <summary>
            /// 标题是否已经打印过
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 内容是否换行
            /// </summary>
            private int m_intContentAtNextLine = 1;
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintContent() {
                // Each entry owns its own line tool with a 10.5 pt SimSun font. The body is drawn
                // with this font, not with the one passed to m_mthPrintNextLine.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // The heading is drawn only on the first call after construction or reset, at the
                // current Y.
                if (m_blnIsFirstPrint) {
                    Font p_objFntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, p_objFntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // Flag 1 adds 25 after the heading, and an entry with no body adds another 25.
                    // A body entry with flag 0 adds nothing here. Example: a signature with flag 1
                    // advances 50, with flag 0 it advances 25.
                    if (m_intContentAtNextLine == 1) p_intPosY = p_intPosY + 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY = p_intPosY + 25;
                }

                // At most one body line is drawn per call, each adding 25 to Y, so the page loop
                // can test the bottom limit between lines.
                if (m_objPrintLineTool.m_BlnHaveNextLine()) {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // m_blnHaveMoreLine reflects only the body lines still left, so an entry without a
                // body finishes after its first call.
                if (m_objPrintLineTool.m_BlnHaveNextLine()) {
                    m_blnHaveMoreLine = true;
                } else {
                    m_blnHaveMoreLine = false;
                }

            }
            /// <summary>
            /// 复位以便重新开始打印
            /// </summary>
            public override void m_mthReset() {
                // Restores the state a fresh entry has, so the same array can be printed again
                // starting from its headings.
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            /// <summary>
            /// [object型]每页打印设置所需的参量
            /// </summary>
            public override object m_ObjPrintLineInfo {
                get {
                    return m_objPrintLineInfo;
                }
                set {
                    if (value != null) {
                        // Values go through ToString before int.Parse, so boxed ints and numeric
                        // strings both work; a non-numeric value in slots 2 to 5 makes int.Parse
                        // throw.
                        object[] objValue = (object[])value;
                        m_strTitle = objValue[1].ToString();
                        m_intTitlePosX = int.Parse(objValue[2].ToString());
                        m_intContentPosX = int.Parse(objValue[3].ToString());
                        m_intContentWidth = int.Parse(objValue[4].ToString());
                        m_intContentAtNextLine = int.Parse(objValue[5].ToString());
                        // The body text goes to the line tool here, and during printing the tool
                        // is asked whether body lines remain.
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(objValue[0].ToString(), "");
                    }
                }
            }
        }
        #region 方法定义
        /// <summary>
        ///     矩形信息枚举
        /// </summary>
        public enum enmRectangleInfo : int {
            /// <summary>
            ///    矩形对象+__Basic__.TopY
            /// </summary>
            TopY = 30,
            /// <summary>
            ///    矩形对象+__Basic__.bottomY
            /// </summary>
            BottomY = 1090,
            /// <summary>
            ///    矩形对象+__Basic__.leftX
            /// </summary>
            LeftX = 40,
            /// <summary>
            ///    矩形对象+__Basic__.rightX
            /// </summary>
            RightX = 787,
            /// <summary>
            ///    矩形对象+__Basic__.rowStep
            /// </summary>
            RowStep = 35,
            /// <summary>
            ///    矩形对象+__Basic__.WIDTH
            /// </summary>
            Width = 747,
            /// <summary>
            ///    矩形对象+__Basic__.HEIGHT
            /// </summary>
            Height = 1010

        }
        #endregion
    }
}
