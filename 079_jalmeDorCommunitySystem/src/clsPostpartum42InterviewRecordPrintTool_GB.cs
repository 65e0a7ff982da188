/*
 * 产后42天健康检查记录表--打印工具
 */

using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;

namespace jalmeDor.CommunitySystem
{
    public class clsPostpartum42InterviewRecordPrintTool_GB : infPrintTool
    {
        #region 成员变量

        /// <summary>
        /// Page layout constants in printer units. Width equals RightX minus LeftX (787 − 40 =
        /// 747). The drawing code reads LeftX and RightX from here and writes the other positions
        /// as literals, so changing a value here does not move the whole table.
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

        /// <summary>
        /// The fonts, pen and brush are created in m_mthInitPrintTool and released in
        /// m_mthDisposePrintTools. They are shared by every drawing call in m_mthPrintPageSub, so
        /// printing must happen between those two calls.
        /// </summary>
        private Font m_fotTitleFont;
        private Font m_fotSubTitleFont;
        private Font m_fotContentFont;
        private Pen m_GridPen;
        private SolidBrush m_slbBrush;

        /// <summary>
        /// Set by m_mthSetPrintInfo. m_mthPrintPageSub dereferences both record fields without a
        /// null check, so both must be assigned before a page is printed.
        /// </summary>
        private clsInhabitantRecord_VO m_objCurrentInhabitantVO = null;
        private clsPostpartuminterview42GB_VO m_objCurrentRecordContent = null;

        #endregion

        #region 成员函数

        /// <summary>
        /// The argument is ignored. It must run before printing or disposing, because until then
        /// every drawing resource field is null.
        /// </summary>
        public void m_mthInitPrintTool(object p_objArg)
        {
            //设置字体
            m_fotTitleFont = new Font("SimSun", 15, FontStyle.Bold);
            m_fotSubTitleFont = new Font("SimSun", 12, FontStyle.Bold);
            m_fotContentFont = new Font("SimSun", 10.5f);
            m_GridPen = new Pen(Color.Black, 1.0f);
            m_slbBrush = new SolidBrush(Color.Black);
        }

        /// <summary>
        /// 设置打印的内容
        /// </summary>
        public void m_mthSetPrintInfo(clsInhabitantRecord_VO p_objCurrentPatient, object p_objCurrentRecordContent)
        {
            // Stores the references as given, so later edits to these objects before a page is
            // drawn show up in the printout.
            m_objCurrentInhabitantVO = p_objCurrentPatient;
            // A direct cast: passing any other record type throws InvalidCastException here rather
            // than at print time.
            m_objCurrentRecordContent = (clsPostpartuminterview42GB_VO)p_objCurrentRecordContent;
          
        }

        public void m_mthSetPrintContent(object p_objContent)
        {
        }

