/*
 * Prints a two-way referral (outgoing) form for a resident through the infPrintTool interface,
 * either as the full form or as a one-page counterfoil. The caller first calls m_mthInitPrintTool
 * to create the fonts, pen and brush, then m_mthSetPrintInfo with the resident and record, then
 * m_mthInitPrintContent to build eight titled text blocks into a clsPrintContext. Each PrintPage
 * event reaches m_mthPrintPageSub, which draws the header and then as many block lines as fit on
 * the page. The current Y position and page number live in fields, so a multi-page print carries
 * on across events; both are reset after the last page.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunitySystem
{
    public class clsTransferDiagnosisOutPrintTool : infPrintTool
    {
        #region 打印区域常量
        /// <summary>
        /// Width equals RightX minus LeftX: 787 − 40 = 747.
        /// </summary>
        public enum enmRectangleInfo : int
        {
            TopY = 30, //顶部边界的Y坐标
            BottomY = 1090, //底部边界的Y坐标
            LeftX = 40, //左边边界的X坐标
            RightX = 787, //右边边界的X坐标
            RowStep = 25, //每行之间的间距
            Width = 747, //矩形的宽度
            Height = 1010 //矩形的高度
        }
        #endregion

        #region 内嵌类
        /// <summary>
        /// One titled block of the printed form. The title is drawn once in bold. The content is
        /// wrapped by m_objPrintLineTool and printed one line per call, with 25 px between rows.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            /// <summary>
            /// Stays true until the title has been drawn, so the title prints only on the first
            /// call after construction or m_mthReset.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 puts the content on the row below the title; 0 puts it on the title's own row at
            /// m_intContentPosX.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Worked example for Y = 180 and flag 1: the title is drawn at 180, the first content
            /// line at 205, and Y ends at 230. With flag 0, the title and the first line share row
            /// 180 and Y ends at 205. With empty content and flag 1, nothing follows the title and
            /// Y still ends at 230.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    Font fnt = new Font("SimSun", 10.5f, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle, fnt, Brushes.Black, m_intTitlePosX, p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                    {
                        p_intPosY += 25;
                    }
                    // An empty block still moves down one row, so the next block does not print on
                    // top of this title.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                    {
                        p_intPosY += 25;
                    }
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth, m_intContentPosX, p_intPosY, p_objGrp);
                    p_intPosY += 25;
                }

                // Sets the inherited flag that tells the caller whether another call is needed for
                // this block.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Only the block titled with this text gets an extra blank row after its last
                    // line. In m_mthSetPrintValue it is the last block before the signature rows.
                    if (m_strTitle.Contains("治疗经过"))
                        p_intPosY += 25;

                }
            }

            /// <summary>
            /// Brings the block back to its first-call state so the same content can be printed
            /// again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }

            /// <summary>
            /// Expects a six-element object[]: [0] content, [1] title, [2] title X, [3] content X,
            /// [4] content width, [5] next-line flag. Each number is read through ToString and
            /// int.Parse, so boxed ints work, and a non-numeric value throws. A null value leaves
            /// the previous settings unchanged.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        object[] obj = (object[])value;
                        m_strTitle = obj[1].ToString();
                        m_intTitlePosX = int.Parse(obj[2].ToString());
                        m_intContentPosX = int.Parse(obj[3].ToString());
                        m_intContentWidth = int.Parse(obj[4].ToString());
                        m_intContentAtNextLine = int.Parse(obj[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(obj[0].ToString(), "");
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        #endregion

        #region 成员变量
        private string m_strAge = string.Empty;
        /// <summary>
        /// 1 prints the full form across pages; any other value prints only the counterfoil.
        /// </summary>
        private int m_intType = 1;
        private Font m_fotTitleFont; //打印的标题字体
        private Font m_fotSubTitleFont;//打印的副标题
        private Font m_fotContentFont;//打印的内容
        private Pen m_GridPen;//这只线条的笔
        SolidBrush m_slbBrush;
        /// <summary>
        /// Y of the next row, kept between PrintPage events. 180 is the first row below the header
        /// drawn by m_mthPrintTitle.
        /// </summary>
        private int m_intYPos = 180;
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO;
        private clsTransferDiagnosisOut_VO m_objCurrentRecordContent;
        private clsPrintContext m_objPrintContext;
        clsPrintContent[] m_objPrintContentArr;
        /// <summary>
        /// Page number drawn at the foot of each page of the full form.
        /// </summary>
        int m_intPages = 1;
        #endregion
        #region 实现接口
        /// <summary>
        /// Creates the drawing objects that every print method uses, so it must run before
        /// printing. p_objArg is not read.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            this.m_fotTitleFont = new Font("SimSun", 15f, FontStyle.Bold);
            this.m_fotSubTitleFont = new Font("SimSun", 12f, FontStyle.Bold);
            this.m_fotContentFont = new Font("SimSun", 10.5F);
            this.m_GridPen = new Pen(Color.Black, 1);
            this.m_slbBrush = new SolidBrush(Color.Black);

        }
        /// <summary>
        /// Sets age and print type as well. The record is cast to clsTransferDiagnosisOut_VO, so
        /// any other non-null type throws InvalidCastException.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent, string p_strAge,int p_intType)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objCurrentRecordContent = (clsTransferDiagnosisOut_VO)p_objCurrentRecordContent;
            this.m_strAge = p_strAge;
            this.m_intType = p_intType;
        }
        /// <summary>
        /// Leaves m_strAge and m_intType at their earlier values, which start as empty and 1.
        /// </summary>
        public void m_mthSetPrintInfo(jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            this.m_objCurrentInhabitantVO = p_objCurrentPatient;
            this.m_objCurrentRecordContent = (clsTransferDiagnosisOut_VO)p_objCurrentRecordContent;
        }
        /// <summary>
        /// 设置界面上的内容
        /// </summary>
        /// <param name="p_objContent"></param>
        public void m_mthSetPrintContent(object p_objContent)
        {

        }
        /// <summary>
        /// When no resident is set, only a message is shown and m_objPrintContext is not built. A
        /// type-1 print needs that context, so this method must succeed first.
        /// </summary>
        public void m_mthInitPrintContent()
        {

            if (this.m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
            }
            else
            {
                this.m_mthSetPrintValue();
            }
        }
        /// <summary>
        /// 取得要打印的数据
        /// </summary>
        /// <returns></returns>
        public object m_objGetPrintInfo()
        {
            return null;
        }
        /// <summary>
        /// Frees the objects created in m_mthInitPrintTool. They are not recreated afterwards, so
        /// m_mthInitPrintTool must run again before the next print.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            this.m_fotTitleFont.Dispose();
            this.m_fotSubTitleFont.Dispose();
            this.m_fotContentFont.Dispose();
            this.m_GridPen.Dispose();
            this.m_slbBrush.Dispose();
        }
        /// <summary>
        /// 打印方法
        /// </summary>
        /// <param name="p_objPrintArg">需要打印的参数</param>
        public void m_mthBeginPrint(object p_objPrintArg)
        {

        }
        /// <summary>
        ///  分页打印方法
        /// </summary>
        /// <param name="p_objPrintArg">需要打印的参数</param>
        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument is cast to PrintPageEventArgs, so this must be called from a
            // PrintDocument PrintPage handler.
            this.m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }
        public void m_mthEndPrint(object p_objPrintArg)
        {
        }
        #endregion
        #region 其它的方法

        /// <summary>
        /// For type 1, the header is drawn on every page and lines continue from m_intYPos. Once Y
        /// reaches 1090 (BottomY) while lines remain, the page number is drawn, HasMorePages is set
        /// and Y returns to 180. The next event then resumes from the context's current position.
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            if (m_intType == 1)
            {
                m_mthPrintTitle(e);
                while (m_objPrintContext.m_BlnHaveMoreLine)
                {
                    m_objPrintContext.m_mthPrintNextLine(ref m_intYPos, e.Graphics, m_fotContentFont);
                    // Example: a line printed at Y = 1080 leaves Y at 1105, which is past 1090, so
                    // the page ends there if any lines remain. If the last line crosses 1090, the
                    // loop ends normally instead.
                    if (m_intYPos >= 1090 && m_objPrintContext.m_BlnHaveMoreLine)
                    {
                        e.HasMorePages = true;
                        e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                        m_intPages++;
                        m_intYPos = 180;
                        return;
                    }
                }
                e.Graphics.DrawString("第" + m_intPages.ToString() + "页", m_fotContentFont, m_slbBrush, 390, 1115);
                // Resets the blocks, the page number and Y so a later print starts again at page
                // 1.
                m_objPrintContext.m_mthReset();
                m_intPages = 1;
                m_intYPos = 180;
            }
            else
            {
                m_mthPrintCounterfoil(e);
            }
        }
        /// <summary>
        /// 打印主信息
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintTitle(PrintPageEventArgs e)
        {
            int intMaxHeight = 30;
            SizeF msTitle = e.Graphics.MeasureString("双向转诊（转出）单", m_fotTitleFont);
            // 373 is about half the 747 px printable width, and the 40 px left margin is added
            // when drawing. A title 300 px wide gives intTitleX = 223 and is drawn at x = 263.
            int intTitleX = (int)(373 - (msTitle.Width) / 2);
            //标题
            e.Graphics.DrawString("双向转诊（转出）单", m_fotTitleFont, m_slbBrush, 40 + intTitleX, intMaxHeight);
            intMaxHeight += 50;
            //转入机构名称
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strORGANNAME_VCHR + ":", m_fotSubTitleFont, m_slbBrush, 40, intMaxHeight);
            intMaxHeight += 50;
            //患者信息
            e.Graphics.DrawString("现有患者____________________性别_______年龄____________因病情需要，需转入贵单位，请予以接诊。", m_fotContentFont, m_slbBrush, 50, intMaxHeight);
            // The rectangle starts 10 px above the template line and is 30 px tall, with vertical
            // centring, so each value sits on its underscores. Name is at x 160, sex at 300 (width
            // 60), age at 380 (width 100).
            RectangleF rfInfo = new RectangleF(160, intMaxHeight - 10, 150, 30);
            StringFormat strFor = new StringFormat();
            strFor.LineAlignment = StringAlignment.Center;
            //姓名
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //性别
            rfInfo.X += 140;
            rfInfo.Width = 60;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //年龄
            rfInfo.X += 80;
            rfInfo.Width = 100;
            e.Graphics.DrawString(m_strAge, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
        }
        /// <summary>
        /// 打印存根
        /// </summary>
        /// <param name="e"></param>
        private void m_mthPrintCounterfoil(PrintPageEventArgs e)
        {
            // Draws a single page: HasMorePages is never set here, and the resident values are
            // laid over the underscore template lines.
            int intMaxHeight = 30;
            SizeF msTitle = e.Graphics.MeasureString("双向转诊（转出）单  存根", m_fotTitleFont);
            int intTitleX = (int)(373 - (msTitle.Width) / 2);
            //标题
            e.Graphics.DrawString("双向转诊（转出）单  存根", m_fotTitleFont, m_slbBrush, 40 + intTitleX, intMaxHeight);
            intMaxHeight += 75;
            e.Graphics.DrawString("患者姓名____________________性别_______年龄____________档案编号________________________", m_fotContentFont, m_slbBrush, 50, intMaxHeight);

            RectangleF rfInfo = new RectangleF(120, intMaxHeight - 10, 150, 30);
            StringFormat strFor = new StringFormat();
            strFor.LineAlignment = StringAlignment.Center;
            //姓名
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //性别
            rfInfo.X += 180;
            rfInfo.Width = 60;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strSEX_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //年龄
            rfInfo.X += 80;
            rfInfo.Width = 100;
            e.Graphics.DrawString(m_strAge, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //档案编号
            rfInfo.X += 140;
            rfInfo.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);

            intMaxHeight += 50;
            e.Graphics.DrawString("家庭地址_______________________________________________联系电话________________________", m_fotContentFont, m_slbBrush, 50, intMaxHeight);
            //地址
            rfInfo.X = 120;
            rfInfo.Width = 340;
            // intMaxHeight is 155 here, so the rectangle spans 100–170. Far alignment keeps the
            // text bottom at 170, so a long address wraps upward instead of into the next row.
            rfInfo.Y = intMaxHeight - 55;
            rfInfo.Height = 70;
            strFor.LineAlignment = StringAlignment.Far;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strADDRESSPROVINCE_VCHR + m_objCurrentInhabitantVO.m_strADDRESSCITY_VCHR + m_objCurrentInhabitantVO.m_strADDRESSCOUNTY_VCHR +
                m_objCurrentInhabitantVO.m_strADDRESSVILLAGE_VCHR + m_objCurrentInhabitantVO.m_strADDRESSHAMLET_VCHR + m_objCurrentInhabitantVO.m_strADDRESSDOORPLATE_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            //电话
            rfInfo.X += 400;
            rfInfo.Width = 200;
            e.Graphics.DrawString(m_objCurrentInhabitantVO.m_strPHONENUMBER_VCHR, m_fotSubTitleFont, m_slbBrush, rfInfo, strFor);
            intMaxHeight += 50;
            e.Graphics.DrawString("于_____________________因病情需要，转入________________________________________________", m_fotContentFont, m_slbBrush, 50, intMaxHeight);
            // Record date and organisation name are drawn 5 px above the template line, on its
            // blanks.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), m_fotSubTitleFont, m_slbBrush, 80, intMaxHeight - 5);
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strORGANNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 350, intMaxHeight - 5);
            intMaxHeight += 50;
            e.Graphics.DrawString("转诊医生:" + m_objCurrentRecordContent.m_strTRANSFERDOCTORNAME_VCHR, m_fotSubTitleFont, m_slbBrush, 490, intMaxHeight);
            intMaxHeight += 35;
            // Uses the print-time date, not the record date.
            e.Graphics.DrawString(DateTime.Now.ToString("yyyy年MM月dd日"), m_fotContentFont, m_slbBrush, 570, intMaxHeight);
        }
        /// <summary>
        /// 取得数据
        /// </summary>
        private void m_mthSetPrintValue()
        {
            //打印文档的具体内容
            m_objPrintContentArr = new clsPrintContent[8];
            // Eight blocks, passed to clsPrintContext in this order: four text sections, then four
            // signature rows.
            for (int i = 0; i < this.m_objPrintContentArr.Length; i++)
            {
                this.m_objPrintContentArr[i] = new clsPrintContent();
            }
            this.m_objPrintContext = new clsPrintContext(
            new clsPrintInfoBase[]
            {
             m_objPrintContentArr[0],
             m_objPrintContentArr[1] ,
             m_objPrintContentArr[2],
             m_objPrintContentArr[3],
             m_objPrintContentArr[4],
             m_objPrintContentArr[5],
             m_objPrintContentArr[6],
             m_objPrintContentArr[7]
            });

            //打印数据

            object[] strPrintLine = new object[6] { m_objCurrentRecordContent.m_strCBYX_VCHR, "初步印象：", 50, 80, 707, 1 };
            // Text sections: the bold title is at x 50, and the content wraps on the next row from
            // x 80 within 707 px.
            m_objPrintContentArr[0].m_ObjPrintLineInfo = strPrintLine;
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_strZYXBS_VCHR, "主要现病史（转出原因）：", 50, 80, 707, 1 };
            m_objPrintContentArr[1].m_ObjPrintLineInfo = strPrintLine;
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_strZYJWS_VCHR, "主要既往史：", 50, 80, 707, 1 };
            m_objPrintContentArr[2].m_ObjPrintLineInfo = strPrintLine;
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_strZLJG_VCHR, "治疗经过：", 50, 80, 707, 1 };
            m_objPrintContentArr[3].m_ObjPrintLineInfo = strPrintLine;

            // Signature rows: the title is at x 540, and the content sits on the same row at x 615
            // within 200 px.
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_strTRANSFERDOCTORNAME_VCHR, "转诊医生：", 540, 615, 200, 0 };
            m_objPrintContentArr[4].m_ObjPrintLineInfo = strPrintLine;
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_strLINKPHONENUMBER_VCHR, "联系电话：", 540, 615, 200, 0 };
            m_objPrintContentArr[5].m_ObjPrintLineInfo = strPrintLine;
            // Empty content with the organisation name as title, so only the name prints in bold
            // at x 540. With flag 0 and no content, it still moves Y down by one 25 px row.
            strPrintLine = new object[6] { "", m_objCurrentRecordContent.m_strORGANNAME2_VCHR, 540, 540, 300, 0 };
            m_objPrintContentArr[6].m_ObjPrintLineInfo = strPrintLine;
            // The record date is formatted as yyyy年MM月dd日, the same as on the counterfoil.
            strPrintLine = new object[6] { m_objCurrentRecordContent.m_dtmRECORDDATE_DAT.ToString("yyyy年MM月dd日"), "转诊日期：", 540, 615, 200, 0 };
            m_objPrintContentArr[7].m_ObjPrintLineInfo = strPrintLine;
        }
        #endregion
    }
}
