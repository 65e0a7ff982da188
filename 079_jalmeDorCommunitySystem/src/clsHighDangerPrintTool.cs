/*
 * Prints a resident's high-risk case record as a paged document. Each page repeats a heading, a
 * name line and a frame. The content runs in order: a first-visit section, a handling section with
 * an outpatient block and an admission/discharge block, then one block per revisit row of a
 * DataTable. Each block is followed by a doctor's signature. The three-argument m_mthSetPrintInfo
 * supplies the first-visit object and revisit table that m_mthInitPrintContent turns into a
 * clsPrintContent array inside a clsPrintContext. Page events draw from the context, break pages
 * at Y 1090 and reset all state after the last page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem {
    /// <summary>
    /// 高危专案记录打印工具
    /// </summary>
    public class clsHighDangerPrintTool : infPrintTool {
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
        /// 当前居民实体
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        /// <summary>
        /// 居民高危专案首次记录实体
        /// </summary>
        private clsFirstHighDangerVo m_objFirstHighDangerVO;
        /// <summary>
        /// 打印资料(表)
        /// </summary>
        private DataTable m_dtRecord;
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
            // Creates the drawing objects shared by every page and by m_mthDisposePrintTools; this
            // has to run before printing starts.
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
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_dtRecord) {
            // This overload leaves m_dtRecord as it was, but m_mthSetPrintValue reads
            // m_dtRecord.Rows, so a table must already have come in through the three-argument
            // overload.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // The object must be a clsFirstHighDangerVo or the cast throws. A null value passes
            // and is caught by m_mthInitPrintContent.
            m_objFirstHighDangerVO = (clsFirstHighDangerVo)p_dtRecord;
        }
        /// <summary>
        /// 【接口方法】:
        ///    设置打印资料
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, clsFirstHighDangerVo p_objFirstHighDangerVO, DataTable p_dtRecord) {
            // Supplies all inputs in one call. The table's rows become the revisit blocks and must
            // have the columns read in m_mthSetPrintValue.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            m_objFirstHighDangerVO = p_objFirstHighDangerVO;
            m_dtRecord = p_dtRecord;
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
            // Only the first-visit record is checked. An empty table still prints the first two
            // sections plus a revisit heading with no rows. Without a record, only a notice
            // appears and no new context is built.
            if (m_objFirstHighDangerVO == null) {
                MessageBox.Show("居民尚没有高危专案记录。", "提示", MessageBoxButtons.OK);
                return;
            }
            m_mthSetPrintValue();
        }
        /// <summary>
        /// 【接口方法】:
        ///    取得已经设置的打印内容数据
        /// </summary>
        public object m_objGetPrintInfo() {
            // No content is handed back; the prepared entries stay inside m_objPrintContext.
            return null;
        }
        /// <summary>
        /// 【接口方法】:
        ///    释放打印资源
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg) {
            // The objects come from m_mthInitPrintTool and are used by every page, so they are
            // released only after printing ends.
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
            // The argument must be a page event's PrintPageEventArgs; otherwise the cast throws.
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
        /// 从Y轴的某位置开始打印
        /// </summary>
        private int m_intYPos = 105;
        /// <summary>
        /// 打一页
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e) {
            // Heading, name line and frame are drawn again on each page before the body resumes at
            // the saved Y.
            m_mthPrintTitle(e);
            while (m_objPrintContext.m_BlnHaveMoreLine) {
                m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                // The page ends only when Y is at or past 1090 and lines remain. From 105 in
                // 25-unit steps, Y first reaches 1105 after 40 steps.
                if (m_intYPos >= 1090 && m_objPrintContext.m_BlnHaveMoreLine) {
                    // The print system raises the page event again, and printing continues from
                    // the same entry at Y 105.
                    e.HasMorePages = true;
                    e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                    m_intPages++;
                    m_intYPos = 105;
                    return;
                }
            }
            // After the last page number, the context, page count and Y return to their start
            // values so the next run begins at the first entry.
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
            SizeF szfTitleFontSizeF = e.Graphics.MeasureString("高危专案记录表", m_fotTitleFont);
            // Centring: a heading 140 units wide gives intX 303, so it is drawn from X 343 to 483,
            // centred near the middle of the 40 to 787 frame.
            int intX = (int)(373.0f - (szfTitleFontSizeF.Width / 2));
            e.Graphics.DrawString("高危专案记录表", m_fotTitleFont, m_slbBrush, 40 + intX, intY);

            const int intNextY = intY + 40;
            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 40, intNextY);
            e.Graphics.DrawString("诊疗卡号：" + m_objCurrentInhabitantVO.m_strPATIENTCARDID_CHR, m_fotSubTitleFont, m_slbBrush, 270, intNextY);
            // Measured so the resident code ends at X 767, 20 units left of the frame edge at 787.
            SizeF szfSizeF = e.Graphics.MeasureString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            e.Graphics.DrawString("居民编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, 787 - szfSizeF.Width - 20, intNextY);
            // The frame begins 25 below the name line at Y 95 and ends at Y 1105; the page number
            // at Y 1115 lies beneath it.
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, intNextY + 25, 747, 1010));//画外框
        }
        /// <summary>
        /// 设置内容的打印
        /// </summary>
        private void m_mthSetPrintValue() {
            // Nine fixed entries in slots 0 to 8, then two per revisit row. Three rows give 15
            // entries, with rows in slots 9–10, 11–12 and 13–14.
            m_objPrintContentArr = new clsPrintContent[9 + 2 * m_dtRecord.Rows.Count];
            for (int intInitCount = 0; intInitCount < m_objPrintContentArr.Length; intInitCount++) {
                m_objPrintContentArr[intInitCount] = new clsPrintContent();
            }
            m_objPrintContext = new clsPrintContext(m_objPrintContentArr);
            // One object[] serves every entry, which works because the clsPrintContent setter
            // copies the values at once. Slots: [0] body, [1] heading, [2] heading X, [3] body X,
            // [4] body width, [5] extra step after the heading.
            object[] objValue = new object[6];
            string strText = string.Empty;
            #region 表1
            objValue[0] = string.Empty;
            // Section heading entry at X 50 with flag 0 and no body, so it takes one 25-unit step.
            objValue[1] = "初诊记录";
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[0].m_ObjPrintLineInfo = objValue;
            // The first-visit parts are joined into one body text, separated by "\n".
            strText += "确定日期：" + m_objFirstHighDangerVO.m_datDETERMINATEDATE_DAT.ToString("yyyy年MM月dd日") + "    孕周：" + m_objFirstHighDangerVO.m_strPREGNANCYWEEK_VCHR;
            strText += "\n高危因素：" + m_objFirstHighDangerVO.m_strHIGHRISKFACTOR + "；评分：" + m_objFirstHighDangerVO.m_fltMARK_INT.ToString();
            strText += "\n首次记录及处理意见：" + m_objFirstHighDangerVO.m_strFISTRECDISPOSAL_VCHR;
            objValue[0] = strText;
            objValue[1] = string.Empty;
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[1].m_ObjPrintLineInfo = objValue;
            objValue[0] = string.Empty;
            // Signature entries here use flag 1. The heading is followed by 25 for the flag and 25
            // for the empty body, which leaves a blank 25-unit gap after each signature.
            objValue[1] = "医生签名：" + m_objFirstHighDangerVO.m_strIDIOGRAPH;
            objValue[2] = 590;
            objValue[3] = 60;
            objValue[4] = 200;
            objValue[5] = 1;
            m_objPrintContentArr[2].m_ObjPrintLineInfo = objValue;
            #endregion
            #region 表2
            // Slot 3 starts the handling section, which covers both the outpatient block and the
            // admission/discharge block below.
            objValue[0] = string.Empty;
            objValue[1] = "处理记录";
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[3].m_ObjPrintLineInfo = objValue;
            strText = "门诊转归意见：" + m_objFirstHighDangerVO.m_strOUTPATIENTPROGNOSIS_VCHR;
            objValue[0] = strText;
            objValue[1] = string.Empty;
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[4].m_ObjPrintLineInfo = objValue;
            objValue[0] = string.Empty;
            objValue[1] = "医生签名：" + m_objFirstHighDangerVO.m_strDOCIDIOGRAPH;
            objValue[2] = 590;
            objValue[3] = 60;
            objValue[4] = 200;
            objValue[5] = 1;
            m_objPrintContentArr[5].m_ObjPrintLineInfo = objValue;

            // The admission/discharge block has no heading of its own and follows the outpatient
            // signature inside the handling section.
            strText = "入院情况及处理记录：" + m_objFirstHighDangerVO.m_strADMISSIONDISPOSAL_VCHR;
            strText += "\n入院诊断：" + m_objFirstHighDangerVO.m_strADMISSIONDIAGNOSE_VCHR;
            strText += "\n出院情况：" + m_objFirstHighDangerVO.m_strLEAVEHJALRIRIA_VCHR;
            strText += "\n出院诊断：" + m_objFirstHighDangerVO.m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
            objValue[0] = strText;
            objValue[1] = string.Empty;
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[6].m_ObjPrintLineInfo = objValue;
            objValue[0] = string.Empty;
            objValue[1] = "医生签名：" + m_objFirstHighDangerVO.m_strDOCIDIOGRAPH1;
            objValue[2] = 590;
            objValue[3] = 60;
            objValue[4] = 200;
            objValue[5] = 1;
            m_objPrintContentArr[7].m_ObjPrintLineInfo = objValue;
            #endregion
            #region 表3
            // The revisit heading in slot 8 is always printed, even when the table has no rows.
            objValue[0] = string.Empty;
            objValue[1] = "复诊记录";
            objValue[2] = 50;
            objValue[3] = 60;
            objValue[4] = 727;
            objValue[5] = 0;
            m_objPrintContentArr[8].m_ObjPrintLineInfo = objValue;
            // Row entries continue after the nine fixed slots, and intCount advances by two for
            // each row.
            int intCount = 9;
            DataRow dr;
            for (int intRow = 0; intRow < m_dtRecord.Rows.Count; intRow++) {
                strText = string.Empty;
                dr = m_dtRecord.Rows[intRow];
                // Columns are read by name, so a missing column makes the DataTable indexer throw.
                // Both dates pass through Convert.ToDateTime before being formatted.
                strText += "检查日期：" + Convert.ToDateTime(dr["examinationdate_dat"]).ToString("yyyy年MM月dd日") + "    预约日期：" + Convert.ToDateTime(dr["reservationdate_dat"]).ToString("yyyy年MM月dd日");
                strText += "\n检查及处理意见：" + dr["examinationdisposal_vchr"].ToString();
                // The high-risk factor and score are printed as the string form of the stored
                // column values.
                strText += "\n高危因素：" + dr["highriskfactor_int"].ToString() + "；评分：" + dr["mark_int"].ToString();
                objValue[0] = strText;
                objValue[1] = string.Empty;
                objValue[2] = 50;
                objValue[3] = 60;
                objValue[4] = 727;
                objValue[5] = 0;
                m_objPrintContentArr[intCount++].m_ObjPrintLineInfo = objValue;
                objValue[0] = string.Empty;
                // The signature for each row comes from the lastname_vchr column, and flag 1 adds
                // the blank gap below it.
                objValue[1] = "医生签名：" + dr["lastname_vchr"].ToString();
                objValue[2] = 590;
                objValue[3] = 60;
                objValue[4] = 200;
                objValue[5] = 1;
                m_objPrintContentArr[intCount++].m_ObjPrintLineInfo = objValue;
            }
            #endregion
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
                // Each entry gets its own line tool and 10.5 pt font, so the entries keep their
                // progress independently.
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY"></param>
            /// <param name="p_objGrp"></param>
            /// <param name="p_fntNormalText"></param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText) {
                // On the first call after creation or reset, the heading is drawn at the current Y
                // in bold.
                if (m_blnIsFirstPrint) {
                    Font p_objFntTitle = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, p_objFntTitle, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    // With flag 1 the heading gets its own 25-unit line. With no body, another 25
                    // is added, so a signature entry moves Y by 50 in total.
                    if (m_intContentAtNextLine == 1) p_intPosY = p_intPosY + 25;
                    if (!m_objPrintLineTool.m_BlnHaveNextLine()) p_intPosY = p_intPosY + 25;
                }

                // One body line per call, each adding 25, keeps the page loop able to stop between
                // lines.
                if (m_objPrintLineTool.m_BlnHaveNextLine()) {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // m_blnHaveMoreLine tracks only the remaining body lines, so an entry with only a
                // heading ends after one call.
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
                // Returns the entry to its initial state so a repeated run prints its heading and
                // body from the start.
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
                        // Slots 2 to 5 are parsed as integers from their string form, and the body
                        // in slot 0 goes to the line tool last.
                        object[] objValue = (object[])value;
                        m_strTitle = objValue[1].ToString();
                        m_intTitlePosX = int.Parse(objValue[2].ToString());
                        m_intContentPosX = int.Parse(objValue[3].ToString());
                        m_intContentWidth = int.Parse(objValue[4].ToString());
                        m_intContentAtNextLine = int.Parse(objValue[5].ToString());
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