        /// <summary>
        /// 初始化打印程序
        /// </summary>
        public void m_mthInitPrintContent()
        {
            // Only shows a prompt and returns. It sets no state, so it does not by itself stop a
            // later m_mthPrintPage call.
            if (m_objCurrentInhabitantVO == null)
            {
                MessageBox.Show("居民尚未初始化。", "提示", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// 获得打印信息
        /// </summary>
        public object m_objGetPrintInfo()
        {
            return null;
        }

        /// <summary>
        /// Each Dispose call dereferences a field created in m_mthInitPrintTool, so calling this
        /// first throws NullReferenceException.
        /// </summary>
        public void m_mthDisposePrintTools(object p_objArg)
        {
            //释放资源
            m_fotTitleFont.Dispose();
            m_fotSubTitleFont.Dispose();
            m_fotContentFont.Dispose();
            m_GridPen.Dispose();
            m_slbBrush.Dispose();
        }

        public void m_mthBeginPrint(object p_objPrintArg) { }

        public void m_mthPrintPage(object p_objPrintArg)
        {
            // The argument must be the PrintPageEventArgs from the PrintDocument event, or the
            // cast throws. HasMorePages is left at its default false, so the print run ends after
            // this single page.
            m_mthPrintPageSub((PrintPageEventArgs)p_objPrintArg);
        }

        public void m_mthEndPrint(object p_objPrintArg) { }

        #endregion

        #region 打印函数

        /// <summary>
        /// 打印内容
        /// </summary>
        private void m_mthPrintPageSub(PrintPageEventArgs e)
        {
            //页头
            int TopY = 30;

            // Measures the title so it can be centred between LeftX and RightX. For example, with
            // a 300-unit-wide title the offset is 747 / 2 (integer 373) − 150 = 223, and the title
            // is drawn at x = 263.
            SizeF m_szContentSize = e.Graphics.MeasureString("产后42天健康检查记录表", m_fotTitleFont);
            int m_intOffset1 = (int)((787 - 40) / 2 - m_szContentSize.Width / 2);
            e.Graphics.DrawString("产后42天健康检查记录表", m_fotTitleFont, m_slbBrush, 40 + m_intOffset1, TopY);
            // The header takes 50 units. The name/code line is drawn at y = 80, and the table then
            // starts 20 lower at y = 100.
            TopY = TopY + 50;

            e.Graphics.DrawString("姓名：" + m_objCurrentInhabitantVO.m_strINHABITANTNAME_VCHR, m_fotSubTitleFont,
                                                               m_slbBrush, 60, TopY);
            SizeF m_szContentSize2 = e.Graphics.MeasureString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont);
            // Right-aligns the resident code. Its left edge is 787 minus the measured width minus
            // a 20-unit margin, so long codes grow leftwards.
            e.Graphics.DrawString("编号：" + m_objCurrentInhabitantVO.m_strINHABITANTCODE_CHR, m_fotSubTitleFont, m_slbBrush, (int)enmRectangleInfo.RightX - m_szContentSize2.Width - 20, TopY);
            TopY += 20;

            // The outer frame runs from y = 100 to 775. The final separator line (after the
            // signature row) lands exactly on its bottom edge, so the row heights below must keep
            // summing to 675.
            int height = 675;
            e.Graphics.DrawRectangle(m_GridPen, new Rectangle(40, TopY, 747, height));   

            RectangleF m_rectDrawRectangle = new RectangleF(); //画出Textbox的区域
            m_rectDrawRectangle.X = (int)enmRectangleInfo.LeftX;
            m_rectDrawRectangle.Y = TopY;
            m_rectDrawRectangle.Width = 140;
            m_rectDrawRectangle.Height = 25;
            // One StringFormat is shared by every cell. Rows that switch LineAlignment to Center
            // restore Near straight afterwards, or every later cell would be vertically centred in
            // the leftover rectangle height.
            StringFormat m_objStringFormat = new StringFormat(); //设置绘制信息
            m_objStringFormat.Alignment = StringAlignment.Near;
            m_objStringFormat.LineAlignment = StringAlignment.Near;

            // The values set just above are overwritten here before any drawing. From this point
            // the rectangle is reused for each cell, so fields a row does not set keep their
            // previous values.
            m_rectDrawRectangle.X = 40 + 35;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            m_rectDrawRectangle.Height = 120;
            e.Graphics.DrawString("随访日期", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // The vertical divider at x = 173 splits the label column from the content column and
            // spans the full frame height (100 + 675). Content cells start at 40 + 143 = 183, 10
            // units right of it.
            e.Graphics.DrawLine(m_GridPen, 40 + 100 + 33, TopY, 40 + 100 + 33, TopY + 25 + 650);

            m_rectDrawRectangle.X = 40 + 350;
            m_rectDrawRectangle.Width = 140;
            // Prints the visit date in the right half of the first row. The format string puts the
            // Chinese year, month and day characters after each number.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_dtmINTERVIEWDATE_DAT.ToString("yyyy年 MM月 dd日") ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // The date row is one 25-unit step (100–125). Each row ends by advancing TopY and
            // drawing a full-width separator at the new value.
            TopY += 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第一行
            m_rectDrawRectangle.X = 40 + 18;
            // The label is pushed 40 units down so it sits near the middle of this 100-unit row
            // (125–225).
            m_rectDrawRectangle.Y = TopY + 40;
            m_rectDrawRectangle.Width = 140;
            m_rectDrawRectangle.Height = 120;
            e.Graphics.DrawString("一般健康情况", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 600;
            m_rectDrawRectangle.Height = 90;
            // Center alignment within the 90-unit-high box (y 130–220) vertically centres short
            // text and lets longer text wrap. Text taller than 90 units is clipped.
            m_objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBJKZK_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_objStringFormat.LineAlignment = StringAlignment.Near;

            // The general-health row is four steps tall, 25 × 4 = 100 units.
            TopY = TopY + 25 * 4;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第二行
            m_rectDrawRectangle.X = 40 + 18;
            m_rectDrawRectangle.Y = TopY + 40;
            m_rectDrawRectangle.Width = 140;
            m_rectDrawRectangle.Height = 120;
            e.Graphics.DrawString("一般心理状况", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 600;
            m_rectDrawRectangle.Height = 90;
            m_objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strYBXLZK_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_objStringFormat.LineAlignment = StringAlignment.Near;

            // The mental-state row is also four steps, ending at y = 325.
            TopY = TopY + 25 * 4;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第三行
            m_rectDrawRectangle.X = 40 + 40;
            // From here on the rectangle height stays at 90 from the row above, which is harmless
            // for the Near-aligned single-line cells that follow.
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;        
            e.Graphics.DrawString("血  压", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 40 + 260;     
            // The blood-pressure value is drawn as stored, between the label and the fixed unit
            // text at x = 425.
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strXY_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 40 + 385;
            e.Graphics.DrawString("mmHg", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);


            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第四行
            m_rectDrawRectangle.X = 40 + 40;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("乳  房", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Width = 550;       //有文本框
            // The printed option text is fixed. The chosen option is shown only by the digit
            // written into the box at x = 765.
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // Only 1 and 2 are drawn; any other value, such as 0, leaves the box empty. For 2, the
            // abnormality text is also written onto the underline at x = 320.
            if (m_objCurrentRecordContent.m_intRF_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intRF_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 320;
                // Raises the free text by one unit so it sits on the printed underline rather than
                // below it. Y is reset at the start of the next row, so the shift does not carry
                // over.
                m_rectDrawRectangle.Y = m_rectDrawRectangle.Y - 1;
                m_rectDrawRectangle.Width = 360;          
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strRFYC_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }

            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第五行
            m_rectDrawRectangle.X = 40 + 40;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("恶  露", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Width = 550;       //有文本框
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // Same 1/2 rule as the breast row. Here the free text is the lochia abnormality field.
            if (m_objCurrentRecordContent.m_intEL_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intEL_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 320;
                m_rectDrawRectangle.Y = m_rectDrawRectangle.Y - 1;
                m_rectDrawRectangle.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strELYC_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }

            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第六行
            m_rectDrawRectangle.X = 40 + 40;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("子  宫", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Width = 550;       //有文本框
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // Same 1/2 rule, using the uterus fields.
            if (m_objCurrentRecordContent.m_intZG_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intZG_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 320;
                m_rectDrawRectangle.Y = m_rectDrawRectangle.Y - 1;
                m_rectDrawRectangle.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZGYC_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }

            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第七行
            m_rectDrawRectangle.X = 40 + 40;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("伤  口", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Width = 550;       //有文本框
            e.Graphics.DrawString("1未见异常   2异常____________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // Same 1/2 rule, using the wound fields.
            if (m_objCurrentRecordContent.m_intSK_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intSK_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 320;
                m_rectDrawRectangle.Y = m_rectDrawRectangle.Y - 1;
                m_rectDrawRectangle.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strSKYC_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }

            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第八行
            m_rectDrawRectangle.X = 40 + 40;
            // This row is three steps tall (450–525), so the label is lowered 30 units to sit near
            // its middle.
            m_rectDrawRectangle.Y = TopY + 30;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("其  他", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            //text
            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 600;
            // A 70-unit box inside the 75-unit row, with vertical centring as in the first two
            // content rows.
            m_rectDrawRectangle.Height = 70;
            m_objStringFormat.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strQT_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_objStringFormat.LineAlignment = StringAlignment.Near;

            TopY = TopY + 25 * 3;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第九行
            m_rectDrawRectangle.X = 40 + 40;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("分  类", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Width = 550;       //有文本框
            e.Graphics.DrawString("1已恢复   2未恢复____________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            // Same 1/2 rule, but option 2 means not recovered, and its free text goes on the
            // underline.
            if (m_objCurrentRecordContent.m_intFL_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intFL_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 320;
                m_rectDrawRectangle.Y = m_rectDrawRectangle.Y - 1;
                m_rectDrawRectangle.Width = 360;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strFLYC_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第十行
            m_rectDrawRectangle.X = 40 + 40;
            // The guidance block has four 25-unit lines (550–650). The label is lowered 45 units
            // to sit beside its middle.
            m_rectDrawRectangle.Y = TopY + 45;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("指  导", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("1性保健", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 40 + 143 + 516;
            m_rectDrawRectangle.Width = 140;
            // Four boxes starting at x = 699. The ticked item numbers are written into them by the
            // loop below, packed from the left.
            e.Graphics.DrawString("□/□/□/□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            TopY = TopY + 25;

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("2避孕", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            TopY = TopY + 25;


            // X is still 183 from the line above, so the remaining guidance items stay aligned in
            // the content column.
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("3纯母乳喂养6个月", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            TopY = TopY + 25;


            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 460;
            e.Graphics.DrawString("4其他_______________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            // Only an exact four-character flag string is read; any other length leaves every
            // guidance box blank. Character i is '1' when guidance item i+1 was given. A null
            // string also leaves them blank.
            if (m_objCurrentRecordContent.m_strZD_VCHR != null && m_objCurrentRecordContent.m_strZD_VCHR.Length == 4)
            {
                // curnum counts the boxes already filled, so ticked items go into consecutive
                // boxes whatever their item numbers.
                int curnum = 1;
                // 25 × 21 + 30 = 555, the y used for the first guidance line (550 + 5). The
                // numbers therefore sit on that line, not on TopY, which has moved on by now.
                m_rectDrawRectangle.Y = 25 * 21 + 30;
                for (int checknum = 1; checknum <= 4; checknum++)
                {
                    if (m_objCurrentRecordContent.m_strZD_VCHR[checknum - 1] == '1')
                    {
                        // x = 680 + 22 × curnum gives 702, 724, 746 and 768 for the first to
                        // fourth box. For the string 1010, item 1 goes at 702 and item 3 at 724.
                        m_rectDrawRectangle.X = 680 + curnum * 21 + curnum;
                        curnum++;
                        e.Graphics.DrawString(checknum.ToString() ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                    }
                }
                // When item 4 is ticked, the other-guidance text goes at (230, 629). 629 is one
                // unit above the fourth guidance line (630), matching the underline shift used in
                // earlier rows.
                if (m_objCurrentRecordContent.m_strZD_VCHR[3] == '1')
                {
                    m_rectDrawRectangle.X = 230;                  
                    m_rectDrawRectangle.Y = 629;
                    m_rectDrawRectangle.Width = 400;
                    e.Graphics.DrawString(m_objCurrentRecordContent.m_strZDQT_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                }
            }
            // The guidance block ends at y = 650 after its four 25-unit lines.
            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第十一行
            m_rectDrawRectangle.X = 40 + 40;
            // The handling block spans four lines (650–750), and the label is lowered 40 units to
            // sit near its middle.
            m_rectDrawRectangle.Y = TopY + 40;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("处  理", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 550;       //有文本框
            e.Graphics.DrawString("1结案", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            m_rectDrawRectangle.X = 765;
            m_rectDrawRectangle.Width = 50;
            e.Graphics.DrawString("□", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            TopY = TopY + 25;

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("2转诊", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            TopY = TopY + 25;

            m_rectDrawRectangle.X = 40 + 143;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 500;       //有文本框
            e.Graphics.DrawString("原因:_______________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            TopY = TopY + 25;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 500;       //有文本框
            e.Graphics.DrawString("机构及科室:_________________________________", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);

            // The box is at y = 25 × 25 + 30 = 655, the y of the close-case line. Only 1 and 2 are
            // drawn. For 2, the referral reason goes at y = 705 and the institution at y = 730,
            // which are the y positions of the reason and institution underlines drawn above.
            if (m_objCurrentRecordContent.m_intCL_INT == 1)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Y = 25 * 25 + 30;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("1", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }
            else if (m_objCurrentRecordContent.m_intCL_INT == 2)
            {
                m_rectDrawRectangle.X = 765 + 4;
                m_rectDrawRectangle.Y = 25 * 25 + 30;
                m_rectDrawRectangle.Width = 20;
                e.Graphics.DrawString("2", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 230;
                m_rectDrawRectangle.Y = 25 * 27 + 30;
                m_rectDrawRectangle.Width = 400;       //有文本框
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZYY_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
                m_rectDrawRectangle.X = 270;
                m_rectDrawRectangle.Y = 25 * 28 + 30;
                e.Graphics.DrawString(m_objCurrentRecordContent.m_strZZJG_VCHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
            }

            // The handling block closes at y = 750.
            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            //第十二行
            m_rectDrawRectangle.X = 40 + 18;
            m_rectDrawRectangle.Y = TopY + 5;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString("随访医生签名", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);


            // The last separator is at y = 775, the bottom edge of the outer frame.
            TopY = TopY + 25;
            e.Graphics.DrawLine(m_GridPen, 40, TopY, 787, TopY);

            // Y is still 755 from the label above, so the doctor's name is printed in the
            // signature row even though TopY has already moved past it.
            m_rectDrawRectangle.X = 40 + 350;
            m_rectDrawRectangle.Width = 140;
            e.Graphics.DrawString(m_objCurrentRecordContent.m_strINTERVIEWER_CHR ?? "", m_fotContentFont, m_slbBrush, m_rectDrawRectangle, m_objStringFormat);
        }

        #endregion
        #region 内部类
        /// <summary>
        /// A line-by-line printer for one titled block of rich text. It keeps its own state between
        /// calls, so it can be used across several page events.
        /// </summary>
        private class clsPrintContent : clsPrintInfoBase
        {
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objPrintLineTool;       //第1部分打印内容
            private string m_strTitle;
            private int m_intTitlePosX;
            private int m_intContentPosX;
            private int m_intContentWidth;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 1 puts the content on the line below the title. Any other value starts the content
            /// on the title's line, at the content x position.
            /// </summary>
            private int m_intContentAtNextLine = 1;

            public clsPrintContent()
            {
                m_objPrintLineTool = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5F));
            }
            /// <summary>
            /// Each call prints at most one content line and moves p_intPosY down. On the first
            /// call after a reset it also draws the bold title first. For example, with the
            /// next-line flag at 1, two content lines and a starting y of 100: the title goes at
            /// 100, then the first line at 125; the next call prints the second line at 150 and
            /// leaves p_intPosY at 175.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_blnIsFirstPrint)
                {
                    // A fresh bold font is created on each first-print call. The font from the
                    // arguments is not used for the title.
                    Font fntBoldText = new Font("SimSun", 10.5F, FontStyle.Bold);
                    p_objGrp.DrawString(m_strTitle,
                                     fntBoldText,
                                     Brushes.Black,
                                     m_intTitlePosX,
                                     p_intPosY);
                    m_blnIsFirstPrint = false;
                    if (m_intContentAtNextLine == 1)
                        p_intPosY = p_intPosY + 25;
                    // If there is no content at all, the title line still uses an extra 25 units,
                    // so the block takes at least one full line.
                    if (!m_objPrintLineTool.m_BlnHaveNextLine())
                        p_intPosY = p_intPosY + 25;
                }
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                {
                    m_objPrintLineTool.m_mthPrintLine(m_intContentWidth,
                                                     m_intContentPosX,
                                                     p_intPosY,
                                                     p_objGrp);
                    p_intPosY = p_intPosY + 25;
                }

                // Sets the inherited more-lines flag so the caller knows whether to call again for
                // the rest of this block.
                if (m_objPrintLineTool.m_BlnHaveNextLine())
                    m_blnHaveMoreLine = true;
                else
                {
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restores the state for a reprint. The title is drawn again, and the rich-text tool
            /// starts from its first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                m_objPrintLineTool.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                // A null value is ignored and the previous settings stay in place.
                set
                {
                    if (value != null)
                    {
                        // Expects an array of at least six entries: [0] content text, [1] title,
                        // [2] title x, [3] content x, [4] content width and [5] next-line flag.
                        // Entries 2 to 5 are parsed with int.Parse on their string form, so a
                        // non-numeric entry throws FormatException.
                        object[] m_objInfo = (object[])value;
                        m_strTitle = m_objInfo[1].ToString();
                        m_intTitlePosX = int.Parse(m_objInfo[2].ToString());
                        m_intContentPosX = int.Parse(m_objInfo[3].ToString());
                        m_intContentWidth = int.Parse(m_objInfo[4].ToString());
                        m_intContentAtNextLine = int.Parse(m_objInfo[5].ToString());
                        m_objPrintLineTool.m_mthSetContextWithAllCorrect(m_objInfo[0].ToString(), "");
                    }
                }
                get { return m_objPrintLineInfo; }
            }
        }
        #endregion
    }
}
